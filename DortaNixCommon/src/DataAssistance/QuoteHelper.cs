/*
 * Helpers that create and update quote records through EntitySpaces entities: notes, file links,
 * extra charges, row summaries built from imported consignment rows, the quote's dangerous-goods
 * id list, and a customer price for a consignment built from a quote's stored totals. Imported
 * data goes in two ways. LookupQuoteFromImportData finds an existing quote by id, remote unique id
 * or quote number. AddQuote maps a whole ConsignmentImportDto onto a new or merged quote and saves
 * it with its rows in one transaction. No state is shared between calls; each method loads the
 * client settings or entities it needs. InsertQuoteRowSummary returns an unsaved entity, so the
 * caller must save it.
 */
using BusinessObjects;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.Tools;

namespace DortaNix.Common.DataAssistance
{
    public class QuoteHelper
    {
        /// <summary>
        /// Creates an active note stamped with the current UTC time and saves it at once. A time
        /// zone id is stored only when tzi is given and the lookup returns a positive id; otherwise
        /// QuoteNoteIdTimeZone is left unset.
        /// </summary>
        public static void AddQuoteComment(long idQuote, long idClient, long idUser, string comment, TimeZoneInfo? tzi)
        {
            var newEntity = new BusinessObjects.QuoteNotes();
            newEntity.IdQuote = idQuote;
            newEntity.IdClient = idClient;
            newEntity.QuoteNoteCreatedDateTime = DateTime.UtcNow;
            newEntity.QuoteNoteCreatedByIdUser = idUser;
            newEntity.QuoteNoteStatus = DortaNix.Common.Enumerator.QuoteNoteStatus.Active.ToInt();
            newEntity.QuoteNote = comment;

            if (tzi != null)
            {
                var idTz = TimeZoneHelper.GetIdTimeZone(tzi.Id);
                if (idTz > 0)
                {
                    newEntity.QuoteNoteIdTimeZone = idTz;
                }
            }

            newEntity.Save();
        }

        /// <summary>
        /// Links an existing file location to a quote as an active link, saves it at once, and
        /// returns the new link's key. idClient is not written to the entity.
        /// </summary>
        public static long AddFileToQuote(long idQuote, long idClient, long idUser, long idFileLocation, string title, string notes)
        {
            BusinessObjects.QuoteFileLink newEntity = new BusinessObjects.QuoteFileLink();

            newEntity.IdQuote = idQuote;
            newEntity.IdFileLocation = idFileLocation;
            newEntity.QuoteFileLinkTitle = title;
            newEntity.QuoteFileLinkNotes = notes;
            newEntity.QuoteFileLinkCreatedDate = DateTime.UtcNow;
            newEntity.QuoteFileLinkCreatedIdUser = idUser;
            newEntity.QuoteFileLinkStatus = DortaNix.Common.Enumerator.QuoteFileLinkStatus.Active.ToInt();

            newEntity.Save();

            // The key is read after Save, so the caller gets the id that the save produced.
            return newEntity.IdQuoteFileLink;
        }

        /// <summary>
        /// Returns null for rows flagged invalid. Otherwise it returns a new QuoteRowSummary tied
        /// to idQuote and filled by PopulateQuoteRowSummaryUpdate. The entity is not saved here;
        /// the caller must add and save it.
        /// </summary>
        public static BusinessObjects.QuoteRowSummary? InsertQuoteRowSummary(long idClient, long idQuote, DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto row)
        {
            if (row.IsValidRow == false)
            {
                return null;
            }

            BusinessObjects.QuoteRowSummary quoteRow = new BusinessObjects.QuoteRowSummary();
            quoteRow.IdQuote = idQuote;

            PopulateQuoteRowSummaryUpdate(idClient, quoteRow, row);

            return quoteRow;
        }

