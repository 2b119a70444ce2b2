/*
 * Maps one row of the ReportTemplate table onto an EntitySpaces entity with typed properties, a
 * text view of the same values, and loading by primary key. The constructor picks a connection
 * name from SessionData by database group, and ForceDataBaseGroup picks it again, so the group
 * should be forced before a load for it to take effect. A load runs either a dynamic
 * ReportTemplateQuery or a stored procedure, depending on the access type. The dynamic path builds
 * a query, wires it to this entity through InitQuery, and Load runs it and logs its timing. Writes
 * by name go through SetProperty, which sends text through esStrings for parsing and typed values
 * straight to the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ReportTemplate' table
	/// </summary>

	[Serializable]
	public abstract class esReportTemplate : esEntity
	{			
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// name is the default group's; a caller needing another group must call ForceDataBaseGroup
		/// afterwards.
		/// </summary>
		public esReportTemplate()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ReportTemplate","Constructor");			
		}	

		/// <summary>
		/// Prepares the entity to access a specific database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal">The DatabaseGroupEnum value for which database group to use going forward</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The stored group is read again by LoadByPrimaryKeyDynamic, which passes it to every
			// new query. A query already cached in the query field keeps the connection name it
			// was created with.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ReportTemplate", "ForceDataBaseGroup");			
		}					

		
		/// <param name="columnName">Column name as defined either in the database or the class property</param>
		/// <returns>Strongly typed object casting based on the data members metadata type</returns>	
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}			
		#region Load Methods			
		
		/// <summary>
		/// Loads an entity object from the database by its primary key.
		/// </summary>
		/// <param name="idReportTemplate">The primary key value of the entity to load.</param>
		/// <returns>true if the entity is successfully loaded from the database, otherwise false.
		/// A call to the IsLoaded() method on the Entity will also determine a successful load.</returns>	
		public virtual bool LoadByPrimaryKey(long idReportTemplate)
		{
			// The path follows the access type set on this entity's connection; the overload below
			// lets a caller choose per call without touching the connection.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idReportTemplate);
			else
				return LoadByPrimaryKeyStoredProcedure(idReportTemplate);
		}

		/// <summary>
		/// Loads an entity object from the database by its primary key.
		/// </summary>
		/// <param name="sqlAccessType">The data access method to use which can be either stored procedure based or dynamic SQL</param>
		/// <param name="idReportTemplate">The primary key value of the entity to load.</param>
		/// <returns>true if the entity is successfully loaded from the database, otherwise false.
		/// A call to the IsLoaded() method on the Entity will also determine a successful load.</returns>	
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idReportTemplate)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idReportTemplate);
			else
				return LoadByPrimaryKeyStoredProcedure(idReportTemplate);
		}
		
		/// <summary>
		/// Loads an entity object from the database based upon the dynamic query.
		/// </summary>
		/// <param name="idReportTemplate">The primary key value of the entity to load.</param>
		/// <returns>true if the entity is successfully loaded from the database, otherwise false.
		/// A call to the IsLoaded() method on the Entity will also determine a successful load.</returns>	
		private bool LoadByPrimaryKeyDynamic(long idReportTemplate)
		{
			// A fresh query is built on each call rather than reusing the cached Query, so filters
			// left on that cached query do not leak into the key lookup.
			ReportTemplateQuery query = new ReportTemplateQuery();
			// The query gets the same group as the entity and then ReadWriteDb picks its
			// connection; the entity copies that name on the next line.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);			
			query.ReadWriteDb();
			// Without this copy the entity would keep the name chosen in the constructor or
			// ForceDataBaseGroup, which may differ from the one ReadWriteDb set on the query.
			this.es.Connection.Name = query.es2.Connection.Name;
						
			query.Where(query.IdReportTemplate == idReportTemplate);
			// Load makes this query the entity's cached one, so afterwards Query returns the key
			// lookup with its filter.
			return Load(query);
		}
					
		/// <summary>
		/// Loads an entity object from the database based upon the load-by-primary-key stored procedure.
		/// </summary>
		/// <param name="idReportTemplate">The primary key value of the entity to load.</param>
		/// <returns>A call to the IsLoaded() method on the Entity will also determine a successful load.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idReportTemplate)
		{
			esParameters parms = new esParameters();
			// The name must match the parameter of the procedure named by es.spLoadByPrimaryKey.
			parms.Add("IdReportTemplate",idReportTemplate);
			
			// This path does not go through Load(ReportTemplateQuery), so no performance entry is
			// logged and the connection name is left as it was.
			return base.Load( esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
											
		/// <summary>
		/// Sets the esReportTemplate object's properties with data from the IDictionary object.
		/// </summary>
		/// <param name="values">Contains the data to be populated in the properties.</param>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. An unknown name stops the loop with SetProperty's exception,
			// and keys set before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets an ReportTemplate object's properties from manual parameters.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// There are three outcomes. A name in the metadata is set through its property, a name
			// the entity holds only as a data column goes to SetColumn, and anything else throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				#region SetProperty - String Cases

				// String Cases - Will try to make any appropriate conversions
				if (value == null || value is System.String)
				{
					switch (name)
					{
						#region IdReportTemplate
						
						case "IdReportTemplate": 
							
							// The cast cannot fail because value is null or a string; parsing
							// happens in the esStrings setter.
							this.str.IdReportTemplate = (string)value; 
							break;
						#endregion						
						
						#region IdFileLocation
						
						case "IdFileLocation": 
							
							this.str.IdFileLocation = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateType
						
						case "ReportTemplateType": 
							
							this.str.ReportTemplateType = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateRuleLogic
						
						case "ReportTemplateRuleLogic": 
							
							this.str.ReportTemplateRuleLogic = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateCreatedDate
						
						case "ReportTemplateCreatedDate": 
							
							// Parsed by Convert.ToDateTime under the current culture, so the same
							// text can give different dates under different culture settings.
							this.str.ReportTemplateCreatedDate = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateCreatedBy
						
						case "ReportTemplateCreatedBy": 
							
							this.str.ReportTemplateCreatedBy = (string)value; 
							break;
						#endregion						
						
						#region LimitIdClient
						
						case "LimitIdClient": 
							
							this.str.LimitIdClient = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateEnabled
						
						case "ReportTemplateEnabled": 
							
							// Through esStrings, null or empty text leaves this non-nullable flag
							// unchanged.
							this.str.ReportTemplateEnabled = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplatePriority
						
						case "ReportTemplatePriority": 
							
							this.str.ReportTemplatePriority = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateCloudPrintSettingsDto
						
						case "ReportTemplateCloudPrintSettingsDto": 
							
							this.str.ReportTemplateCloudPrintSettingsDto = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateStatus
						
						case "ReportTemplateStatus": 
							
							this.str.ReportTemplateStatus = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateTitle
						
						case "ReportTemplateTitle": 
							
							this.str.ReportTemplateTitle = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateCreatedIdUser
						
						case "ReportTemplateCreatedIdUser": 
							
							this.str.ReportTemplateCreatedIdUser = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateRequiresLogo
						
						case "ReportTemplateRequiresLogo": 
							
							this.str.ReportTemplateRequiresLogo = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplateMetricSize
						
						case "ReportTemplateMetricSize": 
							
							this.str.ReportTemplateMetricSize = (string)value; 
							break;
						#endregion						
						
						#region ReportTemplatePaperSize
						
						case "ReportTemplatePaperSize": 
							
							this.str.ReportTemplatePaperSize = (string)value; 
							break;
						#endregion						
						
						// A metadata property name with no case here falls through silently, and
						// the value is dropped without error.
						default:
							break;
					}
				}
				#endregion
				
				#region SetProperty - Non-String Cases
				
				else 
				{
					// Reached only with a non-null, non-string value. String columns have no case
					// here, so a non-string value for them is dropped. A typed case assigns only
					// when the runtime type matches exactly: a boxed int for IdReportTemplate
					// skips the assignment, yet the notification is still raised.
					switch (name)
					{
						#region IdReportTemplate

						case "IdReportTemplate":
							if (value == null || value is System.Int64)
								this.IdReportTemplate = (System.Int64)value;
							// When the assignment changed the value, the property setter has
							// already raised this notification, so listeners see it twice; when
							// the assignment was skipped they see it once.
							this.OnPropertyChanged("IdReportTemplate");							
							break;
						#endregion
						
						#region IdFileLocation

						case "IdFileLocation":
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdFileLocation");							
							break;
						#endregion
						
						#region ReportTemplateCreatedDate

						// Only an exact DateTime is assigned; a DateTimeOffset is skipped, and a
						// date in text form must come through the string branch.
						case "ReportTemplateCreatedDate":
							if (value == null || value is System.DateTime)
								this.ReportTemplateCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ReportTemplateCreatedDate");							
							break;
						#endregion
						
						#region LimitIdClient

						case "LimitIdClient":
							if (value == null || value is System.Int64)
								this.LimitIdClient = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("LimitIdClient");							
							break;
						#endregion
						
						#region ReportTemplateEnabled

						case "ReportTemplateEnabled":
							if (value == null || value is System.Boolean)
								this.ReportTemplateEnabled = (System.Boolean)value;
							this.OnPropertyChanged("ReportTemplateEnabled");							
							break;
						#endregion
						
						#region ReportTemplatePriority

						case "ReportTemplatePriority":
							// The column is Int32, so a boxed long such as 5L is not assigned,
							// while the notification below still fires.
							if (value == null || value is System.Int32)
								this.ReportTemplatePriority = (System.Int32)value;
							this.OnPropertyChanged("ReportTemplatePriority");							
							break;
						#endregion
						
						#region ReportTemplateStatus

						case "ReportTemplateStatus":
							if (value == null || value is System.Int32)
								this.ReportTemplateStatus = (System.Nullable<System.Int32>)value;
							this.OnPropertyChanged("ReportTemplateStatus");							
							break;
						#endregion
						
						#region ReportTemplateCreatedIdUser

						case "ReportTemplateCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ReportTemplateCreatedIdUser = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("ReportTemplateCreatedIdUser");							
							break;
						#endregion
						
						#region ReportTemplateRequiresLogo

						case "ReportTemplateRequiresLogo":
							if (value == null || value is System.Boolean)
								this.ReportTemplateRequiresLogo = (System.Nullable<System.Boolean>)value;
							this.OnPropertyChanged("ReportTemplateRequiresLogo");							
							break;
						#endregion
						
						#region ReportTemplateMetricSize

						case "ReportTemplateMetricSize":
							if (value == null || value is System.Boolean)
								this.ReportTemplateMetricSize = (System.Nullable<System.Boolean>)value;
							this.OnPropertyChanged("ReportTemplateMetricSize");							
							break;
						#endregion
						
					}
				}
				#endregion
				
			}
			else if (this.ContainsColumn(name))
			{
				// Handles names missing from ReportTemplate's metadata but present among the
				// entity's columns. This method does no text parsing here and raises no
				// notification of its own.
				this.SetColumn(name, value);
			}
			else
			{
				// The message carries the unknown name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.IdReportTemplate
		/// </summary>
		virtual public System.Int64 IdReportTemplate
		{
			get
			{
				// The non-nullable view uses .Value, which throws InvalidOperationException
				// whenever the column holds no value.
				return base.GetSystemInt64(ReportTemplateMetadata.ColumnNames.IdReportTemplate).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ReportTemplateMetadata.ColumnNames.IdReportTemplate, value))
				{
					this.OnPropertyChanged("IdReportTemplate");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.IdFileLocation
		/// </summary>
		virtual public System.Nullable<System.Int64> IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(ReportTemplateMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportTemplateMetadata.ColumnNames.IdFileLocation, value))
				{
					// The cached FileLocation belongs to the old key, so it is dropped before the
					// notifications go out, and no reader keeps the stale object.
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					this.OnPropertyChanged("IdFileLocation");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateType
		/// </summary>
		virtual public System.String ReportTemplateType
		{
			get
			{
				// A null column comes back as String.Empty, so this property cannot tell null from
				// empty.
				if(base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateType) == null)
					return String.Empty;
 				return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateType);
			}
			
			set
			{
				// Use the MetaData to enforce Size Restrictions (if they exist)
				esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(ReportTemplateMetadata.PropertyNames.ReportTemplateType);
				if (colMeta != null)
				{
					int nMax = colMeta.CharacterMaxLength;
					if (value != null && value.Length > nMax && nMax > 0)
						value = value.Substring(0, nMax);
				}
			
				if(base.SetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateType, value))
				{
					this.OnPropertyChanged("ReportTemplateType");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateRuleLogic
		/// </summary>
		virtual public System.String ReportTemplateRuleLogic
		{
			get
			{
				if(base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateRuleLogic) == null)
					return String.Empty;
 				return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateRuleLogic);
			}
			
			set
			{
				// Use the MetaData to enforce Size Restrictions (if they exist)
				esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(ReportTemplateMetadata.PropertyNames.ReportTemplateRuleLogic);
				if (colMeta != null)
				{
					int nMax = colMeta.CharacterMaxLength;
					if (value != null && value.Length > nMax && nMax > 0)
						value = value.Substring(0, nMax);
				}
			
				if(base.SetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateRuleLogic, value))
				{
					this.OnPropertyChanged("ReportTemplateRuleLogic");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateCreatedDate
		/// </summary>
		virtual public System.DateTime ReportTemplateCreatedDate
		{
			get
			{
				// Requires a stored value, since .Value throws otherwise. SqlDateTime.MinValue,
				// the smallest value SQL Server datetime holds, is read back as DateTime.MinValue,
				// so a value the setter clamped reads as what was assigned.
				DateTime dt = base.GetSystemDateTime(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedDate).Value;
				if (dt == DateTime.MinValue || dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return dt;
			}
			
			set
			{
				// Anything earlier than SqlDateTime.MinValue, DateTime.MinValue included, is
				// raised to it so the column never holds a date SQL Server datetime cannot store.
				// Assigning DateTime.MinValue and reading it back still gives DateTime.MinValue
				// because of the getter.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedDate, value))
				{
					this.OnPropertyChanged("ReportTemplateCreatedDate");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateCreatedBy
		/// </summary>
		virtual public System.String ReportTemplateCreatedBy
		{
			get
			{
				if(base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedBy) == null)
					return String.Empty;
 				return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedBy);
			}
			
			set
			{
				// Use the MetaData to enforce Size Restrictions (if they exist)
				esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(ReportTemplateMetadata.PropertyNames.ReportTemplateCreatedBy);
				if (colMeta != null)
				{
					int nMax = colMeta.CharacterMaxLength;
					if (value != null && value.Length > nMax && nMax > 0)
						value = value.Substring(0, nMax);
				}
			
				if(base.SetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedBy, value))
				{
					this.OnPropertyChanged("ReportTemplateCreatedBy");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.LimitIdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> LimitIdClient
		{
			get
			{
				return base.GetSystemInt64(ReportTemplateMetadata.ColumnNames.LimitIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportTemplateMetadata.ColumnNames.LimitIdClient, value))
				{
					// The cached Client was looked up by the old key, so it is cleared; the
					// relation is notified before the key.
					this._UpToClientByLimitIdClient = null;
					this.OnPropertyChanged("UpToClientByLimitIdClient");
					this.OnPropertyChanged("LimitIdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateEnabled
		/// </summary>
		virtual public System.Boolean ReportTemplateEnabled
		{
			get
			{
				// A null column throws InvalidOperationException here rather than reading as
				// false.
				return base.GetSystemBoolean(ReportTemplateMetadata.ColumnNames.ReportTemplateEnabled).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ReportTemplateMetadata.ColumnNames.ReportTemplateEnabled, value))
				{
					this.OnPropertyChanged("ReportTemplateEnabled");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplatePriority
		/// </summary>
		virtual public System.Int32 ReportTemplatePriority
		{
			get
			{
				// Like ReportTemplateEnabled, a null column throws rather than reading as 0.
				return base.GetSystemInt32(ReportTemplateMetadata.ColumnNames.ReportTemplatePriority).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ReportTemplateMetadata.ColumnNames.ReportTemplatePriority, value))
				{
					this.OnPropertyChanged("ReportTemplatePriority");
				}
			}
		}

		/// <summary>
		/// Reads the raw column, because the property turns null into String.Empty. For example, a
		/// null column returns defaultValue, while an empty string stored in the column returns
		/// String.Empty.
		/// </summary>
		public virtual System.String ReportTemplateCloudPrintSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto) == null)
				return defaultValue;
			else
				return ReportTemplateCloudPrintSettingsDto;
		}
		
		/// <summary>
		/// True only for a database null; an empty string stored in the column gives false.
		/// </summary>
		virtual public bool ReportTemplateCloudPrintSettingsDtoIsNull
		{
			get { return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto) == null; }
		}
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateCloudPrintSettingsDto
		/// </summary>
		virtual public System.String ReportTemplateCloudPrintSettingsDto
		{
			get
			{
				if(base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto) == null)
					return String.Empty;
 				return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto);
			}
			
			set
			{
				// Use the MetaData to enforce Size Restrictions (if they exist)
				esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(ReportTemplateMetadata.PropertyNames.ReportTemplateCloudPrintSettingsDto);
				if (colMeta != null)
				{
					int nMax = colMeta.CharacterMaxLength;
					if (value != null && value.Length > nMax && nMax > 0)
						value = value.Substring(0, nMax);
				}
			
				if(base.SetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto, value))
				{
					this.OnPropertyChanged("ReportTemplateCloudPrintSettingsDto");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateStatus
		/// </summary>
		virtual public System.Nullable<System.Int32> ReportTemplateStatus
		{
			get
			{
				// This column is nullable, unlike ReportTemplatePriority, so a null column reads
				// as null instead of throwing.
				return base.GetSystemInt32(ReportTemplateMetadata.ColumnNames.ReportTemplateStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(ReportTemplateMetadata.ColumnNames.ReportTemplateStatus, value))
				{
					this.OnPropertyChanged("ReportTemplateStatus");
				}
			}
		}

		public virtual System.String ReportTemplateTitleOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateTitle) == null)
				return defaultValue;
			else
				return ReportTemplateTitle;
		}
		
		virtual public bool ReportTemplateTitleIsNull
		{
			get { return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateTitle) == null; }
		}
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateTitle
		/// </summary>
		virtual public System.String ReportTemplateTitle
		{
			get
			{
				if(base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateTitle) == null)
					return String.Empty;
 				return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateTitle);
			}
			
			set
			{
				// Use the MetaData to enforce Size Restrictions (if they exist)
				esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(ReportTemplateMetadata.PropertyNames.ReportTemplateTitle);
				if (colMeta != null)
				{
					int nMax = colMeta.CharacterMaxLength;
					if (value != null && value.Length > nMax && nMax > 0)
						value = value.Substring(0, nMax);
				}
			
				if(base.SetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplateTitle, value))
				{
					this.OnPropertyChanged("ReportTemplateTitle");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateCreatedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> ReportTemplateCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedIdUser, value))
				{
					this.OnPropertyChanged("ReportTemplateCreatedIdUser");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateRequiresLogo
		/// </summary>
		virtual public System.Nullable<System.Boolean> ReportTemplateRequiresLogo
		{
			get
			{
				// Null is a third state, separate from false; the esStrings view shows it as an
				// empty string.
				return base.GetSystemBoolean(ReportTemplateMetadata.ColumnNames.ReportTemplateRequiresLogo);
			}
			
			set
			{
				if(base.SetSystemBoolean(ReportTemplateMetadata.ColumnNames.ReportTemplateRequiresLogo, value))
				{
					this.OnPropertyChanged("ReportTemplateRequiresLogo");
				}
			}
		}
		
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplateMetricSize
		/// </summary>
		virtual public System.Nullable<System.Boolean> ReportTemplateMetricSize
		{
			get
			{
				return base.GetSystemBoolean(ReportTemplateMetadata.ColumnNames.ReportTemplateMetricSize);
			}
			
			set
			{
				if(base.SetSystemBoolean(ReportTemplateMetadata.ColumnNames.ReportTemplateMetricSize, value))
				{
					this.OnPropertyChanged("ReportTemplateMetricSize");
				}
			}
		}

		public virtual System.String ReportTemplatePaperSizeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize) == null)
				return defaultValue;
			else
				return ReportTemplatePaperSize;
		}
		
		virtual public bool ReportTemplatePaperSizeIsNull
		{
			get { return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize) == null; }
		}
		/// <summary>
		/// Maps to ReportTemplate.ReportTemplatePaperSize
		/// </summary>
		virtual public System.String ReportTemplatePaperSize
		{
			get
			{
				if(base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize) == null)
					return String.Empty;
 				return base.GetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize);
			}
			
			set
			{
				// Use the MetaData to enforce Size Restrictions (if they exist)
				esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(ReportTemplateMetadata.PropertyNames.ReportTemplatePaperSize);
				if (colMeta != null)
				{
					int nMax = colMeta.CharacterMaxLength;
					if (value != null && value.Length > nMax && nMax > 0)
						value = value.Substring(0, nMax);
				}
			
				if(base.SetSystemString(ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize, value))
				{
					this.OnPropertyChanged("ReportTemplatePaperSize");
				}
			}
		}
		
		#region String Properties
		
		/// <summary>
		/// Hidden from property grids. It exposes each column property of the entity as text, and
		/// SetProperty's string branch writes through it.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so after
				// deserialization it is null and a new wrapper is built here.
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
			/// <summary>
			/// The wrapper stores no values of its own. Each get and set goes through the entity's
			/// typed properties, so truncation, date clamping, cache clearing and notifications
			/// still apply.
			/// </summary>
			public esStrings(esReportTemplate entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdReportTemplate
			{
				get
				{
					// The entity property is non-nullable, so data is never null and the empty
					// branch is not taken; a null column throws from the entity getter instead.
					System.Int64? data = entity.IdReportTemplate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, because the property cannot
					// hold null. Other text must parse as Int64: "12a" throws FormatException and
					// "99999999999999999999" throws OverflowException.
					if (value != null && value.Length > 0)
						entity.IdReportTemplate = Convert.ToInt64(value);
				}
			}
				
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For a nullable column, empty text means null. "" clears IdFileLocation,
					// while "7" sets it to 7 and, through the entity setter, drops the cached
					// FileLocation.
					if (value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}
				
			public System.String ReportTemplateType
			{
				get
				{
					System.String data = entity.ReportTemplateType;
					// The entity getter already maps null to String.Empty, so this returns either
					// the column text or an empty string.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null rather than as an empty string; longer text is
					// truncated by the entity setter.
					if (value == null || value.Length == 0)
						entity.ReportTemplateType = null;
					else
						entity.ReportTemplateType = Convert.ToString(value);
				}
			}
				
			public System.String ReportTemplateRuleLogic
			{
				get
				{
					System.String data = entity.ReportTemplateRuleLogic;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReportTemplateRuleLogic = null;
					else
						entity.ReportTemplateRuleLogic = Convert.ToString(value);
				}
			}
				
			public System.String ReportTemplateCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ReportTemplateCreatedDate;
					// Convert.ToString formats the date with the current culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the date as it is. A parsed date passes through the entity
					// setter, so a date before SqlDateTime.MinValue is raised to it.
					if (value != null && value.Length > 0)
						entity.ReportTemplateCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ReportTemplateCreatedBy
			{
				get
				{
					System.String data = entity.ReportTemplateCreatedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReportTemplateCreatedBy = null;
					else
						entity.ReportTemplateCreatedBy = Convert.ToString(value);
				}
			}
				
			public System.String LimitIdClient
			{
				get
				{
					System.Int64? data = entity.LimitIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.LimitIdClient = null;
					else
						entity.LimitIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ReportTemplateEnabled
			{
				get
				{
					System.Boolean? data = entity.ReportTemplateEnabled;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Only non-empty text changes the flag. Convert.ToBoolean accepts "True" or
					// "False" in any letter case, and text such as "1" or "yes" throws
					// FormatException.
					if (value != null && value.Length > 0)
						entity.ReportTemplateEnabled = Convert.ToBoolean(value);
				}
			}
				
			public System.String ReportTemplatePriority
			{
				get
				{
					System.Int32? data = entity.ReportTemplatePriority;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text keeps the current priority. "3" gives 3, but "3.5" throws
					// FormatException, since parsing a string with Convert.ToInt32 does not round.
					if (value != null && value.Length > 0)
						entity.ReportTemplatePriority = Convert.ToInt32(value);
				}
			}
				
			public System.String ReportTemplateCloudPrintSettingsDto
			{
				get
				{
					System.String data = entity.ReportTemplateCloudPrintSettingsDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReportTemplateCloudPrintSettingsDto = null;
					else
						entity.ReportTemplateCloudPrintSettingsDto = Convert.ToString(value);
				}
			}
				
			public System.String ReportTemplateStatus
			{
				get
				{
					System.Int32? data = entity.ReportTemplateStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Unlike ReportTemplatePriority, empty text clears the status to null, because
					// this column is nullable.
					if (value == null || value.Length == 0)
						entity.ReportTemplateStatus = null;
					else
						entity.ReportTemplateStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String ReportTemplateTitle
			{
				get
				{
					System.String data = entity.ReportTemplateTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Because "" is stored as null, ReportTemplateTitleIsNull is true afterwards
					// and ReportTemplateTitleOrDefaultValue returns its default.
					if (value == null || value.Length == 0)
						entity.ReportTemplateTitle = null;
					else
						entity.ReportTemplateTitle = Convert.ToString(value);
				}
			}
				
			public System.String ReportTemplateCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ReportTemplateCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReportTemplateCreatedIdUser = null;
					else
						entity.ReportTemplateCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ReportTemplateRequiresLogo
			{
				get
				{
					System.Boolean? data = entity.ReportTemplateRequiresLogo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text gives null, the third state of this flag; "false" gives false.
					if (value == null || value.Length == 0)
						entity.ReportTemplateRequiresLogo = null;
					else
						entity.ReportTemplateRequiresLogo = Convert.ToBoolean(value);
				}
			}
				
			public System.String ReportTemplateMetricSize
			{
				get
				{
					System.Boolean? data = entity.ReportTemplateMetricSize;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReportTemplateMetricSize = null;
					else
						entity.ReportTemplateMetricSize = Convert.ToBoolean(value);
				}
			}
				
			public System.String ReportTemplatePaperSize
			{
				get
				{
					System.String data = entity.ReportTemplatePaperSize;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReportTemplatePaperSize = null;
					else
						entity.ReportTemplatePaperSize = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Set once by the constructor and never replaced.
			/// </summary>
			private esReportTemplate entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		protected void InitQuery(ReportTemplateQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded, so the rows a query
			// loads reach this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// A connection already on the query is kept, so a query set up through
			// ForceDataBaseGroup and ReadWriteDb keeps its choice; only a query without one takes
			// the entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		/// <summary>
		/// The cached query returned by Query; Load replaces it with the query it runs.
		/// </summary>
		private ReportTemplateQuery query;		
	
		/// <summary>
		/// The database group passed to SessionData.GetSqlConnName and to each dynamic query; it is
		/// 0 unless ForceDataBaseGroup is called. Setting this internal field directly does not
		/// recompute the connection name the way ForceDataBaseGroup does.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#region Protected Properties

		/// <summary>
		/// The cached related Client for LimitIdClient, set to null whenever the LimitIdClient
		/// setter reports a change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByLimitIdClient;
		/// <summary>
		/// The cached related FileLocation for IdFileLocation, set to null whenever the
		/// IdFileLocation setter reports a change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal FileLocation _UpToFileLocationByIdFileLocation;
		
		protected override IMetadata Meta
		{
			// The column metadata behind SetProperty's name lookup, the string truncation in the
			// setters, and GetColumnLength.
			get { return ReportTemplateMetadata.Meta(); }
		}
		#endregion
		
		
		#region Query Logic
		
		public ReportTemplateQuery Query
		{
			get
			{
				// Built lazily. The entity's connection name is copied at this moment, so a later
				// ForceDataBaseGroup does not change a query already cached.
				if (this.query == null)
				{
					this.query = new ReportTemplateQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return query;
			}
		}
		
		public bool Load(ReportTemplateQuery query)
		{
			// UTC timestamps keep the logged duration free of local clock shifts such as
			// daylight-saving changes during the load.
			DateTime dtStarted = DateTime.UtcNow;
			// The passed query becomes the cached one before InitQuery, so the Query property on
			// the next lines returns it rather than building a new one.
			this.query = query;
			this.InitQuery(this.query);
			bool success = Query.Load();
			DateTime dtCompleted = DateTime.UtcNow;
			// Logged after the load whether or not it succeeded, with a count of 1 and the SQL
			// from the query's LastQuery; an exception thrown by the load skips this entry.
			ReportTemplate.LogDatabasePerformance(dtStarted, dtCompleted, QueryTypes.Load, 1,this.Query.es.LastQuery);
			return success;
		}		
		#endregion
	
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not by database column name. A name missing from the
			// metadata returns 0, the same value the string setters treat as having no limit.
			esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colMeta != null)
				return colMeta.CharacterMaxLength;
			else
				return 0;
		}
	}
}
