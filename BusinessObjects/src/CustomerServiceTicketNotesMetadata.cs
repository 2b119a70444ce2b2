/*
 * Describes the CustomerServiceTicketNotes table to EntitySpaces through one shared instance. That
 * instance holds ten column descriptions and, under the key "esDefault", a provider map of SQL
 * types, table names and stored procedure names. A static field initializer runs
 * RegisterDelegateesDefault once during type initialization. It creates the instance, registers
 * esDefault as the "esDefault" delegate and calls it, so the map exists before any lookup. Callers
 * reach the instance through Meta() and the map through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	public class CustomerServiceTicketNotesMetadata : esMetadata, IMetadata
	{
		#region Constructors
		public CustomerServiceTicketNotesMetadata()
		{
			// Columns are added in ordinal order 0 to 9 below, and each ordinal passed to
			// esColumnMetadata matches the column's position in this collection.
			m_columns = new esColumnMetadataCollection();

			// Each block must assign a new instance before setting flags, because the collection
			// keeps the reference and later changes would alter the column already added.
			esColumnMetadata c; // Shared column setup

			#region IdCustomerServiceTicketNotes
			c = new esColumnMetadata("IdCustomerServiceTicketNotes", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.IdCustomerServiceTicketNotes;
			// The key column is both primary key and auto-increment, so its value is produced by
			// the database on insert rather than set by the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;

			// 19 is the digit count of Int64.MaxValue (9223372036854775807); the Int32 columns
			// below use 10, the digit count of 2147483647.
			c.NumericPrecision = 19;

			m_columns.Add(c);
			#endregion

		

			#region IdCustomerServiceTicket
			c = new esColumnMetadata("IdCustomerServiceTicket", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.IdCustomerServiceTicket;

			c.NumericPrecision = 19;

			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketNote
			c = new esColumnMetadata("CustomerServiceTicketNote", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketNote;
			// 2147483647 is Int32.MaxValue, the largest length this property can hold; the
			// provider map below types this column as varchar.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketCreatedDate
			c = new esColumnMetadata("CustomerServiceTicketCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketCreatedDate;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketNoteCreatedUser
			c = new esColumnMetadata("CustomerServiceTicketCreatedIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

		

			#region IdClient
			c = new esColumnMetadata("IdClient", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketNoteStatus
			c = new esColumnMetadata("CustomerServiceTicketNoteStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketNoteStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketNotesType
			c = new esColumnMetadata("CustomerServiceTicketNotesType", 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketNotesType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketNoteIdTimeZone
			c = new esColumnMetadata("CustomerServiceTicketNoteIdTimeZone", 8, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketNoteIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

		

			#region CustomerServiceTicketNoteTag
			c = new esColumnMetadata("CustomerServiceTicketNoteTag", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = CustomerServiceTicketNotesMetadata.PropertyNames.CustomerServiceTicketNoteTag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			#endregion

		
		}
		#endregion
	
		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault. Reading the static field
		/// triggers type initialization first, so the value is already set when any caller gets it.
		/// </summary>
		static public CustomerServiceTicketNotesMetadata Meta()
		{
			return meta;
		}
		
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false; the code registers only the "esDefault" provider map for this table.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns;	}
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdCustomerServiceTicketNotes = "IdCustomerServiceTicketNotes";
			 public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
			 public const string CustomerServiceTicketNote = "CustomerServiceTicketNote";
			 public const string CustomerServiceTicketCreatedDate = "CustomerServiceTicketCreatedDate";
			 public const string CustomerServiceTicketCreatedIdUser = "CustomerServiceTicketCreatedIdUser";
			 public const string IdClient = "IdClient";
			 public const string CustomerServiceTicketNoteStatus = "CustomerServiceTicketNoteStatus";
			 public const string CustomerServiceTicketNotesType = "CustomerServiceTicketNotesType";
			 public const string CustomerServiceTicketNoteIdTimeZone = "CustomerServiceTicketNoteIdTimeZone";
			 public const string CustomerServiceTicketNoteTag = "CustomerServiceTicketNoteTag";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdCustomerServiceTicketNotes = "IdCustomerServiceTicketNotes";
			 public const string IdCustomerServiceTicket = "IdCustomerServiceTicket";
			 public const string CustomerServiceTicketNote = "CustomerServiceTicketNote";
			 public const string CustomerServiceTicketCreatedDate = "CustomerServiceTicketCreatedDate";
			 public const string CustomerServiceTicketCreatedIdUser = "CustomerServiceTicketCreatedIdUser";
			 public const string IdClient = "IdClient";
			 public const string CustomerServiceTicketNoteStatus = "CustomerServiceTicketNoteStatus";
			 public const string CustomerServiceTicketNotesType = "CustomerServiceTicketNotesType";
			 public const string CustomerServiceTicketNoteIdTimeZone = "CustomerServiceTicketNoteIdTimeZone";
			 public const string CustomerServiceTicketNoteTag = "CustomerServiceTicketNoteTag";
		}
		#endregion

		#region MergeFieldNames
		public List<string> mergeFieldList = new List<string>();	
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		#endregion	
	
		#region Reflection Information
		#region MapToMeta Delegates
		/// <summary>
		/// Maps a provider map name to the delegate that builds that map; RegisterDelegateesDefault
		/// fills it with the single "esDefault" entry.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		#endregion
		#endregion
	
		
		#region esProviderSpecificMetadata
		/// <summary>
		/// Looks up the delegate and calls it with the same name; for "esDefault" that returns the
		/// map cached at type initialization. A name not in the dictionary makes the indexer throw
		/// KeyNotFoundException before the null check runs.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = CustomerServiceTicketNotesMetadata.mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
	
		#region Private Methods
		/// <summary>
		/// When m_providerMetadataMaps has no entry for mapName, builds the map and stores it under
		/// "esDefault", then returns the "esDefault" entry. With "esDefault", the first call fills
		/// the cache and later calls return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{				
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each column gets its SQL type and CLR type; the keys match ColumnNames, and the
				// CLR types match the column metadata in the constructor.
				meta.AddTypeMap("IdCustomerServiceTicketNotes", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdCustomerServiceTicket", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerServiceTicketNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerServiceTicketCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CustomerServiceTicketCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerServiceTicketNoteStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CustomerServiceTicketNotesType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CustomerServiceTicketNoteIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerServiceTicketNoteTag", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "CustomerServiceTicketNotes";
				meta.Destination = "CustomerServiceTicketNotes";
				
				meta.spInsert = "proc_CustomerServiceTicketNotesInsert";				
				meta.spUpdate = "proc_CustomerServiceTicketNotesUpdate";		
				meta.spDelete = "proc_CustomerServiceTicketNotesDelete";
				meta.spLoadAll = "proc_CustomerServiceTicketNotesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomerServiceTicketNotesLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["esDefault"] = meta;	
			}
			return m_providerMetadataMaps["esDefault"];
		}
	
		#endregion
		
		/// <summary>
		/// The singleton returned by Meta(). It is the delegate target of esDefault, so the
		/// provider map is cached inside this one instance.
		/// </summary>
		static private CustomerServiceTicketNotesMetadata meta;
		
		/// <summary>
		/// Returns 0 only so it can initialize _esDefault; the side effects do the work.
		/// mapDelegates.Add throws ArgumentException if "esDefault" is already present, so this
		/// must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CustomerServiceTicketNotesMetadata))
			{
				if(CustomerServiceTicketNotesMetadata.mapDelegates == null)
				{
					CustomerServiceTicketNotesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomerServiceTicketNotesMetadata.meta == null)
				{
					CustomerServiceTicketNotesMetadata.meta = new CustomerServiceTicketNotesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the "esDefault" map, so the first
				// GetProviderMetadata call only reads the cache.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		 /// <summary>
		 /// Static field initializers run once, in declaration order, during type initialization.
		 /// meta and mapDelegates have no initializers, so nothing resets them after this runs.
		 /// </summary>
		 static private int _esDefault = RegisterDelegateesDefault();
	}
}
