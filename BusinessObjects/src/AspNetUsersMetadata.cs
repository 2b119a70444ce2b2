/*
 * Describes the AspNetUsers table to EntitySpaces. It defines five string columns with their
 * ordinals, lengths, nullability and key flag. It also holds a provider map naming the source
 * table, the nvarchar type of each column, and the stored procedures for insert, update, delete,
 * load-all and load-by-key. A static field initializer runs RegisterDelegateesDefault once, when
 * the class is first initialized; it creates the singleton returned by Meta(), registers the
 * esDefault map delegate and calls it, so the provider map is built up front. GetProviderMetadata
 * later finds that delegate by map name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class AspNetUsersMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// Singleton set only by RegisterDelegateesDefault; Meta() returns it, and the collection
		/// and query classes read their metadata from it.
		/// </summary>
		private static AspNetUsersMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; the shown code registers only "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty and nothing here adds to it; it is exposed through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		public AspNetUsersMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata col;

			// Columns are added in ordinal order 0 to 4; Id alone is marked as primary key, is not
			// nullable and is limited to 128 characters.
			col = new esColumnMetadata(AspNetUsersMetadata.ColumnNames.Id, 0, typeof(System.String), esSystemType.String);
			col.PropertyName = AspNetUsersMetadata.PropertyNames.Id;
	col.IsInPrimaryKey = true;

			col.CharacterMaxLength = 128;

			m_columns.Add(col);

			col = new esColumnMetadata(AspNetUsersMetadata.ColumnNames.UserName, 1, typeof(System.String), esSystemType.String);
			col.PropertyName = AspNetUsersMetadata.PropertyNames.UserName;

			// UserName, PasswordHash and SecurityStamp share this maximum length and are the only
			// nullable columns.
			col.CharacterMaxLength = 1073741823;
			col.IsNullable = true;

			m_columns.Add(col);

			col = new esColumnMetadata(AspNetUsersMetadata.ColumnNames.PasswordHash, 2, typeof(System.String), esSystemType.String);
			col.PropertyName = AspNetUsersMetadata.PropertyNames.PasswordHash;

			col.CharacterMaxLength = 1073741823;
			col.IsNullable = true;

			m_columns.Add(col);

			col = new esColumnMetadata(AspNetUsersMetadata.ColumnNames.SecurityStamp, 3, typeof(System.String), esSystemType.String);
			col.PropertyName = AspNetUsersMetadata.PropertyNames.SecurityStamp;

			col.CharacterMaxLength = 1073741823;
			col.IsNullable = true;

			m_columns.Add(col);

			// Discriminator, like Id, is capped at 128 characters and left non-nullable.
			col = new esColumnMetadata(AspNetUsersMetadata.ColumnNames.Discriminator, 4, typeof(System.String), esSystemType.String);
			col.PropertyName = AspNetUsersMetadata.PropertyNames.Discriminator;

			col.CharacterMaxLength = 128;

			m_columns.Add(col);


		}
		#endregion

		static public AspNetUsersMetadata Meta()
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

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string Id = "Id";
			public const string UserName = "UserName";
			public const string PasswordHash = "PasswordHash";
			public const string SecurityStamp = "SecurityStamp";
			public const string Discriminator = "Discriminator";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string UserName = "UserName";
			public const string PasswordHash = "PasswordHash";
			public const string SecurityStamp = "SecurityStamp";
			public const string Discriminator = "Discriminator";
		}
		#endregion

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a map name that was never
			// registered, so the null branch is reached only for a registered null delegate.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(AspNetUsersMetadata))
			{
				// The null checks keep a dictionary or singleton that already exists; the Add
				// below would throw ArgumentException if esDefault were registered a second time.
				if(AspNetUsersMetadata.mapDelegates == null)
				{
					AspNetUsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(AspNetUsersMetadata.meta == null)
				{
					AspNetUsersMetadata.meta = new AspNetUsersMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate at once builds the provider map and caches it on the
				// singleton before any caller asks for it.
				mapDelegate("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call; the result is stored and read under the
			// esDefault key, so later calls with that name return the same instance.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("Id", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PasswordHash", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SecurityStamp", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Discriminator", new esTypeMap("nvarchar", "System.String"));			
				
	
				
				meta.Source = "AspNetUsers";
				meta.Destination = "AspNetUsers";
				
				meta.spInsert = "proc_AspNetUsersInsert";				
				meta.spUpdate = "proc_AspNetUsersUpdate";		
				meta.spDelete = "proc_AspNetUsersDelete";
				meta.spLoadAll = "proc_AspNetUsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_AspNetUsersLoadByPrimaryKey";
				
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// Initializing this field runs RegisterDelegateesDefault during static initialization,
		/// which sets the fields declared above without initializers; the returned 0 is not read
		/// elsewhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
