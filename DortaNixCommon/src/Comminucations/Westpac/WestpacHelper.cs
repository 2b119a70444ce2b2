/*
 * Sends a card payment to the Westpac merchant transactions endpoint and turns the reply into a
 * MerchantTransactionResultDto. SendPaymentRequest copies the transaction and merchant account
 * details into a WestpacMessageRequestDto and serializes it to JSON. It then posts that JSON
 * through WebserviceProxy with a Basic authorization header. The response body is deserialized
 * into WestpacMessageResponseDto on both success and failure. An approval sets the result flag and
 * receipt number, and a refusal or error builds ErrorNote from the gateway's messages. The method
 * is static and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Dto;
using static DortaNix.Common.Consts;

namespace DortaNix.Common.Comminucations.Westpac
{
    public class WestpacHelper
    {

        /// <summary>
        /// The result is true only when the call succeeds, the body is non-empty and the status
        /// reads approved in any letter case. In every other case Result is left as constructed,
        /// and ErrorNote carries whatever reason the gateway returned.
        /// </summary>
        public static MerchantTransactionResultDto SendPaymentRequest(MerchantTransactionDto dto, WestpacMerchantInfo merchangeAccount)
        {
            var result = new MerchantTransactionResultDto();
            var request = new WestpacMessageRequestDto();

            request.supplierBusinessCode = merchangeAccount.SupplierBusinessCode;

            // Transaction types that no case matches keep the constructor default of PAYMENT.
            switch (dto.TransactionType)
            {
                case Enumerator.MerchantTransactionType.Payment:
                    request.transactionType = "PAYMENT";
                    break;

                case Enumerator.MerchantTransactionType.Preauthorise:
                    request.transactionType = "";
                    break;

                case Enumerator.MerchantTransactionType.PreauthoriseComplete:
                    request.transactionType = "";
                    break;

                case Enumerator.MerchantTransactionType.Refund:
                    request.transactionType = "";
                    break;
            }

            // principalAmount holds whole currency units, so the cent value is divided by 100
            // before it is assigned.
            request.principalAmount = dto.ValueInCents / 100;

            // Currencies other than AUD and USD keep the constructor default of AUD.
            switch (dto.Currency)
            {
                case Enumerator.CurrencyType.AUD:
                    request.currency = "AUD";
                    break;

                case Enumerator.CurrencyType.USD:
                    request.currency = "USD";
                    break;
            }

            request.customerReferenceNumber = dto.OrderNumber;
            request.creditCard.cardholderName = dto.CardName;
            request.creditCard.cardNumber = dto.CardNumber;
            // The expiry date is split into a two-digit month and a four-digit year; a March
            // expiry gives a month of "03".
            request.creditCard.expiryDateMonth = dto.ExireDate.ToString("MM");
            request.creditCard.expiryDateYear = dto.ExireDate.ToString("yyyy");

            // When Ccv is empty, cvn stays at the empty string set by WestpacCreditCardInfo.
            if (dto.Ccv!=string.Empty)
            {
                request.creditCard.cvn = dto.Ccv;
            }

            var requestMessage = request.Serialize();

            var webserviceDto = new WebserviceDto();
            var webServerSettingDto = new WebserviceServerSettingsDto();
            // The header uses the Basic scheme, with the merchant API key Base64-encoded by
            // StringExtensions.ConvertBase64.
            webServerSettingDto.HeaderFieldValues = "Authorization=Basic " + StringExtensions.ConvertBase64(merchangeAccount.MechantApiKey);
            webServerSettingDto.Url = WestpacSettings.MerchantUrl + "/transactions";

            // The test flag replaces the whole base URL; both the live and test paths end in
            // /transactions.
            if (merchangeAccount.MerchantTestUrl)
            {
                webServerSettingDto.Url = WestpacSettings.MerchantTestUrl + "/transactions";
            }

            webserviceDto.ServerSettings = webServerSettingDto;
            webserviceDto.Body = requestMessage;
            webserviceDto.ContentType = "application/json";

            var details = WebserviceProxy.SendWebservice(webserviceDto);
            // If the call succeeds but the body is empty, the result is returned as constructed,
            // with no ErrorNote.
            if (details.Result.Success)
            {
                if (details.Result.ResultBody != string.Empty)
                {
                    var resultdto = details.Result.ResultBody.Deserialize<WestpacMessageResponseDto>();

                    // The status is lower-cased before the comparison, so both "APPROVED" and
                    // "Approved" count as approved.
                    if (resultdto.status.ToLower() == "approved")
                    {
                        result.Result = true;
                        result.ServerTxnID = resultdto.receiptNumber;
                        result.PreAuthId = "";
                    }
                    else
                    {
                        result.ErrorNote = resultdto.responseCode + " " + resultdto.responseDescription;
                    }

                    // DortanixTxnID takes the receipt number whether the transaction was approved
                    // or declined.
                    result.DortanixTxnID = resultdto.receiptNumber;
                }
            }
            else
            {
                // On failure the body is still parsed for error details. If deserialization gives
                // null, ErrorNote stays untouched.
                var resultdto = details.Result.ResultBody.Deserialize<WestpacMessageResponseDto>();

                if (resultdto!=null)
                {
                    // Every message of every error is appended in order with no separator, so the
                    // messages "A" and "B" become "AB".
                    foreach (var error in resultdto.errors)
                    {
                        foreach (var message in error.messages)
                        {
                            result.ErrorNote += message;
                        }
                    }

                    // Only for status "401", a non-empty customer message is appended after the
                    // error messages.
                    if (resultdto.status == "401")
                    {
                        if (resultdto.customerMessage != null && resultdto.customerMessage != string.Empty )
                        {
                            result.ErrorNote += resultdto.customerMessage;
                        }
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// The JSON request body. The defaults are PAYMENT, AUD and RECURRING. SendPaymentRequest never
    /// sets ipAddress, so it goes out as an empty string.
    /// </summary>
    public class WestpacMessageRequestDto
    {
        public WestpacMessageRequestDto()
        {
            transactionType = "PAYMENT";
            supplierBusinessCode = string.Empty;
            principalAmount = 0;
            currency = "AUD";
            eci = "RECURRING";
            ipAddress = string.Empty;
            creditCard = new WestpacCreditCardInfo();
            customerReferenceNumber = string.Empty;
        }

        public string transactionType { get; set; }

        public string supplierBusinessCode { get; set; }

        public decimal principalAmount { get; set; }
        public string currency { get; set; }
        public string eci { get; set; }

        public string ipAddress { get; set; }


        public string customerReferenceNumber { get; set; }

        public WestpacCreditCardInfo creditCard { get; set; }
    }

    public class WestpacCreditCardInfo
    {
        public WestpacCreditCardInfo()
        {
            cardholderName = string.Empty;
            cardNumber = string.Empty;
            expiryDateMonth = string.Empty;
            expiryDateYear = string.Empty;
            cvn = string.Empty;
        }

        public string cardholderName { get; set; }
        public string cardNumber { get; set; }
        public string expiryDateMonth { get; set; }
        public string expiryDateYear { get; set; }
        public string cvn { get; set; }
    }

    /// <summary>
    /// Per-merchant settings: the API key used for the authorization header, the supplier business
    /// code copied into each request, and the flag that switches to the test URL.
    /// </summary>
    public class WestpacMerchantInfo
    {
        public WestpacMerchantInfo()
        {
            MechantApiKey = string.Empty;
            MerchantTestUrl = false;
            SupplierBusinessCode = string.Empty;
        }

        public string MechantApiKey { get; set; }

        public string SupplierBusinessCode { get; set; }

        public bool MerchantTestUrl { get; set; }
    }

    /// <summary>
    /// The gateway reply. SendPaymentRequest reads only status, receiptNumber, responseCode,
    /// responseDescription, customerMessage and errors.
    /// </summary>
    public class WestpacMessageResponseDto
    {
        public WestpacMessageResponseDto()
        {
            receiptNumber = string.Empty;
            transactionType = string.Empty;
            status = string.Empty;
            customerMessage = string.Empty;
            responseCode = string.Empty;
            responseDescription = string.Empty;
            summaryCode = string.Empty;
            fraudGuardResult = string.Empty;
            customerReferenceNumber = string.Empty;
            paymentReferenceNumber = string.Empty;
            comment = string.Empty;
            source = string.Empty;
            settlementDate = string.Empty;
            transactionTime = string.Empty;
            refundable = false;
            voidable = false;
            errors = new List<WestpacMessageResponseErrorDto>();
        }

        public string receiptNumber { get; set; }
        public string transactionType { get; set; }
        public string status { get; set; }
        public string customerMessage { get; set; }
        public string responseCode { get; set; }
        public string responseDescription { get; set; }
        public string summaryCode { get; set; }
        public string fraudGuardResult { get; set; }
        public string customerReferenceNumber { get; set; }
        public string paymentReferenceNumber { get; set; }
        public string comment { get; set; }
        public string source { get; set; }
        public string settlementDate { get; set; }
        public string transactionTime { get; set; }

        public bool refundable { get; set; }
        public bool voidable { get; set; }

        public List<WestpacMessageResponseErrorDto> errors { get; set; }
    }

    /// <summary>
    /// One error entry. SendPaymentRequest reads only the messages list, appending each message to
    /// ErrorNote.
    /// </summary>
    public class WestpacMessageResponseErrorDto
    {
        public WestpacMessageResponseErrorDto()
        {
            fieldName = string.Empty;
            fieldValue = string.Empty;
            messages = new List<string>();
        }

        public string fieldName { get; set; }
        public string fieldValue { get; set; }
        public List<string> messages { get; set; }
    }
}
