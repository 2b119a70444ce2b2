/*
 * Describes the ConsignmentAgentMap table to EntitySpaces. The constructor lists thirteen columns
 * with their ordinal, CLR type, key, nullability and size, and a per-provider map adds SQL type
 * names, the table name and stored procedure names. One shared instance is built during type
 * initialization by the _esDefault field initializer. That initializer also registers the
 * esDefault delegate in mapDelegates and runs it once, so the provider map is cached before first
 * use. Meta() hands out that instance, and GetProviderMetadata resolves a map name through
 * mapDelegates to the cached provider metadata. ColumnNames and PropertyNames hold identical
 * strings, so every property maps to a column of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable, so any instance field added here must itself be serializable for
	/// instances to keep serializing.
	/// </summary>
	[Serializable]
	public class ConsignmentAgentMapMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance; null until the _esDefault initializer runs
		/// RegisterDelegateesDefault, after which Meta() returns it.
		/// </summary>
		private static ConsignmentAgentMapMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds that provider's metadata; the only entry
		/// added is "esDefault", by RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and MergeFieldList returns this same list, so callers that add to it
		/// change this instance's list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public ConsignmentAgentMapMetadata()
		{

			#region columns
			// Ordinals 0 to 12 below give each column's position. Only IdConsignmentAgentMap is
			// primary key and auto-increment, and it, ConsignmentAgentMapStatus and
			// ConsignmentAgentMapCreated are the columns not marked nullable.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			
			c = new esColumnMetadata(ColumnNames.IdConsignmentAgentMap, 0, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentAgentMap;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), used for every
			// Int64 column here.
			c.NumericPrecision = 19;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ParentIdConsignment, 1, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.ParentIdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ChildIdConsignment, 2, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.ChildIdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ConsignmentAgentMapStatus, 3, typeof(System.Int32), (esSystemType)esSystemType.Int32);
			c.PropertyName = PropertyNames.ConsignmentAgentMapStatus;
			// 10 is the digit count of Int32.MaxValue (2,147,483,647).
			c.NumericPrecision = 10;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ConsignmentAgentMapCreated, 4, typeof(System.DateTime), (esSystemType)esSystemType.DateTime);
			c.PropertyName = PropertyNames.ConsignmentAgentMapCreated;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ConsignmentAgentMapIdUser, 5, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentAgentMapIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.AgentIdClient, 6, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.AgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ConsignmentAgentMapPickupReq, 7, typeof(System.Boolean), (esSystemType)esSystemType.Boolean);
			c.PropertyName = PropertyNames.ConsignmentAgentMapPickupReq;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.IdClientParent, 8, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClientParent;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.CustomerIdClient, 9, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.IdClientChild, 10, typeof(System.Int64), (esSystemType)esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClientChild;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.ConsignmentExportCheckRequired, 11, typeof(System.Boolean), (esSystemType)esSystemType.Boolean);
			c.PropertyName = PropertyNames.ConsignmentExportCheckRequired;
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata(ColumnNames.RunsheetTempComment, 12, typeof(System.String), (esSystemType)esSystemType.String);
			c.PropertyName = PropertyNames.RunsheetTempComment;
			// Matches the varchar type given to this column in the esDefault type map.
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Reading the static field forces the static initializers to run first, so this returns
		/// the instance RegisterDelegateesDefault created.
		/// </summary>
		static public ConsignmentAgentMapMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false; esDefault is the only map registered.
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
		public class ColumnNames
		{ 
			 public const string IdConsignmentAgentMap = "IdConsignmentAgentMap";
			 public const string ParentIdConsignment = "ParentIdConsignment";
			 public const string ChildIdConsignment = "ChildIdConsignment";
			 public const string ConsignmentAgentMapStatus = "ConsignmentAgentMapStatus";
			 public const string ConsignmentAgentMapCreated = "ConsignmentAgentMapCreated";
			 public const string ConsignmentAgentMapIdUser = "ConsignmentAgentMapIdUser";
			 public const string AgentIdClient = "AgentIdClient";
			 public const string ConsignmentAgentMapPickupReq = "ConsignmentAgentMapPickupReq";
			 public const string IdClientParent = "IdClientParent";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string IdClientChild = "IdClientChild";
			 public const string ConsignmentExportCheckRequired = "ConsignmentExportCheckRequired";
			 public const string RunsheetTempComment = "RunsheetTempComment";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdConsignmentAgentMap = "IdConsignmentAgentMap";
			 public const string ParentIdConsignment = "ParentIdConsignment";
			 public const string ChildIdConsignment = "ChildIdConsignment";
			 public const string ConsignmentAgentMapStatus = "ConsignmentAgentMapStatus";
			 public const string ConsignmentAgentMapCreated = "ConsignmentAgentMapCreated";
			 public const string ConsignmentAgentMapIdUser = "ConsignmentAgentMapIdUser";
			 public const string AgentIdClient = "AgentIdClient";
			 public const string ConsignmentAgentMapPickupReq = "ConsignmentAgentMapPickupReq";
			 public const string IdClientParent = "IdClientParent";
			 public const string CustomerIdClient = "CustomerIdClient";
			 public const string IdClientChild = "IdClientChild";
			 public const string ConsignmentExportCheckRequired = "ConsignmentExportCheckRequired";
			 public const string RunsheetTempComment = "RunsheetTempComment";
		}
		#endregion

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name not registered, so the
		/// null branch is reached only if a null delegate had been stored.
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
		/// Creates the delegate dictionary and the shared instance if missing, registers esDefault
		/// and invokes it once to cache the provider map. It returns 0 only so that it can
		/// initialize _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentAgentMapMetadata))
			{
				if(ConsignmentAgentMapMetadata.mapDelegates == null)
				{
					ConsignmentAgentMapMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConsignmentAgentMapMetadata.meta == null)
				{
					ConsignmentAgentMapMetadata.meta = new ConsignmentAgentMapMetadata();
				}

				// Bound to the shared instance, so the map it caches lives in that instance's
				// m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException if the key already exists, so this must run only
				// once; its single call comes from the _esDefault initializer.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate here builds and caches the map up front, so later
				// GetProviderMetadata calls just read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Called with "esDefault", this builds the provider map on the first call and stores it
		/// under that key; every later call returns the same stored instance.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				// Each entry pairs a column with its SQL type name and CLR type name, matching the
				// types given to the columns in the constructor.
				meta.AddTypeMap("IdConsignmentAgentMap", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ParentIdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChildIdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentAgentMapStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentAgentMapCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentAgentMapIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentAgentMapPickupReq", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IdClientParent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClientChild", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentExportCheckRequired", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RunsheetTempComment", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Table name used both for reading and for writing.
				meta.Source = "ConsignmentAgentMap";				
				meta.Destination = "ConsignmentAgentMap";	
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key operations.
				meta.spInsert = "proc_ConsignmentAgentMapInsert";				
				meta.spUpdate = "proc_ConsignmentAgentMapUpdate";		
				meta.spDelete = "proc_ConsignmentAgentMapDelete";
				meta.spLoadAll = "proc_ConsignmentAgentMapLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentAgentMapLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return  this.m_providerMetadataMaps["esDefault"];
		}
		/// <summary>
		/// Static field initializer that performs the registration during type initialization; its
		/// value of 0 carries no meaning.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	}
}
