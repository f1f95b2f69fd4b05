/*
 * Drives the main form the way a user would: a file is dropped on it, buttons are clicked by name,
 * and the status strip, the warning list and the CSV files written beside the input are read back.
 * Each test gets a fresh temp folder as its working directory. Go writes the DATA01.IMP journal
 * there by relative name and the CityReport_x.txt report by full path, then drops the report and
 * clicks Go. Row and Journal build input lines from one baseline each, so a test states only the
 * fields it varies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CyvaFen.Tests
{
    // FormMain with its own drag events raised as a drop on the window would.
    class DropForm : FormMain
    {
        /// <summary>
        /// Drag-enter alone decides the effect, and the drop runs only if it chose Copy. The
        /// returned effect lets a test see a rejection, as with the text data below.
        /// </summary>
        public DragDropEffects Drop(IDataObject data)
        {
            // The effect starts at None, so a Copy result can only have come from OnDragEnter.
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            OnDragEnter(e);
            if (e.Effect == DragDropEffects.Copy)
                OnDragDrop(e);
            return e.Effect;
        }

        /// <summary>
        /// Each path becomes one entry of the FileDrop list, so passing the same path twice still
        /// counts as two files.
        /// </summary>
        public DragDropEffects Drop(params string[] files)
        {
            return Drop(new DataObject(DataFormats.FileDrop, files));
        }

        /// <summary>
        /// Find searches nested controls too. A missing name throws on [0], and a control of
        /// another type throws on the cast.
        /// </summary>
        public T Get<T>(string name) where T : Control
        {
            return (T)Controls.Find(name, true)[0];
        }

        public string Status
        {
            get { return Get<StatusStrip>("statusStrip").Items[0].Text; }
        }
    }

    // One class: the tests change the working folder, so they must not run in parallel.
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own random folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Read before the constructor changes the current directory, so Dispose can restore it.
        /// </summary>
        readonly string home = Directory.GetCurrentDirectory();
        readonly DropForm form = new DropForm();

        public FormMainTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            // Showing the form makes its controls visible; a hidden button ignores PerformClick.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The folder is released as the current directory before it is deleted with everything
            // the test wrote into it.
            Directory.SetCurrentDirectory(home);
            Directory.Delete(dir, true);
        }

        // a report line: a clean water line without swap, changed at (index, value) pairs
        static string Row(params object[] set)
        {
            // The baseline has 37 fields, indexes 0 to 36, with old and new meter both W100.
            // Row(12, "171") replaces field 12, "0", with "171". The pairs must be int then
            // string, or the casts throw.
            string[] row = ("1000001,W100,W100,M1,1500,20160112,1,5,1500,W,5/8,GAL,0,11,S1,37.7,-97.3,"
                + ",,,,,,,,,,,0900,Name,1 Main St,42,,,,,").Split(',');
            for (int i = 0; i < set.Length; i += 2)
                row[(int)set[i]] = (string)set[i + 1];
            return string.Join(",", row);
        }

        // a DATA01.IMP detail line
        static string Journal(string acct, string srv, string mtr, string read)
        {
            // Journal("1000001", "02", "W100", "1400") gives "D11000001" padded to 22, "W100"
            // padded to 10, "02" padded to 116, and "000000001400".
            return ("D1" + acct).PadRight(22) + mtr.PadRight(10) + srv.PadRight(116) + read.PadLeft(12, '0');
        }

        List<string> Go(string[] report, params string[] journal)
        {
            // The journal must exist before the click, because Go reads it then.
            File.WriteAllLines("DATA01.IMP", journal);
            File.WriteAllLines(Path.Combine(dir, "CityReport_x.txt"), report);
            form.Drop(Path.Combine(dir, "CityReport_x.txt"));
            form.Get<Button>("buttonGo").PerformClick();
            return form.Get<ListBox>("listWarnings").Items.Cast<string>().ToList();
        }

        static string[] For(int line, List<string> warnings)
        {
            string head = string.Format("Line: {0}, ", line);
            // The trailing comma in the prefix keeps "Line: 1, " from matching "Line: 10, ".
            return warnings.Where(w => w.StartsWith(head)).Select(w => w.Substring(head.Length)).ToArray();
        }

        string[] Output(string name)
        {
            return File.ReadAllLines(Path.Combine(dir, name));
        }

        [Fact]
        public void StartAsksForAFile()
        {
            Assert.Equal("Velriro KS Change-Out Splitter v 1.08 12-jan-2016", form.Text);
            Assert.Equal("Drag a file onto the form.", form.Status);
            Assert.False(form.Get<Button>("buttonGo").Enabled);
            Assert.False(form.Get<Button>("btnCopyToClipBoard").Enabled);
        }

        [Fact]
        public void DropNamesTheOutputFilesBesideTheInput()
        {
            string input = Path.Combine(dir, "CityReport_x.txt");
            Assert.Equal(DragDropEffects.Copy, form.Drop(input));
            Assert.Equal(input, form.Get<TextBox>("textInputFile").Text);
            Assert.Equal(Path.Combine(dir, "CO_x.csv"), form.Get<TextBox>("textChangeOutFile").Text);
            Assert.Equal(Path.Combine(dir, "Update_x.csv"), form.Get<TextBox>("textUpdateFile").Text);
            Assert.Equal("FileName looks good.", form.Status);
            Assert.True(form.Get<Button>("buttonGo").Enabled);

            // Only the name is checked here; this report file is never written.
            form.Drop(Path.Combine(dir, "Report_x.txt"));
            Assert.Equal("FileName must start with CityReport_.", form.Status);
            Assert.False(form.Get<Button>("buttonGo").Enabled);

            form.Drop(input, input);
            Assert.Equal("Only 1 file at a time.", form.Status);
            Assert.False(form.Get<Button>("buttonGo").Enabled);

            // Data without a file list is refused at drag-enter, so no drop reaches the form.
            Assert.Equal(DragDropEffects.None, form.Drop(new DataObject(DataFormats.Text, "x")));
        }

        [Fact]
        public void GoSplitsSwapsFromUpdates()
        {
            string[] report = {
                Row(1, "W200", 2, "W201", 8, "0", 13, "12", 14, "W201"),
                Row(),
                Row(1, "G300", 2, "G301", 8, "0", 9, "G", 10, "999", 11, "CCF", 13, "31", 14, "G301", 15, "") };
            List<string> warnings = Go(report, Journal("1000001", "02", "W200", "1400"),
                Journal("1000001", "02", "W100", "1400"), Journal("1000001", "01", "G300", "1400"));

            Assert.Equal(new[] { "Line: 3, Latitude value missing.", "Line: 3, Gas Meter Size invalid: 999" }, warnings);
            Assert.EndsWith("Input: 3 Change-Out: 2 Update: 1 Warnings: 2", form.Status);
            string[] co = Output("CO_x.csv");
            string[] update = Output("Update_x.csv");
            Assert.Equal(new[] { "W200", "G300" }, co.Select(l => l.Split(',')[1]));
            // Column 12 is "0" in every input line, but the form writes 171 for the water rows and
            // 156 for the gas row.
            Assert.Equal(new[] { "171", "156" }, co.Select(l => l.Split(',')[12]));
            Assert.Equal(Row(12, "171", 30, "", 31, ""), update.Single());

            // The second run overwrites both files instead of appending, and each now begins with
            // a heading row.
            form.Get<CheckBox>("checkIncludeColHeadings").Checked = true;
            form.Get<Button>("buttonGo").PerformClick();
            Assert.Equal(new[] { "Account Number", "1000001", "1000001" }, Output("CO_x.csv").Select(l => l.Split(',')[0]));
            Assert.Equal(new[] { "Account Number", "1000001" }, Output("Update_x.csv").Select(l => l.Split(',')[0]));
        }

        [Fact]
        public void CopyPutsTheWarningsOnTheClipboard()
        {
            // A blank latitude and a blank swap time give exactly two warnings.
            List<string> warnings = Go(new[] { Row(15, "", 28, "") }, Journal("1000001", "02", "W100", "1400"));
            form.Get<Button>("btnCopyToClipBoard").PerformClick();
            Assert.Equal(2, warnings.Count);
            // Each warning is followed by CRLF, including the last.
            Assert.Equal(warnings[0] + "\r\n" + warnings[1] + "\r\n", Clipboard.GetText());

            // A clean report leaves no warnings, so Copy is disabled again.
            File.WriteAllLines(Path.Combine(dir, "CityReport_x.txt"), new[] { Row() });
            form.Get<Button>("buttonGo").PerformClick();
            Assert.False(form.Get<Button>("btnCopyToClipBoard").Enabled);
        }

        [Fact]
        public void RequiredFieldsAndCodeLists()
        {
            List<string> warnings = Go(new[] {
                Row(0, "", 1, "0", 2, "0", 3, "", 4, "0", 5, "", 6, "0", 7, "3", 9, "X", 11, "LBS", 13, "99", 14, "", 15, "", 16, "0", 28, ""),
                Row(7, "6", 11, "CCF") }, Journal("1000001", "02", "W100", "1400"));

            // The last message takes its service from field 9 ("X") and its meter number from
            // field 1 ("0"). The account is blank.
            Assert.Equal(new[] { "Latitude value missing.", "Longitude value missing.", "Account is missing.", "Old Meter# missing.", "New Meter# missing.",
                "New AMR# missing.", "Final Read is 0 or empty.", "Install Date is 0 or empty.", "New Scale is 0 or empty.",
                "# of Dials must be 4,5,6,7,8.", "Meter Group must be W or G.", "Meter Make must be CCF or GAL",
                "Meter Type must be 11,12,13,14,31,32,33", "New Serial # is 0 or empty.", "Swap Time 0 or empty.",
                "Could not compare to prev read. Acct= Service=X MeterNo=0" }, For(1, warnings));
            Assert.Empty(For(2, warnings));
        }

        [Fact]
        public void WaterSwapAndNoSwapRules()
        {
            List<string> warnings = Go(new[] {
                Row(1, "W200", 2, "XW201", 7, "6", 8, "0", 13, "13", 14, "W201"),
                Row(1, "W300", 2, "W301", 8, "25", 10, "2", 13, "12", 14, "R9"),
                Row(7, "7", 10, "", 13, "12"),
                Row(1, "W400", 2, "W400", 7, "6"),
                Row(1, "W500", 2, "W500", 8, "0") },
                Journal("1000001", "02", "W200", "1400"), Journal("1000001", "02", "W300", "1400"),
                Journal("1000001", "02", "W100", "1400"), Journal("1000001", "02", "W400", "1400"), Journal("1000001", "02", "W500", "1400"));

            Assert.Equal(new[] { "Small Water Meter Swap, dials s/b 5 not 6", "Small Water Meter Swap, MeterType s/b 12 not 13" }, For(1, warnings));
            Assert.Equal(new[] { "Meter Numbers changed. New Read <> 0", "Meter Swapped. Register S/N R9 <> Meter S/N W301",
                "Large Water Meter Swap, dials s/b 6 not 5", "Large Water Meter Swap, MeterType s/b 13 not 12" }, For(2, warnings));
            Assert.Equal(new[] { "Water Meter Size invalid: (blank) must be 5/8, 3/4, 1 ,1 1/2, 2, 3, 4, 6",
                "Meter not swaped, dials s/b 6 or 5 not 7", "Meter not swaped, MeterType s/b 11 not 12" }, For(3, warnings));
            Assert.Empty(For(4, warnings));
            Assert.Equal(new[] { "Meter Numbers same. New Read = 0",
                "Out Read <> New Read. Acct=1000001 Service=W MeterNo=W500 OutRead=1500 NewRead=0" }, For(5, warnings));
            // The second update row carries 5 in the dials column.
            Assert.Equal("5", Output("Update_x.csv")[1].Split(',')[7]);
        }

        [Fact]
        public void GasSizeList()
        {
            List<string> warnings = Go(new[] {
                Row(1, "G1", 2, "G1", 9, "G", 10, "10B", 13, "31"),
                Row(1, "G1", 2, "G1", 9, "G", 10, "", 13, "31"),
                Row(1, "G1", 2, "G1", 9, "G", 10, "5/8", 13, "31") }, Journal("1000001", "01", "G1", "1400"));

            // "10B" is accepted for gas. A blank size and the water size 5/8 are rejected.
            Assert.Empty(For(1, warnings));
            Assert.Equal(new[] { "Gas Meter Size invalid: (blank)" }, For(2, warnings));
            Assert.Equal(new[] { "Gas Meter Size invalid: 5/8" }, For(3, warnings));
        }

        [Fact]
        public void PriorReadComparisons()
        {
            List<string> warnings = Go(new[] {
                Row(1, "W1", 2, "W1"),
                Row(1, "W2", 2, "W2", 4, "15000", 8, "15000"),
                Row(1, "W3", 2, "W3", 4, "15A0", 8, "15A0"),
                Row(1, "W4", 2, "W4", 4, "1300", 8, "1300"),
                Row(1, "W5", 2, "W5", 8, "1600"),
                Row(0, "1000001-01", 1, "G6", 2, "G6", 9, "G", 10, "175", 13, "31"),
                Row(0, "12345", 1, "W7", 2, "W7") },
                Journal("1000001", "01", "W1", "1400"), Journal("1000001", "02", "W2", "1400"), Journal("1000001", "02", "W3", "14B0"),
                Journal("1000001", "02", "W4", "1400"), Journal("1000001", "02", "W5", "1400"), Journal("1000001", "01", "G6", "1400"),
                Journal("12345", "02", "W7", "1400"));

            Assert.Equal(new[] { "Could not compare to prev read. Acct=1000001 Service=W MeterNo=W1" }, For(1, warnings));
            Assert.Equal(new[] { "Out Read #dials disagree  . Acct=1000001 Service=W MeterNo=W2 OutRead Length=5 PriorRead Length=4" }, For(2, warnings));
            // The prior read is checked before the out read.
            Assert.Equal(new[] { "Prior Read not an integer. Acct=1000001 Service=W MeterNo=W3 PriorRead=14B0",
                "Out Read not an integer. Acct=1000001 Service=W MeterNo=W3 OutRead=15A0" }, For(3, warnings));
            Assert.Equal(new[] { "Out Read < Prior Read. Acct=1000001 Service=W MeterNo=W4 OutRead=1300 PriorRead=1400" }, For(4, warnings));
            Assert.Equal(new[] { "Out Read <> New Read. Acct=1000001 Service=W MeterNo=W5 OutRead=1500 NewRead=1600" }, For(5, warnings));
            Assert.Empty(For(6, warnings));
            Assert.Empty(For(7, warnings));
        }

        [Fact]
        public void BillingJournalLayout()
        {
            // Only D1 lines are loaded, so the header and the D2 line are skipped.
            File.WriteAllLines("DATA01.IMP", new[] { "H1 header", Journal("1000001", "02", "W100", "1400"),
                "D2" + Journal("2000002", "01", "G200", "77").Substring(2), Journal("3000003", "01", "G300", "000") });
            Hashtable journal = form.parseBillingJournal("DATA01.IMP");

            Assert.Equal(2, journal.Count);
            // The key is account, service and the meter padded to 10. Leading zeros are stripped
            // from the read, so "000" is stored as "".
            Assert.Equal("1400", journal["100000102W100      "]);
            Assert.Equal("", journal["300000301G300      "]);

            // A journal with no detail lines stops the run before any output file is written.
            Go(new[] { Row() }, "H1 header");
            Assert.Equal("Failed to load Previous Reads", form.Status);
            Assert.False(File.Exists("CO_x.csv"));
        }
    }
}
