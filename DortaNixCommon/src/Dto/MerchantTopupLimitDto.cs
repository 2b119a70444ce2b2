/*
 * Describes a merchant top-up option by id and title, with a credit value and a bonus value as
 * decimals. It is marked Serializable and starts with an empty title and zero amounts.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable()]
    public class MerchantTopupLimitDto
    {
        #region Constructor(s)
        public MerchantTopupLimitDto()
        {
            Title = string.Empty;
            CreditValue = 0;
            BonusValue = 0;
            ID = 0;
        }
        #endregion
        #region Properties
        public long ID { get; set; }
        public string Title { get; set; }
        public decimal CreditValue { get; set; }
        public decimal BonusValue { get; set; }
        #endregion
    }
}
