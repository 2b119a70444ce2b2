// Stand-in for ImageProcessor's ImageFactory and its PNG/JPEG formats (ImageProcessor,
// ImageProcessor.Imaging.Formats), done on System.Drawing. Only the members the project calls are here.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ImageProcessor.Imaging.Formats;

namespace ImageProcessor.Imaging.Formats
{
	/// <summary>An output format: the encoder it saves with and the quality it asks for.</summary>
	public interface ISupportedImageFormat
	{
		ImageFormat ImageFormat { get; }
		int Quality { get; set; }
	}

	public class PngFormat : ISupportedImageFormat
	{
		public ImageFormat ImageFormat => ImageFormat.Png;
		public int Quality { get; set; } = 90;
	}

	public class JpegFormat : ISupportedImageFormat
	{
		public ImageFormat ImageFormat => ImageFormat.Jpeg;
		public int Quality { get; set; } = 90;
	}
}

namespace ImageProcessor
{
	/// <summary>
	/// Loads one image, changes it step by step and saves it. Without Format the image is saved in
	/// the format it was loaded in.
	/// </summary>
	public class ImageFactory : IDisposable
	{
		private readonly bool preserveExifData;
		private Image image;
		private ImageFormat format;
		private int quality = 90;

		public ImageFactory(bool preserveExifData)
		{
			this.preserveExifData = preserveExifData;
		}

		/// <summary>Reads the whole stream, so the caller may close it afterwards.</summary>
		public ImageFactory Load(Stream stream)
		{
			if (stream == null) throw new ArgumentNullException(nameof(stream));
			var copy = new MemoryStream();
			stream.CopyTo(copy);
			copy.Position = 0;
			using (var loaded = Image.FromStream(copy))
			{
				format = loaded.RawFormat;
				image = new Bitmap(loaded);
				if (preserveExifData) CopyProperties(loaded, image);
			}
			return this;
		}

		/// <summary>
		/// Scales to the size given. A width or height of 0 is worked out from the other so that the
		/// proportions stay.
		/// </summary>
		public ImageFactory Resize(Size size)
		{
			Image current = Current;
			int width = size.Width;
			int height = size.Height;
			if (width <= 0 && height <= 0) return this;
			if (width <= 0) width = Math.Max(1, (int)Math.Round((double)current.Width * height / current.Height));
			if (height <= 0) height = Math.Max(1, (int)Math.Round((double)current.Height * width / current.Width));

			var resized = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (var g = Graphics.FromImage(resized))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.DrawImage(current, new Rectangle(0, 0, width, height));
			}
			if (preserveExifData) CopyProperties(current, resized);
			current.Dispose();
			image = resized;
			return this;
		}

		public ImageFactory Format(ISupportedImageFormat imageFormat)
		{
			if (imageFormat == null) throw new ArgumentNullException(nameof(imageFormat));
			format = imageFormat.ImageFormat;
			quality = imageFormat.Quality;
			return this;
		}

		/// <summary>Quality from 1 to 100; it matters to JPEG only.</summary>
		public ImageFactory Quality(int percentage)
		{
			quality = Math.Max(1, Math.Min(100, percentage));
			return this;
		}

		public ImageFactory Save(string filePath)
		{
			using (var file = File.Create(filePath))
			{
				Save(file);
			}
			return this;
		}

		public ImageFactory Save(Stream stream)
		{
			Image current = Current;
			if (!preserveExifData)
			{
				foreach (int id in current.PropertyIdList)
				{
					try { current.RemovePropertyItem(id); } catch (NotSupportedException) { } catch (ArgumentException) { }
				}
			}
			ImageFormat target = format ?? ImageFormat.Png;
			ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == target.Guid);
			if (codec != null && target.Guid == ImageFormat.Jpeg.Guid)
			{
				using (var parameters = new EncoderParameters(1))
				{
					parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
					current.Save(stream, codec, parameters);
				}
			}
			else
			{
				current.Save(stream, target);
			}
			return this;
		}

		public void Dispose()
		{
			image?.Dispose();
			image = null;
		}

		/// <summary>Copies the metadata items the target image can hold; GDI+ refuses some kinds for some formats.</summary>
		private static void CopyProperties(Image from, Image to)
		{
			foreach (var item in from.PropertyItems)
			{
				try { to.SetPropertyItem(item); } catch (NotSupportedException) { } catch (ArgumentException) { }
			}
		}

		private Image Current
		{
			get
			{
				if (image == null) throw new InvalidOperationException("No image is loaded.");
				return image;
			}
		}
	}
}
