namespace CyvaFen
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonGo = new System.Windows.Forms.Button();
            this.textInputFile = new System.Windows.Forms.TextBox();
            this.labelInput = new System.Windows.Forms.Label();
            this.labelChangeOut = new System.Windows.Forms.Label();
            this.textChangeOutFile = new System.Windows.Forms.TextBox();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.textUpdateFile = new System.Windows.Forms.TextBox();
            this.checkIncludeColHeadings = new System.Windows.Forms.CheckBox();
            this.listWarnings = new System.Windows.Forms.ListBox();
            this.btnCopyToClipBoard = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 398);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(802, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // buttonGo
            // 
            this.buttonGo.BackColor = System.Drawing.SystemColors.Highlight;
            this.buttonGo.Location = new System.Drawing.Point(350, 344);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(100, 43);
            this.buttonGo.TabIndex = 1;
            this.buttonGo.Text = "Go!";
            this.buttonGo.UseVisualStyleBackColor = false;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // textInputFile
            // 
            this.textInputFile.Location = new System.Drawing.Point(108, 26);
            this.textInputFile.Multiline = true;
            this.textInputFile.Name = "textInputFile";
            this.textInputFile.ReadOnly = true;
            this.textInputFile.Size = new System.Drawing.Size(244, 38);
            this.textInputFile.TabIndex = 2;
            this.textInputFile.TextChanged += new System.EventHandler(this.textInputFile_TextChanged);
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Location = new System.Drawing.Point(22, 29);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(53, 13);
            this.labelInput.TabIndex = 3;
            this.labelInput.Text = "Input File:";
            // 
            // labelChangeOut
            // 
            this.labelChangeOut.AutoSize = true;
            this.labelChangeOut.Location = new System.Drawing.Point(22, 77);
            this.labelChangeOut.Name = "labelChangeOut";
            this.labelChangeOut.Size = new System.Drawing.Size(86, 13);
            this.labelChangeOut.TabIndex = 5;
            this.labelChangeOut.Text = "Change-Out File:";
            // 
            // textChangeOutFile
            // 
            this.textChangeOutFile.Location = new System.Drawing.Point(108, 70);
            this.textChangeOutFile.Multiline = true;
            this.textChangeOutFile.Name = "textChangeOutFile";
            this.textChangeOutFile.ReadOnly = true;
            this.textChangeOutFile.Size = new System.Drawing.Size(244, 38);
            this.textChangeOutFile.TabIndex = 4;
            this.textChangeOutFile.TextChanged += new System.EventHandler(this.textChangeOutFile_TextChanged);
            // 
            // labelUpdate
            // 
            this.labelUpdate.AutoSize = true;
            this.labelUpdate.Location = new System.Drawing.Point(22, 123);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(64, 13);
            this.labelUpdate.TabIndex = 7;
            this.labelUpdate.Text = "Update File:";
            // 
            // textUpdateFile
            // 
            this.textUpdateFile.Location = new System.Drawing.Point(108, 114);
            this.textUpdateFile.Multiline = true;
            this.textUpdateFile.Name = "textUpdateFile";
            this.textUpdateFile.ReadOnly = true;
            this.textUpdateFile.Size = new System.Drawing.Size(244, 38);
            this.textUpdateFile.TabIndex = 6;
            // 
            // checkIncludeColHeadings
            // 
            this.checkIncludeColHeadings.AutoSize = true;
            this.checkIncludeColHeadings.Location = new System.Drawing.Point(50, 166);
            this.checkIncludeColHeadings.Name = "checkIncludeColHeadings";
            this.checkIncludeColHeadings.Size = new System.Drawing.Size(140, 17);
            this.checkIncludeColHeadings.TabIndex = 8;
            this.checkIncludeColHeadings.Text = "Include Incode Headers";
            this.checkIncludeColHeadings.UseVisualStyleBackColor = true;
            // 
            // listWarnings
            // 
            this.listWarnings.FormattingEnabled = true;
            this.listWarnings.Location = new System.Drawing.Point(25, 191);
            this.listWarnings.Name = "listWarnings";
            this.listWarnings.Size = new System.Drawing.Size(742, 147);
            this.listWarnings.TabIndex = 9;
            // 
            // btnCopyToClipBoard
            // 
            this.btnCopyToClipBoard.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnCopyToClipBoard.Location = new System.Drawing.Point(613, 344);
            this.btnCopyToClipBoard.Name = "btnCopyToClipBoard";
            this.btnCopyToClipBoard.Size = new System.Drawing.Size(100, 43);
            this.btnCopyToClipBoard.TabIndex = 10;
            this.btnCopyToClipBoard.Text = "Copy To Clipboard";
            this.btnCopyToClipBoard.UseVisualStyleBackColor = false;
            this.btnCopyToClipBoard.Click += new System.EventHandler(this.btnCopyToClipBoard_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 420);
            this.Controls.Add(this.btnCopyToClipBoard);
            this.Controls.Add(this.listWarnings);
            this.Controls.Add(this.checkIncludeColHeadings);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.textUpdateFile);
            this.Controls.Add(this.labelChangeOut);
            this.Controls.Add(this.textChangeOutFile);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.textInputFile);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.statusStrip);
            this.Name = "FormMain";
            this.Text = "Velriro KS Change-Out Splitter v 1.08 12-jan-2016";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.TextBox textInputFile;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelChangeOut;
        private System.Windows.Forms.TextBox textChangeOutFile;
        private System.Windows.Forms.Label labelUpdate;
        private System.Windows.Forms.TextBox textUpdateFile;
        private System.Windows.Forms.CheckBox checkIncludeColHeadings;
        private System.Windows.Forms.ListBox listWarnings;
        private System.Windows.Forms.Button btnCopyToClipBoard;
    }
}
