/*
 * Loads TempTable rows as a collection, with paging, counting and filtering by user and group, and
 * defines the query type those loads are built from. Each collection method builds a fresh
 * TempTableQuery, sets paging, ordering or filters, and hands it to Load. Load adopts that query,
 * wires its load callback and connection through InitQuery, runs it, logs the elapsed time, and
 * then pushes any forced database group onto every loaded entity. The query type picks a
 * connection name from SessionData when it is constructed, and its methods switch that name to
 * read-write, forced read-only or a forced database group.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esTempTableCollection : esEntityCollection<TempTable>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; zero means no group is forced, as the &gt;0
		/// checks in Load and in the by-user count show. Load overwrites it with the value carried
		/// by the query being loaded.
		/// </summary>
		internal int forceDatabaseGroup;
		private TempTableQuery query;
		public esTempTableCollection()
		{
			// forceDatabaseGroup is still zero at this point, so the collection starts on the SQL1
			// connection name resolved with no group; the last two arguments name the table and
			// the caller for GetSqlConnName.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"TempTable", "Constructor");
		}
		/// <summary>
		/// Stores the group and re-resolves the connection name. Later loads still take the group
		/// from their query, so passing a fresh query to Load resets the group to that query's
		/// value.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"TempTable", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta { get { return TempTableMetadata.Meta(); } }

		protected override string GetCollectionName() { return "TempTableCollection"; }

		/// <summary>
		/// Loads one page of unfiltered rows; an empty orderByItem array adds no ordering. The
		/// query is created without the collection's forced group.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			TempTableQuery query  = new TempTableQuery();
			query.es.PageSize    = pageSize;
			query.es.PageNumber  = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			TempTableQuery query = new TempTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only string.Empty is excluded here, so a null columnName still reaches OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}


		/// <summary>
		/// Counts all rows. ForceDataBaseGroup is called even when the group is zero, which moves
		/// the query from its read-only default to the SQL1 name for that group.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;

			TempTableQuery query = new TempTableQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The scalar is unboxed straight to int, so the provider must return a boxed Int32 or
			// the cast throws.
			int count = (int)query.ExecuteScalar();

			DateTime dt2 = DateTime.UtcNow;

			// Both timestamps are taken in UTC around the call, and the SQL text is read from
			// LastQuery after execution so the log shows what actually ran.
			TempTable.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Same paging as LoadPageBy, but only rows matching both the user and the group are
		/// returned.
		/// </summary>
		virtual public bool LoadPageByTempTableIdUserTempTableGroup(long tempTableIdUser, long tempTableGroup, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			TempTableQuery query = new TempTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			query.Where(
						query.TempTableIdUser == tempTableIdUser,
						query.TempTableGroup == tempTableGroup
						);

			return this.Load(query);
		}

		virtual public int GetRecordCountByTempTableIdUserTempTableGroup(long tempTableIdUser, long tempTableGroup)
		{
			DateTime dt1 = DateTime.UtcNow;

			TempTableQuery query = new TempTableQuery();
			// Unlike GetRecordCount, the group is applied only when positive, so with no forced
			// group the count runs on the query's read-only default connection.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

				query.Where(
				 query.TempTableIdUser == tempTableIdUser,
				 query.TempTableGroup == tempTableGroup
				 );

			int count = (int)query.ExecuteScalar();

			DateTime dt2 = DateTime.UtcNow;

			TempTable.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}

		virtual public bool LoadPageByTempTableIdUserTempTableGroup(long tempTableIdUser, long tempTableGroup, int pageSize, int pageNumber,
								string columnName, esOrderByDirection direction)
		{
			TempTableQuery query = new TempTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(
						query.TempTableIdUser == tempTableIdUser,
						query.TempTableGroup == tempTableGroup
						);

			return this.Load(query);
		}


		/// <summary>
		/// Dispatches on the connection's access type: DynamicSQL builds a filtered query, and
		/// every other access type calls the stored procedure.
		/// </summary>
		virtual public bool LoadByTempTableIdUserTempTableGroup(long tempTableIdUser, long tempTableGroup)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByTempTableIdUserTempTableGroupDynamic(tempTableIdUser, tempTableGroup);
			else
				return this.LoadByTempTableIdUserTempTableGroupStoredProcedure(tempTableIdUser, tempTableGroup);
		}

		private bool LoadByTempTableIdUserTempTableGroupDynamic(long tempTableIdUser, long tempTableGroup)
		{
			TempTableQuery query = new TempTableQuery();

			query.Where(query.TempTableIdUser == tempTableIdUser,
			            query.TempTableGroup == tempTableGroup);

			return this.Load(query);

		}

		private bool LoadByTempTableIdUserTempTableGroupStoredProcedure(long tempTableIdUser, long tempTableGroup)
		{
			esParameters parms = new esParameters();
			parms.Add("TempTableIdUser",tempTableIdUser);
			parms.Add("TempTableGroup",tempTableGroup);
			// The two values go by parameter name to the procedure named by spLoadByPrimaryKey.
			// This call does not pass through Load(TempTableQuery), so that method's timing log
			// and group propagation are not applied here.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region esQueryItem
		[BrowsableAttribute( false )]
		public TempTableQuery Query
		{
			// Created lazily and wired through InitQuery on first access; after a Load call it
			// returns the query that was loaded, so LastQuery reflects that load.
			get
			{
				if (this.query == null)
				{
					this.query = new TempTableQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		#endregion

		public bool Load(TempTableQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;

			// Adopts the caller's query as the collection's current one, so Query and
			// GetDynamicQuery return it afterwards.
			this.query = query;
			// Copies the query's group into the collection before loading, so the entity loop
			// below uses the group the query was built with.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query returns the field just set, so this runs the passed query; its rows arrive
			// through OnQueryLoaded, which InitQuery wired.
			bool tf = Query.Load();

			DateTime dt2 = DateTime.UtcNow;

			TempTable.LogDatabasePerformance(dt1, dt2, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// With a positive group each loaded entity is pointed at the same group; with zero the
			// entities keep their own default connection.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (TempTable entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return tf;

		}

		/// <summary>
		/// Uses the same lazy creation as Query, so the base class always receives a query that is
		/// wired to this collection.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TempTableQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(TempTableQuery query)
		{
			// Routes the query's loaded results back into this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has its own connection keeps it; otherwise it shares the
			// collection's, so a connection chosen on the query takes precedence.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}

		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws if the attached query is not a TempTableQuery.
			this.InitQuery((TempTableQuery) query);
		}

	}

	[Serializable]
	abstract public class esTempTableQuery : esDynamicQuery
	{
		/// <summary>
		/// Zero until ForceDataBaseGroup is called; ReadWriteDb and ReadOnlyForceDb pass the
		/// current value.
		/// </summary>
		internal int forceDatabaseGroup;
		public esTempTableQuery() : base()
		{
			// Change the default connection on construction that will use ReadOnly
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup,
				"TempTable", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"TempTable", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup,
				"TempTable", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Also moves the query onto the SQL1 name, so calling it after ReadOnlyForceDb replaces
		/// that choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"TempTable", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Resolves the forced read-only name with group 0, whatever forceDatabaseGroup holds.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0,
				"TempTable", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta { get { return TempTableMetadata.Meta(); } }

		public int GetRecordCount()
		{
			DateTime dt1 = DateTime.UtcNow;

			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is reset so the same query can still be used for a normal load; if
			// ExecuteScalar throws, the flag stays set.
			this.es.CountAll = false;

			DateTime dt2 = DateTime.UtcNow;

			TempTable.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Each column getter builds a new esQueryItem bound to this query, carrying the column
		/// name and its system type; Decimal columns such as this one are compared with long values
		/// in the collection's filters.
		/// </summary>
		public esQueryItem IdTempTable
		{
			get { return new esQueryItem(this, "IdTempTable", esSystemType.Decimal); }
		}

		public esQueryItem TempTableGroup
		{
			get { return new esQueryItem(this, "TempTableGroup", esSystemType.Decimal); }
		}

		public esQueryItem TempTableFkId
		{
			get { return new esQueryItem(this, "TempTableFkId", esSystemType.Decimal); }
		}

		public esQueryItem TempTableCreatedDate
		{
			get { return new esQueryItem(this, "TempTableCreatedDate", esSystemType.DateTime); }
		}

		public esQueryItem TempTableIdUser
		{
			get { return new esQueryItem(this, "TempTableIdUser", esSystemType.Decimal); }
		}

		public esQueryItem TempTableVar1
		{
			get { return new esQueryItem(this, "TempTableVar1", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar2
		{
			get { return new esQueryItem(this, "TempTableVar2", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar3
		{
			get { return new esQueryItem(this, "TempTableVar3", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar4
		{
			get { return new esQueryItem(this, "TempTableVar4", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar5
		{
			get { return new esQueryItem(this, "TempTableVar5", esSystemType.Int32); }
		}

		/// <summary>
		/// TempTableVar11 through TempTableVar25 are string columns.
		/// </summary>
		public esQueryItem TempTableVar11
		{
			get { return new esQueryItem(this, "TempTableVar11", esSystemType.String); }
		}

		public esQueryItem TempTableVar12
		{
			get { return new esQueryItem(this, "TempTableVar12", esSystemType.String); }
		}

		public esQueryItem TempTableVar13
		{
			get { return new esQueryItem(this, "TempTableVar13", esSystemType.String); }
		}

		public esQueryItem TempTableVar14
		{
			get { return new esQueryItem(this, "TempTableVar14", esSystemType.String); }
		}

		public esQueryItem TempTableVar15
		{
			get { return new esQueryItem(this, "TempTableVar15", esSystemType.String); }
		}

		public esQueryItem TempTableVar16
		{
			get { return new esQueryItem(this, "TempTableVar16", esSystemType.String); }
		}

		public esQueryItem TempTableVar17
		{
			get { return new esQueryItem(this, "TempTableVar17", esSystemType.String); }
		}

		public esQueryItem TempTableVar18
		{
			get { return new esQueryItem(this, "TempTableVar18", esSystemType.String); }
		}

		public esQueryItem TempTableVar19
		{
			get { return new esQueryItem(this, "TempTableVar19", esSystemType.String); }
		}

		public esQueryItem TempTableVar20
		{
			get { return new esQueryItem(this, "TempTableVar20", esSystemType.String); }
		}

		public esQueryItem TempTableVar21
		{
			get { return new esQueryItem(this, "TempTableVar21", esSystemType.String); }
		}

		public esQueryItem TempTableVar22
		{
			get { return new esQueryItem(this, "TempTableVar22", esSystemType.String); }
		}

		public esQueryItem TempTableVar23
		{
			get { return new esQueryItem(this, "TempTableVar23", esSystemType.String); }
		}

		public esQueryItem TempTableVar24
		{
			get { return new esQueryItem(this, "TempTableVar24", esSystemType.String); }
		}

		public esQueryItem TempTableVar25
		{
			get { return new esQueryItem(this, "TempTableVar25", esSystemType.String); }
		}

		/// <summary>
		/// TempTableVar6 to TempTableVar10 and TempTableVar30 to TempTableVar35 are Int32 columns,
		/// declared here out of numeric order.
		/// </summary>
		public esQueryItem TempTableVar6
		{
			get { return new esQueryItem(this, "TempTableVar6", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar7
		{
			get { return new esQueryItem(this, "TempTableVar7", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar8
		{
			get { return new esQueryItem(this, "TempTableVar8", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar9
		{
			get { return new esQueryItem(this, "TempTableVar9", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar10
		{
			get { return new esQueryItem(this, "TempTableVar10", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar30
		{
			get { return new esQueryItem(this, "TempTableVar30", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar31
		{
			get { return new esQueryItem(this, "TempTableVar31", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar32
		{
			get { return new esQueryItem(this, "TempTableVar32", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar33
		{
			get { return new esQueryItem(this, "TempTableVar33", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar34
		{
			get { return new esQueryItem(this, "TempTableVar34", esSystemType.Int32); }
		}

		public esQueryItem TempTableVar35
		{
			get { return new esQueryItem(this, "TempTableVar35", esSystemType.Int32); }
		}

		/// <summary>
		/// Decimal, like the other id and group columns.
		/// </summary>
		public esQueryItem TempTableVarFkId
		{
			get { return new esQueryItem(this, "TempTableVarFkId", esSystemType.Decimal); }
		}

		/// <summary>
		/// TempTableVar36 through TempTableVar40 are string columns.
		/// </summary>
		public esQueryItem TempTableVar36
		{
			get { return new esQueryItem(this, "TempTableVar36", esSystemType.String); }
		}

		public esQueryItem TempTableVar37
		{
			get { return new esQueryItem(this, "TempTableVar37", esSystemType.String); }
		}

		public esQueryItem TempTableVar38
		{
			get { return new esQueryItem(this, "TempTableVar38", esSystemType.String); }
		}

		public esQueryItem TempTableVar39
		{
			get { return new esQueryItem(this, "TempTableVar39", esSystemType.String); }
		}

		public esQueryItem TempTableVar40
		{
			get { return new esQueryItem(this, "TempTableVar40", esSystemType.String); }
		}
	}
}
