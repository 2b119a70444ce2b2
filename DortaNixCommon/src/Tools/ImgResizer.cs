/*
 * Shrinks an image file toward a byte-size target. ScaleImg encodes the source at quality 100,
 * then for up to three rounds scales both dimensions by the square root of target over current
 * size, since encoded size tracks pixel area, and keeps the smallest encoding seen. It writes that
 * encoding to the output path if it beats the original file length; otherwise it copies the source
 * there unchanged. The encoder is chosen from the source file's extension.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace DortaNix.Common.Tools
{
    public class ImgResizer
    {
        /// <summary>
        /// Target size in bytes that the scaling loop tries to get under.
        /// </summary>
        private int iFileSizeInBytes;
        private string sSourcePath = string.Empty;
        private string sOutputPath = string.Empty;
        /// <summary>
        /// Length of the original file; the scaled result is written only if it is smaller than
        /// this.
        /// </summary>
        private long sOrginalLength;

        public ImgResizer(int sSize, string sSourcePath, string sOutputPath, long orginalLength)
        {
            sOrginalLength = orginalLength;
            iFileSizeInBytes = sSize;
            this.sSourcePath = sSourcePath;
            this.sOutputPath = sOutputPath;
        }

        public void ScaleImg()
        {
            using (MemoryStream tSmallestFileSize = new MemoryStream())
            using (MemoryStream tRotateMemoryStream = new MemoryStream())
            {
                using (FileStream tFileStream = new FileStream(sSourcePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Bitmap image = (Bitmap)Bitmap.FromStream(tFileStream);
                    // tSmallestFileSize holds the best encoding so far and tRotateMemoryStream
                    // holds the latest attempt. Both start as the full-size encoding.
                    SaveTemporary(image, tSmallestFileSize, 100);
                    SaveTemporary(image, tRotateMemoryStream, 100);

                    // For example, a target of 1,000,000 bytes and a 4,000,000-byte encoding give
                    // scale sqrt(0.25) = 0.5, so 4000x3000 becomes 2000x1500, a quarter of the
                    // area. The loop ends once the encoding is under target or after three rounds,
                    // even if it is still too large.
                    for (int loop = 1; tRotateMemoryStream.Length > iFileSizeInBytes && loop <= 3; loop++)
                    {
                        // Scale
                        double scale = Math.Sqrt((double)iFileSizeInBytes / (double)tRotateMemoryStream.Length);
                        image = ScaleImg(image, scale);

                        tRotateMemoryStream.SetLength(0);
                        SaveTemporary(image, tRotateMemoryStream, 100);
                        if (tRotateMemoryStream.Length < tSmallestFileSize.Length)
                        {
                            tSmallestFileSize.SetLength(0);
                            SaveTemporary(image, tSmallestFileSize, 100);
                        }
                    }

                    if (image != null)
                        image.Dispose();

                    // Copying the source when nothing beats it means the output path always
                    // receives a file.
                    if (tSmallestFileSize.Length < sOrginalLength)
                    {
                        SaveImgToFile(tSmallestFileSize);
                    }
                    else
                    {
                        System.IO.File.Copy(this.sSourcePath, this.sOutputPath, true);
                    }

                }

            }
        }

        private void SaveImgToFile(MemoryStream ms)
        {
            byte[] tBuffer = ms.ToArray();
            using (FileStream tFileStream = new FileStream(this.sOutputPath, FileMode.Create))
            {
                tFileStream.Write(tBuffer, 0, tBuffer.Length);
            }
        }

        /// <summary>
        /// The quality parameter applies only when a codec is found; the fallback Save takes no
        /// encoder parameters.
        /// </summary>
        private void SaveTemporary(Bitmap bmp, MemoryStream ms, long quality)
        {
            EncoderParameter eqp = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            EncoderParameters eqps = new EncoderParameters(1);
            eqps.Param[0] = eqp;

            ImageFormat imgFormat = GetImgFormat();
            ImageCodecInfo ici = GetImgCodecInfo();
            if (ici != null)
            {
                bmp.Save(ms, ici, eqps);
            }
            else
            {
                bmp.Save(ms, imgFormat);
            }
        }

        private Bitmap ScaleImg(Bitmap image, double scale)
        {
            // The cast truncates, so 1001 pixels at scale 0.5 becomes 500. The new bitmap is
            // 24-bit RGB, so any alpha channel is dropped, and the source resolution is copied so
            // DPI metadata carries over.
            int width = (int)(image.Width * scale), height = (int)(image.Height * scale);
            Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (Graphics g = System.Drawing.Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        /// <summary>
        /// Picks an encoder by its position in the array from ImageCodecInfo.GetImageEncoders,
        /// comparing the extension lower-cased. Unrecognised extensions return null, so
        /// SaveTemporary falls back to GetImgFormat.
        /// </summary>
        private ImageCodecInfo GetImgCodecInfo()
        {
            FileInfo tFileInfo = new FileInfo(sSourcePath);

            switch (tFileInfo.Extension.ToLower())
            {
                case ".bmp":
                    return ImageCodecInfo.GetImageEncoders()[0];
                case ".jpg":
                case ".jpeg":
                    return ImageCodecInfo.GetImageEncoders()[1];
                case ".gif":
                    return ImageCodecInfo.GetImageEncoders()[2];
                case ".tif":
                case ".tiff":
                    return ImageCodecInfo.GetImageEncoders()[3];
                case ".png":
                    return ImageCodecInfo.GetImageEncoders()[4];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Compares the extension case-sensitively. Because it is reached only for extensions
        /// GetImgCodecInfo did not recognise, none of these cases match there and the Png default
        /// applies.
        /// </summary>
        private ImageFormat GetImgFormat()
        {
            FileInfo tFileInfo = new FileInfo(sSourcePath);

            switch (tFileInfo.Extension)
            {
                case ".jpg":
                    return ImageFormat.Jpeg;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                case ".png":
                    return ImageFormat.Png;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }

        } 
    }
}
