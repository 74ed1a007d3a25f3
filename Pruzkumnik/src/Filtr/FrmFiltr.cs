using System;
using System.Windows.Forms;

namespace Pruzkumnik.Filtr
{
    /// <summary>
    /// Formulář pro filtrování
    /// </summary>
    public partial class FrmFiltr : Form
    {
        /// <summary>
        /// Konstuktor
        /// </summary>
        public FrmFiltr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ok tlačítko
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zrušeni filtrace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Closing a form shown with ShowDialog only hides it and hands DialogResult.Cancel
            // back to the caller, which still has to dispose it.
            Close();
        }

    }
}
