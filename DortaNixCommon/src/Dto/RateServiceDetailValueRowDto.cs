/*
 * Holds one quantity-times-unit-rate line of a charge row. Value is computed from those two on
 * each read, e.g. 3 x 2.5 gives 7.5. A new line defaults to price type MaxCharge.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto;

[Serializable]

public class RateServiceDetailValueRowDto
{
    public RateServiceDetailValueRowDto()
    {
        Qty = decimal.Zero;
        UnitRate = decimal.Zero;
        CubicWeightUsed = false;
        RatePriceType = RateServicePriceType.MaxCharge;
        CubicNote = string.Empty;
    }

    public decimal Qty { get; set; }
    public decimal UnitRate { get; set; }
    public bool CubicWeightUsed { get; set; }
    public string CubicNote { get; set; }
    public RateServicePriceType RatePriceType { get; set; }

    public decimal Value
    {
        get { return Qty*UnitRate; }
    }
}
