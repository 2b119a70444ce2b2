/*
 * Describes the RunsheetRow table to EntitySpaces: the constructor lists seven columns with their
 * ordinals, key, nullability and sizes, and a provider map named esDefault ties each column to a
 * SQL type, the table name and stored procedure names. Static setup runs when the type is first
 * used: it creates the shared instance returned by Meta and registers the esDefault delegate,
 * which builds and caches the provider map at once. GetProviderMetadata looks up a delegate by map
 * name and calls it, so collections and queries reach both the column list and the map through
 * that one shared instance.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
	[Serializable]
	public class RunsheetRowMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Ordinals 0 to 6 follow the order of the Add calls and of the type maps in esDefault;
		/// only IdRunsheet, IdConsignment and RunsheetRowGeneralNote are marked nullable.
		/// </summary>
		public RunsheetRowMetadata()
		{
			// m_columns
			m_columns = new esColumnMetadataCollection();
		
			esColumnMetadata c;
			c = new esColumnMetadata("IdRunsheetRow", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRunsheetRow";
			// The only primary key column; as an auto-increment column its value comes from the
			// database, not from the insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 and 10 are the digit counts of the largest Int64 and Int32 values.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdRunsheet", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdRunsheet";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("IdConsignment", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RunsheetRowCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "RunsheetRowCreatedDate";
			m_columns.Add(c);

			c = new esColumnMetadata("RunsheetRowEnabled", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "RunsheetRowEnabled";
			m_columns.Add(c);

			c = new esColumnMetadata("RunsheetRowSort", 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "RunsheetRowSort";
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("RunsheetRowGeneralNote", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "RunsheetRowGeneralNote";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
        /// <summary>
        /// Starts empty; MergeFieldList returns this same list instance, so changes made through
        /// either are shared.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
		
		static public RunsheetRowMetadata Meta()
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

		#pragma warning disable 1591

		public class ColumnNames
		{
			public const string IdRunsheetRow = "IdRunsheetRow";
			public const string IdRunsheet = "IdRunsheet";
			public const string IdConsignment = "IdConsignment";
			public const string RunsheetRowCreatedDate = "RunsheetRowCreatedDate";
			public const string RunsheetRowEnabled = "RunsheetRowEnabled";
			public const string RunsheetRowSort = "RunsheetRowSort";
			public const string RunsheetRowGeneralNote = "RunsheetRowGeneralNote";
		}
		
		/// <summary>
		/// Identical to ColumnNames because every PropertyName set in the constructor equals its
		/// column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdRunsheetRow = "IdRunsheetRow";
			public const string IdRunsheet = "IdRunsheet";
			public const string IdConsignment = "IdConsignment";
			public const string RunsheetRowCreatedDate = "RunsheetRowCreatedDate";
			public const string RunsheetRowEnabled = "RunsheetRowEnabled";
			public const string RunsheetRowSort = "RunsheetRowSort";
			public const string RunsheetRowGeneralNote = "RunsheetRowGeneralNote";
		}
		#pragma warning restore 1591

		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only esDefault is ever added, so any other name makes the Dictionary indexer throw
			// KeyNotFoundException before the null check is reached.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}


		#region MAP esDefault
		
		/// <summary>
		/// Called from the static initializer of _esDefault; the static fields are still null then,
		/// so both are created here, and calling the delegate once builds the esDefault map before
		/// any caller asks for it.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RunsheetRowMetadata))
			{
                if(RunsheetRowMetadata.mapDelegates == null)
                {
					RunsheetRowMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (RunsheetRowMetadata.meta == null)
                {
					RunsheetRowMetadata.meta = new RunsheetRowMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one after that; it is registered
		/// only under esDefault, so the check on mapName and the fixed esDefault key name the same
		/// entry.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("IdRunsheetRow", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdRunsheet", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("RunsheetRowCreatedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("RunsheetRowEnabled", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("RunsheetRowSort", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("RunsheetRowGeneralNote", new esTypeMap("varchar", "System.String"));			
				// The same table name is used for both reading and writing.
				meta.Source = "RunsheetRow";
				meta.Destination = "RunsheetRow";
				
				meta.spInsert = "proc_RunsheetRowInsert";				
				meta.spUpdate = "proc_RunsheetRowUpdate";		
				meta.spDelete = "proc_RunsheetRowDelete";
				meta.spLoadAll = "proc_RunsheetRowLoadAll";
				meta.spLoadByPrimaryKey = "proc_RunsheetRowLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		static private RunsheetRowMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so meta and mapDelegates above are still null
		/// when RegisterDelegateesDefault creates them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
