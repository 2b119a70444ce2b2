using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// DTO for cloud SAAS processing
    /// Do not add properties to this class for a client on a shared database.
    /// </summary>
    [System.Serializable]
    public class UserClientObj
    {
        /// <summary>
        /// Both limit lists start empty, never null, and new objects default to Trial status.
        /// </summary>
        public UserClientObj()
        {
            LimitCustomerIdClient = new List<long>();
            LimitAgentIdClient = new List<long>();
            ClientStatus = ClientSystemStatus.Trial;
            // Callers must check for -1 before treating these as a day count, since 0 is a real
            // count.
            DaysUntilSuspention = -1; // flag this not calculated
            DaysUntilTrialExpires = -1; // flag this not calculated
            ClientSetupSettings = new ClientSetupSettingsDto();
            ClientName = string.Empty;
            ClientDortaNixCharge3rdPartyIdClient = 0;
            // Objects default to database group 1 unless it is set.
            ClientBelongsToDatabaseGroup = 1;
        }

        public ClientSetupSettingsDto ClientSetupSettings { get; set; }

        public long IdClient { get; set; }

        public int ClientBelongsToDatabaseGroup { get; set; }

        public long IdUserClient { get; set; }

        public bool SecurityImpersonateEnable { get; set; }

        public bool SecuritySettingMode { get; set; } // the currently impedanted setting

        /// <summary>
        /// If master is not on client security gropu this is true, if it is on the master client security group this is false
        /// </summary>
        public bool AllowSecuritySettingMode { get; set; }

        /// <summary>
        /// These lists are replaceable through their setters, so they can still be null after
        /// construction.
        /// </summary>
        public List<long> LimitCustomerIdClient { get; set; }
        public List<long> LimitAgentIdClient { get; set; }

        public ClientSystemStatus ClientStatus { get; set; }

        public int DaysUntilSuspention { get; set; }
        public int DaysUntilTrialExpires { get; set; }

        public string ClientName { get; set; }

        public long ClientDortaNixCharge3rdPartyIdClient { get; set; }
    }
}
