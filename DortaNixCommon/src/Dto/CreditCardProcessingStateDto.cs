/*
 * Records when three card-related checks last ran, in UTC. Each starts one year before
 * construction, so a new state reads as long past against any recent time.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class CreditCardProcessingStateDto
    {
        public CreditCardProcessingStateDto()
        {
            LastCreditCardExpireCheck = DateTime.UtcNow.AddYears(-1);
            LastPrePaidTopupCheck = DateTime.UtcNow.AddYears(-1);
            LastPostPaidInvoicePaymentCheck = DateTime.UtcNow.AddYears(-1);
        }

        public DateTime LastCreditCardExpireCheck { get; set; }
        public DateTime LastPrePaidTopupCheck { get; set; }
        public DateTime LastPostPaidInvoicePaymentCheck { get; set; }
    }
}
