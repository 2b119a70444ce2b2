/*
 * Implements the IAccounting operations against Xero for one account package, building a fresh
 * Core API client from credentials.IdAccountPackage on every call. Sales with a negative total are
 * routed to credit notes when inserting, checking existence and attaching PDFs. Amounts are
 * negated on the way in and negated back on the way out, so callers always work with signed sale
 * totals. Existence checks try the Xero id first, fall back to the document number, and return
 * every match as a row. Contact listings page through Xero until an empty page and then sort by
 * name, and several operations throw NotSupportedException.
 */
using DataAccess;
using DortaNix.Common.Accounting.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Accounting.Xeroo.Dto;
using System.IO;
using Xero.Api.Core.Model;
using Xero.Api.Core.Model.Status;
using Xero.Api.Core.Model.Types;

namespace DortaNix.Common.Accounting.Xeroo
{
    public class XeroProxy : IAccounting
    {

        /// <summary>
        /// Attaches the file to the credit note whose Xero id is invoiceId, which must be a GUID
        /// string or new Guid throws FormatException. The method returns true or throws; it never
        /// returns false.
        /// </summary>
        private bool UploadCreditNotePdf(AccountingCredentials credentials, string invoiceId, string fullFilePath)
        {
            var attachment = new Xero.Api.Core.Model.Attachment(new FileInfo(fullFilePath));
            XeroApiHelper.CoreApi(credentials.IdAccountPackage).Attachments.AddOrReplace(attachment, AttachmentEndpointType.CreditNotes, new Guid(invoiceId), false);
            return true;
        }

        /// <summary>
        /// Picks the attachment endpoint by the sign of grandTotal, matching where
        /// InsertSaleInvoice put the document. A total of -50 means invoiceId names a credit note,
        /// while 0 or more means an invoice.
        /// </summary>
        public bool UploadInvoicePdf(AccountingCredentials credentials, string invoiceId, string fullFilePath, decimal grandTotal)
        {
            if (grandTotal < 0)
            {
                return UploadCreditNotePdf(credentials, invoiceId, fullFilePath);
            }
            else
            {

                var attachment = new Xero.Api.Core.Model.Attachment(new FileInfo(fullFilePath));
                XeroApiHelper.CoreApi(credentials.IdAccountPackage).Attachments.AddOrReplace(attachment, AttachmentEndpointType.Invoices, new Guid(invoiceId), false);
                return true;
            }
        }

        /// <summary>
        /// Posts a receivable credit note for a sale whose figures arrive negative. Each amount is
        /// negated so Xero gets positive values, for example Subtotal -100.004 becomes 100.00.
        /// Status is Authorised unless ExtraConfigDto asks for sales invoices as drafts; a null
        /// config keeps Authorised.
        /// </summary>
        public bool InsertCreditNote(AccountingCredentials credentials, InsertInvoiceDto dtoData)
        {
            var n = new CreditNote();
            n.Type = CreditNoteType.AccRecCredit;
            n.Number = dtoData.Number;
            n.Date = dtoData.Date;
            if (dtoData.Date > dtoData.DueDate)
            {
                n.DueDate = dtoData.DueDate;
            }
            else
            {
                n.DueDate = dtoData.DueDate;
            }
            // CustomerNumber must be a Xero contact GUID string; anything else throws here, before
            // Xero is called.
            n.Contact = new Contact { Id = new Guid(dtoData.CustomerNumber) };
            n.SubTotal = decimal.Round(0 - dtoData.Subtotal, 2);
            n.TotalTax = decimal.Round(0 - dtoData.TotalTax, 2);
            n.Status = InvoiceStatus.Authorised;
            if (credentials.ExtraConfigDto != null && credentials.ExtraConfigDto.XeroSalesInvoiceToDraft == true)
            {
                n.Status = InvoiceStatus.Draft;
            }

            // Line amounts are exclusive of tax: a line's GrandTotal includes its tax, so the tax
            // is taken off. Xero checks that the rounded totals agree with the sum of the lines
            // plus tax, so rounding each line to 2 places can make them differ by a cent.
            n.Total = decimal.Round(0 - dtoData.TotalAmount, 2);
            n.LineAmountTypes = LineAmountType.Exclusive;
            n.LineItems = new List<LineItem>();
            foreach (var sst in dtoData.Lines)
            {
                // Worked line: GrandTotal -110 and TaxTotal -10 give LineAmount 0 - (-110 - -10) =
                // 100 and TaxAmount 10.
                var sourcedObject = new LineItem
                {
                    Description = sst.Description,
                    LineAmount = decimal.Round(0 - (sst.GrandTotal - sst.TaxTotal), 2),
                    AccountCode = sst.AccountCode,
                    TaxAmount = decimal.Round(0 - sst.TaxTotal, 2)
                };
                n.LineItems.Add(sourcedObject);
            }

            // Create returns Xero's copy of the note, which replaces n; an empty Id on it gives
            // false, while API failures surface as exceptions.
            n = XeroApiHelper.CoreApi(credentials.IdAccountPackage).CreditNotes.Create(n);
            return n.Id != Guid.Empty;
        }

