/*
 * Describes the AspNetUserClaims table to the EntitySpaces runtime: four columns with their types,
 * key and length rules, plus the table name and stored procedure names for the default provider
 * map. The static initializer of _esDefault runs RegisterDelegateesDefault when the type is first
 * used. That call creates the single shared instance that Meta returns, registers the esDefault
 * builder in mapDelegates, and calls the builder once so the map is cached before any lookup.
 * Entities, collections and queries reach column and provider data through Meta and
 * GetProviderMetadata.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;

namespace BusinessObjects
{
	[Serializable]
	public class AspNetUserClaimsMetadata : esMetadata, IMetadata
	{
        #region Class Methods
		
		/// <summary>
		/// Returns the shared instance built during type initialization; no new instance is created
		/// per call.
		/// </summary>
		public static AspNetUserClaimsMetadata Meta()
		{
			return meta;
		}
		
		#endregion Class Methods

		#region Public Properties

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

		/// <summary>
		/// Finds the builder registered under mapName (esDefault is the one registered here) and
		/// returns the provider map it produces.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion

        #region Private Methods

		static int RegisterDelegateesDefault()
		{
			// Dictionary.Add throws on a duplicate key, so this registration must run only once;
			// calling it from the static field initializer gives that.
			lock (typeof(AspNetUserClaimsMetadata))
			{
				if(AspNetUserClaimsMetadata.mapDelegates == null)
				{
					AspNetUserClaimsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (AspNetUserClaimsMetadata.meta == null)
				{
					AspNetUserClaimsMetadata.meta = new AspNetUserClaimsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(AspNetUserClaimsMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");	
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call and caches it under esDefault, so later calls
			// return the same object. The type-map keys are property names, so UserId is listed
			// here, not the User_Id column.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				


                meta.AddTypeMap("Id", new esTypeMap("int", "System.Int32"));


                meta.AddTypeMap("ClaimType", new esTypeMap("nvarchar", "System.String"));


                meta.AddTypeMap("ClaimValue", new esTypeMap("nvarchar", "System.String"));


                meta.AddTypeMap("UserId", new esTypeMap("nvarchar", "System.String"));


				meta.Source = "AspNetUserClaims";
				meta.Destination = "AspNetUserClaims";
				
				meta.spInsert = "proc_AspNetUserClaimsInsert";				
				meta.spUpdate = "proc_AspNetUserClaimsUpdate";		
				meta.spDelete = "proc_AspNetUserClaimsDelete";
				meta.spLoadAll = "proc_AspNetUserClaimsLoadAll";
				meta.spLoadByPrimaryKey = "proc_AspNetUserClaimsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// Static initializers run in text order. meta and mapDelegates are declared later but have
		/// no initializers, so the values set here survive; giving them an initializer would reset
		/// them after registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

        #region Constructor

		public AspNetUserClaimsMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
            esColumnMetadata col;

		
			col = new esColumnMetadata("Id", 0, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = "Id";
			col.IsInPrimaryKey = true;
			col.IsAutoIncrement = true;
			col.NumericPrecision = 10;
			
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClaimType", 1, typeof(System.String), esSystemType.String);
			col.PropertyName = "ClaimType";
			col.CharacterMaxLength = 1073741823;
			col.IsNullable = true;
			
			m_columns.Add(col);
				
			col = new esColumnMetadata("ClaimValue", 2, typeof(System.String), esSystemType.String);
			col.PropertyName = "ClaimValue";
			col.CharacterMaxLength = 1073741823;
			col.IsNullable = true;
			
			m_columns.Add(col);
				
			// The database column is User_Id while the property is UserId, and ColumnNames and
			// PropertyNames keep this split. This is the one column not marked nullable, and it is
			// limited to 128 characters.
			col = new esColumnMetadata("User_Id", 3, typeof(System.String), esSystemType.String);
			col.PropertyName = "UserId";
			col.CharacterMaxLength = 128;
			
			m_columns.Add(col);
		}

        #endregion
        
        static private AspNetUserClaimsMetadata meta;
	    static protected Dictionary<string, MapToMeta> mapDelegates;

        public List<string> mergeFieldList = new List<string>(); 

		public class ColumnNames
		{
			public const string Id = "Id";
			public const string ClaimType = "ClaimType";
			public const string ClaimValue = "ClaimValue";
			public const string UserId = "User_Id";
		}

		public class PropertyNames
		{
			public const string Id = "Id";
			public const string ClaimType = "ClaimType";
			public const string ClaimValue = "ClaimValue";
			public const string UserId = "UserId";
		}
	}
}
