/*
 * Builds queries against the Page table's columns and chooses which named SQL connection they run
 * on. The constructor starts on the read-only connection name from SessionData. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name, so the
 * last one called before execution wins. forceDatabaseGroup is shared state: ForceDataBaseGroup
 * stores it, and the constructor and the next two switch methods pass it to GetSqlConnName.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esPageQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays zero until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// Nothing has set forceDatabaseGroup yet at this point, so the group passed here is zero.
		/// </summary>
		public esPageQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Page", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Page", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Page", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group first so later ReadWriteDb or ReadOnlyForceDb calls reuse it. It also
		/// moves this query to the SQL1 connection kind, replacing any read-only choice made
		/// earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Page", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 explicitly instead of forceDatabaseGroup, so a group set by
		/// ForceDataBaseGroup does not apply to this connection name.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Page", "ForceSQL1CAREWHENUSED");
		}

		override protected IMetadata Meta
		{
			get
			{
				return PageMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Turns CountAll on only for this one ExecuteScalar, so the scalar returned is the row
		/// count, then turns it off so later executions of this query are not counts. The elapsed
		/// time, the count and the last SQL text are then sent to the performance log.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime qtStart = DateTime.UtcNow;
			this.es.CountAll = true;
			int rowCount = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime qtStop = DateTime.UtcNow;
			
			BusinessObjects.Page.LogDatabasePerformance(qtStart, qtStop, DataAccess.QueryTypes.RecordCount, rowCount, this.es.LastQuery);	
	
			return rowCount;
		}
				
		
		/// <summary>
		/// Each getter makes a new esQueryItem tied to this query, pairing the column name from
		/// PageMetadata with that column's system type.
		/// </summary>
		public esQueryItem IdPage
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.IdPage, esSystemType.Int64);
			}
		} 
		
		public esQueryItem PagePath
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PagePath, esSystemType.String);
			}
		} 
		
		public esQueryItem PageCount
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageCount, esSystemType.Int64);
			}
		} 
		
		public esQueryItem PageTitle
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem PageDescription
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageDescription, esSystemType.String);
			}
		} 
		
		public esQueryItem PageIsAjax
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageIsAjax, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem PageRequestMethod
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageRequestMethod, esSystemType.Int32);
			}
		} 
		
		public esQueryItem PageUniqueSharedId
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageUniqueSharedId, esSystemType.String);
			}
		} 
		
		public esQueryItem PageTitleOverrided
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageTitleOverrided, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem PageDescriptionOverrided
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageDescriptionOverrided, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem PageHelpLinkUrl
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageHelpLinkUrl, esSystemType.String);
			}
		} 
		
		public esQueryItem PageProductTour
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageProductTour, esSystemType.String);
			}
		} 
		
		public esQueryItem PageIgnoreHistory
		{
			get
			{
				return new esQueryItem(this, PageMetadata.ColumnNames.PageIgnoreHistory, esSystemType.Boolean);
			}
		} 
		
	}
}
