/*
 * Checks whether any service rows marked "Running" belong to a server, and lists their names. The
 * server name is first mapped through ServerNames.PublicServerIdentifiers. Both methods build the
 * same filter, so they agree on which rows count, and the identifier "SER03" also takes services
 * with no server set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BusinessObjects;
using static DortaNix.Common.Consts;

namespace DortaNix.Common.DataAssistance
{
    public class ServicesHelper
    {
        public static bool ServicesRunningOnServer(string serverName)
        {
            string LoadServer = ServerNames.PublicServerIdentifiers(serverName);
            ServicesQuery servicesQuery = new ServicesQuery();
            // For "SER03", a null ServiceRunOnServer also matches, so running services with no
            // server set are counted against that server.
            if (LoadServer == "SER03")
            {
                servicesQuery.Where(servicesQuery.ServiceStatus == "Running", servicesQuery.Or(servicesQuery.ServiceRunOnServer.IsNull(), servicesQuery.ServiceRunOnServer == LoadServer));
            }
            else
            {
                servicesQuery.Where(servicesQuery.ServiceStatus == "Running", servicesQuery.ServiceRunOnServer == LoadServer);
            }
            // Asks only for a row count instead of loading rows; true once at least one row
            // matches.
            return servicesQuery.GetRecordCount() > 0;
        }

        public static List<string> WhatServicesRunningOnServer(string serverName)
        {
            string LoadServer = ServerNames.PublicServerIdentifiers(serverName);
            ServicesQuery servicesQuery = new ServicesQuery();
            if (LoadServer == "SER03")
            {
                servicesQuery.Where(servicesQuery.ServiceStatus == "Running", servicesQuery.Or(servicesQuery.ServiceRunOnServer.IsNull(), servicesQuery.ServiceRunOnServer == LoadServer));
            }
            else
            {
                servicesQuery.Where(servicesQuery.ServiceStatus == "Running", servicesQuery.ServiceRunOnServer == LoadServer);
            }
            // Loads the matching rows so each ServiceName can be copied out; an empty list means
            // nothing matched.
            ServicesCollection sc = new ServicesCollection();
            sc.Load(servicesQuery);

            List<string> resultsList = new List<string>();
            foreach (var item in sc)
            {
                resultsList.Add(item.ServiceName);
            }
            return resultsList;
        }
    }
}
