/*
 * Wraps the Braintree .NET gateway for one merchant client (idClient) and mirrors its vault in
 * ClientCard rows. Each public method that talks to Braintree first builds a gateway from that
 * client's stored merchant config through GetGateway. LinkNonceToBraintreeCustomer turns a
 * client-side nonce into a vaulted token and a new primary ClientCard. SendPaymentRequest later
 * charges that card's token or customer id and copies the card details back onto the row. The
 * Braintree customer id kept in the customer's client settings decides whether a customer counts
 * as linked, which steers both linking and client-token generation.
 */
using Braintree;
using BusinessObjects;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Environment = Braintree.Environment;

namespace DortaNix.Common.Comminucations.BraintreeTv
{
    public class BraintreeHelper
    {
        /// <summary>
        /// Sends a GraphQL ping to the sandbox endpoint through WebserviceProxy and blocks on the
        /// task. The Success flag is discarded, so the call only shows that the request completes
        /// or throws.
        /// </summary>
        public static void Test()
        {
            WebserviceDto oWebserviceDto = new WebserviceDto();
            WebserviceServerSettingsDto oWebserviceServerSettingsDto = new WebserviceServerSettingsDto();
            oWebserviceServerSettingsDto.Url = "https://payments.sandbox.braintree-api.com/graphql";
            // HeaderFieldValues packs several headers into one string as name=value pairs
            // separated by semicolons.
            oWebserviceServerSettingsDto.HeaderFieldValues = "Authorization=Basic YOUR_PUBLIC_KEY:YOUR_PRIVATE_KEY;Braintree-Version=2019-01-01";
            oWebserviceDto.ServerSettings = oWebserviceServerSettingsDto;
            oWebserviceDto.Body = "{\"query\": \"query { ping }\"}";
            oWebserviceDto.ContentType = "application/json";
            _ = WebserviceProxy.SendWebservice(oWebserviceDto).Result.Success;
        }

