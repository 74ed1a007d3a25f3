namespace ManagerPruzkumnik.Moduly
{
    partial class UCEditaceModulu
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.btnStripNovy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStripEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStripSmazat = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEditModul = new System.Windows.Forms.Panel();
            this.panelModulInfo = new System.Windows.Forms.Panel();
            this.txtBxParametersApp = new System.Windows.Forms.TextBox();
            this.lblParametersApp = new System.Windows.Forms.Label();
            this.txtBxNameApplication = new System.Windows.Forms.TextBox();
            this.lblNameApplication = new System.Windows.Forms.Label();
            this.lblNadpisProInfoOModulu = new System.Windows.Forms.Label();
            this.txtBxDateMod = new System.Windows.Forms.TextBox();
            this.lblDateMod = new System.Windows.Forms.Label();
            this.txtBxDateAdd = new System.Windows.Forms.TextBox();
            this.lblDateAdd = new System.Windows.Forms.Label();
            this.txtBxUserMod = new System.Windows.Forms.TextBox();
            this.lblUserMod = new System.Windows.Forms.Label();
            this.txtBxUserAdd = new System.Windows.Forms.TextBox();
            this.lblUserAdd = new System.Windows.Forms.Label();
            this.txtBxSqlQuery = new System.Windows.Forms.TextBox();
            this.lblSqlQuery = new System.Windows.Forms.Label();
            this.txtBxOrderModul = new System.Windows.Forms.TextBox();
            this.lblOrderModul = new System.Windows.Forms.Label();
            this.txtBxIdParent = new System.Windows.Forms.TextBox();
            this.lblIdParent = new System.Windows.Forms.Label();
            this.txtBxIdModul = new System.Windows.Forms.TextBox();
            this.lblIdModul = new System.Windows.Forms.Label();
            this.splitterModuly = new System.Windows.Forms.Splitter();
            this.treeViewModuly = new System.Windows.Forms.TreeView();
            this.menuStripMain.SuspendLayout();
            this.panelEditModul.SuspendLayout();
            this.panelModulInfo.SuspendLayout();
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
            this.menuStripMain.Size = new System.Drawing.Size(661, 24);
            this.menuStripMain.TabIndex = 2;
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
            // panelEditModul
            // 
            this.panelEditModul.Controls.Add(this.panelModulInfo);
            this.panelEditModul.Controls.Add(this.splitterModuly);
            this.panelEditModul.Controls.Add(this.treeViewModuly);
            this.panelEditModul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditModul.Location = new System.Drawing.Point(0, 24);
            this.panelEditModul.Name = "panelEditModul";
            this.panelEditModul.Size = new System.Drawing.Size(661, 374);
            this.panelEditModul.TabIndex = 3;
            // 
            // panelModulInfo
            // 
            this.panelModulInfo.AutoScroll = true;
            this.panelModulInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelModulInfo.Controls.Add(this.txtBxParametersApp);
            this.panelModulInfo.Controls.Add(this.lblParametersApp);
            this.panelModulInfo.Controls.Add(this.txtBxNameApplication);
            this.panelModulInfo.Controls.Add(this.lblNameApplication);
            this.panelModulInfo.Controls.Add(this.lblNadpisProInfoOModulu);
            this.panelModulInfo.Controls.Add(this.txtBxDateMod);
            this.panelModulInfo.Controls.Add(this.lblDateMod);
            this.panelModulInfo.Controls.Add(this.txtBxDateAdd);
            this.panelModulInfo.Controls.Add(this.lblDateAdd);
            this.panelModulInfo.Controls.Add(this.txtBxUserMod);
            this.panelModulInfo.Controls.Add(this.lblUserMod);
            this.panelModulInfo.Controls.Add(this.txtBxUserAdd);
            this.panelModulInfo.Controls.Add(this.lblUserAdd);
            this.panelModulInfo.Controls.Add(this.txtBxSqlQuery);
            this.panelModulInfo.Controls.Add(this.lblSqlQuery);
            this.panelModulInfo.Controls.Add(this.txtBxOrderModul);
            this.panelModulInfo.Controls.Add(this.lblOrderModul);
            this.panelModulInfo.Controls.Add(this.txtBxIdParent);
            this.panelModulInfo.Controls.Add(this.lblIdParent);
            this.panelModulInfo.Controls.Add(this.txtBxIdModul);
            this.panelModulInfo.Controls.Add(this.lblIdModul);
            this.panelModulInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModulInfo.Location = new System.Drawing.Point(238, 0);
            this.panelModulInfo.Name = "panelModulInfo";
            this.panelModulInfo.Size = new System.Drawing.Size(423, 374);
            this.panelModulInfo.TabIndex = 5;
            // 
            // txtBxParametersApp
            // 
            this.txtBxParametersApp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxParametersApp.Location = new System.Drawing.Point(97, 164);
            this.txtBxParametersApp.Multiline = true;
            this.txtBxParametersApp.Name = "txtBxParametersApp";
            this.txtBxParametersApp.ReadOnly = true;
            this.txtBxParametersApp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBxParametersApp.Size = new System.Drawing.Size(309, 41);
            this.txtBxParametersApp.TabIndex = 20;
            // 
            // lblParametersApp
            // 
            this.lblParametersApp.AutoSize = true;
            this.lblParametersApp.Location = new System.Drawing.Point(6, 167);
            this.lblParametersApp.Name = "lblParametersApp";
            this.lblParametersApp.Size = new System.Drawing.Size(78, 13);
            this.lblParametersApp.TabIndex = 19;
            this.lblParametersApp.Text = "parametersApp";
            // 
            // txtBxNameApplication
            // 
            this.txtBxNameApplication.Location = new System.Drawing.Point(97, 138);
            this.txtBxNameApplication.Name = "txtBxNameApplication";
            this.txtBxNameApplication.ReadOnly = true;
            this.txtBxNameApplication.Size = new System.Drawing.Size(256, 20);
            this.txtBxNameApplication.TabIndex = 18;
            // 
            // lblNameApplication
            // 
            this.lblNameApplication.AutoSize = true;
            this.lblNameApplication.Location = new System.Drawing.Point(6, 141);
            this.lblNameApplication.Name = "lblNameApplication";
            this.lblNameApplication.Size = new System.Drawing.Size(85, 13);
            this.lblNameApplication.TabIndex = 17;
            this.lblNameApplication.Text = "nameApplication";
            // 
            // lblNadpisProInfoOModulu
            // 
            this.lblNadpisProInfoOModulu.AutoSize = true;
            this.lblNadpisProInfoOModulu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNadpisProInfoOModulu.Location = new System.Drawing.Point(58, 9);
            this.lblNadpisProInfoOModulu.Name = "lblNadpisProInfoOModulu";
            this.lblNadpisProInfoOModulu.Size = new System.Drawing.Size(176, 13);
            this.lblNadpisProInfoOModulu.TabIndex = 16;
            this.lblNadpisProInfoOModulu.Text = "Informace o vybraném modulu";
            // 
            // txtBxDateMod
            // 
            this.txtBxDateMod.Location = new System.Drawing.Point(243, 112);
            this.txtBxDateMod.Name = "txtBxDateMod";
            this.txtBxDateMod.ReadOnly = true;
            this.txtBxDateMod.Size = new System.Drawing.Size(110, 20);
            this.txtBxDateMod.TabIndex = 15;
            // 
            // lblDateMod
            // 
            this.lblDateMod.AutoSize = true;
            this.lblDateMod.Location = new System.Drawing.Point(177, 115);
            this.lblDateMod.Name = "lblDateMod";
            this.lblDateMod.Size = new System.Drawing.Size(49, 13);
            this.lblDateMod.TabIndex = 14;
            this.lblDateMod.Text = "dateMod";
            // 
            // txtBxDateAdd
            // 
            this.txtBxDateAdd.Location = new System.Drawing.Point(243, 86);
            this.txtBxDateAdd.Name = "txtBxDateAdd";
            this.txtBxDateAdd.ReadOnly = true;
            this.txtBxDateAdd.Size = new System.Drawing.Size(110, 20);
            this.txtBxDateAdd.TabIndex = 13;
            // 
            // lblDateAdd
            // 
            this.lblDateAdd.AutoSize = true;
            this.lblDateAdd.Location = new System.Drawing.Point(177, 89);
            this.lblDateAdd.Name = "lblDateAdd";
            this.lblDateAdd.Size = new System.Drawing.Size(47, 13);
            this.lblDateAdd.TabIndex = 12;
            this.lblDateAdd.Text = "dateAdd";
            // 
            // txtBxUserMod
            // 
            this.txtBxUserMod.Location = new System.Drawing.Point(97, 112);
            this.txtBxUserMod.Name = "txtBxUserMod";
            this.txtBxUserMod.ReadOnly = true;
            this.txtBxUserMod.Size = new System.Drawing.Size(74, 20);
            this.txtBxUserMod.TabIndex = 11;
            // 
            // lblUserMod
            // 
            this.lblUserMod.AutoSize = true;
            this.lblUserMod.Location = new System.Drawing.Point(6, 115);
            this.lblUserMod.Name = "lblUserMod";
            this.lblUserMod.Size = new System.Drawing.Size(48, 13);
            this.lblUserMod.TabIndex = 10;
            this.lblUserMod.Text = "userMod";
            // 
            // txtBxUserAdd
            // 
            this.txtBxUserAdd.Location = new System.Drawing.Point(97, 86);
            this.txtBxUserAdd.Name = "txtBxUserAdd";
            this.txtBxUserAdd.ReadOnly = true;
            this.txtBxUserAdd.Size = new System.Drawing.Size(74, 20);
            this.txtBxUserAdd.TabIndex = 9;
            // 
            // lblUserAdd
            // 
            this.lblUserAdd.AutoSize = true;
            this.lblUserAdd.Location = new System.Drawing.Point(6, 89);
            this.lblUserAdd.Name = "lblUserAdd";
            this.lblUserAdd.Size = new System.Drawing.Size(46, 13);
            this.lblUserAdd.TabIndex = 8;
            this.lblUserAdd.Text = "userAdd";
            // 
            // txtBxSqlQuery
            // 
            this.txtBxSqlQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxSqlQuery.Location = new System.Drawing.Point(97, 211);
            this.txtBxSqlQuery.Multiline = true;
            this.txtBxSqlQuery.Name = "txtBxSqlQuery";
            this.txtBxSqlQuery.ReadOnly = true;
            this.txtBxSqlQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBxSqlQuery.Size = new System.Drawing.Size(309, 149);
            this.txtBxSqlQuery.TabIndex = 7;
            // 
            // lblSqlQuery
            // 
            this.lblSqlQuery.AutoSize = true;
            this.lblSqlQuery.Location = new System.Drawing.Point(6, 214);
            this.lblSqlQuery.Name = "lblSqlQuery";
            this.lblSqlQuery.Size = new System.Drawing.Size(48, 13);
            this.lblSqlQuery.TabIndex = 6;
            this.lblSqlQuery.Text = "sqlQuery";
            // 
            // txtBxOrderModul
            // 
            this.txtBxOrderModul.Location = new System.Drawing.Point(243, 60);
            this.txtBxOrderModul.Name = "txtBxOrderModul";
            this.txtBxOrderModul.ReadOnly = true;
            this.txtBxOrderModul.Size = new System.Drawing.Size(110, 20);
            this.txtBxOrderModul.TabIndex = 5;
            // 
            // lblOrderModul
            // 
            this.lblOrderModul.AutoSize = true;
            this.lblOrderModul.Location = new System.Drawing.Point(177, 63);
            this.lblOrderModul.Name = "lblOrderModul";
            this.lblOrderModul.Size = new System.Drawing.Size(60, 13);
            this.lblOrderModul.TabIndex = 4;
            this.lblOrderModul.Text = "orderModul";
            // 
            // txtBxIdParent
            // 
            this.txtBxIdParent.Location = new System.Drawing.Point(97, 60);
            this.txtBxIdParent.Name = "txtBxIdParent";
            this.txtBxIdParent.ReadOnly = true;
            this.txtBxIdParent.Size = new System.Drawing.Size(74, 20);
            this.txtBxIdParent.TabIndex = 3;
            // 
            // lblIdParent
            // 
            this.lblIdParent.AutoSize = true;
            this.lblIdParent.Location = new System.Drawing.Point(6, 63);
            this.lblIdParent.Name = "lblIdParent";
            this.lblIdParent.Size = new System.Drawing.Size(46, 13);
            this.lblIdParent.TabIndex = 2;
            this.lblIdParent.Text = "idParent";
            // 
            // txtBxIdModul
            // 
            this.txtBxIdModul.Location = new System.Drawing.Point(97, 34);
            this.txtBxIdModul.Name = "txtBxIdModul";
            this.txtBxIdModul.ReadOnly = true;
            this.txtBxIdModul.Size = new System.Drawing.Size(74, 20);
            this.txtBxIdModul.TabIndex = 1;
            // 
            // lblIdModul
            // 
            this.lblIdModul.AutoSize = true;
            this.lblIdModul.Location = new System.Drawing.Point(6, 37);
            this.lblIdModul.Name = "lblIdModul";
            this.lblIdModul.Size = new System.Drawing.Size(44, 13);
            this.lblIdModul.TabIndex = 0;
            this.lblIdModul.Text = "idModul";
            // 
            // splitterModuly
            // 
            this.splitterModuly.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.splitterModuly.Location = new System.Drawing.Point(233, 0);
            this.splitterModuly.Name = "splitterModuly";
            this.splitterModuly.Size = new System.Drawing.Size(5, 374);
            this.splitterModuly.TabIndex = 4;
            this.splitterModuly.TabStop = false;
            // 
            // treeViewModuly
            // 
            this.treeViewModuly.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewModuly.HotTracking = true;
            this.treeViewModuly.Location = new System.Drawing.Point(0, 0);
            this.treeViewModuly.Name = "treeViewModuly";
            this.treeViewModuly.ShowRootLines = false;
            this.treeViewModuly.Size = new System.Drawing.Size(233, 374);
            this.treeViewModuly.TabIndex = 3;
            this.treeViewModuly.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewModuly_NodeMouseDoubleClick);
            this.treeViewModuly.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewModuly_NodeMouseClick);
            this.treeViewModuly.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewModuly_BeforeSelect);
            // 
            // UCEditaceModulu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEditModul);
            this.Controls.Add(this.menuStripMain);
            this.Name = "UCEditaceModulu";
            this.Size = new System.Drawing.Size(661, 398);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.panelEditModul.ResumeLayout(false);
            this.panelModulInfo.ResumeLayout(false);
            this.panelModulInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem btnStripNovy;
        private System.Windows.Forms.Panel panelEditModul;
        private System.Windows.Forms.TreeView treeViewModuly;
        private System.Windows.Forms.Splitter splitterModuly;
        private System.Windows.Forms.Panel panelModulInfo;
        private System.Windows.Forms.TextBox txtBxIdModul;
        private System.Windows.Forms.Label lblIdModul;
        private System.Windows.Forms.ToolStripMenuItem btnStripEdit;
        private System.Windows.Forms.ToolStripMenuItem btnStripSmazat;
        private System.Windows.Forms.TextBox txtBxOrderModul;
        private System.Windows.Forms.Label lblOrderModul;
        private System.Windows.Forms.TextBox txtBxIdParent;
        private System.Windows.Forms.Label lblIdParent;
        private System.Windows.Forms.TextBox txtBxSqlQuery;
        private System.Windows.Forms.Label lblSqlQuery;
        private System.Windows.Forms.TextBox txtBxDateAdd;
        private System.Windows.Forms.Label lblDateAdd;
        private System.Windows.Forms.TextBox txtBxUserMod;
        private System.Windows.Forms.Label lblUserMod;
        private System.Windows.Forms.TextBox txtBxUserAdd;
        private System.Windows.Forms.Label lblUserAdd;
        private System.Windows.Forms.TextBox txtBxDateMod;
        private System.Windows.Forms.Label lblDateMod;
        private System.Windows.Forms.Label lblNadpisProInfoOModulu;
        private System.Windows.Forms.TextBox txtBxNameApplication;
        private System.Windows.Forms.Label lblNameApplication;
        private System.Windows.Forms.TextBox txtBxParametersApp;
        private System.Windows.Forms.Label lblParametersApp;
    }
}
