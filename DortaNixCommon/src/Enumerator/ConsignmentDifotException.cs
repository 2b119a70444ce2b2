/*
 * Lists the reasons a consignment can be a Difot exception, numbered 1 to 15, each tied by
 * KeyValueListEnumHelper to the label text shown for it.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentDifotException
    {
        [KeyValueListEnumHelper("Incorrect Address")]
        IncorrectAddress = 1,
        [KeyValueListEnumHelper("Requests for Change")]
        RequestForChange = 2,
        [KeyValueListEnumHelper("Wrong EDI Data")]
        WrongEdiData = 3,
        [KeyValueListEnumHelper("Receiver Not Present")]
        ReceiverNotPresent = 4,
        /// <summary>
        /// This label and the one for DangerousGoodsIndustrial each hold commas inside a single
        /// string, so each stays one label covering several causes rather than becoming several
        /// entries.
        /// </summary>
        [KeyValueListEnumHelper("Weather,Accidents,Third Party")]
        WeatherAccidents = 5,
        [KeyValueListEnumHelper("Consignment Refused")]
        ConsignmentRefused = 6,
        [KeyValueListEnumHelper("Dangerous Goods,Industrial Delay")]
        DangerousGoodsIndustrial = 7,
        [KeyValueListEnumHelper("Late Linehaul")]
        LateLinehaul = 8,
        [KeyValueListEnumHelper("Misdirected")]
        Misdirected = 9,
        [KeyValueListEnumHelper("Split Delivery")]
        SplitDelivery = 10,
        [KeyValueListEnumHelper("Depot Processing")]
        DepotProcessing = 11,
        [KeyValueListEnumHelper("Damaged")]
        Damaged = 12,
        /// <summary>
        /// OtherIssue is the catch-all at 13, yet two more specific reasons follow it at 14 and 15.
        /// </summary>
        [KeyValueListEnumHelper("Other Issue")]
        OtherIssue = 13,
        [KeyValueListEnumHelper("Split Despatch")]
        SplitDespatch = 14,
        [KeyValueListEnumHelper("Inadequately Packaged")]
        InadequatelyPackaged = 15,
    }
}
