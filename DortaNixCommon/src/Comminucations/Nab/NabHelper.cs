/*
 * Builds an XML payment request for a card payment gateway, posts it and turns the XML reply into
 * a merchant transaction result. SendPaymentRequest copies the caller's transaction into a tree of
 * request objects (message info, merchant info, and one transaction with card details), serializes
 * that tree with GenerateBodyXml, sends it through WebserviceProxy and blocks until the reply
 * arrives. A successful, non-empty reply is parsed by DeserilizeResult into the response object
 * tree. The approved flag then decides whether the result carries the transaction and preauth IDs
 * or the response text. The request and response classes map properties to element names through
 * XmlSerializer attributes, and their constructors supply defaults that stand whenever a value is
 * never set or an element is absent.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Xml.Serialization;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Comminucations.Nab
{
    public class NabHelper
    {
        /// <summary>
        /// Only the approved path sets Result to true. When the web call fails or returns an empty
        /// body, the result is returned exactly as constructed. The caller's merchant account
        /// replaces the default merchant info in the request.
        /// </summary>
        public static MerchantTransactionResultDto SendPaymentRequest(MerchantTransactionDto dto, NabMerchantInfo merchangeAccount)
        {
            MerchantTransactionResultDto result = new MerchantTransactionResultDto();
            NabMessageRequestDto bodyDto = new NabMessageRequestDto();
            bodyDto.MessageInfo.MessageId = dto.TransactionUniqueID;
            // Payment's code is set before the switch, so any transaction type the switch does not
            // list is sent as code 0.
            bodyDto.Payment.TxnList.Txn.TxnType = "0";

            switch (dto.TransactionType)
            {
                case MerchantTransactionType.Payment:
                    bodyDto.Payment.TxnList.Txn.TxnType = "0";
                    break;
                case MerchantTransactionType.Preauthorise:
                    bodyDto.Payment.TxnList.Txn.TxnType = "10";
                    break;
                case MerchantTransactionType.PreauthoriseComplete:
                    bodyDto.Payment.TxnList.Txn.TxnType = "11";
                    break;
                case MerchantTransactionType.Refund:
                    bodyDto.Payment.TxnList.Txn.TxnType = "4";
                    break;
            }

            // The value is formatted as a whole number with invariant group separators, which are
            // then stripped; for example, 123456 becomes "123,456" and then "123456". Any
            // fractional part is rounded away by the n0 format.
            bodyDto.Payment.TxnList.Txn.Amount = dto.ValueInCents.ToString("n0", CultureInfo.InvariantCulture).Replace(",", "");

            // Currencies not listed here keep the empty default, so the currency element is sent
            // empty.
            switch (dto.Currency)
            {
                case CurrencyType.AUD:
                    bodyDto.Payment.TxnList.Txn.Currency = "AUD";
                    break;
                case CurrencyType.USD:
                    bodyDto.Payment.TxnList.Txn.Currency = "USD";
                    break;
                case CurrencyType.NZD:
                    bodyDto.Payment.TxnList.Txn.Currency = "NZD";
                    break;
                case CurrencyType.CAD:
                    bodyDto.Payment.TxnList.Txn.Currency = "CAD";
                    break;
                case CurrencyType.CHF:
                    bodyDto.Payment.TxnList.Txn.Currency = "CHF";
                    break;
                case CurrencyType.EUR:
                    bodyDto.Payment.TxnList.Txn.Currency = "EUR";
                    break;
                case CurrencyType.GBP:
                    bodyDto.Payment.TxnList.Txn.Currency = "GBP";
                    break;
                case CurrencyType.HKD:
                    bodyDto.Payment.TxnList.Txn.Currency = "HKD";
                    break;
                case CurrencyType.JPY:
                    bodyDto.Payment.TxnList.Txn.Currency = "JPY";
                    break;
                case CurrencyType.SGD:
                    bodyDto.Payment.TxnList.Txn.Currency = "SGD";
                    break;
                case CurrencyType.ZAR:
                    bodyDto.Payment.TxnList.Txn.Currency = "ZAR";
                    break;
                case CurrencyType.INR:
                    bodyDto.Payment.TxnList.Txn.Currency = "INR";
                    break;
                case CurrencyType.NOK:
                    bodyDto.Payment.TxnList.Txn.Currency = "NOK";
                    break;
            }

            bodyDto.Payment.TxnList.Txn.PurchaseOrderNumber = dto.OrderNumber;

            bodyDto.Payment.TxnList.Txn.CardInfo.CardNumber = dto.CardNumber;
            // Expiry is sent as a two-digit month and a two-digit year joined by a slash, for
            // example "03/27".
            bodyDto.Payment.TxnList.Txn.CardInfo.ExpireDate = dto.ExireDate.ToString("MM/yy", CultureInfo.InvariantCulture);

            // An empty Ccv leaves Cvv at its empty default, and XmlSerializer still writes that as
            // an empty ccv element rather than leaving it out.
            if (dto.Ccv != string.Empty)
            {
                bodyDto.Payment.TxnList.Txn.CardInfo.Cvv = dto.Ccv;
            }

            // The same applies to preauthID: without an ID from an earlier preauthorisation, the
            // element is written empty.
            if (dto.PreAuthID != string.Empty)
            {
                bodyDto.Payment.TxnList.Txn.PreAuthID = dto.PreAuthID;
            }

            // The caller's merchant ID and password are what get serialized from here. Its
            // MerchantTestUrl flag is never serialized and only picks the URL below.
            bodyDto.MerchantInfo = merchangeAccount;

            var body = GenerateBodyXml(bodyDto);

            var requestDto = new WebserviceDto();
            var serverDto = new Common.Dto.WebserviceServerSettingsDto();
            serverDto.Url = Consts.NABSettings.MerchantUrl;
            if (merchangeAccount.MerchantTestUrl)
            {
                serverDto.Url = Consts.NABSettings.MerchantTestUrl;
            }
            requestDto.ServerSettings = serverDto;
            requestDto.Body = body;
            requestDto.ContentType = "text/xml";

            var responseTask = WebserviceProxy.SendWebservice(requestDto);

            // Reading Result waits for the task to finish; later Result reads return the same
            // completed value without sending again.
            if (responseTask.Result.Success && responseTask.Result.ResultBody != string.Empty)
            {
                // A reply that does not deserialize into the response shape makes Deserialize
                // throw, and nothing in this method catches it, so the exception reaches the
                // caller.
                var response = DeserilizeResult(responseTask.Result.ResultBody);

                // Approval is matched case-insensitively against "yes". A reply without an
                // approved element keeps the empty default and falls into the error branch.
                if (response.Payment.TxnList.Txn.Approved.ToLower() == "yes")
                {
                    result.Result = true;
                    result.ServerTxnID = response.Payment.TxnList.Txn.TransactionID;
                    result.PreAuthId = response.Payment.TxnList.Txn.PreauthID;
                }
                else
                {
                    result.ErrorNote = response.Payment.TxnList.Txn.ResponseText;
                }

                // The message ID echoed in the reply is recorded whether or not the transaction
                // was approved.
                result.DortanixTxnID = response.MessageInfo.MessageId;

            }

            // This runs on every normal return, including a failed call or an empty reply.
            Console.WriteLine("Complete");

            return result;
        }

        /// <summary>
        /// Reads the reply with DTD processing prohibited and no resolver, so a reply containing a
        /// DTD throws an XmlException and no external resource is fetched. Elements missing from
        /// the reply keep the values set by the response constructors.
        /// </summary>
        private static NabMessageResponseDto DeserilizeResult(string content)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(NabMessageResponseDto));
            using (var reader = new System.IO.StringReader(content))
            using (var xmlReader = System.Xml.XmlReader.Create(reader, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (NabMessageResponseDto)serializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        /// Serializes any object using its runtime type. The empty prefix and namespace pair stops
        /// XmlSerializer from adding the xsi and xsd namespace declarations to the root. Because a
        /// StringWriter is used, the XML declaration names utf-16 as the encoding.
        /// </summary>
        private static string GenerateBodyXml(object obj)
        {
            XmlSerializer x = new XmlSerializer(obj.GetType());
            using (var stringwriter = new System.IO.StringWriter())
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                x.Serialize(stringwriter, obj, ns);
                return stringwriter.ToString();
            }
        }
    }

    /// <summary>
    /// XmlRoot with an empty namespace makes the root element NABTransactMessage with no namespace,
    /// the same root the response class expects.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "NABTransactMessage")]
    public class NabMessageRequestDto
    {
        public NabMessageRequestDto()
        {
            MessageInfo = new NabMessageInfotDto();
            MerchantInfo = new NabMerchantInfo();
            // SendPaymentRequest never changes RequestType, so refunds and preauthorisations go
            // out under the Payment request type and differ only in txnType.
            RequestType = "Payment";
            Payment = new NabPayment();
        }

        [XmlElement(ElementName = "MessageInfo")]
        public NabMessageInfotDto MessageInfo { get; set; }
        [XmlElement(ElementName = "MerchantInfo")]
        public NabMerchantInfo MerchantInfo { get; set; }
        [XmlElement(ElementName = "RequestType")]
        public string RequestType { get; set; }
        [XmlElement(ElementName = "Payment")]
        public NabPayment Payment { get; set; }
    }

    public class NabMessageInfotDto
    {
        public NabMessageInfotDto()
        {
            MessageId = string.Empty;
            // The timestamp is taken from the UTC clock when the object is built: the custom date
            // pattern is followed by three literal zeros and a "+000" suffix.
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

    public class NabMerchantInfo
    {
        public NabMerchantInfo()
        {
            // The defaults come from the configured settings. With MerchantTestUrl false, the
            // production URL is used unless a caller sets the flag.
            MechantId = Consts.NABSettings.MerchantID;
            MechantPwd = Consts.NABSettings.MechantPwd;
            MerchantTestUrl = false;
        }

        [XmlElement(ElementName = "merchantID")]
        public string MechantId { get; set; }

        [XmlElement(ElementName = "password")]
        public string MechantPwd { get; set; }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML; SendPaymentRequest reads it only to choose the
        /// test URL.
        /// </summary>
        [XmlIgnore]
        public bool MerchantTestUrl { get; set; }
    }

    public class NabPayment
    {
        public NabPayment()
        {
            TxnList = new NabTxnList();
        }

        [XmlElement(ElementName = "TxnList")]
        public NabTxnList TxnList { get; set; }
    }

    public class NabTxnList
    {
        public NabTxnList()
        {
            // count is written as an attribute and stays "1", matching the single Txn this list
            // holds.
            count = "1";
            Txn = new NabTxn();
        }

        [XmlAttribute]
        public string count { get; set; }

        [XmlElement(ElementName = "Txn")]
        public NabTxn Txn { get; set; }
    }

    public class NabTxn
    {
        public NabTxn()
        {
            // The ID attribute and txnSource are fixed here; SendPaymentRequest sets neither of
            // them.
            ID = "1";
            TxnType = string.Empty;
            TxnSource = "23";
            Amount = string.Empty;
            PurchaseOrderNumber = string.Empty;
            CardInfo = new NabCreditCardInfo();
            Currency = string.Empty;
            PreAuthID = string.Empty;
        }

        [XmlAttribute]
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

        [XmlElement(ElementName = "preauthID")]
        public string PreAuthID { get; set; }

        [XmlElement(ElementName = "CreditCardInfo")]
        public NabCreditCardInfo CardInfo { get; set; }
    }

    public class NabCreditCardInfo
    {
        public NabCreditCardInfo()
        {
            CardNumber = string.Empty;
            ExpireDate = string.Empty;
            Cvv = string.Empty;
        }

        [XmlElement(ElementName = "cardNumber")]
        public string CardNumber { get; set; }

        [XmlElement(ElementName = "expiryDate")]
        public string ExpireDate { get; set; }

        [XmlElement(ElementName = "ccv")]
        public string Cvv { get; set; }
    }

    /// <summary>
    /// This class mirrors the request layout and adds a Status element. XmlSerializer builds it
    /// through this constructor, then overwrites only the properties whose elements appear in the
    /// reply.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "NABTransactMessage")]
    public class NabMessageResponseDto
    {
        public NabMessageResponseDto()
        {
            MessageInfo = new NabMessageInfoResponsetDto();
            MerchantInfo = new NabMerchantInfoResponse();
            RequestType = "Payment";
            Payment = new NabPaymentResponse();
            Status = new NabStatusResponse();
        }

        [XmlElement(ElementName = "MessageInfo")]
        public NabMessageInfoResponsetDto MessageInfo { get; set; }
        [XmlElement(ElementName = "MerchantInfo")]
        public NabMerchantInfoResponse MerchantInfo { get; set; }
        [XmlElement(ElementName = "RequestType")]
        public string RequestType { get; set; }
        [XmlElement(ElementName = "Payment")]
        public NabPaymentResponse Payment { get; set; }
        [XmlElement(ElementName = "Status")]
        public NabStatusResponse Status { get; set; }
    }

    public class NabStatusResponse
    {
        public NabStatusResponse()
        {
            StatusCode = string.Empty;
            StatusDescription = string.Empty;
        }

        [XmlElement(ElementName = "statusCode")]
        public string StatusCode { get; set; }

        [XmlElement(ElementName = "statusDescription")]
        public string StatusDescription { get; set; }
    }

    public class NabMessageInfoResponsetDto
    {
        public NabMessageInfoResponsetDto()
        {
            MessageId = string.Empty;
            // A messageTimestamp element in the reply replaces this locally stamped value.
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

    public class NabMerchantInfoResponse
    {
        public NabMerchantInfoResponse()
        {
            // This comes from settings until a merchantID element in the reply, if present,
            // overwrites it.
            MechantId = Consts.NABSettings.MerchantID;
        }

        [XmlElement(ElementName = "merchantID")]
        public string MechantId { get; set; }
    }

    public class NabPaymentResponse
    {
        public NabPaymentResponse()
        {
            TxnList = new NabTxnListResponse();
        }

        [XmlElement(ElementName = "TxnList")]
        public NabTxnListResponse TxnList { get; set; }
    }

    public class NabTxnListResponse
    {
        public NabTxnListResponse()
        {
            count = "1";
            Txn = new NabTxnResponse();
        }

        [XmlAttribute]
        public string count { get; set; }

        [XmlElement(ElementName = "Txn")]
        public NabTxnResponse Txn { get; set; }
    }

    /// <summary>
    /// SendPaymentRequest reads approved, responseText, txnID and preauthID from this object.
    /// </summary>
    public class NabTxnResponse
    {
        public NabTxnResponse()
        {
            ID = "1";
            TxnType = string.Empty;
            TxnSource = "23";
            Amount = string.Empty;
            PurchaseOrderNumber = string.Empty;
            CardInfo = new NabCreditCardInfoResponse();
            Currency = string.Empty;
            ResponseCode = string.Empty;
            Approved = string.Empty;
            ResponseText = string.Empty;
            SettlementDate = string.Empty;
            TransactionID = string.Empty;
            PreauthID = string.Empty;
        }

        [XmlAttribute]
        public string ID { get; set; }

        [XmlElement(ElementName = "preauthID")]
        public string PreauthID { get; set; }

        [XmlElement(ElementName = "txnID")]
        public string TransactionID { get; set; }

        [XmlElement(ElementName = "settlementDate")]
        public string SettlementDate { get; set; }

        [XmlElement(ElementName = "responseText")]
        public string ResponseText { get; set; }

        [XmlElement(ElementName = "responseCode")]
        public string ResponseCode { get; set; }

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
        public NabCreditCardInfoResponse CardInfo { get; set; }
    }

    /// <summary>
    /// Unlike the request card info, the response card info also maps a preauthID element.
    /// </summary>
    public class NabCreditCardInfoResponse
    {
        public NabCreditCardInfoResponse()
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
