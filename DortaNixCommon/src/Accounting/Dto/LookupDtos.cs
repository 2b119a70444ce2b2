/*
 * Holds id-and-title pairs read from an accounting package for six kinds of record (customers,
 * suppliers, account codes, tax codes, jobs and companies), plus the input for creating a
 * customer. Each type only carries data. Every constructor sets the strings to empty and
 * FailedPermissions to false, so an entry that nobody fills reads as blank text, never null, and
 * counts as a normal entry.
 */
namespace DortaNix.Common.Accounting.Dto
{
    // Lists read from an accounting package for the user to pick from. Each list answers with one
    // entry flagged FailedPermissions when the package refuses the read.

    public class CustomerDetailDto
    {
        public CustomerDetailDto()
        {
            CustomerId = string.Empty;
            CustomerTitle = string.Empty;
            FailedPermissions = false;
        }

        /// <summary>
        /// The package's own id for the customer; CustomerTitle is the text to show beside it.
        /// </summary>
        public string CustomerId { get; set; }

        public string CustomerTitle { get; set; }

        /// <summary>
        /// When true, the entry stands for the refused read, not a customer, so its id is not one
        /// to post with.
        /// </summary>
        public bool FailedPermissions { get; set; }
    }

    public class SupplierDetailDto
    {
        public SupplierDetailDto()
        {
            SupplierId = string.Empty;
            SupplierTitle = string.Empty;
            FailedPermissions = false;
        }

        public string SupplierId { get; set; }

        public string SupplierTitle { get; set; }

        public bool FailedPermissions { get; set; }
    }

    /// <summary>
    /// Same shape as the customer entry: AccountId is the package's id and AccountCodeTitle is its
    /// display text.
    /// </summary>
    public class AccountCodeDto
    {
        public AccountCodeDto()
        {
            AccountId = string.Empty;
            AccountCodeTitle = string.Empty;
            FailedPermissions = false;
        }

        public string AccountId { get; set; }

        public string AccountCodeTitle { get; set; }

        public bool FailedPermissions { get; set; }
    }

    public class TaxDetailDto
    {
        public TaxDetailDto()
        {
            TaxId = string.Empty;
            TaxTitle = string.Empty;
            FailedPermissions = false;
        }

        public string TaxId { get; set; }

        public string TaxTitle { get; set; }

        public bool FailedPermissions { get; set; }
    }

    public class JobCodeDto
    {
        public JobCodeDto()
        {
            JobId = string.Empty;
            JobCodeTitle = string.Empty;
            FailedPermissions = false;
        }

        public string JobId { get; set; }

        public string JobCodeTitle { get; set; }

        public bool FailedPermissions { get; set; }
    }

    public class CompanyCodeDto
    {
        public CompanyCodeDto()
        {
            CompanyId = string.Empty;
            CompanyTitle = string.Empty;
            FailedPermissions = false;
        }

        public string CompanyId { get; set; }

        public string CompanyTitle { get; set; }

        public bool FailedPermissions { get; set; }
    }

    /// <summary>
    /// A customer to create; TaxCode is the package's id of the tax code used for sales and freight.
    /// </summary>
    public class InsertCustomerDto
    {
        /// <summary>
        /// Unlike the lookup entries, this one has no FailedPermissions flag, because it is sent to
        /// the package rather than read from it.
        /// </summary>
        public InsertCustomerDto()
        {
            CustomerTitle = string.Empty;
            TaxCode = string.Empty;
        }

        public string CustomerTitle { get; set; }

        public string TaxCode { get; set; }
    }
}
