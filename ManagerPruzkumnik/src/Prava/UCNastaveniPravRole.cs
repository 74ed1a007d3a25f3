/*
 * Shows the roles in a grid on the left and, on the right, a rights panel for the selected role,
 * and lets the user create, edit or delete roles. FillGrids reloads the roles from the sqlRole
 * query while keeping the selection, and each selection change hands the role id to FillUcPrava.
 * FillUcPrava keeps one UCPrava per role inside panelPrava, created and filled on first selection
 * and only shown again later, with the ucPrava field pointing at the visible one. New and Edit
 * open FrmNovyEditRole and Delete removes a role with its Rights rows; all three reload the grid
 * afterwards.
 */
using CommonPruzkumnik;
using ManagerPruzkumnik.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBManager;

namespace ManagerPruzkumnik.Prava
{
    public partial class UCNastaveniPravRole : UserControl
    {
        /// <summary>
        /// Shared connection taken from Program.SqlManager in the constructor.
        /// </summary>
        SqlManager sqlManager = null;
        /// <summary>
        /// The UCPrava currently shown in panelPrava, or null before the first role is selected;
        /// the other roles' panels stay in panelPrava, hidden.
        /// </summary>
        UCPrava ucPrava = null;

        public UCNastaveniPravRole()
        {
            InitializeComponent();
            sqlManager = Program.SqlManager;
        }

        /// <summary>
        /// Naplní grid role
        /// </summary>
        /// <returns></returns>
        public bool FillGrids()
        {
            // Returns true once the grid is loaded, and false when an exception was logged.
            try
            {
                // The selected role's id is read before the reload, because replacing DataSource
                // discards the current selection.
                string idRoleFind = null;
                if (gridRole.SelectedRows.Count > 0)
                {
                    idRoleFind = Common.GetString(gridRole.SelectedRows[0].Cells["idRole"].Value);
                }

                string sql = Resources.sqlRole;
                DataTable dt = new DataTable();
                sqlManager.Select(sql, ref dt);

                // The handler is detached while the DataSource is replaced, so binding the new
                // table does not load rights for whatever row the binding passes through; the
                // lines below then pick the row explicitly.
                gridRole.SelectionChanged -= new EventHandler(gridRole_SelectionChanged);
                gridRole.DataSource = dt;
                gridRole.SelectionChanged += new EventHandler(gridRole_SelectionChanged);

                // Selecting the restored row raises SelectionChanged itself. Without an id to
                // restore, or when that role is no longer in the grid (deleted), the handler is
                // called directly so the rights panel follows the row the binding selected.
                int indexFind = -1;
                if (gridRole.Rows.Count > 0 && idRoleFind != null)
                    indexFind = Common.FindIndexGridRowById(gridRole, idRoleFind, "idRole");

                if (indexFind >= 0)
                {
                    gridRole.Rows[indexFind].Selected = true;
                }
                // provést selection changed i když se neprovede
                else
                    gridRole_SelectionChanged("FillGrids()", null);

                // skrytí sloupců
                try
                {
                    // Column lookup by name returns null when the query has no such column, and
                    // the resulting exception is swallowed here; since idRole is hidden first, a
                    // missing idRole column also leaves notes visible.
                    gridRole.Columns["idRole"].Visible = false;
                    gridRole.Columns["notes"].Visible = false;
                }
                catch { }

                return true;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return false;
            }
        }

       #region Nová

        //Nová
        private void btnStripNovy_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog closes itself on Ok or Storno, so the grid is reloaded after a save
                // and after a cancel alike.
                FrmNovyEditRole frm = new FrmNovyEditRole();
                frm.NovaRole();
                frm.ShowDialog();
                frm.Dispose();

                FillGrids();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }
        #endregion // konec Nová

        #region Editovat

        /// <summary>
        /// Editovat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStripEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected row no dialog opens, but the grid is still reloaded.
                if (gridRole.SelectedRows.Count > 0)
                {
                    FrmNovyEditRole frm = new FrmNovyEditRole();
                    frm.EditaceRole(gridRole.SelectedRows[0]);
                    frm.ShowDialog();
                    frm.Dispose();
                }

