/*
 * Abstract EntitySpaces entity for rows of the ExportUnknownScans table. Typed properties read and
 * write the base class's column storage. The nested esStrings class offers the same values as
 * strings, and SetProperty routes values by property name into either view. Rows load by primary
 * key through dynamic SQL or a stored procedure. Dynamic loads go through Load(query), which
 * caches the query, runs it and logs its timing. The connection name comes from
 * DataAccess.SessionData for the current database group. It is set in the constructor and set
 * again by ForceDataBaseGroup.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportUnknownScans' table
	/// </summary>

	[Serializable]
	public abstract class esExportUnknownScans : esEntity
	{		
		public esExportUnknownScans()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is still 0
			// here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportUnknownScans", "Constructor");
		}	

		/// <summary>
		/// Database group passed to GetSqlConnName and to queries built by LoadByPrimaryKeyDynamic;
		/// 0 unless ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Recomputes the entity's connection name for the given group. A query the Query property
		/// created earlier keeps the name it copied at creation.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportUnknownScans", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// The base column value and the column name both go to GlobalMetadata.GetColumnCheck, and
		/// its result is returned as is.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		/// <summary>
		/// Picks the load path from the connection's SqlAccessType and returns whatever Load
		/// reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idExportUnknownScans)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportUnknownScans);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportUnknownScans);
		}

		/// <summary>
		/// Same choice as the overload above, but the caller's access type overrides the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idExportUnknownScans)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportUnknownScans);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportUnknownScans);
		}

		/// <summary>
		/// The new query gets this entity's database group and ReadWriteDb before its connection
		/// name is copied. The entity then uses the same connection the query will use.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idExportUnknownScans)
		{
			ExportUnknownScansQuery query = new ExportUnknownScansQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdExportUnknownScans == idExportUnknownScans);
		
			return Load(query);
		}

		/// <summary>
		/// The parameter name must match the stored procedure's parameter. The procedure name comes
		/// from the provider map's spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idExportUnknownScans)
		{
			esParameters parms = new esParameters();
			parms.Add("IdExportUnknownScans", idExportUnknownScans);

			return Load(esQueryType.StoredProcedure, 
						this.es.spLoadByPrimaryKey, parms);
			
		}
		#endregion
		
		
		
		#region SetProperties

		/// <summary>
		/// Each key is cast to string by the foreach. A name SetProperty cannot resolve throws, and
		/// properties set before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Looked up by property name. Names without metadata fall back to base columns;
			// otherwise they throw.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(name);
			if (colmeta != null)
			{
				// Null and string values go through the esStrings view, which parses them. For
				// example, SetProperty("IdScanEvent", null) stores null, while null for
				// IdExportUnknownScans leaves it unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "IdExportUnknownScans": this.str.IdExportUnknownScans = (string)value; break;						
						case "IdScanEvent": this.str.IdScanEvent = (string)value; break;						
						case "IdExportRule": this.str.IdExportRule = (string)value; break;						
						case "ExportUnknownScanComplete": this.str.ExportUnknownScanComplete = (string)value; break;						
						case "ExportUnknownScanCreatedDate": this.str.ExportUnknownScanCreatedDate = (string)value; break;						
						case "ExportUnknownScanSuccessDate": this.str.ExportUnknownScanSuccessDate = (string)value; break;						
						case "ExportUnknownScanCancelledReason": this.str.ExportUnknownScanCancelledReason = (string)value; break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. An
					// Int32 5 for IdScanEvent is skipped, yet OnPropertyChanged still fires.
					// ExportUnknownScanCancelledReason has no case here, so a non-string value for
					// it is ignored.
					switch (name)
					{
						case "IdExportUnknownScans":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdExportUnknownScans = (System.Int64)value;
							OnPropertyChanged("IdExportUnknownScans");
							break;
						case "IdScanEvent":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdScanEvent = (System.Int64?)value;
							OnPropertyChanged("IdScanEvent");
							break;
						case "IdExportRule":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
						case "ExportUnknownScanComplete":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.ExportUnknownScanComplete = (System.Boolean)value;
							OnPropertyChanged("ExportUnknownScanComplete");
							break;
						case "ExportUnknownScanCreatedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ExportUnknownScanCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportUnknownScanCreatedDate");
							break;
						case "ExportUnknownScanSuccessDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ExportUnknownScanSuccessDate = (System.DateTime?)value;
							OnPropertyChanged("ExportUnknownScanSuccessDate");
							break;
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
	
		public virtual System.Int64 IdExportUnknownScans
		{
			get
			{
				// .Value throws InvalidOperationException when the stored column value is null.
				return base.GetSystemInt64(ExportUnknownScansMetadata.ColumnNames.IdExportUnknownScans).Value;
			}
			
			set
			{
				// The setter raises the change event only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(ExportUnknownScansMetadata.ColumnNames.IdExportUnknownScans, value))
					OnPropertyChanged("IdExportUnknownScans");
			}
		}
		
		public virtual System.Int64? IdScanEvent
		{
			get
			{
				return base.GetSystemInt64(ExportUnknownScansMetadata.ColumnNames.IdScanEvent);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportUnknownScansMetadata.ColumnNames.IdScanEvent, value))
					OnPropertyChanged("IdScanEvent");
			}
		}
		
		public virtual System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportUnknownScansMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportUnknownScansMetadata.ColumnNames.IdExportRule, value))
					OnPropertyChanged("IdExportRule");
			}
		}
		
		public virtual System.Boolean ExportUnknownScanComplete
		{
			get
			{
				// As with the key, .Value throws if the column holds null.
				return base.GetSystemBoolean(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanComplete).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanComplete, value))
					OnPropertyChanged("ExportUnknownScanComplete");
			}
		}
		
		public virtual System.DateTime ExportUnknownScanCreatedDate
		{
			get
			{
				// SqlDateTime.MinValue read back from storage is reported as DateTime.MinValue,
				// the inverse of the setter's clamp.
				System.DateTime dt = base.GetSystemDateTime(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCreatedDate).Value;
				if (dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dt = DateTime.MinValue;
				return dt;				
			}
			
			set
			{
				System.DateTime dt = value;
				// Values below SqlDateTime.MinValue are raised to it. For example,
				// DateTime.MinValue is stored as SqlDateTime.MinValue and read back as
				// DateTime.MinValue.
				if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCreatedDate, value))
					OnPropertyChanged("ExportUnknownScanCreatedDate");
			}
		}
		
		public virtual System.DateTime? ExportUnknownScanSuccessDate
		{
			get
			{
				System.DateTime? dt = base.GetSystemDateTime(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanSuccessDate);
				// Null passes through unchanged; only a non-null SqlDateTime.MinValue is mapped
				// back to DateTime.MinValue.
				if (dt != null)
					if (dt.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						dt = DateTime.MinValue;
				
				return dt;				
			}
			
			set
			{
				System.DateTime? dt = value;
				// The clamp applies only to non-null values, so null is stored as null.
				if (dt != null)
					if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanSuccessDate, value))
					OnPropertyChanged("ExportUnknownScanSuccessDate");
			}
		}
		
		/// <summary>
		/// Retrieves the property, or defaultValue when its source is null.
		///		YOU MUST USE IT LIKE THIS:
		///			query.Where(query.ExportUnknownScanCancelledReason == entity.ExportUnknownScanCancelledReasonOrDefaultValue("a string"));
		/// </summary>
		/// <returns></returns>
		public virtual string ExportUnknownScanCancelledReasonOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCancelledReason) == null)
				return defaultValue;
			else
				return this.ExportUnknownScanCancelledReason;
		}

		/// <summary>
		/// Retrieves True if the source for the ExportUnknownScanCancelledReason property
		///  is null.  False if the ExportUnknownScanCancelledReason property is not null
		///  (even if it's empty).
		/// </summary>
		/// <returns></returns>
		public virtual bool ExportUnknownScanCancelledReasonIsNull
		{
			get { return (this.GetSystemString(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCancelledReason) == null); }
		}

		/// <summary>
		/// Retrieves the property and has some setter logic that ensures the value doesn't
		/// exceed the maximum for the ExportUnknownScanCancelledReason property.
		/// </summary>
		/// <returns></returns>
		public virtual string ExportUnknownScanCancelledReason
		{
			#region Getter
			get
			{
                // Null is returned as string.Empty, so only ExportUnknownScanCancelledReasonIsNull
                // can tell null from empty.
                if (this.GetSystemString(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCancelledReason) == null)
                return string.Empty;
            else
                return this.GetSystemString(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCancelledReason);
			}
			#endregion
			#region Setter
			set
			{
				// Truncates to the column's CharacterMaxLength. With a length of 100, a
				// 120-character value keeps its first 100 characters; a length of 0 disables
				// truncation.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ExportUnknownScanCancelledReason");
				if (column != null)
				{
					int overflow = (int)column.CharacterMaxLength;
					if (value != null && value.Length > overflow && overflow > 0)
						value = value.Substring(0, overflow);
				}
				
				if(this.SetSystemString(ExportUnknownScansMetadata.ColumnNames.ExportUnknownScanCancelledReason, value))
					this.OnPropertyChanged("ExportUnknownScanCancelledReason");
			}
			#endregion
		}

		#endregion	
					
		#region String Properties

		/// <summary>
		/// String view of this entity's properties, for databinding user interface controls.
		///  The Getter will return string.Empty instead of null.
		/// </summary>
		[BrowsableAttribute( false )]
		public esExportUnknownScans.esStrings str
		{
			// Created on first use. Because the backing field is not serialized, it is recreated
			// after deserialization.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esExportUnknownScans.esStrings(this);
				}
				return esstrings;
			}
		}

		[NonSerialized]
		private esExportUnknownScans.esStrings esstrings = null;
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Each property wraps the entity property of the same name, converting to and from
			/// string.
			/// </summary>
			public esStrings(esExportUnknownScans entity)
			{
				this.entity = entity;
			}
			
			public System.String IdExportUnknownScans
			{
				get
				{
					System.Int64? data = entity.IdExportUnknownScans;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Non-nullable columns ignore null or empty input and keep their value;
					// nullable ones are set to null instead.
					if(value == null || value.Length == 0)
					{
						return;
					}
					
					// Int64.Parse uses the current culture and throws FormatException or
					// OverflowException on bad input.
					entity.IdExportUnknownScans = Int64.Parse(value);
				}
			}
			
			public System.String IdScanEvent
			{
				get
				{
					System.Int64? data = entity.IdScanEvent;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdScanEvent = default(System.Int64?);
						return;
					}
					
					entity.IdScanEvent = Int64.Parse(value);
				}
			}
			
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdExportRule = default(System.Int64?);
						return;
					}
					
					entity.IdExportRule = Int64.Parse(value);
				}
			}
			
			public System.String ExportUnknownScanComplete
			{
				get
				{
					System.Boolean? data = entity.ExportUnknownScanComplete;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						return;
					}
					
					// Boolean.Parse accepts "True" or "False" in any case and throws
					// FormatException otherwise.
					entity.ExportUnknownScanComplete = Boolean.Parse(value);
				}
			}
			
			public System.String ExportUnknownScanCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportUnknownScanCreatedDate;
					// DateTime.ToString and DateTime.Parse below both use the current culture, so
					// round-trips depend on it.
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						return;
					}
					
					entity.ExportUnknownScanCreatedDate = DateTime.Parse(value);
				}
			}
			
			public System.String ExportUnknownScanSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportUnknownScanSuccessDate;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ExportUnknownScanSuccessDate = default(System.DateTime?);
						return;
					}
					
					entity.ExportUnknownScanSuccessDate = DateTime.Parse(value);
				}
			}
			
			public System.String ExportUnknownScanCancelledReason
			{
				get
				{
					System.String data = entity.ExportUnknownScanCancelledReason;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						// Empty input stores null, which the entity getter then reports as
						// string.Empty.
						entity.ExportUnknownScanCancelledReason = default(System.String);
						return;
					}
					
					entity.ExportUnknownScanCancelledReason = value;
				}
			}			

			private esExportUnknownScans entity;
		}

		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// Shared metadata used by SetProperty, the string setter and GetColumnLength for column
		/// lookups.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ExportUnknownScansMetadata.Meta(); }
		}

		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes load callbacks to OnQueryLoaded. A query without its own connection is given this
		/// entity's connection.
		/// </summary>
		protected void InitQuery(ExportUnknownScansQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}	
		#endregion

		private ExportUnknownScansQuery query;		

		/// <summary>
		/// Lazily builds a query that copies the entity's current connection name before InitQuery
		/// runs.
		/// </summary>
		public ExportUnknownScansQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExportUnknownScansQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		#region Dynamic Query Methods
		
		/// <summary>
		/// Replaces the cached query, so later reads of Query return this one. The elapsed UTC
		/// time, a row count of 1 and the last query text are passed to LogDatabasePerformance.
		/// </summary>
		public bool Load(ExportUnknownScansQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			this.query = query;
		
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime stopTime = DateTime.UtcNow;

			ExportUnknownScans.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}
		#endregion

		#region Utility Methods
		/// <summary>
		/// Looks the column up by property name and returns its CharacterMaxLength; 0 if no column
		/// has that name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
			{
				return (int)column.CharacterMaxLength;
			}
			return 0;
		}	
		#endregion
	}
}
