/*
 * Holds the StatusChanges entity and collection base classes, which load and edit StatusChanges
 * records through EntitySpaces and pick a named SQL connection through DataAccess.SessionData.
 * Entities and collections start on the SQL2 connection for database group 0, and
 * ForceDataBaseGroup stores a group and resolves the connection name again. A collection takes its
 * group from the query it loads and passes a group above 0 on to each loaded item. Loads run
 * either through a typed StatusChangesQuery, which InitQuery hooks to its owner and which is timed
 * and logged by StatusChanges.LogDatabasePerformance, or through the spLoadByPrimaryKey stored
 * procedure; the connection's SqlAccessType decides which. Property setters truncate strings to
 * column length, clamp dates to SQL Server's range and raise change notifications, and the nested
 * esStrings class offers the same columns as text.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Serializable entity base for one record; the esStrings helper is excluded from serialization
	/// and rebuilt on demand.
	/// </summary>
	[Serializable]
	abstract public class esStatusChanges : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group used to resolve the connection name; 0 until ForceDataBaseGroup sets it,
		/// and handed to the query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup;
		public esStatusChanges()
		{
// No group can have been set yet, so the field is still 0 and the SQL2 name is resolved for the
// default group.
base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "Constructor");
		}
		/// <summary>
		/// Stores the group and resolves the SQL2 name again; call it before LoadByPrimaryKey or
		/// Query so that the queries they build pick up the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw column value is passed through GlobalMetadata.GetColumnCheck together with
			// its name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

        /// <summary>
        /// The connection's configured SqlAccessType picks the path: DynamicSQL builds a query, any
        /// other value runs the stored procedure, and the bool from that load is returned.
        /// </summary>
        public virtual bool LoadByPrimaryKey(System.Int64 idStatusChanges)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idStatusChanges);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idStatusChanges);
        }
	
		/// <summary>
		/// Same dispatch, but the caller supplies the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idStatusChanges)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idStatusChanges);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idStatusChanges);
		}

		#region LoadBy - PrimaryKey - DYNAMIC
        /// <summary>
        /// Reads one record on a query that carries the entity's group, then makes the entity use
        /// the connection name the query resolved.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Int64 idStatusChanges)
        {
            StatusChangesQuery query = new StatusChangesQuery();
            // The query gets the entity's group and is then asked for its read-write connection,
            // both before the name is copied below.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();

            // Keeps the entity on the same connection as the query it is about to load from.
            this.es.Connection.Name = query.es2.Connection.Name;
			
			// Filters on the IdStatusChanges key, then goes through Load(query), so the read is
			// timed and logged.
			query.Where(query.IdStatusChanges == idStatusChanges);
			
			return this.Load(query);
        }
		#endregion
		
		#region LoadBy - PrimaryKey - STORED PROCEDURE
		
        /// <summary>
        /// Passes the key as IdStatusChanges to the procedure named by es.spLoadByPrimaryKey;
        /// calling the base Load directly skips the timing and logging of Load(query).
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idStatusChanges)
        {
            esParameters parms = new esParameters();
            parms.Add("IdStatusChanges", idStatusChanges);

            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion

		/// <summary>
		/// Applies each key in the dictionary's enumeration order, so an unknown name throws after
		/// earlier names have already been set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{	
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Known columns with a null or string value go through the str text setters, other values
		/// go through the typed properties, names that are only table columns go to SetColumn, and
		/// anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch, so null for IdStatusChanges, StatusChangePK or
				// StatusChangeDateTime is ignored by the str setter, while the nullable columns
				// store null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						// Text is parsed with Convert, so "42" sets 42 while "abc" for a numeric
						// column throws FormatException.
						case "IdStatusChanges": this.str.IdStatusChanges = (string)value; break;							
						case "StatusChangePK": this.str.StatusChangePK = (string)value; break;							
						case "StatusChangeTable": this.str.StatusChangeTable = (string)value; break;							
						case "StatusChangeDateTime": this.str.StatusChangeDateTime = (string)value; break;							
						case "StatusChangeFieldName": this.str.StatusChangeFieldName = (string)value; break;							
						case "StatusChangeOldValue": this.str.StatusChangeOldValue = (string)value; break;							
						case "StatusChangeNewValue": this.str.StatusChangeNewValue = (string)value; break;							
						case "StatusChangeCreatedByIdUser": this.str.StatusChangeCreatedByIdUser = (string)value; break;							
						case "StatusChangeCreateIdClient": this.str.StatusChangeCreateIdClient = (string)value; break;	
					}
				}
				else
				{
					// Only exact runtime types are accepted: SetProperty("StatusChangePK", 5)
					// passes an Int32, fails the System.Int64 test and leaves the value unchanged,
					// yet OnPropertyChanged still fires. String columns have no case here, so a
					// non-string value for them falls to default and is dropped.
					switch (name)
					{
						case "IdStatusChanges":
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdStatusChanges = (System.Int64)value;
							OnPropertyChanged("IdStatusChanges");
							break;
						
						case "StatusChangePK":
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.StatusChangePK = (System.Int64)value;
							OnPropertyChanged("StatusChangePK");
							break;
						
						case "StatusChangeDateTime":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.StatusChangeDateTime = (System.DateTime)value;
							OnPropertyChanged("StatusChangeDateTime");
							break;
						
						case "StatusChangeCreatedByIdUser":
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.StatusChangeCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged("StatusChangeCreatedByIdUser");
							break;
						
						case "StatusChangeCreateIdClient":
							
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.StatusChangeCreateIdClient = (System.Int64?)value;
							OnPropertyChanged("StatusChangeCreateIdClient");
							break;
						
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// A column the entity holds but the metadata does not list as a property is stored
				// untyped, with no truncation or change notification.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	

		/// <summary>
		/// Key column; the getter unwraps the nullable value with .Value, so it throws
		/// InvalidOperationException while the column is null.
		/// </summary>
		public virtual System.Int64 IdStatusChanges
		{
			get
			{
				return base.GetSystemInt64(StatusChangesMetadata.ColumnNames.IdStatusChanges).Value;			
			}
			
			set
			{
                // Notification is raised only when the base setter returns true; every typed
                // setter below follows this rule.
                if (base.SetSystemInt64(StatusChangesMetadata.ColumnNames.IdStatusChanges, value)) 
				{
					OnPropertyChanged("IdStatusChanges");
				}
			}
		}
		
		/// <summary>
		/// Unwraps like IdStatusChanges; with StatusChangeTable it forms the pair the collection
		/// filters on.
		/// </summary>
		public virtual System.Int64 StatusChangePK
		{
			get
			{
				return base.GetSystemInt64(StatusChangesMetadata.ColumnNames.StatusChangePK).Value;			
			}
			
			set
			{
                if (base.SetSystemInt64(StatusChangesMetadata.ColumnNames.StatusChangePK, value)) 
				{
					OnPropertyChanged("StatusChangePK");
				}
			}
		}
		
		public virtual System.String StatusChangeTable
		{
			get
			{
				// Null is reported as String.Empty, so a null column and an empty string look the
				// same to callers.
				if (base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeTable) == null)
					return String.Empty;
					
				return base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeTable);			
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength before storing: with a max of 50, a
				// 60-character value keeps its first 50 characters, while a max of 0 or less, or
				// no metadata for the column, leaves the value as given.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(StatusChangesMetadata.PropertyNames.StatusChangeTable);

				if (col != null) 
				{
					int max = (int)col.CharacterMaxLength;					 
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
                if (base.SetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeTable, value)) 
				{
					OnPropertyChanged("StatusChangeTable");
				}
			}
		}
		
		public virtual System.DateTime StatusChangeDateTime
		{
			get
			{
				DateTime dt = base.GetSystemDateTime(StatusChangesMetadata.ColumnNames.StatusChangeDateTime).Value;

				// Reverses the setter's clamp: a stored SqlDateTime.MinValue reads back as
				// DateTime.MinValue, so setting DateTime.MinValue round-trips. A null column
				// throws at .Value.
				if(dt == SqlDateTime.MinValue.Value)
					dt = DateTime.MinValue;

				return dt;
			}
			
			set
			{
				DateTime dt = value;

				// check for date time less then sql server can handle
				if(dt < SqlDateTime.MinValue.Value)
					dt = SqlDateTime.MinValue.Value;

                // A date earlier than SqlDateTime.MinValue, the earliest value SQL Server datetime
                // holds, has already been raised to that minimum here.
                if (base.SetSystemDateTime(StatusChangesMetadata.ColumnNames.StatusChangeDateTime, dt))
				{
					OnPropertyChanged("StatusChangeDateTime");
				}
			}
		}
		
		public virtual System.String StatusChangeFieldName
		{
			get
			{
				if (base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeFieldName) == null)
					return String.Empty;
					
				return base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeFieldName);			
			}
			
			set
			{
				// Same truncation and empty-for-null rules as StatusChangeTable; the two value
				// columns below repeat them.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(StatusChangesMetadata.PropertyNames.StatusChangeFieldName);

				if (col != null) 
				{
					int max = (int)col.CharacterMaxLength;					 
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
                if (base.SetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeFieldName, value)) 
				{
					OnPropertyChanged("StatusChangeFieldName");
				}
			}
		}
		
		public virtual System.String StatusChangeOldValue
		{
			get
			{
				if (base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeOldValue) == null)
					return String.Empty;
					
				return base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeOldValue);			
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(StatusChangesMetadata.PropertyNames.StatusChangeOldValue);

				if (col != null) 
				{
					int max = (int)col.CharacterMaxLength;					 
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
                if (base.SetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeOldValue, value)) 
				{
					OnPropertyChanged("StatusChangeOldValue");
				}
			}
		}
		
		public virtual System.String StatusChangeNewValue
		{
			get
			{
				if (base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeNewValue) == null)
					return String.Empty;
					
				return base.GetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeNewValue);			
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(StatusChangesMetadata.PropertyNames.StatusChangeNewValue);

				if (col != null) 
				{
					int max = (int)col.CharacterMaxLength;					 
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
                if (base.SetSystemString(StatusChangesMetadata.ColumnNames.StatusChangeNewValue, value)) 
				{
					OnPropertyChanged("StatusChangeNewValue");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike the key columns: null is returned and stored as is, and the str
		/// accessor maps it to and from an empty string.
		/// </summary>
		public virtual System.Int64? StatusChangeCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64(StatusChangesMetadata.ColumnNames.StatusChangeCreatedByIdUser);
			}
			
			set
			{
                if (base.SetSystemInt64(StatusChangesMetadata.ColumnNames.StatusChangeCreatedByIdUser, value)) 
				{
					OnPropertyChanged("StatusChangeCreatedByIdUser");
				}
			}
		}
		
		public virtual System.Int64? StatusChangeCreateIdClient
		{
			get
			{
				return base.GetSystemInt64(StatusChangesMetadata.ColumnNames.StatusChangeCreateIdClient);
			}
			
			set
			{
                if (base.SetSystemInt64(StatusChangesMetadata.ColumnNames.StatusChangeCreateIdClient, value)) 
				{
					OnPropertyChanged("StatusChangeCreateIdClient");
				}
			}
		}
		
		/// <summary>
		/// Created on first use; the backing field is NonSerialized, so after deserialization it is
		/// null and gets rebuilt here on the next access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		#region esStrings
		/// <summary>
		/// Getters format with Convert.ToString and setters parse with Convert, both under the
		/// current culture, and each write goes through the entity's typed setter, so truncation,
		/// clamping and notifications still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esStatusChanges entity)
			{
				this.entity = entity;
			}
			
				
			public System.String IdStatusChanges
			{
				get
				{
					// The non-nullable key is widened to Int64? and is never null here; a null
					// column throws in the entity getter first.
					System.Int64? data = entity.IdStatusChanges;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored and leaves the key unchanged, since the typed
					// property can't take null.
					if(value != null && value.Length > 0)
					{
						this.entity.IdStatusChanges = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String StatusChangePK
			{
				get
				{
					System.Int64? data = entity.StatusChangePK;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						this.entity.StatusChangePK = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String StatusChangeTable
			{
				get
				{
					System.String data = entity.StatusChangeTable;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null rather than an empty string; the entity getter turns
					// it back into String.Empty.
					if(value == null || value.Length == 0) 
						this.entity.StatusChangeTable = null;
					else
					{
						this.entity.StatusChangeTable = Convert.ToString(value);		
					}
				}
			}
			
			public System.String StatusChangeDateTime
			{
				get
				{
					System.DateTime? data = entity.StatusChangeDateTime;
					if (data == null) return String.Empty;
					// Formatted with the current culture and parsed back with Convert.ToDateTime,
					// so text moved between machines with different culture settings may not read
					// back the same.
					return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						this.entity.StatusChangeDateTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String StatusChangeFieldName
			{
				get
				{
					System.String data = entity.StatusChangeFieldName;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.StatusChangeFieldName = null;
					else
					{
						this.entity.StatusChangeFieldName = Convert.ToString(value);		
					}
				}
			}
			
			public System.String StatusChangeOldValue
			{
				get
				{
					System.String data = entity.StatusChangeOldValue;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.StatusChangeOldValue = null;
					else
					{
						this.entity.StatusChangeOldValue = Convert.ToString(value);		
					}
				}
			}
			
			public System.String StatusChangeNewValue
			{
				get
				{
					System.String data = entity.StatusChangeNewValue;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.StatusChangeNewValue = null;
					else
					{
						this.entity.StatusChangeNewValue = Convert.ToString(value);		
					}
				}
			}
			
			public System.String StatusChangeCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.StatusChangeCreatedByIdUser;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Unlike the key columns, empty input clears the value to null.
					if(value == null || value.Length == 0)  
						this.entity.StatusChangeCreatedByIdUser = null;
					else
					{
						this.entity.StatusChangeCreatedByIdUser = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String StatusChangeCreateIdClient
			{
				get
				{
					System.Int64? data = entity.StatusChangeCreateIdClient;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.StatusChangeCreateIdClient = null;
					else
					{
						this.entity.StatusChangeCreateIdClient = Convert.ToInt64(value);
					}
				}
			}
			

			/// <summary>
			/// The entity every accessor reads from and writes through.
			/// </summary>
			private esStatusChanges entity;
		}
		#endregion
		
		/// <summary>
		/// The entity, the collection and the query all take their metadata from
		/// StatusChangesMetadata.Meta().
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return StatusChangesMetadata.Meta();
			}
		}

		#region Query Logic
		/// <summary>
		/// Wires the query's load callback to this entity's OnQueryLoaded and gives it the entity's
		/// connection only when the query has none, so a name set on the query earlier is kept.
		/// </summary>
		protected void InitQuery(StatusChangesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion	
		
		/// <summary>
		/// Replaced by each Load and created lazily by Query.
		/// </summary>
		private StatusChangesQuery query;	
		[NonSerialized]
		private esStrings esstrings;

		#region Properties
		/// <summary>
		/// Created on first use with the entity's connection name at that moment, then reused, so a
		/// group forced afterwards does not reach an existing query.
		/// </summary>
		public StatusChangesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new StatusChangesQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
	            }
				
				return query;
			}
		}

		
		/// <summary>
		/// Adopts the given query as this entity's Query, hooks it up, loads it, and logs the
		/// elapsed UTC time with a row count of 1 and the last SQL text, whatever the load
		/// returned.
		/// </summary>
		public bool Load(StatusChangesQuery query)
		{
			var start = DateTime.UtcNow;
			this.query = query; 
			this.InitQuery(this.query);
			// A null query has already thrown in InitQuery; otherwise this.Query is the query just
			// stored.
			bool success = this.Query.Load();
			var end = DateTime.UtcNow;
			StatusChanges.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return success;
		}
		#endregion
		
		#region Table & Column Info
		
		/// <summary>
		/// Returns 0 when the property name is unknown, and the string setters treat 0 as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
				return (int)col.CharacterMaxLength;
				
			return 0;
		}
		#endregion
	}
	
	/// <summary>
	/// Collection base for StatusChanges items; it carries a database group like the entity.
	/// </summary>
	[Serializable]
	abstract public class esStatusChangesCollection : EntitySpaces.Core.esEntityCollection<StatusChanges>
	{
		/// <summary>
		/// Overwritten by every Load with the group of the query passed in.
		/// </summary>
		internal int forceDatabaseGroup;
		public esStatusChangesCollection()
		{
// The field is still 0 here, so the default group's SQL2 name is used.
base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "ForceDataBaseGroup");
		}

		#region Query Logic
		/// <summary>
		/// Same hookup as the entity's: the load callback, plus this collection's connection when
		/// the query has none.
		/// </summary>
		protected void InitQuery(StatusChangesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The query arrives as esDynamicQuery; any other query type throws InvalidCastException in
		/// this cast.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((StatusChangesQuery)query);
		}
		#endregion
				
		#region Properties	
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return StatusChangesMetadata.Meta();
			}
		}	
				
		/// <summary>
		/// Lazily created and then reused, keeping whatever connection the new query was built
		/// with; unlike the entity's Query, no name is copied onto it.
		/// </summary>
		[BrowsableAttribute( false )]
		public StatusChangesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new StatusChangesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Copies the query's group onto the collection before loading, so a query built without
		/// ForceDataBaseGroup resets the collection to group 0. After the load, the elapsed time is
		/// logged with the item count.
		/// </summary>
		public bool Load(StatusChangesQuery query)
		{
			var start = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			var end = DateTime.UtcNow;
			StatusChanges.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Each item's connection name is resolved again for the collection's group; with group
			// 0 the items keep the names they were built with.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (StatusChanges d in this)
				{
					d.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
            return success;
        }
		#endregion
		
		#region Counting/CommonQuickLoads
		
        /// <summary>
		/// Pages based on your input. Loads the corresponding page of the StatusChangesCollection.
		/// </summary>
		/// <remarks>Calls Load(query) internally</remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Fresh query with no forced group, so loading it resets the collection's group to 0;
			// an empty orderByItem array adds no ordering.
			StatusChangesQuery query = new StatusChangesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

        /// <summary>
		/// Pages based on your input. Loads the corresponding page of the StatusChangesCollection.
		/// </summary>
		/// <remarks>Calls Load(query) internally</remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Only String.Empty skips ordering; any other column name, including null, is passed
			// to OrderBy.
			StatusChangesQuery query = new StatusChangesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		/// <summary>
		/// Counts all rows: the query takes the collection's group even when it is 0, and CountAll
		/// makes ExecuteScalar return a count, which is cast straight to int. The logged SQL text
		/// is read from the collection's Query property, which gets created if it doesn't exist
		/// yet.
		/// </summary>
		public virtual int GetRecordCount()
		{
			var start = DateTime.UtcNow;
			var query = new StatusChangesQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar ();
			var end = DateTime.UtcNow;
			StatusChanges.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }		

		/// <summary>
		/// Adds a filter on record key and table name to paging; like the other paging loads, the
		/// query carries no forced group.
		/// </summary>
		public virtual bool LoadPageByStatusChangePKStatusChangeTable(System.Int64 statusChangePK,System.String statusChangeTable, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			StatusChangesQuery query = new StatusChangesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Each row must match both the key and the table name, and the page and order set
			// above apply to the filtered rows.
			query.Where(query.StatusChangePK == statusChangePK, query.StatusChangeTable == statusChangeTable);
			return this.Load(query);
		}

		/// <summary>
		/// Counts the rows the matching paging load would page through, without the paging.
		/// </summary>
		public virtual int GetRecordCountByStatusChangePKStatusChangeTable(System.Int64 statusChangePK,System.String statusChangeTable)
		{
			var start = DateTime.UtcNow;
			// A group forced on the collection is forced on the count query too; without one the
			// count uses the query's default read-only connection.
			StatusChangesQuery query = new StatusChangesQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.StatusChangePK == statusChangePK, query.StatusChangeTable == statusChangeTable);
			int count = (int)query.ExecuteScalar ();
			var end = DateTime.UtcNow;
			StatusChanges.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }
		
        /// <summary>
		/// Pages based on your input. Loads the corresponding page of the StatusChangesCollection.
		/// </summary>
		/// <remarks>Calls Load(query) internally</remarks>
		public virtual bool LoadPageByStatusChangePKStatusChangeTable(System.Int64 statusChangePK,System.String statusChangeTable, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			StatusChangesQuery query = new StatusChangesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.StatusChangePK == statusChangePK, query.StatusChangeTable == statusChangeTable);
			return this.Load(query);
		}		
		#endregion
				
		#region Load By Primary Key(s)
		/// <summary>
		/// The collection connection's SqlAccessType picks the path, as in the entity's
		/// LoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByStatusChangePKStatusChangeTable(System.Int64 statusChangePK,System.String statusChangeTable)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByStatusChangePKStatusChangeTableDynamic(statusChangePK, statusChangeTable);
			else
				return this.LoadByStatusChangePKStatusChangeTableStoredProcedure(statusChangePK, statusChangeTable);
		}

		#region LoadBy - PrimaryKey - DYNAMIC
        /// <summary>
        /// Goes through Load(query), so it is timed and logged, and it resets the group to 0
        /// because this query has none forced.
        /// </summary>
        private bool LoadByStatusChangePKStatusChangeTableDynamic(System.Int64 statusChangePK,System.String statusChangeTable)
        {
			StatusChangesQuery query = new StatusChangesQuery();
			query.Where(query.StatusChangePK == statusChangePK, query.StatusChangeTable == statusChangeTable);
			return this.Load(query);
        }
		#endregion
		
		#region LoadBy - PrimaryKey - STORED PROCEDURE
        /// <summary>
        /// Passes both keys by name to es.spLoadByPrimaryKey through the inherited Load overload,
        /// which skips the timing, logging and group propagation of Load(StatusChangesQuery).
        /// </summary>
        private bool LoadByStatusChangePKStatusChangeTableStoredProcedure(System.Int64 statusChangePK,System.String statusChangeTable)
        {
            esParameters parms = new esParameters();
            parms.Add("StatusChangePK", statusChangePK);
			parms.Add("StatusChangeTable", statusChangeTable);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion 

		#endregion

		/// <summary>
		/// Shares the query field with the Query property, so both return the same instance once
		/// either one has created it.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new StatusChangesQuery();
				this.InitQuery(query);
			}
			return query;
		}

		#region Query Logic
		private StatusChangesQuery query;
		#endregion	

        protected override string GetCollectionName()
		{
			return "StatusChangesCollection";
		}
	}
}
