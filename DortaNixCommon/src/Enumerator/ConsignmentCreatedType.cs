/*
 * Names the ways a consignment can be created, each carrying a KeyValueListEnumHelper title, with
 * values 1 to 19 without gaps.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
	#region public enum ConsignmentCreatedType

	public enum ConsignmentCreatedType
	{
		/// <summary>
		/// Several titles differ from the member names, so display text and name cannot stand in
		/// for each other: Import shows Import Rule, CustomerEntry shows Your Customer (Portal) and
		/// OfficeEntry shows Team Member (Portal).
		/// </summary>
		[KeyValueListEnumHelper(title:"Import Rule")]
		Import = 1,

		[KeyValueListEnumHelper(title:"Linked DortaNix Customer")]
		DortanixCustomer = 2,

		[KeyValueListEnumHelper(title:"Linked DortaNix Agent")]
		DortanixAgent = 3,

		[KeyValueListEnumHelper(title:"Your Customer (Portal)")]
		CustomerEntry = 4,

		[KeyValueListEnumHelper(title:"Team Member (Portal)")]
		OfficeEntry = 5,

		[KeyValueListEnumHelper(title:"API Webservice")]
		API = 6,

		[KeyValueListEnumHelper(title:"Manual Import")]
		ManualImport = 7,

		/// <summary>
		/// OnDemandWebService and OnDemand2DImport = 15 both show titles that begin Import Rule, as
		/// does Import = 1, so three values share that prefix.
		/// </summary>
		[KeyValueListEnumHelper(title:"Import Rule (OnDemand)")]
		OnDemandWebService = 8,

		[KeyValueListEnumHelper(title:"Mobile Subdocket")]
		MobileSubDocket = 9,

		[KeyValueListEnumHelper(title: "Unknown")]
		Unknown = 10,

		[KeyValueListEnumHelper(title: "Consignment Linked to Manifest")]
		ManifestLink = 11,


		[KeyValueListEnumHelper(title: "Quote")]
		Quote = 12,

		[KeyValueListEnumHelper(title: "Scheduled Creation")]
		ScheduledReoccur = 13,


		[KeyValueListEnumHelper(title: "Your Agent (Portal)")]
		AgentEntry = 14,

		[KeyValueListEnumHelper(title: "Import Rule (2D Barcode)")]
		OnDemand2DImport = 15,

		[KeyValueListEnumHelper(title: "Prepaid Topup")]
		PrepaidTopup = 16,

		[KeyValueListEnumHelper(title: "Pickup Consolidation")]
		PickupConsolidation = 17,

        [KeyValueListEnumHelper(title: "Consignment Copy")]
        ConsignmentCopy = 18,

        [KeyValueListEnumHelper(title: "Widget")]
	    Widget = 19
	}

	#endregion
}
