/*
 * Describes the SuburbOverride table to the EntitySpaces runtime. It lists nine columns with their
 * ordinals, .NET types, key flags, nullability and lengths, plus a provider map with database type
 * names, the table name and stored-procedure names. A static field initializer runs
 * RegisterDelegateesDefault once, when the class is first initialized. That call creates the
 * shared singleton returned by Meta(), registers the esDefault builder in mapDelegates and runs
 * it, so the map exists before any query asks for it. Query and entity classes reach the columns
 * through Columns and the provider map through GetProviderMetadata, which finds the name in
 * mapDelegates and runs the stored builder.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class SuburbOverrideMetadata : esMetadata, IMetadata
	{
		#region Static Methods

		/// <summary>
		/// Singleton built in RegisterDelegateesDefault; it stays null until the static initializer
		/// of _esDefault has run.
		/// </summary>
		private static SuburbOverrideMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate; after type initialization it holds
		/// only the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Returns the shared instance rather than a new one, so every caller sees the same column
		/// collection and provider maps.
		/// </summary>
		public static SuburbOverrideMetadata Meta()
		{
			return meta;
		}

		#endregion		
		
		/// <summary>
		/// Starts empty and is exposed unchanged through MergeFieldList; nothing in this class adds
		/// to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Registers the columns in ordinal order 0 to 8; the ordinal passed as the second argument
		/// must stay unique and match the position in m_columns. Precision 19 is the digit count of
		/// Int64 and 10 that of Int32.
		/// </summary>
		public SuburbOverrideMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c = null;

			// The key column is flagged as part of the primary key and as auto-increment, which
			// the runtime reads as a database-generated key.
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.IdSuburbOverride, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.IdSuburbOverride;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only IdClient, IdSuburb and SuburbOverrideIdUser are set nullable here; the other
			// columns keep the esColumnMetadata default.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.IdSuburb, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.IdSuburb;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.SuburbText, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.SuburbText;
			// Maximum character lengths for the three text columns are 60, 20 and 30 characters.
			c.CharacterMaxLength = 60;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.PostcodeText, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.PostcodeText;
			c.CharacterMaxLength = 20;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.StateText, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.StateText;
			c.CharacterMaxLength = 30;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.SuburbOverrideStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.SuburbOverrideStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.SuburbOverrideCreated, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.SuburbOverrideCreated;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SuburbOverrideMetadata.ColumnNames.SuburbOverrideIdUser, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SuburbOverrideMetadata.PropertyNames.SuburbOverrideIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Runs under a lock on the type so two threads can't both create the singleton.
		/// Dictionary.Add throws ArgumentException if "esDefault" is registered twice, so this must
		/// stay reachable only from the one static initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SuburbOverrideMetadata))
			{
				if(SuburbOverrideMetadata.mapDelegates == null)
				{
					SuburbOverrideMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SuburbOverrideMetadata.meta == null)
				{
					SuburbOverrideMetadata.meta = new SuburbOverrideMetadata();
				}

				// The delegate is bound to the singleton, so later calls through
				// GetProviderMetadata fill and read that instance's provider maps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called right away so the esDefault map is built during type initialization
				// rather than on the first query.
				mapMethod("esDefault");
			}
			return 0;
		}

		#region Private Methods
		
		/// <summary>
		/// Builds the provider map on the first call and caches it in m_providerMetadataMaps; later
		/// calls return the cached object. The result is stored and read back under the fixed key
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Pairs each property name with its database type and the .NET type values should
				// have, e.g. SuburbOverrideStatus maps int to System.Int32.
				meta.AddTypeMap("IdSuburbOverride", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdSuburb", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("SuburbText", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("PostcodeText", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("StateText", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("SuburbOverrideStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("SuburbOverrideCreated", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("SuburbOverrideIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				
				// The same table name is used for reading and for writing.
				meta.Source = "SuburbOverride";
				meta.Destination = "SuburbOverride";
				
				// Stored-procedure names used when the connection uses stored-procedure access
				// instead of dynamic SQL.
				meta.spInsert = "proc_SuburbOverrideInsert";				
				meta.spUpdate = "proc_SuburbOverrideUpdate";		
				meta.spDelete = "proc_SuburbOverrideDelete";
				meta.spLoadAll = "proc_SuburbOverrideLoadAll";
				meta.spLoadByPrimaryKey = "proc_SuburbOverrideLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		 
		/// <summary>
		/// This static field exists for the side effect of calling RegisterDelegateesDefault during
		/// type initialization; nothing in this class reads the returned 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	
		public System.Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false, so only the esDefault provider map is offered.
		/// </summary>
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
		/// Database column names; each equals the matching PropertyNames constant, and both are
		/// passed when the columns are registered.
		/// </summary>
		public class ColumnNames
		{ 
			 
			public const string IdSuburbOverride = "IdSuburbOverride";
			 
			public const string IdClient = "IdClient";
			 
			public const string IdSuburb = "IdSuburb";
			 
			public const string SuburbText = "SuburbText";
			 
			public const string PostcodeText = "PostcodeText";
			 
			public const string StateText = "StateText";
			 
			public const string SuburbOverrideStatus = "SuburbOverrideStatus";
			 
			public const string SuburbOverrideCreated = "SuburbOverrideCreated";
			 
			public const string SuburbOverrideIdUser = "SuburbOverrideIdUser";
			
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			 
			public const string IdSuburbOverride = "IdSuburbOverride";
			 
			public const string IdClient = "IdClient";
			 
			public const string IdSuburb = "IdSuburb";
			 
			public const string SuburbText = "SuburbText";
			 
			public const string PostcodeText = "PostcodeText";
			 
			public const string StateText = "StateText";
			 
			public const string SuburbOverrideStatus = "SuburbOverrideStatus";
			 
			public const string SuburbOverrideCreated = "SuburbOverrideCreated";
			 
			public const string SuburbOverrideIdUser = "SuburbOverrideIdUser";
			
		}
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name other than "esDefault",
		/// so the null branch is reached only if a null delegate were stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}
	}
}
