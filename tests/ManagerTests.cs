/*
 * End-to-end tests of the manager program, driving its user controls and dialogs against the test
 * database and then checking the stored rows with Db queries. The constructor puts the shared
 * SqlManager and the Tester user into ManagerPruzkumnik.Program before each test, and the controls
 * read them from there. Show hosts the manager's main control and picks a view from its tree. Menu
 * and Click drive menu items and buttons while Ui.WithDialogs hands each modal window to a
 * delegate that fills it in and closes it. A per-instance unique suffix keeps each test's new rows
 * apart from rows left by earlier runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonPruzkumnik;
using ManagerPruzkumnik;
using ManagerPruzkumnik.Moduly;
using ManagerPruzkumnik.Prava;
using ManagerPruzkumnik.Role;
using ManagerPruzkumnik.Uzivatel;
using Xunit;

namespace Tests
{
    public class ManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own eight-character
        /// suffix.
        /// </summary>
        private readonly string unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// These are static fields shared by all of the manager's forms; they must be set before
        /// any of them are created.
        /// </summary>
        public ManagerTests()
        {
            ManagerPruzkumnik.Program.SqlManager = Db.Manager();
            ManagerPruzkumnik.Program.User = Db.Tester();
        }

        /// <summary>
        /// The manager's window content as FrmManagerPruzkumnik builds it, with one view of the tree chosen.
        /// </summary>
        private static T Show<T>(string node, out Form form) where T : Control
        {
            UCManagerPruzkumnik uc = new UCManagerPruzkumnik(ManagerPruzkumnik.Program.SqlManager);
            form = Ui.Host(uc);
            TreeView tree = Ui.Field<TreeView>(uc, "treeViewManager");
            // Only top-level nodes are searched; if several share the text, the last one stays
            // selected.
            foreach (TreeNode tn in tree.Nodes)
                if (tn.Text == node) tree.SelectedNode = tn;
            Ui.Pump();
            // The chosen view is the first visible control of type T in the panel; if none shows,
            // the test fails with the exception below.
            foreach (Control c in Ui.Field<Panel>(uc, "panelManager").Controls)
                if (c is T && c.Visible) return (T)c;
            throw new InvalidOperationException(node + " shows no " + typeof(T).Name);
        }

        /// <summary>
        /// Depth-first search over the whole tree, returning the first node whose text matches, or
        /// null.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode tn in nodes)
            {
                if (tn.Text == text) return tn;
                TreeNode found = Find(tn.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        private static void Menu(object owner, string item, Action<Form> onWindow)
        {
            // The click runs inside WithDialogs, so modal windows it opens are caught by the timer
            // and passed to onWindow.
            Ui.WithDialogs(() => { Ui.Field<ToolStripMenuItem>(owner, item).PerformClick(); Ui.Pump(); }, onWindow);
        }

        private static void Click(Form f, string button)
        {
            Button b = Ui.Field<Button>(f, button);
            // BeginInvoke posts the click to the message loop, so it runs after the delegate and
            // its timer tick return, not inside them.
            f.BeginInvoke((Action)(() => b.PerformClick()));
        }

        private static int RowOf(DataGridView grid, string column, string value)
        {
            // Returns the index of the row whose column holds the value, or -1 when there is none.
            return Common.FindIndexGridRowById(grid, value, column);
        }

        [Fact]
        public void LoginWithTheManagersApplicationAndUkoncitStampsTheLogout()
        {
            bool prihlasen = false;
            // The login dialog is modal; its fields are filled and its button clicked from the
            // dialog handler.
            Ui.WithDialogs(() => prihlasen = ManagerPruzkumnik.Program.LogIn(), delegate(Form f)
            {
                Ui.Field<TextBox>(f, "txtBxJmeno").Text = "Tester";
                Ui.Field<TextBox>(f, "txtBxHeslo").Text = "tester";
                Click(f, "btnPrihlasitSe");
            });
            Assert.True(prihlasen);
            int idLogin = ManagerPruzkumnik.Program.User.IdLogin;
            // A login from the manager is stored with idApplication 1.
            Assert.Equal(1, Db.Scalar("select idApplication from Login where idLogin = @value", idLogin));

            FrmManagerPruzkumnik frm = new FrmManagerPruzkumnik(ManagerPruzkumnik.Program.SqlManager);
            frm.Show();
            Ui.Pump();
            // The Ukončit menu item hides the form and writes a logout time into the same Login
            // row.
            Ui.Field<ToolStripMenuItem>(frm, "toolStripMenuItemukoncit").PerformClick();
            Ui.Pump();
            Assert.False(frm.Visible);
            Assert.IsType<DateTime>(Db.Scalar("select logout from Login where idLogin = @value", idLogin));
        }

        [Fact]
        public void ModulesAreCreatedEditedTestedAndDeleted()
        {
            Form form;
            UCEditaceModulu uc = Show<UCEditaceModulu>("Editace modulů", out form);
            TreeView tree = Ui.Field<TreeView>(uc, "treeViewModuly");
            // The seed data puts Evidence under "Hlavní větev" with a Zboží child.
            TreeNode evidence = Find(tree.Nodes, "Evidence");
            Assert.Equal("Hlavní větev", evidence.Parent.Text);
            Assert.NotNull(Find(evidence.Nodes, "Zboží"));

            string name = "Modul " + unique;
            Menu(uc, "btnStripNovy", delegate(Form f)
            {
                Ui.Field<TextBox>(f, "txtBxNameModul").Text = name;
                Ui.Field<MaskedTextBox>(f, "maskedTxtBxIdParent").Text = "1";
                Ui.Field<TextBox>(f, "txtBxSQL").Text = "select idMesto, nazev from Mesto";
                Click(f, "btnUlozit");
            });
            DataTable row = Db.Query("select idModul, idParent, userAdd, dateAdd from Modul where nameModul = @value", name);
            // Parent id 1 and userAdd 1, Tester's id; at 454 the node shows under Evidence, so
            // Evidence is module 1.
            Assert.Equal(1, row.Rows[0]["idParent"]);
            Assert.Equal(1, row.Rows[0]["userAdd"]);
            Assert.IsType<DateTime>(row.Rows[0]["dateAdd"]);
            int idModul = (int)row.Rows[0]["idModul"];
            TreeNode node = Find(tree.Nodes, name);
            Assert.Equal("Evidence", node.Parent.Text);

            tree.SelectedNode = node;
            // Selecting the node alone does not fill the info panel; the mouse-click handler is
            // raised as a user click would.
            Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 5, 5));
            Assert.True(Ui.Field<Panel>(uc, "panelModulInfo").Visible);
            Assert.Equal(idModul.ToString(), Ui.Field<TextBox>(uc, "txtBxIdModul").Text);
            // The info panel shows the creator's login name, not the stored user id.
            Assert.Equal("Tester", Ui.Field<TextBox>(uc, "txtBxUserAdd").Text);

            FrmTestSQL test = null;
            Menu(uc, "btnStripEdit", delegate(Form f)
            {
                Assert.Equal(name, Ui.Field<TextBox>(f, "txtBxNameModul").Text);
                // The test form is found among the open forms right after the click returns, then
                // closed at 473 once its grid is checked.
                Ui.Field<Button>(f, "btnTestSQL").PerformClick();
                foreach (Form open in Application.OpenForms) if (open is FrmTestSQL) test = (FrmTestSQL)open;
                Ui.Field<TextBox>(f, "txtBxNameModul").Text = name + " upraven";
                Click(f, "btnUlozit");
            });
            Assert.NotNull(test);
            // The module's query on Mesto returns the three seed towns.
            Assert.Equal(3, ((DataTable)Ui.Field<DataGridView>(test, "gridTest").DataSource).Rows.Count);
            test.Close();
            row = Db.Query("select nameModul, userMod, dateMod from Modul where idModul = @value", idModul);
            Assert.Equal(name + " upraven", row.Rows[0]["nameModul"]);
            Assert.Equal(1, row.Rows[0]["userMod"]);
            Assert.IsType<DateTime>(row.Rows[0]["dateMod"]);

            // A Rights row pointing at the module shows that deleting the module also removes its
            // rights.
            Db.Insert("Rights", "idRights", new Dictionary<string, object> { { "idRole", 1 }, { "idModul", idModul }, { "visible", true } });
            tree.SelectedNode = Find(tree.Nodes, name + " upraven");
            // Exactly one confirmation box appears; it is answered Yes.
            List<string> messages = Ui.Answering(DialogResult.Yes, () => Ui.Field<ToolStripMenuItem>(uc, "btnStripSmazat").PerformClick());
            Assert.Single(messages);
            Assert.Equal(0L, Db.Count("Modul", "idModul", idModul));
            Assert.Equal(0L, Db.Count("Rights", "idModul", idModul));
            Assert.Null(Find(tree.Nodes, name + " upraven"));

            tree.SelectedNode = tree.Nodes[0];
            // With the root selected, a new-module dialog cancelled with Storno leaves the info
            // panel hidden.
            Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 1, 5, 5));
            Menu(uc, "btnStripNovy", delegate(Form f) { Click(f, "btnStorno"); });
            Assert.False(Ui.Field<Panel>(uc, "panelModulInfo").Visible);
            form.Close();
        }

        [Fact]
        public void NewRoleGetsRightsSavedAndIsDeletedWithThem()
        {
            Form form;
            UCNastaveniPravRole uc = Show<UCNastaveniPravRole>("Práva", out form);
            DataGridView gridRole = Ui.Field<DataGridView>(uc, "gridRole");
            string name = "Role " + unique;
            Menu(uc, "btnStripNovy", delegate(Form f)
            {
                Ui.Field<TextBox>(f, "txtBxJmenoRole").Text = name;
                Ui.Field<TextBox>(f, "txtBxPoznamky").Text = "pokus";
                Click(f, "btnOk");
            });
            int index = RowOf(gridRole, "name", name);
            Assert.True(index >= 0);
            int idRole = (int)gridRole.Rows[index].Cells["idRole"].Value;
            // Selecting the role row, then pumping messages, lets the selection handler build the
            // rights control named "ucPrava" plus the role id.
            gridRole.Rows[index].Selected = true;
            Ui.Pump();

            UCPrava prava = (UCPrava)Ui.Field<Panel>(uc, "panelPrava").Controls["ucPrava" + idRole];
            DataGridView gridPrava = Ui.Field<DataGridView>(prava, "gridPrava");
            // The rights grid lists every module whose id is above 0.
            Assert.Equal(Db.Query("select idModul from Modul where idModul > @value", 0).Rows.Count, gridPrava.Rows.Count);
            int zbozi = RowOf(gridPrava, "nameModul", "Zboží");
            DataTable dt = (DataTable)gridPrava.DataSource;
            // Zboží is changed directly in the bound table, while Města is changed at 522 through
            // a cell click, as a user would do it.
            dt.Rows[zbozi]["visible"] = true;
            dt.Rows[zbozi]["edit"] = true;
            int mesta = RowOf(gridPrava, "nameModul", "Města");
            gridPrava.CurrentCell = gridPrava["visible", mesta];
            Ui.Raise(gridPrava, "OnCellContentClick", new DataGridViewCellEventArgs(gridPrava.CurrentCell.ColumnIndex, mesta));
            // The first save shows two message boxes and stores one Rights row for each of the two
            // modules, with adding left false.
            Assert.Equal(2, Ui.Answering(DialogResult.OK, () => Ui.Field<Button>(prava, "btnUlozit").PerformClick()).Count);
            DataTable rights = Db.Query("select idRights, visible, edit, adding from Rights where idRole = @value order by idModul", idRole);
            Assert.Equal(2, rights.Rows.Count);
            Assert.Equal(true, rights.Rows[0]["visible"]);
            Assert.Equal(false, rights.Rows[0]["adding"]);
            Assert.Equal(true, rights.Rows[1]["visible"]);

            dt.Rows[zbozi]["edit"] = false;
            // A second save updates the two existing rows instead of adding more, and shows only
            // one message.
            Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Field<Button>(prava, "btnUlozit").PerformClick()));
            rights = Db.Query("select idRights, edit from Rights where idRole = @value order by idModul", idRole);
            Assert.Equal(2, rights.Rows.Count);
            Assert.Equal(false, rights.Rows[0]["edit"]);

            Ui.Field<Button>(prava, "btnAktualizovat").PerformClick();
            // The table is read from the grid again after the refresh, so the check sees the data
            // that was bound then.
            dt = (DataTable)gridPrava.DataSource;
            Assert.Equal(true, dt.Rows[RowOf(gridPrava, "nameModul", "Zboží")]["visible"]);

            Menu(uc, "btnStripEdit", delegate(Form f)
            {
                Assert.Equal(name, Ui.Field<TextBox>(f, "txtBxJmenoRole").Text);
                Ui.Field<TextBox>(f, "txtBxPoznamky").Text = "upraveno";
                Click(f, "btnOk");
            });
            Assert.Equal("upraveno", Db.Scalar("select notes from Role where idRole = @value", idRole));

            gridRole.Rows[RowOf(gridRole, "idRole", idRole.ToString())].Selected = true;
            // Deleting the role also removes its Rights rows and its grid row; the id and notes
            // columns stay hidden and the rights control is hidden.
            Assert.Single(Ui.Answering(DialogResult.Yes, () => Ui.Field<ToolStripMenuItem>(uc, "btnStripSmazat").PerformClick()));
            Assert.Equal(0L, Db.Count("Role", "idRole", idRole));
            Assert.Equal(0L, Db.Count("Rights", "idRole", idRole));
            Assert.Equal(-1, RowOf(gridRole, "idRole", idRole.ToString()));
            Assert.False(gridRole.Columns["idRole"].Visible);
            Assert.False(gridRole.Columns["notes"].Visible);
            Assert.False(prava.Visible);
            form.Close();
        }

        [Fact]
        public void RoleThatUsersHaveIsNotDeleted()
        {
            int idRole = Db.Insert("Role", "idRole", new Dictionary<string, object> { { "name", "Pouzita " + unique } });
            // Two users hold the role, so the delete is refused.
            Db.Insert("[User]", "idUser", new Dictionary<string, object> { { "nameLogin", "a" + unique }, { "password", "x" }, { "idRole", idRole } });
            Db.Insert("[User]", "idUser", new Dictionary<string, object> { { "nameLogin", "b" + unique }, { "password", "x" }, { "idRole", idRole } });
            Form form;
            UCNastaveniPravRole uc = Show<UCNastaveniPravRole>("Práva", out form);
            DataGridView gridRole = Ui.Field<DataGridView>(uc, "gridRole");
            gridRole.Rows[RowOf(gridRole, "idRole", idRole.ToString())].Selected = true;
            List<string> messages = Ui.Answering(DialogResult.Yes, () => Ui.Field<ToolStripMenuItem>(uc, "btnStripSmazat").PerformClick());
            Assert.Equal(2, messages.Count);
            // The second message ends with their logins, joined by ", ", and the role row stays.
            Assert.EndsWith("přiřazena k těmto uživatelům: a" + unique + ", b" + unique, messages[1]);
            Assert.Equal(1L, Db.Count("Role", "idRole", idRole));
            form.Close();
        }

        [Fact]
        public void UsersRoleIsChanged()
        {
            int idUser = Db.Insert("[User]", "idUser", new Dictionary<string, object> { { "nameLogin", "r" + unique }, { "password", "x" }, { "idRole", 1 }, { "name", "Eva" }, { "surname", "Malá" } });
            Form form;
            UCPrirazeniRoleUzivateli uc = Show<UCPrirazeniRoleUzivateli>("Role", out form);
            DataGridView gridUser = Ui.Field<DataGridView>(uc, "gridUser");
            gridUser.ClearSelection();
            gridUser.Rows[RowOf(gridUser, "idUser", idUser.ToString())].Selected = true;
            Ui.Pump();
            // Selecting the user fills the name fields and the role combo box, role 1.
            Assert.Equal("Eva", Ui.Field<TextBox>(uc, "txtBxJmeno").Text);
            Assert.Equal("Malá", Ui.Field<TextBox>(uc, "txtBxPrijmeni").Text);
            ComboBox cmbBxRole = Ui.Field<ComboBox>(uc, "cmbBxRole");
            Assert.Equal(1, Common.GetComboBoxValue("idRole", cmbBxRole));

            Common.SetComboBoxDataRow("idRole", "2", cmbBxRole);
            List<string> messages = Ui.Answering(DialogResult.OK, () => Ui.Field<Button>(uc, "btnUlozit").PerformClick());
            Assert.Equal(new[] { "Změna role úspěšně uložena v systému." }, messages);
            Assert.Equal(2, Db.Scalar("select idRole from [User] where idUser = @value", idUser));
            // After saving role 2, the grid's role column shows that role's name, "Uživatel".
            Assert.Equal("Uživatel", gridUser.Rows[RowOf(gridUser, "idUser", idUser.ToString())].Cells["role"].Value);
            form.Close();
        }

        [Fact]
        public void NewUserNeedsNameAndPasswordAndAppearsInTheGrid()
        {
            Form form;
            UCUzivatel uc = Show<UCUzivatel>("Uživatel", out form);
            DataGridView gridUser = Ui.Field<DataGridView>(uc, "gridUser");
            Assert.True(RowOf(gridUser, "nameLogin", "Tester") >= 0);
            Assert.False(gridUser.Columns["idUser"].Visible);
            // The user grid hides the id and leaves out the password column.
            Assert.False(gridUser.Columns.Contains("password"));

            string login = "n" + unique;
            List<string> seen = new List<string>();
            Menu(uc, "toolStripMenuItemNovy", delegate(Form f)
            {
                // The first window is the empty new-user form; pressing OK on it opens a message
                // box, which a later timer tick hands back here.
                if (f is FrmNovyUzivatel)
                {
                    Click(f, "btnOk");
                    return;
                }
                // The message box text is kept, the box is closed, and the still-open new-user
                // form is filled and confirmed.
                seen.Add(Ui.Field<string>(f, "msgbox_text"));
                f.Close();
                Form novy = null;
                foreach (Form open in Application.OpenForms) if (open is FrmNovyUzivatel) novy = open;
                Ui.Field<TextBox>(novy, "txtBxJmeno").Text = login;
                Ui.Field<TextBox>(novy, "txtBxHeslo").Text = "heslo";
                Common.SetComboBoxDataRow("idRole", "2", Ui.Field<ComboBox>(novy, "cmbBxRole"));
                Click(novy, "btnOk");
            });
            // One message lists both missing fields, name and password, together.
            Assert.Equal(new[] { "Doplňte prosím následují povinné údaje: jméno, heslo" }, seen);
            DataTable user = Db.Query("select password, idRole from [User] where nameLogin = @value", login);
            Assert.Equal("heslo", user.Rows[0]["password"]);
            Assert.Equal(2, user.Rows[0]["idRole"]);
            Assert.True(RowOf(gridUser, "nameLogin", login) >= 0);
            form.Close();
        }
    }
}
