namespace PelvaRen
{
    partial class GridMMFilter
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
			this.grid = new System.Windows.Forms.DataGridView();
			this.BtnTest = new System.Windows.Forms.Button();
			this.gridHeader = new System.Windows.Forms.DataGridView();
			this.tableLayoutPanelGrid = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridHeader)).BeginInit();
			this.tableLayoutPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToOrderColumns = true;
			this.grid.AllowUserToResizeColumns = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.ColumnHeadersVisible = false;
			this.grid.Location = new System.Drawing.Point(0, 56);
			this.grid.Margin = new System.Windows.Forms.Padding(0);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowTemplate.Height = 20;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(221, 58);
			this.grid.TabIndex = 0;
			this.grid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grid_Scroll);
			this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
			this.grid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grid_ColumnWidthChanged);
			this.grid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridBoth_KeyUp);
			// 
			// BtnTest
			// 
			this.BtnTest.Location = new System.Drawing.Point(16, 18);
			this.BtnTest.Name = "BtnTest";
			this.BtnTest.Size = new System.Drawing.Size(70, 26);
			this.BtnTest.TabIndex = 1;
			this.BtnTest.Text = "Test";
			this.BtnTest.UseVisualStyleBackColor = true;
			this.BtnTest.Visible = false;
			this.BtnTest.Click += new System.EventHandler(this.BtnTest_Click);
			// 
			// gridHeader
			// 
			this.gridHeader.AllowUserToAddRows = false;
			this.gridHeader.AllowUserToDeleteRows = false;
			this.gridHeader.AllowUserToOrderColumns = true;
			this.gridHeader.AllowUserToResizeRows = false;
			this.gridHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridHeader.Location = new System.Drawing.Point(0, 0);
			this.gridHeader.Margin = new System.Windows.Forms.Padding(0);
			this.gridHeader.MultiSelect = false;
			this.gridHeader.Name = "gridHeader";
			this.gridHeader.RowTemplate.Height = 18;
			this.gridHeader.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.gridHeader.Size = new System.Drawing.Size(221, 56);
			this.gridHeader.TabIndex = 2;
			this.gridHeader.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gridHeader_Scroll);
			this.gridHeader.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridHeader_ColumnHeaderMouseClick);
			this.gridHeader.SizeChanged += new System.EventHandler(this.gridHeader_SizeChanged);
			this.gridHeader.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridHeader_ColumnDisplayIndexChanged);
			this.gridHeader.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridHeader_EditingControlShowing);
			this.gridHeader.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridHeader_KeyDown);
			this.gridHeader.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gridHeader_ColumnWidthChanged);
			this.gridHeader.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridBoth_KeyUp);
			// 
			// tableLayoutPanelGrid
			// 
			this.tableLayoutPanelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelGrid.ColumnCount = 1;
			this.tableLayoutPanelGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelGrid.Controls.Add(this.gridHeader, 0, 0);
			this.tableLayoutPanelGrid.Controls.Add(this.grid, 0, 1);
			this.tableLayoutPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelGrid.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelGrid.Name = "tableLayoutPanelGrid";
			this.tableLayoutPanelGrid.RowCount = 2;
			this.tableLayoutPanelGrid.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelGrid.Size = new System.Drawing.Size(221, 114);
			this.tableLayoutPanelGrid.TabIndex = 3;
			// 
			// GridMMFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanelGrid);
			this.Controls.Add(this.BtnTest);
			this.Name = "GridMMFilter";
			this.Size = new System.Drawing.Size(221, 114);
			this.Load += new System.EventHandler(this.GridMMFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridHeader)).EndInit();
			this.tableLayoutPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Button BtnTest;
        private System.Windows.Forms.DataGridView gridHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGrid;
    }
}
