/*
 * Describes the ExceptionLogs table to the EntitySpaces runtime: seven columns with their ordinal,
 * CLR type and length, and a provider map that names the table and its insert, update, delete and
 * load procedures. One shared instance is built during type initialization, when the _esDefault
 * field initializer runs RegisterDelegateesDefault. That method creates the instance, registers
 * esDefault under "esDefault" and calls it once, so the provider map is already cached before any
 * caller reaches Meta(). GetProviderMetadata later finds that delegate by map name and returns the
 * cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public class ExceptionLogsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until the _esDefault initializer has
		/// run RegisterDelegateesDefault.
		/// </summary>
		private static ExceptionLogsMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds or returns its provider metadata; it is
		/// created and filled under the type lock.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, and MergeFieldList returns this same list object, so an addition made
		/// through either one is seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		#region Constructor

		/// <summary>
		/// The ordinals 0 through 6 given to esColumnMetadata match the order in which columns are
		/// added; keep them in step when inserting a column.
		/// </summary>
		public ExceptionLogsMetadata()
		{

			// Setup the Column Collection
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("IdExceptionLogs", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdExceptionLogs";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807).
			c.NumericPrecision = 19;
			m_columns.Add(c);				

			c = new esColumnMetadata("ExceptionClassName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExceptionClassName";
			c.CharacterMaxLength = 300;
			m_columns.Add(c);				

			c = new esColumnMetadata("ExceptionMethodName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExceptionMethodName";
			c.CharacterMaxLength = 300;
			m_columns.Add(c);				

			c = new esColumnMetadata("ExceptionDescription", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExceptionDescription";
			// 2147483647 is Int32.MaxValue, so this column and the stack trace column get no
			// practical length cap.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);				

			c = new esColumnMetadata("ExceptionStackTrace", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExceptionStackTrace";
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);				

			c = new esColumnMetadata("ExceptionCreatedDateTime", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExceptionCreatedDateTime";
			m_columns.Add(c);				

			c = new esColumnMetadata("ExceptionNumber", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "ExceptionNumber";
			c.CharacterMaxLength = 50;
			// ExceptionNumber is the only column in this class that sets IsNullable.
			c.IsNullable = true;
			m_columns.Add(c);				
		}
		#endregion
		
		static public ExceptionLogsMetadata Meta()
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
		public class ColumnNames
		{ 
			public const string IdExceptionLogs = "IdExceptionLogs";
			public const string ExceptionClassName = "ExceptionClassName";
			public const string ExceptionMethodName = "ExceptionMethodName";
			public const string ExceptionDescription = "ExceptionDescription";
			public const string ExceptionStackTrace = "ExceptionStackTrace";
			public const string ExceptionCreatedDateTime = "ExceptionCreatedDateTime";
			public const string ExceptionNumber = "ExceptionNumber";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdExceptionLogs = "IdExceptionLogs";
			public const string ExceptionClassName = "ExceptionClassName";
			public const string ExceptionMethodName = "ExceptionMethodName";
			public const string ExceptionDescription = "ExceptionDescription";
			public const string ExceptionStackTrace = "ExceptionStackTrace";
			public const string ExceptionCreatedDateTime = "ExceptionCreatedDateTime";
			public const string ExceptionNumber = "ExceptionNumber";
		}
		#endregion		
	
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			// The indexer throws KeyNotFoundException for a map name that was never registered;
			// this class registers only "esDefault".
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		/// <summary>
		/// Maps to ExceptionLogs
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ExceptionLogsMetadata))
			{
				// Both null checks run inside the lock, so the dictionary and the instance are
				// each created at most once even if several threads arrive together.
				if(ExceptionLogsMetadata.mapDelegates == null)
				{
					ExceptionLogsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ExceptionLogsMetadata.meta == null)
				{
					ExceptionLogsMetadata.meta = new ExceptionLogsMetadata();
				}
				
				// The delegate is bound to the shared instance rather than to this. Calling it
				// straight away fills m_providerMetadataMaps, so the first later lookup is a cache
				// hit. Add would throw ArgumentException on a second "esDefault", which is why
				// this method must run only once.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
				
			}
			return 0;		
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The map is built only when the requested key is absent, but it is always stored and
			// returned under "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its database type name and its CLR type
				// name.
				meta.AddTypeMap("IdExceptionLogs", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ExceptionClassName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ExceptionMethodName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ExceptionDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ExceptionStackTrace", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ExceptionCreatedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExceptionNumber", new esTypeMap("varchar", "System.String"));			


				// Reads and writes both target the same table.
				meta.Source = "ExceptionLogs";
				meta.Destination = "ExceptionLogs";
				
				meta.spInsert = "proc_ExceptionLogsInsert";				
				meta.spUpdate = "proc_ExceptionLogsUpdate";		
				meta.spDelete = "proc_ExceptionLogsDelete";
				meta.spLoadAll = "proc_ExceptionLogsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ExceptionLogsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// This initializer is what calls RegisterDelegateesDefault during type initialization; the
		/// 0 it stores is not read anywhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}

}
