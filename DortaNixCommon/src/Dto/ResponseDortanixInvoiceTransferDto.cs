/*
 * Reports a transfer outcome with two flags, Success and AlreadyExisted, both starting false and
 * set independently of each other.
 */
namespace DortaNix.Common.Dto
{
    public class ResponseDortanixInvoiceTransferDto
    {
        public ResponseDortanixInvoiceTransferDto()
        {
            Success = false;
            AlreadyExisted = false;
        }


        public bool Success { get; set; }

        public bool AlreadyExisted { get; set; }
    }
}
