/*
 * Defines the paged collection, the query builder and the column and provider metadata for the
 * QuoteRowSummary table through the EntitySpaces framework. A collection binds a query to itself
 * through InitQuery, so rows loaded by the query flow back into the collection through
 * OnQueryLoaded. Both the collection and the query name their connection through
 * SessionData.GetSqlConnName: collections start on SQL1 and queries on SQL1RO. A forced database
 * group travels from the query into the collection on Load and then into each loaded entity. Load
 * and record-count calls time themselves and pass the last SQL text to
 * QuoteRowSummary.LogDatabasePerformance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Base collection for QuoteRowSummary entities. It keeps one lazily created query in a field
	/// that the Query property, GetDynamicQuery and Load all share, so the framework and callers
	/// work on the same instance.
	/// </summary>
	[Serializable]
	abstract public class esQuoteRowSummaryCollection : esEntityCollection<QuoteRowSummary>
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor always passes 0
		/// here; only ForceDataBaseGroup or Load change it afterwards.
		/// </summary>
		internal int forceDatabaseGroup = 0; // This will contain the forceDbGroup passed into the loader if one exists
		private QuoteRowSummaryQuery query;

		public esQuoteRowSummaryCollection()
		{
			// A new collection names its connection from SessionData.SQL1 with group 0, while a
			// new query starts on SQL1RO.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "QuoteRowSummary", "Constructor");
		}
		/// <summary>
		/// Resets the connection name under the new group. A later Load overwrites this group with
		/// the one held by the query it loads.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "QuoteRowSummary", "ForceDataBaseGroup");
		}

        protected override IMetadata Meta
        {
        	get { return QuoteRowSummaryMetadata.Meta(); }
        }		

		protected override string GetCollectionName()
		{
			return "QuoteRowSummaryCollection";
		}
		
		/// <summary>
		/// The query built here never has ForceDataBaseGroup called on it, so its group is 0 and
		/// Load resets this collection's group to 0 as well.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    QuoteRowSummaryQuery q = new QuoteRowSummaryQuery();
            ((esDynamicQuerySerializable)q).es.PageSize = pageSize;
            ((esDynamicQuerySerializable)q).es.PageNumber = pageNumber;
            // An empty params array adds no ORDER BY, and the page is then taken in whatever order
            // the database returns.
            if (orderByItem.Length > 0) ((esDynamicQuerySerializable)q).OrderBy(orderByItem);
		
		        return this.Load(q);		
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    QuoteRowSummaryQuery q = new QuoteRowSummaryQuery();
            ((esDynamicQuerySerializable)q).es.PageSize = pageSize;
            ((esDynamicQuerySerializable)q).es.PageNumber = pageNumber;
            // Only an exact empty string skips ordering; any other value is passed to OrderBy as a
            // column name.
            if (columnName != string.Empty) ((esDynamicQuerySerializable)q).OrderBy(columnName, direction);
		
            return this.Load(q);		}
		
		/// <summary>
		/// Counts rows with a separate query, so the Query property's conditions and paging have no
		/// effect on the result.
		/// </summary>
		public virtual int GetRecordCount()
		{
		    DateTime StartTime = System.DateTime.UtcNow;
		    QuoteRowSummaryQuery query = new QuoteRowSummaryQuery();
		    // Calling ForceDataBaseGroup on the count query also moves its connection name from
		    // SQL1RO to SQL1 under this collection's group.
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
			((esDynamicQuerySerializable)query).es.CountAll = true;
			// The cast unboxes the scalar, so the provider must return a boxed Int32 for COUNT;
			// any other boxed type throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
		    DateTime EndTime = System.DateTime.UtcNow;
		    string WhereClause = ((esDynamicQuerySerializable)Query).es.LastQuery;
		    QuoteRowSummary.LogDatabasePerformance(StartTime, EndTime, QueryTypes.RecordCount, count, WhereClause);
			return count;
		}
		
		[BrowsableAttribute( false )]
		public QuoteRowSummaryQuery Query
		{
			// Creates and hooks up a query on first access, so callers can add conditions before
			// calling Query.Load().
			get
			{
				if (query == null)
				{
					query = new QuoteRowSummaryQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// Takes over the given query: it becomes the shared query, its group replaces this
		/// collection's, and it is hooked up before it runs.
		/// </summary>
		public bool Load(QuoteRowSummaryQuery query)
		{
		    DateTime StartTime = System.DateTime.UtcNow;
			this.query = query;
			// Overwrites any group set earlier on the collection. For example, a collection forced
			// to group 3 and then loaded with a fresh query ends with group 0.
			forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);
			// Query now returns the query just stored and hooked up, so the property does not
			// create a new one here.
			bool ret = Query.Load();			
		    DateTime EndTime = System.DateTime.UtcNow;
		    string WhereClause = ((esDynamicQuerySerializable)Query).es.LastQuery;
		    // Logs this.Count, the number of entities after the load, rather than a count taken
		    // from the database.
		    QuoteRowSummary.LogDatabasePerformance(StartTime, EndTime, QueryTypes.Load, this.Count, WhereClause);
			// Group 0 means none was forced, so entities keep their own connection choice. Any
			// positive group is pushed down to each loaded row.
			if (forceDatabaseGroup > 0)
			{
				foreach (QuoteRowSummary var in this)
				{
					var.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return ret;
		}

		/// <summary>
		/// Framework hook that returns the same lazily created instance as the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new QuoteRowSummaryQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(QuoteRowSummaryQuery query)
		{
		    // Routes the query's loaded data into this collection through the base class handler.
		    // Without it the query would run but the collection would stay empty.
		    query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(base.OnQueryLoaded);
			
		    // Keeps a connection the query already has; only a query without one shares the
		    // collection's connection.
		    if (!query.es2.HasConnection)
		    {
		        query.es2.Connection = ((IEntityCollection)this).Connection;
		    }
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a
			// QuoteRowSummaryQuery.
			this.InitQuery((QuoteRowSummaryQuery)query);
		}
	}
	
	
	/// <summary>
	/// Query builder for the QuoteRowSummary table. Each property returns a column reference for
	/// building WHERE and ORDER BY clauses, and the methods choose which named connection the query
	/// runs on.
	/// </summary>
	[Serializable]
	abstract public class esQuoteRowSummaryQuery : esDynamicQuery
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup is called; Load in the collection copies it from here.
		/// </summary>
		internal int forceDatabaseGroup = 0; // This will contain the forceDbGroup passed into the loader if one exists

		public esQuoteRowSummaryQuery()
		{
			// New queries use SQL1RO with group 0 unless one of the methods below renames the
			// connection.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "QuoteRowSummary", "Constructor");
		}
		/// <summary>
		/// Keeps the current group and switches only the connection choice. A later
		/// ForceDataBaseGroup call switches the choice back to SQL1 anyway.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "QuoteRowSummary", "ReadWriteDb");
		}
		/// <summary>
		/// Uses the current group, so ForceDataBaseGroup should come first if a group is wanted;
		/// calling ForceDataBaseGroup afterwards replaces this choice with SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "QuoteRowSummary", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Sets the group and also moves the connection to SQL1, replacing an earlier
		/// ReadOnlyForceDb or ForceSQL1CAREWHENUSED choice.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "QuoteRowSummary", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Always passes group 0 and leaves the forceDatabaseGroup field as it is, so a later Load
		/// still copies the earlier group into the collection.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "QuoteRowSummary", "ForceSQL1CAREWHENUSED");
		}

        protected override IMetadata Meta
        {
        	get { return QuoteRowSummaryMetadata.Meta(); }
        }		
		/// <summary>
		/// Counts with this query's own conditions, unlike the collection's GetRecordCount, which
		/// builds a blank query.
		/// </summary>
		public int GetRecordCount()
		{
		    DateTime StartTime = System.DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// CountAll is reset so a later Load on the same query returns rows instead of a count.
			// If ExecuteScalar throws, the reset is skipped and the flag stays true.
			this.es.CountAll = false;
		    DateTime EndTime = System.DateTime.UtcNow;
		    // LastQuery is read after execution so the logged text is the COUNT statement just
		    // sent.
		    string WhereClause = ((esDynamicQuerySerializable)this).es.LastQuery;
		    QuoteRowSummary.LogDatabasePerformance(StartTime, EndTime, QueryTypes.RecordCount, count, WhereClause);
			return count;
		}
		/// <summary>
		/// Each access builds a new esQueryItem. Its esSystemType matches the column type declared
		/// in QuoteRowSummaryMetadata, here Int64 for the bigint key.
		/// </summary>
		public esQueryItem IdQuoteRowSummary
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.IdQuoteRowSummary, esSystemType.Int64); }
		}

		public esQueryItem IdQuote
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.IdQuote, esSystemType.Int64); }
		}

		public esQueryItem Quantity
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Quantity, esSystemType.Int32); }
		}

		public esQueryItem Description
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Description, esSystemType.String); }
		}

		public esQueryItem Weight
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Weight, esSystemType.Int32); }
		}

		public esQueryItem Length
		{
			// Length, Width, Height, CubicQty, Cubic and Price map to Decimal because the provider
			// map stores them as money.
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Length, esSystemType.Decimal); }
		}

		public esQueryItem Width
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Width, esSystemType.Decimal); }
		}

		public esQueryItem Height
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Height, esSystemType.Decimal); }
		}

		public esQueryItem CubicQty
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.CubicQty, esSystemType.Decimal); }
		}

		public esQueryItem Cubic
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Cubic, esSystemType.Decimal); }
		}

		public esQueryItem Reference
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Reference, esSystemType.String); }
		}

		public esQueryItem Uom
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Uom, esSystemType.String); }
		}

		public esQueryItem ForceFreightItem
		{
			// Compared as a string column, matching its varchar type map.
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem, esSystemType.String); }
		}

		public esQueryItem IdDangerousGoods
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.IdDangerousGoods, esSystemType.Int64); }
		}

		public esQueryItem QuoteRowStatus
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.QuoteRowStatus, esSystemType.Int32); }
		}

		public esQueryItem DangerousGoodsNote
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote, esSystemType.String); }
		}

		public esQueryItem Price
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.Price, esSystemType.Decimal); }
		}

		public esQueryItem QuoteRowExtra1
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1, esSystemType.String); }
		}

		public esQueryItem QuoteRowExtra2
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2, esSystemType.String); }
		}

		public esQueryItem ItemContentsDescription
		{
			get { return new esQueryItem(this, QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription, esSystemType.String); }
		}
	}
	
	
	
	/// <summary>
	/// Column and provider metadata for QuoteRowSummary. One shared instance is built during type
	/// initialization and returned by Meta().
	/// </summary>
	[Serializable]
	public class QuoteRowSummaryMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Set by RegisterDelegateesDefault through the static initializer at the end of the class,
		/// which runs before Meta() can first be called.
		/// </summary>
		private static QuoteRowSummaryMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; the only entry added
		/// here is "esDefault".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	    /// <summary>
	    /// Each instance starts with an empty list, and nothing here adds to it.
	    /// </summary>
	    public List<string> mergeFieldList = new List<string>();
	    
        /// <summary>
        /// Database column names used for query items and column metadata; they match PropertyNames
        /// name for name.
        /// </summary>
        public class ColumnNames
        {
			public const string IdQuoteRowSummary = "IdQuoteRowSummary";
			public const string IdQuote = "IdQuote";
			public const string Quantity = "Quantity";
			public const string Description = "Description";
			public const string Weight = "Weight";
			public const string Length = "Length";
			public const string Width = "Width";
			public const string Height = "Height";
			public const string CubicQty = "CubicQty";
			public const string Cubic = "Cubic";
			public const string Reference = "Reference";
			public const string Uom = "Uom";
			public const string ForceFreightItem = "ForceFreightItem";
			public const string IdDangerousGoods = "IdDangerousGoods";
			public const string QuoteRowStatus = "QuoteRowStatus";
			public const string DangerousGoodsNote = "DangerousGoodsNote";
			public const string Price = "Price";
			public const string QuoteRowExtra1 = "QuoteRowExtra1";
			public const string QuoteRowExtra2 = "QuoteRowExtra2";
			public const string ItemContentsDescription = "ItemContentsDescription";
		}

        public class PropertyNames
		{
			public const string IdQuoteRowSummary = "IdQuoteRowSummary";
			public const string IdQuote = "IdQuote";
			public const string Quantity = "Quantity";
			public const string Description = "Description";
			public const string Weight = "Weight";
			public const string Length = "Length";
			public const string Width = "Width";
			public const string Height = "Height";
			public const string CubicQty = "CubicQty";
			public const string Cubic = "Cubic";
			public const string Reference = "Reference";
			public const string Uom = "Uom";
			public const string ForceFreightItem = "ForceFreightItem";
			public const string IdDangerousGoods = "IdDangerousGoods";
			public const string QuoteRowStatus = "QuoteRowStatus";
			public const string DangerousGoodsNote = "DangerousGoodsNote";
			public const string Price = "Price";
			public const string QuoteRowExtra1 = "QuoteRowExtra1";
			public const string QuoteRowExtra2 = "QuoteRowExtra2";
			public const string ItemContentsDescription = "ItemContentsDescription";
		}
		
		/// <summary>
		/// Builds the 20 columns in ordinal order 0 to 19. NumericPrecision is 19 for bigint and
		/// money columns and 10 for int columns.
		/// </summary>
		public QuoteRowSummaryMetadata()
		{
            m_columns = new esColumnMetadataCollection();
	        esColumnMetadata m = null;
			
			// The single primary key column, generated by the database, so inserts do not supply
			// it.
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.IdQuoteRowSummary, 0, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.IdQuoteRowSummary;
			m.IsInPrimaryKey = true;
			m.IsAutoIncrement = true;
			m.NumericPrecision = 19;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.IdQuote, 1, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.IdQuote;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			// Quantity, Description and Weight, like the key, do not set IsNullable, unlike every
			// column from Length onward.
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Quantity, 2, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Quantity;
			m.NumericPrecision = 10;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Description, 3, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Description;
			// Matches a varchar map in esDefault, so the 200 limit applies to the database column.
			m.CharacterMaxLength = 200;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Weight, 4, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Weight;
			m.NumericPrecision = 10;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Length, 5, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Length;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Width, 6, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Width;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Height, 7, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Height;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.CubicQty, 8, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.CubicQty;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Cubic, 9, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Cubic;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Reference, 10, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Reference;
			m.CharacterMaxLength = 50;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Uom, 11, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Uom;
			m.CharacterMaxLength = 10;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem, 12, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.ForceFreightItem;
			m.CharacterMaxLength = 200;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.IdDangerousGoods, 13, typeof(System.Int64), esSystemType.Int64);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.IdDangerousGoods;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.QuoteRowStatus, 14, typeof(System.Int32), esSystemType.Int32);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.QuoteRowStatus;
			m.NumericPrecision = 10;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote, 15, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.DangerousGoodsNote;
			m.CharacterMaxLength = 200;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.Price, 16, typeof(System.Decimal), esSystemType.Decimal);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.Price;
			m.NumericPrecision = 19;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1, 17, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.QuoteRowExtra1;
			m.CharacterMaxLength = 100;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2, 18, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.QuoteRowExtra2;
			m.CharacterMaxLength = 100;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
			m = new esColumnMetadata(QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription, 19, typeof(System.String), esSystemType.String);
			m.PropertyName = QuoteRowSummaryMetadata.PropertyNames.ItemContentsDescription;
			m.CharacterMaxLength = 200;
			m.IsNullable = true;
			this.m_columns.Add(m);
				
		}
		
		/// <summary>
		/// Returns the instance built during type initialization; no second instance is created
		/// here.
		/// </summary>
		static public QuoteRowSummaryMetadata Meta()
		{
			return meta;
		}
		
	    public Guid DataID
	    {
	        get { return base.m_dataID; }
	    }
	    
	    /// <summary>
	    /// Always false, so only the esDefault provider map applies.
	    /// </summary>
	    public bool MultiProviderMode
	    {
	        get { return false; }
	    }
        
        public esColumnMetadataCollection Columns
	    {
            get	{ return base.m_columns; }
        }
        
        public List<string> MergeFieldList
	    {
            get	{ return this.mergeFieldList; }
        }
        
		/// <summary>
		/// Reads the dictionary with its indexer, so mapName must already be registered, in
		/// practice "esDefault"; an unknown name throws KeyNotFoundException before the null check
		/// runs.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	    {
            MapToMeta mapMethod = mapDelegates[mapName];
            
            if (mapMethod != null)
	        {
                return mapMethod(mapName);
            }
            else
	        {
				return null;
            }
        }
        
		#region MAP esDefault

		/// <summary>
		/// Called only from the static field initializer, which the runtime runs once per type. The
		/// lock guards the shared static fields while they are set.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
		    // This is only executed once per the life of the application
		    lock (typeof(QuoteRowSummaryMetadata))
		    {
                if (QuoteRowSummaryMetadata.mapDelegates == null)
	            {
                    QuoteRowSummaryMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
		    
	            if (QuoteRowSummaryMetadata.meta == null)
	            {
                    QuoteRowSummaryMetadata.meta = new QuoteRowSummaryMetadata();
                }
	        
                // Binds the delegate to the shared meta instance, so every later lookup builds
                // into and reads from that one object.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Builds the esDefault map right away, so the first GetProviderMetadata call finds
                // it already cached.
                mapMethod("esDefault");
            }
            
            return 0;
		}

		/// <summary>
		/// Builds the provider map once and caches it in m_providerMetadataMaps. Later calls return
		/// the cached map without rebuilding it.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
	        {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
                
        		// Each entry pairs a property with its SQL Server type and .NET type. For example,
        		// Length is money in the database and Decimal in code.
        		meta.AddTypeMap("IdQuoteRowSummary", new esTypeMap("bigint", "System.Int64"));			
        		meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));			
        		meta.AddTypeMap("Quantity", new esTypeMap("int", "System.Int32"));			
        		meta.AddTypeMap("Description", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("Weight", new esTypeMap("int", "System.Int32"));			
        		meta.AddTypeMap("Length", new esTypeMap("money", "System.Decimal"));			
        		meta.AddTypeMap("Width", new esTypeMap("money", "System.Decimal"));			
        		meta.AddTypeMap("Height", new esTypeMap("money", "System.Decimal"));			
        		meta.AddTypeMap("CubicQty", new esTypeMap("money", "System.Decimal"));			
        		meta.AddTypeMap("Cubic", new esTypeMap("money", "System.Decimal"));			
        		meta.AddTypeMap("Reference", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("Uom", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("ForceFreightItem", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("IdDangerousGoods", new esTypeMap("bigint", "System.Int64"));			
        		meta.AddTypeMap("QuoteRowStatus", new esTypeMap("int", "System.Int32"));			
        		meta.AddTypeMap("DangerousGoodsNote", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("Price", new esTypeMap("money", "System.Decimal"));			
        		meta.AddTypeMap("QuoteRowExtra1", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("QuoteRowExtra2", new esTypeMap("varchar", "System.String"));			
        		meta.AddTypeMap("ItemContentsDescription", new esTypeMap("varchar", "System.String"));			

                
                
                // Reads and writes go to the same table, QuoteRowSummary.
                meta.Source = "QuoteRowSummary";
                meta.Destination = "QuoteRowSummary";
                
                // Inserts, updates, deletes, full loads and key loads go through these stored
                // procedures instead of generated SQL.
                meta.spInsert = "proc_QuoteRowSummaryInsert";                
                meta.spUpdate = "proc_QuoteRowSummaryUpdate";        		
                meta.spDelete = "proc_QuoteRowSummaryDelete";
                meta.spLoadAll = "proc_QuoteRowSummaryLoadAll";
                meta.spLoadByPrimaryKey = "proc_QuoteRowSummaryLoadByPrimaryKey";
                
				
				
                // Stored under the fixed key "esDefault" whatever mapName was passed, so the cache
                // check above matches only when mapName is "esDefault".
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		/// <summary>
		/// The initializer exists only to run RegisterDelegateesDefault during type initialization;
		/// the stored value 0 is not read here.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
	}
}
