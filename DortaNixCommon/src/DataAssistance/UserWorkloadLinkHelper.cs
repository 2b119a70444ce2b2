/*
 * Builds the list of user ids linked to a user within a client through workload links of a given
 * type that are active now, putting the user's own id first. The list is cached under a key made
 * from client, user and link type, and a cached list is returned without querying.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DortaNix.Common.DataAssistance
{
    public class UserWorkloadLinkHelper
    {
        public static List<long> GetUserLinks(long idClient, long idUser, Enumerator.UserWorkLoadLinkType linkType)
        {
            // Example: client 5, user 9 and a link type whose int value is 2 give the key 5_9_2.
            var key = string.Format("{0}_{1}_{2}", idClient, idUser, linkType.ToInt());
            var value = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetUserLinks, key);
            // A cached entry that is not a List<long> is ignored and the list is rebuilt.
            if (value != null && value is List<long>)
            {
                return (List<long>)value;
            }

            var q = new UserWorkloadLinkQuery();
            q.Where(q.IdClient.Equal(idClient),
                    q.GiveToIdUser.Equal(idUser),
                    q.UserWorkLoadLinkStatus.Equal(Enumerator.UserWorkLoadLinkStatus.ActiveNow.ToInt()),
                    q.UserWorkLoadLinkType.Equal(linkType.ToInt()));
            q.OrderBy(q.IdUserWorkloadLink.Descending);

            var cUserLinks = new UserWorkloadLinkCollection();
            cUserLinks.Load(q);

            var toReturn = new List<long>();
            toReturn.Add(idUser);

            // Links are read newest id first; ids of zero or less and repeats are skipped, so
            // idUser stays first and appears once even with no links.
            foreach (var userLink in cUserLinks)
            {
                if (userLink.IdUser.GetValueOrDefault() > 0)
                {
                    if (!toReturn.Contains(userLink.IdUser.GetValueOrDefault()))
                    {
                        toReturn.Add(userLink.IdUser.GetValueOrDefault());
                    }
                }
            }

            CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetUserLinks, toReturn, 120, key);

            return toReturn;
        }
    }
}
