/*
 * Pairs a ServerName with an internal IP, a server id and a DataBaseGroup; these are set only
 * through a constructor and read through getter methods, since the backing properties are private.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class ServerNameDto
    {
        /// <summary>
        /// The three-argument form chains to the full one with DataBaseGroup.AllOrUnknown, so both
        /// paths set every member the same way.
        /// </summary>
        public ServerNameDto(Common.Enumerator.ServerName serverName, String internalIp, string serverId) : this(serverName, internalIp, serverId, Enumerator.DataBaseGroup.AllOrUnknown)
        {
            
          
        }
        public ServerNameDto(Common.Enumerator.ServerName serverName, String internalIp, string serverId, Enumerator.DataBaseGroup databaseGroup)
        {
            // No argument is checked, so a null IP or id is stored and later returned as is.
            this.serverName = serverName;
            this.internalIp = internalIp;
            this.serverId = serverId;
            this.databaseGroup = databaseGroup;
           
        }

        private Enumerator.DataBaseGroup databaseGroup { get;  set; }

        private DortaNix.Common.Enumerator.ServerName serverName { get;  set; }
        private  string internalIp { get;  set; }

        private string serverId { get;  set; }

        public Enumerator.ServerName GetServerName()
        {
            return this.serverName;
        }

        public string GetInternalIP()
        {
            return this.internalIp;
        }

        public string GetServerId()
        {
            return this.serverId;
        }

        public Enumerator.DataBaseGroup GetDatabaseGroup()
        {
            return this.databaseGroup;
        }
    }
}
