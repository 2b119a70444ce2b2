/*
 * Maps one row of the ImportMonitor table onto an EntitySpaces entity: each column is a typed
 * property, the nested esStrings class gives a string view of every column, and rows are loaded by
 * primary key through either a dynamic query or a stored procedure. The connection name comes from
 * DataAccess.SessionData for the database group held in forceDatabaseGroup, and is resolved again
 * whenever that group changes. A dynamic load builds an ImportMonitorQuery and passes it to Load,
 * which makes it the entity's current query, wires its load callback and connection, runs it and
 * logs the timing. SetProperty assigns by name through the string view or the typed properties,
 * and falls back to custom query columns. Date setters raise values to the SQL Server datetime
 * floor, and string setters cut text to the column length in metadata.
 */
namespace BusinessObjects
{
	using System;
	using System.ComponentModel;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Abstract base for the ImportMonitor entity. Beyond the database group, the lazily built
	/// string view and the current query, it keeps no row state of its own; values are read and
	/// stored through esEntity's typed getters and setters.
	/// </summary>
	[Serializable]
	abstract public class esImportMonitor : esEntity
	{
		/// <summary>
		/// The DataAccess.SessionData.SQL1 connection is setup to use this group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// The field initializer has already run when this body executes, so the constructor always
		/// resolves the connection name for group 0.
		/// </summary>
		public esImportMonitor()
		{
            
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, 
				"ImportMonitor", "Constructor");
		}
		
		/// <summary>
		/// Forces DataAccess.SessionData.SQL1 to use one of the database group 
		/// values {read group, readwrite group, delete group, etc} for 
		/// this object instance for subsequent database operations.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The Query property copies the entity's connection name only when it first builds its
			// query, so a query built before this call keeps the old name. Call this before Query
			// is first read.
			forceDatabaseGroup = databaseGroupEnumVal;
            
			// Resolving the name again keeps es.Connection.Name in step with forceDatabaseGroup.
			// LoadByPrimaryKeyDynamic also reads the field and applies it to its own query.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, 
				"ImportMonitor", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Returns the value of a column (by string name) for a given esImportMonitor object instance. 
		/// </summary>
        /// <returns>the value of a column for an esImportMonitor object instance.</returns>
		public object GetColumn(string columnName)
		{
			// Both the base column value and the requested name are passed to
			// GlobalMetadata.GetColumnCheck, and its result is returned as is.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Loads a single row from the database using the primary key
		/// </summary>
		/// <param name="idImportMonitor">Pk: Id_ImportMonitor</param>
		/// <remarks>Loads the top 1 row from the database that matches the query criteria.</remarks>
		/// <returns>true on success, false on failure or no row found</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idImportMonitor)
		{
		    // The path follows the SqlAccessType of the entity's current connection: DynamicSQL
		    // goes through an ImportMonitorQuery, and any other value goes through the stored
		    // procedure.
		    if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		        return LoadByPrimaryKeyDynamic(idImportMonitor);
            else
		        return LoadByPrimaryKeyStoredProcedure(idImportMonitor);
		}
		
		/// <summary>
		/// Loads a single row from the database using the primary key
		/// </summary>
		/// <param name="sqlAccessType">An instance of esSqlAccessType enum.</param>
		/// <param name="idImportMonitor">Pk: Id_ImportMonitor</param>
		/// <returns>true on success, false on failure or no row found</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idImportMonitor)
		{
		    // Same dispatch, but the caller's argument replaces the connection's own
		    // SqlAccessType, and the connection itself is left as it is.
		    if(sqlAccessType == esSqlAccessType.DynamicSQL)
		        return LoadByPrimaryKeyDynamic(idImportMonitor);
            else
		        return LoadByPrimaryKeyStoredProcedure(idImportMonitor);
		}

