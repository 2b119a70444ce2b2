/*
 * Converts import text into typed values selected by a type name string. The overloads differ only
 * in where the culture comes from: fixed en-AU, a user's security settings, or an explicit format
 * provider. Null input returns null. Unrecognised type names, failed parses and thrown exceptions
 * also all return null, so callers must treat null as "could not convert".
 */
using System;
using System.Globalization;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.Common;

public class ImportTools
{
    internal static object ConvertValue(Type type, string input)
    {
        // type.ToString() gives the full name, such as "System.Int64". Only the exact names
        // matched below are recognised, so a nullable type's name yields null.
        return ConvertValue(type.ToString(), input, new CultureInfo("en-AU", true));
    }

    public static object ConvertValue(string typeStr, string value, UserSecurityDto securityDto)
    {
        return ConvertValue(typeStr, value, securityDto.Culture);
    }

    public static object ConvertValue(string typeStr, string value, IFormatProvider culture)
    {
        if (value == null)
        {
            return value;
        }

        try
        {
            switch (typeStr)
            {
                case "System.Boolean":
                    // "1" and "true" are matched exactly, and "y" in any case. So "Y" is true, but
                    // "TRUE" falls through to Convert.ToBoolean.
                    if (value == "1" || value == "true" || value.Equals("y", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                    else if (value == "0" || value.Equals("n", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return false;
                    }
                    else
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any case; anything else
                        // throws, and the catch turns that into null.
                        return Convert.ToBoolean(value);
                    }
                case "System.Int64":
                    long val64 = 0;
                    // This parse does not take the supplied culture; a non-numeric value breaks
                    // out and returns null.
                    if (Int64.TryParse(value, out val64)) //check long
                    {
                        return val64;
                    }

                    break;

                case "System.String":
                    return value;

                case "System.Int32":
                    return value.ToInt();

                case "System.DateTime":
                    // The culture decides day and month order, and a time without a zone is
                    // treated as local.
                    return DateTime.Parse(value, culture, DateTimeStyles.AssumeLocal);

                case "System.Decimal":
                    decimal valDecimal = 0;
                    // Currency and percent signs are removed first, so "$1,200" and "15%" parse to
                    // 1200 and 15 in en-AU; the given culture decides the decimal separator.
                    if (Decimal.TryParse(value.Trim().Replace("$", "").Replace("%", ""), NumberStyles.Number, culture, out valDecimal))
                    {
                        return valDecimal;
                    }

                    break;
            }
        }
        catch { }
        // Reached by unknown types, failed Int64 or Decimal parses, and any exception swallowed
        // above.
        return null;
    }
}
