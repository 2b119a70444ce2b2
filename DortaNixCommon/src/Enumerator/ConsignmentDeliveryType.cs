/*
 * Delivery outcomes; Full = 0, so an unset value reads as a full delivery.
 */
namespace DortaNix.Common.Enumerator
{
	#region public enum ConsignmentDeliveryType

	public enum ConsignmentDeliveryType
	{
		Full = 0,
		Short = 1,
		Rejected = 2,
		LeftAsInstructed = 3,
		LeftCard = 4,
		PartRejected = 5
	}

	#endregion
}
