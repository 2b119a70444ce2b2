/*
 * Outcome of a credit card top-up: a result message, a success flag and an invoice id, which stays
 * 0 unless set.
 */
namespace DortaNix.Common.Dto
{
    public class ProcessCreditCardTopupResultDto
    {
        public ProcessCreditCardTopupResultDto()
        {
            ResultStr = string.Empty;
            Successful = false;
            IdInvoice = 0;
        }

        public string ResultStr { get; set; }
        public bool Successful { get; set; }
        public long IdInvoice { get; set; }
    }
}
