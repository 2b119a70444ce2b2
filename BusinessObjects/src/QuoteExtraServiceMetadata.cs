/*
 * Describes the QuoteExtraService table to EntitySpaces: the constructor builds nine column
 * descriptors in ordinal order, and the provider map adds database type names, the source and
 * destination table and the stored procedure names. The static field _esDefault runs
 * RegisterDelegateesDefault when the type is initialised. That call creates the shared instance
 * returned by Meta(), registers the "esDefault" map delegate and runs it once to fill the provider
 * cache. GetProviderMetadata later looks up that delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class QuoteExtraServiceMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance. It is set inside RegisterDelegateesDefault, and that runs
		/// during type initialisation, so it exists before any static member is first used.
		/// </summary>
		private static QuoteExtraServiceMetadata meta;
		/// <summary>
		/// Map name to the method that builds that map's provider metadata. The only key added here
		/// is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The MergeFieldList property returns this same list instance, so changes made through
		/// either the field or the property are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// The ordinal given to each column (0 to 8) is its position in the collection, and the
		/// columns are added in that same order.
		/// </summary>
		public QuoteExtraServiceMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.IdQuoteExtraService, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.IdQuoteExtraService;
			// The key is marked auto-increment, so its value comes from the database on insert
			// rather than from the entity.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), which is why
			// every bigint column here uses it.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.IdQuote, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.IdQuote;
			c.NumericPrecision = 19;
			// IdQuote, the created-by user and the charge type id are the only columns explicitly
			// marked nullable, and these are the ones the entity would expose as nullable values.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceCreatedIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceTitle, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceTitle;
			// The 200-character limit is the length the entity's string setters can read back to
			// truncate input.
			c.CharacterMaxLength = 200;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceValue, 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceValue;
			// This decimal column maps to the database "money" type in esDefault below; 19 is its
			// precision.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceStatus;
			// 10 is the digit count of Int32.MaxValue (2,147,483,647).
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.QuoteExtraServiceAdditionalNotes, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.QuoteExtraServiceAdditionalNotes;
			c.CharacterMaxLength = 300;
			m_columns.Add(c);
				
			c = new esColumnMetadata(QuoteExtraServiceMetadata.ColumnNames.IdExtraChargeType, 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = QuoteExtraServiceMetadata.PropertyNames.IdExtraChargeType;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the static singleton rather than building a new instance, so every caller shares
		/// one column collection and one provider cache.
		/// </summary>
		static public QuoteExtraServiceMetadata Meta()
		{
			return meta;
		}
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false, so callers are told this metadata does not switch between providers.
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
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. The null branch below only applies to a name registered with a null
			// delegate.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to QuoteExtraService
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider map once and caches it in m_providerMetadataMaps. Later calls
			// skip straight to the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Each entry pairs a property with its database type and CLR type, and the pairs
				// agree with the column descriptors built in the constructor.
				meta.AddTypeMap("IdQuoteExtraService", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("QuoteExtraServiceCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("QuoteExtraServiceCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("QuoteExtraServiceTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuoteExtraServiceValue", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("QuoteExtraServiceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("QuoteExtraServiceAdditionalNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdExtraChargeType", new esTypeMap("bigint", "System.Int64"));

				// Reads and writes use the same table, and the sp* names are the stored procedures
				// used when access is not dynamic SQL.
				meta.Source = "QuoteExtraService";
				meta.Destination = "QuoteExtraService";
				meta.spInsert = "proc_QuoteExtraServiceInsert";
				meta.spUpdate = "proc_QuoteExtraServiceUpdate";
				meta.spDelete = "proc_QuoteExtraServiceDelete";
				meta.spLoadAll = "proc_QuoteExtraServiceLoadAll";
				meta.spLoadByPrimaryKey = "proc_QuoteExtraServiceLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(QuoteExtraServiceMetadata))
			{
                if (QuoteExtraServiceMetadata.mapDelegates == null)
                {
					QuoteExtraServiceMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (QuoteExtraServiceMetadata.meta == null)
				{
					QuoteExtraServiceMetadata.meta = new QuoteExtraServiceMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws if "esDefault" is already a key, so this body must run only once; the
				// static initialiser below guarantees that.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate immediately builds and caches the provider map, so the
				// first GetProviderMetadata call finds it ready.
				mapMethod("esDefault");
			}
			return 0;
		}

        /// <summary>
        /// Returning an int lets the registration run as a static field initialiser, which ties it
        /// to type initialisation.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();

        /// <summary>
        /// Database column names, used with the esColumnMetadata constructor.
        /// </summary>
        public class ColumnNames
        {
            public const string IdQuoteExtraService = "IdQuoteExtraService";
            public const string IdQuote = "IdQuote";
            public const string QuoteExtraServiceCreatedDate = "QuoteExtraServiceCreatedDate";
            public const string QuoteExtraServiceCreatedIdUser = "QuoteExtraServiceCreatedIdUser";
            public const string QuoteExtraServiceTitle = "QuoteExtraServiceTitle";
            public const string QuoteExtraServiceValue = "QuoteExtraServiceValue";
            public const string QuoteExtraServiceStatus = "QuoteExtraServiceStatus";
            public const string QuoteExtraServiceAdditionalNotes = "QuoteExtraServiceAdditionalNotes";
            public const string IdExtraChargeType = "IdExtraChargeType";
        }

        /// <summary>
        /// Entity property names. They hold the same strings as ColumnNames, and FindByPropertyName
        /// looks columns up by these.
        /// </summary>
        public class PropertyNames
        {
            public const string IdQuoteExtraService = "IdQuoteExtraService";
            public const string IdQuote = "IdQuote";
            public const string QuoteExtraServiceCreatedDate = "QuoteExtraServiceCreatedDate";
            public const string QuoteExtraServiceCreatedIdUser = "QuoteExtraServiceCreatedIdUser";
            public const string QuoteExtraServiceTitle = "QuoteExtraServiceTitle";
            public const string QuoteExtraServiceValue = "QuoteExtraServiceValue";
            public const string QuoteExtraServiceStatus = "QuoteExtraServiceStatus";
            public const string QuoteExtraServiceAdditionalNotes = "QuoteExtraServiceAdditionalNotes";
            public const string IdExtraChargeType = "IdExtraChargeType";

        }
    }
}
