/*
 * Delivery result per barcode; Unknown = 0 is the default of an unset value.
 */
namespace DortaNix.Common.Enumerator
{
	#region public enum ConsignmentBarcodeStatus

	public enum ConsignmentBarcodeStatus
	{
		Unknown = 0,
		Delivered = 1,
		Short = 2,
		Rejected = 3
	}

	#endregion
}
