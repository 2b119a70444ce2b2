/*
 * Implements IReportHelper for manifest reports. GenerateQuery turns a ManifestQueryGenerateDto
 * into a ManifestQuery filtered by client, optional customer and agent limits, and a date clause.
 * It also adds the client's saved query and the inline filter SQL, then joins the creating user,
 * counts the rows and applies sorting. Alongside the SQL it builds a readable filter string for
 * PDF display, with dates shifted into the caller's time zone. PopulateData later converts the
 * loaded ManifestCollection into export rows, one per manifest.
 */
using EntitySpaces.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.DataAssistance.Report;
using DortaNix.Common.DataAssistance.Report.Dto;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace DortaNix.Common.DataAssistance.Report
{
    public class ReportManifestHelper : IReportHelper
    {
        
        /// <summary>
        /// The collection must be a ManifestCollection or the cast throws; rows come out in the
        /// collection's order.
        /// </summary>
        public List<ExportKeyValuesRowDto> PopulateData(esEntityCollectionBase coll, TimeCultureDto timeCulture)
        {
            var resultCollection = new List<ExportKeyValuesRowDto>();

            foreach (var res in (ManifestCollection)coll)
            {
                var row = CreateMergeRow(res, timeCulture);
                    
                resultCollection.Add(row);
            }
            return resultCollection;
        }

        /// <summary>
        /// RowCount is taken before InsertSort runs, so the count query carries no ORDER BY and the
        /// sort applies only to the later load.
        /// </summary>
        public QueryGenerateResultDto GenerateQuery(QueryGenerateBaseDto dto)
        {
            var result = new QueryGenerateResultDto();

            var dtoManifest = (ManifestQueryGenerateDto)dto;

            var query = new ManifestQuery("q1");
            var subQuery1 = new ConsignmentQuery("subquery1");

            query.Where(query.IdClient == dtoManifest.IdClient);
            subQuery1.Where(subQuery1.IdClient == dtoManifest.IdClient);

            // Both limit lists must be non-null; an empty list means no restriction, and when both
            // are given the filters are ANDed.
            if (dtoManifest.LimitCustomerIdClient.Count > 0)
            {
                query.Where(query.CustomerIdClient.In(dtoManifest.LimitCustomerIdClient.ToArray()));
                subQuery1.Where(subQuery1.ConsignCustomerIdClient.In(dtoManifest.LimitCustomerIdClient.ToArray()));
            }

            if (dtoManifest.LimitAgentIdClient.Count > 0)
            {
                // Agent limits restrict customers to those returned by the agent map subquery for
                // this client.
                query.Where(query.CustomerIdClient.In(ConsignmentAgentMapHelper.GetConsignmentAgentMapQuery(dtoManifest.IdClient, dtoManifest.LimitAgentIdClient)));
                subQuery1.Where(subQuery1.ConsignCustomerIdClient.In(ConsignmentAgentMapHelper.GetConsignmentAgentMapQuery(dtoManifest.IdClient, dtoManifest.LimitAgentIdClient)));
            }

            // The SQL clause always uses the DTO dates as given, with time of day. The display
            // clause is rebuilt only when a time zone exists; otherwise it reuses the SQL text.
            var dateWhereClauseNoTimeZone = GetReportDateSqlStr(dtoManifest.ReportType, dtoManifest.DateRangeFrom, dtoManifest.DateRangeTo, false, dtoManifest.IdClient, dtoManifest.TimeZone).Trim();

            var dateWhereClauseAdjustedTimeZone = dateWhereClauseNoTimeZone;
            
            if (dto.TimeZone != null)
            {
                dateWhereClauseAdjustedTimeZone = GetReportDateSqlStr(dtoManifest.ReportType, dtoManifest.DateRangeFrom, dtoManifest.DateRangeTo, true, dtoManifest.IdClient, dtoManifest.TimeZone).Trim();
            }

            var savedQueryStr = ReportController.GetSavedQuery(dtoManifest.IdSearchQueries, dtoManifest.IdClient).Trim();

            // Each part is wrapped in parentheses before joining with " and ", so an OR inside the
            // date clause cannot escape. For example, "(A) or (B)" plus saved "X" gives "((A) or
            // (B)) and (X)".
            var thisClientBookingsWhere = dateWhereClauseNoTimeZone == string.Empty ? string.Empty : "(" + dateWhereClauseNoTimeZone + ")";
            if (savedQueryStr != string.Empty)
            {
                thisClientBookingsWhere = thisClientBookingsWhere + (thisClientBookingsWhere == string.Empty ? "(" : " and (") + savedQueryStr + ")";
            }

            if (dtoManifest.InlineFilterSql.Trim() != string.Empty)
            {
                thisClientBookingsWhere = thisClientBookingsWhere + (thisClientBookingsWhere == string.Empty ? "(" : " and (") + dtoManifest.InlineFilterSql.Trim() + ")";
            }

            var pdfDisplayQuery = dateWhereClauseAdjustedTimeZone;

            if (savedQueryStr != string.Empty)
            {
                // The display text joins the same parts without extra parentheses, since it is
                // only shown, not executed.
                pdfDisplayQuery = pdfDisplayQuery + (pdfDisplayQuery == string.Empty ? "" : " and ") + savedQueryStr;
            }
            if (dtoManifest.InlineFilterSql.Trim() != string.Empty)
            {
                pdfDisplayQuery = pdfDisplayQuery + (pdfDisplayQuery == string.Empty ? "" : " and ") + dtoManifest.InlineFilterSql.Trim();
            }

            result.PdfDisplayQuery = pdfDisplayQuery;

            if (thisClientBookingsWhere != string.Empty)
            {
                // EntitySpaces treats text wrapped in angle brackets as raw SQL appended to the
                // WHERE clause.
                query.Where("<" + thisClientBookingsWhere + ">");
                subQuery1.Where("<" + thisClientBookingsWhere + ">");
            }

            // The "createdBy" alias object is shared with InsertSort, so a CreatedBy sort refers
            // to the joined user columns.
            var createdByUser = new UserQuery("createdBy");
            InsertQueryJoins(query, createdByUser, subQuery1);


            result.Query = query;
            // GetRecordCount makes a database round trip here, with every filter and join already
            // applied.
            result.RowCount = query.GetRecordCount();

            // Unassigned leaves the query unsorted, even if a sort field was supplied.
            if (dtoManifest.SortDir != esOrderByDirection.Unassigned)
            {
                InsertSort(query, createdByUser, dtoManifest.SortDir, dtoManifest.SortField);
            }
            return result;
        }

        /// <summary>
        /// Produces a row keyed IdManifest, ManifestDate and ManifestNumber, with the date
        /// formatted through timeCulture.
        /// </summary>
        private ExportKeyValuesRowDto CreateMergeRow(Manifest manifest, TimeCultureDto timeCulture)
        {
            var dataFormatHelper = new MergeDataFormatHelperDto { TimeCulture = timeCulture };
            
            var row = new ExportKeyValuesRowDto();
            row.DataRow.Add("IdManifest", new ExportValueDto(dataFormatHelper) { KeyName = "IdManifest", Value = manifest.IdManifest });
            row.DataRow.Add("ManifestDate", new ExportValueDto(dataFormatHelper) { KeyName = "ManifestDate", Value = manifest.ManifestDate.ToString_SimpleDate(timeCulture) });
            row.DataRow.Add("ManifestNumber", new ExportValueDto(dataFormatHelper) { KeyName = "ManifestNumber", Value = manifest.ManifestNumber });
            

            var userHelper = new UserHelper();

            return row;
        }

        /// <summary>
        /// A null or blank field falls back to ManifestDate. "CreatedBy" sorts by the joined user's
        /// first name, then last name. Any other text is passed as a column name.
        /// </summary>
        private void InsertSort(esDynamicQuery query, UserQuery q1, esOrderByDirection sortDir, string sortField)
        {
            sortField = sortField == null ? string.Empty : sortField.Trim();

            if (sortField == string.Empty)
            {
                sortField = "ManifestDate";
            }

            if (sortField.IsEqual("CreatedBy"))
            {
                if (sortDir == esOrderByDirection.Descending)
                {
                    query.OrderBy(q1.UserFirstName.As(sortField).Descending, q1.UserLastName.As(sortField).Descending);
                }
                else
                {
                    query.OrderBy(q1.UserFirstName.As(sortField).Ascending, q1.UserLastName.As(sortField).Ascending);
                }
            }
            else
            {
                query.OrderBy(sortField, sortDir);
            }
        }


        /// <summary>
        /// The left join keeps manifests whose creator has no matching user, leaving the user
        /// columns null.
        /// </summary>
        private void InsertQueryJoins(ManifestQuery query, UserQuery q1, ConsignmentQuery subQuery1)
        {
            query.Select(
                query.IdManifest, query.ManifestDate, query.ManifestNumber,
                //User
                q1.UserFirstName, q1.UserLastName,q1.UserShortName
                );


            query.LeftJoin(q1)
                .On(query.ManifestCreatedIdUser.Equal(q1.IdUser));

        }




        /// <summary>
        /// Only ManifestMissingInDepotScans produces a clause, and every other report type gets no
        /// date filter. The display version converts from UTC when a time zone is given and prints
        /// dates only. The SQL version keeps the given values with time of day.
        /// </summary>
        private string GetReportDateSqlStr(ReportGroupManifestReports reportTag, DateTime from, DateTime to, bool pdfDisplayVersion, long idClient, TimeZoneInfo timeZone)
        {
            var result = string.Empty;

            if (reportTag == ReportGroupManifestReports.ManifestMissingInDepotScans)
            {
                if (timeZone != null & pdfDisplayVersion)
                {
                    from = from.ConvertTimeFromUtc(timeZone);
                    to = to.ConvertTimeFromUtc(timeZone);
                }
                // A row matches when either the booking date time or the pickup booking time falls
                // inside the range, inclusive at both ends.
                result = result + string.Format("(q1.{0} >= '{1}' and {0} <= '{2}') or ({3} >= '{1}' and {3} <= '{2}')", "ConsignmentBookingDateTime", pdfDisplayVersion ? from.ToString("dd MMM yyyy") : from.ToString("dd MMM yyyy HH:mm:ss"), pdfDisplayVersion ? to.ToString("dd MMM yyyy") : to.ToString("dd MMM yyyy HH:mm:ss"), "ConsignmentPickupBookingTime");
            }
            return result;
        }
    }
}
