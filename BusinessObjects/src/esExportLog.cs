using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportLog' table
	/// </summary>

	[Serializable]
	abstract public class esExportLog : esEntity
	{
		/// <summary>
		/// Database group used when naming connections; 0 unless ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		private ExportLogQuery query;
		public esExportLog()
		{
			// Entities start on the SQL2 connection. forceDatabaseGroup is still 0 here.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportLog", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "ExportLog", "ForceDataBaseGroup");
		}
		public object GetColumn(string columnName)
		{
			// Provides strong typing
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Load an entity from the database based upon its primary key.
		/// If no record is found all fields are null and EntityState = Created
		/// Supports both the Dynamic Query and Stored Procedure access type
		/// </remarks>
		/// <param name="idExportLog">Table Primary Key Field</param>
		/// <returns>True if operation successful even when no record is loaded.</returns>
		public virtual bool LoadByPrimaryKey(Int64 idExportLog)
		{
		
			// The access type comes from the current connection setting.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportLog);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportLog);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Load an entity from the database based upon its primary key.
		/// If no record is found all fields are null and EntityState = Created
		/// Supports both the Dynamic Query and Stored Procedure access type
		/// </remarks>
		/// <param name="sqlAccessType">Dynamic SQL or Stored Procedure</param>
		/// <param name="idExportLog">Table Primary Key Field</param>
		/// <returns>True if operation successful even when no record is loaded.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idExportLog)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportLog);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportLog);
		}

		/// <summary>
		/// The lookup query is forced onto the read-write connection for the entity's group, so a
		/// just-written row can be read back. The entity then takes over that connection name.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idExportLog)
		{
			ExportLogQuery query = new ExportLogQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// Must follow ForceDataBaseGroup, because ReadWriteDb reads the group that call
			// stores.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			((ExportLogQuery)query).Where(new object[] { query.IdExportLog == idExportLog });
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idExportLog)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what proc_ExportLogLoadByPrimaryKey expects.
			parms.Add("IdExportLog", idExportLog);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Sets the current entity based on a DataReader Record set. Used for Custom Queries in your derived Entity class
		/// </summary>
		/// <remarks>
		/// Retrieves the columns from the DataReader.
		/// Will Reject reading from the DataReader any columns not part of the Entity
		/// </remarks>
		/// <param name="values">Dictionary of Property/Column name values to set</param>
		/// <returns>Nothing</returns>
		public override void SetProperties(IDictionary values)
		{
			// Each key must be a string, or the foreach cast throws InvalidCastException. An
			// unknown name throws from SetProperty.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets an Object property value based on it's Property Name.
		/// </summary>
		/// <param name="name">The name of the Entity property.</param>
		/// <param name="value">An object whose value will be stored.</param>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// A null value always takes this string branch, so the strong-type branch below
				// never sees null.
				if(value == null || value is System.String)
				{
					// Use the string property accessors
					switch (name)
					{
						case ExportLogMetadata.PropertyNames.IdExportLog:
												this.str.IdExportLog = (string)value;
												break;
						case ExportLogMetadata.PropertyNames.ExportTableId:
												this.str.ExportTableId = (string)value;
												break;
						case ExportLogMetadata.PropertyNames.ExportTableName:
												this.str.ExportTableName = (string)value;
												break;
						case ExportLogMetadata.PropertyNames.ExportLogDate:
												this.str.ExportLogDate = (string)value;
												break;
						case ExportLogMetadata.PropertyNames.ExportLogNote:
												this.str.ExportLogNote = (string)value;
												break;
						// A known column with no case here is silently ignored.
						default:
							break;
					}
				}
				else
				{
					// Use the strong type property
					switch (name)
					{
						// A boxed value of the wrong type skips the assignment, but
						// OnPropertyChanged still fires.
						case ExportLogMetadata.PropertyNames.IdExportLog:					if(value == null || value is Int64)
														this.IdExportLog = (Int64)value;
													OnPropertyChanged(ExportLogMetadata.PropertyNames.IdExportLog);
													break;
						case ExportLogMetadata.PropertyNames.ExportTableId:					if(value == null || value is Int64)
														this.ExportTableId = (Int64?)value;
													OnPropertyChanged(ExportLogMetadata.PropertyNames.ExportTableId);
													break;
						// ExportTableName and ExportLogNote given as non-strings fall to default
						// and are ignored.
						case ExportLogMetadata.PropertyNames.ExportLogDate:					if(value == null || value is System.DateTime)
														this.ExportLogDate = (System.DateTime)value;
													OnPropertyChanged(ExportLogMetadata.PropertyNames.ExportLogDate);
													break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Set the value in the Columns collection cache
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown only when the name is neither a mapped property nor an extra cached
				// column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to 'ExportLog.IdExportLog'.<br/>
		/// 
		/// </summary>
		public virtual Int64 IdExportLog
		{
			get
			{
				// .Value throws InvalidOperationException while the column is null, for example on
				// an entity not yet loaded.
				return base.GetSystemInt64(ExportLogMetadata.ColumnNames.IdExportLog).Value;
			}

			set
			{
				// OnPropertyChanged fires only when the base setter reports a change.
				if(base.SetSystemInt64(ExportLogMetadata.ColumnNames.IdExportLog, value))
				{
					OnPropertyChanged(ExportLogMetadata.PropertyNames.IdExportLog);
				}
			}
		}

		/// <summary>
		/// Maps to 'ExportLog.ExportTableId'.<br/>
		/// 
		/// </summary>
		public virtual Int64? ExportTableId
		{
			get
			{
				return base.GetSystemInt64(ExportLogMetadata.ColumnNames.ExportTableId);
			}

			set
			{
				if(base.SetSystemInt64(ExportLogMetadata.ColumnNames.ExportTableId, value))
				{
					OnPropertyChanged(ExportLogMetadata.PropertyNames.ExportTableId);
				}
			}
		}

		/// <summary>
		/// Lets callers tell null apart from empty, since the ExportTableName getter turns null
		/// into string.Empty.
		/// </summary>
		public virtual System.String ExportTableNameOrDefaultValue(string defaultValue)
		{
			return base.GetSystemString(ExportLogMetadata.ColumnNames.ExportTableName) ?? defaultValue; 
        }
		
		public virtual bool ExportTableNameIsNull
		{
			get
			{
				return base.GetSystemString(ExportLogMetadata.ColumnNames.ExportTableName) == null;
			}
		}

		/// <summary>
		/// Maps to 'ExportLog.ExportTableName'.<br/>
		/// 
		/// </summary>
		public virtual System.String ExportTableName
		{
			get
			{
				return base.GetSystemString(ExportLogMetadata.ColumnNames.ExportTableName) ?? string.Empty;
			}

			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(ExportLogMetadata.PropertyNames.ExportTableName);	
				if (column != null)
				{
    				// Values longer than CharacterMaxLength are cut short rather than rejected.
    				// With a length of 50, a 60-character name keeps its first 50 characters. A
    				// length of 0 turns truncation off.
    				int maxLength = (int)column.CharacterMaxLength;
    				if (value != null && value.Length > maxLength && maxLength > 0)
	    				value = value.Substring(0,maxLength);
				}

				if(base.SetSystemString(ExportLogMetadata.ColumnNames.ExportTableName, value))
				{
					OnPropertyChanged(ExportLogMetadata.PropertyNames.ExportTableName);
				}
			}
		}

		/// <summary>
		/// Maps to 'ExportLog.ExportLogDate'.<br/>
		/// 
		/// </summary>
		public virtual System.DateTime ExportLogDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ExportLogMetadata.ColumnNames.ExportLogDate);
				// The SQL datetime minimum (1753-01-01) read back is shown as DateTime.MinValue.
				// This is the counterpart of the clamp in the setter.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return (System.DateTime)data;
			}

			set
			{
				// Dates below the SQL datetime minimum are raised to it, because the datetime
				// column cannot store DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExportLogMetadata.ColumnNames.ExportLogDate, value))
				{
					OnPropertyChanged(ExportLogMetadata.PropertyNames.ExportLogDate);
				}
			}
		}

		/// <summary>
		/// Maps to 'ExportLog.ExportLogNote'.<br/>
		/// 
		/// </summary>
		public virtual System.String ExportLogNote
		{
			get
			{
				return base.GetSystemString(ExportLogMetadata.ColumnNames.ExportLogNote) ?? string.Empty;
			}

			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(ExportLogMetadata.PropertyNames.ExportLogNote);	
				if (column != null)
				{
    				// With a length of 255, longer notes are cut to their first 255 characters.
    				int maxLength = (int)column.CharacterMaxLength;
    				if (value != null && value.Length > maxLength && maxLength > 0)
	    				value = value.Substring(0,maxLength);
				}

				if(base.SetSystemString(ExportLogMetadata.ColumnNames.ExportLogNote, value))
				{
					OnPropertyChanged(ExportLogMetadata.PropertyNames.ExportLogNote);
				}
			}
		}

		/// <summary>
		/// Provides direct access to the internal collection of string property accessors.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			// Created on first use. The field is NonSerialized, so after deserialization a new
			// instance is created.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}


        [NonSerialized]
        private esStrings esstrings;

		
		//---- Protected readonly properties
		protected override IMetadata Meta
		{
			get
			{
				return ExportLogMetadata.Meta();
			}
		}	

		/// <summary>
		/// Provides access to the query that retrieved the entity.
		/// </summary>
		public ExportLogQuery Query
		{
			get
			{
				// A lazily created query inherits the entity's current connection name.
				if (query == null)
				{
					query = new ExportLogQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// The passed query replaces any cached one. The row count is logged as 1 whether or not a
		/// row was found.
		/// </summary>
		public bool Load(ExportLogQuery query)
		{
			DateTime execStart = System.DateTime.UtcNow;
			this.query = query;			
			InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime execEnd = System.DateTime.UtcNow;
			ExportLog.LogDatabasePerformance(execStart, execEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}

		protected void InitQuery(ExportLogQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Keeps a connection the query already has. Otherwise it borrows the entity's
			// connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}	

		}

		/// <summary>
		/// Looks up by property name and returns 0 for an unknown name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata c = this.Meta.Columns.FindByPropertyName(columnName);
			if (c != null)
				return (int)c.CharacterMaxLength;
			else
				return 0;
		}
		
		#region String Property Accessor Sub-Class
		/// <summary>
		/// Provides a strongly typed collection of string based property accessors
		/// </summary>
		[Serializable]	
		public sealed class esStrings
		{
			#region Constructor
			/// <summary>
			/// Initializes the esStrings class
			/// </summary>
			/// <param name="entity">A reference to the widget being wrapped.</param>
			public esStrings(esExportLog entity)
			{
				this.entity =  entity;
			}
			#endregion 
		
			#region Properties		

			public string IdExportLog
			{
				get	
				{
					Int64? data = entity.IdExportLog;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// Null or empty input is ignored, because the key cannot be null. Non-numeric
					// text throws FormatException.
					if (value != null && value.Length > 0)
					{
						entity.IdExportLog = System.Convert.ToInt64(value);
					}
				}
			}
					
			public string ExportTableId
			{
				get	
				{
					Int64? data = entity.ExportTableId;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{ 
					// Empty text clears the nullable column to null.
					if(value == null || value.Length == 0) entity.ExportTableId = null;
					else entity.ExportTableId = System.Convert.ToInt64(value);

				}
			}
					
			public string ExportTableName
			{
				get	
				{
					System.String data = entity.ExportTableName;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	{ if(value == null || value.Length == 0) entity.ExportTableName = null;
				else entity.ExportTableName = System.Convert.ToString(value);
}
			}
					
			public string ExportLogDate
			{
				get	
				{
					System.DateTime? data = entity.ExportLogDate;
					// Formats with the current culture, and the setter parses with it too, so the
					// round trip depends on that culture.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if (value != null && value.Length > 0)
					{
						entity.ExportLogDate = System.Convert.ToDateTime(value);
					}
				}
			}
					
			public string ExportLogNote
			{
				get	
				{
					System.String data = entity.ExportLogNote;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set	{ if(value == null || value.Length == 0) entity.ExportLogNote = null;
				else entity.ExportLogNote = System.Convert.ToString(value);
}
			}
			
			#endregion
			
			#region Private Properties

			private esExportLog entity;
			#endregion
		
		}
		#endregion
		
	}
}
