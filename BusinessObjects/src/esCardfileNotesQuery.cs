/*
 * Defines the EntitySpaces dynamic-query base for the CardfileNotes table and the metadata that
 * maps its ten columns to database types, the table name and stored procedures. The query class
 * resolves its connection name through SessionData when constructed (read-only) and can switch to
 * read-write, forced read-only or a forced database group; each switch overwrites
 * es2.Connection.Name, so it has to happen before the query runs. Column properties hand out
 * esQueryItem objects typed to match the metadata. The metadata class is a singleton built when
 * the static _esDefault initializer calls RegisterDelegateesDefault, which also registers and runs
 * the esDefault map so the provider metadata is cached up front.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#region CardfileNotes

/// <summary>
/// Encapsulates the 'CardfileNotes' table
/// </summary>

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCardfileNotesQuery : esDynamicQuery
	{
		/// <summary>
		/// Holds 0 until ForceDataBaseGroup sets it, and the other connection switches reuse it
		/// afterwards.
		/// </summary>
		internal int forceDatabaseGroup;

		public esCardfileNotesQuery() {
			// The field is still 0 here, since nothing can set it before this body runs, so a new
			// query always starts on the read-only connection for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "CardfileNotes", "Constructor");
		}

		public void ReadWriteDb() { 
			// Switches to the read-write connection while keeping any group chosen earlier through
			// ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "ReadWriteDb");
		}
	
		public void ReadOnlyForceDb() { 
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "CardfileNotes", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group first so later ReadWriteDb or ReadOnlyForceDb calls keep it, then
		/// always resolves the read-write connection; call ReadOnlyForceDb afterwards to get forced
		/// read-only within that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "ForceDataBaseGroup");
		} 

		public void ForceSQL1CAREWHENUSED() {
			// Passes group 0 directly instead of forceDatabaseGroup, and leaves the stored field
			// unchanged, so later switches go back to the stored group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "CardfileNotes", "ForceSQL1CAREWHENUSED");
		} 
	
		override protected IMetadata Meta
		{
			get
			{
				return CardfileNotesMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Counts rows matching the current query: with CountAll set, ExecuteScalar returns the
		/// count instead of loading rows. CountAll is cleared afterwards so the same query object
		/// can load rows again; if ExecuteScalar throws, the reset and the logging are skipped.
		/// </summary>
		public int GetRecordCount() {
			DateTime start1 = DateTime.UtcNow;
			

			this.es.CountAll = true;
			int retVal = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime stop1 = DateTime.UtcNow;
			// Logs elapsed UTC time, the count and the SQL text from LastQuery as a RecordCount
			// query.
			CardfileNotes.LogDatabasePerformance(start1, stop1, DataAccess.QueryTypes.RecordCount, retVal, this.es.LastQuery);
			return  retVal;
		}
		
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query; the esSystemType given in this
		/// property and the others matches the column's entry in CardfileNotesMetadata.
		/// </summary>
		public esQueryItem IdCardfileNotes
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.IdCardfileNotes, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CardfileId
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileId, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CardfileEntityType
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileEntityType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CardfileNoteDate
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem CardfileNoteIdUser
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem CardfileNoteStatus
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CardfileNoteType
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem CardfileNoteComment
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteComment, esSystemType.String);
			}
		} 
		
		public esQueryItem CardfileNoteTag
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteTag, esSystemType.String);
			}
		} 
		
		public esQueryItem CardfileNoteIdTimeZone
		{
			get
			{
				return new esQueryItem(this, CardfileNotesMetadata.ColumnNames.CardfileNoteIdTimeZone, esSystemType.Int64);
			}
		} 
	}



	[Serializable]
	 
	public class CardfileNotesMetadata : esMetadata, IMetadata
	{	
		#region Protected Constructor

		/// <summary>
		/// Null until RegisterDelegateesDefault creates it; Meta() returns this shared instance.
		/// </summary>
		private static CardfileNotesMetadata meta;
		/// <summary>
		/// Map-name to builder delegate; after registration it holds only the "esDefault" entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty per instance and is exposed unchanged through MergeFieldList.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Registers the columns in ordinal order 0 to 9. Only the key is marked primary and
		/// auto-increment; IsNullable is set only on CardfileId, CardfileEntityType,
		/// CardfileNoteIdUser, CardfileNoteTag and CardfileNoteIdTimeZone, so the date, status,
		/// type and comment columns keep the framework default. String limits are 5000 for the
		/// comment and 250 for the tag.
		/// </summary>
		public CardfileNotesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			
			c = new esColumnMetadata(ColumnNames.IdCardfileNotes, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.IdCardfileNotes;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileId, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileId;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileEntityType, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileEntityType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteDate;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteStatus, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteType, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteComment, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteComment;
			c.CharacterMaxLength = 5000;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteTag, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteTag;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.CardfileNoteIdTimeZone, 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = CardfileNotesMetadata.PropertyNames.CardfileNoteIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		static public CardfileNotesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, matching the single esDefault map this class registers.
		/// </summary>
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
			get { return this.mergeFieldList; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names; here every value equals its PropertyNames counterpart.
		/// </summary>
		public class ColumnNames
		{ 
			public const string IdCardfileNotes = "IdCardfileNotes";
			public const string CardfileId = "CardfileId";
			public const string CardfileEntityType = "CardfileEntityType";
			public const string CardfileNoteDate = "CardfileNoteDate";
			public const string CardfileNoteIdUser = "CardfileNoteIdUser";
			public const string CardfileNoteStatus = "CardfileNoteStatus";
			public const string CardfileNoteType = "CardfileNoteType";
			public const string CardfileNoteComment = "CardfileNoteComment";
			public const string CardfileNoteTag = "CardfileNoteTag";
			public const string CardfileNoteIdTimeZone = "CardfileNoteIdTimeZone";
		}
		#endregion

		#region PropertyNames
		public class PropertyNames
		{ 
			public const string IdCardfileNotes = "IdCardfileNotes";
			public const string CardfileId = "CardfileId";
			public const string CardfileEntityType = "CardfileEntityType";
			public const string CardfileNoteDate = "CardfileNoteDate";
			public const string CardfileNoteIdUser = "CardfileNoteIdUser";
			public const string CardfileNoteStatus = "CardfileNoteStatus";
			public const string CardfileNoteType = "CardfileNoteType";
			public const string CardfileNoteComment = "CardfileNoteComment";
			public const string CardfileNoteTag = "CardfileNoteTag";
			public const string CardfileNoteIdTimeZone = "CardfileNoteIdTimeZone";
		}
		#endregion
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so the null branch is reached only when a key is present with a null delegate.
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
		/// Runs once, from the static _esDefault initializer, under a lock on the type. It creates
		/// the dictionary and singleton if missing, binds the esDefault delegate to that singleton
		/// and calls it straight away so the provider map is built before any lookup. A second call
		/// would throw, because Dictionary.Add rejects the existing "esDefault" key. The return
		/// value exists only to initialize _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
		
			lock (typeof(CardfileNotesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if ( meta == null)
				{
					meta = new CardfileNotesMetadata();
				}		
			

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;  
		}   
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only when this instance has no entry for mapName, then always returns
			// the "esDefault" entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Pairs each column with its SQL Server type name and CLR type; both string
				// columns map to varchar.
				meta.AddTypeMap("IdCardfileNotes", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileId", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileEntityType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CardfileNoteDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CardfileNoteIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CardfileNoteStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CardfileNoteType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CardfileNoteComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CardfileNoteTag", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CardfileNoteIdTimeZone", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// Reads and writes use the same table.
				meta.Source = "CardfileNotes";
				meta.Destination = "CardfileNotes";
				
				// Stored procedures for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_CardfileNotesInsert";				
				meta.spUpdate = "proc_CardfileNotesUpdate";		
				meta.spDelete = "proc_CardfileNotesDelete";
				meta.spLoadAll = "proc_CardfileNotesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CardfileNotesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion 

		/// <summary>
		/// Static field initializer that triggers registration, so meta and mapDelegates are ready
		/// before Meta() or any other static member is first used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();	
	}
}
#endregion