        /// <summary>
        /// Charges an existing ClientCard and reports the outcome in a new result DTO. Its fields
        /// stay at their defaults when the card id is not positive or the row can't be loaded.
        /// </summary>
        public static MerchantTransactionResultDto SendPaymentRequest(long idClient, MerchantTransactionDto dto)
        {
            MerchantTransactionResultDto oMerchantTransactionResultDto = new MerchantTransactionResultDto();
            ClientCard oClientCard = new ClientCard();
            bool flag = dto.IdClientCard <= 0 || !oClientCard.LoadByPrimaryKey(dto.IdClientCard);
            if (flag)
            {
                return oMerchantTransactionResultDto;
            }
            BraintreeGateway gateway = GetGateway(idClient);
            // Amount converts cents to currency units with decimal division, so 1999 becomes
            // 19.99. SubmitForSettlement captures the sale in the same call instead of only
            // authorising it.
            TransactionRequest transactionRequest = new TransactionRequest()
            {
                Amount = dto.ValueInCents / 100m,
                Options = new TransactionOptionsRequest()
                {
                    SubmitForSettlement = new bool?(true)
                }
            };
            // A stored token is used when present. Without one, when the card carries a gateway
            // customer id, the sale is made against that customer (the gateway then uses the
            // customer's default method). An exact empty customer id also selects the token path.
            bool flag2 = oClientCard.ClientCardMerchantApiOverrideCustomer != string.Empty && string.IsNullOrEmpty(oClientCard.ClientCardMerchantApiToken);
            if (flag2)
            {
                transactionRequest.CustomerId = oClientCard.ClientCardMerchantApiOverrideCustomer;
            }
            else
            {
                transactionRequest.PaymentMethodToken = oClientCard.ClientCardMerchantApiToken;
            }
            Result<Transaction> result = gateway.Transaction.Sale(transactionRequest);
            // Success needs both a successful API result and an APPROVED processor response;
            // anything else goes to the failure branch.
            bool flag3 = result.IsSuccess() && result.Target.ProcessorResponseType == ProcessorResponseType.APPROVED;
            if (flag3)
            {
                oMerchantTransactionResultDto.Result = true;
                // Both ids are stored as the gateway returns them. The local card row is updated
                // only for credit-card and PayPal instruments.
                oMerchantTransactionResultDto.ServerTxnID = result.Target.NetworkTransactionId;
                oMerchantTransactionResultDto.SettlementBatchId = result.Target.SettlementBatchId;
                bool flag4 = result.Target.PaymentInstrumentType == PaymentInstrumentType.CREDIT_CARD;
                if (flag4)
                {
                    bool flag5 = result.Target.CreditCard != null;
                    if (flag5)
                    {
                        oClientCard.ClientCardDisplayNumber = result.Target.CreditCard.MaskedNumber;
                        // The expiry becomes the first day of the card's expiration month; for
                        // example, year 2027 and month 05 give 1 May 2027.
                        oClientCard.ClientExpireDate = new DateTime(result.Target.CreditCard.ExpirationYear.ToInt(2020), result.Target.CreditCard.ExpirationMonth.ToInt(1), 1);
                        // Only Mastercard, Visa and Amex map to a local type. Other brands keep
                        // their previous ClientCardType, but the new masked number and expiry are
                        // still saved.
                        bool flag6 = result.Target.CreditCard.CardType == CreditCardCardType.MASTER_CARD;
                        if (flag6)
                        {
                            oClientCard.ClientCardType = CreditCardType.MasterCard.ToInt();
                        }
                        else
                        {
                            bool flag7 = result.Target.CreditCard.CardType == CreditCardCardType.VISA;
                            if (flag7)
                            {
                                oClientCard.ClientCardType = CreditCardType.Visa.ToInt();
                            }
                            else
                            {
                                bool flag8 = result.Target.CreditCard.CardType == CreditCardCardType.AMEX;
                                if (flag8)
                                {
                                    oClientCard.ClientCardType = CreditCardType.Amex.ToInt();
                                }
                            }
                        }
                        oClientCard.Save();
                    }
                }
                else
                {
                    // A PayPal payment marks the row as PayPal type. Any other instrument type
                    // leaves the row unsaved.
                    bool flag9 = result.Target.PaymentInstrumentType == PaymentInstrumentType.PAYPAL_ACCOUNT;
                    if (flag9)
                    {
                        oClientCard.ClientCardType = CreditCardType.Paypal.ToInt();
                        oClientCard.Save();
                    }
                }
            }
            else
            {
                oMerchantTransactionResultDto.Result = false;
                // A null Target means no transaction was produced, so only the gateway message is
                // available. Otherwise the note is the processor response type and its text,
                // joined by a space.
                bool flag10 = result.Target == null;
                if (flag10)
                {
                    oMerchantTransactionResultDto.ErrorNote = result.Message;
                }
                else
                {
                    oMerchantTransactionResultDto.ServerTxnID = result.Target.NetworkTransactionId;
                    oMerchantTransactionResultDto.ErrorNote = result.Target.ProcessorResponseType.ToString() + " " + result.Target.ProcessorResponseText;
                    // On a declined transaction the network transaction id fills both ServerTxnID
                    // and DortanixTxnID.
                    oMerchantTransactionResultDto.DortanixTxnID = result.Target.NetworkTransactionId;
                }
            }
            return oMerchantTransactionResultDto;
        }

        /// <summary>
        /// Passes an empty first name, so the new Braintree customer takes the client's own name.
        /// </summary>
        public static long LinkNonceToBraintreeCustomer(long idClient, long customerIdClient, string nonce)
        {
            return LinkNonceToBraintreeCustomer(idClient, customerIdClient, nonce, string.Empty);
        }

