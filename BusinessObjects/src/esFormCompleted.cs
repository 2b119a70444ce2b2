/*
 * Maps one row of the FormCompleted table onto typed properties on top of the EntitySpaces
 * esEntity base, which stores the column values. Each property getter and setter reads or writes a
 * column through the base typed accessors, and raises a property-changed notification only when
 * the base reports a change. The connection name comes from SessionData and is keyed by a database
 * group that ForceDataBaseGroup can override; the query-loading path copies that name onto the
 * FormCompletedQuery it builds. Loading by key runs either a dynamic query or a stored procedure.
 * The nested esStrings view, reached through str, converts columns to and from text, and
 * SetProperty uses it for null or string input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using DataAccess; using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base that holds the FormCompleted column accessors, while row data, change tracking
	/// and Load come from esEntity. It is serializable, but the esStrings cache is excluded, so a
	/// deserialized entity rebuilds that cache on demand.
	/// </summary>
	[Serializable]
	abstract public class esFormCompleted : esEntity
	{
		#region Constructor

		/// <summary>
		/// The field initializer runs before this body, so the connection name here is always
		/// resolved with database group 0. Call ForceDataBaseGroup afterwards to pick another
		/// group. The two trailing arguments are the table name and this member's name as literal
		/// text.
		/// </summary>
		public esFormCompleted()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "Constructor");
		}
		/// <summary>
		/// Database group passed to GetSqlConnName and forwarded to each FormCompletedQuery built
		/// by LoadByPrimaryKeyDynamic. It stays 0 unless ForceDataBaseGroup has been called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and recomputes the connection name at once, so it must run before a
		/// load for that load to use the new group. The Query property copies the name only when it
		/// first creates its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "FormCompleted", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes the base column value and the column name through GlobalMetadata.GetColumnCheck
		/// and returns what that yields, instead of the raw base result.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#endregion

		#region Load By Primary Key

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// </remarks>
		/// <param name="idFormCompleted">IdFormCompleted</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idFormCompleted)
		{
            // Chooses the path from the access type configured on the entity's connection; any
            // value other than DynamicSQL goes to the stored procedure. Returns the result of
            // whichever load runs.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByPrimaryKeyDynamic(idFormCompleted); 
            else
				return LoadByPrimaryKeyStoredProcedure(idFormCompleted);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// </remarks>
		/// <param name="sqlAccessType">An enum designating the access method to use, either DynamicSQL or StoredProcedures.</param>
		/// <param name="idFormCompleted">IdFormCompleted</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idFormCompleted)
		{
            // Same dispatch, but the caller's sqlAccessType decides for this one call only; the
            // connection's own setting is left unchanged.
            if (sqlAccessType == esSqlAccessType.DynamicSQL) 
    			return LoadByPrimaryKeyDynamic(idFormCompleted); 
            else
				return LoadByPrimaryKeyStoredProcedure(idFormCompleted);
		}

		#endregion
		
		#region Private Methods

		/// <summary>
		/// Builds a fresh query bound to this entity's database group, filters on the key and hands
		/// it to Load, which makes it the entity's current Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idFormCompleted)
		{
			FormCompletedQuery query = new FormCompletedQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			// Runs before the query's connection name is read on the next line, so whatever name
			// ReadWriteDb leaves on the query is the one the entity takes.
			query.ReadWriteDb();
			// The entity's name must be set now because Load calls InitQuery, which, unless lazy
			// loading is disabled, replaces the query's connection with the entity's. Without this
			// copy the query would run on the name set in the constructor instead.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFormCompleted == idFormCompleted);
			return this.Load(query);
		}

		/// <summary>
		/// Passes a single parameter named IdFormCompleted to the procedure named by
		/// es.spLoadByPrimaryKey. Unlike the dynamic path, it neither builds a query with
		/// forceDatabaseGroup nor calls ReadWriteDb, so it runs on whatever name the entity's
		/// connection already has.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFormCompleted)
		{
			esParameters parms = new esParameters();
			parms.Add("IdFormCompleted",idFormCompleted);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. The
		/// foreach casts keys to string, so a non-string key throws InvalidCastException. An
		/// unknown name throws from SetProperty; entries applied before it stay set and later ones
		/// are skipped.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a value by name in three tiers. A property in the FormCompleted metadata goes to
		/// the string or typed accessors below, a name the row holds as an extra column goes to
		/// SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string input goes through str, so it is parsed with Convert. For
				// example, SetProperty("IdForm", "42") stores 42 and SetProperty("IdForm", "")
				// stores null. SetProperty("FormCompletedStatus", null) leaves the status
				// untouched, because the esStrings setters for non-nullable columns ignore null or
				// empty text. An unparsable numeric string throws FormatException.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdFormCompleted": this.str.IdFormCompleted = (string)value; break;							
						case "IdForm": this.str.IdForm = (string)value; break;							
						case "FormCompletedDate": this.str.FormCompletedDate = (string)value; break;							
						case "FormCompletedByIdUser": this.str.FormCompletedByIdUser = (string)value; break;							
						case "FormCompletedStatus": this.str.FormCompletedStatus = (string)value; break;							
						case "FormCompletedByIdVehicle": this.str.FormCompletedByIdVehicle = (string)value; break;							
						case "FormCompletedScanValueType": this.str.FormCompletedScanValueType = (string)value; break;							
						case "FormCompletedBasedOnType": this.str.FormCompletedBasedOnType = (string)value; break;							
						case "FormCompletedAlertEmailAddress": this.str.FormCompletedAlertEmailAddress = (string)value; break;							
						case "FormCompletedTitle": this.str.FormCompletedTitle = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "FormCompletedLat": this.str.FormCompletedLat = (string)value; break;							
						case "FormCompletedLong": this.str.FormCompletedLong = (string)value; break;							
						case "FormCompletedLatLongReadTime": this.str.FormCompletedLatLongReadTime = (string)value; break;							
						case "FormCompletedMedium": this.str.FormCompletedMedium = (string)value; break;							
						case "FormCompletedEventType": this.str.FormCompletedEventType = (string)value; break;							
						case "FormCompletedFlagWithAlerts": this.str.FormCompletedFlagWithAlerts = (string)value; break;							
						case "FormCompletedFlagClearedByIdUser": this.str.FormCompletedFlagClearedByIdUser = (string)value; break;							
						case "FormCompletedFlagClearedDateTime": this.str.FormCompletedFlagClearedDateTime = (string)value; break;							
						case "FormCompletedAdminNotes": this.str.FormCompletedAdminNotes = (string)value; break;							
						case "FormCompletedAlertSmsPhone": this.str.FormCompletedAlertSmsPhone = (string)value; break;							
						case "FormCompletedHeadport": this.str.FormCompletedHeadport = (string)value; break;							
						case "FormCompletedFormToCustomerServiceTicket": this.str.FormCompletedFormToCustomerServiceTicket = (string)value; break;							
						case "FormCompletedIdFileLocation": this.str.FormCompletedIdFileLocation = (string)value; break;							
						case "FormCompletedCrc": this.str.FormCompletedCrc = (string)value; break;
					}
				}
				else
				{
					// Typed input is assigned only when its runtime type is exactly the column's
					// type. A boxed Int32 passed for an Int64 column such as IdForm is not
					// converted and nothing is stored, yet OnPropertyChanged is still raised. When
					// the assignment happens, the property setter also notifies if the value
					// changed, so listeners may see the event twice. String columns have no case
					// here, so a non-string, non-null value for one of them is ignored without
					// notification.
					switch (name)
					{
						case "IdFormCompleted":
							if (value is System.Int64)
								this.IdFormCompleted = (System.Int64)value;
							OnPropertyChanged("IdFormCompleted");
							break;

						case "IdForm":
							if (value is System.Int64)
								this.IdForm = (System.Int64)value;
							OnPropertyChanged("IdForm");
							break;

						case "FormCompletedDate":
							// A DateTime goes through the FormCompletedDate setter, so a value
							// before 1753-01-01 is clamped to that date.
							if (value is System.DateTime)
								this.FormCompletedDate = (System.DateTime)value;
							OnPropertyChanged("FormCompletedDate");
							break;

						case "FormCompletedByIdUser":
							if (value is System.Int64)
								this.FormCompletedByIdUser = (System.Int64)value;
							OnPropertyChanged("FormCompletedByIdUser");
							break;

						case "FormCompletedStatus":
							if (value is System.Int32)
								this.FormCompletedStatus = (System.Int32)value;
							OnPropertyChanged("FormCompletedStatus");
							break;

						case "FormCompletedByIdVehicle":
							if (value is System.Int64)
								this.FormCompletedByIdVehicle = (System.Int64)value;
							OnPropertyChanged("FormCompletedByIdVehicle");
							break;

						case "FormCompletedBasedOnType":
							if (value is System.Int32)
								this.FormCompletedBasedOnType = (System.Int32)value;
							OnPropertyChanged("FormCompletedBasedOnType");
							break;

						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64)value;
							OnPropertyChanged("IdClient");
							break;

						case "FormCompletedLatLongReadTime":
							if (value is System.DateTime)
								this.FormCompletedLatLongReadTime = (System.DateTime)value;
							OnPropertyChanged("FormCompletedLatLongReadTime");
							break;

						case "FormCompletedMedium":
							if (value is System.Int32)
								this.FormCompletedMedium = (System.Int32)value;
							OnPropertyChanged("FormCompletedMedium");
							break;

						case "FormCompletedEventType":
							if (value is System.Int32)
								this.FormCompletedEventType = (System.Int32)value;
							OnPropertyChanged("FormCompletedEventType");
							break;

						case "FormCompletedFlagWithAlerts":
							// Only a real Boolean is accepted; an integer 0 or 1 leaves the flag
							// unchanged but still raises the notification below.
							if (value is System.Boolean)
								this.FormCompletedFlagWithAlerts = (System.Boolean)value;
							OnPropertyChanged("FormCompletedFlagWithAlerts");
							break;

						case "FormCompletedFlagClearedByIdUser":
							if (value is System.Int64)
								this.FormCompletedFlagClearedByIdUser = (System.Int64)value;
							OnPropertyChanged("FormCompletedFlagClearedByIdUser");
							break;

						case "FormCompletedFlagClearedDateTime":
							if (value is System.DateTime)
								this.FormCompletedFlagClearedDateTime = (System.DateTime)value;
							OnPropertyChanged("FormCompletedFlagClearedDateTime");
							break;

						case "FormCompletedFormToCustomerServiceTicket":
							if (value is System.Int32)
								this.FormCompletedFormToCustomerServiceTicket = (System.Int32)value;
							OnPropertyChanged("FormCompletedFormToCustomerServiceTicket");
							break;

						case "FormCompletedIdFileLocation":
							if (value is System.Int64)
								this.FormCompletedIdFileLocation = (System.Int64)value;
							OnPropertyChanged("FormCompletedIdFileLocation");
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Handles names the metadata does not describe but the row still contains, such as
				// extra columns a query brought in. The value is stored as given, with no type
				// check or truncation.
				SetColumn(name,value);
			}
			else
			{
				// Reached for a name that is neither a mapped property nor a column in the row;
				// the message quotes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		
		#region IdFormCompleted

		/// <summary>
		/// Maps to FormCompleted.IdFormCompleted
		/// </summary>
		virtual public System.Int64 IdFormCompleted
		{
			// The key is exposed as non-nullable, so .Value throws InvalidOperationException while
			// the column holds null.
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.IdFormCompleted).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.IdFormCompleted, value))
					this.OnPropertyChanged("IdFormCompleted");
			}
		}
		#endregion
		
		#region IdForm

		/// <summary>
		/// Maps to FormCompleted.IdForm
		/// </summary>
		virtual public System.Nullable<System.Int64> IdForm
		{
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.IdForm);
			}
			
			set
			{
				// The setter reports a change only when the base says the stored value differs. On
				// a change it drops the cached related Form, so the cache no longer reflects the
				// previous key, and tells listeners that both the relation and the key changed.
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.IdForm, value))
				{
					this._UpToFormByIdForm = null;
					this.OnPropertyChanged("UpToFormByIdForm");
					this.OnPropertyChanged("IdForm");
				}
			}
		}
		
		/// <summary>
		/// Cache of the Form related through IdForm, cleared by the IdForm setter whenever the key
		/// changes. It is marked non-CLS-compliant because its name starts with an underscore and
		/// derived types can see it.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Form _UpToFormByIdForm;
		#endregion
		
		#region FormCompletedDate

		/// <summary>
		/// Maps to FormCompleted.FormCompletedDate
		/// </summary>
		virtual public System.DateTime FormCompletedDate
		{
			get
			{
				// Reading back SqlDateTime.MinValue (1753-01-01) returns DateTime.MinValue,
				// mirroring the setter's clamp. Setting DateTime.MinValue stores 1753-01-01, and
				// reading it yields DateTime.MinValue again; a genuine 1753-01-01 midnight also
				// reads as DateTime.MinValue. .Value throws InvalidOperationException if the
				// column is null.
				DateTime dateTime = base.GetSystemDateTime(FormCompletedMetadata.ColumnNames.FormCompletedDate).Value;				
				if (dateTime == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return DateTime.MinValue;
				return dateTime;
			}
			
			set
			{
                DateTime dateTime = value;
                // SQL Server datetime cannot hold dates before 1753-01-01, so earlier values,
                // including DateTime.MinValue, are raised to that date before storing.
                if (dateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value) dateTime = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(FormCompletedMetadata.ColumnNames.FormCompletedDate, dateTime))
					this.OnPropertyChanged("FormCompletedDate");
			}
		}
		#endregion
		
		#region FormCompletedByIdUser

		/// <summary>
		/// Maps to FormCompleted.FormCompletedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> FormCompletedByIdUser
		{
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedByIdUser, value))
					this.OnPropertyChanged("FormCompletedByIdUser");
			}
		}
		#endregion
		
		#region FormCompletedStatus

		/// <summary>
		/// Maps to FormCompleted.FormCompletedStatus
		/// </summary>
		virtual public System.Int32 FormCompletedStatus
		{
			get
			{
				// Exposed as non-nullable, so .Value throws InvalidOperationException if the
				// status column is null.
				return base.GetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedStatus, value))
					this.OnPropertyChanged("FormCompletedStatus");
			}
		}
		#endregion
		
		#region FormCompletedByIdVehicle

		/// <summary>
		/// Maps to FormCompleted.FormCompletedByIdVehicle
		/// </summary>
		virtual public System.Nullable<System.Int64> FormCompletedByIdVehicle
		{
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedByIdVehicle);
			}
			
			set
			{
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedByIdVehicle, value))
					this.OnPropertyChanged("FormCompletedByIdVehicle");
			}
		}
		#endregion
		
		#region FormCompletedScanValueType
		
		/// <summary>
		/// Returns defaultValue only when the stored value is null; a stored empty string comes
		/// back as empty, not as the default.
		/// </summary>
		virtual public System.String FormCompletedScanValueTypeOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedScanValueType) == null)
				return defaultValue;
				
			return FormCompletedScanValueType;
		}
		
		/// <summary>
		/// This is the only way to tell null from empty, since the property getter turns null into
		/// String.Empty.
		/// </summary>
		virtual public bool FormCompletedScanValueTypeIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedScanValueType) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedScanValueType
		/// </summary>
		virtual public System.String FormCompletedScanValueType
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedScanValueType) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedScanValueType);
			}

			set
			{
				// Truncates to the column's CharacterMaxLength from metadata before storing: with
				// a limit of 50, a 60-character value keeps its first 50 characters. A limit of 0
				// or less, or missing metadata, stores the value as given, and null is stored as
				// null.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedScanValueType");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				// Notifies only when the base reports the stored text differs, so assigning the
				// same text twice notifies once.
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedScanValueType, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedScanValueType);
			}
		}
		#endregion
		
		#region FormCompletedBasedOnType

		/// <summary>
		/// Maps to FormCompleted.FormCompletedBasedOnType
		/// </summary>
		virtual public System.Nullable<System.Int32> FormCompletedBasedOnType
		{
			get
			{
				return base.GetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedBasedOnType);
			}
			
			set
			{
				if(base.SetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedBasedOnType, value))
					this.OnPropertyChanged("FormCompletedBasedOnType");
			}
		}
		#endregion
		
		#region FormCompletedAlertEmailAddress
		
		virtual public System.String FormCompletedAlertEmailAddressOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress) == null)
				return defaultValue;
				
			return FormCompletedAlertEmailAddress;
		}
		
		virtual public bool FormCompletedAlertEmailAddressIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedAlertEmailAddress
		/// </summary>
		virtual public System.String FormCompletedAlertEmailAddress
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress);
			}

			set
			{
				// Uses the same truncation rule, so an address longer than the column's limit is
				// stored shortened rather than rejected.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedAlertEmailAddress");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertEmailAddress, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedAlertEmailAddress);
			}
		}
		#endregion
		
		#region FormCompletedTitle
		
		virtual public System.String FormCompletedTitleOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedTitle) == null)
				return defaultValue;
				
			return FormCompletedTitle;
		}
		
		virtual public bool FormCompletedTitleIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedTitle) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedTitle
		/// </summary>
		virtual public System.String FormCompletedTitle
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedTitle) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedTitle);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedTitle");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedTitle, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedTitle);
			}
		}
		#endregion
		
		#region IdClient

		/// <summary>
		/// Maps to FormCompleted.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		#endregion
		
		#region FormCompletedLat
		
		/// <summary>
		/// Latitude is kept as text, so no numeric range is checked here; only the setter's length
		/// limit applies.
		/// </summary>
		virtual public System.String FormCompletedLatOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLat) == null)
				return defaultValue;
				
			return FormCompletedLat;
		}
		
		virtual public bool FormCompletedLatIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLat) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedLat
		/// </summary>
		virtual public System.String FormCompletedLat
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLat) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLat);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedLat");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLat, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedLat);
			}
		}
		#endregion
		
		#region FormCompletedLong
		
		virtual public System.String FormCompletedLongOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLong) == null)
				return defaultValue;
				
			return FormCompletedLong;
		}
		
		virtual public bool FormCompletedLongIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLong) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedLong
		/// </summary>
		virtual public System.String FormCompletedLong
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLong) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLong);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedLong");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedLong, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedLong);
			}
		}
		#endregion
		
		#region FormCompletedLatLongReadTime

		/// <summary>
		/// Maps to FormCompleted.FormCompletedLatLongReadTime
		/// </summary>
		virtual public System.Nullable<System.DateTime> FormCompletedLatLongReadTime
		{
			get
			{
				// Null stays null; only a non-null SqlDateTime.MinValue is turned into
				// DateTime.MinValue.
				DateTime? nullable = base.GetSystemDateTime(FormCompletedMetadata.ColumnNames.FormCompletedLatLongReadTime);
				if (nullable != null)
				{
					if (nullable.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return DateTime.MinValue;
				}
				
				return nullable;
			}
			
			set
			{
                // Null is stored as null. Non-null values before 1753-01-01 are raised to that
                // date, so DateTime.MinValue is stored as 1753-01-01 and read back as
                // DateTime.MinValue.
                if (value != null)
				{
                    DateTime dateTime = value.Value;
                    if (dateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(FormCompletedMetadata.ColumnNames.FormCompletedLatLongReadTime, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedLatLongReadTime);
			}
		}
		#endregion
		
		#region FormCompletedMedium

		/// <summary>
		/// Maps to FormCompleted.FormCompletedMedium
		/// </summary>
		virtual public System.Nullable<System.Int32> FormCompletedMedium
		{
			get
			{
				return base.GetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedMedium);
			}
			
			set
			{
				if(base.SetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedMedium, value))
					this.OnPropertyChanged("FormCompletedMedium");
			}
		}
		#endregion
		
		#region FormCompletedEventType

		/// <summary>
		/// Maps to FormCompleted.FormCompletedEventType
		/// </summary>
		virtual public System.Nullable<System.Int32> FormCompletedEventType
		{
			get
			{
				return base.GetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedEventType);
			}
			
			set
			{
				if(base.SetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedEventType, value))
					this.OnPropertyChanged("FormCompletedEventType");
			}
		}
		#endregion
		
		#region FormCompletedFlagWithAlerts

		/// <summary>
		/// Maps to FormCompleted.FormCompletedFlagWithAlerts
		/// </summary>
		virtual public System.Nullable<System.Boolean> FormCompletedFlagWithAlerts
		{
			get
			{
				// Nullable, so an unset flag reads as null rather than false.
				return base.GetSystemBoolean(FormCompletedMetadata.ColumnNames.FormCompletedFlagWithAlerts);
			}
			
			set
			{
				if(base.SetSystemBoolean(FormCompletedMetadata.ColumnNames.FormCompletedFlagWithAlerts, value))
					this.OnPropertyChanged("FormCompletedFlagWithAlerts");
			}
		}
		#endregion
		
		#region FormCompletedFlagClearedByIdUser

		/// <summary>
		/// Maps to FormCompleted.FormCompletedFlagClearedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> FormCompletedFlagClearedByIdUser
		{
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedByIdUser, value))
					this.OnPropertyChanged("FormCompletedFlagClearedByIdUser");
			}
		}
		#endregion
		
		#region FormCompletedFlagClearedDateTime

		/// <summary>
		/// Maps to FormCompleted.FormCompletedFlagClearedDateTime
		/// </summary>
		virtual public System.Nullable<System.DateTime> FormCompletedFlagClearedDateTime
		{
			get
			{
				// Same round trip as FormCompletedLatLongReadTime: a stored 1753-01-01 reads back
				// as DateTime.MinValue, and null passes through.
				DateTime? nullable = base.GetSystemDateTime(FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedDateTime);
				if (nullable != null)
				{
					if (nullable.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return DateTime.MinValue;
				}
				
				return nullable;
			}
			
			set
			{
                if (value != null)
				{
                    DateTime dateTime = value.Value;
                    if (dateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(FormCompletedMetadata.ColumnNames.FormCompletedFlagClearedDateTime, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedFlagClearedDateTime);
			}
		}
		#endregion
		
		#region FormCompletedAdminNotes
		
		virtual public System.String FormCompletedAdminNotesOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes) == null)
				return defaultValue;
				
			return FormCompletedAdminNotes;
		}
		
		virtual public bool FormCompletedAdminNotesIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedAdminNotes
		/// </summary>
		virtual public System.String FormCompletedAdminNotes
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedAdminNotes");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAdminNotes, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedAdminNotes);
			}
		}
		#endregion
		
		#region FormCompletedAlertSmsPhone
		
		virtual public System.String FormCompletedAlertSmsPhoneOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone) == null)
				return defaultValue;
				
			return FormCompletedAlertSmsPhone;
		}
		
		virtual public bool FormCompletedAlertSmsPhoneIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedAlertSmsPhone
		/// </summary>
		virtual public System.String FormCompletedAlertSmsPhone
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedAlertSmsPhone");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedAlertSmsPhone, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedAlertSmsPhone);
			}
		}
		#endregion
		
		#region FormCompletedHeadport
		
		virtual public System.String FormCompletedHeadportOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedHeadport) == null)
				return defaultValue;
				
			return FormCompletedHeadport;
		}
		
		virtual public bool FormCompletedHeadportIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedHeadport) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedHeadport
		/// </summary>
		virtual public System.String FormCompletedHeadport
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedHeadport) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedHeadport);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedHeadport");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedHeadport, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedHeadport);
			}
		}
		#endregion
		
		#region FormCompletedFormToCustomerServiceTicket

		/// <summary>
		/// Maps to FormCompleted.FormCompletedFormToCustomerServiceTicket
		/// </summary>
		virtual public System.Nullable<System.Int32> FormCompletedFormToCustomerServiceTicket
		{
			get
			{
				return base.GetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedFormToCustomerServiceTicket);
			}
			
			set
			{
				if(base.SetSystemInt32(FormCompletedMetadata.ColumnNames.FormCompletedFormToCustomerServiceTicket, value))
					this.OnPropertyChanged("FormCompletedFormToCustomerServiceTicket");
			}
		}
		#endregion
		
		#region FormCompletedIdFileLocation

		/// <summary>
		/// Maps to FormCompleted.FormCompletedIdFileLocation
		/// </summary>
		virtual public System.Nullable<System.Int64> FormCompletedIdFileLocation
		{
			get
			{
				return base.GetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedIdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(FormCompletedMetadata.ColumnNames.FormCompletedIdFileLocation, value))
					this.OnPropertyChanged("FormCompletedIdFileLocation");
			}
		}
		#endregion
		
		#region FormCompletedCrc
		
		virtual public System.String FormCompletedCrcOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedCrc) == null)
				return defaultValue;
				
			return FormCompletedCrc;
		}
		
		virtual public bool FormCompletedCrcIsNull
		{
			get { return this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedCrc) == null; }
		}
		
		/// <summary>
		/// Maps to FormCompleted.FormCompletedCrc
		/// </summary>
		virtual public System.String FormCompletedCrc
		{
			get
			{
				if(this.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedCrc) == null)
					return String.Empty;

				return base.GetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedCrc);
			}

			set
			{
				// CRC text is truncated like the other strings, so a value longer than the
				// column's limit is stored cut short.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormCompletedCrc");
				if (colmeta != null)
				{
					int c = (int)colmeta.CharacterMaxLength;	
					
					if (value != null && value.Length > c && c > 0)
						value = value.Substring(0, c);

				}
				
				if(base.SetSystemString(FormCompletedMetadata.ColumnNames.FormCompletedCrc, value))
					this.OnPropertyChanged(FormCompletedMetadata.PropertyNames.FormCompletedCrc);
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first access and then reused. The backing field is not serialized, so after
		/// deserialization the getter builds a new wrapper over the same entity. Browsable(false)
		/// hides it from property grids.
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
		/// Text view of the entity. Each property converts the typed column with Convert and writes
		/// back through the typed property, so truncation, date clamping and change notification
		/// still happen in those setters. Conversions use the current culture, so text formatted
		/// under one culture may fail to parse under another.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esFormCompleted entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdFormCompleted
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdFormCompleted;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// This column is non-nullable, so null or empty text is ignored rather than
					// clearing the key. Unparsable text throws FormatException, and a number
					// beyond Int64 throws OverflowException.
					if(value != null && value.Length > 0)
						entity.IdFormCompleted = Convert.ToInt64(value);					
				}
			}

				
			public System.String IdForm
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdForm;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// This column is nullable, so null or empty text clears it to null.
					if(value == null || value.Length == 0)
						entity.IdForm = null;
					else
						entity.IdForm = Convert.ToInt64(value);
				}
			}
				
			public System.String FormCompletedDate
			{
				get
				{
					// The entity property is non-nullable, so data is never null here and the date
					// is always formatted, using the current culture.
					System.DateTime? data = entity.FormCompletedDate;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// As with the key, empty text leaves the date unchanged. Other text is parsed
					// with Convert.ToDateTime and then clamped by the entity setter.
					if(value != null && value.Length > 0)
						entity.FormCompletedDate = Convert.ToDateTime(value);					
				}
			}

				
			public System.String FormCompletedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.FormCompletedByIdUser;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedByIdUser = null;
					else
						entity.FormCompletedByIdUser = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Status cannot be cleared through text; null or empty input is ignored, as for
			/// IdFormCompleted.
			/// </summary>
			public System.String FormCompletedStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormCompletedStatus;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.FormCompletedStatus = Convert.ToInt32(value);					
				}
			}

				
			public System.String FormCompletedByIdVehicle
			{
				get
				{
					System.Nullable<System.Int64> data = entity.FormCompletedByIdVehicle;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedByIdVehicle = null;
					else
						entity.FormCompletedByIdVehicle = Convert.ToInt64(value);
				}
			}
				
			public System.String FormCompletedScanValueType
			{
				get
				{
					// The entity getter never returns null for string columns, so this check does
					// not fire and a null column reads as empty.
					System.String data = entity.FormCompletedScanValueType;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so writing an empty string through str makes
					// FormCompletedScanValueTypeIsNull true.
					if(value == null || value.Length == 0)
						entity.FormCompletedScanValueType = null;
					else
						entity.FormCompletedScanValueType = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedBasedOnType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormCompletedBasedOnType;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedBasedOnType = null;
					else
						entity.FormCompletedBasedOnType = Convert.ToInt32(value);
				}
			}
				
			public System.String FormCompletedAlertEmailAddress
			{
				get
				{
					System.String data = entity.FormCompletedAlertEmailAddress;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedAlertEmailAddress = null;
					else
						entity.FormCompletedAlertEmailAddress = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedTitle
			{
				get
				{
					System.String data = entity.FormCompletedTitle;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedTitle = null;
					else
						entity.FormCompletedTitle = Convert.ToString(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String FormCompletedLat
			{
				get
				{
					System.String data = entity.FormCompletedLat;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedLat = null;
					else
						entity.FormCompletedLat = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedLong
			{
				get
				{
					System.String data = entity.FormCompletedLong;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedLong = null;
					else
						entity.FormCompletedLong = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedLatLongReadTime
			{
				get
				{
					System.DateTime? data = entity.FormCompletedLatLongReadTime;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToDateTime; a date before 1753-01-01 is raised by the
					// entity setter, not rejected.
					if(value == null || value.Length == 0)
						entity.FormCompletedLatLongReadTime = null;
					else
						entity.FormCompletedLatLongReadTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String FormCompletedMedium
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormCompletedMedium;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedMedium = null;
					else
						entity.FormCompletedMedium = Convert.ToInt32(value);
				}
			}
				
			public System.String FormCompletedEventType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormCompletedEventType;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedEventType = null;
					else
						entity.FormCompletedEventType = Convert.ToInt32(value);
				}
			}
				
			public System.String FormCompletedFlagWithAlerts
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.FormCompletedFlagWithAlerts;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean on a string accepts only True or False in any letter case,
					// with surrounding whitespace allowed; text such as 1 or yes throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.FormCompletedFlagWithAlerts = null;
					else
						entity.FormCompletedFlagWithAlerts = Convert.ToBoolean(value);
				}
			}
				
			public System.String FormCompletedFlagClearedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.FormCompletedFlagClearedByIdUser;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedFlagClearedByIdUser = null;
					else
						entity.FormCompletedFlagClearedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String FormCompletedFlagClearedDateTime
			{
				get
				{
					System.DateTime? data = entity.FormCompletedFlagClearedDateTime;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedFlagClearedDateTime = null;
					else
						entity.FormCompletedFlagClearedDateTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String FormCompletedAdminNotes
			{
				get
				{
					System.String data = entity.FormCompletedAdminNotes;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedAdminNotes = null;
					else
						entity.FormCompletedAdminNotes = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedAlertSmsPhone
			{
				get
				{
					System.String data = entity.FormCompletedAlertSmsPhone;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedAlertSmsPhone = null;
					else
						entity.FormCompletedAlertSmsPhone = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedHeadport
			{
				get
				{
					System.String data = entity.FormCompletedHeadport;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedHeadport = null;
					else
						entity.FormCompletedHeadport = Convert.ToString(value);
				}
			}
				
			public System.String FormCompletedFormToCustomerServiceTicket
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormCompletedFormToCustomerServiceTicket;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedFormToCustomerServiceTicket = null;
					else
						entity.FormCompletedFormToCustomerServiceTicket = Convert.ToInt32(value);
				}
			}
				
			public System.String FormCompletedIdFileLocation
			{
				get
				{
					System.Nullable<System.Int64> data = entity.FormCompletedIdFileLocation;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedIdFileLocation = null;
					else
						entity.FormCompletedIdFileLocation = Convert.ToInt64(value);
				}
			}
				
			public System.String FormCompletedCrc
			{
				get
				{
					System.String data = entity.FormCompletedCrc;
					if (data == null)
						return string.Empty;
					
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormCompletedCrc = null;
					else
						entity.FormCompletedCrc = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Back-reference set once by the constructor; every accessor reads and writes through
			/// it.
			/// </summary>
			private esFormCompleted entity;
		}
		#endregion

		/// <summary>
		/// Column metadata used by SetProperty, by the string setters' truncation and by
		/// GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return FormCompletedMetadata.Meta(); }
		}
		
		#region Query Logic
		
		/// <summary>
		/// Created lazily with the entity's current connection name and wired through InitQuery.
		/// Once created it is reused until Load replaces it.
		/// </summary>
		public FormCompletedQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new FormCompletedQuery();
                    // The name is copied only here, when the query is first created.
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Makes the passed query the entity's current Query before loading, so Query afterwards
		/// returns this same object. Because the field is set first, the Query getter does not
		/// create a new one.
		/// </summary>
		public bool Load(FormCompletedQuery query)
		{	
			// Wall-clock UTC times around InitQuery and the load feed the performance log below.
			DateTime utcNowBegin = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime utcNowEnd = DateTime.UtcNow;
			
			// Logs a count of 1 whatever the outcome, along with the query's LastQuery text. The
			// load's result is then returned unchanged.
			FormCompleted.LogDatabasePerformance(utcNowBegin, utcNowEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		
		/// <summary>
		/// Connects a query to this entity: OnQueryLoaded receives the loaded data. Unless lazy
		/// loading is disabled, the query is switched to the entity's own connection object,
		/// replacing any connection it had.
		/// </summary>
		protected void InitQuery(FormCompletedQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!this.es.IsLazyLoadDisabled)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Looks the argument up as a property name, not a column name, and returns its
		/// CharacterMaxLength, or 0 when no such property exists. This is the same limit the string
		/// setters use for truncation.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			else
				return 0;
		}

		/// <summary>
		/// Current query for this entity; null until Query is read or Load is called.
		/// </summary>
		private FormCompletedQuery query = null;
		
		#endregion
		
		/// <summary>
		/// Excluded from serialization; the str getter recreates it when it is null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
