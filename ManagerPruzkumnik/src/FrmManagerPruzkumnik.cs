/*
 * Hosts one user control, built with the shared SqlManager, inside a panel that fills the area
 * under a menu strip. The menu offers logout, which hides the form, closes it and restarts the
 * application, and exit, which only closes the form. Both paths, and closing the window by its
 * title bar, end in the FormClosed handler, which calls Program.LogOut.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DBManager;

namespace ManagerPruzkumnik
{
    /// <summary>
    /// Hlavní formulář manažeru - Průzkumník
    /// </summary>
    public class FrmManagerPruzkumnik : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Received from the caller and only passed on to the hosted user control; this form runs
        /// no queries itself.
        /// </summary>
        private SqlManager sqlManager;

        /// <summary>
        /// Konstruktor třídy
        /// </summary>
        public FrmManagerPruzkumnik(SqlManager sqlManager_)
        {
            // Must run first, because panelManager is created here and is used just below.
            InitializeComponent();
            this.sqlManager = sqlManager_;
            // Jediný User Control slouží jako nádoba pro jednotlivé moduly
            UCManagerPruzkumnik ucManagerPruzkumnik = new UCManagerPruzkumnik(this.sqlManager);
            ucManagerPruzkumnik.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Starting at the panel's size lets the four-side anchor keep the control stretched
            // with the panel, e.g. a panel widened from 792 to 892 widens the control by the same
            // 100 pixels.
            ucManagerPruzkumnik.Size = this.panelManager.Size;
            this.panelManager.Controls.Add(ucManagerPruzkumnik);
        }

        private void FrmManagerPruzkumnik_Load(object sender, EventArgs e)
        {
        }
        
        #region Metody pro zavírání a odhlášení
        /// <summary>
        /// Ukončení aplikace
        /// </summary>
        private void toolStripMenuItemUkoncit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Odhlášení uživatele
        /// </summary>
        private void toolStripMenuItemOdhlasit_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            // Processes pending messages so the hidden window disappears from the screen before
            // the close and the restart continue.
            Application.DoEvents();
            // The form is closed first, so FormClosed records the logout before the new instance
            // starts (Mono's Restart raises only FormClosing).
            this.Close();
            // Shuts down this instance and starts a new one of the application.
            Application.Restart();
        }

        /// <summary>
        /// Odhlášení uživatele - záznam do logu
        /// </summary>
        private void FrmManagerPruzkumnik_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.LogOut();
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no container components, so the check
            // avoids a call on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManagerPruzkumnik));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemHlavniMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOdhlasit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemukoncit = new System.Windows.Forms.ToolStripMenuItem();
            this.panelManager = new System.Windows.Forms.Panel();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHlavniMenu});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(792, 24);
            this.menuStripMain.TabIndex = 1;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // toolStripMenuItemHlavniMenu
            // 
            this.toolStripMenuItemHlavniMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOdhlasit,
            this.toolStripMenuItemukoncit});
            this.toolStripMenuItemHlavniMenu.Name = "toolStripMenuItemHlavniMenu";
            this.toolStripMenuItemHlavniMenu.Size = new System.Drawing.Size(45, 20);
            this.toolStripMenuItemHlavniMenu.Text = "Menu";
            // 
            // toolStripMenuItemOdhlasit
            // 
            this.toolStripMenuItemOdhlasit.Name = "toolStripMenuItemOdhlasit";
            this.toolStripMenuItemOdhlasit.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemOdhlasit.Text = "Odhlásit";
            this.toolStripMenuItemOdhlasit.Click += new System.EventHandler(this.toolStripMenuItemOdhlasit_Click);
            // 
            // toolStripMenuItemukoncit
            // 
            this.toolStripMenuItemukoncit.Name = "toolStripMenuItemukoncit";
            this.toolStripMenuItemukoncit.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemukoncit.Text = "Ukončit";
            this.toolStripMenuItemukoncit.Click += new System.EventHandler(this.toolStripMenuItemUkoncit_Click);
            // 
            // panelManager
            // 
            this.panelManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManager.Location = new System.Drawing.Point(0, 24);
            this.panelManager.Name = "panelManager";
            this.panelManager.Size = new System.Drawing.Size(792, 402);
            this.panelManager.TabIndex = 2;
            // 
            // FrmManagerPruzkumnik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 426);
            this.Controls.Add(this.panelManager);
            this.Controls.Add(this.menuStripMain);
            this.Icon = global::ManagerPruzkumnik.Properties.Resources.IconAdministrator;
            this.Name = "FrmManagerPruzkumnik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manažer - Průzkumník";
            this.Load += new System.EventHandler(this.FrmManagerPruzkumnik_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmManagerPruzkumnik_FormClosed);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// hlavní menu
        /// </summary>
        private MenuStrip menuStripMain;

        /// <summary>
        /// Hlavní menu
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemHlavniMenu;

        /// <summary>
        /// Submenu pro ukončení aplikace
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemukoncit;

        /// <summary>
        /// Frame pro jednotlivé moduly
        /// </summary>
        private Panel panelManager;

        /// <summary>
        /// Submenu pro odhlášení
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemOdhlasit;
        #endregion

    }
}
