/*
 * Holds the format rules for an import: date and date-time format strings, a time zone id, weight
 * and length units, and flags for averaging weights, clearing dimensions, merging items and
 * skipping repeat imports. GetTimeZoneInfo turns the zone id into a TimeZoneInfo.
 */
namespace DortaNix.Common.Dto
{
    using System;

    public class ImportRuleFormatRulesDto
    {
        public ImportRuleFormatRulesDto() 
        {
            this.DateFormatString = "yyyy-M-d";
            this.DateTimeFormatString = string.Empty;
            this.ZoneTimeZone = string.Empty;
            this.AverageWeightIfAnyEmpty = false;
            this.MergeItemsAcrossImports = false;
            this.IgnoreImportIfAlreadyExists = false;
            this.UnitsOfWeight = string.Empty;
            this.UnitsOfLength = string.Empty;
        }

        public string DateFormatString { get; set; }

        public string UnitsOfWeight { get; set; }

        public string UnitsOfLength { get; set; }

        public string DateTimeFormatString { get; set; }

        public string ZoneTimeZone { get; set; }

        public bool AverageWeightIfAnyEmpty { get; set; }

        public bool MergeItemsAcrossImports { get; set; }

        /// <summary>
        /// Not set in the constructor, so it starts at the bool default, false.
        /// </summary>
        public bool ClearDimsIfAnyEmpty { get; set; }

        public bool IgnoreImportIfAlreadyExists { get; set; }

        /// <summary>
        /// An empty id gives UTC; otherwise FindSystemTimeZoneById looks the id up among the host's
        /// zones and throws TimeZoneNotFoundException when it is absent, and ArgumentNullException
        /// when the id is null, since null does not equal string.Empty.
        /// </summary>
        public TimeZoneInfo GetTimeZoneInfo()
        {
            if (this.ZoneTimeZone == string.Empty)
            {
                return TimeZoneInfo.Utc;
            }
            else
            {
                return TimeZoneInfo.FindSystemTimeZoneById(this.ZoneTimeZone);
            }
        }
    }
}
