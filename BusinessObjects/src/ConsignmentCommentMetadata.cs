/*
 * Describes a ConsignmentComment table to the EntitySpaces framework: the constructor lists each
 * column with its CLR type, precision or length, nullability and key flags, in ordinal order.
 * During type initialization a static field initializer calls RegisterDelegateesDefault, which
 * creates the single shared instance, registers its esDefault method under the key "esDefault" and
 * runs it once. That run builds the provider map (SQL type names, table name, stored procedure
 * names) and caches it on the instance. Query classes reach this data through Meta(), and the
 * framework reaches the provider map through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    public class ConsignmentCommentMetadata : esMetadata, IMetadata
    {
		/// <summary>
		/// Builds the column collection. The second argument of each esColumnMetadata is the
		/// ordinal position, running 0 to 15 in the order columns are added, so a new column should
		/// take the next number and be added in that order.
		/// </summary>
		public ConsignmentCommentMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The identity column is the only primary key column here. It is also auto-increment,
			// so the database supplies its value on insert. Precision 19 is the digit count of the
			// largest Int64 value, 9,223,372,036,854,775,807.
			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.IdConsignmentComment, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.IdConsignmentComment;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// The date has no IsNullable flag, unlike the foreign key columns around it, so a row
			// is described as always carrying a date.
			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentDate;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Precision 10 matches the digit count of the largest Int32 value, 2,147,483,647.
			// Status and type are described as not nullable.
			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentStatus, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentType, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentType;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			// The comment text allows up to 5000 characters, matching the varchar mapping in
			// esDefault.
			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentComment, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentComment;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentTag, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);

			// The private flag is not nullable, while the agent, replicate and export-check flags
			// further down are.
			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIsPrivate, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentIsPrivate;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentDateIdTimeZone, 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIdImportRule, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentIdImportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentApiImportTag, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentApiImportTag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentIsPrivateAgent, 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentIsPrivateAgent;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentReplicate, 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentReplicate;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.IdClient, 14, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ConsignmentCommentMetadata.ColumnNames.ConsignmentCommentFlagAfterExportCheck, 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ConsignmentCommentMetadata.PropertyNames.ConsignmentCommentFlagAfterExportCheck;
			c.IsNullable = true;
			m_columns.Add(c);
		}

        #region Properties
		/// <summary>
		/// Both DataID and Columns expose fields held by the esMetadata base class; Columns returns
		/// the collection filled by the constructor.
		/// </summary>
		public System.Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// Always false, so one provider map is used rather than one per provider.
		/// </summary>
		public bool MultiProviderMode { get { return false; } }		    
		public esColumnMetadataCollection Columns	{ get { return base.m_columns; }	}		
        /// <summary>
        /// The field and the MergeFieldList property return the same list instance, so items added
        /// through either one are visible through the other. The list starts empty for each
        /// instance.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
        public List<string> MergeFieldList { get { return mergeFieldList; } }

		#endregion	
		
		/// <summary>
		/// The single shared instance, set inside RegisterDelegateesDefault and returned by Meta().
		/// Because that call runs during type initialization, Meta() finds it already set.
		/// </summary>
		static private ConsignmentCommentMetadata meta;

		static public ConsignmentCommentMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// Looks up the delegate registered for mapName and calls it to get that provider's
		/// metadata. The indexer throws KeyNotFoundException for a name that was never added; here
		/// only "esDefault" is registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
	    /// <summary>
	    /// Shared by the class rather than per instance, mapping a provider map name to the method
	    /// that builds that map.
	    /// </summary>
	    protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
	    private static int RegisterDelegateesDefault()
	    {
		    // This is only executed once per the life of the application
		    lock (typeof(ConsignmentCommentMetadata))
	        {
	            // Creates the dictionary and the shared instance only when they are still null, so
	            // values that already exist are kept.
	            if(ConsignmentCommentMetadata.mapDelegates == null)
	            {
	                ConsignmentCommentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
	            }

	            if (ConsignmentCommentMetadata.meta == null)
	            {
	                ConsignmentCommentMetadata.meta = new ConsignmentCommentMetadata();
	            }
	
			    // The delegate is bound to the shared instance, so the provider map it builds is
			    // cached on that instance's m_providerMetadataMaps.
			    MapToMeta mapMethod = new MapToMeta(meta.esDefault);
			    mapDelegates.Add("esDefault", mapMethod);
			    // Calling the delegate right after registering it builds and caches the default
			    // map before any caller asks for it.
			    mapMethod("esDefault");
			}

			return 0;
		}			

		/// <summary>
		/// Builds the provider map on the first call and returns the cached copy on every later
		/// one. The local named meta hides the static field of the same name inside this block.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
        {     
	        if (!m_providerMetadataMaps.ContainsKey(mapName))
	        {
		        esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
		    		    
			    
			    // Keys are the column name strings, the same values as in ColumnNames. Each entry
			    // pairs a SQL Server type name with the CLR type the constructor declared for that
			    // column.
			    meta.AddTypeMap("IdConsignmentComment", new esTypeMap("bigint", "System.Int64"));			
			    meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));			
			    meta.AddTypeMap("ConsignmentCommentDate", new esTypeMap("datetime", "System.DateTime"));			
			    meta.AddTypeMap("ConsignmentCommentIdUser", new esTypeMap("bigint", "System.Int64"));			
			    meta.AddTypeMap("ConsignmentCommentStatus", new esTypeMap("int", "System.Int32"));			
			    meta.AddTypeMap("ConsignmentCommentType", new esTypeMap("int", "System.Int32"));			
			    meta.AddTypeMap("ConsignmentComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentCommentTag", new esTypeMap("varchar", "System.String"));			
			    meta.AddTypeMap("ConsignmentCommentIsPrivate", new esTypeMap("bit", "System.Boolean"));			
			    meta.AddTypeMap("ConsignmentCommentDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));			
			    meta.AddTypeMap("ConsignmentCommentIdImportRule", new esTypeMap("bigint", "System.Int64"));			
			    meta.AddTypeMap("ConsignmentCommentApiImportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentCommentIsPrivateAgent", new esTypeMap("bit", "System.Boolean"));			
			    meta.AddTypeMap("ConsignmentCommentReplicate", new esTypeMap("bit", "System.Boolean"));			
			    meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
			    meta.AddTypeMap("ConsignmentCommentFlagAfterExportCheck", new esTypeMap("bit", "System.Boolean"));			
			
				
				
				
				// Source and Destination name the same table, so reads and writes both go against
				// ConsignmentComment.
				meta.Source = "ConsignmentComment";
				meta.Destination = "ConsignmentComment";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key,
				// kept with the map.
				meta.spInsert = "proc_ConsignmentCommentInsert";				
				meta.spUpdate = "proc_ConsignmentCommentUpdate";		
				meta.spDelete = "proc_ConsignmentCommentDelete";
				meta.spLoadAll = "proc_ConsignmentCommentLoadAll";					
				meta.spLoadByPrimaryKey = "proc_ConsignmentCommentLoadByPrimaryKey";
				
				
							
				// The map is cached under "esDefault", the key read back below.
				this.m_providerMetadataMaps["esDefault"] = meta;
	        }

            // Returns the cached default map, whether it was built just now or on an earlier call.
            return this.m_providerMetadataMaps["esDefault"];
        }
        		       
	
		/// <summary>
		/// Static field initializers run in textual order during type initialization, before any
		/// static member such as Meta() is first used. This field exists so that the registration
		/// runs then; its value is always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	
		/// <summary>
		/// Property names used on the entity. The constructor passes these as PropertyName,
		/// separately from the column names.
		/// </summary>
		public class PropertyNames
    	{    		
    		public const string IdConsignmentComment = "IdConsignmentComment";    		
    		public const string IdConsignment = "IdConsignment";    		
    		public const string ConsignmentCommentDate = "ConsignmentCommentDate";    		
    		public const string ConsignmentCommentIdUser = "ConsignmentCommentIdUser";    		
    		public const string ConsignmentCommentStatus = "ConsignmentCommentStatus";    		
    		public const string ConsignmentCommentType = "ConsignmentCommentType";    		
    		public const string ConsignmentComment = "ConsignmentComment";    		
    		public const string ConsignmentCommentTag = "ConsignmentCommentTag";    		
    		public const string ConsignmentCommentIsPrivate = "ConsignmentCommentIsPrivate";    		
    		public const string ConsignmentCommentDateIdTimeZone = "ConsignmentCommentDateIdTimeZone";    		
    		public const string ConsignmentCommentIdImportRule = "ConsignmentCommentIdImportRule";    		
    		public const string ConsignmentCommentApiImportTag = "ConsignmentCommentApiImportTag";    		
    		public const string ConsignmentCommentIsPrivateAgent = "ConsignmentCommentIsPrivateAgent";    		
    		public const string ConsignmentCommentReplicate = "ConsignmentCommentReplicate";    		
    		public const string IdClient = "IdClient";    		
    		public const string ConsignmentCommentFlagAfterExportCheck = "ConsignmentCommentFlagAfterExportCheck";    		
    	}
    	
		/// <summary>
		/// Column names in the table. The constructor passes these as the first argument of each
		/// esColumnMetadata. They currently hold the same strings as PropertyNames, but the two
		/// sets are kept apart so a column could be renamed without changing the property name.
		/// </summary>
		public class ColumnNames
    	{
    		public const string IdConsignmentComment = "IdConsignmentComment";    		
    		public const string IdConsignment = "IdConsignment";    		
    		public const string ConsignmentCommentDate = "ConsignmentCommentDate";    		
    		public const string ConsignmentCommentIdUser = "ConsignmentCommentIdUser";    		
    		public const string ConsignmentCommentStatus = "ConsignmentCommentStatus";    		
    		public const string ConsignmentCommentType = "ConsignmentCommentType";    		
    		public const string ConsignmentComment = "ConsignmentComment";    		
    		public const string ConsignmentCommentTag = "ConsignmentCommentTag";    		
    		public const string ConsignmentCommentIsPrivate = "ConsignmentCommentIsPrivate";    		
    		public const string ConsignmentCommentDateIdTimeZone = "ConsignmentCommentDateIdTimeZone";    		
    		public const string ConsignmentCommentIdImportRule = "ConsignmentCommentIdImportRule";    		
    		public const string ConsignmentCommentApiImportTag = "ConsignmentCommentApiImportTag";    		
    		public const string ConsignmentCommentIsPrivateAgent = "ConsignmentCommentIsPrivateAgent";    		
    		public const string ConsignmentCommentReplicate = "ConsignmentCommentReplicate";    		
    		public const string IdClient = "IdClient";    		
    		public const string ConsignmentCommentFlagAfterExportCheck = "ConsignmentCommentFlagAfterExportCheck";    		
    	}
    }
}
