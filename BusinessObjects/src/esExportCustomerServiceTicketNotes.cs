/*
 * Abstract EntitySpaces entity for one ExportCustomerServiceTicketNotes row. A SQL connection name
 * is resolved through SessionData from a database group, and the group can be changed with
 * ForceDataBaseGroup. A primary-key load goes either through a dynamic query or through a stored
 * procedure, depending on the access type. Typed properties read and write base column storage by
 * column name and raise OnPropertyChanged when the base setter reports true. The nested esStrings
 * class gives a string view of the same values, and SetProperty sends a name and value to that
 * view or to the typed property. Load times each query and logs it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportCustomerServiceTicketNotes : esEntity
	{
        /// <summary>
        /// Excluded from serialization; the str getter rebuilds it on demand after deserialization.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings;
        
        /// <summary>
        /// Database group passed to SessionData when resolving the connection name; it defaults to
        /// 0.
        /// </summary>
        internal int forceDatabaseGroup;
        
        public esExportCustomerServiceTicketNotes()
		{
            // The field has no initializer, so it still holds 0 when the constructor body runs.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "Constructor");
		}

        /// <summary>
        /// Call this before Query is first read, because the lazily built query copies the
        /// connection name only once.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportCustomerServiceTicketNotes", "ForceDataBaseGroup");
        }
        
        public object GetColumn(string columnName)
		{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);            
		}		

                
		/// <summary>
		/// The access type configured on the entity's connection chooses between dynamic SQL and
		/// the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idExportCustomerServiceTicketNotes)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportCustomerServiceTicketNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportCustomerServiceTicketNotes);
		}
        
        /// <summary>
        /// Lets the caller choose the access type, overriding the connection's setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idExportCustomerServiceTicketNotes)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportCustomerServiceTicketNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportCustomerServiceTicketNotes);
		}
        
		#region Dynamic Query based Methods
		/// <summary>
		/// Uses a new query carrying the forced database group, then copies the query's connection
		/// name onto the entity so that both use the same connection. Load(query) then replaces the
		/// cached query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idExportCustomerServiceTicketNotes)
		{
            ExportCustomerServiceTicketNotesQuery query = new ExportCustomerServiceTicketNotesQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;  
			
			query.Where(query.IdExportCustomerServiceTicketNotes == idExportCustomerServiceTicketNotes);
			
			return this.Load(query);
		}
		#endregion
		
		#region Stored Procedure Methods

        //EXECUTE dbo.proc_ExportCustomerServiceTicketNotesLoadByPrimaryKey @IdExportCustomerServiceTicketNotes
        private bool LoadByPrimaryKeyStoredProcedure(long idExportCustomerServiceTicketNotes)
        {
		    // The parameter name matches the stored procedure parameter, and the procedure name
		    // comes from es.spLoadByPrimaryKey.
		    esParameters parms = new esParameters(); 
			
			parms.Add("IdExportCustomerServiceTicketNotes",idExportCustomerServiceTicketNotes);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion

		/// <summary>
		/// Each key goes through SetProperty in turn, so an unknown key throws partway through and
		/// leaves the earlier keys applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

        /// <summary>
        /// Looks up a metadata column by property name. A null or string value goes through the
        /// esStrings setters, which parse it: "42" for IdExportRule becomes 42L. Any other value is
        /// assigned only if its runtime type matches exactly, so a boxed Int32 42 does not match
        /// System.Int64 and the column keeps its value.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
						
            if (col != null)
            {
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "IdExportCustomerServiceTicketNotes"                 : this.str.IdExportCustomerServiceTicketNotes = (string)value; break;
				                                                                    
                        case "IdCustomerServiceTicketNotes"                       : this.str.IdCustomerServiceTicketNotes = (string)value; break;
				                                                                    
                        case "IdExportRule"                                       : this.str.IdExportRule = (string)value; break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesCompleted"          : this.str.ExportCustomerServiceTicketNotesCompleted = (string)value; break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesCreatedDate"        : this.str.ExportCustomerServiceTicketNotesCreatedDate = (string)value; break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesSuccessDate"        : this.str.ExportCustomerServiceTicketNotesSuccessDate = (string)value; break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesCancelledReason"    : this.str.ExportCustomerServiceTicketNotesCancelledReason = (string)value; break;
                    }
                }
                else
                {
                    // This switch has no case for the cancelled reason, so a non-string, non-null
                    // value for that column assigns nothing.
                    switch (name)
                    {
                        case "IdExportCustomerServiceTicketNotes"                 : if (value is System.Int64) this.IdExportCustomerServiceTicketNotes = (System.Int64)value; OnPropertyChanged("IdExportCustomerServiceTicketNotes"); break;
				                                                                    
                        case "IdCustomerServiceTicketNotes"                       : if (value is System.Int64) this.IdCustomerServiceTicketNotes = (System.Int64?)value; OnPropertyChanged("IdCustomerServiceTicketNotes"); break;
				                                                                    
                        case "IdExportRule"                                       : if (value is System.Int64) this.IdExportRule = (System.Int64?)value; OnPropertyChanged("IdExportRule"); break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesCompleted"          : if (value is System.Boolean) this.ExportCustomerServiceTicketNotesCompleted = (System.Boolean)value; OnPropertyChanged("ExportCustomerServiceTicketNotesCompleted"); break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesCreatedDate"        : if (value is System.DateTime) this.ExportCustomerServiceTicketNotesCreatedDate = (System.DateTime)value; OnPropertyChanged("ExportCustomerServiceTicketNotesCreatedDate"); break;
				                                                                    
                        case "ExportCustomerServiceTicketNotesSuccessDate"        : if (value is System.DateTime) this.ExportCustomerServiceTicketNotesSuccessDate = (System.DateTime?)value; OnPropertyChanged("ExportCustomerServiceTicketNotesSuccessDate"); break;
                    }
                }
            }
			else if (base.ContainsColumn(name))
            {
				this.SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

		#region Public EntitySpaces DynamicQuery Query Interface

        /// <summary>
        /// Filled lazily by Query, or replaced by Load(query).
        /// </summary>
        private ExportCustomerServiceTicketNotesQuery query;
		
		public ExportCustomerServiceTicketNotesQuery Query
		{
			get
			{
				// Built once; it copies the entity's current connection name and gets the load
				// callback through InitQuery.
				if (this.query == null)
				{
					this.query = new ExportCustomerServiceTicketNotesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}


		/// <summary>
		/// Assigning this.query first means the Query getter returns the query passed in instead of
		/// building a new one. UtcNow keeps the before-to-after span free of local clock changes,
		/// and the log records a row count of 1 and the query's last SQL.
		/// </summary>
		public bool Load(ExportCustomerServiceTicketNotesQuery query)
		{
		    DateTime before = System.DateTime.UtcNow;
            this.query = query;
			this.InitQuery(this.query);
            bool r = this.Query.Load();
            DateTime after = System.DateTime.UtcNow;

            ExportCustomerServiceTicketNotes.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

            return r;
		}

		/// <summary>
		/// Sets the callback that delivers loaded data to this entity. A connection is attached
		/// only if the query has none, so a query that already has its own connection keeps it.
		/// </summary>
		protected void InitQuery(ExportCustomerServiceTicketNotesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
		
    	/// <summary>
    	/// Returns 0 when no column has this property name; otherwise CharacterMaxLength is cast to
    	/// int.
    	/// </summary>
    	public int GetColumnLength(string columnName)
        {
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            return (col != null) ? (int)col.CharacterMaxLength : 0;
        }

        #region String Properties

        /// <summary>
        /// Created lazily, so the field can stay unset after deserialization.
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
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esExportCustomerServiceTicketNotes entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// The getter turns null into an empty string. The setter ignores null or empty input
			/// because this column is not nullable, and Convert.ToInt64 throws FormatException for
			/// "abc" and OverflowException for values outside the Int64 range.
			/// </summary>
			public System.String IdExportCustomerServiceTicketNotes
			{
				get
				{
					System.Int64? data = entity.IdExportCustomerServiceTicketNotes;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) return;
					
					entity.IdExportCustomerServiceTicketNotes = Convert.ToInt64(value);					
				}
			}
				
			/// <summary>
			/// Unlike the key column, this nullable column treats null or empty input as a request
			/// to clear the value.
			/// </summary>
			public System.String IdCustomerServiceTicketNotes
			{
				get
				{
					System.Int64? data = entity.IdCustomerServiceTicketNotes;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
                    {
                        entity.IdCustomerServiceTicketNotes = null;
					}
					else
					{
					    entity.IdCustomerServiceTicketNotes = Convert.ToInt64(value);					
					}
				}
			}
				
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
                    {
                        entity.IdExportRule = null;
					}
					else
					{
					    entity.IdExportRule = Convert.ToInt64(value);					
					}
				}
			}
				
			/// <summary>
			/// Convert.ToBoolean accepts "True" or "false" in any letter case; "1" throws
			/// FormatException. Empty input leaves the flag unchanged.
			/// </summary>
			public System.String ExportCustomerServiceTicketNotesCompleted
			{
				get
				{
					System.Boolean? data = entity.ExportCustomerServiceTicketNotesCompleted;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) return;
					
					entity.ExportCustomerServiceTicketNotesCompleted = Convert.ToBoolean(value);					
				}
			}
				
			/// <summary>
			/// Both ToString and Convert.ToDateTime use the current culture, so a string
			/// round-trips only under the same culture.
			/// </summary>
			public System.String ExportCustomerServiceTicketNotesCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportCustomerServiceTicketNotesCreatedDate;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) return;
					
					entity.ExportCustomerServiceTicketNotesCreatedDate = Convert.ToDateTime(value);					
				}
			}
				
			public System.String ExportCustomerServiceTicketNotesSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportCustomerServiceTicketNotesSuccessDate;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
                    {
                        entity.ExportCustomerServiceTicketNotesSuccessDate = null;
					}
					else
					{
					    entity.ExportCustomerServiceTicketNotesSuccessDate = Convert.ToDateTime(value);					
					}
				}
			}
				
			/// <summary>
			/// The entity property already returns an empty string for null, so this getter sees
			/// null only if that property is overridden.
			/// </summary>
			public System.String ExportCustomerServiceTicketNotesCancelledReason
			{
				get
				{
					System.String data = entity.ExportCustomerServiceTicketNotesCancelledReason;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
                    {
                        entity.ExportCustomerServiceTicketNotesCancelledReason = null;
					}
					else
					{
					    entity.ExportCustomerServiceTicketNotesCancelledReason = Convert.ToString(value);					
					}
				}
			}
			

			/// <summary>
			/// Back reference that every string property reads from and writes to.
			/// </summary>
			private esExportCustomerServiceTicketNotes entity;
		}
		#endregion
		
		#region Implement interface for Metadata

		/// <summary>
		/// Returns the shared metadata instance, which supplies column lookups such as
		/// FindByPropertyName.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ExportCustomerServiceTicketNotesMetadata.Meta(); }
		}

		#endregion

        #region Properies
        
        /// <summary>
        /// Reading this before the column has a value throws InvalidOperationException from
        /// Nullable.Value.
        /// </summary>
        public virtual System.Int64 IdExportCustomerServiceTicketNotes
        {
            get
            {
                return base.GetSystemInt64(ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdExportCustomerServiceTicketNotes).Value;                                        
            }
            
            set
            {
				if(base.SetSystemInt64(ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdExportCustomerServiceTicketNotes, value)) OnPropertyChanged("IdExportCustomerServiceTicketNotes");
            }
        }	
        	
        public virtual System.Int64? IdCustomerServiceTicketNotes
        {
            get
            {
                return base.GetSystemInt64(ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes);                                        
            }
            
            set
            {
				if(base.SetSystemInt64(ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdCustomerServiceTicketNotes, value)) OnPropertyChanged("IdCustomerServiceTicketNotes");
            }
        }	
        	
        public virtual System.Int64? IdExportRule
        {
            get
            {
                return base.GetSystemInt64(ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdExportRule);                                        
            }
            
            set
            {
				if(base.SetSystemInt64(ExportCustomerServiceTicketNotesMetadata.ColumnNames.IdExportRule, value)) OnPropertyChanged("IdExportRule");
            }
        }	
        	
        /// <summary>
        /// Reading this while the column is null also throws InvalidOperationException.
        /// </summary>
        public virtual System.Boolean ExportCustomerServiceTicketNotesCompleted
        {
            get
            {
                return base.GetSystemBoolean(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCompleted).Value;                                        
            }
            
            set
            {
				if(base.SetSystemBoolean(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCompleted, value)) OnPropertyChanged("ExportCustomerServiceTicketNotesCompleted");
            }
        }	
        	
        /// <summary>
        /// Values earlier than SqlDateTime.MinValue, the earliest SQL Server datetime, are stored
        /// as that minimum. On read the minimum is mapped back to DateTime.MinValue, so
        /// DateTime.MinValue round-trips, and a stored value equal to the SQL minimum also reads
        /// back as DateTime.MinValue.
        /// </summary>
        public virtual System.DateTime ExportCustomerServiceTicketNotesCreatedDate
        {
            get
            {
                System.DateTime returnValue = base.GetSystemDateTime(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCreatedDate).Value;              
                if (returnValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue; else return returnValue;
            }
            
            set
            {
                System.DateTime valueToSet = value;
                
                // If the DateTime is out of range
                if (valueToSet < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    valueToSet = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                }

                if (base.SetSystemDateTime(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCreatedDate, valueToSet)) OnPropertyChanged("ExportCustomerServiceTicketNotesCreatedDate");
            }
        }	
        	
        /// <summary>
        /// Same clamping and mapping as the created date, except that null passes through unchanged
        /// both ways.
        /// </summary>
        public virtual System.DateTime? ExportCustomerServiceTicketNotesSuccessDate
        {
            get
            {
                System.DateTime? returnValue = base.GetSystemDateTime(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesSuccessDate);              
                if (returnValue != null && returnValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue; else return returnValue;
            }
            
            set
            {
                System.DateTime? valueToSet = value;
                
                // If the DateTime is out of range
                if (valueToSet != null)
                {
                    if (valueToSet < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    {
                        valueToSet = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    }

                }

                if (base.SetSystemDateTime(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesSuccessDate, valueToSet)) OnPropertyChanged("ExportCustomerServiceTicketNotesSuccessDate");
            }
        }	
        	
        /// <summary>
        /// Null reads as an empty string; use the IsNull property or OrDefaultValue to tell null
        /// apart from empty.
        /// </summary>
        public virtual System.String ExportCustomerServiceTicketNotesCancelledReason
        {
            get
            {
                if (base.GetSystemString(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason) == null)
                    return String.Empty;
            
                return (System.String)base.GetSystemString(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason);
            }
            
            set
            {
            	// Use the MetaData to enforce max length
            	esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ExportCustomerServiceTicketNotesMetadata.PropertyNames.ExportCustomerServiceTicketNotesCancelledReason);
            	if (col != null)
            	{
            	    // A limit of 0 or less, or no metadata column, disables truncation. With a
            	    // limit of 100, a 120-character value keeps its first 100 characters.
            	    int maxLengthToUse = System.Convert.ToInt32(col.CharacterMaxLength);
            	
            	    if (value != null && value.Length > maxLengthToUse && maxLengthToUse > 0)
            	    {
					    // Enforce length auto-magically :) 
					    value = value.Substring(0, maxLengthToUse);
				    }
            	}
				
				if (base.SetSystemString(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason, value)) 
				    OnPropertyChanged("ExportCustomerServiceTicketNotesCancelledReason");
            }
        }	
        
        /// <summary>
        /// Unlike the property getter, this returns the caller's default instead of an empty string
        /// when the column is null.
        /// </summary>
        public virtual System.String ExportCustomerServiceTicketNotesCancelledReasonOrDefaultValue(System.String defaultValue)
        {
            if (base.GetSystemString(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason) == null)
                return defaultValue;
            
            return (System.String)base.GetSystemString(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason);
        }
        
        /// <summary>
        /// True only when the stored value is null; an empty string gives false.
        /// </summary>
        public virtual System.Boolean ExportCustomerServiceTicketNotesCancelledReasonIsNull { get { return base.GetSystemString(ExportCustomerServiceTicketNotesMetadata.ColumnNames.ExportCustomerServiceTicketNotesCancelledReason) == null; } }
        
        #endregion
	}
}
