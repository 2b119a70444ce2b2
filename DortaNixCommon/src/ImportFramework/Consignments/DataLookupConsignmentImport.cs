/*
 * Normalises one imported consignment, or every consignment of a manifest, before it is stored. It
 * fills sender, receiver and customer details from lookups and client defaults, and resolves
 * suburb ids. It finds an existing consignment or quote to merge into and pulls that record's
 * missing items across. It then combines duplicate rows, fills in units of measure and dangerous
 * goods, moves the date past weekends and holidays, and converts template-local times to UTC. The
 * per-consignment entry point runs the helper steps in a fixed order, because later steps read
 * fields that earlier steps set: customer id, suburb text and the merge target. The import
 * template's format rules sit in a field that both entry points write and every step reads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.ImportFramework.Consignments
{
    /// <summary>
    /// Works only by changing the DTOs passed in. No method returns data; results appear as changed
    /// fields, rows and items on the consignment DTO.
    /// </summary>
    public class DataLookupConsignmentImport
    {
        /// <summary>
        /// Import template format rules used by the row-combine and time-zone steps. Each
        /// DataChecksConsignmentManfiest call reads this one field. The manifest overload sets it
        /// once before its parallel loop. The single-consignment overload replaces it only when
        /// given a non-null value, so otherwise a value left by an earlier call stays in effect.
        /// </summary>
        ImportRuleFormatRulesDto formatDto;
        #region Consignment
        /// <summary>
        /// Manifest entry point: stores the format rules in the field, then checks each consignment
        /// of the manifest through the single-consignment overload.
        /// </summary>
        public void DataChecksConsignmentManfiest(long idClient, ManifestImportDto dtoManifest, long idImportRule, ImportRuleFormatRulesDto formatDto)
        {
            this.formatDto = formatDto;
            // Up to ten consignments are processed at once. Each iteration changes only its own
            // consignment DTO, but all of them read the shared formatDto field.
            Parallel.ForEach(dtoManifest.Consignments, new ParallelOptions { MaxDegreeOfParallelism = 10 }, d =>
            {
                // Called without the optional format argument, so each iteration uses the rules
                // stored just above instead of replacing them.
                DataChecksConsignmentManfiest(idClient, d, idImportRule);
            });
        }

        /// <summary>
        /// Runs every normalisation step on one consignment in place. The steps run in this order:
        /// names and agent, customer, address codes, suburbs, merge lookup and item merge, row
        /// combine, defaults, units, dangerous goods, date, and finally UTC conversion. Any step
        /// may call database-backed helpers, and several steps overwrite fields the import
        /// supplied.
        /// </summary>
        public void DataChecksConsignmentManfiest(long idClient, ConsignmentImportDto dto, long idImportRule, ImportRuleFormatRulesDto formatDto2 = null)
        {
            // A non-null argument replaces the shared rules for this call and for any later call
            // that passes none. A null argument keeps whatever the field already holds.
            if (formatDto2 != null)
            {
                formatDto = formatDto2;
            }

            // A blank sender name is filled from the trimmed sender contact. A name made only of
            // spaces counts as blank here.
            if (dto.SenderName == null || dto.SenderName.Trim() == string.Empty)
            {
                if (dto.ConsignmentSenderContact != null && dto.ConsignmentSenderContact.Trim() != string.Empty)
                {
                    dto.SenderName = dto.ConsignmentSenderContact.Trim();
                }
            }
            if (dto.ReceiverName == null || dto.ReceiverName.Trim() == string.Empty)
            {
                if (dto.ConsignmentReceiverContact != null && dto.ConsignmentReceiverContact.Trim() != string.Empty)
                {
                    dto.ReceiverName = dto.ConsignmentReceiverContact.Trim();
                }
            }

            // A second name line is appended after a single space. For example, "Acme" and "Depot"
            // give "Acme Depot". With no first name the result is just "Depot". This runs after
            // the contact fallback, so the contact name can be the prefix.
            if (dto.SenderName2 != null && dto.SenderName2 != string.Empty)
            {
                var prefix = dto.SenderName == null ? string.Empty : dto.SenderName;
                dto.SenderName = prefix + (prefix == string.Empty ? "" : " ") + dto.SenderName2;
            }
            if (dto.ReceiverName2 != null && dto.ReceiverName2 != string.Empty)
            {
                var prefix = dto.ReceiverName == null ? string.Empty : dto.ReceiverName;
                dto.ReceiverName = prefix + (prefix == string.Empty ? "" : " ") + dto.ReceiverName2;
            }

            // Only the surrounding whitespace is removed. A null pickup request stays null.
            if (dto.PickupRequest != null)
            {
                dto.PickupRequest = dto.PickupRequest.Trim();
            }
            // When the import rule names an agent client, that client's name is stored as the
            // auto-assign agent. A rule id of zero or less skips the lookup.
            if (idImportRule > 0)
            {
                var idClientFromTemplate = ImportRuleHelper.GetAgentIdClientFromImportRule(idImportRule); //OverrideImportRuleAgentIdClient
                if (idClientFromTemplate > 0)
                {
                    dto.AutoAssignAgentEmployee = new ClientHelper().GetClientName(idClientFromTemplate);
                }
            }

            #region Defaults
            // Must run first: it sets CustomerIdClient, which the address-code lookup passes on,
            // and CustomerName, which the merge lookup and the default-details lookup use.
            CheckCustomerName(idClient, dto, idImportRule);
            // Address codes may overwrite suburb, postcode and state text, so this runs before the
            // suburb mapping steps resolve ids from that text.
            CheckForAutoCompleteAddressLookup(idClient, dto);
            //Snap the suburb and set defaults 
            MapSendingSuburb(idClient, dto);
            MapReceivingSuburb(idClient, dto);
            MapOnforwardSuburb(idClient, dto);
            // CheckMerge may set ForceIdConsignmentMergeTo. The item merge condition below and
            // CheckDefaultItemRows both depend on that value, so CheckMerge must run before them.
            CheckMerge(idClient, dto);
            //this has to be called before CheckConsignmentRowSummaryCombine as it needs full set of items citing this
            //transfer items to new merged consignment if required imported into to already existing 
            if (formatDto != null && formatDto.MergeItemsAcrossImports && dto.ForceIdConsignmentMergeTo > 0 && !dto.IsQuoteOnlyValue)
            {
                // Reached only when the template allows merging across imports, a merge target was
                // found, and the record is not a quote.
                MergeItemData(idClient, dto);
            }
            // Runs after the merge so that rows copied from the existing consignment take part in
            // combining, in clearing dimensions and in averaging weights.
            CheckConsignmentRowSummaryCombine(dto, idClient);
            // Runs after suburb mapping, so a blank or "Empty" suburb here is filled from client
            // contact and customer defaults.
            CheckDefaultSenderReceiverDetails(idClient, dto);
            // Runs after combining, so a row added here for a consignment with no rows is never
            // combined or averaged. It still gets a unit from CheckUom, which runs next.
            CheckDefaultItemRows(idClient, dto);
            CheckUom(idClient, dto);
            // Runs after combining, so dangerous goods notes and ids are gathered from the final
            // set of rows.
            CheckDangerousGoodsLookup(idClient, dto);
            // Only the Date and DateString fields are moved. The booking and pickup times
            // converted below are not shifted.
            CheckForwardDateIfWeekend(idClient, dto);
            #endregion

            // Conversion happens only when a template is present and its time zone is not
            // TimeZoneInfo.Utc. Otherwise the times are kept exactly as imported.
            if(formatDto != null)
            {
            if (formatDto.GetTimeZoneInfo() != TimeZoneInfo.Utc)
                {
                    // DateTime.MinValue marks a time that was not supplied, so that value is left
                    // alone and not shifted by the zone offset.
                    if (dto.ConsignmentBookingDateTime != DateTime.MinValue)
                    {
                        dto.ConsignmentBookingDateTime = dto.ConsignmentBookingDateTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignmentPickupBookingTime != DateTime.MinValue)
                    {
                        dto.ConsignmentPickupBookingTime = dto.ConsignmentPickupBookingTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignmentDeliveryCloseTime != DateTime.MinValue)
                    {
                        dto.ConsignmentDeliveryCloseTime = dto.ConsignmentDeliveryCloseTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignmentPickupCloseTime != DateTime.MinValue)
                    {
                        dto.ConsignmentPickupCloseTime = dto.ConsignmentPickupCloseTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignExpectedDeliveryDate != DateTime.MinValue)
                    {
                        dto.ConsignExpectedDeliveryDate = dto.ConsignExpectedDeliveryDate.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignExpectedFirstScanDate != DateTime.MinValue)
                    {
                        dto.ConsignExpectedFirstScanDate = dto.ConsignExpectedFirstScanDate.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignmentBookingDateTimeTo != DateTime.MinValue)
                    {
                        dto.ConsignmentBookingDateTimeTo = dto.ConsignmentBookingDateTimeTo.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                    if (dto.ConsignmentPickupBookingTimeTo != DateTime.MinValue)
                    {
                        dto.ConsignmentPickupBookingTimeTo = dto.ConsignmentPickupBookingTimeTo.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                    }
                }
            }
        }

        /// <summary>
        /// Copies active items from the existing merge-target consignment whose scan codes are not
        /// already among the incoming items. Each copied item becomes a new row with quantity one,
        /// so the import carries the full item set. When anything is copied, it may spread a total
        /// weight override across the rows and adds a system comment to the target.
        /// </summary>
        void MergeItemData(long idClient, ConsignmentImportDto dto)
        {

            // Guard for callers that reach this method without a merge target. A zero or negative
            // id means there is nothing to read.
            if (dto.ForceIdConsignmentMergeTo <= 0)
            {
                return;
            }
            // The query runs against the database group assigned to the client and loads only
            // items in Active status for the target consignment.
            var qry = new ConsignmentItemQuery();
            qry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qry.Where(qry.IdConsignment.Equal(dto.ForceIdConsignmentMergeTo));
            qry.Where(qry.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt()));
            var coll = new ConsignmentItemCollection();
            coll.Load(qry);

            // Indexes incoming items by barcode. When barcodes repeat, the first item is kept. The
            // index is only used to test membership.
            var barcodes = new Dictionary<string, ConsignmentItemImportDto>();
            foreach (var row in dto.Rows)
            {
                foreach (var item in row.Items)
                {
                    if (!barcodes.ContainsKey(item.Barcode))
                    {
                        barcodes.Add(item.Barcode, item);
                    }
                }
            }

            bool foundAnyMissing = false;
            // Existing items already present in the import, matched by exact scan code, are
            // skipped. Every other item produces exactly one new row.
            foreach (var item in coll)
            {
                if (!barcodes.ContainsKey(item.ConsignmentScanCode))
                {
                    // The item's summary row is the source of the description, dimensions, weight
                    // and dangerous goods data copied below.
                    var row = item.UpToConsignmentRowSummaryByIdConsignmentRowSummary;
                    var rowParent = new ConsignmentRowImportDto(dto);

                    var itemParent = new ConsignmentItemImportDto(rowParent);
                    itemParent.Barcode = item.ConsignmentScanCode;
                    itemParent.AlternateBarcode = item.ConsignmentAlternateScanCode;
                    rowParent.Items.Add(itemParent);
                    // The copied scan code is added to the index so that a second existing item
                    // with the same code is not copied again.
                    barcodes.Add(itemParent.Barcode, itemParent);

                    dto.Rows.Add(rowParent);
                    //default all qty to 1
                    rowParent.Qty = 1;
                    rowParent.Description = row.Description;
                    try
                    {
                        // Gives a per-item weight, using the decimal columns when they have
                        // values. For example, a summary row of 20 weight over quantity 4 gives 5
                        // for each copied single-item row.
                        rowParent.Weight = (row.WeightDecimal ?? row.Weight) / (row.QuantityDecimal ?? row.Quantity);
                    }
                    catch
                    {
                        // If the division throws, for example on a zero quantity, the row's total
                        // weight is used unchanged.
                        rowParent.Weight = row.WeightDecimal ?? row.Weight;
                    }
                    // A zero fallback keeps the cubic-fallback rule in
                    // CheckConsignmentRowSummaryCombine from replacing this row's dimensions.
                    rowParent.CubicTotalFallback = decimal.Zero;
                    rowParent.Length = row.Length ?? decimal.Zero;
                    rowParent.Width = row.Width ?? decimal.Zero;
                    rowParent.Height = row.Height ?? decimal.Zero;
                    //default all qty to 1
                    rowParent.CubicQty = decimal.One;

                    rowParent.Reference = row.Reference;
                    // Copied rows carry no pallet count, whatever the source summary row held.
                    rowParent.PalletQty = 0;
                    rowParent.Uom = row.Uom;
                    rowParent.Extra2 = row.ConsignmentRowSummaryExtra2;
                    rowParent.Extra1 = row.ConsignmentRowSummaryExtra1;

                    rowParent.StockCode = row.StockCode;
                    rowParent.IgnoreIsValidRowValue = false;
                    //dangerous goods
                    rowParent.DangerousGoodsNotes = row.ConsignmentRowDangerousGoodsNotes;
                    // Missing dangerous goods ids become 0, which the lookup step treats as not
                    // found.
                    rowParent.IdDangerousGoods = row.ConsignmentRowIdDangerousGoods ?? 0;
                    rowParent.IdDangerousGoods2 = row.ConsignmentRowIdDangerousGoods2 ?? 0;

                    rowParent.ConsignmentRowOrderSummary = row.ConsignmentRowOrderSummary;
                    //default all qty to 1
                    rowParent.QtyDecimal = decimal.One;
                    rowParent.ItemContentsDescription = row.ItemContentsDescription;
                    rowParent.DangerousGoodsAggregateWeight = row.ConsignmentRowDgAggregateWeight;
                    rowParent.DangerousGoodsAggregateWeight2 = row.ConsignmentRowDgAggregateWeight2;
                    rowParent.DangerousGoodsNumberOfContainers = row.ConsignmentRowDgNumberOfContainers;
                    rowParent.DangerousGoodsNumberOfContainers2 = row.ConsignmentRowDgNumberOfContainers2;
                    rowParent.DangerousGoodsContainerType = row.ConsignmentRowDgContainerType;
                    rowParent.DangerousGoodsContainerType2 = row.ConsignmentRowDgContainerType2;

                    // Set only when at least one item was copied. The weight override and the
                    // system comment below depend on it.
                    foundAnyMissing = true;
                }
            }

            if (foundAnyMissing)
            {
                
                //make sure if an aggregate weight is being passed then we need to clear all rows bar the first one and set the weight on that.
                try
                {
                    // Applies to every row, incoming and copied. The first row carries the whole
                    // override as a per-unit weight and the rest get zero. Any exception in this
                    // block is swallowed, leaving the weights as they were at that point.
                    if (dto.ConsignmentTotalWeightOverride > decimal.Zero)
                    {
                        var count = 0;
                        foreach (var row in dto.Rows)
                        {
                            count++;
                            //makes haulage templates compatible with Logistics Service Import formatDT, so only the Aggregate field needs to be user configured .
                            if (count == 1)
                            {
                                // For example, an override of 100 with a first row of quantity 4
                                // gives 25 per unit. A quantity of 0 is treated as 1, so that row
                                // gets 100.
                                row.Weight = dto.ConsignmentTotalWeightOverride / (row.Qty == 0 ? 1 : row.Qty);
                            }
                            else if (count > 1)
                            {
                                row.Weight = decimal.Zero;
                            }
                        }
                    }
                }
                catch { }

                // Reads only the client id of the target consignment in the client's database
                // group, for use as the owner of the comment.
                var qryCon = new ConsignmentQuery();
                qryCon.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                qryCon.Where(qryCon.IdConsignment.Equal(dto.ForceIdConsignmentMergeTo));
                qryCon.Select(qryCon.IdClient);
                var collCon = new ConsignmentCollection();
                collCon.Load(qryCon);
                // If the target consignment cannot be found, no comment is written. The copied
                // rows stay on the DTO.
                if (collCon.Count <= 0)
                {
                    return;
                }
                // Records on the target consignment that items were merged, as a System comment by
                // the system user with the current UTC time.
                ConsignmentCommentHelper.AddComment(dto.ForceIdConsignmentMergeTo, collCon[0].IdClient.GetValueOrDefault(), ConsignmentCommentType.System, "Items/barcodes merged during import due to EDI settings.", Consts.SystemIdUser, DateTime.UtcNow, 0);
            }
        }

        /// <summary>
        /// Moves the consignment date forward when the client setup asks for it. Any exception is
        /// logged and swallowed, so a failing settings or holiday lookup leaves the date as
        /// imported.
        /// </summary>
        private void CheckForwardDateIfWeekend(long idClient, ConsignmentImportDto dto)
        {
            try
            {
                if (ClientHelper.GetClientSetupSettings(idClient, idClient).ForwardDateConsignmentIfWeekend)
                {
                    var temp = dto.Date;
                    // Advances one day at a time until the date is neither a weekend day nor a
                    // client public holiday. For example, a Saturday becomes Monday, or Tuesday if
                    // that Monday is a holiday.
                    while (temp.DayOfWeek == DayOfWeek.Saturday || temp.DayOfWeek == DayOfWeek.Sunday || PublicHolidayHelper.IsPublicHoliday(temp, idClient))
                    {
                        temp = temp.AddDays(1);
                    }
                    // DateString is rewritten in yyyy-MM-dd form only when the date actually
                    // moved, so an unchanged date keeps its original text.
                    if (temp != dto.Date)
                    {
                        dto.DateString = temp.ToString("yyyy-MM-dd");
                        dto.Date = temp;
                    }
                }

            }
            catch (Exception e)
            {
                // Logged and then ignored, so the rest of the import continues.
                e.Log();
            }
        }

        /// <summary>
        /// Cleans up the row list. It maps package codes to names, drops empty rows and merges rows
        /// with the same reference, description, dimensions and per-unit weight. The finally block
        /// then applies the template's dimension and weight rules to every remaining row.
        /// </summary>
        private void CheckConsignmentRowSummaryCombine(ConsignmentImportDto dto, long idClient)
        {
            // The try/finally ensures the dimension and weight rules in the finally block still
            // run after the early return for one client, and even if combining throws.
            try
            {
                //sort GS1 codes
                foreach (var row in dto.Rows)
                {
                    // Descriptions are trimmed and exact GS1 package codes are replaced by their
                    // names before the combine key is built, so "CT" and "Carton" rows can merge.
                    row.Description = LookForGS1Overrides(row.Description.Trim());
                }

                // For this client the rows are never deleted or combined. Only the finally block's
                // rules apply.
                if (idClient == Consts.MideRioIdClient)
                {
                    return;
                }
                var consignmentSummaryLists = new Dictionary<string, ConsignmentRowImportDto>();

                // Removals are collected and applied after the loop, because removing from
                // dto.Rows while it is being enumerated would throw.
                var deleteSummaryRows = new List<ConsignmentRowImportDto>();
                foreach (var row in dto.Rows)
                {
                    // A row is blank when its quantity, items, description, reference and all
                    // dimensions are empty or zero. It is dropped only when the consignment had
                    // more than one row when the check ran.
                    if (row.Qty == 0 && row.Items.Count == 0 && row.Description == string.Empty && row.Reference == string.Empty && row.Length == decimal.Zero && row.Width == decimal.Zero && row.Height == decimal.Zero && dto.Rows.Count > 1)
                    {
                        //no ref and everything is zero so we can delete this row?
                        deleteSummaryRows.Add(row);
                    }
                    else if (row.Qty > 0)
                    {
                        // Rows with quantity 0 never reach this branch, which avoids dividing by
                        // zero and leaves them uncombined. For example, a row of 2 weighing 400
                        // and a row of 1 weighing 200, with matching fields, both have a per-unit
                        // weight of 200 and share a key.
                        var key = $"{row.Reference}_{row.Description}_{row.Length}_{row.Width}_{row.Height}_{row.Weight / row.Qty}";
                        if (!consignmentSummaryLists.ContainsKey(key))
                        {
                            consignmentSummaryLists.Add(key, row);
                        }
                        else
                        {
                            //combine
                            var addToRow = consignmentSummaryLists[key];
                            // The first row seen with a key absorbs later matches. Continuing the
                            // example, it ends with quantity 3 and weight 600. Quantities, decimal
                            // quantities, weights and cubic quantities are summed, and the other
                            // fields of the first row stay as they are.
                            addToRow.Qty += row.Qty;
                            addToRow.QtyDecimal += row.QtyDecimal;
                            addToRow.Weight += row.Weight;
                            addToRow.CubicQty += row.CubicQty;

                            foreach (var itemRow in row.Items)
                            {
                                // Moved items are re-parented so that each one points at the
                                // surviving row.
                                itemRow.Parent = addToRow;
                                addToRow.Items.Add(itemRow);
                            }

                            deleteSummaryRows.Add(row);
                        }
                    }
                }

                // Deleting the merged-away rows leaves each key represented exactly once.
                foreach (var row in deleteSummaryRows)
                {
                    dto.Rows.Remove(row);
                }
            }
            finally
            {
                // Runs over whatever rows remain, including after an exception or the early return
                // above.
                foreach (var row in dto.Rows)
                {
                    if (formatDto != null && formatDto.ClearDimsIfAnyEmpty)
                    {
                        // With ClearDimsIfAnyEmpty set, a row with any non-positive dimension
                        // loses all three dimensions and its cubic quantity. A partial set of
                        // dimensions is never kept.
                        if (row.Length <= decimal.Zero || row.Width <= decimal.Zero || row.Height <= decimal.Zero)
                        {
                            row.Length = decimal.Zero;
                            row.Width = decimal.Zero;
                            row.Height = decimal.Zero;
                            row.CubicQty = decimal.Zero;
                        }
                    }

                    //so we can override pallet/char logic if import template dictates fixed pallets or cubic
                    if (row.Length <= decimal.Zero || row.Width <= decimal.Zero || row.Height <= decimal.Zero)
                    {
                        // A row still lacking dimensions that has a positive cubic fallback gets 1
                        // x 1 x 1 dimensions, with the fallback stored as its cubic quantity.
                        if (row.CubicTotalFallback > decimal.Zero)
                        {
                            row.CubicQty = row.CubicTotalFallback;
                            row.Length = decimal.One;
                            row.Width = decimal.One;
                            row.Height = decimal.One;
                        }
                    }
                }

                // With AverageWeightIfAnyEmpty set, weight is redistributed within each
                // description group. This happens only when at least one row has zero weight.
                if (formatDto != null && formatDto.AverageWeightIfAnyEmpty)
                {
                    var totalForDesc = new Dictionary<string, decimal>();
                    var totalForDescQty = new Dictionary<string, decimal>();
                    var totalForDescQtyW = new Dictionary<string, decimal>();
                    var foundWeight = false;
                    foreach (var row in dto.Rows)
                    {
                        if (!totalForDesc.ContainsKey(row.Description))
                        {
                            totalForDesc.Add(row.Description, 0);
                            totalForDescQty.Add(row.Description, 0);
                            totalForDescQtyW.Add(row.Description, 0);
                        }
                        totalForDesc[row.Description] += row.Weight;
                        totalForDescQtyW[row.Description] += row.QtyDecimal;
                        totalForDescQty[row.Description] += row.Qty;
                        // The flag is set by a zero-weight row. Without one, no weights are
                        // changed.
                        if (row.Weight == decimal.Zero)
                        {
                            foundWeight = true;
                        }
                    }
                    if (foundWeight)
                    {
                        foreach (var row in dto.Rows)
                        {
                            // Groups whose total weight is zero are skipped, since there is no
                            // weight to spread across their rows.
                            if (totalForDesc.ContainsKey(row.Description) && totalForDesc[row.Description] > decimal.Zero)
                            {
                                //get value avg total weight / qty count by description e.g sum(weight for 'pallet') / sum(qty for pallet)
                                var divideAmountBy = totalForDescQty[row.Description];
                                //use CtnPrcs/decimal field if populated
                                var usingCtnPcsField = false;
                                // The decimal quantity is used as the divisor whenever its group
                                // total is positive. Each row then scales by its own decimal
                                // quantity instead of its integer quantity.
                                if (totalForDescQtyW[row.Description] > 0)
                                {
                                    divideAmountBy = totalForDescQtyW[row.Description];
                                    usingCtnPcsField = true;
                                }

                                if (divideAmountBy > decimal.Zero)
                                {
                                    var avg = totalForDesc[row.Description] / divideAmountBy;
                                    decimal overrideQty = row.Qty;
                                    if (usingCtnPcsField)
                                    {
                                        overrideQty = row.QtyDecimal;
                                    }
                                    // Every row in the group is rewritten, including rows that had
                                    // a weight. For example, "Pallet" rows of quantity 2 weighing
                                    // 300 and quantity 1 weighing 0 give an average of 100, so
                                    // their weights become 200 and 100.
                                    row.Weight = overrideQty * avg;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps an exact, case-sensitive GS1 package code to its name. Codes with spaces or in
        /// lower case do not match.
        /// </summary>
        private string LookForGS1Overrides(string desc)
        {
            switch (desc)
            {
                case "AA":
                    return "Intermediate Bulk Container, rigid plastic";
                case "AE":
                    return "Aerosol";
                case "AM":
                    return "Ampoule";
                case "BA":
                    return "Barrel";
                case "BBG":
                    return "Bag in Box";
                case "BG":
                    return "Bag";
                case "BJ":
                    return "Bucket";
                case "BK":
                    return "Basket";
                case "X11":
                    return "Banded package";
                case "BO":
                    return "Bottle";
                case "BPG":
                    return "Blister pack";
                case "BRI":
                    return "Brick";
                case "BX":
                    return "Box";
                case "CG":
                    return "Cage";
                case "CM":
                    return "Card";
                case "CMS":
                    return "Clam Shell";
                case "CNG":
                    return "Can";
                case "CQ":
                    return "Cartridge";
                case "CR":
                    return "Crate";
                case "CS":
                    return "Case";
                case "CT":
                    return "Carton";
                case "CU":
                    return "Cup\\Tub";
                case "CY":
                    return "Cylinder";
                case "EN":
                    return "Envelope";
                case "GTG":
                    return "Gable Top";
                case "JG":
                    return "Jug";
                case "JR":
                    return "Jar";
                case "MPG":
                    return "Multipack";
                case "NE":
                    return "Not packed";
                case "NT":
                    return "Net";
                case "PB":
                    return "Pallet Box";
                case "PLP":
                    return "Peel Pack";
                case "PO":
                    return "Pouch";
                case "PT":
                    return "Pot";
                case "PU":
                    return "Tray";
                case "PUG":
                    return "Packed, unspecified";
                case "PX":
                    return "Pallet";
                case "RK":
                    return "Rack";
                case "RL":
                    return "Reel";
                case "STR":
                    return "Stretchwrapped";
                case "SW":
                    return "Shrinkwrapped";
                case "SY":
                    return "Sleeve";
                case "TU":
                    return "Tube";
                case "WRP":
                    return "Wrapper";
                case "ZU":
                    return "Flexible Intermediate Bulk Container";
                default:
                    // Any other text, including an empty string, is returned unchanged.
                    return desc;
            }
        }

        /// <summary>
        /// Resolves dangerous goods on each row's two slots and on the consignment itself. It
        /// prefixes missing "UN" markers, looks up ids and display notes, and builds a
        /// comma-separated list of unique ids and a combined notes text. Notes or an id list the
        /// import supplied are kept.
        /// </summary>
        private void CheckDangerousGoodsLookup(long idClient, ConsignmentImportDto dto)
        {
            var dgNotes = string.Empty;
            var idDGsList = string.Empty;
            foreach (var row in dto.Rows)
            {
                if (row.DangerousGoodsUNNumber != null && row.DangerousGoodsUNNumber != string.Empty)
                {
                    //conveniance, if op did not put in UN in there then we should add it
                    if (!row.DangerousGoodsUNNumber.ToUpper().StartsWith("UN"))
                    {
                        // The check ignores case, so "un1234" is left as it is, while "1234"
                        // becomes "UN1234".
                        row.DangerousGoodsUNNumber = "UN" + row.DangerousGoodsUNNumber;
                    }
                    // Looked up by UN number, class, packing group and sub risk. A result of zero
                    // or less means no match, and the notes are then built from the raw fields
                    // below.
                    var idDg = DangerousGoodsHelper.GetIdDangerousGoods(idClient, row.DangerousGoodsUNNumber, row.DangerousGoodsClass, row.DangerousGoodsPackagingGroup, row.DangerousGoodsSubRisk);
                    if (idDg > 0)
                    {
                        // A later matching row overwrites the consignment-level id, so it ends up
                        // holding the last row match, unless the consignment-level lookup below
                        // replaces it.
                        dto.IdDangerousGoods = idDg;
                        row.IdDangerousGoods = idDg;
                        //overwrite notes as this we need to have it attached to our record notto be turned up as irregular
                        row.DangerousGoodsNotes = DangerousGoodsHelper.GetDangerousGoodsDisplayValue(idClient, idDg.ToString());
                        // Duplicates are checked against whole ids in the joined text, so an id
                        // such as 12 is still added when 123 is already listed.
                        if (!("," + idDGsList + ",").Contains("," + idDg.ToString() + ","))
                        {
                            idDGsList += (idDGsList == string.Empty ? "" : ",") + idDg.ToString();
                        }
                    }
                    // Notes are built only when the lookup gave no display value and the import
                    // gave none. The format is UN number, a space, the class, the sub risk in
                    // brackets when present, a space, then the packing group. For example: "UN9999
                    // 3(6.1) II".
                    if (row.DangerousGoodsNotes == null || row.DangerousGoodsNotes == string.Empty)
                    {
                        row.DangerousGoodsNotes = $"{row.DangerousGoodsUNNumber} {row.DangerousGoodsClass}{(row.DangerousGoodsSubRisk != null && row.DangerousGoodsSubRisk != string.Empty ? $"({row.DangerousGoodsSubRisk})" : "")} {row.DangerousGoodsPackagingGroup}"; 
                    }
                    // Duplicates are found by substring, so notes already contained in the
                    // collected text are not added again.
                    if (!dgNotes.Contains(row.DangerousGoodsNotes))
                    {
                        dgNotes += (dgNotes == string.Empty ? "" : ", ") + row.DangerousGoodsNotes;
                    }
                }
                if (row.DangerousGoodsUNNumber2 != null && row.DangerousGoodsUNNumber2 != string.Empty)
                {
                    //conveniance, if op did not put in UN in there then we should add it
                    if (!row.DangerousGoodsUNNumber2.ToUpper().StartsWith("UN"))
                    {
                        row.DangerousGoodsUNNumber2 = "UN" + row.DangerousGoodsUNNumber2;
                    }
                    var idDg = DangerousGoodsHelper.GetIdDangerousGoods(idClient, row.DangerousGoodsUNNumber2, row.DangerousGoodsClass2, row.DangerousGoodsPackagingGroup2, row.DangerousGoodsSubRisk2);
                    if (idDg > 0)
                    {
                        // The second slot sets only the row's second id. Unlike the first slot, it
                        // never changes the consignment-level id.
                        row.IdDangerousGoods2 = idDg;
                        //overwrite notes as this we need to have it attached to our record not to be turned up as irregular
                        row.DangerousGoodsNotes2 = DangerousGoodsHelper.GetDangerousGoodsDisplayValue(idClient, idDg.ToString());
                        if (!("," + idDGsList + ",").Contains("," + idDg.ToString() + ","))
                        {
                            idDGsList += (idDGsList == string.Empty ? "" : ",") + idDg.ToString();
                        }
                    }
                    if (row.DangerousGoodsNotes2 == null || row.DangerousGoodsNotes2 == string.Empty)
                    {
                        row.DangerousGoodsNotes2 = $"{row.DangerousGoodsUNNumber2} {row.DangerousGoodsClass2}{(row.DangerousGoodsSubRisk2 != null && row.DangerousGoodsSubRisk2 != string.Empty ? $"({row.DangerousGoodsSubRisk2})" : "")} {row.DangerousGoodsPackagingGroup2}";
                    }
                    if (!dgNotes.Contains(row.DangerousGoodsNotes2))
                    {
                        dgNotes += (dgNotes == string.Empty ? "" : ", ") + row.DangerousGoodsNotes2;
                    }
                }
            }
            // Consignment-level fields are handled like a row's first slot. The difference is that
            // the notes are built only when no id was found, and a match overwrites the notes the
            // import supplied.
            if (dto.DangerousGoodsUNNumber != null && dto.DangerousGoodsUNNumber != string.Empty)
            {
                //conveniance, if op did not put in UN in there then we should add it
                if (!dto.DangerousGoodsUNNumber.ToUpper().StartsWith("UN"))
                {
                    dto.DangerousGoodsUNNumber = "UN" + dto.DangerousGoodsUNNumber;
                }
                var idDg = DangerousGoodsHelper.GetIdDangerousGoods(idClient, dto.DangerousGoodsUNNumber, dto.DangerousGoodsClass, dto.DangerousGoodsPackagingGroup, dto.DangerousGoodsSubRisk);
                if (idDg > 0)
                {
                    dto.IdDangerousGoods = idDg;
                    //overwrite notes as this we need to have it attached to our record notto be turned up as irregular
                    dto.DangerousGoodsNotes = DangerousGoodsHelper.GetDangerousGoodsDisplayValue(idClient, idDg.ToString());
                    if (!("," + idDGsList + ",").Contains("," + idDg.ToString() + ","))
                    {
                        idDGsList += (idDGsList == string.Empty ? "" : ",") + idDg.ToString();
                    }
                }
                else if (dto.DangerousGoodsNotes == null || dto.DangerousGoodsNotes == string.Empty)
                {
                    // A lookup miss keeps any notes the import supplied. The notes are built only
                    // when the field is blank.
                    dto.DangerousGoodsNotes = $"{dto.DangerousGoodsUNNumber} {dto.DangerousGoodsClass}{(dto.DangerousGoodsSubRisk != null && dto.DangerousGoodsSubRisk != string.Empty ? $"({dto.DangerousGoodsSubRisk})" : "")} {dto.DangerousGoodsPackagingGroup}"; 
                }
                if (!dgNotes.Contains(dto.DangerousGoodsNotes))
                {
                    dgNotes += (dgNotes == string.Empty ? "" : ", ") + dto.DangerousGoodsNotes;
                }
            }
            else if((dto.DangerousGoodsUNNumber != null && dto.DangerousGoodsUNNumber != string.Empty) || (dto.DangerousGoodsClass != null && dto.DangerousGoodsClass != string.Empty))
            {
                // This branch is reached only when the consignment UN number is blank, so in
                // practice it sets the notes to the class alone. This replaces any notes collected
                // from the rows.
                dgNotes = (dto.DangerousGoodsUNNumber != null && dto.DangerousGoodsUNNumber != string.Empty) ? dto.DangerousGoodsUNNumber : "";
                dgNotes += (dto.DangerousGoodsClass != null && dto.DangerousGoodsClass != string.Empty) ? (dgNotes == string.Empty ? "" : " ") + dto.DangerousGoodsClass : "";
            }
            // The id list is filled only when the import supplied an empty string. A null list
            // stays null and a supplied list is kept.
            if (dto.IdDangerousGoodsList != null && dto.IdDangerousGoodsList == string.Empty)
            {
                dto.IdDangerousGoodsList = idDGsList;
            }
            //if there is notes coming in from import then that wins over what was built here.
            if (dto.DangerousGoodsNotes != null && dto.DangerousGoodsNotes == string.Empty)
            {
                // Like the id list, this is assigned only when the notes are exactly an empty
                // string. Null notes are not filled.
                dto.DangerousGoodsNotes = dgNotes;
            }
        }

        /// <summary>
        /// Makes sure a new consignment has at least one row, so later processing always has one
        /// line to work with.
        /// </summary>
        private void CheckDefaultItemRows(long idClient, ConsignmentImportDto dto)
        {
            // A consignment being merged keeps its row list as it is, since its items come from
            // the existing record.
            if (dto.ForceIdConsignmentMergeTo > 0)
            {
                return;
            }
            if (dto.Rows.Count > 0)
            {
                return;
            }
            // The default row is one item described as "Item", with no weight, dimensions or
            // items.
            var defaultRow = new ConsignmentRowImportDto();
            defaultRow.Qty = 1;
            defaultRow.Description = "Item";
            dto.Rows.Add(defaultRow);
        }

        /// <summary>
        /// Checks that the length unit and each row's weight unit are valid enum names. Invalid or
        /// missing values are replaced by the culture override, or else by the client's default
        /// unit.
        /// </summary>
        private void CheckUom(long idClient, ConsignmentImportDto dto)
        {
            var objClientSetup = ClientHelper.GetClientSetupSettings(idClient, idClient);
            if (dto.ConsignmentLengthUom != null && dto.ConsignmentLengthUom != string.Empty)
            {
                try
                {
                    // Used only as a check: if the text does not parse as a LengthUom, the
                    // exception clears the value so that the default is applied below.
                    StringExtensions.ToEnum<LengthUom>(dto.ConsignmentLengthUom);
                }
                catch
                {
                    dto.ConsignmentLengthUom = string.Empty;
                }
            }

            // The culture override takes priority over the client default when it is not an empty
            // string.
            if (dto.ConsignmentLengthUom == null || dto.ConsignmentLengthUom == string.Empty)
            {
                if (dto.Culture != null && dto.Culture.OverrideUnitsOfLength != "")
                {
                    dto.ConsignmentLengthUom = dto.Culture.OverrideUnitsOfLength;
                }
                else
                {
                    dto.ConsignmentLengthUom = objClientSetup.DefaultLengthUom.ToString();
                }
            }

            // Each row is checked on its own. A row with a valid unit keeps it, even when other
            // rows fall back to defaults.
            foreach (var row in dto.Rows)
            {
                if (row.Uom != null && row.Uom != string.Empty)
                {
                    try
                    {
                        StringExtensions.ToEnum<WeightUom>(row.Uom);
                    }
                    catch
                    {
                        row.Uom = string.Empty;
                    }

                }

                if (row.Uom == null || row.Uom == string.Empty)
                {
                    if (dto.Culture != null && dto.Culture.OverrideUnitsOfWeight != "")
                    {
                        row.Uom = dto.Culture.OverrideUnitsOfWeight;
                    }
                    else
                    {
                        row.Uom = objClientSetup.DefaultWeightUom.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills a blank sender or receiver suburb, including the literal "Empty", from the
        /// client's general contact. It then applies the customer's default address when that
        /// default has a suburb id. Both sides use the same general contact.
        /// </summary>
        private void CheckDefaultSenderReceiverDetails(long idClient, ConsignmentImportDto dto)
        {
            if (dto.SenderSuburb == null || dto.SenderSuburb == string.Empty || dto.SenderSuburb == "Empty")//"Empty" is sent by labelling imports that do not handle blank columns
            {
                // Customer defaults are resolved by the customer name set in CheckCustomerName.
                // The empty list is passed as the third argument.
                var defaults = ClientHelper.PopulateDefaultCustomerDetails(idClient, dto.CustomerName, new List<long>());
                var coll = ClientContactHelper.GetClientContact(idClient, idClient, ClientContactType.General);

                if (coll != null)
                {
                    // The contact's suburb replaces the suburb text and id. The contact's name and
                    // address are used only where those fields are blank.
                    var suburb = SuburbHelper.GetSuburb(coll.ClientContactIdSuburb.GetValueOrDefault());
                    if (suburb != null)
                    {
                        dto.SenderSuburb = suburb.Suburb;
                        dto.SenderPostcode = suburb.Postcode;
                        dto.SenderState = suburb.State;
                        dto.SenderIdSuburb = suburb.IdSuburb;
                    }
                    if (dto.SenderName == null || dto.SenderName == string.Empty)
                    {
                        dto.SenderName = coll.ClientContactName;
                    }
                    if (dto.SenderAddress == null || dto.SenderAddress == string.Empty)
                    {
                        dto.SenderAddress = coll.ClientContactAddress1;
                    }
                    if (dto.SenderAddress2 == null || dto.SenderAddress2 == string.Empty)
                    {
                        dto.SenderAddress2 = coll.ClientContactAddress2;
                    }
                }

                // A default sender address with a suburb id overwrites name, contact, phone, email
                // and address lines even when they were supplied. Only the suburb id is replaced,
                // so the suburb, postcode and state text from the contact step remain.
                if (defaults != null && defaults.DefaultSenderAddress.IdSuburb > 0)
                {
                    dto.SenderIdSuburb = defaults.DefaultSenderAddress.IdSuburb;
                    dto.SenderName = defaults.DefaultSenderAddress.Name;
                    dto.ConsignmentSenderContact = defaults.DefaultSenderAddress.LastContactName;
                    dto.ConsignmentSenderPhone = defaults.DefaultSenderAddress.LastContactPhone;
                    dto.SenderEmail = defaults.DefaultSenderAddress.LastContactEmail;
                    dto.SenderAddress = defaults.DefaultSenderAddress.Address1;
                    dto.SenderAddress2 = defaults.DefaultSenderAddress.Address2;
                }

                // A sender name equal to the unknown reverse-geocode name resets only the suburb
                // id to the empty suburb id. The name and address stay as they are.
                if (dto.SenderName == Consts.AddressPointUnknownReverseGeoName)
                {
                    //then we have issues with reverse geo code and we should wipe the suburb etc
                    dto.SenderIdSuburb = Consts.SuburbEmptyId;
                }
            }

            // Same steps as the sender side, using the customer's default receiver address and the
            // same general client contact.
            if (dto.ReceiverSuburb == null || dto.ReceiverSuburb == string.Empty || dto.ReceiverSuburb == "Empty")//"Empty" is sent by labelling imports that do not handle blank columns
            {
                var defaults = ClientHelper.PopulateDefaultCustomerDetails(idClient, dto.CustomerName, new List<long>());
                var coll = ClientContactHelper.GetClientContact(idClient, idClient, ClientContactType.General);

                if (coll != null)
                {
                    var suburb = SuburbHelper.GetSuburb(coll.ClientContactIdSuburb.GetValueOrDefault());
                    if (suburb != null)
                    {
                        dto.ReceiverSuburb = suburb.Suburb;
                        dto.ReceiverPostcode = suburb.Postcode;
                        dto.ReceiverState = suburb.State;
                        dto.ReceiverIdSuburb = suburb.IdSuburb;
                    }
                    if (dto.ReceiverName == null || dto.ReceiverName == string.Empty)
                    {
                        dto.ReceiverName = coll.ClientContactName;
                    }
                    if (dto.ReceiverAddress == null || dto.ReceiverAddress == string.Empty)
                    {
                        dto.ReceiverAddress = coll.ClientContactAddress1;
                    }
                    if (dto.ReceiverAddress2 == null || dto.ReceiverAddress2 == string.Empty)
                    {
                        dto.ReceiverAddress2 = coll.ClientContactAddress2;
                    }
                }

                if (defaults != null && defaults.DefaultReceiverAddress.IdSuburb > 0)
                {
                    dto.ReceiverIdSuburb = defaults.DefaultReceiverAddress.IdSuburb;
                    dto.ReceiverName = defaults.DefaultReceiverAddress.Name;
                    dto.ConsignmentReceiverContact = defaults.DefaultReceiverAddress.LastContactName;
                    dto.ConsignmentReceiverPhone = defaults.DefaultReceiverAddress.LastContactPhone;
                    dto.ReceiverEmail = defaults.DefaultReceiverAddress.LastContactEmail;
                    dto.ReceiverAddress = defaults.DefaultReceiverAddress.Address1;
                    dto.ReceiverAddress2 = defaults.DefaultReceiverAddress.Address2;
                }

                if (dto.ReceiverName == Consts.AddressPointUnknownReverseGeoName)
                {
                    //then we have issues with reverse geo code and we should wipe the suburb etc
                    dto.ReceiverIdSuburb = Consts.SuburbEmptyId;
                }
            }
        }


        /// <summary>
        /// Resolves the customer client id and display name. It tries the customer code, then the
        /// customer name, then the import rule's customer, then the customer identifier. The id is
        /// always written back, and is zero when nothing matched. The name is written back only
        /// when the DTO's name is blank, or when it equals the numeric id text.
        /// </summary>
        public void CheckCustomerName(long idClient, ConsignmentImportDto dto, long idImportRule)
        {
            var idClientCust = 0L;
            var customerName = string.Empty;
            // A match on the trimmed customer code takes priority, and the name-based lookups
            // below are skipped.
            if (dto.CustomerCode != null && dto.CustomerCode.Trim() != string.Empty)
            {
                var objClient = ClientHelper.GetCustomerClientFromCustomerCode(idClient, dto.CustomerCode.Trim());
                if (objClient != null)
                {
                    customerName = objClient.ClientName;
                    idClientCust = objClient.IdClient;
                }
            }
            if (idClientCust <= 0)
            {
                if (dto.CustomerName != null && dto.CustomerName.Trim() != string.Empty)
                {
                    // When the name matches a client and an identifier was given, the DTO's
                    // customer name is replaced by the identifier, while the matched client's name
                    // is kept locally.
                    var objClient = ClientHelper.GetCustomerClientFromName(idClient, dto.CustomerName.Trim());
                    if (objClient != null)
                    {
                        customerName = objClient.ClientName;
                        idClientCust = objClient.IdClient;
                        if (dto.CustomerIdentifier != null && dto.CustomerIdentifier != string.Empty)
                        {
                            dto.CustomerName = dto.CustomerIdentifier;
                        }

                    }
                    else
                    {
                        // An unmatched name is kept as the working name, untrimmed, so the
                        // identifier fallback below can still look it up.
                        customerName = dto.CustomerName;
                    }
                }
            }

            if (idClientCust <= 0)
            {
                // The import rule supplies the customer only when neither the code nor the name
                // resolved one.
                if (idImportRule > 0)
                {
                    idClientCust = ImportRuleHelper.GetCustomerIdClientFromImportRule(idClient, idImportRule);
                    if (idClientCust > 0)
                    {
                        customerName = new ClientHelper().GetClientName(idClientCust);
                    }
                }
            }


            // The identifier is used as the name only when nothing else produced one. It is tried
            // as a client name only while no id has been found.
            if (dto.CustomerIdentifier != null && dto.CustomerIdentifier.Trim() != string.Empty)
            {
                if (customerName == string.Empty)
                {
                    customerName = dto.CustomerIdentifier.Trim();
                }
                if (idClientCust <= 0)
                {
                    // Looks up whichever name is current. This may be the unmatched raw customer
                    // name rather than the identifier, since the identifier is used only when the
                    // working name was empty.
                    var objClient = ClientHelper.GetCustomerClientFromName(idClient, customerName.Trim());
                    if (objClient != null)
                    {
                        idClientCust = objClient.IdClient;
                    }
                }
            }

            // A customer name supplied by the import is not replaced here by the resolved client
            // name.
            if (dto.CustomerName == null || dto.CustomerName == string.Empty)
            {
                dto.CustomerName = customerName;
            }

            dto.CustomerIdClient = idClientCust;

            if (idClientCust > 0)
            {
                // Handles imports that put the customer id in the name column. For example, a name
                // of "482" that resolves to client 482 is replaced by that client's name.
                if (dto.CustomerIdClient.ToString() == dto.CustomerName)
                {
                    dto.CustomerName = customerName;
                }
            }
        }

        /// <summary>
        /// Finds an existing consignment or quote that this import should merge into and stores its
        /// id in ForceIdConsignmentMergeTo. For quote-only imports the stored id is a quote id,
        /// which the caller keeps away from the item merge.
        /// </summary>
        private void CheckMerge(long idClient, ConsignmentImportDto dto)
        {
            if (dto.ForceIdConsignmentMergeTo > 0)
            {
                return;
            }
            // With no consignment number, the first item's barcode of the first row becomes the
            // number, so the lookup below has a key.
            if (dto.Number == null || dto.Number == string.Empty)
            {
                // The checks on counts keep an import with no rows or no items from indexing past
                // the end of the lists.
                if (dto.Rows.Count > 0 && dto.Rows[0].Items.Count > 0 && dto.Rows[0].Items[0].Barcode != string.Empty)
                {
                    dto.Number = dto.Rows[0].Items[0].Barcode;
                }
            }

            // Quotes and consignments are looked up by unique id, the consignment id as text, the
            // number and the customer name, all scoped to the client.
            if (dto.IsQuoteOnlyValue)
            {
                var res = QuoteHelper.LookupQuoteFromImportData(dto.UniqueId, dto.IdConsignment.ToString(), dto.Number, idClient, dto.CustomerName);
                if (res.Coll.Count > 0)
                {
                    // When several records match, the first one returned is used.
                    dto.ForceIdConsignmentMergeTo = res.Coll[0].IdQuote;
                }
            }
            else
            {
                var res = ConsignmentHelper.LookupConsignmentFromImportData(dto.UniqueId, dto.IdConsignment.ToString(), dto.Number, idClient, dto.CustomerName);
                if (res.Coll.Count > 0)
                {
                    dto.ForceIdConsignmentMergeTo = res.Coll[0].IdConsignment;
                }
            }
        }

        //Look for addressPoint code and apply codes to the record is if found
        private void CheckForAutoCompleteAddressLookup(long idClient, ConsignmentImportDto dto)
        {
            // Expands a sender address-point code into name, address and suburb. A matching code
            // always overwrites the name and address lines. The contact, phone and email are
            // filled only where the import left them blank.
            if (dto.SenderAutoCompleteAddress != null && dto.SenderAutoCompleteAddress.Trim() != string.Empty)
            {
                var objAddressPoint = DataAssistance.AddressPointHelper.GetAddressPointCollectionByCode(idClient, dto.SenderAutoCompleteAddress, dto.CustomerIdClient);
                if (objAddressPoint.Count > 0)
                {
                    // The first address point returned is used when the code matches more than
                    // one.
                    dto.SenderName = objAddressPoint[0].AddressPointName;
                    dto.SenderAddress = objAddressPoint[0].AddressPoint;
                    dto.SenderAddress2 = objAddressPoint[0].AddressPoint2;
                    dto.SenderIdSuburb = objAddressPoint[0].IdSuburb.GetValueOrDefault();
                    if (dto.SenderIdSuburb > 0)
                    {
                        var objSuburb = SuburbHelper.GetSuburb(dto.SenderIdSuburb);
                        if (objSuburb != null)
                        {
                            dto.SenderSuburb = objSuburb.Suburb;
                            dto.SenderPostcode = objSuburb.Postcode;
                            dto.SenderState = objSuburb.State;
                        }
                    }
                    // Blank here includes a value made only of whitespace, so a trimmed-empty
                    // contact is replaced.
                    if (dto.ConsignmentSenderContact == null || dto.ConsignmentSenderContact.Trim() == string.Empty)
                    {
                        dto.ConsignmentSenderContact = objAddressPoint[0].AddressPointLastContactName;
                    }
                    if (dto.ConsignmentSenderPhone == null || dto.ConsignmentSenderPhone.Trim() == string.Empty)
                    {
                        dto.ConsignmentSenderPhone = objAddressPoint[0].AddressPointLastContactPhone;
                    }
                    if (dto.SenderEmail == null || dto.SenderEmail.Trim() == string.Empty)
                    {
                        dto.SenderEmail = objAddressPoint[0].AddressPointLastContactEmail;
                    }
                }
            }

            // The receiver code is handled the same way as the sender code, each independently of
            // the other.
            if (dto.ReceiverAutoCompleteAddress != null && dto.ReceiverAutoCompleteAddress.Trim() != string.Empty)
            {
                var objAddressPoint = DataAssistance.AddressPointHelper.GetAddressPointCollectionByCode(idClient, dto.ReceiverAutoCompleteAddress, dto.CustomerIdClient);
                if (objAddressPoint.Count > 0)
                {
                    dto.ReceiverName = objAddressPoint[0].AddressPointName;
                    dto.ReceiverAddress = objAddressPoint[0].AddressPoint;
                    dto.ReceiverAddress2 = objAddressPoint[0].AddressPoint2;
                    dto.ReceiverIdSuburb = objAddressPoint[0].IdSuburb.GetValueOrDefault();
                    if (dto.ReceiverIdSuburb > 0)
                    {
                        var objSuburb = SuburbHelper.GetSuburb(dto.ReceiverIdSuburb);
                        if (objSuburb != null)
                        {
                            dto.ReceiverSuburb = objSuburb.Suburb;
                            dto.ReceiverPostcode = objSuburb.Postcode;
                            dto.ReceiverState = objSuburb.State;
                        }
                    }
                    if (dto.ConsignmentReceiverContact == null || dto.ConsignmentReceiverContact.Trim() == string.Empty)
                    {
                        dto.ConsignmentReceiverContact = objAddressPoint[0].AddressPointLastContactName;
                    }
                    if (dto.ConsignmentReceiverPhone == null || dto.ConsignmentReceiverPhone.Trim() == string.Empty)
                    {
                        dto.ConsignmentReceiverPhone = objAddressPoint[0].AddressPointLastContactPhone;
                    }
                    if (dto.ReceiverEmail == null || dto.ReceiverEmail.Trim() == string.Empty)
                    {
                        dto.ReceiverEmail = objAddressPoint[0].AddressPointLastContactEmail;
                    }
                }
            }
        }

        /// <summary>
        /// Find any suburb we got from import, if found then make sure we use its *** sender suburb and details ***, 
        /// if we can not find it then we need to see if the client parameter allows us to auto insert new ones
        /// if we still did not find it then we need to default it to suburb.empty, and chuck what we found in the suburb into the suburb text field
        /// </summary>
        /// <param name="idClient"> Client that we are adding this booking for</param>
        /// <param name="dto"> Dto to import </param>
        private void MapSendingSuburb(long idClient, ConsignmentImportDto dto)
        {
            // Resolves the sender suburb id from suburb, postcode and state text. A result of zero
            // or less means no existing suburb matched.
            var idSuburb = SuburbHelper.ObtainIdSuburb(dto.SenderSuburb, dto.SenderPostcode, dto.SenderState, idClient);
            if (idSuburb > 0)
            {
                dto.SenderIdSuburb = idSuburb;
            }
            else
            {
                // A new suburb is created only when the client allows it and suburb, postcode and
                // state are all present. Otherwise the suburb id becomes the empty suburb id and
                // any non-blank suburb text is appended to Address2 between ** markers so it is not lost.
                if (ClientHelper.AutoCreateSuburbsIfNotAvailableOnImport(idClient) && dto.SenderSuburb != null && dto.SenderSuburb != string.Empty && dto.SenderPostcode != null && dto.SenderPostcode != string.Empty && dto.SenderState != null && dto.SenderState != string.Empty)
                {
                    var idCountry = new ClientHelper().GetClientDefaultCountry(idClient);
                    dto.SenderIdSuburb = SuburbHelper.InsertSuburb(idClient, idCountry, dto.SenderSuburb, dto.SenderPostcode, dto.SenderState);
                }
                else
                {
                    dto.SenderIdSuburb = Consts.SuburbEmptyId;
                    if (dto.SenderSuburb != null && dto.SenderSuburb != string.Empty && dto.SenderSuburb != "Empty")
                    {
                        // For example, Address2 "Unit 4" with suburb "Northside", state "ST" and
                        // postcode "1000" becomes "Unit 4 **Northside ST, 1000**". An empty
                        // Address2 gives "**Northside ST, 1000**".
                        dto.SenderAddress2 += (dto.SenderAddress2 == string.Empty ? "**" : " **") + dto.SenderSuburb + " " + dto.SenderState + ", " + dto.SenderPostcode + "**";
                    }
                }
            }
        }

        /// <summary>
        /// Find any suburb we got from import, if found then make sure we use its *** receiver suburb and details ***, 
        /// if we can not find it then we need to see if the client parameter allows us to auto insert new ones
        /// if we still did not find it then we need to default it to suburb.empty, and chuck what we found in the suburb into the suburb text field
        /// </summary>
        /// <param name="idClient"> Client that we are adding for</param>
        /// <param name="dto"> Dto to import </param>
        private void MapReceivingSuburb(long idClient, ConsignmentImportDto dto)
        {
            // Same resolution as the sender side, writing only receiver fields.
            var idSuburb = SuburbHelper.ObtainIdSuburb(dto.ReceiverSuburb, dto.ReceiverPostcode, dto.ReceiverState, idClient);
            if (idSuburb > 0)
            {
                dto.ReceiverIdSuburb = idSuburb;
            }
            else
            {
                // A receiver suburb is inserted only when all three of suburb, postcode and state
                // are present and the client allows auto-creation.
                if (ClientHelper.AutoCreateSuburbsIfNotAvailableOnImport(idClient) && dto.ReceiverSuburb != null && dto.ReceiverSuburb != string.Empty && dto.ReceiverPostcode != null && dto.ReceiverPostcode != string.Empty && dto.ReceiverState != null && dto.ReceiverState != string.Empty)
                {
                    var idCountry = new ClientHelper().GetClientDefaultCountry(idClient);
                    dto.ReceiverIdSuburb = SuburbHelper.InsertSuburb(idClient, idCountry, dto.ReceiverSuburb, dto.ReceiverPostcode, dto.ReceiverState);
                }
                else
                {
                    dto.ReceiverIdSuburb = Consts.SuburbEmptyId;
                    if (dto.ReceiverSuburb != null && dto.ReceiverSuburb != string.Empty && dto.ReceiverSuburb != "Empty")
                    {
                        dto.ReceiverAddress2 += (dto.ReceiverAddress2 == string.Empty ? "**" : " **") + dto.ReceiverSuburb + " " + dto.ReceiverState + ", " + dto.ReceiverPostcode + "**";
                    }
                }
            }
        }

        /// <summary>
        /// Find any suburb we got from import, if found then make sure we use its *** OnForwards suburb and details ***. 
        /// If we just did not find one then move on with life as we do not care about it throwing an error on us, if not found then we just move on with life 
        /// and leave it as it was, by design it should have default to -1 naturally.
        /// </summary>
        /// <param name="idClient">Client that we are adding for</param>
        /// <param name="dto"> Dto to import </param>
        private void MapOnforwardSuburb(long idClient, ConsignmentImportDto dto)
        {
            // A blank onforward suburb is skipped entirely, and the onforward suburb id keeps its
            // imported value.
            if (dto.OnforwardSuburb == null || dto.OnforwardSuburb == string.Empty)
            {
                return;
            }

            // Only a successful match changes the id. Unlike the sender and receiver sides, a miss
            // never inserts a suburb, sets the empty suburb id or touches the address text.
            var idSuburb = SuburbHelper.ObtainIdSuburb(dto.OnforwardSuburb, dto.OnforwardPostcode, dto.OnforwardState, idClient);
            if (idSuburb > 0)
            {
                dto.OnforwardIdSuburb = idSuburb;
            }
        }
#endregion
    }
}
