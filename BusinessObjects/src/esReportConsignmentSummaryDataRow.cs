/*
 * Base entity for one ReportConsignmentSummaryDataRow row, typed over its four columns. Its
 * connection name comes from SessionData's SQL2 name for its database group, and forcing a group
 * renames it. LoadByPrimaryKey picks dynamic SQL or a stored procedure from the connection's
 * access type. The dynamic path builds a typed query on the same group and connection name. Load
 * then passes that query to InitQuery, so the query's load callback fills this entity, and logs
 * the elapsed time. Query lazily makes a query that shares the entity's connection name.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Entity for one link between a summary row and a foreign key. Getters read the column's
	/// nullable value with .Value, so reading a column that holds no value throws.
	/// </summary>
	[Serializable]
	abstract public class esReportConsignmentSummaryDataRow : esEntity
	{
		public esReportConsignmentSummaryDataRow()
		{
			// forceDatabaseGroup is still 0 here, so a new entity starts on the no-group SQL2 name
			// until ForceDataBaseGroup moves it.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The group is stored before renaming, so a later dynamic load passes the same group
			// on to its query.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup;

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region Load Methods

		/// <summary>
		/// Loads an entity's row from the database by its primary key.
		/// </summary>
		/// <returns>Returns true on success, false on failure, call this.es.LastQuery for debugging information.</returns>
		public virtual bool LoadByPrimaryKey(long idReportConsignmentSummaryDataRow)
		{
			// The entity's own connection decides the path; the overload below lets the caller
			// choose it instead.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idReportConsignmentSummaryDataRow);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idReportConsignmentSummaryDataRow);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idReportConsignmentSummaryDataRow)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idReportConsignmentSummaryDataRow);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idReportConsignmentSummaryDataRow);
		}

		private bool LoadByPrimaryKeyDynamic(long idReportConsignmentSummaryDataRow)
		{
			ReportConsignmentSummaryDataRowQuery query = new ReportConsignmentSummaryDataRowQuery();
			// The group is set first so the name is built for it; ReadWriteDb then sets the
			// read-write SQL2 name again for that group, in place of the read-only name from the
			// query's constructor.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the name keeps the entity on the connection the query loads from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdReportConsignmentSummaryDataRow == idReportConsignmentSummaryDataRow);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idReportConsignmentSummaryDataRow)
		{
			esParameters parms = new esParameters();
			parms.Add("IdReportConsignmentSummaryDataRow", idReportConsignmentSummaryDataRow);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties
	
		public virtual System.Int64 IdReportConsignmentSummaryDataRow
		{
			get
			{
				return base.GetSystemInt64("IdReportConsignmentSummaryDataRow").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdReportConsignmentSummaryDataRow", value))
					this.OnPropertyChanged("IdReportConsignmentSummaryDataRow");
			}
		}
		
		public virtual System.Int64 IdFk
		{
			get
			{
				return base.GetSystemInt64("IdFk").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdFk", value))
					this.OnPropertyChanged("IdFk");
			}
		}
		
		public virtual System.Int64 IdReportConsignmentSummaryData
		{
			get
			{
				return base.GetSystemInt64("IdReportConsignmentSummaryData").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdReportConsignmentSummaryData", value))
					this.OnPropertyChanged("IdReportConsignmentSummaryData");
			}
		}
		
		public virtual System.Int32 DataMiscColumn
		{
			get
			{
				return base.GetSystemInt32("DataMiscColumn").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("DataMiscColumn", value))
					this.OnPropertyChanged("DataMiscColumn");
			}
		}
		
		#endregion
		
		protected override IMetadata Meta
		{
			get { return ReportConsignmentSummaryDataRowMetadata.Meta(); }
		}
		
		public ReportConsignmentSummaryDataRowQuery Query
		{
			get
			{
				// Made once and then reused; Load replaces it with the query it is given.
				if (this.query == null)
				{
					this.query = new ReportConsignmentSummaryDataRowQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(ReportConsignmentSummaryDataRowQuery query)
		{			
			// The timing covers InitQuery and the load itself, and the row count logged is always
			// 1.
			System.DateTime time1 = System.DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			// Query returns the query just stored, because the field is no longer null.
			bool retVal = Query.Load();
			System.DateTime time2 = System.DateTime.UtcNow;
			ReportConsignmentSummaryDataRow.LogDatabasePerformance(time1, time2, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}

		protected void InitQuery(ReportConsignmentSummaryDataRowQuery query)
		{
			// Routes the query's loaded data to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it; only one without a connection gets
			// the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		private ReportConsignmentSummaryDataRowQuery query;
	}
	
}
