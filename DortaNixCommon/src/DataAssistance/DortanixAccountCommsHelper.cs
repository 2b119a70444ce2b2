/*
 * Sends account, invoice and card emails to a client's accounts-payable contact and keeps a dated
 * log row for each, so that callers can ask when a kind of email was last sent. The GetLast
 * lookups read the newest log row of one type, optionally newer than a given time and tied to one
 * related id, and return DateTime.MinValue when there is none. Each Send method resolves the
 * client to bill and finds its contact. It then fills a template named after the comms type, sends
 * the email, and writes a log row whether or not the send worked. Exceptions are logged and
 * swallowed; only SendCardTxnComms tells its caller the outcome, through a bool.
 */
using System;
using DataAccess;
using System.Dynamic;
using BusinessObjects;
using Newtonsoft.Json;
using System.Net.Http;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using static DortaNix.Common.Consts;
using DortaNix.Common.DataAssistance;
using System.Collections.Generic;
using System.Linq;

namespace DortaNix.Common.DataAssistance
{
    public class DortanixAccountCommsHelper
    {
        /// <summary>
        /// The default lower bound is 100 years before now, so in practice no row is excluded by
        /// date.
        /// </summary>
        public static DateTime GetLastAccountComms(long idClient, DortanixAccountCommsType commsType)
        {
            return GetLastAccountComms(idClient, commsType, DateTime.UtcNow.AddYears(-100));
        }

        /// <summary>
        /// A miscId of 0 means rows are not filtered by their related id.
        /// </summary>
        public static DateTime GetLastAccountComms(long idClient, DortanixAccountCommsType commsType, DateTime minTime)
        {
            return GetLastAccountComms(idClient, commsType, minTime, 0);
        }

