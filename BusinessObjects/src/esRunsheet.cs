/*
 * Maps one row of the Runsheet table onto an EntitySpaces entity, choosing its SQL connection name
 * through SessionData by database group, both when the object is built and whenever
 * ForceDataBaseGroup is called. A row is loaded by primary key either through a dynamic
 * RunsheetQuery or through the mapped stored procedure, and Load(RunsheetQuery) times the dynamic
 * path and logs it. The typed properties read and write columns through the esEntity base: dates
 * below the SQL Server datetime minimum are raised to it and read back as DateTime.MinValue,
 * strings are cut to the column's metadata length, and foreign-key setters drop their cached
 * related object. The nested esStrings class gives a text view of every column, and SetProperty
 * sends name/value pairs through that view or through the typed setters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.ComponentModel;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Runsheet' table
	/// </summary>

	[Serializable]
	public abstract class esRunsheet : esEntity
	{
	/// <summary>
	/// Sets the connection name at construction, when forceDatabaseGroup still holds its default of
	/// 0 because nothing has assigned it yet.
	/// </summary>
	public esRunsheet()
	{
		this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "Constructor");
	}

    /// <summary>
    /// Database group passed to SessionData when the connection name is chosen, and copied into the
    /// query built by LoadByPrimaryKeyDynamic so that the query resolves its connection with the
    /// same group.
    /// </summary>
    internal int forceDatabaseGroup;
    /// <summary>
    /// Call this before the first read of Query. Query copies the entity's connection name only
    /// when it creates its cached query, so a cached query keeps the older name.
    /// </summary>
    public void ForceDataBaseGroup(int databaseGroupEnumVal)
    {
        forceDatabaseGroup = databaseGroupEnumVal;
        this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "ForceDataBaseGroup");
	}

		/// <summary>
		/// Gets the column using COALESE if needed.
		/// </summary>
		/// <returns>
		/// IF the column is null, then null is returned <BR></BR>
		/// IF the column is not nullable, then column.value is returned <BR></BR>
		/// IF the column is nullable, then either null or column.value is returned
		/// 
		/// </returns>
		public object GetColumn(string columnName)
		{
			// Passes the base column value and its name to GlobalMetadata.GetColumnCheck and
			// returns whatever that gives back. No other lookup or conversion happens here.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key.<br/><br/>
		/// Uses either DynamicSQL or Stored Procedures based on the global esDefault.sqlAccessType setting.<br/>
		/// This method gives you the ability to map a Stored Procedure to the LoadByPrimarykey so that you can
		/// have your own custom Load By Stored Procedures
		/// </summary>
		/// 
		/// <param name='idRunsheet'> Primary Key Property </param>

		public virtual bool LoadByPrimaryKey(long idRunsheet)
		{
			// Takes the access type from this entity's connection. Any value other than DynamicSQL
			// takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRunsheet); 
			else
				return LoadByPrimaryKeyStoredProcedure(idRunsheet);
		}

		/// <summary>
		/// Loads an entity by primary key.<br/><br/>
		/// Uses either DynamicSQL or Stored Procedures based on the sqlAccessType parameter <br/>
		/// This method gives you the ability to map a Stored Procedure to the LoadByPrimarykey so that you can
		/// have your own custom Load By Stored Procedures
		/// </summary>
		/// 
		/// <param name='sqlAccessType'> Uses either DynamicSQL or Stored Procedures. </param>
		/// 
		/// <param name='idRunsheet'> Primary Key Property </param>

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idRunsheet)
		{
			// Same choice as the overload above, but the caller's argument overrides the
			// connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRunsheet); 
			else
				return LoadByPrimaryKeyStoredProcedure(idRunsheet);
		}
	
		/// <summary>
		/// Builds a new query rather than reusing the cached one, and hands it to Load. Load makes
		/// it the entity's cached Query, so later reads of Query return this primary-key query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idRunsheet)
		{
			RunsheetQuery query = new RunsheetQuery();
			// Must run before ReadWriteDb and before the name is copied back, so that the query
			// resolves its connection with this entity's database group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the connection name the query settled on back onto the entity, so the entity
			// and the query carry the same name after the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the IdRunsheet column only. Load returns false when no row matches.
			query.Where(query.IdRunsheet == idRunsheet);
			return this.Load(query);
		}
		

		/// <summary>
		/// Passes the key under the parameter name "IdRunsheet" to the procedure named by
		/// es.spLoadByPrimaryKey. This goes straight to base.Load, so it does not replace the
		/// cached query and logs no performance entry.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idRunsheet)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRunsheet", idRunsheet);		return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Sets several properties on this object from a dictionary of names and values.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Every key must be a string or the foreach cast throws InvalidCastException. Names
			// are applied in the dictionary's enumeration order, and an unknown name throws
			// partway through, leaving the earlier names already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a property on this object.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Property names known to the metadata are handled by the switches below. Any other
			// name can still be set if the row carries a column of that name, and otherwise it
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters, which parse the text.
				// For example, SetProperty("IdClient", "42") stores 42L, and
				// SetProperty("IdClient", null) clears it. For IdRunsheet, RunsheetCreatedDate and
				// RunsheetStatus, the string setters ignore null and empty input, so the column
				// keeps its value.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRunsheet": this.str.IdRunsheet = (string)value; break;
						case "RunsheetCreatedDate": this.str.RunsheetCreatedDate = (string)value; break;
						case "RunsheetCreatedIdUser": this.str.RunsheetCreatedIdUser = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "RunsheetStatus": this.str.RunsheetStatus = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "RunsheetNumber": this.str.RunsheetNumber = (string)value; break;
						case "AgentIdClient": this.str.AgentIdClient = (string)value; break;
						case "RunsheetMarkedNoPrint": this.str.RunsheetMarkedNoPrint = (string)value; break;
						case "RunsheetDepartDate": this.str.RunsheetDepartDate = (string)value; break;
						case "RunsheetDepartDateIdTimeZone": this.str.RunsheetDepartDateIdTimeZone = (string)value; break;
						case "RunsheetFirstDropDate": this.str.RunsheetFirstDropDate = (string)value; break;
						case "RunsheetFirstDropDateIdTimeZone": this.str.RunsheetFirstDropDateIdTimeZone = (string)value; break;
						case "RunsheetLastDropDateIdTimeZone": this.str.RunsheetLastDropDateIdTimeZone = (string)value; break;
						case "RunsheetReturnDate": this.str.RunsheetReturnDate = (string)value; break;
						case "RunsheetReturnDateIdTimeZone": this.str.RunsheetReturnDateIdTimeZone = (string)value; break;
						case "RunsheetLastDropDate": this.str.RunsheetLastDropDate = (string)value; break;
						case "RunsheetMemo": this.str.RunsheetMemo = (string)value; break;
						case "RunsheetCreatedType": this.str.RunsheetCreatedType = (string)value; break;
					}
				}
				else
				{
					// Typed values are assigned only when the runtime type matches the column, so
					// an int passed for IdRunsheet is not stored, but OnPropertyChanged still
					// fires. A matching value that changes the column raises the notification
					// twice: once from the property setter and once here. RunsheetNumber and
					// RunsheetMemo have no case here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdRunsheet":
							if (value == null || value is long)
								this.IdRunsheet = (long)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.IdRunsheet);
							break;

						case "RunsheetCreatedDate":
							if (value == null || value is System.DateTime)
								this.RunsheetCreatedDate = (System.DateTime)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetCreatedDate);
							break;

						case "RunsheetCreatedIdUser":
							if (value == null || value is long)
								this.RunsheetCreatedIdUser = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetCreatedIdUser);
							break;

						case "IdClient":
							if (value == null || value is long)
								this.IdClient = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.IdClient);
							break;

						case "RunsheetStatus":
							if (value == null || value is int)
								this.RunsheetStatus = (int)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetStatus);
							break;

						case "IdUser":
							if (value == null || value is long)
								this.IdUser = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.IdUser);
							break;

						case "AgentIdClient":
							if (value == null || value is long)
								this.AgentIdClient = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.AgentIdClient);
							break;

						case "RunsheetMarkedNoPrint":
							if (value == null || value is bool)
								this.RunsheetMarkedNoPrint = (System.Nullable<bool>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetMarkedNoPrint);
							break;

						case "RunsheetDepartDate":
							if (value == null || value is System.DateTime)
								this.RunsheetDepartDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetDepartDate);
							break;

						case "RunsheetDepartDateIdTimeZone":
							if (value == null || value is long)
								this.RunsheetDepartDateIdTimeZone = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetDepartDateIdTimeZone);
							break;

						case "RunsheetFirstDropDate":
							if (value == null || value is System.DateTime)
								this.RunsheetFirstDropDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetFirstDropDate);
							break;

						case "RunsheetFirstDropDateIdTimeZone":
							if (value == null || value is long)
								this.RunsheetFirstDropDateIdTimeZone = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetFirstDropDateIdTimeZone);
							break;

						case "RunsheetLastDropDateIdTimeZone":
							if (value == null || value is long)
								this.RunsheetLastDropDateIdTimeZone = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetLastDropDateIdTimeZone);
							break;

						case "RunsheetReturnDate":
							if (value == null || value is System.DateTime)
								this.RunsheetReturnDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetReturnDate);
							break;

						case "RunsheetReturnDateIdTimeZone":
							if (value == null || value is long)
								this.RunsheetReturnDateIdTimeZone = (System.Nullable<long>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetReturnDateIdTimeZone);
							break;

						case "RunsheetLastDropDate":
							if (value == null || value is System.DateTime)
								this.RunsheetLastDropDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetLastDropDate);
							break;

						case "RunsheetCreatedType":
							if (value == null || value is int)
								this.RunsheetCreatedType = (System.Nullable<int>)value;
							OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetCreatedType);
							break;
					}
				}
			}
			else
			{
				// This reaches columns the row carries that are not in the metadata's property
				// list, writing them by name through SetColumn.
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region esRunsheet Specific

		/// <summary>
		/// Maps to Runsheet.IdRunsheet
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual long IdRunsheet
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column holds no value,
				// for example on a row whose key has not been set.
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.IdRunsheet).Value;
			}
			set
			{
				// The base setter reports whether the stored value changed, so setting the same
				// value raises no notification.
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.IdRunsheet, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.IdRunsheet);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetCreatedDate
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.DateTime RunsheetCreatedDate
		{
			get
			{
				// SqlDateTime.MinValue is 1753-01-01, the earliest value a SQL Server datetime
				// column holds.
				DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				DateTime? dt = base.GetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetCreatedDate);
				// Reads the stored SQL minimum back as DateTime.MinValue, so setting
				// DateTime.MinValue round-trips. A null column reaches dt.Value and throws
				// InvalidOperationException.
				return (dt != null && dt == dtMinSql) ? DateTime.MinValue : dt.Value;
			}
			set
			{
				DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// Raises earlier dates to 1753-01-01 so that they fit the datetime column. For
				// example, DateTime.MinValue is stored as 1753-01-01.
				if (value < dtMinSql) value = dtMinSql;
				if(base.SetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetCreatedDate, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetCreatedDate);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetCreatedIdUser
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> RunsheetCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetCreatedIdUser);
			}
			set
			{
				// On a change, the cached User for this key is dropped and a notification is
				// raised under the navigation property's name, so the entity no longer holds the
				// object that belonged to the old id.
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetCreatedIdUser, value))
				{
					this._UpToUserByRunsheetCreatedIdUser = null;
					this.OnPropertyChanged("UpToUserByRunsheetCreatedIdUser");
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetCreatedIdUser);
				}
			}
		}		

		/// <summary>
		/// Maps to Runsheet.IdClient
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> IdClient
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.IdClient);
			}
			set
			{
				// Same pattern as RunsheetCreatedIdUser, this time for the cached Client.
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged(RunsheetMetadata.PropertyNames.IdClient);
				}
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetStatus
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual int RunsheetStatus
		{
			get
			{
				// Like IdRunsheet, this throws InvalidOperationException when the column is null,
				// because the property is a non-nullable int.
				return base.GetSystemInt32(RunsheetMetadata.ColumnNames.RunsheetStatus).Value;
			}
			set
			{
				if(base.SetSystemInt32(RunsheetMetadata.ColumnNames.RunsheetStatus, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetStatus);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.IdUser
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> IdUser
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.IdUser);
			}
			set
			{
				// Clears _UpToUserByIdUser, which is a separate cache from the one kept for
				// RunsheetCreatedIdUser.
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.IdUser, value))
				{
					this._UpToUserByIdUser = null;
					this.OnPropertyChanged("UpToUserByIdUser");
					OnPropertyChanged(RunsheetMetadata.PropertyNames.IdUser);
				}
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetNumber
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.String RunsheetNumberOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column rather than the RunsheetNumber property, because that property
			// turns null into an empty string and would hide the difference.
			if (base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetNumber) == null)
				return defaultValue;
				
			return this.RunsheetNumber;
		}
		
		/// <summary>
		/// Maps to Runsheet.RunsheetNumber
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual bool RunsheetNumberIsNull
		{
			// True only for a database null. An empty string counts as not null.
			get { return base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetNumber) == null; }
		}
		
		/// <summary>
		/// Maps to Runsheet.RunsheetNumber
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.String RunsheetNumber
		{
			get
			{
				// Callers of the property never see null. Use RunsheetNumberIsNull to tell null
				// apart from empty.
				if (base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetNumber) == null)
					return String.Empty;
				
				return base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetNumber);
			}
			set
			{
				// Truncates to the metadata's CharacterMaxLength when it is positive. For example,
				// with a size of 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ". A size of zero or
				// less, or no column found, leaves the value unchanged.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(RunsheetMetadata.PropertyNames.RunsheetNumber);
				if (col != null) 
				{
					int colSize = (int)col.CharacterMaxLength;
					if (value != null && value.Length > colSize && colSize > 0)
						value = value.Substring(0, colSize);
				}
			
				if(base.SetSystemString(RunsheetMetadata.ColumnNames.RunsheetNumber, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetNumber);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.AgentIdClient
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> AgentIdClient
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.AgentIdClient);
			}
			set
			{
				// Unlike IdClient and IdUser, this property has no cached related object to clear,
				// so a change raises only its own notification.
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.AgentIdClient, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.AgentIdClient);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetMarkedNoPrint
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<bool> RunsheetMarkedNoPrint
		{
			get
			{
				return base.GetSystemBoolean(RunsheetMetadata.ColumnNames.RunsheetMarkedNoPrint);
			}
			set
			{
				if(base.SetSystemBoolean(RunsheetMetadata.ColumnNames.RunsheetMarkedNoPrint, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetMarkedNoPrint);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetDepartDate
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<System.DateTime> RunsheetDepartDate
		{
			get
			{
				DateTime? dt = base.GetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetDepartDate);
				DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				// Null passes through unchanged, while a stored 1753-01-01 reads back as
				// DateTime.MinValue, matching the setter's clamp.
				return (dt != null && dt == dtMinSql) ? DateTime.MinValue : dt;
			}
			set
			{
				// Null skips the clamp and clears the column. Only non-null dates before
				// 1753-01-01 are raised to that minimum.
				if (value != null)
				{
					DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if (value < dtMinSql) value = dtMinSql;
				}

				if(base.SetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetDepartDate, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetDepartDate);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetDepartDateIdTimeZone
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> RunsheetDepartDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetDepartDateIdTimeZone);
			}
			set
			{
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetDepartDateIdTimeZone, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetDepartDateIdTimeZone);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetFirstDropDate
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<System.DateTime> RunsheetFirstDropDate
		{
			get
			{
				DateTime? dt = base.GetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetFirstDropDate);
				DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				// Same mapping as RunsheetDepartDate: null stays null, and the SQL minimum becomes
				// DateTime.MinValue.
				return (dt != null && dt == dtMinSql) ? DateTime.MinValue : dt;
			}
			set
			{
				if (value != null)
				{
					DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if (value < dtMinSql) value = dtMinSql;
				}

				if(base.SetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetFirstDropDate, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetFirstDropDate);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetFirstDropDateIdTimeZone
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> RunsheetFirstDropDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetFirstDropDateIdTimeZone);
			}
			set
			{
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetFirstDropDateIdTimeZone, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetFirstDropDateIdTimeZone);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetLastDropDateIdTimeZone
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> RunsheetLastDropDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetLastDropDateIdTimeZone);
			}
			set
			{
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetLastDropDateIdTimeZone, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetLastDropDateIdTimeZone);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetReturnDate
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<System.DateTime> RunsheetReturnDate
		{
			get
			{
				DateTime? dt = base.GetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetReturnDate);
				DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				// Same mapping as the other nullable date getters.
				return (dt != null && dt == dtMinSql) ? DateTime.MinValue : dt;
			}
			set
			{
				if (value != null)
				{
					DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if (value < dtMinSql) value = dtMinSql;
				}

				if(base.SetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetReturnDate, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetReturnDate);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetReturnDateIdTimeZone
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<long> RunsheetReturnDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetReturnDateIdTimeZone);
			}
			set
			{
				if(base.SetSystemInt64(RunsheetMetadata.ColumnNames.RunsheetReturnDateIdTimeZone, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetReturnDateIdTimeZone);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetLastDropDate
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<System.DateTime> RunsheetLastDropDate
		{
			get
			{
				DateTime? dt = base.GetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetLastDropDate);
				DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				// Same mapping as the other nullable date getters.
				return (dt != null && dt == dtMinSql) ? DateTime.MinValue : dt;
			}
			set
			{
				if (value != null)
				{
					DateTime dtMinSql = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if (value < dtMinSql) value = dtMinSql;
				}

				if(base.SetSystemDateTime(RunsheetMetadata.ColumnNames.RunsheetLastDropDate, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetLastDropDate);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetMemo
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.String RunsheetMemoOrDefaultValue(System.String defaultValue)
		{
			// Reads the raw column so that a database null returns defaultValue while a stored
			// empty string is returned as it is.
			if (base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetMemo) == null)
				return defaultValue;
				
			return this.RunsheetMemo;
		}
		
		/// <summary>
		/// Maps to Runsheet.RunsheetMemo
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual bool RunsheetMemoIsNull
		{
			get { return base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetMemo) == null; }
		}
		
		/// <summary>
		/// Maps to Runsheet.RunsheetMemo
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.String RunsheetMemo
		{
			get
			{
				if (base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetMemo) == null)
					return String.Empty;
				
				return base.GetSystemString(RunsheetMetadata.ColumnNames.RunsheetMemo);
			}
			set
			{
				// Same truncation as RunsheetNumber, using the memo column's CharacterMaxLength
				// from the metadata.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(RunsheetMetadata.PropertyNames.RunsheetMemo);
				if (col != null) 
				{
					int colSize = (int)col.CharacterMaxLength;
					if (value != null && value.Length > colSize && colSize > 0)
						value = value.Substring(0, colSize);
				}
			
				if(base.SetSystemString(RunsheetMetadata.ColumnNames.RunsheetMemo, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetMemo);
			}
		}		

		/// <summary>
		/// Maps to Runsheet.RunsheetCreatedType
		/// </summary>
		/// <remarks>
		/// AutoGenerated - Do not modify.
		/// </remarks>
		public virtual System.Nullable<int> RunsheetCreatedType
		{
			get
			{
				return base.GetSystemInt32(RunsheetMetadata.ColumnNames.RunsheetCreatedType);
			}
			set
			{
				if(base.SetSystemInt32(RunsheetMetadata.ColumnNames.RunsheetCreatedType, value))
					OnPropertyChanged(RunsheetMetadata.PropertyNames.RunsheetCreatedType);
			}
		}		
		#endregion	
		
		#region String Properties

		/// <summary>
		/// Created on first access and held in esstrings. That field is not serialized, so after
		/// deserialization a new wrapper is built on the next read.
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
		/// Text view over the entity's typed properties. Getters return String.Empty for null, and
		/// setters parse with Convert, so input that cannot be parsed throws FormatException.
		/// Convert.ToDateTime on a string uses the current culture, so the same text can give
		/// different dates on differently configured machines.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRunsheet entity)
			{
				this.entity = entity;
			}
			public System.String IdRunsheet
			{
				get
				{
					// entity.IdRunsheet is a non-nullable long, so data is never null here. A null
					// column throws inside the entity getter instead.
					System.Nullable<long> data = entity.IdRunsheet;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Null or empty input is ignored, because the key column has no null to fall
					// back to.
					if(value != null && value.Length > 0)
						this.entity.IdRunsheet = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetCreatedDate
			{
				get
				{
					// A stored 1753-01-01 reaches this getter as DateTime.MinValue and is
					// formatted as that date.
					System.Nullable<System.DateTime> data = entity.RunsheetCreatedDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						this.entity.RunsheetCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RunsheetCreatedIdUser
			{
				get
				{
					System.Nullable<long> data = entity.RunsheetCreatedIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the nullable column. For example,
					// str.RunsheetCreatedIdUser = "" stores null, and "7" stores 7L.
					if(value == null || value.Length == 0) this.entity.RunsheetCreatedIdUser = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Nullable<long> data = entity.IdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.IdClient = null;
					else if(value != null && value.Length > 0)
						this.entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetStatus
			{
				get
				{
					System.Nullable<int> data = entity.RunsheetStatus;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Non-nullable like IdRunsheet, so empty input leaves the status unchanged
					// rather than clearing it.
					if(value != null && value.Length > 0)
						this.entity.RunsheetStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Nullable<long> data = entity.IdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.IdUser = null;
					else if(value != null && value.Length > 0)
						this.entity.IdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetNumber
			{
				get
				{
					// entity.RunsheetNumber already turns null into an empty string, so this
					// getter cannot tell a null column from an empty one.
					System.String data = entity.RunsheetNumber;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text stores null, not an empty string, so after str.RunsheetNumber =
					// "" RunsheetNumberIsNull is true. Non-empty text still passes through the
					// entity setter's length truncation.
					if(value == null || value.Length == 0) this.entity.RunsheetNumber = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetNumber = Convert.ToString(value);
				}
			}
				
			public System.String AgentIdClient
			{
				get
				{
					System.Nullable<long> data = entity.AgentIdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.AgentIdClient = null;
					else if(value != null && value.Length > 0)
						this.entity.AgentIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetMarkedNoPrint
			{
				get
				{
					System.Nullable<bool> data = entity.RunsheetMarkedNoPrint;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Convert.ToBoolean on a string accepts only "True" or "False", ignoring case
					// and surrounding whitespace. Text such as "1" throws FormatException.
					if(value == null || value.Length == 0) this.entity.RunsheetMarkedNoPrint = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetMarkedNoPrint = Convert.ToBoolean(value);
				}
			}
				
			public System.String RunsheetDepartDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RunsheetDepartDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the date. Any other text is parsed and then clamped by the
					// entity setter if it falls before 1753-01-01.
					if(value == null || value.Length == 0) this.entity.RunsheetDepartDate = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetDepartDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RunsheetDepartDateIdTimeZone
			{
				get
				{
					System.Nullable<long> data = entity.RunsheetDepartDateIdTimeZone;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetDepartDateIdTimeZone = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetDepartDateIdTimeZone = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetFirstDropDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RunsheetFirstDropDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetFirstDropDate = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetFirstDropDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RunsheetFirstDropDateIdTimeZone
			{
				get
				{
					System.Nullable<long> data = entity.RunsheetFirstDropDateIdTimeZone;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetFirstDropDateIdTimeZone = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetFirstDropDateIdTimeZone = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetLastDropDateIdTimeZone
			{
				get
				{
					System.Nullable<long> data = entity.RunsheetLastDropDateIdTimeZone;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetLastDropDateIdTimeZone = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetLastDropDateIdTimeZone = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetReturnDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RunsheetReturnDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetReturnDate = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetReturnDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RunsheetReturnDateIdTimeZone
			{
				get
				{
					System.Nullable<long> data = entity.RunsheetReturnDateIdTimeZone;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetReturnDateIdTimeZone = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetReturnDateIdTimeZone = Convert.ToInt64(value);
				}
			}
				
			public System.String RunsheetLastDropDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RunsheetLastDropDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetLastDropDate = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetLastDropDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RunsheetMemo
			{
				get
				{
					System.String data = entity.RunsheetMemo;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text stores null, as with RunsheetNumber, and RunsheetMemoIsNull then
					// reports true.
					if(value == null || value.Length == 0) this.entity.RunsheetMemo = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetMemo = Convert.ToString(value);
				}
			}
				
			public System.String RunsheetCreatedType
			{
				get
				{
					System.Nullable<int> data = entity.RunsheetCreatedType;
					return (data == null) ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) this.entity.RunsheetCreatedType = null;
					else if(value != null && value.Length > 0)
						this.entity.RunsheetCreatedType = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// The entity every property here reads from and writes to. It is set once in the
			/// constructor.
			/// </summary>
			private esRunsheet entity;
		}
		#endregion
	
		#region IHierarchical Members

		/// <summary>
		/// Column metadata used by SetProperty, by the string truncation in the setters, and by
		/// GetColumnLength.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return RunsheetMetadata.Meta();
			}
		}

		#endregion

		#region Query Logic
		
		/// <summary>
		/// Routes the query's load callback to this entity's OnQueryLoaded. The entity's connection
		/// is given to the query only when the query has none, so a connection the query already
		/// holds is kept.
		/// </summary>
		protected void InitQuery(RunsheetQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
	
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		private RunsheetQuery query;

		/// <summary>
		/// Builds the query lazily and copies the entity's connection name only at creation. A
		/// later ForceDataBaseGroup does not reach an already cached query.
		/// </summary>
		public RunsheetQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RunsheetQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's one before loading, so Query.Load below runs
		/// that query. The call is timed in UTC and logged with a count of 1 and the last query
		/// text whether or not a row was found. If Load throws, nothing is logged.
		/// </summary>
		public bool Load(RunsheetQuery query) 
		{
			var start = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			var result = Query.Load();
			var end = DateTime.UtcNow;

            Runsheet.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);

			return result;
		}

		#endregion

		/// <summary>
		/// Used internally to get the column length
		/// </summary>
        public int GetColumnLength(string columnName)
        {
		    // Looks the name up as a property name, not a column name. Returns 0 when the metadata
		    // has no match.
		    esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
		    if(column != null)
			    return (int)column.CharacterMaxLength;
		    return 0;
        }

		#region Protected Members

		/// <summary>
		/// Excluded from serialization and rebuilt on demand by the str getter.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Cached related objects. The IdClient, RunsheetCreatedIdUser and IdUser setters reset the
		/// matching field to null whenever its key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		protected internal User _UpToUserByRunsheetCreatedIdUser;
		[CLSCompliant(false)]
		protected internal User _UpToUserByIdUser;
		#endregion
	}
}
