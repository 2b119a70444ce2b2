/*
 * Describes the DortanixInvoice table to EntitySpaces. The constructor lists its 18 columns with
 * ordinal, .NET type, key flags, nullability and size, and the esDefault map adds the native SQL
 * type names, the source and destination table and the stored procedure names. A static field
 * initializer runs once, during type initialization. It creates the shared instance that Meta()
 * returns and registers the esDefault delegate, then calls that delegate at once so the provider
 * map exists before any caller asks for it. GetProviderMetadata later finds the delegate by map
 * name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;
using EntitySpaces.DynamicQuery;
			
namespace BusinessObjects
{
	/// <summary>
	/// Column, type and procedure description for the DortanixInvoice table, shared through a
	/// single static instance.
	/// </summary>
	[Serializable]
	public class DortanixInvoiceMetadata : esMetadata, IMetadata
	{
		#region Public Constructor
		
		public DortanixInvoiceMetadata()
		{
			
			// m_columns is inherited from esMetadata and is what the Columns property exposes.
			// Ordinals run 0 to 17 in the order the columns are added, so a new column needs the
			// next ordinal and matching entries in ColumnNames, PropertyNames and the esDefault
			// type map.
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			
			// The first argument is the database column name and PropertyName below is the entity
			// property name. The two come from separate constant classes even though their strings
			// are identical here.
			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.IdDortanixInvoice, 0, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.IdDortanixInvoice;
			// This is the one primary key column in the table, and it is flagged auto-increment to
			// match the bigint identity mapping in esDefault.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;			
			// A precision of 19 is the digit count of the largest bigint,
			// 9,223,372,036,854,775,807.
			c.NumericPrecision = 19;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Unlike the key, the client reference may be null, so a row can exist without a
			// client.
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceDate, 2, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceDate;
			c.CharacterMaxLength = 10;		
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceNumber, 3, typeof(System.String), esSystemType.String);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceNumber;
			// The 50 matches the varchar mapping in esDefault; DortanixInvoiceComment allows 500
			// and DortanixInvoiceTaxName allows 20.
			c.CharacterMaxLength = 50;		
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceStatus, 4, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceStatus;
			// A precision of 10 is the digit count of the largest int, 2,147,483,647.
			c.NumericPrecision = 10;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceComment, 5, typeof(System.String), esSystemType.String);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceComment;
			c.CharacterMaxLength = 500;		
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceIdFileLocation, 6, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixStatementIdFileLocation, 7, typeof(System.Int64), esSystemType.Int64);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixStatementIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceGrandTotal, 8, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceGrandTotal;
			// The four amount columns map to money in esDefault, and 19 matches the precision of
			// that SQL Server type.
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceSubTotal, 9, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceSubTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceTax, 10, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceTax;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixPaidTotal, 11, typeof(System.Decimal), esSystemType.Decimal);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixPaidTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);	

			// This column and the next map to datetime rather than date, so unlike
			// DortanixInvoiceDate they keep the time of day.
			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixDueDate, 12, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixDueDate;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixLastPaymentDate, 13, typeof(System.DateTime), esSystemType.DateTime);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixLastPaymentDate;
			c.IsNullable = true;
			m_columns.Add(c);	

			// Currency, like status and type, is stored as an int code rather than text.
			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceCurrency, 14, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceCurrency;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceTaxName, 15, typeof(System.String), esSystemType.String);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceTaxName;
			c.CharacterMaxLength = 20;		
			c.IsNullable = true;
			m_columns.Add(c);	

			// A nullable bit gives three states: true, false and null.
			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceApplySmsCreditWhenPaid, 16, typeof(System.Boolean), esSystemType.Boolean);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceApplySmsCreditWhenPaid;
			c.IsNullable = true;
			m_columns.Add(c);	

			c = new esColumnMetadata(DortanixInvoiceMetadata.ColumnNames.DortanixInvoiceType, 17, typeof(System.Int32), esSystemType.Int32);			
			c.PropertyName = DortanixInvoiceMetadata.PropertyNames.DortanixInvoiceType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);	
		}
		#endregion
		
		/// <summary>
		/// Reading this runs the static initializer first, so the returned instance already has its
		/// columns and its esDefault map built.
		/// </summary>
		static public DortanixInvoiceMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Always false, so this metadata describes the single esDefault mapping instead of one
			// map per provider.
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			// This is the collection the constructor filled, in ordinal order.
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names, used where SQL refers to a column.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdDortanixInvoice = "IdDortanixInvoice";
			 public const string IdClient = "IdClient";
			 public const string DortanixInvoiceDate = "DortanixInvoiceDate";
			 public const string DortanixInvoiceNumber = "DortanixInvoiceNumber";
			 public const string DortanixInvoiceStatus = "DortanixInvoiceStatus";
			 public const string DortanixInvoiceComment = "DortanixInvoiceComment";
			 public const string DortanixInvoiceIdFileLocation = "DortanixInvoiceIdFileLocation";
			 public const string DortanixStatementIdFileLocation = "DortanixStatementIdFileLocation";
			 public const string DortanixInvoiceGrandTotal = "DortanixInvoiceGrandTotal";
			 public const string DortanixInvoiceSubTotal = "DortanixInvoiceSubTotal";
			 public const string DortanixInvoiceTax = "DortanixInvoiceTax";
			 public const string DortanixPaidTotal = "DortanixPaidTotal";
			 public const string DortanixDueDate = "DortanixDueDate";
			 public const string DortanixLastPaymentDate = "DortanixLastPaymentDate";
			 public const string DortanixInvoiceCurrency = "DortanixInvoiceCurrency";
			 public const string DortanixInvoiceTaxName = "DortanixInvoiceTaxName";
			 public const string DortanixInvoiceApplySmsCreditWhenPaid = "DortanixInvoiceApplySmsCreditWhenPaid";
			 public const string DortanixInvoiceType = "DortanixInvoiceType";
		}
		#endregion	

		#region PropertyNames
		/// <summary>
		/// Entity property names, assigned to each column's PropertyName in the constructor.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdDortanixInvoice = "IdDortanixInvoice";
			 public const string IdClient = "IdClient";
			 public const string DortanixInvoiceDate = "DortanixInvoiceDate";
			 public const string DortanixInvoiceNumber = "DortanixInvoiceNumber";
			 public const string DortanixInvoiceStatus = "DortanixInvoiceStatus";
			 public const string DortanixInvoiceComment = "DortanixInvoiceComment";
			 public const string DortanixInvoiceIdFileLocation = "DortanixInvoiceIdFileLocation";
			 public const string DortanixStatementIdFileLocation = "DortanixStatementIdFileLocation";
			 public const string DortanixInvoiceGrandTotal = "DortanixInvoiceGrandTotal";
			 public const string DortanixInvoiceSubTotal = "DortanixInvoiceSubTotal";
			 public const string DortanixInvoiceTax = "DortanixInvoiceTax";
			 public const string DortanixPaidTotal = "DortanixPaidTotal";
			 public const string DortanixDueDate = "DortanixDueDate";
			 public const string DortanixLastPaymentDate = "DortanixLastPaymentDate";
			 public const string DortanixInvoiceCurrency = "DortanixInvoiceCurrency";
			 public const string DortanixInvoiceTaxName = "DortanixInvoiceTaxName";
			 public const string DortanixInvoiceApplySmsCreditWhenPaid = "DortanixInvoiceApplySmsCreditWhenPaid";
			 public const string DortanixInvoiceType = "DortanixInvoiceType";
		}
		#endregion	
		
		/// <summary>
		/// An unknown mapName makes the dictionary indexer throw, and a registered entry that is
		/// null returns null. The registration shown adds only "esDefault".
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
		
		/// <summary>
		/// This runs from the _esDefault field initializer, so it executes during type
		/// initialization. The lock and the null checks guard the two shared static fields it
		/// creates.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DortanixInvoiceMetadata))
			{
				if(DortanixInvoiceMetadata.mapDelegates == null)
				{
					DortanixInvoiceMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DortanixInvoiceMetadata.meta == null)
				{
					DortanixInvoiceMetadata.meta = new DortanixInvoiceMetadata();
				}
				
				// The delegate is bound to the shared instance, so every lookup reads that
				// instance's provider map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if the key is already present; this does not happen
				// because type initialization runs once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the map eagerly, so later lookups
				// only read the cache.
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// This builds the provider map on the first call and returns the cached copy afterwards.
		/// The presence check uses mapName while the store and the return use the fixed key
		/// "esDefault"; these agree because the registration above calls it with "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry is keyed by column name and pairs the native SQL type with the .NET
				// type name. These must agree with the esSystemType chosen for the same column in
				// the constructor.
				meta.AddTypeMap("IdDortanixInvoice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixInvoiceDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("DortanixInvoiceNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixInvoiceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixInvoiceComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixInvoiceIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixStatementIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixInvoiceGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixInvoiceSubTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixInvoiceTax", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixPaidTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DortanixDueDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixLastPaymentDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixInvoiceCurrency", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DortanixInvoiceTaxName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DortanixInvoiceApplySmsCreditWhenPaid", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DortanixInvoiceType", new esTypeMap("int", "System.Int32"));			
				
				
				
				// Source names the table that is read and Destination the table that is written;
				// both are the same table here.
				meta.Source = "DortanixInvoice";
				meta.Destination = "DortanixInvoice";
				
				// These procedures carry out insert, update, delete, load-all and load-by-key in
				// place of generated SQL.
				meta.spInsert = "proc_DortanixInvoiceInsert";				
				meta.spUpdate = "proc_DortanixInvoiceUpdate";		
				meta.spDelete = "proc_DortanixInvoiceDelete";
				meta.spLoadAll = "proc_DortanixInvoiceLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixInvoiceLoadByPrimaryKey";
				
							
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// meta and mapDelegates have no initializers and are declared before _esDefault, so they
		/// are null when RegisterDelegateesDefault creates them. An initializer added below
		/// _esDefault would run later and overwrite what registration set.
		/// </summary>
		static private DortanixInvoiceMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The value 0 is never read; the initializer exists only to run the registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Returns the same list object as the public field, so items added through either one are
		/// seen through both.
		/// </summary>
		public  List<string> MergeFieldList
		{
			get
			{
				return mergeFieldList;
			}	
		}
	}
}
