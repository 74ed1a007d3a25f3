using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CommonPruzkumnik;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace PelvaRen
{
	public partial class GridMMFilter : UserControl
	{
		private List<DataGridViewRow> lstSelectedRows = new List<DataGridViewRow>();
		/// <summary>
		/// Empty or blank turns off restoring the selection after a data reload.
		/// </summary>
		private string idGridName = "";

		public GridMMFilter()
		{
			InitializeComponent();
			this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		}

		public DataGridView Grid
		{
			get { return grid; }
			set { grid = value; }
		}

		///<summary>
		///název sloupce s identifikátorem řádku, podle kterého se obnovuje výběr v gridu
		///</summary>
		public string IdGridName
		{
			 get { return idGridName; }
			 set { idGridName = value; }
		}

		public object DataSource
		{
			get { return GetDataSource(); }
			set { SetDataSource(value); }
		}


		private void GridMMFilter_Load(object sender, EventArgs e)
		{
		}

		private object GetDataSource()
		{
			return Grid.DataSource;
		}
		/// <summary>
		/// Rebinds the main grid and keeps the filter row, column order, selected rows and scroll
		/// position. Any failure is swallowed and the default cursor is put back.
		/// </summary>
		private void SetDataSource(object value)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// Read before rebinding so the view can be restored afterwards. -1 means nothing
				// was displayed.
				int indexOfRow = Grid.FirstDisplayedScrollingRowIndex;
				int indexOfColumn = Grid.FirstDisplayedScrollingColumnIndex;

				//pokud existuje výběr v gridu ulozime jeho Id do seznamu
				List<int> lstIdofSelected = new List<int>();
				if (Grid != null)
				{
					if (Grid.SelectedRows != null)
					{
						if (Grid.SelectedRows.Count > 0)
						{
							if (idGridName.Trim().Length > 0)
							{
								foreach (DataGridViewRow row in Grid.SelectedRows)
								{
									try
									{
										int Id = Common.GetInt(row.Cells[idGridName].Value);
										// Only positive ids are kept. Cells that fail to convert,
										// or give zero, are skipped.
										if (Id > 0)
											lstIdofSelected.Add(Id);
									}
									catch { }
								}
							}
						}
					}
				}


				try
				{
					Grid.DataSource = value;
					// Header columns are matched to grid columns by count, position and name. Any
					// mismatch rebuilds the header, and the typed filter texts are lost.
					if (gridHeader.Columns.Count == 0)
					{
						SetGridHeader();
					}
					else
					{
						int i = 0;
						foreach (DataGridViewColumn col in gridHeader.Columns)
						{
							string nameHeader = col.Name;
							string nameGrid = gridHeader.Columns.Count == Grid.Columns.Count ? Grid.Columns[i].Name : "";
							if (nameHeader != nameGrid)
							{
								gridHeader.Rows.Clear();
								gridHeader.Columns.Clear();
								SetGridHeader();
								break;
							}
							i++;
						}


						// Reapplies the filter texts already typed in the header row to the new
						// data. The empty column name means the throwaway text box overrides no
						// cell.
						SetFilterSpeed(new TextBox(), "");
					}


					gridHeader.ClearSelection();

					Dictionary<string, int> dictDisplayIndex = new Dictionary<string, int>();
					// Only visible header columns pass their display order on to the main grid.
					foreach (DataGridViewColumn col in gridHeader.Columns)
					{
						if (col.Visible)
							dictDisplayIndex.Add(col.Name, col.DisplayIndex);
					}
					SetDisplayIndexGridColumn(dictDisplayIndex, grid);
				}
				catch (Exception ex)
				{
					// On failure the error is logged and the grid is left bound to an empty table.
					Vyjimka.Log(ex);
					Grid.DataSource = new DataTable();
				}

				// Clears the grid's own selection so that only the restored rows end up selected.
				if (Grid.Rows.Count > 0)
					Grid.ClearSelection();

				if (Grid.Rows.Count < 1)
					return;

				foreach (int Id in lstIdofSelected)
				{
					int indexRow = Common.FindIndexGridRowById(Grid, Common.GetString(Id), idGridName);
					if (indexRow < 0)
						continue;
					if (Grid.Rows.Count <= indexRow)
						indexRow = Grid.Rows.Count - 1;

					if (indexRow < 0)
						continue;

					Grid.Rows[indexRow].Selected = true;
				}

				// Done last, after rows are selected, and clamped to the new row and column
				// counts.
				SetFirstDisplaydScrollingIndex(indexOfRow, indexOfColumn);
			}
			catch (Exception ex)
			{ }
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// vytvoří hlavičku pro frozen grid, data se přenášejí z hlavního grid
		/// </summary>
		private void SetGridHeader()
		{
			int index = 0;
			foreach (DataGridViewColumn col in Grid.Columns)
			{
				DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
				colName.Name = col.Name;
				colName.HeaderText = col.HeaderText;
				gridHeader.Columns.Add(colName);
				gridHeader.Columns[index].Width = col.Width;
				index++;
			}

			if (gridHeader.Columns.Count > 0)
			{
				// This single row holds the filter texts, one cell per column.
				gridHeader.Rows.Add(1);
				// Fits the caption row and the one filter row plus a small margin. For example,
				// captions 23 high and rows 18 high give 45.
				int height = gridHeader.ColumnHeadersHeight + gridHeader.Rows[0].Height;
				gridHeader.Height = height + 4;
			}
		}
		/// <summary>
		/// přenese text hlavičky, viditelnost a zamrazení sloupců z hlavního gridu do hlavičky
		/// </summary>
		public void SetGridHeaderTextVisibleFrozen()
		{
			try
			{
				foreach (DataGridViewColumn col in Grid.Columns)
				{
					// Relies on header columns sharing the grid's column indexes. A mismatch
					// throws and is swallowed, and the remaining columns are left as they were.
					gridHeader.Columns[col.Index].HeaderText = col.HeaderText;
					gridHeader.Columns[col.Index].Visible = col.Visible;
					gridHeader.Columns[col.Index].Frozen = col.Frozen;
				}
			}
			catch { }
		}
		/// <summary>
		/// ten kdo je nastaven jako první se zrolluje na spravne mista
		/// </summary>
		/// <param name="FirstDisplayedScrollingRowIndex"></param>
		/// <param name="FirstDisplayedScrollingColumnIndex"></param>
		private void SetFirstDisplaydScrollingIndex(int FirstDisplayedScrollingRowIndex, int FirstDisplayedScrollingColumnIndex)
		{
			try
			{
				int grdRowCount = Grid.Rows.Count;
				int grdColumnCount = Grid.Columns.Count;

				// -1 leaves the position alone. A position past the end is clamped to the last
				// item, e.g. row 40 with 25 rows scrolls to row 24.
				if (FirstDisplayedScrollingRowIndex > -1)
				{//vertical movement
					if (FirstDisplayedScrollingRowIndex < grdRowCount)
						Grid.FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
					else
						Grid.FirstDisplayedScrollingRowIndex = grdRowCount - 1;
				}
				if (FirstDisplayedScrollingColumnIndex > -1)
				{//horizontal movement
					if (FirstDisplayedScrollingColumnIndex < grdColumnCount)
						Grid.FirstDisplayedScrollingColumnIndex = FirstDisplayedScrollingColumnIndex;
					else
						Grid.FirstDisplayedScrollingColumnIndex = grdColumnCount - 1;
				}
			}
			catch (Exception ex)
			{
				Vyjimka.Log(ex);
			}
		}
		private void BtnTest_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// nastavení pořadí sloupců podle předaných indexů zobrazení
		/// </summary>
		/// <param name="dictDisplayIndexes"></param>
		/// <param name="dataGridView"></param>
		private void SetDisplayIndexGridColumn(Dictionary<string, int> dictDisplayIndexes, DataGridView dataGridView)
		{
			// Applied lowest index first, so each column is placed before the later ones are
			// moved.
			Dictionary<string, int> dictNew = Common.OrderByValue(dictDisplayIndexes);

			int IndexColumn = 0;
			foreach (KeyValuePair<string, int> kvp in dictNew)
			{
				string columnName = kvp.Key;
				IndexColumn = kvp.Value;

				dataGridView.Columns[columnName].DisplayIndex = IndexColumn;
			}
		}
		private void gridBoth_KeyUp(object sender, KeyEventArgs e)
		{
			// Keys.Add (key value 107) is the numeric keypad plus key. Under Mono KeyValue also
			// carries the modifier bits, so the key code is compared.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Add)
				//[Ctrl]+[+] 
			{
				SetOptimalColumnWidth();
			}
		}
		public void SetOptimalColumnWidth()
		{
			try
			{
				// AllCells measures each visible column. The widths are queued in column order and
				// written back after auto sizing is off, so they stay as fixed widths.
				// grid_ColumnWidthChanged copies them to the header.
				Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				Queue<int> widthColumn = new Queue<int>();
				foreach (DataGridViewColumn column in Grid.Columns)
				{
					if (column.Visible)
						widthColumn.Enqueue(column.Width);
				}
				Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				foreach (DataGridViewColumn column in Grid.Columns)
				{
					if (column.Visible)
						column.Width = widthColumn.Dequeue();
				}
			}
			catch (Exception ex)
			{ Vyjimka.Log(ex); }
		}

		private void gridHeader_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Add an edit event handler.
			if (!gridHeader.EditingControl.Created)
			{
				gridHeader.EditingControl.TextChanged += new EventHandler(EditingControl_TextChanged);
			}

			e.CellStyle.BackColor = Color.White;
		}
		private void EditingControl_TextChanged(object sender, EventArgs e)
		{
			// The header cell's column index addresses the same column in the main grid, because
			// both are built in the same order.
			int index = gridHeader.CurrentCell.ColumnIndex;
			TextBox txtBx = (TextBox)sender;
			string columnNameActual = Grid.Columns[index].Name;
			SetFilterSpeed(txtBx, columnNameActual);
		}

		/// <summary>
		/// Příprava na rychle filtrování - složení výraz pro filtrování, který se předává do filtru datatableview
		/// </summary>
		/// <param name="txtBx"></param>
		/// <param name="columnNameActual"></param>
		private void SetFilterSpeed(TextBox txtBx, string columnNameActual)
		{
			string strFilter = "";
			foreach (DataGridViewColumn col in gridHeader.Columns)
			{
				string txt = Common.GetString(gridHeader[col.Index, 0].EditedFormattedValue);

				string columnName = col.Name;

				if (columnName == columnNameActual)
				{
					// For the column being edited, non-blank live text takes the place of the
					// cell's stored value.
					if (txtBx.Text.Trim().Length > 0)
						txt = txtBx.Text;
				}

				if (txt.Length > 0)
				{
					txt = CheckValue(txt);
					// Each non-empty cell adds a prefix match on its column converted to text.
					// Clauses are joined with AND, so every filter must match.
					strFilter += string.Format(
					"Convert([" + columnName + "], 'System.String') LIKE '{0}%'",
					txt);
					strFilter += " AND ";
				}
			}

			if (strFilter.Length > 0)
			{
				// Strips the trailing " AND ". The last clause always ends with a quote, so
				// trimming stops there: "... LIKE 'ab%' AND " becomes "... LIKE 'ab%'".
				char[] charsToTrim = { 'A', 'N', 'D', ' ' };
				strFilter = strFilter.TrimEnd(charsToTrim);
			}

			try
			{
				// Only a DataTable source is filtered, and an empty filter shows all rows. Other
				// source types throw, and the exception is ignored.
				DataTable dtAll = (DataTable)DataSource;
				dtAll.DefaultView.RowFilter = strFilter;
			}
			catch (Exception ex)
			{ }
		}

		/// <summary>
		/// Escapes the text for a LIKE pattern: a quote is doubled and a bracket or wildcard is put
		/// in brackets, e.g. "a'b*" becomes "a''b[*]". Other text is returned unchanged.
		/// </summary>
		public static string CheckValue(string value)
		{
			//chceme provést předzpracování textu, pokud je ve filtrovací podmínce nějaký vyhrazený znak, tak je nutné určité znaky nahradit do paměti jak to je v gridě a o filtr je poté lepší

			StringBuilder sb = new StringBuilder(value);
			string pattern = @"([\]\[\*\%])";
			Regex regex = new Regex(pattern);

			if (regex.IsMatch(value))
			{
				sb = new StringBuilder(regex.Replace(value, "[$1]"));
			}
			sb.Replace("'", "''");

			return sb.ToString();
		}

		private void grid_Scroll(object sender, ScrollEventArgs e)
		{
			// The header cannot scroll past its own content. When it stops short, the main grid is
			// pulled back so the columns stay aligned. Width, order and size handlers also call
			// this with null arguments.
			gridHeader.HorizontalScrollingOffset = Grid.HorizontalScrollingOffset;
			if (gridHeader.HorizontalScrollingOffset < Grid.HorizontalScrollingOffset)
			{
				Grid.HorizontalScrollingOffset = gridHeader.HorizontalScrollingOffset;
			}
		}

		private void grid_MouseClick(object sender, MouseEventArgs e)
		{
			gridHeader.ClearSelection();
		}
		private void gridHeader_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			ListSortDirection direction = ListSortDirection.Ascending;
			// A header with no sort order yet sorts ascending. The main grid is sorted on the
			// column with the same index.
			if (gridHeader.SortOrder == SortOrder.Ascending)
			{
				direction = ListSortDirection.Ascending;
			}
			else if (gridHeader.SortOrder == SortOrder.Descending)
			{
				direction = ListSortDirection.Descending;
			}

			Grid.Sort(Grid.Columns[e.ColumnIndex], direction);
		}
		private void gridHeader_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Matched by name, so a reorder in the header moves the same column in the main grid.
			Grid.Columns[e.Column.Name].DisplayIndex = e.Column.DisplayIndex;
			grid_Scroll(sender, null);
		}
		private void gridHeader_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			Grid.Columns[e.Column.Index].Width = e.Column.Width;
			grid_Scroll(sender, null);
		}
		private void gridHeader_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Home)//HOME key //acces first column of a 1D grid
				{
					// The key is suppressed so the header's current cell stays put, and the main
					// grid scrolls instead.
					e.SuppressKeyPress = true;
					if (grid.Rows.Count > 0)
					{
						grid.HorizontalScrollingOffset = 0;
					}
				}
				else if (e.KeyCode == Keys.End)//END key //acces last column of a 1D grid
				{
					e.SuppressKeyPress = true;
					if (grid.Rows.Count > 0)
					{
						int countColumn = grid.Columns.GetColumnCount(DataGridViewElementStates.Visible);
						// Uses 100 pixels per column, e.g. 800 for 8 columns.
						grid.HorizontalScrollingOffset = gridHeader.Columns.Count * 100;
					}
				}
			}
			catch { }
		}

		private void gridHeader_SizeChanged(object sender, EventArgs e)
		{
			grid_Scroll(sender, null);
		}

		private void gridHeader_Scroll(object sender, ScrollEventArgs e)
		{
			// grid_Scroll is detached while the header is forced back to the main grid's offset,
			// so header scrolling never moves the main grid.
			grid.Scroll -= new ScrollEventHandler(grid_Scroll);

			if (gridHeader.HorizontalScrollingOffset != Grid.HorizontalScrollingOffset)
			{
				gridHeader.HorizontalScrollingOffset = Grid.HorizontalScrollingOffset;
			}
			grid.Scroll += new ScrollEventHandler(grid_Scroll);

		}

		private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Only a real difference is copied, which keeps the two width handlers from calling
			// each other back.
			if (gridHeader.Columns[e.Column.Index].Width != e.Column.Width)
			{
				gridHeader.Columns[e.Column.Index].Width = e.Column.Width;
				grid_Scroll(sender, null);
			}
		}
	}
}
