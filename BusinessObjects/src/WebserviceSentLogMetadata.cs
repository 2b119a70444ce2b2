/*
 * Describes the nine columns of the WebserviceSentLog table for EntitySpaces and keeps one shared
 * instance of that description. The static field _esDefault makes RegisterDelegateesDefault run
 * during type initialization. That call creates the singleton returned by Meta(), registers its
 * esDefault method under the key "esDefault", and calls it once, so the provider map (database
 * type names, table name, stored procedure names) is cached before anyone asks for it. The
 * constructor fills the column collection, and GetProviderMetadata later finds the builder
 * delegate by map name. ColumnNames and PropertyNames give compile-time constants for the same
 * nine names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class WebserviceSentLogMetadata : esMetadata, IMetadata
	{
			/// <summary>
			/// Each column gets its database name, a zero-based ordinal (0 to 8, in the order
			/// added), its CLR type and its EntitySpaces type. Columns returns this collection, and
			/// entity code looks columns up in it by property name, so every column must be added
			/// here.
			/// </summary>
			public WebserviceSentLogMetadata()
			{
				m_columns = new esColumnMetadataCollection();

				#region IdWebserviceSentLog
						
				// The key column is in the primary key and auto-incremented, so the database
				// assigns its value on insert rather than the caller.
				esColumnMetadata IdWebserviceSentLog = new esColumnMetadata("IdWebserviceSentLog", 0, typeof(System.Int64), esSystemType.Int64);	
				IdWebserviceSentLog.PropertyName = "IdWebserviceSentLog";
				IdWebserviceSentLog.IsInPrimaryKey = true;
				IdWebserviceSentLog.IsAutoIncrement = true;
				// Precision 19 is the digit count of Int64.MaxValue (9223372036854775807), the
				// widest value a bigint holds.
				IdWebserviceSentLog.NumericPrecision = 19;
                m_columns.Add(IdWebserviceSentLog);
				#endregion
				
				#region WebserviceSentLogDate
						
				esColumnMetadata WebserviceSentLogDate = new esColumnMetadata("WebserviceSentLogDate", 1, typeof(System.DateTime), esSystemType.DateTime);	
				WebserviceSentLogDate.PropertyName = "WebserviceSentLogDate";
                m_columns.Add(WebserviceSentLogDate);
				#endregion
				
				#region WebserviceSentNotes
						
				esColumnMetadata WebserviceSentNotes = new esColumnMetadata("WebserviceSentNotes", 2, typeof(System.String), esSystemType.String);	
				WebserviceSentNotes.PropertyName = "WebserviceSentNotes";
				// Limited to 500 characters and not marked nullable, unlike the upload-name and
				// response columns further down.
				WebserviceSentNotes.CharacterMaxLength = 500;
                m_columns.Add(WebserviceSentNotes);
				#endregion
				
				#region WebserviceSuccess
						
				esColumnMetadata WebserviceSuccess = new esColumnMetadata("WebserviceSuccess", 3, typeof(System.Boolean), esSystemType.Boolean);	
				WebserviceSuccess.PropertyName = "WebserviceSuccess";
                m_columns.Add(WebserviceSuccess);
				#endregion
				
				#region IdExportRule
						
				esColumnMetadata IdExportRule = new esColumnMetadata("IdExportRule", 4, typeof(System.Int64), esSystemType.Int64);	
				IdExportRule.PropertyName = "IdExportRule";
				IdExportRule.NumericPrecision = 19;
				// IdExportRule and IdFileLocation are nullable ids, so a row may lack either one,
				// unlike the key.
				IdExportRule.IsNullable = true;
                m_columns.Add(IdExportRule);
				#endregion
				
				#region WebserviceUrl
						
				esColumnMetadata WebserviceUrl = new esColumnMetadata("WebserviceUrl", 5, typeof(System.String), esSystemType.String);	
				WebserviceUrl.PropertyName = "WebserviceUrl";
				WebserviceUrl.CharacterMaxLength = 500;
                m_columns.Add(WebserviceUrl);
				#endregion
				
				#region WebserviceFileUploadName
						
				esColumnMetadata WebserviceFileUploadName = new esColumnMetadata("WebserviceFileUploadName", 6, typeof(System.String), esSystemType.String);	
				WebserviceFileUploadName.PropertyName = "WebserviceFileUploadName";
				WebserviceFileUploadName.CharacterMaxLength = 100;
				WebserviceFileUploadName.IsNullable = true;
                m_columns.Add(WebserviceFileUploadName);
				#endregion
				
				#region IdFileLocation
						
				esColumnMetadata IdFileLocation = new esColumnMetadata("IdFileLocation", 7, typeof(System.Int64), esSystemType.Int64);	
				IdFileLocation.PropertyName = "IdFileLocation";
				IdFileLocation.NumericPrecision = 19;
				IdFileLocation.IsNullable = true;
                m_columns.Add(IdFileLocation);
				#endregion
				
				#region WebserviceResponse
						
				esColumnMetadata WebserviceResponse = new esColumnMetadata("WebserviceResponse", 8, typeof(System.String), esSystemType.String);	
				WebserviceResponse.PropertyName = "WebserviceResponse";
				// This is the widest text column at 5000 characters, and it is also nullable.
				WebserviceResponse.CharacterMaxLength = 5000;
				WebserviceResponse.IsNullable = true;
                m_columns.Add(WebserviceResponse);
				#endregion
				
	
			}
			
			#region Static Meta Properties
	 		public static WebserviceSentLogMetadata Meta()
			{
				return meta;
			}	
			
			private static WebserviceSentLogMetadata meta;

			/// <summary>
			/// Maps a map name to the delegate that builds that provider metadata. It is shared by
			/// all instances and filled only by RegisterDelegateesDefault.
			/// </summary>
			protected static Dictionary<string, MapToMeta> mapDelegates;
			
            /// <summary>
            /// Static initializers run in declaration order. meta and mapDelegates have no
            /// initializers, so both are still null when this call runs and are created inside it.
            /// The returned 0 only gives the field something to hold.
            /// </summary>
            static int _esDefault = RegisterDelegateesDefault();
			#endregion
			
			#region MapDelegates
			
		#region esDefault
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WebserviceSentLogMetadata))
			{
				// The null checks accept fields that already exist. Dictionary.Add throws on a
				// duplicate key, though, so the "esDefault" registration itself can happen only
				// once.
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(WebserviceSentLogMetadata.meta == null)
				{
					WebserviceSentLogMetadata.meta = new WebserviceSentLogMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked eagerly so the provider map is built inside the lock instead of on the
				// first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}
		 
		/// <summary>
		/// The cache is checked by mapName, but the entry is always stored and returned under the
		/// fixed key "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each column pairs a database type name with a CLR type name. These pairs must
				// stay in step with the types set in the constructor, for example Int64 with
				// bigint and Boolean with bit.
				meta.AddTypeMap("IdWebserviceSentLog", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("WebserviceSentLogDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("WebserviceSentNotes", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("WebserviceSuccess", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("WebserviceUrl", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("WebserviceFileUploadName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("WebserviceResponse", new esTypeMap("varchar", "System.String"));			
				
				
				
				// The same table is used for reads (Source) and writes (Destination).
				meta.Source = "WebserviceSentLog";
				meta.Destination = "WebserviceSentLog";
				
				// These procedure names are used when the connection runs stored procedures
				// instead of dynamic SQL.
				meta.spInsert = "proc_WebserviceSentLogInsert";				
				meta.spUpdate = "proc_WebserviceSentLogUpdate";		
				meta.spDelete = "proc_WebserviceSentLogDelete";
				meta.spLoadAll = "proc_WebserviceSentLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_WebserviceSentLogLoadByPrimaryKey";
                				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}			
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

        /// <summary>
        /// Starts empty. MergeFieldList hands out this same list object, and Meta() is a singleton,
        /// so anything added to it is seen by every caller.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// These are column names as stored in the table. Each one equals the PropertyNames
		/// constant of the same name.
		/// </summary>
		public class ColumnNames
		{ 
			 
			public const string IdWebserviceSentLog = "IdWebserviceSentLog";
			 
			public const string WebserviceSentLogDate = "WebserviceSentLogDate";
			 
			public const string WebserviceSentNotes = "WebserviceSentNotes";
			 
			public const string WebserviceSuccess = "WebserviceSuccess";
			 
			public const string IdExportRule = "IdExportRule";
			 
			public const string WebserviceUrl = "WebserviceUrl";
			 
			public const string WebserviceFileUploadName = "WebserviceFileUploadName";
			 
			public const string IdFileLocation = "IdFileLocation";
			 
			public const string WebserviceResponse = "WebserviceResponse";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			 
			public const string IdWebserviceSentLog = "IdWebserviceSentLog";
			 
			public const string WebserviceSentLogDate = "WebserviceSentLogDate";
			 
			public const string WebserviceSentNotes = "WebserviceSentNotes";
			 
			public const string WebserviceSuccess = "WebserviceSuccess";
			 
			public const string IdExportRule = "IdExportRule";
			 
			public const string WebserviceUrl = "WebserviceUrl";
			 
			public const string WebserviceFileUploadName = "WebserviceFileUploadName";
			 
			public const string IdFileLocation = "IdFileLocation";
			 
			public const string WebserviceResponse = "WebserviceResponse";
		}
		#endregion		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a map name that was never
			// registered. The null branch only covers a key registered with a null delegate, and
			// only "esDefault" is registered.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if(mapDelegate != null)
			{
				return mapDelegate(mapName);
			}
			else
			{
				return null;
			}
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false, because this metadata carries only the single "esDefault" map.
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
	}
}
