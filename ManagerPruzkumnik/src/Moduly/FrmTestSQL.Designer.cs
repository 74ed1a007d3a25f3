namespace ManagerPruzkumnik.Moduly
{
    partial class FrmTestSQL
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
            this.gridTest = new System.Windows.Forms.DataGridView();
            this.btnKonec = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridTest)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTest
            // 
            this.gridTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTest.Location = new System.Drawing.Point(10, 12);
            this.gridTest.Name = "gridTest";
            this.gridTest.Size = new System.Drawing.Size(613, 245);
            this.gridTest.TabIndex = 0;
            // 
            // btnKonec
            // 
            this.btnKonec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKonec.Location = new System.Drawing.Point(550, 263);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(75, 23);
            this.btnKonec.TabIndex = 1;
            this.btnKonec.Text = "Konec";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // FrmTestSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 291);
            this.Controls.Add(this.btnKonec);
            this.Controls.Add(this.gridTest);
            this.Icon = global::ManagerPruzkumnik.Properties.Resources.IconAdministrator;
            this.Name = "FrmTestSQL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test SQL";
            ((System.ComponentModel.ISupportInitialize)(this.gridTest)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridTest;
        private System.Windows.Forms.Button btnKonec;
    }
}
