using System;
using BusinessObjects;
using DataAccess;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base entity for the ClientContact table; concrete behaviour such as LogDatabasePerformance
	/// lives in BusinessObjects.ClientContact, which this class calls when logging loads.
	/// </summary>
	[Serializable]
	abstract public class esClientContact : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// first connection name is always resolved for group 0; call ForceDataBaseGroup afterwards
		/// to target another group.
		/// </summary>
		public esClientContact()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientContact", "Constructor");
		}

		/// <summary>
		/// Database group passed to SessionData when resolving the connection name; it is also
		/// handed to every query built by LoadByPrimaryKeyDynamic, so entity and query resolve
		/// against the same group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and immediately re-resolves the connection name, so it must be called
		/// before loading or saving for the new group to take effect; a query already cached in the
		/// query field keeps the name it was created with.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientContact", "ForceDataBaseGroup");
		}

		
		
		/// <summary>
		/// Chooses the load path from the entity's current connection setting: DynamicSQL builds a
		/// WHERE query, any other access type calls the stored procedure. Returns the result of the
		/// underlying load.
		/// </summary>
		public virtual bool LoadByPrimaryKey( long idClientContact)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idClientContact); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idClientContact);
		}

		/// <summary>
		/// Same as the single-argument overload, but the caller picks the access type instead of
		/// reading it from the connection, for example to force a dynamic load on a connection
		/// configured for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idClientContact)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idClientContact); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idClientContact);
		}

		/// <summary>
		/// Builds a fresh query for the same database group, then copies the query's resolved
		/// connection name onto the entity so that later saves or reloads use the same connection
		/// the row was read from. The filter is a single equality on IdClientContact, and
		/// Load(query) attaches and runs it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idClientContact)
		{
			ClientContactQuery query = new ClientContactQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			((esDynamicQuerySerializable)query).Where(query.IdClientContact.Equal(idClientContact));
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as a parameter named IdClientContact to the procedure named in
		/// es.spLoadByPrimaryKey; this path does not use forceDatabaseGroup beyond whatever the
		/// entity's connection already holds.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idClientContact)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClientContact", idClientContact);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Reads the raw column value from the base entity and lets GlobalMetadata.GetColumnCheck
		/// process it together with the column name before returning it.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region SetParameters

		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's own enumeration
		/// order; keys must be strings, and an unknown key throws from SetProperty, leaving entries
		/// applied before it already set.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a value by name and type. A metadata property given a string or null is parsed
		/// through the str wrappers, so SetProperty("IdClient", "42") stores 42 and
		/// SetProperty("IdClient", "") stores null. A non-string value is assigned only when its
		/// runtime type matches exactly: an Int32 passed for an Int64 column is not stored,
		/// although the change notification is still raised. A name known only to the entity's data
		/// goes to SetColumn, and any other name throws.
		/// </summary>
		override public void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value also takes this branch, so null is handled by each str setter:
				// nullable columns become null, while IdClientContact, ClientContactType,
				// ClientContactCreated and ClientContactStatus are left unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdClientContact": str.IdClientContact = (string)value; break;
						case "IdClient": str.IdClient = (string)value; break;
						case "ClientContactType": str.ClientContactType = (string)value; break;
						case "ClientContactCreated": str.ClientContactCreated = (string)value; break;
						case "ClientContactCreatedBy": str.ClientContactCreatedBy = (string)value; break;
						case "ClientContactPhone": str.ClientContactPhone = (string)value; break;
						case "ClientContactFax": str.ClientContactFax = (string)value; break;
						case "ClientContactWebsite": str.ClientContactWebsite = (string)value; break;
						case "ClientContactEmail": str.ClientContactEmail = (string)value; break;
						case "ClientContactAddress1": str.ClientContactAddress1 = (string)value; break;
						case "ClientContactAddress2": str.ClientContactAddress2 = (string)value; break;
						case "ClientContactIdSuburb": str.ClientContactIdSuburb = (string)value; break;
						case "ClientContactFacebook": str.ClientContactFacebook = (string)value; break;
						case "ClientContactStatus": str.ClientContactStatus = (string)value; break;
						case "ClientContactName": str.ClientContactName = (string)value; break;
						case "IdAddressPoint": str.IdAddressPoint = (string)value; break;
						case "ClientContactPhone2": str.ClientContactPhone2 = (string)value; break;
						// Reached only by a metadata property missing from the list above; the
						// value is ignored without an error.
						default:
							break;
					}
				}
				else
				{
					// String-typed columns are absent from this switch, so passing a non-string
					// object for a text column such as ClientContactPhone falls to default and
					// changes nothing.
					switch (name)
					{
						case "IdClientContact": if (value == null || value is System.Int64)
													this.IdClientContact = (System.Int64)value;
												OnPropertyChanged("IdClientContact");
												break; 
						case "IdClient": if (value == null || value is System.Int64)
													this.IdClient = (System.Nullable<System.Int64>)value;
												OnPropertyChanged("IdClient");
												break; 
						case "ClientContactType": if (value == null || value is System.Int32)
													this.ClientContactType = (System.Int32)value;
												OnPropertyChanged("ClientContactType");
												break; 
						case "ClientContactCreated": if (value == null || value is System.DateTime)
													this.ClientContactCreated = (System.DateTime)value;
												OnPropertyChanged("ClientContactCreated");
												break; 
						case "ClientContactCreatedBy": if (value == null || value is System.Int64)
													this.ClientContactCreatedBy = (System.Nullable<System.Int64>)value;
												OnPropertyChanged("ClientContactCreatedBy");
												break; 
						case "ClientContactIdSuburb": if (value == null || value is System.Int64)
													this.ClientContactIdSuburb = (System.Nullable<System.Int64>)value;
												OnPropertyChanged("ClientContactIdSuburb");
												break; 
						case "ClientContactStatus": if (value == null || value is System.Int32)
													this.ClientContactStatus = (System.Int32)value;
												OnPropertyChanged("ClientContactStatus");
												break; 
						case "IdAddressPoint": if (value == null || value is System.Int64)
													this.IdAddressPoint = (System.Nullable<System.Int64>)value;
												OnPropertyChanged("IdAddressPoint");
												break; 
						// Covers metadata properties with no typed case here, including every text
						// column; no exception is raised.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region IdClientContact
			
		/// <summary>
		/// Maps to ClientContact.IdClientContact
		/// </summary>
		virtual public System.Int64 IdClientContact
		{
			get
			{
				// The column is not nullable at the property level, so reading it while the column
				// holds no value throws from Nullable.Value.
				return base.GetSystemInt64("IdClientContact").Value; 
			}
			
			set
			{
				// SetSystemInt64 returns true only when the stored value actually changed, so
				// setting the same key twice raises a single notification.
				if(base.SetSystemInt64("IdClientContact", value))
					this.OnPropertyChanged("IdClientContact");
			}
		}
		#endregion
		
		#region IdClient
			
		/// <summary>
		/// Maps to ClientContact.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns null when the column has no value, unlike IdClientContact, which
				// requires one.
				return base.GetSystemInt64("IdClient"); 
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		#endregion
		
		#region ClientContactType
			
		/// <summary>
		/// Maps to ClientContact.ClientContactType
		/// </summary>
		virtual public System.Int32 ClientContactType
		{
			get
			{
				return base.GetSystemInt32("ClientContactType").Value; 
			}
			
			set
			{
				if(base.SetSystemInt32("ClientContactType", value))
					this.OnPropertyChanged("ClientContactType");
			}
		}
		#endregion
		
		#region ClientContactCreated
			
		/// <summary>
		/// Maps to ClientContact.ClientContactCreated
		/// </summary>
		virtual public System.DateTime ClientContactCreated
		{
			get
			{
			   // Maps the SQL Server minimum date back to DateTime.MinValue, undoing the clamp in
			   // the setter. Example: setting DateTime.MinValue stores 1753-01-01 00:00:00, and
			   // reading it returns DateTime.MinValue again.
			   System.DateTime data = base.GetSystemDateTime("ClientContactCreated").Value; 
			   return (data != DateTime.MinValue &&  data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// SQL datetime cannot hold dates before 1753-01-01, so earlier values are raised
				// to that minimum; a date such as 1700-05-01 is therefore saved as 1753-01-01 and
				// read back as DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime("ClientContactCreated", value))
					this.OnPropertyChanged("ClientContactCreated");
			}
		}
		#endregion
		
		#region ClientContactCreatedBy
			
		/// <summary>
		/// Maps to ClientContact.ClientContactCreatedBy
		/// </summary>
		virtual public System.Int64? ClientContactCreatedBy
		{
			get
			{
				return base.GetSystemInt64("ClientContactCreatedBy"); 
			}
			
			set
			{
				if(base.SetSystemInt64("ClientContactCreatedBy", value))
					this.OnPropertyChanged("ClientContactCreatedBy");
			}
		}
		#endregion
		
		#region ClientContactPhone
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactPhone
		/// </summary>
		virtual public string ClientContactPhoneOrDefaultValue(string defaultValue)
		{
			// Checks the raw stored string instead of the property, because the property turns
			// null into an empty string and would hide the difference.
			if(this.GetSystemString("ClientContactPhone") == null)
				return defaultValue;
			else	
				return this.ClientContactPhone;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactPhone
		/// </summary>
		virtual public bool ClientContactPhoneIsNull
		{
			get
			{			
				// Needed to tell null from empty, since the ClientContactPhone getter never
				// returns null.
				return this.GetSystemString("ClientContactPhone") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactPhone
		/// </summary>
		virtual public System.String ClientContactPhone
		{
			get
			{
				// Null or DBNull reads as String.Empty, so callers can use the value without a
				// null check.
				if(this.GetSystemString("ClientContactPhone") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactPhone");
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength before storing. Example: with a
				// limit of 20, a 25-character number keeps its first 20 characters. A limit of 0,
				// a missing metadata column or a null value skips truncation.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactPhone");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// Stores the possibly truncated value; notification fires only when the stored
				// value changed, so the truncated form is what listeners see.
				if(base.SetSystemString("ClientContactPhone", value))
					this.OnPropertyChanged("ClientContactPhone");
			}
		}
		#endregion
		
		#region ClientContactFax
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactFax
		/// </summary>
		virtual public string ClientContactFaxOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactFax") == null)
				return defaultValue;
			else	
				return this.ClientContactFax;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactFax
		/// </summary>
		virtual public bool ClientContactFaxIsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactFax") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactFax
		/// </summary>
		virtual public System.String ClientContactFax
		{
			get
			{
				// Same null-to-empty rule as the other text columns; use ClientContactFaxIsNull to
				// detect a missing value.
				if(this.GetSystemString("ClientContactFax") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactFax");
			}
			
			set
			{
				// Same truncation rule as ClientContactPhone, using this column's own maximum
				// length.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactFax");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactFax", value))
					this.OnPropertyChanged("ClientContactFax");
			}
		}
		#endregion
		
		#region ClientContactWebsite
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactWebsite
		/// </summary>
		virtual public string ClientContactWebsiteOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactWebsite") == null)
				return defaultValue;
			else	
				return this.ClientContactWebsite;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactWebsite
		/// </summary>
		virtual public bool ClientContactWebsiteIsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactWebsite") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactWebsite
		/// </summary>
		virtual public System.String ClientContactWebsite
		{
			get
			{
				if(this.GetSystemString("ClientContactWebsite") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactWebsite");
			}
			
			set
			{
				// Website text is cut to the column length rather than rejected, so an over-long
				// address is saved shortened without any error.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactWebsite");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactWebsite", value))
					this.OnPropertyChanged("ClientContactWebsite");
			}
		}
		#endregion
		
		#region ClientContactEmail
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactEmail
		/// </summary>
		virtual public string ClientContactEmailOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactEmail") == null)
				return defaultValue;
			else	
				return this.ClientContactEmail;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactEmail
		/// </summary>
		virtual public bool ClientContactEmailIsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactEmail") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactEmail
		/// </summary>
		virtual public System.String ClientContactEmail
		{
			get
			{
				if(this.GetSystemString("ClientContactEmail") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactEmail");
			}
			
			set
			{
				// Truncation applies here as well; an email longer than the column limit is stored
				// cut off.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactEmail");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactEmail", value))
					this.OnPropertyChanged("ClientContactEmail");
			}
		}
		#endregion
		
		#region ClientContactAddress1
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactAddress1
		/// </summary>
		virtual public string ClientContactAddress1OrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactAddress1") == null)
				return defaultValue;
			else	
				return this.ClientContactAddress1;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactAddress1
		/// </summary>
		virtual public bool ClientContactAddress1IsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactAddress1") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactAddress1
		/// </summary>
		virtual public System.String ClientContactAddress1
		{
			get
			{
				if(this.GetSystemString("ClientContactAddress1") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactAddress1");
			}
			
			set
			{
				// The metadata lookup runs on every set; a limit of zero means no truncation.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactAddress1");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactAddress1", value))
					this.OnPropertyChanged("ClientContactAddress1");
			}
		}
		#endregion
		
		#region ClientContactAddress2
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactAddress2
		/// </summary>
		virtual public string ClientContactAddress2OrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactAddress2") == null)
				return defaultValue;
			else	
				return this.ClientContactAddress2;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactAddress2
		/// </summary>
		virtual public bool ClientContactAddress2IsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactAddress2") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactAddress2
		/// </summary>
		virtual public System.String ClientContactAddress2
		{
			get
			{
				if(this.GetSystemString("ClientContactAddress2") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactAddress2");
			}
			
			set
			{
				// Same truncation rule as ClientContactAddress1, using this column's own limit.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactAddress2");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactAddress2", value))
					this.OnPropertyChanged("ClientContactAddress2");
			}
		}
		#endregion
		
		#region ClientContactIdSuburb
			
		/// <summary>
		/// Maps to ClientContact.ClientContactIdSuburb
		/// </summary>
		virtual public System.Int64? ClientContactIdSuburb
		{
			get
			{
				return base.GetSystemInt64("ClientContactIdSuburb"); 
			}
			
			set
			{
				// When the suburb key changes, the cached Suburbs object is dropped and a
				// notification for it is raised as well, so bound views stop showing the suburb of
				// the old key.
				if(base.SetSystemInt64("ClientContactIdSuburb", value))
				{
					this._UpToSuburbsByClientContactIdSuburb = null;
					this.OnPropertyChanged("UpToSuburbsByClientContactIdSuburb");
					this.OnPropertyChanged("ClientContactIdSuburb");
				}
			}
		}
		#endregion
		
		#region ClientContactFacebook
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactFacebook
		/// </summary>
		virtual public string ClientContactFacebookOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactFacebook") == null)
				return defaultValue;
			else	
				return this.ClientContactFacebook;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactFacebook
		/// </summary>
		virtual public bool ClientContactFacebookIsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactFacebook") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactFacebook
		/// </summary>
		virtual public System.String ClientContactFacebook
		{
			get
			{
				if(this.GetSystemString("ClientContactFacebook") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactFacebook");
			}
			
			set
			{
				// Values beyond the column limit are shortened to its first maxLength characters.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactFacebook");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactFacebook", value))
					this.OnPropertyChanged("ClientContactFacebook");
			}
		}
		#endregion
		
		#region ClientContactStatus
			
		/// <summary>
		/// Maps to ClientContact.ClientContactStatus
		/// </summary>
		virtual public System.Int32 ClientContactStatus
		{
			get
			{
				// Like ClientContactType, a non-nullable read of an Int32 column via the base
				// getter.
				return base.GetSystemInt32("ClientContactStatus").Value; 
			}
			
			set
			{
				if(base.SetSystemInt32("ClientContactStatus", value))
					this.OnPropertyChanged("ClientContactStatus");
			}
		}
		#endregion
		
		#region ClientContactName
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactName
		/// </summary>
		virtual public string ClientContactNameOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactName") == null)
				return defaultValue;
			else	
				return this.ClientContactName;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactName
		/// </summary>
		virtual public bool ClientContactNameIsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactName") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactName
		/// </summary>
		virtual public System.String ClientContactName
		{
			get
			{
				if(this.GetSystemString("ClientContactName") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactName");
			}
			
			set
			{
				// The name is truncated to the column length before it is stored.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactName");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactName", value))
					this.OnPropertyChanged("ClientContactName");
			}
		}
		#endregion
		
		#region IdAddressPoint
			
		/// <summary>
		/// Maps to ClientContact.IdAddressPoint
		/// </summary>
		virtual public System.Int64? IdAddressPoint
		{
			get
			{
				// Nullable key with no related-object cache, unlike ClientContactIdSuburb, which
				// clears a cached Suburbs reference on change.
				return base.GetSystemInt64("IdAddressPoint"); 
			}
			
			set
			{
				if(base.SetSystemInt64("IdAddressPoint", value))
					this.OnPropertyChanged("IdAddressPoint");
			}
		}
		#endregion
		
		#region ClientContactPhone2
		
		/// <summary>
		/// If the value for this property is null -or- DBNull, 'defaultValue' is returned.
		/// Maps to ClientContact.ClientContactPhone2
		/// </summary>
		virtual public string ClientContactPhone2OrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString("ClientContactPhone2") == null)
				return defaultValue;
			else	
				return this.ClientContactPhone2;
		}

		/// <summary>
		/// Useful to determine whether the value for this property is null -or- DBNull.
		/// Maps to ClientContact.ClientContactPhone2
		/// </summary>
		virtual public bool ClientContactPhone2IsNull
		{
			get
			{			
				return this.GetSystemString("ClientContactPhone2") == null;
			}
		}

		/// <summary>
		/// Maps to ClientContact.ClientContactPhone2
		/// </summary>
		virtual public System.String ClientContactPhone2
		{
			get
			{
				if(this.GetSystemString("ClientContactPhone2") == null)
					return String.Empty;
				else	
					return this.GetSystemString("ClientContactPhone2");
			}
			
			set
			{
				// Same truncation rule as the first phone column, with this column's own limit.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientContactPhone2");
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ClientContactPhone2", value))
					this.OnPropertyChanged("ClientContactPhone2");
			}
		}
		#endregion
		
		/// <summary>
		/// Cached related Suburbs row for ClientContactIdSuburb; the setter of that property resets
		/// it to null. Marked not CLS-compliant because a visible member name begins with an
		/// underscore.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Suburbs _UpToSuburbsByClientContactIdSuburb;

		#region String Properties

		#region esStrings
		
		/// <summary>
		/// Created on first access and then reused; hidden from designers and property grids.
		/// </summary>
		[Browsable(false)]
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
		/// Text view of the entity: getters format values with ToString and turn null into an empty
		/// string, and setters parse text with Convert, which throws FormatException on text that
		/// does not parse. Empty or null text sets nullable columns to null and is ignored for
		/// required ones.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esClientContact entity)
			{
				this.entity = entity;
			}		
			
	
			public System.String IdClientContact
			{
				get
				{
					System.Int64? data = entity.IdClientContact;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
	 				// Required key: empty text leaves the current value unchanged rather than
	 				// clearing it.
	 				if (value == null || value.Length == 0) return;
					entity.IdClientContact = Convert.ToInt64(value);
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
					// Empty text clears the nullable column; otherwise the text must parse as a
					// 64-bit integer, so "12a" throws.
					if (value == null || value.Length == 0) entity.IdClient = null;
					else {
	 				entity.IdClient = Convert.ToInt64(value);
					}
				}
			}	
	
			public System.String ClientContactType
			{
				get
				{
					System.Int32? data = entity.ClientContactType;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
	 				// Required column, so empty text is ignored instead of becoming null.
	 				if (value == null || value.Length == 0) return;
					entity.ClientContactType = Convert.ToInt32(value);
				}
			}	
	
			public System.String ClientContactCreated
			{
				get
				{
					System.DateTime? data = entity.ClientContactCreated;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
	 				if (value == null || value.Length == 0) return;
					// Convert.ToDateTime parses with the current culture, and the entity setter
					// then clamps dates before 1753-01-01.
					entity.ClientContactCreated = Convert.ToDateTime(value);
				}
			}	
	
			public System.String ClientContactCreatedBy
			{
				get
				{
					System.Int64? data = entity.ClientContactCreatedBy;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactCreatedBy = null;
					else {
	 				entity.ClientContactCreatedBy = Convert.ToInt64(value);
					}
				}
			}	
	
			public System.String ClientContactPhone
			{
				get
				{
					System.String data = entity.ClientContactPhone;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text becomes null, so a blank form field stores a null column rather
					// than an empty string.
					if (value == null || value.Length == 0) entity.ClientContactPhone = null;
					else
	 					entity.ClientContactPhone = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactFax
			{
				get
				{
					System.String data = entity.ClientContactFax;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactFax = null;
					else
	 					entity.ClientContactFax = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactWebsite
			{
				get
				{
					System.String data = entity.ClientContactWebsite;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactWebsite = null;
					else
	 					entity.ClientContactWebsite = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactEmail
			{
				get
				{
					System.String data = entity.ClientContactEmail;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactEmail = null;
					else
	 					entity.ClientContactEmail = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactAddress1
			{
				get
				{
					System.String data = entity.ClientContactAddress1;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactAddress1 = null;
					else
	 					entity.ClientContactAddress1 = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactAddress2
			{
				get
				{
					System.String data = entity.ClientContactAddress2;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactAddress2 = null;
					else
	 					entity.ClientContactAddress2 = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactIdSuburb
			{
				get
				{
					System.Int64? data = entity.ClientContactIdSuburb;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Goes through the entity setter, so a changed suburb key also clears the
					// cached Suburbs reference.
					if (value == null || value.Length == 0) entity.ClientContactIdSuburb = null;
					else {
	 				entity.ClientContactIdSuburb = Convert.ToInt64(value);
					}
				}
			}	
	
			public System.String ClientContactFacebook
			{
				get
				{
					System.String data = entity.ClientContactFacebook;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactFacebook = null;
					else
	 					entity.ClientContactFacebook = Convert.ToString(value);
				}
			}
			
	
			public System.String ClientContactStatus
			{
				get
				{
					System.Int32? data = entity.ClientContactStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
	 				// Required column, so empty text leaves the status unchanged.
	 				if (value == null || value.Length == 0) return;
					entity.ClientContactStatus = Convert.ToInt32(value);
				}
			}	
	
			public System.String ClientContactName
			{
				get
				{
					System.String data = entity.ClientContactName;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactName = null;
					else
	 					entity.ClientContactName = Convert.ToString(value);
				}
			}
			
	
			public System.String IdAddressPoint
			{
				get
				{
					System.Int64? data = entity.IdAddressPoint;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the nullable column; other text must parse as a 64-bit
					// integer.
					if (value == null || value.Length == 0) entity.IdAddressPoint = null;
					else {
	 				entity.IdAddressPoint = Convert.ToInt64(value);
					}
				}
			}	
	
			public System.String ClientContactPhone2
			{
				get
				{
					System.String data = entity.ClientContactPhone2;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0) entity.ClientContactPhone2 = null;
					else
	 					entity.ClientContactPhone2 = Convert.ToString(value);
				}
			}
			
	
			/// <summary>
			/// Owning entity; every property reads and writes through its typed properties, so
			/// their truncation and clamping rules apply here too.
			/// </summary>
			private esClientContact entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and the str getter recreates it on
		/// first use.
		/// </summary>
		[NonSerialized]
		esStrings esstrings = null;
		
		/// <summary>
		/// Metadata used for column lookups in SetProperty, the string setters and GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ClientContactMetadata.Meta(); }
		}
		
		#endregion
		
		#region ClientContactQuery
		
		/// <summary>
		/// Cached query shared by the Query property and Load(query); Load replaces it with the
		/// query passed in.
		/// </summary>
		private ClientContactQuery query;

		/// <summary>
		/// Created lazily with the entity's current connection name, so a ForceDataBaseGroup call
		/// made after first access does not reach this cached query.
		/// </summary>
		public ClientContactQuery Query {
			get {
				if (this.query == null) {
					this.query = new ClientContactQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Makes the given query the entity's query, wires it to this entity, runs it and logs
		/// start and end times in UTC with a row count of 1 and the SQL text from LastQuery.
		/// Returns the query's own load result.
		/// </summary>
		public bool Load(ClientContactQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query returns the query just assigned, since it is no longer null, so the passed
			// query is the one executed.
			bool result = this.Query.Load();
			DateTime endTime = DateTime.UtcNow;
			BusinessObjects.ClientContact.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}		
		
		/// <summary>
		/// Routes loaded rows back into this entity through OnQueryLoaded; the entity's connection
		/// is applied only when the query has none, so a connection already set on the query wins.
		/// </summary>
		protected void InitQuery(ClientContactQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion
		
	#region QueryLanguageSpecific
	/// <summary>
	/// Looks the column up by property name and returns its CharacterMaxLength as an int, or 0 when
	/// the name is unknown; 0 matches the value the text setters treat as having no length limit.
	/// </summary>
	public int GetColumnLength(string columnName)
	{
		var column = this.Meta.Columns.FindByPropertyName(columnName);
		if (column != null)
		{
			return (int) column.CharacterMaxLength;
		}
		return 0;
	}
	#endregion
	}
}
