/*
 * Resolves and maintains links between a customer client and its agent clients, which are stored
 * as AgentClientMap rows, and answers lookups over those links. The lookups find agent ids from
 * codes, names, aliases or a DortaNix id, and also return the agent's headport zone name, the user
 * ids behind agents, and id-to-name lists. Most static lookups build a string key from their
 * arguments and return the CacheGlobal entry for that key when it holds a value of the expected
 * type; otherwise they query through EntitySpaces and store the result. Agent sets are built as IN
 * subqueries over AgentClientMap filtered by IdClient, and the status rule differs per method:
 * some require Active, some only exclude Cancelled, and some apply no status filter.
 * GetAgentListQuery supplies the shared query for the lookup dictionaries and the count, and
 * GetAgentIdClientFromCodeOrName tries the code lookup before the name lookup. CreateAgentLink is
 * the only method that writes, and it clears no cached entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class AgentHelper
    {
        /// <summary>
        /// Returns the zone name for the agent's ClientAgentHeadportIdZone, or an empty string when
        /// the agent has no positive zone id. The empty result is cached as well, so an agent
        /// without a zone is not reloaded on every call.
        /// </summary>
        public static String GetAgentHeadportLinehaulZone(long agentIdClient, long idClient)
        {
            // Key order is customer then agent; for example, customer 7 and agent 42 give "7_42".
            var key = String.Format("{0}_{1}", idClient, agentIdClient);

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentHeadportLinehaulZone, key);

            if (cached != null && cached is String)
            {
                return (String)cached;
            }

            var zoneName = String.Empty;

            var agentObj = new Client();
            agentObj.LoadByPrimaryKey(agentIdClient);

            if (agentObj.ClientAgentHeadportIdZone.GetValueOrDefault(0) > 0)
            {
                // The zone name is resolved in the context of the customer idClient, not the
                // agent.
                zoneName = ZoneHelper.GetZoneName(agentObj.ClientAgentHeadportIdZone.GetValueOrDefault(0), idClient);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentHeadportLinehaulZone, zoneName, 120, key);

            return zoneName;
        }

        public static List<long> GetIdUserListForAgent(long idClient, List<long> agentIdClient)
        {
            // The key joins every agent id with |, so the same ids in a different order form a
            // different cache entry.
            var key = String.Format("{0}_{1}", idClient, agentIdClient.StringArray("|"));

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdUserListForAgent, key);

            if (cached != null && cached is List<long>)
            {
                return (List<long>)cached;
            }

            // An empty agent list returns a fresh empty list without querying or caching, although
            // the cache lookup above has already run.
            if (agentIdClient.Count <= 0)
            {
                return new List<long>();
            }

            var users = new List<long>();

            // Three nested queries: first the non-cancelled AgentClientMap rows linking the
            // customer to the given agents, then the AgentClientLoginMap rows of those links, then
            // the UserClient rows of those logins. Only IdUser is read back.
            var query = new UserClientQuery("q1");
            var queryUserClient = new AgentClientLoginMapQuery("q2");
            var queryAgentClientMap = new AgentClientMapQuery("q5");

            queryAgentClientMap.Select(queryAgentClientMap.IdAgentClientMap);
            queryAgentClientMap.Where(queryAgentClientMap.IdClient == idClient,
                                    queryAgentClientMap.AgentIdClient.In(agentIdClient.ToArray()),
                                    queryAgentClientMap.Status != AgentClientMapStatus.Cancelled.ToInt());

            queryUserClient.Select(queryUserClient.IdUserClient);
            queryUserClient.Where(queryUserClient.IdAgentClientMap.In(queryAgentClientMap));

            query.Select(query.IdUser);
            query.Where(query.IdUserClient.In(queryUserClient));

            var coll = new UserClientCollection();
            coll.Load(query);

            foreach (var item in coll)
            {
                // Keeps each user once, since one user can be reached through several links or
                // logins. A null IdUser is stored as 0, at most once.
                if (!users.Contains(item.IdUser.GetValueOrDefault(0)))
                {
                    users.Add(item.IdUser.GetValueOrDefault(0));
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetIdUserListForAgent, users, 120, key);

            return users;
        }

        /// <summary>
        /// Instance method, unlike most of the class. Any AgentClientMap row for the pair counts,
        /// whatever its status, so a cancelled link still reports true.
        /// </summary>
        public bool IsClientLinkedToAgentIdClient(long idClient, long agentIdClient)
        {
            // Key order is agent then customer, the reverse of GetAgentHeadportLinehaulZone, under
            // its own cache group.
            var key = String.Format("{0}_{1}", agentIdClient, idClient);

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientLinkedToAgentIdClient, key);

            if (cached != null && cached is Boolean)
            {
                return (Boolean)cached;
            }

            var queryObj = new AgentClientMapQuery();

            queryObj.Where(queryObj.IdClient == idClient,
                           queryObj.AgentIdClient == agentIdClient);

            var flag = false;

            if (queryObj.GetRecordCount() > 0)
            {
                flag = true;
            }
            
            // A false result is cached too, so a link created after a negative answer is not seen
            // while this entry remains. CreateAgentLink does not touch this entry.
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientLinkedToAgentIdClient, flag, 60, key);

            return flag;
        }

        /// <summary>
        /// Maps a DortaNix client id to the customer's agent id, using only an Active link whose
        /// AgentIdClient is set.
        /// </summary>
        public static long GetAgentIdClientFromDortaNixIdClient(long idClient, long dortanixIdClient)
        {
            var key = String.Format("{0}_{1}", dortanixIdClient, idClient);

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentIdClientFromDortaNixIdClient, key);

            if (cached != null && cached is Int64)
            {
                return (Int64)cached;
            }

            var queryObj = new AgentClientMapQuery();

            queryObj.Where(queryObj.IdClient == idClient,
                           queryObj.AgentLinkDortanixIdClient == dortanixIdClient,
                           queryObj.AgentIdClient.IsNotNull(),
                           queryObj.Status == (int)AgentClientMapStatus.Active);

            var acmColl = new AgentClientMapCollection();
            acmColl.Load(queryObj);

            // Only a hit is cached; a miss returns 0 and queries again on the next call. When
            // several rows match, the first one loaded is used, and the query sets no order.
            if (acmColl.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentIdClientFromDortaNixIdClient, acmColl[0].AgentIdClient.GetValueOrDefault(0), 60, key);

                return acmColl[0].AgentIdClient.GetValueOrDefault(0);
            }

            return 0;
        }

        /// <summary>
        /// Returns the IdAgentClientMap for the customer and agent pair. An existing link of any
        /// status, including cancelled, is reused and set to Active when it is not already. In that
        /// case initialStatus, idUserCreator and dortanixIdClient are ignored. Only a brand-new
        /// link takes initialStatus.
        /// </summary>
        public long CreateAgentLink(long idClient, long agentIdClient, AgentClientMapStatus initialStatus, long idUserCreator, long dortanixIdClient)
        {
            // Matches any link for the pair regardless of status, so a cancelled link is
            // reactivated rather than duplicated.
            var queryObj = new AgentClientMapQuery();

            queryObj.Where(queryObj.IdClient == idClient,
                           queryObj.AgentIdClient == agentIdClient);

            var idAgentClientMap = 0L;
            
            // Counts first and loads only when a row exists. If the row vanishes between the two
            // calls, the collection is empty and a new link is created below.
            if (queryObj.GetRecordCount() > 0)
            {
                var acmColl = new AgentClientMapCollection();
                acmColl.Load(queryObj);

                if (acmColl.Count > 0)
                {
                    if (acmColl[0].Status != AgentClientMapStatus.Active.ToInt())
                    {
                        acmColl[0].Status = AgentClientMapStatus.Active.ToInt();
                        acmColl[0].Save();
                    }

                    // If the loaded key is 0, idAgentClientMap stays 0 and the method also falls
                    // through to creating a new row.
                    idAgentClientMap = acmColl[0].IdAgentClientMap;
                }
            }

            if (idAgentClientMap > 0)
            {
                return idAgentClientMap;
            }

            // For a new link, the created date is UTC and the creator id is stored as given, even
            // when it is 0.
            var acmObj = new AgentClientMap();
            acmObj.IdClient = idClient;
            acmObj.AgentIdClient = agentIdClient;
            acmObj.Status = initialStatus.ToInt();
            acmObj.AgentClientMapCreatedDate = DateTime.UtcNow;
            acmObj.AgentClientMapCreatedIdUser = idUserCreator;

            // The DortaNix link is left null unless a positive id is given.
            if (dortanixIdClient > 0)
            {
                acmObj.AgentLinkDortanixIdClient = dortanixIdClient;
            }

            acmObj.Save();

            // Returns IdAgentClientMap as it stands after Save.
            return acmObj.IdAgentClientMap;
        }

        /// <summary>
        /// Returns the Active agents of the customer identified by a unique guid, loaded with only
        /// IdClient and ClientCrc and ordered by IdClient ascending. The result is not cached.
        /// </summary>
        public static ClientCollection GetCurrentAgentDataCrc(string dortaNixUniquGuid)
        {
            var agents = new ClientCollection();

            try
            {
                var idClient = new ClientHelper().GetIdClientFromUniqueGuid(dortaNixUniquGuid);

                var queryAgentClientMap = new AgentClientMapQuery();
                queryAgentClientMap.Where(queryAgentClientMap.IdClient == idClient,
                                          queryAgentClientMap.Status == (int)AgentClientMapStatus.Active);
                queryAgentClientMap.Select(queryAgentClientMap.AgentIdClient);

                var queryAgents = new ClientQuery();
                queryAgents.Where(queryAgents.IdClient.In(queryAgentClientMap));
                queryAgents.Select(queryAgents.IdClient, queryAgents.ClientCrc);
                queryAgents.OrderBy(queryAgents.IdClient.Ascending);

                agents.Load(queryAgents);
            }
            catch (Exception ex)
            {
                // Any failure, including one while resolving the guid, is logged and swallowed,
                // and the caller receives the collection instead of an exception.
                ex.Log();
            }

            return agents;
        }

        /// <summary>
        /// Returns the customer's Active agents as full Client rows ordered by name. The result is
        /// not cached, because it depends on the current user.
        /// </summary>
        public static ClientCollection GetCurrentAgentlist(long idClient)
        {
            var agents = new ClientCollection();

            try
            {
                var queryAgentClientMap = new AgentClientMapQuery();
                queryAgentClientMap.Where(queryAgentClientMap.IdClient == idClient,
                                          queryAgentClientMap.Status == (int)AgentClientMapStatus.Active);
                queryAgentClientMap.Select(queryAgentClientMap.AgentIdClient);

                var queryAgents = new ClientQuery();
                queryAgents.Where(queryAgents.IdClient.In(queryAgentClientMap));

                var userSecurity = UserSecurityDto.GetCurrentUser();

                // An absent user or an empty LimitAgentIdClient means no narrowing.
                if (userSecurity != null && userSecurity.LimitAgentIdClient.Count > 0)
                {
                    // Adds a second Where to the same query, narrowing the agents to the user's
                    // allowed ids.
                    queryAgents.Where(queryAgents.IdClient.In(userSecurity.LimitAgentIdClient.ToArray()));
                }

                queryAgents.OrderBy(queryAgents.ClientName.Ascending);

                agents.Load(queryAgents);
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return agents;
        }

        /// <summary>
        /// Returns the ids of Active agents whose name starts with search; for example, "Nor"
        /// becomes the pattern "Nor%". A null search also yields "%" and matches every Active
        /// agent, and any % or _ inside search acts as a wildcard.
        /// </summary>
        public static List<long> GetCurrentAgentListBasedOnFilter(long idClient, string search)
        {
            var idList = new List<long>();

            try
            {
                var agents = new ClientCollection();

                var queryAgentClientMap = new AgentClientMapQuery("q1");
                queryAgentClientMap.Where(queryAgentClientMap.IdClient == idClient,
                                          queryAgentClientMap.Status == (int)AgentClientMapStatus.Active);
                queryAgentClientMap.Select(queryAgentClientMap.AgentIdClient);

                var queryAgents = new ClientQuery("q2");
                queryAgents.Where(queryAgents.IdClient.In(queryAgentClientMap),
                                  queryAgents.ClientName.Like(search + "%"));
                queryAgents.Select(queryAgents.IdClient);

                agents.Load(queryAgents);

                foreach (var agnt in agents)
                {
                    // Only IdClient is selected, and the Contains check keeps each id once.
                    if (!idList.Contains(agnt.IdClient))
                    {
                        idList.Add(agnt.IdClient);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the ids collected so far are returned.
                ex.Log();
            }

            return idList;
        }

        /// <summary>
        /// Builds an id-to-name dictionary of the customer's non-cancelled agents in name order,
        /// optionally led by an empty entry.
        /// </summary>
        public static Dictionary<object, string> GetClientAgentLookupIdAsKey(long idClient, long idUser, List<long> limitAgentIdClient, bool addEmptyRow)
        {
            // The key covers the customer, the user, addEmptyRow and the limit list, so each
            // combination of arguments has its own cache entry.
            var key = String.Format("{0}_{1}_{2}_{3}", idClient, idUser, addEmptyRow, limitAgentIdClient.StringArray("|"));

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientAgentLookupIdAsKey, key);

            if (cached != null && cached is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cached;
            }

            // idUser is not used by the query; it only separates cache entries per user.
            var query = GetAgentListQuery(idClient, limitAgentIdClient);

            var dic = new Dictionary<object, string>();
            var coll = new ClientCollection();
            // The ordering is added to the query returned by GetAgentListQuery, which has not yet
            // run.
            query.OrderBy(query.ClientName.Ascending);
            coll.Load(query);

            if (addEmptyRow)
            {
                // The empty-row key is a boxed int 0, while agent keys are boxed long ids, so a
                // lookup with 0L does not find this entry.
                dic.Add(0, String.Empty);
            }

            foreach (var obj in coll)
            {
                dic.Add(obj.IdClient, obj.ClientName);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientAgentLookupIdAsKey, dic, 60, key);

            return dic;
        }

        /// <summary>
        /// Despite its name, this builds exactly the same id-to-name dictionary as
        /// GetClientAgentLookupIdAsKey. Only the cache key group differs.
        /// </summary>
        public static Dictionary<object, string> GetClientAgentLookupNameAsKey(long idClient, long idUser, List<long> limitAgentIdClient, bool addEmptyRow)
        {
            var key = String.Format("{0}_{1}_{2}_{3}", idClient, idUser, addEmptyRow, limitAgentIdClient.StringArray("|"));

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientAgentLookup, key);

            if (cached != null && cached is Dictionary<object, string>)
            {
                return (Dictionary<object, string>)cached;
            }

            var query = GetAgentListQuery(idClient, limitAgentIdClient);

            var dic = new Dictionary<object, string>();
            var coll = new ClientCollection();
            query.OrderBy(query.ClientName.Ascending);
            coll.Load(query);

            if (addEmptyRow)
            {
                dic.Add(0, String.Empty);
            }

            foreach (var obj in coll)
            {
                dic.Add(obj.IdClient, obj.ClientName);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientAgentLookup, dic, 60, key);

            return dic;
        }

        /// <summary>
        /// Counts the same non-cancelled agent rows that the lookup dictionaries list, without the
        /// empty row. Here too, idUser only partitions the cache.
        /// </summary>
        public static int GetClientAgentCount(long idClient, long idUser, List<long> limitAgentIdClient)
        {
            var key = String.Format("{0}_{1}_{2}", idClient, idUser, limitAgentIdClient.StringArray("|"));

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientAgentCount, key);

            if (cached != null && cached is Int32)
            {
                return (Int32)cached;
            }

            var query = GetAgentListQuery(idClient, limitAgentIdClient);

            var count = query.GetRecordCount();

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientAgentCount, count, 60, key);

            return count;
        }

        /// <summary>
        /// Returns an unexecuted query over Client for agents linked to idClient by any link that
        /// is not Cancelled, selecting IdClient, ClientName and ClientCustomerCode. An empty
        /// limitAgentIdClient adds no restriction; otherwise only the listed agent ids qualify.
        /// Callers add ordering or count the rows.
        /// </summary>
        public static ClientQuery GetAgentListQuery(long idClient, List<long> limitAgentIdClient)
        {
            var query = new ClientQuery("q1");
            var queryAgent = new AgentClientMapQuery("q2");

            query.Select(query.IdClient, query.ClientName, query.ClientCustomerCode);
            queryAgent.Select(queryAgent.AgentIdClient);
            queryAgent.Where(queryAgent.IdClient == idClient,
                             queryAgent.Status != AgentClientMapStatus.Cancelled.ToInt());

            if (limitAgentIdClient.Count > 0)
            {
                queryAgent.Where(queryAgent.AgentIdClient.In(limitAgentIdClient.ToArray()));
            }

            query.Where(query.IdClient.In(queryAgent));

            return query;
        }

        /// <summary>
        /// Resolves an agent by trying, in order, an exact ClientName, an alias inside
        /// ClientNameAka, and agentName read as a numeric agent id. Only the first stage requires a
        /// non-cancelled link and a client that is not Deleted. The alias and numeric stages apply
        /// neither filter, so they can return a client with a cancelled link or Deleted status.
        /// </summary>
        public static Client GetAgentClientFromName(long idClient, string agentName)
        {
            if (agentName == null || agentName == String.Empty)
            {
                return null;
            }

            // agentName is not trimmed here, so "North" and "North " use separate keys and
            // separate queries.
            var key = String.Format("{0}_{1}", idClient, agentName);

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentClientFromName, key);

            if (cached != null && cached is Client)
            {
                return (Client)cached;
            }

            // A cached string marks an earlier miss, stored as "no" at the end, and returns null
            // without querying.
            if (cached != null && cached is String)
            {
                return null;
            }

            var query = new ClientQuery("q1");
            var queryAgent = new AgentClientMapQuery("q2");

            query.Where(query.IdClient.In(queryAgent.Select(queryAgent.AgentIdClient).Where(queryAgent.IdClient == idClient,
                                                                                            queryAgent.Status != AgentClientMapStatus.Cancelled.ToInt())));

            var coll = new ClientCollection();
            
            query.Where(query.ClientName == agentName,
                        query.ClientSystemStatus != (int)SystemStatus.Deleted);
            
            coll.Load(query);

            if (coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentClientFromName, coll[0], 60, key);

                return coll[0];
            }

            query = new ClientQuery("q1");
            queryAgent = new AgentClientMapQuery("q2");

            query.Where(query.IdClient.In(queryAgent.Select(queryAgent.AgentIdClient).Where(queryAgent.IdClient == idClient)));

            coll = new ClientCollection();

            // The alias column is matched as a |-delimited list. For example, "North" matches
            // "|North|Nord|" but not "|Northern|" or a value without the surrounding pipes.
            query.Where(query.ClientNameAka.Like("%|" + agentName + "|%"));
            coll.Load(query);

            if (coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentClientFromName, coll[0], 60, key);

                return coll[0];
            }

            var valueAsLong = 0L;
            
            // A non-numeric name leaves valueAsLong at 0, and a negative number stays below 0, so
            // both skip this stage. For example, "1234" is checked as AgentIdClient 1234 linked to
            // the customer.
            Int64.TryParse(agentName, out valueAsLong); 

            if (valueAsLong > 0)
            {
                query = new ClientQuery("q1");
                queryAgent = new AgentClientMapQuery("q2");

                query.Where(query.IdClient.In(queryAgent.Select(queryAgent.AgentIdClient).Where(queryAgent.IdClient == idClient,
                                                                                                 queryAgent.AgentIdClient == valueAsLong)));

                coll = new ClientCollection();
                coll.Load(query);

                if (coll.Count > 0)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentClientFromName, coll[0], 60, key);

                    return coll[0];
                }
            }

            // Caches the miss marker so that repeated unknown names skip all three queries.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentClientFromName, "no", 60, key);

            return null;
        }

        /// <summary>
        /// Finds a non-cancelled, non-Deleted agent whose ClientCustomerCode equals the trimmed
        /// code. Unlike GetAgentClientFromName, a miss is not cached, so an unknown code is queried
        /// on every call.
        /// </summary>
        public static Client GetAgentClientFromAgentCode(long idClient, string agentCode)
        {
            if (agentCode == null || agentCode == String.Empty)
            {
                return null;
            }

            // A whitespace-only code passes the check above and is looked up as an empty code
            // after trimming. Trimming also makes " A12 " and "A12" share one cache entry.
            agentCode = agentCode.Trim();

            var key = String.Format("{0}_{1}", idClient, agentCode);

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentClientFromAgentCode, key);

            if (cached != null && cached is Client)
            {
                return (Client)cached;
            }

            var query = new ClientQuery("q1");
            var queryAgent = new AgentClientMapQuery("q2");

            query.Where(query.IdClient.In(queryAgent.Select(queryAgent.AgentIdClient).Where(queryAgent.IdClient == idClient,
                                                                                            queryAgent.Status != AgentClientMapStatus.Cancelled.ToInt())));

            var coll = new ClientCollection();
            
            query.Where(query.ClientCustomerCode == agentCode,
                        query.ClientSystemStatus != (int)SystemStatus.Deleted);
            
            coll.Load(query);

            if (coll.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentClientFromAgentCode, coll[0], 60, key);

                return coll[0];
            }

            return null;
        }

        /// <summary>
        /// Returns the agent id for a code, falling back to name resolution, or 0 when neither
        /// matches.
        /// </summary>
        public static long GetAgentIdClientFromCodeOrName(long idClient, string codeOrName)
        {
            if (codeOrName == null || codeOrName == String.Empty)
            {
                return 0;
            }

            // Trimmed before both lookups, so GetAgentClientFromName receives the trimmed text.
            codeOrName = codeOrName.Trim();

            var key = String.Format("{0}_{1}", idClient, codeOrName);

            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentIdClientFromCodeOrName, key);

            if (cached != null && cached is long)
            {
                return (long)cached;
            }

            var agentIdClient = 0L;

            // Code wins over name: if one agent's code equals another agent's name, the code match
            // is returned.
            var clt = AgentHelper.GetAgentClientFromAgentCode(idClient, codeOrName);

            if (clt == null)
            {
                clt = AgentHelper.GetAgentClientFromName(idClient, codeOrName);
            }

            if (clt != null)
            {
                agentIdClient = clt.IdClient;
            }

            // A result of 0 is cached as well, so a miss is remembered here even though
            // GetAgentClientFromAgentCode does not cache its own misses. The value 360 passed here
            // is larger than the 60 used by the inner lookups.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentIdClientFromCodeOrName, agentIdClient, 360, key);

            return agentIdClient;
        }
    }
}
