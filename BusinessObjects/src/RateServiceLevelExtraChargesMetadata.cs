/*
 * Describes the RateServiceLevelExtraCharges table to EntitySpaces. The constructor lists twelve
 * columns with their ordinals, types and key flags, and esDefault adds the SQL Server type names,
 * the table name and the stored procedure names. One shared instance is built during static
 * initialization: the _esDefault field initializer runs RegisterDelegateesDefault, which creates
 * the instance, registers esDefault under the name "esDefault" and calls it once so the provider
 * map is ready. Meta() hands that instance to the collection and query classes, and
 * GetProviderMetadata reaches the map through the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RateServiceLevelExtraChargesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(), set by RegisterDelegateesDefault during static
		/// initialization.
		/// </summary>
		private static RateServiceLevelExtraChargesMetadata meta;
		/// <summary>
		/// Table from map name to delegate, read by GetProviderMetadata; after registration it
		/// holds the single "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region Class Constructor
		
		/// <summary>
		/// Ordinals 0 to 11 follow the order in which columns are added here. Each name added here
		/// is also used as a type map key in esDefault and as a constant in ColumnNames and
		/// PropertyNames, and all of these must agree.
		/// </summary>
		public RateServiceLevelExtraChargesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			#region IdRateServiceLevelExtraCharges
			
			// The key is generated by the database (IsAutoIncrement) and is the only column marked
			// as part of the primary key.
			column = new esColumnMetadata("IdRateServiceLevelExtraCharges", 0, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = "IdRateServiceLevelExtraCharges";
			column.IsInPrimaryKey = true;
			column.IsAutoIncrement = true;
			column.NumericPrecision = 19;
			m_columns.Add(column);
			
			#endregion
		
			#region IdRate
			
			// IdRate, IdRateServiceLevel, IdRateSchedule and IdExtraChargeTypes are the nullable
			// Int64 columns. Precision 19 is the digit count of the largest Int64 value,
			// 9223372036854775807.
			column = new esColumnMetadata("IdRate", 1, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = "IdRate";
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
			
			#endregion
		
			#region IdRateServiceLevel
			
			column = new esColumnMetadata("IdRateServiceLevel", 2, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = "IdRateServiceLevel";
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
			
			#endregion
		
			#region IdRateSchedule
			
			column = new esColumnMetadata("IdRateSchedule", 3, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = "IdRateSchedule";
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLevelExtraChargeStatus
			
			// Status, created date and created user are not marked nullable, unlike the id columns
			// before them.
			column = new esColumnMetadata("RateServiceLevelExtraChargeStatus", 4, typeof(System.Int32), esSystemType.Int32);
			column.PropertyName = "RateServiceLevelExtraChargeStatus";
			column.NumericPrecision = 10;
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLevelExtraChargeCreatedDate
			
			column = new esColumnMetadata("RateServiceLevelExtraChargeCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = "RateServiceLevelExtraChargeCreatedDate";
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLevelExtraChargeCreatedIdUser
			
			column = new esColumnMetadata("RateServiceLevelExtraChargeCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = "RateServiceLevelExtraChargeCreatedIdUser";
			column.NumericPrecision = 19;
			m_columns.Add(column);
			
			#endregion
		
			#region IdExtraChargeTypes
			
			column = new esColumnMetadata("IdExtraChargeTypes", 7, typeof(System.Int64), esSystemType.Int64);
			column.PropertyName = "IdExtraChargeTypes";
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLevelExtraChargeDefaultRate
			
			// DefaultRate is the only decimal column not marked nullable; PercentOfRate and
			// MinCharge below are nullable, and all three map to money in esDefault.
			column = new esColumnMetadata("RateServiceLevelExtraChargeDefaultRate", 8, typeof(System.Decimal), esSystemType.Decimal);
			column.PropertyName = "RateServiceLevelExtraChargeDefaultRate";
			column.NumericPrecision = 19;
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLeveExtraChargeUniqueId
			
			// This name is used exactly as written in the type map and in both constant classes.
			column = new esColumnMetadata("RateServiceLeveExtraChargeUniqueId", 9, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = "RateServiceLeveExtraChargeUniqueId";
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLevelExtraChargePercentOfRate
			
			column = new esColumnMetadata("RateServiceLevelExtraChargePercentOfRate", 10, typeof(System.Decimal), esSystemType.Decimal);
			column.PropertyName = "RateServiceLevelExtraChargePercentOfRate";
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
			
			#endregion
		
			#region RateServiceLevelExtraChargeMinCharge
			
			column = new esColumnMetadata("RateServiceLevelExtraChargeMinCharge", 11, typeof(System.Decimal), esSystemType.Decimal);
			column.PropertyName = "RateServiceLevelExtraChargeMinCharge";
			column.NumericPrecision = 19;
			column.IsNullable = true;
			m_columns.Add(column);
			
			#endregion
		
		}
		
		#endregion
		
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the shared instance built by RegisterDelegateesDefault; the Meta property of
		/// both the collection and the query base classes returns it.
		/// </summary>
		public static RateServiceLevelExtraChargesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
	    /// <summary>
	    /// Exposes this instance's public mergeFieldList, which starts empty.
	    /// </summary>
	    public List<String> MergeFieldList
	    {
	        get { return this.mergeFieldList; } 
	    }
		#endregion	

		#region Provider Metadata Lookup	
		
		/// <summary>
		/// The lookup uses the exact key. An unregistered mapName makes the Dictionary indexer
		/// throw KeyNotFoundException, so the null branch is reached only when a null delegate is
		/// stored under a known key. Passing "esDefault" reaches esDefault on the shared instance.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#endregion

		#region Core Map Delegates
		
		/// <summary>
		/// Returns an int only so it can serve as the initializer of _esDefault. The lock on the
		/// type object serializes registration. Dictionary.Add throws ArgumentException if
		/// "esDefault" is already present, so this must run once, and the static initializer
		/// provides that.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock(typeof(RateServiceLevelExtraChargesMetadata))
			{
				if(RateServiceLevelExtraChargesMetadata.mapDelegates == null)
				{
             		RateServiceLevelExtraChargesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (RateServiceLevelExtraChargesMetadata.meta == null)
				{
					RateServiceLevelExtraChargesMetadata.meta = new RateServiceLevelExtraChargesMetadata();
				}
			
				MapToMeta mapMethod = new MapToMeta(RateServiceLevelExtraChargesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate once builds and caches the provider map before first use.
				mapMethod("esDefault");
			}
			
			return 0;
		}
		
		#endregion

		/// <summary>
		/// Builds the provider metadata on the first call and caches it in m_providerMetadataMaps;
		/// later calls return the cached object. The check uses mapName, but the object is written
		/// and returned under the fixed key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each key is a property name from the constructor, paired with its SQL Server
				// type and its CLR type. The decimals map to money and the Guid maps to
				// uniqueidentifier.
				meta.AddTypeMap("IdRateServiceLevelExtraCharges", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateServiceLevel", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceLevelExtraChargeStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("RateServiceLevelExtraChargeCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RateServiceLevelExtraChargeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExtraChargeTypes", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RateServiceLevelExtraChargeDefaultRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServiceLeveExtraChargeUniqueId", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("RateServiceLevelExtraChargePercentOfRate", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("RateServiceLevelExtraChargeMinCharge", new esTypeMap("money", "System.Decimal"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "RateServiceLevelExtraCharges";
				meta.Destination = "RateServiceLevelExtraCharges";
				
				// These are the procedure names for insert, update, delete, load all and load by
				// key.
				meta.spInsert = "proc_RateServiceLevelExtraChargesInsert";				
				meta.spUpdate = "proc_RateServiceLevelExtraChargesUpdate";		
				meta.spDelete = "proc_RateServiceLevelExtraChargesDelete";
				meta.spLoadAll = "proc_RateServiceLevelExtraChargesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceLevelExtraChargesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializers run in textual order, and meta and mapDelegates have none.
		/// Registration therefore completes before any static member of this class is used.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		#region MergeExtendedColumnName

        /// <summary>
        /// The instance list returned by MergeFieldList; it starts empty.
        /// </summary>
        public List<String> mergeFieldList = new List<string>();
		#endregion
		
		#region Property Constants
		
		/// <summary>
		/// Database column names used by the query column properties. They equal PropertyNames
		/// because each column's PropertyName equals its column name.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdRateServiceLevelExtraCharges = "IdRateServiceLevelExtraCharges";
            public const string IdRate = "IdRate";
            public const string IdRateServiceLevel = "IdRateServiceLevel";
            public const string IdRateSchedule = "IdRateSchedule";
            public const string RateServiceLevelExtraChargeStatus = "RateServiceLevelExtraChargeStatus";
            public const string RateServiceLevelExtraChargeCreatedDate = "RateServiceLevelExtraChargeCreatedDate";
            public const string RateServiceLevelExtraChargeCreatedIdUser = "RateServiceLevelExtraChargeCreatedIdUser";
            public const string IdExtraChargeTypes = "IdExtraChargeTypes";
            public const string RateServiceLevelExtraChargeDefaultRate = "RateServiceLevelExtraChargeDefaultRate";
            public const string RateServiceLeveExtraChargeUniqueId = "RateServiceLeveExtraChargeUniqueId";
            public const string RateServiceLevelExtraChargePercentOfRate = "RateServiceLevelExtraChargePercentOfRate";
            public const string RateServiceLevelExtraChargeMinCharge = "RateServiceLevelExtraChargeMinCharge";
		}
		
		/// <summary>
		/// Each value equals the matching ColumnNames constant.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdRateServiceLevelExtraCharges = "IdRateServiceLevelExtraCharges";
            public const string IdRate = "IdRate";
            public const string IdRateServiceLevel = "IdRateServiceLevel";
            public const string IdRateSchedule = "IdRateSchedule";
            public const string RateServiceLevelExtraChargeStatus = "RateServiceLevelExtraChargeStatus";
            public const string RateServiceLevelExtraChargeCreatedDate = "RateServiceLevelExtraChargeCreatedDate";
            public const string RateServiceLevelExtraChargeCreatedIdUser = "RateServiceLevelExtraChargeCreatedIdUser";
            public const string IdExtraChargeTypes = "IdExtraChargeTypes";
            public const string RateServiceLevelExtraChargeDefaultRate = "RateServiceLevelExtraChargeDefaultRate";
            public const string RateServiceLeveExtraChargeUniqueId = "RateServiceLeveExtraChargeUniqueId";
            public const string RateServiceLevelExtraChargePercentOfRate = "RateServiceLevelExtraChargePercentOfRate";
            public const string RateServiceLevelExtraChargeMinCharge = "RateServiceLevelExtraChargeMinCharge";
		}
		#endregion
	}
}
