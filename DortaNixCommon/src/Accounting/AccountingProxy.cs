/*
 * Sends invoices, PDFs, payment-history queries and code lookups to an accounting-package worker
 * chosen by package type, then writes any refreshed tokens back to the package record. Each public
 * method builds credentials from the AccountPackage, picks a Myob or Xero worker, and calls
 * CheckForPostUpdates after every worker call. Within one method, all of those calls share the
 * same credentials object. The two transfer methods check for an existing invoice, build an
 * InsertInvoiceDto, insert it, then search again to find the new record by grand total. Invoice
 * methods turn exceptions into ErrorMsg text, while the lookup methods let exceptions propagate.
 */
using System;
using BusinessObjects;
using DortaNix.Common.Accounting.Dto;
using DortaNix.Common.Comminucations.Myob;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Accounting.Xeroo;
using Invoice = BusinessObjects.Invoice;
using System.Collections.Generic;
using Xero.Api.Infrastructure.Exceptions;

namespace DortaNix.Common.Accounting
{
    /// <summary>
    /// Every member is static and holds no fields, so each call creates its own credentials and
    /// worker.
    /// </summary>
    public class AccountingProxy
    {
        /// <summary>
        /// Uploads the file at pdfFile.FullPath for invoiceId. The result carries only ErrorMsg,
        /// which stays unset both on success and when the package type has no worker.
        /// </summary>
        public static UploadInvoicePdfResultDto UploadInvoicePdf(AccountPackage accountPackage, FileLocationDto pdfFile, string invoiceId,decimal grandTotal)
        {
            var result = new UploadInvoicePdfResultDto();
            try
            {
                var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
                var credentials = GetAccountCredentials(accountPackage);
                var worker = GetAccountingWorker(accountPackageType);
                // A null worker means the package type is neither Myob nor Xero, so nothing is
                // sent and no error is reported.
                if (worker != null)
                {
                    worker.UploadInvoicePdf(credentials, invoiceId, pdfFile.FullPath,grandTotal);
                    // Runs straight after the worker call so that a token the worker refreshed is
                    // saved to the package.
                    CheckForPostUpdates(credentials, accountPackage);
                }
            }
            catch (Exception ex)
            {
                ex.Log();
                // The exception is logged and its full text, including the stack trace, is
                // returned to the caller instead of being rethrown.
                result.ErrorMsg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns the worker's history object itself. The locally built result is returned only
        /// when there is no worker or an exception was caught.
        /// </summary>
        public static InvoicePaymentHistoryResultDto InvoicePaymentHistory(AccountPackage accountPackage, Invoice invoice, string accountId)
        {
            var result = new InvoicePaymentHistoryResultDto();
            try
            {
                var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
                var credentials = GetAccountCredentials(accountPackage);
                var worker = GetAccountingWorker(accountPackageType);
                if (worker != null)
                {
                    // Zero is passed as the amount argument for this query.
                    var history = worker.InvoicePaymentHistory(credentials, accountId, invoice.InvoiceNumber,0.0M);
                    CheckForPostUpdates(credentials, accountPackage);
                    return history;
                }
            }
            catch (Exception ex)
            {
                ex.Log();
                result.ErrorMsg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// Checks whether the expense invoice already exists in the package, inserts it if not, and
        /// then searches by invoice number to recover the new record's package id. Success is set
        /// only for an existing invoice or a matched inserted one.
        /// </summary>
        public static InvoiceInsertResultDto TransferExpenseInvoice(AccountPackage accountPackage, Invoice invoice, string accountId ,List<InvoiceLineItemDto> itemList)
        {
            var result = new InvoiceInsertResultDto();
            try
            {
                var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
                var credentials = GetAccountCredentials(accountPackage);
                var worker = GetAccountingWorker(accountPackageType);
                if (worker != null)
                {
                    // The lookup uses both the package invoice id stored on the invoice and the
                    // invoice number.
                    var doesInvoiceExist = worker.DoesExpenseExist(credentials, accountId, invoice.InvoiceAccountPackageInvoiceId, 
                        invoice.InvoiceNumber);
                    CheckForPostUpdates(credentials, accountPackage);
                    if (doesInvoiceExist.InvoiceList.Count > 0)
                    {
                        // An existing invoice counts as success with AlreadyExisted set, so
                        // callers do not insert it twice. Unlike the income path, no
                        // AccountPackageInvoiceId is returned here.
                        result.ErrorMsg = "Invoice already exists and can not be updated";
                        result.Success = true;
                        result.AlreadyExisted = true;
                        return result;
                    }
                    var insertInvoiceDto = new InsertInvoiceDto();
                    insertInvoiceDto.IdInvoice = invoice.IdInvoice;
                    insertInvoiceDto.Number = invoice.InvoiceNumber;
                    insertInvoiceDto.Date = invoice.InvoiceDate;
                    // A missing due date falls back to the invoice date.
                    insertInvoiceDto.DueDate = invoice.InvoiceDueDate.GetValueOrDefault(invoice.InvoiceDate);
                    insertInvoiceDto.CustomerNumber = accountId;
                    insertInvoiceDto.TotalTax = invoice.InvoiceTaxTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                    insertInvoiceDto.TotalAmount = invoice.InvoiceGrandTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                    // Subtotal is derived from the two rounded totals. For example, TotalAmount
                    // 110.00 and TotalTax 10.00 give a Subtotal of 100.00.
                    insertInvoiceDto.Subtotal = insertInvoiceDto.TotalAmount - insertInvoiceDto.TotalTax;
                    insertInvoiceDto.Lines = new List<InvoiceLineItemDto>();
                    // With no item lines, the whole invoice becomes one line. That line uses the
                    // package's expense account and tax code and carries the rounded totals.
                    if (itemList.Count <= 0)
                    {
                        insertInvoiceDto.Lines.Add(new InvoiceLineItemDto
                        {
                            AccountCode = accountPackage.AccountPackageExpenseAccountId,
                            Description = "DortaNix data",
                            TaxCode = accountPackage.AccountPackageTaxId,
                            GrandTotal = insertInvoiceDto.TotalAmount,
                            TaxTotal = insertInvoiceDto.TotalTax
                        });
                    }
                    else
                    {
                        // Items are changed in place, and the caller's list itself becomes Lines,
                        // so the caller sees the filled-in codes and rounded amounts afterwards.
                        foreach (var item in itemList)
                        {
                            // A null or empty account or tax code falls back to the package
                            // default. A code that is already set is kept.
                            if (item.AccountCode == null || item.AccountCode == string.Empty)
                            {
                                item.AccountCode = accountPackage.AccountPackageExpenseAccountId;
                            }
                            if (item.TaxCode == null || item.TaxCode == string.Empty)
                            {
                                item.TaxCode = accountPackage.AccountPackageTaxId;
                            }
                            item.TaxTotal = item.TaxTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                            item.GrandTotal = item.GrandTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                        }
                        insertInvoiceDto.Lines = itemList;
                    }

                    if (worker.InsertExpenseInvoice(credentials, insertInvoiceDto))
                    {
                        CheckForPostUpdates(credentials, accountPackage);
                        // The second lookup passes only the invoice number, so every returned row
                        // is checked against the grand total below.
                        var doesSaleExist = worker.DoesExpenseExist(credentials, accountId, invoice.InvoiceNumber);
                        CheckForPostUpdates(credentials, accountPackage);
                        foreach (var row in doesSaleExist.InvoiceList)
                        {
                            // Uses a strict tolerance of 0.01 against the unrounded invoice total.
                            // For a total of 100.00, rows from 99.991 to 100.009 match, but 99.99
                            // and 100.01 do not.
                            if (row.GrandTotal > (invoice.InvoiceGrandTotal - 0.01M) && row.GrandTotal < (invoice.InvoiceGrandTotal + 0.01M))
                            {
                                result.Success = true;
                                // The first matching row wins. Its package id is copied only if it
                                // is not empty.
                                if (row.AccountPackageId != string.Empty)
                                {
                                    result.AccountPackageInvoiceId = row.AccountPackageId.ToString();
                                }
                                return result;
                            }
                        }
                    }
                }
            }
            catch (ValidationException ex)
            {
                // Validation messages are joined with ':' into ErrorMsg, so messages A and B
                // become "A:B". This branch does not log the exception.
                string validationErrors = string.Empty;
                foreach(var validationError in ex.ValidationErrors)
                {
                    validationErrors = validationErrors + (validationErrors == string.Empty ? "" : ":") + validationError.Message;
                }
                result.ErrorMsg = validationErrors;
            }
            catch (Exception ex)
            {
                ex.Log();
                result.ErrorMsg = ex.ToString();
            }
            // Reached when the insert returned false, when no row matched the total, when there is
            // no worker, or after a caught exception. In all these cases Success is left as the
            // new result has it.
            return result;
        }

        /// <summary>
        /// Follows the same steps as TransferExpenseInvoice, but on the sale side and with the
        /// package's income account. Here an existing invoice also returns its package id, and the
        /// post-insert match uses a wider tolerance.
        /// </summary>
        public static InvoiceInsertResultDto TransferIncomeInvoice(AccountPackage accountPackage, Invoice invoice, string accountId,List<InvoiceLineItemDto> itemList)
        {
            var result = new InvoiceInsertResultDto();
            try
            {
                var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
                var credentials = GetAccountCredentials(accountPackage);
                var worker = GetAccountingWorker(accountPackageType);
                if (worker != null)
                {
                    // The sale lookup also receives the grand total, in addition to the stored
                    // package id and the number.
                    var doesInvoiceExist = worker.DoesSaleExist(credentials, accountId, invoice.InvoiceAccountPackageInvoiceId,
                        invoice.InvoiceNumber ,invoice.InvoiceGrandTotal);
                    CheckForPostUpdates(credentials, accountPackage);
                    if (doesInvoiceExist.InvoiceList.Count > 0)
                    {
                        // The id of the first existing row is returned, so the caller can link to
                        // the invoice that is already in the package.
                        result.AccountPackageInvoiceId = doesInvoiceExist.InvoiceList[0].AccountPackageId;
                        result.ErrorMsg = "Invoice already exists and can not be updated";
                        result.Success = true;
                        result.AlreadyExisted = true;
                        return result;
                    }
                    var insertInvoiceDto = new InsertInvoiceDto();
                    insertInvoiceDto.IdInvoice = invoice.IdInvoice;
                    insertInvoiceDto.Number = invoice.InvoiceNumber;
                    insertInvoiceDto.Date = invoice.InvoiceDate;
                    insertInvoiceDto.DueDate = invoice.InvoiceDueDate.GetValueOrDefault(invoice.InvoiceDate);
                    insertInvoiceDto.CustomerNumber = accountId;
                    insertInvoiceDto.TotalTax = invoice.InvoiceTaxTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                    insertInvoiceDto.TotalAmount = invoice.InvoiceGrandTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                    insertInvoiceDto.Subtotal = insertInvoiceDto.TotalAmount - insertInvoiceDto.TotalTax;
                    insertInvoiceDto.Lines = new List<InvoiceLineItemDto>();
                    if (itemList.Count <= 0)
                    {
                        insertInvoiceDto.Lines.Add(new InvoiceLineItemDto
                        {
                            AccountCode = accountPackage.AccountPackageIncomeAccountId,
                            Description = "DortaNix data",
                            TaxCode = accountPackage.AccountPackageTaxId,
                            GrandTotal = insertInvoiceDto.TotalAmount,
                            TaxTotal = insertInvoiceDto.TotalTax
                        });
                    }
                    else
                    {
                        foreach(var item in itemList)
                        {
                            if (item.AccountCode == null || item.AccountCode == string.Empty)
                            {
                                item.AccountCode = accountPackage.AccountPackageIncomeAccountId;
                            }
                            if (item.TaxCode == null || item.TaxCode == string.Empty)
                            {
                                item.TaxCode = accountPackage.AccountPackageTaxId;
                            }
                            item.TaxTotal = item.TaxTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                            item.GrandTotal = item.GrandTotal.RoundDecimal(2, RoundingOptions.RoundUpAtMidPoint);
                        }
                        insertInvoiceDto.Lines = itemList;
                    }

                    if (worker.InsertSaleInvoice(credentials, insertInvoiceDto))
                    {
                        CheckForPostUpdates(credentials, accountPackage);
                        // The re-query uses the number and the grand total, but without the stored
                        // package id.
                        var doesSaleExist = worker.DoesSaleExist(credentials, accountId, invoice.InvoiceNumber, invoice.InvoiceGrandTotal);
                        CheckForPostUpdates(credentials, accountPackage);
                        foreach (var row in doesSaleExist.InvoiceList)
                        {
                            // The tolerance here is inclusive and 0.05 wide. For a total of
                            // 100.00, rows from 99.95 to 100.05 match, both ends included.
                            if ((row.GrandTotal >= (invoice.InvoiceGrandTotal - 0.05M)) && (row.GrandTotal <= (invoice.InvoiceGrandTotal + 0.05M)))
                            {
                                result.Success = true;
                                if (row.AccountPackageId != string.Empty)
                                {
                                    result.AccountPackageInvoiceId = row.AccountPackageId.ToString();
                                }
                                return result;
                            }
                        }
                    }
                }
            }
            catch (ValidationException ex)
            {
                string validationErrors = string.Empty;
                foreach (var validationError in ex.ValidationErrors)
                {
                    validationErrors = validationErrors + (validationErrors == string.Empty ? "" : ":") + validationError.Message;
                }
                result.ErrorMsg = validationErrors;
            }
            catch (Exception ex)
            {
                ex.Log();
                // The message is placed ahead of the full exception text, separated by spaces.
                result.ErrorMsg = ex.Message + "    " + ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// None of the lookup methods catch exceptions, so failures from credentials,
        /// deserialization or the worker reach the caller. An unknown package type returns an empty
        /// list.
        /// </summary>
        public static List<CompanyCodeDto> GetAllCompanyCodes(AccountPackage accountPackage)
        {
            var result = new List<CompanyCodeDto>();
            var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
            var credentials = GetAccountCredentials(accountPackage);

            var worker = GetAccountingWorker(accountPackageType);
            if (worker != null)
            {
                result = worker.GetAllCompanyCodes(credentials);
                CheckForPostUpdates(credentials, accountPackage);
            }
            return result;
        }

        public static List<JobCodeDto> GetAllJobCodes(AccountPackage accountPackage)
        {
            var result = new List<JobCodeDto>();
            var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
            var credentials = GetAccountCredentials(accountPackage);

            var worker = GetAccountingWorker(accountPackageType);
            if (worker != null)
            {
                result = worker.GetAllJobCodes(credentials);
                CheckForPostUpdates(credentials, accountPackage);
            }
            return result;
        }

        public static List<AccountCodeDto> GetAllAccountCodes(AccountPackage accountPackage)
        {
            var result = new List<AccountCodeDto>();
            var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
            var credentials = GetAccountCredentials(accountPackage);

            var worker = GetAccountingWorker(accountPackageType);
            if (worker != null)
            {
                result = worker.GetAllAccountCodes(credentials);
                CheckForPostUpdates(credentials, accountPackage);
            }
            return result;
        }
        public static List<TaxDetailDto> GetAllTaxCodes(AccountPackage accountPackage)
        {
            var result = new List<TaxDetailDto>();
            var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
            var credentials = GetAccountCredentials(accountPackage);

            var worker = GetAccountingWorker(accountPackageType);
            if (worker != null)
            {
                result = worker.GetAllTaxCodes(credentials);
                CheckForPostUpdates(credentials, accountPackage);
            }
            return result;
        }

        public static List<CustomerDetailDto> GetAllCustomers(AccountPackage accountPackage)
        {
            var result = new List<CustomerDetailDto>();
            var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
            var credentials = GetAccountCredentials(accountPackage);

            var worker = GetAccountingWorker(accountPackageType);
            if (worker != null)
            {
                result = worker.GetAllCustomers(credentials);
                CheckForPostUpdates(credentials, accountPackage);
            }
            return result;
        }
        public static List<SupplierDetailDto> GetAllSuppliers(AccountPackage accountPackage)
        {
            var result = new List<SupplierDetailDto>();
            var accountPackageType = accountPackage.AccountPackageType.ToEnum<AccountPackageType>();
            var credentials = GetAccountCredentials(accountPackage);

            var worker = GetAccountingWorker(accountPackageType);
            if (worker != null)
            {
                // The worker method is called by its name exactly as spelled.
                result = worker.GetAllSupplierss(credentials);
                CheckForPostUpdates(credentials, accountPackage);
            }
            return result;
        }

        /// <summary>
        /// Returns a new worker on every call. Only Myob and Xero are mapped, and any other type
        /// yields null, which callers check before use.
        /// </summary>
        private static IAccounting GetAccountingWorker(AccountPackageType accountPackageType)
        {
            switch (accountPackageType)
            {
                case AccountPackageType.Myob:
                    return new MyobProxy();
                case AccountPackageType.Xero:
                    return new XeroProxy();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies the stored connection details and tokens from the package into a fresh
        /// credentials object for the worker to use.
        /// </summary>
        private static AccountingCredentials GetAccountCredentials(AccountPackage accountPackage)
        {
            var credentials = new AccountingCredentials();
            credentials.IdAccountPackage = accountPackage.IdAccountPackage;
            credentials.AccessToken = accountPackage.AccountPackageToken;
            credentials.AccessRefreshToken = accountPackage.AccountPackageRefreshToken;
            credentials.Username = accountPackage.AccountPackageUserName;
            credentials.Password = accountPackage.AccountPackagePassword;
            credentials.CompanyId = accountPackage.AccountPackageCompanyId;
            credentials.Url = accountPackage.AccountPackageLocation;
            // Starts false so that CheckForPostUpdates saves only when a worker sets the flag
            // during a call.
            credentials.AccessTokenUpdate = false;
            // The extra config is stored as serialized text. A null result is replaced with a
            // default instance, so workers always receive an object.
            credentials.ExtraConfigDto = accountPackage.AccountPackageExtraConfigDto.Deserialize<AccountPackageExtraConfigDto>();
            if (credentials.ExtraConfigDto == null)
                credentials.ExtraConfigDto = new AccountPackageExtraConfigDto();
            return credentials;
        }

        /// <summary>
        /// Writes the worker's refreshed tokens back to the package and saves it, but only when
        /// AccessTokenUpdate was set.
        /// </summary>
        private static void CheckForPostUpdates(AccountingCredentials credentials, AccountPackage accountPackage)
        {
            if (credentials.AccessTokenUpdate)
            {
                // Empty tokens are skipped, so a worker that refreshes only one token leaves the
                // other stored value unchanged.
                if (credentials.AccessRefreshToken != string.Empty)
                {
                    accountPackage.AccountPackageRefreshToken = credentials.AccessRefreshToken;
                }
                if (credentials.AccessToken != string.Empty)
                {
                    accountPackage.AccountPackageToken = credentials.AccessToken;
                }
                accountPackage.Save();
            }
        }
    }
}
