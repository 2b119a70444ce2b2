using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Each number must match the row order in the Currency table, as the note inside says. Adding,
    /// removing or reordering values without changing the table links amounts to the wrong
    /// currency. For example, 3 must stay the table's third row, Canadian Dollar. The names are ISO
    /// currency codes kept in capitals.
    /// </summary>
    public enum CurrencyType
    {
        // Value must match order in Currency Table
        // Retrieves index of number by using key

        [KeyValueListEnumHelper("Australian Dollar")]
        // ReSharper disable once InconsistentNaming
        AUD = 1,

        [KeyValueListEnumHelper("US Dollar")]
        // ReSharper disable once InconsistentNaming
        USD = 2,

        [KeyValueListEnumHelper("Canadian Dollar")]
        // ReSharper disable once InconsistentNaming
        CAD = 3,

        [KeyValueListEnumHelper("Swiss Franc")]
        // ReSharper disable once InconsistentNaming
        CHF = 4,

        [KeyValueListEnumHelper("Euro")]
        // ReSharper disable once InconsistentNaming
        EUR = 5,

        /// <summary>
        /// The label reads English Pound for GBP.
        /// </summary>
        [KeyValueListEnumHelper("English Pound")]
        // ReSharper disable once InconsistentNaming
        GBP = 6,

        [KeyValueListEnumHelper("Hong Kong Dollar")]
        // ReSharper disable once InconsistentNaming
        HKD = 7,

        [KeyValueListEnumHelper("Japanese Yen")]
        // ReSharper disable once InconsistentNaming
        JPY = 8,

        [KeyValueListEnumHelper("New Zealand Dollar")]
        // ReSharper disable once InconsistentNaming
        NZD = 9,

        [KeyValueListEnumHelper("Singapore Dollar")]
        // ReSharper disable once InconsistentNaming
        SGD = 10,

        [KeyValueListEnumHelper("South African Rand")]
        // ReSharper disable once InconsistentNaming
        ZAR = 11,

        [KeyValueListEnumHelper("Indian Rupee")]
        // ReSharper disable once InconsistentNaming
        INR = 12,

        [KeyValueListEnumHelper("Norwegian Krone")]
        // ReSharper disable once InconsistentNaming
        NOK = 13
    }
}
