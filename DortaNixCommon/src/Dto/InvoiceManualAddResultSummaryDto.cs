/*
 * Gathers the outcome of one manual add run for an invoice and client. It holds one
 * InvoiceManualAddResultDto per row plus an ErrorMsg, and both the list and the message start
 * empty rather than null.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class InvoiceManualAddResultSummaryDto
    {
        #region Constructor(s)
        public InvoiceManualAddResultSummaryDto()
        {
            DataRows = new List<InvoiceManualAddResultDto>();
            ErrorMsg = string.Empty;
            IdInvoice = 0;
            IdClient = 0;
        }
        #endregion
        #region Properties
        public long IdInvoice { get; set; }
        public long IdClient { get; set; }
        public List<InvoiceManualAddResultDto> DataRows { get; set; }
        public string ErrorMsg { get; set; }
        #endregion
    }
}
