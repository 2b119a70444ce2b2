/*
 * Base collection of FtpFileStatus entities. It resolves its connection name by database group as
 * the entity does, loads pages or caller-built FtpFileStatusQuery objects, and counts rows. Loads
 * go through Load(query), which wires the query to this collection, takes over the query's group,
 * times and logs the call, then forces that group onto each loaded entity. One lazily created
 * query serves both the Query property and GetDynamicQuery, and HookupQuery attaches queries that
 * EntitySpaces builds itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpFileStatusCollection : esEntityCollection<FtpFileStatus>
	{		
	    /// <summary>
	    /// 0 means no forced group; Load overwrites this with the group of the query it runs.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;

		public esFtpFileStatusCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1
			                                                                               , forceDatabaseGroup
			                                                                               , "FtpFileStatus"
			                                                                               , "Constructor");
		}
		
		
		/// <summary>
        /// Used to force this collection to use a specific DataBase Group.
        /// This should only be used when the defaults aren't to be used.
        /// </summary>
        /// <param name="databaseGroupEnumVal">Any past, present or future DataBase GroupEnum value.</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1
			                                                                               , forceDatabaseGroup
			                                                                               , "FtpFileStatus"
			                                                                               , "ForceDataBaseGroup");
        }
		
		
		protected override IMetadata Meta
		{
			get	{ return FtpFileStatusMetadata.Meta();}
		}

		protected override string GetCollectionName()
		{
			return "FtpFileStatusCollection";
		}
		
		
		#region LoadPageBy
		
		/// <summary>
		/// The new query is given the collection's forced group when one is set, so Load keeps that
		/// group on the collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber,
		                               params esOrderByItem[] orderByItem)
		{
			// The new query keeps its read-only SQL1RO connection unless the collection has a
			// forced group, and it is ordered only when at least one order item is given.
			FtpFileStatusQuery query = new FtpFileStatusQuery();  
		  	((esDynamicQuerySerializable)query).es.PageSize = pageSize;
		  	((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;
		  
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			if (orderByItem.Length != 0)
		  	{
		      	((esDynamicQuerySerializable)query).OrderBy(orderByItem);
		  	}
      
			return this.Load(query);
		}
 

		public virtual bool LoadPageBy(int pageSize, int pageNumber, 
		                               string columnName,
			   						   esOrderByDirection direction)
		{	
			FtpFileStatusQuery query = new FtpFileStatusQuery(); 
		  	((esDynamicQuerySerializable)query).es.PageSize = pageSize;
		  	((esDynamicQuerySerializable)query).es.PageNumber = pageNumber;

		  	if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
		  	// An empty column name loads the page without ordering.
		  	if (columnName != String.Empty)
		  	{
				((esDynamicQuerySerializable)query).OrderBy(columnName, direction);
		 	}
			
			return this.Load(query);
		}
		#endregion

		#region GetRecordCount
		
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			// The count runs on a fresh query, so filters set on Query do not apply. The group is
			// passed even when it is 0, and the (int) cast needs the scalar to be a boxed int.
			FtpFileStatusQuery query = new FtpFileStatusQuery(); 

		  	query.ForceDataBaseGroup(this.forceDatabaseGroup);
		  	((esDynamicQuerySerializable)query).es.CountAll = true;
            			
			int recordCount;
			recordCount = (int)query.ExecuteScalar();
			
			DateTime end = DateTime.UtcNow;
			
			FtpFileStatus.LogDatabasePerformance(start, end
			                                          , DataAccess.QueryTypes.RecordCount, recordCount
			                                          , ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			return recordCount;
		}
		#endregion
		

		#region Query Logic
		
		/// <summary>
		/// Returns the same lazily created instance as the Query property, hooked up through
		/// InitQuery.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new FtpFileStatusQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		[BrowsableAttribute(false)]
		public FtpFileStatusQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new FtpFileStatusQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

        
		#region esLoadFromQuery
		public bool Load(FtpFileStatusQuery query)
		{		
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's, so a query without a forced group
			// resets it to 0 and the loop below is skipped.
			forceDatabaseGroup = this.query.forceDatabaseGroup;  
			InitQuery(this.query);
			bool r = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			
			FtpFileStatus.LogDatabasePerformance(start
			                                          , end
			                                          , DataAccess.QueryTypes.Load, this.Count
			                                          , ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			
			// Force a Load On FtpFileStatusCollection having it's items set to a differenct databasegroup
			if (forceDatabaseGroup > 0)
			{
				// Each entity recomputes its own connection name for the group, so later
				// operations on an item use the collection's database group.
				foreach (FtpFileStatus entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return r;
		}

		protected void InitQuery(FtpFileStatusQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
		
		/// <summary>
		/// A query of any type other than FtpFileStatusQuery makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((FtpFileStatusQuery)query);
		}		
		#endregion
		
		private FtpFileStatusQuery query;
		#endregion
	}
}
