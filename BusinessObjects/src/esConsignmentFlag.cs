/*
 * Defines the data-access layer for the ConsignmentFlag table: an abstract entity for one row, an
 * abstract collection, an abstract dynamic query and a metadata class describing the seven
 * columns. The entity, collection and query each choose a connection name through
 * SessionData.GetSqlConnName from a connection kind and a database group number. The query starts
 * on SQL1RO, and the entity and collection start on SQL1. Loads go through a ConsignmentFlagQuery
 * that InitQuery wires to OnQueryLoaded, and each load or count is timed in UTC and passed to
 * ConsignmentFlag.LogDatabasePerformance. The metadata singleton and its esDefault provider map,
 * which holds the SQL types, table and stored procedure names, are built once by a static field
 * initializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract entity for one ConsignmentFlag row; each typed property reads and writes its column
	/// through the base typed getters and setters and raises OnPropertyChanged only when the base
	/// setter returns true.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentFlag : esEntity
	{
	    /// <summary>
	    /// Group number handed to GetSqlConnName whenever a connection name is chosen; it stays 0
	    /// until ForceDataBaseGroup changes it, and LoadByPrimaryKeyDynamic copies it onto the
	    /// query it builds.
	    /// </summary>
	    internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// At construction forceDatabaseGroup still holds its initializer, so the first connection
		/// name is always chosen with SQL1 and group 0.
		/// </summary>
		public esConsignmentFlag()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                        this.forceDatabaseGroup,"ConsignmentFlag", "Constructor");
		}
                
        /// <summary>
        /// Stores the group and immediately recomputes the SQL1 connection name, so later loads and
        /// saves on this entity use that group; the collection's Load calls this on every loaded
        /// item when its group is above 0.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                        this.forceDatabaseGroup,"ConsignmentFlag", "ForceDataBaseGroup");
        }
				
		/// <summary>
		/// The base value and the column name both go to GlobalMetadata.GetColumnCheck, and
		/// whatever it returns is passed back unchanged.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity's row from the database using the
		/// esSqlAccessType.Default query type. 
		/// </remarks>
		/// <param name="idConsignmentFlag"></param>
		/// <returns>Returns true on success, false on failure or no row found.</returns>
		virtual public bool LoadByPrimaryKey(long idConsignmentFlag)
		{
			// Dispatches on the connection's own access type: only DynamicSQL builds a query, and
			// every other value goes to the stored procedure path.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentFlag);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentFlag);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity's row from the database using the given
		/// esSqlAccessType Value. 
		/// </remarks>
		/// <param name="sqlAccessType"></param>
		/// <param name="idConsignmentFlag"></param>
		/// <returns>Returns true on success, false on failure or no row found.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idConsignmentFlag)
		{
			// Same dispatch as the overload above, but the caller's access type decides and the
			// connection's setting is ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentFlag);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentFlag);
		}

		#endregion
		
		#region LoadByPrimaryKeyDynamic
        /// <summary>
        /// Loads an entity by primary key using DynamicSQL.
        /// </summary>
        /// <remarks>
        /// Loads an entity's row from the database using esSqlAccessType.DynamicSQL.
        /// </remarks>
        /// <param name="idConsignmentFlag"></param>
        /// <returns>Returns true on success, false on failure or no row found.</returns>
		private bool LoadByPrimaryKeyDynamic(long idConsignmentFlag)
		{
			ConsignmentFlagQuery query = new ConsignmentFlagQuery();
            // The new query starts on the SQL1RO name from its constructor; ForceDataBaseGroup
            // moves it to SQL1 for this entity's group and ReadWriteDb sets SQL1 again with that
            // group, so the key lookup reads from the read-write connection.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
			query.Where(query.IdConsignmentFlag == idConsignmentFlag);
            // The entity takes the query's connection name before Load, because InitQuery only
            // hands the entity's connection to a query that has none, and this keeps both objects
            // on the same name.
            this.es.Connection.Name = query.es2.Connection.Name;
			return this.Load(query);
		}
		#endregion
				
		#region LoadByPrimaryKeyStoredProcedure

        /// <summary>
        /// Loads an entity by primary key using StoredProcedure.
        /// </summary>
        /// <remarks>
        /// Loads an entity's row from the database using esSqlAccessType.StoredProcedure.
        /// </remarks>
        /// <param name="idConsignmentFlag"></param>
        /// <returns>Returns true on success, false on failure or no row found.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentFlag)
		{
			// The parameter name has to match the procedure's parameter; the esDefault map below
			// names proc_ConsignmentFlagLoadByPrimaryKey as spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdConsignmentFlag",idConsignmentFlag);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);			
		}
		#endregion
		

		#region SetProperties

		/// <summary>
		/// Sets a group of property values based on the values in a key value pair collection.
		/// </summary>
		/// <param name="values">The source of the values used to set the properties of the Entity.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order; an unknown key throws from
			// SetProperty and stops the loop, leaving keys that were applied earlier already set.
			foreach ( string propertyName in values.Keys )
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}		
		/// <summary>
		/// Called by SetProperties, uses reflection to set a property in this object
		/// based on a column name. It will advance check data types and convert system 
		/// values and mark the object as dirty.
		/// </summary>
		/// <param name="name">The name of the property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		public override void SetProperty(string name, object value)
		{
			// A name found among the metadata property names goes to the typed switches, a name
			// that is only a column of the loaded data goes to SetColumn, and any other name
			// throws.
			if (null != this.Meta.Columns.FindByPropertyName(name))
			{
				// If the value being sent in is null, we don't have to worry about type checking
				if (null == value || value is System.String)
				{
					// Null and string values go through the esStrings wrapper, which parses text
					// into the column type; for example "42" for IdConsignment stores 42L, while
					// "" clears IdConsignment to null but leaves IdConsignmentFlag unchanged.
					switch (name)
					{
                        case "IdConsignmentFlag": this.str.IdConsignmentFlag = (string)value; break;
                        case "IdConsignment": this.str.IdConsignment = (string)value; break;
                        case "ConsignmentFlagType": this.str.ConsignmentFlagType = (string)value; break;
                        case "ConsignmentFlagCreatedDate": this.str.ConsignmentFlagCreatedDate = (string)value; break;
                        case "ConsignmentFlagCreatedIdUser": this.str.ConsignmentFlagCreatedIdUser = (string)value; break;
                        case "ConsignmentFlagNote": this.str.ConsignmentFlagNote = (string)value; break;
                        case "ConsignmentFlagStatus": this.str.ConsignmentFlagStatus = (string)value; break;
						default: break;
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type name matches the
					// column type exactly; an int 5 for IdConsignment is "System.Int32", so
					// nothing is stored, yet OnPropertyChanged still fires. ConsignmentFlagNote
					// has no case here, so a non-string note is ignored.
					switch (name)
					{
                        case "IdConsignmentFlag":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdConsignmentFlag = (long)value;
							OnPropertyChanged("IdConsignmentFlag");
							break;
                        case "IdConsignment":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
                        case "ConsignmentFlagType":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ConsignmentFlagType = (int)value;
							OnPropertyChanged("ConsignmentFlagType");
							break;
                        case "ConsignmentFlagCreatedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ConsignmentFlagCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentFlagCreatedDate");
							break;
                        case "ConsignmentFlagCreatedIdUser":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.ConsignmentFlagCreatedIdUser = (Int64?)value;
							OnPropertyChanged("ConsignmentFlagCreatedIdUser");
							break;
                        case "ConsignmentFlagStatus":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ConsignmentFlagStatus = (int)value;
							OnPropertyChanged("ConsignmentFlagStatus");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		#endregion

		#region Properties

		#region IdConsignmentFlag

		/// <summary>
		/// Maps to ConsignmentFlag.IdConsignmentFlag
		/// </summary>
		virtual public long IdConsignmentFlag
		{
			get 
			{ 
				// The metadata marks this column as the auto-increment primary key; the nullable
				// result from the base getter is unwrapped with .Value.
				return base.GetSystemInt64(ConsignmentFlagMetadata.ColumnNames.IdConsignmentFlag).Value;
			}
					
			set
			{
				// The notification is raised only when SetSystemInt64 returns true, and the same
				// pattern is used by every typed setter below.
				if(base.SetSystemInt64(ConsignmentFlagMetadata.ColumnNames.IdConsignmentFlag, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.IdConsignmentFlag);
				}
			}
		}
		
		#endregion
		
		#region IdConsignment

		/// <summary>
		/// Maps to ConsignmentFlag.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get 
			{ 
				// This column is nullable in the metadata, so a null column comes back as null
				// rather than being unwrapped.
				return base.GetSystemInt64(ConsignmentFlagMetadata.ColumnNames.IdConsignment); 
			}
					
			set
			{
				if(base.SetSystemInt64(ConsignmentFlagMetadata.ColumnNames.IdConsignment, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.IdConsignment);
				}
			}
		}
		
		#endregion
		
		#region ConsignmentFlagType

		/// <summary>
		/// Maps to ConsignmentFlag.ConsignmentFlagType
		/// </summary>
		virtual public int ConsignmentFlagType
		{
			get 
			{ 
				return base.GetSystemInt32(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagType).Value;
			}
					
			set
			{
				if(base.SetSystemInt32(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagType, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagType);
				}
			}
		}
		
		#endregion
		
		#region ConsignmentFlagCreatedDate

		/// <summary>
		/// Maps to ConsignmentFlag.ConsignmentFlagCreatedDate
		/// </summary>
		virtual public System.DateTime ConsignmentFlagCreatedDate
		{
			get 
			{ 
				// A stored value equal to SqlDateTime's lower bound is reported as
				// DateTime.MinValue, which pairs with the setter: setting DateTime.MinValue stores
				// that lower bound and reads back as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedDate).Value;
                if (data == SqlDateTime.MinValue.Value)
                {
                    data = System.DateTime.MinValue;
                }
                return data.Value;
			}
					
			set
			{
			    // Any date earlier than SqlDateTime's lower bound is raised to that bound before
			    // storing, so the value stays inside the SQL datetime range.
			    if (value < SqlDateTime.MinValue.Value)
                 {
                     value = SqlDateTime.MinValue.Value;
                 }

				if(base.SetSystemDateTime(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedDate, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagCreatedDate);
				}
			}
		}
		
		#endregion
		
		#region ConsignmentFlagCreatedIdUser

		/// <summary>
		/// Maps to ConsignmentFlag.ConsignmentFlagCreatedIdUser
		/// </summary>
		virtual public System.Int64? ConsignmentFlagCreatedIdUser
		{
			get 
			{ 
				return base.GetSystemInt64(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedIdUser); 
			}
					
			set
			{
				if(base.SetSystemInt64(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedIdUser, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagCreatedIdUser);
				}
			}
		}
		
		#endregion
		
		#region ConsignmentFlagNote

		/// <summary>
		/// Maps to ConsignmentFlag.ConsignmentFlagNote
		/// </summary>
		virtual public System.String ConsignmentFlagNote
		{
			get 
			{ 
				// A null column is returned as String.Empty, so readers of this property never get
				// null.
				if(base.GetSystemString(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagNote) == null)
					return String.Empty;

				return base.GetSystemString(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagNote); 
			}
					
			set
			{
                // try to truncate the data before saving
                esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentFlagNote");
                // Truncation uses the metadata CharacterMaxLength, which is 2000 here, so a
                // 2500-character note keeps its first 2000 characters; a length of 0 or less skips
                // truncation, and a property missing from the metadata skips it entirely.
                if (col != null)
                {
                    int maxLengthAllowed = (int)col.CharacterMaxLength;
                    if (value != null && value.Length > maxLengthAllowed)
                    {
                        if (maxLengthAllowed > 0)
                        {
                            value = value.Substring(0, maxLengthAllowed);
                        }
                    }
                }

				if(base.SetSystemString(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagNote, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagNote);
				}
			}
		}
		
		#endregion
		
		#region ConsignmentFlagStatus

		/// <summary>
		/// Maps to ConsignmentFlag.ConsignmentFlagStatus
		/// </summary>
		virtual public int ConsignmentFlagStatus
		{
			get 
			{ 
				// The metadata sets no nullable flag for this column, and the base getter's result
				// is unwrapped with .Value like the other non-nullable ints.
				return base.GetSystemInt32(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagStatus).Value;
			}
					
			set
			{
				if(base.SetSystemInt32(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagStatus, value))
				{
					OnPropertyChanged(ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagStatus);
				}
			}
		}
		
		#endregion

		/// <summary>
		/// Intentionally leaving the es and esProviderSpecific keywords as they are less likely to appear as a field name - more robust
		/// </summary>
		[BrowsableAttribute( false )]
        public esStrings str
        {
            // One esStrings wrapper is created lazily for each entity; its backing field is
            // NonSerialized, so after deserialization it is null and gets rebuilt on first access.
            get
            {
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;
            }
        }
		
		#endregion	
		
		#region String Properties

		/// <summary>
		/// Text view of every column, used for string binding and by SetProperty. Getters format
		/// with Convert.ToString, and setters parse with Convert.ToInt64, ToInt32 or ToDateTime,
		/// which throw FormatException on text they cannot parse.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentFlag entity)
			{
				this.entity = entity;
			}
		
	
			public System.String IdConsignmentFlag
			{
				get
				{
					System.Int64? data = entity.IdConsignmentFlag;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, because the key property is not
					// nullable and has no null to store.
					if (value != null && value.Length > 0)
						entity.IdConsignmentFlag = System.Convert.ToInt64(value);			
				}
			}
			
	
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// IdConsignment is nullable, so null or empty text clears it instead of being
					// ignored.
					if (String.IsNullOrEmpty(value))
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
			
	
			public System.String ConsignmentFlagType
			{
				get
				{
					System.Int32? data = entity.ConsignmentFlagType;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// As with the key, empty text leaves the type unchanged because the property
					// is a plain int.
					if (value != null && value.Length > 0)
						entity.ConsignmentFlagType = System.Convert.ToInt32(value);			
				}
			}
			
	
			public System.String ConsignmentFlagCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentFlagCreatedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so a
					// round trip through this text property depends on the thread's culture
					// settings.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentFlagCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
	
			public System.String ConsignmentFlagCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentFlagCreatedIdUser;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Nullable column: null or empty text clears the creating user to null.
					if (String.IsNullOrEmpty(value))
						entity.ConsignmentFlagCreatedIdUser = null;
					else
						entity.ConsignmentFlagCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
	
			public System.String ConsignmentFlagNote
			{
				get
				{
					System.String data = entity.ConsignmentFlagNote;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; the entity's getter turns that back into
					// String.Empty, so reading here gives "" either way.
					if (String.IsNullOrEmpty(value))
						entity.ConsignmentFlagNote = null;
					else
						entity.ConsignmentFlagNote = System.Convert.ToString(value);
				}
			}
			
	
			public System.String ConsignmentFlagStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentFlagStatus;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged, matching the other non-nullable int
					// columns.
					if (value != null && value.Length > 0)
						entity.ConsignmentFlagStatus = System.Convert.ToInt32(value);			
				}
			}
			

			/// <summary>
			/// Back-reference to the owning entity; every getter and setter of the wrapper reads
			/// and writes through it.
			/// </summary>
			private esConsignmentFlag entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes load results to OnQueryLoaded and gives the query this entity's connection only
		/// when the query has none, so a query that already holds a connection keeps it.
		/// </summary>
		protected void InitQuery(ConsignmentFlagQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
    		
		#region Misc Logic
		/// <summary>
		/// Returns the static singleton that the metadata class builds during its static
		/// initialization.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ConsignmentFlagMetadata.Meta(); }
		}
		
		/// <summary>
		/// Returns the metadata CharacterMaxLength for a property name, or 0 when no property has
		/// that name; for example, "ConsignmentFlagNote" gives 2000.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (null != col)
				return (int)col.CharacterMaxLength;
			else
				return 0;
		}

		#endregion
		
		#region Query

        public ConsignmentFlagQuery Query
        {
            get
            {
                // The lazily created query copies the entity's connection name before InitQuery,
                // so it targets the same database as the entity.
                if (this.query == null)
                {
                    this.query = new ConsignmentFlagQuery();
				this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
                }

                return this.query;
            }
        }

		/// <summary>
		/// The supplied query replaces the cached one, so later reads of Query return it; the load
		/// is timed with UTC stamps and logged with a row figure of 1 and the last SQL text, and
		/// then Load's result is returned.
		/// </summary>
		public bool Load(ConsignmentFlagQuery query)
		{
		DateTime queryStart = DateTime.UtcNow;
		
			this.query = query;
			this.InitQuery(this.query);
			// Query returns the field assigned just above, so this loads the query the caller
			// passed.
			bool val = Query.Load();
		DateTime queryStop = DateTime.UtcNow;
        ConsignmentFlag.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, 1, Query.es.LastQuery);
		return val;

		}
		#endregion
		
		
		private ConsignmentFlagQuery query;
	}



	/// <summary>
	/// Abstract collection of ConsignmentFlag entities; its connection and group handling mirror
	/// the entity, and its Load passes the query's group down to every loaded item.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentFlagCollection : esEntityCollection<ConsignmentFlag>
	{
        internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// As in the entity, the first connection name is chosen with SQL1 and group 0.
		/// </summary>
		public esConsignmentFlagCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                this.forceDatabaseGroup, "ConsignmentFlag", "Constructor");
		}
		
        /// <summary>
        /// Sets the group and recomputes the SQL1 connection name; Load later overwrites the group
        /// with the loaded query's value.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                this.forceDatabaseGroup,"ConsignmentFlag", "ForceDataBaseGroup");
        }
        
		#region Query Logic

		/// <summary>
		/// Same wiring as the entity's InitQuery, except that a query without a connection receives
		/// the collection's connection.
		/// </summary>
		protected void InitQuery(ConsignmentFlagQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
            {
				query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}
		#endregion
				
		#region Methods

		#region LoadPageBy

		/// <summary>
		/// Loads a collection based on a set of criteria
		/// </summary>
		/// <remarks>
		///	Loads a collection's based on a set of criteria. This method sets the Page
		///	properties of a query object before calling Load(query).
		/// </remarks>
		/// <param name="pageSize">Requested numbers of rows</param>
		/// <param name="pageNumber">Requested page number</param>
		/// <param name="orderByItem">Sort order</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    // The new query is not given this collection's group, so it keeps its constructor
		    // connection; pageSize and pageNumber go to the query as given, for example 20 and 3.
		    ConsignmentFlagQuery query = new ConsignmentFlagQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Ordering is applied only when at least one item is passed; with none, the query
			// keeps its default order.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection based on a set of criteria
		/// </summary>
		/// <remarks>
		///	Loads a collection's based on a set of criteria. This method sets the Page
		///	properties of a query object before calling Load(query).
		/// </remarks>
		/// <param name="pageSize">Requested numbers of rows</param>
		/// <param name="pageNumber">Requested page number</param>
		/// <param name="columnName">The column name to sort on (ascending).</param>
		/// <param name="direction">Direction of a sort</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
		    ConsignmentFlagQuery query = new ConsignmentFlagQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only String.Empty skips ordering; any other value, null included, is passed to
			// OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		
		#endregion
		
		#region GetRecordCount
	    /// <summary>
		/// Gets a count of the records in the collection when loaded with
		/// LoadAll(); This method is more efficient then retrieving the 
		/// entire collection and the doing collection.Count
		/// </summary>
		/// <remarks>
		///	Gets a count of the records in the collection when loaded with
		///	LoadAll(); This method is more efficient then retrieving the 
		///	entire collection and the doing collection.Count.
		/// </remarks>
		/// <returns>Returns an integer value</returns>
		public virtual int GetRecordCount()
		{
		DateTime queryStart = DateTime.UtcNow;
		
			// The count runs on a fresh query moved to this collection's group with SQL1, and
			// CountAll makes ExecuteScalar return the row count, which is cast to int and also
			// logged as the row figure.
			ConsignmentFlagQuery query = new ConsignmentFlagQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

		DateTime queryStop = DateTime.UtcNow;
        ConsignmentFlag.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;

		}
		#endregion

		#endregion
		
		#region Misc Logic
		/// <summary>
		/// Fixed name returned to the base collection class.
		/// </summary>
		protected override string GetCollectionName()
        {
            return "ConsignmentFlagCollection";
        }
    
		protected override IMetadata Meta
        {
            get { return ConsignmentFlagMetadata.Meta(); }
        }

        #endregion
		
		#region Query Logic
		#region Private

        [BrowsableAttribute(false)]
        public ConsignmentFlagQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    // Unlike the entity's Query, no connection name is copied here; InitQuery
                    // supplies the collection's connection only when the query has none.
                    this.query = new ConsignmentFlagQuery();
					this.InitQuery(query);
                }

                return this.query;
            }
        }

		/// <summary>
		/// Takes the group from the supplied query; after the load, a group above 0 is forced onto
		/// every loaded ConsignmentFlag, so loading with a query forced to group 2 leaves each item
		/// using group 2 for later saves.
		/// </summary>
		public bool Load(ConsignmentFlagQuery query)
		{
		DateTime queryStart = DateTime.UtcNow;
		
			this.query = query;
			
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool val = Query.Load();

		DateTime queryStop = DateTime.UtcNow;
        // The logged row figure is the collection's Count after the load.
        ConsignmentFlag.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, this.Count, Query.es.LastQuery);
		
			if(this.forceDatabaseGroup > 0)
			{
				foreach (ConsignmentFlag obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
		return val;
		}
		#endregion
		#endregion
				
		/// <summary>
		/// The base class passes its queries here, and the cast throws InvalidCastException for any
		/// query type other than ConsignmentFlagQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query) 
		{ 
			InitQuery((ConsignmentFlagQuery)query); 
		}

		#region IEnumerable<ConsignmentFlag> Members

		/// <summary>
		/// Lazily creates and wires the query the base class enumerates, sharing the same field as
		/// Query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ConsignmentFlagQuery();
                this.InitQuery(query);
            }

            return this.query;
		}
		#endregion

		private ConsignmentFlagQuery query;
	}
	
	/// <summary>
	/// Abstract query over ConsignmentFlag; it starts on the read-only SQL1RO name, and its methods
	/// switch the connection name, using the stored group where they pass it.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentFlagQuery : esDynamicQuery
	{
    	internal int forceDatabaseGroup = 0;
		
		public esConsignmentFlagQuery() : base() 
		{
            // The constructor always chooses SQL1RO with group 0, because forceDatabaseGroup has
            // not yet been changed.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,
                this.forceDatabaseGroup, "ConsignmentFlag", "Constructor");
		}
		
        /// <summary>
        /// Switches to SQL1 for the stored group; ForceDataBaseGroup also sets SQL1, so calling
        /// this right after it changes nothing.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                this.forceDatabaseGroup, "ConsignmentFlag", "ReadWriteDb");
        }
        /// <summary>
        /// Switches to SQL1RO_Force for the stored group; call it after ForceDataBaseGroup, because
        /// that method resets the name to SQL1.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 
                this.forceDatabaseGroup, "ConsignmentFlag", "ReadOnlyForceDb");
        }
        
	    /// <summary>
	    /// Storing the group also switches the query to SQL1, replacing any read-only choice made
	    /// earlier.
	    /// </summary>
	    public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                this.forceDatabaseGroup,"ConsignmentFlag", "ForceDataBaseGroup");
        }
        
    	/// <summary>
    	/// Chooses SQL1RO_Force with group 0 whatever forceDatabaseGroup holds, and leaves the
    	/// field unchanged, so a later ReadWriteDb uses the stored group again.
    	/// </summary>
    	public void ForceSQL1CAREWHENUSED() // use this with caution !!!!!!
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 
                0, "ConsignmentFlag", "ForceSQL1CAREWHENUSED");
		}
		
		#region Misc Logic
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentFlagMetadata.Meta();
			}
		}
		
		#endregion
		

		#region GetRecordCount
		
		public int GetRecordCount()
        {
		DateTime queryStart = DateTime.UtcNow;
		
			// CountAll is switched on only for the scalar call and cleared afterwards, so the same
			// query can still be loaded normally; if ExecuteScalar throws, it stays true.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
		DateTime queryStop = DateTime.UtcNow;
        ConsignmentFlag.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;

		}

		#endregion

        #region Fludge Methods

         
        /// <summary>
        /// Each read returns a new esQueryItem bound to this query, used to build conditions such
        /// as the IdConsignmentFlag == id filter in LoadByPrimaryKeyDynamic.
        /// </summary>
        public esQueryItem IdConsignmentFlag
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.IdConsignmentFlag, esSystemType.Int64); }
        } 
         
        public esQueryItem IdConsignment
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
        } 
         
        public esQueryItem ConsignmentFlagType
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagType, esSystemType.Int32); }
        } 
         
        public esQueryItem ConsignmentFlagCreatedDate
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedDate, esSystemType.DateTime); }
        } 
         
        public esQueryItem ConsignmentFlagCreatedIdUser
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedIdUser, esSystemType.Int64); }
        } 
         
        public esQueryItem ConsignmentFlagNote
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagNote, esSystemType.String); }
        } 
         
        public esQueryItem ConsignmentFlagStatus
        {
            get { return new esQueryItem(this, ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagStatus, esSystemType.Int32); }
        } 
        
        #endregion

	}


	/// <summary>
	/// Column and provider metadata for ConsignmentFlag, shared as a single instance created by the
	/// static initializer at the bottom of the class.
	/// </summary>
	[Serializable]
	public class ConsignmentFlagMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The singleton, assigned inside RegisterDelegateesDefault under the type lock.
		/// </summary>
		private static ConsignmentFlagMetadata meta;
		/// <summary>
		/// Map names to builder delegates; only "esDefault" is registered here.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Returned by MergeFieldList; nothing in this class adds entries, so it starts empty.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

	    #region Public Constructor
		public ConsignmentFlagMetadata()
		{
            m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
            			
			// The seven columns get ordinals 0 to 6 in this order; only IdConsignmentFlag is the
			// primary key and auto-increment.
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.IdConsignmentFlag, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.IdConsignmentFlag;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// IdConsignment and ConsignmentFlagCreatedIdUser are the only columns marked nullable,
			// matching their nullable entity properties.
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.IdConsignment, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.IdConsignment;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagType, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagType;
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagCreatedDate;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagNote, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagNote;
			// This length drives the note setter's truncation and GetColumnLength.
			c.CharacterMaxLength = 2000;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ConsignmentFlagMetadata.ColumnNames.ConsignmentFlagStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ConsignmentFlagMetadata.PropertyNames.ConsignmentFlagStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
		}
		#endregion		

        /// <summary>
        /// Returns the static instance; the static initializer has already set it before this
        /// method can run.
        /// </summary>
        static public ConsignmentFlagMetadata Meta()
        {
            return meta;
        }	
        

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        public bool MultiProviderMode
        {
            // Fixed at false; only the single esDefault map is registered.
            get { return false; }
        }

        public esColumnMetadataCollection Columns
        {
            get { return base.m_columns; }
        }

        #region Merge Collections

        public List<string> MergeFieldList
        {
            get
            {
                return mergeFieldList;
            }
        }

        #endregion

        #region ColumnNames

        public class ColumnNames
         {
            public const string IdConsignmentFlag = "IdConsignmentFlag";
            public const string IdConsignment = "IdConsignment";
            public const string ConsignmentFlagType = "ConsignmentFlagType";
            public const string ConsignmentFlagCreatedDate = "ConsignmentFlagCreatedDate";
            public const string ConsignmentFlagCreatedIdUser = "ConsignmentFlagCreatedIdUser";
            public const string ConsignmentFlagNote = "ConsignmentFlagNote";
            public const string ConsignmentFlagStatus = "ConsignmentFlagStatus";
         }
        #endregion
        
        #region PropertyNames
        
        public class PropertyNames
        {
            public const string IdConsignmentFlag = "IdConsignmentFlag";
            public const string IdConsignment = "IdConsignment";
            public const string ConsignmentFlagType = "ConsignmentFlagType";
            public const string ConsignmentFlagCreatedDate = "ConsignmentFlagCreatedDate";
            public const string ConsignmentFlagCreatedIdUser = "ConsignmentFlagCreatedIdUser";
            public const string ConsignmentFlagNote = "ConsignmentFlagNote";
            public const string ConsignmentFlagStatus = "ConsignmentFlagStatus";
         }
        #endregion

        public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The Dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, so only "esDefault" reaches the null check and the delegate call.
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault
        
        /// <summary>
        /// Maps to ConsignmentFlag
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentFlagMetadata))
            {
                // Runs under a lock on the type; the dictionary and the singleton are created only
                // if absent, then the esDefault builder is registered and called once so its map
                // is built and cached.
                if(ConsignmentFlagMetadata.mapDelegates == null)
                {
                    ConsignmentFlagMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
				if (ConsignmentFlagMetadata.meta == null)
                {
                    ConsignmentFlagMetadata.meta = new ConsignmentFlagMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key, so this registration relies on running
                // once through the static initializer.
                mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}	
            return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
		
			// The map is built only on the first call for this instance, and later calls return
			// the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName)) 
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// SQL types for each column: bigint for the three ids and the creating user, int
				// for type and status, datetime for the date and varchar for the note.
				meta.AddTypeMap("IdConsignmentFlag", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdConsignment", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentFlagType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ConsignmentFlagCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ConsignmentFlagCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentFlagNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentFlagStatus", new esTypeMap("int", "System.Int32"));											
				
				
				
				// Reads and writes both use the ConsignmentFlag table, and the procedure names
				// below are used for stored-procedure access such as
				// LoadByPrimaryKeyStoredProcedure.
				meta.Source = "ConsignmentFlag";
				meta.Destination = "ConsignmentFlag";
				
				meta.spInsert = "proc_ConsignmentFlagInsert";				
				meta.spUpdate = "proc_ConsignmentFlagUpdate";		
				meta.spDelete = "proc_ConsignmentFlagDelete";
				meta.spLoadAll = "proc_ConsignmentFlagLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentFlagLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

        /// <summary>
        /// The static initializer runs RegisterDelegateesDefault before the class is first used, so
        /// meta and the esDefault map exist by then; the returned 0 is otherwise unused.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
	}
}
