// Stands in for FastReport .NET's Report class (namespace FastReport), its dictionary and data sources
// (FastReport.Data) and the PDF and image exports (FastReport.Export.*). Only the members the project calls. It is a
// plain renderer: Prepare lays the pages built in code out on paper (title, one data band per row of the registered
// table, summary, footer), filling [Data.Column], [parameter] and [PageNofM]; a template loaded from a file gives one
// line per text it holds, with parameters filled. Export writes the prepared pages as a simple PDF or TIFF.
// Connections are kept, never opened.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;
using FastReport.Export.Image;
using FastReport.Export.Pdf;
using StubRendering;

namespace FastReport.Data
{
	public class DataSourceBase
	{
		public string Name { get; set; }

		public bool Enabled { get; set; }

		public DataTable Table { get; set; }
	}

	public class DataConnectionBase
	{
		public string ConnectionString { get; set; }
	}
}

namespace FastReport
{
	public class ReportDictionary
	{
		public List<DataConnectionBase> Connections { get; } = new List<DataConnectionBase>();

		public List<DataSourceBase> DataSources { get; } = new List<DataSourceBase>();
	}

	public class Report : IDisposable
	{
		private const float PixelToPoint = 0.75f;
		private const float Margin = 28f;
		private static readonly Regex Expression = new Regex(@"\[([^\[\]]+)\]");
		private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		private readonly List<string> templateTexts = new List<string>();
		private string templateName;
		private List<TextPage> prepared;

		public bool DoublePass { get; set; }

		public List<ReportPage> Pages { get; } = new List<ReportPage>();

		public ReportDictionary Dictionary { get; } = new ReportDictionary();

		/// <summary>Reads a template (XML): each element with a ConnectionString attribute becomes a connection,
		/// each Text attribute a line of the report.</summary>
		public void Load(string fileName)
		{
			XDocument template = XDocument.Load(fileName);
			templateName = Path.GetFileNameWithoutExtension(fileName);
			foreach (XElement element in template.Descendants())
			{
				XAttribute connection = element.Attribute("ConnectionString");
				if (connection != null)
				{
					Dictionary.Connections.Add(new DataConnectionBase { ConnectionString = connection.Value });
				}
				XAttribute text = element.Attribute("Text");
				if (text != null)
				{
					templateTexts.Add(text.Value);
				}
			}
		}

		public void RegisterData(DataTable data, string name)
		{
			Dictionary.DataSources.Add(new DataSourceBase { Name = name, Table = data });
		}

		public DataSourceBase GetDataSource(string name)
		{
			return Dictionary.DataSources.FirstOrDefault(d => d.Name == name);
		}

		public void SetParameterValue(string name, object value)
		{
			parameters[name] = value;
		}

		public void Prepare()
		{
			prepared = new List<TextPage>();
			if (templateName != null)
			{
				prepared.AddRange(PageOutput.Flow(templateTexts.Select(t => Fill(t, null)), templateName));
			}
			foreach (ReportPage page in Pages)
			{
				PreparePage(page);
			}
			if (prepared.Count == 0)
			{
				prepared.Add(new TextPage());
			}
		}

		public void Export(ExportBase export, Stream stream)
		{
			if (prepared == null)
			{
				Prepare();
			}
			if (export is ImageExport)
			{
				PageOutput.WriteTiff(prepared, stream);
			}
			else
			{
				PageOutput.WritePdf(prepared, stream);
			}
		}

		public void Dispose()
		{
			prepared = null;
		}

		private void PreparePage(ReportPage page)
		{
			int first = prepared.Count;
			float footer = page.PageFooter == null ? 0f : page.PageFooter.Height * PixelToPoint;
			TextPage current = null;
			float y = 0f;
			Func<float, bool> fits = height => current != null && y + height <= current.Height - Margin - footer;
			Action newPage = () =>
			{
				current = page.Landscape ? new TextPage { Width = 842f, Height = 595f } : new TextPage();
				prepared.Add(current);
				y = Margin;
			};
			Action<BandBase, DataRow> print = (band, row) =>
			{
				float height = band.Height * PixelToPoint;
				if (!fits(height))
				{
					newPage();
				}
				Place(current, band, y, row);
				y += height;
			};
			newPage();
			if (page.ReportTitle != null)
			{
				print(page.ReportTitle, null);
			}
			foreach (DataBand band in page.Bands.OfType<DataBand>())
			{
				if (band.Header != null)
				{
					print(band.Header, null);
				}
				if (band.DataSource != null && band.DataSource.Enabled && band.DataSource.Table != null)
				{
					foreach (DataRow row in band.DataSource.Table.Rows)
					{
						if (!fits(band.Height * PixelToPoint) && band.Header != null)
						{
							newPage();
							print(band.Header, null);
						}
						print(band, row);
					}
				}
			}
			if (page.ReportSummary != null)
			{
				print(page.ReportSummary, null);
			}
			if (page.PageFooter != null)
			{
				int total = prepared.Count - first;
				for (int i = first; i < prepared.Count; i++)
				{
					parameters["PageNofM"] = string.Format(CultureInfo.InvariantCulture, "Page {0} of {1}", i - first + 1, total);
					Place(prepared[i], page.PageFooter, prepared[i].Height - Margin - footer, null);
				}
				parameters.Remove("PageNofM");
			}
		}

		private void Place(TextPage page, BandBase band, float top, DataRow row)
		{
			foreach (TextObject text in band.Objects)
			{
				float size = text.Font == null ? 9f : text.Font.SizeInPoints;
				string value = Fill(text.Text, row);
				float x = Margin + text.Bounds.X * PixelToPoint;
				float width = text.Bounds.Width * PixelToPoint;
				float textWidth = value.Length * size * 0.5f;
				if (text.HorzAlign == HorzAlign.Center)
				{
					x += Math.Max(0f, (width - textWidth) / 2f);
				}
				else if (text.HorzAlign == HorzAlign.Right)
				{
					x += Math.Max(0f, width - textWidth);
				}
				page.Items.Add(new TextItem
				{
					X = x,
					Y = top + text.Bounds.Y * PixelToPoint,
					Size = size,
					Bold = text.Font != null && text.Font.Bold,
					Text = value
				});
			}
		}

		/// <summary>Fills [Data.Column] from the row and [name] from the parameters; other brackets stay as written.</summary>
		private string Fill(string text, DataRow row)
		{
			return Expression.Replace(text ?? string.Empty, match =>
			{
				string name = match.Groups[1].Value;
				int dot = name.IndexOf('.');
				if (row != null && dot > 0 && row.Table.Columns.Contains(name.Substring(dot + 1)))
				{
					return Convert.ToString(row[name.Substring(dot + 1)], CultureInfo.InvariantCulture);
				}
				object value;
				if (parameters.TryGetValue(name, out value))
				{
					return value is Array ? string.Join(", ", ((Array)value).Cast<object>()) : Convert.ToString(value, CultureInfo.InvariantCulture);
				}
				return match.Value;
			});
		}
	}
}

namespace FastReport.Export
{
	public abstract class ExportBase
	{
	}
}

namespace FastReport.Export.Pdf
{
	public class PDFExport : ExportBase
	{
	}
}

namespace FastReport.Export.Image
{
	/// <summary>Writes TIFF; all pages go into one image.</summary>
	public class ImageExport : ExportBase
	{
		public bool SeparateFiles { get; set; }
	}
}
