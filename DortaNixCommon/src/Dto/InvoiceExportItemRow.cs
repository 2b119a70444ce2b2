/*
 * Holds one invoice export row: job and account code ids, a description, and grand and tax totals.
 * The constructor sets the strings to empty and the amounts to zero, so no property starts null.
 */
namespace DortaNix.Common.Dto
{
    public class InvoiceExportItemRow
    {
        #region Constructor(s)
        public InvoiceExportItemRow()
        {
            JobCodeId = string.Empty;
            AccountCodeId = string.Empty;
            GrandTotal = decimal.Zero;
            TaxTotal = decimal.Zero;
            Description = string.Empty;
        }
        #endregion
        #region Properties
        public string JobCodeId { get; set; }
        public string AccountCodeId { get; set; }
        public decimal GrandTotal { get; set; }
        public decimal TaxTotal { get; set; }
        public string Description { get; set; }
        #endregion
    }
}
