/*
 * Builds dynamic queries over chat session row columns and picks the named connection each query
 * runs on. The constructor starts on the SQL1RO connection. The other methods rename it to SQL1 or
 * SQL1RO_Force, passing GetSqlConnName the stored database group. The collection's Load reads that
 * group and copies it to itself and its loaded rows. Each switch overwrites the last, so the final
 * call before loading decides the connection.
 */
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
	[System.Serializable]
	abstract public class esChatSessionRowQuery : esDynamicQuery
	{
		#region Constructor
		public esChatSessionRowQuery()
		{
			// The field initializer has already run, so forceDatabaseGroup is 0 here and a new
			// query reads from SQL1RO with no group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup,
				"ChatSessionRow", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
				"ChatSessionRow", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup,
				"ChatSessionRow", "ReadOnlyForceDb");
		}

		/// <summary>
		/// The field is set before the name lookup because the lookup reads it. This also moves the
		/// query to SQL1, so calling it after ReadOnlyForceDb undoes that choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
				"ChatSessionRow", "ForceDataBaseGroup");

		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 instead of the stored group, which is left as it is; a later ReadWriteDb or
			// ReadOnlyForceDb uses the stored group again.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0,
				"ChatSessionRow", "ForceSQL1CAREWHENUSED");

		}
		#endregion
		
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return ChatSessionRowMetadata.Meta();
			}
		}
		#endregion	

		#region Convenience Methods
		#region RecordCount Methods
		/// <summary>
		/// Use this method to fetch the total number of electronic records that would 
		/// be returned based on the supplied settings using the Load() method. Set any
		/// FillByConstraints, Filters, Parameters, View, OrderBy, etc. on an
		/// EntityQuery property of this object.
		/// <returns></returns>
		/// </summary>
		public int GetRecordCount()
		{
			System.DateTime startQueryTime = System.DateTime.UtcNow;
			// CountAll makes ExecuteScalar return one count instead of rows.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Reset so a later Load on this same query returns rows rather than a count.
			this.es.CountAll = false;
			System.DateTime endQueryTime = System.DateTime.UtcNow;
			// The count is logged as the figure for this RecordCount query.
			BusinessObjects.ChatSessionRow.LogDatabasePerformance(startQueryTime,endQueryTime, QueryTypes.RecordCount, count, base.es.LastQuery);
			return count;
		}
		#endregion
		#endregion
		
		#region Query Logic
		#region Object properties
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with the column name from
		/// metadata and its type, so a condition such as IdChatSession.Equal(5) filters this query.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdChatSessionRow
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.IdChatSessionRow, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdChatSession
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.IdChatSession, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ChatIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.ChatIdUser, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionRowStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.ChatSessionRowStatus, EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.ChatSessionDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionIdTimeZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.ChatSessionIdTimeZone, EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionComment
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.ChatSessionComment, EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ChatSessionRowSystemCreated
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, ChatSessionRowMetadata.ColumnNames.ChatSessionRowSystemCreated, EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		} 
		
		#endregion
		
		#region protected members
		/// <summary>
		/// The collection's Load treats 0 as no group and then forces its own group onto the query,
		/// if it has one.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion		
		
		#endregion
		
	}
}
