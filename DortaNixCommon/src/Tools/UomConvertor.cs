using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Tools
{
    /// <summary>
    /// Converts lengths and weights between units. The unit to convert from is given by its
    /// enum name (e.g. "cm", "lb"); a name that is not a unit leaves the value as it is.
    /// </summary>
    public static class UomConvertor
    {
        public static decimal ConvertLength(decimal value, string fromUom, LengthUom toUom)
        {
            LengthUom from;
            if (!Enum.TryParse((fromUom ?? string.Empty).Trim(), true, out from) || !Enum.IsDefined(typeof(LengthUom), from) || from == toUom)
            {
                return value;
            }
            return value * MetresPer(from) / MetresPer(toUom);
        }

        public static decimal ConvertWeight(decimal value, string fromUom, WeightUom toUom)
        {
            WeightUom from;
            if (!Enum.TryParse((fromUom ?? string.Empty).Trim(), true, out from) || !Enum.IsDefined(typeof(WeightUom), from) || from == toUom)
            {
                return value;
            }
            return value * KilogramsPer(from) / KilogramsPer(toUom);
        }

        /// <summary>Whole units, rounded to the nearest.</summary>
        public static int ConvertWeight(int value, string fromUom, WeightUom toUom)
        {
            return (int)Math.Round(ConvertWeight((decimal)value, fromUom, toUom), MidpointRounding.AwayFromZero);
        }

        private static decimal MetresPer(LengthUom uom)
        {
            switch (uom)
            {
                case LengthUom.cm: return 0.01m;
                case LengthUom.mm: return 0.001m;
                case LengthUom.inc: return 0.0254m;
                case LengthUom.ft: return 0.3048m;
                case LengthUom.yd: return 0.9144m;
                default: return 1m;
            }
        }

        private static decimal KilogramsPer(WeightUom uom)
        {
            switch (uom)
            {
                case WeightUom.oz: return 0.028349523125m;
                case WeightUom.lb: return 0.45359237m;
                case WeightUom.ton: return 907.18474m;
                case WeightUom.tonne: return 1000m;
                default: return 1m;
            }
        }
    }
}
