/*
 * Collects one additional service charge on a rate and works out its final amount. AddValue adds
 * quantity times unit rate onto a private running total and keeps the latest quantity and unit
 * rate for the title placeholders. Value then combines that total with two base amounts, either
 * directly or through the parent detail's LookForMarginAddition. ClearForRecalculate resets the
 * running state, and can re-point the parent, so the same charge can be priced again.
 */
using System;

namespace DortaNix.Common.Dto;

/// <summary>
///     Dto for creating an Rate
/// </summary>
[Serializable]
public class RateServiceAdditionalServiceChargeDto
{
    #region Fields

    private decimal val;
    private string title = string.Empty;

    #endregion

    #region Ctor

    /// <summary>
    /// Assigning Value here writes the private running total through the private setter.
    /// ChargeUnits is not set, so it is zero until ClearForRecalculate sets it to one.
    /// </summary>
    public RateServiceAdditionalServiceChargeDto(RateServiceDetailDto parent)
    {
        Parent = parent;
        Title = string.Empty;
        Value = decimal.Zero;
        RateOverridenForShadow = false;
        IdExtraChargeType = 0;
        IdConsignmentExtraCharge = 0;
        BaseValueAddMargin = decimal.Zero;
        BaseValueNoMargin = decimal.Zero;
        IgnorebaseMargin = false;
    }

    /// <summary>
    /// Needed by Value unless IgnorebaseMargin is true, because the margin step is delegated to it.
    /// </summary>
    private RateServiceDetailDto Parent { get; set; }

    #endregion

    public void ClearForRecalculate()
    {
        // Passing null keeps the current parent.
        ClearForRecalculate(null);
    }

    /// <summary>
    /// Title, the identifiers and RateOverridenForShadow survive a clear; only the accumulated
    /// amounts and flags are reset.
    /// </summary>
    public void ClearForRecalculate(RateServiceDetailDto parent)
    {
        if (parent != null)
        {
            Parent = parent;
        }

        val = new decimal();
        Qty = decimal.Zero;
        RateUnit = decimal.Zero;
        IgnorebaseMargin = false;
        ChargeUnits = decimal.One;
        BaseValueAddMargin = decimal.Zero;
        BaseValueNoMargin = decimal.Zero;
        AllowZeroRate = false;
    }

    #region Properties

    public decimal BaseValueAddMargin { get; set; }

    public decimal BaseValueNoMargin { get; set; }

    public bool IgnorebaseMargin { get; set; }

    public bool AllowZeroRate { get; set; }

    public decimal Value
    {
        get
        {
            // With IgnorebaseMargin the three parts are summed without the parent, so the margin
            // step is skipped, e.g. 10 + 20.004 + 5 = 35.004, which rounds to 35.00.
            if (IgnorebaseMargin)
            {

                return decimal.Round(BaseValueNoMargin + val + BaseValueAddMargin, 2, MidpointRounding.AwayFromZero);
            }

            // Only the running total plus BaseValueAddMargin goes through the parent's margin
            // step; BaseValueNoMargin is added afterwards untouched.
            return decimal.Round(BaseValueNoMargin + Parent.LookForMarginAddition((val + BaseValueAddMargin), RateOverridenForShadow), 2, MidpointRounding.AwayFromZero);
        }
        private set { val = value; }
    }

    public string Title
    {
        // The placeholders show only the last quantity and unit rate passed to AddValue, not the
        // accumulated total.
        get { return title.Replace("[Rate]", RateUnit.ToString("n2")).Replace("[rate]", RateUnit.ToString("n2")).Replace("[Qty]", Qty.ToString("n0")).Replace("[qty]", Qty.ToString("n0")); }
        set { title = value; }
    }

    public decimal Qty { get; private set; }

    public decimal RateUnit { get; private set; }

    #endregion

    #region Methods

    /// <summary>
    /// Amounts accumulate while Qty and RateUnit are overwritten. For example, AddValue(2, 5) then
    /// AddValue(3, 4) leaves a total of 22, Qty 3 and RateUnit 4.
    /// </summary>
    public void AddValue(decimal qty, decimal rateUnit)
    {
        Qty = qty;
        RateUnit = rateUnit;

        val += qty * rateUnit;
    }

    #endregion

    public bool RateOverridenForShadow { get; set; }
    public long IdExtraChargeType { get; set; }
    public long IdConsignmentExtraCharge { get; set; }

    public decimal ChargeUnits { get; set; }
}