        /// <summary>
		/// Loads a single row from the database using the primary key
		/// </summary>
		/// <param name="idImportMonitor">Pk: Id_ImportMonitor</param>
		/// <remarks>Loads the top 1 row from the database that matches the query criteria.</remarks>
		/// <returns>true on success, false on failure or no row found</returns>
        private bool LoadByPrimaryKeyDynamic(System.Int64 idImportMonitor)
        {
            // A fresh query is used here, so any filters set on the entity's current Query play no
            // part. Load below then makes this query the current one.
            ImportMonitorQuery query = new ImportMonitorQuery();

			// The group must be applied and ReadWriteDb called before the query's connection name
			// is copied to the entity below, otherwise the entity would take a name resolved for
			// the wrong group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

            // Copying the resolved name keeps the entity, and any query that Query builds later,
            // on the same connection as this load.
            this.es.Connection.Name = query.es2.Connection.Name;
            // Matching on the primary key alone yields at most one row.
            query.Where(query.IdImportMonitor == idImportMonitor);

            // Besides running the query, Load records it as the entity's current Query and logs
            // how long the load took.
            return this.Load(query);
        }

		/// <summary>
		/// Loads a single row from the database using the primary key
		/// </summary>
		/// <param name="idImportMonitor">Pk: Id_ImportMonitor</param>
		/// <returns>true on success, false on failure or no row found</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idImportMonitor)
		{
			// The parameter name has to match what the procedure named by es.spLoadByPrimaryKey
			// expects. This path skips the database group and ReadWriteDb steps and runs on
			// whatever connection the entity already has.
			esParameters parms = new esParameters();
			parms.Add("IdImportMonitor", idImportMonitor);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#region System.Collections.IDictionary Overrides
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied one by one in enumeration order through SetProperty. An unknown key
			// throws partway through and leaves the earlier keys already set; a key that is not a
			// string fails the cast in the foreach.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion
		#region SetProperty
		public override void SetProperty(string name, object value)
		{
			// The lookup uses property names in the metadata returned by Meta.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values both go through the string view, so null clears a
				// nullable column and is ignored for a non-nullable one. For example,
				// SetProperty("IdClient", "42") parses to 42 through str.IdClient, while "abc"
				// makes Convert.ToInt64 throw a FormatException.
				if (value == null || value is string)
				{
					// use the string version
					switch (name)
					{
						case "IdImportMonitor":	
							this.str.IdImportMonitor = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "ImportMonitorCreatedDate":
							this.str.ImportMonitorCreatedDate = (string)value;
							break;
						case "ImportRuleType":
							this.str.ImportRuleType = (string)value;
							break;
						case "CustomerAgentIdClient":
							this.str.CustomerAgentIdClient = (string)value;
							break;
						case "CustomerAgentLimit":
							this.str.CustomerAgentLimit = (string)value;
							break;
						case "ImportMonitorStatus":
							this.str.ImportMonitorStatus = (string)value;
							break;
						case "ImportMonitorCurrentAlertState":
							this.str.ImportMonitorCurrentAlertState = (string)value;
							break;
						case "ImportMonitorSettingsDto":
							this.str.ImportMonitorSettingsDto = (string)value;
							break;
						case "ImportMonitorAlertStateLastSetDateTime":
							this.str.ImportMonitorAlertStateLastSetDateTime = (string)value;
							break;
						case "ImportMonitorNextCheckTime":
							this.str.ImportMonitorNextCheckTime = (string)value;
							break;
						case "ImportMonitorLastImportTime":
							this.str.ImportMonitorLastImportTime = (string)value;
							break;
						case "ImportMonitorTotalCurrentPeriod":
							this.str.ImportMonitorTotalCurrentPeriod = (string)value;
							break;
						case "ImportMonitorSystemNote":
							this.str.ImportMonitorSystemNote = (string)value;
							break;
						case "ImportMonitorNextCheckPeriod":
							this.str.ImportMonitorNextCheckPeriod = (string)value;
							break;
						case "ImportMonitorTitle":
							this.str.ImportMonitorTitle = (string)value;
							break;
					}
				}
				else
				{
					// A typed value must already be the exact CLR type: an Int32 passed for
					// IdImportMonitor fails the is-check and is not assigned, but the change
					// notification after the check is raised either way. The three text columns
					// have no case here, so a non-string value for them changes nothing.
					switch (name)
					{
						case "IdImportMonitor":
							if (value == null || value is System.Int64)
								this.IdImportMonitor = (System.Int64)value;
							this.OnPropertyChanged("IdImportMonitor");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;
						case "ImportMonitorCreatedDate":
							if (value == null || value is System.DateTime)
								this.ImportMonitorCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ImportMonitorCreatedDate");
							break;
						case "ImportRuleType":
							if (value == null || value is System.Int32)
								this.ImportRuleType = (System.Int32)value;
							this.OnPropertyChanged("ImportRuleType");
							break;
						case "CustomerAgentIdClient":
							if (value == null || value is System.Int64)
								this.CustomerAgentIdClient = (System.Int64?)value;
							this.OnPropertyChanged("CustomerAgentIdClient");
							break;
						case "CustomerAgentLimit":
							if (value == null || value is System.Int32)
								this.CustomerAgentLimit = (System.Int32)value;
							this.OnPropertyChanged("CustomerAgentLimit");
							break;
						case "ImportMonitorStatus":
							if (value == null || value is System.Int32)
								this.ImportMonitorStatus = (System.Int32)value;
							this.OnPropertyChanged("ImportMonitorStatus");
							break;
						case "ImportMonitorCurrentAlertState":
							if (value == null || value is System.Int32)
								this.ImportMonitorCurrentAlertState = (System.Int32)value;
							this.OnPropertyChanged("ImportMonitorCurrentAlertState");
							break;
						case "ImportMonitorAlertStateLastSetDateTime":
							if (value == null || value is System.DateTime)
								this.ImportMonitorAlertStateLastSetDateTime = (System.DateTime?)value;
							this.OnPropertyChanged("ImportMonitorAlertStateLastSetDateTime");
							break;
						case "ImportMonitorNextCheckTime":
							if (value == null || value is System.DateTime)
								this.ImportMonitorNextCheckTime = (System.DateTime?)value;
							this.OnPropertyChanged("ImportMonitorNextCheckTime");
							break;
						case "ImportMonitorLastImportTime":
							if (value == null || value is System.DateTime)
								this.ImportMonitorLastImportTime = (System.DateTime?)value;
							this.OnPropertyChanged("ImportMonitorLastImportTime");
							break;
						case "ImportMonitorTotalCurrentPeriod":
							if (value == null || value is System.Int32)
								this.ImportMonitorTotalCurrentPeriod = (System.Int32?)value;
							this.OnPropertyChanged("ImportMonitorTotalCurrentPeriod");
							break;
						case "ImportMonitorNextCheckPeriod":
							if (value == null || value is System.Int32)
								this.ImportMonitorNextCheckPeriod = (System.Int32?)value;
							this.OnPropertyChanged("ImportMonitorNextCheckPeriod");
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Set the custom query column property
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name is an error, and this is what stops SetProperties at the first
				// bad key.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		/// <summary>
		/// Maps to ImportMonitor.Id_ImportMonitor
		/// </summary>
		virtual public System.Int64 IdImportMonitor
		{
			get
			{
				// The column needs a loaded or assigned value: reading it while the value is null
				// throws InvalidOperationException from Nullable.Value.
				return base.GetSystemInt64("IdImportMonitor").Value;
			}
			
			set
			{
				// Every column setter follows this pattern. The base setter's boolean result
				// decides whether PropertyChanged fires, and the event uses the name from
				// ImportMonitorMetadata.PropertyNames.
				if(base.SetSystemInt64("IdImportMonitor", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.IdImportMonitor);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.Id_Client
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Unlike IdImportMonitor, this getter returns the nullable value directly, so a
				// database NULL reads as null.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_CreatedDate
		/// </summary>
		virtual public System.DateTime ImportMonitorCreatedDate
		{
			get
			{
				// The floor value is turned back into DateTime.MinValue, undoing the setter's
				// clamp. For example, assigning DateTime.MinValue stores SqlDateTime.MinValue and
				// reads back as DateTime.MinValue. A null stored value makes .Value throw.
				System.DateTime? data = base.GetSystemDateTime("ImportMonitorCreatedDate");
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data.Value;
			}

			set
			{
				System.DateTime date = value;
				// Values earlier than SqlDateTime.MinValue cannot be held in a SQL Server datetime
				// column, so they are raised to that floor before they are stored.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) date = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ImportMonitorCreatedDate", date))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportRule_Type
		/// </summary>
		virtual public System.Int32 ImportRuleType
		{
			get
			{
				return base.GetSystemInt32("ImportRuleType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImportRuleType", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportRuleType);
			}
		}
		
		/// <summary>
		/// Follows the nullable pattern of IdClient: a database NULL reads as null, and null can be
		/// assigned.
		/// </summary>
		virtual public System.Int64? CustomerAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("CustomerAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerAgentIdClient", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.CustomerAgentIdClient);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.Customer_Agent_Limit
		/// </summary>
		virtual public System.Int32 CustomerAgentLimit
		{
			get
			{
				// Non-nullable like ImportRuleType, so reading it before a value is loaded or set
				// throws from .Value.
				return base.GetSystemInt32("CustomerAgentLimit").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("CustomerAgentLimit", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.CustomerAgentLimit);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_Status
		/// </summary>
		virtual public System.Int32 ImportMonitorStatus
		{
			get
			{
				return base.GetSystemInt32("ImportMonitorStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImportMonitorStatus", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorStatus);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_CurrentAlertState
		/// </summary>
		virtual public System.Int32 ImportMonitorCurrentAlertState
		{
			get
			{
				return base.GetSystemInt32("ImportMonitorCurrentAlertState").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImportMonitorCurrentAlertState", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorCurrentAlertState);
			}
		}

		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_SettingsDTO
		/// </summary>
		virtual public System.String ImportMonitorSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			// This tests the raw stored string rather than the property, because the property
			// turns null into String.Empty. For example, with NULL stored,
			// ImportMonitorSettingsDtoOrDefaultValue("{}") returns "{}" while
			// ImportMonitorSettingsDto returns "".
			if (this.GetSystemString("ImportMonitorSettingsDto") == null)
				return defaultValue;

			return ImportMonitorSettingsDto;
		}

		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_SettingsDTO
		/// </summary>
		virtual public System.Boolean ImportMonitorSettingsDtoIsNull
		{
			// This is the only way to tell a stored NULL from a stored empty string, since the
			// property getter reports both as String.Empty.
			get { return this.GetSystemString("ImportMonitorSettingsDto") == null; }
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_SettingsDTO
		/// </summary>
		virtual public System.String ImportMonitorSettingsDto
		{
			get
			{
				// Callers never see null from this getter. The base string is read twice, once for
				// the test and once for the return.
				if (this.GetSystemString("ImportMonitorSettingsDto") == null)
					return String.Empty;

				return this.GetSystemString("ImportMonitorSettingsDto");
			}
			
			set
			{
                // The cut uses the column's CharacterMaxLength from metadata. For example, with a
                // limit of 100, a 120-character value is stored as its first 100 characters. A
                // limit of zero or less, a missing metadata entry or a null value leaves the value
                // as given.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportMonitorMetadata.PropertyNames.ImportMonitorSettingsDto);
                if (colmeta != null)
                {
                    Int32 lMax = (Int32)colmeta.CharacterMaxLength;
                    if (value != null)
                    {
                        if(value.Length > lMax && lMax > 0)
                            value = value.Substring(0, lMax);
                    }
                }

				// The value that is stored is the possibly shortened one, not the text the caller
				// passed.
				if(base.SetSystemString("ImportMonitorSettingsDto", value))
				OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorSettingsDto);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_AlertState_LastSetDateTime
		/// </summary>
		virtual public System.DateTime? ImportMonitorAlertStateLastSetDateTime
		{
			get
			{
                System.DateTime? data = base.GetSystemDateTime("ImportMonitorAlertStateLastSetDateTime");
				// A null stored value stays null, because comparing null with a DateTime gives
				// false; only the floor value is mapped to DateTime.MinValue.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				System.DateTime? date = value;
				// Null skips the clamp and is passed on unchanged, which clears the column.
				if (value != null)
				{
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) date = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime("ImportMonitorAlertStateLastSetDateTime", date))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorAlertStateLastSetDateTime);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.Import_NextCheck_Time
		/// </summary>
		virtual public System.DateTime? ImportMonitorNextCheckTime
		{
			get
			{
                System.DateTime? data = base.GetSystemDateTime("ImportMonitorNextCheckTime");
				// Same floor-to-MinValue mapping as ImportMonitorAlertStateLastSetDateTime, and
				// null passes through.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				System.DateTime? date = value;
				if (value != null)
				{
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) date = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime("ImportMonitorNextCheckTime", date))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorNextCheckTime);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.Import_LastImport_Time
		/// </summary>
		virtual public System.DateTime? ImportMonitorLastImportTime
		{
			get
			{
                System.DateTime? data = base.GetSystemDateTime("ImportMonitorLastImportTime");
				// Same floor-to-MinValue mapping as the other nullable date properties.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				System.DateTime? date = value;
				if (value != null)
				{
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) date = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime("ImportMonitorLastImportTime", date))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorLastImportTime);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.Import_Total_CurrentPeriod
		/// </summary>
		virtual public System.Int32? ImportMonitorTotalCurrentPeriod
		{
			get
			{
				// Nullable Int32: a database NULL reads as null, unlike the non-nullable Int32
				// columns above, which throw.
				return base.GetSystemInt32("ImportMonitorTotalCurrentPeriod");
			}
			
			set
			{
				if(base.SetSystemInt32("ImportMonitorTotalCurrentPeriod", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorTotalCurrentPeriod);
			}
		}

		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_System_Note
		/// </summary>
		virtual public System.String ImportMonitorSystemNoteOrDefaultValue(System.String defaultValue)
		{
			// Same raw null test as ImportMonitorSettingsDtoOrDefaultValue, so the default is
			// returned only for a stored NULL and not for a stored empty string.
			if (this.GetSystemString("ImportMonitorSystemNote") == null)
				return defaultValue;

			return ImportMonitorSystemNote;
		}

		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_System_Note
		/// </summary>
		virtual public System.Boolean ImportMonitorSystemNoteIsNull
		{
			// Reads the raw string, because the property getter reports NULL as String.Empty.
			get { return this.GetSystemString("ImportMonitorSystemNote") == null; }
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_System_Note
		/// </summary>
		virtual public System.String ImportMonitorSystemNote
		{
			get
			{
				if (this.GetSystemString("ImportMonitorSystemNote") == null)
					return String.Empty;

				return this.GetSystemString("ImportMonitorSystemNote");
			}
			
			set
			{
                // Same metadata-length cut as ImportMonitorSettingsDto.
                // GetColumnLength("ImportMonitorSystemNote") reports the same limit.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportMonitorMetadata.PropertyNames.ImportMonitorSystemNote);
                if (colmeta != null)
                {
                    Int32 lMax = (Int32)colmeta.CharacterMaxLength;
                    if (value != null)
                    {
                        if(value.Length > lMax && lMax > 0)
                            value = value.Substring(0, lMax);
                    }
                }

				if(base.SetSystemString("ImportMonitorSystemNote", value))
				OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorSystemNote);
			}
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_NextCheck_Period
		/// </summary>
		virtual public System.Int32? ImportMonitorNextCheckPeriod
		{
			get
			{
				return base.GetSystemInt32("ImportMonitorNextCheckPeriod");
			}
			
			set
			{
				if(base.SetSystemInt32("ImportMonitorNextCheckPeriod", value))
					this.OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorNextCheckPeriod);
			}
		}

		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_Title
		/// </summary>
		virtual public System.String ImportMonitorTitleOrDefaultValue(System.String defaultValue)
		{
			// Returns the default only when the stored title is NULL; a stored empty string is
			// returned as "".
			if (this.GetSystemString("ImportMonitorTitle") == null)
				return defaultValue;

			return ImportMonitorTitle;
		}

		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_Title
		/// </summary>
		virtual public System.Boolean ImportMonitorTitleIsNull
		{
			// Reads the raw string, because the ImportMonitorTitle getter hides NULL behind
			// String.Empty.
			get { return this.GetSystemString("ImportMonitorTitle") == null; }
		}
		
		/// <summary>
		/// Maps to ImportMonitor.ImportMonitor_Title
		/// </summary>
		virtual public System.String ImportMonitorTitle
		{
			get
			{
				if (this.GetSystemString("ImportMonitorTitle") == null)
					return String.Empty;

				return this.GetSystemString("ImportMonitorTitle");
			}
			
			set
			{
                // Same metadata-length cut as the other text setters; a limit of zero or less
                // leaves the title whole.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportMonitorMetadata.PropertyNames.ImportMonitorTitle);
                if (colmeta != null)
                {
                    Int32 lMax = (Int32)colmeta.CharacterMaxLength;
                    if (value != null)
                    {
                        if(value.Length > lMax && lMax > 0)
                            value = value.Substring(0, lMax);
                    }
                }

				if(base.SetSystemString("ImportMonitorTitle", value))
				OnPropertyChanged(ImportMonitorMetadata.PropertyNames.ImportMonitorTitle);
			}
		}

		/// <summary>
		/// Hidden from property grids by BrowsableAttribute(false). It gives a string view of every
		/// column, and SetProperty's string branch writes through it.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and then cached. Because the backing field is not
				// serialized, a deserialized entity rebuilds the view here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// Excluded from serialization; the str getter creates it again on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

        /// <summary>
        /// Supplies the metadata that SetProperty, the text setters' length cut and GetColumnLength
        /// all look up.
        /// </summary>
        protected override IMetadata Meta
        {
			get  { return ImportMonitorMetadata.Meta(); }
        }

		/// <summary>
		/// Each property reads and writes through the owning entity's typed property, converting
		/// with Convert and ToString in the current culture. No value is cached in this class.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esImportMonitor entity)
			{
				this.entity = entity;
			}
			
			public System.String IdImportMonitor
			{
				get
				{
					System.Int64? data = entity.IdImportMonitor;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// For a non-nullable column, null or empty text is ignored and the current
					// value stays. Text such as "12x" makes Convert.ToInt64 throw a
					// FormatException.
					if(value != null && value.Length > 0)
						entity.IdImportMonitor = Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// For a nullable column, null or empty text clears the column instead of being
					// ignored; for example, "7" sets IdClient to 7 and "" sets it to null.
					if(value == null || value.Length == 0)
                        entity.IdClient = null;
                    else
					    entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String ImportMonitorCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ImportMonitorCreatedDate;
					// DateTime.ToString and Convert.ToDateTime both use the current culture, so a
					// round trip through this view depends on the culture in effect.
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ImportMonitorCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String ImportRuleType
			{
				get
				{
					System.Int32? data = entity.ImportRuleType;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ImportRuleType = Convert.ToInt32(value);
				}
			}

			public System.String CustomerAgentIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerAgentIdClient;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.CustomerAgentIdClient = null;
                    else
					    entity.CustomerAgentIdClient = Convert.ToInt64(value);
				}
			}

			public System.String CustomerAgentLimit
			{
				get
				{
					System.Int32? data = entity.CustomerAgentLimit;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.CustomerAgentLimit = Convert.ToInt32(value);
				}
			}

			public System.String ImportMonitorStatus
			{
				get
				{
					System.Int32? data = entity.ImportMonitorStatus;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ImportMonitorStatus = Convert.ToInt32(value);
				}
			}

			public System.String ImportMonitorCurrentAlertState
			{
				get
				{
					System.Int32? data = entity.ImportMonitorCurrentAlertState;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ImportMonitorCurrentAlertState = Convert.ToInt32(value);
				}
			}

			public System.String ImportMonitorSettingsDto
			{
				get
				{
					System.String data = entity.ImportMonitorSettingsDto;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so after str.ImportMonitorSettingsDto = "" the
					// ImportMonitorSettingsDtoIsNull check reports true.
					if(value == null || value.Length == 0)
                        entity.ImportMonitorSettingsDto = null;
                    else
					    entity.ImportMonitorSettingsDto = Convert.ToString(value);
				}
			}

			public System.String ImportMonitorAlertStateLastSetDateTime
			{
				get
				{
					System.DateTime? data = entity.ImportMonitorAlertStateLastSetDateTime;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty text clears the date. Any other text is parsed in the current culture
					// and then passes through the entity setter's floor clamp.
					if(value == null || value.Length == 0)
                        entity.ImportMonitorAlertStateLastSetDateTime = null;
                    else
					    entity.ImportMonitorAlertStateLastSetDateTime = Convert.ToDateTime(value);
				}
			}

			public System.String ImportMonitorNextCheckTime
			{
				get
				{
					System.DateTime? data = entity.ImportMonitorNextCheckTime;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.ImportMonitorNextCheckTime = null;
                    else
					    entity.ImportMonitorNextCheckTime = Convert.ToDateTime(value);
				}
			}

			public System.String ImportMonitorLastImportTime
			{
				get
				{
					System.DateTime? data = entity.ImportMonitorLastImportTime;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.ImportMonitorLastImportTime = null;
                    else
					    entity.ImportMonitorLastImportTime = Convert.ToDateTime(value);
				}
			}

			public System.String ImportMonitorTotalCurrentPeriod
			{
				get
				{
					System.Int32? data = entity.ImportMonitorTotalCurrentPeriod;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.ImportMonitorTotalCurrentPeriod = null;
                    else
					    entity.ImportMonitorTotalCurrentPeriod = Convert.ToInt32(value);
				}
			}

			public System.String ImportMonitorSystemNote
			{
				get
				{
					System.String data = entity.ImportMonitorSystemNote;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.ImportMonitorSystemNote = null;
                    else
					    entity.ImportMonitorSystemNote = Convert.ToString(value);
				}
			}

			public System.String ImportMonitorNextCheckPeriod
			{
				get
				{
					System.Int32? data = entity.ImportMonitorNextCheckPeriod;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.ImportMonitorNextCheckPeriod = null;
                    else
					    entity.ImportMonitorNextCheckPeriod = Convert.ToInt32(value);
				}
			}

			public System.String ImportMonitorTitle
			{
				get
				{
					System.String data = entity.ImportMonitorTitle;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
                        entity.ImportMonitorTitle = null;
                    else
					    entity.ImportMonitorTitle = Convert.ToString(value);
				}
			}

			/// <summary>
			/// Set once by the constructor; every property in the view reads and writes through it.
			/// </summary>
			private esImportMonitor entity;
		}

		#region Query Logic
        /// <summary>
        /// Each query the entity runs comes through here. Load results are sent to OnQueryLoaded,
        /// and a query with no connection yet is given this entity's connection.
        /// </summary>
        protected void InitQuery(ImportMonitorQuery query)
		{
            query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
                query.es2.Connection = ((IEntity)this).Connection;
			}
		}

        /// <summary>
        /// Holds either the lazily built query or the last query passed to Load, so reading Query
        /// later returns whatever Load last ran.
        /// </summary>
        private ImportMonitorQuery query;

		/// <summary>
		/// Used to dynamically query an object.
		/// </summary>
		public ImportMonitorQuery Query
		{
			get
			{
				// Built once. The entity's connection name is copied before InitQuery, so a later
				// ForceDataBaseGroup does not reach a query that is already built.
				if (this.query == null)
				{
					this.query = new ImportMonitorQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
	    /// <summary>
		/// Used to dynamically query an object.
		/// </summary>
		public bool Load(ImportMonitorQuery query)
		{
			#region performance monitoring 
			// The UTC start time is taken before InitQuery, so the logged span covers setup as
			// well as the load.
			var queryStartTime = DateTime.UtcNow;
			#endregion
			// Assigning before InitQuery and Load makes the passed query the current one, so the
			// Query property returns it instead of building a new one.
			this.query = query;
			this.InitQuery(this.query);
			// Query.Load runs the query, and its result is what this method returns.
			bool returnValue = this.Query.Load();
			#region performance monitoring 
			var queryFinshedTime = DateTime.UtcNow;
			// The log gets a count of 1 and the query's LastQuery, read after the load so that it
			// holds the statement just run.
			ImportMonitor.LogDatabasePerformance(queryStartTime, queryFinshedTime,  DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			#endregion
			return returnValue;
		}
		#endregion

		#region GetColumnLength
		/// <summary>
		/// Gets the length of a column defined in the metadata.
		/// IMPORTANT: metadata must be loaded.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Takes a property name, not a database column name, and returns 0 when Meta has no
			// such property. For example, GetColumnLength("ImportMonitorTitle") gives the same
			// limit the ImportMonitorTitle setter cuts to.
			var col = this.Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
				return (int)col.CharacterMaxLength;
			return 0;
		}
		
		#endregion
	}
}
