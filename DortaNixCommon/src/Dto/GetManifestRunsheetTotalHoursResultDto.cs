/*
 * Holds a total number of hours together with the start and end times it spans and a text trigger
 * for each end; the constructor sets every property, so none starts null.
 */
namespace DortaNix.Common.Dto
{
    using System;

    public class GetManifestRunsheetTotalHoursResultDto
    {
        public GetManifestRunsheetTotalHoursResultDto()
        {
            this.Hours = decimal.Zero;
            // DateTime cannot be null, so MinValue stands for a time not yet set.
            this.StartTime = DateTime.MinValue;
            this.EndTime = DateTime.MinValue;
            this.StartTimeTrigger = string.Empty;
            this.EndTimeTrigger = string.Empty;
        }

        public decimal Hours
        {
            get;
            set;
        }

        public string StartTimeTrigger
        {
            get;
            set;
        }

        public string EndTimeTrigger
        {
            get;
            set;
        }

        public DateTime StartTime
        {
            get;
            set;
        }

        public DateTime EndTime
        {
            get;
            set;
        }
    }
}
