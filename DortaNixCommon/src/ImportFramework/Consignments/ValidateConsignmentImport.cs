/*
 * Validates and normalises imported consignments in place, recording problems as codes in each
 * consignment's ValidationErrors list instead of throwing. The manifest overloads first rewrite
 * manifests that use mapping rule 104, so that each extra barcode becomes its own consignment, and
 * then validate every consignment. For each consignment the order matters: trim the number and
 * references, drop items with null or short barcodes, turn pallet quantities into rows, and
 * reconcile each row's items against its quantity. Only then does it check required fields, the
 * arrival date and the suburbs. The overloads without isApiImport pass false, which turns off the
 * checks that apply only to API imports for Consts.AllaRoIdClient.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework;

using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.Consignments.Dto;
using System.Linq;
using System.Globalization;
using DortaNix.Common;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public class ValidateConsignmentImport
    {
        //custom validation start
        public void ValidateConsignmentManfiest(long idClient, ManifestImportDto dtoManifest)
        {
            ValidateConsignmentManfiest(idClient, dtoManifest, false);
        }

        public void ValidateConsignmentManfiest(long idClient, ManifestImportDto dtoManifest, bool isApiImport)
        {
            // Rule 104 rewrites the manifest before validation, so the split consignments are then
            // validated like any other.
            if (dtoManifest != null && dtoManifest.IdXmlImportMappingRule == 104L)
            {
                DravarioExpressTransformation(idClient, dtoManifest);
            }

            foreach (ConsignmentImportDto dto in dtoManifest.Consignments)
            {
                ValidateConsignmentManfiest(idClient, dto, isApiImport);
            }
        }

        public void ValidateConsignmentManfiest(long idClient, ConsignmentImportDto dto)
        {
            ValidateConsignmentManfiest(idClient, dto, false);
        }

        public void ValidateConsignmentManfiest(long idClient, ConsignmentImportDto dto, bool isApiImport)
        {
            // trim consignment leading & trailing whitespace

            dto.Number = dto.Number.Trim();
            // Number and both references must be non-null, since Trim on null throws before any
            // error can be recorded.
            dto.SenderReference = dto.SenderReference.Trim();
            dto.ReceiverReference = dto.ReceiverReference.Trim();

            // Runs first so every remaining barcode is non-null with at least four characters;
            // later steps call Trim, ToLower and CompareTo on barcodes without null checks.
            CheckForInvalidBarcodes(dto);
            ValidatePalletQty(dto);
            ValidateItemRowCount(dto);

            ValidateMissingData(idClient, dto, isApiImport);
            ValidateSendingSuburb(idClient, dto, isApiImport);
            ValidateReceiverSuburb(idClient, dto, isApiImport);

            // A consignment whose sender name is exactly this marker is flagged NoLineItems even
            // when it has rows.
            if (dto.SenderName == "XXXCustomerPriceXXX")
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.NoLineItems);
            }
        }

        private void CheckForInvalidBarcodes(ConsignmentImportDto dto)
        {

            foreach (ConsignmentRowImportDto row in dto.Rows)
            {
                //remove all item with invalid barcode
                List<ConsignmentItemImportDto> removeItems = new List<ConsignmentItemImportDto>();

                foreach (ConsignmentItemImportDto item in row.Items)
                {
                    //incase its a placeholder barcode in the importfile remove the line. we need to have a barcode of at least 4 charaters to be valid.
                    if (item.Barcode == null || item.Barcode.Length <= 3)
                    {
                        removeItems.Add(item);
                    }
                }

                //remove all item with invalid barcode
                foreach (ConsignmentItemImportDto item in removeItems)
                {
                    row.Items.Remove(item);
                }
            }
        }

        //since they cant import one paciel with 2 labels and a qty of 2 its single barcode, we break it down to multipe consignments.
        private void DravarioExpressTransformation(long idClient, ManifestImportDto dtoManifest)
        {
            // New consignments are held aside and appended after the loop, since adding to
            // Consignments while enumerating it would throw.
            List<ConsignmentImportDto> newConsignments = new List<ConsignmentImportDto>();

            // start model massage 
            foreach (ConsignmentImportDto dto in dtoManifest.Consignments)
            {
                // total qty always returns 1
                foreach (ConsignmentRowImportDto row in dto.Rows)
                {
                    // Every row's Qty becomes 1 whatever the file gave, including rows that hold
                    // no items.
                    row.Qty = 1;

                    //massage data to create a single consignment for each barcode.
                    if (row.Items.Count > 1)
                    {
                        // Starts at 1 so item 0 stays with the original consignment. Example: a
                        // row with barcodes B1, B2, B3 keeps B1 and yields two new consignments,
                        // filled from this one through Merge with default options, each given a
                        // single row holding B2 or B3 with Qty 1.
                        for (int i = 1; i < row.Items.Count; i++)
                        {
                            //create new consignment and add item\row and barcode
                            ConsignmentImportDto newConsignment = new ConsignmentImportDto();
                            newConsignment.Merge(dto, new MergeOptionsDto());
                            newConsignments.Add(newConsignment);

                            //create new row with barcode
                            newConsignment.Rows = new List<ConsignmentRowImportDto>();
                            newConsignment.Rows.Add(new ConsignmentRowImportDto()
                            {
                                Items = new List<ConsignmentItemImportDto> { row.Items[i] },
                                Qty = 1
                            });
                        }

                        //orginal consignment row only gets the original item.
                        row.Items = new List<ConsignmentItemImportDto>() { row.Items[0] };
                    }
                }
            }

            //add the extra rows into the consignment.
            foreach (var newConsignment in newConsignments)
            {
                dtoManifest.Consignments.Add(newConsignment);
            }

            // Covers originals and new consignments alike: the current Number moves to
            // SenderReference and the first item's barcode becomes the Number, so in the example
            // the original becomes B1 and the new ones B2 and B3. Each consignment needs a row
            // with an item here or indexing throws, and short barcodes are not yet filtered.
            foreach (var consignment in dtoManifest.Consignments)
            {
                consignment.SenderReference = consignment.Number;
                consignment.Number = consignment.Rows[0].Items[0].Barcode;
            }
        }



        private void ValidateMissingData(long idClient, ConsignmentImportDto dto, bool isApiImport)
        {
            // DateString is only checked for presence; its format is never parsed, unlike
            // DateStringArrived below.
            if (dto.DateString == null || dto.DateString == String.Empty)
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingDate);
            }

            if (dto.SenderName == null || dto.SenderName == String.Empty)
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingSenderName);
            }

            if (dto.ReceiverName == null || dto.ReceiverName == String.Empty)
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingReceiverName);
            }

            if (dto.SenderPostcode == null || dto.SenderPostcode == String.Empty)
            {
                // For the AllaRo client on API imports a missing postcode is always an error;
                // otherwise it is tolerated when a suburb id above zero is already set.
                if (idClient == Consts.AllaRoIdClient && isApiImport)
                {
                    dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingSenderPostcode);
                }
                else if (dto.SenderIdSuburb <= 0)
                {
                    dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingSenderPostcode);
                }
            }
            if (dto.ReceiverPostcode == null || dto.ReceiverPostcode == String.Empty)
            {
                if (idClient == Consts.AllaRoIdClient && isApiImport)
                {
                    dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingReceiverPostcode);
                }
                else if (dto.ReceiverIdSuburb <= 0)
                {
                    dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingReceiverPostcode);
                }
            }

            // A missing customer code together with a missing customer name is an error only for
            // the AllaRo client on API imports; every other import passes.
            if (dto.CustomerCode == null || dto.CustomerCode == String.Empty)
            {
                if (dto.CustomerName == null || dto.CustomerName == String.Empty)
                {
                    if (idClient == Consts.AllaRoIdClient && isApiImport)
                    {
                        dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingCustomerCode);
                    }
                }
            }

            //possible transformation
            // some clients are passing the DangerousGoods attribute with yes/no
            if (dto.DangerousGoodsNotes != null)
            {
                // Values such as "No", " false " or "FALSE" are cleared to empty; any other text
                // is kept.
                if (dto.DangerousGoodsNotes.Trim().ToLower() == "no" || dto.DangerousGoodsNotes.Trim().ToLower() == "false")
                {
                    dto.DangerousGoodsNotes = String.Empty;
                }
            }


            foreach (ConsignmentRowImportDto row in dto.Rows)
            {
                if (row.Description == null || row.Description == String.Empty)
                {
                    row.Description = String.Empty;
                }

                foreach (ConsignmentItemImportDto item in row.Items)
                {
                    if (item.Barcode == null || item.Barcode == String.Empty)
                    {
                        dto.ValidationErrors.Add(ConsignmentValidationErrors.MissingBarcode);
                    }
                }

                //bubble sort the barcode over bag codes
                try
                {
                    // Orders the row's items by barcode with string.CompareTo, which compares by
                    // the current culture; if the comparison throws, the error is logged and
                    // validation continues.
                    row.Items.Sort(delegate (ConsignmentItemImportDto x1, ConsignmentItemImportDto y1)
                    {
                        return x1.Barcode.CompareTo(y1.Barcode);
                    });
                }
                catch (Exception ex)
                {
                    ex.Log();
                }
            }

            try
            {
                // The parsed value is discarded, since parsing here only proves the format; any
                // exception lands in the catch as InvalidFormattedDate, and a null
                // DateStringArrived passes.
                if (dto.DateStringArrived != null)
                {

                    // Branches are tried in order: text with both a T and a colon goes to
                    // DateTime.Parse under the current culture; without a culture, text with a
                    // dash must match yyyy-M-d; with a culture, its short date pattern or its
                    // override format is required; anything else must match d/M/yyyy.
                    if (dto.DateStringArrived.Contains("T") && dto.DateStringArrived.Contains(":"))
                    {
                        DateTime.Parse(dto.DateStringArrived);
                    }
                    else if (dto.Culture == null && dto.DateStringArrived.Contains("-"))
                    {
                        DateTime.ParseExact(dto.DateStringArrived, "yyyy-M-d", CultureInfo.InvariantCulture);
                    }
                    else if (dto.Culture != null)
                    {
                        if (dto.Culture.OverrideDateFormatString == string.Empty)
                        {
                            // With the invariant provider, a slash in the pattern matches a
                            // literal slash, not the culture's own date separator.
                            DateTime.ParseExact(dto.DateStringArrived, dto.Culture.Culture.DateTimeFormat.ShortDatePattern, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            DateTime.ParseExact(dto.DateStringArrived, dto.Culture.OverrideDateFormatString, CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        DateTime.ParseExact(dto.DateStringArrived, "d/M/yyyy", CultureInfo.InvariantCulture);
                    }
                }
            }
            catch
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.InvalidFormattedDate);
            }
        }

        private void ValidateSendingSuburb(long idClient, ConsignmentImportDto dto, bool isApiImport)
        {
            // An id of zero or below is an error for every client; the AllaRo API check below also
            // rejects the designated empty-suburb id.
            if (dto.SenderIdSuburb <= 0)
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.SendingSuburbMissing);
            }

            if (idClient == Consts.AllaRoIdClient)
            {
                if (isApiImport && dto.SenderIdSuburb == Consts.SuburbEmptyId)
                {
                    dto.ValidationErrors.Add(ConsignmentValidationErrors.SendingSuburbMissing);
                }
            }
        }

        private void ValidateReceiverSuburb(long idClient, ConsignmentImportDto dto, bool isApiImport)
        {
            if (dto.ReceiverIdSuburb <= 0)
            {
                dto.ValidationErrors.Add(ConsignmentValidationErrors.ReceivingSuburbMissing);
            }
            if (idClient == Consts.AllaRoIdClient)
            {
                if (isApiImport && dto.ReceiverIdSuburb == Consts.SuburbEmptyId)
                {
                    dto.ValidationErrors.Add(ConsignmentValidationErrors.ReceivingSuburbMissing);
                }
            }
        }

        /// <summary>
        /// Turns PalletQty into rows. Example: a row with Qty 0 and PalletQty 2 becomes a Qty 2
        /// Pallet row, while a row with Qty 3 and PalletQty 2 keeps Qty 3 and gains a separate Qty
        /// 2 Pallet row with the same Reference.
        /// </summary>
        private void ValidatePalletQty(ConsignmentImportDto dto)
        {
            List<ConsignmentRowImportDto> newRows = new List<ConsignmentRowImportDto>();

            foreach (ConsignmentRowImportDto row in dto.Rows)
            {
                if (row.PalletQty > 0)
                {
                    if (row.Qty == 0)
                    {
                        // original intention
                        row.Qty = row.PalletQty;
                        row.Description = "Pallet";
                    }
                    else
                    {
                        // some imports use it as a separate add thats not intended... so rather than update one and change the other.... 
                        // we just create another row with the balance
                        ConsignmentRowImportDto newRow = new ConsignmentRowImportDto();
                        newRow.Qty = row.PalletQty;
                        newRow.Description = "Pallet";
                        newRow.Reference = row.Reference;
                        newRows.Add(newRow);
                    }
                    // Zeroed so that running this again on the same consignment does not add
                    // another pallet row.
                    row.PalletQty = 0;
                }
                if (row.Description == null || row.Description == String.Empty)
                {
                    row.Description = "Item";
                }
            }

            // Appended after the loop because the list cannot change during foreach, so these rows
            // follow all original rows.
            foreach (ConsignmentRowImportDto newRow in newRows)
            {
                dto.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Reconciles barcoded items with row quantities in stages. It drops duplicate and blank
        /// barcodes, pulls out items matching the consignment number, and refills short rows from
        /// what was pulled. When the barcode count and the total Qty disagree, it adjusts
        /// quantities or re-deals all items. It then removes invalid rows and finally moves surplus
        /// items to rows still short of their Qty.
        /// </summary>
        private void ValidateItemRowCount(ConsignmentImportDto dto)
        {
            string consignmentBarcode = dto.Number.Trim().ToLower();

            List<ConsignmentItemImportDto> removeUnderpaymentItems = new List<ConsignmentItemImportDto>();
            int itemCountWithBarcode = 0;
            int totalQty = 0;

            List<string> callBarcodes = new List<string>();
            List<ConsignmentItemImportDto> removedItems = new List<ConsignmentItemImportDto>();

            //remove duplicate
            foreach (ConsignmentRowImportDto consignmentRow in dto.Rows)
            {
                bool itemWasRemoved = false;

                foreach (ConsignmentItemImportDto item in consignmentRow.Items)
                {
                    // Duplicates are found by exact, case-sensitive match across all rows, so the
                    // first occurrence in row order is kept.
                    if (item.Barcode == String.Empty || callBarcodes.Contains(item.Barcode))
                    {
                        removedItems.Add(item);
                    }
                    else
                    {
                        callBarcodes.Add(item.Barcode);
                        itemCountWithBarcode++;
                    }
                }

                // removedItems accumulates across rows, so this is true for every row after the
                // first removal, not only for rows that lost an item.
                itemWasRemoved = removedItems.Count > 0;

                // remove duplicated barcode and/or no barcode
                foreach (ConsignmentItemImportDto item in removedItems)
                {
                    consignmentRow.Items.Remove(item);
                }

                if (itemWasRemoved)
                {
                    if (consignmentRow.QtyOverridenByBarcodeQty)
                    {
                        // if barcode should overrider the default qty then change the qty to match any barcoded events
                        consignmentRow.Qty = consignmentRow.Items.Count;
                    }
                }
                // totalQty sums Qty after any barcode override and is compared with
                // itemCountWithBarcode further down.
                totalQty += consignmentRow.Qty;

                //make sure the consignment barcode is only assigned to one row by itself
                //move other consignmnet barcodes that match the consignment barcode out of the row and let it be processed in next step
                if (consignmentRow.Qty > 0)
                {
                    foreach (ConsignmentItemImportDto item in consignmentRow.Items)
                    {
                        // Items whose barcode equals the consignment number, ignoring case and
                        // surrounding spaces, leave the row unless they have an AlternateBarcode;
                        // they join the removed pool and may be dealt back below.
                        if (item.Barcode.Trim().ToLower() == consignmentBarcode)
                        {
                            if (item.AlternateBarcode == null || item.AlternateBarcode == String.Empty)
                            {
                                removeUnderpaymentItems.Add(item);
                            }
                        }
                    }

                    foreach (ConsignmentItemImportDto item in removeUnderpaymentItems)
                    {
                        consignmentRow.Items.Remove(item);
                        if (item.Barcode.Trim() != String.Empty)
                        {
                            removedItems.Add(item);
                        }
                    }
                }
            }

            // The pool holds duplicates, blank barcodes and number-matching items alike; rows are
            // topped up in order from its front until Items reaches Qty, and anything left over is
            // not put back.
            if (removedItems.Count > 0)
            {
                try
                {
                    foreach (ConsignmentRowImportDto consignmentRow in dto.Rows)
                    {
                        //need the barcode to be part of the row.
                        //add the submit barcodes to the rows until its rows match the Qty
                        while (consignmentRow.Qty > 0 && consignmentRow.Items.Count < consignmentRow.Qty && removedItems.Count > 0)
                        {
                            consignmentRow.Items.Add(removedItems[0]);
                            removedItems.RemoveAt(0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.Log();
                }
            }

            List<ConsignmentItemImportDto> items = new List<ConsignmentItemImportDto>();

            bool overWrite = false;

            // total time used to add barcodes but now needs to send rows as qty though barcoding should not change....
            foreach (ConsignmentRowImportDto consignmentRow in dto.Rows)
            {
                // Example: a single row with Qty 0 and three distinct barcodes gives a count of 3
                // against a total of 0, so the row's Qty becomes 3; a row whose item count differs
                // from a nonzero Qty sets overWrite instead.
                if (itemCountWithBarcode != totalQty)
                {
                    if (consignmentRow.Qty != consignmentRow.Items.Count)
                    {
                        //rows bigger then qty and no qty given
                        if (consignmentRow.Items.Count > consignmentRow.Qty && consignmentRow.Qty == 0)
                        {
                            consignmentRow.Qty = consignmentRow.Items.Count;
                        }
                        else
                        {
                            overWrite = true;
                        }
                    }
                    if (consignmentRow.Qty == 0)
                    {
                        // still need to send a row... IE its only meer barcodes has been associated with a row with no qty

                        if (consignmentRow.Weight > 0)
                        {
                            consignmentRow.Qty = 1;
                        }
                    }
                }

                foreach (ConsignmentItemImportDto item in consignmentRow.Items)
                {
                    items.Add(item);
                }
            }

            // Re-deals all collected items by each row's Qty in row order. Example: rows with Qty
            // 2 and 1 and items A, B, C, D end with A, B and with C, and D is dropped.
            if (overWrite && items.Count > 0)
            {
                foreach (ConsignmentRowImportDto consignmentRow in dto.Rows)
                {
                    consignmentRow.Items = new List<ConsignmentItemImportDto>();
                    int qty = consignmentRow.Qty;
                    while ((qty) > 0 && items.Count > 0)
                    {
                        consignmentRow.Items.Add(items[0]);
                        items.Remove(items[0]);
                        qty--;
                    }
                }
            }

            //Remove empty rows too..

            List<ConsignmentRowImportDto> removeRows = new List<ConsignmentRowImportDto>();
            int rowCount = 0;

            foreach (ConsignmentRowImportDto row in dto.Rows)
            {
                // add row if non empty
                if (row.IsValidRow)
                {
                    rowCount++;
                    List<ConsignmentItemImportDto> nullBarcodedItemToBeRemoved = new List<ConsignmentItemImportDto>();
                    foreach (ConsignmentItemImportDto item in row.Items)
                    {
                        if (item.Barcode == String.Empty)
                        {
                            nullBarcodedItemToBeRemoved.Add(item);
                        }
                    }
                    foreach (ConsignmentItemImportDto item in nullBarcodedItemToBeRemoved)
                    {
                        row.Items.Remove(item);
                    }
                }
                else
                {
                    removeRows.Add(row);
                }
            }

            foreach (ConsignmentRowImportDto line in removeRows)
            {
                dto.Rows.Remove(line);
            }

            if (dto.Rows.Count == 0 && rowCount == 0)
            {
                // Send warning back for complete order no lines
                dto.ValidationErrors.Add(ConsignmentValidationErrors.NoLineItems);
            }

            // last check to make sure nothing fails....

            List<ConsignmentItemImportDto> orphansToBeAssignedSecondPass = new List<ConsignmentItemImportDto>();

            // Final balancing: rows with more items than Qty shed items from the front, and rows
            // with fewer items take them in order. Example: row 1 with Qty 1 and A, B and row 2
            // with Qty 2 and C end as B and as C, A; orphans that fit nowhere are dropped.
            foreach (ConsignmentRowImportDto row in dto.Rows) //Items
            {
                while (row.Qty < row.Items.Count && row.Items.Count > 0)
                {
                    orphansToBeAssignedSecondPass.Add(row.Items[0]);
                    row.Items.Remove(row.Items[0]);
                }
            }

            foreach (ConsignmentRowImportDto row in dto.Rows) //Items
            {
                while (row.Qty > row.Items.Count && orphansToBeAssignedSecondPass.Count > 0)
                {
                    row.Items.Add(orphansToBeAssignedSecondPass[0]);
                    orphansToBeAssignedSecondPass.Remove(orphansToBeAssignedSecondPass[0]);
                }
            }
        }
    }
}
