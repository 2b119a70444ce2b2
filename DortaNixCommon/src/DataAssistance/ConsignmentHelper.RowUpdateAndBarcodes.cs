/*
 * Builds and updates consignment data from import files: it fills a row summary from an imported
 * row, inserts single barcode items, and re-maps the barcodes of existing items onto imported
 * ones. It also looks up open consignments by number, falling back to scan mapping, and lists the
 * ids and high-level CRCs of consignments in a device user's headport scope. Per-driver on-device
 * counts are gathered in parallel into one dictionary. Barcode comparisons are case-insensitive
 * because every code is upper-cased before it is looked up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Exceptions;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.Logging;
using DortaNix.Common.LogicTree.BarcodeParseLogic;
using DortaNix.Common.Tools;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Copies an imported row onto a summary row that may already hold data. Many optional
        /// fields are written only when the import has a value (greater than zero or non-empty), so
        /// earlier values survive. Dimensions and weight are then normalised before the large flag
        /// and cubic value are set.
        /// </summary>
        private static void PopulateConsignmentRowSummaryUpdate(long idClient, ConsignmentRowSummary newRow, ConsignmentRowImportDto row)
        {
            // Fallback value for a missing cubic quantity or dimension in the normalisation block
            // below.
            var One = 1;
            var clientsetupSettings = ClientHelper.GetClientSetupSettings(idClient, idClient);
            newRow.Description = row.Description;
            if (row.Description2 != null && row.Description2 != String.Empty)
            {
                // Description2 is appended with a space only when Description is not empty. For
                // example, "Box" and "Blue" give "Box Blue", while "" and "Blue" give "Blue".
                newRow.Description = newRow.Description + (newRow.Description == String.Empty ? "" : " ") + row.Description2;
            }

            newRow.ItemContentsDescription = row.ItemContentsDescription;
            // Only one quantity field is written: a non-zero decimal quantity wins, and otherwise
            // the integer Qty is used.
            if (row.QtyDecimal != 0)
            {
                newRow.QuantityDecimal = (row.QtyDecimal);
            }
            else
            {
                newRow.Quantity = Convert.ToInt32(row.Qty);
            }

            // The weight is always written for a row with no CRC yet; otherwise it is written only
            // when the import is heavier, so on update it never drops (existing 12.5 and incoming
            // 10 keeps 12.5).
            if (newRow.ConsignmentRowCrc == String.Empty || row.Weight > newRow.WeightDecimal.GetValueOrDefault()) newRow.WeightDecimal = (row.Weight);
            // A dimension of 1,000,000 or more is ignored and the previous value stays, the same
            // as for width and length below.
            if (row.Height < 1000000)
            {
                newRow.Height = (row.Height);
            }

            if (row.Width < 1000000)
            {
                newRow.Width = (row.Width);
            }

            if (row.Length < 1000000)
            {
                newRow.Length = (row.Length);
            }

            newRow.CubicQty = row.CubicQty;
            newRow.Reference = row.Reference;
            if (row.ItemRowChargeQty > 0)
            {
                newRow.ConsignmentRowChargeQty = row.ItemRowChargeQty;
            }

            if (row.ConsignmentRowOrderSummary != string.Empty)
                newRow.ConsignmentRowOrderSummary = row.ConsignmentRowOrderSummary;
            // Runs after Description2 has been appended, so the report item type is matched on the
            // combined description.
            var itemName = ItemTypeHelper.GetItemName(idClient, newRow.Description);
            if (itemName != null)
            {
                newRow.ConsignmentRowIdItemTypeForReports = itemName.IdItemType;
            }

            // Each dangerous goods id is copied only when positive, and each text field only when
            // non-empty; the second set of fields is handled on its own, the same way.
            if (row.IdDangerousGoods > 0)
            {
                newRow.ConsignmentRowIdDangerousGoods = row.IdDangerousGoods;
            }

            if (row.IdDangerousGoods2 > 0)
            {
                newRow.ConsignmentRowIdDangerousGoods2 = row.IdDangerousGoods2;
            }

            if (row.DangerousGoodsNotes != null && row.DangerousGoodsNotes != string.Empty)
            {
                newRow.ConsignmentRowDangerousGoodsNotes = row.DangerousGoodsNotes;
            }

            if (row.DangerousGoodsNotes2 != null && row.DangerousGoodsNotes2 != string.Empty)
            {
                newRow.ConsignmentRowDangerousGoodsNotes2 = row.DangerousGoodsNotes2;
            }

            if (row.DangerousGoodsAggregateWeight != null && row.DangerousGoodsAggregateWeight != string.Empty)
            {
                newRow.ConsignmentRowDgAggregateWeight = row.DangerousGoodsAggregateWeight;
            }

            if (row.DangerousGoodsAggregateWeight2 != null && row.DangerousGoodsAggregateWeight2 != string.Empty)
            {
                newRow.ConsignmentRowDgAggregateWeight2 = row.DangerousGoodsAggregateWeight2;
            }

            if (row.DangerousGoodsNumberOfContainers != null && row.DangerousGoodsNumberOfContainers != string.Empty)
            {
                newRow.ConsignmentRowDgNumberOfContainers = row.DangerousGoodsNumberOfContainers;
            }

            if (row.DangerousGoodsNumberOfContainers2 != null && row.DangerousGoodsNumberOfContainers2 != string.Empty)
            {
                newRow.ConsignmentRowDgNumberOfContainers2 = row.DangerousGoodsNumberOfContainers2;
            }

            if (row.DangerousGoodsContainerType != null && row.DangerousGoodsContainerType != string.Empty)
            {
                newRow.ConsignmentRowDgContainerType = row.DangerousGoodsContainerType;
            }

            if (row.DangerousGoodsContainerType2 != null && row.DangerousGoodsContainerType2 != string.Empty)
            {
                newRow.ConsignmentRowDgContainerType2 = row.DangerousGoodsContainerType2;
            }

            // The client default unit is used only when both the stored and the incoming unit are
            // empty; otherwise the incoming unit is taken as it is.
            if (newRow.Uom == string.Empty && row.Uom == string.Empty)
            {
                newRow.Uom = clientsetupSettings.DefaultWeightUom.ToString();
            }
            else
            {
                newRow.Uom = row.Uom;
            }

            // Weight is converted into the client default unit and the unit reset, so after this
            // step Uom always equals the default.
            if (newRow.Uom != clientsetupSettings.DefaultWeightUom.ToString())
            {
                newRow.Weight = UomConvertor.ConvertWeight(newRow.Weight, newRow.Uom,
                    clientsetupSettings.DefaultWeightUom);
                newRow.Uom = clientsetupSettings.DefaultWeightUom.ToString();
            }

            // These fields and the Active status are overwritten every time, with no check on the
            // incoming value.
            newRow.StockCode = row.StockCode;
            newRow.PalletQty = row.PalletQty;
            newRow.ConsignmentRowSummaryExtra1 = row.Extra1;
            newRow.ConsignmentRowSummaryExtra2 = row.Extra2;
            newRow.ConsignmentRowSummaryStatus = ConsignmentItemStatus.Active.ToInt();
            // A cubic quantity equal to the item quantity with no dimensions is cleared. For
            // example, Quantity 3, CubicQty 3 and all dimensions 0 give CubicQty 0, so the block
            // below is skipped.
            if (newRow.CubicQty > 0 && newRow.Width <= 0 && newRow.Height <= 0 && newRow.Length <= 0 && newRow.CubicQty == Convert.ToDecimal(newRow.Quantity)
            )
            {
                newRow.CubicQty = 0;
            }

            // Once any cubic data exists, every missing dimension becomes 1. CubicQty defaults to
            // 1 if any dimension was missing and otherwise to Quantity: Quantity 4 with W 10, H
            // 20, L 30 gives CubicQty 4, but W 10 alone gives CubicQty 1 and H = L = 1.
            if (newRow.CubicQty > 0 || newRow.Width > 0 || newRow.Height > 0 || newRow.Length > 0)
            {
                if (newRow.CubicQty <= 0 && (newRow.Width <= 0 || newRow.Height <= 0 || newRow.Length <= 0))
                {
                    newRow.CubicQty = One;
                }
                else if (newRow.CubicQty <= 0)
                {
                    newRow.CubicQty = newRow.Quantity;
                }

                if (newRow.Width <= 0)
                {
                    newRow.Width = One;
                }

                if (newRow.Height <= 0)
                {
                    newRow.Height = One;
                }

                if (newRow.Length <= 0)
                {
                    newRow.Length = One;
                }
            }

            // Called after normalisation, so the large check sees the defaulted dimensions.
            newRow.ConsignmentRowContainsLarge = IsConsignmentRowSummaryLarge(idClient, newRow);
            // Uses the raw import values, not the normalised ones. Row CubicQty 2, L 10, W 5, H 0
            // gives Cubic 0 even though Height was set to 1 above.
            newRow.Cubic = row.CubicQty * row.Length * row.Width * row.Height;
        }

        /// <summary>
        /// Creates and saves one active item in the client's assigned database group. Its scan
        /// status is Unknown, stamped in UTC, and the alternate code is written only when one is
        /// given.
        /// </summary>
        private static void InsertConsignmentItem(long idConsignment, string barcode, long idConsignmentRowSummary,
            bool setViaImport, string alternateBarcode, long idClient)
        {
            var newAdd = new ConsignmentItem();
            newAdd.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            newAdd.IdConsignment = idConsignment;
            newAdd.ConsignmentScanCode = barcode;
            newAdd.IdConsignmentRowSummary = idConsignmentRowSummary;
            newAdd.ConsignmentScanItemStatus = ConsignmentBarcodeStatus.Unknown.ToString();
            newAdd.ConsignmentScanStatusLastSet = DateTime.UtcNow;
            newAdd.ConsignmentBarcodeSetViaImport = setViaImport;
            newAdd.ConsignmentItemStatus = ConsignmentItemStatus.Active.ToInt();
            if (alternateBarcode != null)
            {
                newAdd.ConsignmentAlternateScanCode = alternateBarcode;
            }

            newAdd.Save();
        }

        /// <summary>
        /// Returns open consignments with this number for the client, newest first. When there are
        /// none, the number is mapped as a scan to a consignment id, and an empty collection is
        /// returned when nothing is found.
        /// </summary>
        public ConsignmentCollection GetUndeliveredConsignmentGivenNumber(string consignmentnumber, long idClient)
        {
            var col = new ConsignmentCollection();
            var qry = new ConsignmentQuery();
            // we always ignore these statuses
            qry.Where(qry.ConsignmentNumber.Equal(consignmentnumber),
                qry.IdClient.Equal(idClient),
                qry.ConsignmentStatus.NotIn(ConsignmentStatus.Cancelled.ToString(),
                    ConsignmentStatus.Completed.ToString(),
                    ConsignmentStatus.CancelledWithdrawn.ToString()));
            qry.OrderBy(qry.ConsignmentDate.Descending);
            col.Load(qry);
            if (col.Count > 0)
            {
                return col;
            }

            // Fallback lookup: the id comes from scan mapping, and the consignment is then loaded
            // by that id alone.
            var logicResult = new ScanEventHelper().MapScanToExistingIdConsignment(idClient, consignmentnumber);
            if (logicResult.IdConsignment > 0)
            {
                col = new ConsignmentCollection();
                qry = new ConsignmentQuery();
                qry.Where(qry.IdConsignment.Equal(logicResult.IdConsignment));
                col.Load(qry);
                if (col.Count > 0)
                {
                    // Of the statuses excluded above, only Completed is checked again here; a
                    // completed match gives an empty result.
                    if (col[0].ConsignmentStatus == ConsignmentStatus.Completed.ToString())
                    {
                        col = new ConsignmentCollection();
                    }
                }
            }

            return col;
        }

        /// <summary>
        /// Gathers the item barcodes of every imported row into one list and hands it to the
        /// item-level overload.
        /// </summary>
        public void UpdateConsignmentBarcodes(long idConsignment, List<ConsignmentRowImportDto> items, long idClient)
        {
            var barcodeItems = new List<ConsignmentItemImportDto>();
            foreach (var x in items)
            {
                barcodeItems.AddRange(x.Items);
            }

            // as this is the same usage of method - just pass through
            UpdateConsignmentBarcodes(idConsignment, barcodeItems, idClient);
        }

        /// <summary>
        /// Re-maps the consignment's active items onto imported barcodes. Items whose code is
        /// already in the import keep it, and any other item takes the next unused import barcode
        /// by position, with its old code moved to the alternate code.
        /// </summary>
        public void UpdateConsignmentBarcodes(long idConsignment, List<ConsignmentItemImportDto> items, long idClient)
        {
            // An empty list returns before any database read, so existing items are left
            // unchanged.
            if (items.Count <= 0)
            {
                // do nothing carry ons
                return;
            }

            #region create a list of the barcodes incoming and remove the canditate one from the ones we are going to replace

            var col = new ConsignmentItemCollection();
            var qry = new ConsignmentItemQuery();
            // Read from the read-write connection because these same entities are changed and
            // saved below. Items with a null status count as active.
            qry.ReadWriteDb();
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qry.Where(qry.IdConsignment.Equal(idConsignment), qry.Or(qry.ConsignmentItemStatus.IsNull(),
                qry.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt())));
            // we merely want to make sure they are in the same order, we do not use import setupb one
            qry.OrderBy(qry.ConsignmentBarcodeSetViaImport.Ascending);
            col.Load(qry);
            var x = 0;
            // Upper-cased codes already on the consignment. Import barcodes in this set are
            // skipped when choosing replacements.
            var existingBarcodes = new HashSet<string>();
            foreach (var e in col)
            {
                existingBarcodes.Add(e.ConsignmentScanCode.ToUpper());
            }
            // we cannot assume just because the item barcode is different to the imported one, it is at the same location in the barcode line, so do them all
            var itemsBarcodesInFile = new Dictionary<string, ConsignmentItemImportDto>();
            foreach (var iic in items)
            {
                var newBarcode = string.Empty;
                try
                {
                    // Tries to extract an SSCC from the upper-cased barcode and uses it only if
                    // the result is non-empty. Any exception is swallowed and the barcode keeps
                    // its original value.
                    newBarcode = iic.Barcode.ToUpper().Gs1SsccExtrack();
                    if (newBarcode != null && newBarcode != string.Empty)
                    {
                        iic.Barcode = newBarcode;
                    }
                }
                catch
                {
                }

                // For duplicate barcodes (ignoring case), the first import entry wins.
                if (!itemsBarcodesInFile.ContainsKey(iic.Barcode.ToUpper()))
                {
                    itemsBarcodesInFile.Add(iic.Barcode.ToUpper(), iic);
                }
            }

            // Example: existing items A and B with import A, C. For A, x skips past A; A is in the
            // file, so it keeps its code. For B, C is unused and B is not in the file, so B
            // becomes C with alternate B, and x becomes 2.
            foreach (var ci in col)
            {
                // x moves through items by position, skipping import barcodes already held by an
                // item. When items run out, the remaining unmatched items keep their codes.
                while (items.Count > x && existingBarcodes.Contains(items[x].Barcode.ToUpper()))
                {
                    x += 1;
                }

                if (items.Count > x &&
                    !itemsBarcodesInFile.ContainsKey(ci.ConsignmentScanCode
                        .ToUpper()))
                {
                    var cii = items[x];
                    //  we have an incoming new alternate soc
                    if (cii.AlternateBarcode != null && cii.AlternateBarcode != string.Empty)
                    {
                        ci.ConsignmentAlternateScanCode = cii.AlternateBarcode;
                    }
                    else
                    {
                        // it has to be just an update values from the import setup
                        ci.ConsignmentAlternateScanCode = ci.ConsignmentScanCode;
                    }

                    ci.ConsignmentScanCode = cii.Barcode;
                    // Marks the assigned barcode as held, so the skip loop never hands it to a
                    // later item.
                    existingBarcodes.Add(cii.Barcode.ToUpper());
                    ci.ConsignmentBarcodeSetViaImport = true;
                    ci.Save();

                    x += 1;
                }
                else
                {
                    // The item's code is in the import, so it keeps it. It is saved only when the
                    // import supplies an alternate code.
                    if (itemsBarcodesInFile.ContainsKey(ci.ConsignmentScanCode.ToUpper()))
                    {
                        var foundItem = itemsBarcodesInFile[ci.ConsignmentScanCode.ToUpper()];
                        if (foundItem.AlternateBarcode != null && foundItem.AlternateBarcode != string.Empty)
                        {
                            ci.ConsignmentAlternateScanCode = foundItem.AlternateBarcode;
                            ci.Save();
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Lists consignments a device user should hold, by headport scope. Any exception is
        /// swallowed and the collection is returned as it stands, empty unless it was loaded.
        /// </summary>
        public ConsignmentCollection GetCurrentBaseConsignmentHighLevelDataCrc(string dortaNixUniquGuid,
            long idUser)
        {
            var conColl = new ConsignmentCollection();
            try
            {
                var idClient = new ClientHelper().GetIdClientFromUniqueGuid(dortaNixUniquGuid);
                var allHeadportIds = new UserHelper().GetAllHeadportsForHighlevelMobileRequirements(idUser, idClient);
                // A user with no headports gets an empty result without the consignment query
                // running.
                if (allHeadportIds.Count <= 0)
                {
                    return conColl;
                }
                // A consignment matches when it is a pickup with no from-headport, a non-pickup
                // (false or null) with no to-headport, or its relevant headport is one of the
                // user's.
                var qry = new ConsignmentQuery();
                // we need true or false from this, as it could be a headport or a direct to store or nopick ups
                qry.Where(
                    qry.IdClient.Equal(idClient),
                    qry.ConsignmentStatus.NotIn(InValidStatusToBeOnDeviceHighLevel.ToArray()),
                    qry.Or(qry.And(
                            qry.IsPickupRequest.Equal(true),
                            qry.HeadportFromIdZone.IsNull()
                        ),
                        qry.And(
                            qry.Or(qry.IsPickupRequest.Equal(false), qry.IsPickupRequest.IsNull()),
                            qry.HeadportToIdZone.IsNull()
                        ),
                        qry.And(
                            qry.IsPickupRequest.Equal(true),
                            qry.HeadportFromIdZone.In(allHeadportIds.ToArray())
                        ),
                        qry.And(
                            qry.Or(qry.IsPickupRequest.IsNull(), qry.IsPickupRequest
                                .Equal(false)),
                            qry.HeadportToIdZone.In(allHeadportIds.ToArray())
                        )
                    ));
                // Only the id and CRC columns are loaded, so other properties of the returned
                // entities are not populated.
                qry.Select(qry.IdConsignment, qry.ConsignmentHighLevelCrc);
                qry.OrderBy(qry.IdConsignment.Ascending);
                conColl.Load(qry);
            }
            catch (Exception)
            {
            }

            return conColl;
        }

        /// <summary>
        /// Counts are gathered per driver concurrently, at most 20 at a time. The first ContainsKey
        /// check is only a shortcut. The check inside the lock is the one that prevents
        /// duplicate adds. A driver whose count is null is left out.
        /// </summary>
        public static Dictionary<long, ConsignmentOnDeviceCountDto> GetClientConsignmentOnDeviceSummaryDto(long idClient)
        {
            var data = new Dictionary<long, ConsignmentOnDeviceCountDto>();
            Parallel.ForEach(UserHelper.GetCurrentDriverlist(idClient), new ParallelOptions { MaxDegreeOfParallelism = 20 }, u =>
            {
                bool known;
                lock (data)
                {
                    known = data.ContainsKey(u.IdUser);
                }

                if (!known)
                {
                    // The per-driver lookup runs outside the lock so that slow lookups overlap;
                    // the Dictionary itself is not thread-safe, so every access to it is locked.
                    var cons = GetClientConsignmentOnDeviceSummaryDto(idClient, u.IdUser);
                    if (cons != null)
                    {
                        lock (data)
                        {
                            if (!data.ContainsKey(u.IdUser))
                            {
                                data.Add(u.IdUser, cons);
                            }
                        }
                    }
                }
            });
            // Parallel.ForEach returns only after every iteration has finished, so the dictionary
            // is complete here.
            return data;
        }
    }
}
