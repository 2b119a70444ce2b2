/*
 * Builds the rows for the HX WOW report: it loads a client's open, non-pickup consignments and
 * writes one labelled row per qualifying consignment into a shared temp table.
 * FixedReportHxWowReport first calls ClearFixedReportHxWowReport to delete that client's earlier
 * rows, which are keyed by the report's TempTableIdUser value and the client id in TempTableGroup.
 * It then queries consignments joined to agent maps, customer clients, suburbs and
 * auto-allocations, narrowed by optional include and exclude lists. Per-state warning and deadline
 * cut-offs, stepped back past weekends and public holidays, decide each consignment's HD, WOW, IRA
 * or TRAN FAIL label, and all rows are saved together at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using Stimulsoft.Report;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        #region HX Wow Report

        /// <summary>
        /// ADD rows to TempTables to support the calculations of HxWowReport
        /// </summary>
        protected void FixedReportHxWowReport(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            //Clear old settings
            ClearFixedReportHxWowReport(idClient);

            //Convert variables
            var tempIdClient = (long)idClient;
            // The lists start empty so that a null argument means no filter; each filter below is
            // applied only when its list has at least one entry.
            List<long> limitedToCustomers = new List<long>();
            List<long> excludeCustomers = new List<long>();
            List<long> limitedToZone = new List<long>();
            List<long> excludeZone = new List<long>();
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
                limitedToZone = limitedToZoneArray.ConvertToListLong();
            }
            if (excludeZoneArray != null)
            {
                excludeZone = excludeZoneArray.ConvertToListLong();
            }
            if (limitedToAgentsArray != null)
            {
                limitedToAgents = limitedToAgentsArray.ConvertToListLong();
            }
            if (excludeAgentsArray != null)
            {
                excludeAgents = excludeAgentsArray.ConvertToListLong();
            }

            //Add new settings
            DateTime DateTo = ((DateTime)toDate).Date;
            DateTime DateFrom = ((DateTime)fromDate).Date;
            // When both dates fall on the same day, the end is pushed one day later so the range
            // covers a whole day, e.g. from and to both 3 March gives an end of midnight 4 March.
            if (DateTo == DateFrom)
            {
                DateTo = DateTo.Date.AddDays(1);
            }
            // Both bounds are local midnights in the client's time zone, converted to UTC with
            // that time zone before DateFrom is used as a query bound.
            DateTo = DateTo.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(tempIdClient));
            DateFrom = DateFrom.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(tempIdClient));

            // The customer-level VIP list and the customers tagged "hd" drive the labels below; HD
            // is tested first, so a customer in both lists is labelled HD.
            List<long> customerVip = ClientHelper.GetCustomerVipList(IdClient);
            List<long> customerHd = ClientHelper.GetCurrentCustomerListBasedOnDataTag(IdClient, "hd");

            // Keeps the client's consignments dated strictly after DateFrom whose status is not
            // one of the finished or cancelled states listed. At least one of next action, booking
            // or redelivery must be on or after DateFrom, and pickup requests are excluded, with a
            // null flag counting as not a pickup.
            ConsignmentQuery q = new ConsignmentQuery("q");
            q.Where(
                q.IdClient == IdClient,
                q.ConsignmentDate > DateFrom,
                q.ConsignmentStatus.NotIn(
                    DortaNix.Common.Enumerator.ConsignmentStatus.Delivered.ToString(),
                    DortaNix.Common.Enumerator.ConsignmentStatus.Completed.ToString(),
                    DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString(),
                    DortaNix.Common.Enumerator.ConsignmentStatus.CancelledWithdrawn.ToString(),
                    DortaNix.Common.Enumerator.ConsignmentStatus.AdministrationComplete.ToString(),
                    DortaNix.Common.Enumerator.ConsignmentStatus.CompleteReturnToSender.ToString()
                    ),
                q.Or(
                    q.ConsignmentNextActionDate >= DateFrom,
                    q.ConsignmentBookingDateTime >= DateFrom,
                    q.ConsignmentRedeliveryDate >= DateFrom
                    ),
                q.Or(
                    q.IsPickupRequest.IsNull(),
                    q.IsPickupRequest == false)
                );

            //Late Date/Time calculation
            Dictionary<string, DateTime> mapExpectedStateToDeadline = new Dictionary<string, DateTime>();
            // Both maps go from an upper-case state code to a UTC midnight cut-off, filled once
            // per state in the loop below.
            Dictionary<string, DateTime> mapExpectedStateToWarning = new Dictionary<string, DateTime>();

            //Hard coded list of Aus states
            List<string> listState = new List<string>();
            // These codes must match the upper-cased State column from the suburbs join; any other
            // state falls back to the earliest warning cut-off.
            listState.Add("NSW");
            listState.Add("QLD");
            listState.Add("WA");
            listState.Add("ACT");
            listState.Add("SA");
            listState.Add("VIC");
            listState.Add("NT");
            listState.Add("TAS");

            // The default country is passed to every public holiday check so holidays are looked
            // up per state within that country.
            long tempClientDefaultCountry = new ClientHelper().GetClientDefaultCountry(IdClient);
            // Starts at MaxValue so the first warning date replaces it; after the loop it holds
            // the earliest warning cut-off across all states.
            DateTime min = DateTime.MaxValue;

            foreach (string state in listState)
            {
                TimeZoneInfo tzi = new ClientHelper().GetClientTimeZone(IdClient);
                // Warning cut-off: the client's local date two days ago, stepped back while it is
                // a weekend day or a public holiday in this state. For example, run on a Tuesday,
                // Sunday steps back to Saturday and then Friday.
                DateTime needActionDateWarning = DateTimeExtensions.ConvertTimeFromUtc(DateTime.UtcNow.AddDays(-2), tzi).Date;
                //These assume that client is in that timezone (which is NOT true)
                while (needActionDateWarning.DayOfWeek == DayOfWeek.Saturday ||
                        needActionDateWarning.DayOfWeek == DayOfWeek.Sunday ||
                        PublicHolidayHelper.IsPublicHoliday(needActionDateWarning, IdClient, tempClientDefaultCountry, state))
                {
                    needActionDateWarning = needActionDateWarning.AddDays(-1);
                }
                // Converted back to UTC midnight so it compares with the consignment dates in the
                // same form as DateFrom.
                needActionDateWarning = needActionDateWarning.ConvertTimeToUtc(tzi);

                // Deadline cut-off: the same walk starting one day ago, e.g. run on a Monday,
                // Sunday steps back to Friday. Because it starts a day later, it is never earlier
                // than the warning cut-off for the same state.
                DateTime needActionDateDeadline = DateTimeExtensions.ConvertTimeFromUtc(DateTime.UtcNow.AddDays(-1), tzi).Date;
                //These assume that client is in that timezone (which is NOT true)
                while (needActionDateDeadline.DayOfWeek == DayOfWeek.Saturday ||
                        needActionDateDeadline.DayOfWeek == DayOfWeek.Sunday ||
                        PublicHolidayHelper.IsPublicHoliday(needActionDateDeadline, IdClient, tempClientDefaultCountry, state))
                {
                    needActionDateDeadline = needActionDateDeadline.AddDays(-1);
                }
                needActionDateDeadline = needActionDateDeadline.ConvertTimeToUtc(tzi);

                // Dictionary.Add throws on a duplicate key, so each state may appear only once in
                // listState.
                mapExpectedStateToDeadline.Add(state, needActionDateDeadline);
                mapExpectedStateToWarning.Add(state, needActionDateWarning);

                if (needActionDateWarning < min)
                {
                    min = needActionDateWarning;
                }
            }

            // Agent maps in the cancelled status are left out of the join, so the agent filters
            // below only see active mappings.
            ConsignmentAgentMapQuery q2 = new ConsignmentAgentMapQuery("q2");
            q.LeftJoin(q2).On(q.IdConsignment == q2.ParentIdConsignment,
                                q2.ConsignmentAgentMapStatus != (int)ConsignmentAgentMapStatus.Cancelled);

            ClientQuery q3 = new ClientQuery("q3");
            // Joins the consignor customer's client record to supply the ClientName written to
            // TempTableVar2.
            q.LeftJoin(q3).On(q.ConsignCustomerIdClient == q3.IdClient);

            SuburbsQuery q4 = new SuburbsQuery("q4");
            // The receiver suburb supplies the State that selects the cut-offs, and the suburb and
            // postcode used in the address line.
            q.LeftJoin(q4).On(q.ReceiverIdSuburb == q4.IdSuburb);

            AutoAllocationQuery q5 = new AutoAllocationQuery("q5");
            // The auto-allocation is matched by route zone title within the same client, skipping
            // cancelled ones; its memo becomes TempTableVar11.
            q.LeftJoin(q5).On(q.ConsignmentLabelRouteZone == q5.AutoAllocationTitle, q5.IdClient == IdClient,
                                q5.AutoAllocationStatus != (int)AutoAllocationStatus.Cancelled);



            if (limitedToCustomers.Count > 0)
            {
                q.Where(q.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
            }
            if (excludeCustomers.Count > 0)
            {
                q.Where(q.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
            }
            if (limitedToAgents.Count > 0)
            {
                // Filters on the joined agent column, so consignments with no active agent map
                // fail this test and are dropped.
                q.Where(q2.AgentIdClient.In(limitedToAgents.ToArray()));
            }
            if (excludeAgents.Count > 0)
            {
                // The null check keeps consignments with no active agent map, since NotIn alone
                // would not match a null agent.
                q.Where(q.Or(q2.AgentIdClient.IsNull(), q2.AgentIdClient.NotIn(excludeAgents.ToArray())));
            }
            if (limitedToZone.Count > 0)
            {
                q.Where(q.HeadportToIdZone.In(limitedToZone.ToArray()));
            }
            if (excludeZone.Count > 0)
            {
                q.Where(q.HeadportToIdZone.NotIn(excludeZone.ToArray()));
            }

            // Only these columns are loaded; columns from joined tables are not entity properties
            // and are read back by name with GetColumn.
            q.Select(q.IdConsignment,
                        q.IdClient,
                        q.ConsignmentNumber,
                        q.ConsignmentDate,
                        q.ReceiverName,
                        q.ConsignmentStatus,
                        q.ConsignmentTotalQty,
                        q.ConsignmentTotalWeight,
                        q.ConsignmentVip,
                        q.ConsignmentSupplierGrandTotal,
                        q2.AgentIdClient,
                        q3.ClientName,
                        q.ReceiverAddress,
                        q4.Suburb,
                        q4.State,
                        q4.Postcode,
                        q5.AutoAllocationMemo,
                        q.ConsignmentLabelRouteZone,
                        q.ConsignmentOriginalReceiverAddress,
                        q.ConsignmentBookingDateTime,
                        q.ConsignmentRedeliveryDate,
                        q.ConsignmentNextActionDate,
                        q.ConsignCustomerIdClient,
                        q.ConsignExpectedDeliveryDateMin,
                        q.ConsignExpectedDeliveryDate,
                        q.HeadportToIdZone,
                        q.ConsignmentTotalQtyDecimal,
                        q.ExpectedAssignmentIdUser);
            // Loading the collection runs the query with all the joins and filters added above.
            ConsignmentCollection cc = new ConsignmentCollection();
            cc.Load(q);
            // The client's default time culture formats the redelivery date and is the fallback
            // culture for booking times.
            TimeCultureDto defaultTimeCulture = new ClientHelper().GetClientDefaultTimeCultureDto(IdClient);
            var userHelper = new UserHelper();
            TempTableCollection tempDataColl = new TempTableCollection();
            foreach (var con in cc)
            {
                string resultCon = "";

                var receiverState = ((string)con.GetColumn("State", "")).ToUpper();
                // Both cut-offs default to the earliest warning cut-off over all states, which
                // applies when the receiver state is missing or not in the list.
                DateTime actionDeadline = min;
                DateTime actionWarning = min;
                if (mapExpectedStateToWarning.ContainsKey(receiverState))
                {
                    actionWarning = mapExpectedStateToWarning[receiverState];
                }
                if (mapExpectedStateToDeadline.ContainsKey(receiverState))
                {
                    actionDeadline = mapExpectedStateToDeadline[receiverState];
                }

                // Next action date wins over the expected minimum, which wins over the expected
                // date; when all are null, MaxValue makes the consignment skipped entirely.
                DateTime dateExpectedDelivery = con.ConsignmentNextActionDate ?? con.ConsignExpectedDeliveryDateMin ?? con.ConsignExpectedDeliveryDate ?? DateTime.MaxValue;

                if (dateExpectedDelivery != DateTime.MaxValue)
                {
                    //Check if is HD customer
                    if (customerHd.Contains(con.ConsignCustomerIdClient ?? 0))
                    {
                        // HD customers are always listed; "-OLD" is added when the expected date
                        // is before the state's warning cut-off.
                        resultCon = "HD";
                        if (dateExpectedDelivery < actionWarning)
                        {
                            resultCon = resultCon + "-OLD";
                        }
                    }
                    else if (customerVip.Contains(con.ConsignCustomerIdClient ?? 0))
                    {
                        // VIP customers get the same treatment under the label WOW.
                        resultCon = "WOW";
                        if (dateExpectedDelivery < actionWarning)
                        {
                            resultCon = resultCon + "-OLD";
                        }
                    }
                    else if (con.ConsignmentVip == true)
                    {
                        // A consignment flagged VIP, for a customer on neither list, is labelled
                        // IRA with no age check.
                        resultCon = "IRA";
                    }
                    else if (dateExpectedDelivery < actionDeadline)
                    {
                        // Any other consignment is labelled only when its expected date is before
                        // the deadline cut-off; otherwise the label stays empty for now.
                        resultCon = "TRAN FAIL";
                    }

                    //Additional notes - Word Wrap 
                    var addNotes = string.Empty;
                    var readress = con.ConsignmentOriginalReceiverAddress;
                    if (readress != string.Empty)
                    {
                        // Markers are stacked on new lines, e.g. a late WOW consignment that was
                        // readdressed and booked reads "WOW-OLD", "READDR", "BOOK".
                        resultCon += (resultCon == string.Empty ? "" : Environment.NewLine) + "READDR";
                    }
                    // A redelivery date takes precedence: the booking marker and booking time are
                    // added only when there is no redelivery date.
                    if (con.ConsignmentRedeliveryDate != null)
                    {
                        resultCon += (resultCon == string.Empty ? "" : Environment.NewLine) + "REDEL";
                        addNotes += string.Format("{0}", DateTimeExtensions.ToString_SimpleDate(con.ConsignmentRedeliveryDate.Value, defaultTimeCulture));
                    }
                    else
                    {
                        if (con.ConsignmentBookingDateTime != null)
                        {
                            TimeCultureDto zoneDefaultTimeCulture = defaultTimeCulture;
                            // The booking time is shown in the destination zone's time zone when
                            // one is set, otherwise in the client default; FindSystemTimeZoneById
                            // throws if the id is unknown on the host.
                            string zoneTimeZone = ZoneHelper.GetZoneTimeZone(con.IdClient ?? 0, con.HeadportToIdZone ?? 0);
                            if (zoneTimeZone != null && zoneTimeZone != string.Empty)
                            {
                                zoneDefaultTimeCulture = new TimeCultureDto();
                                zoneDefaultTimeCulture.UserTimeZone = TimeZoneInfo.FindSystemTimeZoneById(zoneTimeZone);
                            }

                            resultCon += (resultCon == string.Empty ? "" : Environment.NewLine) + "BOOK";
                            addNotes += string.Format("({0})", DateTimeExtensions.ToString_SimpleDateTime(con.ConsignmentBookingDateTime.Value, zoneDefaultTimeCulture, false));
                        }
                    }
                    // A consignment with no label and no marker produces no row.
                    if (resultCon != string.Empty)
                    {
                        string nextAction = string.Empty;

                        //Truck Displayed for "total weight > 60kg" 
                        if (con.ConsignmentTotalWeight.GetValueOrDefault(0) > 60)
                        {
                            nextAction = "TRUCK";
                        }

                        var newRow = tempDataColl.AddNew();
                        // The report id and the client id in TempTableGroup are the same pair
                        // ClearFixedReportHxWowReport deletes by, so the next run replaces these
                        // rows.
                        newRow.TempTableIdUser = (int)TempTableIdUserUsedForReports.HxWowReport;
                        newRow.TempTableGroup = tempIdClient;
                        newRow.TempTableFkId = 0;
                        newRow.TempTableCreatedDate = DateTime.Today;
                        newRow.TempTableVar1 = resultCon;
                        newRow.TempTableVar2 = (string)con.GetColumn(ClientMetadata.ColumnNames.ClientName, "");
                        newRow.TempTableVar3 = con.ConsignmentNumber;
                        if (addNotes != string.Empty)
                        {
                            // Redelivery or booking notes go on a second line under the
                            // consignment number.
                            newRow.TempTableVar3 = newRow.TempTableVar3 + Environment.NewLine + addNotes;
                        }
                        newRow.TempTableVar4 = con.ReceiverName;
                        newRow.TempTableVar5 = con.ReceiverAddress;
                        // Produces "Suburb, STATE Postcode" using the upper-cased state; missing
                        // joined values become empty strings.
                        newRow.TempTableVar6 = string.Format("{0}, {1} {2}", (string)con.GetColumn(SuburbsMetadata.ColumnNames.Suburb, ""), receiverState, (string)con.GetColumn(SuburbsMetadata.ColumnNames.Postcode, ""));
                        if (readress != string.Empty)
                        {
                            newRow.TempTableVar5 = newRow.TempTableVar5 + Environment.NewLine + "Original: " + readress;
                        }
                        // A missing memo defaults to "0" and is passed to ToDecimal with zero as
                        // the fallback argument.
                        newRow.TempTableVar11 = ((string)con.GetColumn(AutoAllocationMetadata.ColumnNames.AutoAllocationMemo, "0")).ToDecimal(decimal.Zero);
                        newRow.TempTableVar9 = con.ConsignmentLabelRouteZone;
                        // The expected date is formatted without time zone conversion, as day and
                        // abbreviated month, e.g. "05-Mar" in an English culture.
                        newRow.TempTableVar7 = dateExpectedDelivery.ToString("dd-MMM");
                        newRow.TempTableVar8 = nextAction;

                        // The decimal quantity is preferred, then the whole-number quantity, then
                        // zero.
                        newRow.TempTableVar13 = con.ConsignmentTotalQtyDecimal ?? (decimal)(con.ConsignmentTotalQty ?? 0);
                        newRow.TempTableVar14 = (decimal)(con.ConsignmentTotalWeight ?? 0);
                        // An unassigned consignment passes 0 as the user id.
                        newRow.TempTableVar10 = userHelper.GetDisplayName(con.ExpectedAssignmentIdUser ?? 0);
                    }
                }
            }
            // All new rows are written in one save after the loop; if anything above throws, no
            // new rows are saved, but the earlier rows have already been cleared.
            tempDataColl.Save();
        }
        /// <summary>
        /// Deletes this report's temp rows for the given client in the forced database group by
        /// loading them, marking all as deleted and saving. Any exception is logged and swallowed,
        /// so the report build continues after a failed clear.
        /// </summary>
        protected void ClearFixedReportHxWowReport(object idClient)
        {
            try
            {
                TempTableCollection tempDataColl = new TempTableCollection();
                TempTableQuery tempDataQ = new TempTableQuery();
                tempDataQ.ForceDataBaseGroup(GetDatabaseGroupForced());
                tempDataQ.Where(tempDataQ.TempTableIdUser == (int)TempTableIdUserUsedForReports.HxWowReport,
                                tempDataQ.TempTableGroup == (long)idClient);
                tempDataColl.Load(tempDataQ);
                tempDataColl.MarkAllAsDeleted();
                tempDataColl.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }
        #endregion
    }
}
