/*
 * Restyles a radio button as a flat, top-docked button that turns orange when checked, so sibling
 * instances act as a one-choice list.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Components
{
    public class ButtonC : RadioButton
    {
        private System.ComponentModel.IContainer components = null;

        public ButtonC()
        {
            // Drawn as a button, it still unchecks its radio-button siblings in the same
            // container.
            Appearance = Appearance.Button;
            BackColor = SystemColors.GradientInactiveCaption;
            Dock = DockStyle.Top;
            FlatAppearance.CheckedBackColor = Color.FromArgb(255, 148, 80);
            FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 192, 128);
            FlatStyle = FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleCenter;
        }
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing explicitly; base
            // disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
