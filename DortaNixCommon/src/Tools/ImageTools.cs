/*
 * Static helpers for image and PDF files on disk. CheckImageFileSize shrinks an oversized imported
 * image in place through ImgResizer and clears the backup-complete value on its FileLocation
 * record. The width check and format conversion write results to GUID-named files under
 * Consts.BaseTEMPFolderPath and hand back the new path or DTO, leaving the source untouched. The
 * conversion dispatches to private ImageMagick converters that log failures and return an empty
 * array, which it treats as failure.
 */
namespace DortaNix.Common.Tools
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Collections.Generic;
	using System.Resources;
	using System.Drawing.Imaging;

	using ImageProcessor;
	using ImageProcessor.Imaging;
	using ImageProcessor.Imaging.Formats;
	using DortaNix.Common;
	using BusinessObjects;

	using EntitySpaces.Interfaces;

	using iTextSharp.text.pdf;
	using iTextSharp.text;
	using DortaNix.Common.Dto;
	using ICSharpCode.SharpZipLib.Zip;
	using ImageMagick;

	using DortaNix.Common;

    public class ImageTools
    {
        /// <summary>
        /// Acts only on files whose extension passes IsImageExt and whose length exceeds
        /// Consts.MaxImageFileSizeImported. Any exception from the resize, the copy or the database
        /// save is logged and swallowed, so the caller gets no signal of failure.
        /// </summary>
        public static void CheckImageFileSize(FileLocationDto fileDto, long idClient, string otherId)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(fileDto.FullPath);

                if(fileInfo.Extension.IsImageExt() && fileInfo.Length > Consts.MaxImageFileSizeImported)
                {
                    string tempPath = Path.Combine(Consts. BaseTEMPFolderPath ,Guid.NewGuid().ToString() + fileInfo.Extension);
                    // When ScaleImg returns normally, ImgResizer has written either a smaller
                    // encoding or an unchanged copy of the source to tempPath, so the copy below
                    // has a file to read.
                    ImgResizer resizer = new ImgResizer(Consts.MaxImageFileSizeImported,fileInfo.FullName, tempPath, fileInfo.Length);
                    resizer.ScaleImg();

                    File.Copy(tempPath, fileInfo.FullName, true);
                    File.Delete(tempPath);

                    FileLocation fileLocation = new FileLocation();
                    if(fileLocation.LoadByPrimaryKey(fileDto.IdFileLocation))
                    {
                        // The file's bytes just changed, so the record's backup-complete value is
                        // cleared. If no row matches IdFileLocation, the file stays resized with
                        // no record update.
                        fileLocation.FileLocationBackupCopyComplete = null;
                        fileLocation.Save();
                    }
                }
            }
            catch(Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Returns fullPathSrc unchanged when the file is missing, empty or no wider than maxWidth.
        /// Otherwise it writes a resized copy to a new temp path and returns that path.
        /// </summary>
        public static string CheckFileForMaxWidth(string fullPathSrc, int maxWidth)
        {
            // This stays equal to maxWidth, giving a square output, only if the decoded image
            // reports a zero dimension.
            int height = maxWidth;

            string fullPathDest = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + Path.GetExtension(fullPathSrc));

            byte[] data;

            if(File.Exists(fullPathSrc))
            {
                data = File.ReadAllBytes(fullPathSrc);
            }
            else
            {
                data = new byte[0];
            }

            if(data.Length != 0)
            {
                decimal originalWidth = 0;
                decimal originalHeight = 0;
                using(var inStream = new MemoryStream(data))
                using(var img = System.Drawing.Image.FromStream(inStream))
                {
                    originalWidth = img.Width;
                    if(img.Width <= maxWidth)
                    {
                        return fullPathSrc;
                    }
                    originalHeight = img.Height;

                    if(originalHeight > 0 && originalWidth > 0)
                    {
                        // Decimal division keeps the fraction that integer division would drop.
                        // For example, a 2000x1000 image with maxWidth 800 gives 1000 / 2000 * 800
                        // = 400.
                        height = Convert.ToInt32(originalHeight / originalWidth * maxWidth);                        
                    }
                }

                int quality = 100;

                var format = new PngFormat { Quality = quality };

                // A fresh stream over the same bytes is needed because the first one was disposed
                // together with the Image.
                using(var instream = new MemoryStream(data))
                using(ImageFactory imageFactory = new ImageFactory(true))
                {
                    Size size = new Size(maxWidth, height);

                    imageFactory.Load(instream)
                                .Resize(size)
                                .Format(format)
                                .Save(fullPathDest);
                }
            }
            else
            {
                return fullPathSrc;
            }

            return fullPathDest;
        }

        /// <summary>
        /// Pages are appended in list order, with each file's pages taken from 1 to NumberOfPages,
        /// and outFile is created or overwritten. An unreadable input throws out of the method.
        /// </summary>
        public static void CombineMultiplePDFs(List<FileLocationDto> fileNames, string outFile)
        {
            iTextSharp.text.Document document = new iTextSharp.text.Document();

            using(FileStream outputFileStream = new FileStream(outFile, FileMode.Create))
            {
                PdfCopy pdfCopy = new PdfCopy(document, outputFileStream);
                if(pdfCopy == null) return;

                // Pages can be added to pdfCopy only after the document is opened.
                document.Open();
                foreach(FileLocationDto fileName in fileNames)
                {
                    PdfReader reader = new PdfReader(fileName.FullPath);
                    reader.ConsolidateNamedDestinations();
                    for(int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        PdfImportedPage page = pdfCopy.GetImportedPage(reader, i);
                        pdfCopy.AddPage(page);
                    }

                    reader.Close();
                }
                pdfCopy.Close();
                document.Close();
            }
        }

		/// <summary>
		/// Normal returns the same input object; every other type produces a new GUID-named temp
		/// file and a new FileLocationDto for it. A failed conversion, or a type with no case
		/// below, returns null. Exceptions from the Pdf branch, the file copies or the Magick
		/// fallback propagate to the caller.
		/// </summary>
		public static FileLocationDto CheckForRequiredConversion(FileLocationDto input, Enumerator.ImageExportType imageFormtToConvert)
		{
			if(imageFormtToConvert == Enumerator.ImageExportType.Normal)
			{
				return input;
			}

			string resultPath = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid().ToString());

			bool success = false;

			switch(imageFormtToConvert)
			{
				case Enumerator.ImageExportType.BlackWhite:
                    {
						// The source extension is kept because ConvertImageBlackWhite returns
						// bytes in the image's own format.
						resultPath += Path.GetExtension(input.FileName);
						byte[] bytes = ImageTools.ConvertImageBlackWhite(input.FullPath);

						if(bytes.Length != 0)
						{
							success = HelperMethods.SaveFile(bytes,resultPath);
						}

						break;
					}

				case Enumerator.ImageExportType.TiffCcittGroup4:
					{
						resultPath += ".tif";
						byte[] bytes = ImageTools.ConvertImageTiffCcittGroup4(input.FullPath);

						if(bytes.Length != 0)
						{
							success = HelperMethods.SaveFile(bytes,resultPath);
						}
						break;
					}

				case Enumerator.ImageExportType.Pdf:
					{
						resultPath += ".pdf";

						if(Path.GetExtension(input.FileName).ToLower() == ".pdf") //if document is pdf no need to convert
						{
							File.Copy(input.FullPath, resultPath);
							success = true;
							break;
						}

						//if document is image withing image then convert it

						iTextSharp.text.Rectangle r = null;

						// Page size comes from the pixel dimensions used as points, so an 800x600
						// image gives an 800x600-point page, about 11.1 by 8.3 inches.
						using(Bitmap bm = new Bitmap(input.FullPath))
						{
							//these are points not pixels. there are exactly 72 points per inch. 
							r = new iTextSharp.text.Rectangle(0, 0, bm.Width, bm.Height);
						}

						// The PDF is assembled in memory and written to resultPath only after
						// doc.Close has finished it.
						using(var outputFileStream = new MemoryStream())
						{
							var doc = new iTextSharp.text.Document(r, 0f, 0f, 0f, 0f); //margin 0

							var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, outputFileStream);

							writer.SetFullCompression();

							doc.Open();

							var gif = iTextSharp.text.Image.GetInstance(File.ReadAllBytes(input.FullPath));

							doc.Add(gif);
							doc.Close();

							File.WriteAllBytes(resultPath, outputFileStream.ToArray());
							success = true;
						}

						break;
					}

				case Enumerator.ImageExportType.Tiff:
					resultPath += ".tif";

					if(Path.GetExtension(input.FullPath).ToLower().Contains(".ti")) //tif or tiff file no need to convert anything just copy to new location
					{
						File.Copy(input.FullPath, resultPath);
						success = true;
					}
					else if(Path.GetExtension(input.FullPath).ToLower().Contains(".pdf"))
					{
						// Spire renders only the first page (index 0). If it throws, the catch
						// falls back to ImageMagick, which reads every page and stacks them into
						// one tall image.
						try
						{
							using(Spire.Pdf.PdfDocument doc = new Spire.Pdf.PdfDocument())
							{
								doc.LoadFromFile(input.FullPath);
								doc.SaveAsImage(0, Spire.Pdf.Graphics.PdfImageType.Bitmap).Save(resultPath);
							}
							success = true;
						}
						catch
						{
							MagickReadSettings readSettings = new MagickReadSettings();
							// At 300 DPI, an 8.5 by 11 inch page renders at 2550 by 3300 pixels,
							// so multi-page outputs grow quickly in height.
							readSettings.Density = new Density(300);

							using(MagickImageCollection images = new MagickImageCollection())
							{
								// Add all the pages of the pdf file to the collection
								images.Read(input.FullPath, readSettings);

								// Merge the all images into one image
								using(IMagickImage image = images.AppendVertically())
								{
									image.Write(resultPath);
								}
								success = true;
							}
						}
					}
					else
					{
						byte[] bytes = ConvertImageTiff(input.FullPath);

						if(bytes.Length != 0)
						{
							success = HelperMethods.SaveFile(bytes, resultPath);
						}
					}

					break;
			}

			if(success)
			{
				return new FileLocationDto(resultPath);
			}

			return null;
		}

		/// <summary>
		/// Reads the file with Group4 compression and returns TIFF bytes. On any exception it logs
		/// and returns an empty array, which CheckForRequiredConversion treats as failure.
		/// </summary>
		private static byte[] ConvertImageTiffCcittGroup4(string inputFilePath)
		{
			try
			{
				MagickReadSettings readSettings = new MagickReadSettings();
				readSettings.SetDefine(ImageMagick.MagickFormat.Group4, "ignore-layers", true);

				readSettings.Compression = ImageMagick.CompressionMethod.Group4;

				using(MagickImage tiff = new MagickImage(File.ReadAllBytes(inputFilePath), readSettings))
				{
					tiff.Format = MagickFormat.Tiff;

					// you can also say: image.Write(FileName);
					return tiff.ToByteArray();
				}


			}
			catch(Exception ex)
			{
				ex.Log();
			}

			return new byte[0];

		}

		/// <summary>
		/// Follows the same pattern as the Group4 converter but uses LZW compression; an empty
		/// array signals failure.
		/// </summary>
		private static byte[] ConvertImageTiff(string inputFilePath)
		{

			try
			{
				MagickReadSettings readSettings = new MagickReadSettings();
				readSettings.SetDefine(ImageMagick.MagickFormat.Tiff, "ignore-layers", true);

				readSettings.Compression = ImageMagick.CompressionMethod.LZW;

				using(MagickImage tiff = new MagickImage(File.ReadAllBytes(inputFilePath), readSettings))
				{
					tiff.Format = MagickFormat.Tiff;

					// you can also say: image.Write(FileName);
					return tiff.ToByteArray();
				}

			}
			catch(Exception ex)
			{
				ex.Log();
			}

			return new byte[0];
		}

		private static byte[] ConvertImageBlackWhite(string inputFilePath)
		{
			try
			{
				using(MagickImage image = new MagickImage(inputFilePath))
				{

					// Pixels above 60% intensity become white and the rest become black, and a
					// depth of 1 then stores each pixel in a single bit.
					image.Threshold(new Percentage(60));

					image.Depth = 1;

					// you can also say: image.Write(FileName);
					return image.ToByteArray();
				}

			}
			catch(Exception ex)
			{
				ex.Log();
			}

			return new byte[0];
		}

		/// <summary>
		/// Re-encodes any image bytes that ImageProcessor can load as JPEG at quality 70, set both
		/// on the format and through Quality. Unlike the converters above it has no catch, so
		/// unreadable data throws to the caller.
		/// </summary>
		public static byte[] ConvertImageToJpeg(byte[] data)
		{
			int quality = 70;

			var format = new JpegFormat { Quality = quality };

			using(var instream = new MemoryStream(data))
			using(var outstream = new MemoryStream())
			{
				using(ImageFactory imageFactory = new ImageFactory(false))
				{
					imageFactory.Load(instream)
						.Format(format)
						.Quality(quality)
						.Save(outstream);
				}

				return outstream.ToArray();
			}
		}
	}
}
