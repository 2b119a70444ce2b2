/*
 * Describes the AddressPointLink table to EntitySpaces. It lists ten columns with their ordinals,
 * .NET types, precision, key and nullability. A provider map adds the database type names, the
 * table name and the stored procedure names. One shared instance is built during static
 * initialisation: the _esDefault field initialiser calls RegisterDelegateesDefault, which creates
 * the instance, registers the esDefault map builder and runs it at once. Callers reach the
 * instance through Meta() and the provider map through GetProviderMetadata, which dispatches by
 * map name to the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class AddressPointLinkMetadata : esMetadata, IMetadata
	{
		#region Meta Singleton

		/// <summary>
		/// Shared instance returned by Meta(); it is null until RegisterDelegateesDefault runs as
		/// part of the type's static initialisation.
		/// </summary>
		private static AddressPointLinkMetadata meta;

		/// <summary>
		/// Builds the columns in ordinal order 0 to 9, and each PropertyName is the same string as
		/// its column name. NumericPrecision is the digit count of the type's largest value: Int64
		/// tops out at 9223372036854775807, which is 19 digits, and Int32 at 2147483647, which is
		/// 10 digits. Columns whose IsNullable is not set here keep the value esColumnMetadata
		/// starts with.
		/// </summary>
		public AddressPointLinkMetadata()
		{
			#region DataSchema
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			// The primary key is also marked auto-increment.
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.IdAddressPointLink, 0 , typeof(System.Int64), esSystemType.Int64);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.IdAddressPointLink;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.IdAddressPoint, 1 , typeof(System.Int64), esSystemType.Int64);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.IdAddressPoint;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.ParentIdAddressPoint, 2 , typeof(System.Int64), esSystemType.Int64);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.ParentIdAddressPoint;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.AddressPointLinkStatus, 3 , typeof(System.Int32), esSystemType.Int32);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.AddressPointLinkStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.AddressPointLinkCreatedType, 4 , typeof(System.Int32), esSystemType.Int32);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.AddressPointLinkCreatedType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.AddressPointLinkCreatedIdUser, 5 , typeof(System.Int64), esSystemType.Int64);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.AddressPointLinkCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.AddressPointLinkCreatedDate, 6 , typeof(System.DateTime), esSystemType.DateTime);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.AddressPointLinkCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.IdClient, 7 , typeof(System.Int64), esSystemType.Int64);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.AddressPointLinkType, 8 , typeof(System.Int32), esSystemType.Int32);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.AddressPointLinkType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(AddressPointLinkMetadata.ColumnNames.AddressParentSetDate, 9 , typeof(System.DateTime), esSystemType.DateTime);  
			c.PropertyName = AddressPointLinkMetadata.ColumnNames.AddressParentSetDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Reading the static field meta triggers static initialisation first, so callers get the
		/// instance built by RegisterDelegateesDefault.
		/// </summary>
		static public AddressPointLinkMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return m_dataID; }
		}
		
		#region MultiProviderMode
		
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		#endregion
		
		#region Columns Collection

		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}
		#endregion
		
		#region ColumnNames
		/// <summary>
		/// Column names are the same strings as the PropertyNames constants, which is why the
		/// constructor can set PropertyName from these.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdAddressPointLink = "IdAddressPointLink";
			public const string IdAddressPoint = "IdAddressPoint";
			public const string ParentIdAddressPoint = "ParentIdAddressPoint";
			public const string AddressPointLinkStatus = "AddressPointLinkStatus";
			public const string AddressPointLinkCreatedType = "AddressPointLinkCreatedType";
			public const string AddressPointLinkCreatedIdUser = "AddressPointLinkCreatedIdUser";
			public const string AddressPointLinkCreatedDate = "AddressPointLinkCreatedDate";
			public const string IdClient = "IdClient";
			public const string AddressPointLinkType = "AddressPointLinkType";
			public const string AddressParentSetDate = "AddressParentSetDate";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdAddressPointLink = "IdAddressPointLink";
			public const string IdAddressPoint = "IdAddressPoint";
			public const string ParentIdAddressPoint = "ParentIdAddressPoint";
			public const string AddressPointLinkStatus = "AddressPointLinkStatus";
			public const string AddressPointLinkCreatedType = "AddressPointLinkCreatedType";
			public const string AddressPointLinkCreatedIdUser = "AddressPointLinkCreatedIdUser";
			public const string AddressPointLinkCreatedDate = "AddressPointLinkCreatedDate";
			public const string IdClient = "IdClient";
			public const string AddressPointLinkType = "AddressPointLinkType";
			public const string AddressParentSetDate = "AddressParentSetDate";
		}
		#endregion
		
		/// <summary>
		/// Exposed both as this public field and through MergeFieldList, so both give the same List
		/// object; since the metadata is a shared singleton, every user of Meta() sees that one
		/// list.
		/// </summary>
		public List<String> mergeFieldList = new List<String>();
	
		public List<String> MergeFieldList { get { return mergeFieldList; } }
		#region SchemaMap

		/// <summary>
		/// Maps a name to its builder delegate; filled by RegisterDelegateesDefault and read by
		/// GetProviderMetadata.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		/// <summary>
		/// Called from the initialiser of _esDefault. The lock on the type object serialises it
		/// with other code that locks that type. It creates the dictionary and the singleton if
		/// they are missing, then registers esDefault under the key "esDefault". A second call
		/// would throw from Dictionary.Add, because that key already exists. The delegate is
		/// invoked immediately, so the provider map is built eagerly. It returns 0 only so that it
		/// can initialise an int field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock(typeof(AddressPointLinkMetadata))
			{
				if(AddressPointLinkMetadata.mapDelegates == null)
				{
					AddressPointLinkMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(AddressPointLinkMetadata.meta == null)
				{
					AddressPointLinkMetadata.meta = new AddressPointLinkMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(AddressPointLinkMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and returns the cached one afterwards. The
		/// cache check uses mapName, but the map is stored and read under "esDefault", the only
		/// name registered. Each type map pairs a column with its database type name and its .NET
		/// type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("IdAddressPointLink", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ParentIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AddressPointLinkStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AddressPointLinkCreatedType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AddressPointLinkCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AddressPointLinkCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AddressPointLinkType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AddressParentSetDate", new esTypeMap("datetime", "System.DateTime"));
				meta.Source = "AddressPointLink";
				meta.Destination = "AddressPointLink";
				
				// Procedure names that stored-procedure loads and saves look up through this map.
				meta.spInsert = "proc_AddressPointLinkInsert";				
				meta.spUpdate = "proc_AddressPointLinkUpdate";		
				meta.spDelete = "proc_AddressPointLinkDelete";
				meta.spLoadAll = "proc_AddressPointLinkLoadAll";
				meta.spLoadByPrimaryKey = "proc_AddressPointLinkLoadByPrimaryKey";
				

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		/// <summary>
		/// Uses the dictionary indexer, so a map name that was never registered throws
		/// KeyNotFoundException. A registered name runs its builder, which returns the cached map
		/// after the first call.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if ((object)mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		/// <summary>
		/// The initialiser runs RegisterDelegateesDefault when the type initialises; the stored
		/// value 0 is not read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
