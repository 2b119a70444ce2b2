/*
 * Pairs a decimal amount with a currency and formats it for display, optionally with HTML markup.
 * Every ToString overload ends in the three-argument one, which formats with N and the chosen
 * decimal count. It then trims trailing zeros beyond two decimals and places the currency symbol
 * before the number, or after it for NOK.
 */
using System;
using System.Linq;
using System.Globalization;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class CurrencyValueDto
    {
        /// <summary>
        /// Two decimals is the default display precision.
        /// </summary>
        public CurrencyValueDto(CurrencyType currency, decimal value)  : this(currency, value, 2)
        {
         
        }
        public CurrencyValueDto(CurrencyType currency, decimal value, int maxDecimals)
        {
            this.Currency = currency;
            this.Value = value;
            this.MaxDecimals = maxDecimals;
        }
        /// <summary>
        /// Private, so only the constructors set it; it chooses the N format that ToString(bool)
        /// passes on.
        /// </summary>
        private int MaxDecimals { get; set; }

        public decimal Value { get; set; }
        public string CurrencyStr { get { return  Currency.ToString();  } }
        public CurrencyType Currency { get; set; }

        public override string ToString()
        {
            return this.ToString(false);
        }

        public string ToString(bool htmlStr)
        {
            return ToString(htmlStr, "N"  + MaxDecimals.ToString());
        }

        public string ToString(bool htmlStr, string formatString)
        {
	        // The value is formatted in the current culture. The trimming step below only acts
	        // when the result contains that culture's decimal separator.
	        string strValue = this.Value.ToString(formatString);
            string tmpStr = strValue;
            string decSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
	        try
	        {
	            // Trimming only runs when more than two digits follow the separator. With
	            // MaxDecimals 4 in a culture using a point, 12.5 formats as 12.5000, trims to 12.5
	            // and is padded back to 12.50. A value of 12.3456 stays as it is, while 100 trims
	            // to "100." and pads to 100.00. With N2, 12.5 gives 12.50, which is not longer
	            // than the limit, so nothing changes.
	            if (strValue.Contains(decSep) && strValue.Length > strValue.IndexOf(decSep) + 3)
	            {
	                strValue = strValue.TrimEnd('0');
	                while (strValue.Length < strValue.IndexOf(decSep) + 3) { strValue = strValue + "0"; }
	            }
	        }
	        catch 
	        {
	            strValue = tmpStr;
	        }


            // NOK places the symbol after the number with a space; every other currency puts it
            // directly before the number.
            if (this.Currency == CurrencyType.NOK)
            {
                if (htmlStr)
                {
                    // The HTML form puts the currency code as small superscript text ahead of the
                    // amount.
                    return $"<small><sup>{CurrencyStr}</sup></small>{strValue} {HelperMethods.GetCurrencySymbol(this.Currency)}";
                }
                else
                {
                    return $"{strValue} {HelperMethods.GetCurrencySymbol(this.Currency)}";
                }
            }
            else
            {
                if (htmlStr)
                {
                    return $"<small><sup>{CurrencyStr}</sup></small>{HelperMethods.GetCurrencySymbol(this.Currency)}{strValue}";
                }
                else
                {
                    return $"{HelperMethods.GetCurrencySymbol(this.Currency)}{strValue}";
                }
            }
        }
    }
}
