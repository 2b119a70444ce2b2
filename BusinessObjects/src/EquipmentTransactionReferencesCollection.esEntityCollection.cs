/*
 * Loads sets of EquipmentTransactionReferences rows, either whole or a page at a time, filtered by
 * transaction id or by client id and reference number, and counts matching rows. Each public
 * loader builds a fresh EquipmentTransactionReferencesQuery and hands it to Load. Load stores it
 * as the collection's query, attaches it through InitQuery, runs it, logs the timing with the
 * loaded row count, and then passes any positive database group on to every loaded entity. The
 * collection's group is taken from the query on each Load. The lazily created Query property and
 * GetDynamicQuery serve the base class when no loader has run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionReferencesCollection : esEntityCollection<EquipmentTransactionReferences>
	{
		public esEquipmentTransactionReferencesCollection()
		{
		    // As in the entity, forceDatabaseGroup is still 0 when this runs, so the first
		    // connection name always uses group 0.
		    this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionReferences", "Constructor");
		}	

		#region forceDatabaseGroup
		internal int forceDatabaseGroup = 0;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{			
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionReferences", "ForceDataBaseGroup");
		}
		#endregion
		
		protected override string GetCollectionName()
		{
			// Fixed name returned to the base collection class.
			return "EquipmentTransactionReferencesCollection";
		}
		
		#region LoadPageBy - Load by Paging Properties/Parameters

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			// No group is set on this query, so it keeps its constructor connection and group 0,
			// which Load then copies into the collection.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;					
			// Calling with no order items passes an empty params array, which leaves the query
			// unordered.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);			
		}

		/// <summary>
		/// Loads a collection with results pageSize at a time.
		/// </summary>
		/// <param name="pageSize">Size of the returned recordset.</param>
		///<param name="pageNumber">The page number of the returned recordset.</param>
		///<param name="columnName">Table column name to sort by.</param>
		///<param name="direction">Sort direction.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering; any other name goes to OrderBy as given.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{			
			DateTime timingStart = DateTime.UtcNow;
			
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			// Unlike the filtered counts below, this count applies the collection's group, which
			// also moves the query to SessionData.SQL1.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
				
			// With CountAll set, ExecuteScalar returns the row count, cast here to int.
			query.es.CountAll = true;
			int count = (int) query.ExecuteScalar();
			
			DateTime timingEnd = DateTime.UtcNow;
			// The logged text is read from the collection's Query property, which is created at
			// this point if no load has run yet.
			EquipmentTransactionReferences.LogDatabasePerformance(timingStart, timingEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
		
		#region LoadPageByIdEquipmentTransaction - Load by Paging Properties/Parameters

		/// <summary>
		/// Same paging rules as LoadPageBy, with a filter on IdEquipmentTransaction added after the
		/// ordering.
		/// </summary>
		public virtual bool LoadPageByIdEquipmentTransaction(long idEquipmentTransaction, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;					
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdEquipmentTransaction == idEquipmentTransaction);
			return this.Load(query);			
		}

		public virtual int GetRecordCountByIdEquipmentTransaction(long idEquipmentTransaction)
		{			
			DateTime timingStart = DateTime.UtcNow;
			
			// This count keeps the query's constructor connection and group 0, whatever group the
			// collection holds.
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();				
			query.es.CountAll = true;
			query.Where(query.IdEquipmentTransaction == idEquipmentTransaction);
			int count = (int) query.ExecuteScalar();
			
			DateTime timingEnd = DateTime.UtcNow;
			EquipmentTransactionReferences.LogDatabasePerformance(timingStart, timingEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// String-ordered variant; an empty column name skips ordering, as in LoadPageBy above.
		/// </summary>
		public virtual bool LoadPageByIdEquipmentTransaction(long idEquipmentTransaction, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdEquipmentTransaction == idEquipmentTransaction);
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdEquipmentTransaction -  Load Many To One based on FK_EquipmentTransactionReferences_EquipmentTransaction
		
		/// <summary>
		/// On the stored-procedure path, the rows are loaded through the same dynamic query,
		/// since the primary-key procedure does not filter by transaction id.
		/// </summary>
		public virtual bool LoadByIdEquipmentTransaction(long idEquipmentTransaction)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdEquipmentTransactionDynamic(idEquipmentTransaction);
			else
				return LoadByIdEquipmentTransactionStoredProcedure(idEquipmentTransaction); 
		}
		
		/// <summary>
		/// Loads every row for the transaction id in one query, without paging, on the query's
		/// constructor connection.
		/// </summary>
		private bool LoadByIdEquipmentTransactionDynamic(long idEquipmentTransaction)
		{			
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.Where(query.IdEquipmentTransaction == idEquipmentTransaction);
			return Load(query);
		}

		private bool LoadByIdEquipmentTransactionStoredProcedure(long idEquipmentTransaction)
		{
			return LoadByIdEquipmentTransactionDynamic(idEquipmentTransaction);
	    }
		#endregion
		
		#region LoadPageByIdClientEquipmentTransactionRefNumber - Load by Paging Properties/Parameters

		/// <summary>
		/// Loads a collection based upon the specified paging parameters
		/// </summary> 
		/// <param name="idClient">
		/// </param>
		/// <param name="equipmentTransactionRefNumber">
		/// </param>
		/// <param name="pageSize">
		/// The record size of each "page".
		/// </param>
		/// <param name="pageNumber">
		/// The "page" to load.  1 = first page
		/// </param>
		/// <param name="orderByItem">
		/// Columns to Order the data by. Passed in an array.
		/// </param>
		public virtual bool LoadPageByIdClientEquipmentTransactionRefNumber(long idClient, System.String equipmentTransactionRefNumber, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;					
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Both conditions go into one Where call, so a row must match the client id and the
			// reference number together.
			query.Where(query.IdClient == idClient, query.EquipmentTransactionRefNumber == equipmentTransactionRefNumber);
			return this.Load(query);			
		}

		/// <summary>
		/// Uses the same filter as the paged loaders, so the count equals the rows those loaders
		/// page through.
		/// </summary>
		public virtual int GetRecordCountByIdClientEquipmentTransactionRefNumber(long idClient, System.String equipmentTransactionRefNumber)
		{			
			DateTime timingStart = DateTime.UtcNow;
			
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();				
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.EquipmentTransactionRefNumber == equipmentTransactionRefNumber);
			int count = (int) query.ExecuteScalar();
			
			DateTime timingEnd = DateTime.UtcNow;
			EquipmentTransactionReferences.LogDatabasePerformance(timingStart, timingEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Loads a collection with results pageSize at a time.
		/// </summary>
		/// <param name="idClient">
		/// </param>
		/// <param name="equipmentTransactionRefNumber">
		/// </param>
		///<param name="pageSize">Size of the returned recordset.</param>
		///<param name="pageNumber">The page number of the returned recordset.</param>
		///<param name="columnName">Table column name to sort by.</param>
		///<param name="direction">Sort direction.</param>
		public virtual bool LoadPageByIdClientEquipmentTransactionRefNumber(long idClient, System.String equipmentTransactionRefNumber, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient == idClient, query.EquipmentTransactionRefNumber == equipmentTransactionRefNumber);
			return this.Load(query);
		}
		#endregion
		
		#region LoadByIdClientEquipmentTransactionRefNumber -  Load Many To One based on UC_EquipmentTransactionReferences
		
		/// <summary>
		/// Same dispatch on SqlAccessType as the other loaders; both branches end in the dynamic
		/// query.
		/// </summary>
		public virtual bool LoadByIdClientEquipmentTransactionRefNumber(long idClient, System.String equipmentTransactionRefNumber)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientEquipmentTransactionRefNumberDynamic(idClient, equipmentTransactionRefNumber);
			else
				return LoadByIdClientEquipmentTransactionRefNumberStoredProcedure(idClient, equipmentTransactionRefNumber); 
		}
		
		private bool LoadByIdClientEquipmentTransactionRefNumberDynamic(long idClient, System.String equipmentTransactionRefNumber)
		{			
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			query.Where(query.IdClient == idClient, query.EquipmentTransactionRefNumber == equipmentTransactionRefNumber);
			return Load(query);
		}

		private bool LoadByIdClientEquipmentTransactionRefNumberStoredProcedure(long idClient, System.String equipmentTransactionRefNumber)
		{
			// The stored-procedure path reuses the dynamic query, in the same way as
			// LoadByIdEquipmentTransactionStoredProcedure.
			return LoadByIdClientEquipmentTransactionRefNumberDynamic(idClient, equipmentTransactionRefNumber);
	    }
		#endregion
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// The base class receives the same lazily created query that the Query property
			// returns, initialised only once.
			if (this.query == null)
			{
				this.query = new EquipmentTransactionReferencesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		#region Query Logic
		/// <summary>
		/// Wires the query's load callback to this collection and gives it the collection's
		/// connection only when the query reports none.
		/// </summary>
		protected void InitQuery(EquipmentTransactionReferencesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes a query of another type.
			this.InitQuery((EquipmentTransactionReferencesQuery) query);	
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentTransactionReferencesMetadata.Meta();
			}
		}	
		
		[BrowsableAttribute( false )]
		public EquipmentTransactionReferencesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new EquipmentTransactionReferencesQuery();
					InitQuery(this.query);
				}			
				return this.query;
			}
		}
		
		public bool Load(EquipmentTransactionReferencesQuery query)
		{
			DateTime timingStart = DateTime.UtcNow;

			this.query = query;
			// The collection adopts the query's group on every Load, so loading a query that never
			// had ForceDataBaseGroup called resets the collection's group to 0.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			bool value = this.Query.Load();
			
			DateTime timingEnd = DateTime.UtcNow;
			// The logged row count is the collection's Count after the load.
			EquipmentTransactionReferences.LogDatabasePerformance(timingStart, timingEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a positive group is pushed down; each entity's ForceDataBaseGroup also
			// recomputes that entity's connection name.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (EquipmentTransactionReferences obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return value;
		}
		
		private EquipmentTransactionReferencesQuery query;
	}
}
