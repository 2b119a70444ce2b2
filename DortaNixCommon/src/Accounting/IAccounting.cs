using System.Collections.Generic;

using DortaNix.Common.Accounting.Dto;
using DortaNix.Common.Dto;

namespace DortaNix.Common.Accounting
{
    /// <summary>
    /// Contract implemented once per accounting package; every call takes the credentials for one
    /// connected account, so one implementation serves many companies. Methods returning bool
    /// report success of the write; the Does...Exist methods let callers check for an existing
    /// invoice before inserting, which avoids posting the same sale or expense twice.
    /// </summary>
    public interface IAccounting
    {
        /// <summary>
        /// Uploads sales invoice as a pdf and attaches it to the job
        /// </summary>
        bool UploadInvoicePdf(AccountingCredentials credentials, string accountId, string fullFilePath, decimal grandTotal);

        /// <summary>
        /// Inserts the sale invoice.
        /// </summary>
        bool InsertSaleInvoice(AccountingCredentials credentials, InsertInvoiceDto dtoData);

        /// <summary>
        /// Does the sale exist.
        /// </summary>
        DoesInvoiceExistDto DoesSaleExist(AccountingCredentials credentials, string accountId, string invoiceNumberOrId, decimal grandTotal);

        /// <summary>
        /// Does the sale exist.
        /// </summary>
        DoesInvoiceExistDto DoesSaleExist(AccountingCredentials credentials, string accountId, string invoiceId, string invoiceNumber, decimal grandTotal);

        /// <summary>
        /// Inserts the expense invoice.
        /// </summary>
        bool InsertExpenseInvoice(AccountingCredentials credentials, InsertInvoiceDto dtoData);

        /// <summary>
        /// Does the expense exist.
        /// </summary>
        DoesInvoiceExistDto DoesExpenseExist(AccountingCredentials credentials, string accountId, string invoiceNumberOrId);

        /// <summary>
        /// Does the expense exist.
        /// </summary>
        DoesInvoiceExistDto DoesExpenseExist(AccountingCredentials credentials, string accountId, string invoiceId, string invoiceNumberOrId);

        /// <summary>
        /// Obtains or refreshes the access token for the given credentials; implementations may
        /// update the credentials object rather than return a value.
        /// </summary>
        void GetAccessToken(AccountingCredentials credentials);

        /// <summary>
        /// Gets all account codes.
        /// </summary>
        List<AccountCodeDto> GetAllAccountCodes(AccountingCredentials credentials);

        /// <summary>
        /// Gets all job codes.
        /// </summary>
        List<JobCodeDto> GetAllJobCodes(AccountingCredentials credentials);

        /// <summary>
        /// Gets all tax codes.
        /// </summary>
        List<TaxDetailDto> GetAllTaxCodes(AccountingCredentials credentials);

        /// <summary>
        /// Gets all company codes.
        /// </summary>
        List<CompanyCodeDto> GetAllCompanyCodes(AccountingCredentials credentials);

        /// <summary>
        /// Gets all customers.
        /// </summary>
        List<CustomerDetailDto> GetAllCustomers(AccountingCredentials credentials);

        /// <summary>
        /// Gets all suppliers.
        /// </summary>
        List<SupplierDetailDto> GetAllSupplierss(AccountingCredentials credentials);

        /// <summary>
        /// Invoices the payment history.
        /// </summary>
        InvoicePaymentHistoryResultDto InvoicePaymentHistory(AccountingCredentials credentials, string accountId, string invoiceNumberOrId, decimal grandTotal);
    }
}
