/*
 * Lists the columns a route table import can map, each paired through KeyValueListEnumHelper with
 * its display text, numbered 1 to 22 with no gaps, so 0 names no field.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum RouteTableImportMappingFields : int
    {
        [KeyValueListEnumHelper("Title")]
        Title = 1,

        [KeyValueListEnumHelper("From Zone")]
        FromZone = 2,

        [KeyValueListEnumHelper("To Zone")]
        ToZone = 3,

        /// <summary>
        /// The text reads "Delivery Days Max" while the member is DeliveryDays; DeliveryDaysMin
        /// (19) carries the "Min" text.
        /// </summary>
        [KeyValueListEnumHelper("Delivery Days Max")]
        DeliveryDays = 4,

        [KeyValueListEnumHelper("First Scan Days")]
        FirstScanDays = 5,

        /// <summary>
        /// Labelled "Return Days Max" though the member is ReturnDays; ReturnDaysMin (20) carries
        /// the "Min" text.
        /// </summary>
        [KeyValueListEnumHelper("Return Days Max")]
        ReturnDays = 6,

        [KeyValueListEnumHelper("Return First Scan Days")]
        ReturnFirstScanDays = 7,

        [KeyValueListEnumHelper("Time of Day Cutoff")]
        TimeOfDayCutOff = 8,

        [KeyValueListEnumHelper("Return Time of Day Cutoff")]
        TimeOfDayCutOffReturn = 9,

        [KeyValueListEnumHelper("Field to Base Date (Con or Created)")]
        FieldToBaseDate = 10,

        /// <summary>
        /// Members 11 to 18 all carry "(y/n)" in their text, marking yes/no columns.
        /// </summary>
        [KeyValueListEnumHelper("Include Saturdays (y/n)")]
        IncludeSaturday = 11,

        [KeyValueListEnumHelper("Include Sunday (y/n)")]
        IncludeSunday = 12,

        [KeyValueListEnumHelper("Include Public Holidays (y/n)")]
        IncludePublicHolidays = 13,

        [KeyValueListEnumHelper("Exclude Monday (y/n)")]
        ExcludeMonday = 14,

        [KeyValueListEnumHelper("Exclude Tuesday (y/n)")]
        ExcludeTuesday = 15,

        [KeyValueListEnumHelper("Exclude Wednesday (y/n)")]
        ExcludeWednesday = 16,

        [KeyValueListEnumHelper("Exclude Thursday (y/n)")]
        ExcludeThursday = 17,

        [KeyValueListEnumHelper("Exclude Friday (y/n)")]
        ExcludeFriday = 18,

        [KeyValueListEnumHelper("Delivery Days Min")]
        DeliveryDaysMin = 19,

        [KeyValueListEnumHelper("Return Days Min")]
        ReturnDaysMin = 20,

        [KeyValueListEnumHelper("Display Text Override")]
        DisplayTextOverride = 21,

        /// <summary>
        /// The member name ends in Only, but its text is just "Linehaul Days".
        /// </summary>
        [KeyValueListEnumHelper("Linehaul Days")]
        LinehaulDaysOnly = 22
    }
}
