using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'HelpMenu' table
	/// </summary>
	/// <remarks>
	/// All table selects should ALWAYS be via DB stored procedures (never ad-hoc), 
	/// otherwise locking and other SQL contention issues can arise.</remarks>

	[Serializable]
	public abstract class esHelpMenuQuery : esDynamicQuery
	{
		/// <summary>
		/// Left at zero until ForceDataBaseGroup assigns it, so the constructor and the other
		/// connection methods pass zero unless a group was forced earlier on this instance.
		/// </summary>
		internal int forceDatabaseGroup;
		public esHelpMenuQuery()
		{
			// Every new query starts on the SQL1RO connection; a caller must call ReadWriteDb,
			// ReadOnlyForceDb or ForceDataBaseGroup before executing to use another connection.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "HelpMenu", "Constructor");
		}

		/// <summary>
		/// Standard operation - adhering to system configuration. You would use this method for
		/// all normal database operations.</summary>
		/// <remarks>To shorten all operation methods names that call this method, you would normally 
		/// replace this method with method with main method name e.g. public void Select</remarks>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "ReadWriteDb");
		}

		/// <summary>
		/// This method will force an operation to run against a read-only database.
		/// You would normally use this method when you had run some huge report and wish to ensure
		/// that nothing that might happen from a bug will update anything in this report.
		/// To shorten all operation methods names that call this method, you would normally 
		/// replace this method with method with one-word name e.g. public void Force</summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "HelpMenu", "ReadOnlyForceDb");
		}

		/// <summary>
		/// This method will force a Select or Fill operation to run against the designated database
		/// in the 'DatabaseGroupEnum' argument. You would normally use this when you need to run
		/// multiple reports based on a read-only source in one database group, but also need to
		/// run single or dynamic reports usually run on a second (or closer) database.
		/// A second common use is to force reads for logon authentication to occur locally.</summary>
		/// <remarks>
		/// /// The DatabaseGroupEnumeration used here must have been initialized during the one-time 
		/// (first time) read of this entity after the pool was started.
		/// 
		/// To shorten all operation methods names that call this method, you would normally 
		/// replace this method with method with another unique method name
		/// before calling certain store procedures.</remarks>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name lookup, and it persists on this instance, so
			// later calls to ReadWriteDb or ReadOnlyForceDb also pass this group.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "ForceDataBaseGroup");
		}

		/// <summary>
		/// 
		/// This method will force Select or Fill to run only on SQL1 or SQL1ServerReadOnly
		/// 
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes zero for the group instead of forceDatabaseGroup, so any group forced earlier
			// on this instance is ignored for this call.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "HelpMenu", "ForceSQL1CAREWHENUSED");
		}

		#region Get MetaData
		/// <summary>
		/// For entityspaces use - do not modify!
		/// Returns Meta data for this entity
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return HelpMenuMetadata.Meta();
			}
		}
		#endregion

		#region Get RecordCount
		/// <summary>
		/// Returns a count of all records when used with no loaded
		/// entity properties.
		/// </summary>
		public int GetRecordCount()
		{
			// The elapsed time is measured in UTC, which keeps the interval from shifting if the
			// local clock changes for daylight saving.
			DateTime timeStart = DateTime.UtcNow;
			// CountAll turns the query into a count, so ExecuteScalar returns a single value; the
			// cast to int fails if that value is not an Int32.
			this.es.CountAll = true;
			int records = (int)this.ExecuteScalar();
			// The flag is reset so later executions of this query return rows again; if
			// ExecuteScalar throws, the flag stays true and nothing is logged.
			this.es.CountAll = false;
			DateTime timeEnd = DateTime.UtcNow;
			
			HelpMenu.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, records, this.es.LastQuery);
			
			return records;
		}

		#endregion

		#region Get Properties
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.IdHelpMenu
		/// Primary Key - Identity - NOT NULL, bigint
		/// </summary>
		public esQueryItem IdHelpMenu
		{
			// Each access builds a new esQueryItem bound to this query, so the getter has no
			// shared state and can be called repeatedly within one where clause.
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.IdHelpMenu, esSystemType.Int64); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuStatus
		/// NOT NULL, int
		/// </summary>
		public esQueryItem HelpMenuStatus
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuStatus, esSystemType.Int32); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuTitle
		/// NOT NULL, varchar(100)
		/// </summary>
		public esQueryItem HelpMenuTitle
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuTitle, esSystemType.String); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.ParentIdHelpMenu
		/// NULL, bigint
		/// </summary>
		public esQueryItem ParentIdHelpMenu
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.ParentIdHelpMenu, esSystemType.Int64); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuUniqueSharedID
		/// NULL, varchar(50)
		/// </summary>
		public esQueryItem HelpMenuUniqueSharedID
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuUniqueSharedID, esSystemType.String); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuCrc
		/// NULL, varchar(50)
		/// </summary>
		public esQueryItem HelpMenuCrc
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuCrc, esSystemType.String); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuIndex
		/// NULL, int
		/// </summary>
		public esQueryItem HelpMenuIndex
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuIndex, esSystemType.Int32); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuPageTitleOverride
		/// NULL, varchar(100)
		/// </summary>
		public esQueryItem HelpMenuPageTitleOverride
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuPageTitleOverride, esSystemType.String); }
		}
		//---------------------------------------------------------------
		/// <summary> 
		/// For entityspace use - do not modify or discard.
		/// Maps to HelpMenu.HelpMenuPageDescription
		/// NULL, varchar(500)
		/// </summary>
		public esQueryItem HelpMenuPageDescription
		{
			get { return new esQueryItem(this, HelpMenuMetadata.ColumnNames.HelpMenuPageDescription, esSystemType.String); }
		}
		
		#endregion
	}

	[Serializable]
	public class HelpMenuMetadata : esMetadata, IMetadata
	{
		#region Public Constructor
		public HelpMenuMetadata()
		{
			// The ordinal passed to each esColumnMetadata follows the order of the Add calls, 0
			// through 8; a new column must take the next ordinal and be added in the same order.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata m = new esColumnMetadata(ColumnNames.IdHelpMenu, 0, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "IdHelpMenu";
			m.IsInPrimaryKey = true;
			// The key is an identity column, so inserts must not supply IdHelpMenu; the database
			// generates it.
			m.IsAutoIncrement = true;
			// A precision of 19 matches the digit count of a bigint maximum, 9223372036854775807;
			// a precision of 10 matches an int maximum, 2147483647.
			m.NumericPrecision = 19;

			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.HelpMenuStatus, 1, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "HelpMenuStatus";
			m.NumericPrecision = 10;

			m_columns.Add(m);
			// Neither HelpMenuStatus nor HelpMenuTitle sets IsNullable, which matches their NOT
			// NULL columns.
			m = new esColumnMetadata(ColumnNames.HelpMenuTitle, 2, typeof(System.String), esSystemType.String);
			m.PropertyName = "HelpMenuTitle";
			m.CharacterMaxLength = 100;
			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.ParentIdHelpMenu, 3, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = "ParentIdHelpMenu";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.HelpMenuUniqueSharedID, 4, typeof(System.String), esSystemType.String);
			m.PropertyName = "HelpMenuUniqueSharedID";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.HelpMenuCrc, 5, typeof(System.String), esSystemType.String);
			m.PropertyName = "HelpMenuCrc";
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.HelpMenuIndex, 6, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = "HelpMenuIndex";
			m.NumericPrecision = 10;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.HelpMenuPageTitleOverride, 7, typeof(System.String), esSystemType.String);
			m.PropertyName = "HelpMenuPageTitleOverride";
			m.CharacterMaxLength = 100;
			m.IsNullable = true;
			m_columns.Add(m);
			m = new esColumnMetadata(ColumnNames.HelpMenuPageDescription, 8, typeof(System.String), esSystemType.String);
			m.PropertyName = "HelpMenuPageDescription";
			m.CharacterMaxLength = 500;
			m.IsNullable = true;
			m_columns.Add(m);
		}
		#endregion

		static public HelpMenuMetadata Meta()
		{
			return meta;
		}

		public Guid DataID { get { return base.m_dataID; } }
		public bool MultiProviderMode { get { return false; } }
		public esColumnMetadataCollection Columns { get { return base.m_columns; } }
		public List<string> MergeFieldList { get { return mergeFieldList; } }
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdHelpMenu = "IdHelpMenu";
			public const string HelpMenuStatus = "HelpMenuStatus";
			public const string HelpMenuTitle = "HelpMenuTitle";
			public const string ParentIdHelpMenu = "ParentIdHelpMenu";
			public const string HelpMenuUniqueSharedID = "HelpMenuUniqueSharedID";
			public const string HelpMenuCrc = "HelpMenuCrc";
			public const string HelpMenuIndex = "HelpMenuIndex";
			public const string HelpMenuPageTitleOverride = "HelpMenuPageTitleOverride";
			public const string HelpMenuPageDescription = "HelpMenuPageDescription";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdHelpMenu = "IdHelpMenu";
			public const string HelpMenuStatus = "HelpMenuStatus";
			public const string HelpMenuTitle = "HelpMenuTitle";
			public const string ParentIdHelpMenu = "ParentIdHelpMenu";
			public const string HelpMenuUniqueSharedID = "HelpMenuUniqueSharedID";
			public const string HelpMenuCrc = "HelpMenuCrc";
			public const string HelpMenuIndex = "HelpMenuIndex";
			public const string HelpMenuPageTitleOverride = "HelpMenuPageTitleOverride";
			public const string HelpMenuPageDescription = "HelpMenuPageDescription";
		}
		#endregion		
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Indexing the Dictionary throws KeyNotFoundException when mapName is not registered,
			// so the null branch below is reached only if a null delegate was stored under that
			// name.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// Registration takes a lock on the type object; Add throws if "esDefault" is already
			// present, so this must run only once per type load, which the static initializer
			// ensures.
			lock (typeof(HelpMenuMetadata))
			{
				if(HelpMenuMetadata.mapDelegates == null)
				{
					HelpMenuMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (HelpMenuMetadata.meta == null)
				{
					HelpMenuMetadata.meta = new HelpMenuMetadata();
				}

				// The delegate is bound to the shared meta instance, so every lookup fills and
				// reads that one instance's provider map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// This call builds the esDefault map right away so the first real lookup does not
				// build it.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only on the first request for a given mapName and cached
			// afterwards; it is always stored and returned under the key "esDefault", whatever
			// mapName is passed.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// The names in these type maps must match ColumnNames exactly, or the provider
				// finds no type for that column.
				meta.AddTypeMap("IdHelpMenu", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HelpMenuStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("HelpMenuTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ParentIdHelpMenu", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HelpMenuUniqueSharedID", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("HelpMenuCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("HelpMenuIndex", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("HelpMenuPageTitleOverride", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("HelpMenuPageDescription", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Both reads and writes target the HelpMenu table; the data layer calls the stored
				// procedure names below to insert, update, delete and load rows.
				meta.Source = "HelpMenu";
				meta.Destination = "HelpMenu";
				
				meta.spInsert = "proc_HelpMenuInsert";				
				meta.spUpdate = "proc_HelpMenuUpdate";		
				meta.spDelete = "proc_HelpMenuDelete";
				meta.spLoadAll = "proc_HelpMenuLoadAll";
				meta.spLoadByPrimaryKey = "proc_HelpMenuLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		static private HelpMenuMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in textual order, so meta and mapDelegates are declared
		/// above this line; registration therefore runs once when the type is first used and leaves
		/// both set before Meta() can be called.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		public List<string> mergeFieldList = new List<string>();
	}
}