        /// <summary>
        /// Copies an imported row onto the entity and converts its weight into the client's default
        /// weight unit. If any dimension or the cubic quantity is given, it fills the others with a
        /// minimum of 1. Client setup settings are loaded on every call.
        /// </summary>
        private static void PopulateQuoteRowSummaryUpdate(long idClient, BusinessObjects.QuoteRowSummary newRow, ConsignmentRowImportDto row)
        {
            int minValue = 1;
            var clientSetup = Common.DataAssistance.ClientHelper.GetClientSetupSettings(idClient, idClient);

            newRow.Description = row.Description;
            newRow.Quantity = Convert.ToInt32(row.Qty);
            // A weight strictly between 0 and 1 is raised to 1 before the integer conversion
            // below, so a 0.3 weight is stored as 1 instead of rounding to 0. This writes back
            // into the caller's row object.
            if (row.Weight < 1 && row.Weight > 0)
            {
                row.Weight = 1;
            }
            // Convert.ToInt32 rounds to the nearest integer, with midpoints going to the even
            // value, so 2.5 becomes 2 and 3.5 becomes 4.
            newRow.Weight = Convert.ToInt32(row.Weight);
            newRow.Height = row.Height;
            newRow.Width = row.Width;
            newRow.Length = row.Length;

            newRow.CubicQty = row.CubicQty;

            newRow.QuoteRowStatus = DortaNix.Common.Enumerator.QuoteRowStatus.Active.ToInt();
            newRow.Reference = row.Reference;
            if (row.IdDangerousGoods > 0)
            {
                newRow.IdDangerousGoods = row.IdDangerousGoods;
            }
            if (row.DangerousGoodsNotes != null && row.DangerousGoodsNotes != string.Empty)
            {
                newRow.DangerousGoodsNote = row.DangerousGoodsNotes;
            }
            newRow.QuoteRowExtra1 = row.Extra1;
            newRow.QuoteRowExtra2 = row.Extra2;
            // The client's default unit is used only when both the entity's current unit and the
            // row's unit are empty strings; otherwise the row's unit is copied as it is.
            if (newRow.Uom == string.Empty && row.Uom == string.Empty)
            {
                newRow.Uom = clientSetup.DefaultWeightUom.ToString();
            }
            else
            {
                newRow.Uom = row.Uom;
            }

            // Any unit other than the client default triggers a weight conversion, and the unit is
            // then reset to the default. Rows leave this method in the client's default weight
            // unit.
            if (newRow.Uom != clientSetup.DefaultWeightUom.ToString())
            {
                newRow.Weight = DortaNix.Common.Tools.UomConvertor.ConvertWeight(newRow.Weight, newRow.Uom, clientSetup.DefaultWeightUom);
                newRow.Uom = clientSetup.DefaultWeightUom.ToString();
            }

            // A cubic quantity with no positive dimension is cleared, so the next block does not
            // turn it into a 1 x 1 x 1 item.
            if (newRow.CubicQty > 0 && (newRow.Width <= 0 && newRow.Height <= 0 && newRow.Length <= 0))
            {
                newRow.CubicQty = 0;
            }


            // Once any dimension or the cubic quantity is positive, every non-positive value among
            // the four becomes 1. For example, Length 50 with the rest at 0 stores Width 1, Height
            // 1 and CubicQty 1.
            if (newRow.CubicQty > 0 || newRow.Width > 0 || newRow.Height > 0 || newRow.Length > 0)
            {
                if (newRow.CubicQty <= 0)
                {
                    newRow.CubicQty = minValue;
                }
                if (newRow.Width <= 0)
                {
                    newRow.Width = minValue;
                }
                if (newRow.Height <= 0)
                {
                    newRow.Height = minValue;
                }
                if (newRow.Length <= 0)
                {
                    newRow.Length = minValue;
                }
            }


            // Cubic is computed from the import row's own values rather than the adjusted entity
            // values. In the example above, Length 50 with the other values at 0 gives Cubic 0.
            newRow.Cubic = row.CubicQty * row.Length * row.Width * row.Height;
        }

