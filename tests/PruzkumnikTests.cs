/*
 * Drives the main window, the login form and the UCSpravceDat data grid against a live database
 * through the Db and Ui helpers. The constructor restores Program.SqlManager and Program.User
 * before each test, because some tests replace the user or change its role. Grid tests build a
 * Modul with a query and host a UCSpravceDat on a form. They drive its menu items, filter header
 * or cells, then read the database back to confirm what was saved, locked or deleted. Rows get
 * unique names or fresh ids, so checks don't depend on rows that other tests leave behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CommonPruzkumnik;
using Components;
using PelvaRen;
using Pruzkumnik;
using Xunit;

namespace Tests
{
    public class PruzkumnikTests
    {
        public PruzkumnikTests()
        {
            Pruzkumnik.Program.SqlManager = Db.Manager();
            Pruzkumnik.Program.User = Db.Tester();
        }

        private static int NewZbozi(string nazev)
        {
            // Returns the id that Db.Insert reports for the new row; lock starts false so edits on
            // it are not refused.
            return Db.Insert("Zbozi", "idZbozi", new Dictionary<string, object> { { "nazev", nazev }, { "cena", 1.5 }, { "[lock]", false } });
        }

        private static UCSpravceDat Open(string query, int idModul, out Form form)
        {
            // SqlQuery decides the grid's columns, and IdModul selects which Rights rows apply, as
            // the role test shows for module 2.
            Modul modul = new Modul();
            modul.IdModul = idModul;
            modul.NameModul = "Test";
            modul.SqlQuery = query;
            UCSpravceDat uc = new UCSpravceDat(modul);
            form = Ui.Host(uc);
            return uc;
        }

        private static UCSpravceDat OpenZbozi(out Form form)
        {
            return Open("select idZbozi, nazev, cena, [lock] from Zbozi", 2, out form);
        }

        private static DataGridView Grid(UCSpravceDat uc)
        {
            return Ui.Field<GridMMFilter>(uc, "grid").Grid;
        }

        private static int RowOf(DataGridView grid, int id)
        {
            // The search uses the first column's name, so every query here lists the id first; -1
            // means the id is not in the grid.
            return Common.FindIndexGridRowById(grid, id.ToString(), grid.Columns[0].Name);
        }

        private static void Click(UCSpravceDat uc, string item)
        {
            Ui.Field<ToolStripMenuItem>(uc, item).PerformClick();
            // Lets pending UI messages run so the effect of the click is visible before the test
            // reads state.
            Ui.Pump();
        }

        private static object Lock(int id)
        {
            // Returns the raw scalar, which the tests compare against boxed true or false.
            return Db.Scalar("select [lock] from Zbozi where idZbozi = @value", id);
        }

        private static object Nazev(int id)
        {
            return Db.Scalar("select nazev from Zbozi where idZbozi = @value", id);
        }

        [Fact]
        public void LoginRecordsTheLoginAndClosingStampsTheLogout()
        {
            bool prihlasen = false;
            // LogIn shows the login form modally; the handler fills the fields and posts the click
            // with BeginInvoke so it runs inside the dialog's own loop.
            Ui.WithDialogs(() => prihlasen = Pruzkumnik.Program.LogIn(), delegate(Form f)
            {
                Ui.Field<TextBox>(f, "txtBxJmeno").Text = "Tester";
                Ui.Field<TextBox>(f, "txtBxHeslo").Text = "tester";
                f.BeginInvoke((Action)(() => Ui.Field<Button>(f, "btnPrihlasitSe").PerformClick()));
            });
            Assert.True(prihlasen);
            User user = Pruzkumnik.Program.User;
            Assert.Equal(1, user.IdUser);
            DataTable login = Db.Query("select idUser, idApplication, logout from Login where idLogin = @value", user.IdLogin);
            // The login row must carry application id 2, the same value WrongPasswordIsRefused
            // passes to FrmLogin, and no logout yet.
            Assert.Equal(2, login.Rows[0]["idApplication"]);
            Assert.Equal(DBNull.Value, login.Rows[0]["logout"]);

            FrmPruzkumnik frm = new FrmPruzkumnik();
            frm.Show();
            Ui.Pump();
            // Closing through the menu must hide the window and fill the logout stamp on the same
            // login row.
            Ui.Field<ToolStripMenuItem>(frm, "menuUkoncit").PerformClick();
            Ui.Pump();
            Assert.False(frm.Visible);
            Assert.IsType<DateTime>(Db.Scalar("select logout from Login where idLogin = @value", user.IdLogin));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            FrmLogin frm = new FrmLogin(Db.Manager(), 2);
            frm.Show();
            Ui.Field<TextBox>(frm, "txtBxHeslo").Text = "spatne";
            // Every message box is answered with OK and its text collected; exactly this one
            // message is expected, and Prihlaseni stays false.
            List<string> messages = Ui.Answering(DialogResult.OK, () => Ui.Field<Button>(frm, "btnPrihlasitSe").PerformClick());
            Assert.Equal(new[] { "Jméno nebo heslo není správné." }, messages);
            Assert.False(frm.Prihlaseni);
            frm.Close();
        }

        [Fact]
        public void ButtonsShowTheBranchAndModulesOpenOnceInATab()
        {
            FrmPruzkumnik frm = new FrmPruzkumnik();
            frm.Show();
            Ui.Pump();
            Panel panel = Ui.Field<Panel>(frm, "panelModuls");
            List<ButtonC> buttons = new List<ButtonC>();
            foreach (Control c in panel.Controls) buttons.Add((ButtonC)c);
            // Buttons are compared in screen order, so they are sorted by Top rather than taken in
            // Controls order.
            buttons.Sort((a, b) => a.Top.CompareTo(b.Top));
            Assert.Equal("Evidence", buttons[0].Text);
            Assert.Equal("Správa", buttons[1].Text);

            Ui.Raise(buttons[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TreeView tree = Ui.Field<TreeView>(frm, "treeViewAktualniVetev");
            Assert.Equal(new[] { "Zboží", "Města" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });

            TabControl tabs = Ui.Field<TabControl>(frm, "tabControlGrid");
            // Selecting a node opens its module in a tab; clicking the button again rebuilds the
            // tree but must leave that tab open.
            tree.SelectedNode = tree.Nodes[0];
            Ui.Pump();
            Ui.Raise(buttons[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(2, tree.Nodes.Count);
            Assert.Equal(1, tabs.TabPages.Count);
            // Selecting the second node adds a tab; reselecting the first switches to its existing
            // tab instead of opening a third.
            tree.SelectedNode = tree.Nodes[1];
            Ui.Pump();
            tree.SelectedNode = tree.Nodes[0];
            Ui.Pump();
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.Equal("Zboží", tabs.SelectedTab.Text);
            UCSpravceDat uc = (UCSpravceDat)tabs.SelectedTab.Controls[0];
            Assert.True(Grid(uc).Rows.Count >= 3);
            // The lock column is loaded but kept hidden from the user.
            Assert.False(Grid(uc).Columns["lock"].Visible);

            // The first item of the tab context menu closes the selected tab, and selection moves
            // to the remaining one.
            tabs.ContextMenu.MenuItems[0].PerformClick();
            Assert.Equal(1, tabs.TabPages.Count);
            Assert.Equal("Města", tabs.SelectedTab.Text);
            frm.Close();
        }

        [Fact]
        public void ModuleWithAnApplicationStartsIt()
        {
            string soubor = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // A top-level module (idParent 0) with an application runs nameApplication with
            // parametersApp as arguments; touch creating the temp file proves the process started.
            Db.Insert("Modul", "idModul", new Dictionary<string, object> { { "idParent", 0 }, { "nameModul", "Spustit" }, { "orderModul", 9 }, { "nameApplication", "touch" }, { "parametersApp", soubor } });
            FrmPruzkumnik frm = new FrmPruzkumnik();
            frm.Show();
            Ui.Pump();
            Control button = Ui.Field<Panel>(frm, "panelModuls").Controls["Spustit"];
            Ui.Raise(button, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // The process runs on its own, so the test polls up to 50 times at 100 ms, five
            // seconds in all.
            for (int i = 0; i < 50 && !File.Exists(soubor); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(soubor));
            // Starting an application must not open a tab.
            Assert.Equal(0, Ui.Field<TabControl>(frm, "tabControlGrid").TabPages.Count);
            frm.Close();
            Db.Manager().UpdateOrInsert("delete from Modul where nameModul = @nameModul", new Dictionary<string, object> { { "@nameModul", "Spustit" } });
        }

        [Fact]
        public void FilterRowFiltersByPrefixAndHeaderSorts()
        {
            // F plus six hex characters makes a prefix that only the two rows inserted here share.
            string prefix = "F" + Guid.NewGuid().ToString("N").Substring(0, 6);
            NewZbozi(prefix + " A");
            NewZbozi(prefix + " B");
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            GridMMFilter filter = Ui.Field<GridMMFilter>(uc, "grid");
            DataGridView header = Ui.Field<DataGridView>(filter, "gridHeader");
            DataGridView grid = filter.Grid;

            // Column 1 of the one-row header grid filters nazev; text typed into its editor
            // narrows the grid by prefix once messages are pumped.
            header.CurrentCell = header[1, 0];
            header.BeginEdit(true);
            header.EditingControl.Text = prefix;
            Ui.Pump();
            Assert.Equal(2, grid.Rows.Count);
            foreach (DataGridViewRow row in grid.Rows) Assert.StartsWith(prefix, (string)row.Cells["nazev"].Value);
            header.EditingControl.Text = prefix + " B";
            Ui.Pump();
            Assert.Equal(1, grid.Rows.Count);
            // Empty filter text brings back every row.
            header.EditingControl.Text = "";
            Ui.Pump();
            Assert.True(grid.Rows.Count > 2);

            // Row index -1 marks a header click on column 1, after which the rows must be in
            // current-culture order of nazev.
            Ui.Raise(header, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in grid.Rows) names.Add(Common.GetString(row.Cells["nazev"].Value));
            List<string> sorted = new List<string>(names);
            sorted.Sort(StringComparer.CurrentCulture);
            Assert.Equal(sorted, names);

            // The name holds a hyphen and an apostrophe, to check that such characters in the
            // filter text still match the one row.
            string pomlcka = "G" + Guid.NewGuid().ToString("N").Substring(0, 6) + "-'C";
            NewZbozi(pomlcka);
            // Refreshing reloads the query so the row inserted after opening appears.
            Click(uc, "btnStripAktualizovat");
            header.CurrentCell = header[1, 0];
            header.BeginEdit(true);
            header.EditingControl.Text = pomlcka;
            Ui.Pump();
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(pomlcka, grid.Rows[0].Cells["nazev"].Value);

            // Binding a one-column table must shrink both the grid and the header to that one
            // column.
            DataTable mensi = new DataTable();
            mensi.Columns.Add("idZbozi", typeof(int));
            mensi.Rows.Add(1);
            filter.DataSource = mensi;
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(1, header.Columns.Count);
            form.Close();
        }

        [Fact]
        public void WidthAndOptimalWidthFollowBetweenHeaderAndGrid()
        {
            NewZbozi("Velmi dlouhý název zboží, který se do výchozí šířky sloupce nevejde");
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            GridMMFilter filter = Ui.Field<GridMMFilter>(uc, "grid");
            DataGridView header = Ui.Field<DataGridView>(filter, "gridHeader");
            DataGridView grid = filter.Grid;

            // A width set on the header column must be copied to the grid column.
            header.Columns["cena"].Width = 123;
            Assert.Equal(123, grid.Columns["cena"].Width);

            int before = grid.Columns["nazev"].Width;
            // Ctrl+Add on the grid widens nazev to fit the long name, and the header must follow
            // the new width.
            Ui.Raise(grid, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.Add));
            Assert.True(grid.Columns["nazev"].Width > before);
            Assert.Equal(grid.Columns["nazev"].Width, header.Columns["nazev"].Width);
            form.Close();
        }

        [Fact]
        public void SelectionByIdSurvivesAReload()
        {
            int id = NewZbozi("Vybrany");
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            DataGridView grid = Grid(uc);
            // The row is chosen by id, and after a refresh that adds a row the same id must be the
            // only selection.
            grid.ClearSelection();
            grid.Rows[RowOf(grid, id)].Selected = true;
            NewZbozi("Dalsi");
            Click(uc, "btnStripAktualizovat");
            Assert.Single(grid.SelectedRows);
            Assert.Equal(id, grid.SelectedRows[0].Cells["idZbozi"].Value);
            form.Close();
        }

        [Fact]
        public void EditLocksSavesAndUnlocks()
        {
            int id = NewZbozi("Puvodni");
            NewZbozi("Dalsi");
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            DataGridView grid = Grid(uc);
            grid.CurrentCell = grid["nazev", RowOf(grid, id)];
            // Starting an edit sets lock in the database before any value changes.
            Assert.True(grid.BeginEdit(true));
            Assert.Equal(true, Lock(id));
            grid.EditingControl.Text = "Upraveny";
            // Enter commits the cell: the new name is saved and the lock cleared.
            Ui.Key(grid.EditingControl, Keys.Enter);
            Assert.Equal("Upraveny", Nazev(id));
            Assert.Equal(false, Lock(id));

            grid.CurrentCell = grid["nazev", RowOf(grid, id)];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = "Zruseny";
            // Escape cancels: the stored name stays and the lock is still released.
            Ui.Key(grid.EditingControl, Keys.Escape);
            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal("Upraveny", Nazev(id));
            Assert.Equal(false, Lock(id));
            // The second edit is started and cancelled so no lock is left on the row.
            Assert.True(grid.BeginEdit(true));
            Ui.Key(grid.EditingControl, Keys.Escape);

            // After a refresh, with the current cell on the first row, writing cena of another row
            // saves that row alone and leaves the first name as it was.
            int dalsi = NewZbozi("Jina bunka");
            Click(uc, "btnStripAktualizovat");
            grid.CurrentCell = grid["nazev", RowOf(grid, id)];
            grid["cena", RowOf(grid, dalsi)].Value = 9.5;
            Assert.Equal(9.5, Db.Scalar("select cena from Zbozi where idZbozi = @value", dalsi));
            Assert.Equal("Upraveny", Nazev(id));
            form.Close();
        }

        [Fact]
        public void RowLockedElsewhereRefusesTheEdit()
        {
            int id = NewZbozi("Zamceny");
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            // The lock is set directly in the database, as if by another session, after the grid
            // has loaded.
            Db.Manager().UpdateOrInsert("update Zbozi set [lock] = 1 where idZbozi = @idZbozi", new Dictionary<string, object> { { "@idZbozi", id } });
            DataGridView grid = Grid(uc);
            grid.CurrentCell = grid["nazev", RowOf(grid, id)];
            // Starting the edit must show one message mentioning uzamčen and stay out of edit
            // mode.
            List<string> messages = Ui.Answering(DialogResult.OK, () => grid.BeginEdit(true));
            Assert.Single(messages);
            Assert.Contains("uzamčen", messages[0]);
            Assert.False(grid.IsCurrentCellInEditMode);

            grid.ClearSelection();
            grid.Rows[RowOf(grid, id)].Selected = true;
            // Deleting a locked row shows one message and the row stays; Db.Count returns a long,
            // hence 1L.
            messages = Ui.Answering(DialogResult.OK, () => Click(uc, "btnStripSmazat"));
            Assert.Single(messages);
            Assert.Equal(1L, Db.Count("Zbozi", "idZbozi", id));

            grid.ClearSelection();
            grid.Rows[RowOf(grid, id)].Selected = true;
            // btnOdemknoutZaznam clears the lock of the selected row.
            Click(uc, "btnOdemknoutZaznam");
            Assert.Equal(false, Lock(id));
            form.Close();
        }

        [Fact]
        public void TableWithoutLockColumnIsReadOnly()
        {
            Form form;
            // Mesto's query has no lock column, so the grid is read-only and only printing stays
            // enabled.
            UCSpravceDat uc = Open("select idMesto, nazev, obyvatel from Mesto", 3, out form);
            Assert.True(Grid(uc).ReadOnly);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripNovy").Enabled);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripEdit").Enabled);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripSmazat").Enabled);
            Assert.True(Ui.Field<ToolStripMenuItem>(uc, "btnStripTisk").Enabled);
            form.Close();
        }

        [Fact]
        public void NewRowAndDeleteRows()
        {
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            DataGridView grid = Grid(uc);
            int count = grid.Rows.Count;
            // A new row is inserted into the table at once; its id is read from the last grid row.
            Click(uc, "btnStripNovy");
            Assert.Equal(count + 1, grid.Rows.Count);
            int id = Convert.ToInt32(grid.Rows[grid.Rows.Count - 1].Cells["idZbozi"].Value);
            Assert.Equal(1L, Db.Count("Zbozi", "idZbozi", id));

            grid.ClearSelection();
            grid.Rows[RowOf(grid, id)].Selected = true;
            // With the whole row selected, delete removes it from the table and from the grid.
            Click(uc, "btnStripSmazat");
            Assert.Equal(0L, Db.Count("Zbozi", "idZbozi", id));
            Assert.Equal(-1, RowOf(grid, id));
            form.Close();

            string vozidlo = "Vozidlo" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A new empty table with an identity key and a lock column, under a unique name,
            // checks that btnStripNovy also works when the grid starts with no rows.
            Db.Manager().UpdateOrInsert("CREATE TABLE " + vozidlo + " (id" + vozidlo + " int IDENTITY(1,1) NOT NULL PRIMARY KEY, nazev nvarchar(100) NULL, [lock] bit NULL DEFAULT 0)", new Dictionary<string, object>());
            uc = Open("select id" + vozidlo + ", nazev, [lock] from " + vozidlo, 2, out form);
            grid = Grid(uc);
            Click(uc, "btnStripNovy");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(1L, Db.Count(vozidlo, "id" + vozidlo, grid.Rows[0].Cells[0].Value));
            form.Close();
        }

        [Fact]
        public void DeleteEmptiesSelectedCellsButNotTheId()
        {
            int id = NewZbozi("Vymazat");
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            DataGridView grid = Grid(uc);
            grid.ClearSelection();
            // With only one cell selected, delete sets that column to null instead of removing the
            // row.
            grid["nazev", RowOf(grid, id)].Selected = true;
            Click(uc, "btnStripSmazat");
            Assert.Equal(DBNull.Value, Nazev(id));

            grid.ClearSelection();
            // Selecting the id cell refuses the delete with a message and keeps the row.
            grid["idZbozi", RowOf(grid, id)].Selected = true;
            List<string> messages = Ui.Answering(DialogResult.OK, () => Click(uc, "btnStripSmazat"));
            Assert.Single(messages);
            Assert.StartsWith("Není možné smazat identifikátor řádku.", messages[0]);
            Assert.Equal(1L, Db.Count("Zbozi", "idZbozi", id));
            form.Close();
        }

        [Fact]
        public void RightsOfTheRoleDisableButtons()
        {
            int idRole = Db.Insert("Role", "idRole", new Dictionary<string, object> { { "name", "Omezena" } });
            // For module 2 this role may only edit, so the grid stays editable while add, delete,
            // print and filter are disabled.
            Db.Insert("Rights", "idRights", new Dictionary<string, object> { { "idRole", idRole }, { "idModul", 2 }, { "visible", true }, { "adding", false }, { "edit", true }, { "remove", false }, { "printing", false }, { "specialFiltration", false } });
            Pruzkumnik.Program.User.IdRole = idRole;
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripNovy").Enabled);
            Assert.True(Ui.Field<ToolStripMenuItem>(uc, "btnStripEdit").Enabled);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripSmazat").Enabled);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripTisk").Enabled);
            Assert.False(Ui.Field<ToolStripMenuItem>(uc, "btnStripFilter").Enabled);
            Assert.False(Grid(uc).ReadOnly);
            form.Close();

            // visible false on module 3 removes its node, leaving only the first branch entry.
            Db.Insert("Rights", "idRights", new Dictionary<string, object> { { "idRole", idRole }, { "idModul", 3 }, { "visible", false } });
            FrmPruzkumnik frm = new FrmPruzkumnik();
            frm.Show();
            Ui.Pump();
            Ui.Raise(Ui.Field<Panel>(frm, "panelModuls").Controls["Evidence"], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TreeView tree = Ui.Field<TreeView>(frm, "treeViewAktualniVetev");
            Assert.Single(tree.Nodes);
            Assert.Equal("Zboží", tree.Nodes[0].Text);
            frm.Close();
        }

        [Fact]
        public void TiskShowsThePreviewAndFiltrOpensItsDialog()
        {
            Form form;
            UCSpravceDat uc = OpenZbozi(out form);
            // Each command must open exactly one window: the print preview with a document, then
            // FrmFiltr, closed through btnStorno.
            List<string> windows = Ui.WithDialogs(() => Click(uc, "btnStripTisk"), delegate(Form dialog)
            {
                Assert.IsType<PrintPreviewDialog>(dialog);
                Assert.NotNull(((PrintPreviewDialog)dialog).Document);
                dialog.Close();
            });
            Assert.Single(windows);

            windows = Ui.WithDialogs(() => Click(uc, "btnStripFilter"), delegate(Form dialog)
            {
                Assert.IsType<Pruzkumnik.Filtr.FrmFiltr>(dialog);
                Ui.Field<Button>(dialog, "btnStorno").PerformClick();
            });
            Assert.Single(windows);
            form.Close();
        }

        [Fact]
        public void AktualizovatAsksWhenTabsAreOpen()
        {
            FrmPruzkumnik frm = new FrmPruzkumnik();
            frm.Show();
            Ui.Pump();
            Ui.Raise(Ui.Field<Panel>(frm, "panelModuls").Controls["Evidence"], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TreeView tree = Ui.Field<TreeView>(frm, "treeViewAktualniVetev");
            tree.SelectedNode = tree.Nodes[0];
            Ui.Pump();
            TabControl tabs = Ui.Field<TabControl>(frm, "tabControlGrid");
            ToolStripMenuItem aktualizovat = Ui.Field<ToolStripMenuItem>(frm, "menuAktualizovat");

            // With a tab open the menu asks first: Cancel keeps the tab, OK closes all tabs and
            // clears the tree, and with nothing open no question is asked.
            Assert.Single(Ui.Answering(DialogResult.Cancel, () => aktualizovat.PerformClick()));
            Assert.Equal(1, tabs.TabPages.Count);
            Assert.Single(Ui.Answering(DialogResult.OK, () => aktualizovat.PerformClick()));
            Assert.Equal(0, tabs.TabPages.Count);
            Assert.Equal(0, tree.Nodes.Count);
            Assert.Empty(Ui.Answering(DialogResult.OK, () => aktualizovat.PerformClick()));
            frm.Close();
        }

        [Fact]
        public void ManazerStartsTheManagerWithThisConnection()
        {
            // Sets the private static connectionString so Program.ConnectionString carries the
            // test database into the command line.
            typeof(Pruzkumnik.Program).GetField("connectionString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, Db.ConnectionString);
            string cwd = Environment.CurrentDirectory;
            // The manager is launched relative to the current directory, so it points at the test
            // output folder and is restored in finally.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            FrmPruzkumnik frm = new FrmPruzkumnik();
            try
            {
                frm.Show();
                Ui.Pump();
                Ui.Field<ToolStripMenuItem>(frm, "menuManager").PerformClick();
                string expected = "ManagerPruzkumnik.exe -connString=" + Pruzkumnik.Program.ConnectionString;
                int pid = 0;
                // Polls for up to ten seconds, 100 times at 100 ms, for a process whose /proc
                // cmdline, with NUL separators turned into spaces, contains the expected command.
                for (int i = 0; i < 100 && pid == 0; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    foreach (string dir in Directory.GetDirectories("/proc"))
                    {
                        try
                        {
                            // Processes that end or cannot be read during the scan throw and are
                            // skipped.
                            if (File.ReadAllText(dir + "/cmdline").Replace('\0', ' ').Contains(expected))
                                pid = int.Parse(Path.GetFileName(dir));
                        }
                        catch { }
                    }
                }
                Assert.NotEqual(0, pid);
                Process process = Process.GetProcessById(pid);
                // The launched manager is killed so it does not outlive the test.
                process.Kill();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                frm.Close();
            }
        }
    }
}
