using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// MarkupMargin that we return to identify the rate we should use and type
    /// </summary>
    [Serializable()]
    public class MarkupMarginDto
    {
        #region Constructor(s)
        /// <summary>
        /// inits
        /// </summary>
        public MarkupMarginDto()
        {
            // Zero rate with MarginCalc false is the starting state; which formula applies depends
            // on MarginCalc.
            MarkupMarginRate = 0;
            MarginCalc = false;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or Sets the Client MarkupMarginRate
        /// </summary>
        public decimal MarkupMarginRate { get; set; }
        /// <summary>
        /// Gets or Sets the Client MarginCalc (if true using financial equation)
        /// </summary>
        public bool MarginCalc { get; set; }
        #endregion
    }
}