        /// <summary>
        /// A negative TotalAmount sends the same dto on as a credit note. Zero or positive builds
        /// an accounts-receivable invoice with the amounts used as given, rounded to 2 places.
        /// </summary>
        public bool InsertSaleInvoice(AccountingCredentials credentials, InsertInvoiceDto dtoData)
        {
            if (dtoData.TotalAmount < 0)
            {
                return InsertCreditNote(credentials, dtoData);
            }
            else
            {
                var n = new Invoice();
                n.Type = InvoiceType.AccRec;
                n.Number = dtoData.Number;
                n.Date = dtoData.Date;
                if (dtoData.Date > dtoData.DueDate)
                {
                    n.DueDate = dtoData.DueDate;
                }
                else
                {
                    n.DueDate = dtoData.DueDate;
                }
                n.Contact = new Contact { Id = new Guid(dtoData.CustomerNumber) };
                n.SubTotal = decimal.Round(dtoData.Subtotal, 2);
                n.TotalTax = decimal.Round(dtoData.TotalTax, 2);
                n.Status = InvoiceStatus.Authorised;
                if (credentials.ExtraConfigDto != null && credentials.ExtraConfigDto.XeroSalesInvoiceToDraft == true)
                {
                    n.Status = InvoiceStatus.Draft;
                }

                n.Total = decimal.Round(dtoData.TotalAmount, 2);
                n.LineAmountTypes = LineAmountType.Exclusive;
                n.LineItems = new List<LineItem>();
                foreach (var sst in dtoData.Lines)
                {
                    // Line amounts exclude tax, as in the credit note: GrandTotal 110 and TaxTotal
                    // 10 give LineAmount 100 and TaxAmount 10.
                    var sourcedObject = new LineItem
                    {
                        Description = sst.Description,
                        LineAmount = decimal.Round(sst.GrandTotal - sst.TaxTotal, 2),
                        AccountCode = sst.AccountCode,
                        TaxAmount = decimal.Round(sst.TaxTotal, 2)
                    };
                    n.LineItems.Add(sourcedObject);
                }

                // Only a positive local invoice id adds a link back to the portal page, so id 57
                // gives Consts.DortaNixUrl + "/Portal/Finance/InvoiceDetail/57".
                if (dtoData.IdInvoice > 0)
                {
                    n.Url = Consts.DortaNixUrl + "/Portal/Finance/InvoiceDetail/" + dtoData.IdInvoice.ToString();
                }

                n = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Invoices.Create(n);
                return n.Id != Guid.Empty;
            }
        }

