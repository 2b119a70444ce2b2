using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEventAction : EntitySpaces.Core.esEntity
	{
		// forceDatabaseGroup - used to force our sessionData to use the database from a certain database group
		// example: SessionData.Instance.CurrentDatabaseGroup = 1 tells it to read/write from the configured primary database (read/write), so it will remember the choice and subsequently always access the primary database00
		// when fetching the SqlConnection Name
		internal int forceDatabaseGroup = 0;

		public esEventAction()
		{
			// The connection name depends on forceDatabaseGroup, which is always 0 at this point;
			// ForceDataBaseGroup resolves the name again after the group changes.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL2, this.forceDatabaseGroup , "EventAction", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name must be refreshed here, because it was resolved from the group
			// number in effect when the entity was built.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName( SessionData.SQL2, this.forceDatabaseGroup , "EventAction", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck( base.GetColumn(columnName) , columnName );
		}

		public virtual bool LoadByPrimaryKey(System.Int64 idEventAction)
		{
			// The access type configured on the connection decides between dynamic SQL and the
			// stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEventAction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEventAction);
		}

		/// <param name="sqlAccessType">Explicitly specify the sql access type to use.  esSqlAccessType.DynamicSQL if you want to use Dynamic SQL instead of Stored Procedures for this method.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idEventAction)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEventAction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEventAction);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idEventAction)
		{
			EventActionQuery query = new EventActionQuery();
			// The query is bound to the same database group as the entity and then directed to the
			// read/write database.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();

		    // The entity takes over the query's connection name, so any later save goes to the
		    // same database the row was read from.
		    this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdEventAction == idEventAction);

			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idEventAction)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEventAction",idEventAction);

			// Relies on a stored procedure named by es.spLoadByPrimaryKey that takes a parameter
			// named IdEventAction.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		} 

		/// <summary>
		/// Sets the value for the specified property name. This method will
		/// throw an exception if the specified property name is not found.
		/// The property names are the same as the database column names.
		/// </summary>
		/// <param name="name">The name of a property for the object.</param>
		/// <param name="value">The value to set the property to.</param>
		public override void SetProperty(string name, object value)
		{
			// Known properties are resolved through the metadata first; names outside the metadata
			// fall back to an extra column on the entity, and anything else throws.
			if(!(Meta.Columns.FindByPropertyName(name)==null))
			{
				// Null or string values go through the esStrings view, which parses text into the
				// typed property; an empty string clears the nullable columns but leaves
				// IdEventAction and EventActionDateTime unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdEventAction": this.str.IdEventAction = (string)value; break;							
					    case "EventActionIdForeignKey": this.str.EventActionIdForeignKey = (string)value; break;							
						case "EventActionType": this.str.EventActionType = (string)value; break;							
						case "EventActionDateTime": this.str.EventActionDateTime = (string)value; break;							
						case "EventActionNotes": this.str.EventActionNotes = (string)value; break;							
						case "EventActionForeignTable": this.str.EventActionForeignTable = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{					
						case "IdEventAction":
							// A null value never reaches this branch, since null is routed to the
							// string branch above; a value of another type, such as an Int32, is
							// skipped without an error but still raises OnPropertyChanged.
							if (value == null || value is System.Int64) this.IdEventAction = (System.Int64)value;
							// OnPropertyChanged is raised here even when the typed setter already
							// raised it or nothing was assigned, so listeners can be notified
							// twice or with no change.
							OnPropertyChanged("IdEventAction");
							break;						
						case "EventActionIdForeignKey":
							if (value == null || value is System.Int64) this.EventActionIdForeignKey = (System.Int64?)value;
							OnPropertyChanged("EventActionIdForeignKey");
							break;
						case "EventActionDateTime":
							if (value == null || value is System.DateTime) this.EventActionDateTime = (System.DateTime)value;
							OnPropertyChanged("EventActionDateTime");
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
		
		/// <summary>
		/// Maps to EventAction.IdEventAction
		/// </summary>
		virtual public System.Int64 IdEventAction
		{
			get
			{
				// .Value throws when the column is null, for example on a new entity before a key
				// has been assigned.
				return base.GetSystemInt64(EventActionMetadata.ColumnNames.IdEventAction).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(EventActionMetadata.ColumnNames.IdEventAction, value))
					OnPropertyChanged("IdEventAction");
			}
		}		
		
		/// <summary>
		/// Maps to EventAction.EventActionIdForeignKey
		/// </summary>
		virtual public System.Int64? EventActionIdForeignKey
		{
			get
			{
				return base.GetSystemInt64(EventActionMetadata.ColumnNames.EventActionIdForeignKey);
			}
			
			set
			{
				if(base.SetSystemInt64(EventActionMetadata.ColumnNames.EventActionIdForeignKey, value))
					OnPropertyChanged("EventActionIdForeignKey");
			}
		}		
		
		/// <summary>
		/// Maps to EventAction.EventActionType
		/// </summary>
		virtual public System.String EventActionType
		{
			get
			{
				// A database null reads as an empty string, so callers cannot tell null from empty
				// through this property.
				if (base.GetSystemString(EventActionMetadata.ColumnNames.EventActionType) == null)
					return System.String.Empty;
				return base.GetSystemString(EventActionMetadata.ColumnNames.EventActionType);
			}
			
			set
			{
				// Use the Column's Metadata to truncate the data to the defined CharacterMaxLength
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EventActionType");
				if(col != null)
				{
					int colLen = (int)col.CharacterMaxLength;
					// Truncation applies only when the metadata gives a positive length; a length
					// of zero or less leaves the value whole. For example, with a length of 10,
					// "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
					if(value != null && value.Length > colLen && colLen > 0)
						value = value.Substring(0,colLen);
				}

				if(base.SetSystemString(EventActionMetadata.ColumnNames.EventActionType, value))
					OnPropertyChanged("EventActionType");
			}
		}		
		
		/// <summary>
		/// Maps to EventAction.EventActionDateTime
		/// </summary>
		virtual public System.DateTime EventActionDateTime
		{
			get
			{
				// .Value throws when the column holds no value, so this getter can only be read
				// after the date has been set or loaded.
				System.DateTime data = base.GetSystemDateTime(EventActionMetadata.ColumnNames.EventActionDateTime).Value;
				// A stored value equal to SqlDateTime.MinValue (the floor the setter clamps to)
				// reads back as DateTime.MinValue, so a value set to DateTime.MinValue round-trips
				// unchanged.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Make sure it's not DateTime.MinValue which causes an error converting to SqlDateTime
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(EventActionMetadata.ColumnNames.EventActionDateTime, value))
					OnPropertyChanged("EventActionDateTime");
			}
		}
		
		/// <summary>
		/// Maps to EventAction.EventActionNotes
		/// </summary>
		virtual public System.String EventActionNotes
		{
			get
			{
				if (base.GetSystemString(EventActionMetadata.ColumnNames.EventActionNotes) == null)
					return System.String.Empty;
				return base.GetSystemString(EventActionMetadata.ColumnNames.EventActionNotes);
			}
			
			set
			{
				// Use the Column's Metadata to truncate the data to the defined CharacterMaxLength
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EventActionNotes");
				if(col != null)
				{
					int colLen = (int)col.CharacterMaxLength;
					// Same rule as EventActionType: a non-positive CharacterMaxLength leaves the
					// notes untruncated.
					if(value != null && value.Length > colLen && colLen > 0)
						value = value.Substring(0,colLen);
				}

				if(base.SetSystemString(EventActionMetadata.ColumnNames.EventActionNotes, value))
					OnPropertyChanged("EventActionNotes");
			}
		}
		
		/// <summary>
		/// Maps to EventAction.EventActionForeignTable
		/// </summary>
		virtual public System.String EventActionForeignTable
		{
			get
			{
				if (base.GetSystemString(EventActionMetadata.ColumnNames.EventActionForeignTable) == null)
					return System.String.Empty;
				return base.GetSystemString(EventActionMetadata.ColumnNames.EventActionForeignTable);
			}
			
			set
			{
				// Use the Column's Metadata to truncate the data to the defined CharacterMaxLength
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EventActionForeignTable");
				if(col != null)
				{
					int colLen = (int)col.CharacterMaxLength;
					// Same rule as EventActionType: a non-positive CharacterMaxLength leaves the
					// table name untruncated.
					if(value != null && value.Length > colLen && colLen > 0)
						value = value.Substring(0,colLen);
				}

				if(base.SetSystemString(EventActionMetadata.ColumnNames.EventActionForeignTable, value))
					OnPropertyChanged("EventActionForeignTable");
			}
		}
		

		/// <summary>
		/// Used internally by the entityspaces architecture to fetch the result as strings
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
		/// Used internally by the entityspaces architecture to fetch the result as strings
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="esStrings"/> class.
			/// </summary>
			/// <param name="entity">The entity.</param>
			public esStrings(esEventAction entity)
			{			
				this.entity = entity;
			}
			
			
			/// <summary>
			/// Gets or sets the IdEventAction.
			/// </summary>
			/// <value>
			/// The string value of IdEventAction
			/// </value>
			public System.String IdEventAction
			{
				get
				{
					System.Int64? data = entity.IdEventAction;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    // An empty or null string is ignored rather than clearing the key, because the
				    // key is not nullable; text that is not numeric throws from Convert.ToInt64.
				    if (value != null && value.Length > 0) entity.IdEventAction = System.Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Gets or sets the EventActionIdForeignKey.
			/// </summary>
			/// <value>
			/// The string value of EventActionIdForeignKey
			/// </value>
			public System.String EventActionIdForeignKey
			{
				get
				{
					System.Int64? data = entity.EventActionIdForeignKey;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    // An empty string is treated as null, which clears the foreign key.
				    if(value == null || value.Length == 0) entity.EventActionIdForeignKey = null;
					else
					{
				        entity.EventActionIdForeignKey = System.Convert.ToInt64(value);
					}
				}
			}
				
			/// <summary>
			/// Gets or sets the EventActionType.
			/// </summary>
			/// <value>
			/// The string value of EventActionType
			/// </value>
			public System.String EventActionType
			{
				get
				{
					System.String data = entity.EventActionType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if(value == null || value.Length == 0) entity.EventActionType = null;
					else
					{
				        entity.EventActionType = System.Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Gets or sets the EventActionDateTime.
			/// </summary>
			/// <value>
			/// The string value of EventActionDateTime
			/// </value>
			public System.String EventActionDateTime
			{
				get
				{
					System.DateTime? data = entity.EventActionDateTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    // Empty input leaves the date unchanged; otherwise parsing uses the current
				    // culture, and unparseable text throws.
				    if (value != null && value.Length > 0) entity.EventActionDateTime = System.Convert.ToDateTime(value);
				}
			}
				
			/// <summary>
			/// Gets or sets the EventActionNotes.
			/// </summary>
			/// <value>
			/// The string value of EventActionNotes
			/// </value>
			public System.String EventActionNotes
			{
				get
				{
					System.String data = entity.EventActionNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if(value == null || value.Length == 0) entity.EventActionNotes = null;
					else
					{
				        entity.EventActionNotes = System.Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Gets or sets the EventActionForeignTable.
			/// </summary>
			/// <value>
			/// The string value of EventActionForeignTable
			/// </value>
			public System.String EventActionForeignTable
			{
				get
				{
					System.String data = entity.EventActionForeignTable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if(value == null || value.Length == 0) entity.EventActionForeignTable = null;
					else
					{
				        entity.EventActionForeignTable = System.Convert.ToString(value);
					}
				}
			}
			

			private esEventAction entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(EventActionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection the caller already set on the query is kept; the entity's connection is
			// used only as a fallback.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		private EventActionQuery query;
		
	    /// <summary>
	    ///  Convenience method that provides access to the public query
		///  object for this entity.  You can perform a Load, using this
		///  query, that will automatically fill the current object.
	    /// </summary>	    
		public EventActionQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new EventActionQuery();
					// The lazily built query inherits the entity's current connection name, so a
					// later ForceDataBaseGroup call does not change a query that already exists.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
	
		public bool Load(EventActionQuery query)
		{
		    System.DateTime s = System.DateTime.UtcNow;	
			
			// The supplied query replaces any cached one, so the Query property afterwards returns
			// this query.
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();
				
			System.DateTime e = System.DateTime.UtcNow;	
			// The elapsed UTC time and the last SQL text are logged with a row count of 1,
			// whatever the load returned.
			EventAction.LogDatabasePerformance(s, e, QueryTypes.Load, 1, this.Query.es.LastQuery);
				
			return (result);
		}
		
		#endregion
		
		/// <summary>
		/// The string view is rebuilt on first access after deserialization, because it is not
		/// serialized.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region Persistence Overrides

		protected override EntitySpaces.Interfaces.IMetadata Meta 
		{
			get 
			{
				return EventActionMetadata.Meta();
			}
		}

		#endregion

		/// <summary>
		/// Gets the length of the column.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>the length of the column</returns>
		public int GetColumnLength(string columnName)
		{
		    {
				esColumnMetadata cm = Meta.Columns.FindByPropertyName( columnName );
				// Unknown names return 0 rather than throwing.
				return (cm != null) ? (int)cm.CharacterMaxLength : 0;
			}

	    }
	}
}
