/*
 * Enumerates the selectable columns of trend reports in three sets: financial money, quantity and
 * margin columns; per-stage scan columns; and consignment-level completeness and timeliness
 * columns. Each member carries a KeyValueListEnumHelper string holding a readable label. That
 * label is kept apart from the member name, so renaming one leaves the other unchanged. Values
 * come from implicit numbering, so member order fixes each integer.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Financial columns run from 1 to 31: six Sales parts (1 to 6), four quantity figures (7 to
    /// 10) and three margin figures (11 to 13). Cost Total, Cost Pickup and Cost Delivery follow
    /// with the same six parts at 14 to 19, 20 to 25 and 26 to 31.
    /// </summary>
    public enum TrendReportFinancialColumns
    {
        [KeyValueListEnumHelper("Sales: Base")]
        Sales_Base = 1,
        [KeyValueListEnumHelper("Sales: Additional")]
        Sales_AdditionalService,
        [KeyValueListEnumHelper("Sales: Levy")]
        Sales_Levy,
        [KeyValueListEnumHelper("Sales: Tax")]
        Sales_Tax,
        [KeyValueListEnumHelper("Sales: Net")]
        Sales_Net,
        [KeyValueListEnumHelper("Sales: Grand Total")]
        Sales_Grand,

        [KeyValueListEnumHelper("Job Count")]
        Number_JobCount,
        [KeyValueListEnumHelper("Item Qty")]
        Number_ItemQty,
        [KeyValueListEnumHelper("Weight")]
        Number_Weight,
        [KeyValueListEnumHelper("Cubic")]
        Number_Cubic,

        /// <summary>
        /// The margin members are numbered 11 to 13, between the quantity and cost groups;
        /// inserting a member above them would shift them and every cost column.
        /// </summary>
        [KeyValueListEnumHelper("Margin Percentage")]
        Number_MarginPercent,
        [KeyValueListEnumHelper("Gross Margin")]
        Number_GrossMargin,
        [KeyValueListEnumHelper("Net Margin")]
        Number_NetMargin,

        /// <summary>
        /// Each cost group repeats the Sales part order Base, Additional, Levy, Tax, Net, Grand, so
        /// the same part sits 6 apart across the three cost groups; for example, Levy is 16, 22 and
        /// 28, and 3 in Sales.
        /// </summary>
        [KeyValueListEnumHelper("Cost Total: Base")]
        CostTotal_Base,
        [KeyValueListEnumHelper("Cost Total: Additional")]
        CostTotal_AdditionalService,
        [KeyValueListEnumHelper("Cost Total: Levy")]
        CostTotal_Levy,
        [KeyValueListEnumHelper("Cost Total: Tax")]
        CostTotal_Tax,
        [KeyValueListEnumHelper("Cost Total: Net")]
        CostTotal_Net,
        [KeyValueListEnumHelper("Cost Total: Grand Total")]
        CostTotal_Grand,

        [KeyValueListEnumHelper("Cost Pickup: Base")]
        CostPickup_Base,
        [KeyValueListEnumHelper("Cost Pickup: Additional")]
        CostPickup_AdditionalService,
        [KeyValueListEnumHelper("Cost Pickup: Levy")]
        CostPickup_Levy,
        [KeyValueListEnumHelper("Cost Pickup: Tax")]
        CostPickup_Tax,
        [KeyValueListEnumHelper("Cost Pickup: Net")]
        CostPickup_Net,
        [KeyValueListEnumHelper("Cost Pickup: Grand Total")]
        CostPickup_Grand,

        [KeyValueListEnumHelper("Cost Delivery: Base")]
        CostDelivery_Base,
        [KeyValueListEnumHelper("Cost Delivery: Additional")]
        CostDelivery_AdditionalService,
        [KeyValueListEnumHelper("Cost Delivery: Levy")]
        CostDelivery_Levy,
        [KeyValueListEnumHelper("Cost Delivery: Tax")]
        CostDelivery_Tax,
        [KeyValueListEnumHelper("Cost Delivery: Net")]
        CostDelivery_Net,
        [KeyValueListEnumHelper("Cost Delivery: Grand Total")]
        CostDelivery_Grand
    }

    /// <summary>
    /// Operational columns run from 1 to 32 in four stage blocks of eight: pickup in-depot 1 to 8,
    /// destination in-depot 9 to 16, linehaul 17 to 24 and on-delivery 25 to 32. Each block has
    /// four job-level members followed by four item-level members in the same order, so a given
    /// column sits 8 apart; for example, the item percentage is 8, 16, 24 and 32.
    /// </summary>
    public enum TrendReportOperationalColumns
    {
        [KeyValueListEnumHelper("Job:PU InDepot Scan | 100% Scanned")]
        InDepotSrc_ConsignmentScannedFull = 1,
        [KeyValueListEnumHelper("Job:PU InDepot Scan | Short")]
        InDepotSrc_ConsignmentScannedShort,
        [KeyValueListEnumHelper("Job:PU InDepot Scan | Expected Cnt")]
        InDepotSrc_ConsignmentExpectedCount,
        /// <summary>
        /// Job percentage columns are 4, 12, 20 and 28; their labels give the ratio as full plus
        /// short over expected job counts.
        /// </summary>
        [KeyValueListEnumHelper("Job:PU InDepot Scan | % Full+Short/Expected")]
        InDepotSrc_ConsignmentPercScanned,

        /// <summary>
        /// Item-level members, numbered 5 to 8 here, are labelled as counts of scanned items rather
        /// than jobs.
        /// </summary>
        [KeyValueListEnumHelper("Item:PU InDepot Scan | Scan Cnt")]
        InDepotSrc_ScannedTotalCount,
        [KeyValueListEnumHelper("Item:PU InDepot Scan | Missed")]
        InDepotSrc_ScannedMissedCount,
        [KeyValueListEnumHelper("Item:PU InDepot Scan | Expected Cnt")]
        InDepotSrc_ScannedExpectedCount,
        [KeyValueListEnumHelper("Item:PU InDepot Scan | % Scan Cnt/Expected")]
        InDepotSrc_ScannedPerc,

        [KeyValueListEnumHelper("Job:DST InDepot Scan | 100% Scanned")]
        InDepotDst_ConsignmentScannedFull,
        [KeyValueListEnumHelper("Job:DST InDepot Scan | Short")]
        InDepotDst_ConsignmentScannedShort,
        [KeyValueListEnumHelper("Job:DST InDepot Scan | Expected Cnt")]
        InDepotDst_ConsignmentExpectedCount,
        [KeyValueListEnumHelper("Job:DST InDepot Scan | % Full+Short/Expected")]
        InDepotDst_ConsignmentPercScanned,

        [KeyValueListEnumHelper("Item:DST InDepot Scan | Scan Cnt")]
        InDepotDst_ScannedTotalCount,
        [KeyValueListEnumHelper("Item:DST InDepot Scan | Missed")]
        InDepotDst_ScannedMissedCount,
        [KeyValueListEnumHelper("Item:DST InDepot Scan | Expected Cnt")]
        InDepotDst_ScannedExpectedCount,
        [KeyValueListEnumHelper("Item:DST InDepot Scan | % Scan Cnt/Expected")]
        InDepotDst_ScannedPerc,

        [KeyValueListEnumHelper("Job:Linehaul Scan | 100% Scanned")]
        LinehaulToDst_ConsignmentScannedFull,
        [KeyValueListEnumHelper("Job:Linehaul Scan | Short")]
        LinehaulToDst_ConsignmentScannedShort,
        [KeyValueListEnumHelper("Job:Linehaul Scan | Expected Cnt")]
        LinehaulToDst_ConsignmentExpectedCount,
        [KeyValueListEnumHelper("Job:Linehaul Scan | % Full+Short/Expected")]
        LinehaulToDst_ConsignmentPercScanned,

        [KeyValueListEnumHelper("Item:Linehaul Scan | Scan Cnt")]
        LinehaulToDst_ScannedTotalCount,
        [KeyValueListEnumHelper("Item:Linehaul Scan | Missed")]
        LinehaulToDst_ScannedMissedCount,
        [KeyValueListEnumHelper("Item:Linehaul Scan | Expected Cnt")]
        LinehaulToDst_ScannedExpectedCount,
        [KeyValueListEnumHelper("Item:Linehaul Scan | % Scan Cnt/Expected")]
        LinehaulToDst_ScannedPerc,

        /// <summary>
        /// The on-delivery block takes 25 to 32; OnDelivery_ScannedPerc, at 32, is the highest
        /// value and is followed by a trailing comma, which C# accepts without adding a member.
        /// </summary>
        [KeyValueListEnumHelper("Job: OnDelivery Scan | 100% Scanned")]
        OnDelivery_ConsignmentScannedFull,
        [KeyValueListEnumHelper("Job:OnDelivery Scan | Short")]
        OnDelivery_ConsignmentScannedShort,
        [KeyValueListEnumHelper("Job:OnDelivery Scan | Expected Cnt")]
        OnDelivery_ConsignmentExpectedCount,
        [KeyValueListEnumHelper("Job:OnDelivery Scan | % Full+Short/Expected")]
        OnDelivery_ConsignmentPercScanned,

        [KeyValueListEnumHelper("Item:OnDelivery Scan | Scan Cnt")]
        OnDelivery_ScannedTotalCount,
        [KeyValueListEnumHelper("Item:OnDelivery Scan | Missed")]
        OnDelivery_ScannedMissedCount,
        [KeyValueListEnumHelper("Item:OnDelivery Scan | Expected Cnt")]
        OnDelivery_ScannedExpectedCount,
        [KeyValueListEnumHelper("Item:OnDelivery Scan | % Scan Cnt/Expected")]
        OnDelivery_ScannedPerc,
    }

    /// <summary>
    /// Consignment-level columns start at 0, unlike the other enums here, so
    /// default(TrendReportOperationalConColumns) is FullScanRange_ConsignmentFull rather than an
    /// unnamed value. Members run from 0 to 16: full scan range 0 to 4, first scan 5 to 8, pickup 9
    /// to 12 and delivery 13 to 16.
    /// </summary>
    public enum TrendReportOperationalConColumns
    {
        [KeyValueListEnumHelper("Job:Indepot/Linehaul/Delivery Scan | Complete")]
        FullScanRange_ConsignmentFull = 0,
        [KeyValueListEnumHelper("Job:Indepot/Linehaul/Delivery Scan | Incomplete")]
        FullScanRange_ConsignmentShort,
        /// <summary>
        /// In this block the percentage column (2) comes before Expected (3), the reverse of the
        /// timeliness groups below, where the percentage is last in each group of four.
        /// </summary>
        [KeyValueListEnumHelper("Job:Indepot/Linehaul/Delivery Scan | % Complete/Expected")]
        FullScanRange_ConsignmentPerc,
        [KeyValueListEnumHelper("Job:Indepot/Linehaul/Delivery Scan | Expected")]
        FullScanRange_ConsignmentExpected,
        /// <summary>
        /// FullScanRange_ConsignmentNill is 4, a fifth member that the later groups lack, which is
        /// why they begin at 5.
        /// </summary>
        [KeyValueListEnumHelper("Job:Indepot/Linehaul/Delivery Scan | Nothing")]
        FullScanRange_ConsignmentNill,

        /// <summary>
        /// First scan, pickup and delivery each list OnTime, Late, Total and Perc in that order, so
        /// OnTime is 5, 9 and 13 and the percentage columns are 8, 12 and 16.
        /// </summary>
        [KeyValueListEnumHelper("Job:First Scan | Ontime")]
        FirstScan_ConsignmentOnTime,
        [KeyValueListEnumHelper("Job:First Scan | Late")]
        FirstScan_ConsignmentLate,
        [KeyValueListEnumHelper("Job:First Scan | Total")]
        FirstScan_ConsignmentTotal,
        [KeyValueListEnumHelper("Job:First Scan | % Ontime/Total")]
        FirstScan_ConsignmentPerc,

        [KeyValueListEnumHelper("Job:Pickup Completed | Ontime")]
        Pickup_ConsignmentOnTime,
        [KeyValueListEnumHelper("Job:Pickup Completed | Late")]
        Pickup_ConsignmentLate,
        [KeyValueListEnumHelper("Job:Pickup Completed | Total")]
        Pickup_ConsignmentTotal,
        [KeyValueListEnumHelper("Job:Pickup Completed | % Ontime/Total")]
        Pickup_ConsignmentPerc,

        /// <summary>
        /// The delivery group uses the Difot prefix; its labels set full-and-on-time jobs against
        /// short-or-late ones.
        /// </summary>
        [KeyValueListEnumHelper("Job:Delivery | Full&Ontime")]
        Difot_ConsignmentOnTime,
        [KeyValueListEnumHelper("Job:Delivery | ShortOrLate")]
        Difot_ConsignmentLate,
        [KeyValueListEnumHelper("Job:Delivery | Total")]
        Difot_ConsignmentTotal,
        [KeyValueListEnumHelper("Job:Delivery | % Full&Ontime/Total")]
        Difot_ConsignmentPerc,
    }
}
