/*
 * Shows module records from the database as a tree, with a read-only detail panel for the clicked
 * module and menu commands to create, edit and delete modules. SetModules does the loading: it
 * queries every module, rebuilds the tree and restores the previous selection. Each module node
 * keeps its Modul in Tag and its IdModul in ImageIndex, and the handlers read both. Create and
 * edit open FrmEditaceModulu modally and then call SetModules. Delete removes the module's Rights
 * rows before the module row and reloads only on success. The constructor loads nothing, so the
 * tree stays empty until SetModules is first called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CommonPruzkumnik;

namespace ManagerPruzkumnik.Moduly
{
    public partial class UCEditaceModulu : UserControl
    {
        /// <summary>
        /// Database access shared by every query and delete in this control; it is supplied by the
        /// creator and never replaced.
        /// </summary>
        private DBManager.SqlManager sqlManager;
        /// <summary>
        /// Rebuilt from scratch on every SetModules call, in the same order as the query result
        /// rows.
        /// </summary>
        private List<Modul> lstModul;

        public UCEditaceModulu(DBManager.SqlManager sqlManager_)
        {
            this.sqlManager = sqlManager_;
            InitializeComponent();
            // The detail panel stays hidden until a module node is clicked or a reload reselects
            // one.
            this.panelModulInfo.Visible = false;
        }

        /// <summary>
        /// Reloads the whole tree; called after every create, edit and successful delete, so the
        /// tree reflects the database after each change.
        /// </summary>
        public void SetModules()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A fresh TreeNode has ImageIndex -1, so when nothing was selected the
                // selection-restore step below is skipped.
                TreeNode tn = new TreeNode();
                if (treeViewModuly.SelectedNode != null)
                {
                    tn = treeViewModuly.SelectedNode;
                }
                // Clearing drops the old nodes, but tn still references the old selected node, so
                // its ImageIndex (the old module id) can be read afterwards.
                this.treeViewModuly.Nodes.Clear();

                string sql = ManagerPruzkumnik.Properties.Resources.sqlModul;

                DataTable dtbModul = new DataTable();
                sqlManager.Select(sql, ref dtbModul);
                this.lstModul = new List<Modul>();

                List<TreeNode> lstTn = new List<TreeNode>();
                // The root has no Tag, so the click, edit and delete handlers all treat it as "no
                // module". Its ImageIndex is 0, the value that a module's IdParent is compared
                // with when looking up a parent.
                TreeNode tnRoot = new TreeNode();
                this.treeViewModuly.Nodes.Add(tnRoot);
                tnRoot.Name = "Root";
                tnRoot.Text = "Hlavní větev";
                tnRoot.ImageIndex = 0;
                lstTn.Add(tnRoot);
                
                // lstTn only holds nodes created so far, so a row is attached only if its parent's
                // row came earlier in the result. A row whose parent appears later, or never, gets
                // a node that is not added to the tree.
                foreach (DataRow row in dtbModul.Rows)
                {
                    Modul modul = new Modul();
                    this.lstModul.Add(modul);
                    modul.IdModul = Common.GetInt(row["idModul"]);
                    modul.IdParent = Common.GetInt(row["idParent"]);
                    modul.NameModul = Common.GetString(row["nameModul"]);
                    modul.OrderModul = Common.GetInt(row["orderModul"]);
                    modul.UserAdd = Common.GetInt(row["userAdd"]);
                    modul.UserMod = Common.GetInt(row["userMod"]);
                    modul.DateAdd = Common.GetDateTime(row["dateAdd"]);
                    modul.DateMod = Common.GetDateTime(row["dateMod"]);
                    modul.SqlQuery = Common.GetString(row["SqlQuery"]);
                    modul.NameApplication = Common.GetString(row["NameApplication"]);
                    modul.ParametersApp = Common.GetString(row["ParametersApp"]);
                    modul.UserNameAdd = Common.GetString(row["UserNameAdd"]);
                    modul.UserNameMod = Common.GetString(row["UserNameMod"]);

                    TreeNode tn1 = new TreeNode();
                    lstTn.Add(tn1);
                    tn1.Name = modul.NameModul;
                    tn1.Text = modul.NameModul;
                    // ImageIndex doubles as the module id key used for parent lookup and for
                    // restoring the selection after a reload.
                    tn1.ImageIndex = modul.IdModul;
                    tn1.Tag = modul;

                    TreeNode tnIdParent = Modul.GetTreeNodeIdModul(lstTn, modul.IdParent);
                    if (tnIdParent != null) tnIdParent.Nodes.Add(tn1);
                }

                // zaznačim zvolený obrázek podle minul
                try
                {
                    // The previous selection is matched by module id, because the old node objects
                    // no longer exist after the reload. The detail panel is refilled when the newly
                    // found node holds a module (the root holds none).
                    if (tn.ImageIndex > -1)
                    {
                        TreeNode tnSelNode = Modul.GetTreeNodeIdModul(lstTn, tn.ImageIndex);
                        if (tnSelNode != null)
                        {
                            this.treeViewModuly.SelectedNode = tnSelNode;
                            Modul modul = (Modul)tnSelNode.Tag;
                            if (modul != null) FillPanelModulInfo(modul);
                        }
                    }
                }
                catch { }
                // Runs after the restore attempt, so all branches are shown expanded whatever was
                // selected.
                treeViewModuly.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure in the query or tree building is logged rather than shown; the
                // finally block still restores the cursor.
                Vyjimka.Log(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The form is created without a module and switched to new-module mode before it is shown.
        /// The tree is reloaded after the dialog closes, whether or not anything was saved.
        /// </summary>
        private void btnStripNovy_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditaceModulu frmEditaceModulu = new FrmEditaceModulu(null);
                frmEditaceModulu.NovyModul();
                frmEditaceModulu.ShowDialog();
                frmEditaceModulu.Dispose();
                SetModules();
            }
            catch (Exception ex)
            {
                CommonPruzkumnik.Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Does nothing when no node or the root is selected.
        /// </summary>
        private void btnStripEdit_Click(object sender, EventArgs e)
        {
            if (this.treeViewModuly.SelectedNode != null)
            {
                TreeNode tn = this.treeViewModuly.SelectedNode;
                Modul modul = (Modul)tn.Tag;
                if (modul != null) EditModul(modul);
            }
        }

        private void btnStripSmazat_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (this.treeViewModuly.SelectedNode != null)
                {
                    TreeNode tn = this.treeViewModuly.SelectedNode;
                    Modul modul = (Modul)tn.Tag;
                    if (modul != null)
                    {
                        string dotaz = "Chcete určitě smazat modul s názvem - " + modul.NameModul + "?";
                        DialogResult dr = MessageBox.Show(dotaz, Program.AppName, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Asterisk);

                        if (dr == DialogResult.Yes)
                        {
                            // Modules with an id of 0 or less are skipped silently, even after the
                            // user confirmed.
                            if (modul.IdModul > 0)
                            {
                                // nejdříve je nutno smazat všechna práva pro modul v tabulce Rights
                                string sql = "select * from Rights where idModul = @idModul";
                                // The id is inserted into the SQL as text by simple substitution,
                                // not bound as a parameter.
                                sql = sql.Replace("@idModul", Common.GetString(modul.IdModul));
                                DataTable dtb = new DataTable();
                                sqlManager.Select(sql, ref dtb);
                                if (dtb.Rows.Count > 0)
                                {
                                    List<long> lstIntIdRigths = new List<long>();
                                    foreach (DataRow row in dtb.Rows)
                                    {
                                        long idRights = Common.GetLong(row["idRights"]);
                                        // Only positive ids are collected. If none remain, no
                                        // delete is issued for Rights and the method goes on to
                                        // the module row.
                                        if (idRights > 0) lstIntIdRigths.Add(idRights);
                                    }
                                    if (lstIntIdRigths.Count > 0)
                                    {
                                        sqlManager.Delete("Rights", "idRights", lstIntIdRigths);
                                    }
                                }
                                // ted je mozne smazat samotny modul v tabulce Modul
                                List<long> lstIntId = new List<long>(1);
                                lstIntId.Add(modul.IdModul);
                                // The module row is deleted only after its Rights rows, which
                                // matches the order stated in the Czech comment above. Selection
                                // and panel are reset only when this delete reports success.
                                bool isOKDel = sqlManager.Delete("Modul", "idModul", lstIntId);
                                if (isOKDel)
                                {
                                    // Selection is cleared before SetModules, so tn there keeps
                                    // ImageIndex -1 and no node is reselected after the deletion.
                                    this.treeViewModuly.SelectedNode = null;
                                    this.panelModulInfo.Visible = false;
                                    SetModules();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Double-clicking a module opens it for editing; the root node has no Tag and is ignored.
        /// </summary>
        private void treeViewModuly_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Modul modul = (Modul)e.Node.Tag;
            if (modul != null) EditModul(modul);
        }

        /// <summary>
        /// Opens the edit form modally for the given module, disposes it once it closes, then
        /// reloads the tree to show any changes.
        /// </summary>
        private void EditModul(Modul modul)
        {
            FrmEditaceModulu frmEditaceModulu = new FrmEditaceModulu(modul);
            frmEditaceModulu.EditaceModulu();
            frmEditaceModulu.ShowDialog();
            frmEditaceModulu.Dispose();
            SetModules();
        }

        private void treeViewModuly_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the root hides the detail panel; clicking a module fills and shows it.
        /// </summary>
        private void treeViewModuly_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Modul modul = (Modul)e.Node.Tag;
            if (modul == null)
            {
                this.panelModulInfo.Visible = false;
                return;
            }
            FillPanelModulInfo(modul);
        }

        /// <summary>
        /// The user fields show the UserNameAdd/UserNameMod names, not the numeric UserAdd/UserMod
        /// ids. Each value is formatted as text through Common.GetString, and any failure is
        /// logged, leaving the fields partly filled.
        /// </summary>
        private void FillPanelModulInfo(Modul modul)
        {
            try
            {
                this.panelModulInfo.Visible = true;
                this.txtBxIdModul.Text = Common.GetString(modul.IdModul);
                this.txtBxIdParent.Text = Common.GetString(modul.IdParent);
                this.txtBxOrderModul.Text = Common.GetString(modul.OrderModul);
                this.txtBxUserAdd.Text = Common.GetString(modul.UserNameAdd);
                this.txtBxUserMod.Text = Common.GetString(modul.UserNameMod);
                this.txtBxDateAdd.Text = Common.GetString(modul.DateAdd);
                this.txtBxDateMod.Text = Common.GetString(modul.DateMod);
                this.txtBxSqlQuery.Text = Common.GetString(modul.SqlQuery);
                this.txtBxNameApplication.Text = Common.GetString(modul.NameApplication);
                this.txtBxParametersApp.Text = Common.GetString(modul.ParametersApp);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

    }
}
