/*
 * Abstract collection base for PbxAccount rows. It picks a session SQL connection per database
 * group, loads pages or arbitrary queries, counts rows and logs timings to
 * PbxAccount.LogDatabasePerformance. The group flows from ForceDataBaseGroup into the queries that
 * LoadPageBy builds, from the query back onto the collection in Load, and from there onto each
 * loaded entity. Query and GetDynamicQuery share one lazily created query, and HookupQuery wires
 * the base class's query through the same InitQuery.
 */
using System;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'PbxAccount' table
	/// </summary>

	[Serializable]
	public abstract class esPbxAccountCollection : esEntityCollection<PbxAccount>
	{
		public esPbxAccountCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, 
				"PbxAccount", "Constructor");
		}
		
		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (
				DataAccess.SessionData.SQL1, this.forceDatabaseGroup, 
				"PbxAccount", "ForceDataBaseGroup");
		}
		
		protected override string GetCollectionName()
		{
			return "PbxAccountCollection";
		}
		
		#region Collection Load Methods
		
		#region esLoadAll - Paged

		/// <summary>
		/// Loads the esPbxAccountCollection collection from the database
		/// Loads all rows based on pageNumber and pageSize and sorted by the
		/// columnName and orderByDirection
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            // This query is given the collection's forced group, if any. Load then takes its
            // group from the query.
            PbxAccountQuery query = new PbxAccountQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
                query.OrderBy(orderByItem);
			}
            
			return Load(query);
		}



		/// <summary>
		/// Loads the esPbxAccountCollection collection from the database
		/// Loads all rows based on pageNumber and pageSize and sorted by the
		/// columnName and orderByDirection
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName,esOrderByDirection direction)
		{
            PbxAccountQuery query = new PbxAccountQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// An empty column name loads the page without ordering.
			if (columnName != String.Empty)
			{
                query.OrderBy(columnName, direction);
			}

			return Load(query);
		}
        #endregion        
		
		#endregion

		public virtual int GetRecordCount()
		{
		    DateTime startTime = System.DateTime.UtcNow;
		    PbxAccountQuery query = new PbxAccountQuery();
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);

		    query.es.CountAll = true;
		    // CountAll makes the query return the row count as a scalar. The logged statement text
		    // is read from the collection's own Query, not from this count query.
		    int val = (int)query.ExecuteScalar();
		    DateTime stopTime = System.DateTime.UtcNow;
		
		    PbxAccount.LogDatabasePerformance(startTime, 
		        stopTime, DataAccess.QueryTypes.RecordCount, val,
		        this.Query.es.LastQuery); 			
			return val;
		}		
		
		#region ICollectionable<PbxAccount> Members

		override protected IMetadata Meta
		{
			get { return PbxAccountMetadata.Meta(); }
		}		

		[BrowsableAttribute(false)]
		public PbxAccountQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new PbxAccountQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(PbxAccountQuery query)
		{
		    DateTime startTime = System.DateTime.UtcNow;
			this.query = query;
			// The collection adopts whatever group the query carries, replacing any group set on
			// the collection itself.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            InitQuery(this.query);
			bool retVal = this.Query.Load();
			
		    DateTime stopTime = System.DateTime.UtcNow;
		
		    PbxAccount.LogDatabasePerformance(startTime, 
		        stopTime, DataAccess.QueryTypes.Load, this.Count, 
		        this.Query.es.LastQuery); 		
		        
		    // Each loaded entity receives the same group, so its connection name is recomputed for
		    // that group.
		    if (this.forceDatabaseGroup > 0)
		    {
                foreach (PbxAccount entity in this)
                {
                    		
		            entity.ForceDataBaseGroup(this.forceDatabaseGroup);	
		        }
            }
		        	
		    return retVal; 		 
		}

		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new PbxAccountQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(PbxAccountQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
		    if (!query.es2.HasConnection)
		    {
		        query.es2.Connection = this.es.Connection;
		    }
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery(query as PbxAccountQuery);
		}

		#endregion
		
		/// <summary>
		/// Shared by Query, GetDynamicQuery, HookupQuery and Load; the query most recently loaded
		/// stays here.
		/// </summary>
		private PbxAccountQuery query;
	}
}
