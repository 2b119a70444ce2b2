/*
 * Holds per-country defaults for units, currency, invoicing and the per-module, hourly and SMS
 * charge rates. The constructor fills nearly every property with Australian values and with
 * constants from DortaNixDefaultRates. A fresh instance is therefore a complete Australian
 * baseline until a caller overwrites parts of it.
 */
using System;
using DortaNix.Common.Attributes;
using static DortaNix.Common.Consts;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class CountryDefaultSettingDto
    {
        public CountryDefaultSettingDto()
        {

            CountryUrl = "www.dortanix.com.au";
            CompanyCostCenter = CountryCostCenter.Australia;
            IdCountryToUse = 0;
            WeightUom = WeightUom.kgs;
            LengthUom = LengthUom.m;

            CurrencyDortaNixCharge = CurrencyType.AUD;
            // Rates come from shared constants rather than literals, so changing a constant
            // changes the default for every new instance without touching this class.
            RateWeeklyMin = DortaNixDefaultRates.DortanixWeeklyMin;
            RateInvoicePeriod = DortanixInvoicePeriod.Weekly;
            RateWeeklyMax = DortaNixDefaultRates.DortanixWeeklyMax;
            RatePerTransaction = DortaNixDefaultRates.DortanixPerRate;
            DortanixEquipmentPerDeviceRate = DortaNixDefaultRates.DortanixEquipmentModuleRate;
            DortanixVehicleMonitorPerDeviceRate = DortaNixDefaultRates.DortanixVehicleFatigueModuleRate;
            DortanixPricingPerUnitRate = DortaNixDefaultRates.DortanixPricingPerUnitRate;
            DortanixOptimalRoutePerDeviceRate = DortaNixDefaultRates.DortanixOptimalRoutePerUnitRate;
            DortanixHourlyRate = DortaNixDefaultRates.DortanixHourRate;
            DortanixDevelopmentHourlyRate = DortaNixDefaultRates.DortanixDevelopmentHourlyRate;
            DortanixSmsRate = DortaNixDefaultRates.DortanixSmsRate;
            CountryDialingCode = string.Empty;
            // Metric reporting defaults on, in line with the kilogram and metre units set above.
            MetricReports = true;

        }
        public string CountryUrl { get; set; }

        public CountryCostCenter CompanyCostCenter { get; set; }
        public long IdCountryToUse { get; set; }
        public WeightUom WeightUom { get; set; }
        public LengthUom LengthUom { get; set; }

        public CurrencyType CurrencyDortaNixCharge { get; set; }
        public decimal RateWeeklyMin { get; set; }
        public decimal DortanixHourlyRate { get; set; }
        public decimal DortanixDevelopmentHourlyRate { get; set; }
        public decimal RateWeeklyMax { get; set; }
        public decimal RatePerTransaction { get; set; }
        public DortanixInvoicePeriod RateInvoicePeriod { get; set; }
        public decimal DortanixEquipmentPerDeviceRate { get; set; }
        public decimal DortanixVehicleMonitorPerDeviceRate { get; set; }
        public decimal DortanixPricingPerUnitRate { get; set; }
        public decimal DortanixOptimalRoutePerDeviceRate { get; set; }
        /// <summary>
        /// The only rate the constructor leaves unset, so it is null until assigned. Null here is
        /// distinct from a premium of zero.
        /// </summary>
        public decimal? DortanixHourlyRatePremium { get; set; }
        public decimal DortanixSmsRate { get; set; }

        public string CountryDialingCode { get; set; }
        public bool MetricReports { get; set; }
    }
}
