/*
 * Static, stateless routing for report tags, where only tags beginning with the Consignment group
 * name are recognised. Help text, DTO deserialization, row model, report group and helper lookups,
 * and collection loading each return consignment-specific results for such tags and null, empty or
 * ReportGroups.Empty otherwise. The remaining methods serve the report helpers and exports.
 * GetSavedQuery supplies a client's stored filter text, which the helpers' GenerateQuery adds to
 * its WHERE clause. MergeJqGridColumn copies an export row into a display DTO. GenereateCsv turns
 * export rows into CSV text, with a header taken from the DTO's column attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance.Report.Dto;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance.Report
{
    public class ReportController
    {
        /// <summary>
        /// Builds a name-to-description map covering the ReportGroupConsignmentReports members; any
        /// other tag yields an empty dictionary. The prefix test is case-sensitive, so
        /// "ConsignmentAnything" matches but "consignment" does not, and a null tag throws on
        /// StartsWith.
        /// </summary>
        public static Dictionary<string, string> PopulateReportHelpInfo(string tag)
        {
            var result = new Dictionary<string, string>();

            if (tag.StartsWith(ReportGroups.Consignment.ToString()))
            {
                foreach (var e in Enum.GetValues(typeof (ReportGroupConsignmentReports)))
                {
                    // The value is turned into its name and parsed back, so the switch works on
                    // the typed enum while the name serves as the dictionary key.
                    var e1 = Enum.GetName(typeof (ReportGroupConsignmentReports), e);

                    var tagEnum = e1.ToEnum<ReportGroupConsignmentReports>();

                    // Members with no case here get no entry, so the map only lists reports that
                    // have a description.
                    switch (tagEnum)
                    {
                        case ReportGroupConsignmentReports.ConsignmentBookings:
                            result.Add(e1, "List of consignments that have either pickup or delivery booking dates within the selected date range");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentDelivered:
                            result.Add(e1, "List of consignments that have been delivered in the selected date range");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentScanInDepotNotDeliveredConDate:
                            result.Add(e1, "List of consignments containing 'In Depot' scans but not delivered, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentScanInDepotNotDeliveredScanDate:
                            result.Add(e1, "List of consignments containing 'In Depot' scans but not delivered, date range reflects scan date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentNotDeliveredWithNoScans:
                            result.Add(e1, "List of consignments that are not delivered and with no scans, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentDeliveredWithNoScans:
                            result.Add(e1, "List of consignments that have been delivered and with no 'On Delivery' scans, date range reflects delivery date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentPickupsOutstanding:
                            result.Add(e1, "List of consignment pickups that have not been completed, date range is not used - results reflect current situation");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentDeliveredLate:
                            result.Add(e1, "List of consignments delivered late or not complete, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentDeliveredOntime:
                            result.Add(e1, "List of consignments delivered on time and in full, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentScannedLate:
                            result.Add(e1, "List of consignments with any late or missing first scans, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentScannedOntime:
                            result.Add(e1, "List of consignments with all first scans ontime, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentMobileCheckWeightCube:
                            result.Add(e1, "List of consignments with mobile weight/cube check, date range reflects mobile event date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentBookingsAdjustedToday:
                            result.Add(e1, "List of consignments that have new or updated bookings, date range reflects booking edit date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentScanOnDeliveryNotDeliveredConDate:
                            result.Add(e1, "List of consignments containing 'On Delivery' scans but not delivered, date range reflects consignment date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentScanOnDeliveryNotDeliveredScanDate:
                            result.Add(e1, "List of consignments containing 'On Delivery' scans but not delivered, date range reflects scan date");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentCancelledWithScans:
                            result.Add(e1, "List of consignments that are cancelled that contain scans");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentCommentsAddedByCustomer:
                            result.Add(e1, "List of consignments with Customer added Notes");
                            break;
                        case ReportGroupConsignmentReports.ConsignmentCommentsAddedByAgent:
                            result.Add(e1, "List of consignments with Agent added Notes");
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Only consignment tags deserialize, into ConsignmentQueryGeneratedto; its ReportTag
        /// setter converts the tag text to ReportType. Other tags return null, so callers must
        /// check before use.
        /// </summary>
        public static QueryGenerateBaseDto DeserializeQueryGenerateBaseDto(string tag, string data)
        {

            if (tag.StartsWith(ReportGroups.Consignment.ToString()))
            {
                return data.Deserialize<ConsignmentQueryGeneratedto>();
            }
            return null;

        }

        /// <summary>
        /// Returns a new empty row model for consignment tags, and null for any other tag.
        /// </summary>
        public static object GetReportModelDataRow(string tag)
        {
            if (tag.StartsWith(ReportGroups.Consignment.ToString()))
            {
                return new ConsignmentRowDto();
            }
            return null;
            
        }

        /// <summary>
        /// The query must really be a ConsignmentQuery for this group, or the cast throws
        /// InvalidCastException. Groups other than Consignment return null without running
        /// anything.
        /// </summary>
        public static esEntityCollectionBase GetLoadedCollection(esDynamicQuery query, ReportGroups reportGroup)
        {
            if (reportGroup == ReportGroups.Consignment)
            {
                var coll = new ConsignmentCollection();
                var q = (ConsignmentQuery)query;
                // Turns off the EntitySpaces NOLOCK hint, so this load reads with normal locking.
                q.es.WithNoLock = false;
                coll.Load(q);
                return coll;
            }
            return null;
        }

        /// <summary>
        /// Empty is the fallback for every tag that does not start with the Consignment group name.
        /// </summary>
        public static ReportGroups GetReportGroupEnum(string tag)
        {
            if (tag.StartsWith(ReportGroups.Consignment.ToString()))
            {
                return ReportGroups.Consignment;
            }

            return ReportGroups.Empty;
        }

        /// <summary>
        /// Null for any group without a helper, so the result needs a null check before use.
        /// </summary>
        public static IReportHelper GetReportHelper(ReportGroups reportGroup)
        {
            if (reportGroup == ReportGroups.Consignment)
            {
                return new ReportConsignmentHelper();
            }
            return null;
        }

        /// <summary>
        /// Returns the stored filter only if the row exists and belongs to idClient. A row with no
        /// client also passes, because GetValueOrDefault(idClient) substitutes the caller's own id.
        /// For example, a row with IdClient null and a caller id of 7 compares 7 to 7 and is
        /// returned. A row with IdClient 5 and a caller id of 7 yields an empty string.
        /// </summary>
        public static string GetSavedQuery(long idSearchQueries, long idClient)
        {
            var q = new SavedQueries();
            if (q.LoadByPrimaryKey(idSearchQueries))
            {
                if(q.IdClient.GetValueOrDefault(idClient) == idClient)
                {
                    return q.SavedQuery.Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills each DTO property whose JqGridColumn attribute names a key present in DataRow,
        /// leaving all other properties unchanged. SetValue throws if the stored value cannot be
        /// assigned to the property's type.
        /// </summary>
        public static void MergeJqGridColumn(object dto, ExportKeyValuesRowDto data)
        {
            var props = dto.GetType().GetProperties();
            if (props != null)
            {
                foreach (var prop in props)
                {
                    var attribute = prop.GetCustomAttribute<JqGridColumnAttribute>();
                    if (attribute != null && data.DataRow.ContainsKey(attribute.DatabaseFieldName))
                    {
                        prop.SetValue(dto,data.DataRow[attribute.DatabaseFieldName].Value);
                    }
                }
            }
        }



        /// <summary>
        /// Builds the CSV body through MergeToCsv, then prepends a header of its own when
        /// requested. Only an exactly empty delimiter is replaced with a comma; a null delimiter is
        /// passed through unchanged. Example: columns ["ConNo","Weight"], ConNo titled
        /// "Consignment" on the DTO, Weight with no attribute, and delimiter ";" give the header
        /// "Consignment;Weight".
        /// </summary>
        public static string GenereateCsv(object dto, List<string> columnList, string csvDelimiter, bool includeHeader, params List<ExportKeyValuesRowDto>[] data)
        {
            if (csvDelimiter == string.Empty)
            {
                csvDelimiter = ",";
            }
            // The header is always switched off for MergeToCsv, so its output is data rows only
            // and this method supplies the titled header itself.
            var exportFileTypeDto = new ExportFileTypeDto { CsvDelimiter = csvDelimiter, CsvIncludeHeader = false };

            var csv = ExportHelper.MergeToCsv(columnList, exportFileTypeDto, data);

            var header = string.Empty;

            if (includeHeader)
            {
                var props = dto.GetType().GetProperties();
                var propNames = new Dictionary<string,string>();
                if (props != null)
                {
                    foreach (var prop in props)
                    {
                        var attribute = prop.GetCustomAttribute<JqGridColumnAttribute>();
                        // The ContainsKey guard keeps the first property found for each field
                        // name, which avoids Add throwing when two properties map to one column.
                        if (attribute != null && columnList.Contains(attribute.DatabaseFieldName) && !propNames.ContainsKey(attribute.DatabaseFieldName))
                        {
                            propNames.Add(attribute.DatabaseFieldName, attribute.Title);
                        }
                    }
                }

                // The header follows the order of columnList, falling back to the raw column name
                // when no attribute title exists.
                foreach (var column in columnList)
                {
                    if (propNames.ContainsKey(column))
                    {
                        header += (header == string.Empty ? "" : csvDelimiter) + propNames[column];
                    }
                    else
                    {
                        header += (header == string.Empty ? "" : csvDelimiter) + column;
                    }
                }

                // Header and body are separated by Environment.NewLine.
                csv = header + Environment.NewLine + csv;
            }


            return csv;
        }
    }
}
