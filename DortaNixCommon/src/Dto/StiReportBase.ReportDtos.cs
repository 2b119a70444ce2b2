/*
 * Adds report helper functions to the partial StiReportBase class and defines plain data holders
 * used around it. Each consignment summary function takes a consignment id as an object, loads
 * that consignment's summary rows through GetConsignmentRowColl, splits the rows into pallet and
 * non-pallet groups by looking for "plt" or "pal" in the lowercased description, and returns a
 * formatted string total. Private nested DTOs add up figures per suburb, zone, driver, user and
 * weekday. TempTableWorkDto writes a list of ids into TempTable rows under a tick-based group key
 * and returns a query that selects them back, and its deletes run on background threads. The
 * remaining classes hold monitor results, ordered job lists, culture settings and an XML error
 * envelope that is parsed after its namespace prefixes are removed.
 */
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        #region ConsignmentStick Summary funcs
        /// <summary>
        /// A null id returns an empty string so the report cell stays blank. A row counts as a
        /// pallet row when its lowercased description contains "plt" or "pal". For example, rows "2
        /// PLT" with quantity 3, "Carton" with quantity 5 and "Pallet" with quantity 2 give 3 + 2 =
        /// 5. The "n0" format uses the current culture's group separator and no decimals, so 1234
        /// becomes "1,234" under en-AU.
        /// </summary>
        public string ConsignmentTotalPalletsQty(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            // Going through ToString lets the report pass a boxed long, int or string id and still
            // reach the same parse.
            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            int totalPallets = 0;
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                string lowerDesc = ent.Description.ToLower();
                if (lowerDesc.Contains("plt") || lowerDesc.Contains("pal"))
                {
                    totalPallets += ent.Quantity;
                }
            }
            return totalPallets.ToString("n0");
        }

        /// <summary>
        /// Uses the exact negation of the pallet test in ConsignmentTotalPalletsQty, so each row is
        /// counted in exactly one of the two totals. With the example rows "2 PLT" (3), "Carton"
        /// (5) and "Pallet" (2), this returns 5.
        /// </summary>
        public string ConsignmentTotalNonPalletsQty(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            int totalPallets = 0;
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                string lowerDesc = ent.Description.ToLower();
                if (!lowerDesc.Contains("plt") && !lowerDesc.Contains("pal"))
                {
                    totalPallets += ent.Quantity;
                }
            }
            return totalPallets.ToString("n0");
        }

        /// <summary>
        /// Uses the same pallet test as ConsignmentTotalPalletsQty but adds up weights as decimals
        /// and formats the sum with TrimZeroWithMinMax(1, 0) instead of "n0".
        /// </summary>
        public string ConsignmentTotalPalletsWeight(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            decimal totalWeight = 0;
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                string lowerDesc = ent.Description.ToLower();
                if (lowerDesc.Contains("plt") || lowerDesc.Contains("pal"))
                {
                    // WeightDecimal is used when it has a value and Weight is used otherwise. A
                    // row with WeightDecimal 12.5 adds 12.5, and a row with a null WeightDecimal
                    // and a Weight of 12 adds 12.
                    totalWeight += ent.WeightDecimal.GetValueOrDefault(ent.Weight);
                }
            }
            return totalWeight.TrimZeroWithMinMax(1, 0);
        }

        /// <summary>
        /// The non-pallet counterpart of ConsignmentTotalPalletsWeight. It uses the same
        /// WeightDecimal-then-Weight fallback and the same formatting, so the two weights add up to
        /// the consignment's full row weight.
        /// </summary>
        public string ConsignmentTotalNonPalletsWeight(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            decimal totalWeight = 0;
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                string lowerDesc = ent.Description.ToLower();
                if (!lowerDesc.Contains("plt") && !lowerDesc.Contains("pal"))
                {
                    totalWeight += ent.WeightDecimal.GetValueOrDefault(ent.Weight);
                }
            }
            return totalWeight.TrimZeroWithMinMax(1, 0);
        }

        /// <summary>
        /// Adds up Cubic over the pallet rows. It formats with TrimZeroWithMinMax(3, 0), which
        /// differs from the weight functions' (1, 0).
        /// </summary>
        public string ConsignmentTotalPalletsCubic(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            decimal Total = 0;
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                string lowerDesc = ent.Description.ToLower();
                if (lowerDesc.Contains("plt") || lowerDesc.Contains("pal"))
                {
                    // A row with no Cubic value adds 0, so missing volumes do not stop the sum.
                    Total += ent.Cubic.GetValueOrDefault(0);
                }
            }
            return Total.TrimZeroWithMinMax(3, 0);
        }

        /// <summary>
        /// The non-pallet counterpart of ConsignmentTotalPalletsCubic. It uses the same
        /// null-as-zero rule and the same formatting.
        /// </summary>
        public string ConsignmentTotalNonPalletsCubic(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            decimal Total = 0;
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                string lowerDesc = ent.Description.ToLower();
                if (!lowerDesc.Contains("plt") && !lowerDesc.Contains("pal"))
                {
                    Total += ent.Cubic.GetValueOrDefault(0);
                }
            }
            return Total.TrimZeroWithMinMax(3, 0);
        }

        /// <summary>
        /// Builds the list of distinct non-empty content descriptions in the order they are first
        /// seen, then joins it with ToStringListCommaSeperate. The duplicate check is List.Contains
        /// with ordinal string equality, so case counts. For example, "Tools", "tools", "Tools"
        /// keeps two entries: "Tools" and "tools".
        /// </summary>
        public string ConsignmentFreightContents(object idConsignment)
        {
            if (idConsignment == null)
                return "";

            long idCon = idConsignment.ToString().ToLong();

            ConsignmentRowSummaryCollection rowColl = GetConsignmentRowColl(idCon);
            List<string> contentsList = new List<string>();
            foreach (ConsignmentRowSummary ent in rowColl)
            {
                if (ent.ItemContentsDescription != string.Empty && !contentsList.Contains(ent.ItemContentsDescription))
                {
                    contentsList.Add(ent.ItemContentsDescription);
                }
            }
            return contentsList.ToStringListCommaSeperate();
        }
        #endregion

        /// <summary>
        /// An instance-level string map that starts empty with each report object, so any entries
        /// placed in it last only as long as that report instance.
        /// </summary>
        private Dictionary<string, string> EquipmentSummaryCountDueToLargeCallForSingleTollCon = new Dictionary<string, string>();

        #region TempTable for Reports

        /// <summary>
        /// A per-user accumulator. All totals start at zero and userName starts empty, so callers
        /// can use += and string operations without null checks.
        /// </summary>
        private class CalculateDaysDeliveryPickupRatioDto
        {
            public CalculateDaysDeliveryPickupRatioDto()
            {
                totalHours = 0;
                totalWeight = 0;
                totalPickupHours = 0;
                userName = string.Empty;
            }
            public decimal totalHours { get; set; }
            public decimal totalWeight { get; set; }
            public decimal totalPickupHours { get; set; }
            public string userName { get; set; }

        }

        /// <summary>
        /// Holds one DtoB per weekday from Monday to Friday. All five are created in the
        /// constructor, so a caller can add to any day straight away.
        /// </summary>
        private class FixedReportMelterixSdvBulkCostsForWeekDtoA
        {
            public FixedReportMelterixSdvBulkCostsForWeekDtoA()
            {
                Monday = new FixedReportMelterixSdvBulkCostsForWeekDtoB();
                Tuesday = new FixedReportMelterixSdvBulkCostsForWeekDtoB();
                Wendesday = new FixedReportMelterixSdvBulkCostsForWeekDtoB();
                Thursday = new FixedReportMelterixSdvBulkCostsForWeekDtoB();
                Friday = new FixedReportMelterixSdvBulkCostsForWeekDtoB();
            }

            public FixedReportMelterixSdvBulkCostsForWeekDtoB Monday { get; set; }
            public FixedReportMelterixSdvBulkCostsForWeekDtoB Tuesday { get; set; }
            public FixedReportMelterixSdvBulkCostsForWeekDtoB Wendesday { get; set; }
            public FixedReportMelterixSdvBulkCostsForWeekDtoB Thursday { get; set; }
            public FixedReportMelterixSdvBulkCostsForWeekDtoB Friday { get; set; }
        }

        /// <summary>
        /// Per-day cost and hours figures, all starting at zero. TotalCosts and TotalHours are
        /// computed on each read rather than stored, so they always match the parts currently set.
        /// For example, DeliveryCost 100 and PickupCosts 40 give TotalCosts 140.
        /// </summary>
        public class FixedReportMelterixSdvBulkCostsForWeekDtoB
        {
            public FixedReportMelterixSdvBulkCostsForWeekDtoB()
            {
                TotalWeight = 0;
                DeliveryCost = 0;
                DeliveryHours = 0;
                PickupHours = 0;
                PickupCosts = 0;
            }

            public decimal TotalWeight { get; set; }
            public decimal DeliveryCost { get; set; }
            public decimal DeliveryHours { get; set; }
            public decimal PickupHours { get; set; }
            public decimal PickupCosts { get; set; }

            public decimal TotalCosts
            {
                get
                {
                    return DeliveryCost + PickupCosts;
                }
            }
            public decimal TotalHours
            {
                get
                {
                    return DeliveryHours + PickupHours;
                }
            }
        }

        /// <summary>
        /// Accumulates load volumes for one suburb, postcode, state and zone. ConsignmentCount maps
        /// a consignment id to an int per consignment, and the averages and totals add up those
        /// values. For IdAddressReceiver, only the number of distinct keys is used by the methods
        /// here.
        /// </summary>
        private class FixedReportCompletedLoadVolumesBySuburbDto
        {
            public FixedReportCompletedLoadVolumesBySuburbDto(string suburb, string postcode, string state, string zoneName)
            {
                ZoneName = zoneName;
                Suburb = suburb;
                Postcode = postcode;
                State = state;

                // Both dictionaries are created here, so the count methods can read .Count without
                // a null check, as long as no caller later sets these properties to null.
                ConsignmentCount = new Dictionary<long, int>();
                IdAddressReceiver = new Dictionary<string, int>();
                PalletCount = 0;
                SkidCount = 0;
                ItemCount = 0;
                TotalWeight = 0;
                TotalCubic = 0;
            }

            public string ZoneName { get; set; }
            public string Suburb { get; set; }
            public string Postcode { get; set; }
            public string State { get; set; }
            public Dictionary<long, int> ConsignmentCount { get; set; }
            public Dictionary<string, int> IdAddressReceiver { get; set; }
            public int PalletCount { get; set; }
            public int SkidCount { get; set; }
            public int ItemCount { get; set; }
            public decimal TotalWeight { get; set; }
            public decimal TotalCubic { get; set; }

            /// <summary>
            /// Adds up the per-consignment values and divides by the number of consignments. For
            /// example, {10: 2, 11: 4} gives 6 / 2 = 3. An empty map returns 0 and so avoids
            /// dividing by zero.
            /// </summary>
            public decimal AverageConCount()
            {
                decimal average = 0;
                if (ConsignmentCount.Count <= 0)
                    return average;

                foreach (long l in ConsignmentCount.Keys)
                {
                    average += ConsignmentCount[l];
                }

                return average / ConsignmentCount.Count;
            }

            /// <summary>
            /// Both counts are ints, so one is converted to decimal before the division. For
            /// example, 5 receivers over 2 consignments gives 2.5. Returns 0 when
            /// either dictionary is empty.
            /// </summary>
            public decimal AverageIdAddressReceiver()
            {
                decimal average = 0;
                if (IdAddressReceiver.Count <= 0 || ConsignmentCount.Count <= 0)
                    return average;

                return (decimal)IdAddressReceiver.Count / ConsignmentCount.Count;
            }

            /// <summary>
            /// Returns the sum of the per-consignment values, not the number of consignments, so
            /// {10: 2, 11: 4} gives 6. An empty map returns 0 through the early exit.
            /// </summary>
            public decimal TotalConCount()
            {
                decimal average = 0;
                if (ConsignmentCount.Count <= 0)
                    return average;

                foreach (long l in ConsignmentCount.Keys)
                {
                    average += ConsignmentCount[l];
                }
                return average;
            }

            /// <summary>
            /// Counts distinct receiver keys, and the int values stored against them are not used.
            /// </summary>
            public decimal TotalIdAddressReceiver()
            {
                return IdAddressReceiver.Count;
            }
        }

        /// <summary>
        /// The same accumulator shape as the suburb DTO, grouped only by zone name. Its count
        /// methods use the same arithmetic and the same zero results on empty maps.
        /// </summary>
        private class FixedReportCompletedLoadVolumesByZoneDto
        {
            public FixedReportCompletedLoadVolumesByZoneDto(string zoneName)
            {
                ZoneName = zoneName;

                ConsignmentCount = new Dictionary<long, int>();
                IdAddressReceiver = new Dictionary<string, int>();
                PalletCount = 0;
                SkidCount = 0;
                ItemCount = 0;
                TotalWeight = 0;
                TotalCubic = 0;
            }

            public string ZoneName { get; set; }
            public Dictionary<long, int> ConsignmentCount { get; set; }
            public Dictionary<string, int> IdAddressReceiver { get; set; }
            public int PalletCount { get; set; }
            public int SkidCount { get; set; }
            public int ItemCount { get; set; }
            public decimal TotalWeight { get; set; }
            public decimal TotalCubic { get; set; }

            /// <summary>
            /// Sum of the values divided by the key count, for example {1: 3, 2: 5, 3: 1} gives 9 /
            /// 3 = 3. It returns 0 when no consignments have been recorded.
            /// </summary>
            public decimal AverageConCount()
            {
                decimal average = 0;
                if (ConsignmentCount.Count <= 0)
                    return average;

                foreach (long l in ConsignmentCount.Keys)
                {
                    average += ConsignmentCount[l];
                }

                return average / ConsignmentCount.Count;
            }

            /// <summary>
            /// Divides in decimal, as in the suburb version. Returns 0 when either dictionary is
            /// empty.
            /// </summary>
            public decimal AverageIdAddressReceiver()
            {
                decimal average = 0;
                if (IdAddressReceiver.Count <= 0 || ConsignmentCount.Count <= 0)
                    return average;

                return (decimal)IdAddressReceiver.Count / ConsignmentCount.Count;
            }

            /// <summary>
            /// Returns the sum of the values rather than the key count, matching the suburb
            /// version.
            /// </summary>
            public decimal TotalConCount()
            {
                decimal average = 0;
                if (ConsignmentCount.Count <= 0)
                    return average;

                foreach (long l in ConsignmentCount.Keys)
                {
                    average += ConsignmentCount[l];
                }
                return average;
            }

            public decimal TotalIdAddressReceiver()
            {
                return IdAddressReceiver.Count;
            }
        }

        /// <summary>
        /// The same accumulator shape again, grouped by driver name. The figures for one driver are
        /// built up in the same dictionaries and counters.
        /// </summary>
        private class FixedReportCompletedLoadVolumesByDriverDto
        {
            public FixedReportCompletedLoadVolumesByDriverDto(string driverName)
            {
                DriverName = driverName;

                ConsignmentCount = new Dictionary<long, int>();
                IdAddressReceiver = new Dictionary<string, int>();
                PalletCount = 0;
                SkidCount = 0;
                ItemCount = 0;
                TotalWeight = 0;
                TotalCubic = 0;
            }

            public string DriverName { get; set; }
            public Dictionary<long, int> ConsignmentCount { get; set; }
            public Dictionary<string, int> IdAddressReceiver { get; set; }
            public int PalletCount { get; set; }
            public int SkidCount { get; set; }
            public int ItemCount { get; set; }
            public decimal TotalWeight { get; set; }
            public decimal TotalCubic { get; set; }

            /// <summary>
            /// Averages the stored per-consignment values for this driver. For example, {5: 1, 6:
            /// 2} gives 1.5, and an empty map gives 0.
            /// </summary>
            public decimal AverageConCount()
            {
                decimal average = 0;
                if (ConsignmentCount.Count <= 0)
                    return average;

                foreach (long l in ConsignmentCount.Keys)
                {
                    average += ConsignmentCount[l];
                }

                return average / ConsignmentCount.Count;
            }

            /// <summary>
            /// Divides in decimal, as in the suburb version.
            /// </summary>
            public decimal AverageIdAddressReceiver()
            {
                decimal average = 0;
                if (IdAddressReceiver.Count <= 0 || ConsignmentCount.Count <= 0)
                    return average;

                return (decimal)IdAddressReceiver.Count / ConsignmentCount.Count;
            }

            /// <summary>
            /// Adds up the stored values for this driver, so {5: 1, 6: 2} gives 3.
            /// </summary>
            public decimal TotalConCount()
            {
                decimal average = 0;
                if (ConsignmentCount.Count <= 0)
                    return average;

                foreach (long l in ConsignmentCount.Keys)
                {
                    average += ConsignmentCount[l];
                }
                return average;
            }

            /// <summary>
            /// Counts the distinct receiver keys recorded for this driver.
            /// </summary>
            public decimal TotalIdAddressReceiver()
            {
                return IdAddressReceiver.Count;
            }
        }

        /// <summary>
        /// Every member has an explicit number from 1 to 39 with no repeats, so reordering the
        /// members does not change any value. A new member needs a number not already used.
        /// </summary>
        private enum TempTableIdUserUsedForReports
        {
            ClearPreLoadMELTERIXDriverRCTIDel = 1,
            ClearPreLoadMELTERIXDriverRCTIPu = 2,
            ClearPreLoadMELTERIXDriverRCTI3 = 3,
            ClearPreLoadMELTERIXDriverRCTI4 = 4,

            ClearFixedReportPreLoadVolumes = 5,
            ClearFixedReportCompletedLoadVolumesByZone = 6,
            ClearFixedReportCompletedLoadVolumesBySuburb = 7,
            ClearFixedReportAgentDailyMinProgress = 8,

            ClearFixedReportInvoiceSalesTotalsByWeek = 9,
            ClearFixedReportInvoiceSaleDetailSummary1 = 10,
            ClearFixedReportInvoiceSaleDetailSummary2 = 11,
            ClearFixedReportInvoiceSaleDetailSummary3 = 12,
            ClearFixedReportInvoiceSaleDetailSummary4 = 13,

            ClearListTempTableAllAdditionalServices = 14,
            ClearListTempTableAllAdditionalServices2 = 15,

            ClearFixedReportCompletedLoadVolumesByDriver = 16,

            ClearFixedReportMelterixSdvBulkCostsForWeek1 = 17,
            ClearFixedReportMelterixSdvBulkCostsForWeek2 = 18,
            ClearFixedReportMelterixSdvBulkCostsForWeek3 = 19,
            ClearFixedReportMelterixSdvBulkCostsForWeek4 = 20,
            ClearFixedReportMelterixSdvBulkCostsForWeek5 = 21,
            ClearFixedReportMelterixSdvBulkCostsForWeek6 = 22,

            ClearFixedReportMelterixSdvBulkCostsForWeekDetailed1 = 23,
            ClearFixedReportMelterixSdvBulkCostsForWeekDetailed2 = 24,
            ClearFixedReportMelterixSdvBulkCostsForWeekDetailed3 = 25,
            ClearFixedReportMelterixSdvBulkCostsForWeekDetailed4 = 26,

            ClearFixedReportInvoiceSaleDetailSummary5 = 27,
            ClearFixedReportInvoiceSaleDetailSummary6 = 28,
            ClearFixedReportInvoiceSaleDetailSummary7 = 29,
            ClearFixedReportInvoiceSaleDetailSummary8 = 30,

            ConsignmentAlternatePriceAvailable = 31,
            ConsignmentAlternatePriceAvailableTitles = 32,

            VtEquipmentDriverDiffFromPmEndoresement = 33,

            HxWowReport = 34,

            AmesReportConStatus = 35,

            VtEquipmentDriverExchanged = 36,
            VtEquipmentDriverNotExchanged = 37,
            VtEquipmentDriverTransfer = 38,
            RedirectInterceptZoneIncludeExclude = 39,
        }
        #endregion

        /// <summary>
        /// A per-instance list of ids that starts empty for each report object.
        /// </summary>
        private List<long> metroAgentIdClientList = new List<long>();
    }

    /// <summary>
    /// One monitor panel. It has a title, a metric text and the rows that decide its overall alert
    /// level.
    /// </summary>
    public class SystemMonitorDto
    {
        public SystemMonitorDto()
        {
            Title = string.Empty;
            MetrixValue = string.Empty;
            DisplayList = new List<SystemMonitorRowDto>();
        }

        public string Title { get; set; }
        public string MetrixValue { get; set; }
        /// <summary>
        /// Starts at success and takes any row whose AlertType has a greater underlying enum value,
        /// so the panel shows the highest-valued alert among its rows. An empty DisplayList gives
        /// success.
        /// </summary>
        public DortaNix.Common.Enumerator.AlertHtmlTypes AlertType
        {
            get
            {
                DortaNix.Common.Enumerator.AlertHtmlTypes ret = DortaNix.Common.Enumerator.AlertHtmlTypes.success;
                foreach (SystemMonitorRowDto SystemMonitorRowDto in DisplayList)
                {
                    if (SystemMonitorRowDto.AlertType > ret)
                        ret = SystemMonitorRowDto.AlertType;
                }
                return ret;
            }
        }
        public List<SystemMonitorRowDto> DisplayList { get; set; }
    }

    /// <summary>
    /// One monitor line. It defaults to success with an IdExportRule of 0.
    /// </summary>
    public class SystemMonitorRowDto
    {
        public SystemMonitorRowDto()
        {
            Title = string.Empty;
            ExtraInfo = string.Empty;
            AlertType = DortaNix.Common.Enumerator.AlertHtmlTypes.success;
            IdExportRule = 0;
        }

        public long IdExportRule { get; set; }
        public string Title { get; set; }
        public string ExtraInfo { get; set; }
        public DortaNix.Common.Enumerator.AlertHtmlTypes AlertType { get; set; }
        /// <summary>
        /// Returns "check" only when AlertType is success, and "close" for every other value.
        /// </summary>
        public string IconName
        {
            get
            {
                if (AlertType != DortaNix.Common.Enumerator.AlertHtmlTypes.success)
                    return "close";
                return "check";
            }
        }
    }

    /// <summary>
    /// Ascending Order this list using the index, will be the order the driver needs to complete the jobs in
    /// </summary>
    public class TaxiTruckJobListOrderedDto
    {
        /// <summary>
        /// Both data references start null, so consumers need to check ConsignmentData and
        /// ConsignmentPodData before reading through them.
        /// </summary>
        public TaxiTruckJobListOrderedDto()
        {
            Index = 0;
            ConsignmentData = null;
            ConsignmentPodData = null;
            IsComplete = false;
            IsPickup = false;
        }

        public int Index { get; set; }
        public Consignment ConsignmentData { get; set; }
        public ConsignmentPod ConsignmentPodData { get; set; }
        public bool IsComplete { get; set; }
        public bool IsPickup { get; set; }
    }

    /// <summary>
    /// Manages a batch of TempTable rows that share one user id and one group key. Add creates the
    /// rows and remembers them in coll so the parameterless Delete can remove the same batch later.
    /// </summary>
    public class TempTableWorkDto
    {
        public TempTableWorkDto()
        {
            this.tempTableKey = 0;
            this.idUser = 0;
        }
        public long tempTableKey { get; set; }
        private long idUser { get; set; }

        /// <summary>
        /// An empty idList returns null with no database work, so callers must handle a null query.
        /// Otherwise the group key comes from the current UTC ticks, one row is saved per id (a
        /// repeated id gives a repeated row), and the method returns a query that selects
        /// TempTableFkId for this user and key.
        /// </summary>
        public TempTableQuery Add(List<long> idList, long idUser, DortaNix.Common.Enumerator.TempTableGroup key)
        {
            if (idList.Count <= 0)
                return null;

            this.tempTableKey = DateTime.UtcNow.Ticks;

            TempTableQuery q = new TempTableQuery();
            q.ReadWriteDb();
            // The lock object is static, so Add calls from every instance in this process take
            // turns while they choose a key and save rows.
            lock (TempTableWorkDtoLock)
            {
                coll = new TempTableCollection();
                q.Where(q.TempTableIdUser == idUser
                    && q.TempTableGroup == this.tempTableKey);
                // If rows already exist for this user and tick value, a new tick value is taken
                // and checked again until an unused key is found.
                while (q.GetRecordCount() > 0)
                {
                    this.tempTableKey = DateTime.UtcNow.Ticks;
                    q = new TempTableQuery();
                    q.Where(q.TempTableIdUser == idUser
                        && q.TempTableGroup == this.tempTableKey);
                }
                foreach (long id in idList)
                {
                    TempTable TempTable = coll.AddNew();
                    TempTable.TempTableGroup = this.tempTableKey;
                    TempTable.TempTableFkId = id;
                    TempTable.TempTableIdUser = idUser;
                    TempTable.TempTableCreatedDate = DateTime.UtcNow;
                }
                // The rows are saved inside one transaction scope, so they are committed together.
                using (esTransactionScope scope = new esTransactionScope())
                {
                    coll.Save();
                    scope.Complete();
                }
            }

            // A new query is built for the return value, so the query used in the key search is
            // not returned with its earlier state.
            q = new TempTableQuery();
            q.ReadWriteDb();
            q.Where(q.TempTableIdUser == idUser
                && q.TempTableGroup == this.tempTableKey);
            // Turns off the no-lock read option for this query, so the rows just committed are
            // read with normal locking.
            q.es.WithNoLock = false;
            q.Select(q.TempTableFkId);
            return q;
        }

        /// <summary>
        /// Marks every row from the last Add as deleted and saves on a new thread. The method
        /// returns before the delete finishes, and Save catches and drops any exception, so the
        /// caller gets no failure signal.
        /// </summary>
        public void Delete()
        {
            this.coll.MarkAllAsDeleted();
            System.Threading.Thread thread = new System.Threading.Thread(Save);
            thread.Start();
        }

        /// <summary>
        /// The same as the parameterless Delete, but it first replaces the remembered collection
        /// with the one passed in.
        /// </summary>
        public void Delete(TempTableCollection coll)
        {
            this.coll = coll;
            this.coll.MarkAllAsDeleted();
            System.Threading.Thread thread = new System.Threading.Thread(Save);
            thread.Start();
        }

        /// <summary>
        /// Sets the key and user fields before starting the thread, because DeleteThreadLoad reads
        /// them from this instance instead of taking parameters.
        /// </summary>
        public void Delete(long tempTableIdUser, long tempTableGroup)
        {
            this.tempTableKey = tempTableGroup;
            this.idUser = tempTableIdUser;
            System.Threading.Thread thread = new System.Threading.Thread(DeleteThreadLoad);
            thread.Start();
        }

        /// <summary>
        /// Loads all rows for the stored user and group through the read-write database, marks them
        /// deleted and saves them. Any exception is caught and dropped.
        /// </summary>
        public void DeleteThreadLoad()
        {
            try
            {
                TempTableQuery q = new TempTableQuery();
                q.ReadWriteDb();
                q.Where(q.TempTableIdUser == this.idUser
                    && q.TempTableGroup == this.tempTableKey);
                TempTableCollection coll = new TempTableCollection();
                coll.Load(q);
                coll.MarkAllAsDeleted();
                coll.Save();
            }
            catch { }
        }

        /// <summary>
        /// Runs on the background thread started by the Delete overloads. It saves whatever state
        /// coll holds at that moment.
        /// </summary>
        private void Save()
        {
            try
            {
                coll.Save();
            }
            catch { }
        }

        /// <summary>
        /// Shared by Add and the Delete overloads: Add fills it, and Delete marks and saves it.
        /// </summary>
        private TempTableCollection coll;
        static Object TempTableWorkDtoLock = new Object();
    }

    /// <summary>
    /// Marked Serializable so instances can be serialized by the runtime. All text fields start
    /// empty rather than null.
    /// </summary>
    [Serializable]
    public class TestimonialDto
    {
        public TestimonialDto()
        {
            Url = string.Empty;
            Logo = string.Empty;
            Text = string.Empty;
            ClientName = string.Empty;
        }
        public string Url { get; set; }
        public string Logo { get; set; }
        public string Text { get; set; }
        public string ClientName { get; set; }
    }

    public class TimeCultureDto
    {
        /// <summary>
        /// The parameterless form passes the same en-AU culture and time zone id that the other
        /// constructor uses as fallbacks.
        /// </summary>
        public TimeCultureDto()
            : this("en-AU", "AUS Eastern Standard Time")
        { }

        /// <summary>
        /// A null or empty culture or time zone falls back to the defaults. An id the system does
        /// not know makes FindSystemTimeZoneById throw TimeZoneNotFoundException, and an unknown
        /// culture name makes the CultureInfo constructor throw CultureNotFoundException. The
        /// override strings all start empty.
        /// </summary>
        public TimeCultureDto(string culture, string timezone)
        {
            if (culture == null || culture == string.Empty)
                culture = "en-AU";
            if (timezone == null || timezone == string.Empty)
                timezone = "AUS Eastern Standard Time";
            UserTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timezone);
            Culture = new System.Globalization.CultureInfo(culture);

            OverrideDateFormatString = string.Empty;
            OverrideDateTimeFormatString = string.Empty;
            OverrideUnitsOfLength = string.Empty;
            OverrideUnitsOfWeight = string.Empty;
        }
        public TimeZoneInfo UserTimeZone { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }

        public string OverrideDateFormatString { get; set; }
        public string OverrideDateTimeFormatString { get; set; }
        public string OverrideUnitsOfLength { get; set; }
        public string OverrideUnitsOfWeight { get; set; }
    }

    #region reponse
    /// <summary>
    /// The root element is named Envelope with an empty namespace. It only matches after
    /// DeserilizeResult has removed the prefixes and namespace declarations from the incoming text.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace = "", ElementName = "Envelope")]
    public class TntErrorResponseDto
    {
        public TntErrorResponseDto()
        {
            Body = new TntErrorResponseDtoBody();
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Body")]
        public TntErrorResponseDtoBody Body { get; set; }

        /// <summary>
        /// Strips the namespace prefixes and declarations with plain string replacements, so every
        /// element becomes unqualified and matches the namespace-free XmlElement names on these
        /// classes. It then runs XmlSerializer. Text that still does not parse as XML makes
        /// Deserialize throw InvalidOperationException.
        /// </summary>
        public static TntErrorResponseDto DeserilizeResult(string content)
        {
            // Removes the s: and a: prefixes from opening and closing tags, so "<s:Body>" becomes
            // "<Body>".
            content = content
                .Replace(" xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"", "")
                .Replace("<s:", "<")
                .Replace("<a:", "<")
                .Replace("</s:", "</")
                .Replace("</a:", "</");

            // Drops the type and nil attributes and the b: prefix. A nil element then reads as a
            // plain empty element.
            content = content
                .Replace(" i:type=\"a:CreateLabelResponse\"", "")
                .Replace(" i:nil=\"true\"", "")
                .Replace("<b:", "<")
                .Replace("</b:", "</");

            // This replacement removes a default namespace together with the i: declaration as one
            // string. It has to run before the i: declaration is removed on its own further down,
            // or this combined text would no longer match and the default namespace would stay.
            content = content.Replace(" xmlns=\"http://www.microsoft.com/practices/EnterpriseLibrary/2007/01/wcf/validation\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            content = content.Replace(" xmlns:a=\"http://schemas.datacontract.org/2004/07/Microsoft.Practices.EnterpriseLibrary.Validation.Integration.WCF\"", "");
            content = content.Replace(" xmlns=\"http://tempuri.org/\"", "");
            content = content.Replace(" xmlns:a=\"http://schemas.datacontract.org/2004/07/ConsignmentService\"", "");
            content = content.Replace(" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            content = content.Replace(" xmlns:b=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"", "");

            // XmlSerializer skips elements that have no matching property. Parts of the response
            // that are not modelled here are therefore ignored rather than causing an error.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(TntErrorResponseDto));
            using (System.IO.StringReader reader = new System.IO.StringReader(content))
            {
                return (TntErrorResponseDto)serializer.Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// Both children are created in the constructor. XmlSerializer calls it first and then sets
    /// only the elements that are present, so an absent Fault or response branch still reads as an
    /// empty object instead of null.
    /// </summary>
    public class TntErrorResponseDtoBody
    {
        public TntErrorResponseDtoBody()
        {
            Fault = new TntErrorResponseDtoFault();
            ProcessConsignmentRequestResponse = new TntErrorResponse2DtoFault();
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Fault")]
        public TntErrorResponseDtoFault Fault { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "ProcessConsignmentRequestResponse")]
        public TntErrorResponse2DtoFault ProcessConsignmentRequestResponse { get; set; }
    }

    /// <summary>
    /// One level in the nested chain of the response's result. Each level creates its child in its
    /// constructor, so callers can read deep paths without null checks.
    /// </summary>
    public class TntErrorResponse2DtoFault
    {
        public TntErrorResponse2DtoFault()
        {
            ProcessConsignmentRequestResult = new TntErrorResponse3DtoFault();
        }

        [System.Xml.Serialization.XmlElement(ElementName = "ProcessConsignmentRequestResult")]
        public TntErrorResponse3DtoFault ProcessConsignmentRequestResult { get; set; }
    }

    /// <summary>
    /// Holds both the result list and an Error element. Either one can be missing from the XML and
    /// still be read as a default object.
    /// </summary>
    public class TntErrorResponse3DtoFault
    {
        public TntErrorResponse3DtoFault()
        {
            ConsignmentProcessResultList = new TntErrorResponse4ADtoFault();
            Error = new TntErrorResponse4DtoFault();
        }

        [System.Xml.Serialization.XmlElement(ElementName = "ConsignmentProcessResultList")]
        public TntErrorResponse4ADtoFault ConsignmentProcessResultList { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "Error")]
        public TntErrorResponse4DtoFault Error { get; set; }

    }

    /// <summary>
    /// Message defaults to an empty string, so a response without an Error message gives "" rather
    /// than null.
    /// </summary>
    public class TntErrorResponse4DtoFault
    {
        public TntErrorResponse4DtoFault()
        {
            Message = "";
        }

        [System.Xml.Serialization.XmlElement(ElementName = "Message")]
        public string Message { get; set; }
    }

    public class TntErrorResponse4ADtoFault
    {
        public TntErrorResponse4ADtoFault()
        {
            ConsignmentProcessResult = new TntErrorResponse5DtoFault();
        }

        [System.Xml.Serialization.XmlElement(ElementName = "ConsignmentProcessResult")]
        public TntErrorResponse5DtoFault ConsignmentProcessResult { get; set; }
    }

    public class TntErrorResponse5DtoFault
    {
        public TntErrorResponse5DtoFault()
        {
            ConsignmentActionList = new TntErrorResponse6DtoFault();
        }

        [System.Xml.Serialization.XmlElement(ElementName = "ConsignmentActionList")]
        public TntErrorResponse6DtoFault ConsignmentActionList { get; set; }
    }

    public class TntErrorResponse6DtoFault
    {
        public TntErrorResponse6DtoFault()
        {
            AnyType = new TntErrorResponse7DtoFault();
        }

        /// <summary>
        /// The element name is lowercase "anyType". XmlSerializer matches names by case, so it must
        /// match the incoming XML exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "anyType")]
        public TntErrorResponse7DtoFault AnyType { get; set; }
    }

    public class TntErrorResponse7DtoFault
    {
        public TntErrorResponse7DtoFault()
        {
            Errors = new TntErrorResponse8DtoFault();
        }

        /// <summary>
        /// Matched against a lowercase "errors" element, with the same case-sensitive rule as
        /// anyType.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "errors")]
        public TntErrorResponse8DtoFault Errors { get; set; }
    }
    #endregion
}
