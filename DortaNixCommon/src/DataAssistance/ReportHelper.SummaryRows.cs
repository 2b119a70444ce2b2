/*
 * Maintains consignment summary records and their link rows. GetReportConsignmentSummaryRow finds
 * the summary record for one client, date, data type, period type and key, or creates a zeroed
 * one. It looks first in a caller-owned lookup, and then either in a caller-owned collection or in
 * the database. SetReportConsignmentSummaryIdFk makes the link rows of one summary record and misc
 * column match a given FK list. In cached mode it only adds rows and marks rows deleted in the
 * caller's collection. In database mode it loads, compares and saves at once.
 */
namespace DortaNix.Common.DataAssistance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BusinessObjects;
    using DortaNix.Common.Enumerator;
    using DortaNix.Common.Dto;
    using DortaNix.Common.Cache;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using EntitySpaces.Loader;

    public partial class ReportHelper
    {
        /// <summary>
        /// When collCacheRows is given, nothing is saved here, and the caller's collection holds
        /// the pending changes. Otherwise the database is read and written directly.
        /// </summary>
        private static void SetReportConsignmentSummaryIdFk(long idClient, List<long> idFk, long idReportConsignmentSummaryData, Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> cachedRowLookup, ReportConsignmentSummaryDataRowCollection collCacheRows, ReportMiscColumn miscColumn)
        {
            if (collCacheRows != null)
            {
                // Keys are "id_misc". For example, FK 42 with misc column 3 gives "42_3", so the
                // same FK under another misc column is a separate entry.
                Dictionary<string, ReportConsignmentSummaryDataRow> localCacheRows = new Dictionary<string, ReportConsignmentSummaryDataRow>();

                // Retrieve from cached if any
                if (cachedRowLookup.ContainsKey(idReportConsignmentSummaryData))
                {
                    // The dictionary is shared by reference, so the adds below go straight into
                    // the caller's lookup.
                    localCacheRows = cachedRowLookup[idReportConsignmentSummaryData];
                }

                foreach (long id in idFk)
                {
                    string key = string.Format("{0}_{1}", id, (int)miscColumn);
                    // A row already marked deleted counts as absent, so a new row is added for the
                    // key. The dictionary then points at the new row in place of the deleted one.
                    if (localCacheRows.ContainsKey(key) && localCacheRows[key].RowState != EntitySpaces.Interfaces.esDataRowState.Deleted)
                    {
                        // Exists, check if type is correct
                        if (localCacheRows[key].DataMiscColumn != (int)miscColumn)
                        {
                            localCacheRows[key].DataMiscColumn = (int)miscColumn;
                        }
                    }
                    else
                    {
                        // AddNew puts the row into the caller's collection, so it is inserted when
                        // that collection is saved.
                        ReportConsignmentSummaryDataRow itemRow = collCacheRows.AddNew();
                        itemRow.IdFk = id;
                        itemRow.DataMiscColumn = (int)miscColumn;
                        itemRow.IdReportConsignmentSummaryData = idReportConsignmentSummaryData;

                        localCacheRows[key] = itemRow;
                    }
                }

                // A dictionary built fresh above is registered only now, so later calls for this
                // summary record reuse it.
                if (!cachedRowLookup.ContainsKey(idReportConsignmentSummaryData))
                {
                    cachedRowLookup.Add(idReportConsignmentSummaryData, localCacheRows);
                }

                // Check to remove
                foreach (string key in localCacheRows.Keys)
                {
                    // The FK is the text before the first underscore, and the misc column is what
                    // remains once "id_" is removed.
                    long id = key.Substring(0, key.IndexOf("_")).ToLong(0);
                    int currentMisc = key.Replace(id.ToString() + "_", "").ToInt(0);

                    if (!idFk.Contains(id) && currentMisc == (int)miscColumn)
                    {
                        localCacheRows[key].MarkAsDeleted();
                    }
                }
            }
            else
            {
                ReportConsignmentSummaryDataRowQuery q2 = new ReportConsignmentSummaryDataRowQuery("q2");
                // All columns are loaded so the rows carry their keys. Only links with this misc
                // column are read, so FKs are compared within this misc column alone.
                q2.SelectAll();
                q2.Where(q2.IdReportConsignmentSummaryData.Equal(idReportConsignmentSummaryData), q2.DataMiscColumn.Equal((int)miscColumn));
                ReportConsignmentSummaryDataRowCollection coll2 = new ReportConsignmentSummaryDataRowCollection();
                q2.es.WithNoLock = false;
                coll2.Load(q2);

                // When the database holds several rows for one FK, only the first is tracked. The
                // later ones are neither matched nor deleted.
                List<long> existingIdFk = new List<long>();
                Dictionary<long, ReportConsignmentSummaryDataRow> existingRows = new Dictionary<long, ReportConsignmentSummaryDataRow>();
                foreach (ReportConsignmentSummaryDataRow row in coll2)
                {
                    if (!existingRows.ContainsKey(row.IdFk))
                    {
                        existingIdFk.Add(row.IdFk);
                        existingRows.Add(row.IdFk, row);
                    }
                }

                ReportConsignmentSummaryDataRowCollection collToSave = new ReportConsignmentSummaryDataRowCollection();

                // Each requested FK is removed from existingRows, so whatever remains afterwards
                // is linked but no longer wanted. existingIdFk keeps the full original list for
                // the insert check.
                foreach (long idItem in idFk)
                {
                    if (existingRows.ContainsKey(idItem))
                    {
                        existingRows.Remove(idItem);
                    }

                    // For example, database FKs {1,5} and idFk [1,2] insert 2, and afterwards
                    // existingRows holds only 5, which is deleted below.
                    if (!existingIdFk.Contains(idItem))
                    {
                        // Insert new FK
                        ReportConsignmentSummaryDataRow newRow = new ReportConsignmentSummaryDataRow();
                        newRow.IdFk = idItem;
                        newRow.DataMiscColumn = (int)miscColumn;
                        newRow.IdReportConsignmentSummaryData = idReportConsignmentSummaryData;
                        collToSave.Add(newRow);
                    }
                }

                foreach (long idItem in existingRows.Keys)
                {
                    existingRows[idItem].MarkAsDeleted();
                }

                // Save
                if (collToSave.Count > 0)
                {
                    // Inserts are saved before deletions. Each collection is saved only when it
                    // has work, which avoids an empty save.
                    collToSave.Save();
                }
                if (existingRows.Count > 0)
                {
                    // Saving coll2 writes the deletions marked on its rows. The rows carry all
                    // columns from the select.
                    coll2.Save();
                }
            }
        }

        /// <summary>
        /// Passes an empty lookup and no collection. The database is therefore always queried, and
        /// a newly created record is neither cached nor saved.
        /// </summary>
        public static ReportConsignmentSummaryData GetReportConsignmentSummaryRow(long idClient, DateTime date, ReportSummaryDataType dataType, ReportSummaryPeriodType periodType, ReportSummaryConsignmentDataHelperDto dto)
        {
            return ReportHelper.GetReportConsignmentSummaryRow(idClient, date, dataType, periodType, dto, new Dictionary<string, ReportConsignmentSummaryData>(), null);
        }

        public static ReportConsignmentSummaryData GetReportConsignmentSummaryRow(long idClient, DateTime date, ReportSummaryDataType dataType, ReportSummaryPeriodType periodType, ReportSummaryConsignmentDataHelperDto dto, Dictionary<string, ReportConsignmentSummaryData> cachedLookup, ReportConsignmentSummaryDataCollection collCache)
        {
            // The key uses only the date part, so two times on the same day share an entry.
            // idClient is not part of the key.
            string key = string.Format("{0}_{1}_{2}_{3}", date.Date.Ticks, (int)dataType, (int)periodType, dto.Key);
            if (cachedLookup.ContainsKey(key))
            {
                return cachedLookup[key];
            }
            else
            {
                // With a collection supplied, the lookup alone decides whether a record exists,
                // and the database is not consulted. Without one, the database is queried by
                // client, date, both types and key.
                if (collCache == null)
                {
                    // Look from DB
                    ReportConsignmentSummaryDataQuery q1 = new ReportConsignmentSummaryDataQuery();
                    q1.es.WithNoLock = false;
                    q1.Where(q1.IdClient == idClient,
                             q1.ReportSummaryDate == date.Date,
                             q1.ReportSummaryDataType == (int)dataType,
                             q1.ReportSummaryPeriodType == (int)periodType, 
                             q1.ReportSummaryKey == dto.Key);
                    ReportConsignmentSummaryDataCollection coll1 = new ReportConsignmentSummaryDataCollection();
                    coll1.Load(q1);

                    if (coll1.Count > 0)
                    {
                        // Only the first match is used. A loaded record is returned without being
                        // added to the lookup.
                        return coll1[0];
                    }
                }

                // Create 
                ReportConsignmentSummaryData entity = new ReportConsignmentSummaryData();
                entity.IdClient = idClient;
                entity.ReportSummaryDate = date.Date;
                entity.ReportSummaryDataType = (int)dataType;
                entity.ReportSummaryPeriodType = (int)periodType;
                entity.ReportSummaryKey = dto.Key;
                entity.ReportSummaryCustomerIdClient = dto.CustomerIdClient;
                entity.ReportSummaryPickupAgentIdClient = dto.PickupAgentIdClient;
                entity.ReportSummaryDeliveryAgentIdClient = dto.DelieryAgentIdClient;
                entity.ReportSummaryPickupIdUser = dto.PickupIdUser;
                entity.ReportSummaryDeliveryIdUser = dto.DeliveryIdUser;
                entity.ReportSummarySrcIdZone = dto.SrcIdZone;
                entity.ReportSummaryDstIdZone = dto.DstIdZone;
                entity.ReportSummaryIdItemType = dto.IdItemType;
                // A new record starts with every total, count and misc value at zero, so callers
                // can add to it at once.
                ReportHelper.ClearReportSummaryRow(entity);
                // Only in cached mode does the new record join the collection and the lookup. Then
                // a later call with the same key returns this instance rather than creating
                // another. In database mode the caller must save the returned record.
                if (collCache != null)
                {
                    collCache.Add(entity);
                    cachedLookup.Add(key, entity);
                }

                return entity;
            }
        }

        /// <summary>
        /// Resets the measures, the overall, pickup and delivery price totals, and the misc values,
        /// counts and tag. Identity fields such as client, date, types, key, agents, users, zones
        /// and item type are left unchanged.
        /// </summary>
        private static void ClearReportSummaryRow(ReportConsignmentSummaryData row)
        {
            row.ReportSummaryConsignmentWeight = 0;
            row.ReportSummaryConsignmentQty = 0;
            row.ReportSummaryConsignmentCubic = 0;

            row.ReportSummaryPriceBaseTotal = 0;
            row.ReportSummaryPriceAdditionalServiceTotal = 0;
            row.ReportSummaryPriceLevyTotal = 0;
            row.ReportSummaryPriceTaxTotal = 0;
            row.ReportSummaryPriceGrandTotal = 0;
            row.ReportSummaryPriceExTaxTotal = 0;

            row.ReportSummaryMiscValue = 0;
            row.ReportSummaryMiscValue2 = 0;
            row.ReportSummaryMiscValue3 = 0;
            row.ReportSummaryMiscValue3Count = 0;
            row.ReportSummaryMiscValue2Count = 0;
            row.ReportSummaryMiscValueCount = 0;
            // The tag is reset to an empty string rather than null.
            row.ReportSummaryMiscTag = string.Empty;

            row.ReportSummaryPricePickupBaseTotal = 0;
            row.ReportSummaryPricePickupAdditionalServiceTotal = 0;
            row.ReportSummaryPricePickupLevyTotal = 0;
            row.ReportSummaryPricePickupTaxTotal = 0;
            row.ReportSummaryPricePickupGrandTotal = 0;
            row.ReportSummaryPricePickupExTaxTotal = 0;

            row.ReportSummaryPriceDeliveryBaseTotal = 0;
            row.ReportSummaryPriceDeliveryAdditionalServiceTotal = 0;
            row.ReportSummaryPriceDeliveryLevyTotal = 0;
            row.ReportSummaryPriceDeliveryTaxTotal = 0;
            row.ReportSummaryPriceDeliveryGrandTotal = 0;
            row.ReportSummaryPriceDeliveryExTaxTotal = 0;
        }
    }
}
