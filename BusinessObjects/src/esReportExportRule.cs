/*
 * Represents one ReportExportRule row as an EntitySpaces entity. Typed properties read and write
 * column values through the esEntity base. String values are cut to the column length in the
 * metadata, and dates below the SQL Server datetime minimum are raised to it. Both load paths, the
 * dynamic query and the stored procedure, depend on the connection name that the constructor or
 * ForceDataBaseGroup gets from SessionData using forceDatabaseGroup. SetProperty sends loosely
 * typed values to the typed properties, and sends strings through the nested esStrings converter,
 * which parses text into the column types. Load times each query and passes the timing to
 * ReportExportRule.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so instances always come from a derived class. The esstrings field is marked
	/// NonSerialized, so after deserialization str builds a new converter on first access.
	/// </summary>
	[Serializable]
	abstract public class esReportExportRule : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName. It stays 0 unless
		/// ForceDataBaseGroup is called, and LoadByPrimaryKeyDynamic hands it on to the query it
		/// builds. Because the field is internal, code in the same assembly could assign it
		/// directly, but that would not refresh the entity's connection name.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
	public esReportExportRule()
	{
		// The field initializer has already run, so the connection name here is always resolved
		// with group 0. The two trailing literals pass the table name and this member's name to
		// SessionData.
		base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ReportExportRule", "Constructor");
	}

/// <summary>
/// Stores the group and re-resolves the entity's connection name straight away. Call it before the
/// first read of Query. That property copies the connection name only when it creates its cached
/// query, so a query created earlier keeps the old name until Load replaces it.
/// </summary>
public void ForceDataBaseGroup(int databaseGroupEnumVal)
{
    this.forceDatabaseGroup = databaseGroupEnumVal;
	// Same lookup as the constructor but with the new group, so later stored-procedure loads use
	// this connection.
	base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ReportExportRule", "ForceDataBaseGroup");
}
		public object GetColumn(string columnName)
		{
			// Fetches the raw column value from the base entity, then returns whatever
			// GlobalMetadata.GetColumnCheck makes of that value and the column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the access type configured on the entity's current connection
		/// and returns that path's result.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idReportExportRule)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idReportExportRule);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idReportExportRule);
		}
		
		/// <summary>
		/// Same dispatch, but the caller chooses the path and the connection setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idReportExportRule)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idReportExportRule);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idReportExportRule);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idReportExportRule)
		{
			// Builds a new query on every call instead of reusing the cached one, so earlier
			// filters on Query cannot leak into this lookup.
			ReportExportRuleQuery query = new ReportExportRuleQuery();
			// The query resolves its own connection from the entity's database group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup); 
			// Runs before the connection name is copied back below, so the entity ends up with
			// whatever name the query holds after this call.
			query.ReadWriteDb();
			// Keeps the entity and the query on the same connection name, so later saves from this
			// entity go where the row was read.
			base.es.Connection.Name = query.es2.Connection.Name;
			// A filter on the single key column yields at most one row for a unique key.
			query.Where(query.IdReportExportRule == idReportExportRule);
			
			// Load also installs this query as the cached one. Afterwards Query returns this
			// filtered query.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idReportExportRule)
		{
            // The stored-procedure path builds no query object. It relies on the entity's current
            // connection name, which the constructor or ForceDataBaseGroup set.
            esParameters parms = new esParameters();
			// The parameter is passed by name to the procedure named in es.spLoadByPrimaryKey.
			parms.Add("IdReportExportRule",idReportExportRule);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. Entries
			// apply in the dictionary's enumeration order. If one name throws, the entries already
			// applied stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routing works like this. A name found among the metadata property names is handled by
		/// the switches below. A name that is only a raw column name goes to SetColumn unchanged.
		/// Any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value always goes through the str converter, which parses text
				// into the column's type.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Example: SetProperty("IdClient", "42") reaches str.IdClient, which calls
						// Convert.ToInt64 and sets IdClient to 42. SetProperty("IdClient", "")
						// sets IdClient to null.
						case "IdReportExportRule": this.str.IdReportExportRule = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ReportExportRuleStatus": this.str.ReportExportRuleStatus = (string)value; break;
						case "ReportExportCreatedDate": this.str.ReportExportCreatedDate = (string)value; break;
						case "ReportExportCreatedIdUser": this.str.ReportExportCreatedIdUser = (string)value; break;
						case "ReportExportRuleName": this.str.ReportExportRuleName = (string)value; break;
						case "ReportExportParametersDto": this.str.ReportExportParametersDto = (string)value; break;
						case "ReportExportFramework": this.str.ReportExportFramework = (string)value; break;
						case "IdCloudPrinter": this.str.IdCloudPrinter = (string)value; break;
						case "ReportExportEmailSettingsDto": this.str.ReportExportEmailSettingsDto = (string)value; break;
						case "ReportExportFtpSettingsDto": this.str.ReportExportFtpSettingsDto = (string)value; break;
						case "ReportExportFileType": this.str.ReportExportFileType = (string)value; break;
						case "ReportExportLastSentData": this.str.ReportExportLastSentData = (string)value; break;
						case "IdClientEmailSmtpMap": this.str.IdClientEmailSmtpMap = (string)value; break;
						case "ReportExportNextSendData": this.str.ReportExportNextSendData = (string)value; break;
						case "ReportExportTimetableDto": this.str.ReportExportTimetableDto = (string)value; break;
						case "ReportExportReportTag": this.str.ReportExportReportTag = (string)value; break;
						case "ReportExportColumnSelector": this.str.ReportExportColumnSelector = (string)value; break;
						case "ReportExportRuleType": this.str.ReportExportRuleType = (string)value; break;
					}
				}
				else
				{
					// The value here is typed and not a string. Only non-string columns have
					// cases, so a non-string value for a string property is dropped without an
					// error.
					switch (name)
					{
						// The type test is exact. An Int32 42 passed for an Int64 column fails the
						// test, nothing is assigned, yet OnPropertyChanged still fires for that
						// name.
						case "IdReportExportRule": if (value == null || value is System.Int64)
							{
								this.IdReportExportRule = (System.Int64)value;
							}
							// Raised even though the typed setter already raises it on a real
							// change, so listeners can see it twice.
							OnPropertyChanged("IdReportExportRule");
							break;
						case "IdClient": if (value == null || value is System.Int64)
							{
								this.IdClient = (System.Nullable<System.Int64>)value;
							}
							OnPropertyChanged("IdClient");
							break;
						case "ReportExportCreatedDate": if (value == null || value is System.DateTime)
							{
								this.ReportExportCreatedDate = (System.DateTime)value;
							}
							OnPropertyChanged("ReportExportCreatedDate");
							break;
						case "ReportExportCreatedIdUser": if (value == null || value is System.Int64)
							{
								this.ReportExportCreatedIdUser = (System.Nullable<System.Int64>)value;
							}
							OnPropertyChanged("ReportExportCreatedIdUser");
							break;
						case "IdCloudPrinter": if (value == null || value is System.Int64)
							{
								this.IdCloudPrinter = (System.Nullable<System.Int64>)value;
							}
							OnPropertyChanged("IdCloudPrinter");
							break;
						case "ReportExportLastSentData": if (value == null || value is System.DateTime)
							{
								this.ReportExportLastSentData = (System.Nullable<System.DateTime>)value;
							}
							OnPropertyChanged("ReportExportLastSentData");
							break;
						case "IdClientEmailSmtpMap": if (value == null || value is System.Int64)
							{
								this.IdClientEmailSmtpMap = (System.Nullable<System.Int64>)value;
							}
							OnPropertyChanged("IdClientEmailSmtpMap");
							break;
						case "ReportExportNextSendData": if (value == null || value is System.DateTime)
							{
								this.ReportExportNextSendData = (System.Nullable<System.DateTime>)value;
							}
							OnPropertyChanged("ReportExportNextSendData");
							break;
						// This column needs exactly Int32. An Int64 value is ignored here, apart
						// from the change notification.
						case "ReportExportRuleType": if (value == null || value is System.Int32)
							{
								this.ReportExportRuleType = (System.Nullable<System.Int32>)value;
							}
							OnPropertyChanged("ReportExportRuleType");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles names that are columns but not metadata property names. The value is
				// stored as given, with no truncation or date clamping.
				this.SetColumn(name, value);
			}
			else
			{
				// Unknown names throw a plain Exception that includes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		/// <summary>
		/// Maps to ReportExportRule.IdReportExportRule
		/// </summary>
		virtual public System.Int64 IdReportExportRule
		{
			get
			{
				// Calls .Value on the nullable result, so reading this while the column holds no
				// value throws InvalidOperationException.
				return base.GetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdReportExportRule).Value;
			}
			
			set
			{
				// The change event is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdReportExportRule, value))
				{
					this.OnPropertyChanged("IdReportExportRule");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				// Unlike the key property, a null column returns null here instead of throwing.
				return base.GetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdClient, value))
				{
					this.OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportRuleStatus
		/// </summary>
		virtual public System.String ReportExportRuleStatus
		{
			get
			{
				// A null column reads as string.Empty. For this column, null and an empty string
				// look the same to callers.
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportRuleStatus) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportRuleStatus);
			}
			
			set
			{
				// The maximum length comes from the column metadata looked up by property name. If
				// no metadata is found, the value is stored as is.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportRuleStatus);
				if (colmeta != null)
				{
				   	// Example: with CharacterMaxLength 50, a 60-character value is stored as its
				   	// first 50 characters. When the maximum is zero or less, nothing is cut.
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				// The notification uses the metadata property name instead of a literal string.
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportRuleStatus, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportRuleStatus);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportCreatedDate
		/// </summary>
		virtual public System.DateTime ReportExportCreatedDate
		{
			get
			{
				// Reads map the SqlDateTime minimum (1753-01-01) back to DateTime.MinValue. If the
				// column is null, the lifted comparison is false and .Value throws.
				if (base.GetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedDate) == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue; else return base.GetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedDate).Value;
			}
			
			set
			{
				// Any date before 1753-01-01 is raised to that date. Example: setting
				// DateTime.MinValue stores 1753-01-01, and the getter then returns
				// DateTime.MinValue again.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedDate, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportCreatedDate);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportCreatedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> ReportExportCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportExportRuleMetadata.ColumnNames.ReportExportCreatedIdUser, value))
				{
					this.OnPropertyChanged("ReportExportCreatedIdUser");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportRuleName
		/// </summary>
		virtual public System.String ReportExportRuleName
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportRuleName) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportRuleName);
			}
			
			set
			{
				// Same truncation rule as ReportExportRuleStatus, applied to this column's own
				// metadata length.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportRuleName);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportRuleName, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportRuleName);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportParametersDto
		/// </summary>
		virtual public System.String ReportExportParametersDto
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportParametersDto) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportParametersDto);
			}
			
			set
			{
				// Same truncation as the other string columns. A long serialized value is cut
				// silently at the column length.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportParametersDto);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportParametersDto, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportParametersDto);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFramework
		/// </summary>
		virtual public System.String ReportExportFramework
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFramework) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFramework);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportFramework);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFramework, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportFramework);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.IdCloudPrinter
		/// </summary>
		virtual public System.Nullable<System.Int64> IdCloudPrinter
		{
			get
			{
				return base.GetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdCloudPrinter);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdCloudPrinter, value))
				{
					this.OnPropertyChanged("IdCloudPrinter");
				}
			}
		}		
		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportEmailSettingsDto
		/// </summary>
		virtual public System.String ReportExportEmailSettingsDtoOrDefaultValue(string defaultValue)
		{
            // Returns defaultValue only when the column is null. A stored empty string is returned
            // as empty, so this tells null apart from empty, which the plain getter cannot.
            if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto) == null)
                return defaultValue;
		    else
                return ReportExportEmailSettingsDto;
		}
			
		/// <summary>
		/// Maps to ReportExportRule.ReportExportEmailSettingsDto
		/// </summary>
		virtual public bool ReportExportEmailSettingsDtoIsNull
		{
			get
			{
				// True only for a null column. An empty string counts as not null.
				return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto) == null;
			}
		}
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportEmailSettingsDto
		/// </summary>
		virtual public System.String ReportExportEmailSettingsDto
		{
			get
			{
				// Null reads as string.Empty. Use the IsNull property or OrDefaultValue to detect
				// a null column.
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto);
			}
			
			set
			{
				// Same truncation as the other string columns. A long serialized value is cut
				// silently at the column length.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportEmailSettingsDto);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportEmailSettingsDto, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportEmailSettingsDto);
				}
			}
		}		
		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFtpSettingsDto
		/// </summary>
		virtual public System.String ReportExportFtpSettingsDtoOrDefaultValue(string defaultValue)
		{
            // Same null-versus-empty rule as ReportExportEmailSettingsDtoOrDefaultValue.
            if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto) == null)
                return defaultValue;
		    else
                return ReportExportFtpSettingsDto;
		}
			
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFtpSettingsDto
		/// </summary>
		virtual public bool ReportExportFtpSettingsDtoIsNull
		{
			get
			{
				return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto) == null;
			}
		}
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFtpSettingsDto
		/// </summary>
		virtual public System.String ReportExportFtpSettingsDto
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto);
			}
			
			set
			{
				// Same metadata-driven truncation as the other string setters.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportFtpSettingsDto);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFtpSettingsDto, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportFtpSettingsDto);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportFileType
		/// </summary>
		virtual public System.String ReportExportFileType
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFileType) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFileType);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportFileType);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportFileType, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportFileType);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportLastSentData
		/// </summary>
		virtual public System.DateTime? ReportExportLastSentData
		{
			get
			{
				// A null column makes the comparison false, so null is returned. The 1753 minimum
				// is returned as DateTime.MinValue.
				if (base.GetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportLastSentData) == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue; else return base.GetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportLastSentData);
			}
			
			set
			{
				// A null value skips the clamp and clears the column. Non-null dates below
				// 1753-01-01 are raised to it.
				if(value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportLastSentData, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportLastSentData);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.IdClientEmailSmtpMap
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClientEmailSmtpMap
		{
			get
			{
				return base.GetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdClientEmailSmtpMap);
			}
			
			set
			{
				if(base.SetSystemInt64(ReportExportRuleMetadata.ColumnNames.IdClientEmailSmtpMap, value))
				{
					this.OnPropertyChanged("IdClientEmailSmtpMap");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportNextSendData
		/// </summary>
		virtual public System.DateTime? ReportExportNextSendData
		{
			get
			{
				// Same mapping as ReportExportLastSentData: null stays null and the 1753 minimum
				// reads as DateTime.MinValue.
				if (base.GetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportNextSendData) == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue; else return base.GetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportNextSendData);
			}
			
			set
			{
				// Null clears the column. Earlier dates are raised to the SqlDateTime minimum.
				if(value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ReportExportRuleMetadata.ColumnNames.ReportExportNextSendData, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportNextSendData);
				}
			}
		}		
		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportTimetableDto
		/// </summary>
		virtual public System.String ReportExportTimetableDtoOrDefaultValue(string defaultValue)
		{
            // Same null-versus-empty rule as ReportExportEmailSettingsDtoOrDefaultValue.
            if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto) == null)
                return defaultValue;
		    else
                return ReportExportTimetableDto;
		}
			
		/// <summary>
		/// Maps to ReportExportRule.ReportExportTimetableDto
		/// </summary>
		virtual public bool ReportExportTimetableDtoIsNull
		{
			get
			{
				return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto) == null;
			}
		}
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportTimetableDto
		/// </summary>
		virtual public System.String ReportExportTimetableDto
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto);
			}
			
			set
			{
				// Same metadata-driven truncation as the other string setters.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportTimetableDto);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportTimetableDto, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportTimetableDto);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportReportTag
		/// </summary>
		virtual public System.String ReportExportReportTag
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportReportTag) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportReportTag);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportReportTag);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportReportTag, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportReportTag);
				}
			}
		}		
		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportColumnSelector
		/// </summary>
		virtual public System.String ReportExportColumnSelectorOrDefaultValue(string defaultValue)
		{
            // Same null-versus-empty rule as ReportExportEmailSettingsDtoOrDefaultValue.
            if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector) == null)
                return defaultValue;
		    else
                return ReportExportColumnSelector;
		}
			
		/// <summary>
		/// Maps to ReportExportRule.ReportExportColumnSelector
		/// </summary>
		virtual public bool ReportExportColumnSelectorIsNull
		{
			get
			{
				return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector) == null;
			}
		}
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportColumnSelector
		/// </summary>
		virtual public System.String ReportExportColumnSelector
		{
			get
			{
				if (base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector) == null) return string.Empty; else return base.GetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector);
			}
			
			set
			{
				// Same metadata-driven truncation as the other string setters.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ReportExportRuleMetadata.PropertyNames.ReportExportColumnSelector);
				if (colmeta != null)
				{
				   	int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                    {
                         if (max > 0)
				    	 	value = value.Substring(0, max); 
                     } 
				}   
				if(base.SetSystemString(ReportExportRuleMetadata.ColumnNames.ReportExportColumnSelector, value))
				{
					this.OnPropertyChanged(ReportExportRuleMetadata.PropertyNames.ReportExportColumnSelector);
				}
			}
		}		
		
		/// <summary>
		/// Maps to ReportExportRule.ReportExportRuleType
		/// </summary>
		virtual public System.Nullable<System.Int32> ReportExportRuleType
		{
			get
			{
				// Returns null for a null column. The column is Int32, unlike the Int64 id
				// columns.
				return base.GetSystemInt32(ReportExportRuleMetadata.ColumnNames.ReportExportRuleType);
			}
			
			set
			{
				if(base.SetSystemInt32(ReportExportRuleMetadata.ColumnNames.ReportExportRuleType, value))
				{
					this.OnPropertyChanged("ReportExportRuleType");
				}
			}
		}		
		
		/// <summary>
		/// Gets a esStrings object that has string values for all non-string columns
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused. Each entity has one converter bound to
				// itself.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
        
		protected override IMetadata Meta
		{
			get
			{
				// The metadata supplies the column lengths used by the string setters,
				// GetColumnLength and SetProperty's property-name lookup.
				return ReportExportRuleMetadata.Meta();
			}
		}
		

		/// <summary>
		/// Cached query, either built lazily by Query or replaced by whatever query Load was given.
		/// </summary>
		private ReportExportRuleQuery query;
		/// <summary>
		/// Kept out of serialization. The str getter rebuilds it when it is null.
		/// </summary>
		[NonSerializedAttribute()]
		private esStrings esstrings = null;

		/// <summary>
		/// 	Returns the dynamic query object used internally.
		/// </summary>
		/// <returns>esReportExportRuleQuery</returns>
		public ReportExportRuleQuery Query
		{
			get
			{
				// Creates the query only once. Later changes to the entity's connection name do
				// not reach an existing query.
				if (this.query == null)
				{
					this.query = new ReportExportRuleQuery();
					// The name is copied before InitQuery runs, so the query is already named
					// before InitQuery checks HasConnection.
					this.query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}



		/// <summary>
		/// Called internally in the generated layer to load the query.
		/// </summary>
		/// <param name="query"></param>
		public bool Load(ReportExportRuleQuery query)
		{
            // Times are taken in UTC around the load alone. If Load throws, nothing is logged.
            DateTime startTime = DateTime.UtcNow;
            // Caches the query, binds its load callback and connection, then loads through the
            // Query getter, which now returns this same object.
            this.query = query; InitQuery(this.query); bool result = this.Query.Load();
            // Logs the start and end times, the Load query type, a count of 1 and the last
            // executed query text, then returns the load result.
            DateTime endTime = DateTime.UtcNow; ReportExportRule.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery); return result;
		}
		
		/// <summary>
		/// Called internally in the generated layer to InitQuery the query.
		/// </summary>
		protected void InitQuery(ReportExportRuleQuery query)
		{
			// The loaded data reaches this entity through OnQueryLoaded. A query that never passes
			// through here does not populate the entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// An existing connection is kept, so a query that already resolved its own database
			// group keeps it. Only a query without one borrows the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}  
		}



		public int GetColumnLength(string columnName)
		{
			// The lookup uses the property name, not the column name.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
	
			if (colmeta != null)
			{
				// Returns the metadata's maximum character length, or 0 when no such property
				// exists.
				return (int)colmeta.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		}

		
		/// <summary>
		/// Text view of the entity. Each getter turns a column value into a string, and each setter
		/// parses a string and writes it through the typed property, so truncation and date
		/// clamping still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esReportExportRule entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// The only state is the owning entity. Every read and write goes straight to it.
			/// </summary>
			private esReportExportRule entity;
			public System.String IdReportExportRule
			{
				get
				{
					// The entity getter throws when the key column is null, so this never returns
					// string.Empty in that case.
					System.Int64? data = entity.IdReportExportRule;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Null or empty input is ignored because the key cannot be null. Non-numeric
					// text throws FormatException, and values outside Int64 throw
					// OverflowException.
					if(value != null && value.Length > 0)
						entity.IdReportExportRule = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					if (data == null)
						return string.Empty;
					// Convert.ToString formats the boxed number with the current culture.
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty or null text clears the column. Any other text must parse as Int64 or
					// Convert throws.
					if(string.IsNullOrEmpty(value))
								entity.IdClient = null;
					else 
								entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportExportRuleStatus
			{
				get
				{
					// The entity getter already returns string.Empty for a null column, so the
					// value read here is never null.
					System.String data = entity.ReportExportRuleStatus;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text is stored as null, not as "". Non-empty text goes through the
					// entity setter, so it is cut to the column length.
					if(string.IsNullOrEmpty(value))
						entity.ReportExportRuleStatus = null;
					else
						entity.ReportExportRuleStatus = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportCreatedDate
			{
				get
				{
					// The value is wrapped into a nullable but is never null. Formatting uses the
					// current culture, and a stored 1753 minimum reads back as DateTime.MinValue's
					// text.
					System.DateTime? data = entity.ReportExportCreatedDate;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text is ignored because the column is not nullable. Other text is
					// parsed with the current culture, and unparsable input throws
					// FormatException.
					if(value != null && value.Length > 0)
						entity.ReportExportCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ReportExportCreatedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ReportExportCreatedIdUser;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Same null-or-Int64 parsing as IdClient.
					if(string.IsNullOrEmpty(value))
								entity.ReportExportCreatedIdUser = null;
					else 
								entity.ReportExportCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportExportRuleName
			{
				get
				{
					System.String data = entity.ReportExportRuleName;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Same empty-to-null rule as ReportExportRuleStatus.
					if(string.IsNullOrEmpty(value))
						entity.ReportExportRuleName = null;
					else
						entity.ReportExportRuleName = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportParametersDto
			{
				get
				{
					System.String data = entity.ReportExportParametersDto;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ReportExportParametersDto = null;
					else
						entity.ReportExportParametersDto = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportFramework
			{
				get
				{
					System.String data = entity.ReportExportFramework;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ReportExportFramework = null;
					else
						entity.ReportExportFramework = Convert.ToString(value);
				}
			}
			
			public System.String IdCloudPrinter
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdCloudPrinter;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Same null-or-Int64 parsing as IdClient.
					if(string.IsNullOrEmpty(value))
								entity.IdCloudPrinter = null;
					else 
								entity.IdCloudPrinter = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportExportEmailSettingsDto
			{
				get
				{
					System.String data = entity.ReportExportEmailSettingsDto;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text stores null, so afterwards ReportExportEmailSettingsDtoIsNull is
					// true.
					if(string.IsNullOrEmpty(value))
						entity.ReportExportEmailSettingsDto = null;
					else
						entity.ReportExportEmailSettingsDto = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportFtpSettingsDto
			{
				get
				{
					System.String data = entity.ReportExportFtpSettingsDto;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text stores null, so afterwards ReportExportFtpSettingsDtoIsNull is
					// true.
					if(string.IsNullOrEmpty(value))
						entity.ReportExportFtpSettingsDto = null;
					else
						entity.ReportExportFtpSettingsDto = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportFileType
			{
				get
				{
					System.String data = entity.ReportExportFileType;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ReportExportFileType = null;
					else
						entity.ReportExportFileType = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportLastSentData
			{
				get
				{
					System.DateTime? data = entity.ReportExportLastSentData;
					if (data == null)
						return string.Empty;
					// A null column gives string.Empty. Other values are formatted with the
					// current culture, so the text depends on the machine's culture.
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text clears the column. Parsed dates before 1753-01-01 are raised by
					// the entity setter.
					if(string.IsNullOrEmpty(value))
								entity.ReportExportLastSentData = null;
					else 
								entity.ReportExportLastSentData = Convert.ToDateTime(value);
				}
			}
			
			public System.String IdClientEmailSmtpMap
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClientEmailSmtpMap;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					if(string.IsNullOrEmpty(value))
								entity.IdClientEmailSmtpMap = null;
					else 
								entity.IdClientEmailSmtpMap = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportExportNextSendData
			{
				get
				{
					System.DateTime? data = entity.ReportExportNextSendData;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Same parsing and clearing as ReportExportLastSentData.
					if(string.IsNullOrEmpty(value))
								entity.ReportExportNextSendData = null;
					else 
								entity.ReportExportNextSendData = Convert.ToDateTime(value);
				}
			}
			
			public System.String ReportExportTimetableDto
			{
				get
				{
					System.String data = entity.ReportExportTimetableDto;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text stores null, so afterwards ReportExportTimetableDtoIsNull is
					// true.
					if(string.IsNullOrEmpty(value))
						entity.ReportExportTimetableDto = null;
					else
						entity.ReportExportTimetableDto = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportReportTag
			{
				get
				{
					System.String data = entity.ReportExportReportTag;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ReportExportReportTag = null;
					else
						entity.ReportExportReportTag = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportColumnSelector
			{
				get
				{
					System.String data = entity.ReportExportColumnSelector;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Empty text stores null, so afterwards ReportExportColumnSelectorIsNull is
					// true.
					if(string.IsNullOrEmpty(value))
						entity.ReportExportColumnSelector = null;
					else
						entity.ReportExportColumnSelector = Convert.ToString(value);
				}
			}
			
			public System.String ReportExportRuleType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ReportExportRuleType;
					if (data == null)
						return string.Empty;
					return Convert.ToString(data);
				}
					
				set
				{
					// Text outside the Int32 range throws OverflowException, even when it would
					// fit in an Int64.
					if(string.IsNullOrEmpty(value))
								entity.ReportExportRuleType = null;
					else 
								entity.ReportExportRuleType = Convert.ToInt32(value);
				}
			}
		}
	}
}
