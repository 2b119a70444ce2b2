/*
 * Describes the SecurityRole table's eight columns and its default provider mapping, held in one
 * shared instance. Static initialization of _esDefault calls RegisterDelegateesDefault. That call
 * creates the shared instance and the delegate dictionary, registers esDefault under "esDefault",
 * and invokes it once, so the type map, table names and procedure names exist before any lookup.
 * Meta() then hands out that instance, and GetProviderMetadata resolves a map name through the
 * dictionary to the cached provider metadata.
 */
using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using System.Collections.Generic;

namespace BusinessObjects
{
	[Serializable]
	public class SecurityRoleMetadata : esMetadata, IMetadata
	{
		#region Singleton Pattern Stuff
		/// <summary>
		/// Shared instance returned by Meta(); null until static initialization runs
		/// RegisterDelegateesDefault.
		/// </summary>
		private static SecurityRoleMetadata meta;

		public static SecurityRoleMetadata Meta() 
		{ 
			return meta;
		}
		#endregion

		/// <summary>
		/// Map name to builder delegate; filled only by RegisterDelegateesDefault, which adds the
		/// single "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		#region Enums

		/// <summary>
		/// Database column names; each value equals its PropertyNames counterpart, so column and
		/// property lookups use the same strings.
		/// </summary>
		public class ColumnNames
		{ 
			
			public const string IdSecurityRole = "IdSecurityRole";
			
			public const string SecurityRoleName = "SecurityRoleName";
			
			public const string SecurityRoleCreatedDate = "SecurityRoleCreatedDate";
			
			public const string SecurityRoleCreatedIdUser = "SecurityRoleCreatedIdUser";
			
			public const string IdClient = "IdClient";
			
			public const string SecurityRoleDefaultSecurityValue = "SecurityRoleDefaultSecurityValue";
			
			public const string SecurityRoleEnabled = "SecurityRoleEnabled";
			
			public const string SecurityRowDefaultMenuSecurityValue = "SecurityRowDefaultMenuSecurityValue";
		}

		public class PropertyNames
		{ 
			
			public const string IdSecurityRole = "IdSecurityRole";
			
			public const string SecurityRoleName = "SecurityRoleName";
			
			public const string SecurityRoleCreatedDate = "SecurityRoleCreatedDate";
			
			public const string SecurityRoleCreatedIdUser = "SecurityRoleCreatedIdUser";
			
			public const string IdClient = "IdClient";
			
			public const string SecurityRoleDefaultSecurityValue = "SecurityRoleDefaultSecurityValue";
			
			public const string SecurityRoleEnabled = "SecurityRoleEnabled";
			
			public const string SecurityRowDefaultMenuSecurityValue = "SecurityRowDefaultMenuSecurityValue";
		}
		#endregion

		/// <summary>
		/// Exposed through MergeFieldList; nothing here adds to it, so it starts empty.
		/// </summary>
		public List <String>  mergeFieldList = new List<String>();
		
		/// <summary>
		/// Builds the columns in table order, where the second argument is the ordinal, 0 to 7.
		/// IdSecurityRole is the auto-increment primary key; only IdClient and
		/// SecurityRowDefaultMenuSecurityValue are marked nullable. Precision 19 and 10 are the
		/// digit counts of the largest Int64 and Int32 values.
		/// </summary>
		public SecurityRoleMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.IdSecurityRole, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.IdSecurityRole;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.SecurityRoleName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.SecurityRoleName;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.SecurityRoleCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.SecurityRoleCreatedIdUser;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.IdClient, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.SecurityRoleDefaultSecurityValue, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.SecurityRoleDefaultSecurityValue;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.SecurityRoleEnabled, 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.SecurityRoleEnabled;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SecurityRoleMetadata.ColumnNames.SecurityRowDefaultMenuSecurityValue, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SecurityRoleMetadata.PropertyNames.SecurityRowDefaultMenuSecurityValue;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		#region Properties	
			public Guid DataID
			{
				get { return base.m_dataID; }
			}
			
			/// <summary>
			/// Always false: the single esDefault mapping is used.
			/// </summary>
			public Boolean MultiProviderMode
			{
				get { return false; }
			}

            public esColumnMetadataCollection Columns
			{
				get	{ return base.m_columns; }
			}

            public List<String> MergeFieldList
            {
                get { return mergeFieldList; }
            }
        #endregion		

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a name never registered, so the
        /// null branch is reached only if a null delegate was stored; only "esDefault" is
        /// registered.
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
		/// Runs from the _esDefault static initializer. The lock and null checks create the
		/// dictionary and shared instance; Add would throw ArgumentException if "esDefault" were
		/// registered twice. Invoking the delegate right away builds and caches the provider map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SecurityRoleMetadata))
			{
                if (SecurityRoleMetadata.mapDelegates == null)
                {
                    SecurityRoleMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (SecurityRoleMetadata.meta == null)
				{
					SecurityRoleMetadata.meta = new SecurityRoleMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider metadata on the first call and caches it in m_providerMetadataMaps;
		/// later calls return the cached object. Because it is registered only as "esDefault",
		/// mapName and the storage key coincide.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{	
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Each entry pairs a property with its database type and CLR type, e.g.
                // IdSecurityRole as bigint to Int64, SecurityRoleEnabled as bit to Boolean.
                meta.AddTypeMap("IdSecurityRole", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("SecurityRoleName", new esTypeMap("varchar", "System.String"));			
                meta.AddTypeMap("SecurityRoleCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("SecurityRoleCreatedIdUser", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("SecurityRoleDefaultSecurityValue", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("SecurityRoleEnabled", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("SecurityRowDefaultMenuSecurityValue", new esTypeMap("int", "System.Int32"));			


                // Reads and writes both target the SecurityRole table; the five procedure names
                // serve stored procedure access.
                meta.Source = "SecurityRole";
                meta.Destination = "SecurityRole";
                
                meta.spInsert = "proc_SecurityRoleInsert";
                meta.spUpdate = "proc_SecurityRoleUpdate";
                meta.spDelete = "proc_SecurityRoleDelete";
                meta.spLoadAll = "proc_SecurityRoleLoadAll";
                meta.spLoadByPrimaryKey = "proc_SecurityRoleLoadByPrimaryKey";

                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static initializers run in declaration order, so meta and mapDelegates are still null
		/// here and are created inside the call; the returned 0 is unused.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion		
		
	}
}
