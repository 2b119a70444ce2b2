using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VersionControl' table
	/// </summary>

	[Serializable]
	public abstract class esVersionControl : esEntity
	{
		internal int forceDatabaseGroup = 0;

		public esVersionControl()
		{
			// The connection name depends on the database group, which is still 0 here.
			// ForceDataBaseGroup replaces it later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VersionControl", "Constructor");
		}

		/// <summary>
		/// Call this before loading. It also changes the connection name that queries created from
		/// Query afterwards will copy.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VersionControl", "ForceDataBaseGroup");
		}
			

		/// <summary>
		/// Gets the value of the specified column, checked against the global metadata.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		
		
		/// <summary>
		/// Loads a single row of entity data from the primary data store.
		/// </summary> 
		public virtual bool LoadByPrimaryKey(System.Int64 idVersionControl)
		{
			// The connection's configured access type decides between a dynamic query and the
			// stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVersionControl);
			else
				return LoadByPrimaryKeyStoredProcedure(idVersionControl);
		}
		
		/// <summary>
		/// Loads a single row of entity data from the primary data store.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idVersionControl)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVersionControl);
			else
				return LoadByPrimaryKeyStoredProcedure(idVersionControl);
		}

		/// <summary>
		/// Loads a single row of entity data from the primary data store.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idVersionControl)
		{
			VersionControlQuery query = new VersionControlQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The key lookup is sent to the read-write database, and the entity takes over that
			// connection name so that later saves go to the same database.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVersionControl == idVersionControl);
			return Load(query);
		}

		/// <summary>
		/// Loads a single row of entity data from the primary data store.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVersionControl)
		{
			esParameters parms = new esParameters();
			parms.Add("IdVersionControl",idVersionControl);
			// The parameter name must match the one expected by the stored procedure named in the
			// metadata.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Sets the values in this instance for the columns found in the name value pair collection.
		/// The key string represents the name of the column and it's associated value, is how the pair
		/// is stored in the collection.
		/// The type of the value object maps to the annotated type for the property on the generated
		///	business object type. This methods casts the given value type to its business object type counterpart.
		/// In cases where this is ambiguious string is assumed.
		/// </summary>
		/// <param name="values">A collection which provides name value pair access to the data.</param>
		public override void SetProperties(IDictionary values)
		{
			foreach (string key in values.Keys)
			{
				SetProperty(key, values[key]);
			}
		}
		
		/// <summary>
		/// Sets the value for the property name. 
		/// In cases where the type mapping is ambiguous (int, for example), the
		/// setting will default to a string value.
		/// If you are loading strings to fields, the values may need to be parsed.
		/// e.g. loading the string "$#,##0.00" to a currency field.
		/// You may need to override this method to suit your specific requirements.
		/// </summary>
		/// <remarks>
		/// Throws an exception if the named property is not found.
		/// </remarks>
		/// <param name="name">Name of the property as generated in the business objects.</param>
		/// <param name="value">The value to assign the property to.</param>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			
			if (null != col)
			{
				// String and null values go through the string accessors, which parse them to the
				// column type. An empty string clears nullable columns but leaves non-nullable
				// ones unchanged.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
			
						case "IdVersionControl":
							this.str.IdVersionControl = (string)value; 
							break;							
			
						case "VersionNumber":
							this.str.VersionNumber = (string)value; 
							break;							
			
						case "VersionCreatedDate":
							this.str.VersionCreatedDate = (string)value; 
							break;							
			
						case "VersionCreatedIdUser":
							this.str.VersionCreatedIdUser = (string)value; 
							break;							
			
						case "VersionControlStatus":
							this.str.VersionControlStatus = (string)value; 
							break;							
			
						case "VersionControlSummary":
							this.str.VersionControlSummary = (string)value; 
							break;							
			
						case "VersionControlDetail":
							this.str.VersionControlDetail = (string)value; 
							break;							
			
						case "VersionReleaseDate":
							this.str.VersionReleaseDate = (string)value; 
							break;							
			
						case "VersionControlShortSummary":
							this.str.VersionControlShortSummary = (string)value; 
							break;							
			
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						
						case "IdVersionControl":
							// A value of the wrong type is silently skipped, but OnPropertyChanged
							// still fires. A null value here throws, because it is unboxed to a
							// non-nullable type.
							if (value == null || value is System.Int64)
								this.IdVersionControl = (System.Int64)value;
							OnPropertyChanged("IdVersionControl");
							break;
						
						case "VersionCreatedDate":
							if (value == null || value is System.DateTime)
								this.VersionCreatedDate = (System.DateTime)value;
							OnPropertyChanged("VersionCreatedDate");
							break;
						
						case "VersionCreatedIdUser":
							if (value == null || value is System.Int64)
								this.VersionCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("VersionCreatedIdUser");
							break;
						
						case "VersionControlStatus":
							if (value == null || value is System.Int32)
								this.VersionControlStatus = (System.Int32)value;
							OnPropertyChanged("VersionControlStatus");
							break;
						
						case "VersionReleaseDate":
							if (value == null || value is System.DateTime)
								this.VersionReleaseDate = (System.DateTime?)value;
							OnPropertyChanged("VersionReleaseDate");
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}


		/// <summary>
		/// Maps to VersionControl.IdVersionControl
		/// </summary>
		virtual public System.Int64 IdVersionControl
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new entity that has not been saved yet.
				return base.GetSystemInt64(VersionControlMetadata.ColumnNames.IdVersionControl).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(VersionControlMetadata.ColumnNames.IdVersionControl, value))
					OnPropertyChanged("IdVersionControl");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionNumber
		/// </summary>
		virtual public System.String VersionNumber
		{
			get
			{
				if (base.GetSystemString(VersionControlMetadata.ColumnNames.VersionNumber) == null)
					return String.Empty;
				else
					return base.GetSystemString(VersionControlMetadata.ColumnNames.VersionNumber);
			}
			
			set
			{
				// Check for maximum length based on field def
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(VersionControlMetadata.PropertyNames.VersionNumber);
				if (meta != null)
				{
					// A CharacterMaxLength of 0 or less means no limit. For example, with a limit
					// of 50, a 60-character value keeps its first 50 characters.
					int _maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > _maxLength && _maxLength > 0)
						value = value.Substring(0, _maxLength);
				}
			
				if(base.SetSystemString(VersionControlMetadata.ColumnNames.VersionNumber, value))
					OnPropertyChanged("VersionNumber");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionCreatedDate
		/// </summary>
		virtual public System.DateTime VersionCreatedDate
		{
			get
			{
				System.DateTime dateTime  = base.GetSystemDateTime(VersionControlMetadata.ColumnNames.VersionCreatedDate).Value;
				// The stored minimum for SQL datetime (1753-01-01) is returned as
				// DateTime.MinValue. This makes reads mirror the clamp in the setter.
				if (dateTime == System.Data.SqlTypes.SqlDateTime.MinValue.Value) dateTime = System.DateTime.MinValue;
				return dateTime;
			}
			
			set
			{
				System.DateTime utcDateTime = value; 
				{
					System.Data.SqlTypes.SqlDateTime sqlDateTime = System.Data.SqlTypes.SqlDateTime.MinValue; 
					// Values earlier than the SQL datetime minimum are raised to that minimum, so
					// DateTime.MinValue can be written without an overflow.
					if (utcDateTime < sqlDateTime.Value) 
					{
						sqlDateTime = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = sqlDateTime.Value;
					}
				}
				if(base.SetSystemDateTime(VersionControlMetadata.ColumnNames.VersionCreatedDate, value))
					OnPropertyChanged("VersionCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionCreatedIdUser
		/// </summary>
		virtual public System.Int64? VersionCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(VersionControlMetadata.ColumnNames.VersionCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(VersionControlMetadata.ColumnNames.VersionCreatedIdUser, value))
					OnPropertyChanged("VersionCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionControlStatus
		/// </summary>
		virtual public System.Int32 VersionControlStatus
		{
			get
			{
				return base.GetSystemInt32(VersionControlMetadata.ColumnNames.VersionControlStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VersionControlMetadata.ColumnNames.VersionControlStatus, value))
					OnPropertyChanged("VersionControlStatus");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionControlSummary
		/// </summary>
		virtual public System.String VersionControlSummary
		{
			get
			{
				if (base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlSummary) == null)
					return String.Empty;
				else
					return base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlSummary);
			}
			
			set
			{
				// Check for maximum length based on field def
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(VersionControlMetadata.PropertyNames.VersionControlSummary);
				if (meta != null)
				{
					int _maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > _maxLength && _maxLength > 0)
						value = value.Substring(0, _maxLength);
				}
			
				if(base.SetSystemString(VersionControlMetadata.ColumnNames.VersionControlSummary, value))
					OnPropertyChanged("VersionControlSummary");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionControlDetail
		/// </summary>
		virtual public System.String VersionControlDetail
		{
			get
			{
				if (base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlDetail) == null)
					return String.Empty;
				else
					return base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlDetail);
			}
			
			set
			{
				// Check for maximum length based on field def
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(VersionControlMetadata.PropertyNames.VersionControlDetail);
				if (meta != null)
				{
					int _maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > _maxLength && _maxLength > 0)
						value = value.Substring(0, _maxLength);
				}
			
				if(base.SetSystemString(VersionControlMetadata.ColumnNames.VersionControlDetail, value))
					OnPropertyChanged("VersionControlDetail");
			}
		}
		
		/// <summary>
		/// Maps to VersionControl.VersionReleaseDate
		/// </summary>
		virtual public System.DateTime? VersionReleaseDate
		{
			get
			{
				// A null value stays null. Only the SQL minimum is mapped to DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(VersionControlMetadata.ColumnNames.VersionReleaseDate);
				if (data != null)
					if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if(value != null) 
				{
					System.DateTime utcDateTime = value.Value; 
					System.Data.SqlTypes.SqlDateTime e = System.Data.SqlTypes.SqlDateTime.MinValue; 
					if (utcDateTime < e.Value) 
					{
						e = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = e.Value;
					}
				}
				if(base.SetSystemDateTime(VersionControlMetadata.ColumnNames.VersionReleaseDate, value))
					OnPropertyChanged("VersionReleaseDate");
			}
		}

		/// <summary>
		/// Returns VersionControl.VersionControlShortSummary, or the given default when the column is null.
		/// </summary>
		virtual public System.String VersionControlShortSummaryOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlShortSummary) == null)
				return defaultValue;
			else
				return this.VersionControlShortSummary;
		}

		/// <summary>
		/// True when VersionControl.VersionControlShortSummary is null.
		/// </summary>
		virtual public bool VersionControlShortSummaryIsNull
		{
			get
			{
				return base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlShortSummary) == null;
			}
		}

		/// <summary>
		/// Maps to VersionControl.VersionControlShortSummary
		/// </summary>
		virtual public System.String VersionControlShortSummary
		{
			get
			{
				if (base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlShortSummary) == null)
					return String.Empty;
				else
					return base.GetSystemString(VersionControlMetadata.ColumnNames.VersionControlShortSummary);
			}
			
			set
			{
				// Check for maximum length based on field def
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(VersionControlMetadata.PropertyNames.VersionControlShortSummary);
				if (meta != null)
				{
					int _maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > _maxLength && _maxLength > 0)
						value = value.Substring(0, _maxLength);
				}
			
				if(base.SetSystemString(VersionControlMetadata.ColumnNames.VersionControlShortSummary, value))
					OnPropertyChanged("VersionControlShortSummary");
			}
		}
		
	
		/// <summary>
		/// Provides access to the column values as strings.
		/// </summary>
		[System.ComponentModel.Browsable(false)]  
		public esVersionControl.esStrings str
		{
			get
			{
				// The accessor is created lazily. It is not serialized, so it is rebuilt after
				// deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings;
	
		
		#region String Properties
		
		/// <summary>
		/// Provides access to work with field values as string regardles of their realy value.
		/// </summary>
		/// <example>
		/// This example gets the value as a string.
		/// <code>
		/// String columnValue = Entity.str.ColumnName;
		/// </code>
		/// </example>
		/// <example>
		/// This example sets the value as a string.
		/// <code>
		/// Entity.str.ColumnName = "Lorem Ipsum";
		/// </code>
		/// </example>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esVersionControl entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdVersionControl
			{
				get
				{
					System.Int64? data = entity.IdVersionControl;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For non-nullable columns an empty string is ignored rather than clearing the
					// value. Invalid text makes Convert throw FormatException.
					if(value != null && value.Length > 0)
					{
						entity.IdVersionControl = Convert.ToInt64(value);
					}
				}
			}
					
		
			public System.String VersionNumber
			{
				get
				{
					System.String data = entity.VersionNumber;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VersionNumber = null;
					else
					{
						entity.VersionNumber = Convert.ToString(value);
					}
				}
			}
					
		
			public System.String VersionCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VersionCreatedDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.VersionCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
					
		
			public System.String VersionCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VersionCreatedIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VersionCreatedIdUser = null;
					else
					{
						entity.VersionCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
					
		
			public System.String VersionControlStatus
			{
				get
				{
					System.Int32? data = entity.VersionControlStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.VersionControlStatus = Convert.ToInt32(value);
					}
				}
			}
					
		
			public System.String VersionControlSummary
			{
				get
				{
					System.String data = entity.VersionControlSummary;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VersionControlSummary = null;
					else
					{
						entity.VersionControlSummary = Convert.ToString(value);
					}
				}
			}
					
		
			public System.String VersionControlDetail
			{
				get
				{
					System.String data = entity.VersionControlDetail;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VersionControlDetail = null;
					else
					{
						entity.VersionControlDetail = Convert.ToString(value);
					}
				}
			}
					
		
			public System.String VersionReleaseDate
			{
				get
				{
					System.DateTime? data = entity.VersionReleaseDate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VersionReleaseDate = null;
					else
					{
						entity.VersionReleaseDate = Convert.ToDateTime(value);
					}
				}
			}
					
		
			public System.String VersionControlShortSummary
			{
				get
				{
					System.String data = entity.VersionControlShortSummary;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VersionControlShortSummary = null;
					else
					{
						entity.VersionControlShortSummary = Convert.ToString(value);
					}
				}
			}
			

			private esVersionControl entity;
		}
		#endregion

		#region Query Logic
		protected void InitQuery(VersionControlQuery query)
		{
			// The query must report back to this entity so that loaded rows fill it. A connection
			// already set on the query, for example by ReadWriteDb, is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		public  bool Load(VersionControlQuery query)
		{
			// Timing covers the whole load, including connection setup. The row count is logged as
			// 1 whatever was found.
			DateTime salStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool salResult = this.Query.Load();
		    DateTime salEnd = DateTime.UtcNow;
			VersionControl.LogDatabasePerformance(salStart, salEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return salResult;
		}
		

		private VersionControlQuery query;		
		
		/// <summary>
		/// Used to retrieve the metadata of the 'VersionControl' table.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
			    return VersionControlMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Used internally for retrieving data from the DataStore.
		/// </summary>
		public  VersionControlQuery Query
		{
			get
			{		
				if(this.query == null)
				{
					this.query = new VersionControlQuery();
					// A query created lazily copies the entity's current connection name, so it
					// must be created after any ForceDataBaseGroup call.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		
		/// <summary>
		/// Gets the maximum allowed length of the specified field.
		/// </summary>
		/// <param name="columnName">Property name of the column.</param>
		/// <returns>The configured length if the column is found, 0 otherwise.</returns>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			// A column that is not found gives 0, the same value as a column with no length limit.
			if (meta != null)
				return (int)meta.CharacterMaxLength;
			else
				return 0;
		}
		
		#endregion
	}
}
