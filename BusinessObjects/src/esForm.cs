/*
 * Abstract base entity for one row of the Form table, built on the EntitySpaces entity model.
 * Typed properties read and write columns through the base getters and setters, and they raise a
 * change notification only when the base setter reports a change. A nested string view, reached
 * through str, parses text into those typed properties. SetProperty sends name-based input through
 * either that view or the typed setters, depending on the value's runtime type. Loading by primary
 * key runs either a dynamic FormQuery or a stored procedure, and the dynamic path copies the
 * query's resolved connection name back onto the entity, so ForceDataBaseGroup should be called
 * before a load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable together with its nested esStrings type, although the cached esStrings instance
	/// is excluded by NonSerialized and rebuilt on demand.
	/// </summary>
	[Serializable]
	abstract public class esForm : esEntity
	{
		/// <summary>
		/// Database group number passed to the connection-name lookup and to every FormQuery built
		/// by the dynamic load; it stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Runs before any caller can set forceDatabaseGroup, so the connection name resolved here
		/// always uses group 0; call ForceDataBaseGroup afterwards to resolve it for another group.
		/// </summary>
		public esForm()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Form", "Constructor");
		}

		/// <summary>
		/// Stores the group and re-resolves the entity's connection name with it at once; later
		/// dynamic loads pass the same group to the FormQuery they build, so the choice also
		/// reaches those queries.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Form", "ForceDataBaseGroup");
		}

		#region GetColumn Helper

		/// <summary>
		/// Gets the value of the specified column and converts it to an object.
		/// </summary>
		/// <param name="columnName">The name of the column to retrieve.</param>
		/// <returns>The value of the column.</returns>
		public object GetColumn(string columnName)
		{
			// Reads the raw value through the base entity and hands it, with the column name, to
			// GlobalMetadata.GetColumnCheck, whose result is returned unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#endregion

		#region Persistence Overrides

		/// <summary>
		/// Picks the load strategy from the access type configured on this entity's connection:
		/// DynamicSQL uses a FormQuery, and every other value uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idForm)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idForm);
			else
				return LoadByPrimaryKeyStoredProcedure(idForm);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller supplies the access type, so the
		/// connection's own setting is ignored for this call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idForm)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idForm);
			else
				return LoadByPrimaryKeyStoredProcedure(idForm);
		}

		/// <summary>
		/// Builds a fresh FormQuery on this entity's database group and switches it to the
		/// read-write database. It then filters on IdForm and loads through Load(FormQuery), which
		/// also replaces the cached query and logs the timing.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idForm)
		{
			FormQuery query = new FormQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.ReadWriteDb();
			// Must run after ReadWriteDb so that the name copied is the one that call selected;
			// the entity and its query then share a connection name.
			this.es.Connection.Name = query.es2.Connection.Name;

			((esDynamicQuerySerializable)query).Where(query.IdForm == idForm);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idForm)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one declared by the stored procedure named in
			// es.spLoadByPrimaryKey, since it is passed by name.
			parms.Add("IdForm", idForm);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties Overrides

		/// <summary>
		/// Sets the property values with the entries in the dictionary, calling each property's setter.
		/// </summary>
		/// <remarks>    
		/// Note: The dictionary keys must match the entity's property name.
		/// </remarks>
		/// <param name="values">Dictionary of property values to load.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Applies entries one at a time in the dictionary's enumeration order, so an exception
			// from SetProperty stops the loop with earlier entries already set. Keys are cast to
			// string by the foreach, so a non-string key throws InvalidCastException.
			foreach (string propertyName in values.Keys)
			{
				SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the property value for the specified name, calling the property's setter.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="value">The value to set.</param>
		public override void SetProperty(string name, object value)
		{
			// A name with no property metadata falls back to a raw column of that name present on
			// the entity; if there is no such column either, an exception naming the property is
			// thrown.
			if (Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
					return;
				}
				else
				{ 
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}

			// Null and string values go through the str view, which parses text into the typed
			// property. For example, SetProperty("FormStatus", "3") ends as FormStatus = 3. Null
			// or empty text leaves a non-nullable column unchanged but stores null in a nullable
			// one, and a known name missing from this switch is ignored.
			if (value == null || value is System.String)
			{
				switch (name)
				{
				case "IdForm":
					str.IdForm = (string)value;
					break;
				case "IdClient":
					str.IdClient = (string)value;
					break;
				case "FormStatus":
					str.FormStatus = (string)value;
					break;
				case "FormCreatedDate":
					str.FormCreatedDate = (string)value;
					break;
				case "FormCreatedByIdUser":
					str.FormCreatedByIdUser = (string)value;
					break;
				case "FormMedium":
					str.FormMedium = (string)value;
					break;
				case "FormTitle":
					str.FormTitle = (string)value;
					break;
				case "FormCompletedFreqency":
					str.FormCompletedFreqency = (string)value;
					break;
				case "FormCrc":
					str.FormCrc = (string)value;
					break;
				case "FormRequiredLogic":
					str.FormRequiredLogic = (string)value;
					break;
				case "FormEventType":
					str.FormEventType = (string)value;
					break;
				case "FormAlertEmailAddress":
					str.FormAlertEmailAddress = (string)value;
					break;
				case "FormScanCodeValueType":
					str.FormScanCodeValueType = (string)value;
					break;
				case "FormBasedOnType":
					str.FormBasedOnType = (string)value;
					break;
				case "FormDescription":
					str.FormDescription = (string)value;
					break;
				case "FormAlertSmsPhone":
					str.FormAlertSmsPhone = (string)value;
					break;
				case "FormToCustomerServiceTicket":
					str.FormToCustomerServiceTicket = (string)value;
					break;
				}
			}
			else
			{
				// Other values are assigned only when their runtime type matches the column
				// exactly, so a boxed Int32 given for IdForm is not assigned. OnPropertyChanged is
				// raised here whether or not an assignment happened. String columns have no case
				// here, so a non-string value for FormTitle is ignored.
				switch (name)
				{
				case "IdForm":
					if (value == null || value is System.Int64)
						IdForm = (System.Int64)value;
					OnPropertyChanged("IdForm");
					break;
				case "IdClient":
					if (value == null || value is System.Int64)
						IdClient = (System.Int64?)value;
					OnPropertyChanged("IdClient");
					break;
				case "FormStatus":
					if (value == null || value is System.Int32)
						FormStatus = (System.Int32)value;
					OnPropertyChanged("FormStatus");
					break;
				case "FormCreatedDate":
					if (value == null || value is System.DateTime)
						FormCreatedDate = (System.DateTime)value;
					OnPropertyChanged("FormCreatedDate");
					break;
				case "FormCreatedByIdUser":
					if (value == null || value is System.Int64)
						FormCreatedByIdUser = (System.Int64?)value;
					OnPropertyChanged("FormCreatedByIdUser");
					break;
				case "FormMedium":
					if (value == null || value is System.Int32)
						FormMedium = (System.Int32)value;
					OnPropertyChanged("FormMedium");
					break;
				case "FormCompletedFreqency":
					if (value == null || value is System.Int32)
						FormCompletedFreqency = (System.Int32)value;
					OnPropertyChanged("FormCompletedFreqency");
					break;
				case "FormEventType":
					if (value == null || value is System.Int32)
						FormEventType = (System.Int32?)value;
					OnPropertyChanged("FormEventType");
					break;
				case "FormBasedOnType":
					if (value == null || value is System.Int32)
						FormBasedOnType = (System.Int32?)value;
					OnPropertyChanged("FormBasedOnType");
					break;
				case "FormToCustomerServiceTicket":
					if (value == null || value is System.Int32)
						FormToCustomerServiceTicket = (System.Int32?)value;
					OnPropertyChanged("FormToCustomerServiceTicket");
					break;
				}
			}
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Unwraps the nullable result of GetSystemInt64 with .Value, so reading while the column
		/// holds null throws InvalidOperationException. The setter raises the notification only
		/// when the base setter returns true.
		/// </summary>
		public virtual Int64 IdForm
		{
			get
			{
				return base.GetSystemInt64("IdForm").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdForm", value))
					OnPropertyChanged("IdForm");
			}
		}
		
		/// <summary>
		/// Maps to Form.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			// Nullable, so a null column reads as null instead of throwing, and assigning null
			// stores null.
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormStatus
		/// </summary>
		virtual public System.Int32 FormStatus
		{
			// Non-nullable like IdForm: the getter throws through .Value when the column is null.
			get
			{
				return base.GetSystemInt32("FormStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("FormStatus", value))
					OnPropertyChanged("FormStatus");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormCreatedDate
		/// </summary>
		virtual public System.DateTime FormCreatedDate
		{
			get
			{
				// A null column throws here through .Value. A stored value equal to
				// SqlDateTime.MinValue comes back as DateTime.MinValue, so a DateTime.MinValue
				// clamped by the setter reads back as DateTime.MinValue.
				System.DateTime ret = base.GetSystemDateTime("FormCreatedDate").Value;
				if (ret == SqlDateTime.MinValue.Value) 
					ret = System.DateTime.MinValue;

				return ret;
			}
			
			set
			{
				// SqlDateTime.MinValue is the smallest value SQL Server's datetime type can hold,
				// so earlier values, including DateTime.MinValue, are raised to it before storing.
				if (value < SqlDateTime.MinValue.Value) 
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("FormCreatedDate", value))
					OnPropertyChanged("FormCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormCreatedByIdUser
		/// </summary>
		virtual public System.Int64? FormCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64("FormCreatedByIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("FormCreatedByIdUser", value))
					OnPropertyChanged("FormCreatedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormMedium
		/// </summary>
		virtual public System.Int32 FormMedium
		{
			get
			{
				return base.GetSystemInt32("FormMedium").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("FormMedium", value))
					OnPropertyChanged("FormMedium");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormTitle
		/// </summary>
		virtual public System.String FormTitle
		{
			get
			{
				// A stored null reads as an empty string, so this getter cannot tell null from
				// empty; unlike FormCrc and others, this column has no IsNull helper.
				System.String data = base.GetSystemString("FormTitle");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength from metadata before storing: with
				// a maximum of 50, a 60-character title keeps its first 50 characters. A maximum
				// of zero or less, or missing metadata, skips truncation, and every string setter
				// below follows the same rule.
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormTitle");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormTitle", value))
					OnPropertyChanged("FormTitle");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormCompletedFreqency
		/// </summary>
		virtual public System.Int32 FormCompletedFreqency
		{
			get
			{
				return base.GetSystemInt32("FormCompletedFreqency").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("FormCompletedFreqency", value))
					OnPropertyChanged("FormCompletedFreqency");
			}
		}
		
		/// <summary>
		/// Checks the raw column rather than FormCrc, because the FormCrc getter turns null into an
		/// empty string; a stored empty string therefore returns "" here, not defaultValue.
		/// </summary>
		virtual public System.String FormCrcOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("FormCrc") == null)
				return defaultValue;

			return FormCrc;
		}
		
		/// <summary>
		/// True only for a database null; a stored empty string counts as not null.
		/// </summary>
		virtual public bool FormCrcIsNull
		{
			get
			{
				return base.GetSystemString("FormCrc") == null;
			}
		}
		
		/// <summary>
		/// Maps to Form.FormCrc
		/// </summary>
		virtual public System.String FormCrc
		{
			get
			{
				System.String data = base.GetSystemString("FormCrc");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormCrc");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormCrc", value))
					OnPropertyChanged("FormCrc");
			}
		}
		
		/// <summary>
		/// Same raw-null check as FormCrcOrDefaultValue, applied to FormRequiredLogic.
		/// </summary>
		virtual public System.String FormRequiredLogicOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("FormRequiredLogic") == null)
				return defaultValue;

			return FormRequiredLogic;
		}
		
		virtual public bool FormRequiredLogicIsNull
		{
			get
			{
				return base.GetSystemString("FormRequiredLogic") == null;
			}
		}
		
		/// <summary>
		/// Maps to Form.FormRequiredLogic
		/// </summary>
		virtual public System.String FormRequiredLogic
		{
			get
			{
				System.String data = base.GetSystemString("FormRequiredLogic");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormRequiredLogic");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormRequiredLogic", value))
					OnPropertyChanged("FormRequiredLogic");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormEventType
		/// </summary>
		virtual public System.Int32? FormEventType
		{
			// Nullable, so unlike FormStatus the getter returns null instead of throwing on a null
			// column.
			get
			{
				return base.GetSystemInt32("FormEventType");
			}
			
			set
			{
				if(base.SetSystemInt32("FormEventType", value))
					OnPropertyChanged("FormEventType");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only for a stored null; any stored text, including empty, is
		/// returned through the property.
		/// </summary>
		virtual public System.String FormAlertEmailAddressOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("FormAlertEmailAddress") == null)
				return defaultValue;

			return FormAlertEmailAddress;
		}
		
		virtual public bool FormAlertEmailAddressIsNull
		{
			get
			{
				return base.GetSystemString("FormAlertEmailAddress") == null;
			}
		}
		
		/// <summary>
		/// Maps to Form.FormAlertEmailAddress
		/// </summary>
		virtual public System.String FormAlertEmailAddress
		{
			get
			{
				System.String data = base.GetSystemString("FormAlertEmailAddress");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormAlertEmailAddress");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormAlertEmailAddress", value))
					OnPropertyChanged("FormAlertEmailAddress");
			}
		}
		
		/// <summary>
		/// Same raw-null check as the other OrDefaultValue helpers, for FormScanCodeValueType.
		/// </summary>
		virtual public System.String FormScanCodeValueTypeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("FormScanCodeValueType") == null)
				return defaultValue;

			return FormScanCodeValueType;
		}
		
		virtual public bool FormScanCodeValueTypeIsNull
		{
			get
			{
				return base.GetSystemString("FormScanCodeValueType") == null;
			}
		}
		
		/// <summary>
		/// Maps to Form.FormScanCodeValueType
		/// </summary>
		virtual public System.String FormScanCodeValueType
		{
			get
			{
				System.String data = base.GetSystemString("FormScanCodeValueType");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormScanCodeValueType");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormScanCodeValueType", value))
					OnPropertyChanged("FormScanCodeValueType");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormBasedOnType
		/// </summary>
		virtual public System.Int32? FormBasedOnType
		{
			get
			{
				return base.GetSystemInt32("FormBasedOnType");
			}
			
			set
			{
				if(base.SetSystemInt32("FormBasedOnType", value))
					OnPropertyChanged("FormBasedOnType");
			}
		}
		
		/// <summary>
		/// Same raw-null check as the other OrDefaultValue helpers, for FormDescription.
		/// </summary>
		virtual public System.String FormDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("FormDescription") == null)
				return defaultValue;

			return FormDescription;
		}
		
		virtual public bool FormDescriptionIsNull
		{
			get
			{
				return base.GetSystemString("FormDescription") == null;
			}
		}
		
		/// <summary>
		/// Maps to Form.FormDescription
		/// </summary>
		virtual public System.String FormDescription
		{
			get
			{
				System.String data = base.GetSystemString("FormDescription");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormDescription");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormDescription", value))
					OnPropertyChanged("FormDescription");
			}
		}
		
		/// <summary>
		/// Same raw-null check as the other OrDefaultValue helpers, for FormAlertSmsPhone.
		/// </summary>
		virtual public System.String FormAlertSmsPhoneOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("FormAlertSmsPhone") == null)
				return defaultValue;

			return FormAlertSmsPhone;
		}
		
		virtual public bool FormAlertSmsPhoneIsNull
		{
			get
			{
				return base.GetSystemString("FormAlertSmsPhone") == null;
			}
		}
		
		/// <summary>
		/// Maps to Form.FormAlertSmsPhone
		/// </summary>
		virtual public System.String FormAlertSmsPhone
		{
			get
			{
				System.String data = base.GetSystemString("FormAlertSmsPhone");
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName("FormAlertSmsPhone");
				if (columnMetadata != null)
				{
					int maxLength = (int)columnMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString("FormAlertSmsPhone", value))
					OnPropertyChanged("FormAlertSmsPhone");
			}
		}
		
		/// <summary>
		/// Maps to Form.FormToCustomerServiceTicket
		/// </summary>
		virtual public System.Int32? FormToCustomerServiceTicket
		{
			get
			{
				// Nullable like FormEventType, so null passes straight through in both directions.
				return base.GetSystemInt32("FormToCustomerServiceTicket");
			}
			
			set
			{
				if(base.SetSystemInt32("FormToCustomerServiceTicket", value))
					OnPropertyChanged("FormToCustomerServiceTicket");
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// NonSerialized keeps the cached view out of the serialized entity; after deserialization
		/// it is null, and str builds a new one on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Hidden from property browsers by Browsable(false). One esStrings is created lazily per
		/// entity and reused; it holds no values of its own and reads and writes straight through
		/// to this entity.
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
		/// Text view of the entity's columns, used by SetProperty for string input. Getters format
		/// with ToString in the current culture, and setters parse with Convert, which throws
		/// FormatException for text that is not a valid number or date. Non-nullable columns ignore
		/// null or empty input, while nullable ones store null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esForm entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdForm
			{
				get
				{
					System.Int64? data = entity.IdForm;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty input is ignored rather than clearing the key, because IdForm
					// is not nullable; "42" sets IdForm to 42, and "abc" throws FormatException.
					if (value != null && value.Length > 0)
						entity.IdForm = Convert.ToInt64(value);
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
					// Empty input clears the column: "" stores null, while "17" stores 17.
					if (value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String FormStatus
			{
				get
				{
					System.Int32? data = entity.FormStatus;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.FormStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String FormCreatedDate
			{
				get
				{
					// Formats with DateTime.ToString in the current culture, and the setter parses
					// with Convert.ToDateTime in the current culture too, so text round-trips
					// reliably only when both sides use the same culture.
					System.DateTime? data = entity.FormCreatedDate;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.FormCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String FormCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.FormCreatedByIdUser;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormCreatedByIdUser = null;
					else
						entity.FormCreatedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String FormMedium
			{
				get
				{
					System.Int32? data = entity.FormMedium;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.FormMedium = Convert.ToInt32(value);
				}
			}
				
			public System.String FormTitle
			{
				get
				{
					System.String data = entity.FormTitle;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, yet the getter shows null as "", so writing ""
					// and reading back gives "". The entity setter still truncates long text to
					// the column length.
					if (value == null || value.Length == 0) 
						entity.FormTitle = null;
					else
						entity.FormTitle = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedFreqency
			{
				get
				{
					System.Int32? data = entity.FormCompletedFreqency;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Ignores null or empty input because the column is not nullable; "7" stores
					// 7.
					if (value != null && value.Length > 0)
						entity.FormCompletedFreqency = Convert.ToInt32(value);
				}
			}
				
			public System.String FormCrc
			{
				get
				{
					System.String data = entity.FormCrc;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormCrc = null;
					else
						entity.FormCrc = Convert.ToString(value);
				}
			}
				
			public System.String FormRequiredLogic
			{
				get
				{
					System.String data = entity.FormRequiredLogic;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormRequiredLogic = null;
					else
						entity.FormRequiredLogic = Convert.ToString(value);
				}
			}
				
			public System.String FormEventType
			{
				get
				{
					System.Int32? data = entity.FormEventType;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable, so "" stores null and "5" stores 5.
					if (value == null || value.Length == 0) 
						entity.FormEventType = null;
					else
						entity.FormEventType = Convert.ToInt32(value);
				}
			}
				
			public System.String FormAlertEmailAddress
			{
				get
				{
					System.String data = entity.FormAlertEmailAddress;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormAlertEmailAddress = null;
					else
						entity.FormAlertEmailAddress = Convert.ToString(value);
				}
			}
				
			public System.String FormScanCodeValueType
			{
				get
				{
					System.String data = entity.FormScanCodeValueType;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormScanCodeValueType = null;
					else
						entity.FormScanCodeValueType = Convert.ToString(value);
				}
			}
				
			public System.String FormBasedOnType
			{
				get
				{
					System.Int32? data = entity.FormBasedOnType;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormBasedOnType = null;
					else
						entity.FormBasedOnType = Convert.ToInt32(value);
				}
			}
				
			public System.String FormDescription
			{
				get
				{
					System.String data = entity.FormDescription;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormDescription = null;
					else
						entity.FormDescription = Convert.ToString(value);
				}
			}
				
			public System.String FormAlertSmsPhone
			{
				get
				{
					System.String data = entity.FormAlertSmsPhone;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormAlertSmsPhone = null;
					else
						entity.FormAlertSmsPhone = Convert.ToString(value);
				}
			}
				
			public System.String FormToCustomerServiceTicket
			{
				get
				{
					System.Int32? data = entity.FormToCustomerServiceTicket;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormToCustomerServiceTicket = null;
					else
						entity.FormToCustomerServiceTicket = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes, set once in the constructor.
			/// </summary>
			private esForm entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(FormQuery query)
		{
			// Routes the query's load callback to this entity's OnQueryLoaded, so rows the query
			// fetches populate this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The entity's connection is attached only when the query has none yet; a query that
			// already has a connection keeps it.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		/// <summary>
		/// Cached query, created lazily by the Query getter or replaced by Load(FormQuery).
		/// </summary>
		private FormQuery query;
				
		#region esDynamicQuerySerializable Members
		
		public FormQuery Query
		{
			get
			{
				// Created on first access with the entity's current connection name and then
				// initialised; later reads return the same instance.
				if(this.query == null)
				{
					this.query = new FormQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(FormQuery query)
		{
			// Times the load with UtcNow before and after. The stored query is replaced first, so
			// the this.Query read below returns the query just passed in, not a new one.
			DateTime start = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);	
			bool r = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			// Logs the start and stop times, the Load query type, a count of 1 and the query's
			// LastQuery text; this runs only after Load returns, so nothing is logged if it
			// throws.
			Form.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return r;
		}
		
		#endregion

		#region IMetadata Members

        protected override IMetadata Meta
		{
			// SetProperty, the string setters and GetColumnLength all look columns up by property
			// name through this metadata.
			get { return FormMetadata.Meta(); }
		}
		
		#endregion
		
		#region Common Helpers

        public int GetColumnLength(string columnName) 
        {
            esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 when the name has no metadata, the same value that turns off truncation in
			// the string setters, so a caller cannot tell an unknown name from a column whose
			// metadata length is 0.
			return columnMetadata == null ? 0 : (int)columnMetadata.CharacterMaxLength;
        }

		#endregion
	}
}
