/*
 * Creates, renders, emails and collects payment on ad hoc invoices, with a special path for SMS
 * credit purchases. CreateSmsInvoice drives the full sequence: CreateAdhocInvoice saves the header
 * and lines, CreateInvoice and CreateStatement render PDFs and link them to the invoice,
 * SendOutEmail mails those files, and ProcessInvoicePayment charges the client's card.
 * ConfirmIdClientToCharge redirects billing to a third-party payer client wherever contacts or
 * charges are resolved. ProcessPayBearPayment records a crypto payment callback. Both payment
 * paths share the same paid-total comparison that moves an invoice to PartPaid or Completed.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System. IO;
using System.Linq;
using System. Net;
using System.Net.Http;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DortaNix. Common.Comminucations;
using DortaNix.Common. Comminucations. Nab;
using DortaNix.Common.Comminucations.SecurePay;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;
using DortanixInvoice = BusinessObjects.DortanixInvoice;

namespace DortaNix.Common.DataAssistance
{
    public class DortanixInvoiceHelper
    {
        /// <summary>
        /// Returns a result DTO instead of throwing. ErrorMsg is set when a prior SMS invoice
        /// blocks creation or when the card charge fails. SuccessInvoiceCreation becomes true once
        /// the invoice has been saved and rendered, even if the charge later fails.
        /// </summary>
        public static CreateSmsResultDto CreateSmsInvoice(long idClient, long idUser, decimal amount,
            CreateSmsInvoice creationTriggerType, string optionalIpAddress)
        {
            CreateSmsResultDto result = new CreateSmsResultDto();

            DortanixInvoiceQuery query = new DortanixInvoiceQuery();
            query. ReadWriteDb();
            // Any invoice for this client that still carries the apply-SMS-credit-when-paid flag
            // blocks a new one. The read-write database is used, so an invoice saved moments ago
            // is seen.
            query.Where(query. IdClient.Equal(idClient), query.DortanixInvoiceApplySmsCreditWhenPaid.Equal(true));
            if (query.GetRecordCount() > 0)
            {
                DortanixInvoiceCollection collection = new DortanixInvoiceCollection();
                collection.Load(query);

                string invoiceNumber = string.Empty;
                // The message quotes only the first matching invoice. If the collection loads
                // empty, the number stays an empty string.
                if (collection.Count > 0)
                {
                    invoiceNumber = collection[0].DortanixInvoiceNumber;
                }

                result.ErrorMsg = string.Format(
                    "You already have a SMS invoice ({0}) outstanding. Please pay this invoice first. If copy required, visit your <a href='/Portal/Tools/InvoiceList'>DortaNix invoice list</a>",
                    invoiceNumber);
                return result;
            }

            // Keeps the gross, tax-inclusive amount. That gross value is what gets credited as SMS
            // value below, while the invoice line holds the net figure.
            decimal postAmount = amount;
            DortanixRates rates = DortaNixRateHelper.GetClientDortanixRates(idClient, DateTime. UtcNow.Date);

            DortaNixTaxRateDto taxrateDto = Consts.DortaNixCostCenterValues. GetGstRate(idClient, DateTime.UtcNow. Date);
            if (taxrateDto.Rate > 0m)
            {
                // Divides the tax-inclusive amount by one plus the rate to get the pre-tax rate
                // for the invoice line. For example, 110 with a rate of 0.10 gives 110 / 1.10 =
                // 100. When the rate is zero or below, the amount is left unchanged.
                amount =
                    new[] { amount, decimal.One + taxrateDto.Rate }.Aggregate(
                        (a, b) => a / b);
            }

            DortanixInvoiceCreateDto dto = new DortanixInvoiceCreateDto()
            {
                IdClient = idClient,
                IntialStatus = DortanixInvoiceStatus.Approved,
                InvoiceComment = creationTriggerType.ToDisplayName() + " " + Consts.InvoiceCommentSmsEndsWith,
                Rows = new List<DortanixInvoiceCreateRowsDto>()
            };

            DortanixInvoiceCreateRowsDto rowsDto = new DortanixInvoiceCreateRowsDto();
            rowsDto.Qty = 1;
            rowsDto.Rate = amount;
            // Only a manual purchase records the caller's IP address in the line description.
            // Every other trigger gets the fixed auto top-up text.
            if (creationTriggerType == DortaNix.Common.Enumerator.CreateSmsInvoice.Manual)
            {
                rowsDto. Description = string.Format("SMS Credits purchased from IP Address {0}", optionalIpAddress);
            }
            else
            {
                rowsDto.Description = string.Format("SMS Credit Auto Top Up");
            }

            dto.Rows.Add(rowsDto);

            DortanixInvoice invoice = CreateAdhocInvoice(dto);
            // When the rate row has no setting, the default is true, meaning credits wait for
            // payment. This flag is what the duplicate check at the top of this method looks for.
            invoice.DortanixInvoiceApplySmsCreditWhenPaid =
                rates.DortanixSmsToBePaidBeforeCredited. GetValueOrDefault(true);

            // Applying early credit and saving the flagged invoice share one transaction, so
            // neither persists without the other.
            using (esTransactionScope scope = new esTransactionScope())
            {
                if (rates.DortanixSmsToBePaidBeforeCredited.GetValueOrDefault(true) == false)
                {
                    DortaNixRateHelper.ApplySmsCredit(idClient, postAmount);
                }

                invoice.Save();
                scope.Complete();
            }

            // Order matters here. SendOutEmail attaches only files whose ids CreateInvoice and
            // CreateStatement have just written onto the invoice.
            DortanixInvoiceHelper.CreateInvoice(invoice);
            DortanixInvoiceHelper.CreateStatement(invoice);
            DortanixInvoiceHelper.SendOutEmail(invoice);

            result.SuccessInvoiceCreation = true;

            // The card charge runs after the email, so the invoice has already been sent whether
            // or not the payment succeeds.
            DortanixInvoicePaymentResult processResult = DortanixInvoiceHelper.ProcessInvoicePayment(invoice,
                idUser);
            if (processResult.Success)
            {
                result.SuccessMsg = "Payment successfully processed";
            }
            else
            {
                result.ErrorMsg = processResult.Notes;
                // The extra warning is added only when credits were already applied before
                // payment.
                if (rates.DortanixSmsToBePaidBeforeCredited.GetValueOrDefault(true) == false)
                {
                    result.ErrorMsg +=
                        ", but SMS credits still applied due to prior approval. Please pay inovice (sent via email) within 48hrs, else credits will be removed.";
                }
            }

            return result;
        }

        /// <summary>
        /// Fills in every default the DTO lacks, then saves the header and its detail rows. Returns
        /// null, with nothing saved, when IdClient is not positive.
        /// </summary>
        public static DortanixInvoice CreateAdhocInvoice(DortanixInvoiceCreateDto dto)
        {
            if (dto.IdClient <= 0)
            {
                return null;
            }

            // MinValue means no date was supplied. The client's local "now" is used, truncated to
            // the date.
            if (dto.InvoiceDate == DateTime.MinValue)
            {
                dto.InvoiceDate = new ClientHelper().GetClientDefaultTimeNow(dto.IdClient).Date;
            }

            DortanixRates rates = DortaNixRateHelper.GetClientDortanixRates(dto.IdClient, dto.InvoiceDate);
            DortaNixTaxRateDto taxrateDto =
                Consts.DortaNixCostCenterValues.GetGstRate(dto.IdClient, dto.InvoiceDate);

            // Only a non-positive tax rate is replaced with the GST rate in force on the invoice
            // date. Note that dto.TaxRate is not copied onto the entity below.
            if (dto.TaxRate <= 0)
            {
                dto.TaxRate = taxrateDto.Rate;
            }

            // Only an exact empty string draws a new number from the sequence; a null
            // InvoiceNumber is left as it is.
            if (dto.InvoiceNumber == string.Empty)
            {
                dto.InvoiceNumber = DortaNixRateHelper.GetNextInvoiceNumber();
            }

            if (dto.DueDate == DateTime.MinValue)
            {
                // Without a configured due-day count, the due date is 14 days after the invoice
                // date.
                dto.DueDate = dto.InvoiceDate.AddDays(rates.DortanixDueDays.GetValueOrDefault(14));
            }

            // Without a configured currency on the rates, the currency falls back to AUD.
            if (dto.Currency == null)
            {
                dto.Currency =
                    rates.DortanixRateCurrency.GetValueOrDefault(CurrencyType.AUD.ToInt())
                    .ToEnum<CurrencyType>();
            }

            DortanixInvoice ti = new DortanixInvoice();
            ti.IdClient = dto.IdClient;
            ti.DortanixInvoiceDate = dto.InvoiceDate;
            ti.DortanixInvoiceType = DortanixInvoiceTypes.Adhoc.ToInt();
            ti.DortanixInvoiceNumber = dto.InvoiceNumber;
            ti.DortanixInvoiceStatus = dto.IntialStatus.ToInt();
            ti.DortanixInvoiceComment = dto.InvoiceComment;
            ti.DortanixDueDate = dto.DueDate;
            ti.DortanixInvoiceCurrency = dto.Currency.ToInt();

            ti.DortanixInvoiceTaxName = taxrateDto.TaxName;

            if (dto.IdFileLcationOfInvoice > 0)
            {
                ti. DortanixInvoiceIdFileLocation = dto.IdFileLcationOfInvoice;
            }

            // Totals are copied as supplied by the DTO and are not recalculated from the rows
            // here.
            ti.DortanixInvoiceGrandTotal = dto.GrandTotal;
            ti.DortanixInvoiceTax = dto.TaxTotal;
            ti.DortanixInvoiceSubTotal = dto.SubTotal;

            List<DortanixInvoiceDetail> details = new List<DortanixInvoiceDetail>();
            foreach (var itemRow in dto.Rows)
            {
                DortanixInvoiceDetail detail = new DortanixInvoiceDetail();
                detail.DortanixInvoiceDetailDateCount = dto.InvoiceDate;
                detail.DortanixInvoiceDetailCount = itemRow.Qty;
                detail.DortanixInvoiceDetailRate = itemRow.Rate;
                detail.DortanixInvoiceDetailTotal = itemRow.LineNetTotal;
                detail.DortanixInvoiceDetailStatus = DortanixInvoiceDetailStatus.Active.ToInt();
                detail.DortanixInvoiceDetailDescription = itemRow.Description;

                details.Add(detail);
            }

            // The header is saved first so its generated key can be stamped onto each detail. The
            // surrounding transaction keeps a failure from leaving a header without its lines.
            using (esTransactionScope scope = new esTransactionScope())
            {
                ti.Save();

                foreach (var itemDetail in details)
                {
                    itemDetail.IdDortanixInvoice = ti.IdDortanixInvoice;
                    itemDetail.Save();
                }

                scope.Complete();
            }

            return ti;
        }

        /// <summary>
        /// Returns the third-party client configured to pay this client's charges. If no such
        /// client is set, or no row matches, the client's own id is returned.
        /// </summary>
        public static long ConfirmIdClientToCharge(long idClient)
        {
            ClientQuery query = new ClientQuery("q");
            query.Where(query. IdClient. Equal(idClient), query.ClientDortaNixCharge3rdPartyIdClient.IsNotNull());
            query.Select(query.ClientDortaNixCharge3rdPartyIdClient);

            ClientCollection clients = new ClientCollection();
            clients.Load(query);
            if (clients.Count > 0)
            {
                return clients[0].ClientDortaNixCharge3rdPartyIdClient. GetValueOrDefault(idClient);
            }

            return idClient;
        }

        /// <summary>
        /// Renders the invoice PDF and links it to the invoice. It does nothing if a file is
        /// already linked, so repeated calls do not render again.
        /// </summary>
        public static void CreateInvoice(DortanixInvoice invoice)
        {
            if (invoice.DortanixInvoiceIdFileLocation.HasValue)
            {
                return;
            }

            long idClientToCharge = ConfirmIdClientToCharge(invoice.IdClient.GetValueOrDefault(0));

            // Supporting documents are included only when at least one approved time card is
            // attached to this invoice.
            DortanixTimeCardQuery tcquery = new DortanixTimeCardQuery();
            tcquery.ReadWriteDb();
            tcquery.Where(tcquery. IdDortanixInvoice. Equal(invoice.IdDortanixInvoice),
                tcquery. DortanixTimeCardStatus.Equal(DortanixTimeCardStatus.Approved.ToInt()));

            bool includeSupportingDocuments = false;
            if (tcquery.GetRecordCount() > 0)
            {
                includeSupportingDocuments = true;
            }

            ReportTemplateResultDto templateDto =
                new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(
                    ReportTemplateType.DortanixInvoice, invoice);
            ReportTemplateResultDto templateSupporingDocumentsDto =
                new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(
                    ReportTemplateType.DortanixInvoiceSupportAttachment, invoice);

            // Rendering goes ahead only if the template resolves and its file exists on disk.
            // Otherwise the invoice keeps no file id.
            if (templateDto.ReportTemplateDto != null && File.Exists(templateDto.ReportTemplateDto.ReportTemplateFullPath))
            {
                FileLocationDto fileLocation = new FileLocationDto(null, "DortanixInvoice_" +
                                                                         invoice.DortanixInvoiceNumber +
                                                                         ".pdf");
                int count = 1;
                // Avoids overwriting an existing PDF by prefixing a counter. If
                // DortanixInvoice_X.pdf exists, the loop tries 1_DortanixInvoice_X.pdf, then
                // 2_DortanixInvoice_X.pdf, and so on until a name is free.
                while (File.Exists(fileLocation.FullPath))
                {
                    int num = count++;
                    fileLocation = new FileLocationDto(null,
                        num. ToString() + "_DortanixInvoice_" + invoice.DortanixInvoiceNumber + ".pdf");
                }

                fileLocation.IdClient = 0;

                // The accounts-payable contact belongs to the paying client, which may be a third
                // party. A missing contact passes 0 to the report.
                var clientContact = ClientContactHelper.GetClientContact(idClientToCharge, idClientToCharge, ClientContactType.AccountsPayable);

                long idClientContact = 0;
                if (clientContact != null)
                {
                    idClientContact = clientContact.IdClientContact;
                }

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("idDortanixInvoice", invoice.IdDortanixInvoice);
                dic.Add("idClient", invoice.IdClient.GetValueOrDefault(0));
                dic.Add("idClientContact", idClientContact);
                dic.Add("idClientToCharge", idClientToCharge);
                templateDto.ReportTemplateDto. RenderReport(invoice.IdClient.GetValueOrDefault(0), dic);

                if (includeSupportingDocuments && templateSupporingDocumentsDto != null)
                {
                    dic = new Dictionary<string, object>();
                    dic.Add("idDortanixInvoice", invoice.IdDortanixInvoice);
                    dic.Add("idClient", invoice.IdClient.GetValueOrDefault(0));
                    dic.Add("idClientToCharge", idClientToCharge);

                    // The supporting-attachment template is swapped into the same report object
                    // and rendered again before the single export below. That render's parameters
                    // carry no contact id.
                    templateDto.ReportTemplateDto.OverrideReportTemplateIdFileLocation(
                        templateSupporingDocumentsDto. ReportTemplateDto. ReportTemplateIdFileLocation);
                    templateDto.ReportTemplateDto.RenderReport(invoice.IdClient.GetValueOrDefault(0), dic);
                }

                // The file id is saved on the invoice only when the exported path actually exists.
                if (File.Exists(templateDto. ReportTemplateDto.Export(ReportFrameworkExportType.Pdf,
                    fileLocation.FullPath)))
                {
                    invoice.DortanixInvoiceIdFileLocation = fileLocation.IdFileLocation;
                    invoice.Save();
                }
            }
        }

        /// <summary>
        /// Renders an account statement for the invoice's client and links the PDF to the invoice
        /// as its statement file. Unlike CreateInvoice, it runs every time it is called.
        /// </summary>
        public static void CreateStatement(DortanixInvoice invoice)
        {
            long idClientToCharge = ConfirmIdClientToCharge(invoice.IdClient.GetValueOrDefault(0));
            ReportTemplateResultDto templateDto =
                new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(ReportTemplateType.DortanixStatement,
                    invoice.IdClient.GetValueOrDefault(0));

            // A missing statement template is only traced in the log; the invoice is left without
            // a statement.
            if (templateDto == null)
            {
                LoggingManager.LogTrace("ReportTemplate - Statement is null");
                return;
            }

            if (templateDto.ReportTemplateDto != null && File.Exists(templateDto.ReportTemplateDto.ReportTemplateFullPath))
            {
                // The name combines the local date, formatted with ddMMMyyyy, and the client id.
                // The counter loop then prefixes 1_, 2_ and so on while a file of that name
                // exists.
                FileLocationDto fileLocation = new FileLocationDto(null,
                    "DortanixStatement_" + DateTime.Now.ToString("ddMMMyyyy") +
                    invoice.IdClient.GetValueOrDefault(0).ToString() + ".pdf");
                int count = 1;
                while (File.Exists(fileLocation.FullPath))
                {
                    int num = count++;
                    fileLocation = new FileLocationDto(null,
                        num.ToString() + "_DortanixStatment_" + DateTime.Now.ToString("ddMMMyyyy") + ".pdf");
                }

                fileLocation.IdClient = 0;
                var clientContact =
                    ClientContactHelper.GetClientContact(idClientToCharge, idClientToCharge,
                        ClientContactType.AccountsPayable);

                long idClientContact = 0;
                if (clientContact != null)
                {
                    idClientContact = clientContact.IdClientContact;
                }

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("idClient", invoice.IdClient.GetValueOrDefault(0));
                dic.Add("idClientContact", idClientContact);
                dic.Add("idClientToCharge", idClientToCharge);
                templateDto.ReportTemplateDto.RenderReport(invoice.IdClient.GetValueOrDefault(0), dic);

                // Success is judged by whether the file exists at the target path after export,
                // not by Export's return value.
                templateDto.ReportTemplateDto.Export(ReportFrameworkExportType.Pdf, fileLocation. FullPath);
                if (File.Exists(fileLocation.FullPath))
                {
                    invoice.DortanixStatementIdFileLocation = fileLocation.IdFileLocation;
                    invoice.Save();
                }
            }
        }

        /// <summary>
        /// Emails the invoice PDF, plus the statement if there is one, to the paying client's
        /// accounts-payable contact, then advances the invoice status.
        /// </summary>
        public static void SendOutEmail(DortanixInvoice invoice)
        {
            long idFileLocation = invoice.DortanixInvoiceIdFileLocation.GetValueOrDefault(0);
            // Without a rendered invoice PDF nothing is sent and the status is left unchanged.
            if (idFileLocation <= 0)
            {
                return;
            }

            List<FileLocationDto> attachments = new List<FileLocationDto>();

            attachments.Add(new FileLocationDto(UserSecurityDto.GetCurrentUser(), idFileLocation));

            if (invoice.DortanixStatementIdFileLocation.GetValueOrDefault(0) > 0)
            {
                long idReportStatement = invoice.DortanixStatementIdFileLocation. GetValueOrDefault(0);
                if (idReportStatement > 0)
                {
                    attachments.Add(new FileLocationDto(UserSecurityDto.GetCurrentUser(), idReportStatement));
                }
            }

            Client client = new ClientHelper().GetClient(invoice.IdClient.GetValueOrDefault(0));
            if (client == null)
            {
                return;
            }

            // The system's own client is never emailed. Its invoice is marked Completed straight
            // away.
            if (client.IdClient == Consts.SystemIdClient)
            {
                invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.Completed.ToInt();
                invoice.Save();
                return;
            }

            long idClientToCharge = ConfirmIdClientToCharge(invoice.IdClient.GetValueOrDefault(0));

            var contact = ClientContactHelper.GetClientContact(idClientToCharge, idClientToCharge,
                ClientContactType.AccountsPayable);
            string email = contact == null ? "" : contact.ClientContactEmail;
            // If no contact exists, or the contact's email is empty, the method returns without
            // sending and without changing the status.
            if (email == string.Empty)
            {
                return;
            }

            // These keys are the merge fields that the "DortanixInvoiceEmail" template is filled
            // from.
            IDictionary<string, object> expando = new ExpandoObject();
            expando.Add("Name", contact.ClientContactName);
            expando.Add("ClientName", client.ClientName);
            expando.Add("InvoiceNumber", invoice.DortanixInvoiceNumber);
            expando.Add("DortanixNumber", client.ClientUniqueDortaNixNumber);
            expando.Add("Url", Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(client.IdClient));

            EmailDto dto = MergeDocumentHelper.GetMergedEmail(
                "DortanixInvoiceEmail",
                expando, EmailAccountRuleHelper.GetClientEmailSmtpMap(EmailType.DortaNixAccounts, 0));

            dto.EmailSystemSmtpAccount = EmailSystemSmtpAccounts.Accounts;
            dto.InsertEmailTo(email);
            dto.InsertEmailBcc("accounts@billing.example");

            foreach (var element in attachments)
            {
                dto.AttachmentList.Add(element.FullPath);
            }

            bool emailSuccess = new EmailProxy().SendEmail(dto);
            // Whichever result SendEmail returns, the invoice moves to Sent, or to Completed when
            // its grand total is zero.
            if (emailSuccess || emailSuccess == false)
            {
                invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.Sent.ToInt();

                if ((invoice.DortanixInvoiceGrandTotal == 0))
                {
                    invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.Completed.ToInt();
                }

                invoice.Save();
            }
        }

        /// <summary>
        /// Handles a crypto payment callback by matching dto.invoice against the crypto invoice
        /// number. Returns true in every case, including when no crypto invoice matches.
        /// </summary>
        public static bool ProcessPayBearPayment(PayBearCallbackDto dto)
        {
            CryptoInvoiceQuery query = new CryptoInvoiceQuery();
            query.ReadWriteDb();
            query.Where(query.CryptoInvoiceNumber.Equal(dto.invoice));

            CryptoInvoiceCollection colCI = new CryptoInvoiceCollection();
            colCI.Load(query);

            if (colCI.Count > 0)
            {
                // The amount recorded as paid is the crypto invoice's stored fiat amount, not a
                // figure read from the callback.
                decimal paymentValue = colCI[0].CryptoFiatAmount;

                // Each callback's serialized form is appended to the text already stored, so
                // earlier callbacks are kept.
                colCI[0].CryptoLastCallback += dto.Serialize();

                // The notification email sits inside a try block, so a send failure is logged and
                // the payment is still recorded.
                try
                {
                    EmailDto emailDto = new EmailDto(0);
                    emailDto.Subject = "DortaNix Crypto Payment Completed";
                    emailDto.BodyText = colCI[0].CryptoLastCallback;
                    emailDto.InsertEmailTo("payments@billing.example");

                    new EmailProxy().SendEmail(emailDto);
                }
                catch (Exception e)
                {
                    e.Log();
                }

                colCI[0].CryptoPaidAmount = paymentValue;
                colCI[0].CryptoConfirmationCount = dto.confirmations;
                colCI[0].Save();

                DortanixInvoice invoice = new DortanixInvoice();

                if (invoice.LoadByPrimaryKey(colCI[0].InvoiceId))
                {
                    // The paid total is overwritten with this fiat amount, not added to any
                    // earlier payments.
                    invoice.DortanixPaidTotal = paymentValue;
                    decimal differenceInpaidTotal = invoice.DortanixInvoiceGrandTotal.GetValueOrDefault(0) -
                                                    invoice.DortanixPaidTotal.GetValueOrDefault(0);

                    // The status is set from what remains owing. With a total of 100, paying 40
                    // leaves 60, which gives PartPaid. Paying 100 leaves 0, which gives Completed.
                    // Paying 0 leaves 100, equal to the total, so the status is left unchanged.
                    if (differenceInpaidTotal > 0 &&
                        differenceInpaidTotal != invoice.DortanixInvoiceGrandTotal. GetValueOrDefault(0)
                       )

                    {
                        invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.PartPaid.ToInt();
                    }

                    if (differenceInpaidTotal <= 0)

                    {
                        invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.Completed.ToInt();
                    }

                    // The SMS credit check and the invoice save share one transaction, so the
                    // credit and the new status commit together.
                    using (esTransactionScope scope = new esTransactionScope())
                    {
                        DortaNixRateHelper.ApplySmsCreditInvoiceCheck(invoice);
                        invoice.Save();
                        scope.Complete();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Charges the outstanding balance to the client's card through the payment gateway for the
        /// client's cost centre. On success it recomputes the paid total, sets the status and
        /// re-enables the client. Failures are reported through result.Notes rather than thrown.
        /// </summary>
        public static DortanixInvoicePaymentResult ProcessInvoicePayment(DortanixInvoice invoice, long idUser)
        {
            DortanixInvoicePaymentResult result = new DortanixInvoicePaymentResult();

            DortanixCardQuery query = new DortanixCardQuery();
            query.ReadWriteDb();
            query.Where(query. IdClient.Equal(invoice.IdClient),
                query. DortanixCardStatus.Equal(MelnodexCardStatus.Active.ToInt()));

            // Sorting by expiry date descending puts first the active card that expires last, and
            // that card is the one charged.
            query.OrderBy(query. DortanixExpireDate.Descending);

            DortanixCardCollection collection = new DortanixCardCollection();
            collection.Load(query);

            if (collection.Count <= 0)
            {
                result.Notes = "No active credit card found on file";
                return result;
            }

            // Only the outstanding balance is charged. With a total of 100 and 30 already paid, 70
            // is charged. Nothing is charged when the balance is zero or negative.
            decimal paymentValue = invoice.DortanixInvoiceGrandTotal.GetValueOrDefault(0) -
                                   invoice.DortanixPaidTotal.GetValueOrDefault(0);

            CurrencyType currency =
                invoice.DortanixInvoiceCurrency.GetValueOrDefault(CurrencyType.AUD.ToInt())
                .ToEnum<CurrencyType>();

            if (paymentValue <= 0)
            {
                result.Notes = "No payment required";
                return result;
            }

            DortanixCard card = collection[0];

            DortanixMerchantTxn txn = new DortanixMerchantTxn();
            txn.IdClient = invoice.IdClient;
            txn.DortanixMerchantAmount = paymentValue;
            txn.MelnodexMerchantCurrency = currency.ToInt();
            txn.DortanixMerchantStatus = MelnodexMerchantTxnStatus.Pending.ToInt();
            txn.DortanixMerchantTxnIdUser = idUser;
            txn.DortanixMerchantTxnCreatedDate = DateTime.UtcNow;
            txn.DortanixMerchantCommunicationStatus =
                DortanixMerchantCommunicationStatus.Created.ToInt();
            txn.IdDortanixCard = card.IdDortanixCard;
            txn.IdDortanixInvoice = invoice.IdDortanixInvoice;
            // The transaction is saved as Pending before the gateway call, so a record of the
            // attempt exists whatever the gateway does.
            txn.Save();

            CreditCardType cardType =
                card.DortanixCardType.ToEnum<CreditCardType>();

            MerchantTransactionDto transMerchantDto = new MerchantTransactionDto();
            transMerchantDto.CardNumber = HelperMethods.DecryptCreditCard(card.DortanixCardNumber);
            transMerchantDto.CardType = cardType;
            transMerchantDto.TransactionType = MerchantTransactionType.Payment;
            transMerchantDto.Currency = currency;
            transMerchantDto.ValueInCents = paymentValue * 100;
            // Rounds to whole cents using decimal.Round's default midpoint-to-even rule. For
            // example, 12.345 becomes 1234.5 and then rounds to 1234.
            transMerchantDto.ValueInCents = decimal.Round(transMerchantDto.ValueInCents, 0);
            transMerchantDto.ExireDate = card.DortanixExpireDate;
            transMerchantDto.OrderNumber = invoice.DortanixInvoiceNumber;
            transMerchantDto.TransactionUniqueID = invoice.IdDortanixInvoice.ToString();

            DortaNix.Common.Enumerator.MerchantApi merchantApi =
                Consts.DortaNixCostCenterValues.GetDortaNixMerchantApi(
                    ClientHelper.GetClientCountryCostCenter(invoice.IdClient.GetValueOrDefault(0)));

            MerchantTransactionResultDto merchantResult = new MerchantTransactionResultDto();
            // The gateway is chosen from the client's country cost centre. Any value other than
            // SecurePay or NAB sends no request and keeps the freshly constructed result.
            switch (merchantApi)
            {
                case MerchantApi.SecurePay:
                {
                    merchantResult =
                        SecurePayHelper.SendPaymentRequest(transMerchantDto,
                            new SecurePayMerchantInfo()
                            {
                                MechantId = Consts.SecurePaySettings.MerchantID,
                                MechantPwd = Consts.SecurePaySettings.MechantPwd
                            });
                    break;
                }
                case MerchantApi.NAB:
                {
                    merchantResult =
                        NabHelper.SendPaymentRequest(transMerchantDto,
                            new NabMerchantInfo()
                            {
                                MechantId = Consts.NABSettings.MerchantID,
                                MechantPwd = Consts.NABSettings.MechantPwd
                            });
                    break;
                }
            }

            if (merchantResult.Result)
            {
                txn.DortanixMerchantStatus = MelnodexMerchantTxnStatus.Success.ToInt();
                txn.DortanixMerchantResultTxnId = merchantResult.ServerTxnID;
                txn.DortanixMerchantPreAuthID = merchantResult.PreAuthId;

                invoice.DortanixLastPaymentDate = DateTime.UtcNow;
                invoice.Save();

                result.Success = true;
            }
            else
            {
                txn.DortanixMerchantResultNote = merchantResult.ErrorNote;
                txn.DortanixMerchantStatus = MelnodexMerchantTxnStatus.Failed.ToInt();
                result.Notes = merchantResult.ErrorNote;
            }

            // PendingAdvice is written on both success and failure, and the transaction is saved
            // again.
            txn.DortanixMerchantCommunicationStatus =
                DortanixMerchantCommunicationStatus.PendingAdvice.ToInt();
            txn.Save();

            if (merchantResult.Result)
            {
                //update invoice 
                DortanixMerchantTxnQuery txnQuery = new DortanixMerchantTxnQuery();
                txnQuery.ReadWriteDb();
                txnQuery.Where(txnQuery.IdDortanixInvoice.Equal(invoice.IdDortanixInvoice),
                    txnQuery. DortanixMerchantStatus.Equal(MelnodexMerchantTxnStatus. Success.ToInt()));

                DortanixMerchantTxnCollection colTxn = new DortanixMerchantTxnCollection();
                colTxn.Load(txnQuery);

                // The paid total is rebuilt by summing every successful transaction for this
                // invoice. That includes the one saved just above, which is why that save must
                // come first.
                decimal paidTotal = 0;
                foreach (var element in colTxn)
                {
                    paidTotal += element.DortanixMerchantAmount;
                }

                invoice.DortanixPaidTotal = paidTotal;

                decimal differenceInpaidTotal = invoice.DortanixInvoiceGrandTotal.GetValueOrDefault(0) -
                                                invoice.DortanixPaidTotal.GetValueOrDefault(0);

                if (differenceInpaidTotal > 0 &&
                    differenceInpaidTotal != invoice.DortanixInvoiceGrandTotal.GetValueOrDefault(0)
                   )

                {
                    invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.PartPaid.ToInt();
                }

                if (differenceInpaidTotal <= 0)

                {
                    invoice.DortanixInvoiceStatus = DortanixInvoiceStatus.Completed.ToInt();
                }

                using (esTransactionScope scope = new esTransactionScope())
                {
                    DortaNixRateHelper.ApplySmsCreditInvoiceCheck(invoice);
                    invoice.Save();
                    scope.Complete();
                }

                Client client = new Client();
                if (client.LoadByPrimaryKey(invoice.IdClient.GetValueOrDefault(0)))
                {
                    var status = client.ClientSystemStatus;
                    // After payment the client is re-enabled unless it is cancelled. The cached
                    // status is removed in either case, so the next read loads it fresh.
                    if (!(status == ClientSystemStatus.Cancelled.ToInt()))
                    {
                        client.ClientSystemStatus = ClientSystemStatus.Enabled.ToInt();
                        client.Save();
                    }

                    CacheGlobal. Instance.RemoveCachedItem(CacheKeys.GetClientStatus, client.IdClient.ToString());
                }
            }

            return result;
        }
    }
}
