using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using VectorDraw.Professional.vdObjects;

namespace ExtraMethods
{
    /// <summary>
    /// Helpers shared by the forms of the program.
    /// </summary>
    public static class ExtraMethods
    {
        /// <summary>
        /// Licence key of the DotNetBar SuperGrid for this build. The key is not in the sources and
        /// none is made here, so the result is null.
        /// </summary>
        public static string SetLicencekeySuperGrid()
        {
            return null;
        }
    }

    /// <summary>
    /// Export methods of the drawing.
    /// </summary>
    public static class Methods
    {
        /// <summary>Resolution of the drawing's picture on the PDF page, in dots per inch.</summary>
        private const int PDF_DPI = 150;

        /// <summary>Page margin, in millimetres.</summary>
        private const double PDF_MARGIN_MM = 10;

        /// <summary>
        /// Asks for a file name and writes the drawing of the document to it as a one-page A4
        /// landscape PDF, fitted inside the margins.
        /// </summary>
        /// <param name="document">Drawing to export.</param>
        public static void PDFExport(vdDocument document)
        {
            if (document == null)
            {
                return;
            }

            string fileName;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PDF (*.pdf)|*.pdf";
                dlg.DefaultExt = "pdf";
                dlg.AddExtension = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fileName = dlg.FileName;
            }

            PDFExport(document, fileName);
        }

        /// <summary>
        /// Writes the drawing of the document to fileName as a one-page A4 landscape PDF.
        /// </summary>
        public static void PDFExport(vdDocument document, string fileName)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                PdfPage page = pdf.AddPage();
                page.Width = XUnit.FromMillimeter(297);
                page.Height = XUnit.FromMillimeter(210);

                double margin = XUnit.FromMillimeter(PDF_MARGIN_MM).Point;
                double width = page.Width.Point - 2 * margin;
                double height = page.Height.Point - 2 * margin;
                int pixelWidth = (int)(width / 72.0 * PDF_DPI);
                int pixelHeight = (int)(height / 72.0 * PDF_DPI);

                using (Bitmap bmp = new Bitmap(pixelWidth, pixelHeight))
                using (MemoryStream stream = new MemoryStream())
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        document.Model.RenderToGraphics(g, null, pixelWidth, pixelHeight);
                    }
                    bmp.Save(stream, ImageFormat.Png);
                    stream.Position = 0;

                    using (XGraphics gfx = XGraphics.FromPdfPage(page))
                    using (XImage image = XImage.FromStream(stream))
                    {
                        gfx.DrawImage(image, margin, margin, width, height);
                    }
                }
                pdf.Save(fileName);
            }
        }
    }
}
