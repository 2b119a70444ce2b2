// Stands in for Stimulsoft Reports.Net's report class (Stimulsoft.Report.StiReport) and the small types the project
// uses with it (StiExportFormat, StringList, LongList). Only the members the project calls. It is a plain renderer:
// it loads the template file, keeps the variables and connections the caller sets, and on export writes a simple
// document listing the report's variables. It runs no template code and queries no database. Output is marked as
// a trial, as the unlicensed engine's is (see StiLicense).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Stimulsoft.Base;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using StubRendering;

namespace Stimulsoft.Report
{
	public enum StiExportFormat
	{
		Pdf,
		ImageTiff,
		Excel2007,
		Excel,
		Csv
	}

	/// <summary>A list-of-strings report variable value.</summary>
	public class StringList : List<string>
	{
	}

	/// <summary>A list-of-numbers report variable value.</summary>
	public class LongList : List<long>
	{
	}

	public class StiReport : IDisposable
	{
		private const string TrialMark = "TRIAL - rendered by an unlicensed report engine";
		private string templateText = string.Empty;
		private List<string> renderedLines;

		public StiReport()
		{
			Dictionary = new StiDictionary();
			ReportName = "Report";
		}

		public StiDictionary Dictionary { get; private set; }

		/// <summary>The template's file name without extension; the document title.</summary>
		public string ReportName { get; set; }

		/// <summary>Set by Compile: the report ready to render.</summary>
		public StiReport CompiledReport { get; private set; }

		/// <summary>Reads or sets a report variable; a variable the template does not declare is added.</summary>
		public object this[string name]
		{
			get { return Dictionary.Variables.Contains(name) ? Dictionary.Variables[name].ValueObject : null; }
			set { Dictionary.Variables.Set(name, value); }
		}

		public void Load(string path)
		{
			templateText = File.ReadAllText(path);
			ReportName = Path.GetFileNameWithoutExtension(path);
			renderedLines = null;
		}

		/// <summary>File name of the compiled form: the report name and a hash of the template text.</summary>
		public string GetReportAssemblyCacheName()
		{
			using (SHA1 sha = SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(templateText));
				return ReportName + "_" + BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty) + ".dll";
			}
		}

		/// <summary>The stand-in compiles nothing: the cache file holds the template text, so a later
		/// GetReportFromAssembly reloads the same template.</summary>
		public void Compile(string path)
		{
			File.WriteAllText(path, templateText);
			StiReport compiled = new StiReport();
			compiled.templateText = templateText;
			compiled.ReportName = ReportName;
			foreach (StiVariable variable in Dictionary.Variables)
			{
				compiled.Dictionary.Variables.Set(variable.Name, variable.ValueObject);
			}
			CompiledReport = compiled;
		}

		public static StiReport GetReportFromAssembly(string path, bool loadExpressions)
		{
			StiReport report = new StiReport();
			report.Load(path);
			string name = report.ReportName;
			int hashStart = name.LastIndexOf('_');
			if (hashStart > 0)
			{
				report.ReportName = name.Substring(0, hashStart);
			}
			return report;
		}

		/// <summary>Lays the report out: its name, then one line per variable in the order they were set.</summary>
		public void Render()
		{
			renderedLines = new List<string>();
			foreach (StiVariable variable in Dictionary.Variables)
			{
				renderedLines.Add(variable.Name + ": " + FormatValue(variable.ValueObject));
			}
		}

		public void ExportDocument(StiExportFormat format, Stream stream)
		{
			ExportDocument(format, stream, null);
		}

		public void ExportDocument(StiExportFormat format, Stream stream, StiExportSettings settings)
		{
			if (renderedLines == null)
			{
				Render();
			}
			bool trial = !StiLicense.IsLicensed;
			string header = trial ? ReportName + " - " + TrialMark : ReportName;
			List<string[]> rows = new List<string[]>();
			if (trial)
			{
				rows.Add(new[] { TrialMark });
			}
			rows.Add(new[] { ReportName });
			rows.AddRange(Dictionary.Variables.Select(v => new[] { v.Name, FormatValue(v.ValueObject) }));
			switch (format)
			{
				case StiExportFormat.Pdf:
					PageOutput.WritePdf(PageOutput.Flow(renderedLines, header), stream);
					break;
				case StiExportFormat.ImageTiff:
					PageOutput.WriteTiff(PageOutput.Flow(renderedLines, header), stream);
					break;
				case StiExportFormat.Excel2007:
					PageOutput.WriteXlsx(rows, stream);
					break;
				case StiExportFormat.Excel:
					PageOutput.WriteSpreadsheetMl(rows, stream);
					break;
				case StiExportFormat.Csv:
					PageOutput.WriteCsv(rows, stream);
					break;
			}
		}

		public void Dispose()
		{
			renderedLines = null;
		}

		private static string FormatValue(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}
			if (value is IEnumerable && !(value is string))
			{
				return string.Join(", ", ((IEnumerable)value).Cast<object>().Select(FormatValue));
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
