using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Metadata for the ConsignmentPod table. It gives each column's name, CLR type, size and
	/// nullability, plus the table and stored procedure names the data layer uses. One shared
	/// instance is built at type initialization and returned by Meta().
	/// </summary>
	[Serializable]
	public class ConsignmentPodMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton set once by RegisterDelegateesDefault. It is non-null after the type's static
		/// initialization completes.
		/// </summary>
		private static ConsignmentPodMetadata meta;
		/// <summary>
		/// Maps each provider map name to the method that builds its metadata. It is filled only
		/// under the type lock in RegisterDelegateesDefault.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty for each instance. This class never adds to it.
		/// </summary>
		public List<String> mergeFieldList = new List<String>();

			
		/// <summary>
		/// Declares one metadata entry per column. The ordinal passed as the second argument runs
		/// from 0 to 34 in table order and must stay unique and contiguous when columns are added
		/// or removed.
		/// </summary>
		public ConsignmentPodMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// This column is the only primary key and is an identity column, so the database
			// assigns its value on insert. Callers should not expect to set it.
			c = new esColumnMetadata(ColumnNames.IdConsignmentPod, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentPod;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.IdConsignmentImage, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentImage;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodMergedImageIdFileLocation, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentPodMergedImageIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			// ConsignmentPodDate, ConsignmentPodDriver, ConsignmentPodReceivedByFirst and
			// ConsignmentPodReceivedByLast are not marked nullable. The same holds for the notes,
			// type and status columns. Saving a record with these unset may be rejected by the
			// database.
			c = new esColumnMetadata(ColumnNames.ConsignmentPodDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ConsignmentPodDate;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodDriver, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodDriver;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.IdUser, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodReceivedByFirst, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodReceivedByFirst;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodReceivedByLast, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodReceivedByLast;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodRejectedNotes, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodRejectedNotes;
			c.CharacterMaxLength = 1024;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodDriverNotes, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodDriverNotes;
			c.CharacterMaxLength = 1024;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodType, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodType;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodStatus, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodStatus;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodReplicateStatus, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ConsignmentPodReplicateStatus;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodPickupRelated, 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ConsignmentPodPickupRelated;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodQtySignedFor, 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ConsignmentPodQtySignedFor;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodSignatureCoords, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodSignatureCoords;
			// 2147483647 is Int32.MaxValue. It is the length reported for a varchar(max) column,
			// so this field has no practical length cap at the mapping level.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.IdDevice, 17, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			// Latitude and longitude are stored as strings of up to 50 characters, not as numbers.
			// Any parsing or range checks have to happen in the calling code.
			c = new esColumnMetadata(ColumnNames.ConsignmentPodLat, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodLat;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodLong, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodLong;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodLatLongReadTime, 20, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ConsignmentPodLatLongReadTime;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodDeliveryGroupTag, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodDeliveryGroupTag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodDateIdTimeZone, 22, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentPodDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodInternalImport, 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ConsignmentPodInternalImport;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodArrivalTime, 24, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ConsignmentPodArrivalTime;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodIdImportRule, 25, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentPodIdImportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodApiImportTag, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodApiImportTag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodAgentIdClient, 27, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentPodAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.IdVehicle, 28, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			// A NumericPrecision of 19 on these Decimal columns reflects the precision of SQL
			// money, not an integer width.
			c = new esColumnMetadata(ColumnNames.ConsignmentPodMinutesOnSite, 29, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.ConsignmentPodMinutesOnSite;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodTag, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ConsignmentPodTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodIdFormCompleted, 31, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ConsignmentPodIdFormCompleted;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodApproxDistFromKnownLocation, 32, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.ConsignmentPodApproxDistFromKnownLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.IdClient, 33, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);


			c = new esColumnMetadata(ColumnNames.ConsignmentPodMinutesOnSiteGeofence, 34, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.ConsignmentPodMinutesOnSiteGeofence;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance created during static initialization, rather than a new one
		/// per call.
		/// </summary>
		static public ConsignmentPodMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, so only the single "esDefault" provider map is used for this table.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false;	}
		}

        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }
		
	    public List<String> MergeFieldList
	    {
            get { return mergeFieldList; }
        }
		
		#pragma warning disable 162
		
		/// <summary>
		/// Returns the provider-specific type map and stored procedure names for the given map
		/// name. Only "esDefault" is registered by this class.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any map name other than
			// "esDefault", so the null branch below is reached only if a null delegate was stored
			// under a registered name.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if(null != mapDelegate)
			{
				return (EntitySpaces.Interfaces.esProviderSpecificMetadata)mapDelegate(mapName);
			}			
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Creates the shared instance and registers the "esDefault" mapping delegate. It runs once
		/// per application domain because it is reached only through the static initializer of
		/// _esDefault. Calling it a second time would throw, because Dictionary.Add rejects the
		/// duplicate "esDefault" key.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentPodMetadata))
			{
                if(ConsignmentPodMetadata.mapDelegates == null)
                {
                    ConsignmentPodMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
			
                // The null check keeps an existing instance if one was already assigned, so the
                // delegate registered below is always bound to the same object that Meta()
                // returns.
                if(ConsignmentPodMetadata.meta == null)
                {
                    ConsignmentPodMetadata.meta = new ConsignmentPodMetadata();
                }

                // The delegate is bound to the singleton instance, so every later lookup through
                // mapDelegates fills and reads that instance's provider map, whichever
                // ConsignmentPodMetadata object calls GetProviderMetadata.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoking the delegate here builds the provider-specific map at startup, so the
				// first data access does not pay for it. The returned metadata is discarded; it
				// stays cached in m_providerMetadataMaps.
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the provider map on the first call and caches it under "esDefault". Later calls
		/// return the cached object. The check uses mapName but the store and the return always use
		/// "esDefault", so only that name gives a cache hit.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field meta inside this block. Assignments below
				// fill the provider map, not the singleton.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each key here must match a ColumnNames constant exactly, because the provider
				// looks up database types by column name. The database type named here must agree
				// with the esSystemType declared for the same column in the constructor.
				meta.AddTypeMap("IdConsignmentPod", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdConsignmentImage", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodMergedImageIdFileLocation", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ConsignmentPodDriver", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodReceivedByFirst", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodReceivedByLast", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodRejectedNotes", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodDriverNotes", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodType", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodStatus", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodReplicateStatus", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("ConsignmentPodPickupRelated", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ConsignmentPodQtySignedFor", new esTypeMap("int", "System.Int32"));				
				meta.AddTypeMap("ConsignmentPodSignatureCoords", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodLat", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodLong", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ConsignmentPodDeliveryGroupTag", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodInternalImport", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("ConsignmentPodArrivalTime", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ConsignmentPodIdImportRule", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodApiImportTag", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodAgentIdClient", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));				
				// The three Decimal columns map to SQL money. Values are held to four decimal
				// places, and the range is bounded by money, not by System.Decimal. For example,
				// 12.345678 is stored as 12.3457.
				meta.AddTypeMap("ConsignmentPodMinutesOnSite", new esTypeMap("money", "System.Decimal"));				
				meta.AddTypeMap("ConsignmentPodTag", new esTypeMap("varchar", "System.String"));				
				meta.AddTypeMap("ConsignmentPodIdFormCompleted", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodApproxDistFromKnownLocation", new esTypeMap("money", "System.Decimal"));				
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));				
				meta.AddTypeMap("ConsignmentPodMinutesOnSiteGeofence", new esTypeMap("money", "System.Decimal"));			

				// Source is the table that is read and Destination is the table that is written.
				// Both point at the same table, so loads and saves stay symmetric.
				meta.Source = "ConsignmentPod";
				meta.Destination = "ConsignmentPod";
				
				// The insert, update, delete and load operations call these stored procedure
				// names. Renaming a procedure in the database requires changing the matching name
				// here, or the call fails at run time.
				meta.spInsert = "proc_ConsignmentPodInsert";				
				meta.spUpdate = "proc_ConsignmentPodUpdate";		
				meta.spDelete = "proc_ConsignmentPodDelete";
				meta.spLoadAll = "proc_ConsignmentPodLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentPodLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

		#pragma warning restore 162

		/// <summary>
		/// Static field initializers run before any static member of this class is first used, so
		/// this call builds the singleton and registers the "esDefault" map before Meta() can be
		/// reached. The field exists only to trigger that run; its value is always 0.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	
		#region String Property Names
		/// <summary>
		/// Database column names for the table. Provider type-map keys must match these exactly.
		/// </summary>
		public class ColumnNames
		{
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdConsignmentPod]
			  /// Primary Key, Identity, Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdConsignmentPod = "IdConsignmentPod";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdConsignment]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdConsignment = "IdConsignment";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdConsignmentImage]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdConsignmentImage = "IdConsignmentImage";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodMergedImageIdFileLocation]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodMergedImageIdFileLocation = "ConsignmentPodMergedImageIdFileLocation";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDate]
			  /// Data Type : datetime, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodDate = "ConsignmentPodDate";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDriver]
			  /// Data Type : varchar, Data Size : 100
			  /// </summary>			
			  public const string ConsignmentPodDriver = "ConsignmentPodDriver";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdUser]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdUser = "IdUser";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodReceivedByFirst]
			  /// Data Type : varchar, Data Size : 100
			  /// </summary>			
			  public const string ConsignmentPodReceivedByFirst = "ConsignmentPodReceivedByFirst";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodReceivedByLast]
			  /// Data Type : varchar, Data Size : 100
			  /// </summary>			
			  public const string ConsignmentPodReceivedByLast = "ConsignmentPodReceivedByLast";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodRejectedNotes]
			  /// Data Type : varchar, Data Size : 1024
			  /// </summary>			
			  public const string ConsignmentPodRejectedNotes = "ConsignmentPodRejectedNotes";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDriverNotes]
			  /// Data Type : varchar, Data Size : 1024
			  /// </summary>			
			  public const string ConsignmentPodDriverNotes = "ConsignmentPodDriverNotes";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodType]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodType = "ConsignmentPodType";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodStatus]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodStatus = "ConsignmentPodStatus";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodReplicateStatus]
			  /// Data Type : int, Data Size : 4
			  /// </summary>			
			  public const string ConsignmentPodReplicateStatus = "ConsignmentPodReplicateStatus";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodPickupRelated]
			  /// Data Type : bit, Data Size : 1
			  /// </summary>			
			  public const string ConsignmentPodPickupRelated = "ConsignmentPodPickupRelated";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodQtySignedFor]
			  /// Data Type : int, Data Size : 4
			  /// </summary>			
			  public const string ConsignmentPodQtySignedFor = "ConsignmentPodQtySignedFor";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodSignatureCoords]
			  /// Data Type : varchar, Data Size : 2147483647
			  /// </summary>			
			  public const string ConsignmentPodSignatureCoords = "ConsignmentPodSignatureCoords";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdDevice]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdDevice = "IdDevice";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodLat]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodLat = "ConsignmentPodLat";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodLong]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodLong = "ConsignmentPodLong";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodLatLongReadTime]
			  /// Data Type : datetime, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodLatLongReadTime = "ConsignmentPodLatLongReadTime";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDeliveryGroupTag]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodDeliveryGroupTag = "ConsignmentPodDeliveryGroupTag";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDateIdTimeZone]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodDateIdTimeZone = "ConsignmentPodDateIdTimeZone";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodInternalImport]
			  /// Data Type : bit, Data Size : 1
			  /// </summary>			
			  public const string ConsignmentPodInternalImport = "ConsignmentPodInternalImport";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodArrivalTime]
			  /// Data Type : datetime, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodArrivalTime = "ConsignmentPodArrivalTime";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodIdImportRule]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodIdImportRule = "ConsignmentPodIdImportRule";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodApiImportTag]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodApiImportTag = "ConsignmentPodApiImportTag";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodAgentIdClient]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodAgentIdClient = "ConsignmentPodAgentIdClient";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdVehicle]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdVehicle = "IdVehicle";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodMinutesOnSite]
			  /// Data Type : money, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodMinutesOnSite = "ConsignmentPodMinutesOnSite";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodTag]
			  /// Data Type : varchar, Data Size : 250
			  /// </summary>			
			  public const string ConsignmentPodTag = "ConsignmentPodTag";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodIdFormCompleted]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodIdFormCompleted = "ConsignmentPodIdFormCompleted";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodApproxDistFromKnownLocation]
			  /// Data Type : money, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodApproxDistFromKnownLocation = "ConsignmentPodApproxDistFromKnownLocation";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdClient]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdClient = "IdClient";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodMinutesOnSiteGeofence]
			  /// Data Type : money, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodMinutesOnSiteGeofence = "ConsignmentPodMinutesOnSiteGeofence";			
		}
		#endregion
	
		#region Property Names
		/// <summary>
		/// Names of the entity properties bound to each column. They currently match the column
		/// names one to one, but code should use the matching class rather than assume the two stay
		/// equal.
		/// </summary>
		public class PropertyNames
		{			
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdConsignmentPod]
			  /// Primary Key, Identity, Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdConsignmentPod = "IdConsignmentPod";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdConsignment]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdConsignment = "IdConsignment";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdConsignmentImage]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdConsignmentImage = "IdConsignmentImage";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodMergedImageIdFileLocation]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodMergedImageIdFileLocation = "ConsignmentPodMergedImageIdFileLocation";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDate]
			  /// Data Type : datetime, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodDate = "ConsignmentPodDate";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDriver]
			  /// Data Type : varchar, Data Size : 100
			  /// </summary>			
			  public const string ConsignmentPodDriver = "ConsignmentPodDriver";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdUser]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdUser = "IdUser";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodReceivedByFirst]
			  /// Data Type : varchar, Data Size : 100
			  /// </summary>			
			  public const string ConsignmentPodReceivedByFirst = "ConsignmentPodReceivedByFirst";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodReceivedByLast]
			  /// Data Type : varchar, Data Size : 100
			  /// </summary>			
			  public const string ConsignmentPodReceivedByLast = "ConsignmentPodReceivedByLast";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodRejectedNotes]
			  /// Data Type : varchar, Data Size : 1024
			  /// </summary>			
			  public const string ConsignmentPodRejectedNotes = "ConsignmentPodRejectedNotes";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDriverNotes]
			  /// Data Type : varchar, Data Size : 1024
			  /// </summary>			
			  public const string ConsignmentPodDriverNotes = "ConsignmentPodDriverNotes";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodType]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodType = "ConsignmentPodType";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodStatus]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodStatus = "ConsignmentPodStatus";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodReplicateStatus]
			  /// Data Type : int, Data Size : 4
			  /// </summary>			
			  public const string ConsignmentPodReplicateStatus = "ConsignmentPodReplicateStatus";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodPickupRelated]
			  /// Data Type : bit, Data Size : 1
			  /// </summary>			
			  public const string ConsignmentPodPickupRelated = "ConsignmentPodPickupRelated";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodQtySignedFor]
			  /// Data Type : int, Data Size : 4
			  /// </summary>			
			  public const string ConsignmentPodQtySignedFor = "ConsignmentPodQtySignedFor";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodSignatureCoords]
			  /// Data Type : varchar, Data Size : 2147483647
			  /// </summary>			
			  public const string ConsignmentPodSignatureCoords = "ConsignmentPodSignatureCoords";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdDevice]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdDevice = "IdDevice";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodLat]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodLat = "ConsignmentPodLat";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodLong]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodLong = "ConsignmentPodLong";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodLatLongReadTime]
			  /// Data Type : datetime, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodLatLongReadTime = "ConsignmentPodLatLongReadTime";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDeliveryGroupTag]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodDeliveryGroupTag = "ConsignmentPodDeliveryGroupTag";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodDateIdTimeZone]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodDateIdTimeZone = "ConsignmentPodDateIdTimeZone";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodInternalImport]
			  /// Data Type : bit, Data Size : 1
			  /// </summary>			
			  public const string ConsignmentPodInternalImport = "ConsignmentPodInternalImport";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodArrivalTime]
			  /// Data Type : datetime, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodArrivalTime = "ConsignmentPodArrivalTime";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodIdImportRule]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodIdImportRule = "ConsignmentPodIdImportRule";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodApiImportTag]
			  /// Data Type : varchar, Data Size : 50
			  /// </summary>			
			  public const string ConsignmentPodApiImportTag = "ConsignmentPodApiImportTag";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodAgentIdClient]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodAgentIdClient = "ConsignmentPodAgentIdClient";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdVehicle]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdVehicle = "IdVehicle";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodMinutesOnSite]
			  /// Data Type : money, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodMinutesOnSite = "ConsignmentPodMinutesOnSite";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodTag]
			  /// Data Type : varchar, Data Size : 250
			  /// </summary>			
			  public const string ConsignmentPodTag = "ConsignmentPodTag";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodIdFormCompleted]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodIdFormCompleted = "ConsignmentPodIdFormCompleted";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodApproxDistFromKnownLocation]
			  /// Data Type : money, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodApproxDistFromKnownLocation = "ConsignmentPodApproxDistFromKnownLocation";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[IdClient]
			  /// Data Type : bigint, Data Size : 8
			  /// </summary>			
			  public const string IdClient = "IdClient";			
		
            
			  /// <summary>
			  /// Database column : [ConsignmentPod].[ConsignmentPodMinutesOnSiteGeofence]
			  /// Data Type : money, Data Size : 8
			  /// </summary>			
			  public const string ConsignmentPodMinutesOnSiteGeofence = "ConsignmentPodMinutesOnSiteGeofence";			
		}
		#endregion
	}
}
