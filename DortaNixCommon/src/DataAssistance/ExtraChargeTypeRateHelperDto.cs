/*
 * Holds the data for an extra charge type: its title, id, related item type ids, flags, and
 * default customer and agent rates, percents and minimum charges. The constructor sets every
 * property to zero, false, an empty string or an empty list, so a new instance has no null
 * members.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.DataAssistance
{
	/// <summary>
	/// Lets serializers that require SerializableAttribute handle instances; every property type
	/// here is serializable too.
	/// </summary>
	[Serializable]
	public class ExtraChargeTypeRateHelperDto
	{
		public ExtraChargeTypeRateHelperDto()
		{
			// An empty list lets callers add ids without a null check.
			IdItemTypeRelated = new List<long>();
			IdExtraChargeType = 0;
			UnitsRequired = false;
			Title = string.Empty;
			SingleUsage = false;

			DefaultCustomerRate = decimal.Zero;
			DefaultAgentRate = decimal.Zero;
		    DefaultCustomerRatePercent = decimal.Zero;
		    DefaultAgentRatePercent = decimal.Zero;
			FlatRate = false;
			ForceIdRate = 0;
			DefaultCustomerMinCharge = decimal.Zero;
			DefaultAgentMinCharge = decimal.Zero;
			IgnoreMargin = false;
		}

		public decimal DefaultCustomerRate { get; set; }
		public decimal DefaultAgentRate { get; set; }
        public decimal DefaultCustomerRatePercent { get; set; }
        public decimal DefaultAgentRatePercent { get; set; }
		public string Title { get; set; }
		public long IdExtraChargeType { get; set; }
		public bool UnitsRequired { get; set; }
		/// <summary>
		/// The setter can replace the constructor's list, including with null.
		/// </summary>
		public List<long> IdItemTypeRelated { get; set; }
		public bool SingleUsage { get; set; }
		public bool FlatRate { get; set; }
		public long ForceIdRate { get; set; }
		public decimal DefaultCustomerMinCharge { get; set; }
		public decimal DefaultAgentMinCharge { get; set; }
		public bool IgnoreMargin { get; set; }
	}
}
