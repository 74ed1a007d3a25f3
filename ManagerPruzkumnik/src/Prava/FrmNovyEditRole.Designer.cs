namespace ManagerPruzkumnik.Prava
{
    partial class FrmNovyEditRole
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

        private void InitializeComponent()
        {
            this.lblNazevRole = new System.Windows.Forms.Label();
            this.txtBxJmenoRole = new System.Windows.Forms.TextBox();
            this.txtBxPoznamky = new System.Windows.Forms.TextBox();
            this.lblPoznamky = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNazevRole
            // 
            this.lblNazevRole.AutoSize = true;
            this.lblNazevRole.Location = new System.Drawing.Point(12, 15);
            this.lblNazevRole.Name = "lblNazevRole";
            this.lblNazevRole.Size = new System.Drawing.Size(58, 13);
            this.lblNazevRole.TabIndex = 0;
            this.lblNazevRole.Text = "Jméno role";
            // 
            // txtBxJmenoRole
            // 
            this.txtBxJmenoRole.Location = new System.Drawing.Point(76, 12);
            this.txtBxJmenoRole.MaxLength = 50;
            this.txtBxJmenoRole.Name = "txtBxJmenoRole";
            this.txtBxJmenoRole.Size = new System.Drawing.Size(233, 20);
            this.txtBxJmenoRole.TabIndex = 1;
            // 
            // txtBxPoznamky
            // 
            this.txtBxPoznamky.Location = new System.Drawing.Point(74, 38);
            this.txtBxPoznamky.MaxLength = 350;
            this.txtBxPoznamky.Multiline = true;
            this.txtBxPoznamky.Name = "txtBxPoznamky";
            this.txtBxPoznamky.Size = new System.Drawing.Size(235, 73);
            this.txtBxPoznamky.TabIndex = 3;
            // 
            // lblPoznamky
            // 
            this.lblPoznamky.AutoSize = true;
            this.lblPoznamky.Location = new System.Drawing.Point(12, 41);
            this.lblPoznamky.Name = "lblPoznamky";
            this.lblPoznamky.Size = new System.Drawing.Size(56, 13);
            this.lblPoznamky.TabIndex = 2;
            this.lblPoznamky.Text = "Poznámky";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(153, 115);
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
            this.btnStorno.Location = new System.Drawing.Point(234, 115);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 5;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // FrmNovyEditRole
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(321, 145);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtBxPoznamky);
            this.Controls.Add(this.lblPoznamky);
            this.Controls.Add(this.txtBxJmenoRole);
            this.Controls.Add(this.lblNazevRole);
            this.Icon = global::ManagerPruzkumnik.Properties.Resources.IconAdministrator;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNovyEditRole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nová role";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNazevRole;
        private System.Windows.Forms.TextBox txtBxJmenoRole;
        private System.Windows.Forms.TextBox txtBxPoznamky;
        private System.Windows.Forms.Label lblPoznamky;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnStorno;
    }
}
