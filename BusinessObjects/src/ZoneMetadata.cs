/*
 * Describes the Zone table to the EntitySpaces framework: fifteen columns with their ordinals, CLR
 * and system types, key flags, nullability, precision and length, plus a provider map that holds
 * database type names, the table name and stored procedure names. One shared instance is built
 * during static initialization. RegisterDelegateesDefault creates that instance, registers its
 * esDefault builder under the name "esDefault", and calls the builder once so the provider map is
 * cached before anyone asks for it. Meta() hands out the shared instance, and GetProviderMetadata
 * looks up a builder by map name and runs it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// m_columns, m_dataID and m_providerMetadataMaps are not declared here, so they come from
	/// esMetadata; this class only fills them and exposes them through IMetadata.
	/// </summary>
	[Serializable]
	public class ZoneMetadata : esMetadata, IMetadata
	{
		public ZoneMetadata()
		{
			
			 // The ordinals passed to each esColumnMetadata run from 0 to 14 in the same order as
			 // the Add calls, so the collection's order and the ordinals agree.
			 m_columns = new esColumnMetadataCollection();
			 
			// IdZone
			esColumnMetadata c_IdZone;
			// This is the key column, marked as primary key and auto-increment. Precision 19 is
			// the digit count of Int64.MaxValue (9,223,372,036,854,775,807), and every Int64
			// column here uses it.
			c_IdZone = new esColumnMetadata(ZoneMetadata.ColumnNames.IdZone, 0, typeof(System.Int64), esSystemType.Int64);
			c_IdZone.PropertyName = ZoneMetadata.PropertyNames.IdZone;
			c_IdZone.IsInPrimaryKey = true;
			c_IdZone.IsAutoIncrement = true;
			c_IdZone.NumericPrecision = 19;
			
			m_columns.Add(c_IdZone);
			// IdZoneMaster
			esColumnMetadata c_IdZoneMaster;
			c_IdZoneMaster = new esColumnMetadata(ZoneMetadata.ColumnNames.IdZoneMaster, 1, typeof(System.Int64), esSystemType.Int64);
			c_IdZoneMaster.PropertyName = ZoneMetadata.PropertyNames.IdZoneMaster;
			c_IdZoneMaster.NumericPrecision = 19;
			c_IdZoneMaster.IsNullable = true;
			
			m_columns.Add(c_IdZoneMaster);
			// ZoneTitle
			esColumnMetadata c_ZoneTitle;
			// IdZone and ZoneTitle are the only columns left at the default nullability; every
			// other column sets IsNullable to true.
			c_ZoneTitle = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneTitle, 2, typeof(System.String), esSystemType.String);
			c_ZoneTitle.PropertyName = ZoneMetadata.PropertyNames.ZoneTitle;
			c_ZoneTitle.CharacterMaxLength = 100;
			
			m_columns.Add(c_ZoneTitle);
			// ZoneTimeZone
			esColumnMetadata c_ZoneTimeZone;
			c_ZoneTimeZone = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneTimeZone, 3, typeof(System.String), esSystemType.String);
			c_ZoneTimeZone.PropertyName = ZoneMetadata.PropertyNames.ZoneTimeZone;
			c_ZoneTimeZone.CharacterMaxLength = 50;
			c_ZoneTimeZone.IsNullable = true;
			
			m_columns.Add(c_ZoneTimeZone);
			// ZoneCreatedDate
			esColumnMetadata c_ZoneCreatedDate;
			// The DateTime column sets neither precision nor length, only nullability.
			c_ZoneCreatedDate = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneCreatedDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c_ZoneCreatedDate.PropertyName = ZoneMetadata.PropertyNames.ZoneCreatedDate;
			c_ZoneCreatedDate.IsNullable = true;
			
			m_columns.Add(c_ZoneCreatedDate);
			// ZoneCreatedIdUser
			esColumnMetadata c_ZoneCreatedIdUser;
			c_ZoneCreatedIdUser = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneCreatedIdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c_ZoneCreatedIdUser.PropertyName = ZoneMetadata.PropertyNames.ZoneCreatedIdUser;
			c_ZoneCreatedIdUser.NumericPrecision = 19;
			c_ZoneCreatedIdUser.IsNullable = true;
			
			m_columns.Add(c_ZoneCreatedIdUser);
			// ZoneStatus
			esColumnMetadata c_ZoneStatus;
			// Precision 10 is the digit count of Int32.MaxValue (2,147,483,647).
			c_ZoneStatus = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c_ZoneStatus.PropertyName = ZoneMetadata.PropertyNames.ZoneStatus;
			c_ZoneStatus.NumericPrecision = 10;
			c_ZoneStatus.IsNullable = true;
			
			m_columns.Add(c_ZoneStatus);
			// IdClient
			esColumnMetadata c_IdClient;
			c_IdClient = new esColumnMetadata(ZoneMetadata.ColumnNames.IdClient, 7, typeof(System.Int64), esSystemType.Int64);
			c_IdClient.PropertyName = ZoneMetadata.PropertyNames.IdClient;
			c_IdClient.NumericPrecision = 19;
			c_IdClient.IsNullable = true;
			
			m_columns.Add(c_IdClient);
			// LocationIdAddressPoint
			esColumnMetadata c_LocationIdAddressPoint;
			c_LocationIdAddressPoint = new esColumnMetadata(ZoneMetadata.ColumnNames.LocationIdAddressPoint, 8, typeof(System.Int64), esSystemType.Int64);
			c_LocationIdAddressPoint.PropertyName = ZoneMetadata.PropertyNames.LocationIdAddressPoint;
			c_LocationIdAddressPoint.NumericPrecision = 19;
			c_LocationIdAddressPoint.IsNullable = true;
			
			m_columns.Add(c_LocationIdAddressPoint);
			// ZoneTitleAka
			esColumnMetadata c_ZoneTitleAka;
			c_ZoneTitleAka = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneTitleAka, 9, typeof(System.String), esSystemType.String);
			c_ZoneTitleAka.PropertyName = ZoneMetadata.PropertyNames.ZoneTitleAka;
			c_ZoneTitleAka.CharacterMaxLength = 800;
			c_ZoneTitleAka.IsNullable = true;
			
			m_columns.Add(c_ZoneTitleAka);
			// ZoneShortName
			esColumnMetadata c_ZoneShortName;
			c_ZoneShortName = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneShortName, 10, typeof(System.String), esSystemType.String);
			c_ZoneShortName.PropertyName = ZoneMetadata.PropertyNames.ZoneShortName;
			c_ZoneShortName.CharacterMaxLength = 10;
			c_ZoneShortName.IsNullable = true;
			
			m_columns.Add(c_ZoneShortName);
			// ZoneMapColor
			esColumnMetadata c_ZoneMapColor;
			c_ZoneMapColor = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneMapColor, 11, typeof(System.String), esSystemType.String);
			c_ZoneMapColor.PropertyName = ZoneMetadata.PropertyNames.ZoneMapColor;
			c_ZoneMapColor.CharacterMaxLength = 10;
			c_ZoneMapColor.IsNullable = true;
			
			m_columns.Add(c_ZoneMapColor);
			// ZoneBinLocationList
			esColumnMetadata c_ZoneBinLocationList;
			// At 5000 characters this is the widest column. The type map in esDefault names only
			// varchar, so this value is the only length the metadata carries for it.
			c_ZoneBinLocationList = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneBinLocationList, 12, typeof(System.String), esSystemType.String);
			c_ZoneBinLocationList.PropertyName = ZoneMetadata.PropertyNames.ZoneBinLocationList;
			c_ZoneBinLocationList.CharacterMaxLength = 5000;
			c_ZoneBinLocationList.IsNullable = true;
			
			m_columns.Add(c_ZoneBinLocationList);
			// ZoneLimitedServiceComment
			esColumnMetadata c_ZoneLimitedServiceComment;
			c_ZoneLimitedServiceComment = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneLimitedServiceComment, 13, typeof(System.String), esSystemType.String);
			c_ZoneLimitedServiceComment.PropertyName = ZoneMetadata.PropertyNames.ZoneLimitedServiceComment;
			c_ZoneLimitedServiceComment.CharacterMaxLength = 1000;
			c_ZoneLimitedServiceComment.IsNullable = true;
			
			m_columns.Add(c_ZoneLimitedServiceComment);
			// ZoneNoServiceComment
			esColumnMetadata c_ZoneNoServiceComment;
			c_ZoneNoServiceComment = new esColumnMetadata(ZoneMetadata.ColumnNames.ZoneNoServiceComment, 14, typeof(System.String), esSystemType.String);
			c_ZoneNoServiceComment.PropertyName = ZoneMetadata.PropertyNames.ZoneNoServiceComment;
			c_ZoneNoServiceComment.CharacterMaxLength = 1000;
			c_ZoneNoServiceComment.IsNullable = true;
			
			m_columns.Add(c_ZoneNoServiceComment);
		}
				
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the instance assigned while static fields were initialized, which happens before
		/// any static member is used, so it is already built when this returns.
		/// </summary>
		public static ZoneMetadata Meta()
		{
			return meta;
		}
		
		#endregion
		 
		#region MultiProviderSupport
		
		/// <summary>
		/// Returns the inherited m_dataID, which this class never assigns.
		/// </summary>
		public Guid DataID
		{
			get { return m_dataID; }
		}
		
		/// <summary>
		/// Always false, because only the single "esDefault" provider map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return this.m_columns; }
		}
		
		#endregion		
		#region Foreign Keys
		
		#endregion		
	
		#region Merge Collections
		#endregion
		
		/// <summary>
		/// The public field and the property return the same list, so changes made through either
		/// are visible through both; nothing here adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// Runs the builder registered under mapName and returns what it builds; only "esDefault"
		/// is ever registered. The Dictionary indexer throws KeyNotFoundException for a name that
		/// was never added, so the null return is reached only when a stored delegate is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
			{
				return mapDelegate(mapName);
			}
			
			return null;
		}
		
		#region Private Methods
		
		/// <summary>
		/// Called from the initializer of _esDefault, which exists only to hold the returned 0. The
		/// method creates the dictionary and the shared instance if either is absent, then
		/// registers and calls the builder inside the lock.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ZoneMetadata))
			{
                if(ZoneMetadata.mapDelegates == null)
                {
                    ZoneMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (ZoneMetadata.meta == null)
				{
					ZoneMetadata.meta = new ZoneMetadata();
				}
				
				// The delegate is bound to the shared instance, so every GetProviderMetadata call
				// builds into and reads from that instance's map, whichever ZoneMetadata object it
				// is called on. The immediate call fills the map during initialization.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			
			return 0;
		}

		/// <summary>
		/// Builds the provider map on first use and caches it in the inherited
		/// m_providerMetadataMaps; later calls return the cached object. The presence check uses
		/// mapName, but the object is stored and read under "esDefault", the only name registered.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata providerMeta = new esProviderSpecificMetadata();
				
				// Each entry pairs a property name with a database type name and a CLR type name.
				// The keys repeat the PropertyNames strings.
				providerMeta.AddTypeMap("IdZone", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("IdZoneMaster", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("ZoneTitle", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneTimeZone", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				providerMeta.AddTypeMap("ZoneCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("ZoneStatus", new esTypeMap("int", "System.Int32"));
				providerMeta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("LocationIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				providerMeta.AddTypeMap("ZoneTitleAka", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneShortName", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneMapColor", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneBinLocationList", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneLimitedServiceComment", new esTypeMap("varchar", "System.String"));
				providerMeta.AddTypeMap("ZoneNoServiceComment", new esTypeMap("varchar", "System.String"));
				
				// Source and Destination both name the Zone table, so reads and writes go to the
				// same table.
				providerMeta.Source = "Zone";
				providerMeta.Destination = "Zone";
				
				// These are the procedure names for stored procedure access; entities read them
				// through their es accessor, as esZoneAka does with spLoadByPrimaryKey.
				providerMeta.spInsert = "proc_ZoneInsert";
				providerMeta.spUpdate = "proc_ZoneUpdate";
				providerMeta.spDelete = "proc_ZoneDelete";
				providerMeta.spLoadAll = "proc_ZoneLoadAll";
				providerMeta.spLoadByPrimaryKey = "proc_ZoneLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = providerMeta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// meta and mapDelegates have no initializers, so the values RegisterDelegateesDefault
		/// assigns during _esDefault's initializer are not overwritten afterwards.
		/// </summary>
		static private ZoneMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region Column Names
		
		/// <summary>
		/// These database column names are paired with PropertyNames in the constructor and
		/// repeated as literals in esDefault, so a rename has to touch all three places.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdZone = "IdZone";
			 public const string IdZoneMaster = "IdZoneMaster";
			 public const string ZoneTitle = "ZoneTitle";
			 public const string ZoneTimeZone = "ZoneTimeZone";
			 public const string ZoneCreatedDate = "ZoneCreatedDate";
			 public const string ZoneCreatedIdUser = "ZoneCreatedIdUser";
			 public const string ZoneStatus = "ZoneStatus";
			 public const string IdClient = "IdClient";
			 public const string LocationIdAddressPoint = "LocationIdAddressPoint";
			 public const string ZoneTitleAka = "ZoneTitleAka";
			 public const string ZoneShortName = "ZoneShortName";
			 public const string ZoneMapColor = "ZoneMapColor";
			 public const string ZoneBinLocationList = "ZoneBinLocationList";
			 public const string ZoneLimitedServiceComment = "ZoneLimitedServiceComment";
			 public const string ZoneNoServiceComment = "ZoneNoServiceComment";
		}
		
		#endregion
		
		#region Property Names
		
		/// <summary>
		/// These property names are the same strings as ColumnNames, so a lookup by property name
		/// and a lookup by column name reach the same column.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdZone = "IdZone";
			 public const string IdZoneMaster = "IdZoneMaster";
			 public const string ZoneTitle = "ZoneTitle";
			 public const string ZoneTimeZone = "ZoneTimeZone";
			 public const string ZoneCreatedDate = "ZoneCreatedDate";
			 public const string ZoneCreatedIdUser = "ZoneCreatedIdUser";
			 public const string ZoneStatus = "ZoneStatus";
			 public const string IdClient = "IdClient";
			 public const string LocationIdAddressPoint = "LocationIdAddressPoint";
			 public const string ZoneTitleAka = "ZoneTitleAka";
			 public const string ZoneShortName = "ZoneShortName";
			 public const string ZoneMapColor = "ZoneMapColor";
			 public const string ZoneBinLocationList = "ZoneBinLocationList";
			 public const string ZoneLimitedServiceComment = "ZoneLimitedServiceComment";
			 public const string ZoneNoServiceComment = "ZoneNoServiceComment";
		}
		
		#endregion
	
	}
}
