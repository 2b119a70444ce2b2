// Stands in for Spire.Pdf.PdfDocument and Spire.Pdf.Graphics.PdfImageType (Spire.PDF), with the
// members the business layer calls: load a PDF file and render one page to an image.
using System;
using System.Drawing;
using System.IO;
using ImageMagick;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        private string fileName;

        public void LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("PDF file not found", fileName);
            }

            this.fileName = fileName;
        }

        /// <summary>
        /// Renders the page (0-based) at 300 DPI.
        /// </summary>
        public Image SaveAsImage(int pageIndex, Graphics.PdfImageType type)
        {
            if (fileName == null)
            {
                throw new InvalidOperationException("No PDF loaded");
            }

            var settings = new MagickReadSettings { Density = new Density(300), FrameIndex = (uint)pageIndex, FrameCount = 1 };
            using (var image = new MagickImage(fileName, settings))
            {
                return Image.FromStream(new MemoryStream(image.ToByteArray(MagickFormat.Png)));
            }
        }

        public void Dispose()
        {
            fileName = null;
        }
    }
}

namespace Spire.Pdf.Graphics
{
    public enum PdfImageType
    {
        Bitmap
    }
}
