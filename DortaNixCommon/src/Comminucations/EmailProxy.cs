/*
 * Records outgoing emails in the EmailSent table, writes each message to an .eml file, and sends
 * it by reloading that file. The DTO path, SendEmailTest(EmailDto), normalises subject and body
 * and fills in the record. It builds the MailMessage through ConstructMailMessage, saves it to
 * disk and the row to the database, then hands the new id to SendEmailTest(long). That overload
 * picks SMTP settings from the client map or the global constants, marks the row Attempting,
 * sends, and lets EmailSendComplete set the final status and log errors. Callers read the string
 * result: "C" means finished or deliberately dropped, anything else is error text.
 */
using BusinessObjects;
using S22.Mail;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Threading.Tasks;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Comminucations
{
    public class EmailProxy
    {
        /// <summary>
        /// Runs the synchronous send on a thread-pool thread; the bool is true only when
        /// SendEmailTest returns "C".
        /// </summary>
        public Task<bool> SendEmailAsync(EmailDto dto)
        {
            return Task.Run(() => SendEmail(dto)); // ASYNC POINT
        }

        public bool SendEmail(EmailDto dto)
        {
            string test = SendEmailTest(dto);

            // "C" also comes back for messages stored as FailedDoNotReattempt or errors classed as
            // permanent, so true does not always mean delivered.
            return test == "C";
        }

        /// <summary>
        /// Returns "C" or an error string; an exception from the record, file or send steps is
        /// logged with the record id (0 if not yet saved) and its text returned.
        /// </summary>
        public string SendEmailTest(EmailDto dto)
        {
            long idEmailSent = 0;


            try
            {
                // CREATE
                EmailSent dbEmail = new EmailSent();
                // With a positive client id every To, Bcc and CC address is registered for that
                // client before the record is tied to the client.
                if (dto.IdClient > 0)
                {
                    //Store Id client

                    foreach (EmailAddressDto emailAdd in dto.GetEmailTo())
                    {
                        EmailAddressLookupHelper.AddEmailAddress(dto.IdClient, 0, emailAdd.EmailAddress);
                    }

                    foreach (EmailAddressDto emailAdd in dto.GetEmailBcc())
                    {
                        EmailAddressLookupHelper.AddEmailAddress(dto.IdClient, 0, emailAdd.EmailAddress);
                    }

                    foreach (EmailAddressDto emailAdd in dto.GetEmailCcc())
                    {
                        EmailAddressLookupHelper.AddEmailAddress(dto.IdClient, 0, emailAdd.EmailAddress);
                    }

                    dbEmail.IdClient = dto.IdClient;
                }


                // If the trimmed subject ends up null or empty it gets the placeholder below.
                dto.Subject = dto.Subject.TrimNonAlphaNum();

                if (dto.Subject == null || dto.Subject == string.Empty)
                {
                    dto.Subject = "Subject Line";
                }

                // A placeholder text body is set only when both the text and HTML bodies are
                // empty.
                if (dto.BodyText == null || dto.BodyText == string.Empty)
                {
                    if (dto.BodyHtml == null || dto.BodyHtml == string.Empty)
                    {
                        dto.BodyText = "Thank you";
                    }
                }

                // Placeholder subject, placeholder body and no attachments means nothing usable
                // came in; the row is saved as FailedDoNotReattempt and "C" returned so callers do
                // not retry.
                if (dto.Subject == "Subject Line" && dto.BodyText == "Thank you" && dto.AttachmentList.Count <= 0)
                {
                    // nothing worth sending
                    dbEmail.EmailSentStatus = EmailSentStatus.FailedDoNotReattempt.ToInt();
                    dbEmail.Save();
                    return "C";
                }



                // lets create init record in database to secure work
                dbEmail.EmailSentStatus = EmailSentStatus.Created.ToInt();
                dbEmail.EmailSentCreatedDate = DateTime.UtcNow;
 
                dbEmail.EmailSentCreatedIdUser = UserSecurityDto.GetCurrentUser().IdUser;
                dbEmail.EmailSentBody = dto.BodyText;
                dbEmail.EmailSentSubject = dto.Subject;
                dbEmail.EmailSystemSmtpAccounts = dto.EmailSystemSmtpAccount.ToInt();

                // When no map was supplied, the client's default map is looked up so both the .eml
                // From header and the later SMTP choice use it.
                if (dto.IdClientEmailSmtpMap <= 0 && dto.IdClient > 0)
                {
                    dto.IdClientEmailSmtpMap = EmailAccountRuleHelper.GetClientDefaultsEmailSmtpMap(dto.IdClient);
                }

                if (dto.IdClientEmailSmtpMap > 0)
                {
                    dbEmail.IdClientEmailSmtpMap = dto.IdClientEmailSmtpMap;
                }

                //collate to lists
                string toList = string.Empty;
                // Builds a comma-separated To list, e.g. a@x and b@y give "a@x,b@y"; only To
                // addresses are stored, not CC or Bcc.
                foreach (EmailAddressDto emailAdd in dto.GetEmailTo())
                {
                    toList += (toList == string.Empty ? "" : "," ) + emailAdd.EmailAddress;
                }
                dbEmail.EmailSentTo = toList;




                // Invalid address lists are recorded as FailedDoNotReattempt and reported as "C",
                // after the client addresses above were already registered.
                if (dto.EmailAddressListValidate() == false)
                {
                    dbEmail.EmailSentStatus = EmailSentStatus.FailedDoNotReattempt.ToInt();
                    dbEmail.Save();
                    return "C"; // no valid addresses to send to
                }



                MailMessage mail = ConstructMailMessage(dto);

                // File name is client id, map id and UTC ticks, e.g. client 12 with no map gives
                // "12_0_<ticks>.eml"; the ticks vary the name between sends.
                FileLocationDto loc = new FileLocationDto(UserSecurityDto.GetCurrentUser(), dbEmail.IdClient.GetValueOrDefault(0) + "_" + dbEmail.IdClientEmailSmtpMap.GetValueOrDefault(0) + "_" + DateTime.UtcNow.Ticks.ToString() + ".eml");
                // The saved .eml is the only copy the id-based send reads, so the in-memory
                // message can be disposed once written.
                mail.Save(loc.FullPath);
                mail.Dispose();

                dbEmail.IdFileLocation = loc.IdFileLocation;
                // Saved before sending so the row and its file exist for another attempt through
                // SendEmail(long) if this send fails.
                dbEmail.Save();

                // Declared outside the try block so the catch can log which record failed.
                idEmailSent = dbEmail.IdEmailSent;

                // SEND
                return SendEmailTest(dbEmail.IdEmailSent);
            }
            catch (System.Exception ex)
            {
                ex.Log(idEmailSent + " " + ex.ToString());
                return ex.ToString();
            }
        }

        /// <summary>
        /// Sends an already stored record by id on a thread-pool thread.
        /// </summary>
        public Task<bool> SendEmailAsync(long idEmailSent)
        {
            return Task.Run(() => SendEmail(idEmailSent)); // ASYNC POINT
        }

        public bool SendEmail(long idEmailSent)
        {
            return SendEmailTest(idEmailSent) == "C";
        }

        /// <summary>
        /// Needs a saved row with a file location; otherwise "Database lookup error" is returned
        /// and the status is left unchanged.
        /// </summary>
        private string SendEmailTest(long idEmailSent)
        {
            try
            {
                // CREATE
                EmailSent dbEmail = new EmailSent();

                if (dbEmail.LoadByPrimaryKey(idEmailSent) == false || dbEmail.IdFileLocation.GetValueOrDefault(0) <= 0)
                {
                    return "Database lookup error";
                }

                FileLocationDto loc = new FileLocationDto(UserSecurityDto.GetCurrentUser(), dbEmail.IdFileLocation.GetValueOrDefault(0));
                // The message is rebuilt from the .eml file, so nothing from the original DTO is
                // needed here.
                MailMessage mail = MailExtension.Load(loc.FullPath);
                SmtpClient client = null;

                // The client's own SMTP server is used only when the record has a map and both the
                // map and its SMTP row load.
                if (dbEmail.IdClientEmailSmtpMap.HasValue && dbEmail.UpToClientEmailSmtpMapByIdClientEmailSmtpMap != null &&
                    dbEmail.UpToClientEmailSmtpMapByIdClientEmailSmtpMap.IdClientEmailSmtp.HasValue && dbEmail.UpToClientEmailSmtpMapByIdClientEmailSmtpMap.UpToClientEmailSmtpByIdClientEmailSmtp != null)
                {
                    ClientEmailSmtp smtp = dbEmail.UpToClientEmailSmtpMapByIdClientEmailSmtpMap.UpToClientEmailSmtpByIdClientEmailSmtp;
                    ClientEmailSmtpMap smtpMap = dbEmail.UpToClientEmailSmtpMapByIdClientEmailSmtpMap;

                    // When the SMTP row belongs to a different client than the email, no client is
                    // created here and the global fallback below sends it.
                    if (smtp.IdClient.GetValueOrDefault(0) > 0 && dbEmail.IdClient.GetValueOrDefault(0) > 0 && smtp.IdClient != dbEmail.IdClient)
                    {

                    }
                    else
                    {
                        client = new SmtpClient(smtp.ClientEmailSmtpServer, smtp.ClientEmailSmtpPort);

                        if (smtp.ClientEmailSmtpReqAuth)
                        {
                            // Requires authentication.
                            client.Credentials = new NetworkCredential(smtp.ClientEmailSmtpUsername, smtp.ClientEmailSmtpPassword);
                        }

                        if (smtp.ClientEmailSmtpSsl == true)
                        {
                            client.EnableSsl = true;
                        }


                        // From address is the SMTP default, replaced by the map's override when
                        // that is not empty; the display name follows the same rule.
                        string fromEmail, fromDisplayN;
                        fromEmail = smtp.ClientEmailSmtpDefaultFromAddress;
                        fromDisplayN = smtp.ClientEmailSmtpDefaultFromDisplayName;

                        if (smtpMap.ClientEmailSmtpFromEmailOverride != String.Empty)
                        {
                            fromEmail = smtpMap.ClientEmailSmtpFromEmailOverride;
                        }


                        if (smtpMap.ClientEmailSmtpFromDisplayName != String.Empty)
                        {
                            fromDisplayN = smtpMap.ClientEmailSmtpFromDisplayName;
                        }

                        // An empty resulting address keeps the From stored in the .eml.
                        if (fromEmail != string.Empty)
                        {
                            // we will override mail sender here with the client specified email info
                            MailAddress fromTo = new MailAddress(fromEmail, fromDisplayN);
                            mail.From = fromTo;
                            // Read receipts add delivery-notification options and a
                            // Disposition-Notification-To header pointing at the chosen From
                            // address.
                            if (smtpMap.ClientEmailSmtpMapRequestReadReceipt == true)
                            {
                                mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure | DeliveryNotificationOptions.Delay;
                                mail.Headers.Add("Disposition-Notification-To", fromEmail);
                            }
                        }
                    }
                }

                // FINAL  FALLBACK SMTP SETTINGS
                if (client == null)
                {
                    // Used when no client SMTP applies; always SSL with the global account
                    // credentials.
                    client = new SmtpClient(Consts.EmailSettings.SmtpServer, Consts.EmailSettings.SmtpPort);
                    client.EnableSsl = true; // SSL is on by default
                    client.Credentials = new NetworkCredential(Consts.EmailSettings.SmtpServerUserNameGlobal, Consts.EmailSettings.SmtpServerPasswordGlobal);
                }



                // Attempting is saved before Send so a crash during Send leaves an in-progress row
                // rather than Created.
                dbEmail.EmailSentStatus = EmailSentStatus.Attempting.ToInt();
                dbEmail.Save();

                client.Send(mail);
                client.Dispose();

                // An empty error text marks the row Success.
                EmailSendComplete(idEmailSent, string.Empty);

                return "C";

            }
            catch (Exception ex)
            {
                // The returned message may be "C" when EmailSendComplete classes the error as
                // permanent, which makes SendEmail report true.
                string returnMsg = EmailSendComplete(idEmailSent, ex.ToString());
                ex.Log(Consts.EmailSettings.SmtpServer + " " + ex.ToString());
                return returnMsg;
            }
        }

        /// <summary>
        /// Sets the final status: Success for an empty errMsg, otherwise GiveUpTrying for known
        /// permanent SMTP replies and Failed for the rest, logging the error. Returns errMsg, or
        /// "C" for the permanent ones.
        /// </summary>
        private string EmailSendComplete(long idEmailSent, string errMsg)
        {
            string returnMsg = errMsg;

            try
            {
                EmailSent dbEmail = new EmailSent();

                // If the row cannot be reloaded the status stays as it was and the error text is
                // still returned.
                if (dbEmail.LoadByPrimaryKey(idEmailSent) == false)
                {
                    //problem
                    return returnMsg;
                }

                dbEmail.EmailSentStatus = EmailSentStatus.Success.ToInt();

                if (errMsg != string.Empty)
                {
                    string testMessage = errMsg.ToLower();
                    // Matching is on lower-cased exception text, so the phrases must be written in
                    // lower case.
                    if (testMessage.Contains("mailbox unavailable") || testMessage.Contains("relay access denied") || testMessage.Contains("mailbox name not allowed"))
                    {
                        dbEmail.EmailSentStatus = EmailSentStatus.GiveUpTrying.ToInt();
                        returnMsg = "C"; // handled error
                    }
                    else
                    {
                        dbEmail.EmailSentStatus = EmailSentStatus.Failed.ToInt();
                    }

                    // Each failure gets its own EmailSentLog row holding the full exception text.
                    WriteLog(idEmailSent, errMsg);

                    // Rows older than six hours stop retrying: created 08:00 UTC and failing at
                    // 14:30 gives GiveUpTrying, but the return value stays the error text.
                    if (dbEmail.EmailSentCreatedDate < DateTime.UtcNow.AddHours(-6))
                    {
                        dbEmail.EmailSentStatus = EmailSentStatus.GiveUpTrying.ToInt();
                    }
                }

                dbEmail.Save();
            }
            catch (Exception ex)
            {
                // Errors while updating the status are logged and swallowed; the caller still
                // receives returnMsg.
                ex.Log();
            }

            return returnMsg;
        }

        private void WriteLog(long idEmailSent, string notes)
        {
            EmailSentLog log = new EmailSentLog();

            log.IdEmailSent = idEmailSent;
            log.EmailSentLogDate = DateTime.UtcNow;
            log.EmailSentLogNotes = notes;
            log.Save();
        }

        /// <summary>
        /// Builds the MailMessage from the DTO; From is chosen in rising priority: DTO sender,
        /// system account for Tickets, Welcome or Accounts, then the client SMTP map's address when
        /// it is not empty.
        /// </summary>
        private MailMessage ConstructMailMessage(EmailDto dto)
        {
            // SERVER NAME MUST HAVE FROM IS OF HERE !!! 
            // or exception thrown

            EmailAddressDto emailFrom = dto.EmailFrom;
            // A bare user name gets the system domain appended, e.g. "bob" becomes "bob@" plus
            // SystemEmailDomain.
            if (emailFrom.EmailAddress.Contains("@") == false)
            {
                emailFrom.EmailAddress = emailFrom.EmailAddress + "@" + Consts.EmailSettings.SystemEmailDomain;
            }

            // lookup
            MailAddress fromTo = new MailAddress(emailFrom.EmailAddress, emailFrom.DisplayName);

            if (dto.EmailSystemSmtpAccount == EmailSystemSmtpAccounts.Tickets)
            {
                fromTo = new MailAddress(Consts.EmailSettings.EmailSupportUser + "@" + Consts.EmailSettings.SystemEmailDomain, "DortaNix Support");
            }
            else if (dto.EmailSystemSmtpAccount == EmailSystemSmtpAccounts.Welcome)
            {
                fromTo = new MailAddress(Consts.EmailSettings.EmailInfoUser + "@" + Consts.EmailSettings.SystemEmailDomain, "DortaNix Welcome");
            }
            else if (dto.EmailSystemSmtpAccount == EmailSystemSmtpAccounts.Accounts)
            {
                fromTo = new MailAddress(Consts.EmailSettings.EmailAccountsUser + "@" + Consts.EmailSettings.SystemEmailDomain, "DortaNix Accounts");
            }

           
            ClientEmailSmtpMap smtpMap = new ClientEmailSmtpMap();
            // The map is loaded here because the DTO carries only its id.
            if (dto.IdClientEmailSmtpMap > 0 && smtpMap.LoadByPrimaryKey(dto.IdClientEmailSmtpMap))
            {
                ClientEmailSmtp smtp = smtpMap.UpToClientEmailSmtpByIdClientEmailSmtp;


                string defaultFromEmailAddress =
                 smtp.ClientEmailSmtpDefaultFromAddress;
                string defaultFromDisplayName =
                 smtp.ClientEmailSmtpDefaultFromDisplayName;

                if (smtpMap.ClientEmailSmtpFromEmailOverride != String.Empty)
                {
                    defaultFromEmailAddress = smtpMap.ClientEmailSmtpFromEmailOverride;
                }


                if (smtpMap.ClientEmailSmtpFromDisplayName != String.Empty)
                {
                    defaultFromDisplayName = smtpMap.ClientEmailSmtpFromDisplayName;
                }

                if (defaultFromEmailAddress != string.Empty)
                {
                    // we will override mail sender here with the client specified email info
                    fromTo = new MailAddress(defaultFromEmailAddress, defaultFromDisplayName);
                }
            }

            System.Net.Mail.MailMessage mail = new MailMessage();
            mail.From = fromTo;

            foreach (EmailAddressDto emailAdd in dto.GetEmailTo())
            {
                mail.To.Add(new MailAddress(emailAdd.EmailAddress, emailAdd.DisplayName));
            }

            foreach (EmailAddressDto emailAdd in dto.GetEmailBcc())
            {
                mail.Bcc.Add(new MailAddress(emailAdd.EmailAddress, emailAdd.DisplayName));
            }

            foreach (EmailAddressDto emailAdd in dto.GetEmailCcc())
            {
                mail.CC.Add(new MailAddress(emailAdd.EmailAddress, emailAdd.DisplayName));
            }

            mail.Subject = dto.Subject;

            // BodyHtml values will override BodyText if specified
            // eg if you send an email with html and a link in the html
            // the link in the BodyText version will be repeated.
            
            mail.Body = dto.BodyText;
           
            // HTML goes in as an alternate view alongside the plain Body, so mail clients that
            // render HTML can show it instead.
            if (!string.IsNullOrEmpty(dto.BodyHtml))
            {
                ContentType contentType = new ContentType(MediaTypeNames.Text.Html);
                AlternateView textView =
                  AlternateView.CreateAlternateViewFromString(dto.BodyHtml, contentType);
                mail.AlternateViews.Add(textView);
            }

            // Each entry is a file path read from disk now; a path that cannot be opened throws,
            // and the catch in SendEmailTest returns the error before the row is saved.
            foreach (string attFile in dto.AttachmentList)
            {
                // type not important
                var attachment = new Attachment(attFile, "application/octet-stream");

                // add some meta data here too
                var disposition = attachment.ContentDisposition;
                disposition.CreationDate = File.GetCreationTime(attFile);
                disposition.ModificationDate = File.GetLastWriteTime(attFile);
                disposition.ReadDate = File.GetLastAccessTime(attFile);
                // Spaces are removed from the attachment name, e.g. "Q1 report.pdf" becomes
                // "Q1report.pdf".
                disposition.FileName = Path.GetFileName(attFile).Replace(" ", "");
                attachment.Name = disposition.FileName;
                disposition.DispositionType = DispositionTypeNames.Attachment;

                mail.Attachments.Add(attachment);
            }

            return mail;
        }
    }
}
