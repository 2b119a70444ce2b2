/*
 * Abstract entity for one ExportManifest row, with typed properties over the row's columns, a
 * text-based wrapper exposed as str, and primary-key loading by dynamic query or stored procedure.
 * The connection name comes from SessionData for the current database group, both at construction
 * and whenever ForceDataBaseGroup is called. Load(query) attaches the query to the entity, runs
 * it, and logs the timing through ExportManifest.LogDatabasePerformance. Changing IdManifest or
 * IdExportRule drops the cached related object and raises change notices for both the key and the
 * relation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esExportManifest : esEntity
	{
		internal int forceDatabaseGroup;
        
        /// <summary>
        /// Cached related objects; the setters of IdExportRule and IdManifest null these whenever
        /// the key changes.
        /// </summary>
        [System.CLSCompliant(false)]
        protected internal ExportRule _UpToExportRuleByIdExportRule;
		[System.CLSCompliant(false)]
        protected internal Manifest _UpToManifestByIdManifest;
		
		/// <summary>
		/// Query instance cached by the Query getter and replaced by Load(query).
		/// </summary>
		private ExportManifestQuery query;

		public esExportManifest()
		{
			// forceDatabaseGroup still holds its default 0 at this point, so the constructor
			// resolves the group-0 connection name; ForceDataBaseGroup recomputes it later.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest", "Constructor");
		}
		
		/// <summary>
		/// Call this before the Query property is first read, because Query copies the connection
		/// name only when it creates its cached query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportManifest", "ForceDataBaseGroup"); 
		}
		

		
		public object GetColumn(string columnName)
		{
			object column = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(column, columnName);
		}

		public virtual bool LoadByPrimaryKey(Int64 idExportManifest)
		{
			// This overload picks dynamic SQL or a stored procedure from the connection's access
			// type; the next overload lets the caller choose.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportManifest);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportManifest);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idExportManifest)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportManifest);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportManifest);
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idExportManifest)
		{
			ExportManifestQuery query = new ExportManifestQuery();
			// The new query uses the same database group on its read-write connection, and the
			// entity then adopts the query's connection name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdExportManifest == idExportManifest);

			// Load replaces the cached query with this one, so later reads of Query return it.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idExportManifest)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the key column and passed to the stored procedure named
			// by es.spLoadByPrimaryKey.
			parms.Add("IdExportManifest", idExportManifest);		
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Keys are applied one at a time, so an unknown name throws partway through and leaves the
		/// earlier properties already set.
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
			// Names are resolved in three tiers: known metadata properties, then extra columns the
			// entity holds, otherwise an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this text path. For example, a null IdManifest goes through str
				// and clears the column, while a null IdExportManifest is ignored, because that
				// str setter skips null and empty text.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdExportManifest": this.str.IdExportManifest = (string)value; break;							
						case "IdManifest": this.str.IdManifest = (string)value; break;							
						case "IdExportRule": this.str.IdExportRule = (string)value; break;							
						case "ExportManifestCompleted": this.str.ExportManifestCompleted = (string)value; break;							
						case "ExportManifestCreatedDate": this.str.ExportManifestCreatedDate = (string)value; break;							
						case "ExportManifestSuccessDate": this.str.ExportManifestSuccessDate = (string)value; break;							
						case "ExportManifestCancelledReason": this.str.ExportManifestCancelledReason = (string)value; break;							
					}
				}
				else
				{
					// A value of another type, for example an Int32 for IdManifest, skips the
					// assignment, but OnPropertyChanged still fires. A non-string
					// ExportManifestCancelledReason matches no case and is silently ignored.
					switch (name)
					{
						case "IdExportManifest":
						
							if (value == null || value is System.Int64)
								this.IdExportManifest = (Int64)value;
							OnPropertyChanged("IdExportManifest");
							break; 
							
						case "IdManifest":
						
							if (value == null || value is System.Int64)
								this.IdManifest = (Int64?)value;
							OnPropertyChanged("IdManifest");
							break; 
							
						case "IdExportRule":
						
							if (value == null || value is System.Int64)
								this.IdExportRule = (Int64?)value;
							OnPropertyChanged("IdExportRule");
							break; 
							
						case "ExportManifestCompleted":
						
							if (value == null || value is System.Boolean)
								this.ExportManifestCompleted = (Boolean)value;
							OnPropertyChanged("ExportManifestCompleted");
							break; 
							
						case "ExportManifestCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ExportManifestCreatedDate = (DateTime)value;
							OnPropertyChanged("ExportManifestCreatedDate");
							break; 
							
						case "ExportManifestSuccessDate":
						
							if (value == null || value is System.DateTime)
								this.ExportManifestSuccessDate = (DateTime?)value;
							OnPropertyChanged("ExportManifestSuccessDate");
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
		/// Maps to ExportManifest.IdExportManifest
		/// </summary>
		public virtual Int64 IdExportManifest
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null, for example
				// on a new entity before the key is set.
				return base.GetSystemInt64(ExportManifestMetadata.ColumnNames.IdExportManifest).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ExportManifestMetadata.ColumnNames.IdExportManifest, value))
					this.OnPropertyChanged("IdExportManifest");
			}
		}	
		
		/// <summary>
		/// Maps to ExportManifest.IdManifest
		/// </summary>
		public virtual Int64? IdManifest
		{
			get
			{
				return base.GetSystemInt64(ExportManifestMetadata.ColumnNames.IdManifest);
			}
			
			set
			{
				// Clearing the cached Manifest and raising both notices happen only when
				// SetSystemInt64 returns true.
				if(base.SetSystemInt64(ExportManifestMetadata.ColumnNames.IdManifest, value))
				{
					this._UpToManifestByIdManifest = null;
					this.OnPropertyChanged("UpToManifestByIdManifest");
					this.OnPropertyChanged("IdManifest");
				}
			}
		}	
		
		/// <summary>
		/// Maps to ExportManifest.IdExportRule
		/// </summary>
		public virtual Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportManifestMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportManifestMetadata.ColumnNames.IdExportRule, value))
				{
					this._UpToExportRuleByIdExportRule = null;
					this.OnPropertyChanged("UpToExportRuleByIdExportRule");
					this.OnPropertyChanged("IdExportRule");
				}
			}
		}	
		
		/// <summary>
		/// Maps to ExportManifest.ExportManifestCompleted
		/// </summary>
		public virtual Boolean ExportManifestCompleted
		{
			get
			{
				return base.GetSystemBoolean(ExportManifestMetadata.ColumnNames.ExportManifestCompleted).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportManifestMetadata.ColumnNames.ExportManifestCompleted, value))
					this.OnPropertyChanged("ExportManifestCompleted");
			}
		}	
		
		/// <summary>
		/// Maps to ExportManifest.ExportManifestCreatedDate
		/// </summary>
		public virtual DateTime ExportManifestCreatedDate
		{
			get
			{
				// SqlDateTime.MinValue is the earliest value SQL Server datetime can store, so
				// here it is read back as DateTime.MinValue. A null column makes value.Value
				// throw.
				DateTime? value = base.GetSystemDateTime(ExportManifestMetadata.ColumnNames.ExportManifestCreatedDate);
	
				if(value != null)
				{
					if(value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = DateTime.MinValue;
				}

				return value.Value;
			}
			
			set
			{
				// Values below the SQL Server range are clamped. Setting DateTime.MinValue stores
				// SqlDateTime.MinValue, which the getter turns back into DateTime.MinValue, so the
				// round trip keeps the value.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; 
					
				if(base.SetSystemDateTime(ExportManifestMetadata.ColumnNames.ExportManifestCreatedDate, value))
					this.OnPropertyChanged("ExportManifestCreatedDate");
			}
		}	
		
		/// <summary>
		/// Maps to ExportManifest.ExportManifestSuccessDate
		/// </summary>
		public virtual DateTime? ExportManifestSuccessDate
		{
			get
			{
				DateTime? value = base.GetSystemDateTime(ExportManifestMetadata.ColumnNames.ExportManifestSuccessDate);
	
				if(value != null)
				{
					if(value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = DateTime.MinValue;
				}

				return value;
			}
			
			set
			{
				// Null skips the clamp and is passed through to clear the column.
				if(value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; 
					
				if(base.SetSystemDateTime(ExportManifestMetadata.ColumnNames.ExportManifestSuccessDate, value))
					this.OnPropertyChanged("ExportManifestSuccessDate");
			}
		}	
		
		/// <summary>
		/// This checks the raw column, because the ExportManifestCancelledReason getter turns null
		/// into an empty string and would hide it.
		/// </summary>
		public virtual string ExportManifestCancelledReasonOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ExportManifestMetadata.ColumnNames.ExportManifestCancelledReason) == null)
				return defaultValue;
			else
				return this.ExportManifestCancelledReason;
		}
		
		public virtual bool ExportManifestCancelledReasonIsNull
		{
			get
			{
				return base.GetSystemString(ExportManifestMetadata.ColumnNames.ExportManifestCancelledReason) == null;
			}
		}
		
		/// <summary>
		/// Maps to ExportManifest.ExportManifestCancelledReason
		/// </summary>
		public virtual string ExportManifestCancelledReason
		{
			get
			{
				// Null becomes string.Empty, so callers must use
				// ExportManifestCancelledReasonIsNull to tell null apart from empty.
				if (base.GetSystemString(ExportManifestMetadata.ColumnNames.ExportManifestCancelledReason) == null)
					return string.Empty;
				else
					return base.GetSystemString(ExportManifestMetadata.ColumnNames.ExportManifestCancelledReason);
			}
			
			set
			{
				// Text is cut to the column's CharacterMaxLength. For example, with a maximum of
				// 10, a 15-character value keeps its first 10 characters; a maximum of 0 or
				// missing metadata leaves the value unchanged.
				esColumnMetadata metaCol = this.Meta.Columns.FindByPropertyName(ExportManifestMetadata.PropertyNames.ExportManifestCancelledReason);

                if(metaCol != null)
                {
                    int maxLen = (int)metaCol.CharacterMaxLength;

                    if (value != null && value.Length > maxLen && maxLen > 0)
                        value = value.Substring(0, maxLen);
                }

				if(base.SetSystemString(ExportManifestMetadata.ColumnNames.ExportManifestCancelledReason, value))
					this.OnPropertyChanged("ExportManifestCancelledReason");
			}
		}		
  
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The wrapper is created lazily because the field is NonSerialized; after
				// deserialization it is null and gets rebuilt on the next access.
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
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportManifest entity)
			{
				this.entity = entity;
			}
			
			private esExportManifest entity;
						
			public System.String IdExportManifest
			{
				get
				{
					Int64? data = entity.IdExportManifest;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For non-nullable columns, null or empty text is ignored rather than stored.
					// Text that is not numeric makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdExportManifest = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdManifest
			{
				get
				{
					Int64? data = entity.IdManifest;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					
					// For nullable columns, null or empty text clears the column.
					if(value == null || value.Length == 0) 
						entity.IdManifest = null;
					else
						entity.IdManifest = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdExportRule
			{
				get
				{
					Int64? data = entity.IdExportRule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					
					if(value == null || value.Length == 0) 
						entity.IdExportRule = null;
					else
						entity.IdExportRule = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ExportManifestCompleted
			{
				get
				{
					Boolean? data = entity.ExportManifestCompleted;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ExportManifestCompleted = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ExportManifestCreatedDate
			{
				get
				{
					DateTime? data = entity.ExportManifestCreatedDate;
					// Convert.ToString and Convert.ToDateTime use the current culture, so the text
					// format of dates depends on the thread culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ExportManifestCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportManifestSuccessDate
			{
				get
				{
					DateTime? data = entity.ExportManifestSuccessDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					
					if(value == null || value.Length == 0) 
						entity.ExportManifestSuccessDate = null;
					else
						entity.ExportManifestSuccessDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportManifestCancelledReason
			{
				get
				{
					System.String data = entity.ExportManifestCancelledReason;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					
					// Empty text stores null rather than an empty string.
					if(value == null || value.Length == 0) 
						entity.ExportManifestCancelledReason = null;
					else
						entity.ExportManifestCancelledReason = System.Convert.ToString(value);
				}
			}
		}
		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// All instances share the singleton metadata from ExportManifestMetadata.
		/// </summary>
		protected override IMetadata Meta { get { return ExportManifestMetadata.Meta(); } }

		#endregion

		#region Query Logic
		public ExportManifestQuery Query
		{
			get
			{
				// The query is created once and takes the entity's connection name at that moment,
				// so later changes to the connection name do not reach it.
				if(this.query == null)
				{
					this.query = new ExportManifestQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
				
		protected void InitQuery(ExportManifestQuery query)
		{
			// The query reports its load back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The query's connection is filled in only if it has none, so a connection the caller
			// already set on the query is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public bool Load(ExportManifestQuery query)
		{				
			var dtStart = DateTime.UtcNow;
					
			this.query = query;
			
			InitQuery(this.query);
			
			var ret = this.Query.Load();
			
			var dtEnd = DateTime.UtcNow;
			
			// Logs the UTC start and end, the Load type, a count of 1 and the query's last SQL
			// text.
			ExportManifest.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			return ret;
		}
		#endregion	

		public int GetColumnLength(string columnName) 
		{
			esColumnMetadata metaCol = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for an unknown property name; for known columns it returns
			// CharacterMaxLength cast to int.
			return metaCol == null ? 0 : (int)metaCol.CharacterMaxLength;
		}
	}
}
