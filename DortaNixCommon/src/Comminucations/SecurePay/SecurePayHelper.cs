/*
 * Turns one MerchantTransactionDto into a SecurePayMessage XML document, posts it through
 * WebserviceProxy and reads the gateway's XML reply into a MerchantTransactionResultDto.
 * SendPaymentRequest fills a SecurePayMessageRequestDto tree whose constructors already supply
 * fixed values such as the API version, timeout, transaction source and a single Txn.
 * GenerateBodyXml then serializes that tree, and DeserilizeResult parses the reply into the
 * parallel SecurePayMessageResponseDto tree. Both trees use the same root name and mostly the same
 * element names, so each attribute name must match what the gateway sends or expects.
 * SecurePaySettings supplies the default merchant credentials and both gateway URLs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DortaNix.Common.Dto;
using static DortaNix.Common.Consts;

namespace DortaNix.Common.Comminucations.SecurePay
{
    /// <summary>
    /// Sends one card transaction to the XML gateway and maps its reply onto
    /// MerchantTransactionResultDto.
    /// </summary>
    public class SecurePayHelper
    {

        /// <summary>
        /// On a failed call or an empty reply body the result is returned unchanged, with Result
        /// false and no ErrorNote.
        /// </summary>
        public static MerchantTransactionResultDto SendPaymentRequest(MerchantTransactionDto dto, SecurePayMerchantInfo merchangeAccount)
        {

            var result = new MerchantTransactionResultDto();

            // The constructor builds the whole nested tree (message info, merchant info, payment,
            // one Txn and an empty card block), so the assignments below can write into nested
            // properties without creating or null-checking them first.
            var request = new SecurePayMessageRequestDto();
            // TransactionUniqueID becomes the message ID, and the same ID is read back into
            // DortanixTxnID.
            request.MessageInfo.MessageId = dto.TransactionUniqueID;

            request.Payment.TxnList.Txn.TxnType = "0";

            // Gateway transaction codes: "0" payment, "10" preauthorise, "11" preauthorise
            // complete, "4" refund; any other type stays "0".
            switch (dto.TransactionType)
            {
                case Enumerator.MerchantTransactionType.Payment:
                    request.Payment.TxnList.Txn.TxnType = "0";
                    break;

                case Enumerator.MerchantTransactionType.Preauthorise:
                    request.Payment.TxnList.Txn.TxnType = "10";
                    break;

                case Enumerator.MerchantTransactionType.PreauthoriseComplete:
                    request.Payment.TxnList.Txn.TxnType = "11";
                    break;

                case Enumerator.MerchantTransactionType.Refund:
                    request.Payment.TxnList.Txn.TxnType = "4";
                    break;
            }

            // The amount is sent in cents, and the "n0" format is used with its group separators
            // removed, e.g. 123456 cents gives "123456".
            request.Payment.TxnList.Txn.Amount = dto.ValueInCents.ToString("n0", CultureInfo.InvariantCulture).Replace(",","");

            // Only AUD and USD are mapped; any other currency leaves Currency as the empty string
            // from the SecurePayTxn constructor, which the serializer writes as an empty currency
            // element.
            switch (dto.Currency)
            {
                case Enumerator.CurrencyType.AUD:
                    request.Payment.TxnList.Txn.Currency = "AUD";
                    break;

                case Enumerator.CurrencyType.USD:
                    request.Payment.TxnList.Txn.Currency = "USD";
                    break;
            }

            request.Payment.TxnList.Txn.PurchaseOrderNumber = dto.OrderNumber;
            request.Payment.TxnList.Txn.CardInfo.CardNumber = dto.CardNumber;
            // Expiry is formatted as two-digit month and year, e.g. March 2027 gives "03/27".
            request.Payment.TxnList.Txn.CardInfo.ExpireDate = dto.ExireDate.ToString("MM/yy", CultureInfo.InvariantCulture);
            // When Ccv is empty, Cvv keeps its constructor default of string.Empty, so the ccv
            // element is still written, just with no content; the same holds for preauthID below.
            if (dto.Ccv!=string.Empty)
            {
                request.Payment.TxnList.Txn.CardInfo.Cvv = dto.Ccv;
            }

            // PreAuthID is set only when not empty, since a preauthorise complete needs the ID of
            // the earlier preauthorisation.
            if (dto.PreAuthID != string.Empty)
            {
                request.Payment.TxnList.Txn.CardInfo.PreAuthID = dto.PreAuthID;
            }
            


            // The merchant account is embedded in the body so that its ID and password are sent
            // inside the XML.
            request.MerchantInfo = merchangeAccount;

            // Serialization happens only after every field, including MerchantInfo, is set; a
            // change made to request after this line would not reach the body.
            var requestBody = GenerateBodyXml(request);

            var webserviceDto = new WebserviceDto();
            var webServerSettingDto = new WebserviceServerSettingsDto();
            // The live URL is the default, and the account's MerchantTestUrl flag is the only
            // thing that switches the call to the test endpoint.
            webServerSettingDto.Url = SecurePaySettings.MerchantUrl;

            if (merchangeAccount.MerchantTestUrl)
            {
                webServerSettingDto.Url = SecurePaySettings.MerchantTestUrl;
            }

            webserviceDto.ServerSettings = webServerSettingDto;
            webserviceDto.Body = requestBody;
            webserviceDto.ContentType = "text/xml";

            // Only Success and ResultBody of the returned details are used to decide what happens
            // next.
            var details = WebserviceProxy.SendWebservice(webserviceDto);
            // Both checks are needed, because a successful call with an empty body would otherwise
            // reach the deserializer with no root element to read.
            if (details.Result.Success && details.Result.ResultBody!=string.Empty)
            {
                // An exception thrown while deserializing the reply is not caught in this method
                // and reaches the caller instead of producing a false result.
                var resultdto = DeserilizeResult(details.Result.ResultBody);

                // Approval is taken from the "approved" element compared case-insensitively
                // against "yes".
                if (resultdto.Payment.TxnList.Txn.Approved.ToLower() == "yes")
                {
                    // The preauthID copied here is the value that a later preauthorise complete
                    // passes back in as dto.PreAuthID, which is then set on the request's card
                    // block.
                    result.Result = true;
                    result.ServerTxnID = resultdto.Payment.TxnList.Txn.TransactionID;
                    result.PreAuthId = resultdto.Payment.TxnList.Txn.PreauthID;

                }
                else
                {
                    // If the reply has no approved element, Approved keeps its empty default from
                    // SecurePayTxnResponse, so the transaction is treated as declined and
                    // ResponseText, empty if also missing, becomes the note.
                    result.ErrorNote = resultdto.Payment.TxnList.Txn.ResponseText;
                }

                // The DortanixTxnID is taken from the message ID echoed back in the reply.
                result.DortanixTxnID = resultdto.MessageInfo.MessageId;
            }

            // Written on every path, approved, declined or failed, just before the result is
            // returned.
            Console.WriteLine("Complete");
            return result;
        }

        /// <summary>
        /// Elements missing from the reply keep the values set by the response constructors, e.g. a
        /// reply with no Status block leaves StatusCode as string.Empty.
        /// </summary>
        private static SecurePayMessageResponseDto DeserilizeResult(string content)
        {

            XmlSerializer serializer = new XmlSerializer(typeof(SecurePayMessageResponseDto));
            using (TextReader reader = new StringReader(content))
            {
                return (SecurePayMessageResponseDto)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Serializes the request object with an empty namespace map so that no xsi or xsd
        /// namespace declarations appear on the root.
        /// </summary>
        private static string GenerateBodyXml(object obj)
        {
            // The serializer is built from the runtime type, so the root and element names come
            // from the XML attributes on whatever object is passed, here
            // SecurePayMessageRequestDto.
            var o = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            using (var writer = new StringWriter())
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                o.Serialize(writer, obj, ns);
                // A StringWriter reports UTF-16 as its encoding, so the XML declaration at the top
                // of the returned text names utf-16.
                return writer.ToString();
            }

        }
    }

    /// <summary>
    /// The request root element is SecurePayMessage; the element names below must match the
    /// gateway's XML names exactly.
    /// </summary>
    [XmlRootAttribute("SecurePayMessage", Namespace = "")]
    public class SecurePayMessageRequestDto
    {
        /// <summary>
        /// RequestType stays "Payment" for every transaction sent by SendPaymentRequest; refunds
        /// and preauthorisations are told apart only by txnType.
        /// </summary>
        public SecurePayMessageRequestDto()
        {
            MessageInfo = new SecurePayMessageInfotDto();
            MerchantInfo = new SecurePayMerchantInfo();
            RequestType = "Payment";
            Payment = new SecurePayPayment();
        }

        [XmlElement(ElementName = "MessageInfo")]
        public SecurePayMessageInfotDto MessageInfo { get; set; }

        [XmlElement(ElementName = "MerchantInfo")]
        public SecurePayMerchantInfo MerchantInfo { get; set; }

        [XmlElement(ElementName = "RequestType")]
        public string RequestType { get; set; }

        [XmlElement(ElementName = "Payment")]
        public SecurePayPayment Payment { get; set; }
    }

    public class SecurePayMessageInfotDto
    {
        public SecurePayMessageInfotDto()
        {
            // MessageId starts empty and is filled from TransactionUniqueID; the timestamp below
            // is taken when this object is constructed, which in SendPaymentRequest is before the
            // body is serialized and sent.
            MessageId = string.Empty;
            // The timestamp pattern puts the day before the month, then milliseconds padded with
            // three zeros and a "+000" offset.
            MessageTimestamp = DateTime.UtcNow.ToString("yyyyddMMHHmmssfff000") + "+000";
            // Timeout and API version are plain strings that SendPaymentRequest never changes, so
            // every request carries these values.
            TimeoutValue = "60";
            APiVersion = "xml-4.2";
        }

        [XmlElement(ElementName = "messageID")]
        public string MessageId { get; set; }

        [XmlElement(ElementName = "messageTimestamp")]
        public string MessageTimestamp { get; set; }

        [XmlElement(ElementName = "timeoutValue")]
        public string TimeoutValue { get; set; }

        [XmlElement(ElementName = "apiVersion")]
        public string APiVersion { get; set; }
    }


    /// <summary>
    /// The ID and password default from SecurePaySettings, and the caller may overwrite them per
    /// account.
    /// </summary>
    public class SecurePayMerchantInfo
    {
        /// <summary>
        /// These defaults apply only to new instances; SendPaymentRequest replaces the whole
        /// MerchantInfo with the caller's account object, so that object's values are what get
        /// sent.
        /// </summary>
        public SecurePayMerchantInfo()
        {
            MechantId = SecurePaySettings.MerchantID;
            MechantPwd = SecurePaySettings.MechantPwd;
            // False keeps requests on the live URL unless the caller sets it.
            MerchantTestUrl = false;
        }

        [XmlElement(ElementName = "merchantID")]
        public string MechantId { get; set; }

        [XmlElement(ElementName = "password")]
        public string MechantPwd { get; set; }

        /// <summary>
        /// Used only to choose the URL and kept out of the XML sent.
        /// </summary>
        [XmlIgnore]
        public bool MerchantTestUrl { get; set; }

    }

    public class SecurePayPayment
    {
        public SecurePayPayment()
        {
            TxnList = new SecurePayTxnList();
        }

        [XmlElement(ElementName = "TxnList")]
        public SecurePayTxnList TxnList { get; set; }
    }

    public class SecurePayTxnList
    {

        public SecurePayTxnList()
        {
            // The request always carries exactly one transaction, so count is fixed at "1" with a
            // Txn ID of "1".
            count = "1";
            Txn = new SecurePayTxn();
        }


        /// <summary>
        /// Written as an attribute on the TxnList element rather than as a child element, e.g.
        /// TxnList count="1".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string count { get; set; }

        [XmlElement(ElementName = "Txn")]
        public SecurePayTxn Txn { get; set; }
    }

    public class SecurePayTxn
    {
        public SecurePayTxn()
        {
            ID = "1";
            TxnType = string.Empty;
            // TxnSource is fixed here and SendPaymentRequest does not change it, so every request
            // sends "23".
            TxnSource = "23";
            Amount = string.Empty;
            PurchaseOrderNumber = string.Empty;
            CardInfo = new SecurePayCreditCardInfo();
            Currency = string.Empty;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID { get; set; }

        [XmlElement(ElementName = "txnType")]
        public string TxnType { get; set; }

        [XmlElement(ElementName = "txnSource")]
        public string TxnSource { get; set; }

        [XmlElement(ElementName = "amount")]
        public string Amount { get; set; }

        [XmlElement(ElementName = "purchaseOrderNo")]
        public string PurchaseOrderNumber { get; set; }

        [XmlElement(ElementName = "currency")]
        public string Currency { get; set; }

        [XmlElement(ElementName = "CreditCardInfo")]
        public SecurePayCreditCardInfo CardInfo { get; set; }
    }

    /// <summary>
    /// Every field starts as string.Empty rather than null, so the serializer writes each element,
    /// empty where unset, instead of leaving it out.
    /// </summary>
    public class SecurePayCreditCardInfo
    {
        public SecurePayCreditCardInfo()
        {
            CardNumber = string.Empty;
            ExpireDate = string.Empty;
            Cvv = string.Empty;
            PreAuthID = string.Empty;
        }

        [XmlElement(ElementName = "cardNumber")]
        public string CardNumber { get; set; }

        [XmlElement(ElementName = "expiryDate")]
        public string ExpireDate { get; set; }

        [XmlElement(ElementName = "ccv")]
        public string Cvv { get; set; }

        [XmlElement(ElementName = "preauthID")]
        public string PreAuthID { get; set; }
    }



    /// <summary>
    /// Same root name as the request, so one XML shape is read back with the extra Status and
    /// result fields.
    /// </summary>
    [XmlRootAttribute("SecurePayMessage", Namespace = "")]
    public class SecurePayMessageResponseDto
    {
        /// <summary>
        /// The deserializer runs this constructor first, so every nested object exists and
        /// SendPaymentRequest can read Payment.TxnList.Txn.Approved even when the reply omits those
        /// elements.
        /// </summary>
        public SecurePayMessageResponseDto()
        {
            MessageInfo = new SecurePayMessageInfoResponsetDto();
            MerchantInfo = new SecurePayMerchantInfoResponse();
            RequestType = "Payment";
            Payment = new SecurePayPaymentResponse();
            // Status is parsed from the reply, but SendPaymentRequest never reads it; only the Txn
            // fields decide the result.
            Status = new SecurePayStatusResponse();
        }

        [XmlElement(ElementName = "MessageInfo")]
        public SecurePayMessageInfoResponsetDto MessageInfo { get; set; }

        [XmlElement(ElementName = "MerchantInfo")]
        public SecurePayMerchantInfoResponse MerchantInfo { get; set; }

        [XmlElement(ElementName = "RequestType")]
        public string RequestType { get; set; }

        [XmlElement(ElementName = "Payment")]
        public SecurePayPaymentResponse Payment { get; set; }

        [XmlElement(ElementName = "Status")]
        public SecurePayStatusResponse Status { get; set; }
    }

    public class SecurePayStatusResponse
    {
        public SecurePayStatusResponse()
        {
            StatusCode = string.Empty;
            StatusDescription = string.Empty;
        }

        [XmlElement(ElementName = "statusCode")]
        public string StatusCode { get; set; }

        [XmlElement(ElementName = "statusDescription")]
        public string StatusDescription { get; set; }
    }

    public class SecurePayMessageInfoResponsetDto
    {
        public SecurePayMessageInfoResponsetDto()
        {
            MessageId = string.Empty;
            // A timestamp in the reply replaces this value; without one it shows when the response
            // object was constructed, not a gateway time.
            MessageTimestamp = DateTime.UtcNow.ToString("yyyyddMMHHmmssfff000") + "+000";
            TimeoutValue = "60";
            APiVersion = "xml-4.2";
        }

        [XmlElement(ElementName = "messageID")]
        public string MessageId { get; set; }

        [XmlElement(ElementName = "messageTimestamp")]
        public string MessageTimestamp { get; set; }

        [XmlElement(ElementName = "timeoutValue")]
        public string TimeoutValue { get; set; }

        [XmlElement(ElementName = "apiVersion")]
        public string APiVersion { get; set; }
    }

    public class SecurePayMerchantInfoResponse
    {
        public SecurePayMerchantInfoResponse()
        {
            // Starts as the configured merchant ID and is replaced by the reply's merchantID
            // element when present.
            MechantId = SecurePaySettings.MerchantID;
        }

        [XmlElement(ElementName = "merchantID")]
        public string MechantId { get; set; }
    }

    public class SecurePayPaymentResponse
    {
        public SecurePayPaymentResponse()
        {
            TxnList = new SecurePayTxnListResponse();
        }

        [XmlElement(ElementName = "TxnList")]
        public SecurePayTxnListResponse TxnList { get; set; }
    }

    public class SecurePayTxnListResponse
    {

        public SecurePayTxnListResponse()
        {
            count = "1";
            Txn = new SecurePayTxnResponse();
        }


        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string count { get; set; }

        [XmlElement(ElementName = "Txn")]
        public SecurePayTxnResponse Txn { get; set; }
    }

    public class SecurePayTxnResponse
    {
        public SecurePayTxnResponse()
        {
            ID = "1";
            TxnType = string.Empty;
            TxnSource = "23";
            Amount = string.Empty;
            PurchaseOrderNumber = string.Empty;
            CardInfo = new SecurePayCreditCardInfoResponse();
            Currency = string.Empty;

            ResponseCode = string.Empty;
            Approved = string.Empty;
            ResponseText = string.Empty;
            SettlementDate = string.Empty;
            TransactionID = string.Empty;
            PreauthID = string.Empty;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID { get; set; }

        /// <summary>
        /// Copied into result.PreAuthId only when the transaction is approved.
        /// </summary>
        [XmlElement(ElementName = "preauthID")]
        public string PreauthID { get; set; }

        /// <summary>
        /// Copied into result.ServerTxnID only when the transaction is approved.
        /// </summary>
        [XmlElement(ElementName = "txnID")]
        public string TransactionID { get; set; }

        [XmlElement(ElementName = "settlementDate")]
        public string SettlementDate { get; set; }

        /// <summary>
        /// Copied into result.ErrorNote only when the transaction is not approved.
        /// </summary>
        [XmlElement(ElementName = "responseText")]
        public string ResponseText { get; set; }

        /// <summary>
        /// Parsed from the reply, but SendPaymentRequest does not use it.
        /// </summary>
        [XmlElement(ElementName = "responseCode")]
        public string ResponseCode { get; set; }

        /// <summary>
        /// Compared after lowercasing, so "Yes" or "YES" approves, while "No" or an empty value
        /// does not.
        /// </summary>
        [XmlElement(ElementName = "approved")]
        public string Approved { get; set; }

        [XmlElement(ElementName = "txnType")]
        public string TxnType { get; set; }

        [XmlElement(ElementName = "txnSource")]
        public string TxnSource { get; set; }

        [XmlElement(ElementName = "amount")]
        public string Amount { get; set; }

        [XmlElement(ElementName = "purchaseOrderNo")]
        public string PurchaseOrderNumber { get; set; }

        [XmlElement(ElementName = "currency")]
        public string Currency { get; set; }

        [XmlElement(ElementName = "CreditCardInfo")]
        public SecurePayCreditCardInfoResponse CardInfo { get; set; }
    }

    /// <summary>
    /// Mirrors the request card block so that echoed card details can be parsed; SendPaymentRequest
    /// reads none of these fields.
    /// </summary>
    public class SecurePayCreditCardInfoResponse
    {
        public SecurePayCreditCardInfoResponse()
        {
            CardNumber = string.Empty;
            ExpireDate = string.Empty;
            Cvv = string.Empty;
            PreAuthID = string.Empty;
        }

        [XmlElement(ElementName = "cardNumber")]
        public string CardNumber { get; set; }

        [XmlElement(ElementName = "expiryDate")]
        public string ExpireDate { get; set; }

        [XmlElement(ElementName = "ccv")]
        public string Cvv { get; set; }

        [XmlElement(ElementName = "preauthID")]
        public string PreAuthID { get; set; }
    }

}
