/*
 * Describes the VehicleNotes table to EntitySpaces: the constructor lists the nine columns with
 * their types, positions and limits, and esDefault builds the database type map, table name and
 * stored procedure names. When the type is first initialized, the _esDefault field initializer
 * runs RegisterDelegateesDefault. That call creates the single shared instance returned by Meta(),
 * registers esDefault under the name "esDefault", and calls it once so the map is built and
 * cached. GetProviderMetadata later finds the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class VehicleNotesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance that Meta() returns; only RegisterDelegateesDefault assigns it.
		/// </summary>
		static VehicleNotesMetadata meta;
        /// <summary>
        /// Map names to the delegates that build their metadata; "esDefault" is the only entry ever
        /// added.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		public List<string> mergeFieldList = new List<string>();

        public VehicleNotesMetadata()
        {		
			// Columns are added in ordinal order 0 to 8, matching the order of the type maps in
			// esDefault. A column is nullable only where IsNullable is set, so VehicleNoteDate,
			// VehicleNoteStatus, VehicleNoteType and VehicleNoteComment stay non-nullable.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c; 
			// The only key column, and it is auto-incremented, so its value comes from the
			// database on insert.
			c = new esColumnMetadata("IdVehicleNotes", 0, typeof(System.Int64),EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.IdVehicleNotes;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata("IdVehicle", 1, typeof(System.Int64),EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.IdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteDate", 2, typeof(System.DateTime),EntitySpaces.DynamicQuery.esSystemType.DateTime);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteDate;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteIdUser", 3, typeof(System.Int64),EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteStatus", 4, typeof(System.Int32),EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteType", 5, typeof(System.Int32),EntitySpaces.DynamicQuery.esSystemType.Int32);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteType;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteComment", 6, typeof(System.String),EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteComment;
			c.CharacterMaxLength = 5000;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteTag", 7, typeof(System.String),EntitySpaces.DynamicQuery.esSystemType.String);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("VehicleNoteIdTimeZone", 8, typeof(System.Int64),EntitySpaces.DynamicQuery.esSystemType.Int64);
			c.PropertyName = VehicleNotesMetadata.PropertyNames.VehicleNoteIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
	
		/// <summary>
		/// Calling this static method first runs the type's static initializers, including
		/// _esDefault, so the instance exists before it is returned.
		/// </summary>
		public static VehicleNotesMetadata Meta()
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
		
		public  List<string> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}

		#pragma warning disable 0169

        private static int RegisterDelegateesDefault()
        {
			// The lock on the type object means only one thread at a time can create the shared
			// instance and register its delegate.
			lock (typeof(VehicleNotesMetadata))
			{
				if (VehicleNotesMetadata.mapDelegates == null)
				{
					VehicleNotesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
			
				if (VehicleNotesMetadata.meta == null)
				{
					VehicleNotesMetadata.meta = new VehicleNotesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if "esDefault" is already present, so this registration
				// can run only once per type.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate here builds the provider map right away, so every later
				// lookup gets the cached copy.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first call and stored under "esDefault"; every later
			// call returns that same object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("IdVehicleNotes", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleNoteDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("VehicleNoteIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("VehicleNoteStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("VehicleNoteType", new esTypeMap("int", "System.Int32"));
				// Both string columns map to varchar; their lengths come from CharacterMaxLength
				// in the constructor (5000 for the comment, 250 for the tag).
				meta.AddTypeMap("VehicleNoteComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleNoteTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("VehicleNoteIdTimeZone", new esTypeMap("bigint", "System.Int64"));			
				meta.Source = "VehicleNotes";
				meta.Destination = "VehicleNotes";
				
				meta.spInsert = "proc_VehicleNotesInsert";				
				meta.spUpdate = "proc_VehicleNotesUpdate";		
				meta.spDelete = "proc_VehicleNotesDelete";
				meta.spLoadAll = "proc_VehicleNotesLoadAll";
				meta.spLoadByPrimaryKey = "proc_VehicleNotesLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}

		#pragma warning restore 0169
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null check below only catches a registered null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			return null;
		}

        /// <summary>
        /// The value 0 is never read. This initializer exists so that registration runs during type
        /// initialization.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Database column names. The constructor passes the same strings as literals, so a rename
		/// must change both places.
		/// </summary>
		public class ColumnNames
		{ 
            public const string IdVehicleNotes = "IdVehicleNotes";
            public const string IdVehicle = "IdVehicle";
            public const string VehicleNoteDate = "VehicleNoteDate";
            public const string VehicleNoteIdUser = "VehicleNoteIdUser";
            public const string VehicleNoteStatus = "VehicleNoteStatus";
            public const string VehicleNoteType = "VehicleNoteType";
            public const string VehicleNoteComment = "VehicleNoteComment";
            public const string VehicleNoteTag = "VehicleNoteTag";
            public const string VehicleNoteIdTimeZone = "VehicleNoteIdTimeZone";
		}
		
		/// <summary>
		/// Property names used by the constructor to set each column's PropertyName. Here they
		/// equal the column names.
		/// </summary>
		public class PropertyNames
		{ 
            public const string IdVehicleNotes = "IdVehicleNotes";
            public const string IdVehicle = "IdVehicle";
            public const string VehicleNoteDate = "VehicleNoteDate";
            public const string VehicleNoteIdUser = "VehicleNoteIdUser";
            public const string VehicleNoteStatus = "VehicleNoteStatus";
            public const string VehicleNoteType = "VehicleNoteType";
            public const string VehicleNoteComment = "VehicleNoteComment";
            public const string VehicleNoteTag = "VehicleNoteTag";
            public const string VehicleNoteIdTimeZone = "VehicleNoteIdTimeZone";
		}
    }
}
