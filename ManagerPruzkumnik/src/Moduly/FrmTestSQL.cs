/*
 * Runs an arbitrary SQL query through the shared Program.SqlManager and shows the resulting
 * DataTable in the grid. If the query throws, the error is logged and the grid keeps its previous
 * contents.
 */
using CommonPruzkumnik;
using ManagerPruzkumnik.Properties;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ManagerPruzkumnik.Moduly
{
    public partial class FrmTestSQL : Form
    {
        public FrmTestSQL()
        {
            InitializeComponent();
        }

        public void UseSQLQuery(string sql)
        {
            try
            {
                DataTable dt = new DataTable();
                Program.SqlManager.Select(sql, ref dt);
                this.gridTest.DataSource = dt;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        private void btnKonec_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
