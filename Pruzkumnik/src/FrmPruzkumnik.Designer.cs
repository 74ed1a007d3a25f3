namespace Pruzkumnik
{
    partial class FrmPruzkumnik
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPruzkumnik));
            this.menuHlavniMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOdhlasit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUkoncit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuAktualizovat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.panelMainLeft = new System.Windows.Forms.Panel();
            this.panelModuls = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.treeViewAktualniVetev = new System.Windows.Forms.TreeView();
            this.toolStripAktualniVetev = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelAktualniVetev = new System.Windows.Forms.ToolStripLabel();
            this.splitterMain = new System.Windows.Forms.Splitter();
            this.panelMainRight = new System.Windows.Forms.Panel();
            this.tabControlGrid = new System.Windows.Forms.TabControl();
            this.menuStripMain.SuspendLayout();
            this.panelMainLeft.SuspendLayout();
            this.toolStripAktualniVetev.SuspendLayout();
            this.panelMainRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuHlavniMenu
            // 
            this.menuHlavniMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuManager,
            this.toolStripMenuItemOdhlasit,
            this.menuUkoncit});
            this.menuHlavniMenu.Name = "menuHlavniMenu";
            this.menuHlavniMenu.Size = new System.Drawing.Size(45, 20);
            this.menuHlavniMenu.Text = "Menu";
            // 
            // menuManager
            // 
            this.menuManager.Name = "menuManager";
            this.menuManager.Size = new System.Drawing.Size(126, 22);
            this.menuManager.Text = "Manažer";
            this.menuManager.Click += new System.EventHandler(this.menuManager_Click);
            // 
            // toolStripMenuItemOdhlasit
            // 
            this.toolStripMenuItemOdhlasit.Name = "toolStripMenuItemOdhlasit";
            this.toolStripMenuItemOdhlasit.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItemOdhlasit.Text = "Odhlásit";
            this.toolStripMenuItemOdhlasit.Click += new System.EventHandler(this.toolStripMenuItemOdhlasit_Click);
            // 
            // menuUkoncit
            // 
            this.menuUkoncit.Name = "menuUkoncit";
            this.menuUkoncit.Size = new System.Drawing.Size(126, 22);
            this.menuUkoncit.Text = "Ukončit";
            this.menuUkoncit.Click += new System.EventHandler(this.menuUkoncit_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHlavniMenu,
            this.menuAktualizovat});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(892, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // menuAktualizovat
            // 
            this.menuAktualizovat.Name = "menuAktualizovat";
            this.menuAktualizovat.Size = new System.Drawing.Size(78, 20);
            this.menuAktualizovat.Text = "Aktualizovat";
            this.menuAktualizovat.Click += new System.EventHandler(this.btnStripAktualizovat_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(892, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // panelMainLeft
            // 
            this.panelMainLeft.Controls.Add(this.panelModuls);
            this.panelMainLeft.Controls.Add(this.splitter1);
            this.panelMainLeft.Controls.Add(this.treeViewAktualniVetev);
            this.panelMainLeft.Controls.Add(this.toolStripAktualniVetev);
            this.panelMainLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMainLeft.Location = new System.Drawing.Point(0, 49);
            this.panelMainLeft.Name = "panelMainLeft";
            this.panelMainLeft.Size = new System.Drawing.Size(200, 435);
            this.panelMainLeft.TabIndex = 2;
            // 
            // panelModuls
            // 
            this.panelModuls.AutoScroll = true;
            this.panelModuls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelModuls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModuls.Location = new System.Drawing.Point(0, 220);
            this.panelModuls.Name = "panelModuls";
            this.panelModuls.Size = new System.Drawing.Size(200, 215);
            this.panelModuls.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 214);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(200, 6);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // treeViewAktualniVetev
            // 
            this.treeViewAktualniVetev.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeViewAktualniVetev.Location = new System.Drawing.Point(0, 25);
            this.treeViewAktualniVetev.Name = "treeViewAktualniVetev";
            this.treeViewAktualniVetev.Size = new System.Drawing.Size(200, 189);
            this.treeViewAktualniVetev.TabIndex = 1;
            this.treeViewAktualniVetev.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAktualniVetev_AfterSelect);
            // 
            // toolStripAktualniVetev
            // 
            this.toolStripAktualniVetev.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelAktualniVetev});
            this.toolStripAktualniVetev.Location = new System.Drawing.Point(0, 0);
            this.toolStripAktualniVetev.Name = "toolStripAktualniVetev";
            this.toolStripAktualniVetev.Size = new System.Drawing.Size(200, 25);
            this.toolStripAktualniVetev.TabIndex = 0;
            this.toolStripAktualniVetev.Text = "toolStrip1";
            // 
            // toolStripLabelAktualniVetev
            // 
            this.toolStripLabelAktualniVetev.Name = "toolStripLabelAktualniVetev";
            this.toolStripLabelAktualniVetev.Size = new System.Drawing.Size(76, 22);
            this.toolStripLabelAktualniVetev.Text = "Aktuální větev";
            // 
            // splitterMain
            // 
            this.splitterMain.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitterMain.Location = new System.Drawing.Point(200, 49);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new System.Drawing.Size(6, 435);
            this.splitterMain.TabIndex = 3;
            this.splitterMain.TabStop = false;
            // 
            // panelMainRight
            // 
            this.panelMainRight.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.panelMainRight.Controls.Add(this.tabControlGrid);
            this.panelMainRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainRight.Location = new System.Drawing.Point(206, 49);
            this.panelMainRight.Name = "panelMainRight";
            this.panelMainRight.Size = new System.Drawing.Size(686, 435);
            this.panelMainRight.TabIndex = 4;
            // 
            // tabControlGrid
            // 
            this.tabControlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlGrid.Location = new System.Drawing.Point(0, 0);
            this.tabControlGrid.Name = "tabControlGrid";
            this.tabControlGrid.SelectedIndex = 0;
            this.tabControlGrid.Size = new System.Drawing.Size(686, 435);
            this.tabControlGrid.TabIndex = 0;
            // 
            // FrmPruzkumnik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 484);
            this.Controls.Add(this.panelMainRight);
            this.Controls.Add(this.splitterMain);
            this.Controls.Add(this.panelMainLeft);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Icon = global::Pruzkumnik.Properties.Resources.IconEmployee;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FrmPruzkumnik";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Průzkumník";
            this.Load += new System.EventHandler(this.FrmPruzkumnik_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPruzkumnik_FormClosed);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.panelMainLeft.ResumeLayout(false);
            this.panelMainLeft.PerformLayout();
            this.toolStripAktualniVetev.ResumeLayout(false);
            this.toolStripAktualniVetev.PerformLayout();
            this.panelMainRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem menuHlavniMenu;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuUkoncit;
        private System.Windows.Forms.Panel panelMainLeft;
        private System.Windows.Forms.ToolStrip toolStripAktualniVetev;
        private System.Windows.Forms.Splitter splitterMain;
        private System.Windows.Forms.Panel panelMainRight;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TreeView treeViewAktualniVetev;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAktualniVetev;
        private System.Windows.Forms.ToolStripMenuItem menuManager;
        private System.Windows.Forms.Panel panelModuls;
        private System.Windows.Forms.TabControl tabControlGrid;
        private System.Windows.Forms.ToolStripMenuItem menuAktualizovat;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOdhlasit;

    }
}
