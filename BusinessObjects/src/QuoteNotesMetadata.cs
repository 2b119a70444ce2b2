/*
 * Describes an eight-column QuoteNotes table to EntitySpaces, giving each column's ordinal, CLR
 * type, key, nullability and size, plus a provider map with SQL types, table names and stored
 * procedure names. The static field initializer runs RegisterDelegateesDefault when the type is
 * first touched. That creates the shared instance returned by Meta(), registers its esDefault
 * method under the name "esDefault", and calls it once to build the provider map.
 * GetProviderMetadata later looks the delegate up by name and returns that cached map.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;


namespace BusinessObjects
{
	[Serializable]
	public class QuoteNotesMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// This must stay textually above _esDefault: static initializers run in order, so moving
        /// it below would reset meta to null after registration had set it.
        /// </summary>
        private static QuoteNotesMetadata meta = null;
		protected static Dictionary<string, MapToMeta> mapDelegates;
	    public List<string> mergeFieldList = new List<string>();
        /// <summary>
        /// Exists only to force RegisterDelegateesDefault to run during static initialization; the
        /// stored 0 is never read.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();		
		
		public QuoteNotesMetadata()
		{

			this.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;	
			
			// Ordinals 0 to 7 follow declaration order. The key is database-generated, so inserts
			// leave it unset.
			c = new esColumnMetadata("IdQuoteNotes", 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdQuoteNotes";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("IdQuote", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdQuote";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("IdClient", 2, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteNoteCreatedByIdUser", 3, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "QuoteNoteCreatedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// The remaining columns leave IsNullable unset, unlike the Int64 columns above.
			c = new esColumnMetadata("QuoteNoteCreatedDateTime", 4, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "QuoteNoteCreatedDateTime";
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteNoteStatus", 5, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "QuoteNoteStatus";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteNote", 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = "QuoteNote";
			// Matches the varchar type map set in esDefault.
			c.CharacterMaxLength = 1000;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteNoteIdTimeZone", 7, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "QuoteNoteIdTimeZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
		}
		
		static public QuoteNotesMetadata Meta()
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
		    // The Dictionary indexer throws KeyNotFoundException for an unregistered name such as
		    // "other", so the null branch only handles a null delegate stored under a known name.
		    MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		static private int RegisterDelegateesDefault()
		{
		    // Locks on the Type object so concurrent callers cannot both create the dictionary or
		    // the singleton.
		    lock (typeof(QuoteNotesMetadata))
		    {
	            if (QuoteNotesMetadata.mapDelegates == null)
	            {
	                QuoteNotesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
	            }
	
	            if (QuoteNotesMetadata.meta == null)
	            {
	                QuoteNotesMetadata.meta = new QuoteNotesMetadata();
	            }
			
			    // The delegate is bound to the singleton, so GetProviderMetadata called on any
			    // instance returns the singleton's cached map.
			    MapToMeta mapMethod = new MapToMeta(meta.esDefault);
			    // Dictionary.Add throws if "esDefault" is already present.
			    mapDelegates.Add("esDefault", mapMethod);
			    // Invoked eagerly so the provider map is built before the first query needs it.
			    mapMethod("esDefault");
		    }
		    return 0;
		}		
					
		/// <summary>
		/// Builds the map on the first call and stores it in m_providerMetadataMaps; later calls
		/// return that cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
					
				// Each column gets a database type name and a CLR type; "bigint" matches the Int64
				// columns declared in the constructor.
				meta.AddTypeMap("IdQuoteNotes", new esTypeMap("bigint", "System.Int64"));						
				meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));						
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));						
				meta.AddTypeMap("QuoteNoteCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));						
				meta.AddTypeMap("QuoteNoteCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));						
				meta.AddTypeMap("QuoteNoteStatus", new esTypeMap("int", "System.Int32"));						
				meta.AddTypeMap("QuoteNote", new esTypeMap("varchar", "System.String"));						
				meta.AddTypeMap("QuoteNoteIdTimeZone", new esTypeMap("bigint", "System.Int64"));						
	
	
        		
				
				// Reads and writes use the same table.
				meta.Source = "QuoteNotes";
				meta.Destination = "QuoteNotes";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key operations.
				meta.spInsert = "proc_QuoteNotesInsert";				
				meta.spUpdate = "proc_QuoteNotesUpdate";		
				meta.spDelete = "proc_QuoteNotesDelete";
				meta.spLoadAll = "proc_QuoteNotesLoadAll";
				meta.spLoadByPrimaryKey = "proc_QuoteNotesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		
		
		
		/// <summary>
		/// String constants for the database column names, usable in queries in place of literals.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdQuoteNotes = "IdQuoteNotes";
            public const string IdQuote = "IdQuote";
            public const string IdClient = "IdClient";
            public const string QuoteNoteCreatedByIdUser = "QuoteNoteCreatedByIdUser";
            public const string QuoteNoteCreatedDateTime = "QuoteNoteCreatedDateTime";
            public const string QuoteNoteStatus = "QuoteNoteStatus";
            public const string QuoteNote = "QuoteNote";
            public const string QuoteNoteIdTimeZone = "QuoteNoteIdTimeZone";
 		}
		
		/// <summary>
		/// Entity property names; every one equals its column name above.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdQuoteNotes = "IdQuoteNotes";
            public const string IdQuote = "IdQuote";
            public const string IdClient = "IdClient";
            public const string QuoteNoteCreatedByIdUser = "QuoteNoteCreatedByIdUser";
            public const string QuoteNoteCreatedDateTime = "QuoteNoteCreatedDateTime";
            public const string QuoteNoteStatus = "QuoteNoteStatus";
            public const string QuoteNote = "QuoteNote";
            public const string QuoteNoteIdTimeZone = "QuoteNoteIdTimeZone";
 		}
	}
}
