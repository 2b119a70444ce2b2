/*
 * Describes the LinehaulRouteStop table to EntitySpaces: column shapes, SQL type maps, table names
 * and stored procedures. One shared instance is built during static initialization, when the
 * _esDefault initializer calls RegisterDelegateesDefault. That method creates the delegate
 * dictionary and the instance, registers esDefault under "esDefault", and runs it once to fill the
 * provider map. Collections and queries reach the metadata through Meta(). GetProviderMetadata
 * looks the map name up in the shared dictionary, so every instance is served by the delegate
 * bound to the shared one.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Static fields are not part of a serialized copy, so the shared instance and delegate
	/// dictionary come only from type initialization.
	/// </summary>
	[Serializable]
	public class LinehaulRouteStopMetadata : esMetadata, IMetadata
	{
		#region Protected Static Members

		/// <summary>
		/// Shared instance handed out by Meta(); null until RegisterDelegateesDefault runs.
		/// </summary>
		private static LinehaulRouteStopMetadata meta;
		/// <summary>
		/// Maps a name to its builder delegate; after static setup it holds only "esDefault", bound
		/// to the shared instance.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		#endregion

		#region esDefault

		/// <summary>
		/// The stored value is always 0; the initializer exists to run RegisterDelegateesDefault
		/// when the type initializes, before Meta() reads the shared instance.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();

		#endregion

		#region Constructor

		/// <summary>
		/// Builds 17 column descriptors in ordinal order 0 to 16, and each ordinal passed to
		/// esColumnMetadata matches its position in m_columns. Only the key,
		/// LinehaulRouteStopCreatedDate and LinehaulRouteStopZone are left without IsNullable =
		/// true.
		/// </summary>
		public LinehaulRouteStopMetadata ()
		{
			#region Columns
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The database fills this key (auto-increment); precision 19 is the digit count of the
			// largest Int64, 9,223,372,036,854,775,807.
			c = new esColumnMetadata(ColumnNames.IdLinehaulRouteStop, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdLinehaulRouteStop;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.IdLinehaulRoute, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdLinehaulRoute;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopCreatedIdUser, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.LinehaulRouteStopCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.LinehaulRouteStopCreatedDate;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinkedIdManifest, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.LinkedIdManifest;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			// 100-character limit, matching the varchar type map in esDefault.
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopZone, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.LinehaulRouteStopZone;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopScheduledArrivalTime, 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.LinehaulRouteStopScheduledArrivalTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopActualArrivalTime, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.LinehaulRouteStopActualArrivalTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopScheduledLeaveTime, 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.LinehaulRouteStopScheduledLeaveTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopActualLeaveTime, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.LinehaulRouteStopActualLeaveTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			// Up to 500 characters and nullable, unlike LinehaulRouteStopZone.
			c = new esColumnMetadata(ColumnNames.LinehaulRouteDangerousGoodsNotes, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.LinehaulRouteDangerousGoodsNotes;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			// Int32 columns use precision 10, the digit count of 2,147,483,647.
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopTotalQty, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.LinehaulRouteStopTotalQty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			// Decimal with precision 19, which agrees with the money type mapped for this column
			// in esDefault.
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopTotalCubic, 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.LinehaulRouteStopTotalCubic;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopTotalWeight, 13, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.LinehaulRouteStopTotalWeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopPalletQty, 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.LinehaulRouteStopPalletQty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopSkidQty, 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.LinehaulRouteStopSkidQty;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata(ColumnNames.LinehaulRouteStopConCount, 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.LinehaulRouteStopConCount;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		

			#endregion		
		}
		#endregion

		/// <summary>
		/// Reading the static field makes sure static setup has run, so the shared instance is
		/// returned once the type has initialized.
		/// </summary>
		static public LinehaulRouteStopMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always false, so only the "esDefault" map is looked up.
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region MergeFieldList

		/// <summary>
		/// Public field behind MergeFieldList; it starts empty, nothing here adds to it, and
		/// callers get this same list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
 
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#endregion

		/// <summary>
		/// Looks up the builder for mapName and runs it. The dictionary indexer throws
		/// KeyNotFoundException for a name never registered, so the null branch is reached only for
		/// a key registered with a null delegate. For example, "esDefault" returns the map cached
		/// on the shared instance.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Each null check keeps an existing dictionary or instance. Add throws ArgumentException
		/// if "esDefault" is already present, so this relies on running once per type
		/// initialization.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(LinehaulRouteStopMetadata))
			{
                if(LinehaulRouteStopMetadata.mapDelegates == null)
                {
				    LinehaulRouteStopMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (LinehaulRouteStopMetadata.meta == null)
                {
                    LinehaulRouteStopMetadata.meta = new LinehaulRouteStopMetadata();
                }

                // The delegate is bound to the shared instance, so that instance's
                // m_providerMetadataMaps holds the cache whichever instance calls
                // GetProviderMetadata.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Invoked once here so the provider map exists before the first query needs it.
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Called by MapToMeta delegate
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // Builds the map only when mapName has no entry yet; with "esDefault", later calls
            // return the stored object without rebuilding.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
			    esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a property with its SQL Server type and .NET type, for example
				// bigint with System.Int64.
				meta.AddTypeMap("IdLinehaulRouteStop", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdLinehaulRoute", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("LinehaulRouteStopCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("LinehaulRouteStopCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LinkedIdManifest", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("LinehaulRouteStopZone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LinehaulRouteStopScheduledArrivalTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LinehaulRouteStopActualArrivalTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LinehaulRouteStopScheduledLeaveTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LinehaulRouteStopActualLeaveTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LinehaulRouteDangerousGoodsNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LinehaulRouteStopTotalQty", new esTypeMap("int", "System.Int32"));
				// Volume and weight are both mapped to the money type and read as System.Decimal.
				meta.AddTypeMap("LinehaulRouteStopTotalCubic", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("LinehaulRouteStopTotalWeight", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("LinehaulRouteStopPalletQty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LinehaulRouteStopSkidQty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LinehaulRouteStopConCount", new esTypeMap("int", "System.Int32"));			
				// The same table name is used for reading and writing.
				meta.Source = "LinehaulRouteStop";
				meta.Destination = "LinehaulRouteStop";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key
				// operations.
				meta.spInsert = "proc_LinehaulRouteStopInsert";				
				meta.spUpdate = "proc_LinehaulRouteStopUpdate";		
				meta.spDelete = "proc_LinehaulRouteStopDelete";
				meta.spLoadAll = "proc_LinehaulRouteStopLoadAll";
				meta.spLoadByPrimaryKey = "proc_LinehaulRouteStopLoadByPrimaryKey";
				
                // Stored under the fixed key "esDefault", the same key returned below.
                m_providerMetadataMaps["esDefault"] = meta;
            }

		    return m_providerMetadataMaps["esDefault"];
		}
		

		#region Properties	
		/// <summary>
		/// Property names used for column metadata and query items; each string equals its
		/// counterpart in ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdLinehaulRouteStop = "IdLinehaulRouteStop";
			public const string IdLinehaulRoute = "IdLinehaulRoute";
			public const string LinehaulRouteStopCreatedIdUser = "LinehaulRouteStopCreatedIdUser";
			public const string LinehaulRouteStopCreatedDate = "LinehaulRouteStopCreatedDate";
			public const string LinkedIdManifest = "LinkedIdManifest";
			public const string LinehaulRouteStopZone = "LinehaulRouteStopZone";
			public const string LinehaulRouteStopScheduledArrivalTime = "LinehaulRouteStopScheduledArrivalTime";
			public const string LinehaulRouteStopActualArrivalTime = "LinehaulRouteStopActualArrivalTime";
			public const string LinehaulRouteStopScheduledLeaveTime = "LinehaulRouteStopScheduledLeaveTime";
			public const string LinehaulRouteStopActualLeaveTime = "LinehaulRouteStopActualLeaveTime";
			public const string LinehaulRouteDangerousGoodsNotes = "LinehaulRouteDangerousGoodsNotes";
			public const string LinehaulRouteStopTotalQty = "LinehaulRouteStopTotalQty";
			public const string LinehaulRouteStopTotalCubic = "LinehaulRouteStopTotalCubic";
			public const string LinehaulRouteStopTotalWeight = "LinehaulRouteStopTotalWeight";
			public const string LinehaulRouteStopPalletQty = "LinehaulRouteStopPalletQty";
			public const string LinehaulRouteStopSkidQty = "LinehaulRouteStopSkidQty";
			public const string LinehaulRouteStopConCount = "LinehaulRouteStopConCount";
		}
		#endregion	
	
		#region ColumnNames
		/// <summary>
		/// Column names passed to esColumnMetadata; identical to PropertyNames, so each property
		/// and its column share one name.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdLinehaulRouteStop = "IdLinehaulRouteStop";
            public const string IdLinehaulRoute = "IdLinehaulRoute";
            public const string LinehaulRouteStopCreatedIdUser = "LinehaulRouteStopCreatedIdUser";
            public const string LinehaulRouteStopCreatedDate = "LinehaulRouteStopCreatedDate";
            public const string LinkedIdManifest = "LinkedIdManifest";
            public const string LinehaulRouteStopZone = "LinehaulRouteStopZone";
            public const string LinehaulRouteStopScheduledArrivalTime = "LinehaulRouteStopScheduledArrivalTime";
            public const string LinehaulRouteStopActualArrivalTime = "LinehaulRouteStopActualArrivalTime";
            public const string LinehaulRouteStopScheduledLeaveTime = "LinehaulRouteStopScheduledLeaveTime";
            public const string LinehaulRouteStopActualLeaveTime = "LinehaulRouteStopActualLeaveTime";
            public const string LinehaulRouteDangerousGoodsNotes = "LinehaulRouteDangerousGoodsNotes";
            public const string LinehaulRouteStopTotalQty = "LinehaulRouteStopTotalQty";
            public const string LinehaulRouteStopTotalCubic = "LinehaulRouteStopTotalCubic";
            public const string LinehaulRouteStopTotalWeight = "LinehaulRouteStopTotalWeight";
            public const string LinehaulRouteStopPalletQty = "LinehaulRouteStopPalletQty";
            public const string LinehaulRouteStopSkidQty = "LinehaulRouteStopSkidQty";
            public const string LinehaulRouteStopConCount = "LinehaulRouteStopConCount";
		}
		#endregion
	}
}
