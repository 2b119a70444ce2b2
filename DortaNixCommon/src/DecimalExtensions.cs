using System;
using DortaNix.Common;
using DortaNix.Common.Enumerator;

public static class DecimalExtensions {
    /// <summary>
    /// If this value is within this percentage of otherValue
    /// </summary>
    public static bool WithinPercentageRange(this decimal value, decimal otherValue, decimal percentageDif) {
        if (value == otherValue)
            return true;

        decimal difference = value - otherValue;
        // The tolerance scales with value, not otherValue, so the test is not symmetric. Example:
        // 100 vs 110 at 0.1 passes, 110 vs 100 ... tolerance 11 vs difference 10 also passes; 100
        // vs 111 fails.
        decimal withingPercentAmount = value * percentageDif;

        if (withingPercentAmount < 0M) withingPercentAmount = 0M - withingPercentAmount;
        if (difference < 0M) difference = 0M - difference;

        if (difference <= withingPercentAmount)
            return true;

        return false;
    }

    /// <param name="maxDecimalPlaces">How many decimals do we evaluate and trim 0's</param>
    /// <param name="minDecimalPlaces">What is the least number of decimal places we leave (0.10 = 0.1, 0.00 = 0, 0.123456 = 0.123456)</param>
    public static string TrimZeroWithMinMax(this decimal value, int maxDecimalPlaces, int minDecimalPlaces) {
        // "n" adds group separators and uses the current culture. The "." search assumes a point
        // decimal separator.
        string returnString = value.ToString("n" + maxDecimalPlaces);
        string backup = returnString;

        try {
            if (returnString.Contains(".")) {
                if (returnString.Length > (returnString.IndexOf(".") + minDecimalPlaces)) {
                    // Trailing zeros trimmed, then padded back to minDecimalPlaces. Example:
                    // 1.2500 with min 1 becomes 1.25; 1.0000 with min 0 becomes "1." and the final
                    // Trim removes the point.
                    returnString = returnString.TrimEnd('0');

                    // only pad if needed
                    while (returnString.Length < (returnString.IndexOf(".") + minDecimalPlaces + 1)) {
                        returnString = returnString + "0";
                    }
                }
            }
        } catch {
            returnString = backup;
        }

        returnString = returnString.Trim('.');
        return returnString;
    }

    /// <summary>
    /// Two decimals at most, none kept when they are zero.
    /// </summary>
    public static string TrimZeroWithMinMax(this decimal value) {
        return value.TrimZeroWithMinMax(2, 0);
    }

    public static string TrimZeroWithMinMax(this decimal value, int maxDecimalLimit) {
        return value.TrimZeroWithMinMax(maxDecimalLimit, 0);
    }

    /// <summary>
    /// Rounded to a whole number the given way.
    /// </summary>
    public static decimal RoundDecimal(this decimal value, RoundingOptions rounding) {
        return HelperMethods.RoundDecimal(value, 0, rounding);
    }

    public static decimal RoundDecimal(this decimal value, int decimals, RoundingOptions rounding) {
        return HelperMethods.RoundDecimal(value, decimals, rounding);
    }

    public static string ToPercentage(this decimal val) {
        return val.ToPercentage(2);
    }

    public static string ToPercentage(this decimal val, int decimalPlaces) {
        // Example: 0.125 becomes 12.5%.
        return (val * 100).TrimZeroWithMinMax(decimalPlaces, 0) + '%';
    }

    public static int ToInt(this decimal val) {
        return val.ToInt(RoundingOptions.RoundUpAtMidPoint);
    }

    public static int ToInt(this decimal val, RoundingOptions rounding) {
        return HelperMethods.RoundDecimal(val, rounding);
    }
}
