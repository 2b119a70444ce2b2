/*
 * Describes the EmailAccount table to the EntitySpaces framework. The instance constructor builds
 * nine column descriptors, and one provider map named "esDefault" gives the SQL types, the source
 * and destination table and the stored procedures. A single shared instance is created during type
 * initialization, when the static _esDefault initializer calls RegisterDelegateesDefault. That
 * method stores the instance in meta, registers its esDefault method as a delegate in mapDelegates
 * and invokes it once, so the map is built up front. Meta() then hands out that instance, and
 * GetProviderMetadata resolves a map name through the delegate table to the cached
 * esProviderSpecificMetadata.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class EmailAccountMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(); it stays null until RegisterDelegateesDefault runs during
		/// type initialization.
		/// </summary>
		private static EmailAccountMetadata meta;
		/// <summary>
		/// Map name to builder delegate, shared by all instances; RegisterDelegateesDefault fills
		/// it with the single "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

		#region Constructor
		public EmailAccountMetadata()
		{
			// The ordinals passed below run from 0 to 8 in the order the columns are added; a new
			// column would take the next ordinal, 9.
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			// Primary key filled in by the database on insert, hence IsAutoIncrement; precision 19
			// is the digit count of Int64.MaxValue (9223372036854775807).
			c = new esColumnMetadata(ColumnNames.IdEmailAccount, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdEmailAccount;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EmailAccountAddress, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EmailAccountAddress;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EmailAccountAction, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EmailAccountAction;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EmailAccountValue, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.EmailAccountValue;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EmailAccountCreatedDate, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.EmailAccountCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EmailAccountCreatedIdUser, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.EmailAccountCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Precision 10 is the digit count of Int32.MaxValue (2147483647), matching the Int32
			// type of this column.
			c = new esColumnMetadata(ColumnNames.EmailAccountStatus, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.EmailAccountStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.EmailAccountPreviousAddress, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EmailAccountPreviousAddress;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
	
		#region Shortcuts
		public static EmailAccountMetadata Meta()
		{
			return meta;
		}	
		#endregion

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
		
		#region ColumnNames

		public class ColumnNames
		{
			public const string IdEmailAccount = "IdEmailAccount";
			public const string IdClient = "IdClient";
			public const string EmailAccountAddress = "EmailAccountAddress";
			public const string EmailAccountAction = "EmailAccountAction";
			public const string EmailAccountValue = "EmailAccountValue";
			public const string EmailAccountCreatedDate = "EmailAccountCreatedDate";
			public const string EmailAccountCreatedIdUser = "EmailAccountCreatedIdUser";
			public const string EmailAccountStatus = "EmailAccountStatus";
			public const string EmailAccountPreviousAddress = "EmailAccountPreviousAddress";
		}
		#endregion	
	
		#region PropertyNames

		public class PropertyNames
		{
			public const string IdEmailAccount = "IdEmailAccount";
			public const string IdClient = "IdClient";
			public const string EmailAccountAddress = "EmailAccountAddress";
			public const string EmailAccountAction = "EmailAccountAction";
			public const string EmailAccountValue = "EmailAccountValue";
			public const string EmailAccountCreatedDate = "EmailAccountCreatedDate";
			public const string EmailAccountCreatedIdUser = "EmailAccountCreatedIdUser";
			public const string EmailAccountStatus = "EmailAccountStatus";
			public const string EmailAccountPreviousAddress = "EmailAccountPreviousAddress";
		}
		#endregion
		
		/// <summary>
		/// The name must already be registered, and only "esDefault" is; the Dictionary indexer
		/// throws KeyNotFoundException for an unknown key rather than returning null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Reached through the static _esDefault initializer, so it completes before Meta() or
		/// GetProviderMetadata can be used; the int return value exists only so that initializer
		/// has something to store.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(EmailAccountMetadata))
			{
                if (EmailAccountMetadata.mapDelegates == null)
				{
					EmailAccountMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (EmailAccountMetadata.meta == null)
				{
					EmailAccountMetadata.meta = new EmailAccountMetadata();
				}
				
				// Binds the delegate to the singleton, so the map is cached in the
				// m_providerMetadataMaps of the same instance every caller of Meta() receives.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);					
				// Calling the delegate here builds and caches the map during type initialization
				// instead of on the first lookup.
				mapDelegate("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// On the first call with "esDefault" the key is missing, so the map is built and stored;
		/// later calls with that name find the key and return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static singleton field of the same name inside this
				// block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a SQL Server column type with its CLR type, and agrees with the
				// esColumnMetadata type given to the same column in the constructor.
				meta.AddTypeMap("IdEmailAccount", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EmailAccountAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EmailAccountAction", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EmailAccountValue", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EmailAccountCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("EmailAccountCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EmailAccountStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("EmailAccountPreviousAddress", new esTypeMap("varchar", "System.String"));			
				
				
				
				meta.Source = "EmailAccount";
				meta.Destination = "EmailAccount";
				
				// Procedure names for insert, update, delete, load-all and load-by-key operations
				// on this table.
				meta.spInsert = "proc_EmailAccountInsert";				
				meta.spUpdate = "proc_EmailAccountUpdate";		
				meta.spDelete = "proc_EmailAccountDelete";
				meta.spLoadAll = "proc_EmailAccountLoadAll";
				meta.spLoadByPrimaryKey = "proc_EmailAccountLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This static field initializer is what populates meta and mapDelegates when the type is
		/// first initialized.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion
	}
}
