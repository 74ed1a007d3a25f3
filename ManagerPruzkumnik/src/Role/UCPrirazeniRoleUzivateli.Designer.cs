namespace ManagerPruzkumnik.Role
{
    partial class UCPrirazeniRoleUzivateli
    {
        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.splitter = new System.Windows.Forms.Splitter();
            this.gridUser = new System.Windows.Forms.DataGridView();
            this.cmbBxRole = new System.Windows.Forms.ComboBox();
            this.lblRole = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPrijmeni = new System.Windows.Forms.Label();
            this.txtBxJmeno = new System.Windows.Forms.TextBox();
            this.txtBxPrijmeni = new System.Windows.Forms.TextBox();
            this.btnUlozit = new System.Windows.Forms.Button();
            this.panelRole = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridUser)).BeginInit();
            this.panelRole.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(570, 24);
            this.menuStripMain.TabIndex = 6;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.splitter.Location = new System.Drawing.Point(117, 24);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(5, 374);
            this.splitter.TabIndex = 8;
            this.splitter.TabStop = false;
            // 
            // gridUser
            // 
            this.gridUser.AllowUserToAddRows = false;
            this.gridUser.AllowUserToDeleteRows = false;
            this.gridUser.AllowUserToResizeRows = false;
            this.gridUser.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUser.ColumnHeadersVisible = false;
            this.gridUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridUser.Location = new System.Drawing.Point(0, 24);
            this.gridUser.MultiSelect = false;
            this.gridUser.Name = "gridUser";
            this.gridUser.ReadOnly = true;
            this.gridUser.RowHeadersVisible = false;
            this.gridUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUser.Size = new System.Drawing.Size(117, 374);
            this.gridUser.TabIndex = 7;
            this.gridUser.SelectionChanged += new System.EventHandler(this.gridUser_SelectionChanged);
            // 
            // cmbBxRole
            // 
            this.cmbBxRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxRole.FormattingEnabled = true;
            this.cmbBxRole.Location = new System.Drawing.Point(60, 58);
            this.cmbBxRole.Name = "cmbBxRole";
            this.cmbBxRole.Size = new System.Drawing.Size(121, 21);
            this.cmbBxRole.TabIndex = 9;
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Location = new System.Drawing.Point(6, 61);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(29, 13);
            this.lblRole.TabIndex = 10;
            this.lblRole.Text = "Role";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Jméno";
            // 
            // lblPrijmeni
            // 
            this.lblPrijmeni.AutoSize = true;
            this.lblPrijmeni.Location = new System.Drawing.Point(6, 35);
            this.lblPrijmeni.Name = "lblPrijmeni";
            this.lblPrijmeni.Size = new System.Drawing.Size(48, 13);
            this.lblPrijmeni.TabIndex = 12;
            this.lblPrijmeni.Text = "Příjmení";
            // 
            // txtBxJmeno
            // 
            this.txtBxJmeno.Location = new System.Drawing.Point(60, 6);
            this.txtBxJmeno.Name = "txtBxJmeno";
            this.txtBxJmeno.ReadOnly = true;
            this.txtBxJmeno.Size = new System.Drawing.Size(121, 20);
            this.txtBxJmeno.TabIndex = 13;
            // 
            // txtBxPrijmeni
            // 
            this.txtBxPrijmeni.Location = new System.Drawing.Point(60, 32);
            this.txtBxPrijmeni.Name = "txtBxPrijmeni";
            this.txtBxPrijmeni.ReadOnly = true;
            this.txtBxPrijmeni.Size = new System.Drawing.Size(121, 20);
            this.txtBxPrijmeni.TabIndex = 14;
            // 
            // btnUlozit
            // 
            this.btnUlozit.Location = new System.Drawing.Point(106, 85);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(75, 23);
            this.btnUlozit.TabIndex = 15;
            this.btnUlozit.Text = "Uložit";
            this.btnUlozit.UseVisualStyleBackColor = true;
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // panelRole
            // 
            this.panelRole.Controls.Add(this.txtBxJmeno);
            this.panelRole.Controls.Add(this.btnUlozit);
            this.panelRole.Controls.Add(this.cmbBxRole);
            this.panelRole.Controls.Add(this.txtBxPrijmeni);
            this.panelRole.Controls.Add(this.lblRole);
            this.panelRole.Controls.Add(this.label2);
            this.panelRole.Controls.Add(this.lblPrijmeni);
            this.panelRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRole.Location = new System.Drawing.Point(122, 24);
            this.panelRole.Name = "panelRole";
            this.panelRole.Size = new System.Drawing.Size(448, 374);
            this.panelRole.TabIndex = 16;
            // 
            // UCPrirazeniRoleUzivateli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRole);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gridUser);
            this.Controls.Add(this.menuStripMain);
            this.Name = "UCPrirazeniRoleUzivateli";
            this.Size = new System.Drawing.Size(570, 398);
            this.Load += new System.EventHandler(this.UCPrirazeniRoleUzivateli_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridUser)).EndInit();
            this.panelRole.ResumeLayout(false);
            this.panelRole.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        protected System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.DataGridView gridUser;
        private System.Windows.Forms.ComboBox cmbBxRole;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPrijmeni;
        private System.Windows.Forms.TextBox txtBxJmeno;
        private System.Windows.Forms.TextBox txtBxPrijmeni;
        private System.Windows.Forms.Button btnUlozit;
        private System.Windows.Forms.Panel panelRole;
    }
}
