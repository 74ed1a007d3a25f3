namespace Pruzkumnik
{
    partial class UCSpravceDat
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
            this.btnStripAktualizovat = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStripTisk = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStripFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOdemknoutZaznam = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.grid = new PelvaRen.GridMMFilter();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnStripNovy,
            this.btnStripEdit,
            this.btnStripSmazat,
            this.btnStripAktualizovat,
            this.btnStripTisk,
            this.btnStripFilter,
            this.btnOdemknoutZaznam});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(641, 24);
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
            // btnStripAktualizovat
            // 
            this.btnStripAktualizovat.Name = "btnStripAktualizovat";
            this.btnStripAktualizovat.Size = new System.Drawing.Size(78, 20);
            this.btnStripAktualizovat.Text = "Aktualizovat";
            this.btnStripAktualizovat.Click += new System.EventHandler(this.btnStripAktualizovat_Click);
            // 
            // btnStripTisk
            // 
            this.btnStripTisk.Name = "btnStripTisk";
            this.btnStripTisk.Size = new System.Drawing.Size(37, 20);
            this.btnStripTisk.Text = "Tisk";
            this.btnStripTisk.Click += new System.EventHandler(this.btnStripTisk_Click);
            // 
            // btnStripFilter
            // 
            this.btnStripFilter.Name = "btnStripFilter";
            this.btnStripFilter.Size = new System.Drawing.Size(37, 20);
            this.btnStripFilter.Text = "Filtr";
            this.btnStripFilter.Click += new System.EventHandler(this.btnStripFilter_Click);
            // 
            // btnOdemknoutZaznam
            // 
            this.btnOdemknoutZaznam.Name = "btnOdemknoutZaznam";
            this.btnOdemknoutZaznam.Size = new System.Drawing.Size(113, 20);
            this.btnOdemknoutZaznam.Text = "Odemknout záznam";
            this.btnOdemknoutZaznam.Click += new System.EventHandler(this.btnOdemknoutZaznam_Click);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // grid
            // 
            this.grid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid.DataSource = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.IdGridName = "";
            this.grid.Location = new System.Drawing.Point(0, 24);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(641, 438);
            this.grid.TabIndex = 4;
            // 
            // UCSpravceDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.menuStripMain);
            this.Name = "UCSpravceDat";
            this.Size = new System.Drawing.Size(641, 462);
            this.Load += new System.EventHandler(this.UCSpravceDat_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem btnStripNovy;
        private System.Windows.Forms.ToolStripMenuItem btnStripEdit;
        private System.Windows.Forms.ToolStripMenuItem btnStripSmazat;
        private PelvaRen.GridMMFilter grid;
        private System.Windows.Forms.ToolStripMenuItem btnStripAktualizovat;
        private System.Windows.Forms.ToolStripMenuItem btnStripTisk;
        private System.Windows.Forms.ToolStripMenuItem btnStripFilter;
        private System.Windows.Forms.ToolStripMenuItem btnOdemknoutZaznam;
        private System.Windows.Forms.PrintDialog printDialog;
    }
}
