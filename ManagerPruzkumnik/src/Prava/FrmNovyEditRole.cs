/*
 * Dialog that inserts a new row into the Role table or updates an existing one from a role name
 * and notes. The caller picks the mode by calling NovaRole or EditaceRole before ShowDialog; with
 * neither call the editace flag stays false and Ok inserts. Ok writes to the database and closes
 * the form.
 */
using CommonPruzkumnik;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBManager;

namespace ManagerPruzkumnik.Prava
{
    public partial class FrmNovyEditRole : Form
    {
        private SqlManager sqlManager = null;

        /// <summary>
        /// Chooses insert (false) or update (true) in btnOk_Click; set by NovaRole and EditaceRole.
        /// </summary>
        private bool editace = false;
        /// <summary>
        /// Key of the edited role; stays 0 in new-role mode, and an update runs only when it is
        /// above 0.
        /// </summary>
        private int idRole = 0;

        public FrmNovyEditRole()
        {
            InitializeComponent();
            sqlManager = Program.SqlManager;
        }

        /// <summary>
        /// Mód pro novou roli
        /// </summary>
        public void NovaRole()
        {
            this.Text = "Vytvoření nové role";
            editace = false;
        }

        /// <summary>
        /// Mód pro editaci role
        /// </summary>
        /// <param name="selectedRow"></param>
        public void EditaceRole(DataGridViewRow selectedRow)
        {
            this.Text = "Editace role";
            // The row must have idRole, name and notes cells, as the rows of the role grid in
            // UCNastaveniPravRole do.
            idRole = Common.GetInt(selectedRow.Cells["idRole"].Value);
            txtBxJmenoRole.Text = Common.GetString(selectedRow.Cells["name"].Value);
            txtBxPoznamky.Text = Common.GetString(selectedRow.Cells["notes"].Value);
            editace = true;
        }

        #region klik OK

        /// <summary>
        /// klik Ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // v tomto slovníku budou naplněny hodnoty které se odešlou do db
                Dictionary<string, object> dictValues= new Dictionary<string, object>();

                // The dictionary keys are the Role column names that Insert or Update writes.
                dictValues.Add("name", txtBxJmenoRole.Text);
                dictValues.Add("notes", txtBxPoznamky.Text);

                // Insert
                if (editace == false)
                {
                    sqlManager.Insert(dictValues, "Role", "idRole");
                }
                // Update
                else
                {
                    if (idRole > 0)
                    {
                        sqlManager.Update(dictValues,
                                          "Role",
                                          "idRole",
                                          idRole);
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
                // Runs after a save and after a logged failure alike, so Ok always closes the
                // dialog; callers reload their grid afterwards instead of reading a dialog result.
                this.Close();
            }
        }

        #endregion // konec Ok

        #region klik Storno

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Esc also ends up here, because the designer makes this button the form's
            // CancelButton.
            this.Close();
        }

        #endregion // klik konec Storno
    }
}
