/*
 * Describes the AccountPackage table to EntitySpaces. It lists twenty-two columns with their CLR
 * and esSystemType types, ordinals, key flags, nullability, precision and length limits. It also
 * holds a provider map naming the table, giving the SQL type of each column, and naming the stored
 * procedures for insert, update, delete, load-all and load-by-key. One shared instance is built
 * during type initialization, which also registers the esDefault map builder and runs it once, so
 * the map is cached before any lookup. Callers reach the instance through Meta(), and
 * GetProviderMetadata finds the builder by map name and returns its map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata by exposing the column collection built in the constructor and the
	/// provider map cached by esDefault.
	/// </summary>
	[Serializable]
	public class AccountPackageMetadata : esMetadata, IMetadata
	{
		#region ColumnNames
        /// <summary>
        /// Database column names. The constructor and esDefault key every column definition and
        /// type map by these strings, so a rename here must match the real column.
        /// </summary>
        public class ColumnNames
        {
            public const string IdAccountPackage = "IdAccountPackage";
            public const string IdClient = "IdClient";
            public const string AccountPackageCreatedDate = "AccountPackageCreatedDate";
            public const string AccountPackageCreatedIdUser = "AccountPackageCreatedIdUser";
            public const string AccountPackageStatus = "AccountPackageStatus";
            public const string AccountPackageType = "AccountPackageType";
            public const string AccountPackageTitle = "AccountPackageTitle";
            public const string AccountPackageUserName = "AccountPackageUserName";
            public const string AccountPackagePassword = "AccountPackagePassword";
            public const string AccountPackageToken = "AccountPackageToken";
            public const string AccountPackageRefreshToken = "AccountPackageRefreshToken";
            public const string AccountPackageTaxId = "AccountPackageTaxId";
            public const string AccountPackageTaxTitle = "AccountPackageTaxTitle";
            public const string AccountPackageIncomeAccountId = "AccountPackageIncomeAccountId";
            public const string AccountPackageIncomeAccountTitle = "AccountPackageIncomeAccountTitle";
            public const string AccountPackageExpenseAccountId = "AccountPackageExpenseAccountId";
            public const string AccountPackageExpenseAccountTitle = "AccountPackageExpenseAccountTitle";
            public const string AccountPackageCompanyId = "AccountPackageCompanyId";
            public const string AccountPackageCompanyTitle = "AccountPackageCompanyTitle";
            public const string AccountPackageLocation = "AccountPackageLocation";
            public const string AccountPackageExtraConfigDto = "AccountPackageExtraConfigDto";
            public const string AccountPackageOverrideItemRowsDescription = "AccountPackageOverrideItemRowsDescription";
        }
		#endregion	
	
		#region PropertyNames
        /// <summary>
        /// Entity property names, paired with each column through PropertyName. Here every value
        /// equals its column name, but the two sets are read separately, so changing one does not
        /// change the other.
        /// </summary>
        public class PropertyNames
        {
            public const string IdAccountPackage = "IdAccountPackage";
            public const string IdClient = "IdClient";
            public const string AccountPackageCreatedDate = "AccountPackageCreatedDate";
            public const string AccountPackageCreatedIdUser = "AccountPackageCreatedIdUser";
            public const string AccountPackageStatus = "AccountPackageStatus";
            public const string AccountPackageType = "AccountPackageType";
            public const string AccountPackageTitle = "AccountPackageTitle";
            public const string AccountPackageUserName = "AccountPackageUserName";
            public const string AccountPackagePassword = "AccountPackagePassword";
            public const string AccountPackageToken = "AccountPackageToken";
            public const string AccountPackageRefreshToken = "AccountPackageRefreshToken";
            public const string AccountPackageTaxId = "AccountPackageTaxId";
            public const string AccountPackageTaxTitle = "AccountPackageTaxTitle";
            public const string AccountPackageIncomeAccountId = "AccountPackageIncomeAccountId";
            public const string AccountPackageIncomeAccountTitle = "AccountPackageIncomeAccountTitle";
            public const string AccountPackageExpenseAccountId = "AccountPackageExpenseAccountId";
            public const string AccountPackageExpenseAccountTitle = "AccountPackageExpenseAccountTitle";
            public const string AccountPackageCompanyId = "AccountPackageCompanyId";
            public const string AccountPackageCompanyTitle = "AccountPackageCompanyTitle";
            public const string AccountPackageLocation = "AccountPackageLocation";
            public const string AccountPackageExtraConfigDto = "AccountPackageExtraConfigDto";
            public const string AccountPackageOverrideItemRowsDescription = "AccountPackageOverrideItemRowsDescription";
        }		
		#endregion	
		
		/// <summary>
		/// Reading the static field meta triggers static field initialization first, so the
		/// instance returned here has already been built and registered.
		/// </summary>
		static public AccountPackageMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Identifier held by the esMetadata base class, exposed here without change.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Reported as false. The only provider map this class registers is esDefault.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// The collection filled by the constructor, with columns in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

        #region ColumnsByDefault
        /// <summary>
        /// Builds one esColumnMetadata per column. The second constructor argument is the ordinal,
        /// 0 through 21, and it matches the order in which columns are added to m_columns.
        /// </summary>
        public AccountPackageMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;			
			
			// Primary key with IsAutoIncrement set. Precision 19 is the digit count of the largest
			// Int64, 9223372036854775807.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.IdAccountPackage, 0, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = AccountPackageMetadata.PropertyNames.IdAccountPackage;
			c.IsInPrimaryKey = true;		
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			// Nullable Int64; the other Int64 column, AccountPackageCreatedIdUser, uses the same
			// precision and is also nullable.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = AccountPackageMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// The creation date is not marked nullable and sets no precision or length.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageCreatedIdUser, 3, typeof(System.Int64), esSystemType.Long);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// Int32 columns take precision 10, the digit count of 2147483647. Status and type are
			// not marked nullable.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageStatus, 4, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageType, 5, typeof(System.Int32), esSystemType.Int);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageType;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			// Title is the only string column not marked nullable, with a 50-character limit.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageTitle, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageTitle;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageUserName, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageUserName;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);

			// Maximum lengths recorded for the credential columns: 500 for the password and 1000
			// for each token column below.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackagePassword, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackagePassword;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageToken, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageToken;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageRefreshToken;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageTaxId, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageTaxId;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageTaxTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageIncomeAccountId;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageIncomeAccountTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageExpenseAccountId;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageExpenseAccountTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageCompanyId;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageCompanyTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageLocation, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageLocation;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// The widest column, at 5000 characters; the row-description column after it allows
			// 2000.
			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageExtraConfigDto;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = AccountPackageMetadata.PropertyNames.AccountPackageOverrideItemRowsDescription;
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			m_columns.Add(c);			
		}
		#endregion		

	    /// <summary>
	    /// Runs RegisterDelegateesDefault once, during static field initialization; the returned 0
	    /// has no other use here. Static initializers run in textual order, and meta and
	    /// mapDelegates are declared later without initializers. Giving either of them an
	    /// initializer would reset it after this registration has run.
	    /// </summary>
	    static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Takes a lock on the type object while creating the shared state, so concurrent first use
		/// cannot build it twice.
		/// </summary>
		static private int RegisterDelegateesDefault()
    	{
			// This is only executed once per the life of the application                    
			lock(typeof(AccountPackageMetadata))
			{                        
				// Creates the delegate table and the shared instance only when they are still
				// null.
				if(AccountPackageMetadata.mapDelegates == null)
				{
					AccountPackageMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (AccountPackageMetadata.meta == null)
                {
                    AccountPackageMetadata.meta = new AccountPackageMetadata();
                }
			                
				// Registers the esDefault builder, then calls it once so the provider map is built
				// and cached before any GetProviderMetadata call. Dictionary.Add would throw if
				// esDefault were registered a second time.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}					
            return 0;
		}
		
		#region esDefault

		/// <summary>
		/// Checks m_providerMetadataMaps for the requested map name, builds the map if it is
		/// absent, and stores it under esDefault. Later calls return that cached object instead of
		/// building a new one.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block, the local named meta hides the static field of the same name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// Setup the specific Type Maps for Non ANSI SQL Databases

				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.IdAccountPackage, new esTypeMap("bigint", "System.Int64"));
				// Each type map pairs a native SQL type with a CLR type name, in line with the
				// constructor: bigint to Int64, int to Int32, datetime to DateTime, and varchar to
				// String.
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.IdClient, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageCreatedDate, new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageCreatedIdUser, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageStatus, new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageType, new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageTitle, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageUserName, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackagePassword, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageToken, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageTaxId, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageLocation, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto, new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription, new esTypeMap("varchar", "System.String"));			


				// Source MetaData
					meta.Source = "AccountPackage";
					// Source and Destination both name the AccountPackage table.
					meta.Destination = "AccountPackage";

				// Stored procedure names recorded for insert, update, delete, load-all and
				// load-by-primary-key.
				meta.spInsert = "proc_AccountPackageInsert";				
				meta.spUpdate = "proc_AccountPackageUpdate";		
				meta.spDelete = "proc_AccountPackageDelete";
				meta.spLoadAll = "proc_AccountPackageLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountPackageLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		
        /// <summary>
        /// Looks up the builder registered under mapName. An unknown name makes the Dictionary
        /// indexer throw KeyNotFoundException, so null is returned only when a null delegate was
        /// stored. For esDefault, the result is the map cached during type initialization.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
        	{        		
				return mapMethod(mapName);
			}
			else
			{
				return null;				
			}
		}

		#region Properties
		/// <summary>
		/// The public field and the MergeFieldList property return the same list instance. It
		/// starts empty, and nothing in this class adds to it.
		/// </summary>
		public List<String> mergeFieldList = new List<String>();

        public List<String> MergeFieldList
        {
            get
            {
                return mergeFieldList;
            }
        }
		#endregion
		
		/// <summary>
		/// The shared instance and the delegate table, assigned only in RegisterDelegateesDefault.
		/// </summary>
		static private AccountPackageMetadata meta;
		
		static protected System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
	}
}
