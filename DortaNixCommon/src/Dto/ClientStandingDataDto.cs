/*
 * Carries a client's id, full name, short name and system status. A new instance starts with a
 * zero id, empty names and ClientSystemStatus.Trial, so it reads as a trial client until its
 * status is set.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ClientStandingDataDto
    {
        public ClientStandingDataDto()
        {
            IdClient = 0;

            ClientName = string.Empty;

            ClientShortName = string.Empty;

            ClientDortaNixStatus = ClientSystemStatus.Trial;
        }

        public long IdClient
        { get; set; }

        public string ClientName
        {
            get;
            set;
        }

        public string
            ClientShortName
        {
            get;
            set;
        }

        public ClientSystemStatus
            ClientDortaNixStatus
        {
            get; set;
        }
    }
}
