/*
 * Reports the outcome of an SMS creation step as error and success messages plus a flag that
 * starts false.
 */
namespace DortaNix.Common.Dto
{
    public class CreateSmsResultDto
    {
        public CreateSmsResultDto()
        {
            ErrorMsg = string.Empty;
            SuccessMsg = string.Empty;
            SuccessInvoiceCreation = false;
        }
        public string ErrorMsg { get; set; }
        public string SuccessMsg { get; set; }
        public bool SuccessInvoiceCreation { get; set; }
    }
}
