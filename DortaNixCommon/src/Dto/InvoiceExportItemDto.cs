/*
 * Wraps the rows of one invoice export in a list that starts empty rather than null.
 */
namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;

    public class InvoiceExportItemDto
    {
        public InvoiceExportItemDto()
        {
            this.Rows = new List<InvoiceExportItemRow>();
        }

        public List<InvoiceExportItemRow> Rows { get; set; }
    }
}
