/*
 * Reads and updates per-client logo file references and builds cached lookup lists and counts of
 * clients and their customers. Most reads follow one pattern: build a cache key from the ids,
 * return the cached item if it has the expected type, and otherwise load through the
 * business-object queries and cache the result for a fixed number of seconds (3600 for the mobile
 * logo, 60 elsewhere). Two of the update methods save a change and then remove cached entries, so
 * the next read reloads. The customer lists and counts all start from GetCustomerListQuery. The
 * description lookup string is built from cached raw values, converted to display units on every
 * call.
 */
namespace DortaNix.Common.DataAssistance
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using BusinessObjects;
    using EntitySpaces.DynamicQuery;
    using DortaNix.Common.Dto;
    using DortaNix.Common.Enumerator;

    public partial class ClientHelper
    {
        /// <summary>
        /// The cache key is the client id alone, kept for 3600 seconds. The app logo file wins, and
        /// the general logo file is used only when the app one is zero or negative. For example,
        /// AppLogoIdFile 0 and LogoIdFile 42 give IdFileLocation 42. FullPath and LogoMobileName
        /// stay unset unless that file is present on disk.
        /// </summary>
        public static ClientLogoSettingsDto GetCompanyLogoMobileSettings(long idClient)
        {
            var key = string.Format("{0}", idClient);
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCompanyLogoMobileSettings, key);
            // The type check means that a value of any other type under the same key is treated as
            // a miss and reloaded.
            if (content != null && content is ClientLogoSettingsDto)
            {
                return (ClientLogoSettingsDto)content;
            }

            ClientLogoSettingsDto toReturn = new ClientLogoSettingsDto();
            Client client = new Client();
            if (client.LoadByPrimaryKey(idClient))
            {
                // The setup settings are stored as serialized text on the client row. A null
                // result is replaced with defaults so the property reads below can't fail.
                ClientSetupSettingsDto setup = client.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
                if (setup == null)
                {
                    setup = new ClientSetupSettingsDto();
                }

                toReturn.IdFileLocation = setup.AppLogoIdFile;

                if (toReturn.IdFileLocation <= 0)
                {
                    toReturn.IdFileLocation = setup.LogoIdFile;
                }

                if (toReturn.IdFileLocation > 0)
                {
                    FileLocationDto fileLoc = new FileLocationDto(null, toReturn.IdFileLocation);
                    // LogoMobileName is taken from GetFileChecksum on the file's path, not from
                    // the file's name.
                    if (File.Exists(fileLoc.FullPath))
                    {
                        toReturn.FullPath = fileLoc.FullPath;
                        toReturn.LogoMobileName = HelperMethods.GetFileChecksum(fileLoc.FullPath);
                    }
                }
            }

            // The result is cached even when the client or the file was not found, so an empty
            // result lasts up to an hour unless an update method below clears this cache.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetCompanyLogoMobileSettings, toReturn, 3600, key);
            return toReturn;
        }

        /// <summary>
        /// Writes the general logo file, which GetCompanyLogoMobileSettings uses only when no app
        /// logo is set. The whole settings object is deserialized and serialized back, so the other
        /// settings in the blob are kept. Nothing happens when the client is not found.
        /// </summary>
        public static void UpdateClientOverrideWebsiteHeaderLogoIdFileLocation(long idClient, long idFileLocation)
        {
            Client client = new Client();
            if (client.LoadByPrimaryKey(idClient))
            {
                ClientSetupSettingsDto setup = client.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
                if (setup == null)
                {
                    setup = new ClientSetupSettingsDto();
                }

                setup.LogoIdFile = idFileLocation;

                client.ClientSetupSettings = setup.Serialize();
                client.Save();

                // The cached items are removed after Save, so a reload that follows reads the
                // saved value. The removal is by cache name without a key, unlike the keyed reads.
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserSecurityDto);
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCompanyLogoMobileSettings);
            }
        }

        /// <summary>
        /// Same flow as the website variant, but it writes the app logo, which takes precedence in
        /// GetCompanyLogoMobileSettings. Passing 0 makes the mobile settings fall back to the
        /// general logo.
        /// </summary>
        public static void UpdateClientOverrideAppHeaderLogoIdFileLocation(long idClient, long idFileLocation)
        {
            Client client = new Client();
            if (client.LoadByPrimaryKey(idClient))
            {
                ClientSetupSettingsDto setup = client.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
                if (setup == null)
                {
                    setup = new ClientSetupSettingsDto();
                }

                setup.AppLogoIdFile = idFileLocation;

                client.ClientSetupSettings = setup.Serialize();
                client.Save();

                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserSecurityDto);
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCompanyLogoMobileSettings);
            }
        }

        /// <summary>
        /// The row that is loaded and changed is customerIdClient. idClient is used only to build
        /// the cache key, for example 5 and 12 give "5_12". Any non-positive idFileLocation clears
        /// the column to null.
        /// </summary>
        public static void UpdateClientOverrideAppWebHeaderLogoIdFileLocation(long idClient, long customerIdClient, long idFileLocation)
        {
            Client client = new Client();
            if (client.LoadByPrimaryKey(customerIdClient))
            {
                if (idFileLocation > 0)
                {
                    client.ClientHeaderIdFileLocation = idFileLocation;
                }
                else
                {
                    client.ClientHeaderIdFileLocation = null;
                }

                client.Save();

                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.WebHeaderLogoIdFileLocation, idClient.ToString() + "_" + customerIdClient.ToString());
            }
        }

        /// <summary>
        /// Changes only the first testimonial loaded for idClient, and the query sets no ordering.
        /// When none exists, nothing is created. No cache entry is removed here.
        /// </summary>
        public static void UpdateClientTestimonialLogoIdFileLocation(long idClient, long customerIdClient, long idFileLocation)
        {
            TestimonialQuery query = new TestimonialQuery();
            query.Where(query.IdClient.Equal(idClient));

            TestimonialCollection coll = new TestimonialCollection();
            coll.Load(query);

            // A non-positive idFileLocation stores null instead of the number.
            if (coll.Count > 0)
            {
                if (idFileLocation > 0)
                {
                    coll[0].ClientLogoIdFileLocation = idFileLocation;
                }
                else
                {
                    coll[0].ClientLogoIdFileLocation = null;
                }

                coll[0].Save();
            }
        }

        /// <summary>
        /// Picks the logo column from imageType. Any other image type leaves all three columns as
        /// they are but still calls Save. A non-positive id clears the chosen column to null. No
        /// cache is cleared.
        /// </summary>
        public static void UpdateClientLogoIdFileLocation(long idClient, long idFileLocation, UploadImageMiscType imageType)
        {
            Client client = new Client();
            if (client.LoadByPrimaryKey(idClient))
            {
                switch (imageType)
                {
                    case UploadImageMiscType.ConsignmentReportImage:
                        if (idFileLocation > 0)
                        {
                            client.ClientLogoConIdFileLocation = idFileLocation;
                        }
                        else
                        {
                            client.ClientLogoConIdFileLocation = null;
                        }
                        break;
                    case UploadImageMiscType.ConsignmentLabelReportImage:
                        if (idFileLocation > 0)
                        {
                            client.ClientLogoLabelIdFileLocation = idFileLocation;
                        }
                        else
                        {
                            client.ClientLogoLabelIdFileLocation = null;
                        }
                        break;
                    case UploadImageMiscType.InvoiceReportImage:
                        if (idFileLocation > 0)
                        {
                            client.ClientLogoInvoiceIdFileLocation = idFileLocation;
                        }
                        else
                        {
                            client.ClientLogoInvoiceIdFileLocation = null;
                        }
                        break;
                }
                client.Save();
            }
        }

        /// <summary>
        /// Resolves an email to a user and a client, with no caching. The first matching user sets
        /// IdUser, and that user's first linked client sets IdClient. A client whose own email
        /// matches then overrides IdClient. For example, a user linked to client 7 and a client row
        /// 9 with the same email give IdClient 9. With no match, both ids keep their default
        /// values.
        /// </summary>
        public static ClientUserFromEmailDto GetClientUserFromEmail(string emailAddress)
        {
            ClientUserFromEmailDto dto = new ClientUserFromEmailDto();
            dto.EmailAddress = emailAddress;

            UserQuery query = new UserQuery();
            query.Where(query.UserEmailAddress.Equal(emailAddress));

            UserCollection coll = new UserCollection();
            coll.Load(query);

            if (coll.Count > 0)
            {
                dto.IdUser = coll[0].IdUser;

                UserHelper uHelper = new UserHelper();
                List<Client> clientList = uHelper.GetClientsLinked(dto.IdUser);

                if (clientList != null && clientList.Count > 0)
                {
                    dto.IdClient = clientList[0].IdClient;
                }
            }

            ClientQuery clientQuery = new ClientQuery();
            clientQuery.Where(clientQuery.ClientEmailAddress.Equal(emailAddress));

            ClientCollection clientCollection = new ClientCollection();
            clientCollection.Load(clientQuery);

            if (clientCollection.Count > 0)
            {
                dto.IdClient = clientCollection[0].IdClient;
            }

            return dto;
        }

        /// <summary>
        /// Cached for 60 seconds per client. An unknown client returns Trial and is not cached. A
        /// null status column also maps to Trial before the int is turned back into the enum.
        /// </summary>
        public static ClientSystemStatus GetClientStatus(long idClient)
        {
            var key = string.Format("{0}", idClient);

            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientStatus, key);
            if (content != null && content is ClientSystemStatus)
            {
                return (ClientSystemStatus)content;
            }

            Client client = new Client();
            if (!client.LoadByPrimaryKey(idClient))
            {
                return ClientSystemStatus.Trial;
            }

            ClientSystemStatus toReturn = client.ClientSystemStatus.GetValueOrDefault(ClientSystemStatus.Trial.ToInt()).ToEnum<ClientSystemStatus>();

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientStatus, toReturn, 60, key);

            return toReturn;
        }

        /// <summary>
        /// Turns raw lookup entries into "description|length|width|height|weight" items joined by
        /// commas, for example "Box|10.000|20.000|5.000|3". Dimensions are converted from the
        /// owner's default units to the display units chosen for the customer list, and are written
        /// with three decimals.
        /// </summary>
        private static string ToStringGetClientCutomerDescriptionLookupList(List<GetClientCutomerDescriptionLookupListDto> dtoList, long idClient, List<long> customerIdClientList)
        {
            // Both arguments are idClient, so the source units come from the owner's own settings,
            // not the customer's.
            ClientSetupSettingsDto cSettings = GetClientSetupSettings(idClient, idClient);
            ConsignmentDisplayInfoDto cdo = GetConsignmentDisplaySetup(idClient, customerIdClientList);

            LengthUom toLengthUom = cdo.LengthUomValue;
            WeightUom toWeightUom = cdo.WeightUomValue;

            string localLengthUom = cSettings.DefaultLengthUom.ToString();
            string localWeightUom = cSettings.DefaultWeightUom.ToString();

            string d = string.Empty;
            foreach (GetClientCutomerDescriptionLookupListDto dto in dtoList)
            {
                decimal length = dto.Length;
                decimal width = dto.Width;
                decimal height = dto.Height;
                int weight = dto.Weight;

                // A failed conversion is swallowed, and the values not yet converted keep their
                // stored units. If a length conversion throws, for example, the weight is already
                // converted but the length, width and height are not.
                try
                {
                    weight = DortaNix.Common.Tools.UomConvertor.ConvertWeight(weight, localWeightUom, toWeightUom);

                    // Convert to the appropriate length uom.
                    length = DortaNix.Common.Tools.UomConvertor.ConvertLength(length, localLengthUom, toLengthUom);
                    width = DortaNix.Common.Tools.UomConvertor.ConvertLength(width, localLengthUom, toLengthUom);
                    height = DortaNix.Common.Tools.UomConvertor.ConvertLength(height, localLengthUom, toLengthUom);
                }
                catch 
                 {
                    // Note, do nothing.
                }

                string s = string.Format("{0}|{1}|{2}|{3}|{4}", dto.Description, length.ToString("F3"), width.ToString("F3"), height.ToString("F3"), weight);

                d = d.AppendWithSeperator(s, ",");
            }

            return d;
        }

        /// <summary>
        /// The cache key is idClient alone. The cached value is a dictionary of raw, unconverted
        /// entry lists keyed by customer id, so unit conversion is redone on every call, including
        /// hits.
        /// </summary>
        public static string GetClientCutomerDescriptionLookupList(long idClient, long customerIdClient, List<long> customerIdClientList)
        {
            Dictionary<long, List<GetClientCutomerDescriptionLookupListDto>> container = new Dictionary<long, List<GetClientCutomerDescriptionLookupListDto>>();
                        
            var key = string.Format("{0}", idClient);
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCutomerDescriptionLookupList, key);
            if (content != null && content is Dictionary<long, List<GetClientCutomerDescriptionLookupListDto>>)
            {
                container = (Dictionary<long, List<GetClientCutomerDescriptionLookupListDto>>)content;
                // A cached dictionary that lacks this customer falls through to the database. The
                // loaded list is then added to a copy of that dictionary and re-cached, so
                // earlier customers' lists are kept.
                if (container.ContainsKey(customerIdClient))
                {
                    return ToStringGetClientCutomerDescriptionLookupList(container[customerIdClient], idClient, customerIdClientList);
                }
            }
            // The customer's settings decide whether it has its own description list. For
            // customerIdClient 0 this returns defaults, so the general list is used and stored
            // under customer key 0.
            ClientSetupSettingsDto settingsDto = GetClientSetupSettings(idClient, customerIdClient);

            // Note, join on the look up table to only get the active ones.
            ClientConDescLookupQuery cDescLookupHeader = new ClientConDescLookupQuery("q2");
            cDescLookupHeader.Where(cDescLookupHeader.IdClient.Equal(idClient)
                                        & cDescLookupHeader.ClientConDescLookupStatus.Equal(ClientConDescLookupStatus.Active.ToInt()));

            // When the override is on, only that customer's lists are read, and the general ones
            // are left out entirely.
            if (customerIdClient > 0 && settingsDto.OverrideDefaultDescriptionList)
            {
                cDescLookupHeader.Where(cDescLookupHeader.CustomerIdClient.Equal(customerIdClient));
            }
            else
            {
                // Only the general client descriptions.
                cDescLookupHeader.Where(cDescLookupHeader.CustomerIdClient.IsNull());
            }
            
            // The header query yields only the ids, which become the IN subquery for the values.
            // The distinct aliases q1 and q2 keep the two tables apart in the generated SQL.
            cDescLookupHeader.Select(cDescLookupHeader.IdClientConDescLookup);

            ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery("q1");
            query.Where(query.IdClientConDescLookup.In(cDescLookupHeader)
                                                   & query.ClientConDescLookupValueStatus.Equal(ClientConDescLookupValueStatus.Active.ToInt()));

            // Entries come back sorted by their text, and the output string keeps that order.
            query.OrderBy(query.ClientConDescLookupValue.Ascending);

            ClientConDescLookupValueCollection coll = new ClientConDescLookupValueCollection();
            coll.Load(query);


            List<GetClientCutomerDescriptionLookupListDto> dtoList = new List<GetClientCutomerDescriptionLookupListDto>();
            foreach (ClientConDescLookupValue ccdlv in coll)
            {
                GetClientCutomerDescriptionLookupListDto dto = new GetClientCutomerDescriptionLookupListDto();
                // Commas are replaced because the output uses commas between entries and pipes
                // between fields. Missing default sizes and weights become 0.
                dto.Description = ccdlv.ClientConDescLookupValue.Replace(",", " ");
                dto.Length = ccdlv.ClientConDescDefaultLength.GetValueOrDefault(0);
                dto.Width = ccdlv.ClientConDescDefaultWidth.GetValueOrDefault(0);
                dto.Height = ccdlv.ClientConDescDefaultHeight.GetValueOrDefault(0);
                dto.Weight = ccdlv.ClientConDescDefaultWeight.GetValueOrDefault(0);

                dtoList.Add(dto);
            }

            // The cached dictionary is shared between requests, so it is copied before the Add
            // instead of being changed in place. The copy can't already hold this customer,
            // because the lookup above returned when the cached dictionary did.
            container = new Dictionary<long, List<GetClientCutomerDescriptionLookupListDto>>(container);
            container.Add(customerIdClient, dtoList);

            // Only the raw lists are cached, for 60 seconds, and the converted string is built
            // fresh below.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCutomerDescriptionLookupList, container, 60, key);

            return ToStringGetClientCutomerDescriptionLookupList(dtoList, idClient, customerIdClientList);
        } 

        

        /// <summary>
        /// The cache key is the loaded client's id only, so idClientDbGroup does not split the
        /// cache. A non-positive id or a missing row returns fresh defaults that are not cached.
        /// </summary>
        public static ClientSetupSettingsDto GetClientSetupSettings(long idClientDbGroup, long customerAgentOtherIdClient)
        {
            if (customerAgentOtherIdClient <= 0)
            {
                return new ClientSetupSettingsDto();
            }

            var key = string.Format("{0}", customerAgentOtherIdClient);
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientSetupSettings, key);
            if (content != null && content is ClientSetupSettingsDto)
            {
                return (ClientSetupSettingsDto)content;
            }

            Client client = new Client();
            // The load is pointed at the database group returned for idClientDbGroup before the
            // row is read, so the customer row is looked up there.
            client.ForceDataBaseGroup(GetClientAssignedDatabaseGroup(idClientDbGroup).ToInt());
            if (!client.LoadByPrimaryKey(customerAgentOtherIdClient))
            {
                return new ClientSetupSettingsDto();
            }

            ClientSetupSettingsDto dto = client.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
            if (dto == null)
            {
                dto = new ClientSetupSettingsDto();
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientSetupSettings, dto, 60, key);
            return dto;
        }

        /// <summary>
        /// The key is the same for every call, so addEmptyRow is not part of it. The first call in
        /// each 60-second window decides whether the 0 row is present for everyone. CardFileOnly
        /// and Cancelled clients are left out, and names are in ascending order.
        /// </summary>
        public static Dictionary<object, string> GetClientLookupNameAsKey(bool addEmptyRow)
        {
            var key = string.Format("");
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientLookupNameAsKey, key);
            if (content != null && content is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)content;
            }

            ClientQuery query = new ClientQuery();
            query.Where(query.ClientSystemStatus.NotEqual(ClientSystemStatus.CardFileOnly.ToInt())
                           & query.ClientSystemStatus.NotEqual(ClientSystemStatus.Cancelled.ToInt())
                       );

            Dictionary<object, string> d = new Dictionary<object, string>();
            ClientCollection coll = new ClientCollection();

            query.OrderBy(query.ClientName.Ascending);
            coll.Load(query);

            if (addEmptyRow)
            {
                d.Add(0, string.Empty);
            }

            foreach (Client c in coll)
            {
                d.Add(c.IdClient, c.ClientName);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientLookupNameAsKey, d, 60, key);
            return d;
        }

        public static Dictionary<object, string> GetClientCustomerLookupNameAsKey(long idClient, long idUser, List<long> limitCustomerIdClient, bool addEmptyRow)
        {
            return GetClientCustomerLookupNameAsKey(idClient, idUser, limitCustomerIdClient, addEmptyRow, false);
        }
        /// <summary>
        /// The key holds idClient, idUser and incAssociatedCustomers, but not limitCustomerIdClient
        /// or addEmptyRow, so calls that differ only in those share a cached result. idUser affects
        /// only the key. Names are both the key and the value.
        /// </summary>
        public static Dictionary<object, string> GetClientCustomerLookupNameAsKey(long idClient, long idUser, List<long> limitCustomerIdClient, bool addEmptyRow, bool incAssociatedCustomers)
        {
            var key = string.Format("{0}_{1}_{2}", idClient, idUser, incAssociatedCustomers);
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCustomerLookup, key);
            if (content != null && content is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)content;
            }

            ClientQuery query = GetCustomerListQuery(idClient, limitCustomerIdClient, incAssociatedCustomers);

            Dictionary<object, string> d = new Dictionary<object, string>();
            ClientCollection coll = new ClientCollection();

            query.OrderBy(query.ClientName.Ascending);

            coll.Load(query);

            if (addEmptyRow)
            {
                d.Add(0, string.Empty);
            }

            foreach (Client c in coll)
            {                
                // Two customers with the same name would make Add throw, so only the first in name
                // order is kept. Two customers named "Acme", for example, give a single entry.
                if (!d.ContainsKey(c.ClientName))
                {
                    d.Add(c.ClientName, c.ClientName);
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCustomerLookup, d, 60, key);
            return d;
        }

        /// <summary>
        /// Same as the name-keyed lookup, but keyed by client id, which is unique, so no duplicate
        /// check is needed. The associated customers are never included. The cache key again
        /// ignores the limit list and addEmptyRow.
        /// </summary>
        public static Dictionary<object, string> GetClientCustomerLookupIdAsKey(long idClient, long idUser, List<long> limitCustomerIdClient, bool addEmptyRow)
        {
            var key = string.Format("{0}_{1}", idClient, idUser);
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCustomerLookupIdAsKey, key);
            if (content != null && content is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)content;
            }

            ClientQuery query = GetCustomerListQuery(idClient, limitCustomerIdClient);

            Dictionary<object, string> d = new Dictionary<object, string>();
            ClientCollection coll = new ClientCollection();

            query.OrderBy(query.ClientName.Ascending);

            coll.Load(query);

            if (addEmptyRow)
            {
                d.Add(0, string.Empty);
            }

            foreach (Client c in coll)
            {
                d.Add(c.IdClient, c.ClientName);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCustomerLookupIdAsKey, d, 60, key);
            return d;
        }

        /// <summary>
        /// Uses the same status filter as GetClientLookupNameAsKey. The count runs in the database
        /// without loading rows and is cached for 60 seconds under one shared key.
        /// </summary>
        public static int GetClientCount()
        {
            var key = string.Format("");
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCount, key);
            if (content != null && content is int)
            {
                return (int)content;
            }

            ClientQuery query = new ClientQuery();
            query.Where(query.ClientSystemStatus.NotEqual(ClientSystemStatus.CardFileOnly.ToInt())
                & query.ClientSystemStatus.NotEqual(ClientSystemStatus.Cancelled.ToInt())
            );

            int d = query.GetRecordCount();

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCount, d, 60, key);
            return d;
        }

        /// <summary>
        /// Counts the rows of GetCustomerListQuery without associated customers. The key ignores
        /// the limit list, so the first caller's limit decides the cached count for 60 seconds.
        /// </summary>
        public static int GetClientCustomerCount(long idClient, long idUser, List<long> limitCustomerIdClient)
        {
            var key = string.Format("{0}_{1}", idClient, idUser);
            Object content = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCustomerCount, key);
            if (content != null && content is int)
            {
                return (int)content;
            }
            int d = GetCustomerListQuery(idClient, limitCustomerIdClient).GetRecordCount();

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCustomerCount, d, 60, key);
            return d;
        }

        public static ClientQuery GetCustomerListQuery(long idClient, List<long> limitCustomerIdClient)
        {
            return GetCustomerListQuery(idClient, limitCustomerIdClient, false);
        }
        /// <summary>
        /// Returns an unexecuted query, so callers can add ordering, load it or count it. The
        /// clients are the customers mapped to idClient whose mapping status is not Inactive. A
        /// non-empty limit list narrows that to the listed ids. With incAssociatedCustomers it also
        /// admits customers linked to a listed id through an active customer-to-customer map. An
        /// empty list means no narrowing. The list must not be null, because its Count is read.
        /// </summary>
        public static ClientQuery GetCustomerListQuery(long idClient, List<long> limitCustomerIdClient, bool incAssociatedCustomers)
        {
            ClientQuery query = new ClientQuery("q1");
            CustomerClientMapQuery customerQuery = new CustomerClientMapQuery("q2");

            // Only these three columns are selected, so Client objects loaded from this query have
            // just the id, name and customer code filled.
            query.Select(query.IdClient, query.ClientName, query.ClientCustomerCode);
            customerQuery.Select(customerQuery.CustomerIdClient);

            customerQuery.Where(customerQuery.IdClient.Equal(idClient)
                                & customerQuery.Status.NotEqual(Common.Enumerator.CustomerClientMapStatus.Inactive.ToInt())
            );

            if (limitCustomerIdClient.Count > 0)
            {
                CustomerCustomerMapQuery activeCustomers = new CustomerCustomerMapQuery("q3");
                activeCustomers.Select(activeCustomers.CustomerIdClient2);
                activeCustomers.Where(activeCustomers.IdClient.Equal(idClient)
                                      & activeCustomers.CustomerIdClient.In(limitCustomerIdClient.ToArray())
                                      & activeCustomers.CustomerCustomerMapStatus.Equal(CustomerCustomerMapStatus.Active.ToInt())
                                      );

                // Example: limit [12], where customer 12 has an active link to 15. With the flag,
                // both 12 and 15 pass this filter, and 15 is still returned only if it is also
                // mapped to idClient above.
                if (incAssociatedCustomers)
                {
                    // Get the Customer customers but only thos that are active.
                    customerQuery.Where(customerQuery.Or(customerQuery.CustomerIdClient.In(limitCustomerIdClient.ToArray()),
                                                         customerQuery.CustomerIdClient.In(activeCustomers)
                                                        ));
                }
                else
                {
                    customerQuery.Where(customerQuery.CustomerIdClient.In(limitCustomerIdClient.ToArray()));
                }
            }

            query.Where(query.IdClient.In(customerQuery));

            return query;
        }
    }
}
