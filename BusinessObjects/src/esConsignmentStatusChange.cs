/*
 * Maps one consignment status change row onto typed properties, storing and reading every column
 * through the esEntity base getters and setters. The connection name comes from SessionData, keyed
 * by a forced database group that is 0 at construction and can be reset with ForceDataBaseGroup
 * before loading. A row loads by primary key through either a dynamic query or a stored procedure,
 * and Load wires the query to this entity, runs it and logs its timing. A parallel string view
 * (str) parses and formats the same columns, and SetProperty routes name/value pairs to either
 * view depending on the value's runtime type.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;
	using System.Collections.Generic;

	/// <summary>
	/// Abstract entity base marked Serializable; the esStrings helper it caches is excluded from
	/// serialization and rebuilt on demand.
	/// </summary>
	[Serializable]
	public abstract class esConsignmentStatusChange : esEntity
	{

		/// <summary>
		/// Database group passed to SessionData when picking the connection name. It is still 0
		/// when the constructor runs, so a different group only takes effect after
		/// ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// The connection name is resolved here with group 0; the two trailing strings passed to
		/// GetSqlConnName name this entity and the calling member.
		/// </summary>
		public esConsignmentStatusChange()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusChange", "Constructor");
		}

		/// <summary>
		/// Stores the group, then recomputes the connection name at once. Call it before
		/// LoadByPrimaryKey, because the dynamic load copies this group into its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusChange", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads the raw column from the base entity, then passes that value and the column name to
		/// GlobalMetadata.GetColumnCheck, whose result is returned.
		/// </summary>
		public object GetColumn(string columnName)
		{
      return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Picks the load path from the access type already set on the entity's connection:
		/// DynamicSQL builds a query, and any other access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idConsignmentStatusChange)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentStatusChange);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentStatusChange);
		}
		
		/// <summary>
		/// Same dispatch as the other overload, but the caller chooses the access type, so the
		/// connection's own SqlAccessType setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, Int64 idConsignmentStatusChange)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentStatusChange);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentStatusChange);
		}

		/// <summary>
		/// Builds a query filtered on the primary key and loads it through Load, so the
		/// OnQueryLoaded delegate and the performance log both apply.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idConsignmentStatusChange)
		{
			var query = new ConsignmentStatusChangeQuery();
			// The query gets the same forced group as the entity, so it resolves its connection
			// against the same database group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
      query.Where(query.IdConsignmentStatusChange == idConsignmentStatusChange);
		    // Copies the query's connection name back onto the entity. This keeps the entity bound
		    // to the connection the query chose after ReadWriteDb, so later operations go to the
		    // same database.
		    base.es.Connection.Name = query.es2.Connection.Name;			
			return this.Load(query);
		}
        
		/// <summary>
		/// Calls the procedure named in es.spLoadByPrimaryKey with a single parameter named
		/// IdConsignmentStatusChange. This path does not go through Load, so it writes no
		/// performance log entry and leaves the connection name unchanged.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idConsignmentStatusChange)
		{
		    EntitySpaces.Interfaces.esParameters parms = new esParameters();
		    parms.Add("IdConsignmentStatusChange",idConsignmentStatusChange);		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each dictionary entry through SetProperty, so an unknown key throws partway
		/// through and leaves earlier entries already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolves the name against column metadata first. Null or string values are parsed
		/// through the str view, other values are assigned to the typed property, names known only
		/// as extra columns go to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value also lands here, so the str setter decides its meaning. For
				// example, null on IdConsignment clears it, while null on
				// IdConsignmentStatusChange leaves the key unchanged.
				if (value == null || value is string)
				{
        switch (name)
				{
					case "IdConsignmentStatusChange": this.str.IdConsignmentStatusChange = (string)value; break; 							
					case "IdConsignment": this.str.IdConsignment = (string)value; break; 							
					case "ConsignmentStatusChangeDate": this.str.ConsignmentStatusChangeDate = (string)value; break; 							
					case "ConsignmentLastStatus": this.str.ConsignmentLastStatus = (string)value; break; 							
					case "ConsignmentCurrentStatus": this.str.ConsignmentCurrentStatus = (string)value; break; 							
					case "ConsignmentTriggeredByIdUser": this.str.ConsignmentTriggeredByIdUser = (string)value; break; 							
					case "ConsignmentStatusChangeStatus": this.str.ConsignmentStatusChangeStatus = (string)value; break; 							
					case "IdClient": this.str.IdClient = (string)value; break; 							
					case "ConsignmentStatusReplicateStatus": this.str.ConsignmentStatusReplicateStatus = (string)value; break; 							
					case "ConsignmentStatusByUsername": this.str.ConsignmentStatusByUsername = (string)value; break; 							
					case "ConsignmentStatusChangePickupRelated": this.str.ConsignmentStatusChangePickupRelated = (string)value; break; 							
					case "ConsignmentStatusChangeNotes": this.str.ConsignmentStatusChangeNotes = (string)value; break; 							
					case "ConsignmentStatusChangeDateIdTimeZone": this.str.ConsignmentStatusChangeDateIdTimeZone = (string)value; break; 							
					case "ConsignmentStatusInternalImport": this.str.ConsignmentStatusInternalImport = (string)value; break; 							
					case "ConsignmentStatusIdImportRule": this.str.ConsignmentStatusIdImportRule = (string)value; break; 							
					case "ConsignmentStatusApiImportTag": this.str.ConsignmentStatusApiImportTag = (string)value; break; 							
					case "ConsignmentStatusAgentIdClient": this.str.ConsignmentStatusAgentIdClient = (string)value; break; 							
					case "ConsignmentStatusTag": this.str.ConsignmentStatusTag = (string)value; break; 							
				}
				}
				else
				{
					// Each case assigns only when the runtime type matches exactly, so a boxed
					// Int32 given for an Int64 column is not assigned. OnPropertyChanged still
					// fires in that case. Text columns have no case here, so a non-string value
					// for them matches nothing and is ignored.
					switch (name)
					{
						case "IdConsignmentStatusChange":
							if (value == null || value is Int64)
								this.IdConsignmentStatusChange = (Int64)value;
							OnPropertyChanged("IdConsignmentStatusChange");
							break;
						case "IdConsignment":
							if (value == null || value is Int64)
								this.IdConsignment = (Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "ConsignmentStatusChangeDate":
							if (value == null || value is DateTime)
								this.ConsignmentStatusChangeDate = (DateTime)value;
							OnPropertyChanged("ConsignmentStatusChangeDate");
							break;
						case "ConsignmentLastStatus":
							if (value == null || value is Int32)
								this.ConsignmentLastStatus = (Int32)value;
							OnPropertyChanged("ConsignmentLastStatus");
							break;
						case "ConsignmentCurrentStatus":
							if (value == null || value is Int32)
								this.ConsignmentCurrentStatus = (Int32)value;
							OnPropertyChanged("ConsignmentCurrentStatus");
							break;
						case "ConsignmentTriggeredByIdUser":
							if (value == null || value is Int64)
								this.ConsignmentTriggeredByIdUser = (Int64?)value;
							OnPropertyChanged("ConsignmentTriggeredByIdUser");
							break;
						case "ConsignmentStatusChangeStatus":
							if (value == null || value is Int32)
								this.ConsignmentStatusChangeStatus = (Int32)value;
							OnPropertyChanged("ConsignmentStatusChangeStatus");
							break;
						case "IdClient":
							if (value == null || value is Int64)
								this.IdClient = (Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ConsignmentStatusReplicateStatus":
							if (value == null || value is Int32)
								this.ConsignmentStatusReplicateStatus = (Int32?)value;
							OnPropertyChanged("ConsignmentStatusReplicateStatus");
							break;
						case "ConsignmentStatusChangePickupRelated":
							if (value == null || value is bool)
								this.ConsignmentStatusChangePickupRelated = (bool?)value;
							OnPropertyChanged("ConsignmentStatusChangePickupRelated");
							break;
						case "ConsignmentStatusChangeDateIdTimeZone":
							if (value == null || value is Int64)
								this.ConsignmentStatusChangeDateIdTimeZone = (Int64?)value;
							OnPropertyChanged("ConsignmentStatusChangeDateIdTimeZone");
							break;
						case "ConsignmentStatusInternalImport":
							if (value == null || value is bool)
								this.ConsignmentStatusInternalImport = (bool?)value;
							OnPropertyChanged("ConsignmentStatusInternalImport");
							break;
						case "ConsignmentStatusIdImportRule":
							if (value == null || value is Int64)
								this.ConsignmentStatusIdImportRule = (Int64?)value;
							OnPropertyChanged("ConsignmentStatusIdImportRule");
							break;
						case "ConsignmentStatusAgentIdClient":
							if (value == null || value is Int64)
								this.ConsignmentStatusAgentIdClient = (Int64?)value;
							OnPropertyChanged("ConsignmentStatusAgentIdClient");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns present in the loaded data but absent from the metadata, such as
				// extra columns a query selected; the value is stored as given.
				base.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a mapped property nor a loaded column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Primary key exposed as non-nullable: the getter unwraps the base value with .Value.
		/// </summary>
		public virtual Int64 IdConsignmentStatusChange
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.IdConsignmentStatusChange).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.IdConsignmentStatusChange, value))
				{
					this.OnPropertyChanged("IdConsignmentStatusChange");
				}
			}
		}
		
		/// <summary>
		/// Cached related Client for IdClient. The IdClient setter nulls it whenever the key
		/// changes, so a stale related object is never kept for a new key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient = null;
		
		/// <summary>
		/// Cached related Consignment, cleared by the IdConsignment setter in the same way.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByIdConsignment = null;
		
		public virtual Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				// The base setter returns true only when it reports a change, so the cache reset
				// and both change notifications happen only then.
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.IdConsignment, value))
				{
					// Drops the cached Consignment and announces UpToConsignmentByIdConsignment as
					// well, so bindings on the related object refresh along with the key.
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		/// <summary>
		/// Nullable in storage but exposed as non-nullable. The setter raises any date below
		/// SqlDateTime.MinValue up to that minimum, and the getter maps that minimum back to
		/// DateTime.MinValue.
		/// </summary>
		public virtual DateTime ConsignmentStatusChangeDate
		{
			get
			{
				DateTime? data = base.GetSystemDateTime(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDate);

        System.DateTime dataval = data.Value;
        
        // Round trip example: setting DateTime.MinValue stores SqlDateTime.MinValue, because SQL
        // datetime cannot hold earlier dates; reading it back returns DateTime.MinValue, so
        // callers see the value they set.
        if (dataval == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
        {
          data = System.DateTime.MinValue;
        }
        
        return data.Value;
			}
			
			set
			{
        System.DateTime convertTempValue = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        
        // The second assignment to convertTempValue repeats the first; only the clamping of value
        // matters here.
        if (value < convertTempValue)
        {
          convertTempValue = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
          value = convertTempValue;
        }
        
        if(base.SetSystemDateTime(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDate, value))
				{
					this.OnPropertyChanged("ConsignmentStatusChangeDate");
				}
			}
		}
		
		public virtual Int32 ConsignmentLastStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentLastStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentLastStatus, value))
				{
					this.OnPropertyChanged("ConsignmentLastStatus");
				}
			}
		}
		
		public virtual Int32 ConsignmentCurrentStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentCurrentStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentCurrentStatus, value))
				{
					this.OnPropertyChanged("ConsignmentCurrentStatus");
				}
			}
		}
		
		public virtual Int64? ConsignmentTriggeredByIdUser
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentTriggeredByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentTriggeredByIdUser, value))
				{
					this.OnPropertyChanged("ConsignmentTriggeredByIdUser");
				}
			}
		}
		
		public virtual Int32 ConsignmentStatusChangeStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeStatus, value))
				{
					this.OnPropertyChanged("ConsignmentStatusChangeStatus");
				}
			}
		}
		
		public virtual Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// Same change-gated pattern as IdConsignment: the cached Client is cleared and
				// both names are announced.
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so its str counterpart maps an empty string to null rather than ignoring it.
		/// </summary>
		public virtual Int32? ConsignmentStatusReplicateStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusReplicateStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusReplicateStatus, value))
				{
					this.OnPropertyChanged("ConsignmentStatusReplicateStatus");
				}
			}
		}
		
		/// <summary>
		/// Tests the raw stored value, not the property, because the property turns null into an
		/// empty string. A stored empty string therefore returns the empty string, not
		/// defaultValue.
		/// </summary>
		public virtual string ConsignmentStatusByUsernameOrDefaultValue(string defaultValue)
		{
			// returns default value if field is null else field value
			return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername) == null) ? defaultValue : this.ConsignmentStatusByUsername; 
		}		
        
        /// <summary>
        /// Distinguishes a database null from an empty string, which the
        /// ConsignmentStatusByUsername getter cannot do.
        /// </summary>
        public virtual bool ConsignmentStatusByUsernameIsNull
        {          
            get
            {
                return base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername) == null;
            }
        }
       
        public virtual string ConsignmentStatusByUsername
		{
			get
			{
				// shows empty string '' if value is DBNull otherwise value
				return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername) == null) ? string.Empty : base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername); 	
            }
			
			set
			{
			    // Looks up the column's maximum length so oversize input is cut instead of
			    // reaching the database at full length.
			    EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ConsignmentStatusChangeMetadata.PropertyNames.ConsignmentStatusByUsername);
                if (colmeta != null) 
                {				    
                    int max = Convert.ToInt32(colmeta.CharacterMaxLength);
                    // Truncates only when max is positive. With max 50, a 60-character name keeps
                    // its first 50 characters. A max of 0 or less, or no metadata at all, stores
                    // the value unchanged.
                    if (value != null && value.Length > max && max > 0) 
                    {
                        value = value.Substring(0, max);
                    }
                }
                if(base.SetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername, value))
				{
					this.OnPropertyChanged("ConsignmentStatusByUsername");
				}
			}
        }
		
		public virtual bool? ConsignmentStatusChangePickupRelated
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangePickupRelated);
			}
			
			set
			{
				if(base.SetSystemBoolean(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangePickupRelated, value))
				{
					this.OnPropertyChanged("ConsignmentStatusChangePickupRelated");
				}
			}
		}
		
		/// <summary>
		/// Returns defaultValue only for a database null; see the username variant for the
		/// empty-string case.
		/// </summary>
		public virtual string ConsignmentStatusChangeNotesOrDefaultValue(string defaultValue)
		{
			// returns default value if field is null else field value
			return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes) == null) ? defaultValue : this.ConsignmentStatusChangeNotes; 
		}		
        
        public virtual bool ConsignmentStatusChangeNotesIsNull
        {          
            get
            {
                return base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes) == null;
            }
        }
       
        public virtual string ConsignmentStatusChangeNotes
		{
			get
			{
				// shows empty string '' if value is DBNull otherwise value
				return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes) == null) ? string.Empty : base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes); 	
            }
			
			set
			{
			    // Same truncation rule as the username setter, using this column's own metadata
			    // length.
			    EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ConsignmentStatusChangeMetadata.PropertyNames.ConsignmentStatusChangeNotes);
                if (colmeta != null) 
                {				    
                    int max = Convert.ToInt32(colmeta.CharacterMaxLength);
                    if (value != null && value.Length > max && max > 0) 
                    {
                        value = value.Substring(0, max);
                    }
                }
                if(base.SetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes, value))
				{
					this.OnPropertyChanged("ConsignmentStatusChangeNotes");
				}
			}
        }
		
		public virtual Int64? ConsignmentStatusChangeDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDateIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDateIdTimeZone, value))
				{
					this.OnPropertyChanged("ConsignmentStatusChangeDateIdTimeZone");
				}
			}
		}
		
		public virtual bool? ConsignmentStatusInternalImport
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusInternalImport);
			}
			
			set
			{
				if(base.SetSystemBoolean(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusInternalImport, value))
				{
					this.OnPropertyChanged("ConsignmentStatusInternalImport");
				}
			}
		}
		
		public virtual Int64? ConsignmentStatusIdImportRule
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusIdImportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusIdImportRule, value))
				{
					this.OnPropertyChanged("ConsignmentStatusIdImportRule");
				}
			}
		}
		
		/// <summary>
		/// Default applies only when the stored value is null.
		/// </summary>
		public virtual string ConsignmentStatusApiImportTagOrDefaultValue(string defaultValue)
		{
			// returns default value if field is null else field value
			return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag) == null) ? defaultValue : this.ConsignmentStatusApiImportTag; 
		}		
        
        public virtual bool ConsignmentStatusApiImportTagIsNull
        {          
            get
            {
                return base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag) == null;
            }
        }
       
        public virtual string ConsignmentStatusApiImportTag
		{
			get
			{
				// shows empty string '' if value is DBNull otherwise value
				return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag) == null) ? string.Empty : base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag); 	
            }
			
			set
			{
			    // Truncated to the column's maximum length when that length is positive.
			    EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ConsignmentStatusChangeMetadata.PropertyNames.ConsignmentStatusApiImportTag);
                if (colmeta != null) 
                {				    
                    int max = Convert.ToInt32(colmeta.CharacterMaxLength);
                    if (value != null && value.Length > max && max > 0) 
                    {
                        value = value.Substring(0, max);
                    }
                }
                if(base.SetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag, value))
				{
					this.OnPropertyChanged("ConsignmentStatusApiImportTag");
				}
			}
        }
		
		public virtual Int64? ConsignmentStatusAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusAgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusAgentIdClient, value))
				{
					this.OnPropertyChanged("ConsignmentStatusAgentIdClient");
				}
			}
		}
		
		/// <summary>
		/// Default applies only when the stored value is null.
		/// </summary>
		public virtual string ConsignmentStatusTagOrDefaultValue(string defaultValue)
		{
			// returns default value if field is null else field value
			return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag) == null) ? defaultValue : this.ConsignmentStatusTag; 
		}		
        
        public virtual bool ConsignmentStatusTagIsNull
        {          
            get
            {
                return base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag) == null;
            }
        }
       
        public virtual string ConsignmentStatusTag
		{
			get
			{
				// shows empty string '' if value is DBNull otherwise value
				return (base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag) == null) ? string.Empty : base.GetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag); 	
            }
			
			set
			{
			    // Truncated to the column's maximum length when that length is positive.
			    EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ConsignmentStatusChangeMetadata.PropertyNames.ConsignmentStatusTag);
                if (colmeta != null) 
                {				    
                    int max = Convert.ToInt32(colmeta.CharacterMaxLength);
                    if (value != null && value.Length > max && max > 0) 
                    {
                        value = value.Substring(0, max);
                    }
                }
                if(base.SetSystemString(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag, value))
				{
					this.OnPropertyChanged("ConsignmentStatusTag");
				}
			}
        }

		/// <summary>
		/// Lazily creates the string view on first use. Because the backing field is NonSerialized,
		/// a deserialized entity starts with null here and gets a fresh view on its next access.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esConsignmentStatusChange.esStrings str
		{
			get
			{
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
					
				return esstrings;
			}
		}

		/// <summary>
		/// String view over the entity: each getter formats the typed property and each setter
		/// parses text back into it through System.Convert, so the typed properties' change
		/// notifications and truncation still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentStatusChange entity)
			{
				this.entity = entity;
			}

			private esConsignmentStatusChange entity;
		
			public string IdConsignmentStatusChange
			{
				get
				{
					// The primary key's boxed Int64 is never null, so this always formats the
					// number.
					object obj = entity.IdConsignmentStatusChange;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					// Non-nullable column: a null or empty string leaves the current value in
					// place, and text that is not a number throws from Convert.ToInt64.
					if(value != null && value.Length > 0)
					{
						entity.IdConsignmentStatusChange = Convert.ToInt64(value);
				    }
				}
			}
			
			public string IdConsignment
			{
				get
				{
					// A nullable with no value boxes to null, so an unset IdConsignment returns an
					// empty string instead of throwing.
					object obj = entity.IdConsignment;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					// Nullable column: an empty string clears the value, so a blank form field
					// maps to a database null.
					if(value == null || value.Length == 0)
					{
						entity.IdConsignment = null;
					}
					else
					{
						entity.IdConsignment = Convert.ToInt64(value);
					}
				}
			}
			
			public string ConsignmentStatusChangeDate
			{
				get
				{
					// Formatted with the current culture, so the text differs between cultures and
					// must be parsed back under the same culture.
					object obj = entity.ConsignmentStatusChangeDate;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					// An empty string is ignored. Non-empty text is parsed by Convert.ToDateTime
					// and then clamped by the typed setter if it falls below SqlDateTime.MinValue.
					if(value != null && value.Length > 0)
					{
						entity.ConsignmentStatusChangeDate = Convert.ToDateTime(value);
				    }
				}
			}
			
			public string ConsignmentLastStatus
			{
				get
				{
					object obj = entity.ConsignmentLastStatus;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					// Non-nullable status column: empty input is ignored rather than zeroed.
					if(value != null && value.Length > 0)
					{
						entity.ConsignmentLastStatus = Convert.ToInt32(value);
				    }
				}
			}
			
			public string ConsignmentCurrentStatus
			{
				get
				{
					object obj = entity.ConsignmentCurrentStatus;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.ConsignmentCurrentStatus = Convert.ToInt32(value);
				    }
				}
			}
			
			public string ConsignmentTriggeredByIdUser
			{
				get
				{
					object obj = entity.ConsignmentTriggeredByIdUser;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentTriggeredByIdUser = null;
					}
					else
					{
						entity.ConsignmentTriggeredByIdUser = Convert.ToInt64(value);
					}
				}
			}
			
			public string ConsignmentStatusChangeStatus
			{
				get
				{
					object obj = entity.ConsignmentStatusChangeStatus;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.ConsignmentStatusChangeStatus = Convert.ToInt32(value);
				    }
				}
			}
			
			public string IdClient
			{
				get
				{
					object obj = entity.IdClient;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdClient = null;
					}
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public string ConsignmentStatusReplicateStatus
			{
				get
				{
					object obj = entity.ConsignmentStatusReplicateStatus;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusReplicateStatus = null;
					}
					else
					{
						entity.ConsignmentStatusReplicateStatus = Convert.ToInt32(value);
					}
				}
			}
			
			public string ConsignmentStatusByUsername
			{
				get
				{
					object obj = entity.ConsignmentStatusByUsername;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					// Null and empty both clear the column, so an empty name is stored as a
					// database null, not as an empty string.
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusByUsername = null;
					}
					else
					{
						entity.ConsignmentStatusByUsername = Convert.ToString(value);
					}
				}
			}
			
			public string ConsignmentStatusChangePickupRelated
			{
				get
				{
					object obj = entity.ConsignmentStatusChangePickupRelated;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusChangePickupRelated = null;
					}
					else
					{
						// Convert.ToBoolean accepts "True" or "False" in any letter case; text
						// such as "1" or "yes" throws a FormatException.
						entity.ConsignmentStatusChangePickupRelated = Convert.ToBoolean(value);
					}
				}
			}
			
			public string ConsignmentStatusChangeNotes
			{
				get
				{
					object obj = entity.ConsignmentStatusChangeNotes;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						// Null and empty both clear the notes, so reading them back through str
						// gives an empty string and NotesIsNull gives true.
						entity.ConsignmentStatusChangeNotes = null;
					}
					else
					{
						entity.ConsignmentStatusChangeNotes = Convert.ToString(value);
					}
				}
			}
			
			public string ConsignmentStatusChangeDateIdTimeZone
			{
				get
				{
					object obj = entity.ConsignmentStatusChangeDateIdTimeZone;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusChangeDateIdTimeZone = null;
					}
					else
					{
						entity.ConsignmentStatusChangeDateIdTimeZone = Convert.ToInt64(value);
					}
				}
			}
			
			public string ConsignmentStatusInternalImport
			{
				get
				{
					object obj = entity.ConsignmentStatusInternalImport;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusInternalImport = null;
					}
					else
					{
						entity.ConsignmentStatusInternalImport = Convert.ToBoolean(value);
					}
				}
			}
			
			public string ConsignmentStatusIdImportRule
			{
				get
				{
					object obj = entity.ConsignmentStatusIdImportRule;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusIdImportRule = null;
					}
					else
					{
						entity.ConsignmentStatusIdImportRule = Convert.ToInt64(value);
					}
				}
			}
			
			public string ConsignmentStatusApiImportTag
			{
				get
				{
					object obj = entity.ConsignmentStatusApiImportTag;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusApiImportTag = null;
					}
					else
					{
						entity.ConsignmentStatusApiImportTag = Convert.ToString(value);
					}
				}
			}
			
			public string ConsignmentStatusAgentIdClient
			{
				get
				{
					object obj = entity.ConsignmentStatusAgentIdClient;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusAgentIdClient = null;
					}
					else
					{
						entity.ConsignmentStatusAgentIdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public string ConsignmentStatusTag
			{
				get
				{
					object obj = entity.ConsignmentStatusTag;
					
					if(obj != null)
					{
						return System.Convert.ToString(obj);
					}
					else
					{
						return String.Empty;
					}
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ConsignmentStatusTag = null;
					}
					else
					{
						entity.ConsignmentStatusTag = Convert.ToString(value);
					}
				}
			}
		}


		#region QUERY LOGIC
		/// <summary>
		/// Metadata used by SetProperty name lookups, the string setters' length limits and
		/// GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentStatusChangeMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Lazily creates a query bound to this entity: the connection name is copied before
		/// InitQuery, so the query targets the entity's current database.
		/// </summary>
		public ConsignmentStatusChangeQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ConsignmentStatusChangeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
				

		/// <summary>
		/// Holds either the lazily built query or the last one passed to Load, which then replaces
		/// it.
		/// </summary>
		private ConsignmentStatusChangeQuery query;

		/// <summary>
		/// Replaces the cached query with the one given, wires it to this entity, loads it, then
		/// logs the elapsed UTC time with a row count of 1 and the last SQL text. Returns the
		/// query's own load result.
		/// </summary>
		public bool Load(ConsignmentStatusChangeQuery query)
		{			
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the query just stored, so this loads the caller's query and not a
			// new one.
			bool _value = this.Query.Load();
			DateTime dtStop = DateTime.UtcNow;
																		
			// Runs after the load, so LastQuery holds the statement that just executed.
			ConsignmentStatusChange.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return _value;
		}
		
		protected void InitQuery(ConsignmentStatusChangeQuery query)
		{
			// Routes loaded rows back into this entity through OnQueryLoaded; without it the
			// query's results would not fill the entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Keeps a connection the query already has, such as one chosen by ForceDataBaseGroup
			// and ReadWriteDb, and only falls back to the entity's connection when there is none.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		
		/// <summary>
		/// Returns the metadata character limit for a property name. Unknown names give 0, which
		/// the string setters also treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName) {
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colmeta != null)
            {
                return Convert.ToInt32(colmeta.CharacterMaxLength);
            }

            return 0;
        }
		
		/// <summary>
		/// Excluded from serialization because it only wraps this entity; str rebuilds it after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esConsignmentStatusChange.esStrings esstrings;
	}
}
