/*
 * Shows users in a read-only grid. FillGrid runs the query kept in resources through the shared
 * SqlManager and binds the resulting DataTable. The Nový menu item opens a modal new-user form and
 * refills the grid once that form closes.
 */
using CommonPruzkumnik;
using ManagerPruzkumnik.Properties;
using System;
using System.Data;
using System.Windows.Forms;

namespace ManagerPruzkumnik.Uzivatel
{
    public partial class UCUzivatel : UserControl
    {
        private DBManager.SqlManager sqlManager;

        public UCUzivatel()
        {
            InitializeComponent();
            // The manager is captured once here, so Program.SqlManager must already be set when
            // the control is created.
            this.sqlManager = Program.SqlManager;
        }

        public bool FillGrid()
        {
            try
            {
                string sql = Resources.sqlUser;
                DataTable dt = new DataTable();
                sqlManager.Select(sql, ref dt);

                gridUser.DataSource = dt;

                if (gridUser.Columns.Contains("idUser"))
                    gridUser.Columns["idUser"].Visible = false;

                return true;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                // On failure the error is only logged, and the grid keeps its earlier data source.
                return false;
            }
        }

        private void toolStripMenuItemNovy_Click(object sender, EventArgs e)
        {
            try
            {
                FrmNovyUzivatel frmNovyUzivatel = new FrmNovyUzivatel();
                frmNovyUzivatel.ShowDialog();
                frmNovyUzivatel.Dispose();
                // Po zavření formuláře se seznam načte znovu, aby se nový uživatel zobrazil
                FillGrid();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }
    }
}
