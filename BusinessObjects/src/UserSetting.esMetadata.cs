/*
 * Describes the UserSetting table for EntitySpaces: five columns with their ordinals, types, key
 * flags, nullability and text limits, plus a provider map that names the table and its stored
 * procedures. Initializing the _esDefault field runs RegisterDelegateesDefault once, when the type
 * is first initialized. That call creates the shared instance that Meta() returns, registers its
 * esDefault method under "esDefault" and calls it once, so the provider map is built before any
 * entity asks for it.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class UserSettingMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public UserSettingMetadata()
		{
			// The second constructor argument is the column ordinal, 0 to 4 in table order;
			// entities find columns through FindByPropertyName.
			this.m_columns = new esColumnMetadataCollection();
	
			esColumnMetadata c;
				
			c = new esColumnMetadata(UserSettingMetadata.ColumnNames.IdUserSetting, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUserSetting;
			c.IsInPrimaryKey = true;
			// The key is marked auto-increment, so its value comes from the database on insert.
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
		
			c = new esColumnMetadata(UserSettingMetadata.ColumnNames.IdUser, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUser;
			c.IsNullable = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserSettingMetadata.ColumnNames.UserSettingName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.UserSettingName;
			// The entity's UserSettingName setter truncates values to this limit.
			c.CharacterMaxLength = 500;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserSettingMetadata.ColumnNames.UserSetting, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.UserSetting;
			// 2147483647 is int.MaxValue, so the setter's (int) cast succeeds and truncation never
			// happens.
			c.CharacterMaxLength = 2147483647;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(UserSettingMetadata.ColumnNames.UserSettingUiGroupName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.UserSettingUiGroupName;
			c.CharacterMaxLength = 100;
			// This is the only text column marked nullable, which is why the entity offers an
			// IsNull check for it.
			c.IsNullable = true;
			this.m_columns.Add(c);
		}
		#endregion
		
		static public UserSettingMetadata Meta()
		{
			// Set inside RegisterDelegateesDefault during type initialization, so it is never null
			// after first use.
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
			get	{	return base.m_columns; }
		}

		
		public List<string>  MergeFieldList
		{
			get { return this.mergeFieldList; }
		}
		
		
		public class ColumnNames
		{ 
			 public const string IdUserSetting = "IdUserSetting";
			 public const string IdUser = "IdUser";
			 public const string UserSettingName = "UserSettingName";
			 public const string UserSetting = "UserSetting";
			 public const string UserSettingUiGroupName = "UserSettingUiGroupName";
		}
		
		
		/// <summary>
		/// Property Names already set in field esColumnMetadata.PropertyName.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdUserSetting = "IdUserSetting";
			 public const string IdUser = "IdUser";
			 public const string UserSettingName = "UserSettingName";
			 public const string UserSetting = "UserSetting";
			 public const string UserSettingUiGroupName = "UserSettingUiGroupName";
		}
		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered name makes the dictionary indexer throw KeyNotFoundException before
			// the null check runs.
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
		

		#region MAP esDefault
		
		/// <summary>
		/// Maps to UserSetting
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{		
			// The map is built on the first call and then served from m_providerMetadataMaps.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
			
				// Each property is mapped to its SQL Server type and CLR type; both key columns
				// are bigint.
				meta.AddTypeMap("IdUserSetting", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("UserSettingName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserSetting", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("UserSettingUiGroupName", new esTypeMap("varchar", "System.String"));				
				
				
				meta.Source = "UserSetting";
				meta.Destination = "UserSetting";
				
				meta.spInsert = "proc_UserSettingInsert";				
				meta.spUpdate = "proc_UserSettingUpdate";		
				meta.spDelete = "proc_UserSettingDelete";
				meta.spLoadAll = "proc_UserSettingLoadAll";
				// The entity's stored-procedure key load runs this procedure.
				meta.spLoadByPrimaryKey = "proc_UserSettingLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// The lock and null checks guard the shared fields; Add would throw ArgumentException if
		/// "esDefault" were registered twice, so this must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(UserSettingMetadata))
			{
                if(UserSettingMetadata.mapDelegates == null)
                {
                    UserSettingMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (UserSettingMetadata.meta == null)
                {
                    UserSettingMetadata.meta = new UserSettingMetadata();
                }

                // The delegate is bound to the shared instance, so the map it builds is cached on
                // that instance.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // This call builds the map ahead of time, so the first entity does not have to
                // build it.
                mapMethod("esDefault");
            }

			return 0;
		}

		static private UserSettingMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();
			
		/// <summary>
		/// This assignment makes type initialization run RegisterDelegateesDefault; the stored 0
		/// only carries that call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
