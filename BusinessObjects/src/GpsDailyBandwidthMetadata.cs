/*
 * Describes the GpsDailyBandwidth table to EntitySpaces. The instance constructor lists its five
 * columns with their types, key and nullability, and a provider map adds the SQL types, the table
 * name and the stored procedure names. A static field initializer runs once when the type is first
 * used. It creates the single shared instance that Meta() returns and registers the esDefault map
 * in a static dictionary. The entity, collection and query classes all get their metadata through
 * Meta(), so they share this one instance and its cached provider map.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects 
{
	[Serializable]	
	public class GpsDailyBandwidthMetadata : esMetadata, IMetadata
	{
		private static GpsDailyBandwidthMetadata meta; 
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>(); 

		public GpsDailyBandwidthMetadata()
		{
			// Columns take positions 0 to 4 in the order they are added. The ColumnNames and
			// PropertyNames constants below must match the names given here.
			m_columns = new esColumnMetadataCollection();

			// IdGpsDailyBandwidth
			esColumnMetadata colmeta = new esColumnMetadata("IdGpsDailyBandwidth", 0, typeof(System.Int64), esSystemType.Int64);
			colmeta.PropertyName = "IdGpsDailyBandwidth";
			// Marked auto-increment, so the database generates this value rather than the caller.
			colmeta.IsInPrimaryKey = true;
			colmeta.IsAutoIncrement = true;
			colmeta.NumericPrecision = 19;
			m_columns.Add(colmeta);
				
			// IdGpsDevice
			colmeta = new esColumnMetadata("IdGpsDevice", 1, typeof(System.Int64), esSystemType.Int64);
			colmeta.PropertyName = "IdGpsDevice";
			colmeta.NumericPrecision = 19;
			// Only IdGpsDevice is marked nullable, which is why the entity exposes it as a
			// nullable Int64 and the other columns as plain values.
			colmeta.IsNullable = true;
			m_columns.Add(colmeta);
				
			// GpsDailyDate
			colmeta = new esColumnMetadata("GpsDailyDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			colmeta.PropertyName = "GpsDailyDate";
			// The date column has a CharacterMaxLength of 10, which is the value
			// esGpsDailyBandwidth.GetColumnLength returns for it.
			colmeta.CharacterMaxLength = 10;
			m_columns.Add(colmeta);
				
			// GpsDailyData
			colmeta = new esColumnMetadata("GpsDailyData", 3, typeof(System.Int32), esSystemType.Int32);
			colmeta.PropertyName = "GpsDailyData";
			colmeta.NumericPrecision = 10;
			m_columns.Add(colmeta);
				
			// GpsDailyRecordCount
			colmeta = new esColumnMetadata("GpsDailyRecordCount", 4, typeof(System.Int32), esSystemType.Int32);
			colmeta.PropertyName = "GpsDailyRecordCount";
			colmeta.NumericPrecision = 10;
			m_columns.Add(colmeta);
				

		}
		
		static public GpsDailyBandwidthMetadata Meta()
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
		
		public List<String> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdGpsDailyBandwidth = "IdGpsDailyBandwidth";
			 public const string IdGpsDevice = "IdGpsDevice";
			 public const string GpsDailyDate = "GpsDailyDate";
			 public const string GpsDailyData = "GpsDailyData";
			 public const string GpsDailyRecordCount = "GpsDailyRecordCount";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdGpsDailyBandwidth = "IdGpsDailyBandwidth";
			 public const string IdGpsDevice = "IdGpsDevice";
			 public const string GpsDailyDate = "GpsDailyDate";
			 public const string GpsDailyData = "GpsDailyData";
			 public const string GpsDailyRecordCount = "GpsDailyRecordCount";
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate registered under mapName and runs it. Only esDefault is ever
		/// registered, so no other name is found in the dictionary.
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
		/// Called from the static field initializer at the end of the class, so it runs during type
		/// initialization before Meta() is used. It creates the dictionary and the shared instance,
		/// registers esDefault, and calls the delegate once so the provider map is built up front.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(GpsDailyBandwidthMetadata))
			{
                if(GpsDailyBandwidthMetadata.mapDelegates == null)
				{
					GpsDailyBandwidthMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GpsDailyBandwidthMetadata.meta == null)
				{
					GpsDailyBandwidthMetadata.meta = new GpsDailyBandwidthMetadata();
				}
				
				// The delegate is bound to the shared instance meta, so every later lookup fills
				// and reads that instance's map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider map on the first call and caches it in m_providerMetadataMaps
			// under esDefault. Later calls return the cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each type map pairs a column with its SQL Server type name and .NET type, and
				// must agree with the column metadata in the constructor.
				meta.AddTypeMap("IdGpsDailyBandwidth", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdGpsDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("GpsDailyDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("GpsDailyData", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("GpsDailyRecordCount", new esTypeMap("int", "System.Int32"));
				

				meta.Source = "GpsDailyBandwidth";
				meta.Destination = "GpsDailyBandwidth";
				
				// These names are used when loads and saves go through stored procedures instead
				// of dynamic SQL; LoadByPrimaryKeyStoredProcedure, for example, reads
				// es.spLoadByPrimaryKey.
				meta.spInsert = "proc_GpsDailyBandwidthInsert";				
				meta.spUpdate = "proc_GpsDailyBandwidthUpdate";		
				meta.spDelete = "proc_GpsDailyBandwidthDelete";
				meta.spLoadAll = "proc_GpsDailyBandwidthLoadAll";
				meta.spLoadByPrimaryKey = "proc_GpsDailyBandwidthLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// The call exists only so registration runs in a static initializer; the returned 0 is
		/// never read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
