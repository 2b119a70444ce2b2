/*
 * Describes the role table's two string columns to EntitySpaces and registers its single provider
 * map. Type initialization runs the initializer of _esDefault. That initializer creates the shared
 * instance and the map dictionary, adds the esDefault map and builds it at once. Meta() then hands
 * out that instance, and GetProviderMetadata looks maps up by name in the dictionary.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column and provider metadata for the role table. Id is the primary key.
	/// </summary>
	[Serializable]
	public class AspNetRolesMetadata : esMetadata, IMetadata
	{
        #region ColumnNames
        public class ColumnNames
        {
            public const string Id = "Id";
            public const string Name = "Name";
        }
        #endregion
        
        #region PropertyNames
        public class PropertyNames
        {
            public const string Id = "Id";
            public const string Name = "Name";
        }
        #endregion
        
		/// <summary>
		/// Filled by the initializer of _esDefault. That initializer runs before this field is
		/// first read, so Meta() does not see it unset.
		/// </summary>
		private static AspNetRolesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;

		public List<string> mergeFieldList = new List<string>();
	
        public AspNetRolesMetadata()
		{
			
			// Columns are added in ordinal order, Id as 0 and Name as 1, matching the ordinals
			// passed to each column.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;			

			c = new esColumnMetadata(AspNetRolesMetadata.ColumnNames.Id, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = AspNetRolesMetadata.PropertyNames.Id;
			// Id is the only column marked as part of the primary key.
			c.IsInPrimaryKey = true;	
			c.CharacterMaxLength = 128;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AspNetRolesMetadata.ColumnNames.Name, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = AspNetRolesMetadata.PropertyNames.Name;
			c.CharacterMaxLength = 1073741823;
			m_columns.Add(c);
		}

		public static AspNetRolesMetadata Meta()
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
			// Only esDefault is ever registered; any other name makes the dictionary indexer throw
			// KeyNotFoundException.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}		
		#endregion

		#region MAP esDefault
			
		/// <summary>
		/// Runs once, as the initializer of _esDefault; a second call would throw from Add on the
		/// existing esDefault key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AspNetRolesMetadata))
			{
                if (AspNetRolesMetadata.mapDelegates == null)
                {
                    AspNetRolesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (AspNetRolesMetadata.meta == null)
                {
                    AspNetRolesMetadata.meta = new AspNetRolesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate here builds and caches the esDefault provider map during
                // type initialization, before the first lookup.
                mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call; later calls return the cached esDefault
			// entry.
			if (!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));			
				
				
				
				// Source and Destination name the same table, so reads and writes go to
				// AspNetRoles.
				meta.Source = "AspNetRoles";
				meta.Destination = "AspNetRoles";
				
				// Procedure names used for stored-procedure access to this table.
				meta.spInsert = "proc_AspNetRolesInsert";				
				meta.spUpdate = "proc_AspNetRolesUpdate";		
				meta.spDelete = "proc_AspNetRolesDelete";
				meta.spLoadAll = "proc_AspNetRolesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AspNetRolesLoadByPrimaryKey";
				
		
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// The returned 0 is never used; the field exists so that registration runs as part of type
		/// initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
