/*
 * Dialog that creates a user. The constructor loads the role list from sqlRole. Ok checks that the
 * name and password are not blank and then inserts nameLogin, password and the chosen idRole into
 * [User]. The form closes after a successful insert or after any logged exception. When fields are
 * missing, it lists them in a message and stays open.
 */
using CommonPruzkumnik;
using ManagerPruzkumnik.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DBManager;

namespace ManagerPruzkumnik.Uzivatel
{
    public partial class FrmNovyUzivatel : Form
    {
        private SqlManager sqlManager;

        public FrmNovyUzivatel()
        {
            InitializeComponent();
            this.sqlManager = Program.SqlManager;
            // Because the roles are loaded in the constructor, Program.SqlManager must be set
            // before the form is created.
            this.FillCmbBxRole();
        }

        private void FillCmbBxRole()
        {
            try
            {
                string sql = Resources.sqlRole;
                DataTable dt = new DataTable();
                sqlManager.Select(sql, ref dt);

                cmbBxRole.DataSource = dt;
                cmbBxRole.DisplayMember = "name";
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                List<string> povinnePole = new List<string>();

                // The blank check uses trimmed text, but the untrimmed text is what gets stored.
                if (txtBxJmeno.Text.Trim().Length == 0)
                    povinnePole.Add("jméno");

                if (txtBxHeslo.Text.Trim().Length == 0)
                    povinnePole.Add("heslo");

                if (povinnePole.Count == 0)
                {
                    // The value is stored exactly as the helper returns it, without the positivity
                    // check used when changing an existing user's role.
                    object idRole = Common.GetComboBoxValue("idRole", cmbBxRole);
                        
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    values.Add("nameLogin", txtBxJmeno.Text);
                    values.Add("password", txtBxHeslo.Text);
                    values.Add("idRole", idRole);
                    
                    bool vlozil = sqlManager.Insert(values, "[User]", "idUser");

                    // If Insert returns false, the dialog stays open and shows no message.
                    if (vlozil) Close();
                }
                else
                {
                    string wrongFields = "Doplňte prosím následují povinné údaje: ";
                    foreach (string wrongField in povinnePole)
                    {
                        wrongFields += wrongField + ", ";
                    }

                    // Drops the trailing separator, so "…: jméno, heslo, " becomes "…: jméno,
                    // heslo".
                    wrongFields = wrongFields.Trim().TrimEnd(',');

                    MessageBox.Show(wrongFields, Program.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                Close();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
