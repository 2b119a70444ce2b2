/*
 * Keeps a client's charges and invoices in step with the client's rate cards. Rate cards are
 * looked up per client and date, invoice lines are built or refreshed from those rates, and paid
 * SMS top-up invoices are credited to the client's SMS balance. GetClientDortanixRates is the
 * centre: the module, rate and invoice methods all call it. When no card applies, it saves a
 * default card built from country settings, so even a read can write to the database. Invoice
 * lines are returned unsaved for the caller to store, while invoices, rate cards and the
 * invoice-number counter are saved here. Rate cards are cached under a client-and-date key, and
 * the methods that change a card remove that entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds only static methods and no fields. All state lives in database rows, the client
    /// settings store and the global cache.
    /// </summary>
    public class DortaNixRateHelper
    {
        /// <summary>
        /// Credits an invoice's grand total to the client's SMS balance. This happens only when the
        /// comment ends with the SMS suffix, the apply-when-paid flag is true and the status is
        /// Completed. The flag is cleared on the object before the credit, so a second call on the
        /// same object does nothing. This method does not save the invoice, so the cleared flag
        /// lasts only if the caller saves it. The comment must not be null, because EndsWith is
        /// called on it.
        /// </summary>
        public static void ApplySmsCreditInvoiceCheck(DortanixInvoice invoice)
        {
            // A null flag counts as false here, so only an explicit true gets past this check.
            if (!invoice.DortanixInvoiceComment.EndsWith(Consts.InvoiceCommentSmsEndsWith) || !invoice.DortanixInvoiceApplySmsCreditWhenPaid.GetValueOrDefault(false))
            {
                return;
            }

            // By this point the flag is known to be true, so the default passed here never applies
            // and the test reduces to the status. An SMS invoice that is not yet Completed is left
            // for a later call.
            if (invoice.DortanixInvoiceApplySmsCreditWhenPaid.GetValueOrDefault(true) &&
                invoice.DortanixInvoiceStatus != (int)DortanixInvoiceStatus.Completed)
            {
                return;
            }

            invoice.DortanixInvoiceApplySmsCreditWhenPaid = false;
            // A missing client id becomes 0 and a missing grand total credits 0.
            ApplySmsCredit(invoice.IdClient.GetValueOrDefault(0), invoice.DortanixInvoiceGrandTotal.GetValueOrDefault(0));
        }

        /// <summary>
        /// Adds amount to the SMS balance of the active card in force today and saves that card; a
        /// null balance counts as 0. The client needs at least one active card starting on or
        /// before today, otherwise currentRate stays null and the update below throws. Example: a
        /// balance of 12.50 plus an amount of 40 is saved as 52.50.
        /// </summary>
        public static void ApplySmsCredit(long idClient, decimal amount)
        {
            var rateQuery = new DortanixRatesQuery();
            rateQuery.Where(rateQuery.IdClient.Equal(idClient), rateQuery.DortanixRatesStatus.Equal((int)DortanixRatesStatus.Active));
            // The rows come newest start date first, so the first card that has already started
            // is the one in force, the same card GetClientDortanixRates reads the balance from.
            // With cards starting on 1 March, 1 January and 1 June and today being 15 May, the
            // June card is skipped and the March card is credited.
            rateQuery.OrderBy(rateQuery.DortanixRateStartDate.Descending);
            var rates = new DortanixRatesCollection();
            rates.Load(rateQuery);
            DortanixRates currentRate = null;
            foreach (var rate in rates)
            {
                // DateTime.Today is midnight, so a card dated today at midnight counts as started,
                // but one stamped with a later time today is skipped.
                if (rate.DortanixRateStartDate > DateTime.Today)
                    continue;
                currentRate = rate;
                break;
            }
            
            currentRate.DortanixSmsBalance = currentRate.DortanixSmsBalance.GetValueOrDefault(0) + amount;
            currentRate.Save();
            // The key is the client id, an underscore and the ticks of a date with no time part,
            // the same shape GetClientDortanixRates uses. Only the entry cached for that exact
            // date is removed.
            var cacheKey = idClient + "_" + DateTime.UtcNow.Date.Ticks;
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates, cacheKey);
        }

        /// <summary>
        /// Returns the support line for the module, reusing the invoice's existing line for that
        /// module if it has one. A reused line gets the new count and rate, and its total is
        /// recomputed. Otherwise a new Active line is built, with the module's display name as its
        /// description. The new line carries the invoice id but is not added to the invoice's
        /// collection or saved, so two calls before a save give two separate objects.
        /// </summary>
        public static DortanixInvoiceDetail CreateDortaNixInvoiceDetailSupport(long idClient, DateTime currentDate, decimal count,
            decimal rate, ModuleChargable module, DortanixInvoice invoice)
        {
            var invoiceDesc = module.ToDisplayName();
            // Only the first line whose module matches is changed; a line with no module number is
            // treated as module 0.
            foreach (var invoiceDetail in invoice.DortanixInvoiceDetailCollectionByIdDortanixInvoice)
            {
                if (invoiceDetail.DortaNixInvoiceDetailModule.GetValueOrDefault(0) == (int)module)
                {
                    invoiceDetail.DortanixInvoiceDetailCount = count;
                    invoiceDetail.DortanixInvoiceDetailRate = rate;
                    // Example: a rate of 120 and a count of 2.5 give a total of 300.
                    invoiceDetail.DortanixInvoiceDetailTotal = rate * count;
                    return invoiceDetail;
                }
            }

            var newItem = new DortanixInvoiceDetail();
            newItem.IdDortanixInvoice = invoice.IdDortanixInvoice;
            newItem.DortanixInvoiceDetailDateCount = currentDate;
            newItem.DortanixInvoiceDetailCount = count;
            newItem.DortaNixInvoiceDetailModule = (int)module;
            newItem.DortanixInvoiceDetailRate = rate;
            newItem.DortanixInvoiceDetailTotal = rate * count;
            newItem.DortanixInvoiceDetailStatus = (int) DortanixInvoiceDetailStatus.Active;
            newItem.DortanixInvoiceDetailDescription = invoiceDesc;

            return newItem;
        }
        
        /// <summary>
        /// Builds or refreshes the invoice line for a chargeable module. For any module except
        /// HourlyRate, an existing line for that module keeps its stored rate and only its count
        /// and total change, so a later rate card change does not reprice it. HourlyRate always
        /// gets a new line marked ActiveManual, so several hourly entries can sit on one invoice.
        /// The rate card is fetched before the reuse check, so even a reused line can cause a
        /// default card to be created and saved.
        /// </summary>
        public static DortanixInvoiceDetail CreateDortaNixInvoiceDetailModule(long idClient, DateTime currentDate, decimal count,
            ModuleChargable module, DortanixInvoice invoice)
        {
            var invoiceDesc = $"Module charge: {module.ToDisplayName()}";
            
            var rateSettings = GetClientDortanixRates(idClient, currentDate);
            if (module != ModuleChargable.HourlyRate)
            {
                foreach (var invoiceDetail in invoice.DortanixInvoiceDetailCollectionByIdDortanixInvoice)
                {
                    if (invoiceDetail.DortaNixInvoiceDetailModule.GetValueOrDefault(0) == (int) module)
                    {
                        invoiceDetail.DortanixInvoiceDetailCount = count;
                        // Example: a stored rate of 3.00 and a new count of 12 give 36.00.
                        invoiceDetail.DortanixInvoiceDetailTotal =
                            invoiceDetail.DortanixInvoiceDetailCount *
                            invoiceDetail.DortanixInvoiceDetailRate;
                        return invoiceDetail;
                    }
                }
            }
            
            var newItem = new DortanixInvoiceDetail();
            newItem.IdDortanixInvoice = invoice.IdDortanixInvoice;
            newItem.DortanixInvoiceDetailDateCount = currentDate;
            newItem.DortanixInvoiceDetailCount = count;
            newItem.DortaNixInvoiceDetailModule = (int)module;
            // The rate comes from the matching field on the client's card and falls back to the
            // module's constant only when that field is null; a zero on the card is used as is.
            switch (module)
            {
                case ModuleChargable.EquipmentControlModule:
                    newItem.DortanixInvoiceDetailRate = rateSettings.DortanixEquipmentPerDeviceRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixEquipmentModuleRate);
                    break;
                case ModuleChargable.VehicleAssetFatigueControlModule:
                    newItem.DortanixInvoiceDetailRate = rateSettings.DortanixVehicleMonitorPerDeviceRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixVehicleFatigueModuleRate);
                    break;
                case ModuleChargable.RouteOptimizeControlModule:
                    newItem.DortanixInvoiceDetailRate = rateSettings.DortanixOptimalRoutePerUnitRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixOptimalRoutePerUnitRate);
                    break;
                case ModuleChargable.HourlyRate:
                    newItem.DortanixInvoiceDetailRate = rateSettings.DortanixHourlyRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixHourRate);
                    break;
            }
            newItem.DortanixInvoiceDetailTotal =
                newItem.DortanixInvoiceDetailCount *
                newItem.DortanixInvoiceDetailRate;
            newItem.DortanixInvoiceDetailStatus = (int) DortanixInvoiceDetailStatus.Active;
            if (module == ModuleChargable.HourlyRate)
            {
                newItem.DortanixInvoiceDetailStatus = (int) DortanixInvoiceDetailStatus.ActiveManual;
            }
            newItem.DortanixInvoiceDetailDescription = invoiceDesc;

            return newItem;
        }

        /// <summary>
        /// Returns the per-transaction line for a client's day, or the one already recorded. A line
        /// counts as already present when any Active invoice of the client has a line dated that
        /// day with exactly the same count; the module and description are not compared. Otherwise
        /// a new unsaved line is built on the client's current invoice. GetCurrentClientInvoice may
        /// create and save that invoice first.
        /// </summary>
        public static DortanixInvoiceDetail CreateDortaNixInvoiceDetail(long idClient, DateTime currentDate, int count)
        {
            var detailQuery = new DortanixInvoiceDetailQuery("q1");
            var invoiceQuery1 = new DortanixInvoiceQuery("q2");
            detailQuery.ReadWriteDb();
            invoiceQuery1.ReadWriteDb();
            invoiceQuery1.Select(invoiceQuery1.IdDortanixInvoice);
            invoiceQuery1.Where(invoiceQuery1.IdClient.Equal(idClient),
                invoiceQuery1.DortanixInvoiceStatus.Equal((int) DortanixInvoiceStatus.Active));
            // The invoice ids come from a subquery, so one statement filters lines by parent
            // invoice, count and the date part of currentDate.
            detailQuery.Where(detailQuery.IdDortanixInvoice.In(invoiceQuery1),
                detailQuery.DortanixInvoiceDetailCount.Equal(count), detailQuery.DortanixInvoiceDetailDateCount.Equal(currentDate.Date));
            // The rows are counted before they are loaded. If none are loaded after all, the code
            // falls through and builds a new line.
            if (detailQuery.GetRecordCount() > 0)
            {
                var invoiceDetails = new DortanixInvoiceDetailCollection();
                invoiceDetails.Load(detailQuery);
                if (invoiceDetails.Count > 0)
                    return invoiceDetails[0];
            }

            var rateSettings = GetClientDortanixRates(idClient, currentDate);
            var invoice = GetCurrentClientInvoice(idClient, currentDate);

            var invoiceDetail = new DortanixInvoiceDetail();
            invoiceDetail.IdDortanixInvoice = invoice.IdDortanixInvoice;
            // The time is dropped so that, once this line is saved, the date match in the lookup
            // above finds it on a later call for the same day.
            invoiceDetail.DortanixInvoiceDetailDateCount = currentDate.Date;
            invoiceDetail.DortanixInvoiceDetailCount = count;
            // Example: a per-transaction rate of 0.50 plus a pricing rate of 0.10 gives 0.60, and
            // a count of 40 totals 24.00. Each part falls back to its constant when the card's
            // field is null.
            var rate = rateSettings.DortanixPerRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixPerRate);
            if (GeneralHelper.PriceModuleModuleEnabled(idClient))
            {
                rate += rateSettings.DortanixPricingPerUnitRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixPricingPerUnitRate);
            }
            invoiceDetail.DortanixInvoiceDetailRate = rate;
            invoiceDetail.DortanixInvoiceDetailTotal =
                invoiceDetail.DortanixInvoiceDetailCount *
                invoiceDetail.DortanixInvoiceDetailRate;
            invoiceDetail.DortanixInvoiceDetailStatus = (int)DortanixInvoiceDetailStatus.Active;
            invoiceDetail.DortanixInvoiceDetailDescription = Consts.DortaNixInvoiceDetailDesc;

            return invoiceDetail;
        }


        /// <summary>
        /// Finds the Active invoice that a charge on date belongs to, or creates and saves one. The
        /// first step returns an Active invoice dated on or after date. Failing that, if a
        /// non-cancelled Auto invoice already exists on or after date, the search date moves one
        /// week on and the Active search is repeated from there. If that also finds nothing, a new
        /// Auto invoice is made for the period containing the possibly shifted date.
        /// </summary>
        private static DortanixInvoice GetCurrentClientInvoice(long idClient, DateTime date)
        {
            var invoiceQuery = new DortanixInvoiceQuery();
            invoiceQuery.ReadWriteDb();
            invoiceQuery.Where(invoiceQuery.IdClient.Equal(idClient), invoiceQuery.DortanixInvoiceStatus.Equal((int)DortanixInvoiceStatus.Active),
                invoiceQuery.DortanixInvoiceDate.GreaterThanOrEqual(date.Date));

            var invoices = new DortanixInvoiceCollection();
            // Descending order means the furthest-dated matching invoice is returned, not the
            // nearest.
            invoiceQuery.OrderBy(invoiceQuery.DortanixInvoiceDate.Descending);
            invoices.Load(invoiceQuery);
            if (invoices.Count > 0)
                return invoices[0];

            invoiceQuery = new DortanixInvoiceQuery();
            invoiceQuery.ReadWriteDb();
            invoiceQuery.Where(invoiceQuery.IdClient.Equal(idClient),
                invoiceQuery.DortanixInvoiceStatus.NotEqual((int)DortanixInvoiceStatus.Cancelled), invoiceQuery.DortanixInvoiceDate.GreaterThanOrEqual(date.Date),
                invoiceQuery.DortanixInvoiceType.Equal((int)DortanixInvoiceTypes.Auto));

            // Example: date is Wednesday the 10th, and the only Auto invoice on or after it is
            // dated Sunday the 14th and is no longer Active. No Active invoice matches, so the
            // date becomes the 17th and a new invoice is made from there. The shift happens once,
            // however many such invoices exist.
            if (invoiceQuery.GetRecordCount() > 0)
            {
                date = date.Date.AddDays(7);
            }
            //double check that what we are looking for has not been created
            invoiceQuery = new DortanixInvoiceQuery();
            invoiceQuery.ReadWriteDb();
            invoiceQuery.Where(invoiceQuery.IdClient.Equal(idClient), invoiceQuery.DortanixInvoiceStatus.Equal((int)DortanixInvoiceStatus.Active),invoiceQuery.DortanixInvoiceDate.GreaterThanOrEqual(date.Date));

            invoices = new DortanixInvoiceCollection();
            invoiceQuery.OrderBy(invoiceQuery.DortanixInvoiceDate.Descending);
            invoices.Load(invoiceQuery);
            if (invoices.Count > 0)
                return invoices[0];

            // The rates are read for the shifted date, so a different card can apply after a
            // shift.
            var rateSettings = GetClientDortanixRates(idClient, date);

            var invoice = new DortanixInvoice();
            invoice.IdClient = idClient;
            invoice.DortanixInvoiceType = (int)DortanixInvoiceTypes.Auto;
            invoice.DortanixInvoiceDate = GetInvoiceDate(rateSettings, date, idClient);
            invoice.DortanixInvoiceNumber = GetNextInvoiceNumber();
            invoice.DortanixInvoiceStatus = (int) DortanixInvoiceStatus.Active;
            // The due date counts from the invoice date, not the charge date. For example, an
            // invoice dated the 17th with no due days on its card falls due on the 31st.
            date = invoice.DortanixInvoiceDate;
            invoice.DortanixDueDate = date.AddDays(rateSettings.DortanixDueDays.GetValueOrDefault(14));
            invoice.DortanixInvoiceCurrency = (int) rateSettings.DortanixRateCurrency.GetValueOrDefault((int) CurrencyType.AUD);
            invoice.Save();

            return invoice;
        }

        /// <summary>
        /// A Monthly card dates the invoice with GetLastDayMonth. Every other period, including a
        /// null one (which defaults to Weekly), goes through the Sunday-based helper.
        /// </summary>
        private static DateTime GetInvoiceDate(DortanixRates rate, DateTime date, long idClient)
        {
            return rate.DortanixInvoicePeriod.GetValueOrDefault((int) DortanixInvoicePeriod.Weekly) ==
                (int) DortanixInvoicePeriod.Monthly
                ? date.GetLastDayMonth()
                : date.GetNextNextDayOfWeekWithMonthEndingLogic(DayOfWeek.Sunday);
        }
        /// <summary>
        /// Hands out invoice numbers from a counter kept as a system-client setting. The first use
        /// seeds the counter with a random number generated between 10400 and 200500. Each pass
        /// stores the number plus one before checking it, so a number already carried by an invoice
        /// is skipped and the next pass tries the following number. Example: with the counter at
        /// 10500 and invoice 10500 present, the counter moves to 10501, the retry finds 10501 free
        /// and returns it, and the counter is left at 10502.
        /// </summary>
        public static string GetNextInvoiceNumber()
        {
            var result = String.Empty;
            var settingKey = "DortanixNextClientInvoiceNumber";
            while (result == String.Empty)
            {
                var invoiceNumber = ClientSettingsHelper.GetIntOrDefault(Consts.SystemIdClient,
                    settingKey, HelperMethods.GenerateRandomNumber(10400, 200500));
                ClientSettingsHelper.SetInt(Consts.SystemIdClient, settingKey,
                    invoiceNumber + 1);
                result = invoiceNumber.ToString();

                var invoiceQuery = new DortanixInvoiceQuery();
                invoiceQuery.ReadWriteDb();
                invoiceQuery.Where(invoiceQuery.DortanixInvoiceNumber.Equal(result));
                if (invoiceQuery.GetRecordCount() > 0)
                {
                    result = String.Empty;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the equipment per-device rate with the card's currency. A null or zero rate
        /// counts as missing. The card is then reloaded by id, given the country default and a zero
        /// discounted rate, saved, and its cache entry for this client and date removed before the
        /// rates are read again. If the rate is still zero, the constant rate and the constant
        /// currency are returned instead of the card's values.
        /// </summary>
        public static CurrencyValueDto GetEquipmentModuleRate(long idClient, DateTime date)
        {
            var rateSettings = GetClientDortanixRates(idClient, date);
            if (rateSettings.DortanixEquipmentPerDeviceRate.GetValueOrDefault(0) == 0)
            {
                var updRates = new DortanixRates();
                // Reloading by id updates the stored row. If no row has that id, nothing is saved
                // and the re-read below decides the result.
                var foundRate = updRates.LoadByPrimaryKey(rateSettings.IdDortanixRates);
                if (foundRate)
                {
                    var clientHelper = new ClientHelper();
                    var countryId = clientHelper.GetClientDefaultCountry(idClient);
                    var countryDefaults = CountryHelper.GetCountryDefaultSettings(countryId);
                    updRates.DortanixEquipmentPerDeviceRate = countryDefaults.DortanixEquipmentPerDeviceRate;
                    updRates.DortanixEquipmentDiscountedPerRate = 0;
                    updRates.Save();
                    // The key uses date.Ticks as passed, time included, so it matches only an
                    // entry cached for that same date value.
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates,
                        idClient + "_" + date.Ticks);
                }

                rateSettings = GetClientDortanixRates(idClient, date);
                if (rateSettings.DortanixEquipmentPerDeviceRate.GetValueOrDefault(0) == 0)
                {
                    return new CurrencyValueDto(Consts.DortaNixDefaultRates.DortanixRateCurrency,
                        Consts.DortaNixDefaultRates.DortanixEquipmentModuleRate);
                }
            }
            // A null currency on the card becomes the default currency by way of its integer
            // value.
            return new CurrencyValueDto(
                rateSettings.DortanixRateCurrency.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixRateCurrency.ToInt())
                    .ToEnum<CurrencyType>(),
                rateSettings.DortanixEquipmentPerDeviceRate.GetValueOrDefault(
                    Consts.DortaNixDefaultRates.DortanixEquipmentModuleRate));
        }

        /// <summary>
        /// Follows the same steps as GetEquipmentModuleRate, for the vehicle fatigue per-device
        /// rate and its discounted rate.
        /// </summary>
        public static CurrencyValueDto GetVehicleFatigueModuleRate(long idClient, DateTime date)
        {
            var rateSettings = GetClientDortanixRates(idClient, date);
            if (rateSettings.DortanixVehicleMonitorPerDeviceRate.GetValueOrDefault(0) == 0)
            {
                var updRates = new DortanixRates();
                var foundRate = updRates.LoadByPrimaryKey(rateSettings.IdDortanixRates);
                if (foundRate)
                {
                    var clientHelper = new ClientHelper();
                    var countryId = clientHelper.GetClientDefaultCountry(idClient);
                    var countryDefaults = CountryHelper.GetCountryDefaultSettings(countryId);
                    updRates.DortanixVehicleMonitorPerDeviceRate = countryDefaults.DortanixVehicleMonitorPerDeviceRate;
                    updRates.DortanixVehicleDiscountedPerRate = 0;
                    updRates.Save();
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates,
                        idClient + "_" + date.Ticks);
                }

                rateSettings = GetClientDortanixRates(idClient, date);
                if (rateSettings.DortanixVehicleMonitorPerDeviceRate.GetValueOrDefault(0) == 0)
                {
                    return new CurrencyValueDto(Consts.DortaNixDefaultRates.DortanixRateCurrency,
                        Consts.DortaNixDefaultRates.DortanixVehicleFatigueModuleRate);
                }
            }
            return new CurrencyValueDto(
                rateSettings.DortanixRateCurrency.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixRateCurrency.ToInt())
                    .ToEnum<CurrencyType>(),
                rateSettings.DortanixVehicleMonitorPerDeviceRate.GetValueOrDefault(
                    Consts.DortaNixDefaultRates.DortanixVehicleFatigueModuleRate));
        }

        /// <summary>
        /// Follows the same steps as GetEquipmentModuleRate for the optimal route rate. The country
        /// default is read from its per-device field and stored in the card's per-unit field.
        /// </summary>
        public static CurrencyValueDto GetOptimalRouteModuleRate(long idClient, DateTime date)
        {
            var rateSettings = GetClientDortanixRates(idClient, date);
            if (rateSettings.DortanixOptimalRoutePerUnitRate.GetValueOrDefault(0) == 0)
            {
                var updRates = new DortanixRates();
                var foundRate = updRates.LoadByPrimaryKey(rateSettings.IdDortanixRates);
                if (foundRate)
                {
                    var clientHelper = new ClientHelper();
                    var countryId = clientHelper.GetClientDefaultCountry(idClient);
                    var countryDefaults = CountryHelper.GetCountryDefaultSettings(countryId);
                    updRates.DortanixOptimalRoutePerUnitRate = countryDefaults.DortanixOptimalRoutePerDeviceRate;
                    updRates.DortanixOptimalRouteDiscountedPerRate = 0;
                    updRates.Save();
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates,
                        idClient + "_" + date.Ticks);
                }

                rateSettings = GetClientDortanixRates(idClient, date);
                if (rateSettings.DortanixOptimalRoutePerUnitRate.GetValueOrDefault(0) == 0)
                {
                    return new CurrencyValueDto(Consts.DortaNixDefaultRates.DortanixRateCurrency,
                        Consts.DortaNixDefaultRates.DortanixOptimalRoutePerUnitRate);
                }
            }
            return new CurrencyValueDto(
                rateSettings.DortanixRateCurrency.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixRateCurrency.ToInt())
                    .ToEnum<CurrencyType>(),
                rateSettings.DortanixOptimalRoutePerUnitRate.GetValueOrDefault(
                    Consts.DortaNixDefaultRates.DortanixOptimalRoutePerUnitRate));
        }

        /// <summary>
        /// Follows the same steps as GetEquipmentModuleRate for the SMS unit rate, but has no
        /// discounted rate to clear. The SMS balance is not touched.
        /// </summary>
        public static CurrencyValueDto GetSmsUnitRate(long idClient, DateTime date)
        {
            var rateSettings = GetClientDortanixRates(idClient, date);
            if (rateSettings.DortanixSmsRate.GetValueOrDefault(0) == 0)
            {
                var updRates = new DortanixRates();
                var foundRate = updRates.LoadByPrimaryKey(rateSettings.IdDortanixRates);
                if (foundRate)
                {
                    var clientHelper = new ClientHelper();
                    var countryId = clientHelper.GetClientDefaultCountry(idClient);
                    var countryDefaults = CountryHelper.GetCountryDefaultSettings(countryId);
                    updRates.DortanixSmsRate = countryDefaults.DortanixSmsRate;
                    updRates.Save();
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates,
                        idClient + "_" + date.Ticks);
                }

                rateSettings = GetClientDortanixRates(idClient, date);
                if (rateSettings.DortanixSmsRate.GetValueOrDefault(0) == 0)
                {
                    return new CurrencyValueDto(Consts.DortaNixDefaultRates.DortanixRateCurrency,
                        Consts.DortaNixDefaultRates.DortanixSmsRate);
                }
            }
            return new CurrencyValueDto(
                rateSettings.DortanixRateCurrency.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixRateCurrency.ToInt())
                    .ToEnum<CurrencyType>(),
                rateSettings.DortanixSmsRate.GetValueOrDefault(
                    Consts.DortaNixDefaultRates.DortanixSmsRate));
        }

        /// <summary>
        /// Follows the same steps as GetEquipmentModuleRate for the pricing per-unit rate and its
        /// discounted rate. CreateDortaNixInvoiceDetail reads this same card field directly when
        /// the pricing module is on.
        /// </summary>
        public static CurrencyValueDto GetPricingModuleRate(long idClient, DateTime date)
        {
            var rateSettings = GetClientDortanixRates(idClient, date);
            if (rateSettings.DortanixPricingPerUnitRate.GetValueOrDefault(0) == 0)
            {
                var updRates = new DortanixRates();
                var foundRate = updRates.LoadByPrimaryKey(rateSettings.IdDortanixRates);
                if (foundRate)
                {
                    var clientHelper = new ClientHelper();
                    var countryId = clientHelper.GetClientDefaultCountry(idClient);
                    var countryDefaults = CountryHelper.GetCountryDefaultSettings(countryId);
                    updRates.DortanixPricingPerUnitRate = countryDefaults.DortanixPricingPerUnitRate;
                    updRates.DortanixPricingDiscountedPerRate = 0;
                    updRates.Save();
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates,
                        idClient + "_" + date.Ticks);
                }

                rateSettings = GetClientDortanixRates(idClient, date);
                if (rateSettings.DortanixPricingPerUnitRate.GetValueOrDefault(0) == 0)
                {
                    return new CurrencyValueDto(Consts.DortaNixDefaultRates.DortanixRateCurrency,
                        Consts.DortaNixDefaultRates.DortanixPricingPerUnitRate);
                }
            }
            return new CurrencyValueDto(
                rateSettings.DortanixRateCurrency.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixRateCurrency.ToInt())
                    .ToEnum<CurrencyType>(),
                rateSettings.DortanixPricingPerUnitRate.GetValueOrDefault(
                    Consts.DortaNixDefaultRates.DortanixPricingPerUnitRate));
        }

        /// <summary>
        /// Returns the active rate card in force for a client on date, creating and saving a
        /// default card when none applies. Active cards are read newest start date first. A client
        /// with exactly one active card gets it whatever its start date; with several, the first
        /// one starting on or before date is used. Example: with cards starting 1 January and 1
        /// April, a date of 15 February returns the January card. A date in the previous December
        /// matches neither, so a new default card is saved.
        /// </summary>
        public static DortanixRates GetClientDortanixRates(long idClient, DateTime date)
        {
            var minimumBalance = 1;
            // The key joins the client id with the full ticks of date, so the same day at two
            // different times gives two keys.
            var cacheKey = idClient + "_" + date.Ticks;
            CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientDortanixRates, cacheKey);

            var query = new DortanixRatesQuery();
            query.Where(query.IdClient.Equal(idClient), query.DortanixRatesStatus.Equal((int) DortanixRatesStatus.Active));
            query.OrderBy(query.DortanixRateStartDate.Descending);
            var tempRates = new DortanixRatesCollection();
            tempRates.Load(query);
            // With a single card the start date is not checked, so a card starting next month
            // still applies today.
            if (tempRates.Count == 1)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDortanixRates, tempRates[0], 500, cacheKey);
                return tempRates[0];
            }

            if (tempRates.Count > 0)
            {
                foreach (var rate in tempRates)
                {
                    // The comparison includes the time of day of date.
                    if (rate.DortanixRateStartDate > date)
                        continue;
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDortanixRates, rate, 500, cacheKey);
                    return rate;
                }
            }

            var rateHelper = new DortanixRates();
            // The new card is saved as Active and starts ten years back. Later calls for any date
            // from then on therefore find it instead of building another.
            rateHelper.DortanixRateStartDate = DateTime.Today.AddYears(-10);
            rateHelper.IdClient = idClient;
            var currencyType = CurrencyType.AUD;
            var clientHelper = new ClientHelper();
            var countryId = clientHelper.GetClientDefaultCountry(idClient);
            var countryDefaults = CountryHelper.GetCountryDefaultSettings(countryId);
            var clientSettings = ClientHelper.GetClientSetupSettings(idClient, idClient);
            // The currency shown in the notes comes from the client's setup settings, or AUD when
            // there are none. The card's own currency comes from the country defaults, so the two
            // can differ.
            if (clientSettings != null)
            {
                currencyType = clientSettings.CurrencyClientCharges;
            }
            // No weekly minimum is set on the card; the country minimum appears only in the note
            // text.
            rateHelper.DortanixWeeklyMin = 0;
            rateHelper.DortanixRateNotes = $"Min charge of {new CurrencyValueDto(currencyType, countryDefaults.RateWeeklyMin, 2).ToString(false)} excluded from first 4 invoices (Implementation Phase)";
            rateHelper.DortanixWeeklyMax = countryDefaults.RateWeeklyMax;
            rateHelper.DortanixPerRate = countryDefaults.RatePerTransaction;
            rateHelper.DortanixChargeMethod = (int) DortanixChargeMethod.PerConsignment;
            rateHelper.DortanixRatesStatus = (int) DortanixRatesStatus.Active;
            rateHelper.DortanixRateCurrency = (int) countryDefaults.CurrencyDortaNixCharge;
            rateHelper.DortanixDueDays = Consts.DortaNixDefaultRates.DortanixDueDays;
            rateHelper.DortanixInvoicePeriod = (int) countryDefaults.RateInvoicePeriod;
            // Each module rate takes the country value only when it is above zero, and the
            // constant default otherwise. A zero or negative country value therefore never reaches
            // the new card.
            rateHelper.DortanixOptimalRoutePerUnitRate = countryDefaults.DortanixOptimalRoutePerDeviceRate > 0
                ? countryDefaults.DortanixOptimalRoutePerDeviceRate
                : Consts.DortaNixDefaultRates.DortanixOptimalRoutePerUnitRate;
            rateHelper.DortanixOptimalRouteDiscountedPerRate = 0;
            rateHelper.DortanixSmsRate = countryDefaults.DortanixSmsRate > 0 ? countryDefaults.DortanixSmsRate : Consts.DortaNixDefaultRates.DortanixSmsRate;
            rateHelper.DortanixVehicleMonitorPerDeviceRate = countryDefaults.DortanixVehicleMonitorPerDeviceRate > 0
                ? countryDefaults.DortanixVehicleMonitorPerDeviceRate
                : Consts.DortaNixDefaultRates.DortanixVehicleFatigueModuleRate;
            rateHelper.DortanixVehicleDiscountedPerRate = 0;
            rateHelper.DortanixEquipmentPerDeviceRate = countryDefaults.DortanixEquipmentPerDeviceRate > 0
                ? countryDefaults.DortanixEquipmentPerDeviceRate
                : Consts.DortaNixDefaultRates.DortanixEquipmentModuleRate;
            rateHelper.DortanixEquipmentDiscountedPerRate = 0;
            rateHelper.DortanixHourlyRate = countryDefaults.DortanixHourlyRate > 0
                ? countryDefaults.DortanixHourlyRate
                : Consts.DortaNixDefaultRates.DortanixHourRate;
            rateHelper.DortanixHourlyRateDevelopment = countryDefaults.DortanixDevelopmentHourlyRate > 0
                ? countryDefaults.DortanixDevelopmentHourlyRate
                : Consts.DortaNixDefaultRates.DortanixDevelopmentHourlyRate;
            // When the country has no premium hourly rate, the development hourly rate set just
            // above is used.
            rateHelper.DortanixHourlyRatePremium = countryDefaults.DortanixHourlyRatePremium.GetValueOrDefault(rateHelper.DortanixHourlyRateDevelopment.GetValueOrDefault(0));
            rateHelper.DortanixSmsWarningBalance = minimumBalance;
            rateHelper.DortanixHoursIncludedInSupport = 0;

            rateHelper.Save();

            // The new card is cached under the same key that found cards use.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDortanixRates, rateHelper, 500, cacheKey);
            return rateHelper;
        }
    }
}
