/*
 * Describes the Manifest table to the EntitySpaces framework: a 49-column schema built in the
 * constructor, and a provider map that gives each column's database type plus the table and stored
 * procedure names. Setup is driven by type initialization. The _esDefault field initializer calls
 * RegisterDelegateesDefault, which creates the single shared instance in meta, registers that
 * instance's esDefault method under the name "esDefault" in mapDelegates, and calls it once so the
 * provider map is cached. Callers then reach that instance through Meta() and get the map through
 * GetProviderMetadata, which looks up the delegate and runs it. Column names live in shared
 * constants, but esDefault repeats the same strings as literals, so the two lists have to be kept
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// The class joins esMetadata's storage (m_columns, m_dataID, m_providerMetadataMaps) with the
	/// IMetadata members below. Several of those members simply read that inherited storage.
	/// Serializable lets instances pass through .NET serialization.
	/// </summary>
	[Serializable]
	public class ManifestMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// The single shared instance. It is created under the lock in RegisterDelegateesDefault
		/// during type initialization and stays null until that runs. Meta() returns it directly.
		/// </summary>
		private static ManifestMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds that provider's metadata. Being
		/// static, it is shared by every instance. Dictionary.Add throws ArgumentException on a
		/// duplicate key, so the "esDefault" registration can run only once; the static initializer
		/// at the end of the class makes that single call.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Fills m_columns with one esColumnMetadata per table column: ordinals 0 through 48, so 49
		/// entries. Each entry gets its column name, ordinal, .NET type and esSystemType, then its
		/// property name and size facts. Ordinals follow the add order, so placing a new column
		/// mid-list means renumbering every entry after it to keep the sequence unbroken.
		/// </summary>
		public ManifestMetadata()
		{
			// Each instance gets a fresh collection. Columns hands out this same object, so
			// changes made through Columns alter this instance's schema.
			this.m_columns = new esColumnMetadataCollection();
			// One variable is reused throughout. Each block creates a new object and adds it
			// before c is reassigned, so no two entries share an object.
			esColumnMetadata c;
			
			// IdManifest is the only column marked IsInPrimaryKey and IsAutoIncrement. It
			// identifies a row, and its value is generated by the database on insert rather than
			// supplied by the caller.
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdManifest, 0, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdManifest;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of the largest Int64, 9,223,372,036,854,775,807.
			// Every Int64 column here uses 19; the Int32 columns use 10, matching 2,147,483,647.
			c.NumericPrecision = 19;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			// Only columns given IsNullable = true are flagged nullable in this constructor. The
			// eight that are not flagged are IdManifest, ManifestCreatedDate, ManifestNumber,
			// ManifestDate, VehicleName, ManifestType, ManifestTitle and ManifestStatus.
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestCreatedDate;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestCreatedIdUser, 3, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestNumber, 4, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestNumber;
			// CharacterMaxLength carries the string size, 50 characters here. esDefault's type map
			// records only "varchar" with no length, so this is the only place in the class where
			// each string column's size appears.
			c.CharacterMaxLength = 50;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestDate, 5, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestDate;
			c.CharacterMaxLength = 10;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdVehicle, 6, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.VehicleName, 7, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.VehicleName;
			c.CharacterMaxLength = 50;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestType, 8, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestType;	
			// Int32 columns take precision 10, the digit count of 2,147,483,647. ManifestType and
			// ManifestStatus are the two Int32 columns not flagged nullable.
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTitle, 9, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTitle;
			c.CharacterMaxLength = 100;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestScanType, 10, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestScanType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestScanLocation, 11, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestScanLocation;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestScanLocation2, 12, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestScanLocation2;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdRunsheet, 13, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdRunsheet;
			c.NumericPrecision = 19;
			// Description is stored as metadata only. Nothing in this class enforces the rule it
			// states, so IdRunsheet stays nullable whatever the value of ManifestType.
			c.Description = "This is only required if manifesttype = ondeliveryrunsheet";
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdDevice, 14, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// The DateTime columns carry no zone of their own. The Int64 columns
			// ManifestCreatedDateIdTimeZone and ManifestBookingDateIdTimeZone, at ordinals 23 and
			// 24, are separate columns, so a date and its zone id are read and written
			// independently.
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestBookingDate, 15, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestBookingDate;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestBookingReference, 16, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestBookingReference;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestStatus, 17, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestStatus;	
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestDepartureTime, 18, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestDepartureTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestArrivalTime, 19, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestArrivalTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.CustomerIdClient, 20, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.CustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestOverrideScanType, 21, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestOverrideScanType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestScanEventTag, 22, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestScanEventTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestCreatedDateIdTimeZone, 23, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestCreatedDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestBookingDateIdTimeZone, 24, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestBookingDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestIdConsignmentLink, 25, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestIdConsignmentLink;
			c.NumericPrecision = 19;
			c.Description = "This allows a consignment to be created/linked to a manifest so then we can track/sign/photo a consignment which is a linehaul";
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.AgentIdClient, 26, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.AgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestPickupCloseTime, 27, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestPickupCloseTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestReferenceNumber, 28, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestReferenceNumber;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdVehicle2, 29, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdVehicle2;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdVehicle3, 30, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdVehicle3;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Decimal columns use precision 19 and map to "money" in esDefault. No NumericScale is
			// set in this constructor.
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTotalWeight, 31, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTotalWeight;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// The ManifesetTotalCubic name appears in ColumnNames, in PropertyNames and as a
			// literal in esDefault. Renaming it means changing all three together.
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifesetTotalCubic, 32, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifesetTotalCubic;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTotalQty, 33, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTotalQty;	
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTotalPallets, 34, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTotalPallets;	
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTotalSkids, 35, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTotalSkids;	
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTotalNonPalletSkids, 36, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTotalNonPalletSkids;	
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestTotalConCount, 37, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestTotalConCount;	
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestMemo, 38, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestMemo;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestLinehaulDriverName, 39, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestLinehaulDriverName;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// Boolean columns set neither precision nor length. esDefault maps them to "bit".
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestCreatedViaLinehaulController, 40, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestCreatedViaLinehaulController;	
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestRunsheetReportableCost, 41, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestRunsheetReportableCost;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestCalculateReportableCost, 42, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestCalculateReportableCost;	
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdVehicle4, 43, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdVehicle4;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.IdVehicle5, 44, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = ManifestMetadata.PropertyNames.IdVehicle5;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestBiCrc, 45, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestBiCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestClosedTime, 46, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestClosedTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestPickupReadyTime, 47, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestPickupReadyTime;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
			// ManifestSystemNotes is the last entry, at ordinal 48. A column appended after it
			// would take ordinal 49 and would need matching entries in ColumnNames, PropertyNames
			// and esDefault.
			c = new esColumnMetadata(ManifestMetadata.ColumnNames.ManifestSystemNotes, 48, typeof(System.String), esSystemType.String);	
			c.PropertyName = ManifestMetadata.PropertyNames.ManifestSystemNotes;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			this.m_columns.Add(c);
			
		}

		#endregion
		
		/// <summary>
		/// Returns the shared instance rather than building one. Reading the static field meta
		/// triggers the class's static field initializers first, so _esDefault has already run
		/// RegisterDelegateesDefault and meta is set by the time it is returned.
		/// </summary>
		static public ManifestMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through base.m_dataID from esMetadata; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false. esDefault is the only provider map registered in this class.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the collection object the constructor filled, not a copy of it.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		
        /// <summary>
        /// Database column names held as constants. The constructor passes these as the first
        /// argument of each esColumnMetadata. esDefault's AddTypeMap calls use the same strings
        /// written as literals, so a rename here must be repeated there.
        /// </summary>
        public class ColumnNames
        {         
            public const string IdManifest = "IdManifest";
            public const string IdClient = "IdClient";
            public const string ManifestCreatedDate = "ManifestCreatedDate";
            public const string ManifestCreatedIdUser = "ManifestCreatedIdUser";
            public const string ManifestNumber = "ManifestNumber";
            public const string ManifestDate = "ManifestDate";
            public const string IdVehicle = "IdVehicle";
            public const string VehicleName = "VehicleName";
            public const string ManifestType = "ManifestType";
            public const string ManifestTitle = "ManifestTitle";
            public const string ManifestScanType = "ManifestScanType";
            public const string ManifestScanLocation = "ManifestScanLocation";
            public const string ManifestScanLocation2 = "ManifestScanLocation2";
            public const string IdRunsheet = "IdRunsheet";
            public const string IdDevice = "IdDevice";
            public const string ManifestBookingDate = "ManifestBookingDate";
            public const string ManifestBookingReference = "ManifestBookingReference";
            public const string ManifestStatus = "ManifestStatus";
            public const string ManifestDepartureTime = "ManifestDepartureTime";
            public const string ManifestArrivalTime = "ManifestArrivalTime";
            public const string CustomerIdClient = "CustomerIdClient";
            public const string ManifestOverrideScanType = "ManifestOverrideScanType";
            public const string ManifestScanEventTag = "ManifestScanEventTag";
            public const string ManifestCreatedDateIdTimeZone = "ManifestCreatedDateIdTimeZone";
            public const string ManifestBookingDateIdTimeZone = "ManifestBookingDateIdTimeZone";
            public const string ManifestIdConsignmentLink = "ManifestIdConsignmentLink";
            public const string AgentIdClient = "AgentIdClient";
            public const string ManifestPickupCloseTime = "ManifestPickupCloseTime";
            public const string ManifestReferenceNumber = "ManifestReferenceNumber";
            public const string IdVehicle2 = "IdVehicle2";
            public const string IdVehicle3 = "IdVehicle3";
            public const string ManifestTotalWeight = "ManifestTotalWeight";
            public const string ManifesetTotalCubic = "ManifesetTotalCubic";
            public const string ManifestTotalQty = "ManifestTotalQty";
            public const string ManifestTotalPallets = "ManifestTotalPallets";
            public const string ManifestTotalSkids = "ManifestTotalSkids";
            public const string ManifestTotalNonPalletSkids = "ManifestTotalNonPalletSkids";
            public const string ManifestTotalConCount = "ManifestTotalConCount";
            public const string ManifestMemo = "ManifestMemo";
            public const string ManifestLinehaulDriverName = "ManifestLinehaulDriverName";
            public const string ManifestCreatedViaLinehaulController = "ManifestCreatedViaLinehaulController";
            public const string ManifestRunsheetReportableCost = "ManifestRunsheetReportableCost";
            public const string ManifestCalculateReportableCost = "ManifestCalculateReportableCost";
            public const string IdVehicle4 = "IdVehicle4";
            public const string IdVehicle5 = "IdVehicle5";
            public const string ManifestBiCrc = "ManifestBiCrc";
            public const string ManifestClosedTime = "ManifestClosedTime";
            public const string ManifestPickupReadyTime = "ManifestPickupReadyTime";
            public const string ManifestSystemNotes = "ManifestSystemNotes";
        }
        #endregion
        
        #region PropertyNames

        /// <summary>
        /// Property-side names, assigned to each column's PropertyName in the constructor. Every
        /// value here equals its ColumnNames counterpart. They are separate constants, though, so
        /// changing one leaves the other as it was, and the constructor reads both.
        /// </summary>
        public class PropertyNames
        {
            public const string IdManifest = "IdManifest";
            public const string IdClient = "IdClient";
            public const string ManifestCreatedDate = "ManifestCreatedDate";
            public const string ManifestCreatedIdUser = "ManifestCreatedIdUser";
            public const string ManifestNumber = "ManifestNumber";
            public const string ManifestDate = "ManifestDate";
            public const string IdVehicle = "IdVehicle";
            public const string VehicleName = "VehicleName";
            public const string ManifestType = "ManifestType";
            public const string ManifestTitle = "ManifestTitle";
            public const string ManifestScanType = "ManifestScanType";
            public const string ManifestScanLocation = "ManifestScanLocation";
            public const string ManifestScanLocation2 = "ManifestScanLocation2";
            public const string IdRunsheet = "IdRunsheet";
            public const string IdDevice = "IdDevice";
            public const string ManifestBookingDate = "ManifestBookingDate";
            public const string ManifestBookingReference = "ManifestBookingReference";
            public const string ManifestStatus = "ManifestStatus";
            public const string ManifestDepartureTime = "ManifestDepartureTime";
            public const string ManifestArrivalTime = "ManifestArrivalTime";
            public const string CustomerIdClient = "CustomerIdClient";
            public const string ManifestOverrideScanType = "ManifestOverrideScanType";
            public const string ManifestScanEventTag = "ManifestScanEventTag";
            public const string ManifestCreatedDateIdTimeZone = "ManifestCreatedDateIdTimeZone";
            public const string ManifestBookingDateIdTimeZone = "ManifestBookingDateIdTimeZone";
            public const string ManifestIdConsignmentLink = "ManifestIdConsignmentLink";
            public const string AgentIdClient = "AgentIdClient";
            public const string ManifestPickupCloseTime = "ManifestPickupCloseTime";
            public const string ManifestReferenceNumber = "ManifestReferenceNumber";
            public const string IdVehicle2 = "IdVehicle2";
            public const string IdVehicle3 = "IdVehicle3";
            public const string ManifestTotalWeight = "ManifestTotalWeight";
            public const string ManifesetTotalCubic = "ManifesetTotalCubic";
            public const string ManifestTotalQty = "ManifestTotalQty";
            public const string ManifestTotalPallets = "ManifestTotalPallets";
            public const string ManifestTotalSkids = "ManifestTotalSkids";
            public const string ManifestTotalNonPalletSkids = "ManifestTotalNonPalletSkids";
            public const string ManifestTotalConCount = "ManifestTotalConCount";
            public const string ManifestMemo = "ManifestMemo";
            public const string ManifestLinehaulDriverName = "ManifestLinehaulDriverName";
            public const string ManifestCreatedViaLinehaulController = "ManifestCreatedViaLinehaulController";
            public const string ManifestRunsheetReportableCost = "ManifestRunsheetReportableCost";
            public const string ManifestCalculateReportableCost = "ManifestCalculateReportableCost";
            public const string IdVehicle4 = "IdVehicle4";
            public const string IdVehicle5 = "IdVehicle5";
            public const string ManifestBiCrc = "ManifestBiCrc";
            public const string ManifestClosedTime = "ManifestClosedTime";
            public const string ManifestPickupReadyTime = "ManifestPickupReadyTime";
            public const string ManifestSystemNotes = "ManifestSystemNotes";
        }		
        #endregion

        /// <summary>
        /// Starts empty, and nothing in this class adds to it. MergeFieldList returns this same
        /// list, so items added through either name are visible through both.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

        public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		
		/// <summary>
		/// Looks up the builder delegate for mapName in the shared mapDelegates and invokes it with
		/// that same name; for "esDefault" that runs esDefault, which returns the cached map. A
		/// name absent from the dictionary makes the indexer throw KeyNotFoundException, so the
		/// null branch is taken only for a key stored with a null delegate.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Runs once during type initialization, called from the _esDefault field initializer, and
		/// the 0 it returns is what _esDefault holds. Under the lock it creates mapDelegates and
		/// meta if they are still null. It then binds a MapToMeta delegate to meta's esDefault
		/// method, registers it, and invokes it once so the provider map exists before any caller
		/// asks for it.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Serializes the null checks, the Add and the first build so they happen as a single
			// step.
			lock (typeof(ManifestMetadata))
			{
				if (ManifestMetadata.mapDelegates == null)
				{
					ManifestMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// The null checks make creation repeatable without harm. The Add below is not,
				// because a second call would throw on the existing "esDefault" key.
				if (ManifestMetadata.meta == null)
				{
					ManifestMetadata.meta = new ManifestMetadata();
				}
				
				// The delegate is bound to the meta instance. Every GetProviderMetadata call, from
				// any instance, therefore runs esDefault against meta's m_providerMetadataMaps
				// rather than the calling instance's own.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds the map and stores it in meta, so later lookups
				// find the cached entry. The returned value is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}


		#region MAP esDefault
		
		/// <summary>
		/// Maps to Manifest
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only when nothing is stored under mapName, then returns the entry
			// stored under "esDefault". With the one registered name, "esDefault", the check and
			// the stored key are the same string. The first call builds the map and later calls
			// return that same object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static field of the same name. Inside this block it
				// refers to the new provider metadata, not to the shared class instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each AddTypeMap pairs a column name with its database type and a .NET type name.
				// The .NET names match the typeof arguments in the constructor: IdManifest, for
				// example, is bigint here and System.Int64 there.
				meta.AddTypeMap("IdManifest", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ManifestCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestNumber", new esTypeMap("varchar", "System.String"));
				// ManifestDate maps to "date" while the other DateTime columns map to "datetime",
				// so only this column is declared without a time part.
				meta.AddTypeMap("ManifestDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestScanType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestScanLocation", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestScanLocation2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdRunsheet", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestBookingDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ManifestBookingReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestDepartureTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ManifestArrivalTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestOverrideScanType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestScanEventTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestCreatedDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestBookingDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestIdConsignmentLink", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestPickupCloseTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ManifestReferenceNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdVehicle2", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdVehicle3", new esTypeMap("bigint", "System.Int64"));
				// Three Decimal columns map to "money": ManifestTotalWeight, ManifesetTotalCubic
				// and ManifestRunsheetReportableCost.
				meta.AddTypeMap("ManifestTotalWeight", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ManifesetTotalCubic", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ManifestTotalQty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestTotalPallets", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestTotalSkids", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestTotalNonPalletSkids", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestTotalConCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ManifestMemo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestLinehaulDriverName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestCreatedViaLinehaulController", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ManifestRunsheetReportableCost", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ManifestCalculateReportableCost", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IdVehicle4", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdVehicle5", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ManifestBiCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ManifestClosedTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ManifestPickupReadyTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ManifestSystemNotes", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source names the table read from and Destination the table written to; both are
				// Manifest here.
				meta.Source = "Manifest";
				meta.Destination = "Manifest";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. Renaming any of these procedures in the database means
				// changing the matching string here.
				meta.spInsert = "proc_ManifestInsert";				
				meta.spUpdate = "proc_ManifestUpdate";		
				meta.spDelete = "proc_ManifestDelete";
				meta.spLoadAll = "proc_ManifestLoadAll";
				meta.spLoadByPrimaryKey = "proc_ManifestLoadByPrimaryKey";
				
				// Stored under the fixed key "esDefault" rather than under mapName, which matches
				// the key read back on the return line below.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// This initializer is what triggers registration. Static field initializers run before the
		/// type's static fields are first read, so RegisterDelegateesDefault has set meta and
		/// mapDelegates before Meta() or GetProviderMetadata reads them. The stored 0 is not read
		/// anywhere in this class.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
	}
}
