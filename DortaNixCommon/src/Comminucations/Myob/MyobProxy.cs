/*
 * Sends the program's accounting operations to the Myob AccountRight web API. These cover creating
 * customers, sale and bill invoices and customer payments, looking up invoices and payments, and
 * listing company files, jobs, accounts, tax codes, customers and suppliers. Each public method
 * builds a relative path, usually with an OData $filter, and for writes a JSON body from a
 * Myob-shaped DTO, then passes both to CallMyob. CallMyob adds the API key, company-file and
 * bearer headers, sends the request, and turns failures into sentinel strings, exceptions, retries
 * or a token refresh. The AccountingCredentials object acts as shared state: token exchange and
 * refresh write new tokens into it, and GetAllCompanyCodes clears its username and password.
 * InvoicePaymentHistory reuses the invoice lookups to resolve an invoice number to its Myob UID
 * before it queries payments.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using DortaNix.Common.Accounting;
using DortaNix.Common.Accounting.Dto;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;

namespace DortaNix.Common.Comminucations.Myob
{
    /// <summary>
    /// This class is used to send commands to Myob
    /// https://developer.myob.com/api/accountright/v2/
    /// </summary>
    public class MyobProxy : IAccounting
    {
        public bool UploadInvoicePdf(AccountingCredentials credentials, string accountId, string fullFilePath, decimal grandTotal)
        {
            return true;
        }

        #region Customer
        /// <summary>
        /// Creates the customer as an active company contact, not an individual, and uses
        /// dtoData.TaxCode for both the selling and the freight tax code. TaxCode must parse as a
        /// GUID, or the Guid constructor throws before any request is sent.
        /// </summary>
        public bool InsertCustomer(AccountingCredentials credentials, InsertCustomerDto dtoData)
        {
            string postDataJson = new MyobCustomerDto()
            {
                CompanyName = dtoData.CustomerTitle,
                IsActive = true,
                IsIndividual = false,
                UID = null,
                SellingDetails =
                {
                    TaxCode =
                    {
                        UID = new Guid(dtoData.TaxCode),
                    },
                    FreightTaxCode =
                    {
                        UID = new Guid(dtoData.TaxCode),
                    }
                }
            }.Serialize();


            // UID is left null in the body because the customer is created by POST to the
            // collection, not sent to an existing record.
            string path = string.Format("accountright/{0}/Contact/Customer", credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Post;
            var result = CallMyob(credentials, httpMethod, path, postDataJson);

            // The response text is only written to the console. Unless CallMyob throws, the method
            // reports true whatever the response says.
            Console.Write(result);

            return true;
        }

        /// <summary>
        /// Returns the payments applied to one sale invoice. A GUID argument is used directly as
        /// the invoice UID. Any other value is treated as an invoice number and resolved to a UID
        /// first, through the miscellaneous-sale and service-sale lookups.
        /// </summary>
        public InvoicePaymentHistoryResultDto InvoicePaymentHistory(AccountingCredentials credentials, string accountId,
            string invoiceNumberOrId, decimal grandTotal)
        {
            Guid invoiceId = Guid.Empty;

            // The lookup order is: miscellaneous sale with the number as given, then service sale,
            // then both again with the number left-padded to eight characters.
            if (!Guid.TryParse(invoiceNumberOrId, out invoiceId))
            {
                var response = DoesSaleExist(credentials, accountId, invoiceNumberOrId, grandTotal);
                // An empty list from the miscellaneous search means the invoice may have been
                // raised as a service sale, so that endpoint is tried next.
                if (response.InvoiceList.Count <= 0)
                {
                    //Use if normal journal debited the debtor account
                    response = DoesSaleServiceExist(credentials, accountId, invoiceNumberOrId);
                }

                //Did not find customer by full invoice number, try with left padded
                if (response.InvoiceList.Count <= 0)
                {
                    // Left-pads with zeros to eight characters, for example "123" becomes
                    // "00000123". Numbers of eight or more characters are left unchanged, so the
                    // second round of searches repeats the first.
                    while (invoiceNumberOrId.Length < 8)
                    {
                        invoiceNumberOrId = "0" + invoiceNumberOrId;
                    }

                    response = DoesSaleExist(credentials, accountId, invoiceNumberOrId, grandTotal);
                    if (response.InvoiceList.Count <= 0)
                    {
                        //Use if normal journal debited the debtor account
                        response = DoesSaleServiceExist(credentials, accountId, invoiceNumberOrId);
                    }
                }

                // When no search matches, the result carries only ErrorMsg and Success keeps its
                // default value.
                if (response.InvoiceList.Count <= 0)
                {
                    return new InvoicePaymentHistoryResultDto()
                    {
                        ErrorMsg = "Invoice does not exist",
                    };
                }

                // Only the first match is used. Its AccountPackageId holds the Myob UID, so from
                // here invoiceNumberOrId is a GUID string and the UID filter below is chosen.
                invoiceNumberOrId = response.InvoiceList[0].AccountPackageId;
            }

            // By default, payments are filtered on any applied invoice whose Number equals the
            // value.
            string path =
                string.Format(
                    "accountright/{1}/Sale/CustomerPayment/?$filter=Invoices/any(x: x/Number eq '{0}')",
                    invoiceNumberOrId, credentials.CompanyId);
            // This parse also stores the UID in invoiceId, which becomes the InvoiceId reported in
            // the result.
            if (Guid.TryParse(invoiceNumberOrId, out invoiceId))
            {
                path =
                    string.Format(
                        "accountright/{1}/Sale/CustomerPayment/?$filter=Invoices/any(x: x/UID eq guid'{0}')",
                        invoiceNumberOrId, credentials.CompanyId);
            }

            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response2 =
                CallMyob(credentials, httpMethod, path, string.Empty);
            // The response is deserialised as a payment list. An empty response string from
            // CallMyob deserialises to null, which the next check handles.
            MyobCustomerPaymentDto payment = JsonConvert.DeserializeObject<MyobCustomerPaymentDto>(response2);

            InvoicePaymentHistoryResultDto result = new InvoicePaymentHistoryResultDto()
            {
                InvoiceId = invoiceId.ToString()
            };

            // No payments is still a success, and the result then has an empty PaymentList.
            if (payment == null || payment.Items.Count <= 0)
            {
                return new InvoicePaymentHistoryResultDto()
                {
                    Success = true,
                    InvoiceId = invoiceId.ToString()
                };
            }

            // Only the first returned payment is read. Each invoice it was applied to is checked
            // against the requested invoice.
            foreach (var item in payment.Items[0].Invoices)
            {
                // An invoice entry matches when its Number equals the value after trimming and
                // lower-casing both sides, or when its UID string equals the value exactly.
                if ((item.Number.Trim().ToLower() != invoiceNumberOrId.Trim().ToLower()) &&
                    (item.UID.ToString() != invoiceNumberOrId))
                {
                    continue;
                }

                // Every matching entry adds one row, dated with the payment's date and holding the
                // amount applied to this invoice.
                result.PaymentList.Add(new InvoicePaymentHistoryPaymentDto
                {
                    PaymentDate = payment.Items[0].Date,
                    AmountReceived = item.AmountApplied
                });
            }

            result.Success = true;

            return result;
        }

        /// <summary>
        /// This is used to check if a customer invoice exists (used to check if invoice can be
        /// uploaded)
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="accountId"></param>
        /// <param name="invoiceNumberOrId">
        /// This MUST be the INvoice ID IF searching by Invoice ID
        /// This can be an Invoice Number OR ID if search by Invoice Number
        /// </param>
        /// <param name="grandTotal"></param>
        /// <returns></returns>
        public DoesInvoiceExistDto DoesSaleExist(AccountingCredentials credentials, string accountId,
            string invoiceNumberOrId, decimal grandTotal)
        {
            // The same value is passed as both the ID and the number. A GUID therefore selects the
            // UID filter and anything else selects the Number filter.
            return DoesSaleExist(credentials, accountId, invoiceNumberOrId, invoiceNumberOrId, grandTotal);
        }

        /// <summary>
        /// This is used to check if a customer invoice exists (used to check if invoice can be
        /// uploaded)
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="accountId"></param>
        /// <param name="invoiceNumber"></param>
        /// <param name="grandTotal"></param>
        /// <returns></returns>
        public DoesInvoiceExistDto DoesSaleExist(AccountingCredentials credentials, string accountId, string invoiceId,
            string invoiceNumber, decimal grandTotal)
        {
            // An empty accountId leaves the search unrestricted. Any other value is turned into an
            // extra "and Customer/UID" clause, appended as the {2} part of the filter.
            if (accountId != String.Empty)
            {
                accountId = string.Format(" and Customer/UID eq guid'{0}'", accountId);
            }
            string path = string.Format(
                "accountright/{1}/Sale/Invoice/Miscellaneous/?$filter=Number eq '{0}'{2}",
                invoiceNumber, credentials.CompanyId, accountId);
            Guid guidInvoiceId = Guid.Empty;
            // A GUID in invoiceId replaces the Number filter with a UID filter. The customer
            // clause is kept in either case.
            if (Guid.TryParse(invoiceId, out guidInvoiceId))
            {
                path = string.Format(
                    "accountright/{1}/Sale/Invoice/Miscellaneous/?$filter=UID eq guid'{0}'{2}",
                    invoiceId, credentials.CompanyId, accountId);
            }

            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var result = CallMyob(credentials, httpMethod, path, string.Empty);
            // Each returned sale becomes one row. AccountPackageId carries the Myob UID that
            // InvoicePaymentHistory and InsertSaleInvoicePayment expect.
            MyobMiscSaleListDto invoiceListFromSearch0 = JsonConvert.DeserializeObject<MyobMiscSaleListDto>(result);

            DoesInvoiceExistDto returnList = new DoesInvoiceExistDto();

            foreach (var item in invoiceListFromSearch0.Items)
            {
                returnList.InvoiceList.Add(new DoesSaleExistRowDto()
                {
                    CustomerNumber = item.Customer.UID.ToString(),
                    GrandTotal = item.TotalAmount,
                    InvoiceNumber = item.Number,
                    AccountPackageId = item.UID.ToString()
                });
            }

            return returnList;
        }

        /// <summary>
        /// This is used to check if a customer invoice has a journal service lines
        /// (used to check if payment can be uploaded)
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="accountId"></param>
        /// <param name="invoiceNumberOrId"></param>
        /// <returns></returns>
        private DoesInvoiceExistDto DoesSaleServiceExist(AccountingCredentials credentials, string accountId,
            string invoiceNumberOrId)
        {
            // Works like DoesSaleExist but queries the Service sale endpoint, for invoices raised
            // as service sales rather than miscellaneous ones.
            if (accountId != String.Empty)
            {
                accountId = string.Format(" and Customer/UID eq guid'{0}'", accountId);
            }
            // With accountId "", the path ends right after the Number clause because {2} is empty.
            string path = string.Format(
                "accountright/{1}/Sale/Invoice/Service/?$filter=Number eq '{0}'{2}",
                invoiceNumberOrId, credentials.CompanyId, accountId);
            Guid invoiceId = Guid.Empty;
            if (Guid.TryParse(invoiceNumberOrId, out invoiceId))
            {
                path = string.Format(
                    "accountright/{1}/Sale/Invoice/Service/?$filter=UID eq guid'{0}'{2}",
                    invoiceNumberOrId, credentials.CompanyId, accountId);
            }

            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var result = CallMyob(credentials, httpMethod, path, string.Empty);
            MyobMiscSaleListDto invoiceListFromSearch0 = JsonConvert.DeserializeObject<MyobMiscSaleListDto>(result);

            DoesInvoiceExistDto returnList = new DoesInvoiceExistDto();

            foreach (var item in invoiceListFromSearch0.Items)
            {
                returnList.InvoiceList.Add(new DoesSaleExistRowDto()
                {
                    CustomerNumber = item.Customer.UID.ToString(),
                    GrandTotal = item.TotalAmount,
                    InvoiceNumber = item.Number,
                    AccountPackageId = item.UID.ToString()
                });
            }

            return returnList;
        }

        /// <summary>
        /// This is used to insert a sale invoice to the accounting arm
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="dtoData"></param>
        /// <returns></returns>
        public bool InsertSaleInvoice(AccountingCredentials credentials, InsertInvoiceDto dtoData)
        {
            MyobSaleMiscDto myobInvoice = new MyobSaleMiscDto();

            myobInvoice.Number = dtoData.Number;

            // Myob rejects invoice numbers longer than eight characters, so this check throws
            // before any request is made. CallMyob raises the same message if the server reports
            // it.
            if (dtoData.Number.Length > 8)
            {
                throw new Exception("Invoice Number MYOB Max Length = 8");
            }

            myobInvoice.Date = dtoData.Date.ToString("yyyy-MM-dd HH:mm:ss");
            // Due date on or after the invoice date: the number of days between them becomes the
            // balance-due day count. For example, dated at 10:00 and due 14 days later at midnight
            // gives 13.58 days, which Convert.ToInt32 rounds to 14. Exact halves round to the even
            // number.
            if (dtoData.Date <= dtoData.DueDate)
            {
                myobInvoice.Terms.DueDate = dtoData.DueDate.ToString("yyyy-MM-dd HH:mm:ss");
                myobInvoice.Terms.BalanceDueDate = Convert.ToInt32((dtoData.DueDate - dtoData.Date).TotalDays);
            }
            else
            {
                // A due date earlier than the invoice date is still sent, but the balance-due day
                // count is fixed at 1.
                myobInvoice.Terms.DueDate = dtoData.DueDate.ToString("yyyy-MM-dd HH:mm:ss");
                myobInvoice.Terms.BalanceDueDate = 1;
            }

            myobInvoice.Customer.UID = new Guid(dtoData.CustomerNumber);
            // Line totals are sent as tax-inclusive amounts, so the tax is part of each line
            // total.
            myobInvoice.IsTaxInclusive = true;

            myobInvoice.Subtotal = dtoData.Subtotal;
            myobInvoice.TotalTax = dtoData.TotalTax;
            myobInvoice.TotalAmount = dtoData.TotalAmount;
            foreach (var item in dtoData.Lines)
            {
                // Each line total is rounded to two decimals with banker's rounding, so 12.345
                // becomes 12.34 and 12.355 becomes 12.36. The account and tax codes must be GUID
                // strings.
                MyobSaleMiscLineDto myobLine = new MyobSaleMiscLineDto
                {
                    Description = item.Description,
                    Total = decimal.Round(item.GrandTotal,2),
                    Account = new MyobSaleAccountDto
                    {
                        UID = new Guid(item.AccountCode)
                    },
                    TaxCode = new MyobSaleTaxDto
                    {
                        UID = new Guid(item.TaxCode)
                    }
                };

                // A job is attached only when JobCode is neither null nor empty. It must then be a
                // GUID.
                if (item.JobCode != null && item.JobCode != String.Empty)
                {
                    myobLine.Job = new MyobSaleJobDto
                    {
                        UID = new Guid(item.JobCode)
                    };
                }

                myobInvoice.Lines.Add(myobLine);
            }

            string postDataJson = myobInvoice.Serialize();

            string path = string.Format("accountright/{0}/Sale/Invoice/Miscellaneous", credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Post;
            var response = CallMyob(credentials, httpMethod, path, postDataJson);
            // CallMyob returns "DateLockPeriod" when the server reports InLockPeriod, and that
            // string contains "LockPeriod". The date on the caller's dtoData is moved forward one
            // day and the insert is retried recursively, one call per day.
            if (response.Contains("LockPeriod"))
            {
                dtoData.Date = dtoData.Date.AddDays(1);
                // When the shifted date is still earlier than last calendar year, it jumps to
                // three months before today. This avoids stepping through every locked day one by
                // one.
                if (dtoData.Date.Year < DateTime.Today.Year - 1)
                {
                    dtoData.Date = DateTime.Today.AddMonths(-3);
                }

                // Once the shifted date passes today, the method gives up and returns false. This
                // bounds the recursion.
                if (dtoData.Date > DateTime.Today)
                {
                    return false;
                }
                return InsertSaleInvoice(credentials, dtoData);
            }

            return true;
        }

        /// <summary>
        /// This is used to insert a sale invoice payment to the accounting arm
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="dtoData"></param>
        /// <returns></returns>
        public bool InsertSaleInvoicePayment(AccountingCredentials credentials, InsertInvoicePaymentDto dtoData)
        {
            // ReceiptNumber may be left empty, and then Myob creates one. Customer and
            // AccountNumber must be GUID strings.
            MyobSaleMiscPaymentDto myobInvoice = new MyobSaleMiscPaymentDto()
            {
                Date = dtoData.Date.ToString("yyyy-MM-dd HH:mm:ss"),
                Customer =
                {
                    UID = new Guid(dtoData.CustomerNumber)
                },
                Account =
                {
                    UID = new Guid(dtoData.AccountNumber)
                },
                ReceiptNumber = dtoData.ReceiptNumber, //If left empty Myob will automatically create one
                Invoices =
                {
                    new MyobSaleMiscPaymentInvoiceDto()
                }
            };
            // The payment is applied in full to one invoice. dtoData.Number must be the invoice's
            // Myob UID, such as DoesSaleExist's AccountPackageId, not its printed number, or the
            // Guid constructor throws.
            myobInvoice.Invoices[0].AmountApplied = dtoData.TotalAmount;
            myobInvoice.Invoices[0].UID = new Guid(dtoData.Number);

            myobInvoice.Memo = dtoData.JournalMemo;

            string postDataJson = myobInvoice.Serialize();

            string path = string.Format("accountright/{0}/Sale/CustomerPayment", credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Post;
            // The response is not checked. The method returns true unless CallMyob throws.
            CallMyob(credentials, httpMethod, path, postDataJson);

            return true;
        }

        #endregion

        #region Supplier

        /// <summary>
        /// This is used to check if a supplier invoice exists (used to check if invoice can be
        /// uploaded)
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="accountId"></param>
        /// <param name="invoiceNumberOrId">
        /// This MUST be the INvoice ID IF searching by Invoice ID
        /// This can be an Invoice Number OR ID if search by Invoice Number
        /// </param>
        /// <returns></returns>
        public DoesInvoiceExistDto DoesExpenseExist(AccountingCredentials credentials, string accountId,
            string invoiceNumberOrId)
        {
            // Passes the same value as both ID and number, so a GUID searches by UID and any other
            // value searches by Number.
            return DoesExpenseExist(credentials, accountId, invoiceNumberOrId, invoiceNumberOrId);
        }

        /// <summary>
        /// This is used to check if a supplier invoice exists (used to check if invoice can be
        /// uploaded)
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="accountId"></param>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public DoesInvoiceExistDto DoesExpenseExist(AccountingCredentials credentials, string accountId,
            string invoiceId, string invoiceNumber)
        {
            // Unlike the sale lookup, the supplier clause is always included. accountId must
            // therefore be a supplier UID for the filter to match.
            string path = string.Format(
                "accountright/{1}/Purchase/Bill/Miscellaneous/?$filter=Number eq '{0}' and Supplier/UID eq guid'{2}'",
                invoiceNumber, credentials.CompanyId, accountId);
            Guid guidInvoiceId = Guid.Empty;
            if (Guid.TryParse(invoiceId, out guidInvoiceId))
            {
                path = string.Format(
                    "accountright/{1}/Purchase/Bill/Miscellaneous/?$filter=UID eq guid'{0}' and Supplier/UID eq guid'{2}'",
                    invoiceId, credentials.CompanyId, accountId);
            }

            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var result = CallMyob(credentials, httpMethod, path, string.Empty);
            // Bills are read into the sale list DTO. Their supplier ends up in the Customer field
            // of each row.
            MyobMiscSaleListDto invoiceListFromSearch0 = JsonConvert.DeserializeObject<MyobMiscSaleListDto>(result);

            DoesInvoiceExistDto returnList = new DoesInvoiceExistDto();

            foreach (var item in invoiceListFromSearch0.Items)
            {
                returnList.InvoiceList.Add(new DoesSaleExistRowDto()
                {
                    CustomerNumber = item.Customer.UID.ToString(),
                    GrandTotal = item.TotalAmount,
                    InvoiceNumber = item.Number,
                    AccountPackageId = item.UID.ToString()
                });
            }

            return returnList;
        }

        /// <summary>
        /// This is used to insert a supplier invoice to the accounting arm
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="dtoData"></param>
        /// <returns></returns>
        public bool InsertExpenseInvoice(AccountingCredentials credentials, InsertInvoiceDto dtoData)
        {
            MyobSaleMiscDto myobInvoice = new MyobSaleMiscDto();

            myobInvoice.Number = dtoData.Number;

            // Bill numbers follow the same eight-character limit as sale invoices.
            if (dtoData.Number.Length > 8)
            {
                throw new Exception("Invoice Number MYOB Max Length = 8");
            }

            // The same value is sent both as the bill number and as the supplier's own invoice
            // number.
            myobInvoice.SupplierInvoiceNumber = dtoData.Number;
            myobInvoice.Date = dtoData.Date.ToString("yyyy-MM-dd HH:mm:ss");
            myobInvoice.Supplier.UID = new Guid(dtoData.CustomerNumber);
            myobInvoice.IsTaxInclusive = true;

            myobInvoice.Subtotal = dtoData.Subtotal;
            myobInvoice.TotalTax = dtoData.TotalTax;
            myobInvoice.TotalAmount = dtoData.TotalAmount;
            foreach (var item in dtoData.Lines)
            {
                // Unlike sale lines, bill line totals are sent without rounding.
                myobInvoice.Lines.Add(new MyobSaleMiscLineDto
                {
                    Description = item.Description,
                    Total = item.GrandTotal,
                    Account = new MyobSaleAccountDto
                    {
                        UID = new Guid(item.AccountCode)
                    },
                    TaxCode = new MyobSaleTaxDto
                    {
                        UID = new Guid(item.TaxCode)
                    }
                });
            }

            string postDataJson = myobInvoice.Serialize();

            string path = string.Format("accountright/{0}/Purchase/Bill/Miscellaneous", credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Post;
            var response = CallMyob(credentials, httpMethod, path, postDataJson);
            // Lock-period handling as for sales: the date on dtoData moves forward a day per
            // attempt until it passes today. There is no jump to three months back, so an old date
            // retries once per day.
            if (response.Contains("LockPeriod"))
            {
                dtoData.Date = dtoData.Date.AddDays(1);
                if (dtoData.Date > DateTime.Today)
                {
                    return false;
                }
                return InsertExpenseInvoice(credentials, dtoData);
            }

            return true;
        }

        #endregion

        #region Single Data Requests

        /// <summary>
        /// This is used to get the listing of companies in the Myob Accountright live system
        /// </summary>
        /// <param name="credentials"></param>
        /// <returns></returns>
        public List<CompanyCodeDto> GetAllCompanyCodes(AccountingCredentials credentials)
        {
            // Blanking the username and password on the shared credentials means CallMyob adds no
            // company-file token. Those fields stay empty on the caller's object for every later
            // call.
            credentials.Username = string.Empty;
            credentials.Password = string.Empty;

            string path = string.Format("accountright/");
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response = CallMyob(credentials, httpMethod, path, string.Empty);

            // "Forbidden" is CallMyob's sentinel for a permissions failure. It is reported as a
            // single entry with FailedPermissions set.
            if (response == "Forbidden")
            {
                return new List<CompanyCodeDto>() {new CompanyCodeDto() {FailedPermissions = true}};
            }

            // The root endpoint returns a bare JSON array, unlike the other lists, which are
            // wrapped in an Items collection.
            List<MyobCompanyFileDto> companyFiles =
                JsonConvert.DeserializeObject<List<MyobCompanyFileDto>>(response);
            List<CompanyCodeDto> returnFiles = new List<CompanyCodeDto>();

            foreach (var item in companyFiles)
            {
                returnFiles.Add(new CompanyCodeDto
                {
                    CompanyId = item.Id,
                    CompanyTitle = item.Name
                });
            }

            return returnFiles;
        }


        public List<JobCodeDto> GetAllJobCodes(AccountingCredentials credentials)
        {
            // Only active, non-header jobs are listed. Each title is the job number and name
            // joined by " - ".
            string path = string.Format("accountright/{0}/GeneralLedger/Job/?$filter=IsActive eq true and IsHeader eq false",
                credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response = CallMyob(credentials, httpMethod, path, string.Empty);

            if ( response =="Forbidden")
            {
                return new List<JobCodeDto>() {new JobCodeDto() {FailedPermissions = true}};
            }
            
            MyobJobCodeListDto jobCodes = JsonConvert.DeserializeObject<MyobJobCodeListDto>(response);
            List<JobCodeDto> returnCodes = new List<JobCodeDto>();
            foreach (var item in jobCodes.Items)
            {
                returnCodes.Add(new JobCodeDto
                {
                    JobId = item.UID.ToString(),
                    JobCodeTitle = item.Number + " - " + item.Name
                });
            }

            return returnCodes;
        }

        public List<AccountCodeDto> GetAllAccountCodes(AccountingCredentials credentials)
        {
            // Only active, non-header accounts are requested, so only postable accounts reach the
            // caller. Titles combine DisplayID and Name.
            string path =
                string.Format(
                    "accountright/{0}/GeneralLedger/Account/?$filter=IsActive eq true and IsHeader eq false",
                    credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response = CallMyob(credentials, httpMethod, path, string.Empty);

            if (response == "Forbidden")
            {
                return new List<AccountCodeDto>() { new AccountCodeDto() { FailedPermissions = true } };
            }

            MyobAccountCodeListDto accountCodes = JsonConvert.DeserializeObject<MyobAccountCodeListDto>(response);
            List<AccountCodeDto> returnCodes = new List<AccountCodeDto>();
            foreach (var item in accountCodes.Items)
            {
                returnCodes.Add(new AccountCodeDto
                {
                    AccountId = item.UID.ToString(),
                    AccountCodeTitle = item.DisplayID + " - " + item.Name
                });
            }

            return returnCodes;
        }

        /// <summary>
        /// Tax codes are listed unfiltered, with the code's Description as the title.
        /// </summary>
        public List<TaxDetailDto> GetAllTaxCodes(AccountingCredentials credentials)
        {
            string path = string.Format("accountright/{0}/GeneralLedger/TaxCode",
                credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response = CallMyob(credentials, httpMethod, path, string.Empty);

            if (response == "Forbidden")
            {
                return new List<TaxDetailDto>() { new TaxDetailDto() { FailedPermissions = true } };
            }

            MyobTaxCodeListDto taxCodes = JsonConvert.DeserializeObject<MyobTaxCodeListDto>(response);
            List<TaxDetailDto> returnCodes = new List<TaxDetailDto>();
            foreach (var item in taxCodes.Items)
            {
                returnCodes.Add(new TaxDetailDto
                {
                    TaxId = item.UID.ToString(),
                    TaxTitle = item.Description
                });
            }

            return returnCodes;
        }

        public List<CustomerDetailDto> GetAllCustomers(AccountingCredentials credentials)
        {
            // Customers are read in pages of 5000, with at most two pages.
            string path = string.Format("accountright/{0}/Contact/Customer/?$top=5000",
                credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response = CallMyob(credentials, httpMethod, path, string.Empty);

            if (response == "Forbidden")
            {
                return new List<CustomerDetailDto>() { new CustomerDetailDto() { FailedPermissions = true } };
            }

            MyobCustomerListDto customers = JsonConvert.DeserializeObject<MyobCustomerListDto>(response);
            List<CustomerDetailDto> returnCodes = new List<CustomerDetailDto>();
            // An empty CompanyName marks an individual, shown as first and last name joined by a
            // space. For example, CompanyName "" with FirstName "First" and LastName "Last" gives
            // "First Last".
            foreach (var item in customers.Items)
            {
                returnCodes.Add(new CustomerDetailDto
                {
                    CustomerId = item.UID.ToString(),
                    CustomerTitle = item.CompanyName == string.Empty
                        ? item.FirstName + " " + item.LastName
                        : item.CompanyName
                });
            }

            // A full first page of exactly 5000 triggers one more request skipping those 5000.
            // Whatever that second page returns is appended, and no third page is read.
            if(customers.Items.Count == 5000)
            {
                path = string.Format("accountright/{0}/Contact/Customer/?$top=5000&$skip=5000",
                credentials.CompanyId);
                httpMethod = WebserviceExportMethodTypes.Get;
                response = CallMyob(credentials, httpMethod, path, string.Empty);

                // A permission failure on the second page discards the customers already gathered.
                if (response == "Forbidden")
                {
                    return new List<CustomerDetailDto>() { new CustomerDetailDto() { FailedPermissions = true } };
                }

                customers = JsonConvert.DeserializeObject<MyobCustomerListDto>(response);
                foreach (var item in customers.Items)
                {
                    returnCodes.Add(new CustomerDetailDto
                    {
                        CustomerId = item.UID.ToString(),
                        CustomerTitle = item.CompanyName == string.Empty
                            ? item.FirstName + " " + item.LastName
                            : item.CompanyName
                    });
                }
            }
            return returnCodes;
        }

        /// <summary>
        /// Suppliers are read with a single request of up to 5000 records. The titles use the same
        /// company-or-person rule as customers.
        /// </summary>
        public List<SupplierDetailDto> GetAllSupplierss(AccountingCredentials credentials)
        {
            string path = string.Format("accountright/{0}/Contact/Supplier/?$top=5000",
                credentials.CompanyId);
            WebserviceExportMethodTypes httpMethod = WebserviceExportMethodTypes.Get;
            var response = CallMyob(credentials, httpMethod, path, string.Empty);

            if (response == "Forbidden")
            {
                return new List<SupplierDetailDto>() { new SupplierDetailDto() { FailedPermissions = true } };
            }

            MyobSupplierListDto suppliers = JsonConvert.DeserializeObject<MyobSupplierListDto>(response);
            List<SupplierDetailDto> returnCodes = new List<SupplierDetailDto>();
            foreach (var item in suppliers.Items)
            {
                returnCodes.Add(new SupplierDetailDto
                {
                    SupplierId = item.UID.ToString(),
                    SupplierTitle = item.CompanyName == string.Empty
                        ? item.FirstName + " " + item.LastName
                        : item.CompanyName
                });
            }

            return returnCodes;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Entry point for every API request. It starts the retry counter at zero.
        /// </summary>
        private string CallMyob(AccountingCredentials credentials, WebserviceExportMethodTypes httpMethod,
            string path, string body)
        {
            return CallMyob(credentials, httpMethod, path, body, 0);
        }

        /// <summary>
        /// Sends one request and interprets the result. It returns the body on success, "Forbidden"
        /// or "DateLockPeriod" as sentinels, throws for known data errors, and returns an empty
        /// string when nothing else applies.
        /// </summary>
        private string CallMyob(AccountingCredentials credentials, WebserviceExportMethodTypes httpMethod,
            string path, string body, int callLoopCount)
        {
            bool showDebugMessages = false;
            // The default base URL comes from configuration. A credentials Url beginning with
            // "http" replaces it, and the whole URL is lower-cased before use.
            string url = Consts.AccountIntergration.MyobUrl.ToLower();

            if (credentials != null && credentials.Url != null && credentials.Url.ToLower().StartsWith("http"))
            {
                url = credentials.Url.ToLower();
            }

            // Any URL other than the default sets showDebugMessages. Its only effect here is to
            // suppress the bearer token and compression headers further down.
            if (url != Consts.AccountIntergration.MyobUrl.ToLower())
            {
                showDebugMessages = true;
            }

            // A trailing slash is removed so that joining with "/" + path gives exactly one
            // separator.
            if (url.EndsWith("/"))
            {
                url = url.Substring(0, url.Length - 1);
            }

            string token = string.Empty;
            // A non-empty username produces the company-file token: Base64 of the UTF-8 bytes of
            // "username:password".
            if (credentials.Username != string.Empty)
            {
                token = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}",
                    credentials.Username, credentials.Password)));
            }

            WebserviceDto dto = new WebserviceDto();
            dto.Body = body;
            dto.ServerSettings.HttpMethod = httpMethod;
            // Headers are passed as one comma-separated string of name=value pairs. The API
            // version and developer key are always included.
            dto.ServerSettings.HeaderFieldValues =
                string.Format("x-myobapi-version=v2,x-myobapi-key={0}",
                    Consts.AccountIntergration.MyobDevKey);
            if (token != string.Empty)
            {
                dto.ServerSettings.HeaderFieldValues +=
                    string.Format(",x-myobapi-cftoken={0}", token);
            }

            // The bearer token and gzip/deflate headers are added only when an access token exists
            // and the default server URL is in use.
            if ((credentials.AccessToken != string.Empty) && (showDebugMessages == false))
            {
                dto.ServerSettings.HeaderFieldValues +=
                    string.Format(",Authorization=Bearer {0},Accept-Encoding=gzip,deflate", credentials.AccessToken);

            }
            dto.ServerSettings.Url = url + "/" + path;

            // SEND THE WEBSERVICE
            var result = WebserviceProxy.SendWebservice(dto).Result;

            // The send runs synchronously, because .Result blocks on the returned task.
            if (result.Success)
            {
                return result.ResultBody;
            }

            // Forbidden, or Unauthorized without an invalid-token error, is reported as
            // "Forbidden". An Unauthorized caused by an expired token falls through to the refresh
            // below.
            if (result.ErrorNotes.Contains("Forbidden") ||
                (!result.ResultBody.Contains("OAuthTokenIsInvalid") && result.ErrorNotes.Contains("Unauthorized")))
            {
                return "Forbidden";
            }

            // Callers check for "LockPeriod" to move an invoice date forward and retry.
            if (result.ResultBody.Contains("InLockPeriod"))
            {
                return "DateLockPeriod";
            }

            // These server errors become exceptions with fixed messages, so callers can tell them
            // apart by message text.
            if (result.ResultBody.Contains("CustomerNotFound"))
            {
                throw new Exception("CustomerNotFound");
            }

            if (result.ResultBody.Contains("BeforeFinancialYear"))
            {
                throw new Exception("DateBeforeFinancialYear");
            }

            if (result.ResultBody.Contains("Maximum allowed characters for InventoryEventId is 8"))
            {
                throw new Exception("Invoice Number MYOB Max Length = 8");
            }

            // Other failures are parsed as a Myob error list, to detect an invalid OAuth token.
            MyobErrorResponseDto errorResponse =
                result.ResultBody.Deserialize<MyobErrorResponseDto>();
            // With an access token and a first error of OAuthTokenIsInvalid, the refresh token is
            // used to get a new access token, and the request is resent with the retry counter
            // reset to zero. If the refresh fails, the empty string below is returned.
            if ((credentials.AccessToken != string.Empty) && errorResponse != null && errorResponse.Errors.Count > 0 &&
                errorResponse.Errors[0].Name == "OAuthTokenIsInvalid")
            {
                if (GetRefreshToken(credentials))
                {
                    return CallMyob(credentials, httpMethod, path, body);
                }
            }
            else if (callLoopCount < 3 && path.Contains("?"))
            {
                // Other failures are retried only for paths containing "?", which are the filtered
                // reads, up to three times after the first attempt.
                return CallMyob(credentials, httpMethod, path, body, callLoopCount + 1);
            }

            // Empty means the request failed for an unrecognised reason. Deserialising it gives
            // null in the callers.
            return string.Empty;
        }

        /// <summary>
        /// Exchanges an authorization code, held in AccessToken on entry, for an access token and
        /// refresh token. The results are written back into the same credentials object.
        /// </summary>
        public void GetAccessToken(AccountingCredentials credentials)
        {
            // With no code stored there is nothing to exchange, and the credentials are left
            // unchanged.
            if (credentials.AccessToken == string.Empty)
            {
                return;
            }

            MyobRequestAccessTokenDto tokenRequest = new MyobRequestAccessTokenDto();
            tokenRequest.client_id = Consts.AccountIntergration.MyobDevKey;
            tokenRequest.client_secret = Consts.AccountIntergration.MyobDevSecret;
            tokenRequest.scope = "CompanyFile";
            tokenRequest.code = credentials.AccessToken;
            // The redirect URI sent is CompanyId after query-string encoding, so CompanyId must
            // hold the redirect URI used when the code was issued.
            tokenRequest.redirect_uri = credentials.CompanyId.EncodeQueryStringPlain();
            tokenRequest.grant_type = "authorization_code";

            WebserviceDto dto = new WebserviceDto();
            // The token endpoint takes a form-encoded body, hence the content-type override below.
            dto.Body = string.Format(
                "client_id={0}&client_secret={1}&scope={2}&code={3}&redirect_uri={4}&grant_type={5}",
                tokenRequest.client_id, tokenRequest.client_secret, tokenRequest.scope,
                tokenRequest.code, tokenRequest.redirect_uri, tokenRequest.grant_type);
            dto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
            dto.ServerSettings.OverrideContentType = "application/x-www-form-urlencoded";
            dto.ServerSettings.Url = Consts.AccountIntergration.MyobTokenUrl + "/authorize";

            // SEND THE WEBSERVICE
            var result = WebserviceProxy.SendWebservice(dto).Result;
            // On success, AccessTokenUpdate is set so the caller knows to store the new tokens.
            if (result.Success)
            {
                MyobAccessTokenDto token = result.ResultBody.Deserialize<MyobAccessTokenDto>();
                credentials.AccessToken = token.access_token;
                credentials.AccessRefreshToken = token.refresh_token;
                credentials.AccessTokenUpdate = true;
            }
            else
            {
                // On failure, the code is cleared from AccessToken. CallMyob then sends no bearer
                // header for these credentials.
                credentials.AccessToken = string.Empty;
            }
        }

        /// <summary>
        /// Trades the stored refresh token for a new access token and refresh token at the same
        /// token endpoint. It is called from CallMyob when the server reports OAuthTokenIsInvalid.
        /// </summary>
        private bool GetRefreshToken(AccountingCredentials credentials)
        {
            //https://developer.myob.com/api/myob-business/v2/tutorials/oauth-2-0/#15-refresh-tokens
            MyobRequestRefreshTokenDto tokenRefreshRequest = new MyobRequestRefreshTokenDto();
            tokenRefreshRequest.refresh_token = credentials.AccessRefreshToken;
            tokenRefreshRequest.client_id = Consts.AccountIntergration.MyobDevKey;
            tokenRefreshRequest.client_secret = Consts.AccountIntergration.MyobDevSecret;
            tokenRefreshRequest.grant_type = "refresh_token";

            WebserviceDto dto = new WebserviceDto();
            dto.Body = string.Format(
                "client_id={0}&client_secret={1}&refresh_token={2}&grant_type={3}",
                tokenRefreshRequest.client_id, tokenRefreshRequest.client_secret,
                tokenRefreshRequest.refresh_token, tokenRefreshRequest.grant_type);
            dto.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
            dto.ServerSettings.OverrideContentType = "application/x-www-form-urlencoded";
            dto.ServerSettings.Url = Consts.AccountIntergration.MyobTokenUrl + "/authorize";

            // SEND THE WEBSERVICE
            var result = WebserviceProxy.SendWebservice(dto).Result;
            // Both tokens are replaced, since the response also carries a new refresh token.
            // AccessTokenUpdate flags that the caller should save them.
            if (result.Success)
            {
                MyobAccessTokenDto token = result.ResultBody.Deserialize<MyobAccessTokenDto>();
                credentials.AccessToken = token.access_token;
                credentials.AccessRefreshToken = token.refresh_token;
                credentials.AccessTokenUpdate = true;
                return true;
            }

            // A failed refresh clears the access token. This stops CallMyob from sending the
            // bearer header and from attempting another refresh.
            credentials.AccessToken = string.Empty;
            return false;
        }

        #endregion
    }
}
