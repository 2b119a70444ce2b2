/*
 * Override values for a rate service: a quantity divisor with its rounding mode, a replacement
 * service type id and several multipliers and override values.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class RateServiceOverrideValueChangesDto
    {
        public RateServiceOverrideValueChangesDto()
        {
            DivideQtyByValue = 0;
            DivideQtyByValueRound = RoundingOptions.AlwaysRoundDown;
            RateOverrideIdRateServiceType = 0;
            // The two multipliers default to 1, so they leave a value unchanged until set. The
            // divisor and the other override values default to 0.
            RateMultiCalculatedValue = 1;
            RawQtyMultiCalculatedValue = 1;
            CubicMultiOverrideValue = 0;
            MinBaseQtyOverrideValue = 0;
        }

        public Decimal DivideQtyByValue { get; set; }

        public RoundingOptions DivideQtyByValueRound { get; set; }

        public Int64 RateOverrideIdRateServiceType { get; set; }

        public Decimal RateMultiCalculatedValue { get; set; }

        public Decimal RawQtyMultiCalculatedValue { get; set; }

        public Decimal CubicMultiOverrideValue { get; set; }

        public Decimal MinBaseQtyOverrideValue { get; set; }
    }
}
