/*
 * Drives printing of a GridMMFilter through PrintGrid's preview dialog and checks the pages it
 * renders. Print builds a three-column table with one column hidden and hosts the grid. When the
 * dialog appears, Print gives its document a PreviewPrintController, so printing draws pages into
 * images that the test can read back. DarkPixels scores a page by sampling every second pixel in
 * each direction. Three rows must fit on one inked page, and 150 rows must spill onto more pages
 * with ink on the last.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PelvaRen;
using Pruzkumnik.Print;
using Xunit;

namespace Tests
{
    public class PrintGridTests
    {
        private static PreviewPageInfo[] Print(int rows)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("idZbozi", typeof(int));
            dt.Columns.Add("nazev", typeof(string));
            dt.Columns.Add("skryty", typeof(string));
            for (int i = 1; i <= rows; i++) dt.Rows.Add(i, "Zboží " + i, "x");
            GridMMFilter grid = new GridMMFilter();
            Form form = Ui.Host(grid);
            grid.DataSource = dt;
            // The column is hidden after binding, once the grid's columns come from the table.
            grid.Grid.Columns["skryty"].Visible = false;
            PreviewPageInfo[] pages = null;
            Ui.WithDialogs(() => new PrintGrid(grid), delegate(Form dialog)
            {
                PrintDocument document = ((PrintPreviewDialog)dialog).Document;
                PreviewPrintController controller = new PreviewPrintController();
                document.PrintController = controller;
                document.Print();
                // One entry per printed page; pages is returned after the dialog and host form
                // have closed.
                pages = controller.GetPreviewPageInfo();
                dialog.Close();
            });
            form.Close();
            return pages;
        }

        private static int DarkPixels(Image page)
        {
            Bitmap bitmap = new Bitmap(page);
            int dark = 0;
            for (int x = 0; x < bitmap.Width; x += 2)
                for (int y = 0; y < bitmap.Height; y += 2)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5) dark++;
            return dark;
        }

        [Fact]
        public void PrintsTheGridThroughThePreviewOnAsManyPagesAsItNeeds()
        {
            PreviewPageInfo[] shortTable = Print(3);
            Assert.Single(shortTable);
            Assert.True(DarkPixels(shortTable[0].Image) > 100);

            PreviewPageInfo[] longTable = Print(150);
            Assert.True(longTable.Length > 1);
            Assert.True(DarkPixels(longTable[longTable.Length - 1].Image) > 0);
        }
    }
}