        /// <summary>
        /// Vaults a nonce and returns the new ClientCard id. It returns 0 when the gateway call
        /// fails, or when a linked customer already has a non-deleted card with the same token. A
        /// linked customer gets a payment method added to its existing Braintree customer; any
        /// other customer gets a new Braintree customer created with the nonce.
        /// </summary>
        public static long LinkNonceToBraintreeCustomer(long idClient, long customerIdClient, string nonce, string firstName)
        {
            long result = 0L;
            BraintreeGateway gateway = GetGateway(idClient);
            bool flag = CustomerAlreadyLinkedToBraintree(idClient, customerIdClient);
            if (flag)
            {
                // The stored Braintree customer id is non-empty here, because
                // CustomerAlreadyLinkedToBraintree just returned true for this customer.
                string stringOrDefault = ClientSettingsHelper.GetStringOrDefault(customerIdClient, ClientSettingsNames.BraintreeCustomerId, string.Empty);
                PaymentMethodRequest request = new PaymentMethodRequest()
                {
                    CustomerId = stringOrDefault,
                    PaymentMethodNonce = nonce
                };
                Result<PaymentMethod> result2 = gateway.PaymentMethod.Create(request);
                bool flag2 = result2.IsSuccess();
                if (flag2)
                {
                    string token = result2.Target.Token;
                    ClientCardQuery clientCardQuery = new ClientCardQuery();
                    clientCardQuery.Where(new object[]
                    {
                        clientCardQuery.IdClient.Equal(idClient),
                        clientCardQuery.CustomerIdClient.Equal(customerIdClient),
                        clientCardQuery.ClientCardStatus.NotEqual(ClientCardStatus.Deleted.ToInt()),
                        clientCardQuery.ClientCardMerchantApiToken.Equal(token)
                    });
                    // When a non-deleted card of this customer already holds the returned token,
                    // nothing is written and the method returns 0.
                    bool flag3 = clientCardQuery.GetRecordCount() <= 0;
                    if (flag3)
                    {
                        clientCardQuery = new ClientCardQuery();
                        clientCardQuery.Where(new object[]
                        {
                            clientCardQuery.IdClient.Equal(idClient),
                            clientCardQuery.CustomerIdClient.Equal(customerIdClient),
                            clientCardQuery.ClientCardStatus.Equal(ClientCardStatus.ActivePrimary.ToInt())
                        });
                        ClientCardCollection clientCardCollection = new ClientCardCollection();
                        clientCardCollection.Load(clientCardQuery);
                        // The customer's existing primary cards are demoted to Active, so the new
                        // card is the only primary among them. The demotion is persisted only by
                        // the transaction below.
                        foreach (ClientCard oClientCard in clientCardCollection)
                        {
                            bool flag4 = oClientCard.ClientCardStatus == ClientCardStatus.ActivePrimary.ToInt();
                            if (flag4)
                            {
                                oClientCard.ClientCardStatus = ClientCardStatus.Active.ToInt();
                            }
                        }
                        ClientCard oClientCard2 = new ClientCard();
                        oClientCard2.IdClient = new long?(idClient);
                        oClientCard2.ClientCardType = CreditCardType.Unknown.ToInt();
                        // The expiry is set far in the future. SendPaymentRequest replaces it,
                        // along with the "Braintree" display number and the card type, after an
                        // approved credit-card sale.
                        oClientCard2.ClientExpireDate = DateTime.Today.AddYears(20);
                        oClientCard2.ClientCardStatus = ClientCardStatus.ActivePrimary.ToInt();
                        oClientCard2.ClientCardOtherNumber = string.Empty;
                        oClientCard2.ClientCardName = string.Empty;
                        oClientCard2.ClientCardNumber = string.Empty;
                        oClientCard2.ClientCardCreatedDate = DateTime.UtcNow;
                        oClientCard2.ClientCardCreatedIdUser = Consts.SystemIdUser;
                        oClientCard2.ClientCardDisplayNumber = "Braintree";
                        oClientCard2.CustomerIdClient = new long?(customerIdClient);
                        oClientCard2.ClientCardMerchantApiLimited = new int?(MerchantApi.Braintree.ToInt());
                        oClientCard2.ClientCardMerchantApiToken = token;
                        oClientCard2.ClientCardMerchantApiOverrideCustomer = stringOrDefault;
                        // The new card and the demoted cards commit together. If either save
                        // throws, Complete is skipped and the scope does not commit.
                        using (esTransactionScope esTransactionScope = new esTransactionScope())
                        {
                            oClientCard2.Save();
                            clientCardCollection.Save();
                            esTransactionScope.Complete();
                        }
                        result = oClientCard2.IdClientCard;
                    }
                }
            }
            else
            {
                // In the unlinked path the nonce goes with a new customer. Its name defaults to
                // the client name unless firstName is non-empty.
                Client client = new ClientHelper().GetClient(customerIdClient);
                CustomerRequest customerRequest = new CustomerRequest()
                {
                    FirstName = client.ClientName,
                    PaymentMethodNonce = nonce
                };
                bool flag5 = firstName != string.Empty;
                if (flag5)
                {
                    customerRequest.FirstName = firstName;
                }
                Result<Customer> result3 = gateway.Customer.Create(customerRequest);
                bool flag6 = result3.IsSuccess();
                if (flag6)
                {
                    // The customer was created with a single nonce, so its first payment method
                    // holds the token to store.
                    string token2 = result3.Target.PaymentMethods[0].Token;
                    ClientCard oClientCard3 = new ClientCard();
                    oClientCard3.IdClient = new long?(idClient);
                    oClientCard3.ClientCardType = CreditCardType.Unknown.ToInt();
                    oClientCard3.ClientExpireDate = DateTime.Today.AddYears(20);
                    oClientCard3.ClientCardStatus = ClientCardStatus.ActivePrimary.ToInt();
                    oClientCard3.ClientCardOtherNumber = string.Empty;
                    oClientCard3.ClientCardName = string.Empty;
                    oClientCard3.ClientCardNumber = string.Empty;
                    oClientCard3.ClientCardCreatedDate = DateTime.UtcNow;
                    oClientCard3.ClientCardCreatedIdUser = Consts.SystemIdUser;
                    oClientCard3.ClientCardDisplayNumber = "Braintree";
                    oClientCard3.CustomerIdClient = new long?(customerIdClient);
                    oClientCard3.ClientCardMerchantApiLimited = new int?(MerchantApi.Braintree.ToInt());
                    oClientCard3.ClientCardMerchantApiToken = token2;
                    // The card keeps the new Braintree customer id itself. This lets
                    // SendPaymentRequest target that customer even when the id is not stored in
                    // settings.
                    oClientCard3.ClientCardMerchantApiOverrideCustomer = result3.Target.Id;
                    bool flag7 = ClientHelper.CustomerIsCashSaleCustomer(idClient, customerIdClient);
                    using (esTransactionScope esTransactionScope2 = new esTransactionScope())
                    {
                        // Cash-sale customers never get the id written to settings.
                        // CustomerAlreadyLinkedToBraintree therefore stays false for them, and
                        // each later link creates another Braintree customer.
                        bool flag8 = !flag7;
                        if (flag8)
                        {
                            ClientSettingsHelper.SetString(customerIdClient, ClientSettingsNames.BraintreeCustomerId, result3.Target.Id);
                        }
                        oClientCard3.Save();
                        esTransactionScope2.Complete();
                    }
                    result = oClientCard3.IdClientCard;
                }
            }
            return result;
        }

