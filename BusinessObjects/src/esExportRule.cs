/*
 * Represents one ExportRule record as an abstract EntitySpaces entity. Typed properties read and
 * write columns through the esEntity Get/SetSystem helpers, and the nested esStrings class offers
 * the same columns as text. SetProperty and SetProperties route name/value pairs to one or the
 * other. The connection name comes from SessionData and is resolved again when a database group is
 * forced. Loading by primary key either builds a fresh dynamic ExportRuleQuery or calls the
 * procedure named by es.spLoadByPrimaryKey. String setters cut values to the column's
 * CharacterMaxLength and date setters clamp to the SqlDateTime range, while getters turn null
 * strings into empty ones and the SQL minimum date back into DateTime.MinValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it cannot be created directly. It is marked Serializable, and of the fields
	/// declared here only esstrings is excluded from serialization.
	/// </summary>
	[Serializable]
	abstract public class esExportRule : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData whenever the connection name is resolved. It has no
		/// initializer, so it is 0 until ForceDataBaseGroup sets it; it is internal, so other types
		/// in the assembly can read it.
		/// </summary>
		internal int forceDatabaseGroup;
	
		/// <summary>
		/// Resolves the connection name as soon as the entity exists. Because forceDatabaseGroup
		/// has not been set yet, this call always passes group 0, together with SQL1, the entity
		/// name and a caller tag of "Constructor".
		/// </summary>
		public esExportRule()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "Constructor");
		}

		/// <summary>
		/// Stores the group and resolves the entity's connection name again with it. The cached
		/// Query got its connection name when it was first created, and this method does not touch
		/// that object. LoadByPrimaryKeyDynamic reads the stored group for each fresh query it
		/// builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Reads the raw value with base.GetColumn, then returns whatever
		/// GlobalMetadata.GetColumnCheck returns when given that value and the same column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType. DynamicSQL builds a query,
		/// and every other access type calls the stored procedure. The bool returned is the result
		/// of that load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idExportRule)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportRule);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportRule);
		}

		/// <summary>
		/// Same dispatch as the overload above, except the caller supplies the access type. For
		/// example, passing DynamicSQL builds a query even when the connection is set up for stored
		/// procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExportRule)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportRule);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportRule);
		}

		/// <summary>
		/// Builds a new ExportRuleQuery instead of reusing the cached one, so the forced group and
		/// the ReadWriteDb setting apply to this lookup only.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportRule)
		{
			ExportRuleQuery query = new ExportRuleQuery();
			// Applies the entity's current group to the query before the query's connection name
			// is read two lines below.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Called before the name is copied, so any connection change it makes is included in
			// the name the entity adopts next.
			query.ReadWriteDb();
			// The entity takes over the query's connection name, so later operations on this
			// entity go to the same database this load used.
			this.es.Connection.Name = query.es2.Connection.Name;
			((esDynamicQuerySerializable)query).Where(query.IdExportRule == idExportRule);
			// Goes through the entity's Load(ExportRuleQuery), which replaces the cached query
			// with this one and logs the timing. After this call, Query returns this primary-key
			// query.
			return this.Load(query);
		}
		
		/// <summary>
		/// Sends the key as a single parameter named IdExportRule. It calls base.Load directly, so
		/// the cached Query is left alone and no timing is logged, unlike the dynamic path.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportRule)
		{
			esParameters parms = new esParameters();
			parms.Add("IdExportRule",idExportRule);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetGet Properties
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty, in the dictionary's enumeration
		/// order. Each key must be a string because the foreach casts it. A name that matches
		/// nothing throws from SetProperty, and the entries applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Takes one of three routes: a name known to the metadata is assigned through a property,
		/// a name that exists only as a column goes to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings wrapper, which parses text into
				// the column's type. Null therefore always takes this branch and never reaches the
				// typed switch below.
				if (value == null || value is System.String)
				{
					// A null value cast to string stays null. A property that the metadata knows
					// but that has no case here is skipped silently, with no error and no
					// notification.
					switch (name)
					{
					    // The wrapper ignores null and empty text for this key, so
					    // SetProperty("IdExportRule", null) leaves the stored key unchanged.
					    case "IdExportRule": this.str.IdExportRule = (string)value; break; 						
					    // Null or "" clears IdClient. Text such as "17" is parsed to 17, and
					    // non-numeric text throws FormatException from the wrapper.
					    case "IdClient": this.str.IdClient = (string)value; break; 						
					    case "ExportRuleType": this.str.ExportRuleType = (string)value; break; 						
					    case "ExportRuleStatus": this.str.ExportRuleStatus = (string)value; break; 						
					    case "ExportRuleLogic": this.str.ExportRuleLogic = (string)value; break; 						
					    // Like IdExportRule, null or empty text is ignored here and the stored
					    // creation date is kept.
					    case "ExportRuleCreatedDate": this.str.ExportRuleCreatedDate = (string)value; break; 						
					    case "ExportFramework": this.str.ExportFramework = (string)value; break; 						
					    case "ExportTemplateCsv": this.str.ExportTemplateCsv = (string)value; break; 						
					    case "ExportTemplateXml": this.str.ExportTemplateXml = (string)value; break; 						
					    case "ExportEmailSettingsDto": this.str.ExportEmailSettingsDto = (string)value; break; 						
					    case "ExportFtpSettingsDto": this.str.ExportFtpSettingsDto = (string)value; break; 						
					    case "ExportFileTypeDto": this.str.ExportFileTypeDto = (string)value; break; 						
					    case "ExportMivorixServerSettings": this.str.ExportMivorixServerSettings = (string)value; break; 						
					    case "ExportAdditionalSettings1": this.str.ExportAdditionalSettings1 = (string)value; break; 						
					    case "ExportAdditionalSettings2": this.str.ExportAdditionalSettings2 = (string)value; break; 						
					    // Text longer than the column limit is cut by the entity setter that the
					    // wrapper calls.
					    case "ExportRuleName": this.str.ExportRuleName = (string)value; break; 						
					    case "ExportRuleCreatedIdUser": this.str.ExportRuleCreatedIdUser = (string)value; break; 						
					    case "IdCloudPrinter": this.str.IdCloudPrinter = (string)value; break; 						
					    case "ExportRuleLastSentData": this.str.ExportRuleLastSentData = (string)value; break; 						
					    case "ExportWebserviceSettingsDto": this.str.ExportWebserviceSettingsDto = (string)value; break; 						
					    case "IdClientEmailSmtpMap": this.str.IdClientEmailSmtpMap = (string)value; break; 						
					    case "ExportConsignmentTrigger": this.str.ExportConsignmentTrigger = (string)value; break; 						
					    case "ExportEmailSettingsHtml": this.str.ExportEmailSettingsHtml = (string)value; break; 						
					    // Date text is parsed with Convert.ToDateTime, so
					    // SetProperty("ExportRuleNextRunTime", "not a date") throws
					    // FormatException.
					    case "ExportRuleNextRunTime": this.str.ExportRuleNextRunTime = (string)value; break; 						
					    // Text must be "True" or "False" in any case. Anything else, such as "1",
					    // throws FormatException from the wrapper.
					    case "ExportRuleIsTemplateForAgent": this.str.ExportRuleIsTemplateForAgent = (string)value; break; 						
					    case "ExportRuleTemplateForAgentNotes": this.str.ExportRuleTemplateForAgentNotes = (string)value; break; 						
					    case "ExportRuleTemplateParentIdExportRule": this.str.ExportRuleTemplateParentIdExportRule = (string)value; break; 						
					    case "ExportSmsSettingsDto": this.str.ExportSmsSettingsDto = (string)value; break; 						
					    case "ExportRuleMasterIdExportRule": this.str.ExportRuleMasterIdExportRule = (string)value; break; 						
					    case "ExportRuleTemplateKeyValues": this.str.ExportRuleTemplateKeyValues = (string)value; break; 						
					    case "ExportRuleMemo": this.str.ExportRuleMemo = (string)value; break; 						
					    case "ExportRuleInheritKey": this.str.ExportRuleInheritKey = (string)value; break; 						
					    case "ExportRuleEmailErrors": this.str.ExportRuleEmailErrors = (string)value; break; 						
					    case "ExportRuleEmailErrorLastSent": this.str.ExportRuleEmailErrorLastSent = (string)value; break; 						
					    case "ExportRuleAs2Path": this.str.ExportRuleAs2Path = (string)value; break; 						
					    case "ExportRuleSingleExportType": this.str.ExportRuleSingleExportType = (string)value; break; 						
					    case "ExportRuleStartedExecution": this.str.ExportRuleStartedExecution = (string)value; break; 						
					}
				}
				else
				{
					// Values are assigned only when their runtime type matches the column exactly;
					// boxed values are not converted. For example, SetProperty("IdClient", 5)
					// passes an Int32, so nothing is assigned, yet OnPropertyChanged("IdClient")
					// still runs. String columns have no case here, so a non-string value for one
					// of them is ignored without notification.
					switch (name)
					{
						case "IdExportRule":
							// When the type matches, the property setter may raise its own
							// notification, and the OnPropertyChanged call after the if runs again
							// in every case.
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64)value;
							this.OnPropertyChanged("IdExportRule");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;
						// Only a DateTime is assigned; the property setter then clamps it to the
						// SqlDateTime minimum.
						case "ExportRuleCreatedDate":
							if (value == null || value is System.DateTime)
								this.ExportRuleCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ExportRuleCreatedDate");
							break;
						case "ExportRuleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ExportRuleCreatedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("ExportRuleCreatedIdUser");
							break;
						case "IdCloudPrinter":
							if (value == null || value is System.Int64)
								this.IdCloudPrinter = (System.Int64?)value;
							this.OnPropertyChanged("IdCloudPrinter");
							break;
						case "ExportRuleLastSentData":
							if (value == null || value is System.DateTime)
								this.ExportRuleLastSentData = (System.DateTime?)value;
							this.OnPropertyChanged("ExportRuleLastSentData");
							break;
						case "IdClientEmailSmtpMap":
							if (value == null || value is System.Int64)
								this.IdClientEmailSmtpMap = (System.Int64?)value;
							this.OnPropertyChanged("IdClientEmailSmtpMap");
							break;
						// This column is Int32, so an Int64 such as 5L does not match and is not
						// assigned.
						case "ExportConsignmentTrigger":
							if (value == null || value is System.Int32)
								this.ExportConsignmentTrigger = (System.Int32?)value;
							this.OnPropertyChanged("ExportConsignmentTrigger");
							break;
						case "ExportRuleNextRunTime":
							if (value == null || value is System.DateTime)
								this.ExportRuleNextRunTime = (System.DateTime?)value;
							this.OnPropertyChanged("ExportRuleNextRunTime");
							break;
						// Only a boxed bool is accepted. Integers such as 0 or 1 are not
						// converted.
						case "ExportRuleIsTemplateForAgent":
							if (value == null || value is System.Boolean)
								this.ExportRuleIsTemplateForAgent = (System.Boolean?)value;
							this.OnPropertyChanged("ExportRuleIsTemplateForAgent");
							break;
						case "ExportRuleTemplateParentIdExportRule":
							if (value == null || value is System.Int64)
								this.ExportRuleTemplateParentIdExportRule = (System.Int64?)value;
							this.OnPropertyChanged("ExportRuleTemplateParentIdExportRule");
							break;
						case "ExportRuleMasterIdExportRule":
							if (value == null || value is System.Int64)
								this.ExportRuleMasterIdExportRule = (System.Int64?)value;
							this.OnPropertyChanged("ExportRuleMasterIdExportRule");
							break;
						case "ExportRuleEmailErrorLastSent":
							if (value == null || value is System.DateTime)
								this.ExportRuleEmailErrorLastSent = (System.DateTime?)value;
							this.OnPropertyChanged("ExportRuleEmailErrorLastSent");
							break;
						// Int32 column: the same exact-type rule applies as for
						// ExportConsignmentTrigger.
						case "ExportRuleSingleExportType":
							if (value == null || value is System.Int32)
								this.ExportRuleSingleExportType = (System.Int32?)value;
							this.OnPropertyChanged("ExportRuleSingleExportType");
							break;
						case "ExportRuleStartedExecution":
							if (value == null || value is System.DateTime)
								this.ExportRuleStartedExecution = (System.DateTime?)value;
							this.OnPropertyChanged("ExportRuleStartedExecution");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles names that the metadata does not list as properties but that the entity
				// holds as columns. The value is written by column name, with no conversion,
				// truncation or notification from this class.
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown only after both lookups fail, so nothing has been changed when it is
				// raised.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to ExportRule.IdExportRule
		/// </summary>
		virtual public System.Int64 IdExportRule
		{
			// Reads through .Value, so it throws InvalidOperationException whenever GetSystemInt64
			// returns null for the key column.
			get
			{
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.IdExportRule).Value;
			}
			
			set
			{
				// Raises PropertyChanged only when SetSystemInt64 returns true. The same guard is
				// used by every property setter below.
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.IdExportRule, value))
					this.OnPropertyChanged("IdExportRule");
			}
		}
		
		/// <summary>
		/// Maps to ExportRule.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable, so a null column comes back as null instead of throwing as the key
				// getter does.
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleType
		/// </summary>
		virtual public System.String ExportRuleType
		{
			get
			{
				// Turns null into String.Empty, so this getter cannot tell a null column from an
				// empty one. Unlike later string columns, ExportRuleType has no IsNull or
				// OrDefaultValue helper.
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleType) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleType);
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength before storing. For example, with a
				// limit of 20 a 25-character value keeps its first 20 characters. A limit of 0 or
				// less, or no metadata for the property, leaves the value as given, and null is
				// stored as null.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleType);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				// The notification uses the PropertyNames constant, which is the same name the
				// metadata lookup above uses.
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleType, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleType);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleStatus
		/// </summary>
		virtual public System.String ExportRuleStatus
		{
			get
			{
				// Same null-to-empty mapping as ExportRuleType; no IsNull helper exists for this
				// column.
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleStatus) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleStatus);
			}
			
			set
			{
				// Same truncation rule as ExportRuleType, using this column's own limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleStatus);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleStatus, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleStatus);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleLogic
		/// </summary>
		virtual public System.String ExportRuleLogic
		{
			get
			{
				// Null reads as empty; this column also has no IsNull helper.
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleLogic) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleLogic);
			}
			
			set
			{
				// Length is cut to ExportRuleLogic's CharacterMaxLength when that limit is
				// positive.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleLogic);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleLogic, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleLogic);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleCreatedDate
		/// </summary>
		virtual public System.DateTime ExportRuleCreatedDate
		{
			get
			{
				// Reads through .Value, so a null column throws InvalidOperationException. A
				// stored value equal to SqlDateTime.MinValue is reported as DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleCreatedDate).Value;
				if (data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it before storing.
				// DateTime.MinValue is therefore stored as the SQL minimum and, through the getter
				// above, reads back as DateTime.MinValue. Dates already in range are stored
				// unchanged.
				if ((DateTime)value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value; if(base.SetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleCreatedDate, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleCreatedDate);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportFramework
		/// </summary>
		virtual public System.String ExportFramework
		{
			get
			{
				// Null reads as empty; ExportFramework has no IsNull helper either.
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFramework) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFramework);
			}
			
			set
			{
				// Same truncation rule, using ExportFramework's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportFramework);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportFramework, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportFramework);
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only when the stored value is null; a stored empty string is
		/// returned as empty. For example, with the column null,
		/// ExportTemplateCsvOrDefaultValue("x") returns "x", but with "" stored it returns "".
		/// </summary>
		public virtual System.String ExportTemplateCsvOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateCsv) == null)
				return defaultValue;
				
			return this.ExportTemplateCsv;
		}

		/// <summary>
		/// Tests the raw stored value, which the property getter hides by turning null into
		/// String.Empty.
		/// </summary>
		public virtual bool ExportTemplateCsvIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateCsv) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportTemplateCsv
		/// </summary>
		virtual public System.String ExportTemplateCsv
		{
			get
			{
				// Fetches the value twice: once to test for null and once to return it.
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateCsv) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateCsv);
			}
			
			set
			{
				// A template longer than the column limit is silently cut, so check
				// GetColumnLength("ExportTemplateCsv") first if the full text must be kept.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportTemplateCsv);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateCsv, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportTemplateCsv);
			}
		}		
		
		/// <summary>
		/// Falls back to defaultValue only for null, not for an empty template, in the same way as
		/// the CSV variant.
		/// </summary>
		public virtual System.String ExportTemplateXmlOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateXml) == null)
				return defaultValue;
				
			return this.ExportTemplateXml;
		}

		/// <summary>
		/// True only for a database null; an empty XML template gives false.
		/// </summary>
		public virtual bool ExportTemplateXmlIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateXml) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportTemplateXml
		/// </summary>
		virtual public System.String ExportTemplateXml
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateXml) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateXml);
			}
			
			set
			{
				// Same truncation rule, using ExportTemplateXml's own limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportTemplateXml);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportTemplateXml, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportTemplateXml);
			}
		}		
		
		/// <summary>
		/// Returns the stored settings text, or defaultValue when the column is null.
		/// </summary>
		public virtual System.String ExportEmailSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsDto) == null)
				return defaultValue;
				
			return this.ExportEmailSettingsDto;
		}

		/// <summary>
		/// Lets callers tell a missing email settings value from an empty one, which the property
		/// getter cannot.
		/// </summary>
		public virtual bool ExportEmailSettingsDtoIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsDto) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportEmailSettingsDto
		/// </summary>
		virtual public System.String ExportEmailSettingsDto
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsDto) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsDto);
			}
			
			set
			{
				// An email settings text longer than the column limit is cut before storing, with
				// no error raised.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportEmailSettingsDto);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsDto, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportEmailSettingsDto);
			}
		}		
		
		/// <summary>
		/// Null-only fallback, as with the other OrDefaultValue helpers.
		/// </summary>
		public virtual System.String ExportFtpSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFtpSettingsDto) == null)
				return defaultValue;
				
			return this.ExportFtpSettingsDto;
		}

		/// <summary>
		/// Reports a database null for the FTP settings column.
		/// </summary>
		public virtual bool ExportFtpSettingsDtoIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFtpSettingsDto) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportFtpSettingsDto
		/// </summary>
		virtual public System.String ExportFtpSettingsDto
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFtpSettingsDto) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFtpSettingsDto);
			}
			
			set
			{
				// Cut to the FTP settings column limit when that limit is positive.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportFtpSettingsDto);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportFtpSettingsDto, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportFtpSettingsDto);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the file type column.
		/// </summary>
		public virtual System.String ExportFileTypeDtoOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFileTypeDto) == null)
				return defaultValue;
				
			return this.ExportFileTypeDto;
		}

		/// <summary>
		/// True when the file type column holds null.
		/// </summary>
		public virtual bool ExportFileTypeDtoIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFileTypeDto) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportFileTypeDto
		/// </summary>
		virtual public System.String ExportFileTypeDto
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFileTypeDto) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportFileTypeDto);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportFileTypeDto);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportFileTypeDto, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportFileTypeDto);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for this settings column.
		/// </summary>
		public virtual System.String ExportMivorixServerSettingsOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportMivorixServerSettings) == null)
				return defaultValue;
				
			return this.ExportMivorixServerSettings;
		}

		/// <summary>
		/// Reports a database null for this settings column.
		/// </summary>
		public virtual bool ExportMivorixServerSettingsIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportMivorixServerSettings) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportMivorixServerSettings
		/// </summary>
		virtual public System.String ExportMivorixServerSettings
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportMivorixServerSettings) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportMivorixServerSettings);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportMivorixServerSettings);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportMivorixServerSettings, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportMivorixServerSettings);
			}
		}		
		
		/// <summary>
		/// Null-only fallback; "" is returned as "".
		/// </summary>
		public virtual System.String ExportAdditionalSettings1OrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings1) == null)
				return defaultValue;
				
			return this.ExportAdditionalSettings1;
		}

		/// <summary>
		/// True only for null in the first additional settings column.
		/// </summary>
		public virtual bool ExportAdditionalSettings1IsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings1) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportAdditionalSettings1
		/// </summary>
		virtual public System.String ExportAdditionalSettings1
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings1) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings1);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportAdditionalSettings1);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings1, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportAdditionalSettings1);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the second additional settings column.
		/// </summary>
		public virtual System.String ExportAdditionalSettings2OrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings2) == null)
				return defaultValue;
				
			return this.ExportAdditionalSettings2;
		}

		/// <summary>
		/// True only for null in the second additional settings column.
		/// </summary>
		public virtual bool ExportAdditionalSettings2IsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings2) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportAdditionalSettings2
		/// </summary>
		virtual public System.String ExportAdditionalSettings2
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings2) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings2);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportAdditionalSettings2);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportAdditionalSettings2, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportAdditionalSettings2);
			}
		}		
		
		/// <summary>
		/// Returns defaultValue for a null name. An empty name is returned as empty.
		/// </summary>
		public virtual System.String ExportRuleNameOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleName) == null)
				return defaultValue;
				
			return this.ExportRuleName;
		}

		/// <summary>
		/// Distinguishes a null name from an empty one.
		/// </summary>
		public virtual bool ExportRuleNameIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleName) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleName
		/// </summary>
		virtual public System.String ExportRuleName
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleName) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleName);
			}
			
			set
			{
				// A name longer than the column limit is cut before storing.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleName);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleName, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleName);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleCreatedIdUser
		/// </summary>
		virtual public System.Int64? ExportRuleCreatedIdUser
		{
			get
			{
				// Nullable Int64; null is returned as null, not 0.
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.ExportRuleCreatedIdUser);
			}
			
			set
			{
				// Notification uses a string literal rather than the PropertyNames constant,
				// unlike the string properties.
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.ExportRuleCreatedIdUser, value))
					this.OnPropertyChanged("ExportRuleCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ExportRule.IdCloudPrinter
		/// </summary>
		virtual public System.Int64? IdCloudPrinter
		{
			get
			{
				// Nullable Int64 that passes null straight through.
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.IdCloudPrinter);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.IdCloudPrinter, value))
					this.OnPropertyChanged("IdCloudPrinter");
			}
		}
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleLastSentData
		/// </summary>
		virtual public System.DateTime? ExportRuleLastSentData
		{
			get
			{
				// Null passes through unchanged; only a stored SQL minimum is turned into
				// DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleLastSentData);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Null is stored as null. A value before the SQL minimum is raised to it before
				// SetSystemDateTime is called.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value; if(base.SetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleLastSentData, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleLastSentData);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the web service settings column.
		/// </summary>
		public virtual System.String ExportWebserviceSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportWebserviceSettingsDto) == null)
				return defaultValue;
				
			return this.ExportWebserviceSettingsDto;
		}

		/// <summary>
		/// True only for null in the web service settings column.
		/// </summary>
		public virtual bool ExportWebserviceSettingsDtoIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportWebserviceSettingsDto) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportWebserviceSettingsDto
		/// </summary>
		virtual public System.String ExportWebserviceSettingsDto
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportWebserviceSettingsDto) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportWebserviceSettingsDto);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportWebserviceSettingsDto);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportWebserviceSettingsDto, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportWebserviceSettingsDto);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.IdClientEmailSmtpMap
		/// </summary>
		virtual public System.Int64? IdClientEmailSmtpMap
		{
			get
			{
				// Nullable Int64; returns null when the column is null.
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.IdClientEmailSmtpMap);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.IdClientEmailSmtpMap, value))
					this.OnPropertyChanged("IdClientEmailSmtpMap");
			}
		}
		
		/// <summary>
		/// Maps to ExportRule.ExportConsignmentTrigger
		/// </summary>
		virtual public System.Int32? ExportConsignmentTrigger
		{
			get
			{
				// Nullable Int32; values are limited to the Int32 range by the property's type.
				return base.GetSystemInt32(ExportRuleMetadata.ColumnNames.ExportConsignmentTrigger);
			}
			
			set
			{
				// Raises PropertyChanged only when SetSystemInt32 returns true.
				if(base.SetSystemInt32(ExportRuleMetadata.ColumnNames.ExportConsignmentTrigger, value))
					this.OnPropertyChanged("ExportConsignmentTrigger");
			}
		}
		
		/// <summary>
		/// Null-only fallback for the HTML email settings column.
		/// </summary>
		public virtual System.String ExportEmailSettingsHtmlOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsHtml) == null)
				return defaultValue;
				
			return this.ExportEmailSettingsHtml;
		}

		/// <summary>
		/// True only for null in the HTML email settings column.
		/// </summary>
		public virtual bool ExportEmailSettingsHtmlIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsHtml) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportEmailSettingsHtml
		/// </summary>
		virtual public System.String ExportEmailSettingsHtml
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsHtml) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsHtml);
			}
			
			set
			{
				// Long HTML content is cut to the column limit when that limit is positive.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportEmailSettingsHtml);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportEmailSettingsHtml, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportEmailSettingsHtml);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleNextRunTime
		/// </summary>
		virtual public System.DateTime? ExportRuleNextRunTime
		{
			get
			{
				// Same date mapping as ExportRuleLastSentData: null stays null and the SQL minimum
				// reads as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleNextRunTime);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Clamps early dates to the SQL minimum; null clears the column.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value; if(base.SetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleNextRunTime, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleNextRunTime);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleIsTemplateForAgent
		/// </summary>
		virtual public System.Boolean? ExportRuleIsTemplateForAgent
		{
			get
			{
				// Returns null, true or false. Null is a separate state, not false.
				return base.GetSystemBoolean(ExportRuleMetadata.ColumnNames.ExportRuleIsTemplateForAgent);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportRuleMetadata.ColumnNames.ExportRuleIsTemplateForAgent, value))
					this.OnPropertyChanged("ExportRuleIsTemplateForAgent");
			}
		}
		
		/// <summary>
		/// Null-only fallback for the notes column.
		/// </summary>
		public virtual System.String ExportRuleTemplateForAgentNotesOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateForAgentNotes) == null)
				return defaultValue;
				
			return this.ExportRuleTemplateForAgentNotes;
		}

		/// <summary>
		/// True only for null notes.
		/// </summary>
		public virtual bool ExportRuleTemplateForAgentNotesIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateForAgentNotes) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleTemplateForAgentNotes
		/// </summary>
		virtual public System.String ExportRuleTemplateForAgentNotes
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateForAgentNotes) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateForAgentNotes);
			}
			
			set
			{
				// Notes longer than the column limit are cut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleTemplateForAgentNotes);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateForAgentNotes, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleTemplateForAgentNotes);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleTemplateParentIdExportRule
		/// </summary>
		virtual public System.Int64? ExportRuleTemplateParentIdExportRule
		{
			get
			{
				// Nullable Int64; null means the column holds no value.
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.ExportRuleTemplateParentIdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.ExportRuleTemplateParentIdExportRule, value))
					this.OnPropertyChanged("ExportRuleTemplateParentIdExportRule");
			}
		}
		
		/// <summary>
		/// Null-only fallback for the SMS settings column.
		/// </summary>
		public virtual System.String ExportSmsSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportSmsSettingsDto) == null)
				return defaultValue;
				
			return this.ExportSmsSettingsDto;
		}

		/// <summary>
		/// True only for null SMS settings.
		/// </summary>
		public virtual bool ExportSmsSettingsDtoIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportSmsSettingsDto) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportSmsSettingsDto
		/// </summary>
		virtual public System.String ExportSmsSettingsDto
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportSmsSettingsDto) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportSmsSettingsDto);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportSmsSettingsDto);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportSmsSettingsDto, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportSmsSettingsDto);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleMasterIdExportRule
		/// </summary>
		virtual public System.Int64? ExportRuleMasterIdExportRule
		{
			get
			{
				// Nullable Int64 read straight from the column.
				return base.GetSystemInt64(ExportRuleMetadata.ColumnNames.ExportRuleMasterIdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportRuleMetadata.ColumnNames.ExportRuleMasterIdExportRule, value))
					this.OnPropertyChanged("ExportRuleMasterIdExportRule");
			}
		}
		
		/// <summary>
		/// Null-only fallback for the key/values column.
		/// </summary>
		public virtual System.String ExportRuleTemplateKeyValuesOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues) == null)
				return defaultValue;
				
			return this.ExportRuleTemplateKeyValues;
		}

		/// <summary>
		/// True only for a null key/values column.
		/// </summary>
		public virtual bool ExportRuleTemplateKeyValuesIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleTemplateKeyValues
		/// </summary>
		virtual public System.String ExportRuleTemplateKeyValues
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleTemplateKeyValues);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleTemplateKeyValues);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the memo column.
		/// </summary>
		public virtual System.String ExportRuleMemoOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleMemo) == null)
				return defaultValue;
				
			return this.ExportRuleMemo;
		}

		/// <summary>
		/// True only for a null memo.
		/// </summary>
		public virtual bool ExportRuleMemoIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleMemo) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleMemo
		/// </summary>
		virtual public System.String ExportRuleMemo
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleMemo) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleMemo);
			}
			
			set
			{
				// A memo longer than the column limit is cut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleMemo);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleMemo, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleMemo);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the inherit key column.
		/// </summary>
		public virtual System.String ExportRuleInheritKeyOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleInheritKey) == null)
				return defaultValue;
				
			return this.ExportRuleInheritKey;
		}

		/// <summary>
		/// True only for a null inherit key.
		/// </summary>
		public virtual bool ExportRuleInheritKeyIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleInheritKey) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleInheritKey
		/// </summary>
		virtual public System.String ExportRuleInheritKey
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleInheritKey) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleInheritKey);
			}
			
			set
			{
				// Same truncation rule, using this column's limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleInheritKey);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleInheritKey, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleInheritKey);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the error text column.
		/// </summary>
		public virtual System.String ExportRuleEmailErrorsOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrors) == null)
				return defaultValue;
				
			return this.ExportRuleEmailErrors;
		}

		/// <summary>
		/// True only for null error text.
		/// </summary>
		public virtual bool ExportRuleEmailErrorsIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrors) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleEmailErrors
		/// </summary>
		virtual public System.String ExportRuleEmailErrors
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrors) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrors);
			}
			
			set
			{
				// Error text longer than the column limit is cut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleEmailErrors);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrors, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleEmailErrors);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleEmailErrorLastSent
		/// </summary>
		virtual public System.DateTime? ExportRuleEmailErrorLastSent
		{
			get
			{
				// Null passes through; a stored SQL minimum is reported as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrorLastSent);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Same clamp to the SQL minimum as the other nullable date setters.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value; if(base.SetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleEmailErrorLastSent, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleEmailErrorLastSent);
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the path column.
		/// </summary>
		public virtual System.String ExportRuleAs2PathOrDefaultValue(System.String defaultValue)
		{
			if(this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleAs2Path) == null)
				return defaultValue;
				
			return this.ExportRuleAs2Path;
		}

		/// <summary>
		/// True only for a null path.
		/// </summary>
		public virtual bool ExportRuleAs2PathIsNull
		{
			get 
			{
				return (this.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleAs2Path) == null);
			}
		}
		
	
		/// <summary>
		/// Maps to ExportRule.ExportRuleAs2Path
		/// </summary>
		virtual public System.String ExportRuleAs2Path
		{
			get
			{
				if(base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleAs2Path) == null)
					return String.Empty;
				return base.GetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleAs2Path);
			}
			
			set
			{
				// A path longer than the column limit is cut before storing, which changes the
				// path it names.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportRuleMetadata.PropertyNames.ExportRuleAs2Path);
				if(colmeta != null) {
					int intMaxLEna = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > intMaxLEna && intMaxLEna > 0)
						value = value.Substring(0, intMaxLEna);
				}
				
				if(base.SetSystemString(ExportRuleMetadata.ColumnNames.ExportRuleAs2Path, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleAs2Path);
			}
		}		
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleSingleExportType
		/// </summary>
		virtual public System.Int32? ExportRuleSingleExportType
		{
			get
			{
				// Nullable Int32 read straight from the column.
				return base.GetSystemInt32(ExportRuleMetadata.ColumnNames.ExportRuleSingleExportType);
			}
			
			set
			{
				if(base.SetSystemInt32(ExportRuleMetadata.ColumnNames.ExportRuleSingleExportType, value))
					this.OnPropertyChanged("ExportRuleSingleExportType");
			}
		}
		
		/// <summary>
		/// Maps to ExportRule.ExportRuleStartedExecution
		/// </summary>
		virtual public System.DateTime? ExportRuleStartedExecution
		{
			get
			{
				// Same null and SQL-minimum handling as the other nullable dates.
				System.DateTime? data = base.GetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleStartedExecution);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Clamps to the SQL minimum before storing; null clears the column.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value; if(base.SetSystemDateTime(ExportRuleMetadata.ColumnNames.ExportRuleStartedExecution, value))
					this.OnPropertyChanged(ExportRuleMetadata.PropertyNames.ExportRuleStartedExecution);
			}
		}		
		
		/// <summary>
		/// Hidden from designers by Browsable(false). The wrapper is created on first access and
		/// reused. Because its backing field is NonSerialized, a deserialized entity builds a new
		/// wrapper the next time str is read.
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
		
		/// <summary>
		/// Excluded from serialization; str recreates it when it is null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		/// <summary>
		/// Every metadata lookup in this class, including property checks, truncation limits and
		/// GetColumnLength, goes through this call.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ExportRuleMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first access and cached until Load(ExportRuleQuery) replaces it.
		/// </summary>
		public ExportRuleQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExportRuleQuery();
					// Copies the entity's connection name at creation time only; later changes to
					// the entity's name are not copied here.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Wires the new query's load callback to this entity, and supplies a
					// connection if the query still lacks one.
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
	
		/// <summary>
		/// Replaces the cached query with the caller's, wires it, runs it and logs the timing. A
		/// null query throws NullReferenceException in InitQuery before anything is loaded.
		/// </summary>
		public bool Load(ExportRuleQuery query)
		{
			// Uses UTC, so daylight-saving changes do not distort the measured span.
			DateTime start = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the object assigned above, so this runs the caller's query.
			bool retVal = Query.Load();

			DateTime stop = DateTime.UtcNow;
			// Logged as a Load with a count of 1 and the query's LastQuery text. Logging happens
			// after the load, so a load that throws is not logged.
			ExportRule.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

			return retVal;
		}
		
		/// <summary>
		/// Makes the query report its results to this entity's OnQueryLoaded. It gives the query
		/// the entity's connection only when the query has none, so a query that already has a
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(ExportRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Backing field for Query; set lazily by the Query getter or directly by Load.
		/// </summary>
		private ExportRuleQuery query;

		/// <summary>
		/// Returns the maximum character length of the column, or 0 if the column is unknown
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Looks the name up among property names, so pass a property name such as
			// "ExportRuleName".
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// Returned as cast. The string setters above treat any value of 0 or less as
				// having no limit.
				return (int)col.CharacterMaxLength;
			}

			return 0;
		}

		#region String Properties
		
		/// <summary>
		/// Text view of the entity. Each getter reads the typed property and formats it with
		/// Convert.ToString, and each setter parses text with Convert and assigns the typed
		/// property, so truncation, date clamping and notification all happen in the entity's
		/// setters. Number and date text is formatted and parsed with the current culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds a reference to the entity and copies none of its values, so reads always
			/// reflect the entity's current state.
			/// </summary>
			public esStrings(esExportRule entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdExportRule
			{
				get
				{
					// entity.IdExportRule throws when the column is null, so this getter throws
					// too instead of returning empty.
					System.Int64? data = entity.IdExportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored and the key is kept. Other text goes through
					// Convert.ToInt64, which throws FormatException for "abc" and
					// OverflowException for values beyond the Int64 range.
					if (value != null && value.Length > 0)
						entity.IdExportRule = Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears IdClient to null; "42" stores 42.
			    	if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String ExportRuleType
			{
				get
				{
					// The entity getter already turns null into empty, so a null column reads as
					// "" here.
					System.String data = entity.ExportRuleType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text stores null rather than an empty string; reading it back still
			    	// gives "".
			    	if(value == null || value.Length == 0)
						entity.ExportRuleType = null;
					else
						entity.ExportRuleType = Convert.ToString(value);
				}
			}

			public System.String ExportRuleStatus
			{
				get
				{
					System.String data = entity.ExportRuleStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleStatus = null;
					else
						entity.ExportRuleStatus = Convert.ToString(value);
				}
			}

			public System.String ExportRuleLogic
			{
				get
				{
					System.String data = entity.ExportRuleLogic;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleLogic = null;
					else
						entity.ExportRuleLogic = Convert.ToString(value);
				}
			}

			public System.String ExportRuleCreatedDate
			{
				get
				{
					// Widening to DateTime? never produces null, because a null column already
					// throws in the entity getter. A stored SQL minimum is formatted as
					// DateTime.MinValue.
					System.DateTime? data = entity.ExportRuleCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input is ignored, as for IdExportRule. Unparseable text throws
					// FormatException from Convert.ToDateTime.
					if (value != null && value.Length > 0)
						entity.ExportRuleCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String ExportFramework
			{
				get
				{
					System.String data = entity.ExportFramework;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportFramework = null;
					else
						entity.ExportFramework = Convert.ToString(value);
				}
			}

			public System.String ExportTemplateCsv
			{
				get
				{
					System.String data = entity.ExportTemplateCsv;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears the template; long text is cut by the entity setter.
			    	if(value == null || value.Length == 0)
						entity.ExportTemplateCsv = null;
					else
						entity.ExportTemplateCsv = Convert.ToString(value);
				}
			}

			public System.String ExportTemplateXml
			{
				get
				{
					System.String data = entity.ExportTemplateXml;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportTemplateXml = null;
					else
						entity.ExportTemplateXml = Convert.ToString(value);
				}
			}

			public System.String ExportEmailSettingsDto
			{
				get
				{
					System.String data = entity.ExportEmailSettingsDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportEmailSettingsDto = null;
					else
						entity.ExportEmailSettingsDto = Convert.ToString(value);
				}
			}

			public System.String ExportFtpSettingsDto
			{
				get
				{
					System.String data = entity.ExportFtpSettingsDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportFtpSettingsDto = null;
					else
						entity.ExportFtpSettingsDto = Convert.ToString(value);
				}
			}

			public System.String ExportFileTypeDto
			{
				get
				{
					System.String data = entity.ExportFileTypeDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportFileTypeDto = null;
					else
						entity.ExportFileTypeDto = Convert.ToString(value);
				}
			}

			public System.String ExportMivorixServerSettings
			{
				get
				{
					System.String data = entity.ExportMivorixServerSettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportMivorixServerSettings = null;
					else
						entity.ExportMivorixServerSettings = Convert.ToString(value);
				}
			}

			public System.String ExportAdditionalSettings1
			{
				get
				{
					System.String data = entity.ExportAdditionalSettings1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportAdditionalSettings1 = null;
					else
						entity.ExportAdditionalSettings1 = Convert.ToString(value);
				}
			}

			public System.String ExportAdditionalSettings2
			{
				get
				{
					System.String data = entity.ExportAdditionalSettings2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportAdditionalSettings2 = null;
					else
						entity.ExportAdditionalSettings2 = Convert.ToString(value);
				}
			}

			public System.String ExportRuleName
			{
				get
				{
					System.String data = entity.ExportRuleName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleName = null;
					else
						entity.ExportRuleName = Convert.ToString(value);
				}
			}

			public System.String ExportRuleCreatedIdUser
			{
				get
				{
					// Formats the user id, or returns "" when it is null.
					System.Int64? data = entity.ExportRuleCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears the user id, and non-numeric text throws FormatException.
			    	if(value == null || value.Length == 0)
						entity.ExportRuleCreatedIdUser = null;
					else
						entity.ExportRuleCreatedIdUser = Convert.ToInt64(value);
				}
			}

			public System.String IdCloudPrinter
			{
				get
				{
					System.Int64? data = entity.IdCloudPrinter;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.IdCloudPrinter = null;
					else
						entity.IdCloudPrinter = Convert.ToInt64(value);
				}
			}

			public System.String ExportRuleLastSentData
			{
				get
				{
					// A stored SQL minimum is formatted as DateTime.MinValue; null gives "".
					System.DateTime? data = entity.ExportRuleLastSentData;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears the date. Parsed dates before the SQL minimum are clamped
			    	// by the entity setter.
			    	if(value == null || value.Length == 0)
						entity.ExportRuleLastSentData = null;
					else
						entity.ExportRuleLastSentData = Convert.ToDateTime(value);
				}
			}

			public System.String ExportWebserviceSettingsDto
			{
				get
				{
					System.String data = entity.ExportWebserviceSettingsDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportWebserviceSettingsDto = null;
					else
						entity.ExportWebserviceSettingsDto = Convert.ToString(value);
				}
			}

			public System.String IdClientEmailSmtpMap
			{
				get
				{
					System.Int64? data = entity.IdClientEmailSmtpMap;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.IdClientEmailSmtpMap = null;
					else
						entity.IdClientEmailSmtpMap = Convert.ToInt64(value);
				}
			}

			public System.String ExportConsignmentTrigger
			{
				get
				{
					System.Int32? data = entity.ExportConsignmentTrigger;
					// Returns "" for null, otherwise the number formatted as text.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Convert.ToInt32 throws OverflowException for text beyond the Int32 range,
			    	// such as "3000000000".
			    	if(value == null || value.Length == 0)
						entity.ExportConsignmentTrigger = null;
					else
						entity.ExportConsignmentTrigger = Convert.ToInt32(value);
				}
			}

			public System.String ExportEmailSettingsHtml
			{
				get
				{
					System.String data = entity.ExportEmailSettingsHtml;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportEmailSettingsHtml = null;
					else
						entity.ExportEmailSettingsHtml = Convert.ToString(value);
				}
			}

			public System.String ExportRuleNextRunTime
			{
				get
				{
					System.DateTime? data = entity.ExportRuleNextRunTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleNextRunTime = null;
					else
						entity.ExportRuleNextRunTime = Convert.ToDateTime(value);
				}
			}

			public System.String ExportRuleIsTemplateForAgent
			{
				get
				{
					// A null flag gives "", and true or false format as "True" or "False".
					System.Boolean? data = entity.ExportRuleIsTemplateForAgent;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Convert.ToBoolean accepts "True" or "false" in any case, with surrounding
			    	// whitespace, and throws FormatException for "1" or "yes".
			    	if(value == null || value.Length == 0)
						entity.ExportRuleIsTemplateForAgent = null;
					else
						entity.ExportRuleIsTemplateForAgent = Convert.ToBoolean(value);
				}
			}

			public System.String ExportRuleTemplateForAgentNotes
			{
				get
				{
					System.String data = entity.ExportRuleTemplateForAgentNotes;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleTemplateForAgentNotes = null;
					else
						entity.ExportRuleTemplateForAgentNotes = Convert.ToString(value);
				}
			}

			public System.String ExportRuleTemplateParentIdExportRule
			{
				get
				{
					System.Int64? data = entity.ExportRuleTemplateParentIdExportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleTemplateParentIdExportRule = null;
					else
						entity.ExportRuleTemplateParentIdExportRule = Convert.ToInt64(value);
				}
			}

			public System.String ExportSmsSettingsDto
			{
				get
				{
					System.String data = entity.ExportSmsSettingsDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportSmsSettingsDto = null;
					else
						entity.ExportSmsSettingsDto = Convert.ToString(value);
				}
			}

			public System.String ExportRuleMasterIdExportRule
			{
				get
				{
					// Returns "" for null, otherwise the id as text.
					System.Int64? data = entity.ExportRuleMasterIdExportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleMasterIdExportRule = null;
					else
						entity.ExportRuleMasterIdExportRule = Convert.ToInt64(value);
				}
			}

			public System.String ExportRuleTemplateKeyValues
			{
				get
				{
					System.String data = entity.ExportRuleTemplateKeyValues;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleTemplateKeyValues = null;
					else
						entity.ExportRuleTemplateKeyValues = Convert.ToString(value);
				}
			}

			public System.String ExportRuleMemo
			{
				get
				{
					System.String data = entity.ExportRuleMemo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleMemo = null;
					else
						entity.ExportRuleMemo = Convert.ToString(value);
				}
			}

			public System.String ExportRuleInheritKey
			{
				get
				{
					System.String data = entity.ExportRuleInheritKey;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleInheritKey = null;
					else
						entity.ExportRuleInheritKey = Convert.ToString(value);
				}
			}

			public System.String ExportRuleEmailErrors
			{
				get
				{
					System.String data = entity.ExportRuleEmailErrors;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleEmailErrors = null;
					else
						entity.ExportRuleEmailErrors = Convert.ToString(value);
				}
			}

			public System.String ExportRuleEmailErrorLastSent
			{
				get
				{
					// Dates format with the current culture; null gives "".
					System.DateTime? data = entity.ExportRuleEmailErrorLastSent;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears the column. Parsed dates before the SQL minimum are
			    	// clamped by the entity setter.
			    	if(value == null || value.Length == 0)
						entity.ExportRuleEmailErrorLastSent = null;
					else
						entity.ExportRuleEmailErrorLastSent = Convert.ToDateTime(value);
				}
			}

			public System.String ExportRuleAs2Path
			{
				get
				{
					System.String data = entity.ExportRuleAs2Path;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	if(value == null || value.Length == 0)
						entity.ExportRuleAs2Path = null;
					else
						entity.ExportRuleAs2Path = Convert.ToString(value);
				}
			}

			public System.String ExportRuleSingleExportType
			{
				get
				{
					System.Int32? data = entity.ExportRuleSingleExportType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears the column, and out-of-range text throws
			    	// OverflowException.
			    	if(value == null || value.Length == 0)
						entity.ExportRuleSingleExportType = null;
					else
						entity.ExportRuleSingleExportType = Convert.ToInt32(value);
				}
			}

			public System.String ExportRuleStartedExecution
			{
				get
				{
					System.DateTime? data = entity.ExportRuleStartedExecution;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text clears the column, and unparseable text throws FormatException.
			    	if(value == null || value.Length == 0)
						entity.ExportRuleStartedExecution = null;
					else
						entity.ExportRuleStartedExecution = Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// The wrapped entity, set once by the constructor; every property reads and writes
			/// through it.
			/// </summary>
			private esExportRule entity;
		}
		#endregion
	}
}
