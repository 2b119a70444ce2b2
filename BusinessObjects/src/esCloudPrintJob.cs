/*
 * Abstract EntitySpaces entity for one CloudPrintJob row. It resolves its connection name through
 * SessionData for a chosen database group, and loads a row by key either with a dynamic query or
 * with the stored procedure named by es.spLoadByPrimaryKey. It exposes the columns as typed
 * properties that normalise nulls, clamp dates to the SQL datetime range and cut strings to the
 * column length. A nested string adapter lets SetProperty accept text input. The instance keeps
 * state across calls: the connection name, a cached query, the adapter and three cached related
 * objects. Call ForceDataBaseGroup before the first load or Query access, because the query copies
 * the connection name only once, when it is created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CloudPrintJob' table
	/// </summary>

	[Serializable]
	public abstract class esCloudPrintJob : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// name is resolved for the default group. The last two literals are passed to
		/// GetSqlConnName along with the group.
		/// </summary>
		public esCloudPrintJob()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "Constructor");
		}
		
		/// <summary>
		/// Selects the database group used to resolve the connection name of this entity.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stores the group first, because LoadByPrimaryKeyDynamic reads this field later. It
			// then re-resolves the entity's connection name, but a query already cached in the
			// query field keeps the name it copied when it was created.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Database group passed to GetSqlConnName and to every query built by
		/// LoadByPrimaryKeyDynamic. 0 means none has been forced.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Not marked override, so a call made through an esEntity reference runs the base method
		/// and skips GlobalMetadata.GetColumnCheck. Only calls typed as this class or a subclass
		/// get the checked value.
		/// </summary>
		public object GetColumn(string columnName)
		{
			object obj = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(obj, columnName);			
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity using LoadByPrimaryKey
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idCloudPrintJob)
		{
			// Picks the load path from the SqlAccessType of the entity's current connection. Any
			// value other than DynamicSQL goes to the stored procedure.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCloudPrintJob);
			else
				return LoadByPrimaryKeyStoredProcedure(idCloudPrintJob);
		}

		/// <summary>
		/// Loads an entity using LoadByPrimaryKey 
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idCloudPrintJob)
		{
			// Same dispatch, but the caller chooses the access type and the connection setting is
			// ignored.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCloudPrintJob);
			else
				return LoadByPrimaryKeyStoredProcedure(idCloudPrintJob);
		}

		/// <summary>
		/// Loads an entity using LoadByPrimaryKey 
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idCloudPrintJob)
		{
			// Builds a fresh query for the same database group as this entity, so the key lookup
			// runs against the group chosen by ForceDataBaseGroup.
			BusinessObjects.CloudPrintJobQuery query = new BusinessObjects.CloudPrintJobQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.ReadWriteDb();
			
			// ReadWriteDb runs before this copy, so the entity adopts whatever connection name the
			// query holds after that call. Later saves through this entity then use the same name
			// as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdCloudPrintJob ==  idCloudPrintJob);
			
			// Load stores this query in the query field, replacing any query cached earlier. It
			// returns the result of the query's Load.
			return this.Load(query);
		}

		/// <summary>
		/// Loads an entity using LoadByPrimaryKey 
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idCloudPrintJob)
		{
			// The parameter name must match the one the stored procedure named by
			// es.spLoadByPrimaryKey expects.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdCloudPrintJob", idCloudPrintJob);

			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, 
									this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
		
		/// <summary>
		/// Each key is cast to string, so a non-string key throws InvalidCastException. Entries are
		/// applied one at a time, so an exception from SetProperty leaves earlier entries already
		/// set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values) 
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value) 
		{
			// Three cases. A mapped property goes through the switches below. A column that is not
			// a mapped property goes to SetColumn. Any other name throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings adapter, which parses text. For
				// example, "42" for IdClient becomes Convert.ToInt64("42") = 42 and then the
				// IdClient setter runs. Null clears the nullable columns, but it leaves
				// IdCloudPrintJob, CloudPrintJobStatus and CloudPrintJobCreatedDate unchanged,
				// because their adapter setters ignore null and empty text.
				if(value == null || value is System.String)
				{
					switch (name) {
		
						case "IdCloudPrintJob": 
							this.str.IdCloudPrintJob = (string)value; 
							break;								
						case "IdClient": 
							this.str.IdClient = (string)value; 
							break;								
						case "CloudPrintJobStatus": 
							this.str.CloudPrintJobStatus = (string)value; 
							break;								
						case "CloudPrintJobCreatedDate": 
							this.str.CloudPrintJobCreatedDate = (string)value; 
							break;								
						case "CloudPrintJobCreatedIdUser": 
							this.str.CloudPrintJobCreatedIdUser = (string)value; 
							break;								
						case "IdFileLocation": 
							this.str.IdFileLocation = (string)value; 
							break;								
						case "IdCloudPrinter": 
							this.str.IdCloudPrinter = (string)value; 
							break;								
						case "CloudPrintJobUniqueIdentifier": 
							this.str.CloudPrintJobUniqueIdentifier = (string)value; 
							break;								
						case "CloudPrintJobSettingsDto": 
							this.str.CloudPrintJobSettingsDto = (string)value; 
							break;								
						case "CloudPrintJobNotes": 
							this.str.CloudPrintJobNotes = (string)value; 
							break;								
						case "CloudPrintJobLastStatusCheck": 
							this.str.CloudPrintJobLastStatusCheck = (string)value; 
							break;								
						case "CloudPrintJobLastStatusCheckTime": 
							this.str.CloudPrintJobLastStatusCheckTime = (string)value; 
							break;
					}
				}
				else
				{
					// Only non-null, non-string values reach this branch. The four string-only
					// columns have no case here, so a non-string value for them changes nothing
					// and raises no notification.
					switch (name) {
		
						case "IdCloudPrintJob": 
							// The value must have exactly the column's CLR type. A boxed Int32
							// passed for an Int64 column is skipped without assignment, yet
							// OnPropertyChanged is still raised for the name.
							if(value == null || value is System.Int64)
								this.IdCloudPrintJob = (System.Int64)value;
							OnPropertyChanged("IdCloudPrintJob");
							break;					
						case "IdClient": 
							if(value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;					
						case "CloudPrintJobStatus": 
							if(value == null || value is System.Int32)
								this.CloudPrintJobStatus = (System.Int32)value;
							OnPropertyChanged("CloudPrintJobStatus");
							break;					
						case "CloudPrintJobCreatedDate": 
							if(value == null || value is System.DateTime)
								this.CloudPrintJobCreatedDate = (System.DateTime)value;
							OnPropertyChanged("CloudPrintJobCreatedDate");
							break;					
						case "CloudPrintJobCreatedIdUser": 
							if(value == null || value is System.Int64)
								this.CloudPrintJobCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("CloudPrintJobCreatedIdUser");
							break;					
						case "IdFileLocation": 
							if(value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged("IdFileLocation");
							break;					
						case "IdCloudPrinter": 
							if(value == null || value is System.Int64)
								this.IdCloudPrinter = (System.Int64?)value;
							OnPropertyChanged("IdCloudPrinter");
							break;					
						case "CloudPrintJobLastStatusCheckTime": 
							if(value == null || value is System.DateTime)
								this.CloudPrintJobLastStatusCheckTime = (System.DateTime?)value;
							OnPropertyChanged("CloudPrintJobLastStatusCheckTime");
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Covers columns in the entity that have no mapped property, such as extra columns
				// returned by a query.
				this.SetColumn(name, value);	
			}
			else
			{
				// Thrown as a plain Exception with the unknown name in the message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region Properties

					
		/// <summary>
		/// Maps to CloudPrintJob.IdCloudPrintJob
		/// </summary>
		virtual public long IdCloudPrintJob
		{
			get
			{
				// Reading .Value on an empty nullable throws InvalidOperationException, so this
				// getter throws while the key column is null, for example on a new row before it
				// is set.
				return base.GetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdCloudPrintJob).Value; 
			}
			
			set
			{
				// Notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdCloudPrintJob, value))
					this.OnPropertyChanged("IdCloudPrintJob");
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// Changing the key drops the cached Client, so the old related object is not kept
				// for the new key. Notifications are raised for both the relation and the key.
				if(base.SetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobStatus
		/// </summary>
		virtual public System.Int32 CloudPrintJobStatus
		{
			get
			{
				return base.GetSystemInt32(CloudPrintJobMetadata.ColumnNames.CloudPrintJobStatus).Value; 
			}
			
			set
			{
				if(base.SetSystemInt32(CloudPrintJobMetadata.ColumnNames.CloudPrintJobStatus, value))
					this.OnPropertyChanged("CloudPrintJobStatus");
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobCreatedDate
		/// </summary>
		virtual public System.DateTime CloudPrintJobCreatedDate
		{
			get
			{
				// SqlDateTime.MinValue is the lowest value SQL Server datetime accepts. A stored
				// value equal to it is read back as DateTime.MinValue, which pairs with the clamp
				// in the setter.
				System.DateTime data = base.GetSystemDateTime(CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedDate).Value;
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data; 
			}
			
			set
			{
				// For example, setting DateTime.MinValue stores SqlDateTime.MinValue, and the
				// getter then returns DateTime.MinValue again, so the value round-trips. Dates
				// earlier than the SQL minimum are raised to it rather than rejected.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedDate, value))
					this.OnPropertyChanged("CloudPrintJobCreatedDate");
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobCreatedIdUser
		/// </summary>
		virtual public System.Int64? CloudPrintJobCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedIdUser, value))
					this.OnPropertyChanged("CloudPrintJobCreatedIdUser");
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdFileLocation, value))
				{
					// Same cache reset as IdClient, here for the related FileLocation.
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					this.OnPropertyChanged("IdFileLocation");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.IdCloudPrinter
		/// </summary>
		virtual public System.Int64? IdCloudPrinter
		{
			get
			{
				return base.GetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdCloudPrinter);
			}
			
			set
			{
				if(base.SetSystemInt64(CloudPrintJobMetadata.ColumnNames.IdCloudPrinter, value))
				{
					// Same cache reset as IdClient, here for the related CloudPrinter.
					this._UpToCloudPrinterByIdCloudPrinter = null;
					this.OnPropertyChanged("UpToCloudPrinterByIdCloudPrinter");
					this.OnPropertyChanged("IdCloudPrinter");
				}
			}
		}		
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobUniqueIdentifier
		/// </summary>
		virtual public System.String CloudPrintJobUniqueIdentifier
		{
			get
			{
				// Null is returned as an empty string, so callers cannot tell null from "" through
				// this getter. Use CloudPrintJobUniqueIdentifierIsNull or the OrDefaultValue
				// method for that.
				if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier) == null)
					return string.Empty;
				
				return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier);
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CloudPrintJobMetadata.PropertyNames.CloudPrintJobUniqueIdentifier);
					
					if (col != null)
					{
						// CharacterMaxLength is cast to int and used only when it is positive. For
						// example, with a maximum of 50, a 60-character value is cut to its first
						// 50 characters. A maximum of 0 or less leaves the value whole.
						int max = (int)col.CharacterMaxLength;
						
						if(value != null && value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}
				
				if(base.SetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier, value))
					this.OnPropertyChanged(CloudPrintJobMetadata.PropertyNames.CloudPrintJobUniqueIdentifier);
			}
		}	
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobUniqueIdentifier
		/// </summary>
	    /// <param name="defaultValue">This value is returned if the CloudPrintJobUniqueIdentifier is null.</param> 
		virtual public System.String CloudPrintJobUniqueIdentifierOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a stored null. A stored empty string is returned as
			// "".
			if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier) == null) return defaultValue;
			return this.CloudPrintJobUniqueIdentifier;
		}	
	
		/// <summary>
		/// This method checks to see if the CloudPrintJobUniqueIdentifier is null. 
		/// This method does not return the value of the CloudPrintJobUniqueIdentifier!
		/// </summary>
		/// <returns>true if the CloudPrintJobUniqueIdentifier is null</returns>
		virtual public bool CloudPrintJobUniqueIdentifierIsNull
		{
			get { return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier) == null; }
		}	

		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobSettingsDto
		/// </summary>
		virtual public System.String CloudPrintJobSettingsDto
		{
			get
			{
				// Same null-to-empty and truncation rules as CloudPrintJobUniqueIdentifier.
				if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto) == null)
					return string.Empty;
				
				return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto);
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CloudPrintJobMetadata.PropertyNames.CloudPrintJobSettingsDto);
					
					if (col != null)
					{
						int max = (int)col.CharacterMaxLength;
						
						if(value != null && value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}
				
				if(base.SetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto, value))
					this.OnPropertyChanged(CloudPrintJobMetadata.PropertyNames.CloudPrintJobSettingsDto);
			}
		}	
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobSettingsDto
		/// </summary>
	    /// <param name="defaultValue">This value is returned if the CloudPrintJobSettingsDto is null.</param> 
		virtual public System.String CloudPrintJobSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto) == null) return defaultValue;
			return this.CloudPrintJobSettingsDto;
		}	
	
		/// <summary>
		/// This method checks to see if the CloudPrintJobSettingsDto is null. 
		/// This method does not return the value of the CloudPrintJobSettingsDto!
		/// </summary>
		/// <returns>true if the CloudPrintJobSettingsDto is null</returns>
		virtual public bool CloudPrintJobSettingsDtoIsNull
		{
			get { return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto) == null; }
		}	

		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobNotes
		/// </summary>
		virtual public System.String CloudPrintJobNotes
		{
			get
			{
				// Same null-to-empty and truncation rules as CloudPrintJobUniqueIdentifier.
				if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes) == null)
					return string.Empty;
				
				return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes);
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CloudPrintJobMetadata.PropertyNames.CloudPrintJobNotes);
					
					if (col != null)
					{
						int max = (int)col.CharacterMaxLength;
						
						if(value != null && value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}
				
				if(base.SetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes, value))
					this.OnPropertyChanged(CloudPrintJobMetadata.PropertyNames.CloudPrintJobNotes);
			}
		}	
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobNotes
		/// </summary>
	    /// <param name="defaultValue">This value is returned if the CloudPrintJobNotes is null.</param> 
		virtual public System.String CloudPrintJobNotesOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes) == null) return defaultValue;
			return this.CloudPrintJobNotes;
		}	
	
		/// <summary>
		/// This method checks to see if the CloudPrintJobNotes is null. 
		/// This method does not return the value of the CloudPrintJobNotes!
		/// </summary>
		/// <returns>true if the CloudPrintJobNotes is null</returns>
		virtual public bool CloudPrintJobNotesIsNull
		{
			get { return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes) == null; }
		}	

		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobLastStatusCheck
		/// </summary>
		virtual public System.String CloudPrintJobLastStatusCheck
		{
			get
			{
				// Same null-to-empty and truncation rules as CloudPrintJobUniqueIdentifier.
				if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck) == null)
					return string.Empty;
				
				return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck);
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(CloudPrintJobMetadata.PropertyNames.CloudPrintJobLastStatusCheck);
					
					if (col != null)
					{
						int max = (int)col.CharacterMaxLength;
						
						if(value != null && value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}
				
				if(base.SetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck, value))
					this.OnPropertyChanged(CloudPrintJobMetadata.PropertyNames.CloudPrintJobLastStatusCheck);
			}
		}	
		
		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobLastStatusCheck
		/// </summary>
	    /// <param name="defaultValue">This value is returned if the CloudPrintJobLastStatusCheck is null.</param> 
		virtual public System.String CloudPrintJobLastStatusCheckOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck) == null) return defaultValue;
			return this.CloudPrintJobLastStatusCheck;
		}	
	
		/// <summary>
		/// This method checks to see if the CloudPrintJobLastStatusCheck is null. 
		/// This method does not return the value of the CloudPrintJobLastStatusCheck!
		/// </summary>
		/// <returns>true if the CloudPrintJobLastStatusCheck is null</returns>
		virtual public bool CloudPrintJobLastStatusCheckIsNull
		{
			get { return base.GetSystemString(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck) == null; }
		}	

		/// <summary>
		/// Maps to CloudPrintJob.CloudPrintJobLastStatusCheckTime
		/// </summary>
		virtual public System.DateTime? CloudPrintJobLastStatusCheckTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheckTime);
				// Null stays null. Only a stored SqlDateTime.MinValue is mapped to
				// DateTime.MinValue, as in CloudPrintJobCreatedDate.
				return data.HasValue && data.Value == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// The clamp applies only when a value is present, so assigning null stores null.
				if(value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheckTime, value))
					this.OnPropertyChanged("CloudPrintJobLastStatusCheckTime");
			}
		}		

		/// <summary>
		/// Related-object caches, cleared by the matching foreign-key setters whenever the key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		internal protected CloudPrinter _UpToCloudPrinterByIdCloudPrinter;
		[CLSCompliant(false)]
		internal protected FileLocation _UpToFileLocationByIdFileLocation;

		#endregion

		[BrowsableAttribute( false )]
		public esCloudPrintJob.esStrings str
		{
			get
			{
				// Created on first access. The backing field is not serialized, so this null check
				// also rebuilds the adapter after deserialization.
				if (esstrings == null)
				{
					esstrings = new esCloudPrintJob.esStrings(this);
				}
				return esstrings;
			}
		}
		[NonSerialized]    
		private esCloudPrintJob.esStrings esstrings = null;

		protected override IMetadata Meta
		{
			// Fetches the metadata from CloudPrintJobMetadata.Meta() on every access. SetProperty
			// and the string setters use it to look up columns.
			get { return CloudPrintJobMetadata.Meta();  }
		}	

        /// <summary>
        /// Gets the query used by Load, creating it on first use.
        /// </summary> 
        public CloudPrintJobQuery Query
        {
            get
            {
                // The connection name is copied only here, at creation. Later changes from
                // ForceDataBaseGroup do not reach a query that is already cached.
                if (query == null)
                {
                    query = new CloudPrintJobQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
                    InitQuery(query);
                }

                return this.query;
            }
        }

		public bool Load(CloudPrintJobQuery query) 
		{			
			// UTC timestamps taken around the load give the elapsed time passed to
			// LogDatabasePerformance.
			DateTime start = DateTime.UtcNow;	
			
			// The field is assigned before Query.Load is called, so the Query getter returns this
			// query instead of creating a new one.
			this.query = query;

            InitQuery(this.query);
			
			bool results = Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			
			// Logs one Load operation together with the text of the last query the query object
			// ran.
			CloudPrintJob.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			return results;
		}        

        /// <summary>
        /// Hooks the load callback into the query and gives it this entity's connection if it has none.
        /// </summary> 
        /// <param name="query">An query reference.</param>
        protected void InitQuery(CloudPrintJobQuery query)
        {
            // Routes the loaded rows back into this entity through OnQueryLoaded. Without it, the
            // query's Load would not fill this entity.
            query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it. Only a query without one borrows the
			// entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name, despite the parameter name. Returns 0 when
			// nothing matches, which is the same value the string setters treat as having no
			// limit.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}

		private CloudPrintJobQuery query;

		/// <summary>
		/// String adapter over the entity's typed properties, used by SetProperty for null and
		/// string input. Every read and write goes straight to the wrapped entity, so it holds no
		/// values of its own.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCloudPrintJob entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdCloudPrintJob
			{
				get
				{
					// The entity property is non-nullable, so data is never null here and the
					// empty-string branch is not taken. A null key column makes the property
					// getter throw instead.
					System.Int64? data = entity.IdCloudPrintJob;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text leaves the key unchanged. Non-numeric text throws
					// FormatException, and a value outside the Int64 range throws
					// OverflowException.
					if(!String.IsNullOrEmpty( value))
						entity.IdCloudPrintJob = Convert.ToInt64(value);
				} 
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable foreign key, which also resets the cached
					// Client through the entity setter.
					if(String.IsNullOrEmpty( value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				} 
			}
			
			public System.String CloudPrintJobStatus
			{
				get
				{
					System.Int32? data = entity.CloudPrintJobStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Text outside the Int32 range, such as "3000000000", throws
					// OverflowException. Empty text leaves the status unchanged.
					if(!String.IsNullOrEmpty( value))
						entity.CloudPrintJobStatus = Convert.ToInt32(value);
				} 
			}
			
			public System.String CloudPrintJobCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CloudPrintJobCreatedDate;
					// DateTime.ToString uses the current culture, so the text this getter returns
					// depends on the thread's culture settings.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the text must match
					// that culture's date format. The entity setter then clamps the result to the
					// SQL minimum.
					if(!String.IsNullOrEmpty( value))
						entity.CloudPrintJobCreatedDate = Convert.ToDateTime(value);
				} 
			}
			
			public System.String CloudPrintJobCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.CloudPrintJobCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CloudPrintJobCreatedIdUser = null;
					else
						entity.CloudPrintJobCreatedIdUser = Convert.ToInt64(value);
				} 
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				} 
			}
			
			public System.String IdCloudPrinter
			{
				get
				{
					System.Int64? data = entity.IdCloudPrinter;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.IdCloudPrinter = null;
					else
						entity.IdCloudPrinter = Convert.ToInt64(value);
				} 
			}
			
			public System.String CloudPrintJobUniqueIdentifier
			{
				get
				{
					System.String data = entity.CloudPrintJobUniqueIdentifier;
					// The entity getter already maps null to "", so this getter returns "" for
					// both a null and an empty column.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so "" never reaches the column through this
					// adapter. Longer text is truncated by the entity setter.
					if(String.IsNullOrEmpty( value))
						entity.CloudPrintJobUniqueIdentifier = null;
					else
						entity.CloudPrintJobUniqueIdentifier = Convert.ToString(value);
				} 
			}
			
			public System.String CloudPrintJobSettingsDto
			{
				get
				{
					System.String data = entity.CloudPrintJobSettingsDto;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CloudPrintJobSettingsDto = null;
					else
						entity.CloudPrintJobSettingsDto = Convert.ToString(value);
				} 
			}
			
			public System.String CloudPrintJobNotes
			{
				get
				{
					System.String data = entity.CloudPrintJobNotes;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CloudPrintJobNotes = null;
					else
						entity.CloudPrintJobNotes = Convert.ToString(value);
				} 
			}
			
			public System.String CloudPrintJobLastStatusCheck
			{
				get
				{
					System.String data = entity.CloudPrintJobLastStatusCheck;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CloudPrintJobLastStatusCheck = null;
					else
						entity.CloudPrintJobLastStatusCheck = Convert.ToString(value);
				} 
			}
			
			public System.String CloudPrintJobLastStatusCheckTime
			{
				get
				{
					System.DateTime? data = entity.CloudPrintJobLastStatusCheckTime;
					// A null time yields "". Otherwise the value is formatted with the current
					// culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the time. Other text is parsed with the current culture,
					// and unparsable text throws FormatException.
					if(String.IsNullOrEmpty( value))
						entity.CloudPrintJobLastStatusCheckTime = null;
					else
						entity.CloudPrintJobLastStatusCheckTime = Convert.ToDateTime(value);
				} 
			}
			

			/// <summary>
			/// The entity this adapter reads and writes, fixed when the adapter is constructed.
			/// </summary>
			private esCloudPrintJob entity;
		}
		 
	}
}
