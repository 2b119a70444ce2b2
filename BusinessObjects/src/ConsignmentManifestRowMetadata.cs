/*
 * Describes the ConsignmentManifestRow table to EntitySpaces: column order, key, nullability and
 * precision, the SQL type of each column, the table read from and written to, and the stored
 * procedures for each operation. When the type is first initialized, a static field initializer
 * runs RegisterDelegateesDefault. That call creates the single shared instance returned by Meta(),
 * then registers the esDefault map builder and runs it at once. GetProviderMetadata looks up the
 * builder by map name and returns the cached provider metadata.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class ConsignmentManifestRowMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance; null until the initializer of _esDefault has run, after which Meta()
		/// returns it.
		/// </summary>
		private static ConsignmentManifestRowMetadata meta;
		/// <summary>
		/// Map name to builder delegate; only "esDefault" is registered here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Columns are added with ordinals 0 to 5 in table order; only IdConsignmentManifestRow is
		/// in the primary key, and it is marked auto-increment, so its value comes from the
		/// database rather than from the caller.
		/// </summary>
		public ConsignmentManifestRowMetadata()
		{
	
			m_columns = new esColumnMetadataCollection();
	
			esColumnMetadata c;
			c = new esColumnMetadata("IdConsignmentManifestRow", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentManifestRow";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdConsignment", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			// IdConsignment, the user column and IdConsignmentManifest are the nullable columns;
			// the created date and status are not.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ConsignmentManifestRowCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ConsignmentManifestRowCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata("ConsignmentManifestRowStatus", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ConsignmentManifestRowStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("ConsignmentManifestRowCreatdIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ConsignmentManifestRowCreatdIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdConsignmentManifest", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentManifest";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		public static ConsignmentManifestRowMetadata Meta()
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
			get {return mergeFieldList; }	
		}
			

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so the null branch is reached only if a null delegate had been stored.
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
		
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type object so the creation of the dictionary and the singleton is not
			// interleaved with another caller.
			lock (typeof(ConsignmentManifestRowMetadata))
			{
				if(ConsignmentManifestRowMetadata.mapDelegates == null)
				{
					ConsignmentManifestRowMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (ConsignmentManifestRowMetadata.meta == null)
				{
					ConsignmentManifestRowMetadata.meta = new ConsignmentManifestRowMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Runs the builder once so the esDefault provider metadata is cached before any
				// query asks for it.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider metadata only on the first call; later calls return the stored
			// copy.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
								
				// Maps each column to its SQL Server type and CLR type; these must stay in line
				// with the column metadata built in the constructor.
				meta.AddTypeMap("IdConsignmentManifestRow", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("ConsignmentManifestRowCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ConsignmentManifestRowStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("ConsignmentManifestRowCreatdIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdConsignmentManifest", new esTypeMap("bigint", "System.Int64"));			
			
			
				
				meta.Source = "ConsignmentManifestRow";
				meta.Destination = "ConsignmentManifestRow";
				
				// These stored procedures must exist in the database under exactly these names.
				meta.spInsert = "proc_ConsignmentManifestRowInsert";				
				meta.spUpdate = "proc_ConsignmentManifestRowUpdate";		
				meta.spDelete = "proc_ConsignmentManifestRowDelete";
				meta.spLoadAll = "proc_ConsignmentManifestRowLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentManifestRowLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];		
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, so meta and mapDelegates are still null
		/// when RegisterDelegateesDefault runs, and it creates both.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	
	
		/// <summary>
		/// Column names
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdConsignmentManifestRow = "IdConsignmentManifestRow"; 
			public const string IdConsignment = "IdConsignment"; 
			public const string ConsignmentManifestRowCreatedDate = "ConsignmentManifestRowCreatedDate"; 
			public const string ConsignmentManifestRowStatus = "ConsignmentManifestRowStatus"; 
			public const string ConsignmentManifestRowCreatdIdUser = "ConsignmentManifestRowCreatdIdUser"; 
			public const string IdConsignmentManifest = "IdConsignmentManifest"; 
		}
		
		/// <summary>
		/// Property names
		/// </summary>
		public class PropertyNames
		{
			/// <summary>
			/// Same strings as ColumnNames, since each property is named after its column.
			/// </summary>
			public const string IdConsignmentManifestRow = "IdConsignmentManifestRow"; 
			public const string IdConsignment = "IdConsignment"; 
			public const string ConsignmentManifestRowCreatedDate = "ConsignmentManifestRowCreatedDate"; 
			public const string ConsignmentManifestRowStatus = "ConsignmentManifestRowStatus"; 
			public const string ConsignmentManifestRowCreatdIdUser = "ConsignmentManifestRowCreatdIdUser"; 
			public const string IdConsignmentManifest = "IdConsignmentManifest"; 
		}
	}
}
