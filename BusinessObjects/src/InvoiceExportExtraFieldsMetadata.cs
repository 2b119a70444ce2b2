/*
 * Describes the InvoiceExportExtraFields table to EntitySpaces. The constructor lists its nine
 * columns with ordinal, CLR type, key flags, nullability and size, and esDefault supplies the
 * provider map of database types, source table and stored procedure names. The static initializer
 * creates a single shared instance, registers esDefault in mapDelegates under "esDefault" and
 * calls it once, so the map is cached before any lookup. Callers get that instance through Meta()
 * and fetch the provider map by name through GetProviderMetadata. ColumnNames and PropertyNames
 * hold the string keys both steps use.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class InvoiceExportExtraFieldsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it is assigned only inside
		/// RegisterDelegateesDefault, during static initialization.
		/// </summary>
		static private InvoiceExportExtraFieldsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; the only entry registered
		/// is "esDefault".
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Starts empty, and MergeFieldList returns this same list instance.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#region Constructor
	
		public InvoiceExportExtraFieldsMetadata()
		{
			
			// Each column gets its ordinal position, 0 to 8, as the second constructor argument.
			// Columns whose IsNullable is left unset are the key, created date, name, status and
			// dto.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata ct = new esColumnMetadata(ColumnNames.IdInvoiceExportExtraFields, 0, typeof(System.Int64), esSystemType.Int64);			
    		ct.PropertyName = PropertyNames.IdInvoiceExportExtraFields;
    		ct.IsInPrimaryKey = true;
            ct.IsAutoIncrement = true;
            // 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), and every Int64
            // column here uses it.
            ct.NumericPrecision = 19;
            m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.IdExportRule, 1, typeof(System.Int64), esSystemType.Int64);			
    		ct.PropertyName = PropertyNames.IdExportRule;
    		ct.NumericPrecision = 19;
            ct.IsNullable = true;
            m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);			
    		ct.PropertyName = PropertyNames.IdClient;
    		ct.NumericPrecision = 19;
            ct.IsNullable = true;
            m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.InvoiceExportExtraFieldsCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);			
    		ct.PropertyName = PropertyNames.InvoiceExportExtraFieldsCreatedDate;
    		m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.InvoiceExportExtraFieldsCreatedByIdUser, 4, typeof(System.Int64), esSystemType.Int64);			
    		ct.PropertyName = PropertyNames.InvoiceExportExtraFieldsCreatedByIdUser;
    		ct.NumericPrecision = 19;
            ct.IsNullable = true;
            m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.InvoiceExportExtraFieldsName, 5, typeof(System.String), esSystemType.String);			
    		ct.PropertyName = PropertyNames.InvoiceExportExtraFieldsName;
    		ct.CharacterMaxLength = 100;
    		m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.InvoiceExportExtraFieldsLogicFilter, 6, typeof(System.String), esSystemType.String);			
    		ct.PropertyName = PropertyNames.InvoiceExportExtraFieldsLogicFilter;
    		// 2147483647 is Int32.MaxValue, so no practical length cap is set; the dto column uses
    		// the same value.
    		ct.CharacterMaxLength = 2147483647;
            ct.IsNullable = true;
            m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.InvoiceExportExtraFieldsStatus, 7, typeof(System.Int32), esSystemType.Int32);			
    		ct.PropertyName = PropertyNames.InvoiceExportExtraFieldsStatus;
    		// 10 digits covers Int32.MaxValue (2,147,483,647).
    		ct.NumericPrecision = 10;
    		m_columns.Add( ct );
			ct = new esColumnMetadata(ColumnNames.InvoiceExportExtraFieldsDto, 8, typeof(System.String), esSystemType.String);			
    		ct.PropertyName = PropertyNames.InvoiceExportExtraFieldsDto;
    		ct.CharacterMaxLength = 2147483647;
    		m_columns.Add( ct );
			
		}		
		#endregion
	

		/// <summary>
		/// Reading the static field forces the static initializers to run first, so this returns
		/// the instance built in RegisterDelegateesDefault.
		/// </summary>
		static public InvoiceExportExtraFieldsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false, and only the "esDefault" map is registered.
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
			// The indexer throws KeyNotFoundException for a name that was never registered. The
			// null branch covers only a registered name whose delegate is null, so any name other
			// than "esDefault" throws here.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Called only from the _esDefault field initializer. It creates the shared instance,
		/// registers esDefault, and invokes it once so the provider map is already built when
		/// GetProviderMetadata is first called. Dictionary.Add would throw if "esDefault" were
		/// registered a second time.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application			
			lock (typeof(InvoiceExportExtraFieldsMetadata))
			{
                if (InvoiceExportExtraFieldsMetadata.mapDelegates == null)
                {
                    InvoiceExportExtraFieldsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (InvoiceExportExtraFieldsMetadata.meta == null)
                {
                    InvoiceExportExtraFieldsMetadata.meta = new InvoiceExportExtraFieldsMetadata();
                }
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod); 
                // The result is discarded; this call is made only to fill m_providerMetadataMaps.
                mapMethod("esDefault");

			}
			// The return value exists only so this method can initialize the _esDefault static
			// field.
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call only. Later calls with "esDefault" find the cached
			// entry and go straight to the return.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Each entry pairs a column name with its database type and CLR type. The keys are
				// literals rather than ColumnNames constants, so renaming a column means editing
				// both places.
				meta.AddTypeMap("IdInvoiceExportExtraFields", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdExportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceExportExtraFieldsCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("InvoiceExportExtraFieldsCreatedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("InvoiceExportExtraFieldsName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("InvoiceExportExtraFieldsLogicFilter", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("InvoiceExportExtraFieldsStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("InvoiceExportExtraFieldsDto", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source is the table read from and Destination the table written to; here both
				// name the same table.
				meta.Source = "InvoiceExportExtraFields";
				meta.Destination = "InvoiceExportExtraFields";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_InvoiceExportExtraFieldsInsert";				
				meta.spUpdate = "proc_InvoiceExportExtraFieldsUpdate";		
				meta.spDelete = "proc_InvoiceExportExtraFieldsDelete";
				meta.spLoadAll = "proc_InvoiceExportExtraFieldsLoadAll";
				meta.spLoadByPrimaryKey = "proc_InvoiceExportExtraFieldsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
 		
		/// <summary>
		/// Exists only to run RegisterDelegateesDefault once when the type is initialized. It is
		/// declared after meta and mapDelegates, which have no initializers of their own, so
		/// nothing later resets the values it sets.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	
		#region ColumnNames
		/// <summary>
		/// Database column names, used by the constructor and by the query items.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdInvoiceExportExtraFields = "IdInvoiceExportExtraFields";
            public const string IdExportRule = "IdExportRule";
            public const string IdClient = "IdClient";
            public const string InvoiceExportExtraFieldsCreatedDate = "InvoiceExportExtraFieldsCreatedDate";
            public const string InvoiceExportExtraFieldsCreatedByIdUser = "InvoiceExportExtraFieldsCreatedByIdUser";
            public const string InvoiceExportExtraFieldsName = "InvoiceExportExtraFieldsName";
            public const string InvoiceExportExtraFieldsLogicFilter = "InvoiceExportExtraFieldsLogicFilter";
            public const string InvoiceExportExtraFieldsStatus = "InvoiceExportExtraFieldsStatus";
            public const string InvoiceExportExtraFieldsDto = "InvoiceExportExtraFieldsDto";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names; the values match ColumnNames, but the constructor assigns them
		/// separately through PropertyName.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdInvoiceExportExtraFields = "IdInvoiceExportExtraFields";
            public const string IdExportRule = "IdExportRule";
            public const string IdClient = "IdClient";
            public const string InvoiceExportExtraFieldsCreatedDate = "InvoiceExportExtraFieldsCreatedDate";
            public const string InvoiceExportExtraFieldsCreatedByIdUser = "InvoiceExportExtraFieldsCreatedByIdUser";
            public const string InvoiceExportExtraFieldsName = "InvoiceExportExtraFieldsName";
            public const string InvoiceExportExtraFieldsLogicFilter = "InvoiceExportExtraFieldsLogicFilter";
            public const string InvoiceExportExtraFieldsStatus = "InvoiceExportExtraFieldsStatus";
            public const string InvoiceExportExtraFieldsDto = "InvoiceExportExtraFieldsDto";
		}
		#endregion
	}
}
