/*
 * Assigns a role to a user. A grid lists users from the sqlUserRole query, and selecting a row
 * copies the name, surname and current role into the side panel. Saving writes the chosen role's
 * idRole into that user's [User] row. The role combo box is filled from sqlRole on Load, and
 * FillGrid reloads the users while keeping the previous selection. Errors are logged through
 * Vyjimka.Log rather than thrown to the caller.
 */
using CommonPruzkumnik;
using ManagerPruzkumnik.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ManagerPruzkumnik.Role
{
    public partial class UCPrirazeniRoleUzivateli : UserControl
    {
        private DBManager.SqlManager sqlManager;

        public UCPrirazeniRoleUzivateli()
        {
            InitializeComponent();
            // The reference is taken once here, so Program.SqlManager must already be set when
            // this control is constructed.
            this.sqlManager = Program.SqlManager;
        }

        private void UCPrirazeniRoleUzivateli_Load(object sender, EventArgs e)
        {
            FillCmbBxRole();
        }

        public void FillCmbBxRole()
        {
            try
            {
                string sql = Resources.sqlRole;
                DataTable dt = new DataTable();
                sqlManager.Select(sql, ref dt);

                cmbBxRole.DataSource = dt;
                // Only the name column is displayed, but the idRole column of the same rows is
                // read when saving and when matching a user's role, so sqlRole has to return both.
                cmbBxRole.DisplayMember = "name";
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Reloads the user list and returns true, or logs and returns false if the query or
        /// binding throws. Within this control it is called only after a save, so the owner must
        /// call it to fill the list the first time.
        /// </summary>
        public bool FillGrid()
        {
            try
            {
                // The selected idUser is remembered before the new DataSource is bound, so that
                // the same user can be selected again afterwards.
                string idRowUzivatel = null;

                if (gridUser != null && gridUser.SelectedRows != null)
                    if (gridUser.SelectedRows.Count > 0)
                        idRowUzivatel = Common.GetString(gridUser.SelectedRows[0].Cells["idUser"].Value);

                string sql = Resources.sqlUserRole;
                DataTable dt = new DataTable();
                sqlManager.Select(sql, ref dt);

                gridUser.DataSource = dt;

                // With no users the edit panel is hidden, so no role can be saved against an empty
                // grid.
                if (gridUser.Rows.Count == 0)
                {
                    panelRole.Visible = false;
                }
                else
                    panelRole.Visible = true;

                try
                {
                    // The id, name, surname and idRole columns stay in the data for
                    // SelectionChanged and saving but are hidden, leaving only the remaining
                    // sqlUserRole columns visible.
                    if (gridUser.Columns.Count > 0)
                    {
                        gridUser.Columns["idUser"].Visible = false;
                        gridUser.Columns["name"].Visible = false;
                        gridUser.Columns["surname"].Visible = false;
                        gridUser.Columns["idRole"].Visible = false;

                        // Any exception while hiding columns or restoring the selection is
                        // swallowed by the inner catch, so the reload still returns true.
                        if (gridUser.Rows.Count > 0 && idRowUzivatel != null)
                        {
                            int index = Common.FindIndexGridRowById(gridUser, idRowUzivatel, "idUser");
                            gridUser.Rows[index].Selected = true;
                        }
                    }
                }
                catch
                { 
                }

                return true;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// An idRole not above zero clears the combo box by setting SelectedIndex to -1, instead of
        /// leaving the previous user's role shown.
        /// </summary>
        private void gridUser_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.gridUser.SelectedRows.Count > 0)
                {
                    this.txtBxJmeno.Text = Common.GetString(this.gridUser.SelectedRows[0].Cells["name"].Value);
                    this.txtBxPrijmeni.Text = Common.GetString(this.gridUser.SelectedRows[0].Cells["surname"].Value);

                    int idRole = Common.GetInt(this.gridUser.SelectedRows[0].Cells["idRole"].Value);
                    if (idRole > 0)
                    {
                        Common.SetComboBoxDataRow("idRole", Common.GetString(idRole), this.cmbBxRole);
                    }
                    else
                        this.cmbBxRole.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (gridUser.SelectedRows.Count > 0)
                {
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    
                    // The update runs only when both ids are positive. Otherwise the click ends
                    // silently, without a message.
                    int idRole = Common.GetInt(Common.GetComboBoxValue("idRole", this.cmbBxRole));
                    int idUser = Common.GetInt(this.gridUser.SelectedRows[0].Cells["idUser"].Value);

                    if (idRole > 0 && idUser > 0)
                    {
                        values.Add("idRole", idRole);

                        // Only the idRole column is written, in the [User] row whose idUser
                        // matches. On success the grid is reloaded so that the new role shows and
                        // the same user stays selected.
                        bool isUpdate = sqlManager.Update(values, "[User]", "idUser", idUser);

                        if (isUpdate)
                        {
                            this.FillGrid();

                            string message = "Změna role úspěšně uložena v systému.";
                            MessageBox.Show(message, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                // Resetting the cursor in finally restores it even when the update throws.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
