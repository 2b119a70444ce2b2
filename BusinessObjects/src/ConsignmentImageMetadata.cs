/*
 * Describes one database table to the EntitySpaces framework: the constructor lists its 21 columns
 * with ordinals, CLR types, lengths, precision, key and nullability flags, and esDefault adds SQL
 * type names, the table name and stored procedure names. Building that data starts from a static
 * field initializer, which creates the single shared instance, registers esDefault under the name
 * "esDefault" and calls it once. Meta hands out that shared instance, and GetProviderMetadata uses
 * the registered delegate to fetch the provider data by map name.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Column and provider metadata for the ConsignmentImage table; one instance, held in the
	/// static meta field, serves every caller.
	/// </summary>
	[Serializable]
	public class ConsignmentImageMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Static field initializers run in textual order, so this call runs before anything else
		/// uses the class. It fills meta and mapDelegates, which are declared at the bottom without
		/// initializers; giving them "= null" initializers would run after this one and wipe both.
		/// </summary>
		static private int _esDefault = ConsignmentImageMetadata.RegisterDelegateesDefault();

		/// <summary>
		/// Builds the column list once for the shared instance; each ordinal passed below (0 to 20)
		/// must match the column's position in ColumnNames and in the table.
		/// </summary>
		public ConsignmentImageMetadata()
		{

			// Replaces the base class's column collection, which the Columns property then
			// exposes.
			m_columns = new esColumnMetadataCollection();
            	
			esColumnMetadata c;

			// Ordinal 0 is the single primary key column, marked auto-increment so its value comes
			// from the database.
			c = new esColumnMetadata(ColumnNames.IdConsignmentImage, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentImage;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), used for every
			// bigint column here.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			// Only columns given IsNullable = true here are declared nullable; the identity,
			// created date, created by, status, add via and type columns are left unset.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ConsignmentImageCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageCreatedBy, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageCreatedBy;
			// Each CharacterMaxLength matches the varchar column's size: 100 here, 250 for the
			// device key, 50 for the other strings.
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageStatus, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageStatus;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageLat, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageLat;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageLong, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageLong;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageAddVia, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageAddVia;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageType, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageType;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdFileLocation, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageReplicateStatus, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ConsignmentImageReplicateStatus;
			// 10 is the digit count of Int32.MaxValue (2,147,483,647), the only int column in the
			// table.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImagePickupRelated, 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ConsignmentImagePickupRelated;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageLatLongReadTime, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ConsignmentImageLatLongReadTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdDevice, 14, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentUniqueDeviceKey, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentUniqueDeviceKey;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageCreatedDateIdTimeZone, 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentImageCreatedDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageInternalImport, 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ConsignmentImageInternalImport;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageIdImportRule, 18, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentImageIdImportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageApiImportTag, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentImageApiImportTag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ConsignmentImageAgentIdClient, 20, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentImageAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		
		/// <summary>
		/// Returns the instance built during static initialization, so it is set before any caller
		/// can reach this method.
		/// </summary>
		static public ConsignmentImageMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed to false: this metadata uses only the one "esDefault" map registered below.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// The public field and the property expose the same list object, so changes made through
		/// either are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList
		{
			get   
			{ 
				return mergeFieldList;
			}
		}

		#region ColumnNames
		/// <summary>
		/// Column names as the database knows them, passed to the esColumnMetadata constructor
		/// above.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdConsignmentImage = "IdConsignmentImage";
			public const string IdConsignment = "IdConsignment";
			public const string ConsignmentImageCreatedDate = "ConsignmentImageCreatedDate";
			public const string ConsignmentImageCreatedBy = "ConsignmentImageCreatedBy";
			public const string IdUser = "IdUser";
			public const string ConsignmentImageStatus = "ConsignmentImageStatus";
			public const string ConsignmentImageLat = "ConsignmentImageLat";
			public const string ConsignmentImageLong = "ConsignmentImageLong";
			public const string ConsignmentImageAddVia = "ConsignmentImageAddVia";
			public const string ConsignmentImageType = "ConsignmentImageType";
			public const string IdFileLocation = "IdFileLocation";
			public const string ConsignmentImageReplicateStatus = "ConsignmentImageReplicateStatus";
			public const string ConsignmentImagePickupRelated = "ConsignmentImagePickupRelated";
			public const string ConsignmentImageLatLongReadTime = "ConsignmentImageLatLongReadTime";
			public const string IdDevice = "IdDevice";
			public const string ConsignmentUniqueDeviceKey = "ConsignmentUniqueDeviceKey";
			public const string ConsignmentImageCreatedDateIdTimeZone = "ConsignmentImageCreatedDateIdTimeZone";
			public const string ConsignmentImageInternalImport = "ConsignmentImageInternalImport";
			public const string ConsignmentImageIdImportRule = "ConsignmentImageIdImportRule";
			public const string ConsignmentImageApiImportTag = "ConsignmentImageApiImportTag";
			public const string ConsignmentImageAgentIdClient = "ConsignmentImageAgentIdClient";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Property names on the entity, paired with the matching column in the constructor; here
		/// each equals its column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdConsignmentImage = "IdConsignmentImage";
			public const string IdConsignment = "IdConsignment";
			public const string ConsignmentImageCreatedDate = "ConsignmentImageCreatedDate";
			public const string ConsignmentImageCreatedBy = "ConsignmentImageCreatedBy";
			public const string IdUser = "IdUser";
			public const string ConsignmentImageStatus = "ConsignmentImageStatus";
			public const string ConsignmentImageLat = "ConsignmentImageLat";
			public const string ConsignmentImageLong = "ConsignmentImageLong";
			public const string ConsignmentImageAddVia = "ConsignmentImageAddVia";
			public const string ConsignmentImageType = "ConsignmentImageType";
			public const string IdFileLocation = "IdFileLocation";
			public const string ConsignmentImageReplicateStatus = "ConsignmentImageReplicateStatus";
			public const string ConsignmentImagePickupRelated = "ConsignmentImagePickupRelated";
			public const string ConsignmentImageLatLongReadTime = "ConsignmentImageLatLongReadTime";
			public const string IdDevice = "IdDevice";
			public const string ConsignmentUniqueDeviceKey = "ConsignmentUniqueDeviceKey";
			public const string ConsignmentImageCreatedDateIdTimeZone = "ConsignmentImageCreatedDateIdTimeZone";
			public const string ConsignmentImageInternalImport = "ConsignmentImageInternalImport";
			public const string ConsignmentImageIdImportRule = "ConsignmentImageIdImportRule";
			public const string ConsignmentImageApiImportTag = "ConsignmentImageApiImportTag";
			public const string ConsignmentImageAgentIdClient = "ConsignmentImageAgentIdClient";
		}
		#endregion		
		
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it to get the provider metadata.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" is registered in this class; a name missing from the dictionary
			// makes the indexer throw KeyNotFoundException before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region Property Methods
		/// <summary>
		/// Runs once, from the _esDefault initializer; its return value of 0 exists only so it can
		/// initialize that field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			
			// Holds the lock on the type while the shared dictionary and instance are created and
			// filled.
			lock (typeof(ConsignmentImageMetadata))
			{
				if (ConsignmentImageMetadata.mapDelegates == null)
				{
					ConsignmentImageMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConsignmentImageMetadata.meta == null)
				{
					ConsignmentImageMetadata.meta = new ConsignmentImageMetadata();
				}

				// Binds the delegate to the shared instance, so every lookup fills and reads that
				// instance's provider map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// can happen only once per key.
				mapDelegates.Add("esDefault", mapMethod);
				// Calls the delegate right away, so the "esDefault" provider map is built during
				// static initialization and not on first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider metadata on the first call and caches it in m_providerMetadataMaps
		/// under "esDefault"; later calls return the cached object. When called with "esDefault"
		/// the checked key and the stored key are the same, so the map is built only once.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Each key must equal a ColumnNames value; each entry pairs the SQL type name with
				// the CLR type the constructor gave that column, e.g. bigint with System.Int64 and
				// bit with System.Boolean.
				meta.AddTypeMap("IdConsignmentImage", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentImageCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentImageCreatedBy", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentImageStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentImageLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentImageLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentImageAddVia", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentImageType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentImageReplicateStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentImagePickupRelated", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentImageLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentUniqueDeviceKey", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentImageCreatedDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentImageInternalImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentImageIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentImageApiImportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentImageAgentIdClient", new esTypeMap("bigint", "System.Int64"));			
				


				// The table that reads come from and writes go to.
				meta.Source = "ConsignmentImage";
				meta.Destination = "ConsignmentImage";
				
				// Stored procedures the provider calls for insert, update, delete, load all and
				// load by primary key.
				meta.spInsert = "proc_ConsignmentImageInsert";				
				meta.spUpdate = "proc_ConsignmentImageUpdate";		
				meta.spDelete = "proc_ConsignmentImageDelete";
				meta.spLoadAll = "proc_ConsignmentImageLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentImageLoadByPrimaryKey";
				

				// Stored under the literal key "esDefault", which is the key returned below.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];		
		}
		
		#endregion
		
		/// <summary>
		/// The shared instance; it stays null until RegisterDelegateesDefault runs during static
		/// initialization.
		/// </summary>
		static private ConsignmentImageMetadata meta;

		/// <summary>
		/// Map name to delegate; filled once during static initialization and read by
		/// GetProviderMetadata.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	}
}
