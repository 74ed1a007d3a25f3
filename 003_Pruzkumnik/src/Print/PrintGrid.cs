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
        private int indexRadku;
        private Font font;
        private Font fontZahlavi;

        public PrintGrid(GridMMFilter gridMMFilter)
        {
            try
            {
                grid = gridMMFilter.Grid;
                font = grid.DefaultCellStyle.Font ?? grid.Font;
                fontZahlavi = new Font(font, FontStyle.Bold);

                printDocument = new PrintDocument();
                printDocument.DocumentName = Program.AppName;
                printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
                printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

                PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                printPreviewDialog.Document = printDocument;
                printPreviewDialog.ShowDialog();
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
            lstSloupce = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.Visible)
                    lstSloupce.Add(col);
            }
            lstSloupce.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            indexRadku = 0;
        }

        /// <summary>
        /// Jedna stránka - záhlaví sloupců a tolik řádků, kolik se vejde; zbytek jde na další stránku
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle okraje = e.MarginBounds;

            // šířky sloupců podle gridu, zmenšené na šířku stránky
            float sirkaCelkem = 0;
            foreach (DataGridViewColumn col in lstSloupce)
                sirkaCelkem += col.Width;
            float pomer = sirkaCelkem > okraje.Width ? okraje.Width / sirkaCelkem : 1;

            float vyskaRadku = font.GetHeight(e.Graphics) + 4;
            float y = okraje.Top;

            VytiskniRadek(e.Graphics, fontZahlavi, okraje.Left, y, pomer, delegate(DataGridViewColumn col) { return col.HeaderText; });
            y += vyskaRadku;
            e.Graphics.DrawLine(Pens.Black, okraje.Left, y - 2, okraje.Right, y - 2);

            while (indexRadku < grid.Rows.Count)
            {
                if (y + vyskaRadku > okraje.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }

                DataGridViewRow row = grid.Rows[indexRadku];
                indexRadku++;
                if (row.IsNewRow)
                    continue;

                VytiskniRadek(e.Graphics, font, okraje.Left, y, pomer, delegate(DataGridViewColumn col) { return Common.GetString(row.Cells[col.Index].FormattedValue); });
                y += vyskaRadku;
            }

            e.HasMorePages = false;
        }

        private void VytiskniRadek(Graphics graphics, Font fontRadku, float x, float y, float pomer, Func<DataGridViewColumn, string> text)
        {
            foreach (DataGridViewColumn col in lstSloupce)
            {
                float sirka = col.Width * pomer;
                RectangleF bunka = new RectangleF(x, y, sirka, fontRadku.GetHeight(graphics) + 2);
                graphics.DrawString(text(col), fontRadku, Brushes.Black, bunka);
                x += sirka;
            }
        }
    }
}
