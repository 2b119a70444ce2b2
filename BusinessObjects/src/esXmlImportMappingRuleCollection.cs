using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for XmlImportMappingRule rows, with paging, a record count and timed loads.
	/// </summary>
	[Serializable]
	abstract public class esXmlImportMappingRuleCollection : esEntityCollection<XmlImportMappingRule>
	{
		internal int forceDatabaseGroup = 0;
		
		public esXmlImportMappingRuleCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportMappingRule", "Constructor");
		}
		
		/// <summary>
		/// Force a database connection. 
		/// </summary>
		/// <param name="databaseGroupEnumVal">The database group enum value you wish to force to.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportMappingRule", "ForceDataBaseGroup");
		}

		#region IMetadata Members

		override protected IMetadata Meta
		{
			get
			{
				return XmlImportMappingRuleMetadata.Meta();
			}
		}
		#endregion

		#region LoadPageByXXX Methods
		
		/// <summary>
		/// Loads the collection contents from the database according to the 
		/// specified filter expression, sort expression, page size and page number
		/// </summary>
		/// <param name="pageSize">Number of Rows Per Page.</param>
		/// <param name="pageNumber">Page Number to Load (zero based).</param>
		/// <param name="orderByItem">The EntitySpaces.DynamicQuery.OrderByItem Fields you want to sort on.</param>
		/// <returns>Returns a bool indicating if any rows were returned. 
		/// <para>You access the populated collection via the custom Collection Property
		/// named Collection.</para></returns>
		[CLSCompliant(false)]
	    virtual public bool LoadPageBy( int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem [] orderByItem )
		{
		    // The page query takes the collection's forced group, if any, and Load copies the
		    // query's group back onto the collection.
		    XmlImportMappingRuleQuery query = new XmlImportMappingRuleQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

		    // A params array is never null when items are passed, so an empty array only means no
		    // ordering.
		    if ( orderByItem.Length > 0 )
				query.OrderBy(orderByItem);

		    return this.Load( query );
		}

		/// <summary>
		/// Loads the collection contents from the database according to the 
		/// specified filter expression, sort expression, page size and page number
		/// </summary>
		/// <param name="pageSize">Number of Rows Per Page.</param>
		/// <param name="pageNumber">Page Number to Load (zero based).</param>
		/// <param name="columnName">The Column Name to order by.</param>
		/// <param name="direction">The EntitySpaces.DynamicQuery.OrderByDirection Direction to order by.</param>
		/// <returns>Returns a bool indicating if any rows were returned. 
		/// <para>You access the populated collection via the custom Collection Property
		/// named Collection.</para></returns>
		[CLSCompliant(false)]
	    virtual public bool LoadPageBy( int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
		    XmlImportMappingRuleQuery query = new XmlImportMappingRuleQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			// An empty column name loads the page without any ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

		    return this.Load( query );
		}		
		#endregion
		

        #region GetRecordCount
		/// <summary>
		/// Gets the number of rows in the database that match the filter criteria specified.
		/// </summary>
		/// <returns></returns>
		virtual public int GetRecordCount()
		{
			DateTime timerStart = DateTime.UtcNow;
			
			XmlImportMappingRuleQuery query = new XmlImportMappingRuleQuery();
			// The count query moves from its read-only default to the read-write database of the
			// forced group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;

            // A count above int.MaxValue would make this cast throw.
            int count = (int) query.ExecuteScalar();
			
			DateTime timerStop = DateTime.UtcNow;
			XmlImportMappingRule.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}
	    #endregion
		
		#region Dynamic Query
			
        private XmlImportMappingRuleQuery query;
    	[BrowsableAttribute( false )]
		public XmlImportMappingRuleQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new XmlImportMappingRuleQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(XmlImportMappingRuleQuery query)
		{
			DateTime timerStart = DateTime.UtcNow;

			this.query = query;
			// The group comes from the query, so loading overwrites any group set earlier on the
			// collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			
			DateTime timerStop = DateTime.UtcNow;
			XmlImportMappingRule.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded row is moved to the same forced group, so its later saves and loads use
			// that database.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (XmlImportMappingRule obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{	
			if (this.query == null)
			{
				this.query = new XmlImportMappingRuleQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		/// <summary>
		/// Used internally by the entity's DynamicQuery system.
		/// </summary>
		/// <param name="XmlImportMappingRuleQuery"></param>
		protected void InitQuery(XmlImportMappingRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((XmlImportMappingRuleQuery)query);
		}

		#endregion
		
		#region Helper Properties
		
		protected override string GetCollectionName()
		{
			return "XmlImportMappingRuleCollection";
		} 
		#endregion

	}
}
