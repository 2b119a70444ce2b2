/*
 * Works out a consignment's scan-based ETA and runs its weight/cubic and equipment checks on a
 * worker object, and holds the barcode-rule helpers that ScanEventHelper uses to expand and look
 * up scan mapping rules. Run keeps one pass per consignment id at a time through the shared
 * idConsignmentRunning set. It skips locked invoices unless told not to. Otherwise it loads the
 * consignment, sets the ETA from the scans in coll, runs the V2 or V3 weight/cubic check and then
 * the equipment check, flags the price for recalculation and saves. GenerateScansValues builds
 * per-item barcode strings from a parsed rule. The rule getters read client rules from the
 * database and cache them per client id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.LogicTree;
using DortaNix.Common.LogicTree.BarcodeParseLogic;
using ScanTypes = DortaNix.Common.Enumerator.ScanTypes;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        #region ScanRules

        private partial class CheckForWeightCubicEquipmentChecksThreaded
        {
            /// <summary>
            /// When true, Run carries on even if the consignment sits on a locked invoice; the
            /// constructor starts it as false.
            /// </summary>
            public bool IgnoreInvoiceLock { get; set; }
            
            private ScanEvent scan { get; set; }
            private ScanEventCollection coll { get; set; }

            /// <summary>
            /// Lookups of scans with their equipment lists or their weight and cubic values, keyed
            /// by string, for the check methods of this class.
            /// </summary>
            private Dictionary<string, CheckForEquipmentChecksDto> lookupEquipment { get; set; }
            private Dictionary<string, CheckForWeightCubicChecksDto> lookupCubic { get; set; }
            private Dictionary<string, CheckForWeightCubicChecksDto> lookupWeight { get; set; }

            /// <summary>
            /// The consignment loaded in Run; the checks change it and Run saves it at the end.
            /// </summary>
            private Consignment con { get; set; }

            public CheckForWeightCubicEquipmentChecksThreaded(ScanEvent scan)
            {
                IgnoreInvoiceLock = false;
                this.scan = scan;
            }

            public void Run()
            {
                // A null IdConsignment is treated as 0 here and in every later step. A second call
                // for an id that is already running returns at once and does nothing. This return
                // comes before the try, so it leaves the other call's entry in place.
                lock (idConsignmentRunning)
                {
                    if (idConsignmentRunning.Contains(scan.IdConsignment.GetValueOrDefault(0)))
                        return;

                    idConsignmentRunning.Add(scan.IdConsignment.GetValueOrDefault(0));
                }

                try
                {
                    // The locked-invoice lookup always runs first; IgnoreInvoiceLock only decides
                    // whether a locked result stops the run. When it does, a system comment
                    // records the skip, and nothing is loaded or saved.
                    if (PriceHelper.IsConsignmentOnLockedInvoice(scan.IdConsignment.GetValueOrDefault(0)) && IgnoreInvoiceLock == false)
                    {
                        ConsignmentCommentHelper.AddComment
                            (scan.IdConsignment.GetValueOrDefault(0),
                                 scan.IdClient.GetValueOrDefault(0),
                                 ConsignmentCommentType.System,
                                 "Check Weight/Cube skipped due to locked invoice.",
                                 Consts.SystemIdUser,
                                 DateTime.UtcNow);
                        // Returning inside the try still runs the finally block, so the id is
                        // released for later runs.
                        return;
                    }
                    
                    con = new Consignment();
                    // A consignment that is not found is neither checked nor saved.
                    if (con.LoadByPrimaryKey(scan.IdConsignment.GetValueOrDefault(0)))
                    {
                        // we now check the consignment eta based off the last scan showing DEPOTIN
                        Init();
                        // The ETA step, the weight/cubic check and the equipment check all work on
                        // the same loaded consignment, and the single Save below writes all their
                        // changes together.
                        CheckConsignmentEtaBasedOffScans(con);

                        // Clients that allow mobile re-weigh row breakup get the V3 weight/cubic
                        // check; all other clients get V2.
                        if (GeneralHelper.ClientMobileReWeightAllowRowBreakup(con.IdClient.GetValueOrDefault(0)))
                            CheckForWeightCubicChecksV3();
                        else
                            CheckForWeightCubicChecksV2();
                        CheckForEquipmentChecks();

                        if (GeneralHelper.PriceModuleModuleEnabled(con.IdClient.GetValueOrDefault(0)))
                        {
                            //Tell the Price sync engine to recalulate the price.
                            con.ConsignmentPriceCheckUrgent = false;
                            // These flags are set before Save so that they persist together with
                            // the ETA and check results.
                            con.ConsignmentPriceCheck = true;
                        }
                        con.Save();
                    }
                }
                catch (Exception e)
                {
                    // Any failure in the checks, including an unknown time zone id, is only
                    // logged. The consignment is then left unsaved, and the finally block still
                    // frees the id.
                    e.Log();
                }
                finally
                {
                    try
                    {
                        // Taking the same lock as the entry check keeps the Contains and Remove
                        // calls atomic with respect to other threads.
                        lock (idConsignmentRunning)
                        {
                            if (idConsignmentRunning.Contains(scan.IdConsignment.GetValueOrDefault(0)))
                                idConsignmentRunning.Remove(scan.IdConsignment.GetValueOrDefault(0));
                        }
                    }
                    catch
                    {
                        //Bad practice to catch all exceptions but there should never be a scenerio where this would fal over
                    }
                }
            }

            /// <summary>
            /// Walks coll and sets ConsignmentEtaBasedOffScans from the first scan that matches
            /// either rule below. Both branches break, so whichever qualifying DepotIn or
            /// LinehaulOut scan comes first in coll decides the ETA. If none matches, the ETA is
            /// left unchanged.
            /// </summary>
            private void CheckConsignmentEtaBasedOffScans(Consignment con)
            {
                foreach (var scan in coll)
                {
                    // A DepotIn scan counts only when its location equals the consignment's route
                    // scan zone. A null location passes the empty check but then has to equal the
                    // zone.
                    if (scan.ScanType == ScanTypes.DepotIn.ToDisplayName() &&
                        scan.ScanLocation != string.Empty &&
                        con.ConsignmentRouteScanZone == scan.ScanLocation)
                    {

                        //Eta date to be UTC time the last 12pm Of RouteScanZone For DepotIn Scan For client, Not the Machine TmZ!!

                        TimeZoneInfo timeZone = null;


                        string timezoneId =
                            TimeZoneHelper.GetTimeZoneId(scan.ScanDateIdTimeZone.GetValueOrDefault(0));
                        // A missing id or a scan zone of "UTC" falls back to the client's time
                        // zone, so a UTC-stamped scan is still read in client local time.
                        if (timezoneId != string.Empty && timezoneId != "UTC")
                            timeZone = TimeZoneInfo
                                .FindSystemTimeZoneById(timezoneId);

                        if (timeZone == null)
                            timeZone = new ClientHelper().GetClientTimeZone(con.IdClient.GetValueOrDefault(0));

                        // The 12 o'clock test below is made on the scan time converted to local
                        // time.
                        DateTime ConsignmentEtaBasedOffScans = scan.ScanDate.ConvertTimeFromUtc(timeZone);

                        //If the scam has happend after 12 Noon Push this scan onto the next opening day.
                        if (ConsignmentEtaBasedOffScans.Hour >= 12)
                        {
                            // Only afternoon scans are moved forward and checked against weekends
                            // and holidays. A morning scan keeps its own date, even if that date
                            // is a Saturday.
                            ConsignmentEtaBasedOffScans = ConsignmentEtaBasedOffScans.AddDays(1);
                            while (ConsignmentEtaBasedOffScans.IsPublicHoliday(con.IdClient.GetValueOrDefault(0)) || ConsignmentEtaBasedOffScans.DayOfWeek == DayOfWeek.Sunday || ConsignmentEtaBasedOffScans.DayOfWeek == DayOfWeek.Saturday)
                            {
                                ConsignmentEtaBasedOffScans = ConsignmentEtaBasedOffScans.AddDays(1);
                            }
                        }
                        // The local date at midnight is converted to UTC and then 17 hours are
                        // added. Example: a Friday 14:30 local scan becomes Saturday, then skips
                        // Saturday and Sunday to Monday, assuming no holiday; in UTC+10, Monday
                        // 00:00 local is Sunday 14:00 UTC, which gives Monday 07:00 UTC.
                        con.ConsignmentEtaBasedOffScans =
                            ConsignmentEtaBasedOffScans.Date.ConvertTimeToUtc(timeZone).AddHours(17);

                        break;
                    }

                    
                    // A LinehaulOut scan counts when its second location is the route scan zone.
                    // The transit time is then taken from the route between the scan location and
                    // that zone.
                    if (scan.ScanType == ScanTypes.LinehaulOut.ToDisplayName() &&
                        scan.ScanEventLocation2 != string.Empty &&
                        scan.ScanEventLocation2 == con.ConsignmentRouteScanZone)
                    {
                        //But if we are on a linehaulOut scaning and event loaction 2 equals the ScanRouteZone look up the standard deliver time block.
                        //Standard Days from Service Type. And add to the Scan Date.
                        int standardDays = 0;
                        //Get Default from client mobile settings (Special Case Use local mobile to customer zone for Deliver Time Block :)
                        string localLabelRouteZoneMasterName = ZoneHelper.GetLabelRouteZoneMasterName(
                            con.IdClient.GetValueOrDefault(0));
                        // Both zone ids are looked up inside the client's label route master zone.
                        // Any id of 0 or less skips the route lookup and leaves standardDays at 0.
                        var idMasterZone = ZoneHelper.GetIdMasterZone(con.IdClient.GetValueOrDefault(0), localLabelRouteZoneMasterName);

                        var fromIdZone = ZoneHelper.GetIdZone(
                            con.IdClient.GetValueOrDefault(0),idMasterZone, scan.ScanLocation);
                        var toIdZone = ZoneHelper.GetIdZone(
                            con.IdClient.GetValueOrDefault(0),idMasterZone, scan.ScanEventLocation2);

                        if (idMasterZone > 0 && fromIdZone > 0 && toIdZone > 0)
                        {
                            var route = RouteTableHelper.GetRoute(fromIdZone, toIdZone, con.IdClient.GetValueOrDefault(0), con.ConsignmentServiceType);
                            if (route != null)
                            {
                                // Collecting the ids in a list drops a duplicate when the from and
                                // to routes are the same route.
                                List<long> idRoutesForEta = new List<long>();
                                if (route.FromIdRoute > 0 && !idRoutesForEta.Contains(route.FromIdRoute))
                                    idRoutesForEta.Add(route.FromIdRoute);
                                if (route.ToIdRoute > 0 && !idRoutesForEta.Contains(route.ToIdRoute))
                                    idRoutesForEta.Add(route.ToIdRoute);
                                if (idRoutesForEta.Count > 0)
                                {
                                    // This local coll holds only the active time rows for the
                                    // chosen route ids, not the scan collection being walked.
                                    RouteTableTimesCollection coll = new RouteTableTimesCollection();
                                    RouteTableTimesQuery qry = new RouteTableTimesQuery();
                                    qry.Where(
                                        qry.IdRouteTable.In(idRoutesForEta.ToArray()),
                                        qry.RouteTableTimeStatus.Equal(
                                            (int)RouteTableTimeStatus.Active)
                                    );
                                    coll.Load(qry);

                                    // Groups the time rows by route table id, with a null id
                                    // grouped under 0, in the form the route helper takes.
                                    Dictionary<long, List<RouteTableTimes>>
                                        lookup = new Dictionary<long, List<RouteTableTimes>>();
                                    foreach (RouteTableTimes time in coll)
                                    {
                                        if (!lookup.ContainsKey(
                                                time.IdRouteTable.GetValueOrDefault(0)))
                                            lookup.Add(time.IdRouteTable.GetValueOrDefault(0),
                                                new List<RouteTableTimes>());
                                        lookup[time.IdRouteTable.GetValueOrDefault(0)]
                                            .Add(time);
                                    }

                                    // The from route is tried first. The to route, with its own
                                    // reverse flag and the argument 3, is tried only when the
                                    // first gives no times.
                                    RouteTableHelper.RouteTimeObj timeObj =
                                        RouteTableHelper
                                            .GetRouteTableTimesForSingleRoute(
                                                new List<long>() { route.FromIdRoute },
                                                new Dictionary<string, object>(),
                                                route.FromIsReverse, 1, lookup);

                                    if (timeObj.RouteTimes == null || timeObj.RouteTimes.Count <= 0)
                                    {
                                        timeObj =
                                            RouteTableHelper
                                                .GetRouteTableTimesForSingleRoute(
                                                    new List<long>() { route.ToIdRoute },
                                                    new Dictionary<string, object>(),
                                                    route.ToIsReverse, 3, lookup);
                                    }

                                    if (timeObj.RouteTimes != null && timeObj.RouteTimes.Count > 0)
                                    {
                                            // Takes the first returned time row and prefers
                                            // linehaul-only days, then minimum expected delivery
                                            // days, then expected delivery days.
                                            standardDays = timeObj.RouteTimes[0].RouteTableLinehaulDaysOnly ?? timeObj.RouteTimes[0].RouteTableExpectDeliveryDaysMin ??
                                                            timeObj.RouteTimes[0].RouteTableExpectDeliveryDays;
                                    }
                                }
                            }
                        }
                        // With no route, no times or a zero day count, the transit defaults to one
                        // day.
                        if (standardDays == 0)
                        {
                            standardDays = 1;
                        }

                        // The time zone is chosen the same way as in the DepotIn branch: the
                        // scan's zone first, and the client's zone when that is missing or UTC.
                        TimeZoneInfo timeZone = null;

                        string timezoneId =
                            TimeZoneHelper.GetTimeZoneId(scan.ScanDateIdTimeZone.GetValueOrDefault(0));
                        if (timezoneId != string.Empty && timezoneId != "UTC")
                            timeZone = TimeZoneInfo
                                .FindSystemTimeZoneById(timezoneId);

                        if (timeZone == null)
                            timeZone = new ClientHelper().GetClientTimeZone(con.IdClient.GetValueOrDefault(0));

                        DateTime ConsignmentEtaBasedOffScans = scan.ScanDate.ConvertTimeFromUtc(timeZone);

                        //If the scan has happend before 4Am push this scan back onto the last opening day versus forward becuase it's not sensative.
                        if (ConsignmentEtaBasedOffScans.Hour < 4)
                        {
                            // A scan before 04:00 local counts from the previous day. Example:
                            // Tuesday 03:00 with standardDays 2 becomes Monday, then Wednesday.
                            ConsignmentEtaBasedOffScans = ConsignmentEtaBasedOffScans.AddDays(-1);

                        }
                        ConsignmentEtaBasedOffScans = ConsignmentEtaBasedOffScans.AddDays(standardDays);
                        // Unlike the DepotIn branch, the weekend and holiday skip always runs
                        // here. Example: Friday 10:00 plus 1 day is Saturday, which moves on to
                        // Monday.
                        while (ConsignmentEtaBasedOffScans.IsPublicHoliday(con.IdClient.GetValueOrDefault(0)) || ConsignmentEtaBasedOffScans.DayOfWeek == DayOfWeek.Sunday || ConsignmentEtaBasedOffScans.DayOfWeek == DayOfWeek.Saturday)
                        {
                            ConsignmentEtaBasedOffScans = ConsignmentEtaBasedOffScans.AddDays(1);
                        }

                        // Uses the same local date, UTC conversion and 17-hour rule as the DepotIn
                        // branch.
                        con.ConsignmentEtaBasedOffScans =
                            ConsignmentEtaBasedOffScans.Date.ConvertTimeToUtc(timeZone).AddHours(17);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs a scan with the equipment reported on it, as the values of lookupEquipment.
        /// </summary>
        private class CheckForEquipmentChecksDto
        {
            public CheckForEquipmentChecksDto(ScanEvent scanEvent, List<ScanEquipmentDto> equipList)
            {
                this.scanEvent = scanEvent;
                this.equipList = equipList;
            }
            public ScanEvent scanEvent { get; set; }
            public List<ScanEquipmentDto> equipList { get; set; }
        }

        /// <summary>
        /// Pairs a scan with its cubic and weight values, as the values of lookupCubic and
        /// lookupWeight.
        /// </summary>
        private class CheckForWeightCubicChecksDto
        {
            public CheckForWeightCubicChecksDto(ScanEvent scanEvent, decimal cubic, int weight)
            {
                this.scanEvent = scanEvent;
                this.cubic = cubic;
                this.weight = weight;
            }
            public int weight { get; set; }
            public decimal cubic { get; set; }
            public ScanEvent scanEvent { get; set; }
        }
        #endregion

        #region Barcode Scan Rules Methods

        /// <summary>
        /// Builds count barcode strings, one per item, by walking the parsed rule's nodes in order.
        /// The 1-based item number fills the Index nodes. position tracks where the next node's
        /// characters would sit in scanValue. Results that are empty, or that equal the consignment
        /// number by IsEqual, are left out, so a count of 0 or less returns an empty list.
        /// </summary>
        private List<string> GenerateScansValues(BarcodeLogicResult ruleResult, int count, string scanValue)
        {
            List<string> value = new List<string>();

            BarcodeLogicHolder barcodeRule =
                BarcodeParser.ParseRule(ruleResult.BarcodeRuleStr,string.Empty,string.Empty);

            for (int i = 0; i < count; i++)
            {
                string newResult = string.Empty;

                int position = 0;
                foreach (BarcodeLogicNode barcodeRuleNode in barcodeRule.LogicNodes)
                {
                    switch (barcodeRuleNode.NodeType)
                    {
                        case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Receiverpostcode:
                        case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Ignore:
                            // The characters are copied from scanValue only when the node has a
                            // length and scanValue is long enough. Otherwise nothing is added, but
                            // position still moves on by the node length so later nodes stay
                            // aligned.
                            string scanValue2Add = string.Empty;
                            //  hack, for clients which have no postcode on print, so cannot error out but also done need to add a receiver postcode that does not exist.
                                if (barcodeRuleNode.Length > 0 && scanValue.Length >= (position + barcodeRuleNode.Length))
                                {
                                    scanValue2Add = scanValue.Substring(position, barcodeRuleNode.Length);
                                }
                                newResult += scanValue2Add;
                                position += barcodeRuleNode.Length;
                            break;
                        case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Index:
                            // A zero-length Index node adds nothing. Example: length 3 with i = 4
                            // gives "005" in numeric form.
                            if (barcodeRuleNode.Length > 0)
                            {
                                int realIndex = (i + 1);

                                // An AdditionalInfo starting with "a", in any case and after
                                // trimming, selects the helper's alphanumeric encoding at the node
                                // length instead of zero padding.
                                if (barcodeRuleNode.AdditionalInfo.Trim().ToLower().StartsWith("a"))
                                {
                                    //Intented to mean alphanumeric.
                                    newResult += HelperMethods.ConvertIntToAlphaNumber(realIndex, barcodeRuleNode.Length);
                                }
                                else
                                {
                                    newResult += (realIndex).ToString().PadLeft(barcodeRuleNode.Length, '0');
                                }
                            }
                            position += barcodeRuleNode.Length;
                            break;
                        case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Number:
                            string number2Add = ruleResult.ConsignmentNumber;

                            //Handle special case were the ConnoteNo has a prefix but the print barcdoe does not have the prefix on Barcode. 
                            //So we need to repersent it.
                            if (barcodeRuleNode.AdditionalInfo != null && barcodeRuleNode.AdditionalInfo != string.Empty)
                            {
                                // A pipe after the start, as in "68650|", strips that text from
                                // the front of the number: "68650123" becomes "123". All pipes are
                                // removed before comparing, and the number is kept whole if it
                                // does not start with the text.
                                if (barcodeRuleNode.AdditionalInfo.Contains("|") && barcodeRuleNode.AdditionalInfo.IndexOf("|") > 0)
                                {
                                  //Suffix trim of the  Additional info ie 68650|
                                    string trimSuffix = barcodeRuleNode.AdditionalInfo.Replace("|", string.Empty);
                                    if (number2Add.StartsWith(trimSuffix))
                                    {
                                        number2Add = number2Add.Substring(trimSuffix.Length);
                                    }
                                }
                                else  if (barcodeRuleNode.AdditionalInfo.Contains("|") && barcodeRuleNode.AdditionalInfo.IndexOf("|") == 0)
                                {
                                  //Prefix trim of the  Additional info ie |68650
                                    string trimPrefix = barcodeRuleNode.AdditionalInfo.Replace("|", string.Empty);
                                    if (number2Add.EndsWith(trimPrefix))
                                    {
                                        number2Add = number2Add.Substring(0,number2Add.Length -trimPrefix.Length);
                                    }
                                }
                            }
                            newResult += number2Add;
                            // position advances by the trimmed number length, not by any node
                            // length.
                            position += number2Add.Length;
                            break;
                        case DortaNix.Common.Enumerator.BarcodeLogicNodeType.SetValue:
                            // A SetValue node adds its AdditionalInfo text as written.
                            newResult += barcodeRuleNode.AdditionalInfo;
                            position += barcodeRuleNode.AdditionalInfo.Length;
                            break;
                    }
                }

                if (newResult != string.Empty && !newResult.IsEqual(ruleResult.ConsignmentNumber))
                    value.Add(newResult);
            }

            return value;
        }





        /// <summary>
        /// Returns the parsed barcode rules for a client, from the cache when an entry of the right
        /// type exists. An empty list is cached too, so a client with no rules is not queried again
        /// while the entry lasts.
        /// </summary>
        private List<BarcodeLogicHolder> GetClientBarcodeRules(long idClient)
        {
            string ClientCode = idClient.ToString();

            object ruleCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientBarcodeRules, ClientCode);
            if (ruleCache != null && ruleCache is List<BarcodeLogicHolder>)
                return (List<BarcodeLogicHolder>)ruleCache;

            ScanMappingRuleCollection coll = new ScanMappingRuleCollection();

            ScanMappingRuleQuery qry = new ScanMappingRuleQuery();
            // The query runs against the client's assigned database group. It takes enabled rules
            // that are either limited to this client or not limited, and leaves out QR-code rules.
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qry.Where(qry.Or(qry.LimitIdClient.Equal(idClient), qry.LimitIdClient.IsNull()),
                qry.ScanMappingRuleEnabled.Equal(true), qry.Or(qry.ScanQrCode.IsNull(), qry.ScanQrCode.Equal(false)));
            // Rules are parsed and cached in LimitIdClient order, so callers see them in that
            // order.
            qry.OrderBy(qry.LimitIdClient.Ascending);

            coll.Load(qry);

            List<BarcodeLogicHolder> rules = new List<BarcodeLogicHolder>();
            foreach (ScanMappingRule rule in coll)
            {
                BarcodeLogicHolder logic =
                    BarcodeParser.ParseRule(rule);

                rules.Add(logic);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientBarcodeRules, rules, 500,
                ClientCode);

            return rules;
        }

        #endregion Barcode Scan Rules Methods

        /// <summary>
        /// Unlike GetClientBarcodeRules, this does not force the client's database group and does
        /// not filter out QR-code rules. It returns the raw rules in id order, cached under a
        /// separate key with a timeout of 5000 instead of 500.
        /// </summary>
        public ScanMappingRuleCollection GetScanMappingCollection(long idClient)
        {
            string ClientCode = idClient.ToString();

            object ruleCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.ScanMappingRules, ClientCode);

            if (ruleCache != null && ruleCache is ScanMappingRuleCollection)
                return (ScanMappingRuleCollection) ruleCache;

            ScanMappingRuleCollection coll = new ScanMappingRuleCollection();

            ScanMappingRuleQuery qry = new ScanMappingRuleQuery();
            qry.Where(qry.Or(qry.LimitIdClient.Equal(idClient),qry.LimitIdClient.IsNull())
                , qry.ScanMappingRuleEnabled.Equal(true));
            qry.OrderBy(qry.IdScanMappingRule.Ascending);

            coll.Load(qry);


            CacheGlobal.Instance.AddToCache(CacheKeys.ScanMappingRules, coll, 5000,
                ClientCode);

            return coll;
        }

        public ScanMappingRuleCollection GetScanRuleMappingList(List<long> idList)
        {
            ScanMappingRuleCollection coll = new ScanMappingRuleCollection();
            // An empty id list returns an empty collection without running a query.
            if (idList.Count <= 0)
                return coll;

            ScanMappingRuleQuery qry = new ScanMappingRuleQuery();
            qry.Where(qry.IdScanMappingRule.In(idList));
            coll.Load(qry);
            return coll;
        }
    }
}
