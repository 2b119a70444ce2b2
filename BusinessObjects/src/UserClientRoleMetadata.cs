/*
 * Describes the UserClientRole table to EntitySpaces: its columns, their CLR and database types,
 * and the stored procedure names used to insert, update, delete and load rows. A static field
 * initializer runs once when the type is initialized. It creates the single shared instance that
 * Meta returns and registers the esDefault mapping delegate in mapDelegates. That registration
 * calls the delegate at once, so the provider map is built and cached before any caller asks for
 * it. GetProviderMetadata later finds a delegate by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class UserClientRoleMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance, created inside RegisterDelegateesDefault and returned by
		/// Meta.
		/// </summary>
		private static UserClientRoleMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds its provider metadata; the only key added in
		/// this class is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Initializing this static field forces RegisterDelegateesDefault to run during type
		/// initialization; the stored 0 has no other use in this class.
		/// </summary>
		static int _esDefault = UserClientRoleMetadata.RegisterDelegateesDefault();
		
		/// <summary>
		/// Builds six column entries whose ordinal positions 0 to 5 follow their order here;
		/// IdUserClientRole is the auto-increment primary key, and only IdUserClient and
		/// IdSecurityRole are marked nullable.
		/// </summary>
		public UserClientRoleMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			c = new esColumnMetadata(ColumnNames.IdUserClientRole, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUserClientRole;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807); the
			// Int32 column below uses 10, the digit count of 2,147,483,647.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdUserClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUserClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.UserClientRoleStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserClientRoleStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdSecurityRole, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdSecurityRole;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.UserClientRoleCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.UserClientRoleCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.UserClientRoleCreatedIdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.UserClientRoleCreatedIdUser;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		}
		
		public static UserClientRoleMetadata Meta()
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
			get { return base.m_columns; }
		}
		
		public List<String> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdUserClientRole = "IdUserClientRole";
			public const string IdUserClient = "IdUserClient";
			public const string UserClientRoleStatus = "UserClientRoleStatus";
			public const string IdSecurityRole = "IdSecurityRole";
			public const string UserClientRoleCreatedDate = "UserClientRoleCreatedDate";
			public const string UserClientRoleCreatedIdUser = "UserClientRoleCreatedIdUser";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdUserClientRole = "IdUserClientRole";
			public const string IdUserClient = "IdUserClient";
			public const string UserClientRoleStatus = "UserClientRoleStatus";
			public const string IdSecurityRole = "IdSecurityRole";
			public const string UserClientRoleCreatedDate = "UserClientRoleCreatedDate";
			public const string UserClientRoleCreatedIdUser = "UserClientRoleCreatedIdUser";
		}
		#endregion
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name that was never
			// registered, so only "esDefault" resolves.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UserClientRoleMetadata))
			{
                // The null checks let the method work whether or not the fields are already set,
                // but Add below throws ArgumentException if "esDefault" is already present.
                if(UserClientRoleMetadata.mapDelegates == null)
				{
					UserClientRoleMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (UserClientRoleMetadata.meta == null)
				{
					UserClientRoleMetadata.meta = new UserClientRoleMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate at once fills m_providerMetadataMaps, so later lookups get
				// the cached map.
				mapMethod("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; every later call returns the same cached
			// object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each type map pairs the database column type with the CLR type the value is read
				// as.
				meta.AddTypeMap(UserClientRoleMetadata.ColumnNames.IdUserClientRole, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(UserClientRoleMetadata.ColumnNames.IdUserClient, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(UserClientRoleMetadata.ColumnNames.UserClientRoleStatus, new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap(UserClientRoleMetadata.ColumnNames.IdSecurityRole, new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap(UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedDate, new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap(UserClientRoleMetadata.ColumnNames.UserClientRoleCreatedIdUser, new esTypeMap("bigint", "System.Int64"));


				// Source is the table read from and Destination the table written to; both name
				// UserClientRole.
				meta.Source = "UserClientRole";
				meta.Destination = "UserClientRole";
				
				meta.spInsert = "proc_UserClientRoleInsert";				
				meta.spUpdate = "proc_UserClientRoleUpdate";		
				meta.spDelete = "proc_UserClientRoleDelete";
				meta.spLoadAll = "proc_UserClientRoleLoadAll";
				meta.spLoadByPrimaryKey = "proc_UserClientRoleLoadByPrimaryKey";
				
				// Stored under "esDefault" whatever mapName was passed, and that is also the key
				// read back below.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
	}
}
