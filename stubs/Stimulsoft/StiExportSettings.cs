// Stands in for Stimulsoft Reports.Net's export settings (Stimulsoft.Report.Export), the members the project sets.
// The stand-in's simple documents do not vary with them.
namespace Stimulsoft.Report.Export
{
	public enum StiPdfImageCompressionMethod
	{
		Flate
	}

	public abstract class StiExportSettings
	{
	}

	public class StiPdfExportSettings : StiExportSettings
	{
		public float ImageQuality { get; set; } = 0.75f;

		public float ImageResolution { get; set; } = 100f;

		public StiPdfImageCompressionMethod ImageCompressionMethod { get; set; }

		public bool EmbeddedFonts { get; set; }
	}

	public class StiTiffExportSettings : StiExportSettings
	{
		public bool MultipleFiles { get; set; }
	}

	public class StiExcel2007ExportSettings : StiExportSettings
	{
	}

	public class StiExcelExportSettings : StiExportSettings
	{
	}

	public class StiCsvExportSettings : StiExportSettings
	{
	}
}
