/*
 * Resolves free-text customer and agent names to the account's client and user records, and hands
 * out the next invoice, quote, order, warehouse bin barcode and SSCC numbers. The name lookups
 * check CacheGlobal first and store their outcome afterwards, including misses, so repeated
 * imports of the same name skip the database for a while. Each number generator reads a counter
 * kept in client settings, falling back to HelperMethods.GenerateRandomNumber(10400, 200500) when
 * the setting is absent, and writes the next value back. It then probes the matching table and
 * draws again while the candidate is already used. Invoice numbers hold one lock across the read,
 * probe and save, while quote, bin and order counters are advanced under a lock and probed
 * afterwards.
 */
using BusinessObjects;
using DortaNix.Common.Enumerator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    public partial class ClientHelper
    {
        /// <summary>
        /// Returns the caller's customer name followed by the names of clients linked to that
        /// customer through active CustomerCustomerMap rows. The result is cached per account and
        /// name with a lifetime of 10 * 60, against 1 * 60 for the other lookups. A customer with
        /// no active links yields an empty list, not a one-item list.
        /// </summary>
        public static List<string> GetOtherKnownCustomerNames(long idClient, string customerName)
        {
            // Key example: account 42 and "Acme" give "42_Acme". The name is not trimmed here,
            // unlike in GetCustomerClientFromName, so " Acme" and "Acme" get separate entries.
            string key = string.Format("{0}_{1}", idClient, customerName);
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetOtherKnownCustomerNames, key);
            if (cachedItem != null && cachedItem is List<string>)
            {
                return (List<string>)cachedItem;
            }

            // The name may resolve by exact name, by alias or by numeric id, using the three-step
            // search below.
            Client customerClient = GetCustomerClientFromName(idClient, customerName);

            // An unresolved name returns a new empty list without caching it here.
            // GetCustomerClientFromName still caches its own miss.
            if (customerClient == null)
            {
                return new List<string>();
            }

            List<string> result = new List<string>();

            CustomerCustomerMapQuery customerCustomerMapQuery = new CustomerCustomerMapQuery("q");
            ClientQuery clientQuery2 = new ClientQuery("q2");
            // The left join keeps map rows whose linked client has no Client row. Their ClientName
            // is read through GetColumn, which is given an empty-string second argument.
            customerCustomerMapQuery.LeftJoin(clientQuery2).On(customerCustomerMapQuery.CustomerIdClient2.Equal(clientQuery2.IdClient));
            customerCustomerMapQuery.Select(clientQuery2.ClientName);
            // Only links where the resolved customer sits in CustomerIdClient are read. The names
            // come from the CustomerIdClient2 side.
            customerCustomerMapQuery.Where(customerCustomerMapQuery.IdClient.Equal(idClient),
                customerCustomerMapQuery.CustomerIdClient.Equal(customerClient.IdClient),
                customerCustomerMapQuery.CustomerCustomerMapStatus.Equal(CustomerCustomerMapStatus.Active.ToInt())
                );

            CustomerCustomerMapCollection customerCustomerMapCollection = new CustomerCustomerMapCollection();
            customerCustomerMapCollection.Load(customerCustomerMapQuery);

            if (customerCustomerMapCollection.Count > 0)
            {
                // The name is added as the caller spelled it, not the resolved client's stored
                // name, so index 0 always matches the input.
                result.Add(customerName);
                foreach (var customerCustomerMap in customerCustomerMapCollection)
                {
                    string clientName = (string)customerCustomerMap.GetColumn("ClientName", "");

                    // List.Contains uses ordinal, case-sensitive string equality. "Acme" and
                    // "ACME" both stay, but the same name from two map rows appears once.
                    if (!result.Contains(clientName))
                    {
                        result.Add(clientName);
                    }
                }
            }

            // Empty results are cached too, so a customer whose links are added later shows none
            // until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetOtherKnownCustomerNames, result, 10 * 60, key);

            return result;
        }

        /// <summary>
        /// Returns the account's SdkWebserviceToken setting, creating and storing a 10-character
        /// random code when the setting is empty.
        /// </summary>
        public static string GenerateSdkCode(long idClient)
        {
            string sdkCode = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.SdkWebserviceToken);

            //Create new
            if (sdkCode == string.Empty)
            {
                sdkCode = HelperMethods.GeneratorRandomAlphaString(10);
                ClientSettingsQuery clientSettingsQuery = new ClientSettingsQuery();
                clientSettingsQuery.Where(
                    clientSettingsQuery.ClientSettingName.Equal(ClientSettingsNames.SdkWebserviceToken.ToString()), 
                    clientSettingsQuery.ClientSetting.Equal(sdkCode)
                );
                // The query has no IdClient condition, so a candidate is rejected if any account
                // already holds it as its token. Each retry builds a fresh query carrying only the
                // new candidate.
                while (clientSettingsQuery.GetRecordCount() > 0)
                {
                    sdkCode = HelperMethods.GeneratorRandomAlphaString(10);
                    clientSettingsQuery = new ClientSettingsQuery();
                    clientSettingsQuery.Where(
                        clientSettingsQuery.ClientSettingName.Equal(ClientSettingsNames.SdkWebserviceToken.ToString()),
                        clientSettingsQuery.ClientSetting.Equal(sdkCode)
                    );
                }

                //Another process may have updated it.
                string another = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.SdkWebserviceToken);
                if (another != string.Empty)
                {
                    return another;
                }

                // Reached only when the setting was still empty on the second read. The code
                // stored here is the one returned.
                ClientSettingsHelper.SetString(idClient, ClientSettingsNames.SdkWebserviceToken, sdkCode);
            }
            
            return sdkCode;
        }
        /// <summary>
        /// Finds the customer client for a name in three steps: exact name among non-cancelled
        /// mappings, then the alias list, then the name read as a numeric client id. The first hit
        /// is cached for 1 * 60. A miss is cached as a string, and a null or empty name returns
        /// null without touching the cache.
        /// </summary>
        public static Client GetCustomerClientFromName(long idClient, string customerName)
        {
            if (customerName == null || customerName == string.Empty)
            {
                return null;
            }
            
            //This is a cache to avoid repeatidly hitting the DB for the same query.
            customerName = customerName.Replace("\\", "").Trim();
            string key = string.Format("{0}_{1}", idClient, customerName);
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerClientFromName, key);
            if (cachedItem != null && cachedItem is Client)
            {
                return (Client)cachedItem;
            }
            // Any string stored under this key marks a cached miss. Only "no", written at the end
            // of this method, is stored.
            if (cachedItem != null && cachedItem is string) //This is a string if it was set to null last time.
            {
                return null;
            }

            //Check main
            ClientQuery clientQuery = new ClientQuery("q1");
            CustomerClientMapQuery customerClientMapQuery = new CustomerClientMapQuery("q2");
            // Step one is an exact name match among this account's mapped customers. Both the map
            // status and the client status must not be Cancelled.
            clientQuery.Where(clientQuery.IdClient.In(
                            customerClientMapQuery.Select(customerClientMapQuery.CustomerIdClient)
                            .Where(customerClientMapQuery.IdClient.Equal(idClient),
                                customerClientMapQuery.Status.NotEqual(CustomerClientMapStatus.Cancelled.ToInt()))));
            ClientCollection clientCollection = new ClientCollection();
            clientQuery.Where(clientQuery.ClientName.Equal(customerName)
                    , clientQuery.ClientSystemStatus.NotEqual(ClientSystemStatus.Cancelled.ToInt()));
            // Where was called twice on clientQuery, so the name and status conditions are
            // combined with the mapping subquery.
            clientCollection.Load(clientQuery);
            if (clientCollection.Count > 0)
            {
                // With several matches, the first loaded row wins. No ordering is set, so which
                // row that is depends on the database.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerClientFromName, clientCollection[0], 1 * 60, key);
                return clientCollection[0];
            }

            //Check aka names
            clientQuery = new ClientQuery("q1");
            customerClientMapQuery = new CustomerClientMapQuery("q2");
            // Unlike step one, the alias and id steps do not filter map status or client status,
            // so cancelled mappings and cancelled clients can match here.
            clientQuery.Where(clientQuery.IdClient.In(
                            customerClientMapQuery.Select(customerClientMapQuery.CustomerIdClient)
                            .Where(customerClientMapQuery.IdClient.Equal(idClient))));
            clientCollection = new ClientCollection();
            // ClientNameAka holds pipe-delimited names. For "Acme" the pattern "%|Acme|%" matches
            // "|Old Co|Acme|" but not "Acme|Old Co" without the surrounding pipes.
            clientQuery.Where(
                clientQuery.ClientNameAka.Like("%|" + customerName + "|%"));
            clientCollection.Load(clientQuery);
            if (clientCollection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerClientFromName, clientCollection[0], 1 * 60, key);
                return clientCollection[0];
            }

            //Check plain number
            long clientId = 0;
            // TryParse leaves 0 for non-numeric text, so "Acme", "0" and negative numbers skip
            // this step. "1234" looks for customer 1234 mapped to this account.
            long.TryParse(customerName, out clientId);
            if (clientId > 0)
            {
                clientQuery = new ClientQuery("q1");
                customerClientMapQuery = new CustomerClientMapQuery("q2");
                clientQuery.Where(clientQuery.IdClient.In(
                                customerClientMapQuery.Select(customerClientMapQuery.CustomerIdClient)
                                .Where(customerClientMapQuery.IdClient.Equal(idClient),
                                    customerClientMapQuery.CustomerIdClient.Equal(clientId))));
                clientCollection = new ClientCollection();
                clientCollection.Load(clientQuery);
                if (clientCollection.Count > 0)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerClientFromName, clientCollection[0], 1 * 60, key);
                    return clientCollection[0];
                }
            }

            //Nothing found - cache it anyway.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerClientFromName, "no", 1 * 60, key);
            return null;
        }

        /// <summary>
        /// Resolves agent text to either an agent client (IdAgentClient) or a user (IdUser) of the
        /// account. The text may be a name, a customer or employee code, a numeric id, or
        /// "sub|main". The DTO is returned and cached even when nothing matched, so an unresolved
        /// name stays unresolved for the cache lifetime.
        /// </summary>
        public static AgentEmployeeResultDto GetUserAgentFromName(long idClient, string agentEmployee)
        {
            //This is a cache to avoid repeatidly hitting the DB for the same query.
            string key = string.Format("{0}_{1}", idClient, agentEmployee);
            object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserAgentFromName, key);
            if (cachedItem != null && cachedItem is AgentEmployeeResultDto)
            {
                return (AgentEmployeeResultDto)cachedItem;
            }

            long agentClientId = 0;
            // Parsing runs before the pipe split, so only an entirely numeric input such as "512"
            // is also tried as an id. "7|Jo" gives 0.
            long.TryParse(agentEmployee, out agentClientId);

            AgentEmployeeResultDto result = new AgentEmployeeResultDto();
            string agentSubname = string.Empty;
            if (agentEmployee.Contains("|"))
            {
                // Example: "Jo|Joanne Smith" sets agentSubname to "Jo" and agentEmployee to
                // "Joanne Smith". Replace removes every "Jo|" in the text, not only the leading
                // one.
                agentSubname = agentEmployee.Substring(0, agentEmployee.IndexOf("|"));
                agentEmployee = agentEmployee.Replace(agentSubname + "|", string.Empty);
            }

            //Get agents
            AgentClientMapQuery agentClientMapQuery = new AgentClientMapQuery("q5");
            ClientQuery clientQuery2 = new ClientQuery("q6");
            // The client and user queries are pointed at the database group assigned to the
            // account.
            clientQuery2.ForceDataBaseGroup(GetClientAssignedDatabaseGroup(idClient).ToInt());
            agentClientMapQuery.Select(agentClientMapQuery.AgentIdClient);
            agentClientMapQuery.Where(agentClientMapQuery.IdClient.Equal(idClient),
                    agentClientMapQuery.Status.Equal(AgentClientMapStatus.Active.ToInt()));
            clientQuery2.Select(clientQuery2.IdClient);
            // With a subname, either part may match ClientName or ClientCustomerCode. In both
            // branches the client must be an agent in an active AgentClientMap row for the
            // account. These comparisons use the database's collation.
            if (agentSubname != string.Empty)
            {
                clientQuery2.Where(clientQuery2.Or(
                            clientQuery2.IdClient.Equal(agentClientId),
                            clientQuery2.ClientName.Equal(agentEmployee),
                            clientQuery2.ClientName.Equal(agentSubname),
                            clientQuery2.ClientCustomerCode.Equal(agentEmployee),
                            clientQuery2.ClientCustomerCode.Equal(agentSubname)),
                        clientQuery2.IdClient.In(agentClientMapQuery));
            }
            else
            {
                clientQuery2.Where(clientQuery2.Or(
                            clientQuery2.IdClient.Equal(agentClientId),
                            clientQuery2.ClientName.Equal(agentEmployee),
                            clientQuery2.ClientCustomerCode.Equal(agentEmployee)),
                        clientQuery2.IdClient.In(agentClientMapQuery));
            }
            ClientCollection clientCollection = new ClientCollection();
            clientCollection.Load(clientQuery2);
            if (clientCollection.Count > 0)
            {
                result.IdAgentClient = clientCollection[0].IdClient;
                // AgentEmployee records the part after the pipe, or the whole input when there was
                // no pipe.
                result.AgentEmployee = agentEmployee;
            }

            //Get Users
            if (result.IdAgentClient <= 0)
            {
                UserQuery userQuery = new UserQuery("q1");
                UserClientQuery userClientQuery = new UserClientQuery("q2");
                userQuery.ForceDataBaseGroup(GetClientAssignedDatabaseGroup(idClient).ToInt());
                userQuery.Select(userQuery.IdUser, userQuery.UserFirstName, userQuery.UserLastName, userQuery.UserShortName, userQuery.UserEmployeeCode);
                userClientQuery.Select(userClientQuery.IdUser).Where(userClientQuery.IdClient.Equal(idClient),
                        userClientQuery.Status.Equal(UserClientStatus.Active.ToInt()));
                // Candidates must have an active UserClient link and Active or Pending user
                // status. Name matching happens in memory below.
                userQuery.Where(userQuery.IdUser.In(userClientQuery),
                    userQuery.Or(userQuery.UserStatus.Equal(UserStatus.Active.ToInt()), userQuery.UserStatus.Equal(UserStatus.Pending.ToInt())));
                UserCollection userCollection = new UserCollection();
                userCollection.Load(userQuery);
                UserHelper userHelper = new UserHelper();
                foreach (var user in userCollection)
                {
                    string userName = userHelper.FormatDisplayName(user);
                    // Matching here is case-insensitive: display name or employee code equal to
                    // either part, or IdUser equal to the parsed id. Example: "Jo|Joanne Smith"
                    // matches a user shown as "joanne smith" or coded "JO". The first user in load
                    // order wins.
                    if (userName.Equals(agentEmployee, StringComparison.InvariantCultureIgnoreCase) ||
                        (agentSubname != string.Empty && userName.Equals(agentSubname, StringComparison.InvariantCultureIgnoreCase) ||
                            (agentEmployee != string.Empty && user.UserEmployeeCode.Equals(agentEmployee, StringComparison.InvariantCultureIgnoreCase) ||
                                (agentSubname != string.Empty && user.UserEmployeeCode.Equals(agentSubname, StringComparison.InvariantCultureIgnoreCase) ||
                                    user.IdUser == agentClientId)
                            )
                        )
                    )
                    {
                        result.IdUser = user.IdUser;
                        result.AgentEmployee = agentEmployee;
                        break;
                    }
                }

                //Look for a user if for some reason not found in UserClient
                if (result.IdUser <= 0)
                {
                    //Odd case where agentEmployee will be a UserName (not display name)
                    AspNetUsersQuery aspNetUsersAgent = new AspNetUsersQuery("q3");
                    aspNetUsersAgent.ForceDataBaseGroup(GetClientAssignedDatabaseGroup(idClient).ToInt());
                    aspNetUsersAgent.Select(aspNetUsersAgent.Id);
                    aspNetUsersAgent.Where(aspNetUsersAgent.UserName.Equal(agentEmployee));

                    userQuery = new UserQuery("q1");
                    userClientQuery = new UserClientQuery("q2");
                    userQuery.ForceDataBaseGroup(GetClientAssignedDatabaseGroup(idClient).ToInt());
                    userQuery.Select(userQuery.IdUser);
                    userClientQuery.Select(userClientQuery.IdUser).Where(userClientQuery.IdClient.Equal(idClient),
                            userClientQuery.Status.Equal(UserClientStatus.Active.ToInt()));
                    // The user must still be actively linked to the account. The link goes from
                    // UserQuery.IdUserAsp to AspNetUsers.Id, with an exact UserName match on the
                    // post-pipe text.
                    userQuery.Where(userQuery.IdUser.In(userClientQuery),
                        userQuery.IdUserAsp.In(aspNetUsersAgent));
                    userCollection = new UserCollection();
                    userCollection.Load(userQuery);
                    if (userCollection.Count > 0)
                    {
                        result.IdUser = userCollection[0].IdUser;
                        result.AgentEmployee = agentEmployee;
                    }
                }
            }

            //Cache it anyway.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetUserAgentFromName, result, 1 * 60, key);
            return result;
        }
        public string NextInvoiceNumber(long idClient, CustomerAgentLimit customerAgentLimit)
        {
            return NextInvoiceNumber(idClient, customerAgentLimit, 0);
        }
        /// <summary>
        /// Counters are kept per account and per CustomerAgentLimit, and the prefix comes from the
        /// account's own setup settings. Inside the lock, the counter is read, advanced past
        /// numbers used recently, and saved as one step.
        /// </summary>
        public string NextInvoiceNumber(long idClient, CustomerAgentLimit customerAgentLimit, long customerAgentIdClient)
        {
                //This allows me to have seperate values for Agent and customer
                string clientSettings = string.Format("{0}_{1}", ClientSettingsNames.InvoiceNumber.ToString(), customerAgentLimit.ToInt());

                string prefix = string.Empty;
                ClientSetupSettingsDto clientSetupSettingsDto = GetClientSetupSettings(idClient, idClient);
                if (clientSetupSettingsDto != null)
                {
                    // Any value other than Customer takes the agent prefix. With no setup settings
                    // the prefix stays empty.
                    if (customerAgentLimit == CustomerAgentLimit.Customer)
                    {
                        prefix = clientSetupSettingsDto.ClientCustomerInvoiceNumberPrefix;
                    }
                    else
                    {
                        prefix = clientSetupSettingsDto.ClientAgentInvoiceNumberPrefix;
                    }
                }

                // Threads locking on the same object cannot interleave the read, probe and save. A
                // C# lock does not coordinate separate processes.
                lock(lockNextInvoiceNumber)
                {
                    int latest = ClientSettingsHelper.GetIntOrDefault(idClient, clientSettings, HelperMethods.GenerateRandomNumber(10400, 200500));
                    string num = prefix + latest.ToString();

                    // Example: prefix "INV", stored 1005, and INV1005 used within six months. Then
                    // INV1006 is returned and 1007 is stored. The random fallback start is
                    // persisted the same way.
                    while (NextInvoiceNumberExists(idClient, num))
                    {
                        latest++;
                        num = prefix + latest.ToString();
                    }

                    ClientSettingsHelper.SetInt(idClient, clientSettings, latest + 1);
                    // The probe runs on the prefix as configured, and only the returned value is
                    // upper-cased.
                    return num.ToUpper();
                }
        }
        /// <summary>
        /// An empty number counts as taken. Only invoices created in the last six months (UTC)
        /// block a number, so older numbers may be issued again.
        /// </summary>
        private static bool NextInvoiceNumberExists(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            InvoiceQuery query = new InvoiceQuery();
            query.ReadWriteDb();
            query.Where(
                query.IdClient.Equal(idClient),
                query.InvoiceNumber.Equal(number),
                query.InvoiceCreatedDate.GreaterThan(DateTime.UtcNow.AddMonths(-6))
            );

            return (query.GetRecordCount() > 0);
        }
        public string NextWarehouseBinBarcode(long idClient)
        {
            return NextWarehouseBinBarcode(idClient, 0, 0);
        }
        /// <summary>
        /// Uses the fixed prefix "WHLXX" and one counter per account under the
        /// NextWarehouseBinBarcode setting name.
        /// </summary>
        public string NextWarehouseBinBarcode(long idClient, long customerIdClient, long agentIdClient)
        {
            string key = DortaNix.Common.Enumerator.ClientSettingsNames.NextWarehouseBinBarcode.ToString();
            string prefx = string.Empty;
            int minConLength = 0;

            prefx = "WHLXX";

            string number = string.Empty;
            // The number starts empty, which the probe treats as taken, so at least one counter
            // value is always drawn. Drawing repeats until no bin of the account has that code.
            while (NextWarehouseBinBarcodeExists(idClient, number))
            {
                number = NextWarehouseBinBarcode(idClient, key, prefx, minConLength);
            }

            return number.ToUpper();
        }
        /// <summary>
        /// Unlike invoices, quotes and orders, there is no date window: any existing bin with the
        /// code blocks it.
        /// </summary>
        private bool NextWarehouseBinBarcodeExists(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            WarehouseBinQuery query = new WarehouseBinQuery();
            query.ReadWriteDb();
            query.Where(
                query.IdClient.Equal(idClient),
                query.WarehouseBinCode.Equal(number)
            );

            return (query.GetRecordCount() > 0);
        }
        /// <summary>
        /// The counter is advanced under the lock and released before the caller probes, so a value
        /// that turns out to be taken is still consumed. Gaps in the sequence are expected.
        /// </summary>
        private string NextWarehouseBinBarcode(long idClient, string key, string prefix, int minConLength)
        {
            string latest = string.Empty;

            lock(lockWarehouseBinBarcode)
            {
                int i = ClientSettingsHelper.GetIntOrDefault(idClient, key, HelperMethods.GenerateRandomNumber(10400, 200500));
                ClientSettingsHelper.SetInt(idClient, key, i + 1);
                latest = i.ToString();
            }

            string full = prefix + latest;
            if (minConLength > full.Length)
            {
                full = prefix + latest.PadLeft(minConLength - prefix.Length, '0');
            }

            return full;
        }
        public string NextQuoteNumber(long idClient)
        {
            return NextQuoteNumber(idClient, 0, 0);
        }
        /// <summary>
        /// The prefix and counter key come from the agent's setup settings first, then the
        /// customer's. Each prefix gets its own counter. Example: agent QuotePrefix "AG" gives key
        /// "NextQuoteNumber_AG". An agent with an empty prefix gives "NextQuoteNumber_", and a
        /// customer with "CU" then makes it "NextQuoteNumber__CU".
        /// </summary>
        public string NextQuoteNumber(long idClient, long customerIdClient, long agentIdClient)
        {
                string key = DortaNix.Common.Enumerator.ClientSettingsNames.NextQuoteNumber.ToString();
                string prefx = string.Empty;
                int minConLength = 0;
                if (agentIdClient > 0)
                {
                    string agentPrefix = "";
                    var clientDetails = GetClientSetupSettings(idClient, agentIdClient);
                    if (clientDetails != null)
                    {
                        agentPrefix = clientDetails.QuotePrefix.Trim();
                        // The agent's minimum length is taken even when its prefix is empty. The
                        // customer branch may then overwrite it.
                        minConLength = clientDetails.MinimumQuoteNoteLength;
                    }

                    if (agentPrefix != string.Empty)
                    {
                        prefx = agentPrefix;
                    }

                    key = key + "_" + prefx;
                }

                if (prefx == string.Empty && customerIdClient != 0)
                {
                    if (customerIdClient < 0)
                    {
                        // A negative customer id returns an empty string without touching any
                        // counter. This is only reached when the agent step produced no prefix.
                        return string.Empty;
                    }
                    else
                    {
                        string customerPrefix = "";
                        var clientDetails = GetClientSetupSettings(idClient, customerIdClient);
                        if (clientDetails != null)
                        {
                            customerPrefix = clientDetails.QuotePrefix.Trim();
                            minConLength = clientDetails.MinimumQuoteNoteLength;
                        }

                        if (customerPrefix != string.Empty)
                        {
                            prefx = customerPrefix;
                        }

                        key = key + "_" + prefx;
                    }
                }

                string number = string.Empty;
                while (NextQuoteNumberExists(idClient, number))
                {
                    number = NextQuoteNumber(idClient, key, prefx, minConLength);
                }

                return number.ToUpper();
        }
        /// <summary>
        /// Only quotes created in the last six months (UTC) block a number.
        /// </summary>
        private bool NextQuoteNumberExists(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            QuoteQuery query = new QuoteQuery();
            query.ReadWriteDb();
            query.Where(
                query.IdClient.Equal(idClient),
                query.QuoteNumber.Equal(number),
                query.QuoteCreatedDate.GreaterThan(DateTime.UtcNow.AddMonths(-6))
            );

            return (query.GetRecordCount() > 0);
        }
        private string NextQuoteNumber(long idClient, string key, string prefix, int minQuoteLength)
        {
            string latest = string.Empty;
            lock (lockNextQuoteNumber)
            {
                int i = ClientSettingsHelper.GetIntOrDefault(idClient, key, HelperMethods.GenerateRandomNumber(10400, 200500));
                ClientSettingsHelper.SetInt(idClient, key, i + 1);
                latest = i.ToString();
            }

            string full = prefix + latest;
            if (minQuoteLength > full.Length)
            {
                // Example: prefix "Q", counter 42 and minimum 6 give "Q" plus "00042", that is
                // "Q00042". When the prefix plus counter already meets the minimum, no padding is
                // added.
                full = prefix + latest.PadLeft(minQuoteLength - prefix.Length, '0');
            }

            return full;
        }
        public string NextOrderNumber(long idClient)
        {
            return NextOrderNumber(idClient, 0, 0);
        }
        /// <summary>
        /// Follows the quote rules for agent and customer prefixes, plus a third step using the
        /// account owner's OrderPrefix when neither gave one. Example: no agent or customer and
        /// owner prefix "SO" give key "NextOrderNumber_SO". Customer 5 with an empty prefix and an
        /// empty owner prefix gives "NextOrderNumber__".
        /// </summary>
        public string NextOrderNumber(long idClient, long customerIdClient, long agentIdClient)
        {
                string key = DortaNix.Common.Enumerator.ClientSettingsNames.NextOrderNumber.ToString();
                string prefx = string.Empty;
                int minConLength = 0;
                if (agentIdClient > 0)
                {
                    string agentPrefix = "";
                    var clientSetupSettingsDto = GetClientSetupSettings(idClient, agentIdClient);
                    if (clientSetupSettingsDto != null)
                    {
                        agentPrefix = clientSetupSettingsDto.OrderPrefix.Trim();
                        minConLength = clientSetupSettingsDto.MinimumOrderNoteLength;
                    }

                    if (agentPrefix != string.Empty)
                    {
                        prefx = agentPrefix;
                    }

                    key = key + "_" + prefx;
                }

                if (prefx == string.Empty && customerIdClient != 0)
                {
                    if (customerIdClient < 0)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        string customerPrefix = "";
                        var clientSetupSettingsDto = GetClientSetupSettings(idClient, customerIdClient);
                        if (clientSetupSettingsDto != null)
                        {
                            customerPrefix = clientSetupSettingsDto.OrderPrefix.Trim();
                            minConLength = clientSetupSettingsDto.MinimumOrderNoteLength;
                        }

                        if (customerPrefix != string.Empty)
                        {
                            prefx = customerPrefix;
                        }

                        key = key + "_" + prefx;
                    }
                }

                if (prefx == string.Empty)
                {
                    ClientSetupSettingsDto dto = GetClientSetupSettings(idClient, idClient);
                    string ownerPrefix = "";
                    if (dto != null)
                    {
                        ownerPrefix = dto.OrderPrefix.Trim();
                        minConLength = dto.MinimumOrderNoteLength;
                    }

                    if (ownerPrefix != string.Empty)
                    {
                        prefx = ownerPrefix;
                    }

                    // The suffix is appended even when earlier steps already added one. The
                    // owner's minimum length replaces any earlier value only when this step runs.
                    key = key + "_" + prefx;
                }

                string number = string.Empty;
                while (NextOrderNumberExists(idClient, number))
                {
                    number = NextOrderNumber(idClient, key, prefx, minConLength);
                }

                return number.ToUpper();
        }
        /// <summary>
        /// Only orders created in the last six months (UTC) block a number.
        /// </summary>
        private bool NextOrderNumberExists(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            OrderQuery query = new OrderQuery();
            query.ReadWriteDb();
            query.Where(
                query.IdClient.Equal(idClient),
                query.OrderNumber.Equal(number),
                query.OrderCreatedDate.GreaterThan(DateTime.UtcNow.AddMonths(-6))
            );

            return (query.GetRecordCount() > 0);
        }
        private string NextOrderNumber(long idClient, string key, string prefix, int minConLength)
        {
            string latest = string.Empty;
            // The lock name combines account, "OrdNum" and key: account 42 with key
            // "NextOrderNumber_SO" gives "42OrdNumNextOrderNumber_SO". It is released at the end
            // of the using block, before the caller probes.
            using (var oGal = new GlobalAccessLock(idClient.ToString() + "OrdNum" + key))
            {
                int i = ClientSettingsHelper.GetIntOrDefault(idClient, key, HelperMethods.GenerateRandomNumber(10400, 200500));
                ClientSettingsHelper.SetInt(idClient, key, i + 1);
                latest = i.ToString();
            }

            string full = prefix + latest;
            if (minConLength > full.Length)
            {
                full = prefix + latest.PadLeft(minConLength - prefix.Length, '0');
            }

            return full;
        }
        /// <summary>
        /// Numbers come from a counter per account and prefix under NextSsccNumber_&lt;prefix&gt;.
        /// Unlike the other generators there is no random fallback, so the counter must already
        /// hold a positive value.
        /// </summary>
        public string NextSscc(long idClient, string prefix)
        {
            string key = DortaNix.Common.Enumerator.ClientSettingsNames.NextSsccNumber.ToString() + "_" + prefix;
            // An absent, zero or negative counter returns an empty string, so SSCC numbers are off
            // for that prefix until one is stored.
            if (ClientSettingsHelper.GetLongOrDefault(idClient, key, 0) <= 0)
            {
                return string.Empty;
            }

            string number = string.Empty;
            while (NextSsccExists(idClient, number))
            {
                number = NextSsccNumber(idClient, key, prefix);
            }

            return number.ToUpper();
        }
        /// <summary>
        /// A number is taken if any item of the account's consignments created in the last twelve
        /// months (UTC) has it as its scan code. The time window is twice that used for invoices,
        /// quotes and orders.
        /// </summary>
        private bool NextSsccExists(long idClient, string number)
        {
            if (number == string.Empty)
            {
                return true;
            }

            ConsignmentItemQuery consignmentItemQuery = new ConsignmentItemQuery("q2");
            ConsignmentQuery consignmentQuery = new ConsignmentQuery("q");
            consignmentQuery.Where(consignmentQuery.IdClient.Equal(idClient), consignmentQuery.ConsignmentCreatedDate.GreaterThan(DateTime.UtcNow.AddMonths(-12)));
            consignmentQuery.Select(consignmentQuery.IdConsignment);
            consignmentItemQuery.Where(consignmentItemQuery.ConsignmentScanCode.Equal(number), consignmentItemQuery.IdConsignment.In(consignmentQuery));
            consignmentQuery.ReadWriteDb();
            consignmentItemQuery.ReadWriteDb();

            return (consignmentItemQuery.GetRecordCount() > 0);
        }
    }
}