        /// <summary>
        /// Rebuilds the quote's dangerous-goods id list from its active rows that carry a
        /// dangerous-goods id. The list is a comma-joined string of distinct ids in first-seen
        /// order, passed to DangerousGoodsHelper.UpdateDangerousGoodsIdListInQuote.
        /// </summary>
        public static void CheckDgFromItems(long idQuote, long idClient)
        {
            var drs = new QuoteRowSummaryQuery();
            drs.Where(drs.IdQuote == idQuote,
                drs.QuoteRowStatus == DortaNix.Common.Enumerator.QuoteRowStatus.Active.ToInt(),
                drs.IdDangerousGoods.IsNotNull()
                );
            // Only the dangerous-goods column is selected, so the loaded entities carry just that
            // value.
            drs.Select(drs.IdDangerousGoods);

            var doneLines = new QuoteRowSummaryCollection();
            doneLines.Load(drs);

            string idDataCollection = String.Empty;
            foreach (var line in doneLines)
            {
                // Both the list and the candidate are wrapped in commas so whole ids are compared.
                // For the list "3,112", ",3,112," does not contain ",12,", so 12 is still added.
                if (!("," + idDataCollection + ",").Contains("," + line.IdDangerousGoods.GetValueOrDefault(0).ToString() + ","))
                {
                    idDataCollection += (idDataCollection == String.Empty ? "" : ",") + line.IdDangerousGoods.GetValueOrDefault(0).ToString();
                }
            }

            if (idDataCollection == String.Empty)
            {
                // When no active row carries a dangerous-goods id, "--" is sent instead of an
                // empty string.
                idDataCollection = "--";
            }

            DortaNix.Common.DataAssistance.DangerousGoodsHelper.UpdateDangerousGoodsIdListInQuote(idQuote, idClient, idDataCollection);
        }

        /// <summary>
        /// Adds an active extra service to the quote with value 0 and saves it at once. Its title
        /// is the name looked up for the extra charge type within the client.
        /// </summary>
        internal static void AddExtraChargers(long idClient, long idQuote, long idUser, long idExtraChargeType)
        {
            string extraChargerName = DortaNix.Common.DataAssistance.ExtraChargeTypeHelper.GetExtraChargeNameById(idClient, idExtraChargeType);

            var newExtraCharge = new BusinessObjects.QuoteExtraService();
            newExtraCharge.IdExtraChargeType = idExtraChargeType;
            newExtraCharge.QuoteExtraServiceTitle = extraChargerName;
            newExtraCharge.QuoteExtraServiceAdditionalNotes = string.Empty;

            newExtraCharge.QuoteExtraServiceCreatedDate = DateTime.UtcNow;
            newExtraCharge.QuoteExtraServiceCreatedIdUser = idUser;
            newExtraCharge.QuoteExtraServiceStatus = DortaNix.Common.Enumerator.QuoteExtraServiceStatus.Active.ToInt();
            newExtraCharge.QuoteExtraServiceValue = 0;
            newExtraCharge.IdQuote = idQuote;
            newExtraCharge.Save();
        }

