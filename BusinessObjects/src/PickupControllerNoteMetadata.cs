/*
 * Describes the PickupControllerNote table to EntitySpaces: eleven columns with their ordinals,
 * types and key flags, and a provider map giving SQL type names, the source and destination table
 * and stored procedure names. A static field initializer runs RegisterDelegateesDefault once
 * during type initialization. That call creates the single shared instance returned by Meta() and
 * registers its esDefault builder in mapDelegates under "esDefault". GetProviderMetadata looks a
 * map name up in that dictionary and invokes the builder, which builds the provider map on first
 * use and caches it in the inherited m_providerMetadataMaps.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class PickupControllerNoteMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton set by RegisterDelegateesDefault; it stays null until type initialization has
		/// run that method.
		/// </summary>
		private static PickupControllerNoteMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate; it is shared by all instances and filled only
		/// during type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// Exposed through MergeFieldList; it starts empty and the constructor adds nothing to it.
        /// </summary>
        public List<string> mergeFieldList = new List<string>();

		public PickupControllerNoteMetadata()
		{
			// Columns are added in table order, and the second argument to esColumnMetadata is the
			// ordinal, running 0 to 10 in the same order, so keep the ordinals in step when
			// inserting or moving a column.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;			

			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.IdPickupControllerNote, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.IdPickupControllerNote;
			// This is the only key column, and it is marked auto-increment, so the database
			// supplies its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of the largest Int64, 9,223,372,036,854,775,807.
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedIdUser, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			// The created date, start and end dates, title and status are not flagged IsNullable
			// here, unlike the user, client, vehicle and comment columns.
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteCreatedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.IdClient, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteAssignedToIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteAssignedToIdVehicle, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteAssignedToIdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStartDate, 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteStartDate;
			m_columns.Add(c);

			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteEndDate, 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteEndDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteComment, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteComment;
			// The length limits, 1024 for the comment and 100 for the title, sit alongside the
			// varchar entries in the esDefault type map.
			c.CharacterMaxLength = 1024;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteTitle, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteTitle;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			c = new esColumnMetadata(PickupControllerNoteMetadata.ColumnNames.PickupControllerNoteStatus, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PickupControllerNoteMetadata.PropertyNames.PickupControllerNoteStatus;
			// Int32 gets precision 10, the digit count of 2,147,483,647.
			c.NumericPrecision = 10;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance created at type initialization, so every call gets the same object.
		/// </summary>
		static public PickupControllerNoteMetadata Meta()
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
			get { return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the live list rather than a copy, so anything a caller adds changes this
		/// instance.
		/// </summary>
		public List<string> MergeFieldList
		{
			get
			{ 				
				return this.mergeFieldList;
			}
		}
        #region MAP esDefault

        /// <summary>
        /// Maps to PickupControllerNote.esDefault
        /// </summary>        
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // The dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, and only "esDefault" is registered.
            MapToMeta mapMethod = PickupControllerNoteMetadata.mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}

        /// <summary>
        /// Maps to PickupControllerNote.esDefault
        /// </summary>        
        private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map once; later calls return the cached object from
			// m_providerMetadataMaps.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			

				// Each entry pairs a property name with its SQL type and CLR type, and the names
				// match ColumnNames.
				meta.AddTypeMap("IdPickupControllerNote", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PickupControllerNoteCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PickupControllerNoteCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PickupControllerNoteAssignedToIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PickupControllerNoteAssignedToIdVehicle", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PickupControllerNoteStartDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PickupControllerNoteEndDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PickupControllerNoteComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupControllerNoteTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupControllerNoteStatus", new esTypeMap("int", "System.Int32"));
				meta.Source = "PickupControllerNote";
				meta.Destination = "PickupControllerNote";
				
				// Procedure names for stored-procedure access, such as the collection's
				// stored-procedure load that calls es.spLoadByPrimaryKey.
				meta.spInsert = "proc_PickupControllerNoteInsert";				
				meta.spUpdate = "proc_PickupControllerNoteUpdate";		
				meta.spDelete = "proc_PickupControllerNoteDelete";
				meta.spLoadAll = "proc_PickupControllerNoteLoadAll";
				meta.spLoadByPrimaryKey = "proc_PickupControllerNoteLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

        /// <summary>
        /// Runs from the static field initializer below, and the lock serializes the registration.
        /// The null checks keep an existing dictionary or instance, but mapDelegates.Add throws if
        /// "esDefault" is already present, so this method must run only once.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PickupControllerNoteMetadata))
			{
                if (PickupControllerNoteMetadata.mapDelegates == null)
                {
                    PickupControllerNoteMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (PickupControllerNoteMetadata.meta == null)
                {
                    PickupControllerNoteMetadata.meta = new PickupControllerNoteMetadata();
                }

                // The delegate is bound to the singleton, so the map it builds is cached on that
                // instance.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate now builds and caches the esDefault map before any lookup
                // reaches it.
                mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// The value is never read; the assignment only makes the registration run during type
		/// initialization. Static initializers run in textual order, and meta and mapDelegates
		/// above have no initializer, so nothing resets them after this runs.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		/// <summary>
		/// Database column names, identical to PropertyNames for every column.
		/// </summary>
		public class ColumnNames
		{
			public const string IdPickupControllerNote = "IdPickupControllerNote";
			public const string PickupControllerNoteCreatedIdUser = "PickupControllerNoteCreatedIdUser";
			public const string PickupControllerNoteCreatedDate = "PickupControllerNoteCreatedDate";
			public const string IdClient = "IdClient";
			public const string PickupControllerNoteAssignedToIdUser = "PickupControllerNoteAssignedToIdUser";
			public const string PickupControllerNoteAssignedToIdVehicle = "PickupControllerNoteAssignedToIdVehicle";
			public const string PickupControllerNoteStartDate = "PickupControllerNoteStartDate";
			public const string PickupControllerNoteEndDate = "PickupControllerNoteEndDate";
			public const string PickupControllerNoteComment = "PickupControllerNoteComment";
			public const string PickupControllerNoteTitle = "PickupControllerNoteTitle";
			public const string PickupControllerNoteStatus = "PickupControllerNoteStatus";
		}

		public class PropertyNames
		{
			public const string IdPickupControllerNote = "IdPickupControllerNote";
			public const string PickupControllerNoteCreatedIdUser = "PickupControllerNoteCreatedIdUser";
			public const string PickupControllerNoteCreatedDate = "PickupControllerNoteCreatedDate";
			public const string IdClient = "IdClient";
			public const string PickupControllerNoteAssignedToIdUser = "PickupControllerNoteAssignedToIdUser";
			public const string PickupControllerNoteAssignedToIdVehicle = "PickupControllerNoteAssignedToIdVehicle";
			public const string PickupControllerNoteStartDate = "PickupControllerNoteStartDate";
			public const string PickupControllerNoteEndDate = "PickupControllerNoteEndDate";
			public const string PickupControllerNoteComment = "PickupControllerNoteComment";
			public const string PickupControllerNoteTitle = "PickupControllerNoteTitle";
			public const string PickupControllerNoteStatus = "PickupControllerNoteStatus";
		}
	}
}
