/*
 * Maps one VehicleAlerts row onto typed properties through the EntitySpaces entity base class. It
 * adds loading by primary key, untyped property setting and a string view of the columns. The
 * database group picked in the constructor or by ForceDataBaseGroup decides the connection name.
 * LoadByPrimaryKeyDynamic hands that name to a VehicleAlertsQuery and back, and Load then binds
 * the query to this entity's connection. Typed accessors read and write columns through the base
 * class, clamping dates to the SQL range and cutting strings to the column length from metadata.
 * SetProperty and the nested esStrings class turn text into values and pass them to those same
 * setters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleAlerts : esEntity
	{
		/// <summary>
		/// Database group used to pick the connection name. It stays 0 unless ForceDataBaseGroup
		/// changes it, and LoadByPrimaryKeyDynamic copies it onto its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Constructor for when the object is created.
		/// </summary>
		public esVehicleAlerts()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the default group's connection name is used, along with the table name and caller
			// label.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleAlerts", "Constructor");
		}

		/// <summary>
		/// Constructor which forces the object to load it's connection string from the database group passed in.
		/// </summary>
		/// <param name="databaseGroupEnumVal">DatabaseGroupEnum value used to lookup the connection string.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first so that later dynamic loads, which build a fresh query
			// from this field, use the same group as the connection name set on the next line.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Only the connection name changes here. Data already loaded is not reloaded; a later
			// Load call is needed to read from the new group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleAlerts", "ForceDataBaseGroup");
		}
	
		/// <summary>
		/// Loads an entity based on it's primary key data members.
		/// </summary>
		/// <param name="idVehicleAlerts"></param>
		/// <returns>Returns True on success.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idVehicleAlerts)
		{
			// The access type configured on the current connection chooses between a dynamic query
			// and the stored procedure. The overload below lets the caller choose instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleAlerts);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleAlerts);
		}

		/// <summary>
		/// Loads an entity based on it's primary key data members.
		/// </summary>
		/// <param name="sqlAccessType"></param>
		/// <param name="idVehicleAlerts"></param>
		/// <returns>Returns True on success.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idVehicleAlerts)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleAlerts);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleAlerts);
		}

		/// <summary>
		/// Forces the loading of Dynamic SQL 
		/// </summary>
		/// <param name="idVehicleAlerts"></param>
		/// <returns>Returns True on success.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleAlerts)
		{
			// A new query is built on each call, so no earlier filter on the entity's Query
			// carries over into this lookup.
			VehicleAlertsQuery query = new VehicleAlertsQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the connection name the query settled on. InitQuery later gives the
			// query this entity's connection object, so without this copy the load would run
			// against the entity's old name instead of the forced group.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVehicleAlerts == idVehicleAlerts);

			// Returns the result of Load, which also records timing. No matching row gives false
			// rather than an exception.
			return this.Load(query);
		}

		/// <summary>
		/// Forces the loading of Stored Procedure.
		/// </summary>
		/// <param name="idVehicleAlerts"></param>
		/// <returns>Returns True on success.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleAlerts)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter. This path uses the
			// entity's current connection as it stands and does not consult forceDatabaseGroup
			// again.
			parms.Add("IdVehicleAlerts",idVehicleAlerts);

			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Be very judicious in your use of this method as it beats the Framework pretty bad performance
		/// wise. Only really recommended for writing small utility functions.
		/// </summary>
		/// <param name="values"></param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are cast to string, so a dictionary with a non-string key throws
			// InvalidCastException. Properties are set in the dictionary's enumeration order, each
			// raising its own change events.
			foreach (string propertyName in values.Keys)
			{					
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names are matched against metadata property names first. Otherwise a column present on
		/// the row is set raw with SetColumn, and any other name throws. A string or null value
		/// goes through the esStrings converters. For example, ("VehicleAlertStatus", "3") becomes
		/// str.VehicleAlertStatus = "3", which becomes 3, while ("VehicleAlertStatus", 3) takes the
		/// typed branch below.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null joins strings here, so a null for a nullable column such as IdVehicle
				// clears it through esStrings. A null for a required column such as
				// VehicleAlertType leaves the old value, because those string setters ignore null
				// and empty input.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdVehicleAlerts": this.str.IdVehicleAlerts = (string)value; break;						
						case "IdVehicle": this.str.IdVehicle = (string)value; break;						
						case "VehicleAlertType": this.str.VehicleAlertType = (string)value; break;						
						case "VehicleAlertCreatedDate": this.str.VehicleAlertCreatedDate = (string)value; break;						
						case "VehicleAlertCreatedIdUser": this.str.VehicleAlertCreatedIdUser = (string)value; break;						
						case "VehicleAlertTitle": this.str.VehicleAlertTitle = (string)value; break;						
						case "VehicleAlertAdditionalNumber": this.str.VehicleAlertAdditionalNumber = (string)value; break;						
						case "VehicleAlertStatus": this.str.VehicleAlertStatus = (string)value; break;						
						case "VehicleAlertDaysBefore": this.str.VehicleAlertDaysBefore = (string)value; break;						
						case "VehicleAlertDefaultEmail": this.str.VehicleAlertDefaultEmail = (string)value; break;						
						case "VehicleAlertNotes": this.str.VehicleAlertNotes = (string)value; break;						
						case "VehicleAlertDueDate": this.str.VehicleAlertDueDate = (string)value; break;	
					}
				}
				else
				{
					// Only non-string columns have typed cases. The value must already be the
					// exact boxed type. An Int32 passed for IdVehicle, for instance, fails the
					// Int64 test and is not assigned.
					switch (name)
					{
						case "IdVehicleAlerts": 
							
								if (value == null || value is System.Int64)
									this.IdVehicleAlerts = (System.Int64)value;
								OnPropertyChanged("IdVehicleAlerts");
							
							break;
						case "IdVehicle": 
							
								if (value == null || value is System.Int64)
									this.IdVehicle = (System.Int64?)value;
								OnPropertyChanged("IdVehicle");
							
							break;
						case "VehicleAlertType": 
							
								if (value == null || value is System.Int32)
									this.VehicleAlertType = (System.Int32)value;
								OnPropertyChanged("VehicleAlertType");
							
							break;
						case "VehicleAlertCreatedDate": 
							
								if (value == null || value is System.DateTime)
									this.VehicleAlertCreatedDate = (System.DateTime)value;
								OnPropertyChanged("VehicleAlertCreatedDate");
							
							break;
						case "VehicleAlertCreatedIdUser": 
							
								if (value == null || value is System.Int64)
									this.VehicleAlertCreatedIdUser = (System.Int64?)value;
								OnPropertyChanged("VehicleAlertCreatedIdUser");
							
							break;
						case "VehicleAlertStatus": 
							
								if (value == null || value is System.Int32)
									this.VehicleAlertStatus = (System.Int32)value;
								OnPropertyChanged("VehicleAlertStatus");
							
							break;
						case "VehicleAlertDaysBefore": 
							
								if (value == null || value is System.Int32)
									this.VehicleAlertDaysBefore = (System.Int32)value;
								OnPropertyChanged("VehicleAlertDaysBefore");
							
							break;
						case "VehicleAlertDueDate": 
							
								if (value == null || value is System.DateTime)
									this.VehicleAlertDueDate = (System.DateTime?)value;
								OnPropertyChanged("VehicleAlertDueDate");
							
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

		/// <summary>
		/// Maps to VehicleAlerts.IdVehicleAlerts
		/// </summary>
		virtual public System.Int64 IdVehicleAlerts
		{
			get
			{
				// Reading .Value on the nullable result throws InvalidOperationException while the
				// column is null, as on a new entity before it is set or loaded.
				return base.GetSystemInt64(VehicleAlertsMetadata.ColumnNames.IdVehicleAlerts).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true, so setting
				// the same value again raises nothing.
				if(base.SetSystemInt64(VehicleAlertsMetadata.ColumnNames.IdVehicleAlerts, value))
				{
					OnPropertyChanged("IdVehicleAlerts");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.IdVehicle
		/// </summary>
		virtual public System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64(VehicleAlertsMetadata.ColumnNames.IdVehicle);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleAlertsMetadata.ColumnNames.IdVehicle, value))
				{
					// Clearing the related Vehicle reference when the key changes keeps it from
					// still pointing at the parent of the old IdVehicle, and the extra event tells
					// bound code that this relation changed too.
					this._UpToVehicleByIdVehicle = null;
					this.OnPropertyChanged("UpToVehicleByIdVehicle");
					OnPropertyChanged("IdVehicle");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertType
		/// </summary>
		virtual public System.Int32 VehicleAlertType
		{
			get
			{
				// Like IdVehicleAlerts, this throws if the column holds null, because the property
				// type cannot represent null.
				return base.GetSystemInt32(VehicleAlertsMetadata.ColumnNames.VehicleAlertType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleAlertsMetadata.ColumnNames.VehicleAlertType, value))
				{
					OnPropertyChanged("VehicleAlertType");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertCreatedDate
		/// </summary>
		virtual public System.DateTime VehicleAlertCreatedDate
		{
			get
			{
				System.DateTime dt = base.GetSystemDateTime(VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedDate).Value;
				// SqlDateTime.MinValue is read back as DateTime.MinValue. Together with the clamp
				// in the setter this round-trips DateTime.MinValue: set MinValue, store
				// SqlDateTime.MinValue, read MinValue.
				if (dt == (DateTime)SqlDateTime.MinValue)
					dt = DateTime.MinValue;				
				return dt;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue cannot be stored in a SQL datetime
				// column, so they are raised to that minimum before the write.
				if(value < (DateTime)SqlDateTime.MinValue )
				{
					value = (DateTime)SqlDateTime.MinValue;
				}
				if(base.SetSystemDateTime(VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedDate, value))
				{
					OnPropertyChanged("VehicleAlertCreatedDate");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertCreatedIdUser
		/// </summary>
		virtual public System.Int64? VehicleAlertCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedIdUser, value))
				{
					OnPropertyChanged("VehicleAlertCreatedIdUser");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertTitle
		/// </summary>
		virtual public System.String VehicleAlertTitle
		{
			get
			{
				// A null column is shown as an empty string. Only VehicleAlertTitleIsNull and
				// VehicleAlertTitleOrDefaultValue can tell null apart from a stored empty string.
				if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle) == null)
				{
					return string.Empty;
				}
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle);
			}
			
			set
			{
				// Null skips the length check and is written as null.
				if( value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(VehicleAlertsMetadata.PropertyNames.VehicleAlertTitle);
					if(colMetadata != null)
					{
						int max = colMetadata.CharacterMaxLength;
						// A CharacterMaxLength of 0 or less means no limit is applied. With a
						// limit of 50, a 60-character title keeps its first 50 characters,
						// silently.
						if(value.Length > max && max > 0)
						{	
							value = value.Substring(0, max);
						}
					}
				}
				if(base.SetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle, value))
				{
					OnPropertyChanged("VehicleAlertTitle");
				}
			}
		}

		/// <summary>
		/// Query Helper to return a value if the Property is Null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the Property is Null.</param>
		virtual public System.String VehicleAlertTitleOrDefaultValue(string defaultValue)
		{
			// The raw column is checked rather than the property, because the property already
			// maps null to an empty string and would never return the default.
			if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle) == null)
			{
				return defaultValue;
			}
			return this.VehicleAlertTitle;
		}

		/// <summary>
		/// Query Helper of the Property's IsNull Function.
		/// </summary>
		/// <returns>true if the Property is Null else false.</returns>
		virtual public bool VehicleAlertTitleIsNull
		{
			get
			{
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle) == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertAdditionalNumber
		/// </summary>
		virtual public System.String VehicleAlertAdditionalNumber
		{
			// Same null-to-empty mapping as VehicleAlertTitle. The two members below expose the
			// real null state.
			get
			{
				if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber) == null)
				{
					return string.Empty;
				}
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber);
			}
			
			set
			{
				if( value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(VehicleAlertsMetadata.PropertyNames.VehicleAlertAdditionalNumber);
					if(colMetadata != null)
					{
						int max = colMetadata.CharacterMaxLength;
						// Cut to the metadata length the same way as the title, without signalling
						// that text was dropped.
						if(value.Length > max && max > 0)
						{	
							value = value.Substring(0, max);
						}
					}
				}
				if(base.SetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber, value))
				{
					OnPropertyChanged("VehicleAlertAdditionalNumber");
				}
			}
		}

		/// <summary>
		/// Query Helper to return a value if the Property is Null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the Property is Null.</param>
		virtual public System.String VehicleAlertAdditionalNumberOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber) == null)
			{
				return defaultValue;
			}
			return this.VehicleAlertAdditionalNumber;
		}

		/// <summary>
		/// Query Helper of the Property's IsNull Function.
		/// </summary>
		/// <returns>true if the Property is Null else false.</returns>
		virtual public bool VehicleAlertAdditionalNumberIsNull
		{
			get
			{
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber) == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertStatus
		/// </summary>
		virtual public System.Int32 VehicleAlertStatus
		{
			get
			{
				return base.GetSystemInt32(VehicleAlertsMetadata.ColumnNames.VehicleAlertStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleAlertsMetadata.ColumnNames.VehicleAlertStatus, value))
				{
					OnPropertyChanged("VehicleAlertStatus");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertDaysBefore
		/// </summary>
		virtual public System.Int32 VehicleAlertDaysBefore
		{
			get
			{
				// Throws while the column is null, for the same reason as the other non-nullable
				// getters.
				return base.GetSystemInt32(VehicleAlertsMetadata.ColumnNames.VehicleAlertDaysBefore).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleAlertsMetadata.ColumnNames.VehicleAlertDaysBefore, value))
				{
					OnPropertyChanged("VehicleAlertDaysBefore");
				}
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertDefaultEmail
		/// </summary>
		virtual public System.String VehicleAlertDefaultEmail
		{
			get
			{
				// Returns an empty string for a null column. Use VehicleAlertDefaultEmailIsNull to
				// detect null.
				if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail) == null)
				{
					return string.Empty;
				}
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail);
			}
			
			set
			{
				if( value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(VehicleAlertsMetadata.PropertyNames.VehicleAlertDefaultEmail);
					if(colMetadata != null)
					{
						int max = colMetadata.CharacterMaxLength;
						// An address longer than the column limit is cut, not rejected.
						if(value.Length > max && max > 0)
						{	
							value = value.Substring(0, max);
						}
					}
				}
				if(base.SetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail, value))
				{
					OnPropertyChanged("VehicleAlertDefaultEmail");
				}
			}
		}

		/// <summary>
		/// Query Helper to return a value if the Property is Null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the Property is Null.</param>
		virtual public System.String VehicleAlertDefaultEmailOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail) == null)
			{
				return defaultValue;
			}
			return this.VehicleAlertDefaultEmail;
		}

		/// <summary>
		/// Query Helper of the Property's IsNull Function.
		/// </summary>
		/// <returns>true if the Property is Null else false.</returns>
		virtual public bool VehicleAlertDefaultEmailIsNull
		{
			get
			{
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail) == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertNotes
		/// </summary>
		virtual public System.String VehicleAlertNotes
		{
			get
			{
				// Null maps to an empty string, as with the other string columns.
				if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes) == null)
				{
					return string.Empty;
				}
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes);
			}
			
			set
			{
				if( value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(VehicleAlertsMetadata.PropertyNames.VehicleAlertNotes);
					if(colMetadata != null)
					{
						int max = colMetadata.CharacterMaxLength;
						// Same length rule as the other string setters: only a positive
						// CharacterMaxLength truncates.
						if(value.Length > max && max > 0)
						{	
							value = value.Substring(0, max);
						}
					}
				}
				if(base.SetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes, value))
				{
					OnPropertyChanged("VehicleAlertNotes");
				}
			}
		}

		/// <summary>
		/// Query Helper to return a value if the Property is Null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the Property is Null.</param>
		virtual public System.String VehicleAlertNotesOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes) == null)
			{
				return defaultValue;
			}
			return this.VehicleAlertNotes;
		}

		/// <summary>
		/// Query Helper of the Property's IsNull Function.
		/// </summary>
		/// <returns>true if the Property is Null else false.</returns>
		virtual public bool VehicleAlertNotesIsNull
		{
			get
			{
				return base.GetSystemString(VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes) == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleAlerts.VehicleAlertDueDate
		/// </summary>
		virtual public System.DateTime? VehicleAlertDueDate
		{
			get
			{
				System.DateTime? dt = base.GetSystemDateTime(VehicleAlertsMetadata.ColumnNames.VehicleAlertDueDate);
				DateTime? check = dt;
				// Unlike VehicleAlertCreatedDate, null passes through here. Only a stored
				// SqlDateTime.MinValue is turned back into DateTime.MinValue.
				if (check.HasValue == true && check.Value == (DateTime)SqlDateTime.MinValue)
					dt = DateTime.MinValue;				
				return dt;
			}
			
			set
			{
				DateTime? check = value;
				// Null is written unchanged to clear the column. Only a present value below the
				// SQL minimum is clamped.
				if (check.HasValue == true)
				{
					if(check.Value < (DateTime)SqlDateTime.MinValue )
					{
						value = (DateTime)SqlDateTime.MinValue;
					}
				}
				if(base.SetSystemDateTime(VehicleAlertsMetadata.ColumnNames.VehicleAlertDueDate, value))
				{
					OnPropertyChanged("VehicleAlertDueDate");
				}
			}
		}
	
		/// <summary>
		/// String wrappers for the entity's properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. Because the backing field is not serialized, a
				// deserialized entity builds a new wrapper here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// The wrapper only points back at this entity, so it is left out of serialization and
		/// rebuilt by the str getter.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Exposes every column as text. Getters format with Convert.ToString, which uses the
		/// current culture for dates. Setters parse with Convert, so malformed text throws
		/// FormatException and out-of-range numbers throw OverflowException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esVehicleAlerts entity)
			{
				this.entity = entity;
			}
			public System.String IdVehicleAlerts
			{
				get
				{
					// The entity property is non-nullable, so data is never null here. The
					// empty-string branch applies only to the nullable columns.
					System.Int64? data = entity.IdVehicleAlerts;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty input leaves the key unchanged, because this column has no
					// null state. For example, "42" sets 42.
					if(value != null && value.Length > 0)
						entity.IdVehicleAlerts = Convert.ToInt64(value);
				}
			}
				
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty input clears this nullable foreign key. That also resets the related
					// Vehicle through the IdVehicle setter.
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
						entity.IdVehicle = Convert.ToInt64(value);
				}
			}
				
			public System.String VehicleAlertType
			{
				get
				{
					System.Int32? data = entity.VehicleAlertType;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty input is ignored for required integer columns, so the old value stays.
					if(value != null && value.Length > 0)
						entity.VehicleAlertType = Convert.ToInt32(value);
				}
			}
				
			public System.String VehicleAlertCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehicleAlertCreatedDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed with Convert.ToDateTime in the current culture, then clamped by the
					// typed setter if it falls below the SQL minimum.
					if(value != null && value.Length > 0)
						entity.VehicleAlertCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String VehicleAlertCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleAlertCreatedIdUser;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text maps to null, because this column is nullable.
					if(value == null || value.Length == 0)
						entity.VehicleAlertCreatedIdUser = null;
					else
						entity.VehicleAlertCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String VehicleAlertTitle
			{
				get
				{
					System.String data = entity.VehicleAlertTitle;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, not as an empty string. The typed setter then
					// truncates longer values.
					if(value == null || value.Length == 0)
						entity.VehicleAlertTitle = null;
					else
						entity.VehicleAlertTitle = Convert.ToString(value);
				}
			}
				
			public System.String VehicleAlertAdditionalNumber
			{
				get
				{
					System.String data = entity.VehicleAlertAdditionalNumber;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleAlertAdditionalNumber = null;
					else
						entity.VehicleAlertAdditionalNumber = Convert.ToString(value);
				}
			}
				
			public System.String VehicleAlertStatus
			{
				get
				{
					System.Int32? data = entity.VehicleAlertStatus;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Like VehicleAlertType, empty input does not change the stored status.
					if(value != null && value.Length > 0)
						entity.VehicleAlertStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String VehicleAlertDaysBefore
			{
				get
				{
					System.Int32? data = entity.VehicleAlertDaysBefore;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Non-numeric text such as "abc" throws FormatException from Convert.ToInt32.
					if(value != null && value.Length > 0)
						entity.VehicleAlertDaysBefore = Convert.ToInt32(value);
				}
			}
				
			public System.String VehicleAlertDefaultEmail
			{
				get
				{
					System.String data = entity.VehicleAlertDefaultEmail;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so reading it back gives an empty string
					// again.
					if(value == null || value.Length == 0)
						entity.VehicleAlertDefaultEmail = null;
					else
						entity.VehicleAlertDefaultEmail = Convert.ToString(value);
				}
			}
				
			public System.String VehicleAlertNotes
			{
				get
				{
					System.String data = entity.VehicleAlertNotes;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleAlertNotes = null;
					else
						entity.VehicleAlertNotes = Convert.ToString(value);
				}
			}
				
			public System.String VehicleAlertDueDate
			{
				get
				{
					System.DateTime? data = entity.VehicleAlertDueDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the due date. Other text is parsed in the current culture.
					if(value == null || value.Length == 0)
						entity.VehicleAlertDueDate = null;
					else
						entity.VehicleAlertDueDate = Convert.ToDateTime(value);
				}
			}
			

			/// <summary>
			/// The owning entity. Every getter and setter goes through its typed properties, so
			/// clamping, truncation and change events still apply.
			/// </summary>
			private esVehicleAlerts entity;
		}
		#region esQueryItems
		/// <summary>
		/// The column metadata comes from VehicleAlertsMetadata. SetProperty, the string length
		/// limits and GetColumnLength all look columns up here by property name.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return VehicleAlertsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Created lazily with the entity's connection name and wired by InitQuery, so filters
		/// added through it go to the same connection the entity uses.
		/// </summary>
		public VehicleAlertsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleAlertsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(VehicleAlertsQuery query)
		{
			DateTime e = DateTime.UtcNow;
			// The passed query replaces any earlier one and becomes the one Query returns from now
			// on.
			this.query = query;
			this.InitQuery(this.query);
			// this.Query now returns the query just assigned, so this loads it. The loaded row
			// reaches the entity through the OnLoadDelegate that InitQuery set.
			bool result = this.Query.Load();

			DateTime e2 = DateTime.UtcNow;
			// Logs the elapsed time with a row count of 1 and the SQL that ran, measured from just
			// before the query was bound to just after it loaded.
			VehicleAlerts.LogDatabasePerformance(e, e2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return result;
		}

		/// <summary>
		/// Initializes the query member.
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(VehicleAlertsQuery query)
		{
			// The load delegate routes query results into this entity, and the shared connection
			// object keeps query and entity on the same database. A query that skipped this step
			// would not fill the entity.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		private VehicleAlertsQuery query = null;

		/// <summary>
		/// Returns the column length from the actual database.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>Character Length of the column.</returns>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, as in SetProperty. A name with no metadata gives 0,
			// the same value that means no length limit in the string setters.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return col.CharacterMaxLength;				
			}
			return 0;
		}

        #region GetColumn

        /// <summary>
        /// Returns the value of the column, passed through GlobalMetadata.GetColumnCheck.
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public object GetColumn(string columnName)
        {
            // Returns whatever GlobalMetadata.GetColumnCheck gives for the raw column value and
            // its name, not the raw value itself.
            object obj = base.GetColumn(columnName);
            return GlobalMetadata.GetColumnCheck(obj, columnName);
        }        
            
        #endregion
        #region UpToVehicleByIdVehicle - FK_VehicleAlerts_Vehicle
		
		/// <summary>
		/// Many-To-One
		/// Foreign Key Name - FK_VehicleAlerts_Vehicle
		/// Maps the Composite Primary Key Properties of (VehicleAlerts)
		/// with the parent's (Vehicle) Primary Key Properties of (IdVehicle) 
		/// mapping to setting the Foreign Key Data Member of <see cref="IdVehicle" />
		/// </summary>	
		/// <remarks>AutoGenerated</remarks>
		[CLSCompliant(false)]
		protected internal Vehicle _UpToVehicleByIdVehicle;
		#endregion
    }
}
