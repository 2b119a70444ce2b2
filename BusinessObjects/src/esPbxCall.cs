/*
 * An abstract EntitySpaces entity for a single call record, exposing typed properties over its
 * columns, a string view of them through the nested esStrings class, and loading by primary key.
 * The connection name is chosen through SessionData when the entity is built (group 0) and again
 * whenever ForceDataBaseGroup is called. The Query property copies that name into the query it
 * creates. SetProperty sends string or null values through esStrings, which parses them, and other
 * values to the typed setters. Load times every query run through it and reports the timing to
 * PbxCall.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esPbxCall : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData and to PbxCallQuery; it stays 0 unless
		/// ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and recomputes the connection name. Call it before Query is first read,
		/// because Query copies the connection name only once, when it creates the query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxCall", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// default group's connection name is used.
		/// </summary>
		public esPbxCall()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PbxCall", "Constructor");
		}
		

		
		/// <summary>
		/// Passes the base column value and its name through GlobalMetadata.GetColumnCheck and
		/// returns whatever that gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(
 
				base.GetColumn(columnName),
				columnName
			);
		}

		/// <summary>
		/// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a query, and
		/// every other access type uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idPbxCall)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxCall);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxCall);
		}
		
		/// <summary>
		/// Same choice as the overload above, but the caller's sqlAccessType decides instead of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idPbxCall)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxCall);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxCall);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idPbxCall)
		{
			PbxCallQuery query = new PbxCallQuery();
			// The query gets the same database group as the entity so both resolve their
			// connection through SessionData the same way.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the connection name the query picked after ReadWriteDb back onto the entity,
			// so entity and query use the same connection name from here on.
			base.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdPbxCall == idPbxCall);
			
			// Load replaces the cached query field with this one, so a later read of Query returns
			// this filtered query.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idPbxCall)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, whose procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("IdPbxCall", idPbxCall);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each entry in the dictionary's enumeration order through SetProperty. Each key
		/// is cast to string by the foreach, so a non-string key throws InvalidCastException, and
		/// an unknown name stops the loop with SetProperty's exception.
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
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values take this branch, so null is handled by the esStrings
				// setters. Those turn null into a column null for nullable fields and leave
				// IdPbxCall, PbxCallStatus, PbxCallDirection and PbxCallStart unchanged. Example:
				// SetProperty("PbxCallDuration", "45") runs Convert.ToInt32 and stores 45.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdPbxCall":
							this.str.IdPbxCall = (string)value;
							break;
						case "IdPbxAccount":
							this.str.IdPbxAccount = (string)value;
							break;
						case "PbxCallUuid":
							this.str.PbxCallUuid = (string)value;
							break;
						case "PbxCallStatus":
							this.str.PbxCallStatus = (string)value;
							break;
						case "PbxCallDirection":
							this.str.PbxCallDirection = (string)value;
							break;
						case "PbxCallFrom":
							this.str.PbxCallFrom = (string)value;
							break;
						case "PbxCallTo":
							this.str.PbxCallTo = (string)value;
							break;
						case "PbxCallerName":
							this.str.PbxCallerName = (string)value;
							break;
						case "PbxCallStart":
							this.str.PbxCallStart = (string)value;
							break;
						case "PbxCallEnd":
							this.str.PbxCallEnd = (string)value;
							break;
						case "PbxCallDuration":
							this.str.PbxCallDuration = (string)value;
							break;
						case "PbxCallBilledDuration":
							this.str.PbxCallBilledDuration = (string)value;
							break;
						case "PbxCallBillDuration":
							this.str.PbxCallBillDuration = (string)value;
							break;
						case "PbxCallAnswerTime":
							this.str.PbxCallAnswerTime = (string)value;
							break;
						case "PbxCallTotalAmount":
							this.str.PbxCallTotalAmount = (string)value;
							break;
						case "PbxCallTotalRate":
							this.str.PbxCallTotalRate = (string)value;
							break;
						case "PbxCallHangupCause":
							this.str.PbxCallHangupCause = (string)value;
							break;
						case "PbxCallHangupCode":
							this.str.PbxCallHangupCode = (string)value;
							break;
						case "PbxCallHangupSource":
							this.str.PbxCallHangupSource = (string)value;
							break;
						case "PbxCallSessionStart":
							this.str.PbxCallSessionStart = (string)value;
							break;
					}
				}
				else
				{
					// The typed branch assigns only when the runtime type matches the column type
					// exactly. For example, an Int32 given for IdPbxCall is not stored, yet
					// OnPropertyChanged is still raised. The string-only columns have no case
					// here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdPbxCall":
							if (value == null || value is System.Int64)
								this.IdPbxCall = (System.Int64)value;
							// Raised after the setter, which raises it again itself when the value
							// changes, so listeners can see the same notification twice.
							OnPropertyChanged("IdPbxCall");
							break;
						case "IdPbxAccount":
							if (value == null || value is System.Int64)
								this.IdPbxAccount = (System.Int64?)value;
							OnPropertyChanged("IdPbxAccount");
							break;
						case "PbxCallStatus":
							if (value == null || value is System.Int32)
								this.PbxCallStatus = (System.Int32)value;
							OnPropertyChanged("PbxCallStatus");
							break;
						case "PbxCallDirection":
							if (value == null || value is System.Int32)
								this.PbxCallDirection = (System.Int32)value;
							OnPropertyChanged("PbxCallDirection");
							break;
						case "PbxCallStart":
							if (value == null || value is System.DateTime)
								this.PbxCallStart = (System.DateTime)value;
							OnPropertyChanged("PbxCallStart");
							break;
						case "PbxCallEnd":
							if (value == null || value is System.DateTime)
								this.PbxCallEnd = (System.DateTime?)value;
							OnPropertyChanged("PbxCallEnd");
							break;
						case "PbxCallDuration":
							if (value == null || value is System.Int32)
								this.PbxCallDuration = (System.Int32?)value;
							OnPropertyChanged("PbxCallDuration");
							break;
						case "PbxCallBilledDuration":
							if (value == null || value is System.Int32)
								this.PbxCallBilledDuration = (System.Int32?)value;
							OnPropertyChanged("PbxCallBilledDuration");
							break;
						case "PbxCallBillDuration":
							if (value == null || value is System.Int32)
								this.PbxCallBillDuration = (System.Int32?)value;
							OnPropertyChanged("PbxCallBillDuration");
							break;
						case "PbxCallAnswerTime":
							if (value == null || value is System.DateTime)
								this.PbxCallAnswerTime = (System.DateTime?)value;
							OnPropertyChanged("PbxCallAnswerTime");
							break;
						case "PbxCallTotalAmount":
							if (value == null || value is System.Decimal)
								this.PbxCallTotalAmount = (System.Decimal?)value;
							OnPropertyChanged("PbxCallTotalAmount");
							break;
						case "PbxCallTotalRate":
							if (value == null || value is System.Decimal)
								this.PbxCallTotalRate = (System.Decimal?)value;
							OnPropertyChanged("PbxCallTotalRate");
							break;
						case "PbxCallSessionStart":
							if (value == null || value is System.DateTime)
								this.PbxCallSessionStart = (System.DateTime?)value;
							OnPropertyChanged("PbxCallSessionStart");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names not known to the metadata but present as a column in the loaded data are
				// stored as raw values without type handling.
				this.SetColumn(name, value);
			}
			else
			{
				// Any name that is neither a mapped property nor a column throws a plain Exception
				// naming it.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// The getter calls .Value on the nullable result, so it throws InvalidOperationException
		/// while the column holds no value.
		/// </summary>
		public virtual long IdPbxCall
		{
			get
			{
				return base.GetSystemInt64("IdPbxCall").Value;
			}
			
			set
			{
				// The base setter returns true only when the stored value changed, so assigning an
				// equal value raises no notification.
				if (base.SetSystemInt64("IdPbxCall", value))
					OnPropertyChanged("IdPbxCall");
			}
		}
		
		public virtual System.Int64? IdPbxAccount
		{
			get
			{
				// Nullable column, so a missing value comes back as null rather than throwing.
				return base.GetSystemInt64("IdPbxAccount");
			}
			
			set
			{
				if (base.SetSystemInt64("IdPbxAccount", value))
					OnPropertyChanged("IdPbxAccount");
			}
		}
		
		/// <summary>
		/// The getter maps a null column to String.Empty. Use PbxCallUuidIsNull or
		/// PbxCallUuidOrDefaultValue to tell a null column apart from an empty string.
		/// </summary>
		public virtual System.String PbxCallUuid
		{
			get
			{
				if (base.GetSystemString("PbxCallUuid") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallUuid");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallUuid");
					
					if(colmetadata != null)
					{
						// The maximum length comes from the column metadata, and 0 or less means
						// no limit. Example: a 40-character value with a limit of 36 is stored as
						// its first 36 characters.
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallUuid", value))
					OnPropertyChanged("PbxCallUuid");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only when the column is null. An empty stored string is returned as
		/// is.
		/// </summary>
		public virtual System.String PbxCallUuidOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("PbxCallUuid") == null)
				return defaultValue;
			else
				return PbxCallUuid;
		}
		
		public virtual System.Boolean PbxCallUuidIsNull
		{
			get
			{
				return base.GetSystemString("PbxCallUuid") == null;
			}
		}
		
		/// <summary>
		/// Like IdPbxCall, the getter throws while the column holds no value.
		/// </summary>
		public virtual System.Int32 PbxCallStatus
		{
			get
			{
				return base.GetSystemInt32("PbxCallStatus").Value;
			}
			
			set
			{
				if (base.SetSystemInt32("PbxCallStatus", value))
					OnPropertyChanged("PbxCallStatus");
			}
		}
		
		public virtual System.Int32 PbxCallDirection
		{
			get
			{
				return base.GetSystemInt32("PbxCallDirection").Value;
			}
			
			set
			{
				if (base.SetSystemInt32("PbxCallDirection", value))
					OnPropertyChanged("PbxCallDirection");
			}
		}
		
		/// <summary>
		/// Same null-to-empty read and metadata-length truncation as PbxCallUuid, without the
		/// OrDefaultValue and IsNull helpers.
		/// </summary>
		public virtual System.String PbxCallFrom
		{
			get
			{
				if (base.GetSystemString("PbxCallFrom") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallFrom");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallFrom");
					
					if(colmetadata != null)
					{
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallFrom", value))
					OnPropertyChanged("PbxCallFrom");
			}
		}
		
		/// <summary>
		/// Same read and truncation behaviour as PbxCallFrom.
		/// </summary>
		public virtual System.String PbxCallTo
		{
			get
			{
				if (base.GetSystemString("PbxCallTo") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallTo");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallTo");
					
					if(colmetadata != null)
					{
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallTo", value))
					OnPropertyChanged("PbxCallTo");
			}
		}
		
		/// <summary>
		/// Same read and truncation behaviour as PbxCallFrom.
		/// </summary>
		public virtual System.String PbxCallerName
		{
			get
			{
				if (base.GetSystemString("PbxCallerName") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallerName");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallerName");
					
					if(colmetadata != null)
					{
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallerName", value))
					OnPropertyChanged("PbxCallerName");
			}
		}
		
		/// <summary>
		/// Non-nullable date that round-trips DateTime.MinValue. The setter raises anything earlier
		/// than the SqlDateTime minimum up to that minimum, and the getter turns the stored minimum
		/// back into DateTime.MinValue. Example: writing DateTime.MinValue stores the SqlDateTime
		/// minimum, and reading then returns DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime PbxCallStart
		{
			get
			{
				// Throws InvalidOperationException when the column holds no value, before the
				// minimum check runs.
				System.DateTime dateTimeValue = base.GetSystemDateTime("PbxCallStart").Value;
				
				if(dateTimeValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTimeValue = System.DateTime.MinValue;
					
				return dateTimeValue;
			}
			
			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime("PbxCallStart", value))
					OnPropertyChanged("PbxCallStart");
			}
		}
		
		/// <summary>
		/// Nullable version of the PbxCallStart mapping. Null passes through unchanged in both
		/// directions, and only a present value is clamped or mapped.
		/// </summary>
		public virtual System.DateTime? PbxCallEnd
		{
			get
			{
				System.DateTime? dateTimeValue = base.GetSystemDateTime("PbxCallEnd");
				
				if(dateTimeValue.HasValue && dateTimeValue.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTimeValue = System.DateTime.MinValue;
					
				return dateTimeValue;
			}
			
			set
			{
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime("PbxCallEnd", value))
					OnPropertyChanged("PbxCallEnd");
			}
		}
		
		/// <summary>
		/// Plain nullable integer with no range handling. A null read means the column has no
		/// value.
		/// </summary>
		public virtual System.Int32? PbxCallDuration
		{
			get
			{
				return base.GetSystemInt32("PbxCallDuration");
			}
			
			set
			{
				if (base.SetSystemInt32("PbxCallDuration", value))
					OnPropertyChanged("PbxCallDuration");
			}
		}
		
		public virtual System.Int32? PbxCallBilledDuration
		{
			get
			{
				return base.GetSystemInt32("PbxCallBilledDuration");
			}
			
			set
			{
				if (base.SetSystemInt32("PbxCallBilledDuration", value))
					OnPropertyChanged("PbxCallBilledDuration");
			}
		}
		
		public virtual System.Int32? PbxCallBillDuration
		{
			get
			{
				return base.GetSystemInt32("PbxCallBillDuration");
			}
			
			set
			{
				if (base.SetSystemInt32("PbxCallBillDuration", value))
					OnPropertyChanged("PbxCallBillDuration");
			}
		}
		
		public virtual System.DateTime? PbxCallAnswerTime
		{
			get
			{
				System.DateTime? dateTimeValue = base.GetSystemDateTime("PbxCallAnswerTime");
				
				if(dateTimeValue.HasValue && dateTimeValue.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTimeValue = System.DateTime.MinValue;
					
				return dateTimeValue;
			}
			
			set
			{
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime("PbxCallAnswerTime", value))
					OnPropertyChanged("PbxCallAnswerTime");
			}
		}
		
		/// <summary>
		/// Nullable decimal stored without rounding or range checks in this class.
		/// </summary>
		public virtual System.Decimal? PbxCallTotalAmount
		{
			get
			{
				return base.GetSystemDecimal("PbxCallTotalAmount");
			}
			
			set
			{
				if (base.SetSystemDecimal("PbxCallTotalAmount", value))
					OnPropertyChanged("PbxCallTotalAmount");
			}
		}
		
		public virtual System.Decimal? PbxCallTotalRate
		{
			get
			{
				return base.GetSystemDecimal("PbxCallTotalRate");
			}
			
			set
			{
				if (base.SetSystemDecimal("PbxCallTotalRate", value))
					OnPropertyChanged("PbxCallTotalRate");
			}
		}
		
		/// <summary>
		/// Truncated to the metadata length like PbxCallUuid, and null reads as String.Empty. The
		/// two members below expose the real null.
		/// </summary>
		public virtual System.String PbxCallHangupCause
		{
			get
			{
				if (base.GetSystemString("PbxCallHangupCause") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallHangupCause");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallHangupCause");
					
					if(colmetadata != null)
					{
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallHangupCause", value))
					OnPropertyChanged("PbxCallHangupCause");
			}
		}
		
		public virtual System.String PbxCallHangupCauseOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("PbxCallHangupCause") == null)
				return defaultValue;
			else
				return PbxCallHangupCause;
		}
		
		public virtual System.Boolean PbxCallHangupCauseIsNull
		{
			get
			{
				return base.GetSystemString("PbxCallHangupCause") == null;
			}
		}
		
		/// <summary>
		/// Same truncation, null-to-empty read and helpers as PbxCallHangupCause.
		/// </summary>
		public virtual System.String PbxCallHangupCode
		{
			get
			{
				if (base.GetSystemString("PbxCallHangupCode") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallHangupCode");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallHangupCode");
					
					if(colmetadata != null)
					{
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallHangupCode", value))
					OnPropertyChanged("PbxCallHangupCode");
			}
		}
		
		public virtual System.String PbxCallHangupCodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("PbxCallHangupCode") == null)
				return defaultValue;
			else
				return PbxCallHangupCode;
		}
		
		public virtual System.Boolean PbxCallHangupCodeIsNull
		{
			get
			{
				return base.GetSystemString("PbxCallHangupCode") == null;
			}
		}
		
		/// <summary>
		/// Same truncation, null-to-empty read and helpers as PbxCallHangupCause.
		/// </summary>
		public virtual System.String PbxCallHangupSource
		{
			get
			{
				if (base.GetSystemString("PbxCallHangupSource") == null)
					return String.Empty;
				return base.GetSystemString("PbxCallHangupSource");
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("PbxCallHangupSource");
					
					if(colmetadata != null)
					{
						int len = colmetadata.CharacterMaxLength;
						
						if(value.Length > len && len > 0)
							value = value.Substring(0, len);
					}
				}
				
				if (base.SetSystemString("PbxCallHangupSource", value))
					OnPropertyChanged("PbxCallHangupSource");
			}
		}
		
		public virtual System.String PbxCallHangupSourceOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("PbxCallHangupSource") == null)
				return defaultValue;
			else
				return PbxCallHangupSource;
		}
		
		public virtual System.Boolean PbxCallHangupSourceIsNull
		{
			get
			{
				return base.GetSystemString("PbxCallHangupSource") == null;
			}
		}
		
		/// <summary>
		/// Same nullable minimum-date mapping as PbxCallEnd.
		/// </summary>
		public virtual System.DateTime? PbxCallSessionStart
		{
			get
			{
				System.DateTime? dateTimeValue = base.GetSystemDateTime("PbxCallSessionStart");
				
				if(dateTimeValue.HasValue && dateTimeValue.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTimeValue = System.DateTime.MinValue;
					
				return dateTimeValue;
			}
			
			set
			{
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime("PbxCallSessionStart", value))
					OnPropertyChanged("PbxCallSessionStart");
			}
		}

		/// <summary>
		/// Created on first access and cached in esstrings. That field is not serialized, so after
		/// deserialization a fresh wrapper is built on the next read.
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
		/// String view over the entity's properties. Getters format with Convert.ToString under the
		/// current culture, and setters parse with Convert.ToInt64, ToInt32, ToDecimal or
		/// ToDateTime, which throw FormatException on unparsable text. Null or empty input clears
		/// nullable columns and is ignored for IdPbxCall, PbxCallStatus, PbxCallDirection and
		/// PbxCallStart.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esPbxCall entity)
			{
				this.entity = entity;
			}
			
			public System.String IdPbxCall
			{
				get
				{
					// The entity getter throws while the key column has no value, so this getter
					// throws in that case too.
					System.Int64? data = entity.IdPbxCall;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, because the column is not
					// nullable.
					if(value != null && value.Length > 0)
						entity.IdPbxCall = Convert.ToInt64(value);
				}
			}
				
			public System.String IdPbxAccount
			{
				get
				{
					System.Int64? data = entity.IdPbxAccount;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the account id to null, unlike the key setter above.
					if(value == null || value.Length == 0)
						entity.IdPbxAccount = null;
					else 
						entity.IdPbxAccount = Convert.ToInt64(value);
				}
			}
				
			public System.String PbxCallUuid
			{
				get
				{
					System.String data = entity.PbxCallUuid;
					// The entity getter already maps a null column to String.Empty, so reading
					// here cannot tell null from empty.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so after setting "" PbxCallUuidIsNull returns
					// true.
					if(value == null || value.Length == 0)
						entity.PbxCallUuid = null;
					else 
						entity.PbxCallUuid = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallStatus
			{
				get
				{
					System.Int32? data = entity.PbxCallStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored, because the status column is not nullable.
					if(value != null && value.Length > 0)
						entity.PbxCallStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String PbxCallDirection
			{
				get
				{
					System.Int32? data = entity.PbxCallDirection;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored, because the direction column is not nullable.
					if(value != null && value.Length > 0)
						entity.PbxCallDirection = Convert.ToInt32(value);
				}
			}
				
			public System.String PbxCallFrom
			{
				get
				{
					System.String data = entity.PbxCallFrom;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallFrom = null;
					else 
						entity.PbxCallFrom = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallTo
			{
				get
				{
					System.String data = entity.PbxCallTo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallTo = null;
					else 
						entity.PbxCallTo = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallerName
			{
				get
				{
					System.String data = entity.PbxCallerName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallerName = null;
					else 
						entity.PbxCallerName = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallStart
			{
				get
				{
					System.DateTime? data = entity.PbxCallStart;
					// Formatted with the current culture, so parsing this text back in the setter
					// works only under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the start time unchanged. Parsed values still pass
					// through the entity setter's minimum clamp.
					if(value != null && value.Length > 0)
						entity.PbxCallStart = Convert.ToDateTime(value);
				}
			}
				
			public System.String PbxCallEnd
			{
				get
				{
					System.DateTime? data = entity.PbxCallEnd;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the end time, and a parsed value goes through the entity
					// setter's clamp.
					if(value == null || value.Length == 0)
						entity.PbxCallEnd = null;
					else 
						entity.PbxCallEnd = Convert.ToDateTime(value);
				}
			}
				
			public System.String PbxCallDuration
			{
				get
				{
					System.Int32? data = entity.PbxCallDuration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the duration, and other text must parse as Int32 or
					// Convert throws.
					if(value == null || value.Length == 0)
						entity.PbxCallDuration = null;
					else 
						entity.PbxCallDuration = Convert.ToInt32(value);
				}
			}
				
			public System.String PbxCallBilledDuration
			{
				get
				{
					System.Int32? data = entity.PbxCallBilledDuration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallBilledDuration = null;
					else 
						entity.PbxCallBilledDuration = Convert.ToInt32(value);
				}
			}
				
			public System.String PbxCallBillDuration
			{
				get
				{
					System.Int32? data = entity.PbxCallBillDuration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallBillDuration = null;
					else 
						entity.PbxCallBillDuration = Convert.ToInt32(value);
				}
			}
				
			public System.String PbxCallAnswerTime
			{
				get
				{
					System.DateTime? data = entity.PbxCallAnswerTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallAnswerTime = null;
					else 
						entity.PbxCallAnswerTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String PbxCallTotalAmount
			{
				get
				{
					System.Decimal? data = entity.PbxCallTotalAmount;
					// Decimal text uses the current culture's separators, both here and when the
					// setter parses it.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallTotalAmount = null;
					else 
						entity.PbxCallTotalAmount = Convert.ToDecimal(value);
				}
			}
				
			public System.String PbxCallTotalRate
			{
				get
				{
					System.Decimal? data = entity.PbxCallTotalRate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallTotalRate = null;
					else 
						entity.PbxCallTotalRate = Convert.ToDecimal(value);
				}
			}
				
			public System.String PbxCallHangupCause
			{
				get
				{
					System.String data = entity.PbxCallHangupCause;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallHangupCause = null;
					else 
						entity.PbxCallHangupCause = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallHangupCode
			{
				get
				{
					System.String data = entity.PbxCallHangupCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallHangupCode = null;
					else 
						entity.PbxCallHangupCode = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallHangupSource
			{
				get
				{
					System.String data = entity.PbxCallHangupSource;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PbxCallHangupSource = null;
					else 
						entity.PbxCallHangupSource = Convert.ToString(value);
				}
			}
				
			public System.String PbxCallSessionStart
			{
				get
				{
					System.DateTime? data = entity.PbxCallSessionStart;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value, and a parsed date goes through the entity
					// setter's clamp.
					if(value == null || value.Length == 0)
						entity.PbxCallSessionStart = null;
					else 
						entity.PbxCallSessionStart = Convert.ToDateTime(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes. Every property goes through its typed
			/// members, so truncation and clamping still apply.
			/// </summary>
			private esPbxCall entity;
		}
		
		/// <summary>
		/// Excluded from serialization, so the str getter rebuilds it lazily.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		#pragma warning disable 612, 618
		/// <summary>
		/// Column metadata used by SetProperty's name lookup, the string truncation in setters and
		/// GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return PbxCallMetadata.Meta(); }
		}
		#pragma warning restore 612, 618
		
		/// <summary>
		/// Created on first read, copying the entity's connection name at that moment. Later
		/// changes by ForceDataBaseGroup do not reach a query that already exists.
		/// </summary>
		public PbxCallQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new PbxCallQuery();
		       		this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's and wires it to this entity before loading.
		/// The timing spans InitQuery and the load, and it is logged with a count of 1 and the last
		/// query text.
		/// </summary>
		public bool Load(PbxCallQuery query)
		{
			System.DateTime queryStart = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			System.DateTime queryEnd = System.DateTime.UtcNow;
			
			PbxCall.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
 
			return success;
		}
		
		/// <summary>
		/// OnLoadDelegate makes loaded data flow back into this entity through OnQueryLoaded. The
		/// entity's connection is assigned only when the query has none, so a query given its own
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(PbxCallQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
           		query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		private PbxCallQuery query;
		
		/// <summary>
		/// Returns the column's CharacterMaxLength, or 0 when the property name is not in the
		/// metadata. The string setters also treat 0 as no length limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(colmetadata != null)
			{
				return colmetadata.CharacterMaxLength;
			}
			
			return 0;
		}
	}
}
