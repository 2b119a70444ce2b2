/*
 * Builds the database query behind consignment reports and turns the loaded consignments into
 * export rows. GenerateQuery limits the main consignment query by client, customer and agent. It
 * then appends a raw SQL condition made from three parts: the report-type date clause from
 * GetReportDateSqlStr, a saved search clause and an inline filter. It also keeps a plainer copy of
 * that text for PDF display. It counts rows, adds the left joins in InsertQueryJoins, and orders
 * the result through InsertSort. PopulateData maps a ConsignmentCollection through CreateMergeRow,
 * which reads the joined columns back by the aliases InsertQueryJoins gave them. For two report
 * types the date clause first writes matching ids into TempTable through GenerateReport1, so
 * building the query can write to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.DataAssistance.Report.Dto;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

using BusinessObjects;


namespace DortaNix.Common.DataAssistance.Report
{
    /// <summary>
    /// Implements IReportHelper for consignment reports. It has no fields, so every call works only
    /// on its arguments and on the database.
    /// </summary>
    public class ReportConsignmentHelper : IReportHelper
    {
        /// <summary>
        /// Maps every entity to one export row, keeping collection order; an empty collection gives
        /// an empty list. The collection must really be a ConsignmentCollection, because the
        /// explicit cast in the loop throws InvalidCastException for any other
        /// esEntityCollectionBase type.
        /// </summary>
        public List<ExportKeyValuesRowDto> PopulateData(esEntityCollectionBase coll, TimeCultureDto timeCulture)
        {
            List<ExportKeyValuesRowDto> list = new List<ExportKeyValuesRowDto>();

            foreach (Consignment entityRow in (ConsignmentCollection)coll)
            {
                // Every row is formatted with the same timeCulture setting, so dates in one export
                // share one format.
                var rowData = CreateMergeRow(entityRow, timeCulture);
                list.Add(rowData);
            }

            return list;
        }

        /// <summary>
        /// Builds the query and its metadata from a request that must be a
        /// ConsignmentQueryGeneratedto; the cast throws otherwise. The order of steps matters.
        /// Filters go on first, and the row count is taken before any join exists. Joins and
        /// selects come next, with a second count if the first one failed. Sorting is added last.
        /// The returned Query is not loaded here; RowCount and PdfDisplayQuery are filled as side
        /// results.
        /// </summary>
        public QueryGenerateResultDto GenerateQuery(QueryGenerateBaseDto dto)
        {
            QueryGenerateResultDto result = new QueryGenerateResultDto();
            var query = (ConsignmentQueryGeneratedto)dto;

            // The main query gets the alias "q1". The raw date clauses, the two manual joins and
            // the column qualifier in InsertSort all name that alias in plain text, so renaming it
            // breaks those fragments.
            ConsignmentQuery qryConsignmentMain = new ConsignmentQuery("q1");
            // This second consignment query receives exactly the same filters as the main one,
            // step for step, and is then handed to InsertQueryJoins with the rest.
            ConsignmentQuery qryConsignmentSub1 = new ConsignmentQuery("subquery1");

            // Every report is scoped to the requesting client before any other condition is
            // applied.
            qryConsignmentMain.Where(qryConsignmentMain.IdClient == query.IdClient);
            qryConsignmentSub1.Where(qryConsignmentSub1.IdClient == query.IdClient);

            // An empty customer list means no customer limit. Otherwise only consignments whose
            // customer client id is in the list are kept, and the array spreads the ids into the
            // IN list.
            if (query.LimitCustomerIdClient.Count > 0)
            {
                qryConsignmentMain.Where(qryConsignmentMain.ConsignCustomerIdClient.In(query.LimitCustomerIdClient.ToArray()));
                qryConsignmentSub1.Where(qryConsignmentSub1.ConsignCustomerIdClient.In(query.LimitCustomerIdClient.ToArray()));
            }

            // An empty agent list skips this filter. Otherwise a consignment passes only when its
            // id is in the agent-map subquery built for this client and these agents; each query
            // gets its own subquery instance.
            if (query.LimitAgentIdClient.Count > 0)
            {
                qryConsignmentMain.Where(qryConsignmentMain.IdConsignment.In(ConsignmentAgentMapHelper.GetConsignmentAgentMapQuery(query.IdClient, query.LimitAgentIdClient)));
                qryConsignmentSub1.Where(qryConsignmentSub1.IdConsignment.In(ConsignmentAgentMapHelper.GetConsignmentAgentMapQuery(query.IdClient, query.LimitAgentIdClient)));
            }

            // The clause that actually filters is built with pdfDisplayVersion false. Its boundary
            // literals therefore keep the time of day, and the report types that convert bounds
            // only for display compare the bounds exactly as supplied.
            string dateTextClause = GetReportDateSqlStr(query.ReportType, query.DateRangeFrom, query.DateRangeTo, false, query.IdClient, query.TimeZone).Trim();
            string dateTextClauseForPdf = dateTextClause;

            // With no time zone, the display text is simply the query clause. With one, a second
            // call builds the display form, where several report types convert the bounds from UTC
            // into the zone and print dates without time. For the two delivered-with-no-scans
            // types this call takes the display branch, so only the first call fills TempTable.
            if (dto.TimeZone != null)
            {
                dateTextClauseForPdf = GetReportDateSqlStr(query.ReportType, query.DateRangeFrom, query.DateRangeTo, true, query.IdClient, query.TimeZone).Trim();
            }

            // The saved search clause is looked up by id for this client and trimmed; an empty
            // result means no saved clause.
            string savedClause = ReportController.GetSavedQuery(query.IdSearchQueries, query.IdClient).Trim();
            // Each part is wrapped in its own parentheses and the parts are joined with and, so an
            // or inside one part cannot widen another. With date clause D, saved clause S and
            // inline filter F the text is (D) and (S) and (F); with only D it is (D).
            string displayStr = @"(" + dateTextClause + @")";

            if (savedClause != string.Empty) { displayStr = displayStr + ((displayStr == string.Empty) ? @"(" : " and (") + savedClause + ")"; }
            if (query.InlineFilterSql.Trim() != string.Empty) { displayStr = displayStr + ((displayStr == string.Empty) ? @"(" : " and (") + query.InlineFilterSql.Trim() + ")"; }


            // The display text joins the same parts with and but without the extra parentheses,
            // for example D and S and F. It is only stored on the result and is never applied to
            // the query.
            string pdfDisplayStr = dateTextClauseForPdf;

            if (savedClause != string.Empty) { pdfDisplayStr = pdfDisplayStr + ((pdfDisplayStr == string.Empty) ? "" : " and ") + savedClause; }
            if (query.InlineFilterSql.Trim() != string.Empty) { pdfDisplayStr = pdfDisplayStr + ((pdfDisplayStr == string.Empty) ? "" : " and ") + query.InlineFilterSql.Trim(); }

            result.PdfDisplayQuery = pdfDisplayStr;

            // The angle brackets hand the text to EntitySpaces as raw SQL. Column names and
            // aliases inside it are used as written and must resolve against the tables and
            // aliases in the final query, including the joins added further down.
            if (displayStr != string.Empty)
            {
                qryConsignmentMain.Where("<" + displayStr + ">");
                qryConsignmentSub1.Where("<" + displayStr + ">");
            }



            // The main query is read without the no-lock table hint.
            qryConsignmentMain.es.WithNoLock = false;



            // The first count runs before the joins exist. A clause that names a joined alias
            // fails at this point, for example receivingHeadport in the
            // ScanInDepotNotDeliveredScanDate clause. The failure is only recorded here, and the
            // count is retried once the joins are in place.
            bool hasIssue = false;
            try
            {
                result.RowCount = qryConsignmentMain.GetRecordCount();
            }
            catch
            {
                hasIssue = true;
            }

            #region --- leftJoin Queries ---------

            // The alias strings given to these queries become table aliases in the generated SQL.
            // Raw clauses refer to them by exact name, as the receiving headport clause does with
            // receivingHeadport.
            UserQuery qryUserPickup = new UserQuery("createdBy");

            SuburbsQuery qrySuburbSender = new SuburbsQuery("senderSuburb");
            SuburbsQuery qrySuburbReceiver = new SuburbsQuery("receiverSuburb");

            ZoneQuery qryZoneSender = new ZoneQuery("sendingHeadport");
            ZoneQuery qryZoneReceiver = new ZoneQuery("receivingHeadport");

            ClientQuery customerQuery = new ClientQuery("customer");

            // SelectAll keeps every consignment column in the result, and InsertQueryJoins then
            // adds its aliased columns alongside them. CreateMergeRow relies on both sets being
            // present.
            qryConsignmentMain.SelectAll();
            this.InsertQueryJoins(qryConsignmentMain, qryUserPickup, qrySuburbSender, qrySuburbReceiver, qryZoneSender, qryZoneReceiver, qryConsignmentSub1, customerQuery);

            // The stored query is the same instance the sort is added to below, so the ORDER BY
            // still reaches the caller.
            result.Query = qryConsignmentMain;

            #endregion

            qryConsignmentMain.es.WithNoLock = false;

            // if has issue i.e. caused by saved query
            if (hasIssue)
            {

                // This retry runs with all joins in place, so aliases named by the date or saved
                // clause now resolve. If it fails again, the exception is not caught and reaches
                // the caller.
                result.RowCount = qryConsignmentMain.GetRecordCount();

            }

            // Unassigned means no ORDER BY at all. Any other direction goes through InsertSort,
            // which falls back to ConsignmentDate when the field is blank.
            if (query.SortDir != esOrderByDirection.Unassigned)
            {
                this.InsertSort(qryConsignmentMain, qryUserPickup, qrySuburbSender, qrySuburbReceiver, qryZoneSender, qryZoneReceiver, query.SortDir, query.SortField, customerQuery);
            }


            return result;
        }

        /// <summary>
        /// Builds one export row keyed by column name, where each entry's KeyName equals its key.
        /// Plain consignment properties are copied directly. Values from joins are read with
        /// GetColumn under the aliases set in InsertQueryJoins, with a default when the column is
        /// absent. Dates are formatted through timeCulture, numbers are turned into formatted text,
        /// and nullable flags become Yes or No.
        /// </summary>
        private ExportKeyValuesRowDto CreateMergeRow(Consignment con, TimeCultureDto timeCulture)
        {
            // A single settings object is shared by every value in the row.
            var mergeFormatSettings = new MergeDataFormatHelperDto
            {
                TimeCulture = timeCulture
            };

            // The first three entries come from the collection initializer and the rest are added
            // with Add; all go into the same DataRow.
            var row = new ExportKeyValuesRowDto
            {
                DataRow =
                {
                    { "IdConsignment", new ExportValueDto(mergeFormatSettings){KeyName = "IdConsignment", Value = con.IdConsignment} },
                    { "ConsignmentDate", new ExportValueDto(mergeFormatSettings){KeyName = "ConsignmentDate", Value = con.ConsignmentDate.ToString_SimpleDate(timeCulture)   } },
                    { "ConsignmentRedeliveryDate", new ExportValueDto(mergeFormatSettings){KeyName = "ConsignmentRedeliveryDate", Value = con.ConsignmentRedeliveryDate?.ToString_SimpleDate(timeCulture) ?? ""   } }
                }
            };

            row.DataRow.Add("ConsignmentNumber", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentNumber", Value = con.ConsignmentNumber });
            row.DataRow.Add("ConsignmentCreatedDate", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentCreatedDate", Value = con.ConsignmentCreatedDate.ToString_SimpleDateTime(timeCulture) });
            // The creator's display name is produced by UserHelper.FormatDisplayName from the
            // whole consignment entity.
            row.DataRow.Add("CreatedBy", new ExportValueDto(mergeFormatSettings) { KeyName = "CreatedBy", Value = new UserHelper().FormatDisplayName(con) });
            row.DataRow.Add("SenderName", new ExportValueDto(mergeFormatSettings) { KeyName = "SenderName", Value = con.SenderName });

            // Two address lines are joined with one space, added only when the second line is not
            // the empty string. Lines A and B give "A B", while A and an empty second line give
            // "A".
            string temp = con.SenderAddress + ((con.SenderAddress2 == string.Empty) ? "" : " ") + con.SenderAddress2;
            row.DataRow.Add("SenderAddress", new ExportValueDto(mergeFormatSettings) { KeyName = "SenderAddress", Value = temp });

            // Suburb, postcode and state come from the senderSuburb join aliases. GetColumn falls
            // back to an empty string when the column is absent, and the cast expects the joined
            // value to be text.
            row.DataRow.Add("SenderSuburb", new ExportValueDto(mergeFormatSettings) { KeyName = "SenderSuburb", Value = (string)con.GetColumn("SenderSuburb", string.Empty) });
            row.DataRow.Add("SenderPostcode", new ExportValueDto(mergeFormatSettings) { KeyName = "SenderPostcode", Value = (string)con.GetColumn("SenderPostcode", string.Empty) });
            row.DataRow.Add("SenderState", new ExportValueDto(mergeFormatSettings) { KeyName = "SenderState", Value = (string)con.GetColumn("SenderState", string.Empty) });
            row.DataRow.Add("SenderReference", new ExportValueDto(mergeFormatSettings) { KeyName = "SenderReference", Value = con.SenderReference });
            // The headport title and time zone come from the sendingHeadport join, under the
            // aliases SendingHeadport and SendingHeadportTZ.
            row.DataRow.Add("SendingHeadport", new ExportValueDto(mergeFormatSettings) { KeyName = "SendingHeadport", Value = (string)con.GetColumn("SendingHeadport", string.Empty) });
            row.DataRow.Add("SendingHeadportTZ", new ExportValueDto(mergeFormatSettings) { KeyName = "SendingHeadportTZ", Value = (string)con.GetColumn("SendingHeadportTZ", string.Empty) });

            row.DataRow.Add("ReceiverName", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceiverName", Value = con.ReceiverName });

            temp = con.ReceiverAddress + ((con.ReceiverAddress2 == string.Empty) ? "" : " ") + con.ReceiverAddress2;
            row.DataRow.Add("ReceiverAddress", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceiverAddress", Value = temp });

            // Receiver suburb fields come from the receiverSuburb join, using the same
            // empty-string default as the sender fields.
            row.DataRow.Add("ReceiverSuburb", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceiverSuburb", Value = (string)con.GetColumn("ReceiverSuburb", string.Empty) });
            row.DataRow.Add("ReceiverPostcode", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceiverPostcode", Value = (string)con.GetColumn("ReceiverPostcode", string.Empty) });
            row.DataRow.Add("ReceiverState", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceiverState", Value = (string)con.GetColumn("ReceiverState", string.Empty) });
            row.DataRow.Add("ReceiverReference", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceiverReference", Value = con.ReceiverReference });
            // Receiving headport title and time zone come from the receivingHeadport join aliases.
            row.DataRow.Add("ReceivingHeadport", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceivingHeadport", Value = (string)con.GetColumn("ReceivingHeadport", string.Empty) });
            row.DataRow.Add("ReceivingHeadportTZ", new ExportValueDto(mergeFormatSettings) { KeyName = "ReceivingHeadportTZ", Value = (string)con.GetColumn("ReceivingHeadportTZ", string.Empty) });
            row.DataRow.Add("SpecialInstructions", new ExportValueDto(mergeFormatSettings) { KeyName = "SpecialInstructions", Value = con.SpecialInstructions });
            row.DataRow.Add("ConsignmentStatus", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentStatus", Value = con.ConsignmentStatus });


            temp = con.CustomerName;
            if (temp == "0") { temp = ""; } // workaround due to db constraints
            row.DataRow.Add("CustomerName", new ExportValueDto(mergeFormatSettings) { KeyName = "CustomerName", Value = temp });
            // CustomerClientName is the name of the joined customer client, which is separate from
            // the CustomerName property above.
            row.DataRow.Add("CustomerClientName", new ExportValueDto(mergeFormatSettings) { KeyName = "CustomerClientName", Value = (string)con.GetColumn("CustomerClientName", string.Empty) });

            // Quantities and weights print with group separators and no decimals under the current
            // culture. Null counts as 0, so 1234 prints as 1,234 in an English culture and a
            // missing value prints as 0.
            row.DataRow.Add("ConsignmentTotalQty", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalQty", Value = (con.ConsignmentTotalQty ?? 0).ToString("n0") });
            row.DataRow.Add("ConsignmentTotalWeight", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalWeight", Value = (con.ConsignmentTotalWeight ?? 0).ToString("n0") });

            row.DataRow.Add("PickupSpecialInstructions", new ExportValueDto(mergeFormatSettings) { KeyName = "PickupSpecialInstructions", Value = con.PickupSpecialInstructions });
            row.DataRow.Add("ConsignmentDangerousGoodsNote", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentDangerousGoodsNote", Value = con.ConsignmentDangerousGoodsNote });
            // The override weight follows the same rule, so a missing override prints as 0 rather
            // than as an empty field.
            row.DataRow.Add("ConsignmentTotalWeightOverride", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalWeightOverride", Value = (con.ConsignmentTotalWeightOverride ?? 0).ToString("n0") });
            // Nullable timestamps use the null-conditional call; a null value skips formatting and
            // falls back to an empty string.
            row.DataRow.Add("ConsignExpectedFirstScanDate", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignExpectedFirstScanDate", Value = con.ConsignExpectedFirstScanDate?.ToString_SimpleDateTime(timeCulture) ?? string.Empty });
            row.DataRow.Add("ConsignExpectedDeliveryDate", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignExpectedDeliveryDate", Value = con.ConsignExpectedDeliveryDate?.ToString_SimpleDateTime(timeCulture) ?? string.Empty });
            row.DataRow.Add("ConsignmentBookingDateTime", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentBookingDateTime", Value = con.ConsignmentBookingDateTime?.ToString_SimpleDateTime(timeCulture) ?? string.Empty });
            row.DataRow.Add("ConsignmentPickupBookingTime", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentPickupBookingTime", Value = con.ConsignmentPickupBookingTime?.ToString_SimpleDateTime(timeCulture) ?? string.Empty });
            row.DataRow.Add("ConsignmentBookingReference", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentBookingReference", Value = con.ConsignmentBookingReference });
            row.DataRow.Add("ConsignmentPickupBookingReference", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentPickupBookingReference", Value = con.ConsignmentPickupBookingReference });
            row.DataRow.Add("ConsignmentOtherReferences", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentOtherReferences", Value = con.ConsignmentOtherReferences });
            row.DataRow.Add("ConsignmentSenderContact", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentSenderContact", Value = con.ConsignmentSenderContact });
            row.DataRow.Add("ConsignmentSenderPhone", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentSenderPhone", Value = con.ConsignmentSenderPhone });
            row.DataRow.Add("ConsignmentReceiverContact", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentReceiverContact", Value = con.ConsignmentReceiverContact });
            row.DataRow.Add("ConsignmentReceiverPhone", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentReceiverPhone", Value = con.ConsignmentReceiverPhone });
            row.DataRow.Add("ConsignmentDescDisplaySummary", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentDescDisplaySummary", Value = con.ConsignmentDescDisplaySummary });
            // The original totals are formatted like the current ones: whole numbers for quantity
            // and weight, and 0 when null.
            row.DataRow.Add("ConsignmentTotalQtyOrginal", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalQtyOrginal", Value = (con.ConsignmentTotalQtyOrginal ?? 0).ToString("n0") });
            row.DataRow.Add("ConsignmentTotalWeightOrginal", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalWeightOrginal", Value = (con.ConsignmentTotalWeightOrginal ?? 0).ToString("n0") });
            // Cubic volumes keep two decimals, so 1.5 prints as 1.50 and a null value as 0.00.
            row.DataRow.Add("ConsignmentTotalCubicOrginal", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalCubicOrginal", Value = (con.ConsignmentTotalCubicOrginal ?? 0M).ToString("n2") });
            row.DataRow.Add("ConsignmentTotalCubic", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTotalCubic", Value = (con.ConsignmentTotalCubic ?? 0M).ToString("n2") });

            // The assigned user ids come from the grouped device-assignment joins. A consignment
            // with no matching device row gets the default 0L, and 0 is what GetDisplayName then
            // receives.
            var userHelper1 = new UserHelper();
            string deliveryAssigned = userHelper1.GetDisplayName((long)con.GetColumn("DeliveryAssigned", 0L));
            string pickupAssigned = userHelper1.GetDisplayName((long)con.GetColumn("PickupAssigned", 0L));
            string deliveryAssignedDate = string.Empty;
            string pickupAssignedDate = string.Empty;
            // DateTime.MinValue is the default when no assignment date was joined. It is treated
            // as no date, so the field stays empty instead of showing the minimum date.
            DateTime tempDateTime = (DateTime)con.GetColumn("DeliveryAssignedDate", DateTime.MinValue);

            if (tempDateTime != DateTime.MinValue)
            {
                deliveryAssignedDate = tempDateTime.ToString_SimpleDateTime(timeCulture);
            }

            tempDateTime = (DateTime)con.GetColumn("PickupAssignedDate", DateTime.MinValue);
            if (tempDateTime != DateTime.MinValue)
            {
                pickupAssignedDate = tempDateTime.ToString_SimpleDateTime(timeCulture);
            }

            row.DataRow.Add("PickupAssigned", new ExportValueDto(mergeFormatSettings) { KeyName = "PickupAssigned", Value = pickupAssigned });
            row.DataRow.Add("PickupAssignedDate", new ExportValueDto(mergeFormatSettings) { KeyName = "PickupAssignedDate", Value = pickupAssignedDate });
            row.DataRow.Add("DeliveryAssigned", new ExportValueDto(mergeFormatSettings) { KeyName = "DeliveryAssigned", Value = deliveryAssigned });

            row.DataRow.Add("DeliveryAssignedDate", new ExportValueDto(mergeFormatSettings) { KeyName = "DeliveryAssignedDate", Value = deliveryAssignedDate });

            row.DataRow.Add("ImportRuleName", new ExportValueDto(mergeFormatSettings) { KeyName = "ImportRuleName", Value = (string)con.GetColumn("ImportRuleName", string.Empty) });

            // A null pickup-request flag counts as false, so the field reads Yes only when the
            // stored flag is true.
            row.DataRow.Add("IsPickupRequest", new ExportValueDto(mergeFormatSettings) { KeyName = "IsPickupRequest", Value = con.IsPickupRequest.GetValueOrDefault(false) ? "Yes" : "No" });
            row.DataRow.Add("ConsignmentPickupCompleteDate", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentPickupCompleteDate", Value = con.ConsignmentPickupCompleteDate?.ToString_SimpleDateTime(timeCulture) ?? "" });

            row.DataRow.Add("ConsignmentDeliveryFirstCompleteDate", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentDeliveryFirstCompleteDate", Value = con.ConsignmentDeliveryFirstCompleteDate?.ToString_SimpleDateTime(timeCulture) ?? "" });
            row.DataRow.Add("ConsignmentDeliveryFirstCompleteType", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentDeliveryFirstCompleteType", Value = con.ConsignmentDeliveryFirstCompleteType });
            row.DataRow.Add("ConsignmentFirstScansCompletedDate", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentFirstScansCompletedDate", Value = con.ConsignmentFirstScansCompletedDate?.ToString_SimpleDateTime(timeCulture) ?? "" });

            // The point-to-point flag uses the same rule: null or false gives No.
            row.DataRow.Add("ConsignmentIsPointToPoint", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentIsPointToPoint", Value = con.ConsignmentIsPointToPoint.GetValueOrDefault(false) ? "Yes" : "No" });

            // QuoteNumber comes from the quoteNumber join and is empty when the consignment has no
            // linked quote.
            row.DataRow.Add("QuoteNumber", new ExportValueDto(mergeFormatSettings) { KeyName = "QuoteNumber", Value = (string)con.GetColumn("QuoteNumber", string.Empty) });

            row.DataRow.Add("ConsignmentGeneralNote", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentGeneralNote", Value = con.ConsignmentGeneralNote });
            // Rating distance and time print with two decimals only when above zero. Null, zero
            // and negative values leave the field empty, so 3.456 gives 3.46 and 0 gives an empty
            // field.
            row.DataRow.Add("ConsignmentDistanceForRating", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentDistanceForRating", Value = (con.ConsignmentDistanceForRating.GetValueOrDefault(0M) > 0M) ? con.ConsignmentDistanceForRating.GetValueOrDefault(0M).ToString("n2") : string.Empty });
            row.DataRow.Add("ConsignmentTimeForRating", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentTimeForRating", Value = (con.ConsignmentTimeForRating.GetValueOrDefault(0M) > 0M) ? con.ConsignmentTimeForRating.GetValueOrDefault(0M).ToString("n2") : string.Empty });

            // The agent pickup and delivery rating values follow the same above-zero rule.
            row.DataRow.Add("ConsignmentAgentPickupDistanceForRating", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentAgentPickupDistanceForRating", Value = (con.ConsignmentAgentPickupDistanceForRating.GetValueOrDefault(0M) > 0M) ? con.ConsignmentAgentPickupDistanceForRating.GetValueOrDefault(0M).ToString("n2") : string.Empty });
            row.DataRow.Add("ConsignmentAgentPickupTimeForRating", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentAgentPickupTimeForRating", Value = (con.ConsignmentAgentPickupTimeForRating.GetValueOrDefault(0M) > 0M) ? con.ConsignmentAgentPickupTimeForRating.GetValueOrDefault(0M).ToString("n2") : string.Empty });
            row.DataRow.Add("ConsignmentAgentDeliveryDistanceForRating", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentAgentDeliveryDistanceForRating", Value = (con.ConsignmentAgentDeliveryDistanceForRating.GetValueOrDefault(0M) > 0M) ? con.ConsignmentAgentDeliveryDistanceForRating.GetValueOrDefault(0M).ToString("n2") : string.Empty });
            row.DataRow.Add("ConsignmentAgentDeliveryTimeForRating", new ExportValueDto(mergeFormatSettings) { KeyName = "ConsignmentAgentDeliveryTimeForRating", Value = (con.ConsignmentAgentDeliveryTimeForRating.GetValueOrDefault(0M) > 0M) ? con.ConsignmentAgentDeliveryTimeForRating.GetValueOrDefault(0M).ToString("n2") : string.Empty });

            return row;
        }

        /// <summary>
        /// Adds one ORDER BY to the main query from a field name and a direction. Fields that are
        /// aliases of joined columns are sorted on the joined query's real column, because the
        /// alias is not a consignment column. Any other name is sorted as given, qualified with the
        /// main alias when Consignment has such a column. In the joined-column branches, any
        /// direction other than Descending sorts ascending.
        /// </summary>
        private void InsertSort(ConsignmentQuery query, UserQuery q1, SuburbsQuery q2, SuburbsQuery q3, ZoneQuery q4, ZoneQuery q5, esOrderByDirection sortDir, string sortField, ClientQuery customerQuery)
        {

            // Null and blank field names are normalised to ConsignmentDate, so an unspecified sort
            // still orders by consignment date.
            sortField = (sortField == null) ? string.Empty : sortField.Trim();
            if (sortField == string.Empty) { sortField = "ConsignmentDate"; }

            // One branch covers all three receiver fields and picks the matching column of the
            // receiver suburb join. ReceiverPostcode sorts by postcode, ReceiverState by state,
            // and ReceiverSuburb falls through to suburb.
            if (sortField.IsEqual("ReceiverSuburb", "ReceiverPostcode", "ReceiverState"))
            {
                esQueryItem receiverCol = sortField.IsEqual("ReceiverPostcode") ? q3.Postcode : (sortField.IsEqual("ReceiverState") ? q3.State : q3.Suburb);
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(receiverCol.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(receiverCol.As(sortField).Ascending);
                }
            }
            else if (sortField.IsEqual("SenderSuburb", "SenderPostcode", "SenderState"))
            {
                // The sender branch mirrors the receiver branch against the sender suburb join.
                esQueryItem senderCol = sortField.IsEqual("SenderPostcode") ? q2.Postcode : (sortField.IsEqual("SenderState") ? q2.State : q2.Suburb);
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(senderCol.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(senderCol.As(sortField).Ascending);
                }
            }
            else if (sortField.IsEqual("CreatedBy"))
            {
                // CreatedBy sorts by the creator's first name and then by last name, both in the
                // chosen direction.
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(q1.UserFirstName.As(sortField).Descending, q1.UserLastName.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(q1.UserFirstName.As(sortField).Ascending, q1.UserLastName.As(sortField).Ascending);
                }
            }
            else if (sortField.IsEqual("SendingHeadport", "SendingHeadportTZ"))
            {
                // SendingHeadport and SendingHeadportTZ both sort by the sending headport's zone
                // title.
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(q4.ZoneTitle.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(q4.ZoneTitle.As(sortField).Ascending);
                }
            }
            else if (sortField.IsEqual("ReceivingHeadport", "ReceivingHeadportTZ"))
            {
                // ReceivingHeadport and ReceivingHeadportTZ both sort by the receiving headport's
                // zone title.
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(q5.ZoneTitle.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(q5.ZoneTitle.As(sortField).Ascending);
                }
            }
            else if (sortField.IsEqual("CustomerClientName"))
            {
                // CustomerClientName sorts by the client name from the customer join.
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(customerQuery.ClientName.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(customerQuery.ClientName.As(sortField).Ascending);
                }
            }
            else
            {
                // A fresh Consignment is used only to ask whether the field is a column of the
                // consignment table; a non-empty column type means it is.
                Consignment colTemp = new Consignment();
                if (colTemp.GetColumnType(sortField) != "")
                {
                    // Such a field is rewritten as raw SQL qualified with the main alias, so
                    // ConsignmentNumber becomes <q1.[ConsignmentNumber]>. A name shared with a
                    // joined table, such as IdClient, which the customer join also carries, then
                    // cannot make the ORDER BY ambiguous.
                    sortField = @"<q1." + "[" + sortField + "]" + @">";
                }

                // Names that are not consignment columns, such as the PickupAssigned alias from
                // the manual join, are passed through unchanged and sorted by that name.
                query.OrderBy(sortField, sortDir);
            }

        }

        /// <summary>
        /// Adds every left join, together with the aliased columns that CreateMergeRow reads back.
        /// Because all of them are left joins, a consignment with no creator, suburb, headport,
        /// customer, device assignment, import rule or quote still appears, with those columns
        /// null. The aliases given in the Select calls are the keys later used with GetColumn, and
        /// several are the field names InsertSort recognises.
        /// </summary>
        private void InsertQueryJoins(ConsignmentQuery query, UserQuery q1, SuburbsQuery q2, SuburbsQuery q3, ZoneQuery q4, ZoneQuery q5, ConsignmentQuery subQuery1, ClientQuery customerQuery)
        {
            #region  Client
            // The customer client's name is exposed as CustomerClientName; the join matches the
            // consignment's customer client id against the client id.
            query.Select(customerQuery.ClientName.As("CustomerClientName"));
            query.LeftJoin(customerQuery).On(query.ConsignCustomerIdClient == customerQuery.IdClient);
            #endregion


            #region User Query
            // The creator's name columns are selected under their own column names, without
            // aliases.
            query.Select(q1.UserFirstName, q1.UserLastName, q1.UserShortName);
            query.LeftJoin(q1).On(query.ConsignmentCreatedIdUser == q1.IdUser);
            #endregion

            #region Suburb Query

            // SuburbsQuery is joined twice under different aliases, once for the sender and once
            // for the receiver suburb. Each join therefore needs its own As names to keep its
            // columns apart.
            query.Select(
                q2.Suburb.As("SenderSuburb"),
                q2.Postcode.As("SenderPostcode"),
                q2.State.As("SenderState")
                );
            query.LeftJoin(q2).On(query.SenderIdSuburb == q2.IdSuburb);

            query.Select(
                q3.Suburb.As("ReceiverSuburb"),
                q3.Postcode.As("ReceiverPostcode"),
                q3.State.As("ReceiverState")
                );
            query.LeftJoin(q3).On(query.ReceiverIdSuburb == q3.IdSuburb);

            // The from and to headports are two joins on zones. Their title and time-zone columns
            // get distinct aliases for the same reason.
            query.Select(
                q4.ZoneTitle.As("SendingHeadport"),
                q4.ZoneTimeZone.As("SendingHeadportTZ")
                );
            query.LeftJoin(q4).On(query.HeadportFromIdZone == q4.IdZone);

            query.Select(
               q5.ZoneTitle.As("ReceivingHeadport"),
               q5.ZoneTimeZone.As("ReceivingHeadportTZ")
               );
            query.LeftJoin(q5).On(query.HeadportToIdZone == q5.IdZone);


            // These two assignment columns come from a hand-written derived table rather than a
            // typed query, so they are selected by name only.
            query.Select("PickupAssigned", "PickupAssignedDate");
            // The derived table reduces each consignment's device rows to one row. It keeps
            // non-cancelled rows with the pickup-request flag set, grouped by IdConsignment, and
            // takes the latest DateCreated and the highest IdUser, each with its own MAX. One row
            // per consignment keeps the left join from repeating consignment rows. The ON clause
            // names the main alias q1 directly.
            string pickupSql = @"LEFT JOIN (SELECT [IdConsignment], MAX([DateCreated]) AS PickupAssignedDate, MAX([IdUser]) as PickupAssigned FROM [ConsignmentOnDevice] where [ConsignmentOnDevicePickupReq]  = 1  and [Status] <> " + DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Cancelled.ToInt().ToString() + " GROUP BY [IdConsignment]) AS pickupConsignmentOnDevice ON q1.[IdConsignment] = pickupConsignmentOnDevice.[IdConsignment]";
            query.ManualJoin(pickupSql);

            query.Select("DeliveryAssigned", "DeliveryAssignedDate");
            // The delivery variant takes every non-cancelled row whose pickup flag is null or 0,
            // which is the complement of the pickup rows. It uses the same grouping and MAX
            // columns.
            string consignmentSql = @"LEFT JOIN (SELECT [IdConsignment], MAX([DateCreated]) AS DeliveryAssignedDate, MAX([IdUser]) as DeliveryAssigned FROM [ConsignmentOnDevice] where ([ConsignmentOnDevicePickupReq] IS NULL or [ConsignmentOnDevicePickupReq]  = 0) and [Status] <> " + DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Cancelled.ToInt().ToString() + " GROUP BY [IdConsignment]) AS deliveryConsignmentOnDevice ON q1.[IdConsignment] = deliveryConsignmentOnDevice.[IdConsignment]";
            query.ManualJoin(consignmentSql);

            // The import rule and quote queries are created locally. InsertSort has no branch for
            // ImportRuleName or QuoteNumber, so sorting on those names goes through its general
            // branch.
            ImportRuleQuery qryImportRule = new ImportRuleQuery("importRule");
            query.Select(qryImportRule.ImportRuleName.As("ImportRuleName"));
            query.LeftJoin(qryImportRule).On(query.ConsignmentIdImportRule == qryImportRule.IdImportRule);

            QuoteQuery qryQuoteNumber = new QuoteQuery("quoteNumber");
            query.Select(qryQuoteNumber.QuoteNumber.As("QuoteNumber"));
            query.LeftJoin(qryQuoteNumber).On(query.IdQuote == qryQuoteNumber.IdQuote);

            #endregion

        }


        #region --- generate query

        /// <summary>
        /// Returns the raw SQL condition that selects consignments for the report type between from
        /// and to, or an empty string for a type with no case. Bounds are written as literals in dd
        /// MMM yyyy HH:mm:ss form using the current culture. When pdfDisplayVersion is true, some
        /// cases convert the bounds from UTC into timeZone and print dates only. Several other
        /// cases convert whenever a time zone is given, for both the query form and the display
        /// form.
        /// </summary>
        private string GetReportDateSqlStr(ReportGroupConsignmentReports reportTag, DateTime from, DateTime to, bool pdfDisplayVersion, long idClient, TimeZoneInfo timeZone)
        {
            string result = string.Empty;
            switch (reportTag)
            {
                // Bookings match when the booking time, the pickup booking time or the redelivery
                // date falls in the range, with both ends included.
                case ReportGroupConsignmentReports.ConsignmentBookings:                    
                    // Conversion happens only for the display form, so the query form compares the
                    // bounds as they were passed in.
                    if (timeZone != null && pdfDisplayVersion)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    if (pdfDisplayVersion)
                    {
                        // Display form: the three range tests printed with dates only.
                        result += string.Format(@"(q1.{0} >= '{1}' and {0} <= '{2}') or ({3} >= '{1}' and {3} <= '{2}') or ({4} >= '{1}' and {4} <= '{2}')",
                                                                                     "ConsignmentBookingDateTime", pdfDisplayVersion ? from.ToString("dd MMM yyyy") : from.ToString("dd MMM yyyy HH:mm:ss"), pdfDisplayVersion ? to.ToString("dd MMM yyyy") : to.ToString("dd MMM yyyy HH:mm:ss"), "ConsignmentPickupBookingTime", "ConsignmentRedeliveryDate");
                    }
                    else
                    {
                        // The query form adds a lower bound on ConsignmentDate two months before
                        // from. A booking on a consignment dated earlier than that bound is
                        // therefore not matched, even when its booking time is in range.
                        result += string.Format(@"q1.ConsignmentDate > '{5}' and ((q1.{0} >= '{1}' and {0} <= '{2}') or ({3} >= '{1}' and {3} <= '{2}') or ({4} >= '{1}' and {4} <= '{2}'))",
                                                                                     "ConsignmentBookingDateTime", pdfDisplayVersion ? from.ToString("dd MMM yyyy") : from.ToString("dd MMM yyyy HH:mm:ss"), pdfDisplayVersion ? to.ToString("dd MMM yyyy") : to.ToString("dd MMM yyyy HH:mm:ss"), "ConsignmentPickupBookingTime", "ConsignmentRedeliveryDate", from.AddMonths(-2).ToString("dd MMM yyyy"));
                    }
                    break;
                case ReportGroupConsignmentReports.ConsignmentDelivered:
                    if (timeZone != null && pdfDisplayVersion)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Delivered: the consignment has a proof-of-delivery record dated within the
                    // range.
                    result += string.Format(@"(q1.{0} in (Select {0} from ConsignmentPod with (NOLOCK) where {1} >= '{2}' and {1} <= '{3}'))",
                                                             "IdConsignment", "ConsignmentPodDate", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;
                case ReportGroupConsignmentReports.ConsignmentScanInDepotNotDeliveredScanDate:

                    if (timeZone != null && pdfDisplayVersion)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // This clause names receivingHeadport, the alias of the receiving headport
                    // join, so it only resolves after InsertQueryJoins has run. It keeps depot-in
                    // scans in range, made at the consignment's receiving headport, for
                    // consignments not yet completed, cancelled or delivered.
                    result += string.Format(@"q1.IdConsignment in (Select IdConsignment from ScanEvent with (NOLOCK) where ScanEvent.ScanDate >= '{0}' and ScanEvent.ScanDate <= '{1}' and ScanEvent.IdClient = {3} and ScanEvent.ScanType = '{2}' and ScanEvent.IdConsignment is not null and (ScanEvent.ScanLocation = receivingHeadport.[ZoneTitle]) and ConsignmentStatus not in ('Completed', 'Cancelled', 'Delivered'))", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName(), idClient);
                    break;
                case ReportGroupConsignmentReports.ConsignmentScanInDepotNotDeliveredConDate:

                    // This case converts the bounds whenever a time zone is given, so the query
                    // form also compares local times.
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // The first alternative keeps consignments with no receiving headport that
                    // have any depot-in scan at all.
                    string subStatement1 = string.Format(@"q1.HeadportToIdZone is null and q1.IdConsignment in (Select IdConsignment from ScanEvent where ScanType = '{2}')", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName());
                    // The second alternative keeps consignments that have a receiving headport and
                    // a depot-in scan whose location equals that headport's zone title.
                    string subStatement2 = string.Format(@"q1.HeadportToIdZone is not null and q1.IdConsignment in (Select Con_1.IdConsignment From ScanEvent with (NOLOCK) INNER JOIN Zone as Zone_1 on ScanEvent.ScanLocation = Zone_1.ZoneTitle INNER JOIN Consignment as Con_1 INNER JOIN Zone on Con_1.HeadportToIdZone = Zone.IdZone on ScanEvent.IdConsignment = Con_1.IdConsignment and Zone_1.ZoneTitle = Zone.ZoneTitle where ScanEvent.ScanType = '{2}')", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName());

                    // Either alternative qualifies. The consignment must also still be open and
                    // have its consignment date in the range.
                    result += string.Format(@"((({0}) or ({1})) and ConsignmentStatus not in ('Completed', 'Cancelled', 'Delivered') and ConsignmentDate >= '{2}' and ConsignmentDate <= '{3}')", subStatement1, subStatement2, from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;
                case ReportGroupConsignmentReports.ConsignmentNotDeliveredWithNoScans:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Not delivered with no scans: consignments dated in range that are still open
                    // and have no scan event for this client.
                    result += string.Format(@"(q1.{0} in (Select {0} from Consignment as con with (NOLOCK) where con.{1} >= '{2}' and con.{1} <= '{3}' and  con.ConsignmentStatus not in ('Completed', 'Cancelled', 'Delivered') and not exists (select 1 from ScanEvent as s where s.IdConsignment = con.IdConsignment and s.IdClient = {4})))",
                                                            "IdConsignment", "ConsignmentDate", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), idClient);
                    break;
                case ReportGroupConsignmentReports.ConsignmentDeliveredWithNoScans:
                    if (timeZone != null && pdfDisplayVersion)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Display form: proof-of-delivery records in range that are not pickup
                    // related, on this client's consignments dated after one month before from.
                    // Consignments with an on-delivery scan from from up to to are removed with
                    // EXCEPT.
                    if (pdfDisplayVersion)
                    {
                        result += string.Format(@"(q1.{0} in (Select {0} as h from ConsignmentPod as conpod with (NOLOCK) where conpod.IdConsignment in (select idconsignment from consignment as conx with (NOLOCK) where conx.idclient = {6} and conx.ConsignmentDate > '{7}')  and conpod.{1} >= '{2}' and conpod.{1} <= '{3}' and (conpod.ConsignmentPodPickupRelated is null or conpod.ConsignmentPodPickupRelated = 0) except (select IdConsignment as h from ScanEvent as s with (NOLOCK) where s.IdClient = {6} and s.ScanDate >= '{5}' and s.ScanDate < '{3}' and s.ScanType = '{4}')))",
                                                                "IdConsignment", "ConsignmentPodDate", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.OnDelivery.ToDisplayName(), from.ToString("dd MMM yyyy HH:mm:ss"), idClient, from.AddMonths(-1).ToString("dd MMM yyyy"));
                    }
                    else
                    {
                        // Query form: GenerateReport1 computes the same set difference in code and
                        // stores the ids in TempTable. The clause then selects the stored ids by
                        // the returned group id and this client.
                        long tempTableGroupId = GenerateReport1(DortaNix.Common.Enumerator.ScanTypes.OnDelivery, from, to, idClient);

                        result += string.Format(@"(q1.{0} in (Select TempTableFkId From TempTable as tt where tt.TempTableIdUser = {2} and tt.TempTableGroup = {1}))",
                                                             "IdConsignment", tempTableGroupId, idClient);
                    }

                    break;
                case ReportGroupConsignmentReports.ConsignmentDeliveredWithNoAtLocationScans:
                    if (timeZone != null && pdfDisplayVersion)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    if (pdfDisplayVersion)
                    {
                        result += string.Format(@"(q1.{0} in (Select {0} as h from ConsignmentPod as conpod with (NOLOCK) where conpod.IdConsignment in (select idconsignment from consignment as conx with (NOLOCK) where conx.idclient = {6} and conx.ConsignmentDate > '{7}')  and conpod.{1} >= '{2}' and conpod.{1} <= '{3}' and (conpod.ConsignmentPodPickupRelated is null or conpod.ConsignmentPodPickupRelated = 0) except (select IdConsignment as h from ScanEvent as s with (NOLOCK) where s.IdClient = {6} and s.ScanDate >= '{5}' and s.ScanDate < '{3}' and s.ScanType = '{4}')))",
                                                                "IdConsignment", "ConsignmentPodDate", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.AtLocation.ToDisplayName(), from.ToString("dd MMM yyyy HH:mm:ss"), idClient, from.AddMonths(-1).ToString("dd MMM yyyy"));
                    }
                    else
                    {
                        // Same two forms as the case above, except that the scans which remove a
                        // consignment are at-location scans.
                        long tempTableGroupId = GenerateReport1(DortaNix.Common.Enumerator.ScanTypes.AtLocation, from, to, idClient);

                        result += string.Format(@"(q1.{0} in (Select TempTableFkId From TempTable as tt where tt.TempTableIdUser = {2} and tt.TempTableGroup = {1}))",
                                                             "IdConsignment", tempTableGroupId, idClient);
                    }

                    break;
                case ReportGroupConsignmentReports.ConsignmentPickupsOutstanding:

                    // Outstanding pickups ignore from and to. They are pickup requests neither
                    // cancelled nor completed whose pickup booking time is missing or earlier than
                    // the current UTC time. The status names come from the enum's ToString, so
                    // they must match the stored text.
                    result += string.Format(@"(q1.{0} in (Select {0} from Consignment as con where con.IsPickupRequest = 1 and  con.ConsignmentStatus <> '{2}' and con.ConsignmentStatus <> '{3}' and (con.ConsignmentPickupBookingTime is NULL or con.ConsignmentPickupBookingTime < '{1}')))",
                                                            "IdConsignment", DateTime.UtcNow.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString(), DortaNix.Common.Enumerator.ConsignmentStatus.Completed.ToString());
                    break;

                case ReportGroupConsignmentReports.ConsignmentDeliveredLate:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Late means first completion after the expected delivery date. A null on
                    // either side makes the comparison unknown, so such consignments appear in
                    // neither the late report nor the on-time report.
                    result += string.Format(@"(q1.IdConsignment in (Select IdConsignment from Consignment as con with (NOLOCK) where con.ConsignmentDate >= '{0}' and con.ConsignmentDate <= '{1}' and  con.ConsignmentStatus in ('Completed', 'Delivered') and con.ConsignmentDeliveryFirstCompleteDate > con.ConsignExpectedDeliveryDate))",
                                                             from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;
                case ReportGroupConsignmentReports.ConsignmentDeliveredOntime:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // On time uses <=, so a completion exactly at the expected time counts as on
                    // time.
                    result += string.Format(@"(q1.IdConsignment in (Select IdConsignment from Consignment as con with (NOLOCK) where con.ConsignmentDate >= '{0}' and con.ConsignmentDate <= '{1}' and  con.ConsignmentStatus in ('Completed', 'Delivered') and con.ConsignmentDeliveryFirstCompleteDate <= con.ConsignExpectedDeliveryDate))",
                                                             from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;

                case ReportGroupConsignmentReports.ConsignmentScannedLate:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Scan timeliness compares the first completed scans date with the expected
                    // first scan date and excludes cancelled and cancelled-withdrawn consignments;
                    // nulls fall out as in the delivery cases.
                    result += string.Format(@"(q1.IdConsignment in (Select IdConsignment from Consignment as con with (NOLOCK) where con.ConsignmentDate >= '{0}' and con.ConsignmentDate <= '{1}' and  con.ConsignmentStatus not in ('Cancelled', 'CancelledWithdrawn') and con.ConsignmentFirstScansCompletedDate > con.ConsignExpectedFirstScanDate))",
                                                             from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;
                case ReportGroupConsignmentReports.ConsignmentScannedOntime:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    result += string.Format(@"(q1.IdConsignment in (Select IdConsignment from Consignment as con with (NOLOCK) where con.ConsignmentDate >= '{0}' and con.ConsignmentDate <= '{1}' and  con.ConsignmentStatus not in ('Cancelled', 'CancelledWithdrawn') and con.ConsignmentFirstScansCompletedDate <= con.ConsignExpectedFirstScanDate))",
                                                             from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;
                case ReportGroupConsignmentReports.ConsignmentMobileCheckWeightCube:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Mobile check: consignments with a comment tagged MobileReWeight dated in
                    // range.
                    result += string.Format(@"(q1.IdConsignment in (Select IdConsignment from ConsignmentComment as con with (NOLOCK) where con.ConsignmentCommentDate >= '{0}' and con.ConsignmentCommentDate <= '{1}' and  con.ConsignmentCommentTag = 'MobileReWeight'))",
                                                             from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));
                    break;
                case ReportGroupConsignmentReports.ConsignmentBookingsAdjustedToday:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Adjusted bookings are consignments created in range with a booking time or
                    // pickup booking time set. Also included are consignments with a
                    // change-history entry in range on either of those two Consignment fields. The
                    // display form prints dates only.
                    result += string.Format(@"(q1.IdConsignment in (Select IdConsignment From Consignment as C1 with (NOLOCK) where C1.ConsignmentCreatedDate >= '{1}' and C1.ConsignmentCreatedDate <= '{2}' and (C1.{0} is not Null or C1.{3} is not Null)) or q1.IdConsignment in (select DataChangeHistoryPK From DataChange where DataChangeHistoryCreatedDateTime >= '{1}' and DataChangeHistoryCreatedDateTime <= '{2}' and IdDataChangeFields in (select IdDataChangeFields from DataChangeFields where DataChangeHistoryTable = 'Consignment' and (DataChangeHistoryFieldName = '{0}' or DataChangeHistoryFieldName = '{3}'))))",
                                                                 "ConsignmentBookingDateTime", pdfDisplayVersion ? from.ToString("dd MMM yyyy") : from.ToString("dd MMM yyyy HH:mm:ss"), pdfDisplayVersion ? to.ToString("dd MMM yyyy") : to.ToString("dd MMM yyyy HH:mm:ss"), "ConsignmentPickupBookingTime");
                    break;
                case ReportGroupConsignmentReports.ConsignmentScanOnDeliveryNotDeliveredScanDate:

                    // As with the scan-date depot case, conversion here applies only to the
                    // display form.
                    if (timeZone != null && pdfDisplayVersion)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    result += string.Format(@"q1.IdConsignment in (Select IdConsignment from ScanEvent with (NOLOCK) where ScanEvent.ScanDate >= '{0}' and ScanEvent.ScanDate <= '{1}' and ScanEvent.IdClient = {3} and ScanEvent.ScanType = '{2}' and ScanEvent.IdConsignment is not null and ConsignmentStatus not in ('Completed', 'Cancelled', 'Delivered'))", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.OnDelivery.ToDisplayName(), idClient);
                    break;
                case ReportGroupConsignmentReports.ConsignmentScanOnDeliveryNotDeliveredConDate:

                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }

                    // Any on-delivery scan qualifies, whatever its date; the range is applied to
                    // ConsignmentDate instead.
                    string subStatement = string.Format(@"q1.IdConsignment in (Select ScanEvent.IdConsignment From ScanEvent with (NOLOCK) where ScanEvent.ScanType = '{2}' and ScanEvent.IdConsignment is not null)", from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"), DortaNix.Common.Enumerator.ScanTypes.OnDelivery.ToDisplayName());
                    result += string.Format(@"(({0}) and q1.ConsignmentStatus not in ('Completed', 'Cancelled', 'Delivered') and q1.ConsignmentDate >= '{1}' and q1.ConsignmentDate <= '{2}')", subStatement, from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));

                    break;
                case ReportGroupConsignmentReports.ConsignmentCancelledWithScans:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }
                    // The scan window is widened to one day before from and ten days after to,
                    // while the consignment date must lie between from and to. A one-week range
                    // thus accepts scans from the day before it until ten days past its end.
                    result += string.Format(@"q1.IdConsignment in (Select IdConsignment from ScanEvent with (NOLOCK) where ScanEvent.ScanDate >= '{0}' and ScanEvent.ScanDate <= '{1}' and ScanEvent.IdClient = {2} and ScanEvent.IdConsignment is not null) and q1.ConsignmentStatus = 'Cancelled'and q1.ConsignmentDate >= '{3}' and q1.ConsignmentDate <= '{4}'", from.AddDays(-1).ToString("dd MMM yyyy HH:mm:ss"), to.AddDays(10).ToString("dd MMM yyyy HH:mm:ss"), idClient, from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));

                    break;
                case ReportGroupConsignmentReports.ConsignmentCommentsAddedByAgent:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }
                    // Comments tagged Agent dated in range; the next case does the same for
                    // comments tagged Customer.
                    result += string.Format(@"q1.IdConsignment in (Select IdConsignment from ConsignmentComment with (NOLOCK) where ConsignmentComment.ConsignmentCommentDate >= '{1}' and ConsignmentComment.ConsignmentCommentDate <= '{2}' and ConsignmentComment.ConsignmentCommentTag = 'Agent' and ConsignmentComment.IdConsignment is not null)", idClient, from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));

                    break;
                case ReportGroupConsignmentReports.ConsignmentCommentsAddedByCustomer:
                    if (timeZone != null)
                    {
                        from = from.ConvertTimeFromUtc(timeZone);
                        to = to.ConvertTimeFromUtc(timeZone);
                    }
                    result += string.Format(@"q1.IdConsignment in (Select IdConsignment from ConsignmentComment with (NOLOCK) where ConsignmentComment.ConsignmentCommentDate >= '{1}' and ConsignmentComment.ConsignmentCommentDate <= '{2}' and ConsignmentComment.ConsignmentCommentTag = 'Customer' and ConsignmentComment.IdConsignment is not null)", idClient, from.ToString("dd MMM yyyy HH:mm:ss"), to.ToString("dd MMM yyyy HH:mm:ss"));

                    break;
            }

            return result;
        }
        /// <summary>
        /// Finds this client's consignments that have a proof of delivery in range which is not
        /// pickup related but have no scan of scanType in range. It writes their ids to TempTable
        /// under a new group id and returns that id for the SQL clause. This method inserts the
        /// rows and does not remove them.
        /// </summary>
        private long GenerateReport1(DortaNix.Common.Enumerator.ScanTypes scanType, DateTime from, DateTime to, long idClient)
        {
            #region  ----generate temp table.

            TempTableWorkDto tempTableWorkDto = new TempTableWorkDto();


            ConsignmentPodQuery podQuery = new ConsignmentPodQuery();
            // A proof of delivery counts when its pickup-related flag is null or false; both date
            // bounds are inclusive.
            podQuery.Where(podQuery.IdClient == idClient,
                             podQuery.ConsignmentPodDate >= from,
                             podQuery.ConsignmentPodDate <= to,
                             podQuery.Or(podQuery.ConsignmentPodPickupRelated.IsNull(), podQuery.ConsignmentPodPickupRelated == false)
                             ); ;

            podQuery.Select(podQuery.IdConsignment);

            // Only scans that carry a consignment id are loaded, so scans without one cannot
            // remove anything from the result.
            ScanEventQuery qrySeSrcConnotes = new ScanEventQuery();
            qrySeSrcConnotes.Where(qrySeSrcConnotes.IdClient == idClient,
                                                                    qrySeSrcConnotes.ScanDate >= from,
                                                                    qrySeSrcConnotes.ScanDate <= to,
                                                                    qrySeSrcConnotes.ScanType == scanType.ToDisplayName(),
                                                                    qrySeSrcConnotes.IdConsignment.IsNotNull());
            qrySeSrcConnotes.Select(qrySeSrcConnotes.IdConsignment);


            ConsignmentPodCollection podColl = new ConsignmentPodCollection();
            ScanEventCollection scanEventColl = new ScanEventCollection();

            podColl.Load(podQuery);
            scanEventColl.Load(qrySeSrcConnotes);

            List<long> result = new List<long>();

            // Each consignment is listed once even when it has several proofs of delivery, and a
            // null id is stored as 0.
            foreach (ConsignmentPod conConsignPod in podColl)
            {
                if (!result.Contains(conConsignPod.IdConsignment.GetValueOrDefault(0)))
                {
                    result.Add(conConsignPod.IdConsignment.GetValueOrDefault(0));
                }
            }

            foreach (ScanEvent conScanEvent in scanEventColl)
            {
                // Since each id appears only once, removing it by value takes it out entirely.
                // Proofs for 10, 11 and 12 with a scan for 11 leave 10 and 12.
                if (result.Contains(conScanEvent.IdConsignment.GetValueOrDefault(0)))
                {
                    result.Remove(conScanEvent.IdConsignment.GetValueOrDefault(0));
                }
            }


            TempTableCollection conTempTables = new TempTableCollection();

            // The group id is the current UTC tick count, shared by every row of this call, while
            // TempTableIdUser holds the client id; the clause filters on both.
            long sessionID = DateTime.UtcNow.Ticks;

            foreach (long idConsignment in result)
            {
                TempTable tempTable = conTempTables.AddNew();
                tempTable.TempTableGroup = sessionID;
                tempTable.TempTableFkId = idConsignment;
                tempTable.TempTableIdUser = idClient;
                tempTable.TempTableCreatedDate = DateTime.UtcNow;
            }

            // All rows are saved in one call. With an empty list nothing is written, and the
            // clause then matches no consignment.
            conTempTables.Save();


            #endregion  ----generate temp table.

            return sessionID;
        }
        #endregion  ---- #region --- helper -----
    }
}
