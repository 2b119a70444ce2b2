/*
 * Sends SMS messages through one of two HTTP providers and records each attempt, its provider id,
 * its units and the client charge in SmsSent rows. The dto overload cleans up and splits the phone
 * numbers, skips a repeat of the same body to a number within a day, and saves a row per number.
 * It then fills in a tracking URL from the new key, checks credit, calls the provider and deducts
 * the charge. The id overload resends a stored row with the same credit and charge steps. The
 * provider helpers fill SmsProviderId and SmsUnitsCharged, which the callers turn into a charge
 * that commits in one transaction with the final save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Comminucations.MessageMedia;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Comminucations
{
    public class SmsProxy
    {

        /// <summary>
        /// Runs the id overload on a thread-pool task; the result is null if that overload caught
        /// an exception.
        /// </summary>
        public Task<SmsSent> SendSmsAsync(long idSmsSent)
        {
            return Task.Run(() => SendSms(idSmsSent));
        }

        /// <summary>
        /// Resends a stored SmsSent row by id and returns it, or null after logging an exception. A
        /// chargeable row with no balance, or whose client has the SMS framework disabled, is
        /// returned without any change being saved.
        /// </summary>
        public static SmsSent SendSms(long idSmsSent)
        {
            try
            {
                SmsSent newSms = new SmsSent();
                newSms.LoadByPrimaryKey(idSmsSent);

                //if created older than 24hours cancel send..
                if (newSms.SmsSentCreatedDate < DateTime.UtcNow.AddDays(-1))
                {
                    newSms.SmsSentStatus = (int) SmsSentStatus.ExpiredAttempt;
                    newSms.Save();
                    return newSms;
                }

                //check client has credit..

                DortanixRates clientRates = null;

                // A null SmsNoCharge counts as chargeable, since only an explicit true skips the
                // rate lookup and credit check.
                if (newSms.SmsNoCharge != true)
                {
                    long idClient1 = newSms.IdClient.GetValueOrDefault(0);
                    clientRates = DortaNixRateHelper.GetClientDortanixRates(idClient1, DateTime.UtcNow.Date);

                    if ((clientRates.DortanixSmsBalance ?? 0) <= 0
                        ||
                        GeneralHelper.SmsFrameworkEnabled(newSms.IdClient.GetValueOrDefault(0)) == false)
                    {
                        return newSms;
                    }
                }

                // Set only when a charge is computed in this call, so a row that already carries a
                // charge from an earlier send is not debited again.
                bool clientCharged = false;

                //call the sms provider
                if (newSms.SmsProvider == (int) SmsProvider.SmsApi)
                {
                    bool result = SendSmsApi(newSms);

                    if (result)
                    {
                        newSms.SmsSentStatus = (int) SmsSentStatus.PendingAck;
                        newSms.SmsSentTime = DateTime.UtcNow;

                        if (clientRates != null)
                        {
                            if (newSms.SmsNoCharge != true)
                            {
                                // The charge is units times the client's rate, or the default rate
                                // when that is null; for example 2 units at 0.05 gives 0.10.
                                if ((newSms.SmsClientCharged ?? 0) <= 0)
                                {
                                    //charge the client
                                    clientCharged = true;
                                    newSms.SmsClientCharged = (newSms.SmsUnitsCharged ?? 0) *
                                                              (clientRates.DortanixSmsRate ??
                                                               Consts.DortaNixDefaultRates
                                                                   .DortanixSmsRate);
                                }
                            }
                        }
                    }
                }
                else if (newSms.SmsProvider == (int) SmsProvider.MessageMedia)
                {
                    // Same steps as the SmsApi branch; a failed send leaves the status unchanged,
                    // but the row is still saved below.
                    bool result = SendMessageMediaApi(newSms);

                    if (result)
                    {
                        newSms.SmsSentStatus = (int) SmsSentStatus.PendingAck;
                        newSms.SmsSentTime = DateTime.UtcNow;

                        if (clientRates != null)
                        {
                            if (newSms.SmsNoCharge != true)
                            {
                                if ((newSms.SmsClientCharged ?? 0) <= 0)
                                {
                                    //charge the client
                                    clientCharged = true;
                                    newSms.SmsClientCharged = (newSms.SmsUnitsCharged ?? 0) *
                                                              (clientRates.DortanixSmsRate ??
                                                               Consts.DortaNixDefaultRates
                                                                   .DortanixSmsRate);
                                }
                            }
                        }
                    }
                }

                // The credit deduction and the row save share one scope, and Complete is reached
                // only if neither of them throws.
                using (esTransactionScope scope = new esTransactionScope())
                {
                    if ((newSms.SmsNoCharge != true && (newSms.SmsClientCharged ?? 0) > 0) && clientCharged)
                    {
                        //adjust the client saldo..
                        long idClient = newSms.IdClient.GetValueOrDefault(0);
                        // The charge is passed negated, so 0.10 becomes -0.10 and ApplySmsCredit
                        // lowers the client's balance.
                        decimal mManAmount = (newSms.SmsClientCharged ?? 0) * decimal.MinusOne;

                        DortaNixRateHelper.ApplySmsCredit(
                            idClient,
                            mManAmount);

                    }

                    newSms.Save();

                    scope.Complete();
                }

                return newSms;
            }
            catch (Exception exception)
            {
                exception.Log();
                return null;
            }
        }

        /// <summary>
        /// Creates and sends one SmsSent row per distinct valid number in dto.PhoneNumber and
        /// returns the last row created. It returns null when no row was created or an exception
        /// was logged.
        /// </summary>
        public static SmsSent SendSms(SmsNewDataDto dto)
        {
            try
            {
                SmsProvider smsProvider = SmsProvider.SmsApi;

                // The AllaRo and system client ids are marked free on the caller's dto, and the
                // AllaRo client is also routed to MessageMedia.
                if (dto.IdClient == Consts.AllaRoIdClient)
                {
                    smsProvider = SmsProvider.MessageMedia;
                    dto.FreeSystemSms = true;
                }

                if (dto.IdClient == Consts.SystemIdClient)
                {
                    dto.FreeSystemSms = true;
                }
                
                // A paying client with the SMS framework disabled gets null before any row is
                // created.
                if (dto.FreeSystemSms == false && GeneralHelper.SmsFrameworkEnabled(dto.IdClient) == false)
                {
                    return null;
                }

                // Spaces and dashes are removed from the whole string before it is split, so
                // '0123-456 789' becomes '0123456789'.
                dto.PhoneNumber = dto.PhoneNumber.Trim().Replace(" ", "").Replace("-", "");

                //resolve multiple numbers
                List<string> phoneNos = dto.PhoneNumber.Tokenize(':', ';', ',');

                SmsSent newSms = null;
                List<string> pnDone = new List<string>();

                // The CRC is taken from the template body, with every [URL] spelling unified and
                // then replaced by a new GUID. A body with a URL placeholder therefore in practice
                // never matches an earlier row and is not treated as a repeat.
                string messageBodyCrc = dto.Message;

                //Remove dynamic URL when checking CRC
                if (messageBodyCrc.Contains("[Url]"))
                {
                    messageBodyCrc = messageBodyCrc.Replace("[Url]", "[URL]");
                }

                if (messageBodyCrc.Contains("[url]"))
                {
                    messageBodyCrc = messageBodyCrc.Replace("[url]", "[URL]");
                }

                if (messageBodyCrc.Contains("[URL]"))
                {
                    messageBodyCrc = messageBodyCrc.Replace("[URL]", Guid.NewGuid().ToString());
                }

                string messageCrcCode = HelperMethods.CalcCrc32(messageBodyCrc);

                foreach (string origPhoneNo in phoneNos)
                {
                    // Leading zeros are dropped. Without a '+', the client's default dialing code
                    // is added unless the number already starts with it. For example, with code
                    // 99, '0123456789' becomes '99123456789'.
                    string phoneNo = origPhoneNo.Trim();

                    phoneNo = phoneNo.TrimStart('0');

                    if (!phoneNo.StartsWith("+"))
                    {
                        CountryDefaultSettingDto countryDefaultDialCode =
                            CountryHelper.GetCountryDefaultSettings(new ClientHelper().GetClientDefaultCountry(dto.IdClient));

                        if (countryDefaultDialCode != null
                            && countryDefaultDialCode.CountryDialingCode != string.Empty
                            && !phoneNo.StartsWith(countryDefaultDialCode.CountryDialingCode))
                        {
                            phoneNo = countryDefaultDialCode.CountryDialingCode + phoneNo;
                        }
                    }

                    phoneNo = phoneNo.Replace("+", "");
                    // Anything that converts to less than 1000000, including the 0 fallback, is
                    // skipped; turning the long back into a string also drops any leading zeros
                    // left after the dialing code.
                    long pnLng = phoneNo.ToLong(0);

                    if (pnLng >= 1000000)
                    {
                        phoneNo = pnLng.ToString();

                        //if we are using message media add "+" sign...
                        if (smsProvider == SmsProvider.MessageMedia)
                        {
                            if (!phoneNo.StartsWith("+"))
                            {
                                phoneNo = "+" + phoneNo;
                            }
                        }

                        // pnDone keeps a number listed twice in one call from being sent twice.
                        // The query below also skips a number that got the same CRC from this
                        // client in the last 24 hours.
                        if (pnDone.Contains(phoneNo) == false)
                        {
                            pnDone.Add(phoneNo);

                            SmsSentQuery qry = new SmsSentQuery();
                            qry.Where(qry.IdClient == dto.IdClient, qry.SmsSentPhone == phoneNo,
                                qry.SmsSentCreatedDate > DateTime.UtcNow.AddDays(-1), 
                                qry.SmsSentBodyCrc == messageCrcCode);

                            if (qry.GetRecordCount() <= 0)
                            {
                                newSms = new SmsSent();
                                newSms.SmsSentStatus = (int) SmsSentStatus.AttemptingSend;
                                newSms.SmsSentPhone = phoneNo;
                                newSms.SmsSentBody = dto.Message;
                                newSms.IdClient = dto.IdClient;
                                newSms.SmsSentCreatedDate = DateTime.UtcNow;
                                newSms.SmsSentCreatedIdUser = dto.IdUser;
                                newSms.SmsProvider = (int) smsProvider;
                                newSms.SmsSentBodyCrc = messageCrcCode;
                                newSms.SmsNoCharge = dto.FreeSystemSms;
                                newSms.SmsTableLinkType = (int) SmsTableLinkType.Unknown;

                                if (dto.SmsTableLinkFkId > 0
                                    && dto.SmsTableType != SmsTableLinkType.Unknown)
                                {
                                    newSms.SmsTableLinkFkId = dto.SmsTableLinkFkId;
                                    newSms.SmsTableLinkType = (int) dto.SmsTableType;
                                }

                                // The first save assigns IdSmsSent, which the tracking URL needs.
                                // The body is then rewritten and saved again, so the stored body
                                // holds the real link, while the CRC was computed before that
                                // substitution.
                                newSms.Save(); //new sms (get primary key)


                                if (newSms.SmsSentBody.Contains("[Url]"))
                                {
                                    newSms.SmsSentBody = newSms.SmsSentBody.Replace("[Url]", "[URL]");
                                }

                                if (newSms.SmsSentBody.Contains("[url]"))
                                {
                                    newSms.SmsSentBody = newSms.SmsSentBody.Replace("[url]", "[URL]");
                                }

                                //dynamic url..
                                if (newSms.SmsSentBody.Contains("[URL]"))
                                {
                                    // The link is the mobile URL, then '/T/', then the new key in
                                    // upper-case base 36.
                                    string dynmicUrl = Consts.DortaNixMobileUrl + "/T/" +
                                                       newSms.IdSmsSent.ToBase36().ToUpper();
                                    newSms.SmsSentBody = newSms.SmsSentBody.Replace("[URL]", dynmicUrl);
                                    newSms.Save();
                                }

                                SmsSentLog newLog = null;

                                //check client has credit..
                                DortanixRates clientRates = null;

                                // Free messages skip the rate lookup, so clientRates stays null;
                                // the charge lines below run only for paying messages, where it
                                // was loaded.
                                if (!dto.FreeSystemSms)
                                {
                                    clientRates = DortaNixRateHelper.GetClientDortanixRates(dto.IdClient,
                                        DateTime.UtcNow.Date);
                                }

                                if (dto.FreeSystemSms || (clientRates != null &&
                                                          (clientRates.DortanixSmsBalance ?? 0) > 0))
                                {
                                    //call the sms provider
                                    if (newSms.SmsProvider == (int) SmsProvider.SmsApi)
                                    {
                                        bool result = SendSmsApi(newSms);

                                        if (result)
                                        {
                                            newSms.SmsSentStatus = (int) SmsSentStatus.PendingAck;
                                            newSms.SmsSentTime = DateTime.UtcNow;

                                            if (!dto.FreeSystemSms)
                                            {
                                                newSms.SmsClientCharged = (newSms.SmsUnitsCharged ?? 0) *
                                                                          (clientRates.DortanixSmsRate ??
                                                                           Consts.DortaNixDefaultRates
                                                                               .DortanixSmsRate);
                                            }
                                        }
                                    }
                                    else if (newSms.SmsProvider == (int) SmsProvider.MessageMedia)
                                    {
                                        bool result = SendMessageMediaApi(newSms);

                                        if (result)
                                        {
                                            newSms.SmsSentStatus = (int) SmsSentStatus.PendingAck;
                                            newSms.SmsSentTime = DateTime.UtcNow;

                                            if (!dto.FreeSystemSms)
                                            {
                                                newSms.SmsClientCharged = (newSms.SmsUnitsCharged ?? 0) *
                                                                          (clientRates.DortanixSmsRate ??
                                                                           Consts.DortaNixDefaultRates
                                                                               .DortanixSmsRate);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no credit the provider is not called and the row stays
                                    // AttemptingSend; a log row noting the missing credit is
                                    // attached after the save below.
                                    newLog = new SmsSentLog();
                                    newLog.SmsSentLogCreatedDate = DateTime.UtcNow;
                                    newLog.SmsSentLogNote = "No SMS Credit";
                                }

                                // The deduction, the row save and any log row commit together; the
                                // log can use IdSmsSent because the first save already created it.
                                using (esTransactionScope scope = new esTransactionScope())
                                {
                                    if (!dto.FreeSystemSms)
                                    {
                                        if ((newSms.SmsClientCharged ?? 0) > 0)
                                        {
                                            //adjust the client saldo..
                                            DortaNixRateHelper.ApplySmsCredit(
                                                dto.IdClient,
                                                (newSms.SmsClientCharged ?? 0) * decimal.MinusOne);
                                        }
                                    }

                                    newSms.Save();

                                    if (newLog != null)
                                    {
                                        newLog.IdSmsSent = newSms.IdSmsSent;
                                        newLog.Save();
                                    }

                                    scope.Complete();
                                }

                            }
                        }
                    }
                }

                return newSms;
            }
            catch (Exception exception)
            {
                exception.Log();
                return null;
            }
        }

        /// <summary>
        /// Sends through the MessageMedia messages endpoint and returns true only when the response
        /// holds a non-empty id for the first message. It then stores that id and one unit charged.
        /// Errors are logged and give false.
        /// </summary>
        private static bool SendMessageMediaApi(SmsSent newSms)
        {

            int unitsCharged = 1;

            //prepare the SMS
            try
            {
                string body = newSms.SmsSentBody;

                // A 'No Reply' line is added unless the body already contains that phrase in any
                // case; the addition goes only to the provider, not to the stored body.
                if (!body.ToLower().Contains("no reply"))
                {
                    body += "\nNo Reply";
                }

                string mobileNo = newSms.SmsSentPhone;

                WebserviceDto wsd = new WebserviceDto();
                MessageSendRequestDto2 messageSendRequestDto = new MessageSendRequestDto2();
                messageSendRequestDto.content = body;
                messageSendRequestDto.destination_number = mobileNo;
                messageSendRequestDto.source_number_type = "ALPHANUMERIC";
                messageSendRequestDto.source_number = "Tracking";

                string key = "YOUR_MESSAGEMEDIA_API_KEY";
                string secret = "YOUR_MESSAGEMEDIA_API_SECRET";

                // The AllaRo client sends under its own sender name with its own credentials.
                if (newSms.IdClient.GetValueOrDefault(0) == Consts.AllaRoIdClient)
                {
                    messageSendRequestDto.source_number = "ParcelCo";
                    key = "YOUR_SECOND_MESSAGEMEDIA_API_KEY";
                    secret = "YOUR_SECOND_MESSAGEMEDIA_API_SECRET";
                }

                MessageSendRequestDto sendRequestDto = new MessageSendRequestDto();
                sendRequestDto.messages.Add(messageSendRequestDto);

                wsd.Body = sendRequestDto.Serialize();

                wsd.ServerSettings.HeaderFieldValues = string.Format("Authorization=Basic {0}:{1}", key, secret);
                wsd.ServerSettings.HttpMethod = WebserviceExportMethodTypes.Post;
                wsd.ServerSettings.Url = "https://api.messagemedia.com/v1/messages";

                // Reading Result blocks until the HTTP round trip ends; exceptions it raises fall
                // to the catch below.
                var task = WebserviceProxy.SendWebservice(wsd);
                WebserviceResultDto result = task.Result;

                if (result.Success)
                {
                    MessageSendResponseDto response =  result.ResultBody.Deserialize<MessageSendResponseDto>();

                    if (response.messages.Count > 0)
                    {
                        if (response.messages[0].message_id != null && response.messages[0].message_id != string.Empty)
                        {
                            newSms.SmsProviderId = response.messages[0].message_id;
                            newSms.SmsUnitsCharged = unitsCharged;
                            return true;
                        }
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                exception.Log();
                return false;
            }
        }

        /// <summary>
        /// Sends through the SmsApi endpoint with the credentials and the message in the query
        /// string; only the message text is URL-escaped.
        /// </summary>
        private static bool SendSmsApi(SmsSent newSms)
        {
            //prepare the SMS
            try
            {
                string body = newSms.SmsSentBody;

                if (!body.ToLower().Contains("no reply"))
                {
                    body += "\nNo Reply";
                }

                string mobileNo = newSms.SmsSentPhone;

                WebserviceServerSettingsDto wssd = new WebserviceServerSettingsDto();
                wssd.Url = String.Format(
                    "{0}?username={1}&password={2}&message={3}&to={4}",
                    Consts.SmsApiUrl1,
                    Consts.SmsApiUsername,
                    Consts.SmsPwdMd5,
                    Uri.EscapeDataString(body),
                    mobileNo);

                wssd.BodySuccessValue = "OK:";

                var task = WebserviceProxy.SendWebservice(new WebserviceDto()
                {
                    ServerSettings = wssd
                });

                WebserviceResultDto resultDto = task.Result;

                if (resultDto.Success)
                {
                    string result = resultDto.ResultBody;

                    // A successful reply is 'OK:' followed by the provider id and the cost. For
                    // example, 'OK:ab12:0.09' stores id 'ab12', cost 0.09 and 2 units. Fewer than
                    // three tokens counts as failure.
                    if (result.StartsWith("OK:"))
                    {
                        List<string> tokens = result.Tokenize(':');

                        if (tokens.Count >= 3)
                        {
                            newSms.SmsProviderId = tokens[1];
                            decimal cost = tokens[2].ToDecimal(0);
                            newSms.SmsProviderCost = cost;

                            newSms.SmsUnitsCharged = GetSmsApiUnitsCharged(cost);
                            return true;
                        }
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                exception.Log();
                return false;
            }
        }

        /// <summary>
        /// Maps the provider's cost to units in steps of 0.04 above 0.07: up to 0.07 is 1 unit, up
        /// to 0.11 is 2, and so on, capped at 6 above 0.23. A cost of 0 from a failed parse gives
        /// 1.
        /// </summary>
        private static int GetSmsApiUnitsCharged(decimal amount)
        {
            if (amount <= 0.07m)
                return 1;

            else if (amount <= 0.11m)
                return 2;

            else if (amount <= 0.15m)
                return 3;

            else if (amount <= 0.19m)
                return 4;

            else if (amount <= 0.23m)
                return 5;

            else
                return 6;
        }

        //sms global provider
        private static bool SendSmsGlobal(string msg, string phone)
        {
            // Posts a form-encoded request to the SmsGlobal HTTP API and returns true only if the
            // response text contains 'OK'; any exception gives false without being logged.
            try
            {
                HttpWebRequest webrequest = (HttpWebRequest) WebRequest.Create("http://www.smsglobal.com.au/http-api.php");
                webrequest.Method = "POST";
                webrequest.ContentType = "application/x-www-form-urlencoded";
                string data = string.Format("action=sendsms&user={0}&password={1}&api=1&to={2}&text={3}&userfield=&maxsplit=4",
                    "YOUR_SMSGLOBAL_USER", "YOUR_SMSGLOBAL_PASSWORD", phone, msg);
                webrequest.ContentLength = data.Length;

                using (StreamWriter logwriter = new StreamWriter(webrequest.GetRequestStream()))
                {
                    logwriter.Write(data);
                    logwriter.Flush();
                    // The request stream is closed before GetResponse so that the whole body has
                    // been sent when the response is read.
                    logwriter.Close();

                    using (StreamReader logreader = new StreamReader(webrequest.GetResponse().GetResponseStream()))
                    {
                        string response = logreader.ReadToEnd();

                        logreader.Close();

                        if (response.Contains("OK"))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

    }
}
