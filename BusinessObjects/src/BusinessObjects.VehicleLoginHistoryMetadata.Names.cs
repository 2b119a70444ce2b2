/*
 * Holds string constants for the VehicleLoginHistory table: ColumnNames names each database column
 * and PropertyNames each entity property, nine apiece. Every constant's value equals its own
 * identifier, so a column and its property share one string. The query class builds its filter
 * items from ColumnNames.
 */
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{	
	#region Entity Property Metadata

	public partial class VehicleLoginHistoryMetadata : esMetadata
	{
		/// <summary>
		/// The metadata constructor and type maps spell these same column strings out as literals,
		/// so renaming a column means changing them there too.
		/// </summary>
		public class ColumnNames
		{
			public const string IdVehicleLoginHistory = "IdVehicleLoginHistory";
			public const string IdDevice = "IdDevice";
			public const string IdUser = "IdUser";
			public const string VehicleLoginHistoryDateTime = "VehicleLoginHistoryDateTime";
			public const string VehicleLoginHistoryLat = "VehicleLoginHistoryLat";
			public const string VehicleLoginHistoryLong = "VehicleLoginHistoryLong";
			public const string VehicleLoginHistoryStatus = "VehicleLoginHistoryStatus";
			public const string IdClient = "IdClient";
			public const string IdVehicle = "IdVehicle";
		}

		public class PropertyNames
		{
			public const string IdVehicleLoginHistory = "IdVehicleLoginHistory";
			public const string IdDevice = "IdDevice";
			public const string IdUser = "IdUser";
			public const string VehicleLoginHistoryDateTime = "VehicleLoginHistoryDateTime";
			public const string VehicleLoginHistoryLat = "VehicleLoginHistoryLat";
			public const string VehicleLoginHistoryLong = "VehicleLoginHistoryLong";
			public const string VehicleLoginHistoryStatus = "VehicleLoginHistoryStatus";
			public const string IdClient = "IdClient";
			public const string IdVehicle = "IdVehicle";
		}
	}
	#endregion
}