        /// <summary>
        /// Builds an accounts-payable bill with no credit-note branch, so a negative total is sent
        /// as is. The draft switch here is XeroAgentInvoiceToDraft rather than the sales flag.
        /// </summary>
        public bool InsertExpenseInvoice(AccountingCredentials credentials, InsertInvoiceDto dtoData)
        {
            var n = new Invoice();
            n.Type = InvoiceType.AccPay;
            n.Number = dtoData.Number;
            n.Date = dtoData.Date;
            if (dtoData.Date > dtoData.DueDate)
            {
                n.DueDate = dtoData.DueDate;
            }
            else
            {
                n.DueDate = dtoData.DueDate;
            }
            n.Contact = new Contact { Id = new Guid(dtoData.CustomerNumber) };
            n.Status = InvoiceStatus.Authorised;
            if (credentials.ExtraConfigDto != null && credentials.ExtraConfigDto.XeroAgentInvoiceToDraft == true)
            {
                n.Status = InvoiceStatus.Draft;
            }

            n.SubTotal = decimal.Round(dtoData.Subtotal, 2);
            n.TotalTax = decimal.Round(dtoData.TotalTax, 2);
            n.Total = decimal.Round(dtoData.TotalAmount, 2);
            n.LineAmountTypes = LineAmountType.Exclusive;
            n.LineItems = new List<LineItem>();
            foreach (var sst in dtoData.Lines)
            {
                var sourcedObject = new LineItem
                {
                    Description = sst.Description,
                    LineAmount = decimal.Round(sst.GrandTotal - sst.TaxTotal, 2),
                    AccountCode = sst.AccountCode,
                    TaxAmount = decimal.Round(sst.TaxTotal, 2)
                };
                n.LineItems.Add(sourcedObject);
            }

            if (dtoData.IdInvoice > 0)
            {
                n.Url = Consts.DortaNixUrl + "/Portal/Finance/InvoiceDetail/" + dtoData.IdInvoice.ToString();
            }


            try
            {
                n = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Invoices.Create(n);
            }
            catch (Xero.Api.Infrastructure.Exceptions.ValidationException v)
            {
                // A validation error numbered 10 with an empty error list counts as success and
                // returns true without a created id. Every other validation failure is rethrown to
                // the caller.
                if (v.ErrorNumber == 10 && v.ValidationErrors.Count <= 0)
                {
                    return true;
                }
                throw v;
            }
            return n.Id != Guid.Empty;
        }

        /// <summary>
        /// accountId is not used. Matches are limited to receivable credit notes (ACCRECCREDIT),
        /// searched by id and then by number.
        /// </summary>
        public DoesInvoiceExistDto DoesCreditNoteExist(AccountingCredentials credentials, string accountId, string invoiceId, string invoiceNumber)
        {
            Guid reference = Guid.Empty;

            List<CreditNote> matches = new List<CreditNote>();
            // Only a GUID-shaped invoiceId is put into the id filter; otherwise matches stays
            // empty and only the number search runs.
            if (Guid.TryParse(invoiceId, out reference))
            {
                // search credit note by ids
                matches = XeroApiHelper.CoreApi(credentials.IdAccountPackage).CreditNotes.Where("CreditNoteID = \"" + invoiceId + "\" and Type = \"ACCRECCREDIT\"").Find().ToList();
            }

            // search by credit note numbers becuase we didnt find details from credit note ids
            if (matches.Count <= 0)
            {
                // invoiceNumber goes into the quoted filter text unchanged, so a blank number
                // still runs this query.
                matches = XeroApiHelper.CoreApi(credentials.IdAccountPackage).CreditNotes.Where("CreditNoteNumber = \"" + invoiceNumber + "\" and Type = \"ACCRECCREDIT\"").Find().ToList();
            }


            DoesInvoiceExistDto dto = new DoesInvoiceExistDto();

            foreach (var z in matches)
            {
                // Contact is dereferenced directly, so a match returned without a contact would
                // throw NullReferenceException. The total is negated back to the sale's sign, as
                // InsertCreditNote sent it positive.
                dto.InvoiceList.Add(new DoesSaleExistRowDto() { CustomerNumber = z.Contact.Id.ToString(), GrandTotal = 0 - z.Total.GetValueOrDefault(), InvoiceNumber = z.Number, AccountPackageId = z.Id.ToString() });
            }
            return dto;
        }

