/*
 * Carries a chosen rate, a second rate slot and the highest priority seen; it starts with both
 * rates null and the priority at -1.
 */
namespace DortaNix.Common.Dto
{
	public class DiscoverValidRateToUseDto
	{
		public DiscoverValidRateToUseDto()
		{
			this.mustUseThisRate = null;
			this.mustUseThisRateOrginal = null;
			this.highestPriority = -1;
		}

		public RateServiceDetailDto mustUseThisRate { get; set; }
		public RateServiceDetailDto mustUseThisRateOrginal { get; set; }
		public int highestPriority { get; set; }
	}
}
