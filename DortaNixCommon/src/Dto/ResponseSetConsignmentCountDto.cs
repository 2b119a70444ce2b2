/*
 * Returns one IdDortanixInvoiceDetail, which starts at 0 until the caller sets it.
 */
namespace DortaNix.Common.Dto
{
    public class ResponseSetConsignmentCountDto
    {
        public ResponseSetConsignmentCountDto()
        {
            this.IdDortanixInvoiceDetail = 0; 
        }

        public long IdDortanixInvoiceDetail { get; set; }
    }

   
}
