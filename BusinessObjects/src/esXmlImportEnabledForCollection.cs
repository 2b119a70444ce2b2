/*
 * Loads sets of XmlImportEnabledFor entities through a single installed query. The constructor
 * resolves the connection name from SessionData. Load adopts the database group of the query it is
 * given, runs the query, logs the timing and, when that group is positive, pushes it to each
 * loaded item. Query and GetDynamicQuery build a default query on demand, and HookupQuery lets the
 * base class attach queries it creates itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esXmlImportEnabledForCollection : esEntityCollection<XmlImportEnabledFor>
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the name is resolved for group 0.
		/// </summary>
		public esXmlImportEnabledForCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "XmlImportEnabledFor", "Constructor");
		} 

		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "XmlImportEnabledFor", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return XmlImportEnabledForMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "XmlImportEnabledForCollection";
		}

		#region Load Overloads
		/// <summary>
		/// The new query carries group 0, and Load copies that group, so a group set earlier on the
		/// collection is replaced by 0. Ordering is added only when items are passed.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			XmlImportEnabledForQuery query = new XmlImportEnabledForQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			XmlImportEnabledForQuery query = new XmlImportEnabledForQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion

		/// <summary>
		/// Counts with a separate query that carries the collection's group; CountAll makes
		/// ExecuteScalar return a row count, which is cast to int.
		/// </summary>
		virtual public int GetRecordCount()
		{
			var start = System.DateTime.UtcNow;

			XmlImportEnabledForQuery query = new XmlImportEnabledForQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

			int val = (int)query.ExecuteScalar();

			var end = System.DateTime.UtcNow;
			XmlImportEnabledFor.LogDatabasePerformance(start, end, QueryTypes.RecordCount, val, Query.es.LastQuery);

			return val;
		}

		[Browsable(false)]
		public XmlImportEnabledForQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new XmlImportEnabledForQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(XmlImportEnabledForQuery query)
		{
			var start = System.DateTime.UtcNow;
			this.query = query;
			// The collection adopts the query's group, so the propagation below uses it.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);

			bool val = this.Query.Load();

			var end = System.DateTime.UtcNow;
			XmlImportEnabledFor.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Group 0 is not pushed down, so the items keep the connection name from their own
			// constructors.
			if(forceDatabaseGroup > 0)
				foreach (XmlImportEnabledFor item in this) item.ForceDataBaseGroup(forceDatabaseGroup);

			return val;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new XmlImportEnabledForQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(XmlImportEnabledForQuery query)
		{
			// Routes load results to OnQueryLoaded and lends the query the collection's connection
			// only if it has none.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = (esIConnection)((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Called by the base class for queries it builds, so they are hooked up the same way.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((XmlImportEnabledForQuery)query);
		}		

		#region Protected Properties
		#endregion
	
		private XmlImportEnabledForQuery query;
	}
}
