/*
 * Describes the RateServiceRouteExtraCharge table to the EntitySpaces runtime. The constructor
 * lists thirteen columns with their CLR types, ordinals, key flags and nullability, and a provider
 * map adds SQL Server type names, the table name and the stored procedure names. A static field
 * initializer runs RegisterDelegateesDefault when the type is initialized. That call creates the
 * single shared instance returned by Meta(), then registers and immediately runs the esDefault
 * builder. GetProviderMetadata later finds that builder by map name, and the builder caches its
 * result on the shared instance, so repeated calls return the same object.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateServiceRouteExtraCharge' table
	/// </summary>

	[Serializable]
	public class RateServiceRouteExtraChargeMetadata : esMetadata, IMetadata
	{
		#region Protected/Private Static Class Constructors
		/// <summary>
		/// Shared instance handed out by Meta(). It is null until RegisterDelegateesDefault runs
		/// during type initialization, which creates it only if it is still null.
		/// </summary>
		static RateServiceRouteExtraChargeMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its provider-specific metadata;
		/// RegisterDelegateesDefault adds the single entry "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion

		/// <summary>
		/// Starts empty, and nothing in this class adds to it. MergeFieldList returns this same
		/// list object, so anything a caller adds is seen by every later reader of this instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Public Constructor
		/// <summary>
		/// Ordinals run from 0 through 12 in the order the columns are added, so each column's
		/// ordinal equals its position in m_columns.
		/// </summary>
		public RateServiceRouteExtraChargeMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The only primary key column, and it is flagged as auto-increment.
			c = new esColumnMetadata("IdRateServiceRouteExtraCharge", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateServiceRouteExtraCharge";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);


			c = new esColumnMetadata("IdRateServiceRoute", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateServiceRoute";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdRateServiceType", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateServiceType";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdRateSchedule", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRateSchedule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdRate", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			// Unlike the foreign key and amount columns, the created date, created user and unique
			// id columns are not marked nullable.
			c = new esColumnMetadata("RateServiceRouteExtraChargeCreatedDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RateServiceRouteExtraChargeCreatedDate";
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceRouteExtraChargeCreatedIdUser", 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "RateServiceRouteExtraChargeCreatedIdUser";
			c.NumericPrecision = 19;
			m_columns.Add(c);

				
			// The decimal columns also use precision 19; the provider map below records them as
			// the SQL money type.
			c = new esColumnMetadata("RateServiceRouteExtraChargePrice", 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceRouteExtraChargePrice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			// This is the only Int32 column, so its precision is 10 digits rather than the 19 used
			// for the 64-bit and money columns.
			c = new esColumnMetadata("RateServiceRouteExtraChargeStatus", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RateServiceRouteExtraChargeStatus";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("IdExtraChargeType", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExtraChargeType";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceRouteExtraChargeUniqueId", 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RateServiceRouteExtraChargeUniqueId";
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceRouteExtraChargePercentOfRate", 11, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceRouteExtraChargePercentOfRate";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

				
			c = new esColumnMetadata("RateServiceRouteExtraChargeMinCharge", 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "RateServiceRouteExtraChargeMinCharge";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
	
		/// <summary>
		/// Static field initializers run before any static member is used, so the _esDefault
		/// initializer has already set meta when this is first called.
		/// </summary>
		static public RateServiceRouteExtraChargeMetadata Meta()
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
			get	{ return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. Each string equals its PropertyNames counterpart, because the
		/// constructor sets every column's PropertyName to its column name.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdRateServiceRouteExtraCharge = "IdRateServiceRouteExtraCharge";
            public const string IdRateServiceRoute = "IdRateServiceRoute";
            public const string IdRateServiceType = "IdRateServiceType";
            public const string IdRateSchedule = "IdRateSchedule";
            public const string IdRate = "IdRate";
            public const string RateServiceRouteExtraChargeCreatedDate = "RateServiceRouteExtraChargeCreatedDate";
            public const string RateServiceRouteExtraChargeCreatedIdUser = "RateServiceRouteExtraChargeCreatedIdUser";
            public const string RateServiceRouteExtraChargePrice = "RateServiceRouteExtraChargePrice";
            public const string RateServiceRouteExtraChargeStatus = "RateServiceRouteExtraChargeStatus";
            public const string IdExtraChargeType = "IdExtraChargeType";
            public const string RateServiceRouteExtraChargeUniqueId = "RateServiceRouteExtraChargeUniqueId";
            public const string RateServiceRouteExtraChargePercentOfRate = "RateServiceRouteExtraChargePercentOfRate";
            public const string RateServiceRouteExtraChargeMinCharge = "RateServiceRouteExtraChargeMinCharge";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string IdRateServiceRouteExtraCharge = "IdRateServiceRouteExtraCharge";
            public const string IdRateServiceRoute = "IdRateServiceRoute";
            public const string IdRateServiceType = "IdRateServiceType";
            public const string IdRateSchedule = "IdRateSchedule";
            public const string IdRate = "IdRate";
            public const string RateServiceRouteExtraChargeCreatedDate = "RateServiceRouteExtraChargeCreatedDate";
            public const string RateServiceRouteExtraChargeCreatedIdUser = "RateServiceRouteExtraChargeCreatedIdUser";
            public const string RateServiceRouteExtraChargePrice = "RateServiceRouteExtraChargePrice";
            public const string RateServiceRouteExtraChargeStatus = "RateServiceRouteExtraChargeStatus";
            public const string IdExtraChargeType = "IdExtraChargeType";
            public const string RateServiceRouteExtraChargeUniqueId = "RateServiceRouteExtraChargeUniqueId";
            public const string RateServiceRouteExtraChargePercentOfRate = "RateServiceRouteExtraChargePercentOfRate";
            public const string RateServiceRouteExtraChargeMinCharge = "RateServiceRouteExtraChargeMinCharge";
		}		
		#endregion
		
		/// <summary>
		/// Looks up the builder by name and invokes it. The dictionary indexer throws
		/// KeyNotFoundException for any name other than "esDefault" before the null test is
		/// reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	
		#region MAP esDefault
		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RateServiceRouteExtraChargeMetadata))
			{
				// Both fields are filled in only when still null, while holding a lock on the type
				// object.
				if(RateServiceRouteExtraChargeMetadata.mapDelegates == null)
				{
					RateServiceRouteExtraChargeMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RateServiceRouteExtraChargeMetadata.meta == null)
				{
					RateServiceRouteExtraChargeMetadata.meta = new RateServiceRouteExtraChargeMetadata();
				}
				
				// The delegate is bound to the shared instance, so the metadata it builds is
				// cached in that instance's m_providerMetadataMaps. Calling it here builds the
				// metadata during type initialization rather than on first use. Add throws
				// ArgumentException if "esDefault" is already registered.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Presence is tested under mapName, but the result is stored and returned under
			// "esDefault". Because "esDefault" is the only registered name, the two keys coincide
			// and the map is built once.
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a SQL Server column type with its CLR type name, for example
				// bigint with System.Int64 and money with System.Decimal.
				meta.AddTypeMap("IdRateServiceRouteExtraCharge", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("IdRateServiceRoute", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("IdRateServiceType", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("IdRateSchedule", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("IdRate", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("RateServiceRouteExtraChargeCreatedDate", new esTypeMap("datetime", "System.DateTime"));								
				meta.AddTypeMap("RateServiceRouteExtraChargeCreatedIdUser", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("RateServiceRouteExtraChargePrice", new esTypeMap("money", "System.Decimal"));								
				meta.AddTypeMap("RateServiceRouteExtraChargeStatus", new esTypeMap("int", "System.Int32"));								
				meta.AddTypeMap("IdExtraChargeType", new esTypeMap("bigint", "System.Int64"));								
				meta.AddTypeMap("RateServiceRouteExtraChargeUniqueId", new esTypeMap("uniqueidentifier", "System.Guid"));								
				meta.AddTypeMap("RateServiceRouteExtraChargePercentOfRate", new esTypeMap("money", "System.Decimal"));								
				meta.AddTypeMap("RateServiceRouteExtraChargeMinCharge", new esTypeMap("money", "System.Decimal"));								
				
				
				
				meta.Source = "RateServiceRouteExtraCharge";
				meta.Destination = "RateServiceRouteExtraCharge";
				
				// Stored procedure names used when data access goes through stored procedures
				// instead of dynamic SQL.
				meta.spInsert = "proc_RateServiceRouteExtraChargeInsert";				
				meta.spUpdate = "proc_RateServiceRouteExtraChargeUpdate";		
				meta.spDelete = "proc_RateServiceRouteExtraChargeDelete";
				meta.spLoadAll = "proc_RateServiceRouteExtraChargeLoadAll";
				meta.spLoadByPrimaryKey = "proc_RateServiceRouteExtraChargeLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Static field initializers run in textual order. The meta and mapDelegates fields have no
		/// initializers, so both are still null when this call runs and are created inside it.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
