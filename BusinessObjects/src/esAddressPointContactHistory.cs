/*
 * Holds one AddressPointContactHistory row as an EntitySpaces entity: typed properties read and
 * write columns through the base getters and setters, and the nested esStrings view converts each
 * column to and from text. LoadByPrimaryKey either builds an AddressPointContactHistoryQuery on
 * the entity's database group or calls the stored procedure. In both cases a Load call fills the
 * entity, and on the query path Load binds that query to this entity and logs its timing. The
 * connection name comes from SessionData and is recomputed whenever ForceDataBaseGroup changes the
 * group, so call that before loading. SetProperty routes a name and value to the typed property,
 * to str for text, or to an extra column.
 */
using System;
using System.Collections;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointContactHistory : EntitySpaces.Core.esEntity
	{	
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and every
		/// new entity starts on the SQL1 name for group 0.
		/// </summary>
		public esAddressPointContactHistory()
		{
  			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointContactHistory", "Constructor");
		}
		/// <summary>
		/// Group passed to SessionData and to queries this entity builds; 0 until
		/// ForceDataBaseGroup sets it, which a collection's Load also does when its group is above
		/// 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Recomputes the connection name at once; a Query already cached by the Query property
		/// keeps the name it was created with.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointContactHistory", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// The entity's own connection decides the path: DynamicSQL builds a query, any other
		/// access type calls the stored procedure; the overload below lets the caller decide
		/// instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idAddressPointContactHistory)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(idAddressPointContactHistory);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPointContactHistory);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAddressPointContactHistory)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(idAddressPointContactHistory);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPointContactHistory);
		}

		#region Dynamic Loads
		/// <summary>
		/// A fresh query is built instead of reusing Query. ForceDataBaseGroup is called even for
		/// group 0, which moves the query off its constructor's SQL1RO name, and ReadWriteDb then
		/// sets the SQL1 name for that group.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idAddressPointContactHistory)
		{
			AddressPointContactHistoryQuery query = new AddressPointContactHistoryQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the name back makes the entity keep the connection the row was read through.
			this.es.Connection.Name = query.es2.Connection.Name;


			// Example: an id of 42 filters IdAddressPointContactHistory equal to 42, and Load then
			// stores this query as the entity's Query.
			query.Where(query.IdAddressPointContactHistory.Equal(idAddressPointContactHistory));
			return this.Load(query);
		}
		#endregion

		#region StoredProcedure Loads
		/// <summary>
		/// Runs es.spLoadByPrimaryKey on the entity's current connection; forceDatabaseGroup only
		/// matters here through the name already set.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAddressPointContactHistory)
		{
			esParameters parms = new esParameters();
			parms.Add("IdAddressPointContactHistory",idAddressPointContactHistory);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		/// <summary>
		/// Entries are applied in the dictionary's key order; a non-string key throws
		/// InvalidCastException from the foreach cast, and an unknown name throws part way, leaving
		/// earlier entries applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		/// <summary>
		/// Names are matched as metadata property names first; a name missing there but present as
		/// a column on the entity goes to SetColumn unconverted, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text go through the str view, which parses:
				// SetProperty("IdAddressPoint", "42") stores 42, while null or "" clears the
				// nullable columns but leaves IdAddressPointContactHistory and
				// AddressPointContactHistoryStatus unchanged. Unparsable text throws from Convert.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdAddressPointContactHistory": this.str.IdAddressPointContactHistory = (string)value; break;							
						case "IdAddressPoint": this.str.IdAddressPoint = (string)value; break;							
						case "AddressPointContactHistoryName": this.str.AddressPointContactHistoryName = (string)value; break;							
						case "AddressPointContactHistoryPhone": this.str.AddressPointContactHistoryPhone = (string)value; break;							
						case "AddressPointContactHistoryEmail": this.str.AddressPointContactHistoryEmail = (string)value; break;							
						case "AddressPointContactTrackingToSendDto": this.str.AddressPointContactTrackingToSendDto = (string)value; break;							
						case "AddressPointContactHistoryStatus": this.str.AddressPointContactHistoryStatus = (string)value; break;							
						case "AddressPointContactCustomerIdClient": this.str.AddressPointContactCustomerIdClient = (string)value; break;							
					}
				}
				else
				{
					// Only the four numeric columns are listed here, so a non-string value given
					// for a string column such as AddressPointContactHistoryName is not applied.
					switch (name)
					{
						case "IdAddressPointContactHistory":
							if (value == null || value is System.Int64)
								this.IdAddressPointContactHistory = (System.Int64)value;
							OnPropertyChanged("IdAddressPointContactHistory");
							break;
						case "IdAddressPoint":
							if (value == null || value is System.Int64)
								this.IdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("IdAddressPoint");
							break;
						case "AddressPointContactHistoryStatus":
							if (value == null || value is System.Int32)
								this.AddressPointContactHistoryStatus = (System.Int32)value;
							OnPropertyChanged("AddressPointContactHistoryStatus");
							break;
						case "AddressPointContactCustomerIdClient":
							if (value == null || value is System.Int64)
								this.AddressPointContactCustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("AddressPointContactCustomerIdClient");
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
		
		#region Properties

	#region IdAddressPointContactHistory
	/// <summary>
	/// Maps to AddressPointContactHistory.IdAddressPointContactHistory
	/// </summary>
	virtual public System.Int64 IdAddressPointContactHistory
	{
		// Reading .Value while the column is null throws InvalidOperationException;
		// AddressPointContactHistoryStatus behaves the same.
		get
		{
			return base.GetSystemInt64(AddressPointContactHistoryMetadata.ColumnNames.IdAddressPointContactHistory).Value;
		}
		
		set
		{
			// Change notification fires only when the base setter returns true; every setter in
			// this class follows that pattern.
			if(base.SetSystemInt64(AddressPointContactHistoryMetadata.ColumnNames.IdAddressPointContactHistory, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.IdAddressPointContactHistory);
		}
	}	
	#endregion
	
	#region IdAddressPoint
	/// <summary>
	/// Maps to AddressPointContactHistory.IdAddressPoint
	/// </summary>
	virtual public System.Int64? IdAddressPoint
	{
		get
		{
			return base.GetSystemInt64(AddressPointContactHistoryMetadata.ColumnNames.IdAddressPoint);
		}
		
		set
		{
			// When the key changes, the cached parent AddressPoint is dropped and a change is
			// raised for it before the IdAddressPoint notification, so no parent for the old key
			// survives.
			if(base.SetSystemInt64(AddressPointContactHistoryMetadata.ColumnNames.IdAddressPoint, value))
			{
				this._UpToAddressPointByIdAddressPoint = null;
				this.OnPropertyChanged("UpToAddressPointByIdAddressPoint");
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.IdAddressPoint);
			}
		}
	}	
	#endregion
	
	#region AddressPointContactHistoryName
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactHistoryName
	/// </summary>
	virtual public System.String AddressPointContactHistoryName
	{
		get
		{
			// A null column reads back as string.Empty, as do the phone, email and tracking
			// getters, so null and empty look alike through them.
			if (base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName) == null)
				return string.Empty;
			return base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName);
		}
		
		set
		{
			// Truncates to the column's CharacterMaxLength: with a limit of 50, a 60-character
			// name is stored as its first 50 characters. A missing column or a limit of 0 applies
			// no limit, and null is passed on unchanged.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryName);
			int maxLen = col != null ? (int)col.CharacterMaxLength : 0;
			
			if (value != null && value.Length > 0 && maxLen > 0 && value.Length > maxLen)
				value = value.Substring(0, maxLen);

			if(base.SetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryName, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryName);
		}
	}	
	#endregion
	
	#region AddressPointContactHistoryPhone
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactHistoryPhone
	/// </summary>
	virtual public System.String AddressPointContactHistoryPhone
	{
		get
		{
			if (base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone) == null)
				return string.Empty;
			return base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone);
		}
		
		set
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryPhone);
			int maxLen = col != null ? (int)col.CharacterMaxLength : 0;
			
			if (value != null && value.Length > 0 && maxLen > 0 && value.Length > maxLen)
				value = value.Substring(0, maxLen);

			if(base.SetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryPhone, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryPhone);
		}
	}	
	#endregion
	
	#region AddressPointContactHistoryEmail
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactHistoryEmail
	/// </summary>
	virtual public System.String AddressPointContactHistoryEmail
	{
		get
		{
			if (base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail) == null)
				return string.Empty;
			return base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail);
		}
		
		set
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryEmail);
			int maxLen = col != null ? (int)col.CharacterMaxLength : 0;
			
			if (value != null && value.Length > 0 && maxLen > 0 && value.Length > maxLen)
				value = value.Substring(0, maxLen);

			if(base.SetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryEmail, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryEmail);
		}
	}	
	#endregion
	
	#region AddressPointContactTrackingToSendDto
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactTrackingToSendDto
	/// </summary>
	virtual public System.String AddressPointContactTrackingToSendDto
	{
		get
		{
			if (base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto) == null)
				return string.Empty;
			return base.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto);
		}
		
		set
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactTrackingToSendDto);
			int maxLen = col != null ? (int)col.CharacterMaxLength : 0;
			
			if (value != null && value.Length > 0 && maxLen > 0 && value.Length > maxLen)
				value = value.Substring(0, maxLen);

			if(base.SetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactTrackingToSendDto);
		}
	}
	
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactTrackingToSendDto
	/// </summary>
	virtual public System.String AddressPointContactTrackingToSendDtoOrDefaultValue(System.String defaultValue)
	{
		// Reads the raw column because the property getter turns null into "": a null column gives
		// defaultValue, a stored empty string gives "".
		if (this.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto) == null) 
			return defaultValue;
		else
			return AddressPointContactTrackingToSendDto;
	}
	
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactTrackingToSendDto
	/// </summary>
	virtual public System.Boolean AddressPointContactTrackingToSendDtoIsNull
	{
		get
		{
			// True only for a database null; an empty string counts as not null.
			return (this.GetSystemString(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactTrackingToSendDto) == null);
		}
	}
	#endregion
	
	#region AddressPointContactHistoryStatus
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactHistoryStatus
	/// </summary>
	virtual public System.Int32 AddressPointContactHistoryStatus
	{
		get
		{
			return base.GetSystemInt32(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryStatus).Value;
		}
		
		set
		{
			if(base.SetSystemInt32(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactHistoryStatus, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactHistoryStatus);
		}
	}	
	#endregion
	
	#region AddressPointContactCustomerIdClient
	/// <summary>
	/// Maps to AddressPointContactHistory.AddressPointContactCustomerIdClient
	/// </summary>
	virtual public System.Int64? AddressPointContactCustomerIdClient
	{
		get
		{
			return base.GetSystemInt64(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactCustomerIdClient);
		}
		
		set
		{
			if(base.SetSystemInt64(AddressPointContactHistoryMetadata.ColumnNames.AddressPointContactCustomerIdClient, value))
				OnPropertyChanged(AddressPointContactHistoryMetadata.PropertyNames.AddressPointContactCustomerIdClient);
		}
	}	
	#endregion
	#endregion

	#region String Properties
		
	#region str

	/// <summary>
	/// Built on first access and reused; esstrings is not serialized, so after deserialization a
	/// new view is built here.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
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
	/// Text view over the entity; every setter goes through the entity's typed property, so
	/// truncation and change notification still apply.
	/// </summary>
	[Serializable]
	sealed public class esStrings
	{
		public esStrings(esAddressPointContactHistory entity)
		{
			this.entity = entity;
		}
		
		public System.String IdAddressPointContactHistory
		{
			get
			{
				System.Int64? data = entity.IdAddressPointContactHistory;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// The key is not nullable, so null or empty text is ignored; "abc" throws
				// FormatException and a number beyond Int64 throws OverflowException.
				if (value != null && value.Length > 0)
				{
					entity.IdAddressPointContactHistory = Convert.ToInt64(value);
				}
			}
		}
		
		public System.String IdAddressPoint
		{
			get
			{
				System.Int64? data = entity.IdAddressPoint;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// Null or empty text clears the column; otherwise "17" is parsed to 17.
				if (value == null || value.Length == 0)
				{
					entity.IdAddressPoint = null;
				}
				else
				{
					entity.IdAddressPoint = Convert.ToInt64(value);
				}
			}
		}
		
		public System.String AddressPointContactHistoryName
		{
			get
			{
				System.String data = entity.AddressPointContactHistoryName;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// Empty text is stored as null, not as an empty string; non-empty text is then
				// truncated by the entity setter.
				if (value == null || value.Length == 0)
				{
					entity.AddressPointContactHistoryName = null;
				}
				else
				{
						entity.AddressPointContactHistoryName = Convert.ToString(value);
				}
			}
		}
		
		public System.String AddressPointContactHistoryPhone
		{
			get
			{
				System.String data = entity.AddressPointContactHistoryPhone;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if (value == null || value.Length == 0)
				{
					entity.AddressPointContactHistoryPhone = null;
				}
				else
				{
						entity.AddressPointContactHistoryPhone = Convert.ToString(value);
				}
			}
		}
		
		public System.String AddressPointContactHistoryEmail
		{
			get
			{
				System.String data = entity.AddressPointContactHistoryEmail;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if (value == null || value.Length == 0)
				{
					entity.AddressPointContactHistoryEmail = null;
				}
				else
				{
						entity.AddressPointContactHistoryEmail = Convert.ToString(value);
				}
			}
		}
		
		public System.String AddressPointContactTrackingToSendDto
		{
			get
			{
				System.String data = entity.AddressPointContactTrackingToSendDto;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if (value == null || value.Length == 0)
				{
					entity.AddressPointContactTrackingToSendDto = null;
				}
				else
				{
						entity.AddressPointContactTrackingToSendDto = Convert.ToString(value);
				}
			}
		}
		
		public System.String AddressPointContactHistoryStatus
		{
			get
			{
				System.Int32? data = entity.AddressPointContactHistoryStatus;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// Like the key, the status is not nullable, so empty text is ignored; "3" stores
				// 3.
				if (value != null && value.Length > 0)
				{
					entity.AddressPointContactHistoryStatus = Convert.ToInt32(value);
				}
			}
		}
		
		public System.String AddressPointContactCustomerIdClient
		{
			get
			{
				System.Int64? data = entity.AddressPointContactCustomerIdClient;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if (value == null || value.Length == 0)
				{
					entity.AddressPointContactCustomerIdClient = null;
				}
				else
				{
					entity.AddressPointContactCustomerIdClient = Convert.ToInt64(value);
				}
			}
		}
		

		private esAddressPointContactHistory entity;
	}
	#endregion

	[NonSerialized]
	private esStrings esstrings = null;
	#endregion
	
	#region Related Entities

	/// <summary>
	/// Cached parent AddressPoint for IdAddressPoint; reset to null by the IdAddressPoint setter
	/// whenever the key changes.
	/// </summary>
	[System.CLSCompliant(false)]
	protected internal BusinessObjects.AddressPoint _UpToAddressPointByIdAddressPoint;
	#endregion

		
	#region IEsEntity Members

	/// <summary>
	/// Metadata behind every property-name lookup here: SetProperty, the string length limits and
	/// GetColumnLength.
	/// </summary>
	override protected IMetadata Meta
	{
		get
		{
			return AddressPointContactHistoryMetadata.Meta();
		}
	}
	
				
	#region Query Logic
	
    #region Private QueryItem & Query

	/// <summary>
	/// Returns the EntitySpaces esQuery object used for the 
	/// Dyanamic Query API.
	/// </summary>	
	public new AddressPointContactHistoryQuery Query
	{
		// Created once; the new query copies the entity's connection name at that moment and keeps
		// it until Load replaces the query.
		get
		{
			if(this.query == null)
			{
				this.query = new AddressPointContactHistoryQuery();
			
				this.query.es2.Connection.Name = this.es.Connection.Name;
				InitQuery(this.query);
			}

			return this.query;
		}
	}
		
	/// <summary>
	/// Replaces any cached query, so the Query property returns this one from now on. Timing is
	/// logged with a row count of 1 and the query's LastQuery.
	/// </summary>
	public bool Load(AddressPointContactHistoryQuery query)
	{
		System.DateTime startTime = DateTime.UtcNow;

		this.query = query;
		InitQuery(this.query);

		bool success = this.Query.Load();

		System.DateTime endTime = DateTime.UtcNow;
		AddressPointContactHistory.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

		return success;
	}

	/// <summary>
	/// Hooks the query's load callback to this entity's OnQueryLoaded and hands over the entity's
	/// connection only when the query has none.
	/// </summary>
	protected void InitQuery(AddressPointContactHistoryQuery query)
	{
		query.OnLoadDelegate = this.OnQueryLoaded;
		
		if(!query.es2.HasConnection)
			query.es2.Connection = ((IEntity)this).Connection;
	}

	AddressPointContactHistoryQuery query = null;	
	
    #endregion
	
	#endregion

	/// <summary>
	/// Looks the name up as a property name, not a column name, and returns its CharacterMaxLength,
	/// or 0 when not found; 0 is what the string setters treat as no limit.
	/// </summary>
	public int GetColumnLength(string columnName)
	{
		esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);

		if (columnMetadata != null)
			return (int)columnMetadata.CharacterMaxLength;
		else
			return 0;
	}
	#endregion
	}
}
