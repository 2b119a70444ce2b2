/*
 * Describes the per-user daily summary table to the EntitySpaces framework: 46 columns with their
 * CLR types, ordinals, key flag, nullability and sizes, plus the SQL type of each column, the
 * table name and the stored procedure names. When the type is first initialised, the static field
 * at the bottom calls the registration method. That method creates the one shared instance
 * returned by Meta(), stores a delegate under "esDefault", and runs the delegate once so the
 * provider metadata is built and cached straight away. GetProviderMetadata later finds that
 * delegate by map name and returns the cached object. Column and property names are kept as
 * constants in two nested classes, so the constructor, the type map and callers all spell them the
 * same way.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Instances can be serialized by the runtime formatters; the static singleton and the delegate
	/// dictionary are static fields, so they are not part of any instance's serialized state.
	/// </summary>
	[Serializable]
	public class UserDailySummaryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance that Meta() hands out. RegisterDelegateesDefault creates it during
		/// type initialisation, and it stays null until that has run.
		/// </summary>
		private static UserDailySummaryMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds provider-specific metadata for it. It is
		/// static, so all instances share it, and this class adds a single entry, "esDefault".
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Backing list for MergeFieldList. It starts empty and nothing in this class adds to it,
		/// so its content comes from callers that hold the list.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
		
		/// <summary>
		/// Builds the column collection for this instance. Each column gets its name, an ordinal, a
		/// CLR type and the matching esSystemType, and the ordinals run 0 to 45 in the order the
		/// columns are added. A new column should take ordinal 46 and needs matching constants in
		/// ColumnNames and PropertyNames and an AddTypeMap entry in esDefault.
		/// </summary>
		public  UserDailySummaryMetadata()
		{	
			// Each instance gets its own collection, so the static singleton and any other
			// instance never share column objects.
			this.m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column; each block creates a fresh
			// esColumnMetadata, sets it up and adds it before the variable is reassigned.
			esColumnMetadata c;
			
			// The key column is the only one marked as primary key and auto-increment, so its
			// value comes from the database rather than the caller. Precision 19 is the digit
			// count of the largest Int64, 9,223,372,036,854,775,807.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.IdUserDailySummary, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.IdUserDailySummary;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			// Nullable Int64 column with the same 19-digit precision as the key; esDefault maps it
			// to SQL bigint.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.IdUser, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Report date does not set IsNullable, unlike most columns, and esDefault maps it to
			// SQL "date", while every other DateTime column maps to "datetime".
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserDailySummaryReportDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserDailySummaryReportDate;
			c.CharacterMaxLength = 10;
			this.m_columns.Add(c);
			
			// Created date also leaves IsNullable unset; with the report date, the status and the
			// key, it is one of the four columns that do.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserDailySummaryCreatedDate;
			this.m_columns.Add(c);
			
			// From here most DateTime columns only set the property name and IsNullable; they get
			// no precision or length.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserStartTime, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserStartTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserEndTime, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserEndTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Int32 columns use precision 10, the digit count of the largest Int32, 2,147,483,647.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserConsignmentCount, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserConsignmentCount;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Status is an Int32 column that, unlike the other Int32 columns, does not set
			// IsNullable.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserDailySummaryStatus, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserDailySummaryStatus;
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			// Decimal columns use precision 19 and map to SQL money in esDefault; money holds 19
			// digits, 4 of them after the decimal point.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserConsignmentTotalWeight, 8, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserConsignmentTotalWeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserConsignmentTotalCubic, 9, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserConsignmentTotalCubic;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Nullable Int32 column with 10-digit precision; esDefault maps it to SQL int.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserUniquePickupDropLocations, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserUniquePickupDropLocations;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserTravelDistance, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserTravelDistance;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserFirstPickupDropTime, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserFirstPickupDropTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLastPickupDropTime, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLastPickupDropTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime, 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserFirstLoadVehicleTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserTotalDriveTimeMinutes, 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserTotalDriveTimeMinutes;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserTotalStopTimeBetweenDropsMinutes, 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserTotalStopTimeBetweenDropsMinutes;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserStartTimeType, 17, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserStartTimeType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserEndTimeType, 18, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserEndTimeType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Nullable Decimal column with precision 19, mapped to money in esDefault like the
			// other Decimal columns.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserDropCountPerDistance, 19, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserDropCountPerDistance;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserDropCountPerHour, 20, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserDropCountPerHour;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLastActivityTime, 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLastActivityTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLastActivityType, 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLastActivityType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserAveragePickupDropTimeMinutes, 23, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserAveragePickupDropTimeMinutes;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Second Int64 column besides the key and IdUser, nullable, precision 19, mapped to
			// bigint.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.IdClient, 24, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLastLoadVehicleTime, 25, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLastLoadVehicleTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserPickupDeliveryStopTimeMinutes, 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserPickupDeliveryStopTimeMinutes;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// One of two string columns. CharacterMaxLength caps it at 160 characters, and
			// esDefault maps it to varchar.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserFullName, 27, typeof(System.String), esSystemType.String);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserFullName;
			c.CharacterMaxLength = 160;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// The numbered variants are separate columns, each with its own ordinal and name
			// constant; nothing in this class links them to the unnumbered column.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime2, 28, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserFirstLoadVehicleTime2;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime3, 29, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserFirstLoadVehicleTime3;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime, 30, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserReturnDepotTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime2, 31, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserReturnDepotTime2;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime3, 32, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserReturnDepotTime3;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLastReturnDepotTime, 33, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLastReturnDepotTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime, 34, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLeaveDepotTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime2, 35, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLeaveDepotTime2;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime3, 36, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLeaveDepotTime3;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLastLeaveDepotTime, 37, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLastLeaveDepotTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// The GeoFence columns are plain nullable DateTime columns with no extra settings.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence, 38, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLeaveDepotTimeGeoFence;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence2, 39, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLeaveDepotTimeGeoFence2;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence3, 40, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserLeaveDepotTimeGeoFence3;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence, 41, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserReturnDepotTimeGeoFence;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence2, 42, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserReturnDepotTimeGeoFence2;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence3, 43, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserReturnDepotTimeGeoFence3;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Second string column, capped at 50 characters and mapped to varchar.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCrc, 44, typeof(System.String), esSystemType.String);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserDailySummaryCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Last column, at ordinal 45.
			c = new esColumnMetadata(UserDailySummaryMetadata.ColumnNames.UserFirstPickupTime, 45, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = UserDailySummaryMetadata.PropertyNames.UserFirstPickupTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			

		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field makes the runtime run the static
		/// field initialisers first, including the one at the bottom of the class, so the result is
		/// filled in unless the constructor threw during type initialisation.
		/// </summary>
		static public UserDailySummaryMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Returns the identifier held in the base class field m_dataID; this class never assigns
		/// it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false, since this class registers only the "esDefault" map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Returns the collection this instance's constructor built; callers that change it change
		/// this instance's column set.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the same list object each time, not a copy, so anything a caller adds stays on
		/// this instance.
		/// </summary>
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, passed to each esColumnMetadata in the constructor. The
		/// AddTypeMap calls in esDefault repeat the same strings as literals, so renaming a column
		/// means editing both places.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdUserDailySummary = "IdUserDailySummary";
			public const string IdUser = "IdUser";
			public const string UserDailySummaryReportDate = "UserDailySummaryReportDate";
			public const string UserDailySummaryCreatedDate = "UserDailySummaryCreatedDate";
			public const string UserStartTime = "UserStartTime";
			public const string UserEndTime = "UserEndTime";
			public const string UserConsignmentCount = "UserConsignmentCount";
			public const string UserDailySummaryStatus = "UserDailySummaryStatus";
			public const string UserConsignmentTotalWeight = "UserConsignmentTotalWeight";
			public const string UserConsignmentTotalCubic = "UserConsignmentTotalCubic";
			public const string UserUniquePickupDropLocations = "UserUniquePickupDropLocations";
			public const string UserTravelDistance = "UserTravelDistance";
			public const string UserFirstPickupDropTime = "UserFirstPickupDropTime";
			public const string UserLastPickupDropTime = "UserLastPickupDropTime";
			public const string UserFirstLoadVehicleTime = "UserFirstLoadVehicleTime";
			public const string UserTotalDriveTimeMinutes = "UserTotalDriveTimeMinutes";
			public const string UserTotalStopTimeBetweenDropsMinutes = "UserTotalStopTimeBetweenDropsMinutes";
			public const string UserStartTimeType = "UserStartTimeType";
			public const string UserEndTimeType = "UserEndTimeType";
			public const string UserDropCountPerDistance = "UserDropCountPerDistance";
			public const string UserDropCountPerHour = "UserDropCountPerHour";
			public const string UserLastActivityTime = "UserLastActivityTime";
			public const string UserLastActivityType = "UserLastActivityType";
			public const string UserAveragePickupDropTimeMinutes = "UserAveragePickupDropTimeMinutes";
			public const string IdClient = "IdClient";
			public const string UserLastLoadVehicleTime = "UserLastLoadVehicleTime";
			public const string UserPickupDeliveryStopTimeMinutes = "UserPickupDeliveryStopTimeMinutes";
			public const string UserFullName = "UserFullName";
			public const string UserFirstLoadVehicleTime2 = "UserFirstLoadVehicleTime2";
			public const string UserFirstLoadVehicleTime3 = "UserFirstLoadVehicleTime3";
			public const string UserReturnDepotTime = "UserReturnDepotTime";
			public const string UserReturnDepotTime2 = "UserReturnDepotTime2";
			public const string UserReturnDepotTime3 = "UserReturnDepotTime3";
			public const string UserLastReturnDepotTime = "UserLastReturnDepotTime";
			public const string UserLeaveDepotTime = "UserLeaveDepotTime";
			public const string UserLeaveDepotTime2 = "UserLeaveDepotTime2";
			public const string UserLeaveDepotTime3 = "UserLeaveDepotTime3";
			public const string UserLastLeaveDepotTime = "UserLastLeaveDepotTime";
			public const string UserLeaveDepotTimeGeoFence = "UserLeaveDepotTimeGeoFence";
			public const string UserLeaveDepotTimeGeoFence2 = "UserLeaveDepotTimeGeoFence2";
			public const string UserLeaveDepotTimeGeoFence3 = "UserLeaveDepotTimeGeoFence3";
			public const string UserReturnDepotTimeGeoFence = "UserReturnDepotTimeGeoFence";
			public const string UserReturnDepotTimeGeoFence2 = "UserReturnDepotTimeGeoFence2";
			public const string UserReturnDepotTimeGeoFence3 = "UserReturnDepotTimeGeoFence3";
			public const string UserDailySummaryCrc = "UserDailySummaryCrc";
			public const string UserFirstPickupTime = "UserFirstPickupTime";
		}
		#endregion

        #region PropertyNames
		/// <summary>
		/// Entity property names, bound to each column through PropertyName. Here every value
		/// equals its column name, but the two sets are separate constants, so a property name can
		/// differ from the column it maps.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdUserDailySummary = "IdUserDailySummary";
			public const string IdUser = "IdUser";
			public const string UserDailySummaryReportDate = "UserDailySummaryReportDate";
			public const string UserDailySummaryCreatedDate = "UserDailySummaryCreatedDate";
			public const string UserStartTime = "UserStartTime";
			public const string UserEndTime = "UserEndTime";
			public const string UserConsignmentCount = "UserConsignmentCount";
			public const string UserDailySummaryStatus = "UserDailySummaryStatus";
			public const string UserConsignmentTotalWeight = "UserConsignmentTotalWeight";
			public const string UserConsignmentTotalCubic = "UserConsignmentTotalCubic";
			public const string UserUniquePickupDropLocations = "UserUniquePickupDropLocations";
			public const string UserTravelDistance = "UserTravelDistance";
			public const string UserFirstPickupDropTime = "UserFirstPickupDropTime";
			public const string UserLastPickupDropTime = "UserLastPickupDropTime";
			public const string UserFirstLoadVehicleTime = "UserFirstLoadVehicleTime";
			public const string UserTotalDriveTimeMinutes = "UserTotalDriveTimeMinutes";
			public const string UserTotalStopTimeBetweenDropsMinutes = "UserTotalStopTimeBetweenDropsMinutes";
			public const string UserStartTimeType = "UserStartTimeType";
			public const string UserEndTimeType = "UserEndTimeType";
			public const string UserDropCountPerDistance = "UserDropCountPerDistance";
			public const string UserDropCountPerHour = "UserDropCountPerHour";
			public const string UserLastActivityTime = "UserLastActivityTime";
			public const string UserLastActivityType = "UserLastActivityType";
			public const string UserAveragePickupDropTimeMinutes = "UserAveragePickupDropTimeMinutes";
			public const string IdClient = "IdClient";
			public const string UserLastLoadVehicleTime = "UserLastLoadVehicleTime";
			public const string UserPickupDeliveryStopTimeMinutes = "UserPickupDeliveryStopTimeMinutes";
			public const string UserFullName = "UserFullName";
			public const string UserFirstLoadVehicleTime2 = "UserFirstLoadVehicleTime2";
			public const string UserFirstLoadVehicleTime3 = "UserFirstLoadVehicleTime3";
			public const string UserReturnDepotTime = "UserReturnDepotTime";
			public const string UserReturnDepotTime2 = "UserReturnDepotTime2";
			public const string UserReturnDepotTime3 = "UserReturnDepotTime3";
			public const string UserLastReturnDepotTime = "UserLastReturnDepotTime";
			public const string UserLeaveDepotTime = "UserLeaveDepotTime";
			public const string UserLeaveDepotTime2 = "UserLeaveDepotTime2";
			public const string UserLeaveDepotTime3 = "UserLeaveDepotTime3";
			public const string UserLastLeaveDepotTime = "UserLastLeaveDepotTime";
			public const string UserLeaveDepotTimeGeoFence = "UserLeaveDepotTimeGeoFence";
			public const string UserLeaveDepotTimeGeoFence2 = "UserLeaveDepotTimeGeoFence2";
			public const string UserLeaveDepotTimeGeoFence3 = "UserLeaveDepotTimeGeoFence3";
			public const string UserReturnDepotTimeGeoFence = "UserReturnDepotTimeGeoFence";
			public const string UserReturnDepotTimeGeoFence2 = "UserReturnDepotTimeGeoFence2";
			public const string UserReturnDepotTimeGeoFence3 = "UserReturnDepotTimeGeoFence3";
			public const string UserDailySummaryCrc = "UserDailySummaryCrc";
			public const string UserFirstPickupTime = "UserFirstPickupTime";
		}
		#endregion
	
		/// <summary>
		/// Looks up the builder delegate for mapName and runs it. With "esDefault" this returns the
		/// cached provider metadata. A name that was never registered makes the dictionary indexer
		/// throw KeyNotFoundException, so the null result is reached only when a null delegate
		/// itself was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // The dictionary is filled during type initialisation, which has finished before any
            // instance method can run, so by this point it holds the "esDefault" entry.
            esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
            
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs while the int field _esDefault is initialised. It returns 0 only because a field
		/// initialiser needs a value; the number itself is not used.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UserDailySummaryMetadata))
			{
                // The dictionary is created here rather than in its declaration, inside the lock,
                // so it exists before the delegate is added.
                if (UserDailySummaryMetadata.mapDelegates == null)
                {
                    UserDailySummaryMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
                
                // Creates the shared instance if it is not there yet; its constructor builds the
                // 46 columns.
                if (UserDailySummaryMetadata.meta == null)
				{
                    UserDailySummaryMetadata.meta = new UserDailySummaryMetadata();
                }
                
                // The delegate is bound to the shared instance, so esDefault always fills and
                // reads that instance's m_providerMetadataMaps, even when GetProviderMetadata is
                // called on another instance.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException for a key that already exists, so this
                // registration must run once per application; the static field initialiser at the
                // bottom ensures that.
                mapDelegates.Add("esDefault", mapMethod);
                // Running the delegate here builds and caches the provider metadata during type
                // initialisation; the returned object is discarded because esDefault has already
                // stored it.
                mapMethod("esDefault");
			}
			return 0;
		}		
	
		/// <summary>
		/// Builds the provider metadata on the first call and caches it in the instance dictionary
		/// inherited from esMetadata; later calls skip the build and return the stored object. It
		/// checks for mapName but stores and reads under "esDefault"; the only registered name is
		/// "esDefault", so the two keys are the same.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local, also named meta, hides the static singleton field inside the block,
                // so every assignment below goes to the new provider metadata object, not to the
                // shared instance.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				// Each AddTypeMap entry pairs a column name with its SQL type and CLR type name,
				// in the same order as the constructor. For example, IdUserDailySummary maps to
				// bigint and System.Int64, matching the Int64 column defined at ordinal 0.
				meta.AddTypeMap("IdUserDailySummary", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));			
				// The only "date" mapping; all other DateTime columns below map to "datetime".
				meta.AddTypeMap("UserDailySummaryReportDate", new esTypeMap("date", "System.DateTime"));			
				meta.AddTypeMap("UserDailySummaryCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserStartTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserEndTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserConsignmentCount", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserDailySummaryStatus", new esTypeMap("int", "System.Int32"));			
				// Every Decimal column maps to money: weight, cubic, both drop-count rates and the
				// average pickup/drop time.
				meta.AddTypeMap("UserConsignmentTotalWeight", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("UserConsignmentTotalCubic", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("UserUniquePickupDropLocations", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserTravelDistance", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserFirstPickupDropTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLastPickupDropTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserFirstLoadVehicleTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserTotalDriveTimeMinutes", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserTotalStopTimeBetweenDropsMinutes", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserStartTimeType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserEndTimeType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserDropCountPerDistance", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("UserDropCountPerHour", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("UserLastActivityTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLastActivityType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("UserAveragePickupDropTimeMinutes", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("UserLastLoadVehicleTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserPickupDeliveryStopTimeMinutes", new esTypeMap("int", "System.Int32"));			
				// Both String columns map to varchar; their lengths come from CharacterMaxLength
				// in the constructor, not from this map.
				meta.AddTypeMap("UserFullName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("UserFirstLoadVehicleTime2", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserFirstLoadVehicleTime3", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserReturnDepotTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserReturnDepotTime2", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserReturnDepotTime3", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLastReturnDepotTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLeaveDepotTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLeaveDepotTime2", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLeaveDepotTime3", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLastLeaveDepotTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLeaveDepotTimeGeoFence", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLeaveDepotTimeGeoFence2", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserLeaveDepotTimeGeoFence3", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserReturnDepotTimeGeoFence", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserReturnDepotTimeGeoFence2", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserReturnDepotTimeGeoFence3", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("UserDailySummaryCrc", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("UserFirstPickupTime", new esTypeMap("datetime", "System.DateTime"));			



				// Source is the table read from and Destination the table written to; here both
				// name the same table.
				meta.Source = "UserDailySummary";
				meta.Destination = "UserDailySummary";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key are recorded on the provider metadata. If the table's key or
				// columns change, these must name procedures whose parameters match the new shape.
				meta.spInsert = "proc_UserDailySummaryInsert";				
				meta.spUpdate = "proc_UserDailySummaryUpdate";		
				meta.spDelete = "proc_UserDailySummaryDelete";
				meta.spLoadAll = "proc_UserDailySummaryLoadAll";
				meta.spLoadByPrimaryKey = "proc_UserDailySummaryLoadByPrimaryKey";
				

				// Stores the built object under "esDefault", so the ContainsKey check above is
				// true on the next call.
				this.m_providerMetadataMaps["esDefault"] = meta;
            }

            // On every call, first or later, the result comes from the dictionary, so callers all
            // receive the same cached object for this instance.
            return this.m_providerMetadataMaps["esDefault"];
		}
		
        #endregion

        /// <summary>
        /// Static field initialiser that triggers the whole registration once, when the type is
        /// initialised. The other static fields have no initialisers, so their textual order does
        /// not affect this call.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