        /// <summary>
        /// Picks the customer scope for a Braintree client token. An explicit braintreeCustomerId
        /// wins, then the stored id of a linked customer that is not the cash-sale customer, and
        /// otherwise the token has no customer.
        /// </summary>
        public static string GenerateBraintreeClientToken(long idClient, long customerIdClient, string braintreeCustomerId)
        {
            bool flag = customerIdClient == 0L || ClientHelper.CustomerIsCashSaleCustomer(idClient, customerIdClient);
            bool flag2 = CustomerAlreadyLinkedToBraintree(idClient, customerIdClient);
            BraintreeGateway gateway = GetGateway(idClient);
            bool flag3 = braintreeCustomerId != string.Empty;
            string result;
            if (flag3)
            {
                result = gateway.ClientToken.Generate(new ClientTokenRequest
                {
                    CustomerId = braintreeCustomerId
                });
            }
            else
            {
                bool flag4 = flag2 && !flag;
                if (flag4)
                {
                    string stringOrDefault = ClientSettingsHelper.GetStringOrDefault(customerIdClient, ClientSettingsNames.BraintreeCustomerId, string.Empty);
                    result = gateway.ClientToken.Generate(new ClientTokenRequest
                    {
                        CustomerId = stringOrDefault
                    });
                }
                else
                {
                    // Passing null requests a token that is not tied to any vault customer.
                    result = gateway.ClientToken.Generate(null);
                }
            }
            return result;
        }

