/*
 * Builds the data for a fixed report listing one client's consignments over a date range, with the
 * alternate prices offered when each consignment was created laid side by side. Earlier rows for
 * that client are deleted first. Consignments are then queried with optional customer, agent and
 * zone filters, joined to their agent mapping and receiver suburb. Each consignment's stored price
 * offer becomes a title-to-price map, and the distinct titles, once sorted, fix the column order.
 * One titles row and one row per consignment go into the shared temp table, tagged by report kind
 * and grouped by client id, which is how the clear method finds them again.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using Stimulsoft.Report;
using DortaNix.Common.DataAssistance;
using System.Data;
using EntitySpaces.DynamicQuery;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Linq;
using System.Net.Http;
using System.Security.Policy;
using System.Net.Http.Headers;
using EntitySpaces.Core;
using Enumerator = DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
	public partial class StiReportBase : StiReport
	{
		#region FixedReportConsignmentAlternatePriceAvailable

        /// <summary>
        /// The parameters arrive as plain objects. The client id and dates are cast directly, so
        /// they must be a boxed long and DateTimes, or the casts throw. Each filter argument may be
        /// null, and null or empty means no filter of that kind.
        /// </summary>
        protected void FixedReportConsignmentAlternatePriceAvailable(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            // Clearing comes first so rows left by an earlier run for this client never mix with
            // the rows written below.
            this.ClearFixedReportConsignmentAlternatePriceAvailable(idClient);

            // Each list starts empty so the later Count checks can treat a missing filter the same
            // as an empty one.
            long id = (long)idClient;
            List<long> limitedToCustomers = new List<long>();
            List<long> excludeCustomers = new List<long>();
            List<long> limitedToZones = new List<long>();
            List<long> excludeZones = new List<long>();
            List<long> limitedToAgents = new List<long>();
            List<long> excludeAgents = new List<long>();
            if (limitedToCustomersArray != null)
            {
                limitedToCustomers = limitedToCustomersArray.ConvertToListLong();
            }
            if (excludeCustomersArray != null)
            {
                excludeCustomers = excludeCustomersArray.ConvertToListLong();
            }
            if (limitedToZoneArray != null)
            {
                limitedToZones = limitedToZoneArray.ConvertToListLong();
            }
            if (excludeZoneArray != null)
            {
                excludeZones = excludeZoneArray.ConvertToListLong();
            }
            if (limitedToAgentsArray != null)
            {
                limitedToAgents = limitedToAgentsArray.ConvertToListLong();
            }
            if (excludeAgentsArray != null)
            {
                excludeAgents = excludeAgentsArray.ConvertToListLong();
            }
            // Both bounds drop their time of day. If the end date is before the start date, no day
            // is added and the date condition matches nothing, so the report comes out with only a
            // titles row.
            DateTime toD = ((DateTime)toDate).Date;
            DateTime fromD = ((DateTime)fromDate).Date;
            // The upper bound is exclusive, so it is moved to the day after the end date. For
            // a 5th to 5th request the range becomes the 5th up to the 6th. For a 5th to 7th
            // request the range becomes the 5th up to the 8th.
            if (toD >= fromD)
            {
                toD = toD.AddDays(1);
            }

            ConsignmentQuery queryC = new ConsignmentQuery("q");
            // The forced database group is applied to both the consignment query and the temp
            // table collection, so reads and writes go to the same group.
            queryC.ForceDataBaseGroup(GetDatabaseGroupForced());
            ConsignmentAgentMapQuery queryCam = new ConsignmentAgentMapQuery("q2");
            SuburbsQuery querySu = new SuburbsQuery("q3");
            // Cancelled agent mappings are left out in the join condition rather than in Where.
            // That way a consignment whose only mapping is cancelled still appears, with a null
            // agent.
            queryC.LeftJoin(queryCam).On(queryC.IdConsignment == queryCam.ParentIdConsignment && queryCam.ConsignmentAgentMapStatus != Convert.ToInt32(Enumerator.ConsignmentAgentMapStatus.Cancelled));
            queryC.LeftJoin(querySu).On(queryC.ReceiverIdSuburb == querySu.IdSuburb);
            // The date range is half-open, from fromD inclusive to the adjusted toD exclusive.
            queryC.Where(queryC.IdClient == id, queryC.ConsignmentDate >= fromD, queryC.ConsignmentDate < toD);
            if (limitedToCustomers.Count > 0)
            {
                queryC.Where(queryC.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
            }
            if (excludeCustomers.Count > 0)
            {
                queryC.Where(queryC.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
            }
            // Because this filters on a left-joined column, it also drops consignments that have
            // no agent mapping. The NotIn filter keeps them explicitly, since a null agent never
            // satisfies NOT IN.
            if (limitedToAgents.Count > 0)
            {
                queryC.Where(queryCam.AgentIdClient.In(limitedToAgents.ToArray()));
            }
            if (excludeAgents.Count > 0)
            {
                queryC.Where(queryC.Or(queryCam.AgentIdClient.IsNull(), queryCam.AgentIdClient.NotIn(excludeAgents.ToArray())));
            }
            if (limitedToZones.Count > 0)
            {
                queryC.Where(queryC.HeadportToIdZone.In(limitedToZones.ToArray()));
            }
            if (excludeZones.Count > 0)
            {
                queryC.Where(queryC.HeadportToIdZone.NotIn(excludeZones.ToArray()));
            }
            // Agent and suburb columns come from the joined queries, so they are not Consignment
            // properties and are read back by name further down.
            queryC.Select(queryC.IdConsignment, queryC.ConsignmentNumber, queryC.ConsignmentDate, queryC.ReceiverName, queryC.ConsignmentStatus, queryC.ConsignmentTotalQty, queryC.ConsignmentTotalWeight, queryC.ConsignmentPriceOfferedOnCreationDto, queryC.ConsignmentSupplierGrandTotal, queryCam.AgentIdClient, querySu.Suburb, querySu.State, querySu.Postcode);
            ConsignmentCollection collConsignment = new ConsignmentCollection();
            collConsignment.Load(queryC);

            Dictionary<long, Dictionary<string, decimal>> prices = new Dictionary<long, Dictionary<string, decimal>>();
            Dictionary<long, Consignment> consignments = new Dictionary<long, Consignment>();
            List<string> titles = new List<string>();
            foreach (Consignment row in collConsignment)
            {
                // A consignment with several live agent mappings comes back once per mapping. Only
                // the first row per id is kept, so each consignment yields one report row and one
                // agent.
                if (!consignments.ContainsKey(row.IdConsignment))
                {
                    consignments.Add(row.IdConsignment, row);
                    Dictionary<string, decimal> titlePrices = new Dictionary<string, decimal>();
                    // If deserialization gives null, the consignment still gets an empty price map
                    // and a row with no price columns filled.
                    ConsignmentPriceOfferedOnCreationDto tmpPrices =
                        row.ConsignmentPriceOfferedOnCreationDto.Deserialize<ConsignmentPriceOfferedOnCreationDto>();
                    if (tmpPrices != null)
                    {
                        foreach (var price in tmpPrices.Rows)
                        {
                            // Titles are padded with spaces to 25 characters so the same title on
                            // different consignments gives the same key. A title cut at "<br"
                            // loses that padding and everything after the tag.
                            string title = MaxLength(price.Title, 25).PadRight(25, ' ');
                            if (title.Contains("<br"))
                            {
                                title = title.Substring(0, title.IndexOf("<br"));
                            }
                            // If one consignment has the same title twice, only the first price is
                            // kept.
                            if (!titlePrices.ContainsKey(title))
                            {
                                titlePrices.Add(title, price.GrandPrice);
                            }
                            // titles collects distinct titles across all consignments, so a column
                            // can exist for a title that a given consignment lacks.
                            if (!titles.Contains(title))
                            {
                                titles.Add(title);
                            }
                        }
                    }
                    prices.Add(row.IdConsignment, titlePrices);
                }
            }
            // The sorted order decides which title lands in which column, and both loops below
            // rely on it.
            titles.Sort((x, y) => x.CompareTo(y));

            TempTableCollection tempTableRows = new TempTableCollection();
            tempTableRows.ForceDataBaseGroup(GetDatabaseGroupForced());
            int column = 0;
            // The titles row holds the column headings. It is told apart from data rows by its own
            // TempTableIdUser value, while sharing the client id as group.
            TempTable tempTitles = tempTableRows.AddNew();
            tempTitles.TempTableIdUser = (int)TempTableIdUserUsedForReports.ConsignmentAlternatePriceAvailableTitles;
            tempTitles.TempTableGroup = id;
            tempTitles.TempTableFkId = 0;
            tempTitles.TempTableCreatedDate = DateTime.Today;
            // Only the first eight sorted titles get a heading, in Var1 to Var8. The switch has no
            // case past 7, so later titles are skipped.
            foreach (string tit in titles)
            {
                switch (column)
                {
                    case 0:
                        tempTitles.TempTableVar1 = tit;
                        break;
                    case 1:
                        tempTitles.TempTableVar2 = tit;
                        break;
                    case 2:
                        tempTitles.TempTableVar3 = tit;
                        break;
                    case 3:
                        tempTitles.TempTableVar4 = tit;
                        break;
                    case 4:
                        tempTitles.TempTableVar5 = tit;
                        break;
                    case 5:
                        tempTitles.TempTableVar6 = tit;
                        break;
                    case 6:
                        tempTitles.TempTableVar7 = tit;
                        break;
                    case 7:
                        tempTitles.TempTableVar8 = tit;
                        break;
                }
                column++;
            }


            TimeCultureDto timec = this.TimeCulture;
            // Rows are written in the dictionary's enumeration order. No sorting happens here.
            foreach (long idConsignment in consignments.Keys)
            {
                Consignment consignment = consignments[idConsignment];
                Dictionary<string, decimal> consignmentPrices = new Dictionary<string, decimal>();
                // Every key in consignments was also added to prices, so this branch is always
                // taken. The empty map is just a default.
                if (prices.ContainsKey(idConsignment))
                {
                    consignmentPrices = prices[idConsignment];
                }
                TempTable tmpRow = tempTableRows.AddNew();
                tmpRow.TempTableIdUser = (int) TempTableIdUserUsedForReports.ConsignmentAlternatePriceAvailable;
                tmpRow.TempTableGroup = id;
                tmpRow.TempTableFkId = 0;
                tmpRow.TempTableCreatedDate = DateTime.Today;
                tmpRow.TempTableVar1 = consignment.ConsignmentNumber;
                // The date is formatted with the report's time culture, so the text stored in the
                // temp table already follows its display rules.
                tmpRow.TempTableVar2 = consignment.ConsignmentDate.ToString_SimpleDate(timec);
                tmpRow.TempTableVar3 = consignment.ReceiverName;
                tmpRow.TempTableVar4 = consignment.ConsignmentStatus;
                tmpRow.TempTableVar5 = "";
                // The agent id defaults to 0 when the left join found no mapping. Only a positive
                // id triggers a client name lookup, which runs once per row.
                long idAgent = (long)consignment.GetColumn("AgentIdClient", 0L);
                if (idAgent > 0)
                {
                    tmpRow.TempTableVar5 = new ClientHelper().GetClientName(idAgent);
                }
                // Suburb, state and postcode are null when the receiver suburb did not match,
                // since this is also a left join.
                tmpRow.TempTableVar6 = (string)consignment.GetColumn("Suburb");
                tmpRow.TempTableVar7 = (string)consignment.GetColumn("State");
                tmpRow.TempTableVar8 = (string)consignment.GetColumn("Postcode");
                // Quantity and weight fall back to 0 when null, so the numeric columns are always
                // filled.
                tmpRow.TempTableVar11 = consignment.ConsignmentTotalQty.GetValueOrDefault(0);
                tmpRow.TempTableVar12 = consignment.ConsignmentTotalWeight.GetValueOrDefault(0);
                tmpRow.TempTableVar21 = consignment.ConsignmentSupplierGrandTotal.GetValueOrDefault();
                // column is reset so price column N matches title column N in the titles row. For
                // example, the third sorted title goes to Var3 in the titles row and to Var15
                // here.
                column = 0;
                foreach (string tit in titles)
                {
                    // Title column N maps to Var(12+N), so for example the first title's price
                    // goes to Var13 and the eighth to Var20. A consignment without that title
                    // leaves the column unset.
                    switch (column)
                    {
                        case 0:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar13 = consignmentPrices[tit];
                            }
                            break;
                        case 1:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar14 = consignmentPrices[tit];
                            }
                            break;
                        case 2:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar15 = consignmentPrices[tit];
                            }
                            break;
                        case 3:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar16 = consignmentPrices[tit];
                            }
                            break;
                        case 4:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar17 = consignmentPrices[tit];
                            }
                            break;
                        case 5:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar18 = consignmentPrices[tit];
                            }
                            break;
                        case 6:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar19 = consignmentPrices[tit];
                            }
                            break;
                        case 7:
                            if (consignmentPrices.ContainsKey(tit))
                            {
                                tmpRow.TempTableVar20 = consignmentPrices[tit];
                            }
                            break;
                    }
                    column++;
                }
            }

            // All rows, titles and data, are saved together in one call at the end. Nothing is
            // written if an exception is thrown earlier in the method.
            tempTableRows.Save();
        }

        /// <summary>
        /// Removes both kinds of rows for one client: the titles row and the data rows. It is
        /// called before writing so each run starts from an empty group.
        /// </summary>
        protected void ClearFixedReportConsignmentAlternatePriceAvailable(object idClient)
        {
            try
            {
                TempTableCollection coll = new TempTableCollection();
                TempTableQuery query = new TempTableQuery();
                query.ForceDataBaseGroup(GetDatabaseGroupForced());
                // Both report kinds are matched in one Or, limited to the client's group, so rows
                // of other clients and other reports stay.
                query.Where(query.Or(
                        query.TempTableIdUser == (int)TempTableIdUserUsedForReports.ConsignmentAlternatePriceAvailable,
                    query.TempTableIdUser == (int)TempTableIdUserUsedForReports.ConsignmentAlternatePriceAvailableTitles
                    ), query.TempTableGroup == ((long)idClient));
                coll.Load(query);
                // Rows are loaded, marked and saved. Save then issues the deletes.
                coll.MarkAllAsDeleted();
                coll.Save();
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed. The caller goes on to write new rows even if
                // old ones could not be deleted.
                e.Log();
            }
        }

		#endregion
	}
}
