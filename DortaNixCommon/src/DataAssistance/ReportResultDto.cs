/*
 * Renders report templates for a client and exports the results as one file or stream. A
 * template's type, owning client, file location, path and report framework are resolved from its
 * record at construction, and can be re-pointed at another file. Each RenderReport call loads a
 * FastReport or Stimulsoft template, connects it to the client's databases, applies the
 * parameters, renders it and appends it to a shared list. Export then writes every rendered report
 * to memory and joins them: several PDFs are merged page by page, and other formats are zipped.
 * Render must be called before Export, and Export disposes the reports it writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using FastReport.Export.Pdf;
using FastReport.Export.Image;
using Stimulsoft.Report;
using ICSharpCode.SharpZipLib.Zip;
using Stimulsoft.Report.Dictionary;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Stimulsoft.Report.Export;
using System.Runtime.InteropServices;
namespace DortaNix.Common.DataAssistance;

public class ReportResultDto
{
	/// <summary>
	/// Rendered reports of either framework, kept in render order; RenderReport appends to it,
	/// GetStimulsoftReports and Export read it.
	/// </summary>
	private List<object> ReportList = new List<object>();

	public ReportTemplateType ReportTemplateType { get; set; }

	public long IdReportTemplate { get; set; }

	public long ReportTemplateIdFileLocation { get; set; }

	public ReportFrameworkType ReportFramework { get; set; }

	public string ReportTemplateFullPath { get; set; }

	/// <summary>
	/// Taken from the template's LimitIdClient; 0 when the template has none.
	/// </summary>
	public long IdClientOwner { get; set; }

	/// <summary>
	/// Sets defaults first, so that if no template record is found for the id, the object keeps
	/// FastReports, an empty path and the Consignment type.
	/// </summary>
	public ReportResultDto(long idReportTemplate)
	{
		IdReportTemplate = idReportTemplate;  
		ReportTemplateIdFileLocation = 0L;
		ReportFramework = ReportFrameworkType.FastReports;
		ReportTemplateFullPath = string.Empty;
		IdClientOwner = 0L;
		ReportTemplateType = ReportTemplateType.Consignment;
		Init();
	}

	/// <summary>
	/// With a null template no property is assigned, so IdReportTemplate is 0 and
	/// ReportTemplateFullPath is null.
	/// </summary>
	public ReportResultDto(BusinessObjects.ReportTemplate reportTemplate)
	{
		if (reportTemplate != null)
		{
			IdReportTemplate = reportTemplate.IdReportTemplate;
			ReportTemplateIdFileLocation = 0L;
			ReportFramework = ReportFrameworkType.FastReports;
			ReportTemplateFullPath = string.Empty;
			IdClientOwner = 0L;
			ReportTemplateType = ReportTemplateType.Consignment;
			Init(reportTemplate);
		}
	}

	/// <summary>
	/// Looks the template up by IdReportTemplate; if none is found, the constructor defaults stay
	/// in place.
	/// </summary>
	private void Init()
	{
		BusinessObjects.ReportTemplate reportTemplate = ReportTemplateHelper.GetReportTemplate(IdReportTemplate);
		if (reportTemplate != null)
		{
			Init(reportTemplate);
		}
	}

	/// <summary>
	/// Converts the stored type to the enum and then replaces it with its parent type, so later
	/// StartsWith checks see the parent's name. The framework is found from the resolved file path,
	/// not from a stored field.
	/// </summary>
	private void Init(BusinessObjects.ReportTemplate reportTemplate)
	{
		ReportTemplateType = reportTemplate.ReportTemplateType.ToEnum<ReportTemplateType>();
		ReportTemplateType = new ReportTemplateHelper().GetParentReportType(ReportTemplateType);
		IdClientOwner = reportTemplate.LimitIdClient.GetValueOrDefault(0L);
		ReportTemplateIdFileLocation = reportTemplate.IdFileLocation.GetValueOrDefault(0L);
		FileLocationDto fileLocation = new FileLocationDto(null, ReportTemplateIdFileLocation);
		ReportFramework = ReportTemplateHelper.GetReportTemplateFramework(fileLocation.FullPath);
		ReportTemplateFullPath = fileLocation.FullPath;
	}

    /// <summary>
    /// Points the object at another template file and works out the framework and path again from
    /// it. The type and owning client from the original template stay as they were.
    /// </summary>
    public void OverrideReportTemplateIdFileLocation(long idFileLocation)
    {
	    ReportTemplateIdFileLocation = idFileLocation;
	    FileLocationDto fileLocation = new FileLocationDto(null, ReportTemplateIdFileLocation);
	    ReportFramework = ReportTemplateHelper.GetReportTemplateFramework(fileLocation.FullPath);
	    ReportTemplateFullPath = fileLocation.FullPath;
    }

	/// <summary>
	/// Renders from the template path resolved at construction or set by the last override.
	/// </summary>
	public void RenderReport(long idClient, Dictionary<string, object> parameters)
	{
		RenderReport(idClient, parameters, ReportTemplateFullPath);
	}

	/// <summary>
	/// The caller's dictionary is changed in place: idClient is added when missing, and for
	/// Stimulsoft some keys are replaced or converted. The framework is detected again from
	/// templateFullPath, so the stored ReportFramework is not used here. If the path maps to
	/// neither framework, nothing is added to ReportList.
	/// </summary>
	public void RenderReport(long idClient, Dictionary<string, object> parameters, string templateFullPath)
	{
		if (!parameters.ContainsKey("idClient"))
		{
			parameters.Add("idClient", idClient);
		}
		ReportFrameworkType reportTemplateFramework = ReportTemplateHelper.GetReportTemplateFramework(templateFullPath);
		switch (reportTemplateFramework)
		{
		case ReportFrameworkType.FastReports:
		{
			FastReport.Report fastReport = new FastReport.Report();
			fastReport.Load(templateFullPath);
			// Expects the FastReport template to define at least one connection; the first one is
			// pointed at the client's SQL1 database.
			fastReport.Dictionary.Connections[0].ConnectionString = InitDataConnection.GetSqlConnectionString(ClientHelper.GetClientAssignedDatabaseGroup(idClient), "SQL1");
			foreach (string key in parameters.Keys)
			{
                // Only this key is converted before it is passed on; every other value is handed
                // to FastReport as given, with no quoting.
                if (key == "limitedToCustomersArray")
                {
                    fastReport.SetParameterValue(key, ((List<string>)parameters[key]).StringArray());
                }
                else
                {
                    fastReport.SetParameterValue(key, parameters[key]);
                }
			}
			fastReport.Prepare();
			ReportList.Add(fastReport);
			break;
		}
		case ReportFrameworkType.Stimulsoft:
		{
			StiReport report = new StiReport();
			report.Load(templateFullPath);
			// Compiled report assemblies are cached in a folder per runtime version, so a cached
			// assembly is only reused under the runtime that built it.
			string cacheFolderPath = Path.Combine(Consts.BaseTEMPStimulsoft, RuntimeEnvironment.GetSystemVersion());
			string cachedAssemblyPath = Path.Combine(cacheFolderPath, report.GetReportAssemblyCacheName());
			// On a cache hit the loaded report replaces the one just loaded; otherwise the
			// template is compiled to the cache path and the compiled instance is used. The folder
			// is created first so Compile has somewhere to write.
			if (File.Exists(cachedAssemblyPath))
			{
				report = StiReport.GetReportFromAssembly(cachedAssemblyPath, loadExpressions: true);
			}
			else
			{
				if (!Directory.Exists(cacheFolderPath))
				{
					Directory.CreateDirectory(cacheFolderPath);
				}
				report.Compile(cachedAssemblyPath);
				report = report.CompiledReport;
			}
			// Connections stored in the template are dropped, so the report only uses the client's
			// SQL1 and SQL2 connections added below.
			report.Dictionary.Databases.Clear();
			// For Fixed types, a template whose text mentions TempTable gets the plain connection,
			// and any other gets ApplicationIntent=ReadOnly added, which SQL Server uses to route
			// to a read-only replica. If the file can't be read, the plain connection is used.
			if (ReportTemplateType.ToString().StartsWith("Fixed"))
			{
                try
                {
                    if (File.ReadAllText(templateFullPath).Contains("TempTable"))
                    {
                        report.Dictionary.Databases.Add(new StiSqlDatabase("MS SQL", InitDataConnection.GetSqlConnectionString(ClientHelper.GetClientAssignedDatabaseGroup(idClient), "SQL1")));
                    }
                    else
                    {
                        report.Dictionary.Databases.Add(new StiSqlDatabase("MS SQL", InitDataConnection.GetSqlConnectionString(ClientHelper.GetClientAssignedDatabaseGroup(idClient), "SQL1") + ";ApplicationIntent=ReadOnly"));
                    }
                }
                catch
                {
                    report.Dictionary.Databases.Add(new StiSqlDatabase("MS SQL", InitDataConnection.GetSqlConnectionString(ClientHelper.GetClientAssignedDatabaseGroup(idClient), "SQL1")));
                }
            }
			else
			{
				report.Dictionary.Databases.Add(new StiSqlDatabase("MS SQL", InitDataConnection.GetSqlConnectionString(ClientHelper.GetClientAssignedDatabaseGroup(idClient), "SQL1")));
			}
			// A second connection to the client's SQL2 database is always added under the name MS
			// SQL2.
			report.Dictionary.Databases.Add(new StiSqlDatabase("MS SQL2", InitDataConnection.GetSqlConnectionString(ClientHelper.GetClientAssignedDatabaseGroup(idClient), "SQL2")));
			string reportTypeName = ReportTemplateType.ToString();
			// Names are compared by prefix, so subtypes whose names start with these type names
			// take the same branch. Because this chain is tested in order, the FixedReport branch
			// is only reached by types that match none of the earlier prefixes.
			if (reportTypeName.StartsWith(ReportTemplateType.ConsignmentLabel.ToString()) || reportTypeName.StartsWith(ReportTemplateType.ExportScan.ToString()))
			{
				// A single idConsignment, which must be a boxed long, becomes a one-item
				// idConsignmentArray. A caller who also passes idConsignmentArray makes Add throw
				// on the duplicate key.
				if (parameters.ContainsKey("idConsignment"))
				{
					List<long> idConsignment = new List<long>();
					idConsignment.Add((long)parameters["idConsignment"]);
					parameters.Add("idConsignmentArray", idConsignment);
					parameters.Remove("idConsignment");
				}
				if (parameters.ContainsKey("idConsignmentArray"))
				{
					// The List<long> is copied into a LongList before it reaches the report.
					LongList longList = new LongList();
					foreach (long longV in (List<long>)parameters["idConsignmentArray"])
					{
						((List<long>)longList).Add(longV);
					}
					parameters["idConsignmentArray"] = longList;
				}
			}
			else if (reportTypeName.StartsWith(ReportTemplateType.Runsheet.ToString())
                || reportTypeName.StartsWith(ReportTemplateType.ManifestGeneral.ToString())
                || reportTypeName.StartsWith(ReportTemplateType.ManifestImport.ToString())
                || reportTypeName.StartsWith(ReportTemplateType.ManifestFreightReport.ToString())
                || reportTypeName.StartsWith(ReportTemplateType.ManifestLinehaul.ToString()))
            {
                // Each customer is trimmed, dropped if blank, has its single quotes doubled and is
                // wrapped in quotes. For example " O'Neil " becomes 'O''Neil'.
                if (parameters.ContainsKey("limitedToCustomersArray"))
                {
                    StringList stringList = new StringList();
                    foreach (string item in (List<string>)parameters["limitedToCustomersArray"])
                    {
                        if (item.Trim() != string.Empty)
                        {
                            ((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
                        }
                    }
                    parameters["limitedToCustomersArray"] = stringList;
                }
            }
            else if (ReportTemplateType.ToString().StartsWith("FixedReport"))
            {
				if (parameters.ContainsKey("limitedToAgentsArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["limitedToAgentsArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["limitedToAgentsArray"] = stringList;
				}
				if (parameters.ContainsKey("excludeAgentsArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["excludeAgentsArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["excludeAgentsArray"] = stringList;
				}
				if (parameters.ContainsKey("limitedToCustomersArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["limitedToCustomersArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["limitedToCustomersArray"] = stringList;
				}
				if (parameters.ContainsKey("excludeCustomersArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["excludeCustomersArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["excludeCustomersArray"] = stringList;
				}
				if (parameters.ContainsKey("limitedToFreightItemArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["limitedToFreightItemArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["limitedToFreightItemArray"] = stringList;
				}
				if (parameters.ContainsKey("excludeFreightItemArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["excludeFreightItemArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["excludeFreightItemArray"] = stringList;
				}
				if (parameters.ContainsKey("limitedToZoneArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["limitedToZoneArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["limitedToZoneArray"] = stringList;
				}
				if (parameters.ContainsKey("excludeZoneArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["excludeZoneArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["excludeZoneArray"] = stringList;
				}
				if (parameters.ContainsKey("limitedToDriversArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["limitedToDriversArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["limitedToDriversArray"] = stringList;
				}
				if (parameters.ContainsKey("excludeDriversArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["excludeDriversArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["excludeDriversArray"] = stringList;
				}
				if (parameters.ContainsKey("limitedToFormTitleArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["limitedToFormTitleArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["limitedToFormTitleArray"] = stringList;
				}
				if (parameters.ContainsKey("excludeFormTitleArray"))
				{
					StringList stringList = new StringList();
					foreach (string item in (List<string>)parameters["excludeFormTitleArray"])
					{
						if (item.Trim() != string.Empty)
						{
							((List<string>)stringList).Add("'" + item.Trim().Replace("'", "''") + "'");
						}
					}
					parameters["excludeFormTitleArray"] = stringList;
				}
			}
			// A string is turned into a long only when the parsed number prints back as the same
			// text. For example "42" becomes 42L, but "007" stays a string because 7 prints as
			// "7".
			foreach (string key in parameters.Keys)
			{
				object value = parameters[key];
				if (value is string)
				{
					long longValue = ((string)value).ToLong(0L);
					if (longValue.ToString() == value.ToString())
					{
						value = longValue;
					}
				}
				// A value goes into a declared dictionary variable when the report has one, and is
				// also always set through the report indexer.
				if (report.Dictionary.Variables.Contains(key))
				{
					report.Dictionary.Variables[key].ValueObject = value;
				}
				report[key] = value;
			}
			report.Render();
			ReportList.Add(report);
			break;
		}
		}
	}

	/// <summary>
	/// Returns only the Stimulsoft entries from ReportList, in render order; FastReport entries are
	/// skipped.
	/// </summary>
	public List<StiReport> GetStimulsoftReports()
	{
		List<StiReport> list = new List<StiReport>();
		foreach (object report in ReportList)
		{
			if (report is StiReport)
			{
				StiReport item = report as StiReport;
				list.Add(item);
			}
		}
		return list;
	}

	/// <summary>
	/// The temp name is a GUID with no extension; the overload below adds the one that fits the
	/// format.
	/// </summary>
	public string Export(ReportFrameworkExportType exportType)
	{
		string tempFile = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid().ToString());
		return Export(exportType, tempFile);
	}

	public string Export(ReportFrameworkExportType exportType, string fullPathTempFile)
	{
		return Export(exportType, fullPathTempFile, null);
	}

	/// <summary>
	/// The extension check ignores case, so "out.PDF" is kept and "out" becomes "out.pdf". Csv gets
	/// no extension added. The returned path is what was, or would have been, written; with an
	/// outputStream no file is written.
	/// </summary>
	public string Export(ReportFrameworkExportType exportType, string fullPathTempFile, Stream outputStream)
	{
        switch (exportType)
        {
            case ReportFrameworkExportType.Pdf:
                if (!fullPathTempFile.ToLower().EndsWith(".pdf"))
                {
                    fullPathTempFile += ".pdf";
                }
                break;
            case ReportFrameworkExportType.Tiff:
                if (!fullPathTempFile.ToLower().EndsWith(".tif"))
                {
                    fullPathTempFile += ".tif";
                }
                break;
            case ReportFrameworkExportType.Excel2007:
                if (!fullPathTempFile.ToLower().EndsWith(".xlsx"))
                {
                    fullPathTempFile += ".xlsx";
                }
                break;
            case ReportFrameworkExportType.Excel:
                if (!fullPathTempFile.ToLower().EndsWith(".xls"))
                {
                    fullPathTempFile += ".xls";
                }
                break;
        }

		List<MemoryStream> list = new List<MemoryStream>();
		// The report count decides the Stimulsoft PDF settings below: with more than four reports,
		// defaults are used for each.
		int count = ReportList.Count;
		foreach (object report in ReportList)
		{
			// Each report is written to its own stream and then disposed, so ReportList holds
			// disposed reports after Export returns.
			MemoryStream memoryStream = new MemoryStream();
			if (report is FastReport.Report)
			{
				FastReport.Report fastReport = report as FastReport.Report;
				// FastReport entries are only written for Pdf and Tiff; for other types their
				// stream stays empty.
				switch (exportType)
				{
				case ReportFrameworkExportType.Pdf:
					fastReport.Export(new PDFExport(), memoryStream);
					break;
				case ReportFrameworkExportType.Tiff:
					// SeparateFiles = false keeps all pages in one multi-page image.
					fastReport.Export(new ImageExport
					{
						SeparateFiles = false
					}, memoryStream);
					break;
				}
				fastReport.Dispose();
			}
			else if (report is StiReport)
			{
				StiReport stiReport = report as StiReport;
				switch (exportType)
				{
				case ReportFrameworkExportType.Pdf:
					try
					{
						if (count > 4)
						{
							stiReport.ExportDocument(StiExportFormat.Pdf, memoryStream);
						}
						else
						{
							// With four or fewer reports, the first try uses 300 dpi images at
							// full quality, Flate compression and embedded fonts.
							StiPdfExportSettings stiPdfExportSettings = new StiPdfExportSettings();
							stiPdfExportSettings.ImageQuality = 1f;
							stiPdfExportSettings.ImageResolution = 300f;
							stiPdfExportSettings.ImageCompressionMethod = StiPdfImageCompressionMethod.Flate;
							stiPdfExportSettings.EmbeddedFonts = true;
							StiPdfExportSettings settings = stiPdfExportSettings;
							stiReport.ExportDocument(StiExportFormat.Pdf, memoryStream, settings);
							// If that output passes 1,000,000 bytes, it is thrown away and the
							// report is written again into a fresh stream with default settings.
							if (memoryStream.Length > 1000000)
							{
								memoryStream = new MemoryStream();
								stiReport.ExportDocument(StiExportFormat.Pdf, memoryStream);
							}
						}
					}
					catch (Exception ex)
					{
						// On any export error the exception is logged and the default PDF export
						// is tried again.
						ex.Log();
						stiReport.ExportDocument(StiExportFormat.Pdf, memoryStream);
					}
					break;
				case ReportFrameworkExportType.Tiff:
				{
					StiTiffExportSettings stiTiffExportSettings = new StiTiffExportSettings();
					// MultipleFiles = false asks for one multi-page TIFF stream.
					stiTiffExportSettings.MultipleFiles = false;
					StiTiffExportSettings tiffSettings = stiTiffExportSettings;
					stiReport.ExportDocument(StiExportFormat.ImageTiff, memoryStream, tiffSettings);
					break;
				}
				case ReportFrameworkExportType.Excel2007:
				{
					StiExcel2007ExportSettings excel2007Settings = new StiExcel2007ExportSettings();
					stiReport.ExportDocument(StiExportFormat.Excel2007, memoryStream, excel2007Settings);
					break;
				}
				case ReportFrameworkExportType.Excel:
				{
					StiExcelExportSettings excelSettings = new StiExcelExportSettings();
					stiReport.ExportDocument(StiExportFormat.Excel, memoryStream, excelSettings);
					break;
				}
				case ReportFrameworkExportType.Csv:
				{
					StiCsvExportSettings settings = new StiCsvExportSettings();
					stiReport.ExportDocument(StiExportFormat.Csv, memoryStream, settings);
					break;
				}
				}
				stiReport.Dispose();
			}
			list.Add(memoryStream);
		}
		// With no reports this stays empty, so an empty file or nothing at all is written. With
		// one report its stream is used as it is.
		MemoryStream resultStream = new MemoryStream();
		if (list.Count == 1)
		{
			resultStream = list[0];
		}
		else if (list.Count > 1)
		{
			if (exportType == ReportFrameworkExportType.Pdf)
			{
				iTextSharp.text.Document document = new iTextSharp.text.Document();
				PdfCopy pdfCopy = new PdfCopy(document, resultStream);
				// CloseStream = false keeps resultStream open after document.Close, so it can
				// still be copied or read below.
				pdfCopy.CloseStream = false;
				document.Open();
				foreach (MemoryStream reportStream in list)
				{
					// Each exported stream sits at its end after writing, so it is rewound before
					// PdfReader reads it.
					reportStream.Position = 0L;
					PdfReader reader = new PdfReader(reportStream);
					// Pages are numbered from 1, and each is copied in order, so the merged PDF
					// keeps the report order.
					for (int page = 1; page <= reader.NumberOfPages; page++)
					{
						pdfCopy.AddPage(pdfCopy.GetImportedPage(reader, page));
					}
					reader.Close();
					reportStream.Dispose();
				}
				document.Close();
			}
			else
			{
				ZipOutputStream zipOutputStream = new ZipOutputStream(resultStream);
				// IsStreamOwner = false keeps resultStream open after the zip stream is closed.
				zipOutputStream.IsStreamOwner = false;
				int entryIndex = 0;
				string extension = Path.GetExtension(fullPathTempFile);
				foreach (MemoryStream reportStream in list)
				{
					// Entries are numbered from zero and use the export file's extension: three
					// Excel2007 reports give Report0.xlsx, Report1.xlsx and Report2.xlsx.
					ZipEntry entry = new ZipEntry("Report" + entryIndex++ + extension);
					zipOutputStream.PutNextEntry(entry);
					reportStream.Position = 0L;
					byte[] buffer = new byte[1024];
					int bytesRead = 0;
					// The final pass reads 0 bytes and writes nothing before the loop ends.
					do
					{
						bytesRead = reportStream.Read(buffer, 0, buffer.Length);
						zipOutputStream.Write(buffer, 0, bytesRead);
					}
					while (bytesRead > 0);
				}
				zipOutputStream.Finish();
				zipOutputStream.Close();
				if (fullPathTempFile != null && fullPathTempFile != string.Empty)
				{
					// The output name switches to .zip in the same folder, for example
					// /tmp/abc.xlsx becomes /tmp/abc.zip.
					fullPathTempFile = Path.GetDirectoryName(fullPathTempFile) + "/" + Path.GetFileNameWithoutExtension(fullPathTempFile) + ".zip";
				}
			}
		}
		if (outputStream != null)
		{
			// The stream is rewound because a single report's stream, or the merged result, is
			// positioned at its end after writing.
			resultStream.Position = 0L;
			resultStream.CopyTo(outputStream);
		}
		else
		{
			File.WriteAllBytes(fullPathTempFile, resultStream.ToArray());
		}
		resultStream.Dispose();
		return fullPathTempFile;
	}
} 
