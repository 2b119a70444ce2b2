/*
 * Describes a seventeen-column table of position records for the EntitySpaces framework and
 * registers one provider map named "esDefault". The static field _esDefault runs
 * RegisterDelegateesDefault during type initialization. That method builds the shared singleton
 * and the delegate dictionary, then invokes the delegate once so the provider map is cached before
 * any caller asks for it. Meta() hands out that singleton, and GetProviderMetadata reaches the
 * cached map through the dictionary by name.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class PositionLatLongMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created by RegisterDelegateesDefault; Meta() returns it.
		/// </summary>
		private static PositionLatLongMetadata meta;
		
		/// <summary>
		/// Static map from map name to the delegate that builds provider metadata; it holds only
		/// the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is returned by the MergeFieldList property as the same list instance.
		/// </summary>
		public List<string> mergeFieldList = new List<String>();
		
		/// <summary>
		/// Builds the column collection with ordinals 0 through 16 in table order; each
		/// PropertyName equals its column name, which is why PropertyNames and ColumnNames hold
		/// identical strings.
		/// </summary>
		public PositionLatLongMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// IdPositionLatLong
			c = new esColumnMetadata("IdPositionLatLong", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdPositionLatLong";
			// The only key column, marked auto-increment, so its value is expected to come from
			// the database rather than the caller.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// IdUser
			c = new esColumnMetadata("IdUser", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionLat
			c = new esColumnMetadata("PositionLat", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "PositionLat";
			// Latitude is stored as text limited to 50 characters and, unlike most columns here,
			// is not marked nullable.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			// PositionLong
			c = new esColumnMetadata("PositionLong", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "PositionLong";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			// PositionDateTime
			c = new esColumnMetadata("PositionDateTime", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "PositionDateTime";
			m_columns.Add(c);
				
			// IdDevice
			c = new esColumnMetadata("IdDevice", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDevice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionAccuracy
			c = new esColumnMetadata("PositionAccuracy", 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PositionAccuracy";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionAltitude
			c = new esColumnMetadata("PositionAltitude", 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PositionAltitude";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionBearing
			c = new esColumnMetadata("PositionBearing", 8, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PositionBearing";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionSpeed
			c = new esColumnMetadata("PositionSpeed", 9, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "PositionSpeed";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionProvider
			c = new esColumnMetadata("PositionProvider", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "PositionProvider";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionHasSpeed
			c = new esColumnMetadata("PositionHasSpeed", 11, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PositionHasSpeed";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionHasBearing
			c = new esColumnMetadata("PositionHasBearing", 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PositionHasBearing";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionHasAltitude
			c = new esColumnMetadata("PositionHasAltitude", 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PositionHasAltitude";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PositionHasAccuracy
			c = new esColumnMetadata("PositionHasAccuracy", 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "PositionHasAccuracy";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IdVehicle
			c = new esColumnMetadata("IdVehicle", 15, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdVehicle";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IdGpsDevice
			c = new esColumnMetadata("IdGpsDevice", 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdGpsDevice";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Reading this static member triggers type initialization first, so the singleton built by
		/// the static registration is already in place.
		/// </summary>
		public static PositionLatLongMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
				
		/// <summary>
		/// Fixed at false, so only the single "esDefault" map is used.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for any name other than "esDefault".
		/// The null branch is reached only if a null delegate was stored under that name.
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
		/// If you access a mapping delegate via its Map name you will not get intellisense 
		/// but you will have the freedom to Map any Table, View or StoredProcedure to this 
		/// business entity.
		/// </summary>			
		static private int RegisterDelegateesDefault()
		{
			// Locks on the type object while it creates the dictionary and singleton and adds the
			// delegate.
			lock (typeof(PositionLatLongMetadata))
			{
		        if (PositionLatLongMetadata.mapDelegates == null)
				{
					PositionLatLongMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (meta == null)
				{
					meta = new PositionLatLongMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Add throws if the key already exists, so this path depends on running only once
				// through the static field initializer.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invokes the delegate immediately so the provider map is built and cached during
				// initialization rather than on first request.
				mapDelegate("esDefault");
			}
			// The return value only gives the static int field something to hold; its value is not
			// used elsewhere in this class.
			return 0;
		}		

		/// <summary>
		/// Builds the provider metadata once and caches it in m_providerMetadataMaps; later calls
		/// return the cached object. The local variable meta shadows the static singleton field of
		/// the same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each type map pairs a database type name with the .NET type declared for the
				// same column in the constructor, for example bigint with System.Int64.
				meta.AddTypeMap("IdPositionLatLong", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PositionLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PositionLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PositionDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PositionAccuracy", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PositionAltitude", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PositionBearing", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PositionSpeed", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PositionProvider", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PositionHasSpeed", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PositionHasBearing", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PositionHasAltitude", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PositionHasAccuracy", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdGpsDevice", new esTypeMap("bigint", "System.Int64"));			
				
				
				// Loads read from and saves write to the same table name.
				meta.Source = "PositionLatLong";
				meta.Destination = "PositionLatLong";
				
				// Names of the stored procedures used for insert, update, delete, load-all and
				// load-by-key operations.
				meta.spInsert = "proc_PositionLatLongInsert";				
				meta.spUpdate = "proc_PositionLatLongUpdate";		
				meta.spDelete = "proc_PositionLatLongDelete";
				meta.spLoadAll = "proc_PositionLatLongLoadAll";
				meta.spLoadByPrimaryKey = "proc_PositionLatLongLoadByPrimaryKey";
				

				
				// Stored under the fixed key "esDefault", which the return statement below reads
				// back.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Declared after meta and mapDelegates. Those fields have no initializers of their own, so
		/// they are still null when this initializer runs, and the registration assigns them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region Properties

		/// <summary>
		/// Compile-time names of the entity properties, matching the PropertyName values set in the
		/// constructor.
		/// </summary>
		public class PropertyNames
		{
			public const string IdPositionLatLong = "IdPositionLatLong";
			public const string IdUser = "IdUser";
			public const string PositionLat = "PositionLat";
			public const string PositionLong = "PositionLong";
			public const string PositionDateTime = "PositionDateTime";
			public const string IdDevice = "IdDevice";
			public const string PositionAccuracy = "PositionAccuracy";
			public const string PositionAltitude = "PositionAltitude";
			public const string PositionBearing = "PositionBearing";
			public const string PositionSpeed = "PositionSpeed";
			public const string PositionProvider = "PositionProvider";
			public const string PositionHasSpeed = "PositionHasSpeed";
			public const string PositionHasBearing = "PositionHasBearing";
			public const string PositionHasAltitude = "PositionHasAltitude";
			public const string PositionHasAccuracy = "PositionHasAccuracy";
			public const string IdVehicle = "IdVehicle";
			public const string IdGpsDevice = "IdGpsDevice";
		}
		
		/// <summary>
		/// Compile-time names of the database columns, matching the names passed to each
		/// esColumnMetadata in the constructor.
		/// </summary>
		public class ColumnNames
		{
			public const string IdPositionLatLong = "IdPositionLatLong";
			public const string IdUser = "IdUser";
			public const string PositionLat = "PositionLat";
			public const string PositionLong = "PositionLong";
			public const string PositionDateTime = "PositionDateTime";
			public const string IdDevice = "IdDevice";
			public const string PositionAccuracy = "PositionAccuracy";
			public const string PositionAltitude = "PositionAltitude";
			public const string PositionBearing = "PositionBearing";
			public const string PositionSpeed = "PositionSpeed";
			public const string PositionProvider = "PositionProvider";
			public const string PositionHasSpeed = "PositionHasSpeed";
			public const string PositionHasBearing = "PositionHasBearing";
			public const string PositionHasAltitude = "PositionHasAltitude";
			public const string PositionHasAccuracy = "PositionHasAccuracy";
			public const string IdVehicle = "IdVehicle";
			public const string IdGpsDevice = "IdGpsDevice";
		}
		#endregion		
	
	}
}
