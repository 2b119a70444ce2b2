/*
 * Describes the AspNetUserRoles table to the EntitySpaces runtime: a two-column composite key of
 * UserId and RoleId, plus a per-provider map that names the table and its stored procedures. Type
 * initialization runs RegisterDelegateesDefault through the static _esDefault initializer. That
 * call builds the one shared instance, registers its esDefault method under the key "esDefault"
 * and calls it once, so the map is cached before Meta() is first read. Collections and queries
 * reach this metadata only through Meta().
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class AspNetUserRolesMetadata : esMetadata, IMetadata
	{
        #region ColumnNames
        public class ColumnNames
        {
            public const string UserId = "UserId";
            public const string RoleId = "RoleId";
        }
        #endregion
        
        #region PropertyNames
        public class PropertyNames
        {
            public const string UserId = "UserId";
            public const string RoleId = "RoleId";
        }
        #endregion
        
		private static AspNetUserRolesMetadata meta;
		/// <summary>
		/// Keyed by map name; filled during type initialization with the single "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();
	
        public AspNetUserRolesMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;			

			// Ordinals 0 and 1, with IsInPrimaryKey on both, make the primary key the pair
			// (UserId, RoleId), each at most 128 characters.
			c = new esColumnMetadata(AspNetUserRolesMetadata.ColumnNames.UserId, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = AspNetUserRolesMetadata.PropertyNames.UserId;
			c.IsInPrimaryKey = true;	
			c.CharacterMaxLength = 128;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AspNetUserRolesMetadata.ColumnNames.RoleId, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = AspNetUserRolesMetadata.PropertyNames.RoleId;
			c.IsInPrimaryKey = true;	
			c.CharacterMaxLength = 128;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault; reading the static field
		/// triggers type initialization first, so the registration has already run.
		/// </summary>
		public static AspNetUserRolesMetadata Meta()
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
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get 
            {
                return mergeFieldList; 
            }
		}
		
		#region Properties	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name that was not
			// registered, so only "esDefault" gets past this line.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}		
		#endregion

		#region MAP esDefault
			
		/// <summary>
		/// Runs once, through the _esDefault initializer; a second call would throw from
		/// mapDelegates.Add on the duplicate "esDefault" key. The null checks keep a dictionary or
		/// instance that already exists.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AspNetUserRolesMetadata))
			{
                if (AspNetUserRolesMetadata.mapDelegates == null)
                {
                    AspNetUserRolesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (AspNetUserRolesMetadata.meta == null)
                {
                    AspNetUserRolesMetadata.meta = new AspNetUserRolesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate at once builds and caches the esDefault provider map inside
                // the shared instance.
                mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; whatever mapName is passed, the entry stored
			// and returned is the one under "esDefault".
			if (!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("UserId", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("RoleId", new esTypeMap("nvarchar", "System.String"));			
				
				
				
				meta.Source = "AspNetUserRoles";
				meta.Destination = "AspNetUserRoles";
				
				meta.spInsert = "proc_AspNetUserRolesInsert";				
				meta.spUpdate = "proc_AspNetUserRolesUpdate";		
				meta.spDelete = "proc_AspNetUserRolesDelete";
				meta.spLoadAll = "proc_AspNetUserRolesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AspNetUserRolesLoadByPrimaryKey";
				
		
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// This initializer runs RegisterDelegateesDefault during type initialization, before any
		/// static member of this class is used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
