/*
 * Describes the columns of a mobile runsheet log table for EntitySpaces and builds a single
 * provider map named "esDefault". The map pairs each column with a SQL type, sets the table as
 * both source and destination, and names the stored procedures for insert, update, delete,
 * load-all and load-by-key. The static field initializer calls RegisterDelegateesDefault once,
 * when the type is first initialized. That call creates the shared instance, registers its
 * esDefault method as the "esDefault" delegate, and invokes it so the map is built and cached
 * before any caller asks for it. Meta() returns that shared instance, and GetProviderMetadata
 * finds the builder by map name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RunsheetMobileLogMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance, created inside RegisterDelegateesDefault and handed out by
		/// Meta().
		/// </summary>
		private static RunsheetMobileLogMetadata meta;
		/// <summary>
		/// Map builders keyed by map name; the only entry added here is "esDefault".
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Starts empty and nothing in this class adds to it; MergeFieldList returns this same
		/// list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Running this initializer is what registers the map and creates the shared instance; the
		/// stored 0 carries no information.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Columns are added in ordinal order 0 to 7, and the second constructor argument is that
		/// ordinal.
		/// </summary>
		public RunsheetMobileLogMetadata()
		{
            m_columns = new esColumnMetadataCollection();

            esColumnMetadata c;

            // The key is auto-increment, so the database assigns it on insert; precision 19 is the
            // digit count of Int64.
            c = new esColumnMetadata("IdRunsheetMobileLog", 0, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdRunsheetMobileLog";
            c.IsInPrimaryKey = true;
            c.IsAutoIncrement = true;
            c.NumericPrecision = 19;
            m_columns.Add(c);

            c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdClient";		
            c.NumericPrecision = 19;	
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("IdUser", 2, typeof(System.Int64), esSystemType.Int64);
            c.PropertyName = "IdUser";		
            c.NumericPrecision = 19;	
            c.IsNullable = true;
            m_columns.Add(c);

            // 2147483647 is Int32.MaxValue, so any length check made against this column's maximum
            // length passes.
            c = new esColumnMetadata("RunsheetMobileLog", 3, typeof(System.String), esSystemType.String);
            c.PropertyName = "RunsheetMobileLog";
            c.CharacterMaxLength = 2147483647;		
            m_columns.Add(c);

            // Unlike the other non-key columns, this flag is not marked nullable.
            c = new esColumnMetadata("RunsheetMobileLogComplete", 4, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RunsheetMobileLogComplete";		
            m_columns.Add(c);

            c = new esColumnMetadata("RunsheetMobileLogCreated", 5, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "RunsheetMobileLogCreated";
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("RunsheetMobileMarkedNotPrint", 6, typeof(System.Boolean), esSystemType.Boolean);
            c.PropertyName = "RunsheetMobileMarkedNotPrint";		
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata("RunsheetMobileFailedAttempts", 7, typeof(System.Int32), esSystemType.Int32);
            c.PropertyName = "RunsheetMobileFailedAttempts";		
            c.NumericPrecision = 10;	
            c.IsNullable = true;
            m_columns.Add(c);
		}
		
		static public RunsheetMobileLogMetadata Meta()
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
            get
            {
                return this.mergeFieldList;
            }

        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
        /// so null is returned only when the stored delegate itself is null.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
		
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

        /// <summary>
        /// Locks on the type object, creates the dictionary and the shared instance if they are
        /// missing, and then registers and invokes the builder. Dictionary.Add throws
        /// ArgumentException on a duplicate key, so a second call would fail.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RunsheetMobileLogMetadata))
			{
                if (RunsheetMobileLogMetadata.mapDelegates == null)
				{
                    RunsheetMobileLogMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
								
                if (RunsheetMobileLogMetadata.meta == null)
				{
                    RunsheetMobileLogMetadata.meta = new RunsheetMobileLogMetadata();
                }

				// Bound to the shared instance, so the built map is cached in that instance's
				// m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}
			
		/// <summary>
		/// Builds the map only when it is not yet cached. The check uses mapName, but the map is
		/// always stored and read under "esDefault"; this agrees with the only registered name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							

				
				// Each entry pairs the SQL column type with the CLR type that the column metadata
				// above declares.
				meta.AddTypeMap("IdRunsheetMobileLog", new esTypeMap("bigint", "System.Int64"));

				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));

				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));

				meta.AddTypeMap("RunsheetMobileLog", new esTypeMap("varchar", "System.String"));

				meta.AddTypeMap("RunsheetMobileLogComplete", new esTypeMap("bit", "System.Boolean"));

				meta.AddTypeMap("RunsheetMobileLogCreated", new esTypeMap("datetime", "System.DateTime"));

				meta.AddTypeMap("RunsheetMobileMarkedNotPrint", new esTypeMap("bit", "System.Boolean"));

				meta.AddTypeMap("RunsheetMobileFailedAttempts", new esTypeMap("int", "System.Int32"));
			

				// Reads and writes both target the same table.
				meta.Source = "RunsheetMobileLog";
				meta.Destination = "RunsheetMobileLog";
				
				// These stored procedure names apply only when an entity uses stored-procedure
				// access rather than dynamic SQL.
				meta.spInsert = "proc_RunsheetMobileLogInsert";				
				meta.spUpdate = "proc_RunsheetMobileLogUpdate";		
				meta.spDelete = "proc_RunsheetMobileLogDelete";
				meta.spLoadAll = "proc_RunsheetMobileLogLoadAll";
				meta.spLoadByPrimaryKey = "proc_RunsheetMobileLogLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		
	
		/// <summary>
		/// Holds the column names of the database table.
		/// </summary>
		public class ColumnNames
		{		
			public const string IdRunsheetMobileLog = "IdRunsheetMobileLog";

			public const string IdClient = "IdClient";

			public const string IdUser = "IdUser";

			public const string RunsheetMobileLog = "RunsheetMobileLog";

			public const string RunsheetMobileLogComplete = "RunsheetMobileLogComplete";

			public const string RunsheetMobileLogCreated = "RunsheetMobileLogCreated";

			public const string RunsheetMobileMarkedNotPrint = "RunsheetMobileMarkedNotPrint";

			public const string RunsheetMobileFailedAttempts = "RunsheetMobileFailedAttempts";
		
		}
		
		/// <summary>
		/// Holds the the corresponding public property names for the corresponding
		/// columns in the database.
		/// </summary>
		public class PropertyNames
		{		
			/// <summary>
			/// Every constant here has the same value as its counterpart in ColumnNames.
			/// </summary>
			public const string IdRunsheetMobileLog = "IdRunsheetMobileLog";

			public const string IdClient = "IdClient";

			public const string IdUser = "IdUser";

			public const string RunsheetMobileLog = "RunsheetMobileLog";

			public const string RunsheetMobileLogComplete = "RunsheetMobileLogComplete";

			public const string RunsheetMobileLogCreated = "RunsheetMobileLogCreated";

			public const string RunsheetMobileMarkedNotPrint = "RunsheetMobileMarkedNotPrint";

			public const string RunsheetMobileFailedAttempts = "RunsheetMobileFailedAttempts";
		
		}
	
	}
}