        /// <summary>
        /// Passes the same string as both id and number, so it is tried as a Xero id first and then
        /// as an invoice number.
        /// </summary>
        public DoesInvoiceExistDto DoesSaleExist(AccountingCredentials credentials, string accountId, string invoiceNumberOrId, decimal grandTotal)
        {
            return DoesSaleExist(credentials, accountId, invoiceNumberOrId, invoiceNumberOrId, grandTotal);
        }

        /// <summary>
        /// A negative grandTotal searches credit notes instead, because InsertSaleInvoice stored
        /// negative sales there. Otherwise only ACCREC invoices in Authorised, Draft, Paid or
        /// Submitted status are searched, so invoices in any other status are not returned.
        /// </summary>
        public DoesInvoiceExistDto DoesSaleExist(AccountingCredentials credentials, string accountId, string invoiceId, string invoiceNumber, decimal grandTotal)
        {
            if (grandTotal < 0)
            {
                return DoesCreditNoteExist(credentials, accountId, invoiceId, invoiceNumber);
            }
            else
            {
                Guid reference = Guid.Empty;

                List<Invoice> matches = new List<Invoice>();

                // A non-GUID invoiceId skips the id query, leaving matches empty so the number
                // query always runs.
                if (Guid.TryParse(invoiceId, out reference))
                {
                    // search invoice by ids
                    var q1 = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Invoices.Statuses(new List<InvoiceStatus>() { InvoiceStatus.Authorised
                        , InvoiceStatus.Draft
                        , InvoiceStatus.Paid
                        , InvoiceStatus.Submitted});
                    matches = q1.Ids(new List<Guid> { reference }).Where("Type = \"ACCREC\"").Find().ToList();
                }


                // search by invoice numbers becuase we didnt find details from invoice ids
                if (matches.Count <= 0)
                {
                    var q1 = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Invoices.Statuses(new List<InvoiceStatus>() { InvoiceStatus.Authorised
                        , InvoiceStatus.Draft
                        , InvoiceStatus.Paid
                        , InvoiceStatus.Submitted});
                    matches = q1.InvoiceNumbers(new List<string> { invoiceNumber }).Where("Type = \"ACCREC\"").Find().ToList();
                }

                DoesInvoiceExistDto dto = new DoesInvoiceExistDto();

                foreach (var z in matches)
                {
                    // Each match becomes one row. AccountPackageId carries the Xero invoice id,
                    // not a package id, and a missing Total becomes 0.
                    dto.InvoiceList.Add(new DoesSaleExistRowDto() { CustomerNumber = z.Contact.Id.ToString(), GrandTotal = z.Total.GetValueOrDefault(), InvoiceNumber = z.Number, AccountPackageId = z.Id.ToString() });
                }
                return dto;
            }
        }


        /// <summary>
        /// Single-value form: the same string is tried as a Xero id and then as a bill number.
        /// </summary>
        public DoesInvoiceExistDto DoesExpenseExist(AccountingCredentials credentials, string accountId, string invoiceNumberOrId)
        {
            return DoesExpenseExist(credentials, accountId, invoiceNumberOrId, invoiceNumberOrId);
        }

        /// <summary>
        /// Same two-step lookup as DoesSaleExist, but for ACCPAY bills and with no credit-note
        /// branch; accountId is not used.
        /// </summary>
        public DoesInvoiceExistDto DoesExpenseExist(AccountingCredentials credentials, string accountId, string invoiceId, string invoiceNumber)
        {
            Guid reference = Guid.Empty;

            List<Invoice> matches = new List<Invoice>();

            if (Guid.TryParse(invoiceId, out reference))
            {
                // search invoice by ids
                var q1 = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Invoices.Statuses(new List<InvoiceStatus>() { InvoiceStatus.Authorised
                    , InvoiceStatus.Draft
                    , InvoiceStatus.Paid
                    , InvoiceStatus.Submitted});
                matches = q1.Ids(new List<Guid> { reference }).Where("Type = \"ACCPAY\"").Find().ToList();
            }


            // search by invoice numbers becuase we didnt find details from invoice ids
            if (matches.Count <= 0)
            {
                var q1 = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Invoices.Statuses(new List<InvoiceStatus>() { InvoiceStatus.Authorised
                    , InvoiceStatus.Draft
                    , InvoiceStatus.Paid
                    , InvoiceStatus.Submitted});
                matches = q1.InvoiceNumbers(new List<string> { invoiceNumber }).Where("Type = \"ACCPAY\"").Find().ToList();
            }

            DoesInvoiceExistDto dto = new DoesInvoiceExistDto();

            foreach (var z in matches)
            {
                dto.InvoiceList.Add(new DoesSaleExistRowDto() { CustomerNumber = z.Contact.Id.ToString(), GrandTotal = z.Total.GetValueOrDefault(), InvoiceNumber = z.Number, AccountPackageId = z.Id.ToString() });
            }
            return dto;
        }

