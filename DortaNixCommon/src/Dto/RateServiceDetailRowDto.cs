/*
 * Accumulates the priced quantity-times-rate lines that make up one charge row of a rate, and
 * writes that row's part of a text breakdown. AddValue records each line in RateValues and keeps a
 * running raw total, the summed quantity and the highest unit rate. It also applies flat-rate
 * rules that keep only the larger flat charge. Value reads the raw total back through the parent's
 * LookForMarginAddition plus the base amounts. ClearForRecalculate empties the accumulated state
 * so the row can be priced again. CreateSummary formats the recorded lines and the total.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto;

[Serializable]
public class RateServiceDetailRowDto
{
    /// <summary>
    /// Raw running total of all recorded lines, before base amounts and margin are applied.
    /// </summary>
    private decimal val;
    private string title = string.Empty;
    /// <summary>
    /// Sum of the quantities of the recorded lines, shown through the [Qty] placeholder.
    /// </summary>
    internal decimal qtyTotal;
    /// <summary>
    /// Largest unit rate seen so far, shown through the [Rate] placeholder.
    /// </summary>
    private decimal rateUnitHighest;

    public RateServiceDetailRowDto(RateServiceRequestRowDto requestDto, RateServicePriceType priceType, string title,
        RateServiceDetailDto parent)
    {
        Parent = parent;
        // The list starts with the single request row that created this detail row.
        RequestDto = new List<RateServiceRequestRowDto>();
        RequestDto.Add(requestDto);
        Title = title;
        PriceType = priceType;
        Value = decimal.Zero;
        CubicWeightEquilvent = decimal.Zero;
        RateOverridenForShadow = false;
        rateUnitHighest = new();
        RateValues = new();
        RateAdded = false;
        BaseValueAddMargin = decimal.Zero;
        BaseValueNoMargin = decimal.Zero;
        val = new();
        MaxChargeValue = decimal.Zero;
        MinChargeValue = decimal.Zero;
        FreightItemMinMax = false;
        IdItemType = 0;
        ExtraNotes = string.Empty;
        RateStep1Title = string.Empty;
        RateStep2Title = string.Empty;
        ChargedWeight = decimal.Zero;
    }

    public void ClearForRecalculate()
    {
        ClearForRecalculate(null);
    }

    /// <summary>
    /// Only the accumulated lines and totals are cleared; RequestDto, Title, PriceType, the base
    /// amounts and the min/max settings are kept. A null parent leaves the current one in place.
    /// </summary>
    public void ClearForRecalculate(RateServiceDetailDto parent)
    {
        if (parent != null)
        {
            Parent = parent;
        }

        RateValues = new List<RateServiceDetailValueRowDto>();
        val = new decimal();
        qtyTotal = new decimal();
        rateUnitHighest = new decimal();
        RateAdded = false;
    }

    private RateServiceDetailDto Parent { get; set; }

    public List<RateServiceRequestRowDto> RequestDto { get; set; }

    public string Title
    {
        // The placeholders are filled with the highest unit rate using the "n2" format and the
        // total quantity using "n0", both in the current culture.
        get { return title.Replace("[Rate]", rateUnitHighest.ToString("n2")).Replace("[rate]", rateUnitHighest.ToString("n2")).Replace("[Qty]", qtyTotal.ToString("n0")).Replace("[qty]", qtyTotal.ToString("n0")); }
        set { title = value; }
    }

    public RateServicePriceType PriceType { get; set; }
    public decimal BaseValueAddMargin { get; set; }
    public decimal BaseValueNoMargin { get; set; }

    public decimal Value
    {
        get
        {
            // The raw total plus BaseValueAddMargin goes through the parent's margin step, then
            // BaseValueNoMargin is added and the sum is rounded to two places away from zero, e.g.
            // 12.345 gives 12.35.
            return decimal.Round(BaseValueNoMargin + Parent.LookForMarginAddition(BaseValueAddMargin + val, RateOverridenForShadow), 2, MidpointRounding.AwayFromZero);
        }
        private set { val = value; }
    }

    public List<RateServiceDetailValueRowDto> RateValues { get; set; }
    public bool RateAdded { get; set; }

    public void AddValue(decimal qty, decimal rateUnit, RateServicePriceType addingPriceType)
    {
        // A shortcut for a line that does not use cubic weight and has no cubic note.
        AddValue(qty, rateUnit, false, addingPriceType,string.Empty);
    }

    public void AddValue(decimal qty, decimal rateUnit, bool cubicWeightUsed, RateServicePriceType addingPriceType,string cubicNote)
    {
        // A zero unit rate means there is nothing to add, so no line is recorded.
        if (rateUnit == decimal.Zero)
        {
            return;
        }

        //ignore rate
        if (rateUnit == decimal.MinusOne)
        {
            // A unit rate of minus one still records a line, but at a zero unit rate.
            rateUnit = decimal.Zero;
        }

        if (RateAdded)
        {
            // When both this row and the new line are flat rate, only the larger charge is kept.
            // For example, with 50 recorded, adding 1 x 40 is dropped. Adding 1 x 70 clears the
            // row and falls through, so the row ends holding 70.
            if (PriceType == RateServicePriceType.FlatRate && addingPriceType == RateServicePriceType.FlatRate)
            {
                //change flat rate to just the charge
                if (qty * rateUnit > val)
                {
                    qtyTotal = 0;
                    val = 0;
                    RateValues = new List<RateServiceDetailValueRowDto>();
                }
                else
                {
                    return;
                }
            }
            else if (addingPriceType == RateServicePriceType.FlatRate)
            {
                // When a flat-rate line is added to a row of another price type, every existing
                // flat-rate line is raised to the new charge if that charge is larger. The totals
                // move by the difference, and no new line is appended.
                var flagUsed = 0;
                foreach (var detailRow in RateValues)
                {
                    if (detailRow.RatePriceType == RateServicePriceType.FlatRate)
                    {
                        flagUsed++;

                        //update that one to the latest one only when it is greater than
                        if (qty * rateUnit > detailRow.Value)
                        {
                            val += (qty * rateUnit) - detailRow.Value;
                            qtyTotal += qty - detailRow.Qty;
                            detailRow.Qty = qty;
                            detailRow.UnitRate = rateUnit;
                            if (rateUnitHighest < rateUnit)
                            {
                                rateUnitHighest = rateUnit;
                            }
                        }

                    }
                }

                // If no flat-rate line existed yet, execution falls through and the new flat
                // charge is appended as an ordinary line.
                if (flagUsed > 0)
                {
                    return;
                }
            }
        }

        qtyTotal += qty;

        if (rateUnitHighest < rateUnit)
        {
            rateUnitHighest = rateUnit;
        }

        RateAdded = true;
        RateValues.Add(new RateServiceDetailValueRowDto {Qty = qty, UnitRate = rateUnit, CubicWeightUsed = cubicWeightUsed,RatePriceType = addingPriceType,CubicNote = cubicNote});
        // The private setter writes the new raw total, so val grows by qty * rateUnit.
        Value = val + (qty * rateUnit);
    }

    /// <summary>
    /// Takes the margin or markup off the rate so that adding it back on read returns the given
    /// rate. Example: rate 110 with 10% markup stores 100; with 20% margin, 125 stores 100. A rate
    /// of exactly 1 (100%) in margin mode falls back to the markup divisor, as the read does.
    /// </summary>
    internal void SpecialAddRate(decimal rate)
    {
        // Shadow-overridden rows and a zero margin rate store the rate unchanged, since no margin
        // would be added back.
        if (RateOverridenForShadow || Parent.MarkupMarginRate == decimal.Zero)
        {
            AddValue(decimal.One, rate,PriceType);
            return;
        }

        // Margin mode multiplies by one minus the rate; every other case divides by one plus the
        // rate.
        if (Parent.MarginCalc && Parent.MarkupMarginRate != decimal.One)
        {
            rate *= (decimal.One - Parent.MarkupMarginRate);
        }
        else
        {
            rate /= (decimal.One + Parent.MarkupMarginRate);
        }

        AddValue(decimal.One, rate,PriceType);
    }

    public bool RateOverridenForShadow { get; set; }
    public decimal CubicWeightEquilvent { get; set; }
    public decimal ChargedWeight { get; set; }
    public decimal MinChargeValue { get; set; }
    public decimal MaxChargeValue { get; set; }
    public bool FreightItemMinMax { get; set; }
    public long IdItemType { get; set; }

    public string ExtraNotes { get; set; }

    public string RateStep1Title { get; set; }
    public string RateStep2Title { get; set; }

    internal string CreateSummary(decimal markupMarginRate, bool marginCalc)
    {
        // Builds a header line containing the resolved title, then one line per recorded entry.
        var summary = Environment.NewLine + "---" + Title + "---";

        // Sum of the line values before margin or base amounts, used as the shadow total below.
        var sum = decimal.Zero;

        foreach (var row in RateValues)
        {

            var cubicNote = string.Empty;
            if (row.CubicWeightUsed)
            {
                cubicNote = "(Cube";
                // Without a usable note, shown as "(Cube)"; a note that is blank or "0" counts as
                // unusable. Otherwise the note is appended inside the brackets.
                if (row.CubicNote == null || row.CubicNote.Trim() == string.Empty || row.CubicNote.Trim() == "0")
                {
                    cubicNote += ")";
                }
                else
                {
                    cubicNote += row.CubicNote + ")";
                }
            }
            summary +=
                $@"{Environment.NewLine}{row.Qty.TrimZeroWithMinMax(4, 0)}{(row.CubicWeightUsed ? cubicNote : "")}x{row.UnitRate.TrimZeroWithMinMax(4, 2)}={row.Value.TrimZeroWithMinMax(4, 2)}";
            sum += row.Value;
        }

        // A total with an explanation is written only when a margin rate or a positive base amount
        // changed the result; otherwise just the plain total is written.
        if (markupMarginRate != decimal.Zero || BaseValueAddMargin > decimal.Zero || BaseValueNoMargin > decimal.Zero)
        {
            // An add-margin base amount is checked first, so when both base amounts are positive
            // the no-margin one is not reported.
            if (BaseValueAddMargin > decimal.Zero)
            {
                summary += $"{Environment.NewLine}Shadow Total = {sum.TrimZeroWithMinMax(4, 2)}";
                summary += $"{Environment.NewLine}Overlay Rate = {BaseValueAddMargin.TrimZeroWithMinMax(4, 2)}";
                summary +=
                    $"{Environment.NewLine}{Title} Total: (overlay rate + shadow total + {markupMarginRate.ToPercentage(1)}{(marginCalc ? "margin" : "markup")}) = {Value.TrimZeroWithMinMax(2, 2)}";
            }
            else if (BaseValueNoMargin > decimal.Zero)
            {
                summary += $"{Environment.NewLine}Shadow Total = {sum.TrimZeroWithMinMax(4, 2)}";
                summary += $"{Environment.NewLine}Overlay Rate = {BaseValueNoMargin.TrimZeroWithMinMax(4, 2)}";
                summary +=
                    $"{Environment.NewLine}{Title} Total: base rate + (shadow total + {markupMarginRate.ToPercentage(1)}{(marginCalc ? "margin" : "markup")}) = {Value.TrimZeroWithMinMax(2, 2)}";
            }
            else
            {
                summary +=
                    $"{Environment.NewLine}{Title} Total: {sum.TrimZeroWithMinMax(4, 2)} + {markupMarginRate.ToPercentage(1)}{(marginCalc ? "margin" : "markup")} = {Value.TrimZeroWithMinMax(2, 2)}";
            }
        }
        else
        {
            summary += $"{Environment.NewLine}{Title} Total = {Value.TrimZeroWithMinMax(2, 2)}";
        }

        if (ExtraNotes != string.Empty)
        {
            // Extra notes go on their own line after the total.
            summary += (summary == string.Empty ? "" : Environment.NewLine) + ExtraNotes;
        }

        return summary;
    }
}
