/*
 * Miscellaneous serializable client settings. The consignment sync window bounds start at
 * DateTime.MinValue. The two optimal-route values are nullable and start null, so null stays
 * distinct from false or zero.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ClientModuleOtherSettingsDto
    {
        public ClientModuleOtherSettingsDto()
        {
            this.LimitConsignSyncStartTime = DateTime.MinValue;
            this.LimitConsignSyncEndTime = DateTime.MinValue;
            this.ClientMobileAllowOptimalRoute = null;
            this.ConsolidatePickups = false;
        }
        public int? ClientOptimalRouteDropTime { get; set; }

        public bool? ClientMobileAllowOptimalRoute { get; set; }

        public DateTime LimitConsignSyncStartTime { get; set; }

        public DateTime LimitConsignSyncEndTime { get; set; }

        public bool ConsolidatePickups { get; set; }
    }
}
