/*
 * Accumulates a numeric cell value, an optional divisor and the ids of its source entries, and
 * renders them as a markup fragment. When Value2 is set the cell is a ratio and is shown through
 * ValDec as a percentage; otherwise Value is shown directly.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class TrendFinancialDataDto3
    {
        public TrendFinancialDataDto3()
        {
            Value = 0.0m;
            Value2 = null;
            IdList = new List<string>();
        }
        public decimal Value { get; set; }
        public decimal? Value2 { get; set; }
        public List<string> IdList { get; set; }

        public override string ToString()
        {
            string snippet_Ids = IdList.StringArray<string>(",");
            string snippet_Value = string.Empty;
            if (Value2 != null)
            {
                if (Value2 == 0)
                    snippet_Value = "0";
                else
                    snippet_Value = ValDec.ToPercentage().TrimEnd(new Char[] { '0' });
            }
            else
            {
                snippet_Value = Value.TrimZeroWithMinMax();
            }

            return string.Format("<d class=\"d\">{0}</d>{1}", snippet_Ids, snippet_Value);
        }

        public decimal ValDec
        { 
            get
            {
                if (Value2 != null)
                {
                    if (Value2 == 0)
                        return 0.0m;
                    // For example Value 45 over Value2 60 gives 0.75; a divisor of zero returns 0
                    // instead of dividing.
                    return Value / ((decimal)Value2);
                }
                return Value;
            }
        }
    }
}
