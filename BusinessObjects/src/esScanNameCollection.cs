/*
 * Holds a set of ScanName rows loaded through a ScanNameQuery, and takes its SQL connection name
 * from the session data by database group in the same way as the single entity. The paging loads
 * and the record count each build a new query that carries the collection's group. Load adopts the
 * query's group, wires the query with InitQuery, logs the timing and row count, and then forces
 * that group onto every loaded entity. The base class reaches the same lazily created query
 * through GetDynamicQuery and HookupQuery.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Linq.Expressions;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esScanNameCollection : esEntityCollection<ScanName>		
	{	
		/// <summary>
		/// The group stays zero until it is forced, and Load overwrites it with the group of the
		/// query it runs.
		/// </summary>
		internal int forceDatabaseGroup;

		public esScanNameCollection()
		{
			// The field has not been assigned yet, so the connection name is taken for group zero.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanName", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScanName", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get { return ScanNameMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ScanNameCollection";
		}

		/// <summary>
		/// The page query is given this collection's group, so Load keeps that group when it
		/// copies the query's group over this collection's group.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ScanNameQuery query = new ScanNameQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items, the query is left unordered.
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ScanNameQuery query = new ScanNameQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		virtual public int GetRecordCount()
		{
			DateTime timeBeginQuery = DateTime.UtcNow;
			ScanNameQuery query = new ScanNameQuery();
			// Unlike the paging loaders, this forces the group even when it is zero.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set, the scalar is the row count, and it is cast straight to int.
			int count = (int)query.ExecuteScalar();
			DateTime timeEndQuery = DateTime.UtcNow;
			ScanName.LogDatabasePerformance(timeBeginQuery, timeEndQuery, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)Query).es.LastQuery);
			return count;
		}

		private ScanNameQuery query;

		[ BrowsableAttribute(false) ]
		public ScanNameQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ScanNameQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(ScanNameQuery query)
		{
			DateTime timeBeginQuery = DateTime.UtcNow;
			this.query = query;
			// The collection takes the query's group, so the forcing step below uses it.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime timeEndQuery = DateTime.UtcNow;
			ScanName.LogDatabasePerformance(timeBeginQuery, timeEndQuery, DataAccess.QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);

			// Each loaded entity gets the group, so its own loads and saves use the same
			// connection naming. With group zero, the entities keep the names from their
			// constructors.
			if (forceDatabaseGroup > 0)
			{
				foreach (ScanName e in this)
				{
					e.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return result;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			// Creates the query lazily, the same way as Query, for the base class to use.
			if (this.query == null)
			{
				this.query = new ScanNameQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(ScanNameQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection; 
		}

		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			 // The cast throws InvalidCastException for any query that is not a ScanNameQuery.
			 InitQuery((ScanNameQuery)query);
		}

	}
}
