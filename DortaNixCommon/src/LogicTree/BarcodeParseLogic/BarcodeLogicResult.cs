/*
 * Holds what BarcodeLogicHolder extracts from a scan, along with the rule text and limit names
 * copied from the holder. New instances have empty strings, zero ids, PassedAllSetValues set to
 * true, today's UTC date and Created status.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.LogicTree.BarcodeParseLogic
{
	[Serializable]
	public class BarcodeLogicResult
	{
		public BarcodeLogicResult()
		{
			ConsignmentNumber = string.Empty;
			Index = 0;
			IdConsignment = 0;
			IdConsignmentItem = 0;
			ReceiverPostcode = string.Empty;
			BarcodeRuleStr = string.Empty;
			LimitSenderName = string.Empty;
			LimitCustomerName = string.Empty;
			PassedAllSetValues = true;
			ConsignmentDate = DateTime.UtcNow.Date;
			ConStatus = ConsignmentStatus.Created;
		}
		public string ConsignmentNumber { get; set; }

		public int Index { get; set; }

		public string ReceiverPostcode { get; set; }

		public long  IdConsignment { get; set; }

		public long IdConsignmentItem { get; set; }

		/// <summary>
		/// Starts true so that SetValue checks can only switch it off.
		/// </summary>
		public bool PassedAllSetValues { get; set; }

		public string LimitCustomerName { get; set; }

		public string LimitSenderName { get; set; }

		public string BarcodeRuleStr { get; set; }

		public DateTime ConsignmentDate { get; set; }

		public ConsignmentStatus ConStatus { get; set; }

		/// <summary>
		/// ConsignmentDate and ConStatus are not copied. The clone takes the constructor defaults
		/// instead: today's UTC date and Created.
		/// </summary>
		public BarcodeLogicResult Clone()
		{
			return new BarcodeLogicResult()
			{
				ConsignmentNumber = this.ConsignmentNumber,
				Index = this.Index,
				IdConsignment = this.IdConsignment,
				IdConsignmentItem = this.IdConsignmentItem,
				ReceiverPostcode = this.ReceiverPostcode,
				BarcodeRuleStr = this.BarcodeRuleStr,
				LimitSenderName = this.LimitSenderName,
				LimitCustomerName = this.LimitCustomerName,
				PassedAllSetValues = this.PassedAllSetValues
			};
		}
	}
}