        /// <summary>
        /// Builds a RateServiceResultDto from the quote's stored totals and hands it to
        /// PriceHelper.AddConsignmentPrice as the consignment's customer price. It holds one
        /// flat-rate "Quoted" row for the base total, a fixed tax, one additional service per
        /// active extra service and one levy per active levy. Null base or tax totals count as 0.
        /// </summary>
        internal static void InsertConsignmentPrices(BusinessObjects.Consignment newConsignment, BusinessObjects.Quote quote, long idUser)
        {
            RateServiceResultDto? rateResult = new RateServiceResultDto(null);
            RateServiceDetailDto? rateDetail = new RateServiceDetailDto(null);

            RateServiceDetailRowDto rowDetail = new RateServiceDetailRowDto(new RateServiceRequestRowDto(), DortaNix.Common.Enumerator.RateServicePriceType.FlatRate, "Quoted", rateDetail);
            // The whole base total goes into a single flat-rate value rather than being rebuilt
            // from the quote's rows.
            rowDetail.AddValue(1, quote.PriceBaseTotal.GetValueOrDefault(0), DortaNix.Common.Enumerator.RateServicePriceType.FlatRate);
            rateDetail.ItemRowList.Add(rowDetail);

            RateServiceTaxDto tax = new RateServiceTaxDto(rateDetail);
            tax.FixedValue = quote.PriceTaxTotal.GetValueOrDefault(0);
            tax.Title = quote.PriceTaxTitle;
            rateDetail.TaxList.Add(tax);

            // Inactive extra services are skipped. Values are copied as stored, so an extra added
            // by AddExtraChargers contributes 0 until its value changes.
            foreach (var extraCharge in quote.QuoteExtraServiceCollectionByIdQuote)
            {
                if (extraCharge.QuoteExtraServiceStatus != QuoteExtraServiceStatus.Active.ToInt())
                {
                    continue;
                }

                var newLevy = new RateServiceAdditionalServiceChargeDto(rateDetail);
                newLevy.AddValue(1, extraCharge.QuoteExtraServiceValue);
                newLevy.Title = extraCharge.QuoteExtraServiceTitle;
                rateDetail.AdditionalServiceList.Add(newLevy);
            }

            // Only active levies are copied, each as a fixed value with its title.
            foreach (var levy in quote.QuoteLevyCollectionByIdQuote)
            {
                if (levy.QuoteLevyStatus != QuoteLevyStatus.Active.ToInt())
                {
                    continue;
                }

                var newLevy = new RateServiceLevyRowDto(rateDetail);
                newLevy.Title = levy.QuoteLevyTitle;
                newLevy.FixedValue = levy.QuoteLevyValue;
                rateDetail.RateLevyList.Add(newLevy);
            }

            rateResult.Results.Add(rateDetail);

            PriceHelper.AddConsignmentPrice(idUser, DortaNix.Common.Enumerator.PriceType.ConsignmentServiceCustomer, newConsignment, rateResult);
        }

