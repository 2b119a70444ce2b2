/*
 * Describes a Runsheet table to the EntitySpaces framework: its 19 columns with their CLR types,
 * key, nullability and sizes, plus the database type names, source and destination table, and
 * stored procedure names used to load and save rows. Static initialization builds one shared
 * instance, registers a single "esDefault" map delegate bound to it, and calls that delegate once
 * so the provider metadata is cached up front. Callers reach the shared instance through Meta(),
 * read the column list from Columns, and fetch provider details with
 * GetProviderMetadata("esDefault").
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class RunsheetMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields
		
		/// <summary>
		/// Shared instance; it stays null until the _esDefault initializer runs
		/// RegisterDelegateesDefault during type initialization.
		/// </summary>
		private static RunsheetMetadata meta;
		/// <summary>
		/// Static map from a provider map name to the delegate that builds its metadata; only
		/// "esDefault" is ever added here.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed as-is by MergeFieldList, so anything a caller adds is seen
		/// by every later reader of this instance.
		/// </summary>
		public System.Collections.Generic.List<string> mergeFieldList = new System.Collections.Generic.List<string>();
	
		#endregion
		
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the instance created during static initialization, not a new one, so all callers
		/// share one column collection and one provider map cache.
		/// </summary>
		public static RunsheetMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false: this metadata offers just the single "esDefault" provider map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
	
		/// <summary>
		/// Returns a System.Collections.Generic List Of String IMerge Inteface
		/// </summary>
		public System.Collections.Generic.List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		#endregion	
		
		#region Meta Data Properties
		
		/// <summary>
		/// Looks up the delegate by name and runs it. Only "esDefault" is registered, so any other
		/// name makes the dictionary indexer throw KeyNotFoundException before the null check is
		/// reached. The delegate is bound to the shared instance, so the result comes from that
		/// instance's cache whichever instance this is called on.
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
				
		#region Constructor
		
		/// <summary>
		/// The assigned value is never used; the initializer exists to force
		/// RegisterDelegateesDefault to run when the type is first initialized, which fills meta
		/// and mapDelegates before Meta() can be called.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		public RunsheetMetadata()		
		{
			// Builds a fresh collection on every construction; the shared instance's collection is
			// the one built when RegisterDelegateesDefault creates it.
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinals run 0 to 18 in add order and must match the order of the type maps in
			// esDefault. Int64 columns get NumericPrecision 19 and Int32 columns get 10, the digit
			// counts for those types.
			c = new esColumnMetadata("IdRunsheet", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.IdRunsheet;
			// The primary key is a database-generated identity, so inserts do not supply a value
			// for it.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);		

			// This column, IdRunsheet and RunsheetStatus are the only ones not marked IsNullable.
			c = new esColumnMetadata("RunsheetCreatedDate", 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetCreatedDate;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetCreatedIdUser", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("IdClient", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);		

			c = new esColumnMetadata("IdUser", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			// CharacterMaxLength 100 here and 500 for RunsheetMemo give the size limits of the two
			// string columns.
			c = new esColumnMetadata("RunsheetNumber", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetNumber;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("AgentIdClient", 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.AgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetMarkedNoPrint", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetMarkedNoPrint;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetDepartDate", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetDepartDate;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetDepartDateIdTimeZone", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetDepartDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetFirstDropDate", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetFirstDropDate;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetFirstDropDateIdTimeZone", 12, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetFirstDropDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			// Ordinal 13 comes before RunsheetLastDropDate at 16; the same order is repeated in
			// the type maps, so the two lists stay aligned.
			c = new esColumnMetadata("RunsheetLastDropDateIdTimeZone", 13, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetLastDropDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetReturnDate", 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetReturnDate;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetReturnDateIdTimeZone", 15, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetReturnDateIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetLastDropDate", 16, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetLastDropDate;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetMemo", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetMemo;
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);		

			c = new esColumnMetadata("RunsheetCreatedType", 18, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RunsheetMetadata.PropertyNames.RunsheetCreatedType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);		
	
		}
		#endregion
	
		#region Private Methods
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(RunsheetMetadata))
			{
                if (RunsheetMetadata.mapDelegates == null)
				{
					RunsheetMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RunsheetMetadata.meta == null)
				{
					// Construction here runs the instance constructor, which fills m_columns for
					// the shared instance.
					RunsheetMetadata.meta = new RunsheetMetadata();
				}

				// Binds the delegate to the shared instance, so the provider map cache it fills
				// belongs to that object.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add would throw on a duplicate key; this is safe only because the method runs
				// once per type initialization.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate right away builds and caches the provider metadata before
				// any caller asks for it.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses the passed name while the store and return use "esDefault"; these
			// agree because "esDefault" is the only name registered.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static field of the same name within this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column with its database type name and its CLR type name, for
				// example IdRunsheet maps to bigint and System.Int64.
				meta.AddTypeMap("IdRunsheet", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RunsheetCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("AgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetMarkedNoPrint", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("RunsheetDepartDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RunsheetDepartDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetFirstDropDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RunsheetFirstDropDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetLastDropDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RunsheetReturnDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("RunsheetLastDropDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RunsheetMemo", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("RunsheetCreatedType", new esTypeMap("int", "System.Int32"));			

				
				
				// Reads and writes both target the Runsheet table.
				meta.Source = "Runsheet";
				meta.Destination = "Runsheet";
				
				// Inserts, updates, deletes and loads go through these named stored procedures.
				meta.spInsert = "proc_RunsheetInsert";				
				meta.spUpdate = "proc_RunsheetUpdate";		
				meta.spDelete = "proc_RunsheetDelete";
				meta.spLoadAll = "proc_RunsheetLoadAll";
				meta.spLoadByPrimaryKey = "proc_RunsheetLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Later calls skip the build above and return the cached object.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
        /// <summary>
        /// Database column names. Every value matches its property name, and the constructor passes
        /// these same strings as literals.
        /// </summary>
        public class ColumnNames
        {
            public const string IdRunsheet = "IdRunsheet";
            public const string RunsheetCreatedDate = "RunsheetCreatedDate";
            public const string RunsheetCreatedIdUser = "RunsheetCreatedIdUser";
            public const string IdClient = "IdClient";
            public const string RunsheetStatus = "RunsheetStatus";
            public const string IdUser = "IdUser";
            public const string RunsheetNumber = "RunsheetNumber";
            public const string AgentIdClient = "AgentIdClient";
            public const string RunsheetMarkedNoPrint = "RunsheetMarkedNoPrint";
            public const string RunsheetDepartDate = "RunsheetDepartDate";
            public const string RunsheetDepartDateIdTimeZone = "RunsheetDepartDateIdTimeZone";
            public const string RunsheetFirstDropDate = "RunsheetFirstDropDate";
            public const string RunsheetFirstDropDateIdTimeZone = "RunsheetFirstDropDateIdTimeZone";
            public const string RunsheetLastDropDateIdTimeZone = "RunsheetLastDropDateIdTimeZone";
            public const string RunsheetReturnDate = "RunsheetReturnDate";
            public const string RunsheetReturnDateIdTimeZone = "RunsheetReturnDateIdTimeZone";
            public const string RunsheetLastDropDate = "RunsheetLastDropDate";
            public const string RunsheetMemo = "RunsheetMemo";
            public const string RunsheetCreatedType = "RunsheetCreatedType";
        }
		
        /// <summary>
        /// Property names assigned to each column's PropertyName in the constructor.
        /// </summary>
        public class PropertyNames
        {
            public const string IdRunsheet = "IdRunsheet";
            public const string RunsheetCreatedDate = "RunsheetCreatedDate";
            public const string RunsheetCreatedIdUser = "RunsheetCreatedIdUser";
            public const string IdClient = "IdClient";
            public const string RunsheetStatus = "RunsheetStatus";
            public const string IdUser = "IdUser";
            public const string RunsheetNumber = "RunsheetNumber";
            public const string AgentIdClient = "AgentIdClient";
            public const string RunsheetMarkedNoPrint = "RunsheetMarkedNoPrint";
            public const string RunsheetDepartDate = "RunsheetDepartDate";
            public const string RunsheetDepartDateIdTimeZone = "RunsheetDepartDateIdTimeZone";
            public const string RunsheetFirstDropDate = "RunsheetFirstDropDate";
            public const string RunsheetFirstDropDateIdTimeZone = "RunsheetFirstDropDateIdTimeZone";
            public const string RunsheetLastDropDateIdTimeZone = "RunsheetLastDropDateIdTimeZone";
            public const string RunsheetReturnDate = "RunsheetReturnDate";
            public const string RunsheetReturnDateIdTimeZone = "RunsheetReturnDateIdTimeZone";
            public const string RunsheetLastDropDate = "RunsheetLastDropDate";
            public const string RunsheetMemo = "RunsheetMemo";
            public const string RunsheetCreatedType = "RunsheetCreatedType";
        }
    }
}