        /// <summary>
        /// Builds one query on client, type and a date strictly after minTime, adds the optional
        /// filters, and takes the single newest row.
        /// </summary>
        public static DateTime GetLastAccountComms(long idClient, DortanixAccountCommsType commsType, DateTime minTime, long miscId)
        {
            //query the latest comms request type
            DortanixAccountCommsCollection itemCollection = new DortanixAccountCommsCollection();
            DortanixAccountCommsQuery itemQuery = new DortanixAccountCommsQuery();
            itemQuery.ReadWriteDb();
            itemQuery.Where(itemQuery.IdClient == idClient);
            itemQuery.Where(itemQuery.DortanixAccountCommsType == commsType.ToInt());
            itemQuery.Where(itemQuery.DortanixAccountCommsDate > minTime);
            // The three later suspension steps only count if they are on or after the newest
            // SuspendedWarning1, found with the same minTime and miscId. Example: a first warning
            // on day 10 and SuspendedWarning2 rows on days 5 and 12 gives day 12. If the only
            // SuspendedWarning2 is on day 5, the result is MinValue.
            if (commsType == DortanixAccountCommsType.SuspendedWarning2 || commsType == DortanixAccountCommsType.SuspendedWarningFinal || commsType == DortanixAccountCommsType.SuspendWithin48hrs)
            {
                //must be after the 1st warning
                var firstWarning = GetLastAccountComms(idClient, DortanixAccountCommsType.SuspendedWarning1, minTime, miscId);
                // MinValue means no first warning was found, so no extra lower bound is added and
                // the search for the later step runs unconstrained.
                if (firstWarning != DateTime.MinValue)
                {
                    itemQuery.Where(itemQuery.DortanixAccountCommsDate >= firstWarning);
                }
            }
            // A miscId of zero or less leaves rows of any related id, including ones without one,
            // in the result.
            if (miscId > 0)
            {
                itemQuery.Where(itemQuery.MiscId == miscId);
            }
            // Sorting newest first and asking for page 1 with a page size of 1 loads only the
            // latest matching row.
            itemQuery.OrderBy(itemQuery.DortanixAccountCommsDate.Descending);
            itemQuery.es.PageNumber = 1;
            itemQuery.es.PageSize = 1;
            itemCollection.Load(itemQuery);

            if (itemCollection.Count > 0)
            {
                return itemCollection[0].DortanixAccountCommsDate;
            }
            else
            {
                // DateTime.MinValue is the "never sent" value that callers compare against.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Same lookup for card emails, keyed by card id, with no related id and no warning chain.
        /// </summary>
        public static DateTime GetLastCreditCardComms(long idDortanixCard, DortanixCardCommsType commsType)
        {
            return GetLastCreditCardComms(idDortanixCard, commsType, DateTime.UtcNow.AddYears(-100));
        }

        public static DateTime GetLastCreditCardComms(long idDortanixCard, DortanixCardCommsType commsType, DateTime minTime)
        {
            //query the latest comms request type
            DortanixCardCommunicationCollection itemCollection = new DortanixCardCommunicationCollection();
            DortanixCardCommunicationQuery itemQuery = new DortanixCardCommunicationQuery();
            itemQuery.ReadWriteDb();
            itemQuery.Where(itemQuery.IdDortanixCard == idDortanixCard);
            itemQuery.Where(itemQuery.DortanixCardCommsType == commsType.ToInt());
            // The stored card dates are written with DateTime.UtcNow, so minTime is compared as a
            // UTC value.
            itemQuery.Where(itemQuery.DortanixCardCommnsDate > minTime);
            itemQuery.OrderBy(itemQuery.DortanixCardCommnsDate.Descending);
            itemQuery.es.PageNumber = 1;
            itemQuery.es.PageSize = 1;
            itemCollection.Load(itemQuery);

            if (itemCollection.Count > 0)
            {
                return itemCollection[0].DortanixCardCommnsDate;
            }
            else
            {
                return DateTime.MinValue;
            }
        }


        private static void AddAccountCommsRow(long idClient, DortanixAccountCommsType commsType)
        {
            AddAccountCommsRow(idClient, commsType, 0);
        }

        /// <summary>
        /// Writes one log row stamped with the current UTC time. SendAccountInvoiceComms passes the
        /// invoice id as miscId, which GetLastAccountComms can then filter on.
        /// </summary>
        private static void AddAccountCommsRow(long idClient, DortanixAccountCommsType commsType, long miscId)
        {
            DortanixAccountComms dortanixAccountComms = new DortanixAccountComms();
            dortanixAccountComms.IdClient = idClient;
            dortanixAccountComms.DortanixAccountCommsDate = DateTime.UtcNow;
            // Zero or a negative value leaves MiscId unset, matching the lookup that treats those
            // values as "no filter".
            if (miscId > 0)
            {
                dortanixAccountComms.MiscId = miscId; //can be an invoice number
            }
            dortanixAccountComms.DortanixAccountCommsType = commsType.ToInt();
            dortanixAccountComms.Save();
        }

        private static void AddCardCommsRow(long idDortanixCard, DortanixCardCommsType commsType)
        {
            DortanixCardCommunication dortanixCardComms = new DortanixCardCommunication();
            dortanixCardComms.IdDortanixCard = idDortanixCard;
            dortanixCardComms.DortanixCardCommnsDate = DateTime.UtcNow;
            dortanixCardComms.DortanixCardCommsType = commsType.ToInt();
            dortanixCardComms.Save();
        }

        /// <summary>
        /// The contact comes from the client returned by ConfirmIdClientToCharge, while the
        /// template values and the log row use idClient itself.
        /// </summary>
        public static void SendAccountComms(long idClient, DortanixAccountCommsType commsType)
        {
            try
            {
                var billToClient = DortanixInvoiceHelper.ConfirmIdClientToCharge(idClient);

                ClientContact clientContact = ClientContactHelper.GetClientContact(billToClient, billToClient, ClientContactType.AccountsPayable);

                var contactEmailAccount = clientContact == null ? "" : clientContact.ClientContactEmail;
                // With no contact or an empty address nothing is sent and no log row is written,
                // so the GetLast lookups still report the earlier send.
                if (contactEmailAccount == string.Empty)
                {
                    return;
                }

                var client = new ClientHelper().GetClient(idClient);

                //templates will just be the enum name, but welcome email is special
                string templateName = commsType.ToString();
                
                if (commsType == DortanixAccountCommsType.WelcomeEmail)
                {
                    // A null signup type counts as Website. Any signup type whose enum name starts
                    // with "Website" switches the template, so a null value gives
                    // "WelcomeEmailViaWeb".
                    if (((ClientSignupType)client.ClientSignupType.GetValueOrDefault(ClientSignupType.Website.ToInt())).ToString().StartsWith("Website"))
                    {
                        //differnent template for where the user signed up via the website
                        templateName += "ViaWeb";
                    }
                }
            
                // The property names set on this object are the values handed to the template
                // merge, so renaming one changes what the template receives.
                dynamic obj = new ExpandoObject();
                obj.Name = clientContact.ClientContactName;
                obj.ClientName = client.ClientName;
                obj.DortanixNumber = client.ClientUniqueDortaNixNumber;
                obj.Url = DortaNixCostCenterValues.GetDomainNameWithHttp(idClient);

                //get the email to send it
                var email = MergeDocumentHelper.GetMergedEmail(templateName, obj,
                                    EmailAccountRuleHelper.GetClientEmailSmtpMap(EmailType.DortaNixAccounts));
                email.InsertEmailTo(contactEmailAccount);
                email.InsertEmailBcc("info@vendor.example");

                // The six onboarding and trial types go out through the Welcome SMTP account
                // without the billing Bcc. All other types go through Accounts and add the billing
                // Bcc.
                if (commsType == DortanixAccountCommsType.WelcomeEmail ||
                    commsType == DortanixAccountCommsType.TrialPeriodExpireWarning ||
                    commsType == DortanixAccountCommsType.TrialPeriodExpired ||
                    commsType == DortanixAccountCommsType.WelcomeEmail24hrs ||
                    commsType == DortanixAccountCommsType.WelcomeEmail72hrs ||
                    commsType == DortanixAccountCommsType.FullSignupComplete)                    
                {
                    email.EmailSystemSmtpAccount = EmailSystemSmtpAccounts.Welcome;
                }
                else
                {
                    email.EmailSystemSmtpAccount = EmailSystemSmtpAccounts.Accounts;
                    email.InsertEmailBcc("accounts@billing-partner.example");
                }

                var success = new Comminucations.EmailProxy().SendEmail(email);

                //log even if it failed to send
                if (success || !success)
                {
                    // The condition is always true, so a failed send still writes a row and
                    // GetLastAccountComms will report it as sent.
                    AddAccountCommsRow(idClient, commsType);
                }
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }
        }


        /// <summary>
        /// Emails about one invoice. The balance shown is that invoice's amount owing plus the
        /// amounts owing on the client's other overdue unpaid invoices, with their numbers listed
        /// together.
        /// </summary>
        public static void SendAccountInvoiceComms(long idDortanixInvoice, DortanixAccountCommsType commsType)
        {
            try
            {
                DortanixInvoice invoice = new DortanixInvoice();
                // An unknown invoice id returns quietly, without sending anything or writing a log
                // row.
                if (!invoice.LoadByPrimaryKey(idDortanixInvoice))
                {
                    return; //bad record
                }

                //get the contact
                var billToClient = DortanixInvoiceHelper.ConfirmIdClientToCharge(invoice.IdClient.GetValueOrDefault(0));

                ClientContact clientContact = ClientContactHelper.GetClientContact(billToClient, billToClient,
                                                                       ClientContactType.AccountsPayable);

                var contactEmailAccount = clientContact == null ? "" : clientContact.ClientContactEmail;
                if (contactEmailAccount == string.Empty)
                {
                    return; //no email
                }

                //now get all the outstanding invoices to get a total balance (don't consider this one though, we can pass that in a comma delim list)
                var invoiceNumbers = invoice.DortanixInvoiceNumber;

                // The sent invoice adds nothing if it is already paid or overpaid; a negative
                // balance is clamped to zero.
                decimal totalBalance = invoice.DortanixInvoiceGrandTotal.GetValueOrDefault(0) - invoice.DortanixPaidTotal.GetValueOrDefault(0);
                if(totalBalance <= 0)
                {
                    totalBalance = 0;
                }

                //loop through all the invoices for this client that are owing
                
                DortanixInvoiceQuery invoiceQuery = new DortanixInvoiceQuery("q");
                invoiceQuery.ReadWriteDb();
                // Other invoices of the same client in Sent or PartPaid status whose due date is
                // before today's local date.
                invoiceQuery.Where(invoiceQuery.IdClient == invoice.IdClient, 
                            invoiceQuery.Or(invoiceQuery.DortanixInvoiceStatus == DortanixInvoiceStatus.Sent.ToInt(), invoiceQuery.DortanixInvoiceStatus == DortanixInvoiceStatus.PartPaid.ToInt()),
                            invoiceQuery.DortanixDueDate < DateTime.Today);                
                DortanixInvoiceCollection invoiceCollection = new DortanixInvoiceCollection();
                invoiceCollection.Load(invoiceQuery);
                // The currency comes from the invoice being sent, with AUD when it is unset.
                // Balances of the other invoices are added to the total as they are.
                var currency = ((CurrencyType)(invoice.DortanixInvoiceCurrency.GetValueOrDefault(CurrencyType.AUD.ToInt())));

                foreach (var item in invoiceCollection)
                {
                    // Skips any invoice whose number already appears in the list, which includes
                    // the invoice being sent.
                    if (!invoiceNumbers.Contains(item.DortanixInvoiceNumber)) //just in case the one we are sending is in the collection too
                    {
                        var itemBalance = item.DortanixInvoiceGrandTotal.GetValueOrDefault(0) - item.DortanixPaidTotal.GetValueOrDefault(0);
                        if (itemBalance > 0)
                        {
                            // Example: the sent invoice A owes 100, overdue invoice B owes 50 and
                            // overdue C is fully paid. The list becomes "A, B" and the balance is
                            // 150.
                            invoiceNumbers += (invoiceNumbers == string.Empty ? "" : ", ") + item.DortanixInvoiceNumber;
                            totalBalance += itemBalance;
                        }
                    }
                }

                //create email
                var client = new ClientHelper().GetClient(invoice.IdClient.GetValueOrDefault(0));

                dynamic obj = new ExpandoObject();
                obj.Name = clientContact.ClientContactName;
                obj.ClientName = client.ClientName;
                obj.InvoiceNumber = invoiceNumbers;
                obj.ChargeCurrency = currency.ToString();
                // The "n2" format gives two decimals with group separators, so a balance of 1234.5
                // shows as "1,234.50" under an English culture.
                obj.InvoiceBalance = totalBalance.ToString("n2");
                obj.DortanixNumber = client.ClientUniqueDortaNixNumber;
                obj.Url = DortaNixCostCenterValues.GetDomainNameWithHttp(client.IdClient);

                //get the email to send it
                var email = MergeDocumentHelper.GetMergedEmail(commsType.ToString(), obj, EmailAccountRuleHelper.GetClientEmailSmtpMap(EmailType.DortaNixAccounts));
                email.EmailSystemSmtpAccount = EmailSystemSmtpAccounts.Accounts;
                email.InsertEmailTo(contactEmailAccount);
                email.InsertEmailBcc("accounts@billing-partner.example");
                email.InsertEmailBcc("info@vendor.example");

                var success = new Comminucations.EmailProxy().SendEmail(email);

                //log even if it failed to send
                if (success || !success)
                {
                    // The invoice id is stored as miscId, so the GetLastAccountComms overload that
                    // takes it can check when this invoice's email was last sent.
                    AddAccountCommsRow(invoice.IdClient.GetValueOrDefault(0), commsType, idDortanixInvoice);
                }
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }
        }

        /// <summary>
        /// Emails about a stored card. The card must exist, and the contact is resolved through the
        /// card's client.
        /// </summary>
        public static void SendCardComms(long idDortanixCard, DortanixCardCommsType commsType)
        {
            try
            {
                DortanixCard card = new DortanixCard();
                if (!card.LoadByPrimaryKey(idDortanixCard))
                {
                    return;
                }

                var billToClient = DortanixInvoiceHelper.ConfirmIdClientToCharge(card.IdClient.GetValueOrDefault(0));

                ClientContact clientContact = ClientContactHelper.GetClientContact(billToClient, billToClient,
                                             ClientContactType.AccountsPayable);
                var contactEmailAccount = clientContact == null ? "" : clientContact.ClientContactEmail;
                if (contactEmailAccount == string.Empty)
                {
                    return;
                }

                var client = new ClientHelper().GetClient(card.IdClient.GetValueOrDefault(0));

                // Uses the dictionary view of ExpandoObject to add the values by key. The effect
                // is the same as setting dynamic properties, but Add throws on a duplicate key.
                IDictionary<string, object> obj = new ExpandoObject();
                obj.Add("Name", clientContact.ClientContactName);
                obj.Add("ClientName", client.ClientName);
                obj.Add("CardNumber", card.DortanixCardDisplayNumber);
                // Formats the expiry as a two-digit month and two-digit year separated by a slash.
                obj.Add("CardExp", card.DortanixExpireDate.ToString("MM/yy"));
                obj.Add("DortanixNumber", client.ClientUniqueDortaNixNumber);
                obj.Add("Url", DortaNixCostCenterValues.GetDomainNameWithHttp(client.IdClient));


                //get the email to send it
                var email = MergeDocumentHelper.GetMergedEmail(commsType.ToString(), obj, EmailAccountRuleHelper.GetClientEmailSmtpMap(EmailType.DortaNixAccounts));
                email.InsertEmailTo(contactEmailAccount);
                email.InsertEmailBcc("accounts@billing-partner.example");
                email.EmailSystemSmtpAccount = EmailSystemSmtpAccounts.Accounts;

                var success = new Comminucations.EmailProxy().SendEmail(email);

                //log even if it failed to send
                if (success || !success)
                {
                    // The row is logged against the card's own id, which GetLastCreditCardComms
                    // queries.
                    AddCardCommsRow(card.IdDortanixCard, commsType);
                }
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }
        }

        /// <summary>
        /// Returns false when the transaction is not found, the contact has no email, or an
        /// exception occurs. It returns true once the email has been handed to the proxy, even if
        /// the send failed.
        /// </summary>
        public static bool SendCardTxnComms(long idDortanixMerchantTxn, DortanixCardCommsType commsType)
        {
            try
            {
                //get the merchant txn
                DortanixMerchantTxn merchantTxn = new DortanixMerchantTxn();
                if (!merchantTxn.LoadByPrimaryKey(idDortanixMerchantTxn))
                {
                    return false;
                }

                var billToClient = DortanixInvoiceHelper.ConfirmIdClientToCharge(merchantTxn.IdClient.GetValueOrDefault(0));
                //get the invoice number
                var invoiceNumber = string.Empty;
                DortanixInvoice invoice = new DortanixInvoice();
                // A transaction without an invoice loads nothing and leaves the invoice number
                // empty in the template.
                if (invoice.LoadByPrimaryKey(merchantTxn.IdDortanixInvoice.GetValueOrDefault(0)))
                {
                    invoiceNumber = invoice.DortanixInvoiceNumber;
                }
                //get the card
                DortanixCard card = new DortanixCard();
                card.LoadByPrimaryKey(merchantTxn.IdDortanixCard.GetValueOrDefault(0));

                ClientContact clientContact = ClientContactHelper.GetClientContact(billToClient, billToClient,
                                             ClientContactType.AccountsPayable);
                var contactEmailAccount = clientContact == null ? "" : clientContact.ClientContactEmail;
                if (contactEmailAccount == string.Empty)
                {
                    return false;
                }

                var client = new ClientHelper().GetClient(merchantTxn.IdClient.GetValueOrDefault(0));

                IDictionary<string, object> obj = new ExpandoObject();
                obj.Add("Name", clientContact.ClientContactName);
                obj.Add("ClientName", client.ClientName);
                obj.Add("CardNumber", card.DortanixCardDisplayNumber);
                obj.Add("CardExp", card.DortanixExpireDate.ToString("MM/yy"));                
                obj.Add("MerchantErrorNote", merchantTxn.DortanixMerchantResultNote);
                obj.Add("MerchantTransNumber", merchantTxn.DortanixMerchantResultTxnId);
                obj.Add("ChargeAmount", merchantTxn.DortanixMerchantAmount.ToString("n2"));
                // Casts the stored currency number to CurrencyType so that the template shows its
                // enum name.
                obj.Add("ChargeCurrency", ((CurrencyType)(merchantTxn.MelnodexMerchantCurrency)).ToString());
                obj.Add("DortanixNumber", client.ClientUniqueDortaNixNumber);
                obj.Add("InvoiceNumber", invoiceNumber);
                obj.Add("MerchantNote", merchantTxn.DortanixMerchantResultNote);
                obj.Add("Url", DortaNixCostCenterValues.GetDomainNameWithHttp(client.IdClient));

                //get the email to send it
                var email = MergeDocumentHelper.GetMergedEmail(commsType.ToString(), obj, EmailAccountRuleHelper.GetClientEmailSmtpMap(EmailType.DortaNixAccounts));
                email.EmailSystemSmtpAccount = EmailSystemSmtpAccounts.Accounts;

                email.InsertEmailTo(contactEmailAccount);
                email.InsertEmailBcc("accounts@billing-partner.example");

                var success = new Comminucations.EmailProxy().SendEmail(email);

                //log even if it failed to send
                if (success || !success)
                {
                    // The log row uses the card id loaded from the transaction's card reference.
                    AddCardCommsRow(card.IdDortanixCard, commsType);
                }
                return true;
            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);
            }
            return false;
        }
    }
}
