namespace ManagerPruzkumnik.Uzivatel
{
    partial class FrmNovyUzivatel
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

        #region Kód vygenerovaný pomocí Návrháře Windows Form

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBxJmeno = new System.Windows.Forms.TextBox();
            this.lblJmeno = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.txtBxHeslo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRole = new System.Windows.Forms.Label();
            this.cmbBxRole = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txtBxJmeno
            // 
            this.txtBxJmeno.Location = new System.Drawing.Point(50, 12);
            this.txtBxJmeno.MaxLength = 50;
            this.txtBxJmeno.Name = "txtBxJmeno";
            this.txtBxJmeno.Size = new System.Drawing.Size(154, 20);
            this.txtBxJmeno.TabIndex = 1;
            // 
            // lblJmeno
            // 
            this.lblJmeno.AutoSize = true;
            this.lblJmeno.Location = new System.Drawing.Point(6, 15);
            this.lblJmeno.Name = "lblJmeno";
            this.lblJmeno.Size = new System.Drawing.Size(38, 13);
            this.lblJmeno.TabIndex = 14;
            this.lblJmeno.Text = "Jméno";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(48, 97);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(129, 97);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 5;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // txtBxHeslo
            // 
            this.txtBxHeslo.Location = new System.Drawing.Point(50, 38);
            this.txtBxHeslo.MaxLength = 50;
            this.txtBxHeslo.Name = "txtBxHeslo";
            this.txtBxHeslo.Size = new System.Drawing.Size(154, 20);
            this.txtBxHeslo.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Heslo";
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Location = new System.Drawing.Point(6, 67);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(29, 13);
            this.lblRole.TabIndex = 20;
            this.lblRole.Text = "Role";
            // 
            // cmbBxRole
            // 
            this.cmbBxRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxRole.FormattingEnabled = true;
            this.cmbBxRole.Location = new System.Drawing.Point(50, 64);
            this.cmbBxRole.Name = "cmbBxRole";
            this.cmbBxRole.Size = new System.Drawing.Size(154, 21);
            this.cmbBxRole.TabIndex = 3;
            // 
            // FrmNovyUzivatel
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(214, 132);
            this.Controls.Add(this.cmbBxRole);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.txtBxHeslo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtBxJmeno);
            this.Controls.Add(this.lblJmeno);
            this.Icon = global::ManagerPruzkumnik.Properties.Resources.IconAdministrator;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNovyUzivatel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nový uživatel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtBxJmeno;
        private System.Windows.Forms.Label lblJmeno;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.TextBox txtBxHeslo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.ComboBox cmbBxRole;
    }
}
