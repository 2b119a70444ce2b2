// Stands in for FastReport .NET's report objects (namespace FastReport): page, bands, text object, border and
// alignment types, and FastReport.Utils.Units. Only the members the project sets; sizes are in FastReport's screen
// pixels (96 per inch).
using System.Collections.Generic;
using System.Drawing;
using FastReport.Data;

namespace FastReport
{
	[System.Flags]
	public enum BorderLines
	{
		Left = 1,
		Right = 2,
		Top = 4,
		Bottom = 8
	}

	public enum HorzAlign
	{
		Left,
		Center,
		Right
	}

	public enum VertAlign
	{
		Center
	}

	public class Border
	{
		public BorderLines Lines { get; set; }
	}

	public class TextObject
	{
		public string Name { get; set; }

		public RectangleF Bounds { get; set; }

		/// <summary>Text with [expressions]: [Data.Column] for a data band's row, [name] for a report parameter, [PageNofM].</summary>
		public string Text { get; set; }

		public HorzAlign HorzAlign { get; set; }

		public VertAlign VertAlign { get; set; }

		public Font Font { get; set; }

		public bool CanGrow { get; set; }

		public Border Border { get; set; }
	}

	public abstract class BandBase
	{
		public string Name { get; set; }

		public float Height { get; set; }

		public float Width { get; set; }

		public bool CanGrow { get; set; }

		public Border Border { get; set; }

		public List<TextObject> Objects { get; } = new List<TextObject>();
	}

	public class ReportTitleBand : BandBase
	{
	}

	public class PageFooterBand : BandBase
	{
	}

	public class ReportSummaryBand : BandBase
	{
	}

	public class DataHeaderBand : BandBase
	{
	}

	/// <summary>Printed once per row of its data source, under its header.</summary>
	public class DataBand : BandBase
	{
		public DataSourceBase DataSource { get; set; }

		public DataHeaderBand Header { get; set; }
	}

	public class ReportPage
	{
		public string Name { get; set; }

		public bool Landscape { get; set; }

		public ReportTitleBand ReportTitle { get; set; }

		public PageFooterBand PageFooter { get; set; }

		public ReportSummaryBand ReportSummary { get; set; }

		public List<BandBase> Bands { get; } = new List<BandBase>();
	}
}

namespace FastReport.Utils
{
	public static class Units
	{
		/// <summary>Screen pixels in one centimetre.</summary>
		public const float Centimeters = 96f / 2.54f;
	}
}
