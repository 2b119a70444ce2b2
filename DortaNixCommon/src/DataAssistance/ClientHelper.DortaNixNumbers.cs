/*
 * Resolves client ids and client records from several identifiers: a per-client customer code, the
 * unique DortaNix number, a short name or a unique guid. The reverse lookup, from id to number,
 * also lives here. Each lookup first asks CacheGlobal under its own CacheKeys entry. On a miss it
 * queries the Client tables, and only a found record is stored back, with the expiry argument
 * given at that call. New unique numbers come from probing candidates through
 * GetIdClientFromDortaNix until one resolves to no client. The class also builds a cached
 * standing-data DTO, records user-to-client mapping requests and switches module settings off
 * through ClientSettingsHelper.
 */
using System;
using System.Linq;
using DortaNix.Common.Dto;
using Newtonsoft.Json.Linq;
using DortaNix.Common;
using System.Runtime.InteropServices;
using DortaNix.Common.Enumerator;
using BusinessObjects;
namespace DortaNix.Common.DataAssistance
{
    #region Imports

    using System;
    using System.Data;



    #endregion

    /// <summary>
    /// Client related functions
    /// </summary>
    public partial class ClientHelper
    {
        /// <summary>
        /// Get the customer Client from its Customer Code, do not raise errors
        /// Note, same customer might be configured using different Customer Codes for
        /// different Clients
        /// </summary>
        public static Client GetCustomerClientFromCustomerCode(long idClient, string customerCode)
        {
            //Validation
            if (customerCode == null || customerCode == string.Empty) return null;
            // The code is trimmed before the cache key and the query use it, so " ABC" and "ABC"
            // share one cache entry and one database match.
            customerCode = customerCode.Trim();
            // The key includes the requesting client because one customer can carry different
            // codes under different clients; for example, idClient 12 with code "ABC" gives
            // "12_ABC".
            string cacheKey = string.Format("{0}_{1}", idClient, customerCode);
            object objCachedValue = CacheGlobal.Instance.GetCachedItem(Common.Enumerator.CacheKeys.GetCustomerClientFromCustomerCode, cacheKey);
            // The type check makes anything other than a Client stored under this key count as a
            // miss, which falls through to the database.
            if (objCachedValue != null && objCachedValue is Client)
            {
                return (Client)objCachedValue;
            }

            ClientQuery query1 = new ClientQuery("q1");
            CustomerClientMapQuery query2 = new CustomerClientMapQuery("q2");

            // The subquery keeps only clients listed as CustomerIdClient in mapping rows owned by
            // idClient whose status is not Deleted.
            query1
                .Where(query1.IdClient.In(query2.Select(query2.CustomerIdClient).Where(query2.IdClient.Equal(idClient), query2.Status.NotEqual((int)Enumerator.CustomerClientMapStatus.Deleted))));


            ClientCollection clients = new ClientCollection();
            // Further filters: the customer code must match exactly and the client must not be
            // Terminated.
            query1.Where(query1.ClientCustomerCode.Equal(customerCode), query1.ClientSystemStatus.NotEqual((int)Common.Enumerator.ClientSystemStatus.Terminated));

            clients.Load(query1);

            // If several clients match, the first loaded row is cached and returned. No ordering
            // is applied. Misses are not cached, so every miss queries the database again.
            if (clients.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(Common.Enumerator.CacheKeys.GetCustomerClientFromCustomerCode, clients[0], 60, cacheKey);
                return clients[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Return unique DortaNix number
        /// </summary>
        /// <returns></returns>
        private string GetUniqueDortaNixNumber()
        {
            // An empty prefix makes the generated number a bare integer with no dash.
            return GetUniqueDortaNixNumber(string.Empty);
        }

        /// <summary>
        /// Return unique DortaNix number
        /// </summary>
        /// <returns></returns>
        private string GetUniqueDortaNixNumber(string cardfilePrefix)
        {
            // Trim is called directly, so the prefix must not be null.
            cardfilePrefix = cardfilePrefix.Trim();
            string result = string.Empty;

            // Only the starting point is random. Each later candidate is the previous suffix plus
            // one.
            int cardNumberSuffix = HelperMethods.GenerateRandomNumber(1000000);

            // The empty initial result forces at least one pass. A candidate is rejected while
            // GetIdClientFromDortaNix resolves it to a client, and that method also matches short
            // names of Trial or Enabled clients. For example, with prefix "AB" and a start of
            // 4521, if "AB-4521" is taken the next pass tries "AB-4522".
            while (result == string.Empty || GetIdClientFromDortaNix(result) > 0)
            {
                if (cardfilePrefix != string.Empty)
                    result = cardfilePrefix + "-" + cardNumberSuffix.ToString();
                else
                    result = cardNumberSuffix.ToString();

                // The suffix is incremented after the candidate is built, so if the loop test
                // rejects this candidate, the next pass already uses the following number.
                cardNumberSuffix++;
            }

            return result;
        }

        /// <summary>
        /// Returns standing data for a client from the ClientStandingData cache, keyed by the id as
        /// a string. On a miss it builds the DTO from the client row.
        /// </summary>
        public ClientStandingDataDto GetStandingData(long idClient)
        {

            object objCachedValue = CacheGlobal.Instance.GetCachedItem(Common.Enumerator.CacheKeys.ClientStandingData, idClient.ToString());
            if (objCachedValue != null && objCachedValue is ClientStandingDataDto)
            {
                return (ClientStandingDataDto)objCachedValue;
            }
            ClientCollection coll = new ClientCollection();
            ClientQuery query = new ClientQuery();
            query.Where(query.IdClient == idClient);
            if (coll.Load(query) && coll.Count > 0)
            {
                ClientStandingDataDto item = new ClientStandingDataDto();
                item.ClientShortName = coll[0].ClientShortName;
                item.ClientName = coll[0].ClientName;
                item.IdClient = idClient;
                // A null system status is reported as Trial; otherwise the stored integer is cast
                // to ClientSystemStatus.
                item.ClientDortaNixStatus = (ClientSystemStatus)(((int?)coll[0].ClientSystemStatus) == null ? (int)ClientSystemStatus.Trial : (int)coll[0].ClientSystemStatus);

                CacheGlobal.Instance.AddToCache(Common.Enumerator.CacheKeys.ClientStandingData, item, 5000, idClient.ToString());

                return item;
            }
            else
            {
                // An unknown client gets an empty DTO rather than null, and nothing is cached for
                // it.
                return new ClientStandingDataDto();
            }

        }

        /// <summary>
        /// Get current DortaNix number of the client based on the ClientID
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public string GetDortaNixNumber(long idClient)
        {
            object objCachedValue = CacheGlobal.Instance.GetCachedItem(Common.Enumerator.CacheKeys.ClientDortaNixMapping2, idClient.ToString());
            if (objCachedValue != null && objCachedValue is string)
            {
                return (string)objCachedValue;
            }
            ClientCollection coll = new ClientCollection();
            ClientQuery query = new ClientQuery();
            query.Where(query.IdClient == idClient);
            if (coll.Load(query) && coll.Count > 0)
            {
                // Stored under ClientDortaNixMapping2, keyed by id, separate from the reverse
                // number-to-id cache, so the two directions expire independently.
                CacheGlobal.Instance.AddToCache(Common.Enumerator.CacheKeys.ClientDortaNixMapping2, coll[0].ClientUniqueDortaNixNumber, 10000, idClient.ToString());
                return coll[0].ClientUniqueDortaNixNumber;
            }
            else
            {
                // An unknown client yields an empty string, which is not cached.
                return string.Empty;
            }
        }

        /// <summary>
        /// Get the ClientID from DortaNix number
        /// </summary>
        /// <param name="dortaNixNumber"></param>
        /// <returns></returns>
        public long GetIdClientFromDortaNix(string dortaNixNumber)
        {
            // Null or blank input returns 0. GetUniqueDortaNixNumber treats 0 as "number is free".
            if (dortaNixNumber == null) return 0;
            else dortaNixNumber = dortaNixNumber.Trim();
            if (dortaNixNumber == string.Empty) return 0;

            // The cache is keyed by the trimmed number, and the cached value must be a boxed long.
            object objCachedValue = CacheGlobal.Instance.GetCachedItem(Common.Enumerator.CacheKeys.ClientDortaNixMapping, dortaNixNumber);
            if (objCachedValue != null && objCachedValue is long)
            {
                return (long)objCachedValue;
            }
            ClientCollection coll = new ClientCollection();
            ClientQuery query = new ClientQuery();
            query.Where(query.ClientUniqueDortaNixNumber == dortaNixNumber);
            // First attempt: an exact match on the stored unique DortaNix number.
            if (coll.Load(query) && coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(Common.Enumerator.CacheKeys.ClientDortaNixMapping, coll[0].IdClient, 5000, dortaNixNumber);
                return coll[0].IdClient;
            }

            // Fallback: the input is treated as a client short name, limited to clients whose
            // status is Trial or Enabled. Both kinds of match are cached under the same
            // ClientDortaNixMapping key, so later calls cannot tell which one matched.
            ClientQuery query3 = new ClientQuery();
            query3
                .Where(query3.ClientShortName == dortaNixNumber, query3.Or(query3.ClientSystemStatus == ClientSystemStatus.Trial.ToInt(), query3.ClientSystemStatus == ClientSystemStatus.Enabled.ToInt()));

            ClientCollection coll3 = new ClientCollection();

            if (coll3.Load(query3) && coll3.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(Common.Enumerator.CacheKeys.ClientDortaNixMapping, coll3[0].IdClient, 5000, dortaNixNumber);
                return coll3[0].IdClient;
            }

            // A miss on both queries returns 0 and is not cached.
            return 0;
        }

        /// <summary>
        /// Get the ClientID from Client Unique Guid
        /// </summary>
        /// <param name="clientUniqueGuid"></param>
        /// <returns></returns>
        public long GetIdClientFromUniqueGuid(string clientUniqueGuid)
        {
            // Unlike the DortaNix lookup, the guid is neither null-checked nor trimmed, so it is
            // used exactly as passed, both as the cache key and in the query.
            object objCachedValue = CacheGlobal.Instance.GetCachedItem(Common.Enumerator.CacheKeys.ClientUniqueGuidMapping, clientUniqueGuid);
            if (objCachedValue != null && objCachedValue is long)
            {
                return (long)objCachedValue;
            }
            ClientCollection coll = new ClientCollection();
            ClientQuery query = new ClientQuery();
            query.Where(query.ClientUniqueGuid == clientUniqueGuid);
            if (coll.Load(query) && coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(Common.Enumerator.CacheKeys.ClientUniqueGuidMapping, coll[0].IdClient, 5000, clientUniqueGuid);
                return coll[0].IdClient;
            }
            return 0;
        }

        /// <summary>
        /// Generate a request to the client to be mapped to a user.
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="idUser"></param>
        /// <param name="requestComment"></param>
        /// <returns></returns>
        public bool AddUserClientMapRequest(long idClient, long idUser, string requestComment)
        {
            // Counts rows for this client and user whose status is anything other than Accepted.
            // If only Accepted requests exist, a new Pending request is still inserted.
            UserClientMapRequestQuery query = new UserClientMapRequestQuery();
            query.Where(query.IdClient == idClient,
                query.IdUser == idUser,
                query.UserClientMapRequestStatus != (int)Common.Enumerator.UserClientMapRequestStatus.Accepted);
            if (query.GetRecordCount() > 0)
            {
                // we have users already.. no need to add it again.
                return true;
            }
            else
            {
                // add a request
                UserClientMapRequest requests = new UserClientMapRequest();
                requests.IdClient = idClient;
                requests.IdUser = idUser;
                requests.UserClientMapRequestComment = requestComment;
                // The creation time is stored in UTC.
                requests.UserClientMapRequestCreatedDate = DateTime.UtcNow;
                requests.UserClientMapRequestStatus = (int)Common.Enumerator.UserClientMapRequestStatus.Pending;
                requests.UserClientMapResponseComment = string.Empty;
                requests.Save();
                // Both branches return true; an exception from Save propagates to the caller.
                return true;
            }
        }

        /// <summary>
        /// Writes false to four module settings for the client, one SetBool call each; the return
        /// values are discarded.
        /// </summary>
        public static void TurnOffAllModules(long idClient)
        {
            // TURN OFF ALL MODULES
            ClientSettingsHelper.SetBool(idClient, Common.Enumerator.ClientSettingsNames.EnableVehicleMonitorModule, false);
            ClientSettingsHelper.SetBool(idClient, Common.Enumerator.ClientSettingsNames.EnableEquipmentControlModule, false);
            ClientSettingsHelper.SetBool(idClient, Common.Enumerator.ClientSettingsNames.EnableOptimalRouteModule, false);
            ClientSettingsHelper.SetBool(idClient, Common.Enumerator.ClientSettingsNames.EnablePriceModuleModule, false);
        }

        private static object lockNextInvoiceNumber = new object();
        private static object lockWarehouseBinBarcode = new object();
        private static object lockNextQuoteNumber = new object();
        private static object lockNextOrderNumber = new object();
        private static object lockNextSscc = new object();
        private static object lockNextRunsheetNumber = new object();
        private static object lockNextEquipmentTransactionNumber = new object();
        private static object lockNextManifestNumber = new object();


    }
    /// <summary>
    /// Prefix starts empty and MinNumberLength starts at 0, so a new instance carries an empty
    /// prefix rather than null.
    /// </summary>
    public class GetManifestPrefixResultDto
    {
        public GetManifestPrefixResultDto()
        {
            this.Prefix = string.Empty;
            this.MinNumberLength = 0;
        }
        public string Prefix { get; set; }
        public int MinNumberLength { get; set; }
    }

}
