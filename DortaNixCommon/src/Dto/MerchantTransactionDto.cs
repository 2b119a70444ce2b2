/*
 * Carries the details of one card transaction request: the transaction and card types, currency,
 * amount, order and transaction ids, card fields, expiry and a stored client card id. A new
 * instance defaults to a Visa payment in AUD for zero, with the expiry set to today's date. Any
 * field the caller skips keeps these values.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class MerchantTransactionDto
    {
        #region Constructor(s)
        public MerchantTransactionDto()
        {
            TransactionType = Enumerator.MerchantTransactionType.Payment;
            CardType = Enumerator.CreditCardType.Visa;
            Currency = Enumerator.CurrencyType.AUD;
            ValueInCents = 0;
            OrderNumber = string.Empty;
            TransactionUniqueID = string.Empty;
            CardNumber = string.Empty;
            ExireDate = DateTime.Today;
            Ccv = string.Empty;
            PreAuthID = string.Empty;
            CardName = string.Empty;
            IdClientCard = 0;
        }
        #endregion
        #region Properties
        public Enumerator.MerchantTransactionType TransactionType { get; set; }
        public Enumerator.CreditCardType CardType { get; set; }
        public Enumerator.CurrencyType Currency { get; set; }
        /// <summary>
        /// The name marks the amount as cents even though the type is decimal; for example, 12.34
        /// in currency units would be 1234 here.
        /// </summary>
        public decimal ValueInCents { get; set; }
        public string OrderNumber { get; set; }
        public string PreAuthID { get; set; }
        public string TransactionUniqueID { get; set; }
        public string CardNumber { get; set; }
        public string CardName { get; set; }
        public string Ccv { get; set; }
        public DateTime ExireDate { get; set; }
        public long IdClientCard { get; set; }

        #endregion
    }
}
