namespace ManagerPruzkumnik.Prava
{
    partial class UCNastaveniPravRole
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.btnStripNovy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStripEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStripSmazat = new System.Windows.Forms.ToolStripMenuItem();
            this.panel = new System.Windows.Forms.Panel();
            this.panelModulInfo = new System.Windows.Forms.Panel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.gridRole = new System.Windows.Forms.DataGridView();
            this.panelPrava = new System.Windows.Forms.Panel();
            this.menuStripMain.SuspendLayout();
            this.panel.SuspendLayout();
            this.panelModulInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRole)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnStripNovy,
            this.btnStripEdit,
            this.btnStripSmazat});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(570, 24);
            this.menuStripMain.TabIndex = 3;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // btnStripNovy
            // 
            this.btnStripNovy.Name = "btnStripNovy";
            this.btnStripNovy.Size = new System.Drawing.Size(44, 20);
            this.btnStripNovy.Text = "Nový";
            this.btnStripNovy.Click += new System.EventHandler(this.btnStripNovy_Click);
            // 
            // btnStripEdit
            // 
            this.btnStripEdit.Name = "btnStripEdit";
            this.btnStripEdit.Size = new System.Drawing.Size(59, 20);
            this.btnStripEdit.Text = "Editovat";
            this.btnStripEdit.Click += new System.EventHandler(this.btnStripEdit_Click);
            // 
            // btnStripSmazat
            // 
            this.btnStripSmazat.Name = "btnStripSmazat";
            this.btnStripSmazat.Size = new System.Drawing.Size(54, 20);
            this.btnStripSmazat.Text = "Smazat";
            this.btnStripSmazat.Click += new System.EventHandler(this.btnStripSmazat_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.panelModulInfo);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 24);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(570, 374);
            this.panel.TabIndex = 4;
            // 
            // panelModulInfo
            // 
            this.panelModulInfo.AutoScroll = true;
            this.panelModulInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelModulInfo.Controls.Add(this.panelPrava);
            this.panelModulInfo.Controls.Add(this.splitter);
            this.panelModulInfo.Controls.Add(this.gridRole);
            this.panelModulInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModulInfo.Location = new System.Drawing.Point(0, 0);
            this.panelModulInfo.Name = "panelModulInfo";
            this.panelModulInfo.Size = new System.Drawing.Size(570, 374);
            this.panelModulInfo.TabIndex = 8;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.splitter.Location = new System.Drawing.Point(117, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(5, 374);
            this.splitter.TabIndex = 5;
            this.splitter.TabStop = false;
            // 
            // gridRole
            // 
            this.gridRole.AllowUserToAddRows = false;
            this.gridRole.AllowUserToDeleteRows = false;
            this.gridRole.AllowUserToResizeRows = false;
            this.gridRole.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridRole.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRole.ColumnHeadersVisible = false;
            this.gridRole.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridRole.Location = new System.Drawing.Point(0, 0);
            this.gridRole.MultiSelect = false;
            this.gridRole.Name = "gridRole";
            this.gridRole.ReadOnly = true;
            this.gridRole.RowHeadersVisible = false;
            this.gridRole.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRole.Size = new System.Drawing.Size(117, 374);
            this.gridRole.TabIndex = 0;
            this.gridRole.DoubleClick += new System.EventHandler(this.gridRole_DoubleClick);
            this.gridRole.SelectionChanged += new System.EventHandler(this.gridRole_SelectionChanged);
            // 
            // panelPrava
            // 
            this.panelPrava.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrava.Location = new System.Drawing.Point(122, 0);
            this.panelPrava.Name = "panelPrava";
            this.panelPrava.Size = new System.Drawing.Size(448, 374);
            this.panelPrava.TabIndex = 6;
            // 
            // UCNastaveniPravRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.menuStripMain);
            this.Name = "UCNastaveniPravRole";
            this.Size = new System.Drawing.Size(570, 398);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panelModulInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem btnStripNovy;
        private System.Windows.Forms.ToolStripMenuItem btnStripEdit;
        private System.Windows.Forms.ToolStripMenuItem btnStripSmazat;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Panel panelModulInfo;
        private System.Windows.Forms.DataGridView gridRole;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel panelPrava;
    }
}
