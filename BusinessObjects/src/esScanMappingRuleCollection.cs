using System;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using DataAccess;




namespace BusinessObjects
{
	/// <summary>
	/// Abstract collection of ScanMappingRule entities. Like the entity, it starts on SQL1 for
	/// group 0.
	/// </summary>
	[Serializable]
	abstract public class esScanMappingRuleCollection : esEntityCollection<ScanMappingRule>
	{
	internal int forceDatabaseGroup = 0;
	public esScanMappingRuleCollection()
	{

		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "Constructor");

	}

	/// <summary>
	/// The group set here is used by GetRecordCount. Load overwrites it with the group of the query
	/// that was loaded.
	/// </summary>
	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		this.forceDatabaseGroup = databaseGroupEnumVal;
        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "ForceDataBaseGroup");
	}


	protected override string GetCollectionName()
	{
		return "ScanMappingRuleCollection";
	}

	#region LoadPage

	#region LoadPageByExpression

	#region LoadPageByINT
	/// <summary>
	/// Loads a collection from a database, using PageNumber and PageSize to load only a subset of the 
	/// collection based on the specified sort. Paging can be used to return large results in chunks.
	/// </summary>
	/// <param name="pageSize"></param>
	///  <param name="pageNumber"></param>
	///  <param name="orderByItem"></param>
	///  <returns>Returns true if results returned or false if no rows were returned</returns>
	virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
	{
		// The new query uses the read-only connection and ignores this collection's group. Without
		// an order, page contents depend on the database.
		ScanMappingRuleQuery query = new ScanMappingRuleQuery();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        
		if(orderByItem.Length > 0)
			query.OrderBy(orderByItem);


		return this.Load(query);
	}
	#endregion
	
	#region LoadPageByString
	/// <summary>
	/// Loads a collection from a database, using PageNumber and PageSize to load only a subset of the 
	/// collection based on the specified sort. Paging can be used to return large results in chunks.
	/// </summary>
	/// <param name="pageSize"></param>
	///  <param name="pageNumber"></param>
	///  <param name="columnName"></param>
	///  <param name="direction"></param>
	///  <returns>Returns true if results returned or false if no rows were returned</returns>
	virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
	{
		ScanMappingRuleQuery query = new ScanMappingRuleQuery();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        
		// Only an empty string skips ordering. A null columnName is passed on to OrderBy.
		if(columnName != String.Empty)
			query.OrderBy(columnName, direction);


		return this.Load(query);
	}
	#endregion
	
	#endregion
		
	#endregion
		
	#region AuditORMLogable

	/// <summary>
	/// Counts all ScanMappingRule records.
	/// </summary>
	/// <returns>Total number of ScanMappingRule records for this collection.</returns>
	public virtual int GetRecordCount()
	{
		// Counts every row in the table. Paging and filters on this collection's query do not
		// apply.
		DateTime S = DateTime.UtcNow;

        var sq = new ScanMappingRuleQuery();
		sq.ForceDataBaseGroup(this.forceDatabaseGroup);
        // CountAll turns the query into SELECT COUNT(*), so ExecuteScalar returns the total.
        sq.es.CountAll = true;
		int count = (int)sq.ExecuteScalar();
        
        DateTime E = DateTime.UtcNow;

        // The logged SQL is taken from this.Query, not sq, so it may be a different or empty
        // query.
        BusinessObjects.ScanMappingRule.LogDatabasePerformance(S, E, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

        return count;
	}
	#endregion
	
	#region QueryObject
	
	[BrowsableAttribute( false )]
	public ScanMappingRuleQuery Query
	{
		get
		{
			if (query == null)
			{
				query = new ScanMappingRuleQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
	}

	#region Latest Pattern
	/// <summary>
	/// Loads using a ScanMappingRuleQuery
	/// </summary> 
	/// <returns>True if success, false if not</returns> 
	public bool Load(ScanMappingRuleQuery query)
	{
        DateTime S = DateTime.UtcNow;
        
        this.query = query;
		// The collection takes the query's group, so the entities and later counts follow the
		// database that was actually read.
		this.forceDatabaseGroup = this.query.forceDatabaseGroup;
		this.InitQuery(this.query);

        bool collLoaded = this.Query.Load();
            
        
        DateTime E = DateTime.UtcNow;

        BusinessObjects.ScanMappingRule.LogDatabasePerformance(S, E, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

		// Group 0 is the default each entity already has, so only a non-zero group is pushed down
		// to every loaded row.
		if (this.forceDatabaseGroup > 0)
		{
			foreach (ScanMappingRule entity in this)
			{
				entity.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
		}

        return collLoaded;
	}
	#endregion
	
	protected override IMetadata Meta
	{
		get
		{
			return ScanMappingRuleMetadata.Meta();
		}
	}	
	
	protected override esDynamicQuery GetDynamicQuery()
	{
		if (this.query == null)
		{
			this.query = new ScanMappingRuleQuery();
			this.InitQuery(query);
		}

		return this.query;
	}

		protected void InitQuery(ScanMappingRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
	private ScanMappingRuleQuery query;
	#endregion
	

	
	/// <summary>
	/// Called by the framework for queries it builds, so they get the load callback and the
	/// connection.
	/// </summary>
	override protected void HookupQuery(esDynamicQuery query)
	{
		this.InitQuery((ScanMappingRuleQuery)query);
	}

	}
}
