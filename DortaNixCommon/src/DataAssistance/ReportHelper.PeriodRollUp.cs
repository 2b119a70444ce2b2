/*
 * Rebuilds one client's weekly, monthly or yearly summary rows for a single period start by
 * summing that client's daily summary rows inside the period. It first loads and indexes the
 * stored period rows and their child rows. It then groups the daily rows by summary key and data
 * type into one accumulated row per group. Finally it writes everything in one transaction,
 * deleting period rows that received no daily data, their child rows, and child rows that repeat
 * an IdFk and DataMiscColumn pair under one parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        /// <summary>
        /// startDate is matched by its date part against stored period rows but by its full value
        /// against daily rows, so a start with a time of day moves only the daily window.
        /// </summary>
        public static void RollUpPeriods(long idClient, DateTime startDate, ReportSummaryPeriodType period)
        {

            DateTime endDate = startDate;
            // Daily is the level being summed, so there is nothing to roll up. A period value
            // outside these four leaves endDate equal to startDate, which makes the daily range
            // below empty.
            if (period == ReportSummaryPeriodType.Daily)
            {
                return;
            }
            else if (period == ReportSummaryPeriodType.Weekly)
            {
                endDate = startDate.AddDays(7);
            }
            else if (period == ReportSummaryPeriodType.Monthly)
            {
                // endDate is exclusive. A monthly start at midnight on the 1st ends at midnight on
                // the next month's 1st, so every day of the month is included. AddMonths clamps,
                // so a start on the 31st ends on the last day of a shorter month.
                endDate = startDate.AddMonths(1);
            }
            else if (period == ReportSummaryPeriodType.Yearly)
            {
                endDate = startDate.AddYears(1);
            }
            // Stored period rows keyed by date ticks, data type, period type and summary key,
            // handed to GetReportConsignmentSummaryRow when a target row is needed.
            Dictionary<string, ReportConsignmentSummaryData> existingRowsExact = new Dictionary<string, ReportConsignmentSummaryData>();
            // Child rows grouped by parent IdReportSummaryData, then by "IdFk_DataMiscColumn".
            // Used to delete the children of parents that are dropped.
            Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> existingRows =
                new Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>>();
            ReportConsignmentSummaryDataQuery q = new ReportConsignmentSummaryDataQuery("qCache");
            q.Where(q.IdClient.Equal(idClient) &
                q.ReportSummaryPeriodType.Equal(period.ToInt()) &
                q.ReportSummaryDate.Equal(startDate.Date));

            ReportConsignmentSummaryDataCollection result = new ReportConsignmentSummaryDataCollection();
            // Reading without NOLOCK keeps other writers' uncommitted rows out of the set that
            // will be updated or deleted.
            q.es.WithNoLock = false;
            result.Load(q);

            foreach (ReportConsignmentSummaryData row in result)
            {
                // Every loaded row shares the same date and period, so in practice the key
                // separates rows by data type and summary key.
                string key = string.Format("{0}_{1}_{2}_{3}", row.ReportSummaryDate.Date.Ticks, row.ReportSummaryDataType,
                    row.ReportSummaryPeriodType, row.ReportSummaryKey);
                // Only the first row for a key is indexed; a later duplicate writes a console line
                // and is not used for lookup.
                if (!existingRowsExact.ContainsKey(key))
                {
                    existingRowsExact.Add(key, row);
                }
                else
                {
                    Console.WriteLine("Error");
                }
            }

            // The select narrows q to its id column so q can serve as a subquery. It must come
            // after result.Load, which needed every column.
            q.Select(q.IdReportSummaryData);

            ReportConsignmentSummaryDataRowQuery q2 = new ReportConsignmentSummaryDataRowQuery("q2");
            // The subquery fetches the children of all loaded parents in one query, without
            // building an id list in memory.
            q2.Where(q2.IdReportConsignmentSummaryData.In(q));

            ReportConsignmentSummaryDataRowCollection resultx = new ReportConsignmentSummaryDataRowCollection();
            q2.es.WithNoLock = false;
            
            resultx.Load(q2);
            var invalidRows = new List<ReportConsignmentSummaryDataRow>();

            foreach (ReportConsignmentSummaryDataRow row in resultx)
            {
                if (!existingRows.ContainsKey(row.IdReportConsignmentSummaryData))
                {
                    existingRows.Add(row.IdReportConsignmentSummaryData, new Dictionary<string, ReportConsignmentSummaryDataRow>());
                }

                Dictionary<string, ReportConsignmentSummaryDataRow> t = existingRows[row.IdReportConsignmentSummaryData];
                // A second child with the same IdFk and DataMiscColumn under one parent goes to
                // invalidRows and is deleted in the transaction.
                string gy = string.Format("{0}_{1}", row.IdFk, row.DataMiscColumn);
                if (!t.ContainsKey(gy))
                {
                    t.Add(gy, row);
                }
                else
                {
                    invalidRows.Add(row);
                }
            }


            // The daily rows of the window [startDate, endDate) are the source of every total
            // written below.
            ReportConsignmentSummaryDataQuery q4 = new ReportConsignmentSummaryDataQuery();
            q4.es.WithNoLock = false;
            q4.Where(
                q4.IdClient.Equal(idClient) &
                q4.ReportSummaryPeriodType.Equal(ReportSummaryPeriodType.Daily.ToInt()) &
                q4.ReportSummaryDate.GreaterThanOrEqual(startDate) &
                q4.ReportSummaryDate.LessThan(endDate)
                );
            ReportConsignmentSummaryDataCollection result4 = new ReportConsignmentSummaryDataCollection();
            q4.es.WithNoLock = false;
            result4.Load(q4);
            Dictionary<string, ReportConsignmentSummaryData> combinedRows = new Dictionary<string, ReportConsignmentSummaryData>();
            Dictionary<string, List<long>> linkRows = new Dictionary<string, List<long>>();

            foreach (ReportConsignmentSummaryData row in result4)
            {
                // The key has no date, so days merge. Daily rows with key K and data type T on
                // three days of a week all add into one weekly row under "K_T".
                string key = row.ReportSummaryKey + "_" + row.ReportSummaryDataType;


                // The dto is built for every daily row but is only passed on when the row opens a
                // new group.
                ReportSummaryConsignmentDataHelperDto dto = new ReportSummaryConsignmentDataHelperDto(row);
                if (!combinedRows.ContainsKey(key))
                {
                    // Gets the period row that will hold the group's totals, given the indexed
                    // stored rows and the collection result, which is saved first in the
                    // transaction.
                    ReportConsignmentSummaryData newRow = GetReportConsignmentSummaryRow(idClient, startDate, row.ReportSummaryDataType.ToEnum<ReportSummaryDataType>(),
                        period, dto, existingRowsExact, result);
                    combinedRows.Add(key, newRow);

                    // All totals and counts are reset, so the returned row ends up with only the
                    // sums of this window's daily rows, whatever values it carried before.
                    newRow.ReportSummaryConsignmentWeight = 0;
                    newRow.ReportSummaryConsignmentQty = 0;
                    newRow.ReportSummaryConsignmentCubic = 0;
                    newRow.ReportSummaryPriceBaseTotal = 0;
                    newRow.ReportSummaryPriceAdditionalServiceTotal = 0;
                    newRow.ReportSummaryPriceLevyTotal = 0;
                    newRow.ReportSummaryPriceTaxTotal = 0;
                    newRow.ReportSummaryPriceGrandTotal = 0;
                    newRow.ReportSummaryPriceExTaxTotal = 0;
                    newRow.ReportSummaryPricePickupBaseTotal = 0;
                    newRow.ReportSummaryPricePickupAdditionalServiceTotal = 0;
                    newRow.ReportSummaryPricePickupLevyTotal = 0;
                    newRow.ReportSummaryPricePickupTaxTotal = 0;
                    newRow.ReportSummaryPricePickupGrandTotal = 0;
                    newRow.ReportSummaryPricePickupExTaxTotal = 0;
                    newRow.ReportSummaryPriceDeliveryBaseTotal = 0;
                    newRow.ReportSummaryPriceDeliveryAdditionalServiceTotal = 0;
                    newRow.ReportSummaryPriceDeliveryLevyTotal = 0;
                    newRow.ReportSummaryPriceDeliveryTaxTotal = 0;
                    newRow.ReportSummaryPriceDeliveryGrandTotal = 0;
                    newRow.ReportSummaryPriceDeliveryExTaxTotal = 0;
                    newRow.ReportSummaryMiscValue = 0;
                    newRow.ReportSummaryMiscValue2 = 0;
                    newRow.ReportSummaryMiscValue3 = 0;
                    newRow.ReportSummaryMiscValue3Count = 0;
                    newRow.ReportSummaryMiscTag = string.Empty;
                    newRow.ReportSummaryMiscValue2Count = 0;
                    newRow.ReportSummaryMiscValueCount = 0;
                    linkRows.Add(key, new List<long>());
                }

                ReportConsignmentSummaryData consignmentRow = combinedRows[key];
                // Each measure is summed across the group's daily rows.
                consignmentRow.ReportSummaryConsignmentWeight = consignmentRow.ReportSummaryConsignmentWeight + row.ReportSummaryConsignmentWeight;
                consignmentRow.ReportSummaryConsignmentQty = consignmentRow.ReportSummaryConsignmentQty + row.ReportSummaryConsignmentQty;
                consignmentRow.ReportSummaryConsignmentCubic = consignmentRow.ReportSummaryConsignmentCubic + row.ReportSummaryConsignmentCubic;
                consignmentRow.ReportSummaryPriceBaseTotal = consignmentRow.ReportSummaryPriceBaseTotal + row.ReportSummaryPriceBaseTotal;
                consignmentRow.ReportSummaryPriceAdditionalServiceTotal = consignmentRow.ReportSummaryPriceAdditionalServiceTotal + row.ReportSummaryPriceAdditionalServiceTotal;
                consignmentRow.ReportSummaryPriceLevyTotal = consignmentRow.ReportSummaryPriceLevyTotal + row.ReportSummaryPriceLevyTotal;
                consignmentRow.ReportSummaryPriceTaxTotal = consignmentRow.ReportSummaryPriceTaxTotal + row.ReportSummaryPriceTaxTotal;
                consignmentRow.ReportSummaryPriceGrandTotal = consignmentRow.ReportSummaryPriceGrandTotal + row.ReportSummaryPriceGrandTotal;
                consignmentRow.ReportSummaryPriceExTaxTotal = consignmentRow.ReportSummaryPriceExTaxTotal + row.ReportSummaryPriceExTaxTotal;

                // Miscellanous Value

                consignmentRow.ReportSummaryMiscValue = consignmentRow.ReportSummaryMiscValue + row.ReportSummaryMiscValue;
                consignmentRow.ReportSummaryMiscValue2 = consignmentRow.ReportSummaryMiscValue2 + row.ReportSummaryMiscValue2;
                consignmentRow.ReportSummaryMiscValue3 = consignmentRow.ReportSummaryMiscValue3 + row.ReportSummaryMiscValue3;

                consignmentRow.ReportSummaryPricePickupBaseTotal = consignmentRow.ReportSummaryPricePickupBaseTotal + row.ReportSummaryPricePickupBaseTotal;
                consignmentRow.ReportSummaryPricePickupAdditionalServiceTotal = consignmentRow.ReportSummaryPricePickupAdditionalServiceTotal + row.ReportSummaryPricePickupAdditionalServiceTotal;
                consignmentRow.ReportSummaryPricePickupLevyTotal = consignmentRow.ReportSummaryPricePickupLevyTotal + row.ReportSummaryPricePickupLevyTotal;
                consignmentRow.ReportSummaryPricePickupTaxTotal = consignmentRow.ReportSummaryPricePickupTaxTotal + row.ReportSummaryPricePickupTaxTotal;
                consignmentRow.ReportSummaryPricePickupGrandTotal = consignmentRow.ReportSummaryPricePickupGrandTotal + row.ReportSummaryPricePickupGrandTotal;
                consignmentRow.ReportSummaryPricePickupExTaxTotal = consignmentRow.ReportSummaryPricePickupExTaxTotal + row.ReportSummaryPricePickupExTaxTotal;

                consignmentRow.ReportSummaryPriceDeliveryBaseTotal = consignmentRow.ReportSummaryPriceDeliveryBaseTotal + row.ReportSummaryPriceDeliveryBaseTotal;
                consignmentRow.ReportSummaryPriceDeliveryAdditionalServiceTotal = consignmentRow.ReportSummaryPriceDeliveryAdditionalServiceTotal + row.ReportSummaryPriceDeliveryAdditionalServiceTotal;
                consignmentRow.ReportSummaryPriceDeliveryLevyTotal = consignmentRow.ReportSummaryPriceDeliveryLevyTotal + row.ReportSummaryPriceDeliveryLevyTotal;
                consignmentRow.ReportSummaryPriceDeliveryTaxTotal = consignmentRow.ReportSummaryPriceDeliveryTaxTotal + row.ReportSummaryPriceDeliveryTaxTotal;
                consignmentRow.ReportSummaryPriceDeliveryGrandTotal = consignmentRow.ReportSummaryPriceDeliveryGrandTotal + row.ReportSummaryPriceDeliveryGrandTotal;
                consignmentRow.ReportSummaryPriceDeliveryExTaxTotal = consignmentRow.ReportSummaryPriceDeliveryExTaxTotal + row.ReportSummaryPriceDeliveryExTaxTotal;

                // The counts were set to 0 when the group opened, so this guard passes and a null
                // daily count adds 0. Daily counts of 3, null and 2 give 5.
                int intValue = 0;
                if (consignmentRow.ReportSummaryMiscValueCount != null)
                {
                    intValue = row.ReportSummaryMiscValueCount ?? 0;
                }
                consignmentRow.ReportSummaryMiscValueCount = consignmentRow.ReportSummaryMiscValueCount + intValue;

                intValue = 0;
                if (consignmentRow.ReportSummaryMiscValue2Count != null)
                {
                    intValue = row.ReportSummaryMiscValue2Count ?? 0;
                }
                consignmentRow.ReportSummaryMiscValue2Count = consignmentRow.ReportSummaryMiscValue2Count + intValue;

                intValue = 0;
                if (consignmentRow.ReportSummaryMiscValue3Count != null)
                {
                    intValue = row.ReportSummaryMiscValue3Count ?? 0;
                }
                consignmentRow.ReportSummaryMiscValue3Count = consignmentRow.ReportSummaryMiscValue3Count + intValue;
                // The tag is not summed; the last daily row of the group in load order overwrites
                // earlier tags.
                consignmentRow.ReportSummaryMiscTag = row.ReportSummaryMiscTag;

                // The daily row ids of each group are passed to SetReportConsignmentSummaryIdFk
                // with that group's target row.
                linkRows[key].Add(row.IdReportSummaryData);
            }
            List<long> updatedRows = new List<long>();
            // The saves and deletions below commit together or not at all.
            using (esTransactionScope scope = new esTransactionScope())
            {
                // The ids of the combined rows are read only after this save, so any of them added
                // to result already carry stored keys.
                result.Save();

                foreach (string key in combinedRows.Keys)
                {
                    // Two groups could resolve to the same stored row, so each id is recorded
                    // once. Stored rows not recorded here are deleted below.
                    if (!updatedRows.Contains(combinedRows[key].IdReportSummaryData))
                    {
                        updatedRows.Add(combinedRows[key].IdReportSummaryData);
                    }
                    // Called once per group with the daily ids, the target row id, the existing
                    // child index and the loaded child collection, which is saved after all groups
                    // are handled.
                    SetReportConsignmentSummaryIdFk(idClient, linkRows[key], combinedRows[key].IdReportSummaryData, existingRows, resultx, ReportMiscColumn.Empty);
                }

                List<ReportConsignmentSummaryData> deleteRows = new List<ReportConsignmentSummaryData>();
                foreach (var row in result)
                {
                    // A stored period row that no daily group touched has no data left in the
                    // window, so it and all its indexed children are removed.
                    if (!updatedRows.Contains(row.IdReportSummaryData))
                    {
                        if (existingRows.ContainsKey(row.IdReportSummaryData))
                        {
                            Dictionary<string, ReportConsignmentSummaryDataRow> rowsgone = existingRows[row.IdReportSummaryData];
                            foreach (string l in rowsgone.Keys)
                            {
                                rowsgone[l].MarkAsDeleted();
                            }
                        }
                        deleteRows.Add(row);
                    }
                }

                // Duplicate children found while indexing are removed in the same save as the
                // other child changes.
                foreach (var delrow in invalidRows)
                {
                    delrow.MarkAsDeleted();
                }


                // Child changes are written before the parent rows are deleted, so parents go only
                // after the rows that point at them by IdReportConsignmentSummaryData.
                resultx.Save();

                // The second save of result runs only when some stored period row was left without
                // daily data.
                if (deleteRows.Count > 0)
                {
                    foreach (var row in deleteRows)
                    {
                        row.MarkAsDeleted();
                    }

                    result.Save();
                }
                // If any step above throws, Complete is not reached and the scope does not commit.
                scope.Complete();
            }


        }
    }
}