        /// <summary>
        /// Lists every Xero account as its code plus a "code - name" title, for example code 200
        /// and name Sales give "200 - Sales". Accounts keep the order Xero returns.
        /// </summary>
        public List<AccountCodeDto> GetAllAccountCodes(AccountingCredentials credentials)
        {
            var accounts = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Accounts.Find();
            var data = new List<AccountCodeDto>();
            foreach (var n in accounts)
            {
                data.Add(new AccountCodeDto() { AccountId = n.Code, AccountCodeTitle = n.Code + " - " + n.Name });
            }
            return data;
        }

        /// <summary>
        /// Pages contacts from page 1 upward, excluding archived ones, until a page comes back null
        /// or empty. That last empty page costs one extra API call. The result holds all contacts,
        /// whether customers or suppliers, sorted by name.
        /// </summary>
        public List<CustomerDetailDto> GetAllCustomers(AccountingCredentials credentials)
        {
            int page = 1;
            var contactList = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Contacts.Page(page).IncludeArchived(false).Find();
            var data = new List<CustomerDetailDto>();
            while (contactList != null && contactList.Count() > 0)
            {
                foreach (var n in contactList)
                {
                    data.Add(new CustomerDetailDto() { CustomerId = n.Id.ToString(), CustomerTitle = n.Name });
                }

                page++;
                contactList = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Contacts.Page(page).IncludeArchived(false).Find();
            }
            data.Sort((x, y) => x.CustomerTitle.CompareTo(y.CustomerTitle));
            return data;
        }

        /// <summary>
        /// Same paging as GetAllCustomers over the same unfiltered contact list, producing supplier
        /// rows sorted by name.
        /// </summary>
        public List<SupplierDetailDto> GetAllSupplierss(AccountingCredentials credentials)
        {
            int page = 1;
            var contactList = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Contacts.Page(page).IncludeArchived(false).Find();
            var data = new List<SupplierDetailDto>();
            while (contactList != null && contactList.Count() > 0)
            {
                foreach (var n in contactList)
                {
                    data.Add(new SupplierDetailDto() { SupplierId = n.Id.ToString(), SupplierTitle = n.Name });
                }

                page++;
                contactList = XeroApiHelper.CoreApi(credentials.IdAccountPackage).Contacts.Page(page).IncludeArchived(false).Find();
            }
            data.Sort((x, y) => x.SupplierTitle.CompareTo(y.SupplierTitle));
            return data;
        }

        /// <summary>
        /// This and the four members after it throw NotSupportedException, so callers must not send
        /// these operations to the Xero implementation.
        /// </summary>
        public InvoicePaymentHistoryResultDto InvoicePaymentHistory(AccountingCredentials credentials, string accountId, string invoiceNumberOrId, decimal grandTotal)
        {
            throw new NotSupportedException();
        }

        public List<JobCodeDto> GetAllJobCodes(AccountingCredentials credentials)
        {
            throw new NotSupportedException();
        }

        public void GetAccessToken(AccountingCredentials credentials)
        {
            throw new NotSupportedException();
        }

        public List<TaxDetailDto> GetAllTaxCodes(AccountingCredentials credentials)
        {
            throw new NotSupportedException();
        }

        public List<CompanyCodeDto> GetAllCompanyCodes(AccountingCredentials credentials)
        {
            throw new NotSupportedException();
        }
    }
}
