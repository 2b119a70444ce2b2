using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientEmailSmtpMap : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName and to every query built in
		/// LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup replaces it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Cached related Client; the IdClient setter sets it to null whenever SetSystemInt64
		/// accepts a new key, so it is never kept alongside a different IdClient.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		/// <summary>
		/// Cached related ClientEmailSmtp; the IdClientEmailSmtp setter nulls it in the same way
		/// whenever that key is stored.
		/// </summary>
		[System.CLSCompliant(false)]		
		protected internal ClientEmailSmtp _UpToClientEmailSmtpByIdClientEmailSmtp;
		/// <summary>
		/// Query backing the Query property; it is created lazily there and replaced outright by
		/// Load(query).
		/// </summary>
		ClientEmailSmtpMapQuery query;
		/// <summary>
		/// Left out of serialization; because str checks for null, a deserialized entity rebuilds
		/// the wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	
		/// <summary>
		/// The field initializer has already run, so the connection name is resolved for group 0,
		/// tagged with the table name and "Constructor".
		/// </summary>
		public esClientEmailSmtpMap()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "Constructor");
		}
		
		
		/// <summary>
		/// Only connection lookups made after this call see the new group. A query already cached
		/// in Query keeps the connection name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Store the 'enum' value passed in for other methods to use.
			// We have to have one 'concrete' class that resolves this to an int and we will go with the base class
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			// Special case: We are calling this to reset, pass in all defaults and re-calc
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientEmailSmtpMap", "ForceDataBaseGroup");
		}	
		
		

		

		/// <summary>
		/// Gets the value of the specified column as a basic Object type.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// The raw base value is handed to GlobalMetadata.GetColumnCheck together with the
			// column name, and whatever that returns is the result.
			Object o = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(o, columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <param name="idClientEmailSmtpMap">PK</param>
		/// <returns>true if successful, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(Int64 idClientEmailSmtpMap)
		{
			// Only DynamicSQL takes the query path; any other access type falls through to the
			// stored-procedure load.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientEmailSmtpMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientEmailSmtpMap);
		}

		/// <summary>
		/// Loads an entity by primary key. 
		/// </summary>
		/// <param name="sqlAccessType">Enum. DynamicSQL or StoredProcedure</param>
		/// <param name="idClientEmailSmtpMap">PK</param>
		/// <returns>true if succcessful, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, Int64 idClientEmailSmtpMap)
		{
			// Same dispatch as the overload above, but driven by the caller's access type instead
			// of the connection's setting.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientEmailSmtpMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientEmailSmtpMap);
		}
		
		/// <summary>
		/// Builds a fresh query rather than reusing Query, so filters left on the cached query
		/// cannot leak into a key lookup; Load then stores this query as the entity's query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idClientEmailSmtpMap)
		{
			ClientEmailSmtpMapQuery query = new ClientEmailSmtpMapQuery();
			// The group must be applied before ReadWriteDb and before the name is copied, so the
			// copied connection name reflects both settings.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name, so later work on this entity targets
			// the same database the row came from.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdClientEmailSmtpMap == idClientEmailSmtpMap);
			
			// Returns Load's result; the row is loaded into this entity and the timing is logged.
			return this.Load(query);
		}
		
        private bool LoadByPrimaryKeyStoredProcedure(Int64 idClientEmailSmtpMap)
        {
			// The stored procedure receives a single parameter named IdClientEmailSmtpMap.
			esParameters parms = new esParameters();
			parms.Add("IdClientEmailSmtpMap",idClientEmailSmtpMap);
		
			// This path skips Load(query), so no performance log is written and the cached query
			// is left unchanged.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion

		#region IsSaveable
		
		/// <summary>
		/// Each key must be a string, or the foreach cast throws. Entries applied before an unknown
		/// name makes SetProperty throw remain set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Dispatch has three cases: a mapped property name, an extra column known only to
		/// ContainsColumn (written raw with SetColumn), or an exception for anything else.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Text goes through esStrings parsing. For example, "42" for IdClient becomes 42L,
				// and "" clears nullable columns but leaves non-nullable ones untouched.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdClientEmailSmtpMap": this.str.IdClientEmailSmtpMap = (string)value; break;
						case "IdClientEmailSmtp": this.str.IdClientEmailSmtp = (string)value; break;
						case "ClientEmailSmtpMapRequestReadReceipt": this.str.ClientEmailSmtpMapRequestReadReceipt = (string)value; break;
						case "ClientEmailSmtpMapTitle": this.str.ClientEmailSmtpMapTitle = (string)value; break;
						case "ClientEmailSmtpFromEmailOverride": this.str.ClientEmailSmtpFromEmailOverride = (string)value; break;
						case "ClientEmailSmtpMapStatus": this.str.ClientEmailSmtpMapStatus = (string)value; break;
						case "ClientEmailSmtpMapCreatedIdUser": this.str.ClientEmailSmtpMapCreatedIdUser = (string)value; break;
						case "ClientEmailSmtpMapCreatedDate": this.str.ClientEmailSmtpMapCreatedDate = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ClientEmailSmtpMapLogic": this.str.ClientEmailSmtpMapLogic = (string)value; break;
						case "ClientEmailSmtpFromDisplayName": this.str.ClientEmailSmtpFromDisplayName = (string)value; break;
						case "ClientEmailSmtpMapIsDefaultAccount": this.str.ClientEmailSmtpMapIsDefaultAccount = (string)value; break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches exactly. For example,
					// an Int32 5 for IdClient is dropped, yet OnPropertyChanged still fires. The
					// four string columns have no case here, so non-string values for them are
					// ignored.
					switch (name)
					{
						case "IdClientEmailSmtpMap":
							if (value is System.Int64)
								this.IdClientEmailSmtpMap = (System.Int64)value;
							OnPropertyChanged("IdClientEmailSmtpMap");
							break;
						case "IdClientEmailSmtp":
							if (value is System.Int64)
								this.IdClientEmailSmtp = (System.Int64?)value;
							OnPropertyChanged("IdClientEmailSmtp");
							break;
						case "ClientEmailSmtpMapRequestReadReceipt":
							if (value is System.Boolean)
								this.ClientEmailSmtpMapRequestReadReceipt = (System.Boolean)value;
							OnPropertyChanged("ClientEmailSmtpMapRequestReadReceipt");
							break;
						case "ClientEmailSmtpMapStatus":
							if (value is System.Int32)
								this.ClientEmailSmtpMapStatus = (System.Int32)value;
							OnPropertyChanged("ClientEmailSmtpMapStatus");
							break;
						case "ClientEmailSmtpMapCreatedIdUser":
							if (value is System.Int64)
								this.ClientEmailSmtpMapCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ClientEmailSmtpMapCreatedIdUser");
							break;
						case "ClientEmailSmtpMapCreatedDate":
							if (value is System.DateTime)
								this.ClientEmailSmtpMapCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ClientEmailSmtpMapCreatedDate");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ClientEmailSmtpMapIsDefaultAccount":
							if (value is System.Boolean)
								this.ClientEmailSmtpMapIsDefaultAccount = (System.Boolean?)value;
							OnPropertyChanged("ClientEmailSmtpMapIsDefaultAccount");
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
				// Reached only when the name is neither a mapped property nor a column in the row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties


	/// <summary>
	/// Maps to ClientEmailSmtpMap.IdClientEmailSmtpMap
	/// </summary>
	virtual public Int64 IdClientEmailSmtpMap
	{
		get
		{
			// Reading .Value on a null column throws InvalidOperationException; the same applies
			// to every non-nullable getter below.
			return base.GetSystemInt64("IdClientEmailSmtpMap").Value;
		}
		
		set
		{
			// The change event fires only when SetSystemInt64 returns true.
			if(base.SetSystemInt64("IdClientEmailSmtpMap", value))
			{
				OnPropertyChanged("IdClientEmailSmtpMap");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.IdClientEmailSmtp
	/// </summary>
	virtual public System.Nullable<Int64> IdClientEmailSmtp
	{
		get
		{
			return base.GetSystemInt64("IdClientEmailSmtp");
		}
		
		set
		{
			if(base.SetSystemInt64("IdClientEmailSmtp", value))
			{
				// The cached parent is dropped and announced before the key itself, so listeners
				// of the key already see the parent reset.
				this._UpToClientEmailSmtpByIdClientEmailSmtp = null;
				this.OnPropertyChanged("UpToClientEmailSmtpByIdClientEmailSmtp");
				OnPropertyChanged("IdClientEmailSmtp");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapRequestReadReceipt
	/// </summary>
	virtual public System.Boolean ClientEmailSmtpMapRequestReadReceipt
	{
		get
		{
			return base.GetSystemBoolean("ClientEmailSmtpMapRequestReadReceipt").Value;
		}
		
		set
		{
			if(base.SetSystemBoolean("ClientEmailSmtpMapRequestReadReceipt", value))
			{
				OnPropertyChanged("ClientEmailSmtpMapRequestReadReceipt");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapTitle
	/// </summary>
	virtual public System.String ClientEmailSmtpMapTitle
	{
		get
		{
			// A null column is reported as String.Empty, so callers cannot tell null from empty
			// here; ClientEmailSmtpFromDisplayNameIsNull exists for that one column.
			if (base.GetSystemString("ClientEmailSmtpMapTitle") == null)
				return String.Empty;
			  return base.GetSystemString("ClientEmailSmtpMapTitle");
		}
		
		set
		{		
			// Use the MetaData to enforce max length
			System.String _val = value;   
			// When metadata is found, text longer than CharacterMaxLength is cut, for example 60
			// characters to the first 50 when the max is 50. A max of 0 or less leaves the text
			// whole.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientEmailSmtpMapTitle");
			if (col != null)
			{
			    int max = col.CharacterMaxLength;
			    if (_val != null && _val.Length > max)
			        if (max > 0)
			            _val = _val.Substring(0, max);
			}

			if (base.SetSystemString("ClientEmailSmtpMapTitle", _val))
			{
				OnPropertyChanged("ClientEmailSmtpMapTitle");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpFromEmailOverride
	/// </summary>
	virtual public System.String ClientEmailSmtpFromEmailOverride
	{
		get
		{
			if (base.GetSystemString("ClientEmailSmtpFromEmailOverride") == null)
				return String.Empty;
			  return base.GetSystemString("ClientEmailSmtpFromEmailOverride");
		}
		
		set
		{		
			// Use the MetaData to enforce max length
			System.String _val = value;   
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientEmailSmtpFromEmailOverride");
			if (col != null)
			{
			    int max = col.CharacterMaxLength;
			    if (_val != null && _val.Length > max)
			        if (max > 0)
			            _val = _val.Substring(0, max);
			}

			if (base.SetSystemString("ClientEmailSmtpFromEmailOverride", _val))
			{
				OnPropertyChanged("ClientEmailSmtpFromEmailOverride");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapStatus
	/// </summary>
	virtual public System.Int32 ClientEmailSmtpMapStatus
	{
		get
		{
			return base.GetSystemInt32("ClientEmailSmtpMapStatus").Value;
		}
		
		set
		{
			if(base.SetSystemInt32("ClientEmailSmtpMapStatus", value))
			{
				OnPropertyChanged("ClientEmailSmtpMapStatus");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapCreatedIdUser
	/// </summary>
	virtual public System.Nullable<Int64> ClientEmailSmtpMapCreatedIdUser
	{
		get
		{
			return base.GetSystemInt64("ClientEmailSmtpMapCreatedIdUser");
		}
		
		set
		{
			if(base.SetSystemInt64("ClientEmailSmtpMapCreatedIdUser", value))
			{
				OnPropertyChanged("ClientEmailSmtpMapCreatedIdUser");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapCreatedDate
	/// </summary>
	virtual public System.DateTime ClientEmailSmtpMapCreatedDate
	{
		get
		{
			System.DateTime value = base.GetSystemDateTime("ClientEmailSmtpMapCreatedDate").Value;
			// Paired with the setter's clamp: a stored SqlDateTime.MinValue reads back as
			// DateTime.MinValue, so setting DateTime.MinValue round-trips unchanged.
			return (value == SqlDateTime.MinValue.Value) ? DateTime.MinValue : value;
	
		}
	
		set
		{
			System.DateTime _val = value;
			// Values earlier than SqlDateTime.MinValue, such as DateTime.MinValue, are raised to
			// it, so the stored value always falls within the SQL datetime range.
			if (value < SqlDateTime.MinValue.Value)
			{
				SqlDateTime sdt = SqlDateTime.MinValue;
				_val = sdt.Value;
			}
			
			if (base.SetSystemDateTime("ClientEmailSmtpMapCreatedDate", _val))
			{
				OnPropertyChanged("ClientEmailSmtpMapCreatedDate");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.IdClient
	/// </summary>
	virtual public System.Nullable<Int64> IdClient
	{
		get
		{
			return base.GetSystemInt64("IdClient");
		}
		
		set
		{
			// As with IdClientEmailSmtp, a stored change clears the cached Client and announces it
			// before announcing the key.
			if(base.SetSystemInt64("IdClient", value))
			{
				this._UpToClientByIdClient = null;
				this.OnPropertyChanged("UpToClientByIdClient");
				OnPropertyChanged("IdClient");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapLogic
	/// </summary>
	virtual public System.String ClientEmailSmtpMapLogic
	{
		get
		{
			if (base.GetSystemString("ClientEmailSmtpMapLogic") == null)
				return String.Empty;
			  return base.GetSystemString("ClientEmailSmtpMapLogic");
		}
		
		set
		{		
			// Use the MetaData to enforce max length
			System.String _val = value;   
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientEmailSmtpMapLogic");
			if (col != null)
			{
			    int max = col.CharacterMaxLength;
			    if (_val != null && _val.Length > max)
			        if (max > 0)
			            _val = _val.Substring(0, max);
			}

			if (base.SetSystemString("ClientEmailSmtpMapLogic", _val))
			{
				OnPropertyChanged("ClientEmailSmtpMapLogic");
			}
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpFromDisplayName
	/// </summary>
	virtual public System.String ClientEmailSmtpFromDisplayName
	{
		get
		{
			if (base.GetSystemString("ClientEmailSmtpFromDisplayName") == null)
				return String.Empty;
			  return base.GetSystemString("ClientEmailSmtpFromDisplayName");
		}
		
		set
		{		
			// Use the MetaData to enforce max length
			System.String _val = value;   
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ClientEmailSmtpFromDisplayName");
			if (col != null)
			{
			    int max = col.CharacterMaxLength;
			    if (_val != null && _val.Length > max)
			        if (max > 0)
			            _val = _val.Substring(0, max);
			}

			if (base.SetSystemString("ClientEmailSmtpFromDisplayName", _val))
			{
				OnPropertyChanged("ClientEmailSmtpFromDisplayName");
			}
		}
	}
	
	/// <summary>
	/// The default is returned only for a null column; a stored empty string is returned as is.
	/// </summary>
	virtual public System.String ClientEmailSmtpFromDisplayNameOrDefaultValue(string defaultValue) {
			if (base.GetSystemString("ClientEmailSmtpFromDisplayName") == null)
				return defaultValue;
			else
				return this.ClientEmailSmtpFromDisplayName;
	}
	
	/// <summary>
	/// Reads the raw column, so unlike the property getter it separates null from an empty string.
	/// </summary>
	virtual public System.Boolean ClientEmailSmtpFromDisplayNameIsNull
	{
		get
		{
			return base.GetSystemString("ClientEmailSmtpFromDisplayName") == null;
		}
	}
	
	/// <summary>
	/// Maps to ClientEmailSmtpMap.ClientEmailSmtpMapIsDefaultAccount
	/// </summary>
	virtual public System.Nullable<System.Boolean> ClientEmailSmtpMapIsDefaultAccount
	{
		get
		{
			// Unlike the other getters, nothing is unwrapped, so a null column reads back as null.
			return base.GetSystemBoolean("ClientEmailSmtpMapIsDefaultAccount");
		}
		
		set
		{
			if(base.SetSystemBoolean("ClientEmailSmtpMapIsDefaultAccount", value))
			{
				OnPropertyChanged("ClientEmailSmtpMapIsDefaultAccount");
			}
		}
	}
	
		#endregion	
		
		#region String Properties
		
		/// <summary>
		/// Sometimes you have to deal with data as a string.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			// Built on first access and then reused, so every caller shares one wrapper bound to
			// this entity.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		// this class is used to give you a string interface for every public property so you don't have to use
		// conversions, etc
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Keeps the owning entity; every property reads and writes through its typed
			/// properties, so truncation, date clamping and change events still apply.
			/// </summary>
			public esStrings(esClientEmailSmtpMap entity)
			{
				this.entity = entity;
			}
			
			public System.String IdClientEmailSmtpMap
	        {
				get
				{
					System.Int64? data = entity.IdClientEmailSmtpMap;
					// The entity value is never null for this non-nullable column, so this always
					// returns the number's text.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	// For non-nullable columns, null or empty text leaves the value unchanged.
			    	// Non-numeric text makes Convert.ToInt64 throw a FormatException.
			    	if (value != null && value.Length > 0)
					    entity.IdClientEmailSmtpMap = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClientEmailSmtp
	        {
				get
				{
					System.Int64? data = entity.IdClientEmailSmtp;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	// For nullable columns, null or empty text clears the column to null.
			    	if (value == null || value.Length == 0)
						entity.IdClientEmailSmtp = null;
					else
						entity.IdClientEmailSmtp = Convert.ToInt64(value);
				}
			}
			
			public System.String ClientEmailSmtpMapRequestReadReceipt
	        {
				get
				{
					System.Boolean? data = entity.ClientEmailSmtpMapRequestReadReceipt;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	// Convert.ToBoolean accepts "True" or "false" in any case; text such as "1"
			    	// throws a FormatException.
			    	if (value != null && value.Length > 0)
					    entity.ClientEmailSmtpMapRequestReadReceipt = Convert.ToBoolean(value);
				}
			}
			
			public System.String ClientEmailSmtpMapTitle
	        {
				get
				{
					System.String data = entity.ClientEmailSmtpMapTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	// Empty text stores null, and the entity getter turns null back into
			    	// String.Empty, so both look the same through this wrapper.
			    	if (value == null || value.Length == 0)
						entity.ClientEmailSmtpMapTitle = null;
					else
						entity.ClientEmailSmtpMapTitle = Convert.ToString(value);
				}
			}
			
			public System.String ClientEmailSmtpFromEmailOverride
	        {
				get
				{
					System.String data = entity.ClientEmailSmtpFromEmailOverride;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value == null || value.Length == 0)
						entity.ClientEmailSmtpFromEmailOverride = null;
					else
						entity.ClientEmailSmtpFromEmailOverride = Convert.ToString(value);
				}
			}
			
			public System.String ClientEmailSmtpMapStatus
	        {
				get
				{
					System.Int32? data = entity.ClientEmailSmtpMapStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value != null && value.Length > 0)
					    entity.ClientEmailSmtpMapStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String ClientEmailSmtpMapCreatedIdUser
	        {
				get
				{
					System.Int64? data = entity.ClientEmailSmtpMapCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value == null || value.Length == 0)
						entity.ClientEmailSmtpMapCreatedIdUser = null;
					else
						entity.ClientEmailSmtpMapCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ClientEmailSmtpMapCreatedDate
	        {
				get
				{
					System.DateTime? data = entity.ClientEmailSmtpMapCreatedDate;
					// The text follows the current culture's date format, and the setter parses
					// with Convert.ToDateTime under the same culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value != null && value.Length > 0)
					    entity.ClientEmailSmtpMapCreatedDate = Convert.ToDateTime(value);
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
			    	if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ClientEmailSmtpMapLogic
	        {
				get
				{
					System.String data = entity.ClientEmailSmtpMapLogic;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value == null || value.Length == 0)
						entity.ClientEmailSmtpMapLogic = null;
					else
						entity.ClientEmailSmtpMapLogic = Convert.ToString(value);
				}
			}
			
			public System.String ClientEmailSmtpFromDisplayName
	        {
				get
				{
					System.String data = entity.ClientEmailSmtpFromDisplayName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value == null || value.Length == 0)
						entity.ClientEmailSmtpFromDisplayName = null;
					else
						entity.ClientEmailSmtpFromDisplayName = Convert.ToString(value);
				}
			}
			
			public System.String ClientEmailSmtpMapIsDefaultAccount
	        {
				get
				{
					System.Boolean? data = entity.ClientEmailSmtpMapIsDefaultAccount;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
			    	if (value == null || value.Length == 0)
						entity.ClientEmailSmtpMapIsDefaultAccount = null;
					else
						entity.ClientEmailSmtpMapIsDefaultAccount = Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// Set once by the constructor; the wrapper never replaces it.
			/// </summary>
			private esClientEmailSmtpMap entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Metadata used by SetProperty, the string truncation in the setters and GetColumnLength.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ClientEmailSmtpMapMetadata.Meta();
			}
		}	
		
		public ClientEmailSmtpMapQuery Query
		{
			get
			{
				// On first use the query copies the entity's current connection name; later
				// changes to the entity's connection are not copied into it.
				if (this.query == null)
				{
					this.query = new ClientEmailSmtpMapQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}	
		#endregion
		
		#region QueryReusable
		/// <summary>
		/// The given query replaces the cached one, so Query below returns this same query. Timing
		/// is taken in UTC around the load only.
		/// </summary>
		public bool Load(ClientEmailSmtpMapQuery query)
		{
			DateTime tsProfileStart = DateTime.UtcNow;
						
			this.query = query;
			InitQuery(this.query);
			bool success = this.Query.Load();
			
			DateTime tsProfileEnd = DateTime.UtcNow;
			// The logged row count is always 1, even when no row matched; the logged SQL is the
			// query's LastQuery.
			ClientEmailSmtpMap.LogDatabasePerformance(tsProfileStart, tsProfileEnd, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return success;
		}
		
		#endregion
		
		#region InitQuery
		/// <summary>
		/// Routes query results to the base OnQueryLoaded. A connection is attached only when the
		/// query has none, so a query that already has a connection keeps it.
		/// </summary>
		protected void InitQuery(ClientEmailSmtpMapQuery query)
        {
			query.OnLoadDelegate = OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}				
        }
		#endregion		
		
		/// <summary>
		/// Returns the CharacterMaxLength that the string setters truncate to, or 0 for a property
		/// name the metadata does not know.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
			    return col.CharacterMaxLength;
			    
			return 0;
		}
	}
}
