namespace Components
{
    partial class FrmLogin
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

        #region Kód generovaný pomocí Návrháře komponent

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
			this.lblJmeno = new System.Windows.Forms.Label();
			this.txtBxJmeno = new System.Windows.Forms.TextBox();
			this.txtBxHeslo = new System.Windows.Forms.TextBox();
			this.lblHeslo = new System.Windows.Forms.Label();
			this.btnPrihlasitSe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblJmeno
			// 
			this.lblJmeno.AutoSize = true;
			this.lblJmeno.Location = new System.Drawing.Point(12, 9);
			this.lblJmeno.Name = "lblJmeno";
			this.lblJmeno.Size = new System.Drawing.Size(38, 13);
			this.lblJmeno.TabIndex = 0;
			this.lblJmeno.Text = "Jméno";
			// 
			// txtBxJmeno
			// 
			this.txtBxJmeno.Location = new System.Drawing.Point(56, 6);
			this.txtBxJmeno.Name = "txtBxJmeno";
			this.txtBxJmeno.Size = new System.Drawing.Size(137, 20);
			this.txtBxJmeno.TabIndex = 1;
			this.txtBxJmeno.Text = "Tester";
			// 
			// txtBxHeslo
			// 
			this.txtBxHeslo.Location = new System.Drawing.Point(56, 32);
			this.txtBxHeslo.Name = "txtBxHeslo";
			this.txtBxHeslo.PasswordChar = '*';
			this.txtBxHeslo.Size = new System.Drawing.Size(137, 20);
			this.txtBxHeslo.TabIndex = 3;
			// 
			// lblHeslo
			// 
			this.lblHeslo.AutoSize = true;
			this.lblHeslo.Location = new System.Drawing.Point(12, 35);
			this.lblHeslo.Name = "lblHeslo";
			this.lblHeslo.Size = new System.Drawing.Size(34, 13);
			this.lblHeslo.TabIndex = 2;
			this.lblHeslo.Text = "Heslo";
			// 
			// btnPrihlasitSe
			// 
			this.btnPrihlasitSe.Location = new System.Drawing.Point(199, 30);
			this.btnPrihlasitSe.Name = "btnPrihlasitSe";
			this.btnPrihlasitSe.Size = new System.Drawing.Size(75, 23);
			this.btnPrihlasitSe.TabIndex = 4;
			this.btnPrihlasitSe.Text = "Přihlásit se";
			this.btnPrihlasitSe.UseVisualStyleBackColor = true;
			this.btnPrihlasitSe.Click += new System.EventHandler(this.btnPrihlasitSe_Click);
			// 
			// FrmLogin
			// 
			this.AcceptButton = this.btnPrihlasitSe;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(280, 58);
			this.Controls.Add(this.btnPrihlasitSe);
			this.Controls.Add(this.txtBxHeslo);
			this.Controls.Add(this.lblHeslo);
			this.Controls.Add(this.txtBxJmeno);
			this.Controls.Add(this.lblJmeno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Průzkumník";
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblJmeno;
        private System.Windows.Forms.TextBox txtBxJmeno;
        private System.Windows.Forms.TextBox txtBxHeslo;
        private System.Windows.Forms.Label lblHeslo;
        private System.Windows.Forms.Button btnPrihlasitSe;
        private DBManager.SqlManager sqlManager;
    }
}
