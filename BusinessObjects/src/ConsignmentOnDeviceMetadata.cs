/*
 * Describes the ConsignmentOnDevice table to EntitySpaces. The constructor lists its 22 columns
 * with ordinal, CLR and es type, key, nullability and size. esDefault builds the SQL-side map:
 * database type names, source and destination table, and stored procedure names. One shared
 * instance is built when the type is initialized, because the initializer of _esDefault calls
 * RegisterDelegateesDefault, which fills meta and registers esDefault under "esDefault" in
 * mapDelegates. Queries reach that instance through Meta(). They reach the provider map through
 * GetProviderMetadata, which looks the name up in mapDelegates and calls the stored delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class ConsignmentOnDeviceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It stays null until RegisterDelegateesDefault runs
		/// during type initialization, and only that method assigns it.
		/// </summary>
		private static ConsignmentOnDeviceMetadata meta;
		
		/// <summary>
		/// Maps a name to the method that builds that provider map. The only entry made here is
		/// "esDefault", bound to the shared instance, so every caller gets the same cached map.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty, and nothing here adds to it. MergeFieldList hands out this same list
		/// object, so a caller's changes are seen through both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Fills the base class's m_columns. Ordinals run 0 to 21 in order. Names must match
		/// ColumnNames, PropertyNames, the type maps in esDefault and the query items, since all
		/// are matched by string. Only the key, DateCreated and Status are left without IsNullable.
		/// </summary>
		public ConsignmentOnDeviceMetadata()
		{
			
			// Initialize the columns collection
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c = new esColumnMetadata("IdConsignmentOnDevice", 0, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdConsignmentOnDevice";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of the largest Int64, 9,223,372,036,854,775,807; the Int32
			// columns use 10 for 2,147,483,647. As key and auto-increment column, its value is
			// generated by the database on insert.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("IdConsignment", 1, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("IdUser", 3, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("DateCreated", 4, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "DateCreated";
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("Status", 5, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "Status";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("SortIndex", 6, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "SortIndex";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("AssignedByIdUser", 7, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "AssignedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("FirstSyncTime", 8, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "FirstSyncTime";
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDevicePickupReq", 9, typeof(System.Boolean), EntitySpaces.DynamicQuery.esSystemType.Boolean);
			c.PropertyName = "ConsignmentOnDevicePickupReq";
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("DateCreatedIdTimeZone", 10, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "DateCreatedIdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceApproxArrivalTime", 11, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ConsignmentOnDeviceApproxArrivalTime";
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			// Decimal with precision 19, matching the money type given for this column in
			// esDefault.
			c = new esColumnMetadata("ConsignmentOnDeviceApproxDistance", 12, typeof(System.Decimal), EntitySpaces.DynamicQuery.esSystemType.Decimal);
			c.PropertyName = "ConsignmentOnDeviceApproxDistance";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceArrivalMins", 13, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "ConsignmentOnDeviceArrivalMins";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			// Typed DateTime here and in esDefault, not an integer.
			c = new esColumnMetadata("ConsignmentOnDeviceBaseArrivalMins", 14, typeof(System.DateTime), EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = "ConsignmentOnDeviceBaseArrivalMins";
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceServiceStatus", 15, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "ConsignmentOnDeviceServiceStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceDriverCompleted", 16, typeof(System.Boolean), EntitySpaces.DynamicQuery.esSystemType.Boolean);
			c.PropertyName = "ConsignmentOnDeviceDriverCompleted";
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceExportCheckRequired", 17, typeof(System.Boolean), EntitySpaces.DynamicQuery.esSystemType.Boolean);
			c.PropertyName = "ConsignmentOnDeviceExportCheckRequired";
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("RunsheetTempComment", 18, typeof(System.String), EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = "RunsheetTempComment";
			// Caps values at 500 characters for this column, which esDefault maps to varchar.
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceAssignedVia", 19, typeof(System.Int32), EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = "ConsignmentOnDeviceAssignedVia";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceParentPickupIdCon", 20, typeof(System.Int64), EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = "ConsignmentOnDeviceParentPickupIdCon";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("ConsignmentOnDeviceLastActive", 21, typeof(System.Boolean), EntitySpaces.DynamicQuery.esSystemType.Boolean);
			c.PropertyName = "ConsignmentOnDeviceLastActive";
			c.IsNullable = true;
			m_columns.Add(c);
			
		}

		/// <summary>
		/// Returns the instance built during type initialization. Reading meta first runs the
		/// static field initializers, so callers need no setup step.
		/// </summary>
		public static ConsignmentOnDeviceMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false; the only provider map built here is "esDefault".
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, equal to the first argument given to each esColumnMetadata in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdConsignmentOnDevice = "IdConsignmentOnDevice";
			public const string IdConsignment = "IdConsignment";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string DateCreated = "DateCreated";
			public const string Status = "Status";
			public const string SortIndex = "SortIndex";
			public const string AssignedByIdUser = "AssignedByIdUser";
			public const string FirstSyncTime = "FirstSyncTime";
			public const string ConsignmentOnDevicePickupReq = "ConsignmentOnDevicePickupReq";
			public const string DateCreatedIdTimeZone = "DateCreatedIdTimeZone";
			public const string ConsignmentOnDeviceApproxArrivalTime = "ConsignmentOnDeviceApproxArrivalTime";
			public const string ConsignmentOnDeviceApproxDistance = "ConsignmentOnDeviceApproxDistance";
			public const string ConsignmentOnDeviceArrivalMins = "ConsignmentOnDeviceArrivalMins";
			public const string ConsignmentOnDeviceBaseArrivalMins = "ConsignmentOnDeviceBaseArrivalMins";
			public const string ConsignmentOnDeviceServiceStatus = "ConsignmentOnDeviceServiceStatus";
			public const string ConsignmentOnDeviceDriverCompleted = "ConsignmentOnDeviceDriverCompleted";
			public const string ConsignmentOnDeviceExportCheckRequired = "ConsignmentOnDeviceExportCheckRequired";
			public const string RunsheetTempComment = "RunsheetTempComment";
			public const string ConsignmentOnDeviceAssignedVia = "ConsignmentOnDeviceAssignedVia";
			public const string ConsignmentOnDeviceParentPickupIdCon = "ConsignmentOnDeviceParentPickupIdCon";
			public const string ConsignmentOnDeviceLastActive = "ConsignmentOnDeviceLastActive";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, equal to each PropertyName set in the constructor; every one
		/// matches its column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdConsignmentOnDevice = "IdConsignmentOnDevice";
			public const string IdConsignment = "IdConsignment";
			public const string IdClient = "IdClient";
			public const string IdUser = "IdUser";
			public const string DateCreated = "DateCreated";
			public const string Status = "Status";
			public const string SortIndex = "SortIndex";
			public const string AssignedByIdUser = "AssignedByIdUser";
			public const string FirstSyncTime = "FirstSyncTime";
			public const string ConsignmentOnDevicePickupReq = "ConsignmentOnDevicePickupReq";
			public const string DateCreatedIdTimeZone = "DateCreatedIdTimeZone";
			public const string ConsignmentOnDeviceApproxArrivalTime = "ConsignmentOnDeviceApproxArrivalTime";
			public const string ConsignmentOnDeviceApproxDistance = "ConsignmentOnDeviceApproxDistance";
			public const string ConsignmentOnDeviceArrivalMins = "ConsignmentOnDeviceArrivalMins";
			public const string ConsignmentOnDeviceBaseArrivalMins = "ConsignmentOnDeviceBaseArrivalMins";
			public const string ConsignmentOnDeviceServiceStatus = "ConsignmentOnDeviceServiceStatus";
			public const string ConsignmentOnDeviceDriverCompleted = "ConsignmentOnDeviceDriverCompleted";
			public const string ConsignmentOnDeviceExportCheckRequired = "ConsignmentOnDeviceExportCheckRequired";
			public const string RunsheetTempComment = "RunsheetTempComment";
			public const string ConsignmentOnDeviceAssignedVia = "ConsignmentOnDeviceAssignedVia";
			public const string ConsignmentOnDeviceParentPickupIdCon = "ConsignmentOnDeviceParentPickupIdCon";
			public const string ConsignmentOnDeviceLastActive = "ConsignmentOnDeviceLastActive";
		}
		#endregion

        #region MapToMeta, GetProviderMetadata, MapDelegates, _providerMetadataMaps
        /// <summary>
        /// Looks the name up in mapDelegates and runs the stored builder. Any name other than
        /// "esDefault" was never registered, so the dictionary indexer throws KeyNotFoundException
        /// instead of the method returning null.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapMethod = mapDelegates[mapName];
            return (mapMethod != null) ? mapMethod(mapName) : null;
		}

        /// <summary>
        /// Called from the initializer of _esDefault. It creates the dictionary and the shared
        /// instance if they are missing, registers that instance's esDefault, and calls it once so
        /// the provider map is built up front. The lock on the type object keeps two threads out of
        /// this block at once. Add throws if "esDefault" is already present. The int return lets a
        /// static field initializer call it.
        /// </summary>
        static int RegisterDelegateesDefault()
		{
            lock (typeof(ConsignmentOnDeviceMetadata))
            {
                if (ConsignmentOnDeviceMetadata.mapDelegates == null)
                {
                    ConsignmentOnDeviceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ConsignmentOnDeviceMetadata.meta == null)
                {
                    ConsignmentOnDeviceMetadata.meta = new ConsignmentOnDeviceMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate now fills m_providerMetadataMaps, so later calls return the
                // cached map.
                mapMethod("esDefault");

            }
            return 0;
        }

		/// <summary>
		/// Builds the provider map on first call, stores it in the base class's
		/// m_providerMetadataMaps under "esDefault" and returns that entry. The ContainsKey test
		/// uses mapName, so it finds the cache only when mapName is "esDefault", the sole
		/// registered name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                // Each entry pairs a column name with its SQL type name and CLR type. Names must
                // match the constructor's columns.
                meta.AddTypeMap("IdConsignmentOnDevice", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("DateCreated", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("Status", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("SortIndex", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("AssignedByIdUser", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("FirstSyncTime", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ConsignmentOnDevicePickupReq", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("DateCreatedIdTimeZone", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentOnDeviceApproxArrivalTime", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ConsignmentOnDeviceApproxDistance", new esTypeMap("money", "System.Decimal"));
                meta.AddTypeMap("ConsignmentOnDeviceArrivalMins", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ConsignmentOnDeviceBaseArrivalMins", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ConsignmentOnDeviceServiceStatus", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ConsignmentOnDeviceDriverCompleted", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("ConsignmentOnDeviceExportCheckRequired", new esTypeMap("bit", "System.Boolean"));
                meta.AddTypeMap("RunsheetTempComment", new esTypeMap("varchar", "System.String"));
                meta.AddTypeMap("ConsignmentOnDeviceAssignedVia", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("ConsignmentOnDeviceParentPickupIdCon", new esTypeMap("bigint", "System.Int64"));
                meta.AddTypeMap("ConsignmentOnDeviceLastActive", new esTypeMap("bit", "System.Boolean"));			


				// Reads and writes both target the ConsignmentOnDevice table.
				meta.Source = "ConsignmentOnDevice";
				meta.Destination = "ConsignmentOnDevice";
				
				// Stored procedure names set for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_ConsignmentOnDeviceInsert";				
				meta.spUpdate = "proc_ConsignmentOnDeviceUpdate";		
				meta.spDelete = "proc_ConsignmentOnDeviceDelete";
				meta.spLoadAll = "proc_ConsignmentOnDeviceLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentOnDeviceLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

            return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This initializer is what calls RegisterDelegateesDefault when the type is initialized;
		/// the stored value is 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion		
		
	}
}
