namespace ManagerPruzkumnik
{
    partial class UCManagerPruzkumnik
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Editace modulů");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Práva");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Role");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Uživatel");
            this.splitterUCManager = new System.Windows.Forms.Splitter();
            this.treeViewManager = new System.Windows.Forms.TreeView();
            this.panelManager = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // splitterUCManager
            // 
            this.splitterUCManager.Location = new System.Drawing.Point(123, 0);
            this.splitterUCManager.Name = "splitterUCManager";
            this.splitterUCManager.Size = new System.Drawing.Size(3, 448);
            this.splitterUCManager.TabIndex = 1;
            this.splitterUCManager.TabStop = false;
            // 
            // treeViewManager
            // 
            this.treeViewManager.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewManager.Location = new System.Drawing.Point(0, 0);
            this.treeViewManager.Name = "treeViewManager";
            treeNode1.Name = "nodeEditaceModulu";
            treeNode1.Text = "Editace modulů";
            treeNode2.Name = "nodePrava";
            treeNode2.Text = "Práva";
            treeNode3.Name = "nodeRole";
            treeNode3.Text = "Role";
            treeNode4.Name = "nodeUzivatel";
            treeNode4.Text = "Uživatel";
            this.treeViewManager.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.treeViewManager.Size = new System.Drawing.Size(123, 448);
            this.treeViewManager.TabIndex = 0;
            this.treeViewManager.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewManager_AfterSelect);
            this.treeViewManager.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewManager_BeforeSelect);
            // 
            // panelManager
            // 
            this.panelManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManager.Location = new System.Drawing.Point(126, 0);
            this.panelManager.Name = "panelManager";
            this.panelManager.Size = new System.Drawing.Size(487, 448);
            this.panelManager.TabIndex = 2;
            // 
            // UCManagerPruzkumnik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelManager);
            this.Controls.Add(this.splitterUCManager);
            this.Controls.Add(this.treeViewManager);
            this.Name = "UCManagerPruzkumnik";
            this.Size = new System.Drawing.Size(613, 448);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Splitter splitterUCManager;
        private System.Windows.Forms.TreeView treeViewManager;
        private System.Windows.Forms.Panel panelManager;
    }
}