        /// <summary>
        /// A customer is linked when its id is positive, it is not the cash-sale customer, and its
        /// settings hold a non-empty Braintree customer id.
        /// </summary>
        public static bool CustomerAlreadyLinkedToBraintree(long idClient, long customerIdClient)
        {
            bool flag = customerIdClient <= 0L || ClientHelper.CustomerIsCashSaleCustomer(idClient, customerIdClient);
            bool result;
            if (flag)
            {
                result = false;
            }
            else
            {
                result = (ClientSettingsHelper.GetStringOrDefault(customerIdClient, ClientSettingsNames.BraintreeCustomerId, string.Empty) != string.Empty);
            }
            return result;
        }

        /// <summary>
        /// Returns the id of one Active or ActivePrimary Braintree card for the customer, or 0 when
        /// none match.
        /// </summary>
        public static long GetDefaultIdClientCard(long idClient, long customerIdClient)
        {
            ClientCardQuery clientCardQuery = new ClientCardQuery();
            clientCardQuery.Where(new object[]
            {
                clientCardQuery.IdClient.Equal(idClient),
                clientCardQuery.CustomerIdClient.Equal(customerIdClient),
                clientCardQuery.Or(new object[]
                {
                    clientCardQuery.ClientCardStatus.Equal(ClientCardStatus.ActivePrimary.ToInt()),
                    clientCardQuery.ClientCardStatus.Equal(ClientCardStatus.Active.ToInt())
                }),
                clientCardQuery.ClientCardMerchantApiLimited.Equal(MerchantApi.Braintree.ToInt())
            });
            // Sorting by status descending with a one-row page returns the matching card with the
            // highest status value.
            clientCardQuery.OrderBy(new esOrderByItem[]
            {
                clientCardQuery.ClientCardStatus.Descending
            });
            clientCardQuery.es.PageNumber = new int?(1);
            clientCardQuery.es.PageSize = new int?(1);
            ClientCardCollection clientCardCollection = new ClientCardCollection();
            clientCardCollection.Load(clientCardQuery);
            long result;
            if (clientCardCollection.Count > 0)
            {
                result = clientCardCollection[0].IdClientCard;
            }
            else
            {
                result = 0L;
            }
            return result;
        }

        /// <summary>
        /// Builds a new gateway on each call from the merchant config JSON stored in the client's
        /// settings.
        /// </summary>
        private static BraintreeGateway GetGateway(long idClient)
        {
            string stringOrDefault = ClientSettingsHelper.GetStringOrDefault(idClient, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, string.Empty);
            ClientMerchantConfigDto oClientMerchantConfigDto = stringOrDefault.Deserialize<ClientMerchantConfigDto>();
            // When deserialization yields null, a default config is used instead of failing here.
            bool flag = oClientMerchantConfigDto == null;
            if (flag)
            {
                oClientMerchantConfigDto = new ClientMerchantConfigDto();
            }
            // Production is the default; only a config flagged MerchantTestAccount switches to the
            // sandbox.
            Environment production = Environment.PRODUCTION;
            bool merchantTestAccount = oClientMerchantConfigDto.MerchantTestAccount;
            if (merchantTestAccount)
            {
                production = Environment.SANDBOX;
            }
            return new BraintreeGateway
            {
                Environment = production,
                MerchantId = oClientMerchantConfigDto.MerchantId,
                PublicKey = oClientMerchantConfigDto.MerchantPublicKey,
                PrivateKey = oClientMerchantConfigDto.MerchantPrivateKey
            };
        }
    }
}
