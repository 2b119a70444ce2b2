/*
 * Export file settings with their defaults: CSV with a header and a comma delimiter, a 2-minute
 * trigger period, one print copy, and signature and image file name patterns.
 */
using System.Xml.Serialization;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
	public class ExportFileTypeDto
	{
        public ExportFileTypeDto()
        {
			// File type and CSV kind are stored as enum names in strings, here "CSV" and
			// "Standard". Readers must parse them back, and a renamed enum member would no longer
			// match stored values.
			ExportFileTypesStr = ExportFileTypes.CSV.ToString();
			IncludePdf = false;
			CsvIncludeHeader = true;
			CsvDelimiter = ",";
			IncludeConsignmentPod = true;
			IncludeSignatureImage = false;
			TriggerPeriodMins = 2;
			ExportMivorixIdVendorEmployee = string.Empty;
			FileNameFormat = string.Empty;
			FileExtensionOverrideCsv = string.Empty;
			FileExtensionOverrideXml = string.Empty;
			StripOutWhiteSpace = false;
			ImageType = 1;
			IncludeConsignmentPdf = false;
			IncludeConsignmentLabelPdf = false;
			StripOutNewLineChars = false;
			PrintCount = 1;
			CsvFileTypeStr = CsvFileType.Standard.ToString();
			// The trigger defaults to period based, yet TriggerTimetable is still created, so a
			// fresh instance never has a null timetable.
			TriggerIsPeriodBased = true;
			TriggerTimetable = new ReportExportTimetableDto();
			// The bracketed [number] token is kept literally in both name patterns; nothing here
			// substitutes it.
			FileNameSignatureFormat = "S_[number]";
			FileNameImageFormat = "[number]";
			IncludeTicketFiles = false;
			IncludeConsignmentImg = true;
			SingleExportOnly = false;
			ManualTrigger = false;
			WaitConsignmentPdf = false;
			WaitLabelPdf = false;
			IncAssociatedImages = false;
			IncludePdf2 = false;
		}

		public bool IncAssociatedImages { get; set; }
		public bool SingleExportOnly { get; set; }
		public string ExportFileTypesStr { get; set; }
		public int TriggerPeriodMins { get; set; }
		public bool TriggerIsPeriodBased { get; set; }
		public ReportExportTimetableDto TriggerTimetable { get; set; }
		public bool CsvIncludeHeader { get; set; }
		public bool StripOutWhiteSpace { get; set; }
		public bool StripOutNewLineChars { get; set; }
		public string CsvDelimiter { get; set; }
		public bool IncludePdf { get; set; }
		public bool IncludePdf2 { get; set; }
		public bool ManualTrigger { get; set; }
		public bool IncludeConsignmentPod { get; set; }
		public bool IncludeConsignmentImg { get; set; }
		public bool IncludeSignatureImage { get; set; }
		public bool IncludeConsignmentPdf { get; set; }
		public bool WaitConsignmentPdf { get; set; }

		public bool WaitLabelPdf { get; set; }
		public bool IncludeTicketFiles { get; set; }
		public bool IncludeConsignmentLabelPdf { get; set; }
		public string ExportMivorixIdVendorEmployee { get; set; }
		public string FileNameFormat { get; set; }
		public string FileNameSignatureFormat { get; set; }
		public string FileNameImageFormat { get; set; }
		public string FileExtensionOverrideCsv { get; set; }
		public string FileExtensionOverrideXml { get; set; }
		public int ImageType { get; set; }
		public int PrintCount { get; set; }
		public string CsvFileTypeStr { get; set; }
	}
}
