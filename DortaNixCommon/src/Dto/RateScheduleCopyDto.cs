/*
 * Parameters for copying one rate schedule to a destination: the source and destination ids, a
 * start date, a percentage change and a zone filter.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class RateScheduleCopyDto
    {
        public RateScheduleCopyDto()
        {
            IdRateScheduleSrc = 0;
            IdRateDst = 0;
            RateScheduleStartDate = DateTime.Today;
            // Defaults to the system user id, so copies are attributed to the system unless a
            // caller sets a user.
            CreatedIdUser = Consts.SystemIdUser;
            IdRateScheduleDst = 0;
            PercentIncreaseDecrease = 0;
            // Defaults to true, so overridden additional services are carried over unless a caller
            // turns this off.
            IncludedOverridenAdditionalServices = true;
            LimitToFollowingDestinationZones = new List<string>();
        }

        public long CreatedIdUser { get; set; }

        public long IdRateScheduleSrc { get; set; }

        public long IdRateDst { get; set; }

        public long IdRateScheduleDst { get; set; }

        public DateTime RateScheduleStartDate { get; set; }

        public decimal PercentIncreaseDecrease { get; set; }

        public bool IncludedOverridenAdditionalServices { get; set; }

        /// <summary>
        /// Starts as an empty list, not null, so callers can add zones or iterate it directly.
        /// </summary>
        public List<string> LimitToFollowingDestinationZones { get; set; }
    }
}
