/*
 * Works out one levy amount on a rate. Depending on its settings, the levy is a fixed value, a
 * flat amount or a percentage of the parent detail's base and levy-relevant additional service
 * totals.
 */
using System;

namespace DortaNix.Common.Dto;

[Serializable]
public class RateServiceLevyRowDto
{
    public RateServiceLevyRowDto(RateServiceDetailDto parent)
    {
        Parent = parent;
        Title = string.Empty;
        Rate = decimal.Zero;
        // Minus one marks that no fixed value is set, so Value falls through to the rate-based
        // calculation.
        FixedValue = decimal.MinusOne;
        FlatRate = false;
        // By default a fixed value is returned as is, without the parent's margin step.
        IgnorebaseMargin = true;
        RateOverridenForShadow = false;
    }

    private RateServiceDetailDto Parent { get; set; }
    private string title = string.Empty;


    public bool FlatRate { get; set; }

    /// <summary>
    ///     ignore the component of 100% to
    /// </summary>
    public bool IgnorebaseMargin { get; set; }

    #region Properties
    public string Title
    {
        get
        {
            var title2 = title;
            if (FlatRate)
            {
                // A flat levy shows its rate as a plain number; otherwise the rate is shown as a
                // percentage.
                title2 = title2.Replace("[Rate]", Rate.TrimZeroWithMinMax(2, 0)).Replace("[rate]", Rate.TrimZeroWithMinMax(2, 0));
            }
            else
            {
                title2 = title2.Replace("[Rate]", Rate.ToPercentage(2)).Replace("[rate]", Rate.ToPercentage(2));
            }

            return title2;
        }
        set { title = value; }
    }

    public decimal FixedValue { get; set; }

    /// <summary>
    ///     value in full unit
    ///     10% is 0.1
    /// </summary>
    public decimal Rate { get; set; }

    public decimal Value
    {
        get
        {
            //ignore rate
            if (FixedValue != decimal.MinusOne)
            {
                if (IgnorebaseMargin)
                {
                    return decimal.Round(FixedValue, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    return decimal.Round(Parent.LookForMarginAddition(FixedValue, RateOverridenForShadow), 2, MidpointRounding.AwayFromZero);
                }

            }

            if (FlatRate)
            {
                // A flat levy returns Rate as the amount, without rounding.
                return Rate;
            }
            else
            {
                // A percentage levy applies to the parent's base total plus its additional
                // services counted for levy. For example, (200 + 50) x 0.1 gives 25.00.
                return decimal.Round((Parent.TotalBase + Parent.TotalAdditionalServiceForLevyCalculation) * Rate, 2, MidpointRounding.AwayFromZero);
            }
        }
    }
    #endregion

    public bool RateOverridenForShadow { get; set; }
}
