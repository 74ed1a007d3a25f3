namespace ManagerPruzkumnik.Prava
{
    partial class UCPrava
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridPrava = new System.Windows.Forms.DataGridView();
            this.btnUlozit = new System.Windows.Forms.Button();
            this.btnAktualizovat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrava)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPrava
            // 
            this.gridPrava.AllowUserToAddRows = false;
            this.gridPrava.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPrava.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPrava.Location = new System.Drawing.Point(0, 0);
            this.gridPrava.Margin = new System.Windows.Forms.Padding(0);
            this.gridPrava.Name = "gridPrava";
            this.gridPrava.RowHeadersVisible = false;
            this.gridPrava.Size = new System.Drawing.Size(448, 345);
            this.gridPrava.TabIndex = 7;
            // 
            // btnUlozit
            // 
            this.btnUlozit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUlozit.Location = new System.Drawing.Point(370, 348);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(75, 23);
            this.btnUlozit.TabIndex = 8;
            this.btnUlozit.Text = "Uložit";
            this.btnUlozit.UseVisualStyleBackColor = true;
            this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // btnAktualizovat
            // 
            this.btnAktualizovat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAktualizovat.Location = new System.Drawing.Point(289, 348);
            this.btnAktualizovat.Name = "btnAktualizovat";
            this.btnAktualizovat.Size = new System.Drawing.Size(75, 23);
            this.btnAktualizovat.TabIndex = 9;
            this.btnAktualizovat.Text = "Aktualizovat";
            this.btnAktualizovat.UseVisualStyleBackColor = true;
            this.btnAktualizovat.Click += new System.EventHandler(this.btnAktualizovat_Click);
            // 
            // UCPrava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAktualizovat);
            this.Controls.Add(this.btnUlozit);
            this.Controls.Add(this.gridPrava);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCPrava";
            this.Size = new System.Drawing.Size(448, 374);
            ((System.ComponentModel.ISupportInitialize)(this.gridPrava)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridPrava;
        private System.Windows.Forms.Button btnUlozit;
        private System.Windows.Forms.Button btnAktualizovat;
    }
}
