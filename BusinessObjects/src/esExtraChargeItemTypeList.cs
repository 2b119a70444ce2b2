using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExtraChargeItemTypeList : esEntity
	{
		/// <summary>
		/// Database group used when resolving connection names. Zero is the default group, and
		/// ForceDataBaseGroup overwrites it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Lazily created by the Query property, or replaced by whatever query Load receives.
		/// </summary>
		ExtraChargeItemTypeListQuery query = null;

		/// <summary>
		/// Kept out of serialization. The str property rebuilds the wrapper on first use after
		/// deserializing.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public esExtraChargeItemTypeList()
		{
			// Entities start on the read-write SQL1 connection for the current database group,
			// while queries start on the read-only one.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeItemTypeList", "Constructor");
		}

		/// <summary>
		/// Available variations included for rare cases when the server has more that one database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			// Stored first because GetSqlConnName below reads the field, not the parameter.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Only the entity's connection is renamed here. A Query instance that already exists
			// keeps the connection name it was created with.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeItemTypeList", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Returns the column object for the supplied column name.<br/>
		/// Validates the provided name against the Metadata.<br/>
		/// </summary>
		public object GetColumn(string columnName)
		{
			// The column is looked up through the base entity, then checked against metadata so
			// that an unknown name is handled by GlobalMetadata.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}			
			
		/// <summary>
		/// Loads an entity by primary key
		/// - Will auto select the Database query type, Stored Procedure or dynamic, based on the global setting.<br/>
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idExtraChargeItemTypeList)
		{
			// The connection's configured access type decides whether the stored procedure path or
			// the dynamic SQL path runs.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExtraChargeItemTypeList);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExtraChargeItemTypeList);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// - Will override global setting and use the supplied access type to execute the method.<br/>
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExtraChargeItemTypeList)
		{
			// The caller's access type wins over the connection setting. Any value other than
			// DynamicSQL takes the stored procedure path.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExtraChargeItemTypeList);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExtraChargeItemTypeList);
		}
		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure 'proc_ExtraChargeItemTypeListLoadByPrimaryKey'.<br/>
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExtraChargeItemTypeList)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter as declared in the
			// database.
			parms.Add("IdExtraChargeItemTypeList", idExtraChargeItemTypeList);
			// The procedure name comes from the provider metadata map (spLoadByPrimaryKey).
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL.<br/>
		/// - The database connection is ReadWrite.<br/>
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExtraChargeItemTypeList)
		{
			ExtraChargeItemTypeListQuery query = new ExtraChargeItemTypeListQuery();
			// The group is set before ReadWriteDb, because ReadWriteDb resolves its name from the
			// query's current group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// A primary key load reads from the read-write connection rather than the query's
			// default read-only one, so a row written just before is visible.
			query.ReadWriteDb();
			// The entity adopts the query's connection name so that later saves use the same
			// database.
			base.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdExtraChargeItemTypeList == idExtraChargeItemTypeList);
			
			return Load(query);
		}

		/// <summary>
		/// Set properties from supplied mapping of name/value pairs..
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Each key must be a string property or column name. An unknown name makes SetProperty
			// throw, and any remaining keys are left unapplied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a reference to the current entity using the property name to determine the update.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Typed properties are checked first. A name that is not a mapped property can still
			// be stored if the row holds a column of that name.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and nulls are routed through the str wrapper, which parses text into the
				// typed value.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdExtraChargeItemTypeList": this.str.IdExtraChargeItemTypeList = (string)value; break;							
						case "IdExtraChargeType": this.str.IdExtraChargeType = (string)value; break;							
						case "IdItemType": this.str.IdItemType = (string)value; break;							
						case "ExtraChargeItemTypeCreated": this.str.ExtraChargeItemTypeCreated = (string)value; break;							
						case "ExtraChargeItemTypeCreatedIdUser": this.str.ExtraChargeItemTypeCreatedIdUser = (string)value; break;							
						case "ExtraChargeItemTypeStatus": this.str.ExtraChargeItemTypeStatus = (string)value; break;							
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdExtraChargeItemTypeList":
						
							// A value of any other type is silently ignored, but OnPropertyChanged
							// is still raised.
							if (value == null || value is System.Int64)
								this.IdExtraChargeItemTypeList = (System.Int64)value;
							OnPropertyChanged("IdExtraChargeItemTypeList");						
							break;
						
						case "IdExtraChargeType":
						
							if (value == null || value is System.Int64)
								this.IdExtraChargeType = (System.Int64?)value;
							OnPropertyChanged("IdExtraChargeType");						
							break;
						
						case "IdItemType":
						
							if (value == null || value is System.Int64)
								this.IdItemType = (System.Int64?)value;
							OnPropertyChanged("IdItemType");						
							break;
						
						case "ExtraChargeItemTypeCreated":
						
							// DateTime values pass through the property setter, which clamps dates
							// earlier than the SQL minimum.
							if (value == null || value is System.DateTime)
								this.ExtraChargeItemTypeCreated = (System.DateTime)value;
							OnPropertyChanged("ExtraChargeItemTypeCreated");						
							break;
						
						case "ExtraChargeItemTypeCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.ExtraChargeItemTypeCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ExtraChargeItemTypeCreatedIdUser");						
							break;
						
						case "ExtraChargeItemTypeStatus":
						
							if (value == null || value is System.Int32)
								this.ExtraChargeItemTypeStatus = (System.Int32)value;
							OnPropertyChanged("ExtraChargeItemTypeStatus");						
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Extra columns, for example from joins or computed selects, are set directly on
				// the underlying row.
				base.SetColumn(name, value);
			}
			else
			{
				// Raised when the name is neither a mapped property nor a column in the current
				// row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}		
		}
		
		/// <summary>
		/// Maps to ExtraChargeItemTypeList.IdExtraChargeItemTypeList
		/// </summary>
		virtual public System.Int64 IdExtraChargeItemTypeList
		{
			get
			{
				// .Value is read directly, so the key is expected to be present once the row is
				// loaded or assigned.
				return base.GetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeItemTypeList).Value;
			}
			
			set
			{
				// The base setter returns true only when the stored value actually changed, so
				// unchanged assignments raise no notification.
				if(base.SetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeItemTypeList, value))
				{
					OnPropertyChanged("IdExtraChargeItemTypeList");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeItemTypeList.IdExtraChargeType
		/// </summary>
		virtual public System.Int64? IdExtraChargeType
		{
			get
			{
				// Nullable column: null in the database maps to a null Int64? here.
				return base.GetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeType);
			}
			
			set
			{
				if(base.SetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.IdExtraChargeType, value))
				{
					OnPropertyChanged("IdExtraChargeType");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeItemTypeList.IdItemType
		/// </summary>
		virtual public System.Int64? IdItemType
		{
			get
			{
				return base.GetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.IdItemType);
			}
			
			set
			{
				if(base.SetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.IdItemType, value))
				{
					OnPropertyChanged("IdItemType");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeItemTypeList.ExtraChargeItemTypeCreated
		/// </summary>
		virtual public System.DateTime ExtraChargeItemTypeCreated
		{
			get
			{
				// .Value is read directly, so the column must hold a value.
				System.DateTime data = base.GetSystemDateTime(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreated).Value;
				// SQL's minimum datetime, 1753-01-01, is mapped back to DateTime.MinValue. This
				// mirrors the clamp in the setter, so a MinValue round trip comes back as
				// MinValue.
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// A SQL datetime cannot store dates before 1753-01-01. For example,
				// DateTime.MinValue (0001-01-01) is stored as 1753-01-01.
				if(value < SqlDateTime.MinValue.Value)
				   value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreated, value))
				{
					OnPropertyChanged("ExtraChargeItemTypeCreated");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeItemTypeList.ExtraChargeItemTypeCreatedIdUser
		/// </summary>
		virtual public System.Int64? ExtraChargeItemTypeCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeCreatedIdUser, value))
				{
					OnPropertyChanged("ExtraChargeItemTypeCreatedIdUser");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeItemTypeList.ExtraChargeItemTypeStatus
		/// </summary>
		virtual public System.Int32 ExtraChargeItemTypeStatus
		{
			get
			{
				// Non-nullable status column, so the value is read with .Value.
				return base.GetSystemInt32(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ExtraChargeItemTypeListMetadata.ColumnNames.ExtraChargeItemTypeStatus, value))
				{
					OnPropertyChanged("ExtraChargeItemTypeStatus");
				}
			}
		}		
		
		#region String Properties
		
		/// <summary>
		/// Helper property for getting and setting values within un-typed scenarios.<br/>
		/// Use this for UI bindings in asp.net and win forms.<br/>
		/// To get a string value on a numeric column type, just use code like the following: <br/>
		///    entity.str.CustomerName = this.String.ContactName;<br/>
		///    return entity;<br/>
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The wrapper is created on first access and reused after that. It holds only a
				// back reference to this entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		
		#region System Properties

		protected override IMetadata Meta
		{
			get { return ExtraChargeItemTypeListMetadata.Meta(); }
		}

		#endregion
		
		/// <summary>
		/// Access and data query the current instance's data store, based upon current property or field values. 
		/// </summary>
		public ExtraChargeItemTypeListQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExtraChargeItemTypeListQuery();
					// A new query inherits the entity's current connection name, so a group forced
					// earlier also applies here.
					query.es2.Connection.Name = base.es.Connection.Name;
					// Wires the load callback and, if the query has no connection, the entity's
					// connection.
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Loads the current instance with a single data row, based upon current property or field values in the instance. 
		/// </summary>
		public bool Load(ExtraChargeItemTypeListQuery query)
		{
			// UTC timestamps bracket only the database call and are passed to the performance log.
			DateTime start = DateTime.UtcNow;
			// The supplied query replaces any cached query, so Query afterwards returns this one.
			this.query = query;
			this.InitQuery(this.query);
			
			bool success = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// Logged with a row count of 1 whether or not a row was found. LastQuery holds the SQL
			// that was just executed.
			ExtraChargeItemTypeList.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			
			return success;
		}
		
		/// <summary>
		/// Override implemented only to propogate ConnectionInfo objects down the the query level
		/// </summary>
		protected void InitQuery(ExtraChargeItemTypeListQuery query)
		{
			// Routes loaded rows back into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query, such as one set by ReadWriteDb, is kept rather
			// than overwritten.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not column name.
			EntitySpaces.Interfaces.esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
			{
				// Returns the metadata's character length. Unknown names return 0.
				return (int)col.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		} 
		
		#region Nested Classes
		
		[Serializable]
		public sealed class esStrings
		{
			#region Private Data Members

			/// <summary>
			/// The entity whose typed properties this wrapper reads and writes.
			/// </summary>
			private esExtraChargeItemTypeList entity;
			#endregion

			#region Constructors

			public esStrings(esExtraChargeItemTypeList entity)
			{
				this.entity = entity;
			}
			#endregion
			
			#region Default STRING Properties
			
			public System.String IdExtraChargeItemTypeList
			{
				get
				{
					System.Int64? data = entity.IdExtraChargeItemTypeList;
					// Converted with the current culture. A missing value becomes an empty string.
					return (data.HasValue) ? System.Convert.ToString(data) : System.String.Empty;				
				}

				set
				{
					// Null or empty text is ignored and leaves the key unchanged. Non-numeric text
					// makes Convert.ToInt64 throw.
					if(value != System.String.Empty && value != null) 
					{
						entity.IdExtraChargeItemTypeList = System.Convert.ToInt64(value);				
					}
				}
			}
				
			public System.String IdExtraChargeType
			{
				get
				{
					System.Int64? data = entity.IdExtraChargeType;
					return (data.HasValue) ? System.Convert.ToString(data) : System.String.Empty;				
				}

				set
				{
					// For nullable columns, empty text clears the value to null instead of being
					// ignored.
					if(value == null || value == System.String.Empty)
						entity.IdExtraChargeType = null;
					else
						entity.IdExtraChargeType = System.Convert.ToInt64(value);					
				}
			}
				
			public System.String IdItemType
			{
				get
				{
					System.Int64? data = entity.IdItemType;
					return (data.HasValue) ? System.Convert.ToString(data) : System.String.Empty;				
				}

				set
				{
					if(value == null || value == System.String.Empty)
						entity.IdItemType = null;
					else
						entity.IdItemType = System.Convert.ToInt64(value);					
				}
			}
				
			public System.String ExtraChargeItemTypeCreated
			{
				get
				{
					System.DateTime? data = entity.ExtraChargeItemTypeCreated;
					// Formatted with the current culture's date format. Convert.ToDateTime in the
					// setter parses it back using the same culture.
					return (data.HasValue) ? System.Convert.ToString(data) : System.String.Empty;				
				}

				set
				{
					// Empty text leaves the date unchanged, because the column is not nullable.
					if(value != System.String.Empty && value != null) 
					{
						entity.ExtraChargeItemTypeCreated = System.Convert.ToDateTime(value);				
					}
				}
			}
				
			public System.String ExtraChargeItemTypeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ExtraChargeItemTypeCreatedIdUser;
					return (data.HasValue) ? System.Convert.ToString(data) : System.String.Empty;				
				}

				set
				{
					if(value == null || value == System.String.Empty)
						entity.ExtraChargeItemTypeCreatedIdUser = null;
					else
						entity.ExtraChargeItemTypeCreatedIdUser = System.Convert.ToInt64(value);					
				}
			}
				
			public System.String ExtraChargeItemTypeStatus
			{
				get
				{
					System.Int32? data = entity.ExtraChargeItemTypeStatus;
					return (data.HasValue) ? System.Convert.ToString(data) : System.String.Empty;				
				}

				set
				{
					// Empty text leaves the status unchanged. Values outside the Int32 range make
					// Convert.ToInt32 throw.
					if(value != System.String.Empty && value != null) 
					{
						entity.ExtraChargeItemTypeStatus = System.Convert.ToInt32(value);				
					}
				}
			}
			#endregion
		}
		
		#endregion
	}
}
