/*
 * Works out one tax amount on a rate. The tax is either a fixed value or a percentage of the
 * parent detail's total before tax.
 */
using System;

namespace DortaNix.Common.Dto;

/// <summary>
///     Dto for creating an Rate
/// </summary>
[Serializable]
public class RateServiceTaxDto
{
    private string title = string.Empty;

    public RateServiceTaxDto(RateServiceDetailDto parent)
    {
        Parent = parent;

        Title = string.Empty;
        Rate = decimal.Zero;

        // Minus one marks that no fixed value is set, so Value applies Rate instead.
        FixedValue = decimal.MinusOne;
    }

    private RateServiceDetailDto Parent { get; set; }

    public string Title
    {
        get { return title.Replace("[Rate]", Rate.ToPercentage(2)).Replace("[rate]", Rate.ToPercentage(2)); }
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
                // A fixed value is returned without rounding.
                return FixedValue;
            }

            // For example, a total before tax of 250 at a rate of 0.1 gives 25.00.
            return decimal.Round(Parent.TotalExTax * Rate, 2, MidpointRounding.AwayFromZero);
        }
    }
}
