/*
 * Defines the dynamic-query base for the ChatSession table and the metadata that describes its
 * columns, SQL types and stored procedures. A query starts on the read-only SQL1RO connection name
 * and is switched through SessionData to read-write or forced read-only names, using whatever
 * database group is stored. Each column property hands out a fresh esQueryItem for building
 * conditions. The metadata is one shared instance, created during type initialization, which also
 * registers the esDefault map builder and runs it once.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esChatSessionQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to every SessionData lookup here except ForceSQL1CAREWHENUSED, which always
		/// passes 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esChatSessionQuery() : base()
		{
			// Queries default to the read-only SQL1RO name. Field initializers run first, so the
			// group here is always 0.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "ChatSession", "Constructor");
		}

		/// <summary>
		/// Uses the stored group, so call ForceDataBaseGroup before this when both are needed.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSession", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ChatSession", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Besides storing the group, this switches to the read-write SQL1 name and replaces any
		/// read-only choice made earlier. Call ReadOnlyForceDb afterwards to get forced read-only
		/// access with the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSession", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 regardless of any group stored by ForceDataBaseGroup.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ChatSession", "ForceSQL1CAREWHENUSED");
		}

		
		override protected IMetadata Meta
		{
			get
			{
				return ChatSessionMetadata.Meta();
			}
		}

        public int GetRecordCount()
        {
			DateTime qs = DateTime.UtcNow;
			// CountAll makes ExecuteScalar run a count, and it is reset afterwards so later loads
			// of this query return rows again. The unboxing cast needs the scalar to be a boxed
			// Int32.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime qe = DateTime.UtcNow;			
			// Logs the count as the row count, together with the SQL last run.
			ChatSession.LogDatabasePerformance(qs, qe, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		public esQueryItem IdChatSession
		{
			get
			{
				// Each access creates a new esQueryItem tied to this query with the column name
				// and type; nothing is cached.
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.IdChatSession, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ChatSessionStartDate
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionStartDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ChatSessionStatus
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ChatSessionStartByIdUser
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionStartByIdUser, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ChatSessionStartComment
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionStartComment, esSystemType.String);
			}
		} 
		
		public esQueryItem ChatSessionIdTimeZone
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionIdTimeZone, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ChatSessionLastRowCreatedTicks
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionLastRowCreatedTicks, esSystemType.Int64);
			}
		} 
		
		public esQueryItem ChatSessionGroupName
		{
			get
			{
				return new esQueryItem(this, ChatSessionMetadata.ColumnNames.ChatSessionGroupName, esSystemType.String);
			}
		} 
	}

		
	/// <summary>
	/// Describes the ChatSession table's columns and provider maps. esChatSessionQuery.Meta returns
	/// its single shared instance.
	/// </summary>
	[Serializable]
	public class ChatSessionMetadata : esMetadata, IMetadata
	{
	
		#region MergeMetadataIntoList
		/// <summary>
		/// The public field and the property return the same list object, so changes through either
		/// are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();		
		public List<string> MergeFieldList
		{
			get
			{
				return this.mergeFieldList;
			}
		}
		#endregion
				
		public ChatSessionMetadata()
		{
			// Columns are added in table order with ordinals 0 to 8. IdChatSession is the
			// auto-increment primary key, and only ChatSessionStartByIdUser,
			// ChatSessionIdTimeZone, IdClient and ChatSessionGroupName are marked nullable.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.IdChatSession, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChatSessionMetadata.PropertyNames.IdChatSession;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// Precision 19 is the digit count of the bigint maximum 9223372036854775807; the int
			// maximum 2147483647 below gives 10.
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionStartDate, 1, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionStartDate;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionStatus, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionStartByIdUser, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionStartByIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionStartComment, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionStartComment;
			c.CharacterMaxLength = 1000;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionIdTimeZone, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionIdTimeZone;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.IdClient, 6, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChatSessionMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionLastRowCreatedTicks, 7, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionLastRowCreatedTicks;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(ChatSessionMetadata.ColumnNames.ChatSessionGroupName, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = ChatSessionMetadata.PropertyNames.ChatSessionGroupName;
			c.CharacterMaxLength = 150;
			c.IsNullable = true;
			m_columns.Add(c);
		}
	
		static public ChatSessionMetadata Meta()
		{
			// Returns the instance created by RegisterDelegateesDefault during type
			// initialization; nothing rebuilds it afterwards.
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
		
		#region ColumnNames
		public class ColumnNames
		{ 
			 public const string IdChatSession = "IdChatSession";
			 public const string ChatSessionStartDate = "ChatSessionStartDate";
			 public const string ChatSessionStatus = "ChatSessionStatus";
			 public const string ChatSessionStartByIdUser = "ChatSessionStartByIdUser";
			 public const string ChatSessionStartComment = "ChatSessionStartComment";
			 public const string ChatSessionIdTimeZone = "ChatSessionIdTimeZone";
			 public const string IdClient = "IdClient";
			 public const string ChatSessionLastRowCreatedTicks = "ChatSessionLastRowCreatedTicks";
			 public const string ChatSessionGroupName = "ChatSessionGroupName";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string IdChatSession = "IdChatSession";
			 public const string ChatSessionStartDate = "ChatSessionStartDate";
			 public const string ChatSessionStatus = "ChatSessionStatus";
			 public const string ChatSessionStartByIdUser = "ChatSessionStartByIdUser";
			 public const string ChatSessionStartComment = "ChatSessionStartComment";
			 public const string ChatSessionIdTimeZone = "ChatSessionIdTimeZone";
			 public const string IdClient = "IdClient";
			 public const string ChatSessionLastRowCreatedTicks = "ChatSessionLastRowCreatedTicks";
			 public const string ChatSessionGroupName = "ChatSessionGroupName";
		}
		#endregion

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only registered names, here just esDefault, are accepted. The dictionary indexer
			// throws KeyNotFoundException for any other name before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
				
		static private ChatSessionMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. It creates the delegate map and the shared
		/// instance, registers esDefault and calls it at once so the provider map exists before
		/// first use. A second Add of esDefault would throw ArgumentException.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ChatSessionMetadata))
			{
				if(ChatSessionMetadata.mapDelegates == null)
				{
					ChatSessionMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ChatSessionMetadata.meta == null)
				{
					ChatSessionMetadata.meta = new ChatSessionMetadata();
				}

				// The delegate is bound to the shared instance, so the cached provider map is
				// stored on that instance.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	

		#region esDefault
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the provider map only when it is not cached yet, then returns the entry
			// stored under esDefault.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta holds the provider map; it is not the static ChatSessionMetadata
				// field of the same name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each column is paired with its SQL Server type and its .NET type. The varchar
				// columns are the two given CharacterMaxLength limits of 1000 and 150 in the
				// constructor.
				meta.AddTypeMap("IdChatSession", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionStartDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ChatSessionStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ChatSessionStartByIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionStartComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ChatSessionIdTimeZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionLastRowCreatedTicks", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ChatSessionGroupName", new esTypeMap("varchar", "System.String"));			
				
				
				
				// Source and Destination both name the ChatSession table. The proc_ names are the
				// procedures used when the connection runs stored procedures instead of dynamic
				// SQL.
				meta.Source = "ChatSession";
				meta.Destination = "ChatSession";
				
				meta.spInsert = "proc_ChatSessionInsert";				
				meta.spUpdate = "proc_ChatSessionUpdate";		
				meta.spDelete = "proc_ChatSessionDelete";
				meta.spLoadAll = "proc_ChatSessionLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChatSessionLoadByPrimaryKey";
					
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, and meta and mapDelegates above have no
		/// initializers, so the values RegisterDelegateesDefault sets are not overwritten. The
		/// returned 0 only lets the call sit in an initializer.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
