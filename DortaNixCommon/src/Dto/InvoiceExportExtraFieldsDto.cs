/*
 * Holds extra fields for an invoice export: an account package id, its job and account codes and
 * titles, and which price to use, defaulting to the grand total.
 */
namespace DortaNix.Common.Dto
{
    using DortaNix.Common.Enumerator;

    public class InvoiceExportExtraFieldsDto
    {
        public InvoiceExportExtraFieldsDto()
        {
            this.AccountPackageJobCodeId = string.Empty;

            this.AccountPackageJobTitle = string.Empty;

            this.AccountPackageAccountCodeId = string.Empty;

            this.AccountPackageAccountTitle = string.Empty;

            this.FieldPriceType = InvoiceExportExtraFieldsPriceType.GrandTotal;

            // Ids start at 0 and strings empty, so no field is null on a new object.
            this.IdAccountPackage = 0;
        }

        public long IdAccountPackage { get; set; }
        
        public string AccountPackageJobCodeId { get; set; }

        public string AccountPackageJobTitle { get; set; }
        
        public string AccountPackageAccountCodeId { get; set; }

        public string AccountPackageAccountTitle { get; set; }

        public InvoiceExportExtraFieldsPriceType FieldPriceType { get; set; }
    }
}
