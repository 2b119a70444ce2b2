namespace DortaNix.Common.Dto
{
    using System;
    using System.Collections.Generic;

    using DortaNix.Common.Enumerator;

    using Newtonsoft.Json;

    [Serializable]
    public class UserClientSettingsDto
    {
        /// <summary>
        /// The alert flags start null, which means not set, and the ShowAlerts map starts empty.
        /// </summary>
        public UserClientSettingsDto()
        {
            ShowNewAgentDortanixRequestAlerts = null;
            ShowNewCustomerDortanixRequestAlerts = null;
            ShowNewDriverDortanixRequestAlerts = null;
            ShowConsignmentCommentFlagAlerts = null;
            ShowAlerts = new Dictionary<AlertType, bool?>();

            // MinValue marks a sync time limit as not set.
            LimitConsignSyncStartTime = DateTime.MinValue;
            LimitConsignSyncEndTime = DateTime.MinValue;
            // Delivery is the login type unless something else is chosen.
            MobileUserTypeLogin = MobileUserType.Delivery;
            IdUserClient = 0;
        }

        public MobileUserType MobileUserTypeLogin { get; set; }

        public bool? ShowNewAgentDortanixRequestAlerts { get; set; }

        public bool? ShowNewCustomerDortanixRequestAlerts { get; set; }

        public bool? ShowNewDriverDortanixRequestAlerts { get; set; }

        public bool? ShowConsignmentCommentFlagAlerts { get; set; }

        /// <summary>
        /// An alert type missing from this map and an alert type mapped to null both count as not
        /// set.
        /// </summary>
        public Dictionary<AlertType, bool?> ShowAlerts { get; set; }

        /// <summary>
        /// Null is same as false
        /// </summary>
        public bool? ConsolidatePickups { get; set; }

        /// <summary>
        /// DateTime.MinValue is not considered to be set
        /// </summary>
        public DateTime LimitConsignSyncStartTime { get; set; }

        /// <summary>
        /// DateTime.MinValue is not considered to be set
        /// </summary>
        public DateTime LimitConsignSyncEndTime { get; set; }

        /// <summary>
        /// Null is same as false when reading settings for users
        /// When reading settings for an associated object its Null means we don't know
        /// so it could return to UI in 3 ways - false, true, or null (indeterminate not set)
        /// </summary>
        public bool? WmsShowAllWarehouse { get; set; }

        /// <summary>
        /// The id is kept out of JSON, so it must be set again after deserialising.
        /// </summary>
        [JsonIgnore]
        public long IdUserClient { get; set; }
    }
}
