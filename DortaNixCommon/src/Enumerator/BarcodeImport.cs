using System;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Import moves through the phases in numeric order, from Created through Phase4 to Completed;
    /// FailedDiscovery stops the import until it is set back to Phase4 to scan again.
    /// </summary>
    public enum BarcodeImportStatus
    {
        //status when completed phase two
        Created = 1,

        /// <summary>
        /// decoded
        /// </summary>
        Phase2 = 2,

        /// <summary>
        /// discovered
        /// </summary>
        Phase3 = 3,

        /// <summary>
        /// imported
        /// </summary>
        Phase4 = 4,

        /// <summary>
        /// Completed
        /// </summary>
        Completed = 5,

        /// <summary>
        /// Unable to find a consignment - hard stop but can be set back to 4 to re-scan (admin function)
        /// </summary>
        FailedDiscovery = 6
    }

    /// <summary>
    /// Kind of step in a barcode decoding rule; values start at 0, unlike the other lists here.
    /// </summary>
    public enum BarcodeLogicNodeType
    {
        Receiverpostcode = 0,
        Index = 1,
        Number = 2,
        Ignore = 3,
        SetValue = 4,
        TotalQty = 5
    }
}
