/*
 * Reads a client's merchant configuration from client settings. SendPaymentRequest uses it to
 * route a payment to the matching gateway helper, and IsClientMerchantLinked checks whether it is
 * complete. Both methods deserialize the same setting and fall back to a new
 * ClientMerchantConfigDto when that yields null. IsClientMerchantLinked caches its answer per
 * client, while SendPaymentRequest reads the settings on every call.
 */
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;


namespace DortaNix.Common.Comminucations
{
    public class CreditCardProxy
    {

        public static MerchantTransactionResultDto SendPaymentRequest(long idClient, MerchantTransactionDto dto)
        {
            // The system client never pays through a gateway; it gets null, and settings are not
            // read.
            if (idClient == Consts.SystemIdClient)
            {
                return null;
            }

            var merchantConfigRaw = DataAssistance.ClientSettingsHelper.GetStringOrDefault(idClient, Enumerator.ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, string.Empty);
            // A missing setting arrives as an empty string; when deserializing gives null, a
            // default DTO is used, and the switch runs on whatever MerchantApiType that DTO holds.
            var merchantConfig = merchantConfigRaw.Deserialize<ClientMerchantConfigDto>();
            if (merchantConfig == null)
            {
                merchantConfig = new ClientMerchantConfigDto();
            }

            switch (merchantConfig.MerchantApiType)
            {
                case MerchantApi.SecurePay:
                    var merchant = new Comminucations.SecurePay.SecurePayMerchantInfo()
                    {
                        MerchantTestUrl = merchantConfig.MerchantTestAccount,
                        MechantId = merchantConfig.MerchantAccountNumber,
                        MechantPwd = merchantConfig.MerchantAccountPwd,
                    };
                    return Comminucations.SecurePay.SecurePayHelper.SendPaymentRequest(dto, merchant);

                case MerchantApi.NAB:
                    var nabMerchant = new Comminucations.Nab.NabMerchantInfo()
                    {
                        MerchantTestUrl = merchantConfig.MerchantTestAccount,
                        MechantId = merchantConfig.MerchantAccountNumber,
                        MechantPwd = merchantConfig.MerchantAccountPwd,
                    };
                    return Comminucations.Nab.NabHelper.SendPaymentRequest(dto, nabMerchant);

                case MerchantApi.Westpac:
                    // Westpac maps the same config fields differently: the account number becomes
                    // the API key, and the password field becomes the supplier business code.
                    var westpacMerchant = new Comminucations.Westpac.WestpacMerchantInfo()
                    {
                        MerchantTestUrl = merchantConfig.MerchantTestAccount,
                        MechantApiKey = merchantConfig.MerchantAccountNumber,
                        
                        SupplierBusinessCode = merchantConfig.MerchantAccountPwd
                    };
                    return Comminucations.Westpac.WestpacHelper.SendPaymentRequest(dto, westpacMerchant);


                       case MerchantApi.Braintree:
                            // Braintree builds no merchant info here; its helper receives the
                            // client id instead.
                            return Comminucations.BraintreeTv.BraintreeHelper.SendPaymentRequest(idClient,dto);

                // Any other type, None included, returns null, so callers must handle null here as
                // well as for the system client.
                default:
                    return null;

            }
        }

        public static bool IsClientMerchantLinked(long idClient)
        {
            var key = string.Format("{0}", idClient);


            var cachedObject = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.IsClientMerchantLinked,key);
            // The check is on type, not value, so a cached false is also returned and the settings
            // read is skipped.
            if ((cachedObject != null) && cachedObject is bool)
            {
                return (bool)cachedObject;
            }

            
            var merchantConfigRaw = DataAssistance.ClientSettingsHelper.GetStringOrDefault(idClient, Enumerator.ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, string.Empty);
            var merchantConfig = merchantConfigRaw.Deserialize<ClientMerchantConfigDto>();
            if (merchantConfig == null)
            {
                merchantConfig = new ClientMerchantConfigDto();
            }

            // Fields are compared only with string.Empty, so a null field counts as filled.
            var returnValue = merchantConfig.MerchantAccountNumber != string.Empty && merchantConfig.MerchantAccountPwd != string.Empty && (merchantConfig.MerchantApiType != MerchantApi.None);

            if (merchantConfig.MerchantApiType == MerchantApi.Braintree)
            {
                // For Braintree the earlier result is replaced: only the private key, public key
                // and merchant id matter, and the account number and password are ignored.
                returnValue = merchantConfig.MerchantPrivateKey != string.Empty && merchantConfig.MerchantPublicKey != string.Empty && merchantConfig.MerchantId != string.Empty;
            }
            
            // Stored under the client-id key, for example "42" for client 42, with 120.0 passed to
            // AddToCache. Later calls skip the settings read while the entry lasts, so a settings
            // change goes unseen until it is gone.
            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.IsClientMerchantLinked, returnValue, 120.0, key);



            return returnValue;




        }
    }
}
