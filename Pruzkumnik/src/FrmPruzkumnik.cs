/*
 * Builds a module navigator from the database. On load and on refresh, SetModules reads the
 * modules available to the logged-in user's role into a flat Modul list and a parallel set of tree
 * nodes, and FillForm shows one button for each top-level module. Clicking a button or selecting a
 * node in the branch tree goes through UseModul, which may start an external program and, for
 * modules with a query, opens or reactivates a tab hosting a UCSpravceDat. lstModul and
 * lstTreeNode are shared state that SetModules rebuilds and the handlers read. Closing the form,
 * by any route, logs the user out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonPruzkumnik;
using Components;
using DBManager;
using Pruzkumnik.Properties;
using System.Diagnostics;

namespace Pruzkumnik
{
    public partial class FrmPruzkumnik : Form
    {
        #region -     Konstruktor     -

        /// <summary>
        /// InitializeComponent runs first and then the shared SqlManager is captured; Load fires
        /// later, so sqlManager is already set when FillForm first queries the database.
        /// </summary>
        public FrmPruzkumnik()
        {
            InitializeComponent();
            sqlManager = Program.SqlManager;
        }

        #endregion

        #region -   Pomocné metody   -

        /// <summary>
        /// Resets the whole view: it disposes every tab, reloads the modules through SetModules,
        /// recreates the top-level buttons and empties the branch tree. Both Load and the refresh
        /// menu call it, and exceptions are logged, not rethrown.
        /// </summary>
        private void FillForm()
        {
            try
            {
                //zavřeme a uvolníme otevřené záložky
                for (int i = tabControlGrid.TabPages.Count - 1; i >= 0; i--)
                    tabControlGrid.TabPages[i].Dispose();
                // After each page is disposed, clearing Controls removes anything the TabControl
                // still holds, so later ContainsKey lookups in UseModul start with no tabs.
                tabControlGrid.Controls.Clear();

                SetModules();
                // Only the modules the helper returns for parent id 0 get buttons; deeper modules
                // are reached through the branch tree.
                List<Modul> lstNejvyssiModul = Modul.GetModulListWithIdParent(lstModul, 0);

                int count = lstModul.Count;
                // When the query returned no rows, the panel is not cleared and the existing
                // buttons remain.
                if (count > 0)
                {
                    //vytvoření tlačítek
                    panelModuls.Controls.Clear();
                    List<Control> lstButton = new List<Control>();
                    foreach (Modul modul in lstNejvyssiModul)
                    {
                        ButtonC button = new ButtonC();
                        button.Name = modul.NameModul;
                        button.Text = modul.NameModul;
                        button.MouseClick += new MouseEventHandler(btnC_MouseClick);
                        // The Tag carries the Modul, so btnC_MouseClick can recover it without a
                        // lookup.
                        button.Tag = modul;
                        lstButton.Add(button);
                    }
                    //vložíme tlačíka na panel
                    if (lstButton.Count > 0)
                    {
                        // Reverses the creation order, so the panel receives the buttons in
                        // reverse of the query's row order.
                        lstButton.Reverse();
                        panelModuls.Controls.AddRange(lstButton.ToArray());
                    }
                }
                //vymažeme větev
                //(pod Mono by mazání vybraného uzlu vybralo a otevřelo jiný modul)
                treeViewAktualniVetev.AfterSelect -= new TreeViewEventHandler(treeViewAktualniVetev_AfterSelect);
                treeViewAktualniVetev.Nodes.Clear();
                // The handler must be reattached after clearing, or selecting a tree node would no
                // longer open modules.
                treeViewAktualniVetev.AfterSelect += new TreeViewEventHandler(treeViewAktualniVetev_AfterSelect);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Opens the clicked top-level module and then replaces the branch tree with that module's
        /// child nodes, together with their own subtrees.
        /// </summary>
        private void btnC_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // UseModul resets the cursor in its own finally block, so the wait cursor ends
                // before the tree is rebuilt below.
                Cursor = Cursors.WaitCursor;

                ButtonC buttonC = (ButtonC)sender;
                Modul modul = (Modul)buttonC.Tag;

                //volání metody pro práci s modulem
                UseModul(modul);

                //zobrazení vybraneho modulu v treeView
                treeViewAktualniVetev.AfterSelect -= new TreeViewEventHandler(treeViewAktualniVetev_AfterSelect);
                // Detaching the handler around Clear keeps the removal of a selected node from
                // re-entering UseModul.
                treeViewAktualniVetev.Nodes.Clear();
                treeViewAktualniVetev.AfterSelect += new TreeViewEventHandler(treeViewAktualniVetev_AfterSelect);
                // Finds the module's node in the flat lstTreeNode; its children were attached to
                // it while SetModules read the rows.
                TreeNode treeNode = Modul.GetTreeNodeIdModul(lstTreeNode, modul.IdModul);
                foreach (TreeNode node in treeNode.Nodes)
                {
                    treeViewAktualniVetev.Nodes.Add(node);
                }
                //rozbalíme vetev
                treeViewAktualniVetev.ExpandAll();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires when the user selects any node in the branch tree; each node placed there came
        /// from SetModules with a Modul in its Tag.
        /// </summary>
        private void treeViewAktualniVetev_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                TreeNode treeNode = e.Node;
                //ziskat modul
                Modul modul = (Modul)treeNode.Tag;
                //volání metody pro práci s modulem
                UseModul(modul);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A module does two independent things: it starts an external program when NameApplication
        /// is not blank, and it shows its query in a tab when SqlQuery is not blank. Either, both
        /// or neither may apply.
        /// </summary>
        private void UseModul(Modul modul)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (modul.NameApplication.Trim().Length > 0)
                {
                    Process.Start(modul.NameApplication, modul.ParametersApp);
                }

                // Each call replaces the previous context menu with a new one holding a single
                // close item, so only one close handler stays attached.
                tabControlGrid.ContextMenu = new ContextMenu();
                MenuItem mi = new MenuItem();
                mi.Text = "Ukončit";
                mi.Click += new EventHandler(menuItem_Click);
                tabControlGrid.ContextMenu.MenuItems.Add(mi);

                //modul s dotazem se zobrazi na zalozce v tabControlGrid
                if (modul.SqlQuery.Trim().Length > 0)
                {

                    //check, jeslti na tabControlGrid jiz se spravcem dat existuje
                    //pokud dosud neexistuje pak jej vytvorit 
                    //a pak jej prepinat
                    if (!tabControlGrid.TabPages.ContainsKey(modul.NameModul))
                    {
                        //v okamziku, ked nenakliknuty modul nie je v tabControlGrid
                        //zobrazenie spravce dat v novej zalozke (pride toto sa zobrazi vzdy len raz pri najdeni noveho modulu)
                        TabPage tabPage = new TabPage();
                        tabPage.UseVisualStyleBackColor = true;
                        // Tabs are keyed by NameModul, so two modules with the same name share one
                        // tab: the second opens the first one's page instead of creating a new
                        // one.
                        tabPage.Name = modul.NameModul;
                        tabPage.Text = modul.NameModul;
                        tabControlGrid.TabPages.Add(tabPage);
                        tabControlGrid.SelectedTab = tabPage;
                        // The control receives the whole Modul and is disposed with its page when
                        // the tab is closed or the form is refreshed.
                        UCSpravceDat ucSpravceDat = new UCSpravceDat(modul);
                        tabPage.Controls.Add(ucSpravceDat);
                        ucSpravceDat.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        //pri druhom a dalsom okliknuti modulu bude tato metoda prepinat len medzi jeho zalozkami
                        TabPage tabPage = tabControlGrid.TabPages[modul.NameModul];
                        tabControlGrid.SelectedTab = tabPage;
                    }

                }

            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes and disposes the selected tab, then selects the tab to its left. For example,
        /// closing index 2 of 4 selects index 1; closing index 0 leaves the choice to the
        /// TabControl.
        /// </summary>
        void menuItem_Click(object sender, EventArgs e)
        {
            TabPage tabPage = tabControlGrid.SelectedTab;
            if (tabPage != null)
            {
                int indexTabPage = tabControlGrid.SelectedIndex;
                tabControlGrid.TabPages.Remove(tabPage);
                tabPage.Dispose();
                if (indexTabPage > 0)
                {
                    tabControlGrid.SelectedIndex = indexTabPage - 1;
                }
            }


        }

        /// <summary>
        /// Rebuilds lstModul and lstTreeNode from the module query. lstTreeNode starts with a root
        /// node that has no Tag, and each row then adds one Modul and one node whose Tag is that
        /// Modul.
        /// </summary>
        public void SetModules()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                //select moduly dat
                string sql = Resources.sqlModul;
                string idRoleUsing = Common.GetString(Program.User.IdRole);
                // The role id is substituted into the SQL text in place of the @@idRole
                // placeholder, so the result depends on the logged-in user's role.
                sql = sql.Replace("@@idRole", idRoleUsing);

                System.Data.DataTable dataTable = new DataTable();
                sqlManager.Select(sql, ref dataTable);

                // The lists are replaced only after Select returns; if the query throws, the
                // previous lists stay in place.
                lstModul = null;
                lstModul = new List<Modul>();

                lstTreeNode = null;
                lstTreeNode = new List<TreeNode>();
                TreeNode treeNodeRoot = new TreeNode();
                treeNodeRoot.Name = "Root";
                treeNodeRoot.Text = "Hlavní větev";
                treeNodeRoot.ImageIndex = 0;
                lstTreeNode.Add(treeNodeRoot);

                foreach (DataRow rowRozcestniky in dataTable.Rows)
                {
                    Modul modul = new Modul();
                    lstModul.Add(modul);

                    modul.IdModul = Common.GetInt(rowRozcestniky["idModul"]);
                    modul.IdParent = Common.GetInt(rowRozcestniky["idParent"]);
                    modul.NameModul = Common.GetString(rowRozcestniky["nameModul"]);
                    modul.OrderModul = Common.GetInt(rowRozcestniky["orderModul"]);
                    modul.UserAdd = Common.GetInt(rowRozcestniky["userAdd"]);
                    modul.UserMod = Common.GetInt(rowRozcestniky["userMod"]);
                    modul.DateAdd = Common.GetDateTime(rowRozcestniky["dateAdd"]);
                    modul.DateMod = Common.GetDateTime(rowRozcestniky["dateMod"]);
                    modul.SqlQuery = Common.GetString(rowRozcestniky["SqlQuery"]);
                    modul.NameApplication = Common.GetString(rowRozcestniky["NameApplication"]);
                    modul.ParametersApp = Common.GetString(rowRozcestniky["ParametersApp"]);
                    modul.UserNameAdd = Common.GetString(rowRozcestniky["UserNameAdd"]);
                    modul.UserNameMod = Common.GetString(rowRozcestniky["UserNameMod"]);

                    TreeNode treeNode = new TreeNode();
                    lstTreeNode.Add(treeNode);
                    treeNode.Name = modul.NameModul;
                    treeNode.Text = modul.NameModul;
                    treeNode.ImageIndex = modul.IdModul;
                    treeNode.Tag = modul;

                    // The parent is searched only among the nodes created so far, so a row whose
                    // parent row comes later in the result is never attached to any node.
                    TreeNode treeNodeParent = Modul.GetTreeNodeIdModul(lstTreeNode, modul.IdParent);
                    if (treeNodeParent != null)
                        treeNodeParent.Nodes.Add(treeNode);
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region -     Events     -

        private void FrmPruzkumnik_Load(object sender, EventArgs e)
        {
            FillForm();
        }

        private void menuUkoncit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuManager_Click(object sender, EventArgs e)
        {
            // A new manager process starts only if none was started from this form or the last one
            // has exited, so at most one tracked instance runs at a time.
            if (processManagerPruzkumnik == null || processManagerPruzkumnik.HasExited)
            {
                // The manager receives this program's connection string as its -connString
                // argument.
                string arguments = "-connString=" + Program.ConnectionString;
                processManagerPruzkumnik = null;
                processManagerPruzkumnik = Process.Start("ManagerPruzkumnik.exe", arguments);
            }
        }

        private void toolStripMenuItemOdhlasit_Click(object sender, EventArgs e)
        {
            // Hiding the window and pumping pending messages makes it disappear before Close and
            // Restart run.
            this.Visible = false;
            Application.DoEvents();
            // zavřením se odhlášení zapíše ve FormClosed (Restart pod Mono vyvolá jen FormClosing)
            this.Close();
            Application.Restart();
        }

        private void btnStripAktualizovat_Click(object sender, EventArgs e)
        {
            // Tab pages are the TabControl's child controls, so a nonzero count means tabs are
            // open; confirmation is asked only then, because FillForm disposes them all.
            if (tabControlGrid.Controls.Count > 0)
            {
                string message = "Aktualizace formuláře uzavře všechny záložky, včetně aktuální větve. Chcete i tak pokračovat?";
                DialogResult dialogResult = MessageBox.Show(message, Program.AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.OK) FillForm();
            }
            else FillForm();
        }

        /// <summary>
        /// Runs on every close, including the Ukončit menu and logout, so each of these logs the
        /// user out.
        /// </summary>
        private void FrmPruzkumnik_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.LogOut();
        }

        #endregion

        #region -     Proměnné     -
        /// <summary>
        /// sqlManager is set in the constructor, the two lists are replaced on each SetModules
        /// call, and processManagerPruzkumnik holds the last manager process started from this
        /// form.
        /// </summary>
        private DBManager.SqlManager sqlManager;
        private List<CommonPruzkumnik.Modul> lstModul;
        private List<TreeNode> lstTreeNode;
        private Process processManagerPruzkumnik;
        #endregion

    }
}
