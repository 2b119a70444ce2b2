/*
 * Describes the SmsSentLog table to EntitySpaces: five columns with ordinals, types, sizes and key
 * flags, plus a default provider map naming the SQL types, the table and the stored procedures. A
 * static field initializer builds one shared instance when the type is initialized. It then
 * registers that instance's esDefault builder under "esDefault" and calls it once, so the map
 * exists before any lookup. Collections and queries reach the instance through Meta() and ask
 * GetProviderMetadata for the map by name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public class SmsSentLogMetadata : esMetadata, IMetadata
	{
        #region Protected Static Fields

        /// <summary>
        /// The shared instance, created inside RegisterDelegateesDefault during type
        /// initialization; Meta() returns it.
        /// </summary>
        private static SmsSentLogMetadata meta;

        /// <summary>
        /// Maps a map name to its builder; filled under the lock with the single "esDefault" entry,
        /// which a second Add of the same key would reject with an exception.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        #endregion Protected Static Fields

        #region Meta Construction

        /// <summary>
        /// Starts empty, and nothing here adds to it; MergeFieldList exposes this same list.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
             
        /// <summary>
        /// Builds the column list in ordinal order 0 to 4, so each ordinal passed to
        /// esColumnMetadata matches its Add position.
        /// </summary>
        public SmsSentLogMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata label;			
			label = new esColumnMetadata(SmsSentLogMetadata.ColumnNames.IdSmsSentLog, 0, typeof(System.Int64), esSystemType.Int64);
			label.PropertyName = "IdSmsSentLog";
            // IdSmsSentLog is the sole primary key and is generated by the database on insert.
            label.IsInPrimaryKey = true;
            label.IsAutoIncrement = true;
            label.NumericPrecision = 19;
			m_columns.Add(label);
				
			label = new esColumnMetadata(SmsSentLogMetadata.ColumnNames.IdSmsSent, 1, typeof(System.Int64), esSystemType.Int64);
			label.PropertyName = "IdSmsSent";
			label.NumericPrecision = 19;
			// IdSmsSent and SmsSentLogIpAddress are the only columns marked nullable here.
			label.IsNullable = true;
			m_columns.Add(label);
				
			label = new esColumnMetadata(SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			label.PropertyName = "SmsSentLogCreatedDate";
			m_columns.Add(label);
				
			label = new esColumnMetadata(SmsSentLogMetadata.ColumnNames.SmsSentLogNote, 3, typeof(System.String), esSystemType.String);
			label.PropertyName = "SmsSentLogNote";
			// Length limits are 500 characters for the note and 40 for the IP address.
			label.CharacterMaxLength = 500;
			m_columns.Add(label);
				
			label = new esColumnMetadata(SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress, 4, typeof(System.String), esSystemType.String);
			label.PropertyName = "SmsSentLogIpAddress";
			label.CharacterMaxLength = 40;
			label.IsNullable = true;
			m_columns.Add(label);
		}
		
		#endregion Meta Construction
		
		#region Static Meta Properties
		
		public static SmsSentLogMetadata Meta()
		{
			return meta;
		}

		#endregion Static Meta Properties
		
		
		public Guid DataID
		{
			get { return m_dataID; }
		}
		
        public bool MultiProviderMode
        {
            get { return false;  }
        }

        public esColumnMetadataCollection Columns
        {
            get { return  m_columns; }
        }
        
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}	

        #region ProviderMetadataMaps
		/// <summary>
		/// Only "esDefault" is registered; the Dictionary indexer throws KeyNotFoundException for
		/// any other name before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if((object)mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region ProviderMapDelegates
        
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type keeps two callers from both creating the dictionary or the
			// shared instance.
			lock (typeof(SmsSentLogMetadata))
			{
		        if(SmsSentLogMetadata.mapDelegates == null)
				{
					SmsSentLogMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SmsSentLogMetadata.meta == null)
				{
					SmsSentLogMetadata.meta = new SmsSentLogMetadata();
				}
				
				// The delegate is bound to the shared instance, so every lookup returns the map
				// cached on meta, whichever instance calls GetProviderMetadata.
				MapToMeta mapMethod = new MapToMeta(SmsSentLogMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it once here builds the esDefault map eagerly; the returned map is
				// discarded.
				mapMethod("esDefault");
			}

			// The returned 0 only gives the static field _esDefault an initializer.
			return 0;
		}			
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; later calls return the cached one.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
									
				// Each type map pairs a property with its database type (bigint, datetime,
				// varchar) and its CLR type.
				meta.AddTypeMap("IdSmsSentLog", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdSmsSent", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("SmsSentLogCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("SmsSentLogNote", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("SmsSentLogIpAddress", new esTypeMap("varchar", "System.String"));	
									
				
				meta.Source = "SmsSentLog";
				meta.Destination = "SmsSentLog";
				
				// Procedure names used when the connection's access type is not dynamic SQL.
				meta.spInsert = "proc_SmsSentLogInsert";				
				meta.spUpdate = "proc_SmsSentLogUpdate";		
				meta.spDelete = "proc_SmsSentLogDelete";
				meta.spLoadAll = "proc_SmsSentLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_SmsSentLogLoadByPrimaryKey";
				
				// Stored and read back under "esDefault", whatever mapName was passed.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
        	
		#endregion ProviderMetadataMaps		
		
		#region Private Fields

        /// <summary>
        /// Initializing this static field is what runs the registration; its value is never read.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Database column names, identical to PropertyNames for every column here.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdSmsSentLog = "IdSmsSentLog";
			public const string IdSmsSent = "IdSmsSent";
			public const string SmsSentLogCreatedDate = "SmsSentLogCreatedDate";
			public const string SmsSentLogNote = "SmsSentLogNote";
			public const string SmsSentLogIpAddress = "SmsSentLogIpAddress";
		}
		#endregion

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdSmsSentLog = "IdSmsSentLog";
			public const string IdSmsSent = "IdSmsSent";
			public const string SmsSentLogCreatedDate = "SmsSentLogCreatedDate";
			public const string SmsSentLogNote = "SmsSentLogNote";
			public const string SmsSentLogIpAddress = "SmsSentLogIpAddress";
		}
		#endregion		
	}
}
