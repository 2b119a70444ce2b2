 
 			
 			
 			
 				
/*
 * Holds twelve string constants naming the properties of an equipment consignment, each value
 * spelled exactly like its constant's name.
 */
namespace BusinessObjects
{
	public partial class EquipmentConsignmentMetadata
	{
		/// <summary>
		/// Same twelve names and values as ColumnNames, so each property name equals its column
		/// name; changing a value here without changing ColumnNames breaks that match.
		/// </summary>
		public class PropertyNames
		{
			public const string IdEquipmentConsignment = "IdEquipmentConsignment";
			public const string IdEquipmentType = "IdEquipmentType";
			public const string EquipmentConsignmentStatus = "EquipmentConsignmentStatus";
			public const string EquipmentConsignmentExportCheckType = "EquipmentConsignmentExportCheckType";
			public const string EquipmentCreatedDate = "EquipmentCreatedDate";
			public const string EquipmentModifiedByIdUser = "EquipmentModifiedByIdUser";
			public const string EquipmentIdConsignment = "EquipmentIdConsignment";
			public const string EquipmentIdConsignmentItem = "EquipmentIdConsignmentItem";
			public const string EquipmentConsignmentCount = "EquipmentConsignmentCount";
			public const string EquipmentConsignmentReferences = "EquipmentConsignmentReferences";
			public const string EquipmentConsignmentSetDirectViaUser = "EquipmentConsignmentSetDirectViaUser";
			public const string IdClient = "IdClient";
		}
	}
}
