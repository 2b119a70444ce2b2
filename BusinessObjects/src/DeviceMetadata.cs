/*
 * Describes the Device table to EntitySpaces: one column entry per field, plus a per-provider type
 * map with the table name and stored procedure names. When the type is first used, the static
 * initialiser at the end builds one shared instance, which Meta() returns. It also registers an
 * "esDefault" delegate bound to that instance and calls it once, so the provider map is cached
 * before any caller asks for it. GetProviderMetadata looks up a delegate by map name, and that
 * delegate builds the map once and then returns the cached copy.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable, so an instance, including the column collection and cached provider maps it
	/// holds through the base class, can travel with serialized entities; the static registry
	/// fields at the end are not part of that state.
	/// </summary>
	[Serializable]
	public class DeviceMetadata : esMetadata, IMetadata
	{

		/// <summary>
		/// Builds the column list in table order; each column's ordinal argument (0 to 30) equals
		/// its position in the add sequence, so a new column must take the next ordinal and be
		/// added last to keep the two in step.
		/// </summary>
		public DeviceMetadata()
		{
            // The column collection lives in the base-class field, which the Columns property
            // returns, so it must be filled here before any query or entity reads it.
            m_columns = new esColumnMetadataCollection();
			// A single variable is reused for every column; each Add takes the object just built,
			// and the next assignment starts a fresh one, so earlier entries are not overwritten.
			esColumnMetadata c;
            
            // The only key column: it is marked as primary key and auto-increment and, unlike
            // every other column, is never marked nullable. Precision 19 is the digit count of the
            // largest Int64, 9,223,372,036,854,775,807.
            c = new esColumnMetadata("IdDevice", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.IdDevice;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);				
				
			// String columns carry their maximum length (100 here), which must match the varchar
			// size the table allows.
			c = new esColumnMetadata("DeviceSerial", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceSerial;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceManufactor", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceManufactor;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceName", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdUser", 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdClient", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentLat", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLat;
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentLong", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLong;
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			// Int32 columns use precision 10, the digit count of the largest Int32, 2,147,483,647.
			c = new esColumnMetadata("DeviceCurrentVersion", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentVersion;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			// Date and boolean columns set no precision or length, only nullability.
			c = new esColumnMetadata("DeviceLastCheckin", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceLastCheckin;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceVersionSource", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceVersionSource;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceHideGPSDataInternalUse", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceHideGPSDataInternalUse;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceGpsIsEnabled", 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceGpsIsEnabled;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentLatLngSetTime", 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLatLngSetTime;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceTagName", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceTagName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceStatus", 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceTagGroup", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceTagGroup;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceGoogleGmsInstalled", 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceGoogleGmsInstalled;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceGoogleMapInstalled", 18, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceGoogleMapInstalled;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			// The four decimal columns (ordinals 19 to 22) use precision 19 and map to the
			// provider type "money" in esDefault below.
			c = new esColumnMetadata("DeviceCurrentLatLngAccuracy", 19, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLatLngAccuracy;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentLatLngAltitude", 20, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLatLngAltitude;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentLatLngBearing", 21, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLatLngBearing;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentLatLngSpeed", 22, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentLatLngSpeed;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceLatLngDisplayName", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceLatLngDisplayName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceMapIcon", 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceMapIcon;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdVehicle1", 25, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle1;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdVehicle2", 26, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle2;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdVehicle3", 27, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle3;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdVehicle4", 28, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle4;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			c = new esColumnMetadata("DeviceCurrentIdVehicle5", 29, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle5;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);				
				
			// The last column, ordinal 30, and the widest string column at 300 characters.
			c = new esColumnMetadata("DevicePushToken", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = DeviceMetadata.PropertyNames.DevicePushToken;
			c.CharacterMaxLength = 300;
			c.IsNullable = true;
			m_columns.Add(c);			
		}
        
		/// <summary>
		/// Returns the shared instance the static initialiser created; it is non-null once the type
		/// has been initialised, because initialisation runs before this method can execute.
		/// </summary>
		static public DeviceMetadata Meta()
		{
			return meta;
		}	
		
        /// <summary>
        /// Exposes the identifier held by the base class unchanged.
        /// </summary>
        public Guid DataID
        {
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Always false, so this metadata does not switch between several providers.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the same collection the constructor filled, not a copy, so changes made through
        /// it affect every user of this instance.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get { return base.m_columns; }
        }

        #region ColumnNames
        /// <summary>
        /// Database column names; each string is also the first argument passed for that column in
        /// the constructor, so renaming a column means changing both places.
        /// </summary>
        public class ColumnNames
        { 
			public const string IdDevice = "IdDevice";
			public const string DeviceSerial = "DeviceSerial";
			public const string DeviceManufactor = "DeviceManufactor";
			public const string DeviceName = "DeviceName";
			public const string DeviceCurrentIdUser = "DeviceCurrentIdUser";
			public const string DeviceCurrentIdClient = "DeviceCurrentIdClient";
			public const string DeviceCurrentLat = "DeviceCurrentLat";
			public const string DeviceCurrentLong = "DeviceCurrentLong";
			public const string DeviceCurrentVersion = "DeviceCurrentVersion";
			public const string DeviceLastCheckin = "DeviceLastCheckin";
			public const string DeviceVersionSource = "DeviceVersionSource";
			public const string DeviceHideGPSDataInternalUse = "DeviceHideGPSDataInternalUse";
			public const string DeviceGpsIsEnabled = "DeviceGpsIsEnabled";
			public const string DeviceCurrentLatLngSetTime = "DeviceCurrentLatLngSetTime";
			public const string DeviceTagName = "DeviceTagName";
			public const string DeviceStatus = "DeviceStatus";
			public const string DeviceTagGroup = "DeviceTagGroup";
			public const string DeviceGoogleGmsInstalled = "DeviceGoogleGmsInstalled";
			public const string DeviceGoogleMapInstalled = "DeviceGoogleMapInstalled";
			public const string DeviceCurrentLatLngAccuracy = "DeviceCurrentLatLngAccuracy";
			public const string DeviceCurrentLatLngAltitude = "DeviceCurrentLatLngAltitude";
			public const string DeviceCurrentLatLngBearing = "DeviceCurrentLatLngBearing";
			public const string DeviceCurrentLatLngSpeed = "DeviceCurrentLatLngSpeed";
			public const string DeviceLatLngDisplayName = "DeviceLatLngDisplayName";
			public const string DeviceMapIcon = "DeviceMapIcon";
			public const string DeviceCurrentIdVehicle1 = "DeviceCurrentIdVehicle1";
			public const string DeviceCurrentIdVehicle2 = "DeviceCurrentIdVehicle2";
			public const string DeviceCurrentIdVehicle3 = "DeviceCurrentIdVehicle3";
			public const string DeviceCurrentIdVehicle4 = "DeviceCurrentIdVehicle4";
			public const string DeviceCurrentIdVehicle5 = "DeviceCurrentIdVehicle5";
			public const string DevicePushToken = "DevicePushToken";
		}
        #endregion
    	
        #region PropertyNames
        /// <summary>
        /// Entity property names used as each column's PropertyName; they are identical to the
        /// column names, so each property maps to a column of the same name.
        /// </summary>
        public class PropertyNames
        { 
			public const string IdDevice = "IdDevice";
			public const string DeviceSerial = "DeviceSerial";
			public const string DeviceManufactor = "DeviceManufactor";
			public const string DeviceName = "DeviceName";
			public const string DeviceCurrentIdUser = "DeviceCurrentIdUser";
			public const string DeviceCurrentIdClient = "DeviceCurrentIdClient";
			public const string DeviceCurrentLat = "DeviceCurrentLat";
			public const string DeviceCurrentLong = "DeviceCurrentLong";
			public const string DeviceCurrentVersion = "DeviceCurrentVersion";
			public const string DeviceLastCheckin = "DeviceLastCheckin";
			public const string DeviceVersionSource = "DeviceVersionSource";
			public const string DeviceHideGPSDataInternalUse = "DeviceHideGPSDataInternalUse";
			public const string DeviceGpsIsEnabled = "DeviceGpsIsEnabled";
			public const string DeviceCurrentLatLngSetTime = "DeviceCurrentLatLngSetTime";
			public const string DeviceTagName = "DeviceTagName";
			public const string DeviceStatus = "DeviceStatus";
			public const string DeviceTagGroup = "DeviceTagGroup";
			public const string DeviceGoogleGmsInstalled = "DeviceGoogleGmsInstalled";
			public const string DeviceGoogleMapInstalled = "DeviceGoogleMapInstalled";
			public const string DeviceCurrentLatLngAccuracy = "DeviceCurrentLatLngAccuracy";
			public const string DeviceCurrentLatLngAltitude = "DeviceCurrentLatLngAltitude";
			public const string DeviceCurrentLatLngBearing = "DeviceCurrentLatLngBearing";
			public const string DeviceCurrentLatLngSpeed = "DeviceCurrentLatLngSpeed";
			public const string DeviceLatLngDisplayName = "DeviceLatLngDisplayName";
			public const string DeviceMapIcon = "DeviceMapIcon";
			public const string DeviceCurrentIdVehicle1 = "DeviceCurrentIdVehicle1";
			public const string DeviceCurrentIdVehicle2 = "DeviceCurrentIdVehicle2";
			public const string DeviceCurrentIdVehicle3 = "DeviceCurrentIdVehicle3";
			public const string DeviceCurrentIdVehicle4 = "DeviceCurrentIdVehicle4";
			public const string DeviceCurrentIdVehicle5 = "DeviceCurrentIdVehicle5";
			public const string DevicePushToken = "DevicePushToken";
		}
        #endregion

        /// <summary>
        /// Starts empty and is never filled here; the field and the MergeFieldList property hand
        /// out the same list instance, so additions through either one are visible through both.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
    	
        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }
    	
        #region m_providerMetadataMaps
		/// <summary>
		/// Resolves a provider map by name through the static delegate table; only "esDefault" is
		/// registered here.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch is reached only if a null delegate was stored under
			// that name.
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
			{
				// The delegate is bound to the shared instance, so the returned map comes from
				// that instance's cache whichever instance this method is called on.
				return mapMethod(mapName);
			}
			return null;
		}
		#endregion		   

        #region mapDelegates
        /// <summary>
        /// Runs once, from the initialiser of _esDefault during type initialisation. It fills the
        /// static table and instance before any other member can use them, and its return value
        /// serves only to give that field something to hold.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
			// This is only executed once per the life of the application
			lock (typeof(DeviceMetadata))
			{
                // These null checks let the method run safely even if the fields were already set;
                // at first type initialisation both are still null.
                if (DeviceMetadata.mapDelegates == null)
                {
                    DeviceMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (DeviceMetadata.meta == null)
                {
                    DeviceMetadata.meta = new DeviceMetadata();
                }

                // Binding to the shared instance means every lookup, from any DeviceMetadata,
                // reads and fills that one instance's provider cache.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Add throws on a duplicate key, so this line relies on the method running only
                // once.
                mapDelegates.Add("esDefault", mapMethod);
                // Builds and caches the default map now, so later calls only read the cache.
                mapMethod("esDefault");
            }
			return 0;
		}	

		/// <summary>
		/// Builds the provider-specific map on first call and returns the cached one afterwards.
		/// The cache is checked under mapName but written and read under the fixed key "esDefault";
		/// because "esDefault" is the only registered name, these are the same key in practice.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!this.m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a column with its database type and CLR type; the column names
				// and CLR types must agree with the column list in the constructor, for example
				// bigint with System.Int64 for IdDevice.
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceSerial", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceManufactor", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceCurrentIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceCurrentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceCurrentLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceCurrentLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceCurrentVersion", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DeviceLastCheckin", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DeviceVersionSource", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceHideGPSDataInternalUse", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DeviceGpsIsEnabled", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DeviceCurrentLatLngSetTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DeviceTagName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DeviceTagGroup", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceGoogleGmsInstalled", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DeviceGoogleMapInstalled", new esTypeMap("bit", "System.Boolean"));
				// The decimal columns use the "money" database type, matching the System.Decimal
				// columns given precision 19 in the constructor.
				meta.AddTypeMap("DeviceCurrentLatLngAccuracy", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DeviceCurrentLatLngAltitude", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DeviceCurrentLatLngBearing", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DeviceCurrentLatLngSpeed", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DeviceLatLngDisplayName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeviceMapIcon", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DeviceCurrentIdVehicle1", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceCurrentIdVehicle2", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceCurrentIdVehicle3", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceCurrentIdVehicle4", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DeviceCurrentIdVehicle5", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DevicePushToken", new esTypeMap("varchar", "System.String"));			
				
				
				
				// The same table name serves for reading and writing.
				meta.Source = "Device";
				meta.Destination = "Device";
				
				// Names of the stored procedures for insert, update, delete, load-all and
				// load-by-key; each must exist in the database under exactly these names for those
				// operations to run.
				meta.spInsert = "proc_DeviceInsert";				
				meta.spUpdate = "proc_DeviceUpdate";		
				meta.spDelete = "proc_DeviceDelete";
				meta.spLoadAll = "proc_DeviceLoadAll";
				meta.spLoadByPrimaryKey = "proc_DeviceLoadByPrimaryKey";
				
                // Cached on this instance's map dictionary, so the build work above happens only
                // on the first call.
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

			// Both branches end here, so callers always get the cached object, never a new one.
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

        /// <summary>
        /// The shared instance; it has no initialiser of its own, so the value set by
        /// RegisterDelegateesDefault is not overwritten later.
        /// </summary>
        static private DeviceMetadata meta;
        /// <summary>
        /// Map name to builder delegate; protected so subclasses can read it, and filled only by
        /// RegisterDelegateesDefault.
        /// </summary>
        static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Its initialiser triggers all registration during type initialisation. Static
        /// initialisers run in textual order, so if meta or mapDelegates ever gained an initialiser
        /// placed after this line, that initialiser would overwrite what RegisterDelegateesDefault
        /// set.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
