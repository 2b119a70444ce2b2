/*
 * Builds an options object for a Highcharts chart out of plain public fields: credits, chart,
 * titles, plot options, tooltip, series, drilldown, axes, legend and exporting. Objects come only
 * from Instance, which returns a new options object each time with credits disabled; every other
 * part except exporting starts null and is filled by the caller.
 * HighchartsDto_Axis.AddCategoryRange fills an axis with one label per reporting period between
 * two dates and returns each label's index in that axis's categories.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using System.Collections.Generic;
    using DortaNix.Common.DataAssistance;
    using DortaNix.Common.Enumerator;

    public class HighchartsOptionsDto
    {
        public HighchartsDto_Credits credits;

        public HighchartsDto_Chart chart;

        public HighchartsDto_Title title;

        public HighchartsDto_Title subtitle;

        public HighchartsDto_PlotOptions plotOptions;

        public HighchartsDto_Tooltip tooltip;

        public List<HighchartsDto_Series> series;

        public HighchartsDto_DrillDown drilldown;

        public List<HighchartsDto_Axis> xAxis;

        public List<HighchartsDto_Axis> yAxis;

        public HighchartsDto_Legend legend;

        /// <summary>
        /// The only part created up front; its enabled flag is false until set.
        /// </summary>
        public HighchartsDto_Exporting exporting = new HighchartsDto_Exporting();

        /// <summary>
        /// Private, so outside code gets objects through Instance alone.
        /// </summary>
        private HighchartsOptionsDto() { }

        /// <summary>
        /// Builds a fresh object on every read, so changes to one chart's options never reach
        /// another.
        /// </summary>
        public static HighchartsOptionsDto Instance
        {
            get
            {
                return new HighchartsOptionsDto
                {
                    credits = new HighchartsDto_Credits { enabled = false }
                };
            }
        }
    }

    public class HighchartsDto_Exporting
    {
        public bool enabled;
    }

    public class HighchartsDto_Credits
    {
        public bool? enabled;
    }

    public class HighchartsDto_Chart
    {
        public string type;

        public string zoomType;

        public HighchartsDto_events events;

        public string height;

        public string width;

        public string backgroundColor;

        public HighchartsDto_options3d options3d;
    }

    public class HighchartsDto_options3d
    {
        public bool? enabled;

        public int? alpha;
    }

    public class HighchartsDto_Title
    {
        public string text;

        public HighchartsDto_Style style;
    }

    public class HighchartsDto_PlotOptions
    {
        public HighchartsDto_Series series;
        
        public HighchartsDto_Line line;
        
        public HighchartsDto_Column column;
        
        public HighchartsDto_Marker spline;
        
        public HighchartsDto_Pie pie;
    }

    public class HighchartsDto_Pie
    {
        public int? innerSize = null;

        public int? depth = null;
    }

    public class HighchartsDto_Column
    {
        public HighchartsDto_Point point;

        public string stacking;
    }

    public class HighchartsDto_Point
    {
        public HighchartsDto_events events;
    }

    public class HighchartsDto_events
    {
        public string click;
    }

    /// <summary>
    /// Used three ways: as an entry in series, in the drilldown series list, and as shared settings
    /// in plotOptions.series.
    /// </summary>
    public class HighchartsDto_Series
    {
        public HighchartsDto_DataLabels dataLabels;

        public string name;

        public bool? colorByPoint;

        public List<HighchartsDto_Data> data;

        public string id;

        public string type;

        public int? yAxis;

        public string dashStyle;

        public HighchartsDto_Tooltip tooltip;

        public HighchartsDto_Marker marker;

        public int? pointStart;

        public HighchartsDto_Point point;

        public HighchartsDto_events events;

        public string cursor;

        public bool? allowPointSelect;

        public string color;
    }

    public class HighchartsDto_Line
    {
        public HighchartsDto_DataLabels dataLabels;

        public bool? enableMouseTracking;
    }

    public class HighchartsDto_Marker
    {
        public bool? enabled;
    }

    public class HighchartsDto_DataLabels
    {
        public bool? enabled;

        public string format;

        public HighchartsDto_Style style;
    }

    public class HighchartsDto_Style
    {
        public string color;
    }

    public class HighchartsDto_Tooltip
    {
        public string headerFormat;

        public string pointFormat;

        public bool? shared;

        public string valueSuffix;

        public string valuePrefix;
    }

    /// <summary>
    /// drilldown holds the id of a series listed in HighchartsDto_DrillDown.series, matching how
    /// Highcharts links a point to its drilldown.
    /// </summary>
    public class HighchartsDto_Data
    {
        public string name;

        public decimal? y;

        public decimal? x;

        public string drilldown;

        public string id;
    }

    public class HighchartsDto_DrillDown
    {
        public List<HighchartsDto_Series> series;
    }

    public class HighchartsDto_Axis
    {
        public List<string> categories;

        public bool? crosshair;

        public HighchartsDto_DataLabels labels;

        public HighchartsDto_Title title;

        public bool? opposite;

        public int? gridLineWidth;

        /// <summary>
        /// Passes an empty date list, which the overload reads as including every step in the
        /// range.
        /// </summary>
        public Dictionary<string, int> AddCategoryRange(TimeCultureDto timeCulture, DateTime from, DateTime to, ReportSummaryPeriodType period)
        {
            return this.AddCategoryRange(timeCulture, from, to, period, new List<DateTime>());
        }

        /// <summary>
        /// Replaces categories with labels for each step from from to to inclusive, one day, seven
        /// days, one month or one year apart by period, with text from
        /// ReportHelper.DateDisplayString. When dateList is non-empty, only steps exactly equal to
        /// one of its values, time part included, become labels. The returned map links each label
        /// to its index in categories, counted over included steps only. Example: Daily over a
        /// start and the nine days after it gives ten labels indexed 0 to 9; with a dateList of
        /// three of those dates, only those three appear, indexed 0, 1 and 2 in date order.
        /// </summary>
        public Dictionary<string, int> AddCategoryRange(TimeCultureDto timeCulture, DateTime from, DateTime to, ReportSummaryPeriodType period, List<DateTime> dateList)
        {
            this.categories = new List<string>();

            Dictionary<string, int> retCats = new Dictionary<string, int>();

            int i = 0;

            // When from is later than to the loop never runs, leaving categories empty and
            // returning an empty map.
            while (from <= to)
            {
                string dateString = ReportHelper.DateDisplayString(timeCulture, period, from);

                switch (period)
                {
                    case ReportSummaryPeriodType.Daily:

                        if (dateList.Count == 0 || dateList.Contains(from))
                        {
                            // Dictionary.Add throws ArgumentException if two steps produce the
                            // same display string, so the period's format must tell every step
                            // apart.
                            retCats.Add(dateString, i++);

                            this.categories.Add(dateString);
                        }

                        from = from.AddDays(1);

                        break;

                    case ReportSummaryPeriodType.Weekly:

                        if (dateList.Count == 0 || dateList.Contains(from))
                        {
                            retCats.Add(dateString, i++);

                            this.categories.Add(dateString);
                        }

                        from = from.AddDays(7);

                        break;

                    case ReportSummaryPeriodType.Monthly:

                        if (dateList.Count == 0 || dateList.Contains(from))
                        {
                            retCats.Add(dateString, i++);

                            this.categories.Add(dateString);
                        }

                        // AddMonths clamps to the end of shorter months, so a start on the 31st
                        // moves to an earlier day and keeps that day for later steps, which
                        // dateList entries must then match.
                        from = from.AddMonths(1);

                        break;

                    case ReportSummaryPeriodType.Yearly:

                        if (dateList.Count == 0 || dateList.Contains(from))
                        {
                            retCats.Add(dateString, i++);

                            this.categories.Add(dateString);
                        }

                        from = from.AddYears(1);

                        break;
                }
            }

            return retCats;
        }
    }

    public class HighchartsDto_Legend
    {
        public string layout;

        public string align;

        public decimal? x;

        public string verticalAlign;

        public decimal? y;

        public bool? floating;

        public string backgroundColor;

        public bool? enabled;
    }
}
