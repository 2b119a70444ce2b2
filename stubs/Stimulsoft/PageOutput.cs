// Part of the stand-ins for the report engines Stimulsoft Reports.Net and FastReport (stubs/Stimulsoft, stubs/FastReport,
// which links this file). Not part of either library: it lays text out on plain pages and writes them as PDF, TIFF,
// CSV, SpreadsheetML (.xls) or Office Open XML (.xlsx), the export formats the project asks the engines for.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace StubRendering
{
	/// <summary>One line of text placed on a page; positions and sizes in points (1/72 inch) from the top left.</summary>
	internal sealed class TextItem
	{
		public float X;
		public float Y;
		public float Size = 9f;
		public bool Bold;
		public string Text;
	}

	internal sealed class TextPage
	{
		public float Width = 595f;
		public float Height = 842f;
		public readonly List<TextItem> Items = new List<TextItem>();
	}

	internal static class PageOutput
	{
		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		/// <summary>Flows lines down A4 pages, a new page when one is full.</summary>
		public static List<TextPage> Flow(IEnumerable<string> lines, string header)
		{
			var pages = new List<TextPage>();
			TextPage page = null;
			float y = 0f;
			foreach (string line in lines)
			{
				if (page == null || y > page.Height - 40f)
				{
					page = new TextPage();
					pages.Add(page);
					y = 36f;
					if (!string.IsNullOrEmpty(header))
					{
						page.Items.Add(new TextItem { X = 36f, Y = y, Size = 10f, Bold = true, Text = header });
						y += 18f;
					}
				}
				page.Items.Add(new TextItem { X = 36f, Y = y, Text = line ?? string.Empty });
				y += 12f;
			}
			if (pages.Count == 0)
			{
				pages.AddRange(Flow(new[] { string.Empty }, header));
			}
			return pages;
		}

		public static void WritePdf(IList<TextPage> pages, Stream stream)
		{
			var body = new MemoryStream();
			var offsets = new List<long>();
			Action<string> write = s => { byte[] b = Latin1.GetBytes(s); body.Write(b, 0, b.Length); };
			Action<int, string> obj = (n, s) => { offsets.Add(body.Position); write(n + " 0 obj\n" + s + "\nendobj\n"); };
			write("%PDF-1.4\n");
			int firstPage = 5;
			var kids = new StringBuilder();
			for (int i = 0; i < pages.Count; i++)
			{
				kids.Append(firstPage + 2 * i).Append(" 0 R ");
			}
			obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
			obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
			obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			obj(4, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < pages.Count; i++)
			{
				TextPage page = pages[i];
				var content = new StringBuilder();
				foreach (TextItem item in page.Items)
				{
					content.Append("BT /").Append(item.Bold ? "F2 " : "F1 ").Append(Num(item.Size)).Append(" Tf ")
						.Append(Num(item.X)).Append(' ').Append(Num(page.Height - item.Y - item.Size)).Append(" Td (")
						.Append(Escape(item.Text)).Append(") Tj ET\n");
				}
				int n = firstPage + 2 * i;
				obj(n, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(page.Width) + " " + Num(page.Height) + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (n + 1) + " 0 R >>");
				obj(n + 1, "<< /Length " + Latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "endstream");
			}
			long xref = body.Position;
			var trailer = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long offset in offsets)
			{
				trailer.Append(offset.ToString("D10")).Append(" 00000 n \n");
			}
			trailer.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			write(trailer.ToString());
			body.Position = 0;
			body.CopyTo(stream);
		}

		/// <summary>All pages one under the other in a single image, at 96 dpi.</summary>
		public static void WriteTiff(IList<TextPage> pages, Stream stream)
		{
			const float scale = 96f / 72f;
			float width = 0f, height = 0f;
			foreach (TextPage page in pages)
			{
				width = Math.Max(width, page.Width);
				height += page.Height;
			}
			using (var bitmap = new Bitmap(Math.Max(1, (int)(width * scale)), Math.Max(1, (int)(height * scale)), PixelFormat.Format24bppRgb))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				float top = 0f;
				foreach (TextPage page in pages)
				{
					foreach (TextItem item in page.Items)
					{
						using (var font = new Font(FontFamily.GenericSansSerif, item.Size, item.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
						{
							graphics.DrawString(item.Text ?? string.Empty, font, Brushes.Black, item.X * scale, (top + item.Y) * scale);
						}
					}
					top += page.Height;
				}
				bitmap.Save(stream, ImageFormat.Tiff);
			}
		}

		public static void WriteCsv(IEnumerable<string[]> rows, Stream stream)
		{
			var text = new StringBuilder();
			foreach (string[] row in rows)
			{
				for (int i = 0; i < row.Length; i++)
				{
					text.Append(i == 0 ? string.Empty : ",").Append('"').Append((row[i] ?? string.Empty).Replace("\"", "\"\"")).Append('"');
				}
				text.Append("\r\n");
			}
			byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>Excel 2003 XML (SpreadsheetML), which Excel opens as a workbook.</summary>
		public static void WriteSpreadsheetMl(IEnumerable<string[]> rows, Stream stream)
		{
			var xml = new StringBuilder("<?xml version=\"1.0\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Report\"><Table>");
			foreach (string[] row in rows)
			{
				xml.Append("<Row>");
				foreach (string cell in row)
				{
					xml.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(cell ?? string.Empty)).Append("</Data></Cell>");
				}
				xml.Append("</Row>");
			}
			xml.Append("</Table></Worksheet></Workbook>");
			byte[] bytes = Encoding.UTF8.GetBytes(xml.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>A one-sheet .xlsx package with inline strings.</summary>
		public static void WriteXlsx(IEnumerable<string[]> rows, Stream stream)
		{
			var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
			foreach (string[] row in rows)
			{
				sheet.Append("<row>");
				foreach (string cell in row)
				{
					sheet.Append("<c t=\"inlineStr\"><is><t>").Append(SecurityElement.Escape(cell ?? string.Empty)).Append("</t></is></c>");
				}
				sheet.Append("</row>");
			}
			sheet.Append("</sheetData></worksheet>");
			var parts = new Dictionary<string, string>
			{
				["[Content_Types].xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
				["_rels/.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
				["xl/workbook.xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Report\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
				["xl/_rels/workbook.xml.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
				["xl/worksheets/sheet1.xml"] = sheet.ToString()
			};
			using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				foreach (KeyValuePair<string, string> part in parts)
				{
					using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
					{
						writer.Write(part.Value);
					}
				}
			}
		}

		private static string Num(float value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}

		private static string Escape(string text)
		{
			var result = new StringBuilder();
			foreach (char c in text ?? string.Empty)
			{
				if (c == '\\' || c == '(' || c == ')')
				{
					result.Append('\\').Append(c);
				}
				else if (c < ' ')
				{
					result.Append(' ');
				}
				else
				{
					// Characters above U+00FF are written as ? and control characters as spaces,
					// because this writes only Latin-1 text in the two standard Helvetica fonts;
					// Stimulsoft's own PDF export can embed fonts and keep such text.
					result.Append(c > '\u00ff' ? '?' : c);
				}
			}
			return result.ToString();
		}
	}
}
