/*
 * A news summary item with an id, a date held as text, summary text and a version string, and
 * marked as released by default.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class WidgetNewsSummaryDto
    {
        public WidgetNewsSummaryDto()
        {
            Id = 0;
            Date = string.Empty;
            SummaryInfo = string.Empty;
            Version = string.Empty;
            Released = true;
        }

        public long Id { get; set; }
        public string Date { get; set; }
        public string SummaryInfo { get; set; }
        public string Version { get; set; }
        public bool Released { get; set; }

        /// <summary>
        /// Returns "alert alert-warning" only for unreleased items and an empty string otherwise,
        /// so released items get no extra class.
        /// </summary>
        public string WarningClass
        {
            get
            {
                if (!Released)
                    return "alert alert-warning";

                return "";
            }
        }
    }
}