        /// <summary>
        /// Loads the quote by key and changes its status only when it belongs to idClient. It
        /// returns false both for a missing quote and for another client's quote.
        /// </summary>
        internal bool SetStatus(long idQuote, long idClient, QuoteStatus quoteStatus)
        {
            var qt = new Quote();
            if (qt.LoadByPrimaryKey(idQuote))
            {
                if (qt.IdClient.GetValueOrDefault(0) == idClient)
                {
                    qt.QuoteStatus = quoteStatus.ToInt();
                    qt.Save();
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Passes an empty customer name, so the number search applies no customer filter.
        /// </summary>
        public static Dto.LookupQuoteFromImportDataResultDto? LookupQuoteFromImportData(string uniqueId, string idQuote, string number, long idClient)
        {
            return LookupQuoteFromImportData(uniqueId, idQuote, number, idClient, String.Empty);
        }

        /// <summary>
        /// Finds a client's quote in this order: a positive numeric idQuote, otherwise a uniqueId.
        /// If neither is given, or the chosen filter matches nothing, it falls back to the quote
        /// number. Every query is limited to the client and forced to the client's assigned
        /// database group. A missing number is reported as invalid only when the number search is
        /// needed.
        /// </summary>
        public static Dto.LookupQuoteFromImportDataResultDto? LookupQuoteFromImportData(string uniqueId, string idQuote, string number, long idClient, string customerName)
        {
            // Trimming here lets the number match despite surrounding spaces in the import.
            if (number != null)
            {
                number = number.Trim();
            }
            Dto.LookupQuoteFromImportDataResultDto result = new Dto.LookupQuoteFromImportDataResultDto();
            QuoteCollection? quotes = new QuoteCollection();

            QuoteQuery? qtq = new QuoteQuery();
            qtq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qtq.Where(qtq.IdClient == idClient);

            long idQtParsed = 0;
            bool lookForQuoteNumber = true;
            // Ids that are empty, "0", non-numeric or not positive are ignored; for example "abc"
            // falls through to the uniqueId check.
            if (idQuote != null && idQuote.Trim() != string.Empty && idQuote.Trim() != "0" && long.TryParse(idQuote, out idQtParsed) && idQtParsed > 0)
            {
                qtq.Where(qtq.IdQuote.Equal(idQtParsed));
                lookForQuoteNumber = false;
            }
            else if (uniqueId != null && uniqueId.Trim() != string.Empty && uniqueId.Trim() != "0")
            {
                qtq.Where(qtq.QuoteRemoteUniqueId.Equal(uniqueId));
                lookForQuoteNumber = false;
            }

            // GetRecordCount runs only when an id or uniqueId filter was applied. If it finds
            // nothing, the query is replaced by a new one, so that filter is dropped.
            if (lookForQuoteNumber || qtq.GetRecordCount() <= 0)
            {
                qtq = new QuoteQuery();
                qtq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                qtq.Where(qtq.IdClient == idClient);
                if (number == null || number == string.Empty)
                {
                    result.StatusText = "Missing quote number";
                    result.ValidData = false;
                    return result;
                }
                // The number search is limited to quotes created in the last two months (UTC) that
                // are not deleted.
                qtq.Where(qtq.QuoteNumber == number, qtq.QuoteCreatedDate > DateTime.UtcNow.AddMonths(-2), qtq.QuoteStatus.NotEqual(QuoteStatus.Deleted.ToInt()));
                if (customerName != null && customerName != string.Empty)
                {
                    // Quotes with no customer identifier name match any customer; otherwise the
                    // name must equal the trimmed customer name.
                    qtq.Where(qtq.Or(qtq.CustomerAgentIdentifierName.IsNull(), qtq.CustomerAgentIdentifierName.Equal(customerName.Trim())));
                }
                // Newest first with a page size of 1, so at most one quote is loaded, the one with
                // the highest IdQuote.
                qtq.OrderBy(qtq.IdQuote.Descending);
                qtq.es.PageNumber = 1;
                qtq.es.PageSize = 1;
            }

            quotes.Load(qtq);

            // If nothing matched and uniqueId parses as a GUID, the search is retried with a blank
            // uniqueId, so it runs by idQuote or number. The retry cannot reach this branch again
            // because its uniqueId is empty.
            if (quotes.Count <= 0 && uniqueId != null && uniqueId.Trim() != String.Empty && uniqueId.Trim() != "0")
            {
                var guid = Guid.Empty;
                if (Guid.TryParse(uniqueId, out guid))
                {
                    return LookupQuoteFromImportData(String.Empty, idQuote, number, idClient, customerName);
                }
            }

            // An empty Coll means no quote matched.
            result.Coll = quotes;
            return result;
        }

        /// <summary>
        /// Creates a quote from an import DTO, or merges into an existing one, maps its rows, and
        /// saves the quote and rows in one transaction. Any exception is logged and returned as an
        /// UnknownError code instead of being thrown. On success, the final quote number is written
        /// back to dto.Number.
        /// </summary>
        internal static ImportResultDto? AddQuote(long idClient, long idImportRule, ConsignmentImportDto dto, List<long> customerIdClientList)
        {
            ImportResultDto importResult = new ImportResultDto();

            try
            {
                var newQuote = new BusinessObjects.Quote();

                // The customer client id comes from the import rule only when a rule is given and
                // the DTO has no customer id.
                if (idImportRule > 0 && dto.CustomerIdClient <= 0)
                {
                    dto.CustomerIdClient = DortaNix.Common.DataAssistance.ImportRuleHelper.GetCustomerIdClientFromImportRule(idClient, idImportRule);
                }

                string cstName = dto.CustomerName;
                // The customer is resolved by name. When found, it becomes the quote's customer
                // agent and is passed to the numbering below; otherwise 0 is passed.
                var cst = DortaNix.Common.DataAssistance.ClientHelper.GetCustomerClientFromName(idClient, cstName);

                if (cst != null)
                {
                    newQuote.CustomerAgentIdClient = cst.IdClient;
                }

                if (dto.Number != null && dto.Number != string.Empty)
                {
                    newQuote.QuoteNumber = dto.Number;
                }
                else
                {
                    var cHelper = new DortaNix.Common.DataAssistance.ClientHelper();
                    newQuote.QuoteNumber = cHelper.NextQuoteNumber(idClient, cst == null ? 0 : cst.IdClient, 0);
                }
                newQuote.QuoteCreatedDate = DateTime.UtcNow;
                newQuote.QuoteCreatedIdUser = DortaNix.Common.Consts.SystemIdUser;
                newQuote.IdClient = idClient;
                newQuote.QuoteDate = dto.Date;

                // When a merge target loads but belongs to another client, UnknownError is
                // returned before anything is saved. When it loads for this client, the existing
                // quote replaces the new one, so it keeps its own number, created date, client and
                // quote date. The mapping below overwrites its other fields, and the new rows are
                // added alongside its existing ones. A target that does not load is ignored.
                if (dto.ForceIdConsignmentMergeTo > 0)
                {
                    var mergeQuote = new BusinessObjects.Quote();
                    bool mergeQuoteLoaded = mergeQuote.LoadByPrimaryKey(dto.ForceIdConsignmentMergeTo);
                    if (mergeQuoteLoaded && mergeQuote.IdClient.GetValueOrDefault(0) != idClient)
                    {
                        importResult.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.UnknownError.ToInt();
                        return importResult;
                    }
                    if (mergeQuoteLoaded)
                    {
                        newQuote = mergeQuote;
                    }
                }

                newQuote.SenderName = dto.SenderName;
                newQuote.SenderAddress = dto.SenderAddress;
                newQuote.SenderAddress2 = dto.SenderAddress2;
                long idSuburb = dto.SenderIdSuburb;
                // A missing suburb is replaced by the SuburbEmptyId constant; the receiver suburb
                // below gets the same treatment.
                if (idSuburb <= 0)
                {
                    idSuburb = DortaNix.Common.Consts.SuburbEmptyId;
                }
                newQuote.SenderIdSuburb = idSuburb;
                newQuote.PriceBaseTotal = dto.ConsignmentBaseCustomerPriceOverride;
                newQuote.ReceiverName = dto.ReceiverName;
                newQuote.ReceiverAddress = dto.ReceiverAddress;
                newQuote.ReceiverAddress2 = dto.ReceiverAddress2;
                idSuburb = dto.ReceiverIdSuburb;
                if (idSuburb <= 0)
                {
                    idSuburb = DortaNix.Common.Consts.SuburbEmptyId;
                }
                newQuote.ReceiverIdSuburb = idSuburb;
                newQuote.SenderReference = dto.SenderReference;
                newQuote.ReceiverReference = dto.ReceiverReference;
                newQuote.SpecialInstructions = dto.SpecialInstructions;
                newQuote.QuoteStatus = DortaNix.Common.Enumerator.QuoteStatus.Active.ToInt();
                newQuote.SenderContact = dto.ConsignmentSenderContact;
                newQuote.SenderPhone = dto.ConsignmentSenderPhone;
                newQuote.ReceiverContact = dto.ConsignmentReceiverContact;
                newQuote.ReceiverPhone = dto.ConsignmentReceiverPhone;
                newQuote.CustomerAgentLimit = DortaNix.Common.Enumerator.CustomerAgentLimit.Customer.ToInt();
                newQuote.SenderEmail = dto.SenderEmail;
                newQuote.ReceiverEmail = dto.ReceiverEmail;
                newQuote.DangerousGoodNote = dto.DangerousGoodsNotes;
                if (dto.IdDangerousGoodsList != null && dto.IdDangerousGoodsList != String.Empty)
                {
                    newQuote.IdDangerousGoodsMulti = dto.IdDangerousGoodsList.ConvertToDatabaseAkaString();
                }
                if (dto.IdDangerousGoods > 0)
                {
                    newQuote.IdDangerousGoods = dto.IdDangerousGoods;
                }

                newQuote.ServiceType = DortaNix.Common.DataAssistance.ConsignmentServiceTypeHelper.GetConsignmentServiceTypeNameFromImportName(idClient, dto.ConsignmentServiceType);

                newQuote.CustomerAgentIdentifierName = dto.CustomerIdentifier;
                // Booking times earlier than one year before today, such as an unset
                // DateTime.MinValue, are ignored and leave the quote fields unset.
                if (dto.ConsignmentPickupBookingTime > DateTime.Today.AddYears(-1))
                {
                    newQuote.QuotePickupReadyDateTime = dto.ConsignmentPickupBookingTime;
                }
                if (dto.ConsignmentBookingDateTime > DateTime.Today.AddYears(-1))
                {
                    newQuote.QuoteDeliveryBookingDateTime = dto.ConsignmentBookingDateTime;
                }
                newQuote.PickupSpecialInstructions = dto.ConsignmentPickupSpecialInstructions;
                // Pickup is required when the text starts with y or t in any case, so "Yes",
                // "true" and "T" give true, while "no", empty or null give false.
                newQuote.PickupRequired = dto.PickupRequest != null && dto.PickupRequest != string.Empty && (dto.PickupRequest.ToLower().StartsWith("y") || dto.PickupRequest.ToLower().StartsWith("t"));
                newQuote.BookingNotesPickup = dto.ConsignmentPickupBookingReference;
                newQuote.BookingNotesDelivery = dto.ConsignmentBookingReference;
                newQuote.OtherReferences = dto.ConsignmentOtherReferences;

                var clientSetup = Common.DataAssistance.ClientHelper.GetClientSetupSettings(idClient, idClient);

                // The quote's units are set to the client defaults. Rows below keep their own Uom
                // and their weights are not converted here.
                newQuote.WeightUnitOfMeasure = clientSetup.DefaultWeightUom.ToString();
                newQuote.LengthUnitOfMeasure = clientSetup.DefaultLengthUom.ToString();

                QuoteRowSummaryCollection rows = new QuoteRowSummaryCollection();

                foreach (var rowDto in dto.Rows)
                {
                    var newRow = rows.AddNew();
                    newRow.Quantity = rowDto.Qty;
                    newRow.Description = rowDto.Description == null ? string.Empty : rowDto.Description;

                    if (rowDto.Description2 != null && rowDto.Description2 != string.Empty)
                    {
                        // Description2 is appended, with a separating space only when a
                        // description already exists.
                        newRow.Description += (newRow.Description == string.Empty ? "" : " ") + rowDto.Description2;
                    }

                    newRow.Weight = (rowDto.Weight).ToString().ToInt();
                    newRow.Length = rowDto.Length;

                    newRow.Width = rowDto.Width;

                    newRow.Height = rowDto.Height;
                    newRow.CubicQty = rowDto.CubicQty;
                    // A missing cubic quantity defaults to the item quantity; for example, Qty 3
                    // gives CubicQty 3 and Cubic = 3 x Length x Width x Height.
                    if (newRow.CubicQty <= 0)
                    {
                        newRow.CubicQty = newRow.Quantity;
                    }
                    newRow.Cubic = newRow.CubicQty * newRow.Length * newRow.Width * newRow.Height;

                    newRow.Reference = rowDto.Reference;
                    newRow.Uom = rowDto.Uom;
                    newRow.ForceFreightItem = "";
                    newRow.QuoteRowStatus = DortaNix.Common.Enumerator.QuoteRowStatus.Active.ToInt();
                }

                // The quote is saved first so that its IdQuote exists before being copied onto
                // each row. Nothing commits unless Complete is reached, so a failure while saving
                // the rows also discards the quote.
                using (var scope = new esTransactionScope())
                {
                    newQuote.Save();
                    foreach (var newRowRow in rows)
                    {
                        newRowRow.IdQuote = newQuote.IdQuote;
                    }

                    rows.Save();

                    importResult.IdQuote = newQuote.IdQuote;

                    scope.Complete();
                }

                // Runs only after a successful save, so the caller sees the generated or merged
                // quote's number.
                dto.Number = newQuote.QuoteNumber;
            }
            catch (Exception ex)
            {
                // On failure importResult.IdQuote is not set, and only the error code tells the
                // caller that the import failed.
                ex.Log();
                importResult.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.UnknownError.ToInt();
            }

            return importResult;
        }
    }
}
