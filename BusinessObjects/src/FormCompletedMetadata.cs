/*
 * Describes the FormCompleted table to the EntitySpaces runtime. One shared instance holds 25
 * column descriptors, built by the constructor in ordinal order, plus a provider map of database
 * types, table names and stored procedure names. Initializing the static field _esDefault runs
 * RegisterDelegateesDefault, which creates that singleton. It then registers the singleton's
 * esDefault method under "esDefault" and calls it once so the provider map is cached. Query
 * classes reach all of this through Meta(), and GetProviderMetadata looks a delegate up by map
 * name and invokes it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata on top of esMetadata, whose protected m_columns, m_dataID and
	/// m_providerMetadataMaps hold the state the members below expose.
	/// </summary>
	[Serializable]
	public class FormCompletedMetadata : esMetadata, IMetadata
	{
		#region Static Meta Properties
		
		// Shared/Static Meta
		static private FormCompletedMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds or returns its metadata; it is filled
		/// only by RegisterDelegateesDefault, which adds the single key "esDefault".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Reading the static field meta forces the static initializers to run first, so the
		/// singleton already exists by the time any caller gets here.
		/// </summary>
		public static FormCompletedMetadata Meta()
		{
			return meta;
		}
		
		#endregion
		
		/// <summary>
		/// Exposes the base class's m_dataID unchanged.
		/// </summary>
		public System.Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// Fixed at false; only the single "esDefault" provider map is registered.
		/// </summary>
		public bool MultiProviderMode { get { return false; } }
		
		/// <summary>
		/// The 25 descriptors filled by the constructor, with ordinals 0 to 24.
		/// </summary>
		public esColumnMetadataCollection Columns	
		{
			get	{ return base.m_columns; }
		}	
		
		/// <summary>
		/// Returns the live list rather than a copy, so items a caller adds are seen by every later
		/// reader of this instance.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so such a name never reaches the null check; with the registration
			// shown, only "esDefault" resolves.
			MapToMeta mapMethod = mapDelegates[mapName];
			// Guards only against a null delegate stored under a registered key.
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			return null;
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names used by the descriptors and by the query items; each value equals
		/// its PropertyNames counterpart, and the constructor pairs the two on every descriptor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdFormCompleted = "IdFormCompleted";
			public const string IdForm = "IdForm";
			public const string FormCompletedDate = "FormCompletedDate";
			public const string FormCompletedByIdUser = "FormCompletedByIdUser";
			public const string FormCompletedStatus = "FormCompletedStatus";
			public const string FormCompletedByIdVehicle = "FormCompletedByIdVehicle";
			public const string FormCompletedScanValueType = "FormCompletedScanValueType";
			public const string FormCompletedBasedOnType = "FormCompletedBasedOnType";
			public const string FormCompletedAlertEmailAddress = "FormCompletedAlertEmailAddress";
			public const string FormCompletedTitle = "FormCompletedTitle";
			public const string IdClient = "IdClient";
			public const string FormCompletedLat = "FormCompletedLat";
			public const string FormCompletedLong = "FormCompletedLong";
			public const string FormCompletedLatLongReadTime = "FormCompletedLatLongReadTime";
			public const string FormCompletedMedium = "FormCompletedMedium";
			public const string FormCompletedEventType = "FormCompletedEventType";
			public const string FormCompletedFlagWithAlerts = "FormCompletedFlagWithAlerts";
			public const string FormCompletedFlagClearedByIdUser = "FormCompletedFlagClearedByIdUser";
			public const string FormCompletedFlagClearedDateTime = "FormCompletedFlagClearedDateTime";
			public const string FormCompletedAdminNotes = "FormCompletedAdminNotes";
			public const string FormCompletedAlertSmsPhone = "FormCompletedAlertSmsPhone";
			public const string FormCompletedHeadport = "FormCompletedHeadport";
			public const string FormCompletedFormToCustomerServiceTicket = "FormCompletedFormToCustomerServiceTicket";
			public const string FormCompletedIdFileLocation = "FormCompletedIdFileLocation";
			public const string FormCompletedCrc = "FormCompletedCrc";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Entity property names assigned to each descriptor's PropertyName; every value here
		/// matches the same-named ColumnNames entry.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdFormCompleted = "IdFormCompleted";
			public const string IdForm = "IdForm";
			public const string FormCompletedDate = "FormCompletedDate";
			public const string FormCompletedByIdUser = "FormCompletedByIdUser";
			public const string FormCompletedStatus = "FormCompletedStatus";
			public const string FormCompletedByIdVehicle = "FormCompletedByIdVehicle";
			public const string FormCompletedScanValueType = "FormCompletedScanValueType";
			public const string FormCompletedBasedOnType = "FormCompletedBasedOnType";
			public const string FormCompletedAlertEmailAddress = "FormCompletedAlertEmailAddress";
			public const string FormCompletedTitle = "FormCompletedTitle";
			public const string IdClient = "IdClient";
			public const string FormCompletedLat = "FormCompletedLat";
			public const string FormCompletedLong = "FormCompletedLong";
			public const string FormCompletedLatLongReadTime = "FormCompletedLatLongReadTime";
			public const string FormCompletedMedium = "FormCompletedMedium";
			public const string FormCompletedEventType = "FormCompletedEventType";
			public const string FormCompletedFlagWithAlerts = "FormCompletedFlagWithAlerts";
			public const string FormCompletedFlagClearedByIdUser = "FormCompletedFlagClearedByIdUser";
			public const string FormCompletedFlagClearedDateTime = "FormCompletedFlagClearedDateTime";
			public const string FormCompletedAdminNotes = "FormCompletedAdminNotes";
			public const string FormCompletedAlertSmsPhone = "FormCompletedAlertSmsPhone";
			public const string FormCompletedHeadport = "FormCompletedHeadport";
			public const string FormCompletedFormToCustomerServiceTicket = "FormCompletedFormToCustomerServiceTicket";
			public const string FormCompletedIdFileLocation = "FormCompletedIdFileLocation";
			public const string FormCompletedCrc = "FormCompletedCrc";
		}
		#endregion
		
		/// <summary>
		/// Starts empty, and the constructor adds nothing to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Adds one descriptor per column, passing its ordinal as the second argument. Int64
		/// columns get NumericPrecision 19 and Int32 columns get 10, the digit counts of
		/// long.MaxValue (9,223,372,036,854,775,807) and int.MaxValue (2,147,483,647).
		/// </summary>
		public FormCompletedMetadata()
		{

			// Replaces the base collection, so each new instance starts with exactly these
			// descriptors.
			m_columns = new esColumnMetadataCollection();
			// Reused for every descriptor; each one is added to m_columns before c is reassigned.
			esColumnMetadata c;
			
			// The only column marked as primary key and auto-increment, so its value comes from
			// the database rather than from the entity.
			c = new esColumnMetadata(ColumnNames.IdFormCompleted, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdFormCompleted;
			c.IsInPrimaryKey = true;	
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdForm, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdForm;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IsNullable is left unset here, as it is for IdFormCompleted and FormCompletedStatus;
			// every other column sets it to true.
			c = new esColumnMetadata(ColumnNames.FormCompletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.FormCompletedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedByIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.FormCompletedByIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedStatus, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.FormCompletedStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedByIdVehicle, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.FormCompletedByIdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// String columns carry CharacterMaxLength instead of NumericPrecision; the lengths
			// used are 50, 100, 500 and 2000, and all map to varchar in esDefault.
			c = new esColumnMetadata(ColumnNames.FormCompletedScanValueType, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedScanValueType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedBasedOnType, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.FormCompletedBasedOnType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedAlertEmailAddress, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedAlertEmailAddress;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedTitle, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdClient, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedLat, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedLat;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedLong, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedLong;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedLatLongReadTime, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.FormCompletedLatLongReadTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedMedium, 14, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.FormCompletedMedium;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedEventType, 15, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.FormCompletedEventType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Boolean column, mapped to the database type bit in the esDefault type map.
			c = new esColumnMetadata(ColumnNames.FormCompletedFlagWithAlerts, 16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.FormCompletedFlagWithAlerts;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedFlagClearedByIdUser, 17, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.FormCompletedFlagClearedByIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedFlagClearedDateTime, 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.FormCompletedFlagClearedDateTime;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Longest text column, at 2000 characters.
			c = new esColumnMetadata(ColumnNames.FormCompletedAdminNotes, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedAdminNotes;
			c.CharacterMaxLength = 2000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedAlertSmsPhone, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedAlertSmsPhone;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedHeadport, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedHeadport;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedFormToCustomerServiceTicket, 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.FormCompletedFormToCustomerServiceTicket;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FormCompletedIdFileLocation, 23, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.FormCompletedIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Last descriptor, ordinal 24; the esDefault type map lists the same 25 names.
			c = new esColumnMetadata(ColumnNames.FormCompletedCrc, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.FormCompletedCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		#region Provider Metadata
		
		/// <summary>
		/// Exists for the side effect of running RegisterDelegateesDefault during type
		/// initialization; the stored 0 is not read anywhere in the code shown.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// The lock on the type object serializes registration; mapDelegates.Add throws
		/// ArgumentException if "esDefault" is already present.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(FormCompletedMetadata))
			{
				// The null checks keep an existing dictionary or singleton instead of replacing
				// it.
				if(FormCompletedMetadata.mapDelegates == null)
				{
					FormCompletedMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(FormCompletedMetadata.meta == null)
				{
					// Runs the constructor above, so the column collection exists before the
					// provider map is built.
					FormCompletedMetadata.meta = new FormCompletedMetadata();
				}
				
				// The delegate is bound to the singleton, so every invocation fills and reads that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked once here, so the provider map is built during registration rather than
				// on first use.
				mapMethod("esDefault");
			}
			// The value only initializes _esDefault.
			return 0;
		}
	
		
		/// <summary>
		/// Builds the provider metadata on the first call and caches it, so later calls return the
		/// same object. The presence check uses mapName, while the store and lookup use the literal
		/// "esDefault"; the two agree because the delegate is registered only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static singleton field of the same name; inside this
				// block it is the new provider metadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each entry pairs a ColumnNames value with its database type and CLR type,
				// mirroring the constructor's descriptors one for one: Int64 to bigint, Int32 to
				// int, String to varchar, DateTime to datetime.
				meta.AddTypeMap("IdFormCompleted", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdForm", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormCompletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FormCompletedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormCompletedStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCompletedByIdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormCompletedScanValueType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedBasedOnType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCompletedAlertEmailAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormCompletedLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FormCompletedMedium", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCompletedEventType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCompletedFlagWithAlerts", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FormCompletedFlagClearedByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormCompletedFlagClearedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("FormCompletedAdminNotes", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedAlertSmsPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedHeadport", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("FormCompletedFormToCustomerServiceTicket", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormCompletedIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("FormCompletedCrc", new esTypeMap("varchar", "System.String"));			
				
				// Both the table read from and the table written to are FormCompleted.
				meta.Source = "FormCompleted";
				meta.Destination = "FormCompleted";
				
				// Stored procedure names for insert, update, delete, load all and load by primary
				// key.
				meta.spInsert = "proc_FormCompletedInsert";				
				meta.spUpdate = "proc_FormCompletedUpdate";		
				meta.spDelete = "proc_FormCompletedDelete";
				meta.spLoadAll = "proc_FormCompletedLoadAll";
				meta.spLoadByPrimaryKey = "proc_FormCompletedLoadByPrimaryKey";
				
				// Stored under the literal "esDefault", whatever mapName was passed.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached object, whether it was just built or already present.
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
	}
}
