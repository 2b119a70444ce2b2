/*
 * Builds the rows of a driver RCTI report section and provides helpers that report expressions
 * call. PreLoadMELTERIXDriverRCTI reads an invoice's active lines, follows them to their prices
 * and price details, and works out a day for each detail from its consignment. It then adds
 * per-day carton, skid and pallet counts, followed by total rows, to a temp table collection
 * tagged with the invoice id. ClearPreLoadMELTERIXDriverRCTI later deletes rows by that tag. The
 * other helpers divide values, summarise a consignment's freight rows, return the client URL and
 * convert weights, all scoped by the report's IdClient and forced database group.
 */
using BusinessObjects;
using static DortaNix.Common.Consts;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Resources;
using System.Web;
using System.Web.UI;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Tools;
using WeightUom = DortaNix.Common.Enumerator.WeightUom;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Only adds rows to newColl and never saves them, so the caller must save the collection.
        /// Every row is tagged with id as TempTableGroup and with a temp user id chosen by
        /// deliveries, which is how ClearPreLoadMELTERIXDriverRCTI finds them. The out total is the
        /// summed value of the selected price details, or 0 when none match.
        /// </summary>
        private void PreLoadMELTERIXDriverRCTI(long id, Invoice inv, List<long> idItemTypePallet, List<long> idItemTypeSkid, bool deliveries, TempTableCollection newColl, out decimal total)
        {
            // The window runs from six days before the invoice date to one day after it, so an
            // invoice on day 10 covers days 4 to 11.
            var fromDate = inv.InvoiceDate.AddDays(-6);
            var toDate = inv.InvoiceDate.AddDays(1);

            // These queries nest: active invoice lines give price ids, those filter prices, and
            // those prices filter price details. priceQuery2 is a separate alias so it can be
            // joined to the outer query without clashing with the subquery.
            var priceDetailQuery = new PriceDetailQuery("q");
            priceDetailQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            var priceQuery = new PriceQuery("q2");
            priceQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            var priceQuery2 = new PriceQuery("q4");
            priceQuery2.ForceDataBaseGroup(GetDatabaseGroupForced());
            var invoiceDetailQuery = new InvoiceDetailQuery("q3");
            invoiceDetailQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            // Only active invoice lines count, and only their IdPrice is selected so the query can
            // act as an IN subquery.
            invoiceDetailQuery.Where(invoiceDetailQuery.IdInvoice.Equal(id),
                                        invoiceDetailQuery.InvoiceDetailStatus
                                            .Equal((int)Enumerator.InvoiceDetailStatus.Active));
            invoiceDetailQuery.Select(invoiceDetailQuery.IdPrice);
            priceQuery.Select(priceQuery.IdPrice);
            priceQuery.Where(priceQuery.IdPrice.In(invoiceDetailQuery),
                                priceQuery.PriceStatus.NotEqual((int)Enumerator.PriceStatus.Deleted),
                                priceQuery.PriceStatus.NotEqual((int)Enumerator.PriceStatus.Rejected));
            // Deliveries take prices whose notes mention margin or are null or empty, while
            // pickups take prices whose notes do not mention margin.
            if (deliveries)
            {
                priceQuery.Where(priceQuery.Or(priceQuery.PriceRateNotes.Like("%margin%"), priceQuery.PriceRateNotes.IsNull(), priceQuery.PriceRateNotes.Equal("")));
            }
            else
            {
                priceQuery.Where(priceQuery.PriceRateNotes.NotLike("%margin%"));
            }

            // Only active details of the Base or AdditionalService type are kept from the chosen
            // prices.
            priceDetailQuery.Where(priceDetailQuery.IdPrice.In(priceQuery),
                                   priceDetailQuery.PriceDetailStatus.Equal((int)Enumerator.PriceDetailStatus.Active),
                                   priceDetailQuery.Or(priceDetailQuery.PriceDetailType
                                                           .Equal((int)Enumerator.PriceDetailType.Base),
                                                       priceDetailQuery.PriceDetailType
                                                           .Equal((int)Enumerator.PriceDetailType.AdditionalService)));


            // WithNoLock is set to false on the outer query and the price subquery.
            priceDetailQuery.es.WithNoLock = false;
            priceQuery.es.WithNoLock = false;

            // The left join adds each detail's PriceForeignID and PriceRateNotes as extra columns,
            // which the loops read back with GetColumn by those exact names.
            priceDetailQuery.LeftJoin(priceQuery2).On(priceDetailQuery.IdPrice.Equal(priceQuery2.IdPrice));
            priceDetailQuery.Select(priceDetailQuery.SelectAll(), priceQuery2.PriceForeignID, priceQuery2.PriceRateNotes);

            var newPriceDetailCollection = new PriceDetailCollection();
            newPriceDetailCollection.Load(priceDetailQuery);

            // Stays 0 until a note yields a nonzero percentage. Once set, later notes are not
            // parsed again.
            decimal priceRate = 0;

            // Collects the distinct PriceForeignID values, which are then used as consignment ids.
            // A detail with no value adds 0.
            var idsPrices = new List<long>();
            foreach (var priceDetail in newPriceDetailCollection)
            {
                var idForeign = (long)priceDetail.GetColumn("PriceForeignID", 0L);
                if (!idsPrices.Contains(idForeign))
                {
                    idsPrices.Add(idForeign);
                }
                if (priceRate == 0)
                {
                    var notes = (string)priceDetail.GetColumn("PriceRateNotes", "");
                    if (notes != string.Empty && notes.Contains("margin"))
                    {
                        var margin = notes.IndexOf("margin");
                        if (margin >= 5)
                        {
                            margin -= 5;
                            // The five characters before "margin" are read as a percentage with
                            // any dash or space trimmed, so notes like "15 - margin" give 15 and a
                            // rate of (100 - 15) / 100 = 0.85. When "margin" starts before index 5
                            // there is no room for five characters, and the rate stays 0.
                            priceRate = notes.Substring(margin, 5).Trim(new[] { '-', ' ' }).ToDecimal();
                            if (priceRate != 0)
                            {
                                priceRate = (100 - priceRate) / 100;
                            }
                        }
                    }
                }
            }
            // Total is set before the early return, so a caller always gets 0 and no rows when no
            // price detail matched.
            total = 0;
            if (idsPrices.Count <= 0)
            {
                return;
            }
            var consignmentQuery = new ConsignmentQuery();
            consignmentQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            // Only consignments of the current client are loaded. Details pointing at other ids
            // find no consignment and keep the default day.
            consignmentQuery.Select(consignmentQuery.IdConsignment, consignmentQuery.ConsignmentDate,
                consignmentQuery.ConsignmentDeliveryFirstCompleteDate, consignmentQuery.ConsignmentTotalQty);
            consignmentQuery.Where(consignmentQuery.IdConsignment.In(idsPrices.ToArray()), consignmentQuery.IdClient.Equal(IdClient));

            var dictConsignments = new Dictionary<long, Consignment>();
            var consignments = new ConsignmentCollection();
            consignments.Load(consignmentQuery);

            var dictIdConsignmentQty = new Dictionary<long, int>();
            var dictConsignmentQty = new Dictionary<long, int>();
            foreach (var consignment in consignments)
            {
                // Skips a repeated consignment id so Add cannot throw on a duplicate key.
                if (!dictConsignments.ContainsKey(consignment.IdConsignment))
                {
                    dictConsignments.Add(consignment.IdConsignment, consignment);
                    dictIdConsignmentQty.Add(consignment.IdConsignment, consignment.ConsignmentTotalQty.GetValueOrDefault(0));
                }
            }

            var totalQtyCartons = 0;
            var totalQtySkids = 0;
            var totalQtyPallets = 0;

            decimal amountCartons = 0;
            decimal amountSkids = 0;
            decimal amountPallets = 0;

            // The dictionary keeps one DTO per day so details on the same day add into one row.
            // The list keeps the same DTOs for sorting.
            var dates = new List<PreLoadMELTERIXDriverRCTIDto>();
            var dictionary = new Dictionary<DateTime, PreLoadMELTERIXDriverRCTIDto>();
            // Holds consignment, item type and quantity keys already counted. A repeat of the same
            // key adds no quantity again but still adds its value to the amount.
            var validIds = new List<string>();
            foreach (var priceDetail in newPriceDetailCollection)
            {
                var idForeign = (long)priceDetail.GetColumn("PriceForeignID", 0L);
                if (!dictConsignmentQty.ContainsKey(idForeign))
                {
                    dictConsignmentQty.Add(idForeign, 0);
                }
                // The default day is the first day from fromDate that is not a Saturday, Sunday or
                // client public holiday. A Saturday start moves to Monday, or to Tuesday when that
                // Monday is a holiday.
                var date = fromDate;
                while (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday || PublicHolidayHelper.IsPublicHoliday(date, IdClient))
                {
                    date = date.AddDays(1);
                }
                // A consignment's first complete delivery date replaces the default only when it
                // falls within fromDate to toDate inclusive. It is converted from UTC to the
                // user's time zone and cut to its date. A null date fails both comparisons and
                // leaves the default in place.
                if (dictConsignments.ContainsKey(idForeign))
                {
                    var consignment = dictConsignments[idForeign];
                    if (consignment.ConsignmentDeliveryFirstCompleteDate >= fromDate)
                    {
                        if (consignment.ConsignmentDeliveryFirstCompleteDate <= toDate)
                        {
                            date = consignment.ConsignmentDeliveryFirstCompleteDate.GetValueOrDefault(date).ConvertTimeFromUtc(TimeCulture.UserTimeZone).Date;
                        }
                    }

                }
                if (!dictionary.ContainsKey(date))
                {
                    var dtoLoadMELTERIXDriverRcti = new PreLoadMELTERIXDriverRCTIDto();
                    dtoLoadMELTERIXDriverRcti.Date = date;
                    dictionary.Add(date, dtoLoadMELTERIXDriverRcti);
                    dates.Add(dtoLoadMELTERIXDriverRcti);
                }
                var preLoadMelterixDriverRctiDto = dictionary[date];
                // The key joins the consignment id, item type and quantity. Consignment 42 with
                // item type 7 and quantity 3 gives "42_73".
                var validId = $"{idForeign}_{priceDetail.PriceDetailIdItemType ?? 0}{priceDetail.PriceDetailDescriptionQty ?? 0}";

                // Pallet types are checked before skid types, so an item type in both lists counts
                // as a pallet. Anything in neither list counts as cartons.
                if (idItemTypePallet.Contains(priceDetail.PriceDetailIdItemType ?? 0))
                {
                    if (!validIds.Contains(validId))
                    {
                        preLoadMelterixDriverRctiDto.Pallets += priceDetail.PriceDetailDescriptionQty ?? 0;
                        totalQtyPallets += priceDetail.PriceDetailDescriptionQty ?? 0;
                        validIds.Add(validId);
                        dictConsignmentQty[idForeign] += priceDetail.PriceDetailDescriptionQty ?? 0;
                    }
                    amountPallets += priceDetail.PriceDetailValue;
                }
                else if (idItemTypeSkid.Contains(priceDetail.PriceDetailIdItemType ?? 0))
                {
                    if (!validIds.Contains(validId))
                    {
                        preLoadMelterixDriverRctiDto.Skids += priceDetail.PriceDetailDescriptionQty ?? 0;
                        totalQtySkids += priceDetail.PriceDetailDescriptionQty ?? 0;
                        validIds.Add(validId);
                        dictConsignmentQty[idForeign] += priceDetail.PriceDetailDescriptionQty ?? 0;

                    }
                    amountSkids += priceDetail.PriceDetailValue;
                }
                else
                {
                    if (!validIds.Contains(validId))
                    {
                        preLoadMelterixDriverRctiDto.Cartons += priceDetail.PriceDetailDescriptionQty ?? 0;
                        totalQtyCartons += priceDetail.PriceDetailDescriptionQty ?? 0;
                        validIds.Add(validId);
                        dictConsignmentQty[idForeign] += priceDetail.PriceDetailDescriptionQty ?? 0;
                    }
                    amountCartons += priceDetail.PriceDetailValue;
                }
            }

            // Deliveries and pickups use different temp user ids, so both sections for one invoice
            // can be stored and read apart.
            var tempId = deliveries ? (long)TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTIDel : (long)TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTIPu;
            // A single timestamp is shared by every row added in this call.
            var date2 = DateTime.UtcNow;

            // Daily rows are written in ascending day order, whatever order the details loaded in.
            dates.Sort((x, y) => x.Date.CompareTo(y.Date));

            foreach (var preLoadMelterixDriverRctiDto in dates)
            {
                // Var1 holds the day, and Var2, Var3 and Var4 hold the carton, skid and pallet
                // counts. The total rows below keep the same column layout.
                var tempTable = newColl.AddNew();
                tempTable.TempTableIdUser = tempId;
                tempTable.TempTableGroup = id;
                tempTable.TempTableFkId = 0;
                tempTable.TempTableCreatedDate = date2;
                tempTable.TempTableVar1 = preLoadMelterixDriverRctiDto.Date.ToString_SimpleDate(TimeCulture);
                tempTable.TempTableVar2 = preLoadMelterixDriverRctiDto.Cartons.ToString();
                tempTable.TempTableVar3 = preLoadMelterixDriverRctiDto.Skids.ToString();
                tempTable.TempTableVar4 = preLoadMelterixDriverRctiDto.Pallets.ToString();
            }

            // An empty row separates the daily rows from the totals.
            var tempTable1 = newColl.AddNew();
            tempTable1.TempTableIdUser = tempId;
            tempTable1.TempTableGroup = id;
            tempTable1.TempTableFkId = 0;
            tempTable1.TempTableCreatedDate = date2;
            tempTable1.TempTableVar1 = "";
            tempTable1.TempTableVar2 = "";
            tempTable1.TempTableVar3 = "";
            tempTable1.TempTableVar4 = "";

            var tempTable2 = newColl.AddNew();
            tempTable2.TempTableIdUser = tempId;
            tempTable2.TempTableGroup = id;
            tempTable2.TempTableFkId = 0;
            tempTable2.TempTableCreatedDate = date2;
            tempTable2.TempTableVar1 = "Total Units";
            tempTable2.TempTableVar2 = totalQtyCartons.ToString();
            tempTable2.TempTableVar3 = totalQtySkids.ToString();
            tempTable2.TempTableVar4 = totalQtyPallets.ToString();

            // The total includes the value of every detail, including those whose quantity was
            // skipped as a repeat.
            total = amountCartons + amountSkids + amountPallets;

            // Deliveries end with revenue, payment rate and total rows. Pickups end with per-type
            // amounts and a total.
            if (deliveries)
            {
                var tempTable3 = newColl.AddNew();
                tempTable3.TempTableIdUser = tempId;
                tempTable3.TempTableGroup = id;
                tempTable3.TempTableFkId = 0;
                tempTable3.TempTableCreatedDate = date2;
                tempTable3.TempTableVar1 = "Total Revenue";
                // Total Revenue is the paid total divided back by the rate, e.g. 850 / 0.85 =
                // 1000. When no margin note was found the rate is still 0, and the revenue is left
                // blank.
                tempTable3.TempTableVar2 = priceRate != 0 ? FormatCurrency(total / priceRate, false, 2) : "";
                tempTable3.TempTableVar3 = "";
                tempTable3.TempTableVar4 = "";

                var tempTable4 = newColl.AddNew();
                tempTable4.TempTableIdUser = tempId;
                tempTable4.TempTableGroup = id;
                tempTable4.TempTableFkId = 0;
                tempTable4.TempTableCreatedDate = date2;
                tempTable4.TempTableVar1 = "Payment Rate";
                // Shows the rate found from the notes. It reads as zero when no margin note was
                // parsed.
                tempTable4.TempTableVar2 = priceRate.ToPercentage();
                tempTable4.TempTableVar3 = "";
                tempTable4.TempTableVar4 = "";

                var tempTable5 = newColl.AddNew();
                tempTable5.TempTableIdUser = tempId;
                tempTable5.TempTableGroup = id;
                tempTable5.TempTableFkId = 0;
                tempTable5.TempTableCreatedDate = date2;
                tempTable5.TempTableVar1 = "Total Amount";
                tempTable5.TempTableVar2 = FormatCurrency(total, false, 2);
                tempTable5.TempTableVar3 = "";
                tempTable5.TempTableVar4 = "";

            }
            else
            {
                var tempTable6 = newColl.AddNew();
                tempTable6.TempTableIdUser = tempId;
                tempTable6.TempTableGroup = id;
                tempTable6.TempTableFkId = 0;
                tempTable6.TempTableCreatedDate = date2;
                tempTable6.TempTableVar1 = "Amount";
                tempTable6.TempTableVar2 = FormatCurrency(amountCartons, false, 2);
                tempTable6.TempTableVar3 = FormatCurrency(amountSkids, false, 2);
                tempTable6.TempTableVar4 = FormatCurrency(amountPallets, false, 2);

                var tempTable7 = newColl.AddNew();
                tempTable7.TempTableIdUser = tempId;
                tempTable7.TempTableGroup = id;
                tempTable7.TempTableFkId = 0;
                tempTable7.TempTableCreatedDate = date2;
                tempTable7.TempTableVar1 = "Total Amount";
                tempTable7.TempTableVar2 = FormatCurrency(total, false, 2);
                tempTable7.TempTableVar3 = "";
                tempTable7.TempTableVar4 = "";
            }
        }

        /// <summary>
        /// Deletes the report temp rows stored for the given invoice
        /// </summary>
        /// <param name="idInvoice">IdInvoice</param>
        protected void ClearPreLoadMELTERIXDriverRCTI(object idInvoice)
        {
            // Any failure is logged and swallowed, so a cleanup error does not stop the caller.
            try
            {
                var newColl = new TempTableCollection();
                var tempTableQuery = new TempTableQuery();
                tempTableQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                // Removes rows of all four report temp user ids for this invoice, including the
                // two that PreLoadMELTERIXDriverRCTI does not write. idInvoice must hold a boxed
                // long, because unboxing any other type throws and ends up in the catch.
                tempTableQuery.Where(tempTableQuery.Or(tempTableQuery.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTIDel),
                                                       tempTableQuery.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTIPu),
                                                       tempTableQuery.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTI3),
                                                       tempTableQuery.TempTableIdUser.Equal((int)TempTableIdUserUsedForReports.ClearPreLoadMELTERIXDriverRCTI4)),
                                     tempTableQuery.TempTableGroup.Equal((long)idInvoice));
                newColl.Load(tempTableQuery);
                // Rows are loaded, marked deleted, and then removed from the database by Save.
                newColl.MarkAllAsDeleted();
                newColl.Save();

            }
            catch (Exception ex)
            {
                ex.Log();
            }

        }

        /// <summary>
        /// Returns an empty string when either value is null or the divisor is zero.
        /// </summary>
        protected object Divide(object top, object lower)
        {
            return Divide(top, lower, "");
        }
        protected object Divide(object top, object lower, object defaultValue)
        {
            if (top == null || lower == null)
            {
                return defaultValue;
            }
            // Both values are parsed from their string form, so 10 and "4" give 2.5. Any other
            // outcome returns defaultValue instead of dividing.
            var dTop = top.ToString().ToDecimal();
            var dLower = lower.ToString().ToDecimal();
            if (dLower == 0)
            {
                return defaultValue;
            }
            return dTop / dLower;
        }
        /// <summary>
        /// A null price gives an empty string. Otherwise the summary is built by Razor.Methods for
        /// the current client.
        /// </summary>
        public string PriceDetailTitleSummaryMelterixSpecial(object idPrice, object idConsignment)
        {
            if (idPrice == null)
            {
                return string.Empty;
            }
            return Razor.Methods.PriceDetailTitleSummaryMelterixSpecial(idPrice, idConsignment, IdClient);
        }

        /// <summary>
        /// Returns "P" as soon as any active row's description maps to an item type whose name
        /// contains "pallet", ignoring case. It returns "S" when none do but at least one contains
        /// "skid", and an empty string otherwise. Rows whose description maps to no item type are
        /// ignored.
        /// </summary>
        protected object ConsignmentFreightPalletOrSkid(object idConsignment)
        {
            var id = idConsignment.ToString().ToLong();
            var consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
            consignmentRowSummaryQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.Equal(id), consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal((int)Enumerator.ConsignmentItemStatus.Active));
            consignmentRowSummaryQuery.Select(consignmentRowSummaryQuery.Quantity, consignmentRowSummaryQuery.Description);
            var consignmentRowSummaryCollection = new ConsignmentRowSummaryCollection();
            consignmentRowSummaryCollection.Load(consignmentRowSummaryQuery);

            bool isSkid = false;
            foreach (var consignmentRowSummary in consignmentRowSummaryCollection)
            {
                var itemName = consignmentRowSummary.Description;
                var itemType = ItemTypeHelper.GetItemName(IdClient, itemName);
                if (itemType != null)
                {
                    if (itemType.ItemTypeName.ToLower().Contains("pallet"))
                    {
                        return "P";
                    }
                    if (itemType.ItemTypeName.ToLower().Contains("skid"))
                    {
                        isSkid = true;
                    }
                }
            }
            if (!isSkid)
            {
                return "";
            }
            return "S";
        }
        protected object ConsignmentFreightDescriptionSummary(object idConsignment, params object[] freightTypes)
        {
            // With no types passed, "Item" is used as the only type.
            if (freightTypes.Length == 0)
            {
                freightTypes = new object[] { "Item" };
            }
            var validTypes = new List<string>();
            var defaultFreightType = string.Empty;
            // The first type, in its original casing, is the fallback name. validTypes holds the
            // lower-cased types without repeats.
            foreach (var item in freightTypes)
            {
                if (defaultFreightType == string.Empty)
                {
                    defaultFreightType = item.ToString();
                }
                if (!validTypes.Contains(item.ToString().ToLower()))
                {
                    validTypes.Add(item.ToString().ToLower());
                }
            }
            var id = idConsignment.ToString().ToLong();
            var consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
            consignmentRowSummaryQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.Equal(id), consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal((int)Enumerator.ConsignmentItemStatus.Active));
            consignmentRowSummaryQuery.Select(consignmentRowSummaryQuery.Quantity, consignmentRowSummaryQuery.Description);
            var consignmentRowSummaryCollection = new ConsignmentRowSummaryCollection();
            consignmentRowSummaryCollection.Load(consignmentRowSummaryQuery);
            var dict = new Dictionary<string, int>();
            var dict1 = new Dictionary<string, string>();
            // dict1 caches each lower-cased description's item type name, so the lookup runs once
            // per distinct description. An unknown description falls back to the item type of the
            // first valid type, or to "Items" when that is also unknown.
            foreach (var consignmentRowSummary in consignmentRowSummaryCollection)
            {
                var itemName = consignmentRowSummary.Description;
                if (!dict1.ContainsKey(itemName.ToLower()))
                {
                    var itemType = ItemTypeHelper.GetItemName(IdClient, itemName);
                    if (itemType == null)
                    {
                        itemName = validTypes[0];
                        itemType = ItemTypeHelper.GetItemName(IdClient, itemName);
                        if (itemType == null)
                        {
                            itemName = "Items";
                        }
                        else
                        {
                            itemName = itemType.ItemTypeName;
                        }
                    }
                    else
                    {
                        itemName = itemType.ItemTypeName;
                    }

                    dict1.Add(consignmentRowSummary.Description.ToLower(), itemName);
                }
                itemName = dict1[consignmentRowSummary.Description.ToLower()];
                // A name outside the requested types is counted under the fallback. With types
                // ("Carton", "Pallet"), a row whose description maps to a Skid item type adds to
                // "Carton".
                if (!validTypes.Contains(itemName.ToLower()))
                {
                    itemName = defaultFreightType;
                }
                if (!dict.ContainsKey(itemName))
                {
                    dict.Add(itemName, 0);
                }
                // Quantities of rows that end up under the same name are summed.
                dict[itemName] += consignmentRowSummary.Quantity;
            }
            var description = string.Empty;
            foreach (var item in dict.Keys)
            {
                // Writes one line per name in the form "quantity x name", with the quantity
                // grouped in thousands. A total of 1200 cartons gives "1,200 x Carton".
                description = $"{description}{(description == string.Empty ? "" : Environment.NewLine)}{string.Format("{1} x {0}", item, dict[item].ToString("n0"))}";
            }
            return description;
        }
        /// <summary>
        /// Returns the current client's domain name as given by DortaNixCostCenterValues.
        /// </summary>
        protected string Url()
        {
            return DortaNixCostCenterValues.GetDomainNameWithHttp(IdClient);
        }

        /// <summary>
        /// A null value gives 0. When fromUom is not a non-empty string, the client's default
        /// weight unit is used instead. Only decimal and int values are converted, so any other
        /// type, or any exception during conversion, returns val unchanged.
        /// </summary>
        protected object ConvertWeight(object val, object fromUom, string toUom)
        {
            if (val == null)
            {
                return 0;
            }
            try
            {
                string fromUomStr = string.Empty;
                if (fromUom == null || !(fromUom is string) || (string)fromUom == string.Empty)
                {
                    fromUomStr = ClientHelper.GetClientSetupSettings(IdClient, IdClient).DefaultWeightUom.ToString();
                }
                else
                {
                    fromUomStr = fromUom.ToString();
                }
                var toUomEnum = toUom.ToEnum<WeightUom>();
                if (val is decimal)
                {
                    return UomConvertor.ConvertWeight((decimal)val, fromUomStr, toUomEnum);
                }
                else if (val is int)
                {
                    return UomConvertor.ConvertWeight((int)val, fromUomStr, toUomEnum);
                }
            }
            catch
            {

            }


            return val;
        }
    }
}
