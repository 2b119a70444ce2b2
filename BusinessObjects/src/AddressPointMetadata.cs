/*
 * Describes one database table to the EntitySpaces framework. The constructor lists its 34 columns
 * with .NET types, key flags, lengths and nullability. esDefault maps each column to a database
 * type name and names the table and stored procedures used for loading and saving. A static field
 * initializer runs RegisterDelegateesDefault during type initialization. That creates the shared
 * singleton returned by Meta(), stores a delegate to the singleton's esDefault under "esDefault"
 * in the static mapDelegates table, and calls it once so the provider map is built up front;
 * GetProviderMetadata on any instance then answers from that singleton's cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Only instance state takes part in serialization; the static singleton and delegate table are
	/// per process and are rebuilt by type initialization, not carried along with a serialized
	/// instance.
	/// </summary>
	[Serializable]
	public class AddressPointMetadata : esMetadata, IMetadata
	{
	
		#region AddressPointMetadata Method References
	
		/// <summary>
		/// Shared instance created during registration; its m_providerMetadataMaps holds the cached
		/// provider map that lookups return, because the registered delegate is bound to this
		/// object.
		/// </summary>
		private static AddressPointMetadata meta;
		
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; filled only by
		/// RegisterDelegateesDefault, where the sole key is "esDefault", and shared by every
		/// instance because it is static.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Starts empty and nothing here adds to it; the MergeFieldList property hands out this
		/// same list, so changes made through either are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Reading the static field triggers type initialization first, which runs the
		/// registration, so the singleton is already set when this returns.
		/// </summary>
		public static AddressPointMetadata Meta()
		{
			return meta;
		}
	
		#endregion
		
		/// <summary>
		/// Adds columns in ordinal order 0 to 33, and each ordinal must equal the column's position
		/// in the Add sequence, so a new column goes at the end or everything after it is
		/// renumbered. Each ColumnNames entry is paired with the PropertyNames member of the same
		/// name. Columns that never set IsNullable (IdAddressPoint, AddressPoint, AddressPoint2,
		/// AddressPointName, AddressPointCreatedDate, AddressPointEnabled, AddressPointExtraStatus)
		/// keep whatever default esColumnMetadata has.
		/// </summary>
		public AddressPointMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Primary key whose value the database assigns on insert. Precision 19 is the digit
			// count of Int64.MaxValue, 9,223,372,036,854,775,807, and the same figure is used for
			// every Int64 column below.
			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.IdAddressPoint, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointMetadata.PropertyNames.IdAddressPoint;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPoint, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPoint;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPoint2, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPoint2;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.IdSuburb, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointMetadata.PropertyNames.IdSuburb;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointName, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointName;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			// Coordinates are held as text capped at 12 characters; a value such as "-33.86881234"
			// uses exactly 12, so one more decimal place would not fit.
			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLat, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLat;
			c.CharacterMaxLength = 12;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLong, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLong;
			c.CharacterMaxLength = 12;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointCreatedDate, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastUsed, 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastUsed;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			// At 3000 characters this is the widest string column; its type map in esDefault is
			// plain varchar like the others, so the length limit lives here.
			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointPreviousReceiverNames, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointPreviousReceiverNames;
			c.CharacterMaxLength = 3000;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.IdClient, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointEnabled, 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointEnabled;
			m_columns.Add(c);

			// The only Decimal column; esDefault maps it to the database type "money", so a change
			// of type or precision here needs a matching change there.
			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointOverrideAddressCompareValue, 12, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointOverrideAddressCompareValue;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointExtraStatus, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointExtraStatus;
			// Int32 columns use precision 10, the digit count of Int32.MaxValue, 2,147,483,647.
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLatLongNotes, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLatLongNotes;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressSubIdClient, 15, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressSubIdClient;
			c.NumericPrecision = 19;
			c.Description = "This will be limited to this idclient (cusotmer of the client)";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastContactName, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastContactName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastContactPhone, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastContactPhone;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastSpecialInstructionsDelivery, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastSpecialInstructionsDelivery;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastSpecialInstructionsPickup, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastSpecialInstructionsPickup;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastContactEmail, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastContactEmail;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);

			// Boolean columns marked nullable can hold null as well as true and false;
			// AddressPointEnabled is the only Boolean column here left without IsNullable.
			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointReqParentCheck, 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointReqParentCheck;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointHeadportIdZone, 22, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointHeadportIdZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointHeadportIdZoneFailed, 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointHeadportIdZoneFailed;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointUsedCount, 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointUsedCount;
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointPickupRequireBooking, 25, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointPickupRequireBooking;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointDeliveryRequireBooking, 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointDeliveryRequireBooking;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLocationAccuracy, 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLocationAccuracy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// Second latitude and longitude pair, with the same 12-character text cap as
			// AddressPointLat and AddressPointLong.
			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointOrginalLat, 28, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointOrginalLat;
			c.CharacterMaxLength = 12;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointOrginalLong, 29, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointOrginalLong;
			c.CharacterMaxLength = 12;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLastCloseTime, 30, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLastCloseTime;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLookupCode, 31, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLookupCode;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointLocationType, 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointLocationType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(AddressPointMetadata.ColumnNames.AddressPointSalesGroup, 33, typeof(System.String), esSystemType.String);
			c.PropertyName = AddressPointMetadata.PropertyNames.AddressPointSalesGroup;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		}
			
		#region Properties & Fields
		
        /// <summary>
        /// Identifier kept by the esMetadata base, returned unchanged.
        /// </summary>
        public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Fixed at false: a single provider map, "esDefault", is registered for this table.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
			
		/// <summary>
		/// Returns the collection the constructor filled, as the same object rather than a copy, so
		/// changes through it affect this instance's metadata.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names passed as the first argument when the constructor creates each
		/// esColumnMetadata. esDefault repeats these strings as literals when keying its type maps,
		/// so renaming a column means changing both places.
		/// </summary>
		public class ColumnNames
		{
			public const string IdAddressPoint = "IdAddressPoint";
			public const string AddressPoint = "AddressPoint";
			public const string AddressPoint2 = "AddressPoint2";
			public const string IdSuburb = "IdSuburb";
			public const string AddressPointName = "AddressPointName";
			public const string AddressPointLat = "AddressPointLat";
			public const string AddressPointLong = "AddressPointLong";
			public const string AddressPointCreatedDate = "AddressPointCreatedDate";
			public const string AddressPointLastUsed = "AddressPointLastUsed";
			public const string AddressPointPreviousReceiverNames = "AddressPointPreviousReceiverNames";
			public const string IdClient = "IdClient";
			public const string AddressPointEnabled = "AddressPointEnabled";
			public const string AddressPointOverrideAddressCompareValue = "AddressPointOverrideAddressCompareValue";
			public const string AddressPointExtraStatus = "AddressPointExtraStatus";
			public const string AddressPointLatLongNotes = "AddressPointLatLongNotes";
			public const string AddressSubIdClient = "AddressSubIdClient";
			public const string AddressPointLastContactName = "AddressPointLastContactName";
			public const string AddressPointLastContactPhone = "AddressPointLastContactPhone";
			public const string AddressPointLastSpecialInstructionsDelivery = "AddressPointLastSpecialInstructionsDelivery";
			public const string AddressPointLastSpecialInstructionsPickup = "AddressPointLastSpecialInstructionsPickup";
			public const string AddressPointLastContactEmail = "AddressPointLastContactEmail";
			public const string AddressPointReqParentCheck = "AddressPointReqParentCheck";
			public const string AddressPointHeadportIdZone = "AddressPointHeadportIdZone";
			public const string AddressPointHeadportIdZoneFailed = "AddressPointHeadportIdZoneFailed";
			public const string AddressPointUsedCount = "AddressPointUsedCount";
			public const string AddressPointPickupRequireBooking = "AddressPointPickupRequireBooking";
			public const string AddressPointDeliveryRequireBooking = "AddressPointDeliveryRequireBooking";
			public const string AddressPointLocationAccuracy = "AddressPointLocationAccuracy";
			public const string AddressPointOrginalLat = "AddressPointOrginalLat";
			public const string AddressPointOrginalLong = "AddressPointOrginalLong";
			public const string AddressPointLastCloseTime = "AddressPointLastCloseTime";
			public const string AddressPointLookupCode = "AddressPointLookupCode";
			public const string AddressPointLocationType = "AddressPointLocationType";
			public const string AddressPointSalesGroup = "AddressPointSalesGroup";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Entity property names assigned to PropertyName for each column. The values currently
		/// equal ColumnNames, but the constructor pairs the two sets by member name, so either
		/// value can change on its own.
		/// </summary>
		public class PropertyNames
		{
			public const string IdAddressPoint = "IdAddressPoint";
			public const string AddressPoint = "AddressPoint";
			public const string AddressPoint2 = "AddressPoint2";
			public const string IdSuburb = "IdSuburb";
			public const string AddressPointName = "AddressPointName";
			public const string AddressPointLat = "AddressPointLat";
			public const string AddressPointLong = "AddressPointLong";
			public const string AddressPointCreatedDate = "AddressPointCreatedDate";
			public const string AddressPointLastUsed = "AddressPointLastUsed";
			public const string AddressPointPreviousReceiverNames = "AddressPointPreviousReceiverNames";
			public const string IdClient = "IdClient";
			public const string AddressPointEnabled = "AddressPointEnabled";
			public const string AddressPointOverrideAddressCompareValue = "AddressPointOverrideAddressCompareValue";
			public const string AddressPointExtraStatus = "AddressPointExtraStatus";
			public const string AddressPointLatLongNotes = "AddressPointLatLongNotes";
			public const string AddressSubIdClient = "AddressSubIdClient";
			public const string AddressPointLastContactName = "AddressPointLastContactName";
			public const string AddressPointLastContactPhone = "AddressPointLastContactPhone";
			public const string AddressPointLastSpecialInstructionsDelivery = "AddressPointLastSpecialInstructionsDelivery";
			public const string AddressPointLastSpecialInstructionsPickup = "AddressPointLastSpecialInstructionsPickup";
			public const string AddressPointLastContactEmail = "AddressPointLastContactEmail";
			public const string AddressPointReqParentCheck = "AddressPointReqParentCheck";
			public const string AddressPointHeadportIdZone = "AddressPointHeadportIdZone";
			public const string AddressPointHeadportIdZoneFailed = "AddressPointHeadportIdZoneFailed";
			public const string AddressPointUsedCount = "AddressPointUsedCount";
			public const string AddressPointPickupRequireBooking = "AddressPointPickupRequireBooking";
			public const string AddressPointDeliveryRequireBooking = "AddressPointDeliveryRequireBooking";
			public const string AddressPointLocationAccuracy = "AddressPointLocationAccuracy";
			public const string AddressPointOrginalLat = "AddressPointOrginalLat";
			public const string AddressPointOrginalLong = "AddressPointOrginalLong";
			public const string AddressPointLastCloseTime = "AddressPointLastCloseTime";
			public const string AddressPointLookupCode = "AddressPointLookupCode";
			public const string AddressPointLocationType = "AddressPointLocationType";
			public const string AddressPointSalesGroup = "AddressPointSalesGroup";
		}		
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name never registered, so the
		/// null branch only covers a key stored with a null delegate. With the shown registration
		/// the one accepted name is "esDefault".
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

        #endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to AddressPoint
		/// </summary>
		private static int RegisterDelegateesDefault()
        {
			// This is only executed once per the life of the application
			lock (typeof(AddressPointMetadata))
			{
                // Null checks keep existing fields if they are already set, and the lock
                // serializes any concurrent callers.
                if (AddressPointMetadata.mapDelegates == null)
                {
                    AddressPointMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (AddressPointMetadata.meta == null)
				{
					// The singleton is created here, inside type initialization, and owns the
					// cached provider map.
					AddressPointMetadata.meta = new AddressPointMetadata();
				}
				
				// The delegate is bound to the singleton, not to whichever instance later calls
				// GetProviderMetadata, so every caller shares one cached map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// must run only once per process; running it from the static field _esDefault
				// gives that.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate now builds and caches the provider map before any lookup
				// asks for it.
				mapMethod("esDefault");
			}
			// The return value exists only so the method can serve as the initializer of the
			// static field _esDefault.
			return 0;
		}
	
		/// <summary>
		/// Builds the provider metadata on the first call and returns the cached object on later
		/// calls. The local variable named meta shadows the static singleton field, so inside this
		/// method meta is the new esProviderSpecificMetadata.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
				// Each entry pairs a column name with a database type name and a .NET type name.
				// The keys must match the ColumnNames values, and the .NET types agree with those
				// set in the constructor, e.g. bigint with System.Int64 for IdAddressPoint.
				meta.AddTypeMap("IdAddressPoint", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("AddressPoint", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPoint2", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("IdSuburb", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("AddressPointName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLat", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLong", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("AddressPointLastUsed", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("AddressPointPreviousReceiverNames", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("AddressPointEnabled", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("AddressPointOverrideAddressCompareValue", new esTypeMap("money", "System.Decimal"));			
				meta.AddTypeMap("AddressPointExtraStatus", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("AddressPointLatLongNotes", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressSubIdClient", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("AddressPointLastContactName", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLastContactPhone", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLastSpecialInstructionsDelivery", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLastSpecialInstructionsPickup", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLastContactEmail", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointReqParentCheck", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("AddressPointHeadportIdZone", new esTypeMap("bigint", "System.Int64"));			
				meta.AddTypeMap("AddressPointHeadportIdZoneFailed", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("AddressPointUsedCount", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("AddressPointPickupRequireBooking", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("AddressPointDeliveryRequireBooking", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("AddressPointLocationAccuracy", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("AddressPointOrginalLat", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointOrginalLong", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLastCloseTime", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("AddressPointLookupCode", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("AddressPointLocationType", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("AddressPointSalesGroup", new esTypeMap("varchar", "System.String"));			
				// Source and Destination both name the AddressPoint table, so reads and writes
				// target the same table.
				meta.Source = "AddressPoint";
				meta.Destination = "AddressPoint";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. Renaming a procedure in the database requires changing the
				// matching string here.
				meta.spInsert = "proc_AddressPointInsert";				
				meta.spUpdate = "proc_AddressPointUpdate";		
				meta.spDelete = "proc_AddressPointDelete";
				meta.spLoadAll = "proc_AddressPointLoadAll";
				meta.spLoadByPrimaryKey = "proc_AddressPointLoadByPrimaryKey";
				
			
                // Stored in this instance's m_providerMetadataMaps; because the registered
                // delegate targets the singleton, the cache lives on the singleton.
                this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
            // Later calls skip the build and return the object cached under "esDefault".
            return this.m_providerMetadataMaps["esDefault"];
        }
		
		#endregion
		
		/// <summary>
		/// Static field initializer that makes RegisterDelegateesDefault run during type
		/// initialization; the call's side effects matter, not the stored value.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
    }
}
