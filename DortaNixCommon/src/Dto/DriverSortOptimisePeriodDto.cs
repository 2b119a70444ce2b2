/*
 * Records a last-performed date, starting at DateTime.MinValue, and a run count for that date,
 * starting at zero.
 */
using System;

namespace DortaNix.Common.Dto
{
	public class DriverSortOptimisePeriodDto
	{
		public DriverSortOptimisePeriodDto()
		{
			this.LastPerformedDate = DateTime.MinValue;
			this.LastPerformedCountOnDate = 0;
		}

		public DateTime LastPerformedDate { get; set; }
        public int LastPerformedCountOnDate { get; set; }
    }
}
