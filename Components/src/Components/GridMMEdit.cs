/*
 * Wraps a read-only DataGridView and a toolbar in one user control, with the DataSource setter
 * rebinding the grid while keeping the current selection and scroll position. When a DataTable is
 * bound, a blank row is inserted at index 0 and frozen at the top. The RowEnter and RowLeave
 * handlers switch the selection mode when focus enters or leaves that row, and paint the selected
 * data rows so they still look selected. Selection is remembered by the values in the column named
 * by IdGridName, so that name must be set before DataSource for rows to be reselected. Exceptions
 * are logged through Vyjimka.Log, and the cursor is reset in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonPruzkumnik;
using Components.Properties;

namespace Components
{
    public class GridMMEdit : UserControl
    {
        /// <summary>
        /// An exception while building the child controls is logged rather than thrown, and the
        /// finally block restores the default cursor either way.
        /// </summary>
        public GridMMEdit()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                InitializeComponent();
                // Anchoring on all sides makes the control stretch with its parent.
                this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; 
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// SetDataSource, the scroll restore and both row handlers all work on whatever grid this
        /// returns. Assigning a new grid leaves the handlers that InitializeComponent attached on
        /// the old one; SetDataSource attaches them to the current grid in its finally block.
        /// </summary>
        public DataGridView Grid
        {
            get { return grid; }
            set { grid = value; }
        }
        /// <summary>
        /// Name of the grid column that holds each row's integer id. SetDataSource reads it to
        /// remember and reselect rows, and an empty value turns that off.
        /// </summary>
        public string IdGridName
        {
            get { return idGridName; }
            set { idGridName = value; }
        }
        /// <summary>
        /// Reading returns the grid's live source, which for a DataTable includes the blank row
        /// inserted at index 0; assigning goes through SetDataSource.
        /// </summary>
        public object DataSource
        {
            get { return GetDataSource(); }
            set { SetDataSource(value); }
        }
        #region pomocne prvky
        /// <summary>
        /// Disposed by Dispose when it has been set.
        /// </summary>
        private IContainer components = null;
        List<DataGridViewRow> lstSelectedRows = new List<DataGridViewRow>(); 
        #endregion
        #region atributy
        private string idGridName = "";
        private string sqlDotaz = ""; 
        #endregion

        /// <summary>
        /// Load handler attached in InitializeComponent; a failure here is logged and the cursor
        /// reset.
        /// </summary>
        private void GridMMEdit_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid is refreshed on load only when a query text is set; an empty or
                // whitespace-only text skips it.
                if (sqlDotaz.Trim().Length > 0) AktualizujGrid();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads Grid directly, so the result is whatever the grid is bound to now, not a copy kept
        /// by this control.
        /// </summary>
        private object GetDataSource()
        {
            return Grid.DataSource;
        }

        /// <summary>
        /// Rebinds the grid in stages: save the scroll position and the ids of selected rows,
        /// insert and freeze the blank top row, bind, reselect rows by id, then restore the scroll
        /// position. Example: if ids 7 and 12 are selected before a refresh, both are looked up in
        /// the new rows and selected again when found.
        /// </summary>
        private void SetDataSource(object value)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The row handlers are detached while the source is replaced so that rebinding
                // does not fire RowEnter/RowLeave and restyle rows; the finally block attaches
                // them again on every path, including the early returns.
                Grid.RowEnter -= new DataGridViewCellEventHandler(grid_RowEnter);
                Grid.RowLeave -= new DataGridViewCellEventHandler(grid_RowLeave);
                // A null value clears the binding without saving or restoring any selection or
                // scroll state.
                if (value == null)
                {
                    Grid.DataSource = null;
                    return;
                }
                //ulozit informace 
                int firstIndexRow = Grid.FirstDisplayedScrollingRowIndex;
                int firstIndexColumn = Grid.FirstDisplayedScrollingColumnIndex;
                // Ids of the rows selected before the rebind, in the order SelectedRows yields
                // them.
                List<int> ids = new List<int>();
                // Ids are read only when IdGridName is set; rows whose id cell is missing,
                // unreadable or not above zero are skipped and cannot be reselected.
                if (Grid != null && Grid.SelectedRows != null && Grid.SelectedRows.Count > 0 && IdGridName.Trim().Length > 0)
                {
                    foreach (DataGridViewRow r in Grid.SelectedRows)
                    {
                        try
                        {
                            // Each row is read in its own try, so one bad cell does not stop the
                            // rows after it.
                            int id = Common.GetInt(r.Cells[idGridName].Value);
                            if (id > 0) ids.Add(id);
                        }
                        catch { }
                    }
                }

                try
                {
                    // The blank row is inserted into the caller's DataTable itself, at index 0, and
                    // not again when the grid already shows that table.
                    if (value.GetType() == typeof(DataTable) && value != Grid.DataSource)
                    {
                        var dt = (DataTable)value;
                        var newRow = dt.NewRow();
                        dt.Rows.InsertAt(newRow, 0);

                    }
                    Grid.DataSource = value;
                    if (Grid.Rows.Count > 0)
                    {
                        // Row 0 is the blank top row; freezing it keeps it visible while
                        // scrolling, and the divider plus the extra 4 pixels set it apart from the
                        // data rows.
                        Grid.Rows[0].Frozen = true;
                        Grid.Rows[0].DividerHeight = 4;
                        // With RowTemplate.Height set to 15 in InitializeComponent, the blank row
                        // ends up 19 pixels tall.
                        Grid.Rows[0].Height = Grid.RowTemplate.Height + 4;
                    }
                }
                catch (Exception ex)
                {
                    // If binding fails, the error is logged and an empty table is bound so the
                    // grid never keeps a half-applied source.
                    Vyjimka.Log(ex);
                    Grid.DataSource = new DataTable();
                }

                // With one row or none there is only the blank top row, so nothing is selected and
                // the scroll position is not restored.
                if (Grid.Rows.Count > 1)
                {
                    // Clearing first drops whatever selection the rebind left, so only the rows
                    // chosen below end up selected.
                    Grid.ClearSelection();
                    // With no remembered ids, the first data row (index 1, below the blank row) is
                    // selected by default.
                    if (ids.Count == 0) Grid.Rows[1].Selected = true;
                }
                else
                    return;
                foreach (int id in ids)
                {
                    // The current cell is deselected on each pass so only rows matching remembered
                    // ids stay highlighted.
                    if (Grid.CurrentRow != null) Grid.CurrentRow.Cells[0].Selected = false;
                    // A negative index from FindIndexGridRowById is treated as not found, and that
                    // id is skipped.
                    int findIndexRowById = Common.FindIndexGridRowById(Grid, Common.GetString(id), IdGridName);
                    if (findIndexRowById < 0) continue;
                    // An index past the end is clamped to the last row.
                    if (!(Grid.Rows.Count > findIndexRowById)) findIndexRowById = Grid.Rows.Count - 1;
                    if (findIndexRowById >= 0) Grid.Rows[findIndexRowById].Selected = true;

                }
                // Runs only after the rows are reselected. The saved indexes come from before the
                // rebind, so they can exceed the new counts and are clamped inside the method.
                SetFirstDisplaydScrollingIndex(firstIndexRow, firstIndexColumn);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                // Reattaching here covers the null return, the early return for one row or none,
                // and any logged exception alike.
                Grid.RowEnter += new DataGridViewCellEventHandler(grid_RowEnter);
                Grid.RowLeave += new DataGridViewCellEventHandler(grid_RowLeave);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores a saved scroll position; -1 means none was saved and that axis is left alone,
        /// and an index beyond the new row or column count is clamped to the last one. Example:
        /// saved row 50 with 20 rows scrolls to row 19.
        /// </summary>
        private void SetFirstDisplaydScrollingIndex(int FirstDisplayedScrollingRowIndex, int FirstDisplayedScrollingColumnIndex)
        {
            try
            {

                // SetDataSource calls this only when at least two rows exist, so rc - 1 is at
                // least 1 there.
                int rc = Grid.Rows.Count;
                int cc = Grid.Columns.Count;
                if (FirstDisplayedScrollingRowIndex > -1)
                {
                    if (FirstDisplayedScrollingRowIndex < rc)
                    {
                        Grid.FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
                    }
                    else
                    {
                        Grid.FirstDisplayedScrollingRowIndex = rc - 1;
                    }
                }
                // Example: a saved column 3 with only 2 columns scrolls to column 1.
                if (FirstDisplayedScrollingColumnIndex > -1)
                {
                    if (FirstDisplayedScrollingColumnIndex < cc)
                    {
                        Grid.FirstDisplayedScrollingColumnIndex = FirstDisplayedScrollingColumnIndex;
                    }
                    else
                    {
                        Grid.FirstDisplayedScrollingColumnIndex = cc - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        private void toolStripBtnTest_Click(object sender, EventArgs e)
        {
        }

        public void SaveLenghtColumn(string appName, string gridName)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
            }
        }


        public void LoadAndSetLenghtColumn(string appName, string gridName)
        {
            try
            {

            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
            }
        }
        private void CheckCountColumnsInRegistry(string appNameWithGridName)
        {
            try
            {  }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }
        private void toolStripBtnNovy_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void toolStripBtnUpravit_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void toolStripBtnSmazat_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refresh button: calls AktualizujGrid, logging any exception and resetting the cursor
        /// afterwards.
        /// </summary>
        private void toolStripBtnAktualizovat_Click(object sender, EventArgs e)
        {
            try
            {
                AktualizujGrid();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        private void AktualizujGrid()
        {
        }

        /// <summary>
        /// Entering the blank top row switches to single-cell selection so one of its cells can be
        /// selected on its own instead of the whole row.
        /// </summary>
        private void grid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row 0 is the blank row that SetDataSource inserts for DataTable sources.
            if (e.RowIndex == 0)
            {
                Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                // The indexer takes the column first, then the row, so only the entered cell of
                // the blank row becomes selected.
                Grid[e.ColumnIndex, e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Leaving the blank row restores full-row selection and copies each row's own selection
        /// colours into its normal colours where the row currently shows the inherited selection
        /// colours.
        /// </summary>
        private void grid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                // Leaving row 0 returns to whole-row selection for the data rows.
                Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    // Only rows painted by the data-row branch below match this test, because that
                    // branch copies the inherited selection colours into the row's normal colours.
                    if (row.DefaultCellStyle.BackColor == row.InheritedStyle.SelectionBackColor &&
                        row.DefaultCellStyle.ForeColor == row.InheritedStyle.SelectionForeColor)
                    {
                        row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor;
                        row.DefaultCellStyle.ForeColor = row.DefaultCellStyle.SelectionForeColor;
                    }
                }
            }
            else if (e.RowIndex > 0)
            {
                // Leaving a data row paints the selected rows in the selection colours so they
                // still look selected once focus moves to the blank row.
                List<int> ids = new List<int>();
                // Each selected row's normal colours are overwritten with its inherited selection
                // colours. They stay that way until the blank row is left again and the branch
                // above recolours matching rows.
                if (Grid.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow item in Grid.SelectedRows)
                    {
                        item.DefaultCellStyle.BackColor = item.InheritedStyle.SelectionBackColor;
                        item.DefaultCellStyle.ForeColor = item.InheritedStyle.SelectionForeColor;
                        ids.Add(item.Index);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a lazy query; rows are filtered only when the result is enumerated, so it
        /// reflects the grid's rows at that moment.
        /// </summary>
        private object GetRowsWithHiglightColor()
        {
            var result =
                from DataGridViewRow r in Grid.Rows
                where r.DefaultCellStyle.SelectionBackColor.Equals(Color.FromKnownColor(KnownColor.Highlight))
                select r;
                    

            return result;
        }

        /// <summary>
        /// Disposes components on an explicit dispose, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private DataGridView grid;
        private ToolStrip toolStripHlavniLista;
        private ToolStripButton toolStripBtnNovy;
        private ToolStripButton toolStripBtnUpravit;
        private ToolStripButton toolStripBtnSmazat;
        private ToolStripButton toolStripBtnAktualizovat;
        private ToolStripButton toolStripBtnTest;

        /// <summary>
        /// Builds the toolbar and the grid. The grid is read-only with whole-row selection, has no
        /// row headers or user-added rows, and uses 15-pixel rows; its RowEnter and RowLeave
        /// handlers are attached here. BeginInit and SuspendLayout are paired with EndInit and
        /// ResumeLayout at the end, so all settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridMMEdit));
            this.grid = new DataGridView();
            this.toolStripHlavniLista = new ToolStrip();
            this.toolStripBtnNovy = new ToolStripButton();
            this.toolStripBtnUpravit = new ToolStripButton();
            this.toolStripBtnSmazat = new ToolStripButton();
            this.toolStripBtnAktualizovat = new ToolStripButton();
            this.toolStripBtnTest = new ToolStripButton();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.toolStripHlavniLista.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = defaultStyle;
            this.grid.Location = new Point(3, 25);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 15;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(165, 88);
            this.grid.TabIndex = 7;
            this.grid.RowEnter += new DataGridViewCellEventHandler(this.grid_RowEnter);
            this.grid.RowLeave += new DataGridViewCellEventHandler(this.grid_RowLeave);
            // 
            // toolStripHlavniLista
            // 
            this.toolStripHlavniLista.Items.AddRange(new ToolStripItem[] {
            this.toolStripBtnNovy,
            this.toolStripBtnUpravit,
            this.toolStripBtnSmazat,
            this.toolStripBtnAktualizovat,
            this.toolStripBtnTest});
            this.toolStripHlavniLista.Location = new Point(0, 0);
            this.toolStripHlavniLista.Name = "toolStripHlavniLista";
            this.toolStripHlavniLista.Size = new Size(171, 25);
            this.toolStripHlavniLista.TabIndex = 9;
            this.toolStripHlavniLista.Text = "toolStrip1";
            // 
            // toolStripBtnNovy
            // 
            this.toolStripBtnNovy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnNovy.Image = Resources.Add;
            this.toolStripBtnNovy.ImageTransparentColor = Color.Transparent;
            this.toolStripBtnNovy.Name = "toolStripBtnNovy";
            this.toolStripBtnNovy.Size = new Size(23, 22);
            this.toolStripBtnNovy.ToolTipText = "Nový záznam";
            this.toolStripBtnNovy.Click += new EventHandler(this.toolStripBtnNovy_Click);
            // 
            // toolStripBtnUpravit
            // 
            this.toolStripBtnUpravit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnUpravit.Image = Resources.Edit;
            this.toolStripBtnUpravit.ImageTransparentColor = Color.Transparent;
            this.toolStripBtnUpravit.Name = "toolStripBtnUpravit";
            this.toolStripBtnUpravit.Size = new Size(23, 22);
            this.toolStripBtnUpravit.Text = "toolStripButton2";
            this.toolStripBtnUpravit.ToolTipText = "Upravit záznam";
            this.toolStripBtnUpravit.Click += new EventHandler(this.toolStripBtnUpravit_Click);
            // 
            // toolStripBtnSmazat
            // 
            this.toolStripBtnSmazat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSmazat.Image = Resources.Delete;
            this.toolStripBtnSmazat.ImageTransparentColor = Color.Transparent;
            this.toolStripBtnSmazat.Name = "toolStripBtnSmazat";
            this.toolStripBtnSmazat.Size = new Size(23, 22);
            this.toolStripBtnSmazat.Text = "toolStripButton3";
            this.toolStripBtnSmazat.ToolTipText = "Smazat záznam";
            this.toolStripBtnSmazat.Click += new EventHandler(this.toolStripBtnSmazat_Click);
            // 
            // toolStripBtnAktualizovat
            // 
            this.toolStripBtnAktualizovat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnAktualizovat.Image = Resources.Refresh;
            this.toolStripBtnAktualizovat.ImageTransparentColor = Color.Transparent;
            this.toolStripBtnAktualizovat.Name = "toolStripBtnAktualizovat";
            this.toolStripBtnAktualizovat.Size = new Size(23, 22);
            this.toolStripBtnAktualizovat.Text = "toolStripButton1";
            this.toolStripBtnAktualizovat.ToolTipText = "Aktualizovat";
            this.toolStripBtnAktualizovat.Click += new EventHandler(this.toolStripBtnAktualizovat_Click);
            // 
            // toolStripBtnTest
            // 
            this.toolStripBtnTest.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripBtnTest.Image = ((Image)(resources.GetObject("toolStripBtnTest.Image")));
            this.toolStripBtnTest.ImageTransparentColor = Color.Magenta;
            this.toolStripBtnTest.Name = "toolStripBtnTest";
            this.toolStripBtnTest.Size = new Size(32, 22);
            this.toolStripBtnTest.Text = "Test";
            this.toolStripBtnTest.Click += new EventHandler(this.toolStripBtnTest_Click);
            // 
            // GridMMEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.toolStripHlavniLista);
            this.Controls.Add(this.grid);
            this.Name = "GridMMEdit";
            this.Size = new Size(171, 117);
            this.Load += new EventHandler(this.GridMMEdit_Load);
            ((ISupportInitialize)(this.grid)).EndInit();
            this.toolStripHlavniLista.ResumeLayout(false);
            this.toolStripHlavniLista.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
