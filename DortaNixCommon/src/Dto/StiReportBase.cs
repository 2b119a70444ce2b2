/*
 * Holds helper functions that Stimulsoft report expressions call: text formatting and padding,
 * label counts, intercept and redirection lookups, equipment counts, agent price splits and status
 * overrides. Most helpers start from IdClient, which reads the report's idClient variable once,
 * caches it and, on first use, runs data-connection startup for reports. The database group and
 * time culture are then loaded from that client id and cached in fields. Queries that call
 * ForceDataBaseGroup use that cached group, and the equipment helpers share GetConEquipmentCounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Stimulsoft.Report;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Cached client id, where zero means not yet resolved. A variable that converts to zero or
        /// less is read again on every access.
        /// </summary>
        private long m_idClient;
        /// <summary>
        /// Returns the cached id when positive. Otherwise it reads the report variable "idClient",
        /// substitutes "2" when the value is null or empty, converts it with ToLong (default 2),
        /// and starts InitDataConnection for Reports if startup has not completed. Helpers that
        /// need the client or the database group therefore start the data connection through here.
        /// </summary>
        private long IdClient
        {
            get
            {
                if (m_idClient > 0)
                {
                    return m_idClient;
                }
                
                string stringValue = this.Dictionary.Variables["idClient"].Value;
                
                if (stringValue == null || stringValue == string.Empty)
                {
                    stringValue = "2";
                }
                
                m_idClient = stringValue.ToLong(2);
                
                if (!InitDataConnection.StartUpComplete)
                {
                    InitDataConnection.Startup(ApplicationStartup.Reports);
                }
                
                return m_idClient;
            }
        }

        /// <summary>
        /// Cached database group, where zero means not loaded. A client whose assigned group
        /// converts to 0 causes a lookup on every call.
        /// </summary>
        private int databaseGroupForced = 0;
        /// <summary>
        /// Looks up the group assigned to IdClient on first use. Every query that calls
        /// ForceDataBaseGroup takes its group from here, so it also depends on IdClient having
        /// started the data connection.
        /// </summary>
        private int GetDatabaseGroupForced()
        {
            if (databaseGroupForced == 0)
            {
                databaseGroupForced = (ClientHelper.GetClientAssignedDatabaseGroup(IdClient)).ToInt();
            }

            return databaseGroupForced;
        }

        private TimeCultureDto m_timeCulture;
        /// <summary>
        /// Loads the client's default time culture through ClientHelper the first time it is read,
        /// then reuses it. Null means it has not been loaded yet.
        /// </summary>
        private TimeCultureDto TimeCulture
        {
            get
            {
                if (m_timeCulture != null)
                {
                    return m_timeCulture;
                }
                
                m_timeCulture = new ClientHelper().GetClientDefaultTimeCultureDto(IdClient);
                return m_timeCulture;
            }
        }

        private ConsignmentRowSummaryCollection consignmentColl;

        /// <summary>
        /// A null value gives an empty string, and any non-decimal value is returned as its
        /// ToString text. A decimal is shown as a percentage with 2 places only when value2 is a
        /// boxed int that maps to RateLevyRateType.Percent. Otherwise it goes through
        /// TrimZeroWithMinMax(2, 0).
        /// </summary>
        public string FormatRateLevyRate(object value, object value2)
        {
            if (value == null || value is decimal == false)
            {
                if (value != null)
                    return value.ToString();
                else return "";
            }

            decimal result = (decimal)value;

            // Only an exact boxed int matches here. A long or short rate type falls through to the
            // plain number formatting.
            if (value2 != null && value2 is int)
            {
                var t = ((int)value2).ToEnum<RateLevyRateType>();

                if (t == RateLevyRateType.Percent)
                {
                    return result.ToPercentage(2);
                }
            }

            return result.TrimZeroWithMinMax(2, 0);
        }

        /// <summary>
        /// Uses a round trip to accept only clean integers. The text is converted with ToInt, and
        /// the result is returned only if its string form equals the trimmed input. For example, "
        /// 42 " gives 42. Input such as "abc" gives 0, and so does "042" if ToInt yields 42,
        /// because "42" does not equal "042".
        /// </summary>
        public int ConvertStringToInt(object value)
        {
            if (value == null) 
                return 0;
            
            int valueNumeric = value.ToString().ToInt();
            
            if (valueNumeric.ToString() == value.ToString().Trim())
            {
                return valueNumeric;
            }

            return 0;
        }

        /// <summary>
        /// Null gives an empty string. Any other value is converted to text and passed to the
        /// string extension of the same name.
        /// </summary>
        public string CreateBpayMod10v03(object value)
        {
            if (value == null) return string.Empty;

            return value.ToString().CreateBpayMod10v03();
        }

        /// <summary>
        /// Passes a consignment value of 0, so no row is ever starred, because starring requires a
        /// value above zero.
        /// </summary>
        public string ConvertPriceOfferedOnCreationDto(object value)
        {
            return ConvertPriceOfferedOnCreationDto(value, 0.0m);
        }

        /// <summary>
        /// Deserializes the JSON in value into a ConsignmentPriceOfferedOnCreationDto. The output
        /// starts with the display name of the creation type, followed by one "title:price" line
        /// per row. Titles are cut and padded to 25 characters so the prices line up in a
        /// fixed-width column. Any exception is swallowed, so the text built up to the failure
        /// point, possibly only the header, is still returned.
        /// </summary>
        public string ConvertPriceOfferedOnCreationDto(object value, object value2)
        {
            if (value == null)
            {
                return string.Empty;
            }

            string jsonString = value.ToString();
            
            if (jsonString == string.Empty)
            {
                return string.Empty;
            }

            string result = string.Empty;

            try
            {
                decimal consignmentValueOnCreation = 0;

                if (value2 != null)
                {
                    consignmentValueOnCreation = value2.ToString().ToDecimal();
                }

                var r = jsonString.Deserialize<ConsignmentPriceOfferedOnCreationDto>();
                if (r != null)
                {
                    result = r.ConPriceCreationType.ToEnum<ConPriceOnOfferCreationType>().ToDisplayName();
                    
                    foreach (var p in r.Rows)
                    {
                        string title = MaxLength(p.Title, 25).PadRight(25, ' ');
                        // Stars rows priced below the consignment's value at creation. For
                        // example, with value2 = 100 and a row GrandPrice of 80, the title becomes
                        // "*" plus the title, and the star counts toward the 25 characters.
                        if (consignmentValueOnCreation > 0 && consignmentValueOnCreation > p.GrandPrice)
                        {
                            title = MaxLength("*" + p.Title, 25).PadRight(25, ' ');
                        }

                        // A CRLF goes before a row only when the text is already non-empty. If the
                        // creation-type display name is empty, the first row has no leading line
                        // break.
                        result = result + (result == string.Empty ? "" : "\r\n") +
                                 string.Format("{0}:{1}", title,
                                     FormatCurrency(p.GrandPrice, false, 2));
                    }
                }
            }
            catch
            {
                // wanted to hide exceptions
            }

            return result;
        }
        
        /// <summary>
        /// Returns 0 unless value is a boxed long and value2 a boxed int. For the client
        /// Consts.BraretiaIdClient, it sums the quantities of active (or null-status) summary rows:
        /// rows whose description contains "bag" in any case count toward labels, and the rest
        /// count toward freight. For other clients, the number of active items is used and freight
        /// stays 0. A quantityPerLabel of zero makes the modulo throw DivideByZeroException.
        /// </summary>
        public int LabelQuantityBreakup(object value, object value2)
        {
            if (value is long == false || value2 is int == false) return 0;
            long idConsignment = (long)value;
            int quantityPerLabel = (int)value2;
            
            int lineItemCount = 1;
            int freightCount = 0;
            if (IdClient == Consts.BraretiaIdClient)
            {
                ConsignmentRowSummaryQuery q = new ConsignmentRowSummaryQuery();
                q.ForceDataBaseGroup(GetDatabaseGroupForced());
                q.Where(q.IdConsignment == idConsignment,
                    q.Or(q.ConsignmentRowSummaryStatus.IsNull(), q.ConsignmentRowSummaryStatus == ConsignmentItemStatus.Active.ToInt()));
                ConsignmentRowSummaryCollection conRows = new ConsignmentRowSummaryCollection();
                conRows.Load(q);
                lineItemCount = 0;
                foreach (var item in conRows)
                {
                    if (item.Description.ToLower().Contains("bag"))
                    {
                        lineItemCount += item.Quantity;
                    }
                    else
                    {
                        freightCount += item.Quantity;
                    }
                }
            }
            else
            {
                ConsignmentItemQuery q = new ConsignmentItemQuery();
                q.ForceDataBaseGroup(GetDatabaseGroupForced());
                q.Where(q.IdConsignment == idConsignment,
                    q.Or(q.ConsignmentItemStatus.IsNull(), q.ConsignmentItemStatus == ConsignmentItemStatus.Active.ToInt()));

                lineItemCount = q.GetRecordCount();
            }
            
            // Integer ceiling division followed by adding freight. For example, 7 bags at 3 per
            // label give x = 1 and y = (7 − 1) / 3 = 2, then 3. With 2 freight units the result is
            // 5.
            int x = lineItemCount % quantityPerLabel;
            int y = (lineItemCount - x) / quantityPerLabel;
            if (x > 0)
                y++;

            return y + freightCount;
        }

        /// <summary>
        /// Takes the count from LabelQuantityBreakup and returns the id of the item at that 1-based
        /// position among active (or null-status) items, ordered by item id. A count of 5 selects
        /// the fifth item. It returns 0 when the count is below 1 or exceeds the number of items.
        /// For the Braretia client the count includes freight units, even though this walk covers
        /// consignment items.
        /// </summary>
        public long LabelQuantityBreakup2(object value, object value2)
        {
            if (value is long == false || value2 is int == false) return 0;
            long idConsignment = (long)value;
            int midCount = LabelQuantityBreakup(value, value2);
            
            ConsignmentItemQuery q = new ConsignmentItemQuery();
            q.ForceDataBaseGroup(GetDatabaseGroupForced());
            q.Where(q.IdConsignment == idConsignment,
                q.Or(q.ConsignmentItemStatus.IsNull(), q.ConsignmentItemStatus == ConsignmentItemStatus.Active.ToInt()));
            q.OrderBy(q.IdConsignment.Ascending, q.IdConsignmentItem.Ascending);
            ConsignmentItemCollection conRows = new ConsignmentItemCollection();
            conRows.Load(q);
            int i = 0;
            foreach (var item in conRows)
            {
                i++;
                if (i == midCount)
                {
                    return item.IdConsignmentItem;
                }
            }

            return 0;
        }

        /// <summary>
        /// Null gives an empty string. Otherwise it resolves the name for IdClient through
        /// ScanNameHelper, passing false as its third argument.
        /// </summary>
        public string GetScanTypeName(object name)
        {
            if (name == null) return string.Empty;
            return DortaNix.Common.DataAssistance.ScanNameHelper.GetScanName(IdClient, name.ToString(), false);
        }

        /// <summary>
        /// Keeps the text before the first " (" of the intercept location. For example, "Alpha
        /// (Beta)" gives "Alpha", and text without " (" is returned whole.
        /// </summary>
        public string RedirectInterceptSuburb(object id)
        {
            string result = RedirectInterceptSuburbHeadport(id);
            if (result.Contains(" ("))
            {
                result = result.Substring(0, result.IndexOf(" (")).Trim();
            }
            return result;
        }

        /// <summary>
        /// Keeps the part from the first " (" onward, then trims it and strips the brackets. For
        /// example, "Alpha (Beta)" gives "Beta", and text without " (" is returned whole.
        /// </summary>
        public string RedirectInterceptHeadport(object id)
        {
            string result = RedirectInterceptSuburbHeadport(id);
            if (result.Contains(" ("))
            {
                result = result.Substring(result.IndexOf(" (")).Trim().Replace("(", "").Replace(")", "");
            }
            return result;
        }

        /// <summary>
        /// Loads only the newest Redirection-tagged comment for the consignment whose text contains
        /// "intercepted in ". It does this by ordering by comment id descending with a page size of
        /// 1. It returns everything after the first "intercepted in ". For example, "Freight
        /// intercepted in Alpha (Beta)" gives "Alpha (Beta)". A non-long id, or no match, gives an
        /// empty string.
        /// </summary>
        public string RedirectInterceptSuburbHeadport(object id)
        {
            if (id == null || id is long == false) return string.Empty;

            long idConsignment = (long) id;

            string result = string.Empty;
            ConsignmentCommentQuery q = new ConsignmentCommentQuery();

            q.Where( q.IdConsignment == idConsignment,
                     q.ConsignmentCommentTag == ConsignmentSystemCommentTags.Redirection.ToString(),
                     q.ConsignmentComment.Like("%intercepted in %"));

            q.es.PageNumber = 1;
            q.es.PageSize = 1;
            
            q.OrderBy(q.IdConsignmentComment.Descending);

            ConsignmentCommentCollection c = new ConsignmentCommentCollection();
            c.Load(q);

            if (c.Count > 0)
            {
                result = c[0].ConsignmentComment;
                result = result.Substring(result.IndexOf("intercepted in ")).Replace("intercepted in ", "");
            }

            return result;
        }

        /// <summary>
        /// Fills TempTable with the consignments whose Redirection comments from the last month
        /// pass the zone filters. The rows are marked with the RedirectInterceptZoneIncludeExclude
        /// user id and grouped by client id, so the report can read them back. The old rows are
        /// cleared first, so when both zone lists are empty the early return leaves the table empty
        /// for this client. idClient must be a boxed long.
        /// </summary>
        protected void RedirectInterceptZoneIncludeExclude( object idClient, 
                                                            object limitedToZoneArray, 
                                                            object excludeZoneArray)
        {
            ClearRedirectInterceptZoneIncludeExclude(idClient);

            long idc = (long) idClient;

            var limitedToZoneList = new List<string>();
            var excludeZoneList = new List<string>();

            if (limitedToZoneArray != null)
            {
                // Zone ids are turned into upper-cased names so they can be compared against the
                // upper-cased comment text below.
                foreach (var zoneId in limitedToZoneArray.ConvertToListLong())
                {
                    limitedToZoneList.Add(DortaNix.Common.DataAssistance.ZoneHelper.GetZoneName(zoneId, idc).ToUpper());
                }
            }
            
            if (excludeZoneArray != null)
            {
                foreach (var zoneId in excludeZoneArray.ConvertToListLong())
                {
                    excludeZoneList.Add(DortaNix.Common.DataAssistance.ZoneHelper.GetZoneName(zoneId, idc).ToUpper());
                }
            }
            
            if (limitedToZoneList.Count <= 0 && excludeZoneList.Count <= 0) return;

            ConsignmentCommentQuery q = new ConsignmentCommentQuery();

            q.Where( q.ConsignmentCommentDate > DateTime.UtcNow.AddMonths(-1),
                     q.ConsignmentCommentTag == ConsignmentSystemCommentTags.Redirection.ToString(),
                     q.IdClient == idc);

            q.Select(q.IdConsignment, q.ConsignmentComment);

            ConsignmentCommentCollection c = new ConsignmentCommentCollection();
            c.Load(q);

            TempTableCollection t = new TempTableCollection();

            foreach (var cc in c)
            {
                // With an include list, a comment must end with "(ZONE)" for one of the listed
                // zones. This is the same bracketed suffix that RedirectInterceptHeadport
                // extracts.
                if (limitedToZoneList.Count > 0)
                {
                    bool found = false;
                    
                    foreach (var zoneName in limitedToZoneList)
                    {
                        var intercepted = string.Format("({0})", zoneName);
                        if (cc.ConsignmentComment.ToUpper().EndsWith(intercepted))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found) continue;
                }

                // With an exclude list, a comment ending with any excluded "(ZONE)" is skipped.
                // Both filters apply together when both lists are non-empty.
                if (excludeZoneList.Count > 0)
                {
                    bool found = false;
                    
                    foreach (var zoneName in excludeZoneList)
                    {
                        var intercepted = string.Format("({0})", zoneName);
                        if (cc.ConsignmentComment.ToUpper().EndsWith(intercepted))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found) continue;
                }

                // Adds one row per matching comment, so a consignment with several matching
                // comments gets several rows. A consignment id of null is stored as 0.
                TempTable o = t.AddNew();
                o.TempTableIdUser = (long)TempTableIdUserUsedForReports.RedirectInterceptZoneIncludeExclude;
                o.TempTableGroup = idc;
                o.TempTableFkId = 0;
                o.TempTableVarFkId = cc.IdConsignment.GetValueOrDefault(0);
                o.TempTableCreatedDate = DateTime.UtcNow;
            }

            t.Save();
        }

        /// <summary>
        /// Deletes every TempTable row for this marker and client in the forced database group.
        /// Failures are logged and swallowed, so the caller goes on to insert new rows even if the
        /// old ones remain.
        /// </summary>
        protected void ClearRedirectInterceptZoneIncludeExclude(object idClient)
        {
            try
            {
                TempTableCollection t = new TempTableCollection();
                
                TempTableQuery q = new TempTableQuery();
                q.ForceDataBaseGroup(GetDatabaseGroupForced());
                
                q.Where(q.TempTableIdUser == (long)TempTableIdUserUsedForReports.RedirectInterceptZoneIncludeExclude,
                        q.TempTableGroup == (long) idClient);

                t.Load(q);
                t.MarkAllAsDeleted();
                t.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Horizontal equipment summary
        /// </summary>
        public string HorizontalEquipmentSummary(object id)
        {
            // Joins each equipment name and count as "NAME - count", separated by four spaces. For
            // example, PALLET 3 and CRATE 1 give "PALLET - 3    CRATE - 1", in the order the
            // dictionary enumerates its keys.
            if (id == null || id is long == false) return string.Empty;
            
            long idCon = (long)id;
            
            var c = GetConEquipmentCounts(0, idCon, 0);
            string equipmentListString = string.Empty;
            foreach (var item in c.Keys)
            {
                equipmentListString = equipmentListString + (equipmentListString == string.Empty ? "" : "    ") +
                                      string.Format("{0} - {1}", item, c[item]);
            }

            return equipmentListString;
        }

        /// <summary>
        /// Matches the equipment name case-insensitively, since the dictionary keys are upper-cased
        /// and both sides are lowered and trimmed. Results are cached under the consignment id text
        /// joined to the lowered name, for example "12pallet". An empty result for a missing type
        /// is cached too, so the counts run once per consignment and type.
        /// </summary>
        public string EquipmentSummaryCount(object id, object equipName)
        {
            if (id == null || id is long == false || equipName == null) return string.Empty;
            
            long idCon = (long)id;
            string equipmentTypeName = equipName.ToString().ToLower().Trim();
            
            //cache processed reults so we call GetConEquipmentCounts just once per con per equipment type
            if (EquipmentSummaryCountDueToLargeCallForSingleTollCon.ContainsKey(idCon.ToString() + equipmentTypeName))
                return EquipmentSummaryCountDueToLargeCallForSingleTollCon[idCon.ToString() + equipmentTypeName];
            
            var c = GetConEquipmentCounts(0, idCon, 0);
            string result = string.Empty;
            foreach (var item in c.Keys)
            {
                if (item.ToLower().Trim() == equipmentTypeName)
                {
                    result = c[item].ToString();
                }
            }

            if (!EquipmentSummaryCountDueToLargeCallForSingleTollCon.ContainsKey(idCon.ToString() + equipmentTypeName))
                EquipmentSummaryCountDueToLargeCallForSingleTollCon.Add(idCon.ToString() + equipmentTypeName, result);
            
            return result;
        }

        /// <summary>
        /// Works like EquipmentSummaryCount but over the active consignments of a manifest. It has
        /// no cache, so every call runs the full count query, and it returns the first matching
        /// name's count.
        /// </summary>
        public string EquipmentSummaryManifestCount(object id, object equipName)
        {
            if (id == null || id is long == false || equipName == null) return string.Empty;

            long idMan = (long)id;
            string equipmentTypeName = equipName.ToString().ToLower().Trim();
            var c = GetConEquipmentCounts(0, 0, idMan);
            
            foreach (var item in c.Keys)
            {
                if (item.ToLower().Trim() == equipmentTypeName)
                {
                    int i = c[item];
                    return i.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Callers pass 0 for the ids they do not use. Consignments are drawn from three sources
        /// combined with OR: the consignment of a POD, the active consignments of a manifest, and
        /// one consignment id directly. Each query gets a distinct alias so the subqueries and
        /// joins can be combined.
        /// </summary>
        private Dictionary<string, int> GetConEquipmentCounts(long idConPod, long idCon, long idMan)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            var conPodQuery = new ConsignmentPodQuery("q3");
            conPodQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            conPodQuery.Select(conPodQuery.IdConsignment);
            conPodQuery.Where(conPodQuery.IdConsignmentPod == idConPod);
            
            var manCon = new ManifestConsignmentQuery("q31");
            manCon.ForceDataBaseGroup(GetDatabaseGroupForced());
            manCon.Select(manCon.IdConsignment);
            manCon.Where(manCon.IdManifest == idMan,
                         manCon.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt());
            
            var et = new EquipmentTransactionConsignmentQuery("q10");
            et.ForceDataBaseGroup(GetDatabaseGroupForced());
            et.Where(et.Or( et.IdConsignment.In(conPodQuery),
                            et.IdConsignment.In(manCon),
                            et.IdConsignment == idCon));
            et.Select(et.IdEquipmentTransaction);
            
            // Primary source: transactions with a positive count whose assignment type is
            // GivenToEntity or TransferToEntity, joined to their equipment type name.
            var q = new EquipmentTransactionQuery("q11");
            q.ForceDataBaseGroup(GetDatabaseGroupForced());
            q.Where(q.IdEquipmentTransaction.In(et),
                    q.Or(
                            q.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.GivenToEntity.ToInt(),
                            q.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.TransferToEntity.ToInt()),
                    q.EquipmentTransactionCount > 0);

            var e = new EquipmentTypeQuery("q2");
            e.ForceDataBaseGroup(GetDatabaseGroupForced());
            q.LeftJoin(e).On(q.IdEquipmentType == e.IdEquipmentType);
            q.Select(e.EquipmentName, q.EquipmentTransactionCount);

            q.OrderBy(q.IdEquipmentTransaction.Descending);
            EquipmentTransactionCollection c = new EquipmentTransactionCollection();
            c.Load(q);
            if (c.Count > 0)
            {
                foreach (var item in c)
                {
                    // Names are upper-cased before summing, so "Pallet" and "PALLET" add into one
                    // entry. For example, transactions of 2 and 3 for the same name give 5.
                    string s = (string) item.GetColumn(EquipmentTypeMetadata.ColumnNames.EquipmentName, "");
                    s = s.ToUpper();
                    if (!result.ContainsKey(s))
                    {
                        result.Add(s, 0);
                    }
                    result[s] += item.EquipmentTransactionCount;
                }
            }
            else
            {
                // Fallback used only when no qualifying transaction exists. It sums
                // consignment-level equipment rows (no item id) that are Active or
                // ActivePendingAutoTransactionCheck, reusing the POD and manifest subqueries.
                var q2 = new EquipmentConsignmentQuery("q");
                e = new EquipmentTypeQuery("q2");
                q2.ForceDataBaseGroup(GetDatabaseGroupForced());
                e.ForceDataBaseGroup(GetDatabaseGroupForced());
                
                q2.Where(q2.Or( q2.EquipmentIdConsignment.In(conPodQuery),
                                q2.EquipmentIdConsignment.In(manCon),
                                q2.EquipmentIdConsignment == idCon),
                         q2.Or( 
                             q2.EquipmentConsignmentStatus == EquipmentConsignmentStatus.Active.ToInt(),
                             q2.EquipmentConsignmentStatus == EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck.ToInt()
                             ),
                        q2.EquipmentIdConsignmentItem.IsNull());

                q2.LeftJoin(e).On(q2.IdEquipmentType == e.IdEquipmentType);
                q2.OrderBy(e.EquipmentName.Ascending);
                q2.Select(e.EquipmentName, q2.EquipmentConsignmentCount);
                EquipmentConsignmentCollection c2 = new EquipmentConsignmentCollection();
                c2.Load(q2);
                foreach (var item in c2)
                {
                    string s = (string)item.GetColumn(EquipmentTypeMetadata.ColumnNames.EquipmentName, "");
                    s = s.ToUpper();
                    if (!result.ContainsKey(s))
                    {
                        result.Add(s, 0);
                    }
                    result[s] += item.EquipmentConsignmentCount;
                }
            }

            return result;
        }
        /// <summary>
        /// Delegates to ConsignmentServiceTypeHelper, scoped to the report's client.
        /// </summary>
        public string ConsignmentServiceTypeShortname(string serviceType)
        {
            return ConsignmentServiceTypeHelper.GetConsignmentServiceTypeShortname(IdClient, serviceType);
        }

        /// <summary>
        /// Splits a price between metro and non-metro agents. On first use, it loads the client's
        /// agents whose adhoc filter tag contains "-metro". With priceType "m", the value is
        /// returned only for listed agents. With any other priceType, it is returned only for
        /// unlisted agents; otherwise the result is 0. value must be a boxed decimal and
        /// agentIdClient a boxed long.
        /// </summary>
        public decimal CheckMetroAgentPrice(object value, object agentIdClient, object priceType)
        {
            if (metroAgentIdClientList.Count == 0)
            {
                var query = AgentHelper.GetAgentListQuery(IdClient, new List<long>());
                query.ForceDataBaseGroup(GetDatabaseGroupForced());
                query.Where(query.ClientAdhocDataFilterTag.Like("%-metro%"));
                
                var list = new ClientCollection();
                list.Load(query);

                // When no metro agent exists, 0 is added so the list is non-empty and is not
                // queried again. As a side effect, an agent id of 0 is then treated as metro.
                if (list.Count <= 0) metroAgentIdClientList.Add(0);
                
                foreach (var item in list)
                {
                    metroAgentIdClientList.Add(item.IdClient);
                }
            }

            long id = (long)agentIdClient;
            if (priceType.ToString() == "m")
            {
                if (metroAgentIdClientList.Contains(id))
                {
                    return (decimal)value;
                }
            }
            else
            {
                if (!metroAgentIdClientList.Contains(id))
                {
                    return (decimal)value;
                }
            }

            return 0;
        }
        
        /// <summary>
        /// used by x3 to account for a pickup consignment with a status of book, manifest, or transit that 
        /// looks for sense to the pickup business rule i.e. x3 display confirm not back to site due to the pickup business workflow. 
        /// </summary>
        public string ConfirmStatus(object status, object isPickup)
        {
            // Any failure, including isPickup not being a boxed bool, is logged, and the raw
            // status text is returned instead of the override.
            try
            {
                return ConsignmentHelper.GetOverrideStatus(status.ToString(), (bool) isPickup, IdClient);
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return status.ToString();
        }
        /// <summary>
        /// Null gives an empty string. Longer text is cut to length characters, and shorter text is
        /// returned unpadded.
        /// </summary>
        public string MaxLength(object val, int length)
        {
            if (val == null) return string.Empty;
            
            string stringValue = val.ToString();
            
            if (stringValue == null || stringValue == string.Empty)
            {
                stringValue = "";
            }
            
            if (stringValue.Length > length)
            {
                stringValue = stringValue.Substring(0, length);
            }

            return stringValue;
        }

        /// <summary>
        /// Produces exactly length characters, either truncated or right-padded with spaces. For
        /// example, "AB" with 4 gives "AB  ". Unlike MaxLength, a null val is not handled.
        /// </summary>
        public string Pad(object val, int length)
        {
            string stringValue = val.ToString();
            
            if (stringValue.Length > length)
            {
                return stringValue.Substring(0, length);
            }

            return stringValue.PadRight(length, ' ');
        }

        /// <summary>
        /// Pads on the left with the first character of padVal. For example, 7 with length 3 and
        /// "0" gives "007". Longer text is truncated from the right, so "12345" gives "123". An
        /// empty padVal makes the index throw.
        /// </summary>
        public string PadLeft(object val, int length, object padVal)
        {
            string stringValue = val.ToString();
            
            if (stringValue.Length > length)
            {
                return stringValue.Substring(0, length);
            }

            return stringValue.PadLeft(length, padVal.ToString()[0]);
        }

        /// <summary>
        /// Pads on the right with the first character of padVal, truncating longer text the same
        /// way PadLeft does. An empty padVal also throws here.
        /// </summary>
        public string PadRight(object val, int length, object padVal)
        {
            string stringValue = val.ToString();
            
            if (stringValue.Length > length)
            {
                return stringValue.Substring(0, length);
            }

            return stringValue.PadRight(length, padVal.ToString()[0]);
        }
    }
}
