/*
 * Describes the QuoteFileLink table to the EntitySpaces framework. A single shared metadata
 * instance lists its eight columns with their types, keys and limits, and a default provider map
 * holds the table and stored procedure names. The static initializer of _esDefault runs
 * RegisterDelegateesDefault before the class is first used. That call creates the shared instance,
 * whose constructor fills the column collection, then registers the esDefault builder and runs it
 * once. Callers reach the instance through Meta() and the provider map through
 * GetProviderMetadata, which looks up the registered delegate by map name; ColumnNames and
 * PropertyNames hold the string keys used in those lookups.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class QuoteFileLinkMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Sets up the shared state: it creates the delegate table and the single instance if they
		/// are absent, registers esDefault under its own name and invokes it once so the provider
		/// map is cached before anything asks for it. Dictionary.Add throws on a duplicate key, so
		/// this must run only once, which the static field initializer ensures. The return value
		/// exists only to give _esDefault something to hold.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(QuoteFileLinkMetadata))
			{
                if (QuoteFileLinkMetadata.mapDelegates == null)
				{
                    QuoteFileLinkMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (QuoteFileLinkMetadata.meta == null)
				{
                    QuoteFileLinkMetadata.meta = new QuoteFileLinkMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Static field initializers run in textual order before the class is first used, so this
		/// triggers registration. meta and mapDelegates are declared further down and must stay
		/// without initializers, or they would overwrite what this call assigned.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Builds the provider map on the first call and stores it in m_providerMetadataMaps under
		/// "esDefault"; later calls skip the build and return the stored map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
	            esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			   

    
		
				// Each entry pairs a column with its SQL Server type and the CLR type used for its
				// values.
				meta.AddTypeMap("IdQuoteFileLink", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("QuoteFileLinkTitle", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("QuoteFileLinkNotes", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("QuoteFileLinkCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("QuoteFileLinkCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("QuoteFileLinkStatus", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source and Destination name the table that is read and written; the sp* values
				// name the stored procedure for each operation.
				meta.Source = "QuoteFileLink";
				meta.Destination = "QuoteFileLink";
				
			    meta.spInsert = "proc_QuoteFileLinkInsert";				
			    meta.spUpdate = "proc_QuoteFileLinkUpdate";		
			    meta.spDelete = "proc_QuoteFileLinkDelete";
			    meta.spLoadAll = "proc_QuoteFileLinkLoadAll";
			    meta.spLoadByPrimaryKey = "proc_QuoteFileLinkLoadByPrimaryKey";
				
			    this.m_providerMetadataMaps["esDefault"] = meta;
        	}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

        /// <summary>
        /// Returns the instance created during static initialization; the query classes reach the
        /// shared metadata through this method.
        /// </summary>
        static public QuoteFileLinkMetadata Meta()
        {
            return meta;
        }        
        

        #region Public Properties & Methods

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Fixed to false; the only map registered here is esDefault.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }

        #region IMetadata Members
        public esColumnMetadataCollection Columns
        {
            get { return base.m_columns; }
        }

        #endregion

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
        /// so the null branch applies only if a null delegate had been stored; "esDefault" is the
        /// one name registered here.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }

        #endregion

        /// <summary>
        /// Adds one esColumnMetadata per column with ordinals 0 to 7; IdQuoteFileLink is the
        /// auto-increment primary key.
        /// </summary>
        public QuoteFileLinkMetadata()
        {
            base.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            // IdQuoteFileLink
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.IdQuoteFileLink, 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.IdQuoteFileLink;
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            // Precision 19 is the digit count of a bigint's largest value; the int column below
            // uses 10 for the same reason.
            c.NumericPrecision = 19;
            m_columns.Add(c);

            // IdQuote
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.IdQuote, 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.IdQuote;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            // IdFileLocation
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.IdFileLocation, 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.IdFileLocation;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            // QuoteFileLinkTitle
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle, 3, typeof(System.String), esSystemType.String);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.QuoteFileLinkTitle;
            // Character limits for the two varchar columns: 100 for the title and 1000 for the
            // notes.
            c.CharacterMaxLength = 100;
            c.IsNullable = true;
            m_columns.Add(c);

            // QuoteFileLinkNotes
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes, 4, typeof(System.String), esSystemType.String);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.QuoteFileLinkNotes;
            c.CharacterMaxLength = 1000;
            c.IsNullable = true;
            m_columns.Add(c);

            // QuoteFileLinkCreatedDate
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
            // IsNullable is left unset for the created date, unlike the other non-key columns.
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.QuoteFileLinkCreatedDate;
            m_columns.Add(c);

            // QuoteFileLinkCreatedIdUser
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedIdUser, 6, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.QuoteFileLinkCreatedIdUser;
            c.NumericPrecision = 19;
            c.IsNullable = true;
            m_columns.Add(c);

            // QuoteFileLinkStatus
            c = new esColumnMetadata(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkStatus, 7, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = QuoteFileLinkMetadata.PropertyNames.QuoteFileLinkStatus;
            c.NumericPrecision = 10;
            c.IsNullable = true;
            m_columns.Add(c);

		}
        /// <summary>
        /// Starts empty for each instance and is exposed through MergeFieldList; nothing in this
        /// class adds to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        static private QuoteFileLinkMetadata meta;
        /// <summary>
        /// Maps a provider map name to the builder that returns its metadata; filled by
        /// RegisterDelegateesDefault.
        /// </summary>
        static protected Dictionary<string, MapToMeta> mapDelegates;

        #region ColumnNames
        /// <summary>
        /// Database column names, used as keys for the column collection and for the query items.
        /// </summary>
        public class ColumnNames
        {
            public const string IdQuoteFileLink = "IdQuoteFileLink";
            public const string IdQuote = "IdQuote";
            public const string IdFileLocation = "IdFileLocation";
            public const string QuoteFileLinkTitle = "QuoteFileLinkTitle";
            public const string QuoteFileLinkNotes = "QuoteFileLinkNotes";
            public const string QuoteFileLinkCreatedDate = "QuoteFileLinkCreatedDate";
            public const string QuoteFileLinkCreatedIdUser = "QuoteFileLinkCreatedIdUser";
            public const string QuoteFileLinkStatus = "QuoteFileLinkStatus";
        }
        #endregion

        #region PropertyNames        
        /// <summary>
        /// Entity property names; they match the column names one for one, but lookups by property
        /// go through these.
        /// </summary>
        public class PropertyNames
        {
            public const string IdQuoteFileLink = "IdQuoteFileLink";
            public const string IdQuote = "IdQuote";
            public const string IdFileLocation = "IdFileLocation";
            public const string QuoteFileLinkTitle = "QuoteFileLinkTitle";
            public const string QuoteFileLinkNotes = "QuoteFileLinkNotes";
            public const string QuoteFileLinkCreatedDate = "QuoteFileLinkCreatedDate";
            public const string QuoteFileLinkCreatedIdUser = "QuoteFileLinkCreatedIdUser";
            public const string QuoteFileLinkStatus = "QuoteFileLinkStatus";
        }
        #endregion
    }
}
