/*
 * Builds the rows for a report of equipment that an agent's user recorded on a consignment item
 * with a different equipment type from the one a non-agent user recorded for the same item, and
 * stores them in the temp table under this report's id and the client. Old rows are cleared first.
 * Agent-side and non-agent-side equipment records are then loaded through nested subqueries,
 * paired by consignment item, and kept only where the types differ. Kept rows are grouped into one
 * temp row per consignment, filled with consignment details, pruned by the customer and zone
 * filters, and saved.
 */
using System;
using System.Linq;
using Stimulsoft.Report;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Fixed validation report for each report option in VtEquipmentDriverDiffFromPmEndoresement and 
        /// stored at Temp table report
        /// </summary>        
        /// <param name="limitedToCustomersArray">CSV list of customers</param>
        /// <param name="excludeCustomersArray">Csv list of customers</param>
        /// <param name="limitedToZoneArray">Csv list of zones</param>  
        /// <param name="excludeZoneArray">Csv list of zones</param>     
        /// <param name="limitedToAgentsArray">CSV list of agent id clients to be limited to</param>
        /// <param name="excludeAgentsArray">CSV list of agent id clients to be excluded</param>  
        protected void FixedReportVtEquipmentDriverDiffFromPmEndoresement(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            //========================================= INTIALISATION - Variable decalarion ===================================
            ClearFixedReportVtEquipmentDriverDiffFromPmEndoresement(idClient);
            // idClient must hold a boxed long, because unboxing to long fails for any other boxed
            // type such as int.
            long idc = (long)idClient;
            // An empty list means no filter. Each filter below is applied only when its list has
            // at least one id.
            List<long> limitedToCustomers = new List<long>();
            List<long> excludeCustomers = new List<long>();
            List<long> limitedTo = new List<long>();
            List<long> excludeTo = new List<long>();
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
                limitedTo = limitedToZoneArray.ConvertToListLong();
            }
            if (excludeZoneArray != null)
            {
                excludeTo = excludeZoneArray.ConvertToListLong();
            }
            if (limitedToAgentsArray != null)
            {
                limitedToAgents = limitedToAgentsArray.ConvertToListLong();
            }
            if (excludeAgentsArray != null)
            {
                excludeAgents = excludeAgentsArray.ConvertToListLong();
            }
            // The names are crossed: fDate holds the end of the range and tDate holds the start.
            // If toDate is earlier than fromDate, the end is not moved and the half-open range
            // below selects nothing.
            DateTime fDate = ((DateTime)toDate).Date;
            DateTime tDate = ((DateTime)fromDate).Date;
            // The upper bound moves to the next midnight, so the half-open range covers the whole
            // last selected day, whether the range spans one day or several.
            if (fDate >= tDate)
            {
                fDate = fDate.Date;
                fDate = fDate.AddDays(1);
            }
            // Both bounds are local midnights in the client's time zone, converted to UTC so that
            // they compare against the stored creation dates.
            fDate = fDate.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idc));
            tDate = tDate.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idc));
            //========================================= INTIALISATION - Variable decalarion ===================================

            //========================================= Checking For Equipments Created OR Modified In Select Date Range ===================================
            EquipmentConsignmentQuery eConQ = new EquipmentConsignmentQuery("q");
            UserClientQuery ucQ = new UserClientQuery("q3");
            AgentClientMapQuery acmQ = new AgentClientMapQuery("q4");
            AgentClientLoginMapQuery alQ = new AgentClientLoginMapQuery("q5");
            // This chain of subqueries resolves agent users. Active agent-client maps for this
            // client, narrowed by the agent filters, lead to login maps, then to user-client rows,
            // and finally to user ids.
            acmQ.Where(acmQ.IdClient.Equal(idc), acmQ.Status.Equal(AgentClientMapStatus.Active.ToInt()));
            if (limitedToAgents.Count > 0)
            {
                acmQ.Where(acmQ.AgentIdClient.In(limitedToAgents.ToArray()));
            }
            if (excludeAgents.Count > 0)
            {
                acmQ.Where(acmQ.AgentIdClient.NotIn(excludeAgents.ToArray()));
            }
            acmQ.Select(acmQ.IdAgentClientMap);
            alQ.Where(alQ.IdAgentClientMap.In(acmQ));
            alQ.Select(alQ.IdUserClient);
            ucQ.Where(ucQ.IdUserClient.In(alQ));
            ucQ.Select(ucQ.IdUser);
            // Agent-side records are equipment rows created in the selected range and last
            // modified by one of those agent users. For now this query selects only the
            // consignment item id, because it is used as a subquery in eConQ2.
            eConQ.Where(eConQ.IdClient.Equal(idc), eConQ.EquipmentCreatedDate >= tDate, eConQ.EquipmentCreatedDate < fDate, eConQ.EquipmentModifiedByIdUser.In(ucQ));
            eConQ.Select(eConQ.EquipmentIdConsignmentItem);
            //========================================= Checking For Equipments Created OR Modified In Select Date Range ===================================

            //========================================= Checking For Equipments Created OR Modified By User Not In Selected Ids, By Searching 3 Weeks Previous From Select Date And In Main EquipmentConsignment Query ===================================
            EquipmentConsignmentQuery eConQ2 = new EquipmentConsignmentQuery("qB");
            UserClientQuery ucQ2 = new UserClientQuery("q3B");
            AgentClientMapQuery acmQ2 = new AgentClientMapQuery("q4B");
            AgentClientLoginMapQuery alQ2 = new AgentClientLoginMapQuery("q5B");
            // This second chain applies no agent filters, so eConQ2 below excludes a user tied to
            // any active agent map of the client, not only to the selected agents.
            acmQ2.Where(acmQ2.IdClient.Equal(idc), acmQ2.Status.Equal(AgentClientMapStatus.Active.ToInt()));
            acmQ2.Select(acmQ2.IdAgentClientMap);
            alQ2.Where(alQ2.IdAgentClientMap.In(acmQ2));
            alQ2.Select(alQ2.IdUserClient);
            ucQ2.Where(ucQ2.IdUserClient.In(alQ2));
            ucQ2.Select(ucQ2.IdUser);
            // Non-agent records may start 21 days before the range but must share a consignment
            // item with an agent-side record. For example, a range starting on day 22 reaches back
            // to day 1.
            eConQ2.Where(eConQ2.IdClient.Equal(idc), eConQ2.EquipmentCreatedDate >= tDate.AddDays(-21), eConQ2.EquipmentCreatedDate < fDate, eConQ2.EquipmentModifiedByIdUser.NotIn(ucQ2), eConQ2.EquipmentIdConsignmentItem.In(eConQ));
            // Descending id order matters. The dictionary below keeps the first row met for each
            // item, so it holds the row with the largest id.
            eConQ2.OrderBy(eConQ2.IdEquipmentConsignment.Descending);
            EquipmentConsignmentCollection eConColDatesRange = new EquipmentConsignmentCollection();
            // eConQ2 must be loaded before eConQ's select is widened on the next line, while eConQ
            // still selects only the item id that the In subquery compares against.
            eConColDatesRange.Load(eConQ2);
            eConQ.Select(eConQ.SelectAll());
            eConQ.OrderBy(eConQ.IdEquipmentConsignment.Descending);
            EquipmentConsignmentCollection eConCol = new EquipmentConsignmentCollection();
            eConCol.Load(eConQ);

            // Maps a consignment item id to its non-agent record. A null item id becomes key 0.
            Dictionary<long, EquipmentConsignment> eConDict = new Dictionary<long, EquipmentConsignment>();
            foreach (EquipmentConsignment eCons in eConColDatesRange)
            {
                if (!eConDict.ContainsKey(eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0)))
                {
                    eConDict.Add(eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0), eCons);
                }
            }
            //========================================= Checking For Equipments Created OR Modified By User Not In Selected Ids, By Searching 3 Weeks Previous From Select Date And In Main EquipmentConsignment Query ===================================

            TempTableCollection tmpTableCollection = new TempTableCollection();
            tmpTableCollection.ForceDataBaseGroup(GetDatabaseGroupForced());

            // ========================================= Combining the data and Formatting to report valid format ====================================
            Dictionary<long, TempTable> ttDict = new Dictionary<long, TempTable>();
            List<long> lstConsId = new List<long>();
            List<long> lstEquipApprovIdCons = new List<long>();
            Dictionary<object, string> eqTypeDict = EquipmentTypeHelper.GetCurrentEquipmentTypeListLookup(idc);
            UserHelper userHelper = new UserHelper();
            foreach (EquipmentConsignment eCons in eConCol)
            {
                // Rows whose equipment type is missing from the client's current type lookup are
                // skipped, so the lookup below by type id cannot fail.
                if (eqTypeDict.ContainsKey(eCons.IdEquipmentType.GetValueOrDefault(0)))
                {
                    // The row must have both an item id and a consignment id, because the item
                    // pairs it with the non-agent record and the consignment groups it into a temp
                    // row.
                    if (eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0) != 0)
                    {
                        if (eCons.EquipmentIdConsignment.GetValueOrDefault(0) != 0)
                        {
                            EquipmentConsignment eConsIn = null;
                            if (eConDict.ContainsKey(eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0)))
                            {
                                eConsIn = eConDict[eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0)];
                                // When the non-agent record has the same type there is no
                                // difference to report. An item without any non-agent record is
                                // still reported, with the non-agent columns left empty.
                                if (eConsIn.IdEquipmentType.GetValueOrDefault(0) == eCons.IdEquipmentType.GetValueOrDefault(0))
                                {
                                    continue;
                                }
                            }
                            // Only the first agent row per item that gets past the type check is
                            // reported. Because rows arrive in descending id order, this is
                            // normally the one with the largest id.
                            if (!lstEquipApprovIdCons.Contains(eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0)))
                            {
                                lstEquipApprovIdCons.Add(eCons.EquipmentIdConsignmentItem.GetValueOrDefault(0));
                            }
                            else
                            {
                                continue;
                            }
                            TempTable tt = null;
                            // Several items on one consignment share a single temp row. ttDict
                            // finds the row, and lstConsId remembers the consignment for the
                            // detail query.
                            if (ttDict.ContainsKey(eCons.EquipmentIdConsignment.GetValueOrDefault(0)))
                            {
                                tt = ttDict[eCons.EquipmentIdConsignment.GetValueOrDefault(0)];
                            }
                            if (tt == null && eCons.EquipmentIdConsignment.GetValueOrDefault(0) > 0)
                            {
                                tt = tmpTableCollection.AddNew();
                                // TempTableIdUser holds the report identifier rather than a user,
                                // and TempTableGroup holds the client. The clear method relies on
                                // this pair to find these rows again.
                                tt.TempTableIdUser = TempTableIdUserUsedForReports.VtEquipmentDriverDiffFromPmEndoresement.ToInt();
                                tt.TempTableGroup = idc;
                                tt.TempTableFkId = 0;
                                // DateTime.Today is the server's local date, not the client's
                                // zone.
                                tt.TempTableCreatedDate = DateTime.Today;
                                ttDict.Add(eCons.EquipmentIdConsignment.GetValueOrDefault(0), tt);
                                lstConsId.Add(eCons.EquipmentIdConsignment.GetValueOrDefault(0));
                            }
                            // Each column gathers one line per item, with a newline between lines.
                            // For example, two items on consignment 500 with agent types A and B
                            // give Var1 "A\r\nB", and Var2 lists the two modifying users in the
                            // same order.
                            tt.TempTableVar1 = tt.TempTableVar1 + (tt.TempTableVar1 == string.Empty ? "" : "\r\n") + eqTypeDict[eCons.IdEquipmentType.GetValueOrDefault(0)];
                            tt.TempTableVar2 = tt.TempTableVar2 + (tt.TempTableVar2 == string.Empty ? "" : "\r\n") + userHelper.GetDisplayName(eCons.EquipmentModifiedByIdUser.GetValueOrDefault(0));
                            // Var3 and Var4 hold the non-agent type and user, filled only when
                            // such a record exists and its type is in the lookup. When they are
                            // skipped, their lines no longer align with Var1 and Var2.
                            if (eConsIn != null && eqTypeDict.ContainsKey(eConsIn.IdEquipmentType.GetValueOrDefault(0)))
                            {
                                tt.TempTableVar3 = tt.TempTableVar3 + (tt.TempTableVar3 == string.Empty ? "" : "\r\n") + eqTypeDict[eConsIn.IdEquipmentType.GetValueOrDefault(0)];
                                tt.TempTableVar4 = tt.TempTableVar4 + (tt.TempTableVar4 == string.Empty ? "" : "\r\n") + userHelper.GetDisplayName(eConsIn.EquipmentModifiedByIdUser.GetValueOrDefault(0));
                            }
                        }
                    }
                }
            }
            // ========================================= Combining the data and Formatting to report valid format ====================================

            if (lstConsId.Count > 0)
            {
                // ========================================= Developing Consignment to categorise TT data and fill consignment date ====================================
                ConsignmentQuery cQ = new ConsignmentQuery();
                // One query fetches the details for every consignment collected above, limited to
                // the columns written into Var5 to Var11.
                cQ.Where(cQ.IdConsignment.In(lstConsId.ToArray()));
                cQ.Select(cQ.IdConsignment, cQ.ConsignmentNumber, cQ.ConsignmentDate, cQ.ReceiverName, cQ.ConsignmentStatus, cQ.SpecialInstructions, cQ.ConsignmentTotalQty, cQ.ConsignmentTotalWeight, cQ.ReceiverIdSuburb);
                // The customer and zone filters restrict which consignments get details. Rows
                // built above for consignments that these filters remove are dropped below.
                if (limitedToCustomers.Count > 0)
                {
                    cQ.Where(cQ.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
                }

                if (excludeCustomers.Count > 0)
                {
                    cQ.Where(cQ.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
                }
                if (limitedTo.Count > 0)
                {
                    cQ.Where(cQ.HeadportToIdZone.In(limitedTo.ToArray()));
                }

                if (excludeTo.Count > 0)
                {
                    cQ.Where(cQ.HeadportToIdZone.NotIn(excludeTo.ToArray()));
                }

                ConsignmentCollection cCol = new ConsignmentCollection();
                cCol.Load(cQ);
                List<long> lstLoadedConsId = new List<long>();
                foreach (Consignment cons in cCol)
                {
                    // Every returned consignment should already be in ttDict, since the query is
                    // limited to lstConsId. The check guards the dictionary lookup anyway.
                    if (ttDict.ContainsKey(cons.IdConsignment))
                    {
                        // Records which consignments passed the customer and zone filters, for the
                        // pruning step below.
                        lstLoadedConsId.Add(cons.IdConsignment);
                        TempTable value = ttDict[cons.IdConsignment];
                        value.TempTableVar5 = cons.ConsignmentNumber;
                        // The consignment date is written as day/month/year text, for example
                        // "07/03/2024" style, without a time part.
                        value.TempTableVar6 = cons.ConsignmentDate.ToString("dd/MM/yyyy");
                        // Var7 combines the receiver name and the suburb display name on two
                        // lines. A missing suburb id is passed as 0.
                        value.TempTableVar7 = cons.ReceiverName + "\r\n" + SuburbHelper.GetSuburbDisplayName(cons.ReceiverIdSuburb.GetValueOrDefault(0L));
                        value.TempTableVar8 = cons.ConsignmentStatus;
                        value.TempTableVar9 = cons.SpecialInstructions;
                        value.TempTableVar10 = cons.ConsignmentTotalQty.GetValueOrDefault(0).ToString();
                        // Null quantity and weight become 0. The weight is cast to decimal for
                        // Var11.
                        value.TempTableVar11 = (decimal)cons.ConsignmentTotalWeight.GetValueOrDefault(0);
                    }
                }
                // ========================================= Developing Consignment to categorise TT data and fill consignment date ====================================
                if (limitedToCustomers.Count > 0 || excludeCustomers.Count > 0 || limitedTo.Count > 0 || excludeTo.Count > 0)
                {
                    // Runs only when a customer or zone filter was given. Without such a filter,
                    // every consignment's row is kept even if it returned no details.
                    foreach (long idCons in lstConsId.Where(id => !lstLoadedConsId.Contains(id)))
                    {
                        // Marked rows are removed by the Save call below rather than immediately.
                        ttDict[idCons].MarkAsDeleted();
                    }
                }
            }
            // Rows are saved even when no consignment details were loaded, unless a customer or
            // zone filter removed their consignment.
            tmpTableCollection.Save();
        }
        /// <summary>
        /// Deletes every temp row stored under this report's id for the given client. This keeps
        /// rows from an earlier run out of the new report.
        /// </summary>
        protected void ClearFixedReportVtEquipmentDriverDiffFromPmEndoresement(object idClient)
        {
            // Any failure, including a bad idClient cast, is logged and swallowed, so the report
            // build continues without clearing.
            try
            {
                TempTableCollection tmpTableCollection = new TempTableCollection();
                TempTableQuery tempTableQuery = new TempTableQuery();
                // Uses the same forced database group as the collection that saves the report
                // rows, so the rows written there are the ones found here.
                tempTableQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                tempTableQuery.Where(tempTableQuery.TempTableIdUser.Equal(TempTableIdUserUsedForReports.VtEquipmentDriverDiffFromPmEndoresement.ToInt()),
                                           tempTableQuery.TempTableGroup.Equal((long)idClient));
                tmpTableCollection.Load(tempTableQuery);
                // Loading, marking, then saving issues the deletes. If no rows match, the save has
                // nothing to delete.
                tmpTableCollection.MarkAllAsDeleted();
                tmpTableCollection.Save();
            }
            catch (Exception e)
            {
                e.Log();
            }
        }
    }
}
