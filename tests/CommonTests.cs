/*
 * Tests for the shared helpers in Common, the Vyjimka log and the GridMMEdit grid, each checking
 * results with assertions. Parameter starts the test executable again under mono with the given
 * arguments and returns what that child process writes to standard output. The combo box and grid
 * tests first place the control on a shown form through Ui.Host, because binding to a DataTable
 * needs the control to sit in a live form. GridMMEditTests rebuilds the same five-row table with
 * Table and reassigns it to check what the grid keeps between bindings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonPruzkumnik;
using Components;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Public type with public fields, so the serializer can write it out and rebuild it in the
    /// round-trip test.
    /// </summary>
    public class Polozka
    {
        public string Nazev;
        public int Pocet;
    }

    public class CommonTests
    {
        private static string Parameter(string arguments)
        {
            // The assembly path is quoted, so a base directory containing spaces stays one
            // argument; the test arguments follow it unchanged.
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests.exe") + "\" " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(start);
            // The output is read to its end before waiting, so the child never blocks on a full
            // redirected pipe while the parent waits for it to exit.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void CommandLineParameterIsFoundInAnyCaseAndEndsAtTheNextSwitch()
        {
            // The switch name matches in any case ("lang" finds "-Lang"), and the value stops
            // before the next " -x" switch.
            Assert.Equal("uk", Parameter("lang -Lang=uk -x=1"));
            // Commas, semicolons, '=' and the dash inside "a-b" all stay in the value, so only a
            // switch that starts a new word ends it.
            Assert.Equal("Server=127.0.0.1,1;Database=Db;UID=sa;PWD=a-b", Parameter("connString -connString=Server=127.0.0.1,1;Database=Db;UID=sa;PWD=a-b"));
            Assert.Equal("", Parameter("connString -lang=uk"));
        }

        [Fact]
        public void CzechAmountIsGroupedByThousandsAndReadsBack()
        {
            // Digits are grouped by thousands with a space and keep the comma decimal: "4658,21"
            // becomes "4 658,21".
            Assert.Equal("4 658,21", Common.ConvertStringToCastkaDPH("4658,21"));
            // A whole number gets two decimals, ",00"; at 45 a missing integer part becomes 0, and
            // at 46 null gives "0,00".
            Assert.Equal("123 456,00", Common.ConvertStringToCastkaDPH("123456"));
            Assert.Equal("0,50", Common.ConvertStringToCastkaDPH(",50"));
            Assert.Equal("0,00", Common.ConvertStringToCastkaDPH(null));
            // Both sides use the current culture's decimal separator, so the check holds in any
            // locale; the spaces around and inside " 4 658.5 " are dropped before parsing.
            Assert.Equal(Common.GetFloat("4658" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5"),
                Common.ConvertStringSpecialToLong(" 4 658" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5 "));
        }

        [Fact]
        public void SerializeDeclaresItsEncodingAndRoundTrips()
        {
            // "Šroub" holds a non-ASCII letter, so the round trip also checks that the declared
            // utf-8 encoding carries it.
            string xml = Common.SerializeData(new Polozka { Nazev = "Šroub", Pocet = 7 });
            Assert.Contains("encoding=\"utf-8\"", xml);
            Polozka zpet = (Polozka)Common.DeserializeData(xml, typeof(Polozka));
            Assert.Equal("Šroub", zpet.Nazev);
            Assert.Equal(7, zpet.Pocet);
            // Null serializes to an empty string, and at 60 malformed XML throws, with any
            // exception type accepted.
            Assert.Equal("", Common.SerializeData(null));
            Assert.ThrowsAny<Exception>(() => Common.DeserializeData("<nic", typeof(Polozka)));
        }

        [Fact]
        public void JoinListWrapsTheWholeList()
        {
            // The prefix and suffix wrap the whole joined list, not each item; an empty list gives
            // "" without them.
            Assert.Equal("(a,b)", Common.JoinList(new List<string> { "a", "b" }, ",", "(", ")"));
            Assert.Equal("", Common.JoinList(new List<string>(), ",", "(", ")"));
        }

        [Fact]
        public void ZeroPaddingFillsToTheLength()
        {
            // Zeros are added on the left up to the length; at 74 a longer string is kept as it
            // is, not cut, and at 75 null counts as empty.
            Assert.Equal("0000000100", Common.PrednulovatRetezec("100", 10));
            Assert.Equal("12345", Common.PrednulovatRetezec("12345", 3));
            Assert.Equal("000", Common.PrednulovatRetezec(null, 3));
            Assert.Equal("000", Common.SetZeroStartString("", 3));
            Assert.Equal("1234", Common.SetZeroStartString("1234", 3));
        }

        [Fact]
        public void ModuleNameSetterKeepsTheApplicationName()
        {
            // The application name is set first, then the module name, to show the second setter
            // leaves the first value alone.
            Common.JmenoAVerzeApp = "Aplikace";
            Common.JmenoVolajicihoModulu = "Jiny";
            Assert.Equal("Aplikace", Common.JmenoAVerzeApp);
        }

        [Fact]
        public void ComboValueComesFromTheSelectedDataRow()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("idRole", typeof(int));
            dt.Columns.Add("name", typeof(string));
            dt.Rows.Add(1, "Admin");
            dt.Rows.Add(2, "Host");
            ComboBox cmb = new ComboBox();
            Form form = Ui.Host(cmb);
            cmb.DataSource = dt;
            cmb.DisplayMember = "name";
            // The value is passed as the string "2" but matched against the int column;
            // GetComboBoxValue then returns the int 2 from the selected row.
            Common.SetComboBoxDataRow("idRole", "2", cmb);
            Assert.Equal(2, Common.GetComboBoxValue("idRole", cmb));
            // An unknown column gives null, and at 103 a control that is not a bound combo box
            // also gives null.
            Assert.Null(Common.GetComboBoxValue("neni", cmb));
            Assert.Null(Common.HodnotaZDataRow("idRole", new TextBox()));
            form.Close();
        }

        [Fact]
        public void VyjimkaAppendsTimeAndTextToTheLog()
        {
            // The log file is shared across runs, so a fresh GUID marks the lines this run writes.
            string marker = Guid.NewGuid().ToString();
            Vyjimka.Log(new InvalidOperationException(marker));
            Vyjimka.LogInTxt("select " + marker);
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt"));
            // The exception line starts with today's date in dd.MM.yyyy form and holds the
            // exception type and message.
            Assert.Contains(lines, l => l.Contains("InvalidOperationException: " + marker) && l.StartsWith(DateTime.Now.ToString("dd.MM.yyyy")));
            Assert.Contains(lines, l => l.EndsWith("select " + marker));
        }
    }

    public class GridMMEditTests
    {
        /// <summary>
        /// Five rows with ids 1 to 5, built anew for each binding.
        /// </summary>
        private static DataTable Table()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("idRow", typeof(int));
            dt.Columns.Add("text", typeof(string));
            for (int i = 1; i <= 5; i++) dt.Rows.Add(i, "radek " + i);
            return dt;
        }

        [Fact]
        public void DataSourcePutsAFrozenBlankRowOnTopAndReselectsRememberedIds()
        {
            GridMMEdit grid = new GridMMEdit();
            Form form = Ui.Host(grid);
            // The id column is named before binding, so the grid can remember selected rows by id.
            grid.IdGridName = "idRow";
            grid.DataSource = Table();
            Ui.Pump();
            // Five data rows plus the blank frozen row on top make 6.
            Assert.Equal(6, grid.Grid.Rows.Count);
            Assert.True(grid.Grid.Rows[0].Frozen);
            Assert.Equal(DBNull.Value, grid.Grid.Rows[0].Cells["idRow"].Value);
            // After binding, the first data row, below the blank one, is selected.
            Assert.True(grid.Grid.Rows[1].Selected);

            grid.Grid.ClearSelection();
            // Row 4 holds id 4, since row 0 is the blank row; after rebinding a new table the same
            // id is selected again.
            grid.Grid.Rows[4].Selected = true;
            grid.DataSource = Table();
            Ui.Pump();
            Assert.Single(grid.Grid.SelectedRows);
            Assert.Equal(4, grid.Grid.SelectedRows[0].Cells["idRow"].Value);

            DataTable dt = Table();
            // The same table is bound twice: the blank row is added to the table itself, 6 rows,
            // but the second binding adds none and keeps row 0's height.
            grid.DataSource = dt;
            int vyska = grid.Grid.Rows[0].Height;
            grid.DataSource = dt;
            Assert.Equal(6, dt.Rows.Count);
            Assert.Equal(vyska, grid.Grid.Rows[0].Height);

            // Null is accepted and read back as null.
            grid.DataSource = null;
            Assert.Null(grid.DataSource);
            form.Close();
        }
    }
}
