/*
 * Gathers the rates of one rate title into text columns, one column per price type, for a rate
 * report. The constructor starts every column empty. Each AddData call converts the integer price
 * type, formats the rate with its currency, and appends it to the matching column on a new line.
 * Quantity and weight rates also add a line to their break column, but only when the range fits
 * one of the two printable forms. Columns only grow across calls; they change otherwise only
 * through their setters.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto;

/// <summary>
/// Gathers the rates for one title by price type into text columns, one line per added rate.
/// </summary>
public class ReportRateReportDto
{
    public ReportRateReportDto(string rateTitle)
    {
        FlatRate = string.Empty;
        QtyRate = string.Empty;
        WeightBreak= string.Empty;
        WeightRate = string.Empty;
        QtyBreak = string.Empty;
        MinRate = string.Empty;
        MaxRate = string.Empty;
        TimeRate = string.Empty;
        DistanceRate = string.Empty;
        RateTitle = rateTitle;
    }
    /// <summary>
    /// Example: a quantity rate with from 10 and to 50 adds the rate to QtyRate and "10-50" to
    /// QtyBreak; from 50 and to 99999 adds "50 +" instead. A negative from adds the rate but no
    /// break line.
    /// </summary>
    public void AddData(int priceTypeInt, decimal rate, decimal fromRange, decimal toRange,CurrencyType currencyType)
    {
        // Price types not listed below are ignored.
        var priceType = priceTypeInt.ToEnum<RateServicePriceType>();

        var currencyItem = new CurrencyValueDto(currencyType, rate);
        var currencyRate = currencyItem.ToString(false);

        switch (priceType)
        {
            case RateServicePriceType.FlatRate:
                // The first entry has no leading newline, so each line of a column holds one rate
                // in call order.
                FlatRate += (FlatRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                break;
            case RateServicePriceType.QtyRate:
                QtyRate += (QtyRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                // A range ending below 99999, or starting at zero, prints as "from-to"; a range ending
                // at 99999 or above is treated as open-ended only when from is above zero.
                if (fromRange >= decimal.Zero && (fromRange == decimal.Zero || toRange < 99999))
                {
                    QtyBreak += (QtyBreak == string.Empty ? "" : Environment.NewLine) + $"{fromRange.ToString("n0")}-{toRange.ToString("n0")}";
                }
                else if (fromRange > decimal.Zero && toRange >= 99999)
                {
                    QtyBreak += (QtyBreak == string.Empty ? "" : Environment.NewLine) + $"{fromRange.ToString("n0")} +";
                }
                break;

            case RateServicePriceType.WeightRate:
                WeightRate += (WeightRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                // Weight ranges follow the same two forms as quantity ranges and write to
                // WeightBreak.
                if (fromRange >= decimal.Zero && (fromRange == decimal.Zero || toRange < 99999))
                {
                    WeightBreak += (WeightBreak == string.Empty ? "" : Environment.NewLine) + $"{fromRange.ToString("n0")}-{toRange.ToString("n0")}";
                }else if (fromRange > decimal.Zero && toRange >= 99999)
                {
                    WeightBreak += (WeightBreak == string.Empty ? "" : Environment.NewLine) + $"{fromRange.ToString("n0")} +";
                }
                break;

            case RateServicePriceType.MinCharge:
                MinRate += (MinRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                break;

            case RateServicePriceType.MaxCharge:
                MaxRate += (MaxRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                break;

            case RateServicePriceType.TimeRate:
                TimeRate += (TimeRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                break;

            case RateServicePriceType.DistanceRate:
                DistanceRate += (DistanceRate == string.Empty ? "" : Environment.NewLine) + currencyRate;
                break;
        }
    }

    public string FlatRate { get; set; }
    public string QtyBreak { get; set; }

    public string QtyRate { get; set; }

    public string WeightBreak { get; set; }
    public string WeightRate { get; set; }
    public string MinRate { get; set; }
    public string MaxRate { get; set; }
    public string TimeRate { get; set; }
    public string DistanceRate { get; set; }
    /// <summary>
    /// Set only by the constructor; AddData never reads it.
    /// </summary>
    public string RateTitle { get; set; }
}
