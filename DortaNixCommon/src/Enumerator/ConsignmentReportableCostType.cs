/*
 * Ways a consignment's reportable cost is shared: by linehaul manifest, runsheet manifest or daily
 * operations, each with a display label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentReportableCostType
    {
        [KeyValueListEnumHelper("Linehaul Share")]
        LinehaulManifest = 1,
        [KeyValueListEnumHelper("Runsheet Share")]
        RunsheetManifest = 2,
        [KeyValueListEnumHelper("Daily Operational Share")]
        DailyOperational = 3
    }
}
