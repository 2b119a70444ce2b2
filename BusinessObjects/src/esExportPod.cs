/*
 * Base entity for one ExportPod row, built on the EntitySpaces esEntity class. The connection name
 * comes from SessionData and is recomputed whenever ForceDataBaseGroup picks a database group. A
 * primary-key load goes either through an ExportPodQuery that carries the same group and a
 * read-write database, or through a stored procedure. Typed properties read and write column
 * values through the base getters and setters and raise OnPropertyChanged only when a setter
 * reports a change. The str object exposes every column as text and parses text back into the
 * typed properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esExportPod : EntitySpaces.Core.esEntity
	{	
		public esExportPod()
		{
			// forceDatabaseGroup has no initializer, so here it still holds 0 and the default
			// group is used; ForceDataBaseGroup resolves the name again later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportPod", "Constructor");
		}		
		
        /// <summary>
        /// Database group passed to SessionData and copied into the query that
        /// LoadByPrimaryKeyDynamic builds.
        /// </summary>
        internal int forceDatabaseGroup;

		/// <summary>
		/// Call this before loading or first touching Query, because Query copies the connection
		/// name only when it creates its cached query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportPod", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			// The raw value from base.GetColumn is passed through GlobalMetadata.GetColumnCheck
			// together with the column name, and that result is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
 
		/// <summary>
		/// Loads an entity instance from the DB using IdExportPod as the lookup key.
		/// </summary>
		/// <param name="idExportPod">Column Value</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idExportPod)
		{			
			// Uses the connection's configured access type; any type other than DynamicSQL takes
			// the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idExportPod);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idExportPod);
			}
		}

		/// <summary>
		/// Loads an entity instance from the DB using IdExportPod as the lookup key.
		/// </summary>
		/// <param name="sqlAccessType">Override the default SQL Access Type For Load, one of following types: DynamicSQL and StoredProcedure  </param>
		/// <param name="idExportPod">Column Value</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExportPod)
		{
			// Same dispatch as the overload above, but the caller's access type replaces the
			// connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idExportPod);	
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idExportPod);
			}
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportPod)
		{
			ExportPodQuery query = new ExportPodQuery();
			// The query gets the entity's group and is switched to the read-write database before
			// its connection name is copied back onto the entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
			// From here on, the entity itself uses the query's connection name, not only for this
			// load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportPod == idExportPod);			
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportPod)
		{
			esParameters parms = new esParameters();
			parms.Add("IdExportPod", idExportPod);
			// Calls base.Load directly rather than the timed Load below, so this path writes no
			// performance log entry.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);

		}

		#region esLoadByPrimaryKey

		#endregion

		#region Properties	
	
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied in dictionary order; an unknown key throws and leaves the keys
			// before it already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three outcomes: a mapped property is set here, an unmapped column goes to SetColumn,
			// and any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and null go through str, which parses the text. A null IdExportPod,
				// ExportPodCompleted or ExportPodCreatedDate is ignored, while the nullable
				// columns are cleared.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdExportPod": this.str.IdExportPod = (string)value; break;							
						case "IdConsignmentPod": this.str.IdConsignmentPod = (string)value; break;							
						case "IdExportRule": this.str.IdExportRule = (string)value; break;							
						case "ExportPodCompleted": this.str.ExportPodCompleted = (string)value; break;							
						case "ExportPodCreatedDate": this.str.ExportPodCreatedDate = (string)value; break;							
						case "ExportPodSuccessDate": this.str.ExportPodSuccessDate = (string)value; break;							
						case "ExportPodCancelledReason": this.str.ExportPodCancelledReason = (string)value; break;							
					}
				}
				else
				{
					switch (name)
					{
						case "IdExportPod":
						
							// Null was already handled above, so this is a plain type test. For
							// example, 5L is assigned but an Int32 5 is skipped, and
							// OnPropertyChanged is raised in both cases.
							if (value == null || value is System.Int64)
								this.IdExportPod = (System.Int64)value;
							OnPropertyChanged("IdExportPod");
							break;

						case "IdConsignmentPod":
						
							if (value == null || value is System.Int64)
								this.IdConsignmentPod = (System.Int64?)value;
							OnPropertyChanged("IdConsignmentPod");
							break;

						case "IdExportRule":
						
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;

						case "ExportPodCompleted":
						
							if (value == null || value is System.Boolean)
								this.ExportPodCompleted = (System.Boolean)value;
							OnPropertyChanged("ExportPodCompleted");
							break;

						case "ExportPodCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ExportPodCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportPodCreatedDate");
							break;

						case "ExportPodSuccessDate":
						
							if (value == null || value is System.DateTime)
								this.ExportPodSuccessDate = (System.DateTime?)value;
							OnPropertyChanged("ExportPodSuccessDate");
							break;

					}
				}
			}
			else if (this.ContainsColumn(name))
				base.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}	
	
		/// <summary>
		/// Maps to ExportPod.IdExportPod
		/// </summary>
		virtual public System.Int64 IdExportPod
		{
			get
			{
				// .Value throws if the column is null, for example on a new row before this column
				// is set.
				return base.GetSystemInt64(ExportPodMetadata.ColumnNames.IdExportPod).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(ExportPodMetadata.ColumnNames.IdExportPod, value))
				{
					OnPropertyChanged("IdExportPod");
				}
			}
		}	
		/// <summary>
		/// Maps to ExportPod.IdConsignmentPod
		/// </summary>
		virtual public System.Int64? IdConsignmentPod
		{
			get
			{
				return base.GetSystemInt64(ExportPodMetadata.ColumnNames.IdConsignmentPod);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportPodMetadata.ColumnNames.IdConsignmentPod, value))
				{
					OnPropertyChanged("IdConsignmentPod");
				}
			}
		}	
		/// <summary>
		/// Maps to ExportPod.IdExportRule
		/// </summary>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportPodMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportPodMetadata.ColumnNames.IdExportRule, value))
				{
					OnPropertyChanged("IdExportRule");
				}
			}
		}	
		/// <summary>
		/// Maps to ExportPod.ExportPodCompleted
		/// </summary>
		virtual public System.Boolean ExportPodCompleted
		{
			get
			{
				// Like IdExportPod, reading a null column throws here.
				return base.GetSystemBoolean(ExportPodMetadata.ColumnNames.ExportPodCompleted).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportPodMetadata.ColumnNames.ExportPodCompleted, value))
				{
					OnPropertyChanged("ExportPodCompleted");
				}
			}
		}	
		/// <summary>
		/// Maps to ExportPod.ExportPodCreatedDate
		/// </summary>
		virtual public System.DateTime ExportPodCreatedDate
		{
			get
			{
				DateTime datetimeValue = base.GetSystemDateTime(ExportPodMetadata.ColumnNames.ExportPodCreatedDate).Value; 
				// The setter stores anything earlier than SqlDateTime.MinValue as that minimum.
				// The getter maps the minimum back, so DateTime.MinValue round-trips as
				// DateTime.MinValue.
				return (datetimeValue == SqlDateTime.MinValue.Value ? DateTime.MinValue : datetimeValue);
			}
			
			set
			{
				// Values earlier than SQL Server's datetime range are raised to its minimum, so
				// the save does not fail on range.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ExportPodMetadata.ColumnNames.ExportPodCreatedDate, value))
				{
					OnPropertyChanged("ExportPodCreatedDate");
				}
			}
		}	
		/// <summary>
		/// Maps to ExportPod.ExportPodSuccessDate
		/// </summary>
		virtual public System.DateTime? ExportPodSuccessDate
		{
			get
			{
				DateTime? datetimeValue = base.GetSystemDateTime(ExportPodMetadata.ColumnNames.ExportPodSuccessDate); 
				// A null column stays null, because comparing null with a DateTime is false.
				return (datetimeValue == SqlDateTime.MinValue.Value ? DateTime.MinValue : datetimeValue);
			}
			
			set
			{
				// Null passes through unchanged, because the lifted comparison with null is false.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ExportPodMetadata.ColumnNames.ExportPodSuccessDate, value))
				{
					OnPropertyChanged("ExportPodSuccessDate");
				}
			}
		}	
		/// <summary>
		/// Maps to ExportPod.ExportPodCancelledReason
		/// </summary>
		virtual public System.String ExportPodCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// Only a null column yields defaultValue; a stored empty string is returned as is.
			if (base.GetSystemString(ExportPodMetadata.ColumnNames.ExportPodCancelledReason) == null)
			{
			    return defaultValue;
			}
			else
			{
				return ExportPodCancelledReason;
			}
		}	
		/// <summary>
		/// True for a null column, which the ExportPodCancelledReason getter reports as an empty
		/// string.
		/// </summary>
		virtual public bool ExportPodCancelledReasonIsNull
		{
			get
			{
				return base.GetSystemString(ExportPodMetadata.ColumnNames.ExportPodCancelledReason) == null;
			}
		}

		virtual public System.String ExportPodCancelledReason
		{
			get
			{
				if (base.GetSystemString(ExportPodMetadata.ColumnNames.ExportPodCancelledReason) == null)
				{
					return string.Empty;
				}
				
				return base.GetSystemString(ExportPodMetadata.ColumnNames.ExportPodCancelledReason);
			}
			
			set
			{
				// make sure we don't exceed the maximium length to avoid SqlExecptions
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ExportPodCancelledReason");
				if (colmetadata != null)
				{
					// For example, with max 50 a 60-character value keeps its first 50 characters.
					// When max is 0 or less, no truncation is done.
					int max = (int)colmetadata.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) {
						value = value.Substring(0, max);
					}
				}

				if(base.SetSystemString(ExportPodMetadata.ColumnNames.ExportPodCancelledReason, value))
				{
					OnPropertyChanged("ExportPodCancelledReason");
				}
			}
		}	
		#endregion
		
		#region String Properties

        /// <summary>
        /// Created on first use and not serialized, so after deserialization a fresh one is built
        /// on access.
        /// </summary>
        [BrowsableAttribute(false)]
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
		
		[Serializable]
		public sealed class esStrings
		{		
			/// <summary>
			/// Holds the entity and reads or writes through its typed properties, so their null
			/// handling and change events apply.
			/// </summary>
			public esStrings(esExportPod entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdExportPod
			{
				get
				{
					System.Int64? data = entity.IdExportPod;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged. Text that is not a number makes
					// Convert.ToInt64 throw.
					if(value != null && value.Length > 0) 
						this.entity.IdExportPod = Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignmentPod
			{
				get
				{
					System.Int64? data = entity.IdConsignmentPod;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable column instead of being ignored.
					if(value == null || value.Length == 0) 
						this.entity.IdConsignmentPod = null;
					else
						this.entity.IdConsignmentPod = Convert.ToInt64(value);
				}
			}
				
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.IdExportRule = null;
					else
						this.entity.IdExportRule = Convert.ToInt64(value);
				}
			}
				
			public System.String ExportPodCompleted
			{
				get
				{
					System.Boolean? data = entity.ExportPodCompleted;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False" in any letter case; any
					// other text throws.
					if(value != null && value.Length > 0) 
						this.entity.ExportPodCompleted = Convert.ToBoolean(value);
				}
			}
				
			public System.String ExportPodCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportPodCreatedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so
					// text written under one culture may not parse under another.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						this.entity.ExportPodCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ExportPodSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportPodSuccessDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ExportPodSuccessDate = null;
					else
						this.entity.ExportPodSuccessDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ExportPodCancelledReason
			{
				get
				{
					System.String data = entity.ExportPodCancelledReason;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores NULL here, while assigning "" directly on the entity
					// stores an empty string.
					if(value == null || value.Length == 0) 
						this.entity.ExportPodCancelledReason = null;
					else
						this.entity.ExportPodCancelledReason = Convert.ToString(value);
				}
			}
			

			private esExportPod entity;
		}
		#endregion
		
		#region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				// Column metadata, including CharacterMaxLength, comes from ExportPodMetadata on
				// every access.
				return ExportPodMetadata.Meta();
			}
		}	
		
		public ExportPodQuery Query
		{
			get
			{
				// Built once and cached in the query field; Load replaces the cached instance with
				// the caller's query.
				if (this.query == null)
				{
					this.query = new ExportPodQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(ExportPodQuery query)
		{
            DateTime queryStart = DateTime.UtcNow;
			// After this, Query returns the caller's query, so LastQuery in the log below is the
			// SQL of this load.
			this.query = query;
			this.InitQuery(this.query);
			bool load = this.Query.Load();
            DateTime queryEnd = DateTime.UtcNow;
            // The time is logged with a row count of 1 whether or not a row was found.
            ExportPod.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return load;
		}

		protected void InitQuery(ExportPodQuery query)
		{
			// The load results reach this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
					
			// A query that already has a connection keeps it, so the read-write connection set in
			// LoadByPrimaryKeyDynamic is not replaced.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		private ExportPodQuery query;
		#endregion

		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not column name. An unknown name returns 0.
			esColumnMetadata colmet = this.Meta.Columns.FindByPropertyName(columnName);

			if (colmet != null)
			{
				return (int)colmet.CharacterMaxLength;
			}
			
			return 0;
		}

		#region Statics
	
		#endregion

		/// <summary>
		/// Excluded from serialization; the str getter recreates it when needed.
		/// </summary>
		[NonSerialized()]
		private esStrings  esstrings = null;     
	}
}
