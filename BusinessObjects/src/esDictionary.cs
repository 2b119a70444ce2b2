/*
 * Defines the data layer for a Dictionary table with four columns, built on EntitySpaces: an
 * entity, a collection, a dynamic query and a metadata singleton. The entity and the collection
 * take a named connection from SessionData (SQL1) when constructed, and ForceDataBaseGroup picks a
 * new name for a chosen database group. Queries start on SQL1RO and can be switched to SQL1,
 * SQL1RO_Force or another group. Loads through Load(DictionaryQuery) and the record counts are
 * timed with UtcNow and sent to Dictionary.LogDatabasePerformance with the row count and the last
 * SQL. The metadata singleton is built once by a static field initializer, which also registers
 * and runs the "esDefault" map that caches type maps and stored procedure names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for one Dictionary row. The typed properties read and write columns through
	/// the base getters and setters, str gives a string view of the same values, and Query is
	/// created on first use.
	/// </summary>
	[Serializable]
	abstract public class esDictionary : esEntity
	{

		#region Forced DataBase Group Feature

		public esDictionary () 
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the name is built for no forced group.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Dictionary", "Constructor"); 
		}

		/// <summary>
		/// Group number used for every connection name this entity builds; 0 means none forced. It
		/// is internal, so the collection can push a group into each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// The field is stored before the name is rebuilt because GetSqlConnName is passed the
		/// field, and LoadByPrimaryKeyDynamic later copies the same group into its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Dictionary", "ForceDataBaseGroup");

		}
		#endregion

        #region GetColumn Overload for Calc functions

        public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }        
        #endregion

        // LoadByPrimaryKey() modified to support forced database.
		public virtual bool LoadByPrimaryKey(long idDictionary)
		{
            // The branch follows the access type of the entity's current connection; the overload
            // below lets the caller choose it instead.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idDictionary); 
            else
                return this.LoadByPrimaryKeyStoredProcedure(idDictionary);
		}

        // LoadByPrimaryKey() modified to support forced database.
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idDictionary)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idDictionary);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idDictionary);
        }

		/// <summary>
		/// Builds a query on the entity's group, then switches it from the read-only default to
		/// SQL1. ReadWriteDb reads forceDatabaseGroup, so the group has to be set first. The
		/// query's connection name is copied back so the entity keeps using the same database after
		/// loading.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idDictionary)
		{
            DictionaryQuery query = new DictionaryQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
				
            query.Where(query.IdDictionary == idDictionary);

			return this.Load(query);
		}
		
		/// <summary>
		/// Runs the procedure named by the provider metadata (proc_DictionaryLoadByPrimaryKey).
		/// This path calls base.Load directly, so it is not passed to LogDatabasePerformance.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idDictionary)
		{
            esParameters parms = new esParameters();
			parms.Add("IdDictionary",idDictionary);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Each key goes through SetProperty in turn, so an unknown key throws partway and the keys
		/// set before it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Known property names take strings or typed values. Strings are parsed through str: "7"
		/// for DictionaryType becomes 7. Typed values are assigned only when their runtime type
		/// matches (an Int32 given for IdDictionary is skipped), yet OnPropertyChanged is still
		/// raised. Other names the entity holds as columns are set raw, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null) {
				if ((value == null) || (value is string)) {
					switch (name) {
						case "IdDictionary": this.str.IdDictionary = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "DictionaryType": this.str.DictionaryType = (string)value; break;							
						case "DictionaryCreatedDate": this.str.DictionaryCreatedDate = (string)value; break;							
					}
				} else {
					switch (name) {
						case "IdDictionary":
							if ((value == null) || (value is System.Int64)) {
								this.IdDictionary = (System.Int64)value;
							}
							this.OnPropertyChanged("IdDictionary");
							break;
						case "IdClient":
							if ((value == null) || (value is System.Int64)) {
								this.IdClient = (System.Nullable<long>)value;
							}
							this.OnPropertyChanged("IdClient");
							break;
						case "DictionaryType":
							if ((value == null) || (value is System.Int32)) {
								this.DictionaryType = (System.Int32)value;
							}
							this.OnPropertyChanged("DictionaryType");
							break;
						case "DictionaryCreatedDate":
							if ((value == null) || (value is System.DateTime)) {
								this.DictionaryCreatedDate = (System.DateTime)value;
							}
							this.OnPropertyChanged("DictionaryCreatedDate");
							break;
					}
				}
			} else if (this.ContainsColumn(name)) {
				this.SetColumn(name, value);
			} else {
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Esrecords		
		/// <summary>
		/// Maps to Dictionary.IdDictionary
		/// </summary>
		virtual public System.Int64 IdDictionary
		{
			get
			{
				// IdDictionary is exposed as non-nullable, so reading .Value requires the column
				// to hold a value.
				return base.GetSystemInt64(DictionaryMetadata.ColumnNames.IdDictionary).Value;
			}
			
			set
			{
				// Change notification is raised only when the base setter returns true.
				if (base.SetSystemInt64(DictionaryMetadata.ColumnNames.IdDictionary, value))
					this.OnPropertyChanged(DictionaryMetadata.PropertyNames.IdDictionary);
			}
		}
		/// <summary>
		/// Maps to Dictionary.IdClient
		/// </summary>
		virtual public System.Nullable<long> IdClient
		{
			get
			{
				// IdClient is nullable, so a null column is returned as null rather than
				// unwrapped.
				return base.GetSystemInt64(DictionaryMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if (base.SetSystemInt64(DictionaryMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(DictionaryMetadata.PropertyNames.IdClient);
			}
		}
		/// <summary>
		/// Maps to Dictionary.DictionaryType
		/// </summary>
		virtual public System.Int32 DictionaryType
		{
			get
			{
				return base.GetSystemInt32(DictionaryMetadata.ColumnNames.DictionaryType).Value;
			}
			
			set
			{
				if (base.SetSystemInt32(DictionaryMetadata.ColumnNames.DictionaryType, value))
					this.OnPropertyChanged(DictionaryMetadata.PropertyNames.DictionaryType);
			}
		}
		/// <summary>
		/// Maps to Dictionary.DictionaryCreatedDate
		/// </summary>
		virtual public System.DateTime DictionaryCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(DictionaryMetadata.ColumnNames.DictionaryCreatedDate);
				
				// The smallest value SQL Server datetime can store is read back as
				// DateTime.MinValue. This pairs with the setter's clamp, so a DateTime.MinValue
				// written in is read out unchanged.
				if (data != null && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    return System.DateTime.MinValue; 
                else
                    return data.Value;
			}
						
			set
			{
				System.DateTime dataToSet = value; 
				// Any date earlier than SqlDateTime.MinValue is raised to it before storing. For
				// example, DateTime.MinValue is saved as SqlDateTime.MinValue and the getter maps
				// it back.
				if (dataToSet < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dataToSet = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime(DictionaryMetadata.ColumnNames.DictionaryCreatedDate, dataToSet))
					this.OnPropertyChanged(DictionaryMetadata.PropertyNames.DictionaryCreatedDate);
			}
		}		
		#endregion
		
			
		#region String Properties

		/// <summary>
		/// Created on first access. The backing field is NonSerialized, so after deserialization it
		/// is null and rebuilt here.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null) {
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings = null;

        /// <summary>
        /// Text wrapper over the entity's typed properties. For the non-nullable properties, null
        /// or empty input leaves the value unchanged, while an empty IdClient clears it to null.
        /// Text that does not parse makes the Convert calls throw.
        /// </summary>
        [Serializable]
		sealed public class esStrings
		{
			public esStrings(esDictionary entity)
			{
				this.entity = entity;
			}

			public System.String IdDictionary
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdDictionary;
					
					// The value is lifted into a nullable but comes from a non-nullable property,
					// so the String.Empty branch applies to the nullable IdClient only.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.IdDictionary = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
                        entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String DictionaryType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.DictionaryType;
					
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DictionaryType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String DictionaryCreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DictionaryCreatedDate;
					
					// Convert.ToString and Convert.ToDateTime use the current culture, so this
					// text parses back reliably only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DictionaryCreatedDate = System.Convert.ToDateTime(value);
				}
			}			

			private esDictionary entity;
		}
		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get { return DictionaryMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes load results to OnQueryLoaded. The entity's connection is attached only when the
		/// query reports none, so a query that already has one keeps it.
		/// </summary>
		protected void InitQuery(DictionaryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		#region esLoadByQuery
		
		/// <summary>
		/// Loads an entity by a custom dynamic query. Done to handle query logging.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(DictionaryQuery query)
		{
			// The given query replaces any earlier one before InitQuery. Query then returns it,
			// and the load is logged with a row count of 1 whatever the result.
			DateTime sDateTime = DateTime.UtcNow;	
			this.query = query;
			this.InitQuery(this.query);

			bool retVal = this.Query.Load();

			DateTime eDateTime = DateTime.UtcNow;
			Dictionary.LogDatabasePerformance(sDateTime, eDateTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
									
		}
		#endregion
		
		DictionaryQuery query;
		/// <summary>
		/// Returns an instance of the query object used for that particular entity object instance.
		/// </summary>
		public DictionaryQuery Query
		{
			get
			{
				if(this.query == null)
				{
					// The entity's connection name is copied before InitQuery, so a query created
					// here runs on the entity's database rather than the read-only default.
					this.query = new DictionaryQuery();
					query.es2.Connection.Name = es.Connection.Name; 
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		#endregion


		#region "retreive column length"
		/// <summary>
		/// Looks the column up by property name and returns 0 when the name is unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (meta != null)
			{
				return (int)meta.CharacterMaxLength;
			}

			return 0;
		}
		#endregion
	}	
	
	/// <summary>
	/// Collection of Dictionary entities. Its loads go through Load(DictionaryQuery), which takes
	/// the query's group and passes it on to each loaded entity.
	/// </summary>
	[Serializable]
	public abstract class esDictionaryCollection : esEntityCollection<Dictionary>
	{

		#region Forced DataBase Group Feature

		public esDictionaryCollection () 
		{			
			// As in the entity, forceDatabaseGroup is 0 when this runs.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Dictionary", "Constructor");
		}		

		internal int forceDatabaseGroup = 0;

        // forced DB for the collection
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Dictionary", "ForceDataBaseGroup");
        }

		#endregion

		#region IMetadata Members

		protected override IMetadata Meta
		{
			get { return DictionaryMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(DictionaryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		#region esLoadByQuery
		public bool Load(DictionaryQuery query)
		{
			DateTime sDateTime = DateTime.UtcNow;
			this.query = query;
			// The collection takes the query's group, so a query that was never forced resets it
			// to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);

			bool retVal = this.Query.Load();

			DateTime eDateTime = DateTime.UtcNow;
			Dictionary.LogDatabasePerformance(sDateTime, eDateTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a positive group is pushed into each loaded entity, so later saves or reloads
			// from those entities use that group's connection.
			if (forceDatabaseGroup > 0)
			{
				foreach (Dictionary entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}
		#endregion
		
		DictionaryQuery query;
		/// <summary>
		/// Unlike the entity's Query, this one gets no copied connection name, so InitQuery decides
		/// its connection.
		/// </summary>
		[BrowsableAttribute( false )]
		public DictionaryQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DictionaryQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		protected override string GetCollectionName()
		{
			return "DictionaryCollection";
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Query types other than DictionaryQuery become null through the as cast.
			this.InitQuery(query as DictionaryQuery);
		} 
		/// <summary>
		/// Same lazy creation as Query, so both return the same stored query object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DictionaryQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		#endregion
		#region Standard Collection Methods	

        #region LoadPageBy

        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            // The new query gets no group, so Load takes group 0 from it and skips per-entity
            // forcing.
            DictionaryQuery query = new DictionaryQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            return this.Load(query);
        }

        public virtual bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            DictionaryQuery query = new DictionaryQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            // Only the empty string skips ordering; null is not equal to string.Empty and is
            // passed to OrderBy.
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction); // change from esQueryItem to string.
            }

            return this.Load(query);
        }
        #endregion

		#region LoadAll

		// Added to logging SQL Query 
		public virtual int GetRecordCount()
		{
			DateTime sDateTime = DateTime.UtcNow;

			// This query is forced to the collection's group, whereas the paged and IdClient loads
			// build queries without one.
			DictionaryQuery query = new DictionaryQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;

			// CountAll turns the query into a row count, and the scalar result is cast to int.
			int count = (int)query.ExecuteScalar();
			
			DateTime eDateTime = DateTime.UtcNow;
			Dictionary.LogDatabasePerformance(sDateTime, eDateTime, QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;
		}
		#endregion

        #region LoadPageByIdClient

        public virtual bool LoadPageByIdClient(long idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DictionaryQuery query = new DictionaryQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

            // The filter is added after paging and ordering, and all three apply to the same
            // query.
            query.Where(query.IdClient.Equal(idClient));

            return this.Load(query);
        }

        public virtual bool LoadPageByIdClient(long idClient, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
        {
            DictionaryQuery query = new DictionaryQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction); // change from esQueryItem to string.
            }

            query.Where(query.IdClient.Equal(idClient));

            return this.Load(query);
        }
        #endregion

		#region LoadByForeignKey

		// Added to logging SQL Query  
		public virtual int GetRecordCountByIdClient(long idClient)
		{
			DateTime sDateTime = DateTime.UtcNow;

			// No group is forced on this query, so the count runs on the query's default read-only
			// connection.
			DictionaryQuery query = new DictionaryQuery();
            query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient));

			int count = (int)query.ExecuteScalar();
			
			DateTime eDateTime = DateTime.UtcNow;
			Dictionary.LogDatabasePerformance(sDateTime, eDateTime, QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;
		}
		#endregion

		#region LoadByForeignKey
		public virtual bool LoadByIdClient(long idClient)
		{
            // The access type is read from the collection's connection.
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientDynamic(idClient); 
			else
                return this.LoadByIdClientStoredProcedure(idClient);
		}
		
		/// <summary>
		/// Filters on IdClient and loads through the logging Load, so the collection's group comes
		/// from this unforced query.
		/// </summary>
		private bool LoadByIdClientDynamic(long idClient)
		{
            DictionaryQuery query = new DictionaryQuery();
			query.Where(query.IdClient == idClient);
			
			return Load(query);
		}
		
		private bool LoadByIdClientStoredProcedure(long idClient)
		{
			// Called by the stored-procedure branch of LoadByIdClient. No procedure loads by
			// IdClient, so the rows are loaded through the dynamic query on IdClient.
			return this.LoadByIdClientDynamic(idClient);
		}

        #endregion
		#endregion		
	}


	[Serializable]
	abstract public class esDictionaryQuery : esDynamicQuery
	{
		#region Forced DataBase Group Feature

		/// <summary>
		/// Queries default to the read-only name SQL1RO. The entity's primary-key load switches to
		/// SQL1 with ReadWriteDb.
		/// </summary>
		public esDictionaryQuery () 
		{
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Dictionary", "Constructor"); 
		}

		internal int forceDatabaseGroup = 0;

		public void ReadWriteDb()
		{
			// Keeps the current group and switches only the connection to SQL1.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Dictionary", "ReadWriteDb");
		}

		// force read only
		public void ReadOnlyForceDb()
		{
			// Keeps the current group and uses SQL1RO_Force.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Dictionary", "ReadOnlyForceDb");
		}

		// force only the group, not the read only
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Sets the group and also moves the query to SQL1, replacing any read-only choice made
			// before.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Dictionary", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 directly, so this ignores any group set on the query.
			base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Dictionary", "ForceSQL1CAREWHENUSED");
		}

		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get { return DictionaryMetadata.Meta(); }
		}
		#endregion

		#region SqlLogging Enhancement
		/// <summary>
		/// CountAll is set only for the scalar call and then cleared, so the same query can still
		/// be used for a normal load. If ExecuteScalar throws, CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime sDateTime = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime eDateTime = DateTime.UtcNow;
			Dictionary.LogDatabasePerformance(sDateTime, eDateTime, QueryTypes.RecordCount, count, this.es.LastQuery);

			return count;
		}
		#endregion

		#region QueryItem Members

		public esQueryItem IdDictionary
		{
			get
			{
				// Each access returns a new item bound to this query, and Where and OrderBy
				// conditions are built from it.
				return new esQueryItem(this, DictionaryMetadata.ColumnNames.IdDictionary, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, DictionaryMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem DictionaryType
		{
			get
			{
				return new esQueryItem(this, DictionaryMetadata.ColumnNames.DictionaryType, esSystemType.Int32);
			}
		} 
		
		public esQueryItem DictionaryCreatedDate
		{
			get
			{
				return new esQueryItem(this, DictionaryMetadata.ColumnNames.DictionaryCreatedDate, esSystemType.DateTime);
			}
		} 
		#endregion
	}
	
	/// <summary>
	/// Column and provider metadata for Dictionary. The single instance is reached through Meta()
	/// and shared by the entity, collection and query.
	/// </summary>
	[Serializable]
    public class DictionaryMetadata : esMetadata, IMetadata
	{
		#region Protected Metadata field "Meta" 
        
		private static DictionaryMetadata meta;

		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion
		#region esDefault
		/// <summary>
		/// Static fields initialize in textual order, so meta and mapDelegates are still null when
		/// this runs RegisterDelegateesDefault once while the type is set up.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		#region Static Public methods 
		/// <summary>
		/// Gets a reference to the metadata collection object
		///  which is an implementation of IMetadata
		/// </summary>
		/// <returns></returns>
		public static DictionaryMetadata Meta()
		{
			return meta;
		}		
		#endregion
		
		#region ColumnNames
		public class ColumnNames
		{		
			public const string IdDictionary = "IdDictionary";
			public const string IdClient = "IdClient";
			public const string DictionaryType = "DictionaryType";
			public const string DictionaryCreatedDate = "DictionaryCreatedDate";
		}
		
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string IdDictionary = "IdDictionary";
			public const string IdClient = "IdClient";
			public const string DictionaryType = "DictionaryType";
			public const string DictionaryCreatedDate = "DictionaryCreatedDate";
		}
		#endregion
		#region MergeFields
		#endregion
		
		#region Public Properties
		
		public System.Guid DataID
		{
			get { return this.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get {  return false; }
		}
		public esColumnMetadataCollection Columns
		{
			get	{  return this.m_columns; 	}
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}	

		#endregion

		
		#region Constructor
		/// <summary>
		/// Ordinals 0 to 3 follow the column order. Only IdDictionary is marked as the
		/// auto-increment primary key and only IdClient as nullable, and the precisions 19 and 10
		/// match bigint and int.
		/// </summary>
		public DictionaryMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			c = new esColumnMetadata(DictionaryMetadata.ColumnNames.IdDictionary, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DictionaryMetadata.PropertyNames.IdDictionary;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			c = new esColumnMetadata(DictionaryMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = DictionaryMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(DictionaryMetadata.ColumnNames.DictionaryType, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = DictionaryMetadata.PropertyNames.DictionaryType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			c = new esColumnMetadata(DictionaryMetadata.ColumnNames.DictionaryCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DictionaryMetadata.PropertyNames.DictionaryCreatedDate; 
			m_columns.Add(c);
			
		}
		#endregion

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, and only "esDefault" is registered.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Called once from the static initializer. The lock and null checks guard creation, but
		/// Add would throw if "esDefault" were already present.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DictionaryMetadata))
			{
				if(DictionaryMetadata.mapDelegates == null)
				{
					DictionaryMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DictionaryMetadata.meta == null)
				{
					DictionaryMetadata.meta = new DictionaryMetadata();
				}
				
				// The delegate is bound to the singleton, so the map it builds is cached in that
				// instance. Calling it here fills the cache at startup.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		public List<string> mergeFieldList = new List<string>();

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName, but the entry is always stored and returned under
			// "esDefault". For the registered name "esDefault" the two agree.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("IdDictionary", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DictionaryType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DictionaryCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Dictionary";
				meta.Destination = "Dictionary";
				
				// These procedure names are used only on the stored-procedure path;
				// spLoadByPrimaryKey is the one read by the entity's
				// LoadByPrimaryKeyStoredProcedure.
				meta.spInsert = "proc_DictionaryInsert";				
				meta.spUpdate = "proc_DictionaryUpdate";		
				meta.spDelete = "proc_DictionaryDelete";
				meta.spLoadAll = "proc_DictionaryLoadAll";
				meta.spLoadByPrimaryKey = "proc_DictionaryLoadByPrimaryKey";
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		

		
	}
}
