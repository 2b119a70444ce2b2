/*
 * Sizes, merges and rewrites consignment rows for taxi mode, where a parent consignment collects
 * child stop consignments. UpdateTaxiParentCounts gathers the active rows of every non-cancelled
 * child and groups identical ones into merged import rows with TAXI-prefixed barcodes. It hands
 * them to MergeConsignmentRowSummary, which overwrites the parent's rows by position, marks
 * surplus rows and items deleted, and inserts any rows left over. UpdateTaxiSpecialInstructions
 * writes the child receiver names into the parent's pickup instructions. ClearChildTaxiFields
 * resets a stop DTO to a blank receiver with zeroed rows. Other helpers flag large rows, attach
 * named additional services, pick a client-specific prefix from the sender state, correct
 * suspicious dimensions and record an imported customer price.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataAccess;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;
using System.Windows;
using System.Linq.Expressions;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        #region TAXIMODE override

        /// <summary>
        /// Returns true on the first of three tests that passes: the report item type is the
        /// client's pallet or skid type, the average weight per unit is above 60, or any dimension
        /// is above 3.5. For example, weight 130 over quantity 2 gives 65, so the row is large. A
        /// row with zero quantity and no dimensions returns false unless its item type matches.
        /// </summary>
        public static bool IsConsignmentRowSummaryLarge(long idClient, ConsignmentRowSummary row)
        {
            // The pallet and skid ids are looked up again for the client on every call.
            var ids = ItemTypeHelper.GetCommonItemTypeIds(idClient);
            var palletItemTypeId = ids.IdItemTypePallet;
            var skidItemTypeId = ids.IdItemTypeSkid;

            // A null report item type is compared as 0.
            if (row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == palletItemTypeId ||
                row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == skidItemTypeId)
            {
                return true;
            }

            // The decimal quantity and weight are used when present, with the integer fields as
            // fallback. The quantity must be positive so that the division below cannot divide by
            // zero.
            if (row.QuantityDecimal.GetValueOrDefault(row.Quantity) > 0)
            {
                if ((row.WeightDecimal.GetValueOrDefault(row.Weight) / row.QuantityDecimal.GetValueOrDefault(row.Quantity)) > 60)
                {

                    return true;
                }
            }
            // Missing dimensions count as 0. Each side is tested on its own, not the volume.
            if (row.Length.GetValueOrDefault(0) > 3.5M || row.Width.GetValueOrDefault(0) > 3.5M || row.Height.GetValueOrDefault(0) > 3.5M)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Trims each name and skips blank ones. Names that resolve to an extra charge are added
        /// through AddWebExtraChargers under the system user. Names that don't resolve leave a
        /// System comment on the consignment instead. Nothing at all happens when idConsignment is
        /// not positive, and a name listed twice is processed twice.
        /// </summary>
        public static void InsertListAdditionalServices(long idConsignment, long idClient, bool isPickupRequest, List<string> additionalServiceList)
        {
            foreach (string extrachargerName in additionalServiceList)
            {
                string chargerName = extrachargerName.Trim();
                if (chargerName != string.Empty && idConsignment > 0)
                {
                    // A result above 0 means the name matched an extra charge for this client.
                    long idExtraCharge = ExtraChargeTypeHelper.GetIdExtraChargeByName(idClient, chargerName);
                    string commentMessage = string.Empty;
                    if (idExtraCharge > 0)
                    {
                        //Get originale name
                        chargerName = ExtraChargeTypeHelper.GetExtraChargeNameById(idClient, idExtraCharge);
                        if (chargerName != string.Empty)
                        {
                            AddWebExtraChargers(idConsignment, Consts.SystemIdUser, isPickupRequest, chargerName, idClient);
                        }
                        else
                        {
                            // The message quotes the untrimmed imported text.
                            commentMessage = "Additional Service: '" + extrachargerName + "' invalid during import";
                        }
                    }
                    else
                    {
                        commentMessage = "Additional Service: '" + extrachargerName + "' invalid during import";
                    }

                    // A comment is written only for the two failure branches above.
                    if (commentMessage != string.Empty)
                    {
                        // The comment is stamped in UTC with the system user as author.
                        ConsignmentCommentHelper.AddComment(idConsignment, idClient, ConsignmentCommentType.System, commentMessage, Consts.SystemIdUser, System.DateTime.UtcNow);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a prefix chosen from the sender suburb's state, but only for the clients matched
        /// by Consts.ZalviniaIdClient and Consts.AllaRoIdClient. For example, a Zalvinia sender in
        /// VIC gives "V". Every other case returns an empty string: another client, no sender
        /// suburb, a state not listed, or an AllaRo customer that does not qualify.
        /// </summary>
        private static string LookForDefaultPrefixOverride(long idClient, ConsignmentImportDto dto)
        {
            if (idClient == Consts.ZalviniaIdClient)
            {
                if (dto.SenderIdSuburb > 0)
                {
                    // States outside these cases leave the switch and reach the empty-string
                    // return.
                    switch (SuburbHelper.GetSuburb(dto.SenderIdSuburb).State)
                    {
                        case "NSW":
                        case "ACT":
                            return "N";
                        case "QLD":
                            return "Q";
                        case "VIC":
                        case "TAS":
                            return "V";
                        case "SA":
                        case "NT":
                            return "S";
                        case "WA":
                            return "W";
                    }
                }
            }
            else if (idClient == Consts.AllaRoIdClient)
            {
                if (dto.CustomerIdClient > 0)
                {
                    // The customer client's data filter tag is read here so it can be searched for
                    // "-PLATINUM-".
                    string filter = new ClientHelper().GetClientDataFilterTag(dto.CustomerIdClient);
                    if (dto.SenderIdSuburb > 0)
                    {
                        // Customer 46847 qualifies whatever its tag; any other customer needs
                        // "-PLATINUM-" in its filter tag.
                        if (dto.CustomerIdClient == 46847 || filter.Contains("-PLATINUM-") == true)
                        {
                            switch (SuburbHelper.GetSuburb(dto.SenderIdSuburb).State)
                            {
                                case "NSW":
                                    return "EGN";
                                case "ACT":
                                    return "EGA";
                                case "QLD":
                                    return "EGQ";
                                case "VIC":
                                    return "EGV";
                                case "TAS":
                                    return "EGT";
                                case "SA":
                                    return "EGS";
                                case "NT":
                                    return "EGD";
                                case "WA":
                                    return "EGW";
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins the receiver names of all non-cancelled children, ordered by first delivery
        /// completion and then consignment number, into "Taxi Stops: A, B". That text replaces any
        /// earlier taxi stops text in the parent's pickup special instructions. For example, "Call
        /// first Taxi Stops: X" with children Y and Z becomes "Call first Taxi Stops: Y, Z". With
        /// no live children nothing is saved, so old stop text stays.
        /// </summary>
        public static void UpdateTaxiSpecialInstructions(long parentIdCon)
        {
            var qpickCollection = new ConsignmentQuery();
            qpickCollection.Where(
                                            qpickCollection.ConsignmentParentIdConsignment.Equal(parentIdCon),
                                            qpickCollection.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString()));
            qpickCollection.OrderBy(qpickCollection.ConsignmentDeliveryFirstCompleteDate.Ascending, qpickCollection.ConsignmentNumber.Ascending);

            var taxiStopCollection = new ConsignmentCollection();
            taxiStopCollection.Load(qpickCollection);


            string taxiStops = string.Empty;

            foreach (var taxiStop in taxiStopCollection)
            {
                // The names are separated by a comma and space, with no separator before the
                // first.
                taxiStops = taxiStops + (taxiStops == string.Empty ? "" : ", ") + taxiStop.ReceiverName;
            }

            if (taxiStops != string.Empty)
            {
                taxiStops = "Taxi Stops: " + taxiStops;
                var consignment = new Consignment();
                if (consignment.LoadByPrimaryKey(parentIdCon))
                {
                    if (consignment.PickupSpecialInstructions != string.Empty)
                    {
                        string specialInstruction = consignment.PickupSpecialInstructions;
                        if (specialInstruction.Contains("Taxi Stops:"))
                        {
                            // Everything from the marker onward is cut, including any text typed
                            // after the old stop list.
                            specialInstruction = specialInstruction.Substring(0, specialInstruction.IndexOf("Taxi Stops:")).Trim();
                            consignment.PickupSpecialInstructions = specialInstruction;
                        }

                    }
                    // A single space separates the remaining instructions from the new stop list;
                    // there is no space when the instructions are empty.
                    consignment.PickupSpecialInstructions = consignment.PickupSpecialInstructions + (consignment.PickupSpecialInstructions == string.Empty ? "" : " ") + taxiStops;
                    consignment.Save();
                }
            }
        }

        /// <summary>
        /// Rebuilds the parent's rows from its children. Active rows of the non-cancelled children
        /// are grouped by a text key. Quantity, weight and pallet count are summed per group,
        /// references are comma-joined, and every item is carried over as a barcode. The result
        /// replaces the parent's rows through MergeConsignmentRowSummary, and the parent is flagged
        /// for price and export checks.
        /// </summary>
        public static void UpdateTaxiParentCounts(long idClient, long parentIdCon)
        {
            // This subquery selects the ids of the live children for the In filter on row
            // summaries.
            var qconSub = new ConsignmentQuery("q5");
            qconSub.Where(qconSub.ConsignmentParentIdConsignment == parentIdCon,
                qconSub.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString());
            qconSub.Select(qconSub.IdConsignment);

            var qcrs = new ConsignmentRowSummaryQuery("q6");
            qcrs.Where(qcrs.IdConsignment.In(qconSub), qcrs.ConsignmentRowSummaryStatus.Equal(((int)ConsignmentItemStatus.Active)));

            ConsignmentRowSummaryCollection consignmentRows = new ConsignmentRowSummaryCollection();
            consignmentRows.Load(qcrs);

            List<ConsignmentRowImportDto> mergeListRows = new List<ConsignmentRowImportDto>();
            Dictionary<string, ConsignmentRowImportDto> dictionary = new Dictionary<string, ConsignmentRowImportDto>();

            foreach (var consignmentRow in consignmentRows)
            {
                // The key uses lower-cased, trimmed text and the dimension and cubic values.
                // Fields outside the key, such as reference, weight, quantity and dangerous goods
                // ids, never split a group; the first row seen supplies them.
                string key = consignmentRow.Description.ToLower().Trim() +
                    consignmentRow.ConsignmentRowDangerousGoodsNotes.ToLower().Trim() +
                    consignmentRow.Length.GetValueOrDefault(0).ToString() +
                    consignmentRow.Width.GetValueOrDefault(0).ToString() +
                    consignmentRow.Height.GetValueOrDefault(0).ToString() +
                    consignmentRow.CubicQty.GetValueOrDefault(0).ToString() +
                    consignmentRow.ConsignmentRowOrderSummary.ToLower().Trim() +
                    consignmentRow.StockCode.ToLower().Trim() +
                    consignmentRow.ItemContentsDescription.ToLower().Trim();

                if (dictionary.ContainsKey(key) == false)
                {
                    // The first row of a group seeds the merged row. Reference, Uom and the Extra
                    // fields start blank so they can be filled or left empty below.
                    var newRow = new ConsignmentRowImportDto();
                    newRow.Items = new List<ConsignmentItemImportDto>();

                    newRow.Description = consignmentRow.Description;
                    newRow.Length = consignmentRow.Length.GetValueOrDefault(0);
                    newRow.Width = consignmentRow.Width.GetValueOrDefault(0);
                    newRow.Height = consignmentRow.Height.GetValueOrDefault(0);
                    newRow.CubicQty = consignmentRow.CubicQty.GetValueOrDefault(0);
                    newRow.Reference = string.Empty;
                    newRow.Uom = string.Empty;
                    newRow.Extra2 = string.Empty;
                    newRow.Extra1 = string.Empty;

                    newRow.StockCode = consignmentRow.StockCode;
                    newRow.DangerousGoodsNotes = consignmentRow.ConsignmentRowDangerousGoodsNotes;
                    newRow.IdDangerousGoods = consignmentRow.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0);
                    newRow.IdDangerousGoods2 = consignmentRow.ConsignmentRowIdDangerousGoods2.GetValueOrDefault(0);
                    newRow.DangerousGoodsNumberOfContainers = consignmentRow.ConsignmentRowDgNumberOfContainers;
                    newRow.DangerousGoodsNumberOfContainers2 = consignmentRow.ConsignmentRowDgNumberOfContainers2;
                    newRow.DangerousGoodsAggregateWeight = consignmentRow.ConsignmentRowDgAggregateWeight;
                    newRow.DangerousGoodsAggregateWeight2 = consignmentRow.ConsignmentRowDgAggregateWeight2;
                    newRow.DangerousGoodsContainerType = consignmentRow.ConsignmentRowDgContainerType;
                    newRow.DangerousGoodsContainerType2 = consignmentRow.ConsignmentRowDgContainerType2;
                    newRow.ConsignmentRowOrderSummary = consignmentRow.ConsignmentRowOrderSummary;
                    newRow.ItemContentsDescription = consignmentRow.ItemContentsDescription;

                    dictionary.Add(key, newRow);
                    // mergeListRows keeps the order in which groups were first seen, and that
                    // order decides which parent row each group overwrites.
                    mergeListRows.Add(newRow);
                }

                ConsignmentRowImportDto mergedRow = dictionary[key];
                // The merged row accumulates the values of every row in its group, including the
                // one that created it.
                mergedRow.QtyDecimal = mergedRow.QtyDecimal + consignmentRow.QuantityDecimal.GetValueOrDefault(consignmentRow.Quantity);
                mergedRow.Weight = mergedRow.Weight + consignmentRow.WeightDecimal.GetValueOrDefault(consignmentRow.Weight);
                mergedRow.PalletQty = mergedRow.PalletQty + consignmentRow.PalletQty.GetValueOrDefault(0);

                // Non-empty references are joined in load order, so "R1", "" and "R2" give
                // "R1,R2".
                if (consignmentRow.Reference != string.Empty)
                {
                    mergedRow.Reference = mergedRow.Reference + (mergedRow.Reference == string.Empty ? "" : ",") + consignmentRow.Reference;
                }

                // The active items of each child row are queried one row at a time.
                ConsignmentItemQuery qci = new ConsignmentItemQuery();
                qci.Where(
                    qci.IdConsignment.Equal(consignmentRow.IdConsignment.GetValueOrDefault(0)),
                    qci.IdConsignmentRowSummary.Equal(consignmentRow.IdConsignmentRowSummary),
                    qci.ConsignmentItemStatus.Equal((int)ConsignmentItemStatus.Active));

                var consignmentItemCollection = new ConsignmentItemCollection();
                consignmentItemCollection.Load(qci);

                foreach (var con in consignmentItemCollection)
                {
                    var newItem = new ConsignmentItemImportDto(mergedRow);
                    // Codes get a "TAXI" prefix on the parent so they differ from the child's own
                    // codes. Empty codes stay empty.
                    newItem.Barcode = con.ConsignmentScanCode == string.Empty ? "" : "TAXI" + con.ConsignmentScanCode;
                    newItem.AlternateBarcode = con.ConsignmentAlternateScanCode == string.Empty ? "" : "TAXI" + con.ConsignmentAlternateScanCode;
                    mergedRow.Items.Add(newItem);
                }
            }

            // The parent's rows are matched by position against mergeListRows; see
            // MergeConsignmentRowSummary.
            MergeConsignmentRowSummary(idClient, parentIdCon, mergeListRows);

            var parentCon = new Consignment();
            if (parentCon.LoadByPrimaryKey(parentIdCon))
            {
                // The price check flag follows whether the client's price module is enabled. An
                // export check is requested because base data changed, and both are saved
                // together.
                parentCon.ConsignmentPriceCheck = GeneralHelper.PriceModuleModuleEnabled(idClient);
                ConsignmentExportCheckReq(parentCon, ConsignmentExportCheckReqReason.BaseDataChange, string.Empty);
                parentCon.Save();
            }
        }

        /// <summary>
        /// Turns a DTO into a blank taxi stop linked to parentIdConsignment. Rows are kept once per
        /// lower-cased description, with the first occurrence winning. Each kept row is copied
        /// through Merge, then its quantities, weight and dimensions are zeroed and its items
        /// emptied. For example, rows "Box", "box" and "Pallet" become "Box" and "Pallet" with no
        /// items.
        /// </summary>
        public static void ClearChildTaxiFields(ConsignmentImportDto taxiStopDto, long parentIdConsignment)
        {
            // A stop is a child, so it carries no stop count of its own.
            taxiStopDto.ConsignmentTaxiStopCount = 0;
            taxiStopDto.TaxiParentIdConsignment = parentIdConsignment;
            taxiStopDto.UniqueId = string.Empty;
            taxiStopDto.NewUniqueId = string.Empty;
            taxiStopDto.ReceiverName = Consts.AddressPointUnknownReverseGeoName;
            taxiStopDto.ReceiverAddress = string.Empty;
            taxiStopDto.ReceiverAddress2 = string.Empty;
            taxiStopDto.ReceiverSuburb = "Empty"; // To trigger insert of suburb
            taxiStopDto.ReceiverState = "Empty";
            // Placeholder postcode paired with the "Empty" suburb and state above.
            taxiStopDto.ReceiverPostcode = "0000";
            taxiStopDto.PickupRequest = string.Empty;

            List<ConsignmentRowImportDto> updatedRows = new List<ConsignmentRowImportDto>();
            List<string> lastList = new List<string>();
            foreach (var csr in taxiStopDto.Rows)
            {
                // The comparison is case-insensitive only through ToLower; surrounding spaces
                // still make descriptions differ.
                if (lastList.Contains(csr.Description.ToLower()) == false)
                {
                    lastList.Add(csr.Description.ToLower());
                    var newRow = new ConsignmentRowImportDto();
                    // Merge copies the source row with default options before the numeric fields
                    // are cleared.
                    newRow.Merge(csr, new MergeOptionsDto());
                    newRow.Qty = 0;
                    newRow.CubicQty = 0;
                    newRow.QtyDecimal = 0;
                    newRow.Weight = 0;
                    newRow.Length = 0;
                    newRow.Width = 0;
                    newRow.Height = 0;
                    newRow.Items = new List<ConsignmentItemImportDto>();
                    updatedRows.Add(newRow);
                }
            }
            // The DTO's row list is replaced, not edited in place.
            taxiStopDto.Rows = updatedRows;
        }

        /// <summary>
        /// Adjusts dimensions that look as if they were entered in a smaller unit, when the
        /// client's default length unit is m or yd. Nothing runs when DoNotRunDimsSafety is set.
        /// Only rows with all three dimensions positive are checked, and the rows are changed in
        /// place.
        /// </summary>
        public static void CheckItemUnits(List<ConsignmentRowImportDto> rows, string consignmentLengthUnitOfMeasure, ClientSetupSettingsDto defaultUom)
        {
            if (defaultUom.DoNotRunDimsSafety) { return; }

            if (defaultUom.DefaultLengthUom == LengthUom.m || defaultUom.DefaultLengthUom == LengthUom.yd)
            {
                foreach (var csr in rows)
                {
                    if (csr.Length > 0 && csr.Width > 0 && csr.Height > 0)
                    {
                        // A row without a cubic quantity takes its item quantity.
                        if (csr.CubicQty <= 0) { csr.CubicQty = csr.Qty; }

                        decimal im3 = csr.Length * csr.Width * csr.Height;

                        if (defaultUom.DefaultLengthUom == LengthUom.m)
                        {
                            // In metres, a volume over 40,000,000 or a side of 1200 or more
                            // (height strictly above 1200) is read as millimetres, unless the
                            // consignment already declares mm. For example, 1200×800×600 is
                            // converted from millimetres.
                            if ((im3 > 40000000 || csr.Length >= 1200 || csr.Width >= 1200 || csr.Height > 1200) &&
                                consignmentLengthUnitOfMeasure != LengthUom.mm.ToString())
                            {
                                csr.Length = UomConvertor.ConvertLength(csr.Length, LengthUom.mm.ToString(), defaultUom.DefaultLengthUom);
                                csr.Width = UomConvertor.ConvertLength(csr.Width, LengthUom.mm.ToString(), defaultUom.DefaultLengthUom);
                                csr.Height = UomConvertor.ConvertLength(csr.Height, LengthUom.mm.ToString(), defaultUom.DefaultLengthUom);
                                im3 = csr.Length * csr.Width * csr.Height;
                            }
                            else
                            {
                                // Otherwise a volume over 20 or a side of 12 or more is read as
                                // centimetres, unless cm is declared. For example, 120×80×60 gives
                                // 576,000, which is below the millimetre limit but above 20, so it
                                // is converted from centimetres.
                                if ((im3 > 20 || csr.Length >= 12 || csr.Width >= 12 || csr.Height > 12) &&
                                    consignmentLengthUnitOfMeasure != LengthUom.cm.ToString())
                                {
                                    csr.Length = UomConvertor.ConvertLength(csr.Length, LengthUom.cm.ToString(), defaultUom.DefaultLengthUom);
                                    csr.Width = UomConvertor.ConvertLength(csr.Width, LengthUom.cm.ToString(), defaultUom.DefaultLengthUom);
                                    csr.Height = UomConvertor.ConvertLength(csr.Height, LengthUom.cm.ToString(), defaultUom.DefaultLengthUom);
                                    im3 = csr.Length * csr.Width * csr.Height;
                                }
                            }

                        }
                        // The yd branch and the m branch never both run, since the default unit is
                        // only one of them.
                        if (defaultUom.DefaultLengthUom == LengthUom.yd)
                        {
                            // In yards, a volume over 40 or a side of 12 or more is read as
                            // inches, unless the consignment declares that unit. For example,
                            // 48×40×30 is converted from inches.
                            if (im3 > 40 || csr.Length >= 12 || csr.Width >= 12 || csr.Height > 12)
                            {
                                if (consignmentLengthUnitOfMeasure != LengthUom.inc.ToString())
                                {
                                    csr.Length = UomConvertor.ConvertLength(csr.Length, LengthUom.inc.ToString(), defaultUom.DefaultLengthUom);
                                    csr.Width = UomConvertor.ConvertLength(csr.Width, LengthUom.inc.ToString(), defaultUom.DefaultLengthUom);
                                    csr.Height = UomConvertor.ConvertLength(csr.Height, LengthUom.inc.ToString(), defaultUom.DefaultLengthUom);
                                    im3 = csr.Length * csr.Width * csr.Height;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the imported base price as the consignment's ServiceCustomer price. It builds
        /// one flat-rate row labelled "Imported Price", attaches the consignment's service level
        /// and totals, adds service tax, and passes the single result to
        /// PriceHelper.AddConsignmentPrice.
        /// </summary>
        private void InsertCustomerConsignmentPrices(Consignment newConsignment, decimal consignmentBaseCustomerPriceOverride, long idUser)
        {
            var rateResults = new RateServiceResultDto(null);
            var sDetailCustomer = new RateServiceDetailDto(null);
            sDetailCustomer.RequestDto = new RateServiceRequestDto();             //We create new Detail to force override of customerRate for new con

            sDetailCustomer.RequestDto.IdClient = newConsignment.IdClient.GetValueOrDefault(0);
            var newCustomerRow = new RateServiceDetailRowDto(new RateServiceRequestRowDto(), RateServicePriceType.FlatRate, "Imported Price", sDetailCustomer);
            // The detail holds only this one flat-rate value.
            newCustomerRow.AddValue(1, consignmentBaseCustomerPriceOverride, RateServicePriceType.FlatRate);
            sDetailCustomer.ItemRowList.Add(newCustomerRow);

            var serviceCalculatorHelper = new RateCalculatorLogicHelperDto();
            serviceCalculatorHelper.ServiceLevel = newConsignment.ConsignmentServiceType;
            // Null totals become 0 and a null point-to-point flag becomes false.
            serviceCalculatorHelper.TotalQty = newConsignment.ConsignmentTotalQty.GetValueOrDefault(0);
            serviceCalculatorHelper.TotalWeight = newConsignment.ConsignmentTotalWeight.GetValueOrDefault(0);
            serviceCalculatorHelper.TotalCubic = newConsignment.ConsignmentTotalCubic.GetValueOrDefault(0);
            serviceCalculatorHelper.IsPointToPoint = newConsignment.ConsignmentIsPointToPoint.GetValueOrDefault(false);
            sDetailCustomer.RateCalcHelper = serviceCalculatorHelper;					//We attach our calculatorHelper so we can apply allocated ratesId and valid dates
            sDetailCustomer.RateTypeOfRate = RateType.ServiceCustomer;
            // Tax is inserted before the detail joins the results, so the stored price includes
            // the tax rows.
            RateCalculator.InsertServiceTax(sDetailCustomer, serviceCalculatorHelper);
            rateResults.Results.Add(sDetailCustomer);
            PriceHelper.AddConsignmentPrice(idUser, PriceType.ConsignmentServiceCustomer, newConsignment, rateResults);
        }

        #endregion

        /// <summary>
        /// Same merge, with missing barcodes created as new items.
        /// </summary>
        public static void MergeConsignmentRowSummary(long idClient, long idConsignment, List<ConsignmentRowImportDto> list)
        {
            MergeConsignmentRowSummary(idClient, idConsignment, list, false);
        }

        /// <summary>
        /// Matches the consignment's live rows, loaded in id order, against list by position. Row i
        /// is updated from list[i]. Existing rows beyond the list are deleted along with their
        /// items, and list entries beyond the existing rows are inserted after the save. For
        /// example, 3 rows and 2 entries delete the third row, while 1 row and 3 entries insert two
        /// rows.
        /// </summary>
        public static void MergeConsignmentRowSummary(long idClient, long idConsignment, List<ConsignmentRowImportDto> list, bool skipCreatingBarcodes)
        {
            ConsignmentRowSummaryCollection consignmentRows = new ConsignmentRowSummaryCollection();
            ConsignmentRowSummaryQuery qConRowCollection = new ConsignmentRowSummaryQuery();
            // The query is sent to the database group assigned to the client.
            qConRowCollection.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            // A row whose status is null counts as live; only Deleted rows are excluded.
            qConRowCollection.Where(
                                        qConRowCollection.IdConsignment.Equal(idConsignment),
                                        qConRowCollection.ConsignmentRowSummaryStatus.IsNull() |
                                        qConRowCollection.ConsignmentRowSummaryStatus
                                            .NotEqual(
                                                 (int)ConsignmentItemStatus.Deleted));
            qConRowCollection.OrderBy(qConRowCollection.IdConsignmentRowSummary.Ascending);
            // The query reads the read-write database so that rows written just before this call
            // are visible.
            qConRowCollection.ReadWriteDb();
            consignmentRows.Load(qConRowCollection);
            int rowIndex = 0;

            foreach (var consignmentRow in consignmentRows)
            {
                if (list.Count <= rowIndex)
                {
                    // Surplus rows and their items are only marked Deleted; the single Save below
                    // persists this.
                    consignmentRow.ConsignmentRowSummaryStatus = (int)ConsignmentItemStatus.Deleted;
                    foreach (var item in consignmentRow.ConsignmentItemCollectionByIdConsignmentRowSummary)
                    {
                        item.ConsignmentItemStatus = (int)ConsignmentItemStatus.Deleted;
                    }
                    rowIndex++;
                    continue;
                }

                // The consignmentRow.Quantity checks below use whatever quantity the row holds
                // after this update.
                PopulateConsignmentRowSummaryUpdate(idClient, consignmentRow, list[rowIndex]);

                var taxiItemIndex = 0;
                foreach (var consignmentItem in consignmentRow.ConsignmentItemCollectionByIdConsignmentRowSummary)
                {
                    // A null item status counts as Active. Items that are not active are skipped
                    // and do not use up a barcode position.
                    if (consignmentItem.ConsignmentItemStatus.GetValueOrDefault(((int)ConsignmentItemStatus.Active)) == (int)ConsignmentItemStatus.Active)
                    {
                        // When the list row carries items, active items beyond its item count or
                        // beyond the row quantity are deleted. For example, with quantity 2, three
                        // list items and four active items, items 0 and 1 take barcodes and items
                        // 2 and 3 are deleted. When the list row has no items, existing items are
                        // left as they are.
                        if (list[rowIndex].Items.Count > 0 == true &&
                            (list[rowIndex].Items.Count <= taxiItemIndex ||
                             taxiItemIndex >= consignmentRow.Quantity))
                        {
                            consignmentItem.ConsignmentItemStatus = (int)ConsignmentItemStatus.Deleted;
                            taxiItemIndex++;
                            continue;
                        }

                        if (list[rowIndex].Items.Count > 0 == true)
                        {
                            consignmentItem.ConsignmentItemStatus = (int)ConsignmentItemStatus.Active;
                            consignmentItem.ConsignmentBarcodeSetViaImport = true;
                            consignmentItem.ConsignmentScanCode = list[rowIndex].Items[taxiItemIndex].Barcode;
                            // The alternate code is overwritten only by a non-empty value, so an
                            // existing alternate code survives a blank one.
                            if (list[rowIndex].Items[taxiItemIndex].AlternateBarcode != null && list[rowIndex].Items[taxiItemIndex].AlternateBarcode != string.Empty)
                            {
                                consignmentItem.ConsignmentAlternateScanCode = list[rowIndex].Items[taxiItemIndex].AlternateBarcode;
                            }

                        }
                        taxiItemIndex++;
                    }
                }

                // Then address the barcodes which did not match,

                if (skipCreatingBarcodes == false)
                {
                    // Barcodes not yet placed become new items, up to the row quantity. For
                    // example, with three list items, quantity 3 and one existing item, two items
                    // are inserted.
                    while (list[rowIndex].Items.Count > taxiItemIndex && taxiItemIndex < consignmentRow.Quantity)
                    {
                        InsertConsignmentItem(idConsignment, list[rowIndex].Items[taxiItemIndex].Barcode, consignmentRow.IdConsignmentRowSummary, true, list[rowIndex].Items[taxiItemIndex].AlternateBarcode, idClient);
                        taxiItemIndex++;
                    }
                }

                rowIndex++;
            }

            // Updates and deletions are saved before new rows are inserted.
            consignmentRows.Save();

            // List entries with no existing row to overwrite are inserted as new row summaries, in
            // list order.
            while (list.Count > rowIndex)
            {
                InsertConsignmentRowSummary(idClient, idConsignment, list[rowIndex]);
                rowIndex++;
            }
        }
    }
}
