/*
 * Describes the VehicleAlerts table to EntitySpaces: twelve columns with their ordinals, CLR
 * types, keys, nullability and size limits, plus a provider map that names the table and its
 * stored procedures. The first use of the type runs the static _esDefault initializer. That
 * initializer creates the shared instance, registers its esDefault method in a static dictionary
 * and calls it once, so the provider map is cached before any lookup. Callers get that instance
 * through Meta() and reach the provider map by name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class VehicleAlertsMetadata : esMetadata, IMetadata
	{
		#region Constructor
		/// <summary>
		/// Shared instance handed out by Meta(); it is set during type initialization, so Meta()
		/// never sees it unset.
		/// </summary>
		private static VehicleAlertsMetadata meta;

		/// <summary>
		/// Maps a map name to the delegate that builds provider metadata; only "esDefault" is
		/// added, and Dictionary.Add throws if that key is registered twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The public field and the MergeFieldList property return the same list, which starts
		/// empty, so a change made through either is seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		public VehicleAlertsMetadata()
		{
			// Ordinals run 0 to 11 in the same order as the Add calls, so a new column needs the
			// next free ordinal or a renumbering of the columns after it.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.IdVehicleAlerts, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.IdVehicleAlerts;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// NumericPrecision counts decimal digits: the Int64 maximum 9,223,372,036,854,775,807
			// has 19, and the Int32 columns below use 10 because 2,147,483,647 has 10.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.IdVehicle, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// This column, VehicleAlertCreatedDate, VehicleAlertStatus, VehicleAlertDaysBefore and
			// the key are left without IsNullable = true; the other seven columns are nullable.
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertType, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertTitle;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertAdditionalNumber;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertStatus, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertDaysBefore, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertDaysBefore;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertDefaultEmail;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertNotes;
			c.CharacterMaxLength = 1000;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(VehicleAlertsMetadata.ColumnNames.VehicleAlertDueDate, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VehicleAlertsMetadata.PropertyNames.VehicleAlertDueDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
	
		/// <summary>
		/// Calling this runs the type initializer first if needed, so the returned instance already
		/// has its esDefault map registered.
		/// </summary>
		static public VehicleAlertsMetadata Meta()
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

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// These strings are identical to PropertyNames, and esDefault repeats them as literal
		/// type-map keys, so renaming a column means changing all three places.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdVehicleAlerts = "IdVehicleAlerts";
			public const string IdVehicle = "IdVehicle";
			public const string VehicleAlertType = "VehicleAlertType";
			public const string VehicleAlertCreatedDate = "VehicleAlertCreatedDate";
			public const string VehicleAlertCreatedIdUser = "VehicleAlertCreatedIdUser";
			public const string VehicleAlertTitle = "VehicleAlertTitle";
			public const string VehicleAlertAdditionalNumber = "VehicleAlertAdditionalNumber";
			public const string VehicleAlertStatus = "VehicleAlertStatus";
			public const string VehicleAlertDaysBefore = "VehicleAlertDaysBefore";
			public const string VehicleAlertDefaultEmail = "VehicleAlertDefaultEmail";
			public const string VehicleAlertNotes = "VehicleAlertNotes";
			public const string VehicleAlertDueDate = "VehicleAlertDueDate";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdVehicleAlerts = "IdVehicleAlerts";
			public const string IdVehicle = "IdVehicle";
			public const string VehicleAlertType = "VehicleAlertType";
			public const string VehicleAlertCreatedDate = "VehicleAlertCreatedDate";
			public const string VehicleAlertCreatedIdUser = "VehicleAlertCreatedIdUser";
			public const string VehicleAlertTitle = "VehicleAlertTitle";
			public const string VehicleAlertAdditionalNumber = "VehicleAlertAdditionalNumber";
			public const string VehicleAlertStatus = "VehicleAlertStatus";
			public const string VehicleAlertDaysBefore = "VehicleAlertDaysBefore";
			public const string VehicleAlertDefaultEmail = "VehicleAlertDefaultEmail";
			public const string VehicleAlertNotes = "VehicleAlertNotes";
			public const string VehicleAlertDueDate = "VehicleAlertDueDate";
		}
		#endregion
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The indexer throws KeyNotFoundException for an unregistered name before the null
			// test runs; the null branch only applies to a key stored with a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(VehicleAlertsMetadata))
			{
                if (VehicleAlertsMetadata.mapDelegates == null)
                {
                    VehicleAlertsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (VehicleAlertsMetadata.meta == null)
                {
                    VehicleAlertsMetadata.meta = new VehicleAlertsMetadata();
                }
				
				// The delegate is bound to the shared instance, so every lookup reads the maps
				// cached on that one object; calling it here fills the cache eagerly.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// The local variable meta shadows the static field. The presence test uses mapName, but
		/// the store and the return use the fixed key "esDefault", so only a call with "esDefault"
		/// finds the cached map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Each entry pairs a column with a SQL type and a CLR type that match the
				// constructor's esSystemType, for example bigint for Int64 and int for Int32.
				meta.AddTypeMap("IdVehicleAlerts", new esTypeMap("bigint", "System.Int64"));
			
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
			
				meta.AddTypeMap("VehicleAlertType", new esTypeMap("int", "System.Int32"));
			
				meta.AddTypeMap("VehicleAlertCreatedDate", new esTypeMap("datetime", "System.DateTime"));
			
				meta.AddTypeMap("VehicleAlertCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
			
				meta.AddTypeMap("VehicleAlertTitle", new esTypeMap("varchar", "System.String"));
			
				meta.AddTypeMap("VehicleAlertAdditionalNumber", new esTypeMap("varchar", "System.String"));
			
				meta.AddTypeMap("VehicleAlertStatus", new esTypeMap("int", "System.Int32"));
			
				meta.AddTypeMap("VehicleAlertDaysBefore", new esTypeMap("int", "System.Int32"));
			
				meta.AddTypeMap("VehicleAlertDefaultEmail", new esTypeMap("varchar", "System.String"));
			
				meta.AddTypeMap("VehicleAlertNotes", new esTypeMap("varchar", "System.String"));
			
				meta.AddTypeMap("VehicleAlertDueDate", new esTypeMap("datetime", "System.DateTime"));
			

				
	
				// Reads and writes both target VehicleAlerts, while the sp entries name the
				// insert, update, delete, load-all and load-by-key procedures.
				meta.Source = "VehicleAlerts";
				meta.Destination = "VehicleAlerts";
				
				meta.spInsert = "proc_VehicleAlertsInsert";				
				meta.spUpdate = "proc_VehicleAlertsUpdate";		
				meta.spDelete = "proc_VehicleAlertsDelete";
				meta.spLoadAll = "proc_VehicleAlertsLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleAlertsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// This field initializer exists to run RegisterDelegateesDefault during type
		/// initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion
		
	}
}
