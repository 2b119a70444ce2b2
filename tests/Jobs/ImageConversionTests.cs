/*
 * Tests ImageTools.CheckForRequiredConversion on a generated two-tone PNG: black-and-white
 * thresholding, CCITT Group 4 TIFF, LZW TIFF, PNG to PDF and back to TIFF, and unreadable input.
 * Each test writes a GUID-named file in the temp folder and converts it through the Convert
 * wrapper. It then reopens the result with MagickImage to check format, compression, depth, size
 * and sample pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;
using ImageMagick;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>ImageTools.CheckForRequiredConversion's Magick.NET conversions (black and white, CCITT Group 4, LZW TIFF, PDF page to image).</summary>
	[Collection("Database")]
	public class ImageConversionTests
	{
		public ImageConversionTests(DatabaseFixture database)
		{
		}

		/// <summary>A 60x40 PNG: the left half light grey (78% intensity), the right half dark grey (39%).</summary>
		private static string NewGreyPng()
		{
			string path = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".png");
			// The temp folder may not exist yet, and the save below needs it.
			Directory.CreateDirectory(Consts.BaseTEMPFolderPath);
			using (var bmp = new Bitmap(60, 40))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.FromArgb(200, 200, 200));
					// Grey 100 covers x 30 to 59 on every row, leaving x 0 to 29 at grey 200.
					g.FillRectangle(new SolidBrush(Color.FromArgb(100, 100, 100)), 30, 0, 30, 40);
				}
				bmp.Save(path, ImageFormat.Png);
			}
			return path;
		}

		private static FileLocationDto Convert(string path, ImageExportType type)
		{
			return ImageTools.CheckForRequiredConversion(new FileLocationDto(path), type);
		}

		[Fact]
		public void BlackWhite_KeepsTheFormatAndThresholdsAtSixtyPercentToOneBit()
		{
			// Grey 200 is 78% and grey 100 is 39% of 255. A 60% threshold (153) turns the left
			// half white (255) and the right half black (0) at 1-bit depth.
			FileLocationDto result = Convert(NewGreyPng(), ImageExportType.BlackWhite);

			Assert.Equal(".png", Path.GetExtension(result.FullPath));
			using (var image = new MagickImage(result.FullPath))
			{
				Assert.Equal(MagickFormat.Png, image.Format);
				Assert.Equal(1u, image.Depth);
				Assert.Equal(60u, image.Width);
				using (IPixelCollection<byte> pixels = image.GetPixels())
				{
					// (5,5) lies in the light left half and (50,5) in the dark right half.
					Assert.Equal(255, pixels.GetPixel(5, 5).ToColor().R);
					Assert.Equal(0, pixels.GetPixel(50, 5).ToColor().R);
				}
			}
		}

		[Fact]
		public void TiffCcittGroup4_WritesABilevelGroup4Tiff()
		{
			FileLocationDto result = Convert(NewGreyPng(), ImageExportType.TiffCcittGroup4);

			Assert.Equal(".tif", Path.GetExtension(result.FullPath));
			using (var image = new MagickImage(result.FullPath))
			{
				Assert.Equal(MagickFormat.Tiff, image.Format);
				Assert.Equal(CompressionMethod.Group4, image.Compression);
				Assert.Equal(1u, image.Depth);
				Assert.Equal(60u, image.Width);
				Assert.Equal(40u, image.Height);
			}
		}

		[Fact]
		public void Tiff_FromAnImage_WritesAnLzwTiffInFullColour()
		{
			FileLocationDto result = Convert(NewGreyPng(), ImageExportType.Tiff);

			Assert.Equal(".tif", Path.GetExtension(result.FullPath));
			using (var image = new MagickImage(result.FullPath))
			{
				Assert.Equal(MagickFormat.Tiff, image.Format);
				Assert.Equal(CompressionMethod.LZW, image.Compression);
				Assert.Equal(8u, image.Depth);
				Assert.Equal(60u, image.Width);
				using (IPixelCollection<byte> pixels = image.GetPixels())
					Assert.Equal(100, pixels.GetPixel(50, 5).ToColor().R);
			}
		}

		/// <summary>Magick.NET reads PDF through Ghostscript (the Debian package ghostscript, which .ci/run installs).</summary>
		[Fact]
		public void Tiff_FromAPdf_RendersThePageAt300Dpi()
		{
			// The PNG is first converted to a PDF, whose path is then converted to TIFF.
			FileLocationDto pdf = Convert(NewGreyPng(), ImageExportType.Pdf);

			FileLocationDto result = Convert(pdf.FullPath, ImageExportType.Tiff);

			Assert.Equal(".tif", Path.GetExtension(result.FullPath));
			using (var image = new MagickImage(result.FullPath))
			{
				// The 60x40 point page at 300 DPI.
				Assert.Equal(250u, image.Width);
				// Width is 60/72 inch × 300 = 250 exactly; height is 40/72 × 300 = 166.67, which
				// becomes 167.
				Assert.Equal(167u, image.Height);
			}
		}

		[Theory]
		[InlineData(ImageExportType.BlackWhite)]
		[InlineData(ImageExportType.TiffCcittGroup4)]
		[InlineData(ImageExportType.Tiff)]
		public void AFileMagickCannotRead_GivesNoResult(ImageExportType type)
		{
			string path = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".png");
			Directory.CreateDirectory(Consts.BaseTEMPFolderPath);
			// Text content behind a .png extension; each of the three types is expected to return
			// null rather than throw.
			File.WriteAllText(path, "not an image");

			Assert.Null(Convert(path, type));
		}
	}
}
