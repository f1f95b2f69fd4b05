/*
 * Splits a comma-separated meter report that is dragged onto the form into two CSV files. Each row
 * is validated and checked against prior reads taken from a fixed-width journal. Dropping a file
 * checks its name, builds the change-out and update output paths beside it and enables Go. Go
 * loads the journal from DATA01.IMP, reads the CSV, rewrites some columns in place and lists a
 * warning for each failed check. It then writes rows whose old and new meter numbers differ to the
 * change-out file, and all other rows to the update file. Warnings never block output. The path
 * text boxes are the only state passed from the drop handler to Go.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CyvaFen
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Starts with empty path boxes and both buttons disabled. Go becomes usable only after
        /// FormMain_DragDrop accepts a file name, and the copy button only after a Go run finishes
        /// with warnings listed.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            toolStripStatusLabel.Text = "Drag a file onto the form.";
            textInputFile.Text = "";
            textChangeOutFile.Text = "";
            textUpdateFile.Text = "";
            buttonGo.Enabled = false;
            btnCopyToClipBoard.Enabled = false;
            

        }


 

        /// <summary>
        /// Empty handler that the designer wires to TextChanged. Removing it also means removing
        /// the subscription in InitializeComponent.
        /// </summary>
        private void textInputFile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the file line by line and splits each line on every comma, with no quote handling,
        /// so every comma starts a new column. On any read error it shows the message and returns
        /// the rows collected so far, which may be none. Callers treat an empty list as failure.
        /// </summary>
        public List<string[]> parseCSV(string path)
        {
            List<string[]> parsedData = new List<string[]>();

            try
            {
                using (StreamReader readFile = new StreamReader(path))
                {
                    string line;
           
                    while ((line = readFile.ReadLine()) != null)
                    {
                        string[] row = line.Split(',');
                        parsedData.Add(row);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                

            }
                     
            return parsedData;
        }

        /// <summary>
        /// Builds a lookup from the journal's fixed-width "D1" records. The key is 7 characters of
        /// account, then 2 of service, then 10 of meter, so every key is 19 characters long. The
        /// value is the prior read text. A duplicate key makes Hashtable.Add throw; the catch then
        /// shows the error and returns an empty table, and buttonGo_Click treats that as a load
        /// failure.
        /// </summary>
        public Hashtable parseBillingJournal(string path)
        {
            Hashtable billingJournal = new Hashtable();
            try
            {

                using (StreamReader readFile = new StreamReader(path))
                {
                    string line;

                    while ((line = readFile.ReadLine()) != null)
                    {
                        
                        // Lines without the ordinal "D1" prefix are skipped. Any D1 line shorter
                        // than 160 characters makes Substring throw, which abandons the whole
                        // load.
                        if (line.StartsWith("D1", StringComparison.Ordinal))
                        {
                        string acct = line.Substring(2, 7);
                        string srv = line.Substring(32, 2);
                        string mtr = line.Substring(22, 10);
                        // Leading zeros are stripped, so "000012345678" becomes "12345678" and an
                        // all-zero field becomes "". The dial-count and integer checks in
                        // buttonGo_Click compare against this stripped text.
                        string priorRead = line.Substring(148, 12).TrimStart('0');
                        // The order is account, service, meter, even though the meter comes before
                        // the service in the line. The CSV-side key built in buttonGo_Click must
                        // use the same order.
                        string key = acct+srv+mtr;

                        billingJournal.Add(key, priorRead);
                        }
                        
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return new Hashtable();

            }
            return billingJournal;
        }


        /// <summary>
        /// Returns the heading row, written first to both outputs when the checkbox is ticked.
        /// There are 37 names in column order; for example, index 28 is Swap Time and indexes 30
        /// and 31 are Address and Read Sequence. These are the same positions the checks in
        /// buttonGo_Click read.
        /// </summary>
        private string formatIncodeColumnHeadings()
        {
           return "Account Number,Old Meter Number,New Meter Number,New MXU ID,Final Read,Install Date,"
           + "New Scale,New Dials,New Read,Meter Group,Meter Size,Meter Make,Meter Note,Meter Type,"
           + "New Serial #,Latitude,Longitude,MXU Type,Purchase Price,Purchase Date,Tamper Code 1,"
           + "Tamper Code 2,Final Demand Read,New Demand Read,Demand Scale,Demand MXU ID,Repair Date,"
           + "Last Test Date,Swap Time,Name,Address,Read Sequence,Instruction Code,Alert Code,Location Code,"
           + "Location Description,New Meter Rate Table"; 
        }


        /// <summary>
        /// Appends each column in turn and adds a comma before it only once the text built so far
        /// is non-empty. For ["A","B","C"] this gives "A,B,C".
        /// </summary>
        private string formatOutputLine( string[] row)
        {
            string ans = "";
            foreach (string col in row)
            {
                if (ans.Length > 0)
                    ans = ans + ',';
                ans = ans + col;
            }
            
            return ans;
        }

        /// <summary>
        /// Does the whole run on the UI thread. It loads the journal, then the CSV, rewrites and
        /// checks every row, and finally writes the two output files. A failure at any load or
        /// write step sets the status and returns, and nothing later in the run happens.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            int changeOutCount = 0;
            int updateCount = 0;
            int warningCount = 0;
            int linesRead = 0;
            string listLine = "";
            Hashtable billingJournal;


            List<string[]> csvDataIn = new List<string[]>();

            // load billing journal into a hashtable
            toolStripStatusLabel.Text = "Loading Previous Reads...";
            // The path is relative, so it resolves against the process's current working
            // directory, not the folder of the dropped file.
            billingJournal = parseBillingJournal("DATA01.IMP");
            // An empty table covers three cases: a missing file, a file with no D1 lines, and a
            // duplicate key. In each case nothing is processed.
            if (billingJournal.Count == 0)
            {
                toolStripStatusLabel.Text = "Failed to load Previous Reads";
                return;
            }
 


            // load the csv
            toolStripStatusLabel.Text = "Loading DataFile...";
            // parseCSV has already shown any read error, so this step only stops the run when no
            // rows came back.
            csvDataIn = parseCSV(textInputFile.Text);
            if (csvDataIn.Count == 0)
            {
                return;
            }


            // for GAS-G force Meter Note to 156, WATER-W force Meter Note to 171
            foreach (string[] csvrow in csvDataIn)
            {
                // Rows with fewer than 32 columns make this indexing throw; later steps read up to
                // index 28 and write indexes 30 and 31. The Meter Note column is overwritten in
                // place for every row before any check runs, so both output files carry the forced
                // value.
                if (csvrow[9] == "W")
                    csvrow[12] = "171";
                if (csvrow[9] == "G")
                    csvrow[12] = "156";
            }

            // clear error list box
            listWarnings.Items.Clear();
            // Disabled again here so that a run which fails while writing files leaves the copy
            // button off, even though warnings are listed.
            btnCopyToClipBoard.Enabled = false;

            // process each line of the CSV file
            foreach (string[] csvrow in csvDataIn)
            {
                // The count is 1-based and follows CSV lines, so "Line: 3" in a warning is the
                // third line of the input file.
                linesRead++;

                if (csvrow[1] == csvrow[2] && csvrow[8] == "0")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Meter Numbers same. New Read = 0");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }


                if (csvrow[1] != csvrow[2] && csvrow[8] != "0")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Meter Numbers changed. New Read <> 0");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }


                // If meter serial# contains an X, strip off the first character.
                string meterNo = csvrow[2];
                // Removes the first character, whichever it is, when an X appears anywhere. "X123"
                // becomes "123", while "12X3" becomes "2X3".
                if (csvrow[2].IndexOf("X") > -1 || csvrow[2].IndexOf("x") > -1)
                {
                    meterNo = csvrow[2].Substring(1);
                }

                // if old meter number and register # both differ from the new meter number
                if (csvrow[1] != meterNo && csvrow[14] != meterNo)
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Meter Swapped. Register S/N " + csvrow[14] + " <> Meter S/N " + csvrow[2]);
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }


                // Every presence check from here to Swap Time treats both "" and the literal "0"
                // as missing. Text is compared exactly, so " 0" or "00" passes.
                if (csvrow[15] == "0" || csvrow[15] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Latitude value missing.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[16] == "0" || csvrow[16] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Longitude value missing.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[0] == "0" || csvrow[0] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Account is missing.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[1] == "0" || csvrow[1] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Old Meter# missing.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[2] == "0" || csvrow[2] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "New Meter# missing.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[3] == "0" || csvrow[3] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "New AMR# missing.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[4] == "0" || csvrow[4] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Final Read is 0 or empty.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[5] == "0" || csvrow[5] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Install Date is 0 or empty.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[6] == "0" || csvrow[6] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "New Scale is 0 or empty.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[7] != "4" && csvrow[7] != "5" && csvrow[7] != "6" && csvrow[7] != "7" && csvrow[7] != "8" )
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "# of Dials must be 4,5,6,7,8.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                if (csvrow[9] != "W" && csvrow[9] != "G")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Meter Group must be W or G.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                // for W one of: 5/8, 3/4, 1 ,1 1/2, 2, 3, 4, 6
                if (csvrow[9] == "W")
                {
                    string display = csvrow[10];
                    // Used only in the message text, so an empty size shows as "(blank)" instead
                    // of nothing.
                    if (display.Length == 0)
                        display = "(blank)";

                    if (csvrow[10] != "5/8" && csvrow[10] != "3/4" && csvrow[10] != "1" && csvrow[10] != "1 1/2" && csvrow[10] != "2"
                        && csvrow[10] != "3" && csvrow[10] != "4" && csvrow[10] != "6")
                    {
                        listLine = string.Format("Line: {0}, {1}", linesRead, "Water Meter Size invalid: " + display + " must be 5/8, 3/4, 1 ,1 1/2, 2, 3, 4, 6");
                        listWarnings.Items.Add(listLine);
                        warningCount++;
                    }


                    // for W size 5/8, 3/4, 1 s/b 5 dial & 12 type
                    if (csvrow[1] != csvrow[2] )
                    {
                        if (csvrow[10] == "5/8" || csvrow[10] == "3/4" || csvrow[10] == "1")
                        {
                            if (csvrow[7] != "5")
                            {
                                listLine = string.Format("Line: {0}, {1}", linesRead, "Small Water Meter Swap, dials s/b 5 not " + csvrow[7]);
                                listWarnings.Items.Add(listLine);
                                warningCount++;
                            }
                        }

                        if (csvrow[10] == "5/8" || csvrow[10] == "3/4" || csvrow[10] == "1")
                        {
                            if (csvrow[13] != "12")
                            {
                                listLine = string.Format("Line: {0}, {1}", linesRead, "Small Water Meter Swap, MeterType s/b 12 not " + csvrow[13]);
                                listWarnings.Items.Add(listLine);
                                warningCount++;
                            }
                        }


                        // for W size 1 1/2, 2 s/b 6 dial & 13 type
                        if (csvrow[10] == "1 1/2" || csvrow[10] == "2")
                        {
                            if (csvrow[7] != "6")
                            {
                                listLine = string.Format("Line: {0}, {1}", linesRead, "Large Water Meter Swap, dials s/b 6 not " + csvrow[7]);
                                listWarnings.Items.Add(listLine);
                                warningCount++;
                            }
                        }

                        if (csvrow[10] == "1 1/2" || csvrow[10] == "2")
                        {
                            if (csvrow[13] != "13")
                            {
                                listLine = string.Format("Line: {0}, {1}", linesRead, "Large Water Meter Swap, MeterType s/b 13 not " + csvrow[13]);
                                listWarnings.Items.Add(listLine);
                                warningCount++;
                            }
                        }

                    }

                    // for W no swap dial s/b 6 or 5 & type s/b 11
                    if (csvrow[1] == csvrow[2])
                    {
                        if (csvrow[7] != "6" && csvrow[7] != "5")
                        {
                            listLine = string.Format("Line: {0}, {1}", linesRead, "Meter not swaped, dials s/b 6 or 5 not " + csvrow[7]);
                            listWarnings.Items.Add(listLine);
                            warningCount++;
                        }

                        // type 11 water meters with 6 dials are set to 5 dials
                        if (csvrow[13] == "11" && csvrow[7] == "6")
                        {
                            // Changes the row in place after the dial checks have run, so a type
                            // 11 meter with 6 dials produces no warning and is written out with 5
                            // dials.
                            csvrow[7] = "5";   
                        }


                        if (csvrow[13] != "11" )
                        {
                            listLine = string.Format("Line: {0}, {1}", linesRead, "Meter not swaped, MeterType s/b 11 not " + csvrow[13]);
                            listWarnings.Items.Add(listLine);
                            warningCount++;
                        }
                    }


                } // water checks



                // for G one of: 10B, 1400, 15000, 1600, 16000, 175, 200, 225, 230, 250, 275, 3000, 4000, 415, 5000, 5B, 750
                if (csvrow[9] == "G")
                {
                    string display = csvrow[10];
                    if (display.Length == 0)
                        display = "(blank)";

                    // Gas sizes are matched as exact text against the fixed list. Any other value,
                    // including "", gets a warning.
                    if (csvrow[10] != "10B" &&
                          csvrow[10] != "1400" &&
                         csvrow[10] != "15000" &&
                        csvrow[10] != "1600" &&
                         csvrow[10] != "16000" &&
                        csvrow[10] != "175" &&
                        csvrow[10] != "200" &&
                        csvrow[10] != "225" &&
                        csvrow[10] != "230" &&
                         csvrow[10] != "250" &&
                        csvrow[10] != "275" &&
                        csvrow[10] != "3000" &&
                        csvrow[10] != "4000" &&
                        csvrow[10] != "415" &&
                        csvrow[10] != "5000" &&
                        csvrow[10] != "5B" &&
                        csvrow[10] != "750")
                    {
                        listLine = string.Format("Line: {0}, {1}", linesRead, "Gas Meter Size invalid: " + display);
                        listWarnings.Items.Add(listLine);
                        warningCount++;

                  }

                }


                // for * make one of: CCF, GAL
               
                if (csvrow[11] != "GAL" && csvrow[11] != "CCF")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Meter Make must be CCF or GAL");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                    
                }

                // for * type one of: 11, 12, 13, 14, 31, 32, 33
                if (csvrow[13] != "11" && csvrow[13] != "12" && csvrow[13] != "13" && csvrow[13] != "14" && csvrow[13] != "31" && csvrow[13] != "32" && csvrow[13] != "33" )
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Meter Type must be 11,12,13,14,31,32,33");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                    
                }


                if (csvrow[14] == "0" || csvrow[14] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "New Serial # is 0 or empty.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }

                // Index 28 lines up with the Swap Time heading.
                if (csvrow[28] == "0" || csvrow[28] == "")
                {
                    listLine = string.Format("Line: {0}, {1}", linesRead, "Swap Time 0 or empty.");
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }



                // build key for billingJournalLookup
                string key;
                // A group other than W or G leaves the service part empty, so that row's key is
                // two characters short and never matches the journal.
                string msrv = "";
                if (csvrow[9] == "W")
                    msrv = "02";
                if (csvrow[9] == "G")
                    msrv = "01";

                string mtr = csvrow[1].PadRight(10);
                // Pads or cuts the account to exactly 7 characters and pads the meter with spaces
                // to 10, to match the journal's fixed-width key. For account "12345", group W and
                // meter "A1" the key is "12345  02A1        ". A meter number longer than 10
                // characters is not cut, so its key is longer than 19 and never matches.
                key = csvrow[0].PadRight(7).Substring(0,7) + msrv + mtr;

                if (!billingJournal.ContainsKey(key))
                {
                    listLine = string.Format("Line: {0}, Could not compare to prev read. Acct={1} Service={2} MeterNo={3}", linesRead, csvrow[0], csvrow[9], csvrow[1]);
                    listWarnings.Items.Add(listLine);
                    warningCount++;
                }
                else
                {
                    // check number of dials 
                    string priorRead = (string)billingJournal[key];
                    // priorRead has its leading zeros removed, so a prior "0012345" (length 5
                    // after stripping) against an out read "12345" agrees, but against "012345" it
                    // gets a warning.
                    if (priorRead.Length != csvrow[4].Length)
                    {
                            listLine = string.Format("Line: {0}, Out Read #dials disagree  . Acct={1} Service={2} MeterNo={3} OutRead Length={4} PriorRead Length={5}", linesRead, csvrow[0], csvrow[9], csvrow[1], csvrow[4].Length, priorRead.Length);
                            listWarnings.Items.Add(listLine);
                            warningCount++;                   
                    }

                    // check the reads are ints
                    int priorReadInt = 0;
                    int OutReadInt = 0;

                    if (!int.TryParse(priorRead, out priorReadInt))
                    {
                            listLine = string.Format("Line: {0}, Prior Read not an integer. Acct={1} Service={2} MeterNo={3} PriorRead={4}", linesRead, csvrow[0], csvrow[9], csvrow[1], priorRead);
                            listWarnings.Items.Add(listLine);
                            warningCount++;
                    }

                    if (!int.TryParse(csvrow[4], out OutReadInt ))
                    {
                            listLine = string.Format("Line: {0}, Out Read not an integer. Acct={1} Service={2} MeterNo={3} OutRead={4}", linesRead, csvrow[0], csvrow[9], csvrow[1], csvrow[4]);
                            listWarnings.Items.Add(listLine);
                            warningCount++;
                    }

                    // check out read > prior read
                        if (OutReadInt < priorReadInt)
                        {
                            listLine = string.Format("Line: {0}, Out Read < Prior Read. Acct={1} Service={2} MeterNo={3} OutRead={4} PriorRead={5}", linesRead, csvrow[0], csvrow[9], csvrow[1], csvrow[4], priorRead);
                            listWarnings.Items.Add(listLine);
                            warningCount++;
                        }
                   
                    // check OutRead = ReadIn when no swap
                    if (csvrow[1] == csvrow[2] && csvrow[4] != csvrow[8])
                    {
                        listLine = string.Format("Line: {0}, Out Read <> New Read. Acct={1} Service={2} MeterNo={3} OutRead={4} NewRead={5}", linesRead, csvrow[0], csvrow[9], csvrow[1], csvrow[4], csvrow[8]);
                        listWarnings.Items.Add(listLine);
                        warningCount++;
                    }

                }


                // Blanks the columns under the Address and Read Sequence headings in every row, so
                // neither output file carries them.
                csvrow[30] = "";
                csvrow[31] = "";

               
            } // end foreach processing lines from CSV data



            // write change-out list
            try
            {
                // Opening the writer creates or overwrites the file at the derived path. A failure
                // here returns before the update file is written, but the warnings stay listed.
                using (StreamWriter writeFile = new StreamWriter(textChangeOutFile.Text))
                {
                    if (checkIncludeColHeadings.Checked)
                        writeFile.WriteLine(formatIncodeColumnHeadings());
                    foreach (string[] row in csvDataIn)
                    {
                            // A row goes to exactly one file: here if old and new meter numbers
                            // differ, otherwise to the update file. So the two output counts add
                            // up to the number of input rows.
                            if (row[1] != row[2])
                        {
                            writeFile.WriteLine(formatOutputLine(row) );
                            changeOutCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusLabel.Text = "Could not create the Update C/O file.";
                MessageBox.Show(ex.Message);
                return;

            }



            // write update list
            try
            {
                using (StreamWriter writeFile = new StreamWriter(textUpdateFile.Text))
                {
                    if (checkIncludeColHeadings.Checked)
                        writeFile.WriteLine(formatIncodeColumnHeadings());
                    foreach (string[] row in csvDataIn)
                    {
                        if (row[1] == row[2])
                        {
                            writeFile.WriteLine(formatOutputLine(row));
                            updateCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusLabel.Text = "Could not create the Update Output file.";
                MessageBox.Show(ex.Message);
                return;

            }




            // Reached only when both files were written, so the copy button is enabled only after
            // a complete run that produced warnings.
            if (listWarnings.Items.Count > 0)
                btnCopyToClipBoard.Enabled = true;

            // Input counts every parsed CSV line. Warnings counts every listed line, which can be
            // several per row.
            toolStripStatusLabel.Text = string.Format("Process Completed.  Input: {0} Change-Out: {1} Update: {2} Warnings: {3}", csvDataIn.Count, changeOutCount, updateCount, warningCount);
        }



        /// <summary>
        /// Accepts a single dropped file and derives both output paths from its folder and name.
        /// The path goes into textInputFile before the name is checked, so a rejected name still
        /// shows there; Go stays off because FormMain_DragEnter disabled it.
        /// </summary>
        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (files.Length == 0)
            {
                toolStripStatusLabel.Text = "Did not get filename.";
                return;

            }

            if (files.Length > 1)
            {
                toolStripStatusLabel.Text = "Only 1 file at a time.";
                return;
            }

        
            textInputFile.Text = files[0];



               
            FileInfo fi = new System.IO.FileInfo(textInputFile.Text);
            string fileName= fi.Name;
            string dirName = fi.DirectoryName;             

            if (dirName.Length ==0 || fileName.Length == 0 )
                return;

            // Makes sure the directory ends with a separator so the output prefixes can be joined
            // on directly.
            if (dirName.Substring(dirName.Length - 1) != Path.DirectorySeparatorChar.ToString())
                dirName = dirName + Path.DirectorySeparatorChar;

            if (!fileName.StartsWith("CityReport_", StringComparison.Ordinal)) 
            {
                toolStripStatusLabel.Text = "FileName must start with CityReport_.";
                return;
            }

            // Removes the 11-character "CityReport_" prefix and replaces every ".txt" with ".csv".
            // "CityReport_East.txt" gives "East.csv", so the outputs are "CO_East.csv" and
            // "Update_East.csv". Names without ".txt" keep their extension.
            string extendedFileName = fileName.Substring(11).Replace(".txt", ".csv");


            textChangeOutFile.Text = dirName + "CO_" + extendedFileName;
            textUpdateFile.Text = dirName + "Update_" + extendedFileName;

            toolStripStatusLabel.Text = "FileName looks good.";
            listWarnings.Items.Clear();

            // Go is enabled only here, once a name has passed every check.
            buttonGo.Enabled = true;
            btnCopyToClipBoard.Enabled = false;
            

        }

        /// <summary>
        /// Only file drops show the copy cursor. Every drag over the form disables Go, so an
        /// earlier selection cannot be run until a new drop is accepted.
        /// </summary>
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            buttonGo.Enabled = false;

        }

        /// <summary>
        /// Empty handler that the designer wires to TextChanged. Removing it also means removing
        /// the subscription in InitializeComponent.
        /// </summary>
        private void textChangeOutFile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Joins all listed warnings, each ending in CRLF, and puts them on the clipboard as text.
        /// The button is enabled only when the list has items.
        /// </summary>
        private void btnCopyToClipBoard_Click(object sender, EventArgs e)
        {
            string lines = "";

            if (listWarnings.Items.Count > 0)
            {

                for (int i = 0; i < listWarnings.Items.Count; i++)
                {
                    lines = lines + listWarnings.Items[i].ToString() + "\r\n";

                }

            }

                Clipboard.SetText(lines);
        }
    }
}
