/*
 * Represents one UserClient row as an EntitySpaces entity. Typed properties read and write columns
 * through the base GetSystemX and SetSystemX helpers, and raise change notifications only when the
 * helper returns true. A nested string view converts every column to and from text. Loading by
 * primary key uses either a dynamic UserClientQuery or a stored procedure, chosen by the
 * connection's access type or by the caller. The connection name comes from DataAccess.SessionData
 * and depends on the group held in forceDatabaseGroup, so ForceDataBaseGroup must be called before
 * loading for that group to reach the query. The dynamic path hands its query to Load, which wires
 * it to this entity through InitQuery and logs the load time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base holding column access, string conversion and load logic for the entity; it is
	/// serializable apart from the lazily built string view.
	/// </summary>
	[Serializable]
	abstract public class esUserClient : esEntity
	{

				
		/// <summary>
		/// Database group passed to SessionData when a connection name is chosen, and forwarded to
		/// each query built by LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup;
	
	public esUserClient()
	{

		// This runs before any caller can set forceDatabaseGroup, so the name is chosen with group
		// 0; ForceDataBaseGroup repeats the lookup once a group is known. The last two arguments
		// pass the entity name and the calling member as text.
		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserClient", "Constructor");
	}
	
	/// <summary>
	/// Stores the group first and then recomputes the connection name, so the entity and any query
	/// later built by LoadByPrimaryKeyDynamic use the same group. A query already cached by the
	/// Query property keeps the connection name it copied when it was created and is not updated.
	/// </summary>
	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		this.forceDatabaseGroup = databaseGroupEnumVal;
		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserClient", "ForceDataBaseGroup");
	}
		
	public object GetColumn(string columnName)
	{
		// Passes the base value and the column name through GlobalMetadata.GetColumnCheck and
		// returns what that gives back, so callers never get the base result directly.
		return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
	}
	
	public virtual bool LoadByPrimaryKey(System.Int64 idUserClient)
	{
		// The access type already set on the connection decides the path: DynamicSQL builds a
		// query, and every other value falls through to the stored procedure. Returns the success
		// flag of whichever path ran.
		if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return this.LoadByPrimaryKeyDynamic(idUserClient); 
		else
			return this.LoadByPrimaryKeyStoredProcedure(idUserClient);
	}

	public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idUserClient)
	{
		// Same choice as the overload above, except that the caller names the access type and the
		// connection's own setting is ignored.
		if (sqlAccessType == esSqlAccessType.DynamicSQL)
			return this.LoadByPrimaryKeyDynamic(idUserClient); 
		else
			return this.LoadByPrimaryKeyStoredProcedure(idUserClient);
	}

	private bool LoadByPrimaryKeyDynamic(System.Int64 idUserClient)
	{
		// Builds a primary key query that carries this entity's group and read-write selection,
		// then loads it through Load so the query is wired to this entity and its timing is
		// logged.
		UserClientQuery query = new UserClientQuery();
		// Forwards the group this entity holds, so a group set through ForceDataBaseGroup also
		// applies to this query.
		query.ForceDataBaseGroup(this.forceDatabaseGroup);
		query.ReadWriteDb();
		// The entity adopts the query's connection name only after ForceDataBaseGroup and
		// ReadWriteDb have run on the query, so entity and query end up with the same name; the
		// filter then matches the single key value.
		this.es.Connection.Name = query.es2.Connection.Name;		query.Where(query.IdUserClient == idUserClient);
		return this.Load(query);
	}

	private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idUserClient)
	{
		// Unlike the dynamic path, this does not go through Load, so no query is stored, no
		// InitQuery wiring happens here and no performance entry is logged.
		esParameters parms = new esParameters();
		parms.Add("IdUserClient",idUserClient);
		// The key is sent as a parameter named IdUserClient to the procedure named by
		// es.spLoadByPrimaryKey.
		return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

		#region SetProperties
	
	public override void SetProperties(IDictionary values)
	{
		// Each key is applied through SetProperty in the dictionary's enumeration order. Every key
		// must be a string or the foreach cast throws. An unknown name throws from SetProperty
		// after the earlier keys have been applied, so a failed call can leave the entity partly
		// updated.
		foreach (string propertyName in values.Keys)
		{
			this.SetProperty(propertyName, values[propertyName]);
		}
	}

	public override void SetProperty(string name, object value)		
	{
		// Known properties take one of two typed paths below. Names that are not properties but
		// exist as columns in the entity's data are set with SetColumn, and any other name throws.
		if (!(Meta.Columns.FindByPropertyName(name) is null))		
		{
			// Null counts as text here, so the str setter decides what null means. Nullable
			// columns are cleared, while IdUserClient and Status ignore null and empty input and
			// keep their current value.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					// The str view parses the text into the column type. Text that doesn't parse,
					// such as "abc" for this Int64 key, throws FormatException from
					// Convert.ToInt64.
					case "IdUserClient": str.IdUserClient = (string)value; break;							
					case "IdUser": str.IdUser = (string)value; break;							
					case "IdClient": str.IdClient = (string)value; break;							
					// Example: SetProperty("Status", "3") reaches str.Status, which converts the
					// text with Convert.ToInt32 and sets Status to 3.
					case "Status": str.Status = (string)value; break;							
					case "UserClientCreatedDate": str.UserClientCreatedDate = (string)value; break;							
					case "UserClientCreatedBy": str.UserClientCreatedBy = (string)value; break;							
					case "UserClientMobileEnabled": str.UserClientMobileEnabled = (string)value; break;							
					case "UserClientAllowMobileAssignment": str.UserClientAllowMobileAssignment = (string)value; break;							
					case "UserClientAllowMobileLocationCheck": str.UserClientAllowMobileLocationCheck = (string)value; break;							
					case "UserClientMobileHeadportToAllocate": str.UserClientMobileHeadportToAllocate = (string)value; break;							
					case "UserClientMobileHeadportToTrack": str.UserClientMobileHeadportToTrack = (string)value; break;							
					case "UserClientSecurityImpersonateEnable": str.UserClientSecurityImpersonateEnable = (string)value; break;							
					case "UserClientSecuritySettingMode": str.UserClientSecuritySettingMode = (string)value; break;							
					case "UserBasedHeadportIdZone": str.UserBasedHeadportIdZone = (string)value; break;							
					case "UserBasedHeadportIdZoneServerSet": str.UserBasedHeadportIdZoneServerSet = (string)value; break;							
					case "UserEquipmentControlEnabledInWeek": str.UserEquipmentControlEnabledInWeek = (string)value; break;							
					case "UserVehicleMonitorControlEnabledInWeek": str.UserVehicleMonitorControlEnabledInWeek = (string)value; break;							
					// String-typed columns such as this one pass the text straight through to the
					// property setter, which trims it to the column's maximum length.
					case "UserClientSettingsDto": str.UserClientSettingsDto = (string)value; break;							
					case "UserRouteOptimizationEnabledInWeek": str.UserRouteOptimizationEnabledInWeek = (string)value; break;							
					case "UserClientCustomerServiceEnabled": str.UserClientCustomerServiceEnabled = (string)value; break;							
					case "UserClientAutoLoginKey": str.UserClientAutoLoginKey = (string)value; break;							
					case "UserClientAutoLoginWanIP": str.UserClientAutoLoginWanIP = (string)value; break;							
					case "UserClientAutoLoginDefaultPage": str.UserClientAutoLoginDefaultPage = (string)value; break;							
					case "UserClientBiCrc": str.UserClientBiCrc = (string)value; break;							
					case "UserClientIgnoreSalesManagerLimits": str.UserClientIgnoreSalesManagerLimits = (string)value; break;							
					case "UserClientActiveChatGroups": str.UserClientActiveChatGroups = (string)value; break;							
					case "SupervisorIdUser": str.SupervisorIdUser = (string)value; break;							
					case "UserClientMemo": str.UserClientMemo = (string)value; break;							
					// A known property with no case in this switch is left unchanged and raises no
					// error.
					default:
						break;
				}
			}
			else
			{
				// The runtime type must match exactly. A boxed Int32 3 sent for an Int64 column
				// fails the is test, so nothing is assigned, yet the notification below is still
				// raised. String-typed properties have no case in this switch, so non-string
				// values for them fall to the default and are ignored.
				switch (name)
				{
					case "IdUserClient":
						if (value is System.Int64)
							this.IdUserClient = (System.Int64)value;
						// Raised whether or not the assignment above happened. The property setter
						// also raises it when SetSystemInt64 returns true, so a successful
						// assignment can notify twice.
						OnPropertyChanged(UserClientMetadata.PropertyNames.IdUserClient);
						break;
					case "IdUser":
						if (value is System.Int64)
							this.IdUser = (System.Int64?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.IdUser);
						break;
					case "IdClient":
						if (value is System.Int64)
							this.IdClient = (System.Int64?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.IdClient);
						break;
					case "Status":
						// Status is Int32, so a boxed Int64 or Int16 is skipped here.
						if (value is System.Int32)
							this.Status = (System.Int32)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.Status);
						break;
					case "UserClientCreatedDate":
						// DateTime values go through the property setter, which raises anything
						// below SqlDateTime.MinValue up to that value before storing it.
						if (value is System.DateTime)
							this.UserClientCreatedDate = (System.DateTime?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientCreatedDate);
						break;
					case "UserClientMobileEnabled":
						if (value is System.Boolean)
							this.UserClientMobileEnabled = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientMobileEnabled);
						break;
					case "UserClientAllowMobileAssignment":
						if (value is System.Boolean)
							this.UserClientAllowMobileAssignment = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAllowMobileAssignment);
						break;
					case "UserClientAllowMobileLocationCheck":
						if (value is System.Boolean)
							this.UserClientAllowMobileLocationCheck = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAllowMobileLocationCheck);
						break;
					case "UserClientSecurityImpersonateEnable":
						if (value is System.Boolean)
							this.UserClientSecurityImpersonateEnable = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientSecurityImpersonateEnable);
						break;
					case "UserClientSecuritySettingMode":
						if (value is System.Boolean)
							this.UserClientSecuritySettingMode = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientSecuritySettingMode);
						break;
					case "UserBasedHeadportIdZone":
						if (value is System.Int64)
							this.UserBasedHeadportIdZone = (System.Int64?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserBasedHeadportIdZone);
						break;
					case "UserBasedHeadportIdZoneServerSet":
						if (value is System.DateTime)
							this.UserBasedHeadportIdZoneServerSet = (System.DateTime?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserBasedHeadportIdZoneServerSet);
						break;
					case "UserEquipmentControlEnabledInWeek":
						if (value is System.Boolean)
							this.UserEquipmentControlEnabledInWeek = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserEquipmentControlEnabledInWeek);
						break;
					case "UserVehicleMonitorControlEnabledInWeek":
						if (value is System.Boolean)
							this.UserVehicleMonitorControlEnabledInWeek = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserVehicleMonitorControlEnabledInWeek);
						break;
					case "UserRouteOptimizationEnabledInWeek":
						if (value is System.Boolean)
							this.UserRouteOptimizationEnabledInWeek = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserRouteOptimizationEnabledInWeek);
						break;
					case "UserClientCustomerServiceEnabled":
						if (value is System.Boolean)
							this.UserClientCustomerServiceEnabled = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientCustomerServiceEnabled);
						break;
					case "UserClientIgnoreSalesManagerLimits":
						if (value is System.Boolean)
							this.UserClientIgnoreSalesManagerLimits = (System.Boolean?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientIgnoreSalesManagerLimits);
						break;
					case "SupervisorIdUser":
						if (value is System.Int64)
							this.SupervisorIdUser = (System.Int64?)value;
						OnPropertyChanged(UserClientMetadata.PropertyNames.SupervisorIdUser);
						break;
					default:
						break;
				}
			}
		}		
		else
		{
			// Covers columns present in the entity's data but not described as properties; the
			// exception message carries the name that was not found.
			if(this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}		
	}

	#endregion
	
				
	/// <summary>
	/// Maps to UserClient.IdUserClient
	/// </summary>
	virtual public System.Int64 IdUserClient
	{
		get
		{
			// Reads the non-nullable key; .Value throws InvalidOperationException when the column
			// holds null.
			return base.GetSystemInt64(UserClientMetadata.ColumnNames.IdUserClient).Value;
		}
		
		set
		{
			// Notification is raised only when SetSystemInt64 returns true, and every typed setter
			// in this class follows the same rule.
			if(base.SetSystemInt64(UserClientMetadata.ColumnNames.IdUserClient, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.IdUserClient);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.IdUser
	/// </summary>
	virtual public System.Int64? IdUser
	{
		get
		{
			return base.GetSystemInt64(UserClientMetadata.ColumnNames.IdUser);
		}
		
		set
		{
			if(base.SetSystemInt64(UserClientMetadata.ColumnNames.IdUser, value))
			{
				// A new user key makes the cached User stale, so the cache is dropped and
				// listeners are told that both UpToUserByIdUser and IdUser changed.
				this._UpToUserByIdUser = null;
				this.OnPropertyChanged("UpToUserByIdUser");
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.IdUser);
			}
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.IdClient
	/// </summary>
	virtual public System.Int64? IdClient
	{
		get
		{
			return base.GetSystemInt64(UserClientMetadata.ColumnNames.IdClient);
		}
		
		set
		{
			if(base.SetSystemInt64(UserClientMetadata.ColumnNames.IdClient, value))
			{
				// Same as IdUser: the cached Client is dropped and both the navigation name and
				// IdClient are announced.
				this._UpToClientByIdClient = null;
				this.OnPropertyChanged("UpToClientByIdClient");
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.IdClient);
			}
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.Status
	/// </summary>
	virtual public System.Int32 Status
	{
		get
		{
			// Same non-nullable read as IdUserClient, so a null Status column makes .Value throw.
			return base.GetSystemInt32(UserClientMetadata.ColumnNames.Status).Value;
		}
		
		set
		{
			if(base.SetSystemInt32(UserClientMetadata.ColumnNames.Status, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.Status);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserClientCreatedDate
	/// </summary>
	virtual public System.DateTime? UserClientCreatedDate
	{
		get
		{
			System.DateTime? data = base.GetSystemDateTime(UserClientMetadata.ColumnNames.UserClientCreatedDate);
			
			if (data != null)
			{
				// The getter turns the setter's floor back into DateTime.MinValue. Example:
				// setting DateTime.MinValue stores SqlDateTime.MinValue, and reading it returns
				// DateTime.MinValue, so that round trip holds. A value really equal to
				// SqlDateTime.MinValue also comes back as DateTime.MinValue.
				if (data == SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}
			}
			
			return data;
		}
		
		set
		{
			if (value != null)
			{
				// Clamps any earlier date up to SqlDateTime.MinValue, the smallest value a SQL
				// Server datetime can hold, so every clamped value later reads back as
				// DateTime.MinValue; null is stored as null.
				if (value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				}
			}
			
			if(base.SetSystemDateTime(UserClientMetadata.ColumnNames.UserClientCreatedDate, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientCreatedDate);
		}
	}	
	
	virtual public string UserClientCreatedByOrDefaultValue(string defaultValue)
	{
		// Returns defaultValue only when the column is null. A stored empty string comes back as
		// empty, whereas the property getter turns null into "" and cannot tell the two apart.
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientCreatedBy) == null) return defaultValue;
		
		return UserClientCreatedBy;
	}
	
	virtual public bool UserClientCreatedByIsNull
	{
		get
		{
			// This is the only way to see a null, because the property getter never returns null.
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientCreatedBy) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientCreatedBy
	/// </summary>
	virtual public System.String UserClientCreatedBy
	{
		get
		{
			// Null is reported as "", so callers that must tell an unset value from an empty one
			// use UserClientCreatedByIsNull or UserClientCreatedByOrDefaultValue.
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientCreatedBy) ?? "";
		}
		
		set
		{
			// Looks up the column's CharacterMaxLength and cuts longer text before storing it.
			// Example: with a maximum of 50, a 60-character value keeps its first 50 characters.
			// Missing metadata gives -1, and any size of 0 or below skips the cut so the text is
			// stored whole; null passes through and clears the column.
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientCreatedBy);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientCreatedBy, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientCreatedBy);
		}
	}					
				
	/// <summary>
	/// Maps to UserClient.UserClientMobileEnabled
	/// </summary>
	virtual public System.Boolean? UserClientMobileEnabled
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientMobileEnabled);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientMobileEnabled, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientMobileEnabled);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserClientAllowMobileAssignment
	/// </summary>
	virtual public System.Boolean? UserClientAllowMobileAssignment
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientAllowMobileAssignment);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientAllowMobileAssignment, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAllowMobileAssignment);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserClientAllowMobileLocationCheck
	/// </summary>
	virtual public System.Boolean? UserClientAllowMobileLocationCheck
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientAllowMobileLocationCheck);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientAllowMobileLocationCheck, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAllowMobileLocationCheck);
		}
	}	
	
	/// <summary>
	/// Same null-versus-empty helpers as for UserClientCreatedBy. Each string column below has this
	/// trio of an OrDefaultValue method, an IsNull property and a truncating property.
	/// </summary>
	virtual public string UserClientMobileHeadportToAllocateOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate) == null) return defaultValue;
		
		return UserClientMobileHeadportToAllocate;
	}
	
	virtual public bool UserClientMobileHeadportToAllocateIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientMobileHeadportToAllocate
	/// </summary>
	virtual public System.String UserClientMobileHeadportToAllocate
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate) ?? "";
		}
		
		set
		{
			// Truncation follows the UserClientCreatedBy rule, using this column's own maximum
			// length.
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientMobileHeadportToAllocate);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToAllocate, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientMobileHeadportToAllocate);
		}
	}					
	
	virtual public string UserClientMobileHeadportToTrackOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack) == null) return defaultValue;
		
		return UserClientMobileHeadportToTrack;
	}
	
	virtual public bool UserClientMobileHeadportToTrackIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientMobileHeadportToTrack
	/// </summary>
	virtual public System.String UserClientMobileHeadportToTrack
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack) ?? "";
		}
		
		set
		{
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientMobileHeadportToTrack);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientMobileHeadportToTrack, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientMobileHeadportToTrack);
		}
	}					
				
	/// <summary>
	/// Maps to UserClient.UserClientSecurityImpersonateEnable
	/// </summary>
	virtual public System.Boolean? UserClientSecurityImpersonateEnable
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientSecurityImpersonateEnable);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientSecurityImpersonateEnable, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientSecurityImpersonateEnable);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserClientSecuritySettingMode
	/// </summary>
	virtual public System.Boolean? UserClientSecuritySettingMode
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientSecuritySettingMode);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientSecuritySettingMode, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientSecuritySettingMode);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserBasedHeadportIdZone
	/// </summary>
	virtual public System.Int64? UserBasedHeadportIdZone
	{
		get
		{
			return base.GetSystemInt64(UserClientMetadata.ColumnNames.UserBasedHeadportIdZone);
		}
		
		set
		{
			if(base.SetSystemInt64(UserClientMetadata.ColumnNames.UserBasedHeadportIdZone, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserBasedHeadportIdZone);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserBasedHeadportIdZoneServerSet
	/// </summary>
	virtual public System.DateTime? UserBasedHeadportIdZoneServerSet
	{
		get
		{
			System.DateTime? data = base.GetSystemDateTime(UserClientMetadata.ColumnNames.UserBasedHeadportIdZoneServerSet);
			
			if (data != null)
			{
				// Same floor handling as UserClientCreatedDate: the stored floor reads back as
				// DateTime.MinValue.
				if (data == SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}
			}
			
			return data;
		}
		
		set
		{
			if (value != null)
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it before storing.
				if (value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				}
			}
			
			if(base.SetSystemDateTime(UserClientMetadata.ColumnNames.UserBasedHeadportIdZoneServerSet, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserBasedHeadportIdZoneServerSet);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserEquipmentControlEnabledInWeek
	/// </summary>
	virtual public System.Boolean? UserEquipmentControlEnabledInWeek
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserEquipmentControlEnabledInWeek);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserEquipmentControlEnabledInWeek, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserEquipmentControlEnabledInWeek);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserVehicleMonitorControlEnabledInWeek
	/// </summary>
	virtual public System.Boolean? UserVehicleMonitorControlEnabledInWeek
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserVehicleMonitorControlEnabledInWeek);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserVehicleMonitorControlEnabledInWeek, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserVehicleMonitorControlEnabledInWeek);
		}
	}	
	
	virtual public string UserClientSettingsDtoOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientSettingsDto) == null) return defaultValue;
		
		return UserClientSettingsDto;
	}
	
	virtual public bool UserClientSettingsDtoIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientSettingsDto) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientSettingsDto
	/// </summary>
	virtual public System.String UserClientSettingsDto
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientSettingsDto) ?? "";
		}
		
		set
		{
			// Limited to this column's CharacterMaxLength like the other string setters; a longer
			// value is shortened without any error rather than rejected.
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientSettingsDto);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientSettingsDto, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientSettingsDto);
		}
	}					
				
	/// <summary>
	/// Maps to UserClient.UserRouteOptimizationEnabledInWeek
	/// </summary>
	virtual public System.Boolean? UserRouteOptimizationEnabledInWeek
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserRouteOptimizationEnabledInWeek);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserRouteOptimizationEnabledInWeek, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserRouteOptimizationEnabledInWeek);
		}
	}	
	
				
	/// <summary>
	/// Maps to UserClient.UserClientCustomerServiceEnabled
	/// </summary>
	virtual public System.Boolean? UserClientCustomerServiceEnabled
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientCustomerServiceEnabled);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientCustomerServiceEnabled, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientCustomerServiceEnabled);
		}
	}	
	
	virtual public string UserClientAutoLoginKeyOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginKey) == null) return defaultValue;
		
		return UserClientAutoLoginKey;
	}
	
	virtual public bool UserClientAutoLoginKeyIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginKey) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientAutoLoginKey
	/// </summary>
	virtual public System.String UserClientAutoLoginKey
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginKey) ?? "";
		}
		
		set
		{
			// Cut to the column size before storing, so text longer than the column is saved
			// shortened.
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientAutoLoginKey);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginKey, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAutoLoginKey);
		}
	}					
	
	virtual public string UserClientAutoLoginWanIPOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP) == null) return defaultValue;
		
		return UserClientAutoLoginWanIP;
	}
	
	virtual public bool UserClientAutoLoginWanIPIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientAutoLoginWanIP
	/// </summary>
	virtual public System.String UserClientAutoLoginWanIP
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP) ?? "";
		}
		
		set
		{
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientAutoLoginWanIP);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginWanIP, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAutoLoginWanIP);
		}
	}					
	
	virtual public string UserClientAutoLoginDefaultPageOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage) == null) return defaultValue;
		
		return UserClientAutoLoginDefaultPage;
	}
	
	virtual public bool UserClientAutoLoginDefaultPageIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientAutoLoginDefaultPage
	/// </summary>
	virtual public System.String UserClientAutoLoginDefaultPage
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage) ?? "";
		}
		
		set
		{
			// Same truncation rule; the OrDefaultValue method above is how a caller supplies a
			// fallback when this column is null.
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientAutoLoginDefaultPage);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientAutoLoginDefaultPage, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientAutoLoginDefaultPage);
		}
	}					
	
	virtual public string UserClientBiCrcOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientBiCrc) == null) return defaultValue;
		
		return UserClientBiCrc;
	}
	
	virtual public bool UserClientBiCrcIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientBiCrc) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientBiCrc
	/// </summary>
	virtual public System.String UserClientBiCrc
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientBiCrc) ?? "";
		}
		
		set
		{
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientBiCrc);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientBiCrc, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientBiCrc);
		}
	}					
				
	/// <summary>
	/// Maps to UserClient.UserClientIgnoreSalesManagerLimits
	/// </summary>
	virtual public System.Boolean? UserClientIgnoreSalesManagerLimits
	{
		get
		{
			return base.GetSystemBoolean(UserClientMetadata.ColumnNames.UserClientIgnoreSalesManagerLimits);
		}
		
		set
		{
			if(base.SetSystemBoolean(UserClientMetadata.ColumnNames.UserClientIgnoreSalesManagerLimits, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientIgnoreSalesManagerLimits);
		}
	}	
	
	virtual public string UserClientActiveChatGroupsOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientActiveChatGroups) == null) return defaultValue;
		
		return UserClientActiveChatGroups;
	}
	
	virtual public bool UserClientActiveChatGroupsIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientActiveChatGroups) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientActiveChatGroups
	/// </summary>
	virtual public System.String UserClientActiveChatGroups
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientActiveChatGroups) ?? "";
		}
		
		set
		{
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientActiveChatGroups);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientActiveChatGroups, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientActiveChatGroups);
		}
	}					
				
	/// <summary>
	/// Maps to UserClient.SupervisorIdUser
	/// </summary>
	virtual public System.Int64? SupervisorIdUser
	{
		get
		{
			return base.GetSystemInt64(UserClientMetadata.ColumnNames.SupervisorIdUser);
		}
		
		set
		{
			// Unlike IdUser and IdClient, a change here clears no cached related object, because
			// this class holds none for this key.
			if(base.SetSystemInt64(UserClientMetadata.ColumnNames.SupervisorIdUser, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.SupervisorIdUser);
		}
	}	
	
	virtual public string UserClientMemoOrDefaultValue(string defaultValue)
	{
		if(base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMemo) == null) return defaultValue;
		
		return UserClientMemo;
	}
	
	virtual public bool UserClientMemoIsNull
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMemo) == null;
		}
	}
				
	/// <summary>
	/// Maps to UserClient.UserClientMemo
	/// </summary>
	virtual public System.String UserClientMemo
	{
		get
		{
			return base.GetSystemString(UserClientMetadata.ColumnNames.UserClientMemo) ?? "";
		}
		
		set
		{
			// Truncation and the null-versus-empty helpers match the other string columns.
			esColumnMetadata convertColumn = this.Meta.Columns.FindByPropertyName(UserClientMetadata.PropertyNames.UserClientMemo);
			int intSize = convertColumn == null ? -1 : (int)convertColumn.CharacterMaxLength;
			if(value != null)
				if(intSize > 0 && value.Length > intSize)
					value = value.Substring(0, intSize);
			
			if(base.SetSystemString(UserClientMetadata.ColumnNames.UserClientMemo, value))
				this.OnPropertyChanged(UserClientMetadata.PropertyNames.UserClientMemo);
		}
	}					
		
				
				

	#region Data Properties

		#region UpToClientByIdClient - n:1 UserClient_Client

		/// <summary>
		/// Cached Client for IdClient, cleared by the IdClient setter whenever that key changes;
		/// internal protected so derived and same-assembly code can fill and read it.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		#endregion
		

		#region UpToUserByIdUser - n:1 User_UserClient

		/// <summary>
		/// Cached User for IdUser, cleared by the IdUser setter whenever that key changes.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected User _UpToUserByIdUser;
		#endregion

	#endregion

	#region String Properties

	[Browsable(false)]
	public esStrings str
	{
		get
		{
			// Built on first use. The backing field is NonSerialized, so it is null again after
			// deserialization and is rebuilt here on the next access.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
	}
	
	/// <summary>
	/// Left out of serialization; the str getter recreates it on demand.
	/// </summary>
	[NonSerialized]
	private esStrings esstrings;
	
	/// <summary>
	/// Text view of the entity. Each getter formats a column with Convert.ToString, giving "" for
	/// null, and each setter parses text back with the matching Convert method. Empty or null text
	/// clears nullable columns.
	/// </summary>
	[Serializable]
	sealed public class esStrings
	{
		/// <summary>
		/// Every property here reads and writes through this entity, so the view always reflects
		/// the entity's current values.
		/// </summary>
		public esStrings(esUserClient entity)
		{
			this.entity = entity;
		}
		
		public System.String IdUserClient
		{
			get
			{
				// IdUserClient is non-nullable, so this null test never succeeds; a null column
				// throws inside the entity getter instead.
				System.Int64? data = entity.IdUserClient;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				// Empty text leaves the key unchanged rather than clearing it, since the key
				// property is not nullable. Example: "42" sets IdUserClient to 42.
				if(!String.IsNullOrEmpty(value))
					entity.IdUserClient = System.Convert.ToInt64(value);
			}
		}
				
		public System.String IdUser
		{
			get
			{
				System.Int64? data = entity.IdUser;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				// Empty or null text clears the key; any other text must parse as Int64, or
				// Convert.ToInt64 throws.
				if(String.IsNullOrEmpty(value))
					entity.IdUser = null;
				else
					entity.IdUser = System.Convert.ToInt64(value);
			}
		}
				
		public System.String IdClient
		{
			get
			{
				System.Int64? data = entity.IdClient;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.IdClient = null;
				else
					entity.IdClient = System.Convert.ToInt64(value);
			}
		}
				
		public System.String Status
		{
			get
			{
				// Status is non-nullable, so this always formats a number.
				System.Int32? data = entity.Status;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(!String.IsNullOrEmpty(value))
					entity.Status = System.Convert.ToInt32(value);
			}
		}
				
		public System.String UserClientCreatedDate
		{
			get
			{
				System.DateTime? data = entity.UserClientCreatedDate;
				// Convert.ToString formats a DateTime with the current culture, and the setter
				// parses with Convert.ToDateTime under that culture, so text round-trips only
				// while the culture stays the same.
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientCreatedDate = null;
				else
					entity.UserClientCreatedDate = System.Convert.ToDateTime(value);
			}
		}
				
		public System.String UserClientCreatedBy
		{
			get
			{
				// The entity getter already maps null to "", so this null test never succeeds and
				// the result is the stored text or an empty string.
				System.String data = entity.UserClientCreatedBy;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				// Empty text becomes null, so an empty string can't be stored through this view;
				// the entity setter then trims non-empty text to the column length.
				if(String.IsNullOrEmpty(value))
					entity.UserClientCreatedBy = null;
				else
					entity.UserClientCreatedBy = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientMobileEnabled
		{
			get
			{
				System.Boolean? data = entity.UserClientMobileEnabled;
				// Booleans format as "True" or "False".
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				// Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
				// whitespace; other text such as "1" or "yes" throws FormatException.
				if(String.IsNullOrEmpty(value))
					entity.UserClientMobileEnabled = null;
				else
					entity.UserClientMobileEnabled = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientAllowMobileAssignment
		{
			get
			{
				System.Boolean? data = entity.UserClientAllowMobileAssignment;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientAllowMobileAssignment = null;
				else
					entity.UserClientAllowMobileAssignment = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientAllowMobileLocationCheck
		{
			get
			{
				System.Boolean? data = entity.UserClientAllowMobileLocationCheck;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientAllowMobileLocationCheck = null;
				else
					entity.UserClientAllowMobileLocationCheck = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientMobileHeadportToAllocate
		{
			get
			{
				System.String data = entity.UserClientMobileHeadportToAllocate;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientMobileHeadportToAllocate = null;
				else
					entity.UserClientMobileHeadportToAllocate = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientMobileHeadportToTrack
		{
			get
			{
				System.String data = entity.UserClientMobileHeadportToTrack;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientMobileHeadportToTrack = null;
				else
					entity.UserClientMobileHeadportToTrack = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientSecurityImpersonateEnable
		{
			get
			{
				System.Boolean? data = entity.UserClientSecurityImpersonateEnable;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientSecurityImpersonateEnable = null;
				else
					entity.UserClientSecurityImpersonateEnable = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientSecuritySettingMode
		{
			get
			{
				System.Boolean? data = entity.UserClientSecuritySettingMode;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientSecuritySettingMode = null;
				else
					entity.UserClientSecuritySettingMode = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserBasedHeadportIdZone
		{
			get
			{
				System.Int64? data = entity.UserBasedHeadportIdZone;
				// Example: a zone key of 7 formats as "7", and setting "7" stores 7 again.
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserBasedHeadportIdZone = null;
				else
					entity.UserBasedHeadportIdZone = System.Convert.ToInt64(value);
			}
		}
				
		public System.String UserBasedHeadportIdZoneServerSet
		{
			get
			{
				System.DateTime? data = entity.UserBasedHeadportIdZoneServerSet;
				// DateTime.MinValue from the entity getter formats as the culture's text for that
				// value, not as an empty string.
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserBasedHeadportIdZoneServerSet = null;
				else
					entity.UserBasedHeadportIdZoneServerSet = System.Convert.ToDateTime(value);
			}
		}
				
		public System.String UserEquipmentControlEnabledInWeek
		{
			get
			{
				System.Boolean? data = entity.UserEquipmentControlEnabledInWeek;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserEquipmentControlEnabledInWeek = null;
				else
					entity.UserEquipmentControlEnabledInWeek = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserVehicleMonitorControlEnabledInWeek
		{
			get
			{
				System.Boolean? data = entity.UserVehicleMonitorControlEnabledInWeek;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserVehicleMonitorControlEnabledInWeek = null;
				else
					entity.UserVehicleMonitorControlEnabledInWeek = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientSettingsDto
		{
			get
			{
				System.String data = entity.UserClientSettingsDto;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientSettingsDto = null;
				else
					entity.UserClientSettingsDto = System.Convert.ToString(value);
			}
		}
				
		public System.String UserRouteOptimizationEnabledInWeek
		{
			get
			{
				System.Boolean? data = entity.UserRouteOptimizationEnabledInWeek;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserRouteOptimizationEnabledInWeek = null;
				else
					entity.UserRouteOptimizationEnabledInWeek = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientCustomerServiceEnabled
		{
			get
			{
				System.Boolean? data = entity.UserClientCustomerServiceEnabled;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientCustomerServiceEnabled = null;
				else
					entity.UserClientCustomerServiceEnabled = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientAutoLoginKey
		{
			get
			{
				System.String data = entity.UserClientAutoLoginKey;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientAutoLoginKey = null;
				else
					entity.UserClientAutoLoginKey = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientAutoLoginWanIP
		{
			get
			{
				System.String data = entity.UserClientAutoLoginWanIP;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientAutoLoginWanIP = null;
				else
					entity.UserClientAutoLoginWanIP = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientAutoLoginDefaultPage
		{
			get
			{
				System.String data = entity.UserClientAutoLoginDefaultPage;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientAutoLoginDefaultPage = null;
				else
					entity.UserClientAutoLoginDefaultPage = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientBiCrc
		{
			get
			{
				System.String data = entity.UserClientBiCrc;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientBiCrc = null;
				else
					entity.UserClientBiCrc = System.Convert.ToString(value);
			}
		}
				
		public System.String UserClientIgnoreSalesManagerLimits
		{
			get
			{
				System.Boolean? data = entity.UserClientIgnoreSalesManagerLimits;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientIgnoreSalesManagerLimits = null;
				else
					entity.UserClientIgnoreSalesManagerLimits = System.Convert.ToBoolean(value);
			}
		}
				
		public System.String UserClientActiveChatGroups
		{
			get
			{
				System.String data = entity.UserClientActiveChatGroups;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientActiveChatGroups = null;
				else
					entity.UserClientActiveChatGroups = System.Convert.ToString(value);
			}
		}
				
		public System.String SupervisorIdUser
		{
			get
			{
				// Parses like IdUser: empty text clears the key, and any other text goes through
				// Convert.ToInt64.
				System.Int64? data = entity.SupervisorIdUser;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SupervisorIdUser = null;
				else
					entity.SupervisorIdUser = System.Convert.ToInt64(value);
			}
		}
				
		public System.String UserClientMemo
		{
			get
			{
				System.String data = entity.UserClientMemo;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.UserClientMemo = null;
				else
					entity.UserClientMemo = System.Convert.ToString(value);
			}
		}
			

		/// <summary>
		/// Set once in the constructor and never reassigned.
		/// </summary>
		private esUserClient entity;
	}
	#endregion
	#region Query Logic
		protected override IMetadata Meta
		{
			// Metadata comes from UserClientMetadata.Meta() on each access; SetProperty,
			// GetColumnLength and the string setters all look up columns through it.
			get { return UserClientMetadata.Meta(); }
		}

		#region Query
		public UserClientQuery Query
		{
			get
			{
				// Created lazily and given this entity's connection name before InitQuery runs.
				// Load replaces it with the caller's query, and from then on this property returns
				// that query.
				if (this.query == null)
				{
					this.query = new UserClientQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		private UserClientQuery query;
		#endregion
		
	
		#region esLoad

		/// <summary>
		/// Loads an instance of the current business object based on a user 
		/// supplied dynamic query object.
		/// </summary>
		/// <param name="query">The UserClientQuery.</param>
		/// <returns>A bool indicating the success of the load operation.</returns>
		public bool Load(UserClientQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			// The caller's query replaces any cached one, so later reads of Query, including the
			// logging call below, see this query.
			this.query = query;
			// Registers the load callback and, if the query has no connection yet, gives it this
			// entity's connection before it runs.
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			// The end time is taken before logging, so the logging work is not counted in the
			// measured span.
			DateTime queryEnd = DateTime.UtcNow;
			
			// Logs the UTC start and end times taken around the load, a count of 1 and the query's
			// LastQuery.
			UserClient.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}
		#endregion
		
		#region InitQuery

		protected void InitQuery(UserClientQuery query)
		{
			// Registers this entity's OnQueryLoaded as the query's load callback.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it, so a connection set before Load is
			// not overwritten.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		

		#region GetColumnLength

		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name and returns its CharacterMaxLength, or 0 when
			// no such property exists, so 0 means either an unknown name or a column whose length
			// is 0.
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			return column == null ? 0 : (int)column.CharacterMaxLength;
		}
		#endregion

		#endregion

}

	
	
}
