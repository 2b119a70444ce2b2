/*
 * Describes the PbxAccount table to the EntitySpaces framework: each column's name, ordinal and
 * .NET type, plus the SQL type names, the table name and the stored procedure names. A single
 * shared instance is built by a static field initializer. That initializer also registers the
 * esDefault map builder and runs it once, so the provider metadata is cached before any query asks
 * for it. Queries reach the shared instance through Meta() and fetch provider details by map name
 * through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class PbxAccountMetadata : esMetadata, IMetadata
	{
		#region IMetadata Members

		/// <summary>
		/// Shared instance, created inside RegisterDelegateesDefault and handed out by Meta().
		/// </summary>
		private static PbxAccountMetadata meta;

		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; shared by the whole
		/// type and filled during type initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Ordinals 0 to 6 follow the order of the adds. IdPbxAccount is the only key and
		/// auto-increment column. IdPbxAccount and PbxAccountStatus are the only columns not marked
		/// nullable.
		/// </summary>
		public PbxAccountMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdPbxAccount", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdPbxAccount";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("PbxAccountNumber", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "PbxAccountNumber";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("PbxAccountStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "PbxAccountStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("PbxAuthId", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "PbxAuthId";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("PbxAuthToken", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "PbxAuthToken";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("PbxDialOutNumber", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "PbxDialOutNumber";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		static public PbxAccountMetadata Meta()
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

		#endregion
		
		/// <summary>
		/// Exists so that RegisterDelegateesDefault runs during type initialization, before any
		/// static member such as Meta() is used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application

			lock (typeof(PbxAccountMetadata))
			{
			
				if(PbxAccountMetadata.mapDelegates == null)
				{
					PbxAccountMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (PbxAccountMetadata.meta == null)
				{
					PbxAccountMetadata.meta = new PbxAccountMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the delegate right away builds the esDefault map and stores it in
				// m_providerMetadataMaps.
				mapDelegate("esDefault");

			}
			return 0;
		}

		
		#region ColumnNames
		
		/// <summary>
		/// Database column names; here they are the same strings as PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdPbxAccount = "IdPbxAccount";
			public const string PbxAccountNumber = "PbxAccountNumber";
			public const string IdClient = "IdClient";
			public const string PbxAccountStatus = "PbxAccountStatus";
			public const string PbxAuthId = "PbxAuthId";
			public const string PbxAuthToken = "PbxAuthToken";
			public const string PbxDialOutNumber = "PbxDialOutNumber";
		}
		
		#endregion	
		
		#region PropertyNames
		
		public class PropertyNames
		{ 
			public const string IdPbxAccount = "IdPbxAccount";
			public const string PbxAccountNumber = "PbxAccountNumber";
			public const string IdClient = "IdClient";
			public const string PbxAccountStatus = "PbxAccountStatus";
			public const string PbxAuthId = "PbxAuthId";
			public const string PbxAuthToken = "PbxAuthToken";
			public const string PbxDialOutNumber = "PbxDialOutNumber";
		}
		
		#endregion		

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unknown name. The null
			// branch is reached only when a null delegate was stored.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Builds provider metadata on the first call and caches it. For example, the registration
		/// call with "esDefault" creates the maps, and a later call from GetProviderMetadata finds
		/// the key and returns the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Pairs each column's SQL type name with its .NET type.
				meta.AddTypeMap("IdPbxAccount", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PbxAccountNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PbxAccountStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("PbxAuthId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxAuthToken", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PbxDialOutNumber", new esTypeMap("varchar", "System.String"));			

				
				// Reads and writes both target the PbxAccount table.
				meta.Source = "PbxAccount";
				meta.Destination = "PbxAccount";
				
				// Stored procedure names used for insert, update, delete, load-all and
				// load-by-key.
				meta.spInsert = "proc_PbxAccountInsert";				
				meta.spUpdate = "proc_PbxAccountUpdate";		
				meta.spDelete = "proc_PbxAccountDelete";
				meta.spLoadAll = "proc_PbxAccountLoadAll";
				meta.spLoadByPrimaryKey = "proc_PbxAccountLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
	}
}
