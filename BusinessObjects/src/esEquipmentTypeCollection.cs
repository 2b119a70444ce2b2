/*
 * Loads EquipmentType rows into a collection through EntitySpaces queries, naming the connection
 * through SessionData for an optional database group. The paging, count and lookup helpers each
 * build a fresh EquipmentTypeQuery and add paging, ordering or an IdClient plus EquipmentNameAka
 * filter. Load then wires that query to this collection, runs it, and logs its timing with
 * EquipmentType.LogDatabasePerformance. It also pushes any forced database group onto every loaded
 * entity. The count methods run their query as a scalar with CountAll set and log it the same way.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;

namespace BusinessObjects
{

	[Serializable]
	abstract public class esEquipmentTypeCollection : esEntityCollection<EquipmentType>
	{
		#region Auto Load Sugar

		/// <summary>
		/// Stores the group and renames this collection's connection with it at once;
		/// GetRecordCount later passes the stored group on to its own query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "ForceDataBaseGroup");
		}
		 
		#endregion
		
		internal int forceDatabaseGroup;
		/// <summary>
		/// No value has been assigned to forceDatabaseGroup yet, so the first connection name is
		/// built for group 0.
		/// </summary>
		public esEquipmentTypeCollection() 
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "Constructor");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentTypeMetadata.Meta();
			}
		}			

		#region Protected Internal 

		protected override string GetCollectionName()
		{
			return "EquipmentTypeCollection";
		}

		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load: the first two create it on demand, and Load
		/// replaces it with the query it is given.
		/// </summary>
		private EquipmentTypeQuery query;

		#endregion
		
		#region Convenience Methods
		
		#region LoadPageByInt
		/// <summary>
		/// Loads page pageNumber of pageSize rows, ordering only when at least one item is passed.
		/// Load copies the new query's group, which is 0 because ForceDataBaseGroup is not called
		/// on it here.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
		
			EquipmentTypeQuery q = new EquipmentTypeQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) q.OrderBy(orderByItem);
			return this.Load(q);
		}		
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
		
			EquipmentTypeQuery q = new EquipmentTypeQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			// Only String.Empty skips ordering; any other value goes to OrderBy as a column name.
			if (columnName != String.Empty) q.OrderBy(columnName, direction);
			return this.Load(q);

		}
		#endregion	

		#region LoadPageByIdClientEquipmentNameAka
		/// <summary>
		/// Counts all rows in the group stored on this collection; the scalar result is cast to
		/// int.
		/// </summary>
		virtual public int GetRecordCount()
		{
			var start = System.DateTime.UtcNow;
			
			EquipmentTypeQuery q = new EquipmentTypeQuery();
			q.ForceDataBaseGroup(forceDatabaseGroup);
			q.es.CountAll = true; 
			int count = (int)q.ExecuteScalar();
			
			var end = System.DateTime.UtcNow;
			EquipmentType.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, q.es.LastQuery);
			
			return count;

		}
		
				
		/// <summary>
		/// Both conditions go to one Where call, so a row must match the client id and the
		/// EquipmentNameAka value.
		/// </summary>
		virtual public bool LoadPageByIdClientEquipmentNameAka(long idClient, string equipmentNameAka, int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
		{
			 
			EquipmentTypeQuery q = new EquipmentTypeQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) q.OrderBy(orderByItem);
			q.Where
				(
					 q.IdClient.Equal(idClient),
					 q.EquipmentNameAka.Equal(equipmentNameAka)
				);	
				
			return this.Load(q);
		}
		/// <summary>
		/// Same filter as the paging overloads, counted instead of loaded; no database group is set
		/// on this query.
		/// </summary>
		virtual public int GetRecordCountByIdClientEquipmentNameAka(long idClient, string equipmentNameAka)
		{
			var start = System.DateTime.UtcNow;
			
			EquipmentTypeQuery q = new EquipmentTypeQuery();
			q.es.CountAll = true; 
			q.Where
				(
					 q.IdClient.Equal(idClient),
					 q.EquipmentNameAka.Equal(equipmentNameAka)
				);	
				
			int count = (int)q.ExecuteScalar();
			
			var end = System.DateTime.UtcNow;
			EquipmentType.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, q.es.LastQuery);
			
			return count;
		}
		
		virtual public bool LoadPageByIdClientEquipmentNameAka(long idClient, string equipmentNameAka, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{ 
			EquipmentTypeQuery q = new EquipmentTypeQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != String.Empty) q.OrderBy(columnName, direction);
			q.Where
				(
					 q.IdClient.Equal(idClient),
					 q.EquipmentNameAka.Equal(equipmentNameAka)
				);	
				
			return this.Load(q);
		}
		#endregion				
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses by the connection's SqlAccessType. DynamicSQL builds a filtered query; any other
		/// value calls the procedure named in es.spLoadByPrimaryKey with IdClient and
		/// EquipmentNameAka as parameters.
		/// </summary>
		public virtual bool LoadByIdClientEquipmentNameAka(long idClient, string equipmentNameAka)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientEquipmentNameAkaDynamic(idClient, equipmentNameAka);
			else
				return this.LoadByIdClientEquipmentNameAkaStoredProcedure(idClient, equipmentNameAka);
		}
		
		private bool LoadByIdClientEquipmentNameAkaDynamic(long idClient, string equipmentNameAka)
		{
			var query = new EquipmentTypeQuery();
			query.Where(query.IdClient == idClient, query.EquipmentNameAka == equipmentNameAka);
			return Load(query);
		}
		
		private bool LoadByIdClientEquipmentNameAkaStoredProcedure(long idClient, string equipmentNameAka)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient", idClient);		parms.Add("EquipmentNameAka", equipmentNameAka);		
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#endregion
		
		#region QueryObject

		[System.ComponentModel.Browsable(false)]
		public EquipmentTypeQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new EquipmentTypeQuery();
					InitQuery(query);			
				}

				return this.query;
			}
		}		
		
		/// <summary>
		/// The query is stored and initialized before Query.Load, so that Query returns this query
		/// and its load delegate fills this collection. Timing and row count are logged after
		/// loading. When the group is above 0, each loaded EquipmentType receives the same group.
		/// </summary>
		new public bool Load(EquipmentTypeQuery query) 
		{
			var start = System.DateTime.UtcNow;
			
			this.query = query;
			forceDatabaseGroup = query.forceDatabaseGroup;
			InitQuery(query);

			bool retVal = Query.Load();
			var end = System.DateTime.UtcNow;
			EquipmentType.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			if(forceDatabaseGroup > 0)
			{
    			// The cast selects the IEnumerable<EquipmentType> enumeration, so item is typed as
    			// EquipmentType and exposes ForceDataBaseGroup.
    			foreach(var item in (IEnumerable<EquipmentType>)this)
    			{
    			    item.ForceDataBaseGroup(forceDatabaseGroup);
    			}
			}		

			return retVal;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new EquipmentTypeQuery();
				InitQuery(query);			
			}

			return this.query;
		}
				
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((EquipmentTypeQuery)query);
		}

		/// <summary>
		/// Routes loaded data to this collection through OnQueryLoaded. The collection's connection
		/// is attached only when the query has none, so a connection already set on the query is
		/// kept.
		/// </summary>
		protected void InitQuery(EquipmentTypeQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		#endregion
	}
}
