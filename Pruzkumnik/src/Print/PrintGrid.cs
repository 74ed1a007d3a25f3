/*
 * Prints the rows of the grid inside a GridMMFilter through a modal print preview, so all
 * rendering happens before the constructor returns. BeginPrint snapshots the visible columns in
 * display order and resets the row cursor. Each PrintPage call draws the column headers and as
 * many rows as fit, then leaves indexRadku at the first unprinted row so the next page continues
 * from there. VytiskniRadek draws one line of cells scaled to the page width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CommonPruzkumnik;
using PelvaRen;

namespace Pruzkumnik.Print
{
    /// <summary>
    /// Tisk gridu - viditelné sloupce, jejich záhlaví a řádky, přes náhled tisku
    /// </summary>
    public class PrintGrid
    {
        private DataGridView grid;
        private PrintDocument printDocument;
        private List<DataGridViewColumn> lstSloupce;
        /// <summary>
        /// Holds the next grid row to print; successive PrintPage calls share it, and BeginPrint
        /// resets it.
        /// </summary>
        private int indexRadku;
        private Font font;
        private Font fontZahlavi;

        public PrintGrid(GridMMFilter gridMMFilter)
        {
            try
            {
                grid = gridMMFilter.Grid;
                font = grid.DefaultCellStyle.Font;
                // DefaultCellStyle.Font can be null, in which case the grid's own font is used.
                if (font == null)
                    font = grid.Font;
                fontZahlavi = new Font(font, FontStyle.Bold);

                printDocument = new PrintDocument();
                printDocument.DocumentName = Program.AppName;
                printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
                printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

                PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                printPreviewDialog.Document = printDocument;
                printPreviewDialog.ShowDialog();
                printPreviewDialog.Dispose();
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Na začátku tisku se vezmou viditelné sloupce v pořadí zobrazení a tiskne se od prvního řádku
        /// </summary>
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                lstSloupce = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    if (col.Visible)
                        lstSloupce.Add(col);
                }
                lstSloupce.Sort(PorovnejPoradiSloupcu);
                // Resetting here makes each new rendering, such as printing after the preview,
                // start again from the first row.
                indexRadku = 0;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Jedna stránka - záhlaví sloupců a tolik řádků, kolik se vejde; zbytek jde na další stránku
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                Rectangle okraje = e.MarginBounds;

                // šířky sloupců podle gridu, zmenšené na šířku stránky
                float sirkaCelkem = 0;
                foreach (DataGridViewColumn col in lstSloupce)
                    sirkaCelkem += col.Width;
                // Columns are only shrunk, never widened: a total width of 1000 on a 650-wide
                // margin gives a ratio of 0.65, while a total of 500 keeps the ratio at 1.
                float pomer = sirkaCelkem > okraje.Width ? okraje.Width / sirkaCelkem : 1;

                float vyskaRadku = font.GetHeight(e.Graphics) + 4;
                float y = okraje.Top;

                VytiskniRadek(e.Graphics, null, okraje.Left, y, pomer);
                y += vyskaRadku;
                e.Graphics.DrawLine(Pens.Black, okraje.Left, y - 2, okraje.Right, y - 2);

                while (indexRadku < grid.Rows.Count)
                {
                    // The fit is checked before the row is taken, so a row that does not fit stays
                    // for the next page. Example: with margins from 100 to 1000 and a row height
                    // of 20, the header sits at 100 and rows at 120 through 980, which is 44 rows
                    // per page.
                    if (y + vyskaRadku > okraje.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }

                    DataGridViewRow row = grid.Rows[indexRadku];
                    indexRadku++;
                    // The index has already advanced, so the placeholder new row is skipped
                    // without being drawn.
                    if (row.IsNewRow)
                        continue;

                    VytiskniRadek(e.Graphics, row, okraje.Left, y, pomer);
                    y += vyskaRadku;
                }

                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
            }
        }

        /// <summary>
        /// Sloupce se tisknou v pořadí, v jakém je grid zobrazuje
        /// </summary>
        private static int PorovnejPoradiSloupcu(DataGridViewColumn a, DataGridViewColumn b)
        {
            return a.DisplayIndex.CompareTo(b.DisplayIndex);
        }

        /// <summary>
        /// Vytiskne jeden řádek; bez řádku gridu (null) vytiskne záhlaví sloupců
        /// </summary>
        private void VytiskniRadek(Graphics graphics, DataGridViewRow row, float x, float y, float pomer)
        {
            Font fontRadku = row == null ? fontZahlavi : font;
            foreach (DataGridViewColumn col in lstSloupce)
            {
                // Cells are read by the column's own Index while their position follows the sorted
                // list. FormattedValue gives the text as the grid displays it.
                string text = row == null ? col.HeaderText : Common.GetString(row.Cells[col.Index].FormattedValue);
                float sirka = col.Width * pomer;
                RectangleF bunka = new RectangleF(x, y, sirka, fontRadku.GetHeight(graphics) + 2);
                // Text longer than the cell wraps inside the rectangle, and whatever goes past its
                // height is clipped.
                graphics.DrawString(text, fontRadku, Brushes.Black, bunka);
                x += sirka;
            }
        }
    }
}
