 
 			
 			
 			
 				
namespace BusinessObjects
{
	public partial class EquipmentConsignmentMetadata
	{
		/// <summary>
		/// Database column names for the EquipmentConsignment table, for use in queries so that
		/// column names are not typed as string literals. Each value must match the first argument
		/// passed to esColumnMetadata in the constructor, or lookups by column name will miss. Here
		/// every column name equals its property name, so these values are the same strings as in
		/// PropertyNames; if a column is renamed in the database, change only the value here and in
		/// the constructor, and leave the constant names as they are so callers keep compiling.
		/// </summary>
		public class ColumnNames
		{
            /// <summary>
            /// Maps to EquipmentConsignment.IdEquipmentConsignment
            /// </summary>
			public const string IdEquipmentConsignment = "IdEquipmentConsignment";
			
            /// <summary>
            /// Maps to EquipmentConsignment.IdEquipmentType
            /// </summary>
			public const string IdEquipmentType = "IdEquipmentType";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentConsignmentStatus
            /// </summary>
			public const string EquipmentConsignmentStatus = "EquipmentConsignmentStatus";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentConsignmentExportCheckType
            /// </summary>
			public const string EquipmentConsignmentExportCheckType = "EquipmentConsignmentExportCheckType";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentCreatedDate
            /// </summary>
			public const string EquipmentCreatedDate = "EquipmentCreatedDate";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentModifiedByIdUser
            /// </summary>
			public const string EquipmentModifiedByIdUser = "EquipmentModifiedByIdUser";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentIdConsignment
            /// </summary>
			public const string EquipmentIdConsignment = "EquipmentIdConsignment";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentIdConsignmentItem
            /// </summary>
			public const string EquipmentIdConsignmentItem = "EquipmentIdConsignmentItem";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentConsignmentCount
            /// </summary>
			public const string EquipmentConsignmentCount = "EquipmentConsignmentCount";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentConsignmentReferences
            /// </summary>
			public const string EquipmentConsignmentReferences = "EquipmentConsignmentReferences";
			
            /// <summary>
            /// Maps to EquipmentConsignment.EquipmentConsignmentSetDirectViaUser
            /// </summary>
			public const string EquipmentConsignmentSetDirectViaUser = "EquipmentConsignmentSetDirectViaUser";
			
            /// <summary>
            /// Maps to EquipmentConsignment.IdClient
            /// </summary>
			public const string IdClient = "IdClient";
		}
	}
}