                FillGrids();
                }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }
        #endregion // konec Editovat

        #region Smazat
        private void btnStripSmazat_Click(object sender, EventArgs e)
        {
            try
            {
                // Kontrola
                if (gridRole.SelectedRows.Count > 0)
                {
                 
                    string strMessage = "Chcete určitě smazat vybranou Roli?";
                    DialogResult dr = MessageBox.Show(strMessage, Program.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.Yes)
                    {
                        List<long> IDsToDelete = new List<long>(1);
                        // An id of 0 or less deletes nothing, though the grid is still reloaded
                        // after the confirmation.
                        int idRole = Common.GetInt(gridRole.SelectedRows[0].Cells["idRole"].Value);
                        if (idRole > 0)
                        {
                            // A role still assigned to any row of the User table is not deleted;
                            // this query fetches those users so their logins can be named. User is
                            // bracketed because it is a reserved word in SQL Server.
                            string sqlSelectUzivateleRole = @"select * from [User] where idRole = @idRole";
                            sqlSelectUzivateleRole = sqlSelectUzivateleRole.Replace("@idRole", Common.GetString(idRole));
                            DataTable dtUzivateleRole = new DataTable();
                            sqlManager.Select(sqlSelectUzivateleRole, ref dtUzivateleRole);

                            List<string> uziviatelUzivaliRoli = new List<string>();

                            // Jsou uživatelé, kteří mají vybranou Roli přiřazenou
                            if (dtUzivateleRole.Rows.Count > 0)
                            {
                                foreach (DataRow row in dtUzivateleRole.Rows)
                                {
                                    string nameLogin = Common.GetString(row["nameLogin"]);
                                    uziviatelUzivaliRoli.Add(nameLogin);
                                }
                            }

                            if (uziviatelUzivaliRoli.Count > 0)
                            {
                                string messageUziviatele = "Roli je možné smazat jenom v případě, že není přiřazena k uživateli.";
                                messageUziviatele += Environment.NewLine + "Momentálně je tato role přiřazena k těmto uživatelům: ";

                                foreach (string nameLogin in uziviatelUzivaliRoli)
                                {
                                    messageUziviatele = messageUziviatele + nameLogin + ", ";
                                }

                                // Each login is followed by ", ", so the two trims remove the last
                                // separator: logins a and b give "a, b, ", then "a, b," and
                                // finally "a, b".
                                messageUziviatele = messageUziviatele.TrimEnd(' ').TrimEnd(',');
                                MessageBox.Show(messageUziviatele, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // Práva role pro tabulky
                                string sqlSelectRights = @"select * from Rights where idRole = @idRole";
                                sqlSelectRights = sqlSelectRights.Replace("@idRole", Common.GetString(idRole));
                                DataTable dtRights = new DataTable();
                                sqlManager.Select(sqlSelectRights, ref dtRights);

                                if (dtRights.Rows.Count > 0)
                                {
                                    List<long> IdRightsToDelete = new List<long>();
                                    foreach (DataRow row in dtRights.Rows)
                                    {
                                        long idRights = Common.GetLong(row["idRights"]);
                                        // Ids that convert to 0 or less are skipped, and Delete
                                        // runs only when at least one id remains.
                                        if (idRights > 0)
                                            IdRightsToDelete.Add(idRights);
                                    }

                                    if (IdRightsToDelete.Count > 0)
                                    {
                                        sqlManager.Delete("Rights", "idRights", IdRightsToDelete);
                                    }
                                }

                                // The role's Rights rows are deleted before the Role row, so no
                                // Rights row is left with the idRole of a deleted role.
                                IDsToDelete.Add(idRole);
                                sqlManager.Delete("Role", "idRole", IDsToDelete);
                            }
                        }

                        // po smazání se musí znovu naplnit
                        FillGrids();
                    }
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }
        #endregion // konec Smazat

        /// <summary>
        /// Double-click behaves like the Edit menu item.
        /// </summary>
        private void gridRole_DoubleClick(object sender, EventArgs e)
        {
            // udělá se editace
            btnStripEdit_Click(sender, e);
        }

        /// <summary>
        /// Selection Changed protože se dynamicky vkládají a skrývají UserControls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRole_SelectionChanged(object sender, EventArgs e)
        {
            // sender and e are never read, which lets FillGrids call this handler directly with a
            // label and null.
            try
            {
                // With no selected row or a non-positive id nothing changes, and the previously
                // shown rights panel stays visible.
                if (gridRole.SelectedRows.Count > 0)
                {
                    int idRole = Common.GetInt(gridRole.SelectedRows[0].Cells["idRole"].Value);
                    if (idRole > 0)
                    {
                        FillUcPrava(idRole);
                    }
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Zobrazí nebo vytvoří nový UserControl UCPRava
        /// </summary>
        /// <param name="idRole"></param>
        private void FillUcPrava(int idRole)
        {
            try
            {
                
                string idRoleString = Common.GetString(idRole);
                // Each role's panel is found by "ucPrava" plus the id, e.g. role 12 is kept under
                // the name "ucPrava12".
                string nameUcRole = "ucPrava" + idRoleString;

                // pokud existuje v Panelu, tak se hned zobrazí
                if (panelPrava.Controls.ContainsKey(nameUcRole))
                {
                    // The previous panel is hidden and the cached one shown without reloading, so
                    // it still shows the rights loaded when it was first created.
                    ucPrava.Hide();
                    ucPrava = null;
                    ucPrava = panelPrava.Controls[nameUcRole] as UCPrava;
                    panelPrava.Controls[nameUcRole].Show();
                }
                // jinak je potřeba UC vytvořit
                else
                {
                    // ucPrava is null only until the first panel is created, so the check matters
                    // on that first call.
                    if (ucPrava != null)
                        ucPrava.Hide();

                    ucPrava = null;
                    ucPrava = new UCPrava(gridRole);
                    ucPrava.Name = nameUcRole;
                    // Anchored on all four sides and sized to panelPrava, the new control grows
                    // and shrinks with the panel.
                    ucPrava.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top;
                    ucPrava.Size = panelPrava.Size;
                    panelPrava.Controls.Add(ucPrava);
                    // Rights are loaded once, after the control has been added to the panel.
                    ucPrava.FillGridPrava(idRole);
                    ucPrava.Show();
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

    }
}
