/*
 * Describes the ScanEvent table to EntitySpaces. The constructor lists every column with its CLR
 * type, ordinal, key flags, nullability, precision and length limits. esDefault maps each column
 * to a database type and names the source and destination table and the insert, update, delete and
 * load stored procedures. One shared instance is built during type initialization, when the static
 * field _esDefault runs RegisterDelegateesDefault: that method creates the instance, registers its
 * esDefault method under the name "esDefault" and calls it once. Afterwards GetProviderMetadata
 * finds that delegate by name and Meta returns the shared instance, so the constructor, both name
 * classes and the type map must stay in step whenever a column changes.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata through DataID, MultiProviderMode, Columns, MergeFieldList and
	/// GetProviderMetadata. The column collection, data id and provider map cache are fields
	/// inherited from esMetadata, since this class declares none of them.
	/// </summary>
	[Serializable]
	public class ScanEventMetadata : esMetadata, IMetadata
	{
		#region Constructor
		/// <summary>
		/// Fills m_columns with one entry per table column, 42 in all. Each entry is built from its
		/// ColumnNames constant, a number counting from 0 in the order of Add, its CLR type and the
		/// matching esSystemType, and then gets its PropertyNames constant as the entity property
		/// it binds to.
		/// </summary>
		public ScanEventMetadata()
		{
			m_columns = new esColumnMetadataCollection();
            // This one variable is reused for every column, but each block assigns a new object to
            // it, so settings made for one column never carry over to the next.
            esColumnMetadata c;

			c = new esColumnMetadata(ColumnNames.IdScanEvent, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdScanEvent;
			// The only primary-key column, and it is also flagged auto-increment, so the database
			// is expected to supply its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue, 9223372036854775807. Every Int64 column
			// below uses 19, and every Int32 column uses 10, the digit count of 2147483647.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdDevice, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// ScanDate, ScanValue, ScanStatus and ScanType are the only columns apart from the key
			// that are not given IsNullable = true. Every other column sets it.
			c = new esColumnMetadata(ColumnNames.ScanDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ScanDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanValue, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanValue;
			// String columns carry their maximum length in characters. The values run from 10 for
			// the two unit-of-measure columns up to 5000 for ScanEventEquipmentJson, and
			// ScanEventQrCode uses the largest Int32.
			c.CharacterMaxLength = 255;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanStatus, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanStatus;
			c.CharacterMaxLength = 50;
			c.Description = "-nl-";
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdClient, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdConsignment, 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanType, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanType;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventCreatedDate, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ScanEventCreatedDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanIndexFound, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ScanIndexFound;
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanPostcodeFound, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanPostcodeFound;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanLocation, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanLocation;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The four export-check flags share one shape: Boolean, nullable and mapped to bit in
			// esDefault. Each flag can therefore hold true, false or no value independently of the
			// others.
			c = new esColumnMetadata(ColumnNames.ScanEventUnknownExportCheck1Complete, 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ScanEventUnknownExportCheck1Complete;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventUnknownExportCheck2Complete, 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ScanEventUnknownExportCheck2Complete;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventUnknownExportCheck3Complete, 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ScanEventUnknownExportCheck3Complete;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventUnknownExportCheck4Complete, 16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ScanEventUnknownExportCheck4Complete;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// An Int32 with precision 10, like ScanIndexFound and ScanEventWeight, and mapped to
			// int in esDefault.
			c = new esColumnMetadata(ColumnNames.ScanEventReplicateStatus, 17, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ScanEventReplicateStatus;
			c.NumericPrecision = 10;
			c.Description = "-nl-";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventByUsername, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventByUsername;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventLocation2, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventLocation2;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdVehicle, 20, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.VehicleName, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.VehicleName;
			c.CharacterMaxLength = 50;
			c.Description = "This could be a random vehicle name (not necisarily based on idvehicle)";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventTag, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanDateIdTimeZone, 23, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ScanDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventInternalImport, 24, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.ScanEventInternalImport;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventUserComment, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventUserComment;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventIdFileLocation, 26, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ScanEventIdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventWeightCheckDescription, 27, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventWeightCheckDescription;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The three weight-check dimensions are Decimal with precision 19. esDefault maps them
			// to the money database type, which holds four decimal places, so finer fractions do
			// not survive a round trip.
			c = new esColumnMetadata(ColumnNames.ScanEventWeightCheckLength, 28, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.ScanEventWeightCheckLength;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventWeightCheckWidth, 29, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.ScanEventWeightCheckWidth;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventWeightCheckHeight, 30, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.ScanEventWeightCheckHeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The two unit-of-measure columns are limited to 10 characters each.
			c = new esColumnMetadata(ColumnNames.ScanEventWeightCheckUom, 31, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventWeightCheckUom;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventLengthCheckUom, 32, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventLengthCheckUom;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventEquipmentJson, 33, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventEquipmentJson;
			c.CharacterMaxLength = 5000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// ScanEventWeight is an Int32 whole number, unlike the Decimal dimensions above, so a
			// fractional weight cannot be stored here.
			c = new esColumnMetadata(ColumnNames.ScanEventWeight, 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ScanEventWeight;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventIdImportRule, 35, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ScanEventIdImportRule;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventApiImportTag, 36, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventApiImportTag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanEventQrCode, 37, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanEventQrCode;
			// 2147483647 is Int32.MaxValue (2^31 - 1), the largest length this property can hold,
			// so this column gets no smaller limit like the other string columns.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ScanAgentIdClient, 38, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ScanAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdConsignmentItem, 39, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentItem;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IdConsignmentRowSummary, 40, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdConsignmentRowSummary;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This is the last column, numbered 41. A new column would take 42 and needs matching
			// constants in ColumnNames and PropertyNames plus an AddTypeMap entry in esDefault.
			c = new esColumnMetadata(ColumnNames.ScanBinLocation, 41, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ScanBinLocation;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance created by RegisterDelegateesDefault. Reading the static field
		/// first triggers type initialization, so every caller gets that same object rather than a
		/// fresh one.
		/// </summary>
		static public ScanEventMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through the base class's m_dataID unchanged; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, which matches the single map name, esDefault, registered for this type.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

        /// <summary>
        /// Returns the collection that this instance's constructor filled. Every instance builds
        /// its own collection holding the same 42 columns.
        /// </summary>
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Hands out the field itself, not a copy, so items a caller adds are seen by every later
		/// reader of this instance. The list starts empty, and nothing in this class adds to it.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names passed to esColumnMetadata in the constructor, with each value
		/// equal to its constant's name. The same strings are written again as literals in
		/// esDefault's type map, so renaming a column means changing both places.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdScanEvent = "IdScanEvent";
            public const string IdDevice = "IdDevice";
            public const string ScanDate = "ScanDate";
            public const string ScanValue = "ScanValue";
            public const string ScanStatus = "ScanStatus";
            public const string IdUser = "IdUser";
            public const string IdClient = "IdClient";
            public const string IdConsignment = "IdConsignment";
            public const string ScanType = "ScanType";
            public const string ScanEventCreatedDate = "ScanEventCreatedDate";
            public const string ScanIndexFound = "ScanIndexFound";
            public const string ScanPostcodeFound = "ScanPostcodeFound";
            public const string ScanLocation = "ScanLocation";
            public const string ScanEventUnknownExportCheck1Complete = "ScanEventUnknownExportCheck1Complete";
            public const string ScanEventUnknownExportCheck2Complete = "ScanEventUnknownExportCheck2Complete";
            public const string ScanEventUnknownExportCheck3Complete = "ScanEventUnknownExportCheck3Complete";
            public const string ScanEventUnknownExportCheck4Complete = "ScanEventUnknownExportCheck4Complete";
            public const string ScanEventReplicateStatus = "ScanEventReplicateStatus";
            public const string ScanEventByUsername = "ScanEventByUsername";
            public const string ScanEventLocation2 = "ScanEventLocation2";
            public const string IdVehicle = "IdVehicle";
            public const string VehicleName = "VehicleName";
            public const string ScanEventTag = "ScanEventTag";
            public const string ScanDateIdTimeZone = "ScanDateIdTimeZone";
            public const string ScanEventInternalImport = "ScanEventInternalImport";
            public const string ScanEventUserComment = "ScanEventUserComment";
            public const string ScanEventIdFileLocation = "ScanEventIdFileLocation";
            public const string ScanEventWeightCheckDescription = "ScanEventWeightCheckDescription";
            public const string ScanEventWeightCheckLength = "ScanEventWeightCheckLength";
            public const string ScanEventWeightCheckWidth = "ScanEventWeightCheckWidth";
            public const string ScanEventWeightCheckHeight = "ScanEventWeightCheckHeight";
            public const string ScanEventWeightCheckUom = "ScanEventWeightCheckUom";
            public const string ScanEventLengthCheckUom = "ScanEventLengthCheckUom";
            public const string ScanEventEquipmentJson = "ScanEventEquipmentJson";
            public const string ScanEventWeight = "ScanEventWeight";
            public const string ScanEventIdImportRule = "ScanEventIdImportRule";
            public const string ScanEventApiImportTag = "ScanEventApiImportTag";
            public const string ScanEventQrCode = "ScanEventQrCode";
            public const string ScanAgentIdClient = "ScanAgentIdClient";
            public const string IdConsignmentItem = "IdConsignmentItem";
            public const string IdConsignmentRowSummary = "IdConsignmentRowSummary";
            public const string ScanBinLocation = "ScanBinLocation";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Each value here equals its ColumnNames counterpart. The constructor reads the two
		/// classes separately, so changing a value here alters only the property a column binds to,
		/// not the column name.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdScanEvent = "IdScanEvent";
            public const string IdDevice = "IdDevice";
            public const string ScanDate = "ScanDate";
            public const string ScanValue = "ScanValue";
            public const string ScanStatus = "ScanStatus";
            public const string IdUser = "IdUser";
            public const string IdClient = "IdClient";
            public const string IdConsignment = "IdConsignment";
            public const string ScanType = "ScanType";
            public const string ScanEventCreatedDate = "ScanEventCreatedDate";
            public const string ScanIndexFound = "ScanIndexFound";
            public const string ScanPostcodeFound = "ScanPostcodeFound";
            public const string ScanLocation = "ScanLocation";
            public const string ScanEventUnknownExportCheck1Complete = "ScanEventUnknownExportCheck1Complete";
            public const string ScanEventUnknownExportCheck2Complete = "ScanEventUnknownExportCheck2Complete";
            public const string ScanEventUnknownExportCheck3Complete = "ScanEventUnknownExportCheck3Complete";
            public const string ScanEventUnknownExportCheck4Complete = "ScanEventUnknownExportCheck4Complete";
            public const string ScanEventReplicateStatus = "ScanEventReplicateStatus";
            public const string ScanEventByUsername = "ScanEventByUsername";
            public const string ScanEventLocation2 = "ScanEventLocation2";
            public const string IdVehicle = "IdVehicle";
            public const string VehicleName = "VehicleName";
            public const string ScanEventTag = "ScanEventTag";
            public const string ScanDateIdTimeZone = "ScanDateIdTimeZone";
            public const string ScanEventInternalImport = "ScanEventInternalImport";
            public const string ScanEventUserComment = "ScanEventUserComment";
            public const string ScanEventIdFileLocation = "ScanEventIdFileLocation";
            public const string ScanEventWeightCheckDescription = "ScanEventWeightCheckDescription";
            public const string ScanEventWeightCheckLength = "ScanEventWeightCheckLength";
            public const string ScanEventWeightCheckWidth = "ScanEventWeightCheckWidth";
            public const string ScanEventWeightCheckHeight = "ScanEventWeightCheckHeight";
            public const string ScanEventWeightCheckUom = "ScanEventWeightCheckUom";
            public const string ScanEventLengthCheckUom = "ScanEventLengthCheckUom";
            public const string ScanEventEquipmentJson = "ScanEventEquipmentJson";
            public const string ScanEventWeight = "ScanEventWeight";
            public const string ScanEventIdImportRule = "ScanEventIdImportRule";
            public const string ScanEventApiImportTag = "ScanEventApiImportTag";
            public const string ScanEventQrCode = "ScanEventQrCode";
            public const string ScanAgentIdClient = "ScanAgentIdClient";
            public const string IdConsignmentItem = "IdConsignmentItem";
            public const string IdConsignmentRowSummary = "IdConsignmentRowSummary";
            public const string ScanBinLocation = "ScanBinLocation";
		}
		#endregion		
		
		/// <summary>
		/// Runs as the initializer of the static field _esDefault, so it executes during type
		/// initialization. The null checks keep any objects that already exist, but
		/// mapDelegates.Add throws ArgumentException if "esDefault" is already a key. A second call
		/// would therefore fail inside the lock.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ScanEventMetadata))
			{
                // The dictionary and the instance are created only when absent, so the
                // registration below uses whatever objects the static fields already hold.
                if (ScanEventMetadata.mapDelegates == null)
				{
					ScanEventMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

                if (ScanEventMetadata.meta == null)
				{
					ScanEventMetadata.meta = new ScanEventMetadata();
				}

                // Binds the delegate to the shared instance. Every later GetProviderMetadata call,
                // on whichever instance it is made, therefore reads that instance's provider map
                // cache.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate here builds and caches the esDefault map straight away, so
                // the first GetProviderMetadata call finds it already stored.
                mapMethod("esDefault");
			}
			return 0;
		}

        /// <summary>
        /// Builds the provider map on the first request, caches it in m_providerMetadataMaps and
        /// returns the cached object on later calls without rebuilding it. The check uses mapName
        /// while the store and the return use the literal "esDefault". These agree because
        /// "esDefault" is the only name that RegisterDelegateesDefault passes and the only key
        /// GetProviderMetadata can find.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

            	// Each entry pairs a column name, written as a literal equal to its ColumnNames
            	// constant, with a database type and a CLR type name. The CLR type must match the
            	// one the constructor gave that column; for example, ScanEventWeightCheckLength is
            	// money here and Decimal there.
            	meta.AddTypeMap("IdScanEvent", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScanDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ScanValue", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScanType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ScanIndexFound", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ScanPostcodeFound", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanLocation", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventUnknownExportCheck1Complete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ScanEventUnknownExportCheck2Complete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ScanEventUnknownExportCheck3Complete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ScanEventUnknownExportCheck4Complete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ScanEventReplicateStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ScanEventByUsername", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventLocation2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScanEventInternalImport", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ScanEventUserComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventIdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScanEventWeightCheckDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventWeightCheckLength", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ScanEventWeightCheckWidth", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ScanEventWeightCheckHeight", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ScanEventWeightCheckUom", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventLengthCheckUom", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventEquipmentJson", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventWeight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ScanEventIdImportRule", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScanEventApiImportTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanEventQrCode", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ScanAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignmentItem", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignmentRowSummary", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ScanBinLocation", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Reads and writes both target the same ScanEvent table.
				meta.Source = "ScanEvent";
				meta.Destination = "ScanEvent";
				
				// These procedure names are used exactly as written, so each procedure must exist
				// in the database under that name for its insert, update, delete or load operation
				// to work.
				meta.spInsert = "proc_ScanEventInsert";				
				meta.spUpdate = "proc_ScanEventUpdate";		
				meta.spDelete = "proc_ScanEventDelete";
				meta.spLoadAll = "proc_ScanEventLoadAll";
				meta.spLoadByPrimaryKey = "proc_ScanEventLoadByPrimaryKey";
				
				
				// Stored under the fixed key "esDefault", the same key the return below reads, so
				// the next call skips the build.
				this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        /// <summary>
        /// Looks up the delegate by name and runs it. The Dictionary indexer throws
        /// KeyNotFoundException for any name other than "esDefault", so an unknown name raises an
        /// exception instead of returning null. The null branch is reached only if a null delegate
        /// were stored. Because the delegate is bound to the shared instance, every instance
        /// returns that instance's map.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }		
		
		#region MAP esDefault

		/// <summary>
		/// Static field initializers run in textual order, and this one comes before meta and
		/// mapDelegates. Those two have no initializers, so the values RegisterDelegateesDefault
		/// stores in them remain. Giving either one an initializer, even = null, would run after
		/// this line and undo the registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
	    /// <summary>
	    /// The shared instance, assigned only inside RegisterDelegateesDefault while the type lock
	    /// is held.
	    /// </summary>
	    static private ScanEventMetadata meta;
        /// <summary>
        /// Maps a provider map name to the method that builds that map. As a static field it is one
        /// dictionary shared by the whole type, holding only the "esDefault" entry.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// The public field behind MergeFieldList; each instance starts with its own empty list.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();
	}
}
