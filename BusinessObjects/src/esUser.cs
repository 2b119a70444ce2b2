/*
 * Maps one user row onto a typed entity built on the EntitySpaces esEntity base, with its database
 * connection named by SessionData from a database group number. The constructor and
 * ForceDataBaseGroup set that connection name. LoadByPrimaryKey then loads either through dynamic
 * SQL or through a stored procedure; the dynamic path builds a UserQuery that shares the group and
 * connection, and runs it through Load(UserQuery), which times and logs the call. Typed properties
 * read and write columns through the base GetSystem and SetSystem helpers, clamping early dates to
 * the SQL Server datetime floor and truncating strings to the metadata length. The nested
 * esStrings view and SetProperty set the same columns from text or loosely typed values,
 * converting them and then delegating to the typed properties. Call ForceDataBaseGroup before
 * loading, and before the first read of Query, or the chosen group is not applied.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base holding the column accessors for a user row. It is marked serializable, but
	/// its esStrings cache is excluded from serialization and rebuilt on demand. Code that needs a
	/// specific database group calls ForceDataBaseGroup on an instance before loading it or reading
	/// Query.
	/// </summary>
	[Serializable]
	abstract public class esUser : esEntity
	{		
		/// <summary>
		/// Picks a connection name as soon as the entity exists, so stored-procedure loads and
		/// anything else that reads es.Connection already have one. At this point
		/// forceDatabaseGroup still holds the int default 0, because the field has no initializer.
		/// The labels "User" and "Constructor" go to GetSqlConnName together with the group.
		/// </summary>
		public esUser()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "User", "Constructor");				
		}
		
		/// <summary>
		/// Stores the group and recomputes es.Connection.Name at once, so the change applies to
		/// this entity immediately. LoadByPrimaryKeyDynamic also reads the stored number later and
		/// passes it to the query it builds. A UserQuery already cached by the Query property keeps
		/// the name it copied when it was created, so call this before the first read of Query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			//This will force the entity to perform all queries on the db for that 
			//routing db group. The aqstation db will be preserved.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Same GetSqlConnName call as in the constructor, differing only in the group now
			// stored and the caller label passed along.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "User", "ForceDataBaseGroup");								
		}

		/// <summary>
		/// Database group number shared by the constructor, ForceDataBaseGroup and
		/// LoadByPrimaryKeyDynamic. Because it is internal, other code in the assembly can write it
		/// directly, and such a write does not recompute es.Connection.Name the way
		/// ForceDataBaseGroup does.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Reads the raw column value from the base entity and hands it, with the column name, to
		/// GlobalMetadata.GetColumnCheck, returning whatever that call yields. It is declared
		/// without override, so it hides rather than overrides the base GetColumn. Only calls made
		/// through an esUser-typed reference reach this version.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(
				base.GetColumn(columnName), columnName);			
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the access type configured on the entity's own connection.
		/// DynamicSQL builds a filtered query; any other value runs the stored procedure named by
		/// es.spLoadByPrimaryKey. The boolean comes back unchanged from whichever path ran.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idUser)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idUser);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idUser);
		}

        /// <summary>
        /// Same dispatch as the one-argument overload, except that the caller's sqlAccessType
        /// replaces the connection's setting. This lets a single call force dynamic SQL or the
        /// stored procedure without changing the connection.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idUser)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idUser);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idUser);
		}

		/// <summary>
		/// Builds a fresh UserQuery filtered on IdUser and loads it through Load(UserQuery), which
		/// also records timing. The order matters: the group and ReadWriteDb are applied to the
		/// query first, and only then is the query's connection name copied onto the entity, so the
		/// entity and the query name the same connection when the query runs.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idUser)
		{
			UserQuery query = new UserQuery();
			// Hands this entity's stored group to the new query, so the query routes to the same
			// group that ForceDataBaseGroup gave the entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copied after ReadWriteDb, so whatever name the query ends up with replaces the name
			// set earlier by the constructor or ForceDataBaseGroup.
			this.es.Connection.Name = query.es2.Connection.Name;
			((esDynamicQuerySerializable)query).Where(query.IdUser == idUser);
			// Load stores this query in the entity, replacing any previously cached one, so after
			// a dynamic load the Query property returns this filtered query.
			return this.Load(query);
		}
	
		/// <summary>
		/// Runs the stored procedure with a single parameter named IdUser. This path calls
		/// base.Load directly and does not pass through Load(UserQuery), so it writes no
		/// performance log.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idUser)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUser",idUser);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetProperties
				
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. The foreach
		/// casts every key to string, so a non-string key throws InvalidCastException. An unknown
		/// name throws from SetProperty and stops the loop, leaving the keys before it already
		/// applied. An empty dictionary changes nothing.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a value by name and by runtime type. A name found in the metadata is handled
		/// here: null or string values go through the esStrings text setters, and any other value
		/// goes through the typed properties. A name missing from the metadata falls to
		/// base.SetColumn when ContainsColumn reports it, and otherwise raises an exception that
		/// quotes the name.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this text branch. For a nullable column the esStrings setter clears
				// the value. For IdUser, UserCreatedDate and UserStatus the text setters ignore
				// null and empty text, so the value is left as it was. Text is parsed by the
				// esStrings setter: "42" for UserStatus becomes 42, while "abc" throws
				// FormatException.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// A metadata name that matches none of these cases falls through the
						// switch and is ignored without error.
						case "IdUser": this.str.IdUser = (string)value; break;
						case "IdUserAsp": this.str.IdUserAsp = (string)value; break;
						case "UserEmailAddress": this.str.UserEmailAddress = (string)value; break;
						case "UserFirstName": this.str.UserFirstName = (string)value; break;
						case "UserLastName": this.str.UserLastName = (string)value; break;
						case "UserMobileNumber": this.str.UserMobileNumber = (string)value; break;
						case "UserCreatedDate": this.str.UserCreatedDate = (string)value; break;
						case "UserLastLogin": this.str.UserLastLogin = (string)value; break;
						case "UserLastActivity": this.str.UserLastActivity = (string)value; break;
						case "UserStatus": this.str.UserStatus = (string)value; break;
						case "UserLastIdClient": this.str.UserLastIdClient = (string)value; break;
						case "UserCrc": this.str.UserCrc = (string)value; break;
						case "UserShortName": this.str.UserShortName = (string)value; break;
						case "UserLastKnownLat": this.str.UserLastKnownLat = (string)value; break;
						case "UserLastKnownLong": this.str.UserLastKnownLong = (string)value; break;
						case "UserLastKnownLocationTime": this.str.UserLastKnownLocationTime = (string)value; break;
						case "UserLastKnownLocationCrc": this.str.UserLastKnownLocationCrc = (string)value; break;
						case "UserCurrentIdZone": this.str.UserCurrentIdZone = (string)value; break;
						case "UserTimeZone": this.str.UserTimeZone = (string)value; break;
						case "UserItSupportOnly": this.str.UserItSupportOnly = (string)value; break;
						case "UserLastLoginUrl": this.str.UserLastLoginUrl = (string)value; break;
						case "UserEmployeeCode": this.str.UserEmployeeCode = (string)value; break;
						case "UserChatGroups": this.str.UserChatGroups = (string)value; break;
						case "UserTermsOfServiceAcceptance": this.str.UserTermsOfServiceAcceptance = (string)value; break;
						case "UserTermsOfServiceInfo": this.str.UserTermsOfServiceInfo = (string)value; break;
						case "GoogleTwoFactorEnabled": this.str.GoogleTwoFactorEnabled = (string)value; break;
						case "GoogleTwoFactorSecretKey": this.str.GoogleTwoFactorSecretKey = (string)value; break;
						case "GoogleTwoFactorRequired": this.str.GoogleTwoFactorRequired = (string)value; break;
						case "UserTogglId": this.str.UserTogglId = (string)value; break;
						case "UserBiCrc": this.str.UserBiCrc = (string)value; break;
						case "UserForceArchiveDatabaseGroup": this.str.UserForceArchiveDatabaseGroup = (string)value; break;
						case "PlivoEndpoint": this.str.PlivoEndpoint = (string)value; break;
						case "DuoUserName": this.str.DuoUserName = (string)value; break;
						case "DuoTxnId": this.str.DuoTxnId = (string)value; break;
						case "UserLastKnownIdVehicle": this.str.UserLastKnownIdVehicle = (string)value; break;
						case "UserForcePwdReset": this.str.UserForcePwdReset = (string)value; break;
					}
				}
				else
				{
					// Reached only with a non-null value that is not a string, and there are no
					// cases for string columns. A non-string value for a string column such as
					// UserFirstName therefore matches nothing and is ignored.
					switch (name)
					{
						case "IdUser":
							{										
								// The type test must match exactly. A boxed Int32 is not an Int64,
								// so passing 5 instead of 5L skips the assignment. Either way,
								// OnPropertyChanged("IdUser") is raised just below, even when
								// nothing was assigned.
								if (value == null || value is System.Int64)
									this.IdUser = (System.Int64)value;
								// Raised on every pass through this case; the IdUser setter may
								// also raise its own notification when SetSystemInt64 reports a
								// change.
								OnPropertyChanged("IdUser");							
								break;
							}
						case "UserCreatedDate":
							{										
								// UserCreatedDate is a non-nullable DateTime, so the unboxing cast
								// needs an actual DateTime. A date held as a string goes through
								// the text branch above instead.
								if (value == null || value is System.DateTime)
									this.UserCreatedDate = (System.DateTime)value;
								OnPropertyChanged("UserCreatedDate");							
								break;
							}
						case "UserLastLogin":
							{										
								// A boxed DateTime unboxes directly into DateTime?, so nullable
								// date columns accept the same boxed values as the non-nullable
								// one.
								if (value == null || value is System.DateTime)
									this.UserLastLogin = (System.DateTime?)value;
								OnPropertyChanged("UserLastLogin");							
								break;
							}
						case "UserLastActivity":
							{										
								if (value == null || value is System.DateTime)
									this.UserLastActivity = (System.DateTime?)value;
								OnPropertyChanged("UserLastActivity");							
								break;
							}
						case "UserStatus":
							{										
								// UserStatus expects a boxed Int32; a boxed Int64 or a decimal
								// skips the assignment but still triggers the notification.
								if (value == null || value is System.Int32)
									this.UserStatus = (System.Int32)value;
								OnPropertyChanged("UserStatus");							
								break;
							}
						case "UserLastIdClient":
							{										
								// Nullable bigint columns such as UserLastIdClient need a boxed
								// Int64; an int literal like 7 does not match and leaves the
								// column unchanged.
								if (value == null || value is System.Int64)
									this.UserLastIdClient = (System.Int64?)value;
								OnPropertyChanged("UserLastIdClient");							
								break;
							}
						case "UserLastKnownLocationTime":
							{										
								if (value == null || value is System.DateTime)
									this.UserLastKnownLocationTime = (System.DateTime?)value;
								OnPropertyChanged("UserLastKnownLocationTime");							
								break;
							}
						case "UserCurrentIdZone":
							{										
								if (value == null || value is System.Int64)
									this.UserCurrentIdZone = (System.Int64?)value;
								OnPropertyChanged("UserCurrentIdZone");							
								break;
							}
						case "UserItSupportOnly":
							{										
								// Only a boxed Boolean is assigned. An integer 1 does not match,
								// while the string "true" never reaches this case because the text
								// branch handles it with Convert.ToBoolean.
								if (value == null || value is System.Boolean)
									this.UserItSupportOnly = (System.Boolean?)value;
								OnPropertyChanged("UserItSupportOnly");							
								break;
							}
						case "UserTermsOfServiceAcceptance":
							{										
								if (value == null || value is System.DateTime)
									this.UserTermsOfServiceAcceptance = (System.DateTime?)value;
								OnPropertyChanged("UserTermsOfServiceAcceptance");							
								break;
							}
						case "GoogleTwoFactorEnabled":
							{										
								if (value == null || value is System.Boolean)
									this.GoogleTwoFactorEnabled = (System.Boolean?)value;
								OnPropertyChanged("GoogleTwoFactorEnabled");							
								break;
							}
						case "GoogleTwoFactorRequired":
							{										
								if (value == null || value is System.Boolean)
									this.GoogleTwoFactorRequired = (System.Boolean?)value;
								OnPropertyChanged("GoogleTwoFactorRequired");							
								break;
							}
						case "UserTogglId":
							{										
								// UserTogglId and UserForceArchiveDatabaseGroup take Int32, so a
								// long value such as 12L does not match and is skipped here.
								if (value == null || value is System.Int32)
									this.UserTogglId = (System.Int32?)value;
								OnPropertyChanged("UserTogglId");							
								break;
							}
						case "UserForceArchiveDatabaseGroup":
							{										
								if (value == null || value is System.Int32)
									this.UserForceArchiveDatabaseGroup = (System.Int32?)value;
								OnPropertyChanged("UserForceArchiveDatabaseGroup");							
								break;
							}
						case "UserLastKnownIdVehicle":
							{										
								// UserLastKnownIdVehicle follows the Int64 rule of the other
								// bigint columns: a boxed long is assigned, and any other boxed
								// type only raises the notification.
								if (value == null || value is System.Int64)
									this.UserLastKnownIdVehicle = (System.Int64?)value;
								OnPropertyChanged("UserLastKnownIdVehicle");							
								break;
							}
						case "UserForcePwdReset":
							{										
								if (value == null || value is System.Boolean)
									this.UserForcePwdReset = (System.Boolean?)value;
								OnPropertyChanged("UserForcePwdReset");							
								break;
							}
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles names that ContainsColumn accepts but the metadata lacks. The value is
				// stored exactly as given, without the type checks, truncation or date clamping
				// that the typed properties apply.
				base.SetColumn(name, value);
			}
			else
			{
				// Throws a plain System.Exception, so callers cannot catch this case by a narrower
				// exception type.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		

		#region Esque0_IdUser_INT64_NotNull
		//Begin replace new string for AutoProperty case - Esque0_IdUser_INT64_NotNull

			public virtual System.Int64 IdUser
			{
				get
				{
					// GetSystemInt64 yields a nullable value, and .Value throws
					// InvalidOperationException when the stored value is null.
					return base.GetSystemInt64("IdUser").Value;
				}
				
				// OnPropertyChanged fires only when SetSystemInt64 returns true. The typed setters
				// below follow the same pattern with their own SetSystem helper.
				set
				{	if(base.SetSystemInt64("IdUser", value))
						OnPropertyChanged("IdUser");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_IdUser_INT64_NotNull
		#endregion
		
		#region Esque0_IdUserAsp_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_IdUserAsp_NVARCHAR_NULL

			public virtual System.String IdUserAsp
			{
				get
				{					
					// A null column is reported as String.Empty, so this getter cannot tell null
					// from empty. Unlike the other string columns, IdUserAsp has no IsNull or
					// OrDefaultValue companion to make that distinction.
					if ( base.GetSystemString("IdUserAsp") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("IdUserAsp");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("IdUserAsp"); 
					// If the property is not found in the metadata, there is no limit to apply and
					// the value is stored untruncated.
					if (col != null)
					{
						// The limit is cast to int. A limit of 0 or below turns off truncation,
						// because of the maxLength > 0 test below.
						int maxLength = (int)col.CharacterMaxLength;

						// Over-long text is cut, not rejected. With a limit of 50, a 60-character
						// value is stored as its first 50 characters and the rest is dropped
						// silently. Null skips the length test and clears the column.
						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// Receives the possibly shortened text, so SetSystemString compares and stores
					// the truncated value.
					if(base.SetSystemString("IdUserAsp", value))
						OnPropertyChanged("IdUserAsp");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_IdUserAsp_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserEmailAddress_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserEmailAddress_NVARCHAR_NULL

			public virtual System.String UserEmailAddressOrDefaultValue(System.String defaultValue)
			{
				// Tells null apart from empty, which the UserEmailAddress getter cannot. With a
				// null column it returns defaultValue; with a stored empty string it returns the
				// empty string.
				if ( base.GetSystemString("UserEmailAddress") == null )
					return defaultValue;
				else
					return UserEmailAddress;
			}

			/// <summary>
			/// True only when the stored value is null. An empty string reads false here even
			/// though the getter returns String.Empty in both cases.
			/// </summary>
			public virtual System.Boolean UserEmailAddressIsNull { get { return (base.GetSystemString("UserEmailAddress") == null); } }

			public virtual System.String UserEmailAddress
			{
				get
				{					
					if ( base.GetSystemString("UserEmailAddress") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserEmailAddress");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserEmailAddress"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						// The test is strictly greater-than, so text exactly at the limit is kept
						// whole. With a limit of 3, "abcdef" is stored as "abc" and "abc" is
						// stored unchanged.
						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserEmailAddress", value))
						OnPropertyChanged("UserEmailAddress");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserEmailAddress_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserFirstName_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserFirstName_NVARCHAR_NULL

			public virtual System.String UserFirstNameOrDefaultValue(System.String defaultValue)
			{
				// With the column null, UserFirstNameOrDefaultValue("n/a") returns "n/a". After
				// entity.UserFirstName = "" it returns "", but after str.UserFirstName = "" it
				// returns "n/a", because the text setter turns empty text into null.
				if ( base.GetSystemString("UserFirstName") == null )
					return defaultValue;
				else
					return UserFirstName;
			}

			public virtual System.Boolean UserFirstNameIsNull { get { return (base.GetSystemString("UserFirstName") == null); } }

			public virtual System.String UserFirstName
			{
				get
				{					
					if ( base.GetSystemString("UserFirstName") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserFirstName");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserFirstName"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						// Truncation happens before the change check, so assigning a longer string
						// that shares its first characters with the stored value can leave the
						// column unchanged.
						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserFirstName", value))
						OnPropertyChanged("UserFirstName");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserFirstName_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserLastName_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastName_NVARCHAR_NULL

			public virtual System.String UserLastNameOrDefaultValue(System.String defaultValue)
			{
				// Returns the caller's default only when the column is null, never when it holds
				// an empty string.
				if ( base.GetSystemString("UserLastName") == null )
					return defaultValue;
				else
					return UserLastName;
			}

			public virtual System.Boolean UserLastNameIsNull { get { return (base.GetSystemString("UserLastName") == null); } }

			public virtual System.String UserLastName
			{
				get
				{					
					if ( base.GetSystemString("UserLastName") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserLastName");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserLastName"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserLastName", value))
						OnPropertyChanged("UserLastName");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastName_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserMobileNumber_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserMobileNumber_NVARCHAR_NULL

			public virtual System.String UserMobileNumberOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserMobileNumber") == null )
					return defaultValue;
				else
					return UserMobileNumber;
			}

			public virtual System.Boolean UserMobileNumberIsNull { get { return (base.GetSystemString("UserMobileNumber") == null); } }

			public virtual System.String UserMobileNumber
			{
				get
				{					
					if ( base.GetSystemString("UserMobileNumber") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserMobileNumber");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserMobileNumber"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						// Every character counts toward the limit. With a limit of 10,
						// "+1234567890" (11 characters) is stored as "+123456789".
						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserMobileNumber", value))
						OnPropertyChanged("UserMobileNumber");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserMobileNumber_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserCreatedDate_DATETIME_NotNull
		//Begin replace new string for AutoProperty case - Esque0_UserCreatedDate_DATETIME_NotNull

			public virtual System.DateTime UserCreatedDate
			{
				get
				{
					// .Value throws InvalidOperationException when the column is null, because the
					// property type is non-nullable.
					System.DateTime data = base.GetSystemDateTime("UserCreatedDate").Value;
					// A stored value equal to SqlDateTime.MinValue, 1753-01-01 00:00:00, is
					// returned as DateTime.MinValue, 0001-01-01. Any later instant, even one
					// second later, is returned unchanged.
					if(data ==  (System.DateTime)SqlDateTime.MinValue) return  System.DateTime.MinValue;
					return data;
				}
				
				set
				{
					// Dates before 1753-01-01 lie outside the SqlDateTime range, so they are
					// raised to that floor. Together with the getter this maps all early dates to
					// one value: setting 1700-06-01 stores 1753-01-01, and reading back gives
					// DateTime.MinValue.
					System.DateTime truncValue = value;
					
					//It automatically replaces values less than min adate.
					if(truncValue < (System.DateTime)SqlDateTime.MinValue)
					{
						truncValue = (System.DateTime)SqlDateTime.MinValue;
						// value, not truncValue, is what SetSystemDateTime receives, so the
						// clamped date has to be copied back into it.
						value = truncValue;
					}

					if(base.SetSystemDateTime("UserCreatedDate", value))
						OnPropertyChanged("UserCreatedDate");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserCreatedDate_DATETIME_NotNull
		#endregion
		
		#region Esque0_UserLastLogin_DATETIME_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastLogin_DATETIME_NULL

			public virtual System.DateTime? UserLastLogin
			{
				get
				{
					System.DateTime? data = base.GetSystemDateTime("UserLastLogin");
					// Null passes through as null. Only an exact SqlDateTime.MinValue is mapped to
					// DateTime.MinValue, the same mapping as in UserCreatedDate.
					if(data == (System.DateTime?)SqlDateTime.MinValue) return (System.DateTime?)System.DateTime.MinValue;
					return data;
				}
				
				set
				{
					// Null skips the range check below and clears the column.
					System.DateTime? truncValue = value;

					// Check it against SqlDateTime Min Range in case a column has been set to SqlDateTime and not DateTime
					if(truncValue != null)
					{
						//It automatically replaces values less than min adate.
						if((System.DateTime)truncValue < (System.DateTime)SqlDateTime.MinValue)
						{
							// Example: assigning 1600-01-01 stores 1753-01-01, and the getter then
							// returns DateTime.MinValue.
							truncValue = (System.DateTime?)SqlDateTime.MinValue;
							value = truncValue;
						}
					}

					if(base.SetSystemDateTime("UserLastLogin", value))
						OnPropertyChanged("UserLastLogin");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastLogin_DATETIME_NULL
		#endregion
		
		#region Esque0_UserLastActivity_DATETIME_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastActivity_DATETIME_NULL

			public virtual System.DateTime? UserLastActivity
			{
				get
				{
					System.DateTime? data = base.GetSystemDateTime("UserLastActivity");
					// UserLastActivity reads back the same way: null stays null and the SQL floor
					// becomes DateTime.MinValue.
					if(data == (System.DateTime?)SqlDateTime.MinValue) return (System.DateTime?)System.DateTime.MinValue;
					return data;
				}
				
				set
				{
					System.DateTime? truncValue = value;

					// Check it against SqlDateTime Min Range in case a column has been set to SqlDateTime and not DateTime
					if(truncValue != null)
					{
						//It automatically replaces values less than min adate.
						if((System.DateTime)truncValue < (System.DateTime)SqlDateTime.MinValue)
						{
							truncValue = (System.DateTime?)SqlDateTime.MinValue;
							// Setting DateTime.MinValue here stores 1753-01-01, so comparing a
							// read-back value with DateTime.MinValue finds both clamped and
							// explicitly minimal dates.
							value = truncValue;
						}
					}

					if(base.SetSystemDateTime("UserLastActivity", value))
						OnPropertyChanged("UserLastActivity");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastActivity_DATETIME_NULL
		#endregion
		
		#region Esque0_UserStatus_INT_NotNull
		//Begin replace new string for AutoProperty case - Esque0_UserStatus_INT_NotNull

			public virtual System.Int32 UserStatus
			{
				get
				{
					// .Value throws InvalidOperationException when UserStatus is null, as with
					// IdUser.
					return base.GetSystemInt32("UserStatus").Value;
				}
				
				set
				{	if(base.SetSystemInt32("UserStatus", value))
						OnPropertyChanged("UserStatus");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserStatus_INT_NotNull
		#endregion
		
		#region Esque0_UserLastIdClient_BIGINT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastIdClient_BIGINT_NULL

			public virtual System.Int64? UserLastIdClient
			{
				get
				{
					// A nullable bigint passed straight through, with no range check and no
					// default mapping.
					return base.GetSystemInt64("UserLastIdClient");
				}
				
				set
				{	if(base.SetSystemInt64("UserLastIdClient", value))
						OnPropertyChanged("UserLastIdClient");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastIdClient_BIGINT_NULL
		#endregion
		
		#region Esque0_UserCrc_CHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserCrc_CHAR_NULL

			public virtual System.String UserCrcOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserCrc") == null )
					return defaultValue;
				else
					return UserCrc;
			}

			public virtual System.Boolean UserCrcIsNull { get { return (base.GetSystemString("UserCrc") == null); } }

			public virtual System.String UserCrc
			{
				get
				{					
					// UserCrc uses the same null-to-empty reading as the other string columns; use
					// UserCrcIsNull to tell the two apart.
					if ( base.GetSystemString("UserCrc") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserCrc");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserCrc"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						// The same length lookup as the other string setters;
						// GetColumnLength("UserCrc") returns the limit applied here.
						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserCrc", value))
						OnPropertyChanged("UserCrc");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserCrc_CHAR_NULL
		#endregion
		
		#region Esque0_UserShortName_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserShortName_NVARCHAR_NULL

			public virtual System.String UserShortNameOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserShortName") == null )
					return defaultValue;
				else
					return UserShortName;
			}

			public virtual System.Boolean UserShortNameIsNull { get { return (base.GetSystemString("UserShortName") == null); } }

			public virtual System.String UserShortName
			{
				get
				{					
					// UserShortName reads as String.Empty when null; UserShortNameOrDefaultValue
					// supplies a caller-chosen fallback instead.
					if ( base.GetSystemString("UserShortName") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserShortName");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserShortName"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserShortName", value))
						OnPropertyChanged("UserShortName");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserShortName_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserLastKnownLat_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastKnownLat_NVARCHAR_NULL

			public virtual System.String UserLastKnownLatOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserLastKnownLat") == null )
					return defaultValue;
				else
					return UserLastKnownLat;
			}

			public virtual System.Boolean UserLastKnownLatIsNull { get { return (base.GetSystemString("UserLastKnownLat") == null); } }

			public virtual System.String UserLastKnownLat
			{
				get
				{					
					// UserLastKnownLat holds text, so nothing here checks that it is a number; any
					// string up to the column limit is accepted.
					if ( base.GetSystemString("UserLastKnownLat") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserLastKnownLat");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserLastKnownLat"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserLastKnownLat", value))
						OnPropertyChanged("UserLastKnownLat");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastKnownLat_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserLastKnownLong_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastKnownLong_NVARCHAR_NULL

			public virtual System.String UserLastKnownLongOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserLastKnownLong") == null )
					return defaultValue;
				else
					return UserLastKnownLong;
			}

			public virtual System.Boolean UserLastKnownLongIsNull { get { return (base.GetSystemString("UserLastKnownLong") == null); } }

			public virtual System.String UserLastKnownLong
			{
				get
				{					
					// UserLastKnownLong is handled like UserLastKnownLat: plain text, truncated
					// only by length.
					if ( base.GetSystemString("UserLastKnownLong") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserLastKnownLong");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserLastKnownLong"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserLastKnownLong", value))
						OnPropertyChanged("UserLastKnownLong");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastKnownLong_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserLastKnownLocationTime_DATETIME_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastKnownLocationTime_DATETIME_NULL

			public virtual System.DateTime? UserLastKnownLocationTime
			{
				get
				{
					System.DateTime? data = base.GetSystemDateTime("UserLastKnownLocationTime");
					// Null location times stay null; an exact SqlDateTime.MinValue reads as
					// DateTime.MinValue.
					if(data == (System.DateTime?)SqlDateTime.MinValue) return (System.DateTime?)System.DateTime.MinValue;
					return data;
				}
				
				set
				{
					System.DateTime? truncValue = value;

					// Check it against SqlDateTime Min Range in case a column has been set to SqlDateTime and not DateTime
					if(truncValue != null)
					{
						//It automatically replaces values less than min adate.
						if((System.DateTime)truncValue < (System.DateTime)SqlDateTime.MinValue)
						{
							// A location time earlier than 1753 is stored as 1753-01-01 rather
							// than rejected.
							truncValue = (System.DateTime?)SqlDateTime.MinValue;
							value = truncValue;
						}
					}

					if(base.SetSystemDateTime("UserLastKnownLocationTime", value))
						OnPropertyChanged("UserLastKnownLocationTime");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastKnownLocationTime_DATETIME_NULL
		#endregion
		
		#region Esque0_UserLastKnownLocationCrc_CHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastKnownLocationCrc_CHAR_NULL

			public virtual System.String UserLastKnownLocationCrcOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserLastKnownLocationCrc") == null )
					return defaultValue;
				else
					return UserLastKnownLocationCrc;
			}

			public virtual System.Boolean UserLastKnownLocationCrcIsNull { get { return (base.GetSystemString("UserLastKnownLocationCrc") == null); } }

			public virtual System.String UserLastKnownLocationCrc
			{
				get
				{					
					if ( base.GetSystemString("UserLastKnownLocationCrc") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserLastKnownLocationCrc");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserLastKnownLocationCrc"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserLastKnownLocationCrc", value))
						OnPropertyChanged("UserLastKnownLocationCrc");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastKnownLocationCrc_CHAR_NULL
		#endregion
		
		#region Esque0_UserCurrentIdZone_BIGINT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserCurrentIdZone_BIGINT_NULL

			public virtual System.Int64? UserCurrentIdZone
			{
				get
				{
					// A nullable bigint read with no conversion; null means the column holds no
					// value.
					return base.GetSystemInt64("UserCurrentIdZone");
				}
				
				set
				{	if(base.SetSystemInt64("UserCurrentIdZone", value))
						OnPropertyChanged("UserCurrentIdZone");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserCurrentIdZone_BIGINT_NULL
		#endregion
		
		#region Esque0_UserTimeZone_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserTimeZone_NVARCHAR_NULL

			public virtual System.String UserTimeZoneOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserTimeZone") == null )
					return defaultValue;
				else
					return UserTimeZone;
			}

			public virtual System.Boolean UserTimeZoneIsNull { get { return (base.GetSystemString("UserTimeZone") == null); } }

			public virtual System.String UserTimeZone
			{
				get
				{					
					if ( base.GetSystemString("UserTimeZone") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserTimeZone");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserTimeZone"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// Receives the value after truncation; OnPropertyChanged runs only when
					// SetSystemString reports true.
					if(base.SetSystemString("UserTimeZone", value))
						OnPropertyChanged("UserTimeZone");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserTimeZone_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserItSupportOnly_BIT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserItSupportOnly_BIT_NULL

			public virtual System.Boolean? UserItSupportOnly
			{
				get
				{
					// Three states: true, false or null. A caller that tests == true treats null
					// the same as false.
					return base.GetSystemBoolean("UserItSupportOnly");
				}
				
				set
				{	if(base.SetSystemBoolean("UserItSupportOnly", value))
						OnPropertyChanged("UserItSupportOnly");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserItSupportOnly_BIT_NULL
		#endregion
		
		#region Esque0_UserLastLoginUrl_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastLoginUrl_NVARCHAR_NULL

			public virtual System.String UserLastLoginUrlOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserLastLoginUrl") == null )
					return defaultValue;
				else
					return UserLastLoginUrl;
			}

			public virtual System.Boolean UserLastLoginUrlIsNull { get { return (base.GetSystemString("UserLastLoginUrl") == null); } }

			public virtual System.String UserLastLoginUrl
			{
				get
				{					
					if ( base.GetSystemString("UserLastLoginUrl") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserLastLoginUrl");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserLastLoginUrl"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// UserLastLoginUrl text longer than the column limit is cut at the limit
					// without any notice to the caller.
					if(base.SetSystemString("UserLastLoginUrl", value))
						OnPropertyChanged("UserLastLoginUrl");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastLoginUrl_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserEmployeeCode_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserEmployeeCode_NVARCHAR_NULL

			public virtual System.String UserEmployeeCodeOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserEmployeeCode") == null )
					return defaultValue;
				else
					return UserEmployeeCode;
			}

			public virtual System.Boolean UserEmployeeCodeIsNull { get { return (base.GetSystemString("UserEmployeeCode") == null); } }

			public virtual System.String UserEmployeeCode
			{
				get
				{					
					if ( base.GetSystemString("UserEmployeeCode") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserEmployeeCode");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserEmployeeCode"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// UserEmployeeCode follows the same truncation and notification rules as the
					// other string setters.
					if(base.SetSystemString("UserEmployeeCode", value))
						OnPropertyChanged("UserEmployeeCode");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserEmployeeCode_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserChatGroups_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserChatGroups_NVARCHAR_NULL

			public virtual System.String UserChatGroupsOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserChatGroups") == null )
					return defaultValue;
				else
					return UserChatGroups;
			}

			public virtual System.Boolean UserChatGroupsIsNull { get { return (base.GetSystemString("UserChatGroups") == null); } }

			public virtual System.String UserChatGroups
			{
				get
				{					
					if ( base.GetSystemString("UserChatGroups") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserChatGroups");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserChatGroups"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// UserChatGroups is stored as a single string; any structure inside it is not
					// checked here.
					if(base.SetSystemString("UserChatGroups", value))
						OnPropertyChanged("UserChatGroups");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserChatGroups_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserTermsOfServiceAcceptance_DATETIME_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserTermsOfServiceAcceptance_DATETIME_NULL

			public virtual System.DateTime? UserTermsOfServiceAcceptance
			{
				get
				{
					System.DateTime? data = base.GetSystemDateTime("UserTermsOfServiceAcceptance");
					// Terms-of-service acceptance uses the same date mapping: null stays null and
					// the SQL floor reads as DateTime.MinValue.
					if(data == (System.DateTime?)SqlDateTime.MinValue) return (System.DateTime?)System.DateTime.MinValue;
					return data;
				}
				
				set
				{
					System.DateTime? truncValue = value;

					// Check it against SqlDateTime Min Range in case a column has been set to SqlDateTime and not DateTime
					if(truncValue != null)
					{
						//It automatically replaces values less than min adate.
						if((System.DateTime)truncValue < (System.DateTime)SqlDateTime.MinValue)
						{
							// An acceptance date before 1753 is raised to 1753-01-01 before it is
							// stored.
							truncValue = (System.DateTime?)SqlDateTime.MinValue;
							value = truncValue;
						}
					}

					if(base.SetSystemDateTime("UserTermsOfServiceAcceptance", value))
						OnPropertyChanged("UserTermsOfServiceAcceptance");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserTermsOfServiceAcceptance_DATETIME_NULL
		#endregion
		
		#region Esque0_UserTermsOfServiceInfo_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserTermsOfServiceInfo_NVARCHAR_NULL

			public virtual System.String UserTermsOfServiceInfoOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserTermsOfServiceInfo") == null )
					return defaultValue;
				else
					return UserTermsOfServiceInfo;
			}

			public virtual System.Boolean UserTermsOfServiceInfoIsNull { get { return (base.GetSystemString("UserTermsOfServiceInfo") == null); } }

			public virtual System.String UserTermsOfServiceInfo
			{
				get
				{					
					if ( base.GetSystemString("UserTermsOfServiceInfo") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserTermsOfServiceInfo");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserTermsOfServiceInfo"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// UserTermsOfServiceInfo keeps only the first characters up to the column
					// limit.
					if(base.SetSystemString("UserTermsOfServiceInfo", value))
						OnPropertyChanged("UserTermsOfServiceInfo");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserTermsOfServiceInfo_NVARCHAR_NULL
		#endregion
		
		#region Esque0_GoogleTwoFactorEnabled_BIT_NULL
		//Begin replace new string for AutoProperty case - Esque0_GoogleTwoFactorEnabled_BIT_NULL

			public virtual System.Boolean? GoogleTwoFactorEnabled
			{
				get
				{
					// A nullable bit column: null, true or false is returned as stored.
					return base.GetSystemBoolean("GoogleTwoFactorEnabled");
				}
				
				set
				{	if(base.SetSystemBoolean("GoogleTwoFactorEnabled", value))
						OnPropertyChanged("GoogleTwoFactorEnabled");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_GoogleTwoFactorEnabled_BIT_NULL
		#endregion
		
		#region Esque0_GoogleTwoFactorSecretKey_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_GoogleTwoFactorSecretKey_NVARCHAR_NULL

			public virtual System.String GoogleTwoFactorSecretKeyOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("GoogleTwoFactorSecretKey") == null )
					return defaultValue;
				else
					return GoogleTwoFactorSecretKey;
			}

			public virtual System.Boolean GoogleTwoFactorSecretKeyIsNull { get { return (base.GetSystemString("GoogleTwoFactorSecretKey") == null); } }

			public virtual System.String GoogleTwoFactorSecretKey
			{
				get
				{					
					// A null value reads as String.Empty, so GoogleTwoFactorSecretKeyIsNull is the
					// way to tell whether any value is stored.
					if ( base.GetSystemString("GoogleTwoFactorSecretKey") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("GoogleTwoFactorSecretKey");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("GoogleTwoFactorSecretKey"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("GoogleTwoFactorSecretKey", value))
						OnPropertyChanged("GoogleTwoFactorSecretKey");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_GoogleTwoFactorSecretKey_NVARCHAR_NULL
		#endregion
		
		#region Esque0_GoogleTwoFactorRequired_BIT_NULL
		//Begin replace new string for AutoProperty case - Esque0_GoogleTwoFactorRequired_BIT_NULL

			public virtual System.Boolean? GoogleTwoFactorRequired
			{
				get
				{
					// Same three-state read as GoogleTwoFactorEnabled; null is neither true nor
					// false.
					return base.GetSystemBoolean("GoogleTwoFactorRequired");
				}
				
				set
				{	if(base.SetSystemBoolean("GoogleTwoFactorRequired", value))
						OnPropertyChanged("GoogleTwoFactorRequired");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_GoogleTwoFactorRequired_BIT_NULL
		#endregion
		
		#region Esque0_UserTogglId_INT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserTogglId_INT_NULL

			public virtual System.Int32? UserTogglId
			{
				get
				{
					// A nullable int column passed straight through.
					return base.GetSystemInt32("UserTogglId");
				}
				
				set
				{	if(base.SetSystemInt32("UserTogglId", value))
						OnPropertyChanged("UserTogglId");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserTogglId_INT_NULL
		#endregion
		
		#region Esque0_UserBiCrc_CHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserBiCrc_CHAR_NULL

			public virtual System.String UserBiCrcOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("UserBiCrc") == null )
					return defaultValue;
				else
					return UserBiCrc;
			}

			public virtual System.Boolean UserBiCrcIsNull { get { return (base.GetSystemString("UserBiCrc") == null); } }

			public virtual System.String UserBiCrc
			{
				get
				{					
					if ( base.GetSystemString("UserBiCrc") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("UserBiCrc");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("UserBiCrc"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					if(base.SetSystemString("UserBiCrc", value))
						OnPropertyChanged("UserBiCrc");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserBiCrc_CHAR_NULL
		#endregion
		
		#region Esque0_UserForceArchiveDatabaseGroup_INT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserForceArchiveDatabaseGroup_INT_NULL

			public virtual System.Int32? UserForceArchiveDatabaseGroup
			{
				get
				{
					// A nullable int column read with no conversion. The stored number is not
					// connected to forceDatabaseGroup by any code in this class.
					return base.GetSystemInt32("UserForceArchiveDatabaseGroup");
				}
				
				set
				{	if(base.SetSystemInt32("UserForceArchiveDatabaseGroup", value))
						OnPropertyChanged("UserForceArchiveDatabaseGroup");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserForceArchiveDatabaseGroup_INT_NULL
		#endregion
		
		#region Esque0_PlivoEndpoint_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_PlivoEndpoint_NVARCHAR_NULL

			public virtual System.String PlivoEndpointOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("PlivoEndpoint") == null )
					return defaultValue;
				else
					return PlivoEndpoint;
			}

			public virtual System.Boolean PlivoEndpointIsNull { get { return (base.GetSystemString("PlivoEndpoint") == null); } }

			public virtual System.String PlivoEndpoint
			{
				get
				{					
					if ( base.GetSystemString("PlivoEndpoint") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("PlivoEndpoint");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PlivoEndpoint"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// PlivoEndpoint text is truncated to the column limit before the change check.
					if(base.SetSystemString("PlivoEndpoint", value))
						OnPropertyChanged("PlivoEndpoint");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_PlivoEndpoint_NVARCHAR_NULL
		#endregion
		
		#region Esque0_DuoUserName_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_DuoUserName_NVARCHAR_NULL

			public virtual System.String DuoUserNameOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("DuoUserName") == null )
					return defaultValue;
				else
					return DuoUserName;
			}

			public virtual System.Boolean DuoUserNameIsNull { get { return (base.GetSystemString("DuoUserName") == null); } }

			public virtual System.String DuoUserName
			{
				get
				{					
					if ( base.GetSystemString("DuoUserName") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("DuoUserName");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DuoUserName"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// DuoUserName follows the same truncate-then-store path.
					if(base.SetSystemString("DuoUserName", value))
						OnPropertyChanged("DuoUserName");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_DuoUserName_NVARCHAR_NULL
		#endregion
		
		#region Esque0_DuoTxnId_NVARCHAR_NULL
		//Begin replace new string for AutoProperty case - Esque0_DuoTxnId_NVARCHAR_NULL

			public virtual System.String DuoTxnIdOrDefaultValue(System.String defaultValue)
			{
				if ( base.GetSystemString("DuoTxnId") == null )
					return defaultValue;
				else
					return DuoTxnId;
			}

			public virtual System.Boolean DuoTxnIdIsNull { get { return (base.GetSystemString("DuoTxnId") == null); } }

			public virtual System.String DuoTxnId
			{
				get
				{					
					if ( base.GetSystemString("DuoTxnId") == null )
						return String.Empty;
					else
						return (System.String)base.GetSystemString("DuoTxnId");
				}
				
				set
				{
						// Validate the value with the MaxLengthAttribute
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DuoTxnId"); 
					if (col != null)
					{
						int maxLength = (int)col.CharacterMaxLength;

						if (value != null && value.Length > maxLength)
							if (maxLength > 0)
								value = value.Substring(0, maxLength);
					}

					// DuoTxnId follows the same truncate-then-store path.
					if(base.SetSystemString("DuoTxnId", value))
						OnPropertyChanged("DuoTxnId");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_DuoTxnId_NVARCHAR_NULL
		#endregion
		
		#region Esque0_UserLastKnownIdVehicle_BIGINT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserLastKnownIdVehicle_BIGINT_NULL

			public virtual System.Int64? UserLastKnownIdVehicle
			{
				get
				{
					// A nullable bigint passed straight through.
					return base.GetSystemInt64("UserLastKnownIdVehicle");
				}
				
				set
				{	if(base.SetSystemInt64("UserLastKnownIdVehicle", value))
						OnPropertyChanged("UserLastKnownIdVehicle");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserLastKnownIdVehicle_BIGINT_NULL
		#endregion
		
		#region Esque0_UserForcePwdReset_BIT_NULL
		//Begin replace new string for AutoProperty case - Esque0_UserForcePwdReset_BIT_NULL

			public virtual System.Boolean? UserForcePwdReset
			{
				get
				{
					// A nullable bit column; null is kept distinct from false.
					return base.GetSystemBoolean("UserForcePwdReset");
				}
				
				set
				{	if(base.SetSystemBoolean("UserForcePwdReset", value))
						OnPropertyChanged("UserForcePwdReset");					
				}
			}

		//End replace new string for AutoProperty case - Esque0_UserForcePwdReset_BIT_NULL
		#endregion
		
		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use and then reused. Because the backing field is
				// NonSerialized, a deserialized entity starts with it null, and this getter builds
				// a new wrapper.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over one entity's typed properties. Each getter formats the typed value with
		/// Convert.ToString, and each setter parses text and assigns it through the entity's
		/// property, so truncation, date clamping and change notification still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUser entity)
			{
				this.entity = entity;
			}			

			
			public System.String IdUser
			{
				get
				{
					// Reading this throws InvalidOperationException when IdUser is null, because
					// the typed getter calls .Value.
					System.Int64? data = entity.IdUser;
					// Convert.ToString formats with the current culture; an IdUser of 42 gives
					// "42".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored and IdUser keeps its value. Other text is
					// parsed by Convert.ToInt64, which throws FormatException for "12a" and
					// OverflowException beyond the Int64 range.
					if(value != null && value.Length > 0)
					{
						entity.IdUser = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdUserAsp
			{
				get
				{
					System.String data = entity.IdUserAsp;
					// The typed getter never returns null, so a null column reads as an empty
					// string here as well.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text stores null rather than an empty string. After
					// str.IdUserAsp = "", the typed IdUserAsp returns String.Empty while the
					// column holds null.
					if(value == null || value.Length == 0)
						entity.IdUserAsp = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.IdUserAsp = null;
						}
						else
						{
							// Non-empty text goes through the typed setter, where it can be
							// truncated to the column limit.
							entity.IdUserAsp = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserEmailAddress
			{
				get
				{
					System.String data = entity.UserEmailAddress;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears UserEmailAddress to null, which makes
					// UserEmailAddressIsNull true.
					if(value == null || value.Length == 0)
						entity.UserEmailAddress = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserEmailAddress = null;
						}
						else
						{
							entity.UserEmailAddress = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserFirstName
			{
				get
				{
					System.String data = entity.UserFirstName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserFirstName = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserFirstName = null;
						}
						else
						{
							entity.UserFirstName = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserLastName
			{
				get
				{
					System.String data = entity.UserLastName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastName = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserLastName = null;
						}
						else
						{
							entity.UserLastName = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserMobileNumber
			{
				get
				{
					System.String data = entity.UserMobileNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserMobileNumber = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserMobileNumber = null;
						}
						else
						{
							entity.UserMobileNumber = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserCreatedDate
			{
				get
				{
					// The typed DateTime is wrapped in a nullable that is never null, so this
					// getter always formats a date.
					System.DateTime? data = entity.UserCreatedDate;
					// Formatted with the current culture's general date pattern, so the text
					// differs between cultures. A date stored as 1753-01-01 comes back as
					// DateTime.MinValue and formats as a year-0001 date.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the creation date unchanged. Other text is parsed by
					// Convert.ToDateTime in the current culture, so "03/04/2020" names different
					// days under different cultures, and unparseable text throws FormatException.
					if(value != null && value.Length > 0)
					{
						entity.UserCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String UserLastLogin
			{
				get
				{
					System.DateTime? data = entity.UserLastLogin;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears UserLastLogin. Otherwise the text is parsed in the current
					// culture, and the typed setter then raises any date before 1753 to the floor.
					if(value == null || value.Length == 0)
						entity.UserLastLogin = null;
					else
					{
						DateTime? tmpVal = Convert.ToDateTime(value);
						if(tmpVal == null)
						{
							entity.UserLastLogin = null;
						}
						else
						{
							entity.UserLastLogin = Convert.ToDateTime(value);
						}
					}
				}
			}
				
			public System.String UserLastActivity
			{
				get
				{
					System.DateTime? data = entity.UserLastActivity;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastActivity = null;
					else
					{
						// Same parsing as UserLastLogin; "1600-01-01" is parsed and then stored as
						// 1753-01-01.
						DateTime? tmpVal = Convert.ToDateTime(value);
						if(tmpVal == null)
						{
							entity.UserLastActivity = null;
						}
						else
						{
							entity.UserLastActivity = Convert.ToDateTime(value);
						}
					}
				}
			}
				
			public System.String UserStatus
			{
				get
				{
					System.Int32? data = entity.UserStatus;
					// UserStatus is non-nullable, so a value is always formatted, and reading a
					// null column throws in the typed getter.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves UserStatus unchanged; "3" stores 3; "3.5" throws
					// FormatException.
					if(value != null && value.Length > 0)
					{
						entity.UserStatus = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String UserLastIdClient
			{
				get
				{
					System.Int64? data = entity.UserLastIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears UserLastIdClient; "7" stores 7.
					if(value == null || value.Length == 0)
						entity.UserLastIdClient = null;
					else
					{
						Int64? tmpVal = Convert.ToInt64(value);
						if(tmpVal == null)
						{
							entity.UserLastIdClient = null;
						}
						else
						{
							entity.UserLastIdClient = Convert.ToInt64(value);
						}
					}
				}
			}
				
			public System.String UserCrc
			{
				get
				{
					System.String data = entity.UserCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserCrc = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserCrc = null;
						}
						else
						{
							entity.UserCrc = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserShortName
			{
				get
				{
					System.String data = entity.UserShortName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserShortName = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserShortName = null;
						}
						else
						{
							entity.UserShortName = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserLastKnownLat
			{
				get
				{
					System.String data = entity.UserLastKnownLat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastKnownLat = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserLastKnownLat = null;
						}
						else
						{
							entity.UserLastKnownLat = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserLastKnownLong
			{
				get
				{
					System.String data = entity.UserLastKnownLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastKnownLong = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserLastKnownLong = null;
						}
						else
						{
							entity.UserLastKnownLong = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserLastKnownLocationTime
			{
				get
				{
					System.DateTime? data = entity.UserLastKnownLocationTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastKnownLocationTime = null;
					else
					{
						// Location times parse with Convert.ToDateTime, so the text must match the
						// current culture's date formats.
						DateTime? tmpVal = Convert.ToDateTime(value);
						if(tmpVal == null)
						{
							entity.UserLastKnownLocationTime = null;
						}
						else
						{
							entity.UserLastKnownLocationTime = Convert.ToDateTime(value);
						}
					}
				}
			}
				
			public System.String UserLastKnownLocationCrc
			{
				get
				{
					System.String data = entity.UserLastKnownLocationCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastKnownLocationCrc = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserLastKnownLocationCrc = null;
						}
						else
						{
							entity.UserLastKnownLocationCrc = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserCurrentIdZone
			{
				get
				{
					System.Int64? data = entity.UserCurrentIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserCurrentIdZone = null;
					else
					{
						// UserCurrentIdZone text must be a whole number in the Int64 range, or
						// Convert.ToInt64 throws.
						Int64? tmpVal = Convert.ToInt64(value);
						if(tmpVal == null)
						{
							entity.UserCurrentIdZone = null;
						}
						else
						{
							entity.UserCurrentIdZone = Convert.ToInt64(value);
						}
					}
				}
			}
				
			public System.String UserTimeZone
			{
				get
				{
					System.String data = entity.UserTimeZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserTimeZone = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserTimeZone = null;
						}
						else
						{
							entity.UserTimeZone = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserItSupportOnly
			{
				get
				{
					System.Boolean? data = entity.UserItSupportOnly;
					// Convert.ToString on a Boolean gives "True" or "False", which the setter
					// below accepts back.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the flag. Convert.ToBoolean accepts only "true" or "false"
					// in any letter case, with surrounding whitespace allowed; "1" or "yes" throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.UserItSupportOnly = null;
					else
					{
						Boolean? tmpVal = Convert.ToBoolean(value);
						if(tmpVal == null)
						{
							entity.UserItSupportOnly = null;
						}
						else
						{
							entity.UserItSupportOnly = Convert.ToBoolean(value);
						}
					}
				}
			}
				
			public System.String UserLastLoginUrl
			{
				get
				{
					System.String data = entity.UserLastLoginUrl;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastLoginUrl = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserLastLoginUrl = null;
						}
						else
						{
							entity.UserLastLoginUrl = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserEmployeeCode
			{
				get
				{
					System.String data = entity.UserEmployeeCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserEmployeeCode = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserEmployeeCode = null;
						}
						else
						{
							entity.UserEmployeeCode = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserChatGroups
			{
				get
				{
					System.String data = entity.UserChatGroups;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserChatGroups = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserChatGroups = null;
						}
						else
						{
							entity.UserChatGroups = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserTermsOfServiceAcceptance
			{
				get
				{
					System.DateTime? data = entity.UserTermsOfServiceAcceptance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserTermsOfServiceAcceptance = null;
					else
					{
						// An acceptance date given as text is parsed and then clamped by the typed
						// setter, like the other nullable dates.
						DateTime? tmpVal = Convert.ToDateTime(value);
						if(tmpVal == null)
						{
							entity.UserTermsOfServiceAcceptance = null;
						}
						else
						{
							entity.UserTermsOfServiceAcceptance = Convert.ToDateTime(value);
						}
					}
				}
			}
				
			public System.String UserTermsOfServiceInfo
			{
				get
				{
					System.String data = entity.UserTermsOfServiceInfo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserTermsOfServiceInfo = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserTermsOfServiceInfo = null;
						}
						else
						{
							entity.UserTermsOfServiceInfo = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String GoogleTwoFactorEnabled
			{
				get
				{
					System.Boolean? data = entity.GoogleTwoFactorEnabled;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GoogleTwoFactorEnabled = null;
					else
					{
						// Same Boolean parsing as UserItSupportOnly: "TRUE" sets true, and "on"
						// throws FormatException.
						Boolean? tmpVal = Convert.ToBoolean(value);
						if(tmpVal == null)
						{
							entity.GoogleTwoFactorEnabled = null;
						}
						else
						{
							entity.GoogleTwoFactorEnabled = Convert.ToBoolean(value);
						}
					}
				}
			}
				
			public System.String GoogleTwoFactorSecretKey
			{
				get
				{
					System.String data = entity.GoogleTwoFactorSecretKey;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GoogleTwoFactorSecretKey = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.GoogleTwoFactorSecretKey = null;
						}
						else
						{
							entity.GoogleTwoFactorSecretKey = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String GoogleTwoFactorRequired
			{
				get
				{
					System.Boolean? data = entity.GoogleTwoFactorRequired;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GoogleTwoFactorRequired = null;
					else
					{
						// GoogleTwoFactorRequired uses the same three-way text rule: empty text
						// gives null, and "true" or "false" set the flag.
						Boolean? tmpVal = Convert.ToBoolean(value);
						if(tmpVal == null)
						{
							entity.GoogleTwoFactorRequired = null;
						}
						else
						{
							entity.GoogleTwoFactorRequired = Convert.ToBoolean(value);
						}
					}
				}
			}
				
			public System.String UserTogglId
			{
				get
				{
					System.Int32? data = entity.UserTogglId;
					// UserTogglId formats as plain digits, or as an empty string when null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserTogglId = null;
					else
					{
						// Text outside the Int32 range, such as "3000000000", throws
						// OverflowException.
						Int32? tmpVal = Convert.ToInt32(value);
						if(tmpVal == null)
						{
							entity.UserTogglId = null;
						}
						else
						{
							entity.UserTogglId = Convert.ToInt32(value);
						}
					}
				}
			}
				
			public System.String UserBiCrc
			{
				get
				{
					System.String data = entity.UserBiCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBiCrc = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.UserBiCrc = null;
						}
						else
						{
							entity.UserBiCrc = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserForceArchiveDatabaseGroup
			{
				get
				{
					System.Int32? data = entity.UserForceArchiveDatabaseGroup;
					// A null UserForceArchiveDatabaseGroup reads as an empty string rather than
					// "0".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserForceArchiveDatabaseGroup = null;
					else
					{
						// Empty text clears the column; "2" stores 2 through the typed setter.
						Int32? tmpVal = Convert.ToInt32(value);
						if(tmpVal == null)
						{
							entity.UserForceArchiveDatabaseGroup = null;
						}
						else
						{
							entity.UserForceArchiveDatabaseGroup = Convert.ToInt32(value);
						}
					}
				}
			}
				
			public System.String PlivoEndpoint
			{
				get
				{
					System.String data = entity.PlivoEndpoint;
					// A null PlivoEndpoint reads as an empty string, matching the typed getter.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PlivoEndpoint = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.PlivoEndpoint = null;
						}
						else
						{
							entity.PlivoEndpoint = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String DuoUserName
			{
				get
				{
					System.String data = entity.DuoUserName;
					// A null DuoUserName reads as an empty string, matching the typed getter.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DuoUserName = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.DuoUserName = null;
						}
						else
						{
							entity.DuoUserName = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String DuoTxnId
			{
				get
				{
					System.String data = entity.DuoTxnId;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, not an empty string, so DuoTxnIdIsNull becomes true.
					if(value == null || value.Length == 0)
						entity.DuoTxnId = null;
					else
					{
						System.String tmpVal = Convert.ToString(value);
						if(tmpVal == null)
						{
							entity.DuoTxnId = null;
						}
						else
						{
							entity.DuoTxnId = Convert.ToString(value);
						}
					}
				}
			}
				
			public System.String UserLastKnownIdVehicle
			{
				get
				{
					System.Int64? data = entity.UserLastKnownIdVehicle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserLastKnownIdVehicle = null;
					else
					{
						// UserLastKnownIdVehicle text must fit Int64; "-1" is accepted and stored
						// as -1.
						Int64? tmpVal = Convert.ToInt64(value);
						if(tmpVal == null)
						{
							entity.UserLastKnownIdVehicle = null;
						}
						else
						{
							entity.UserLastKnownIdVehicle = Convert.ToInt64(value);
						}
					}
				}
			}
				
			public System.String UserForcePwdReset
			{
				get
				{
					System.Boolean? data = entity.UserForcePwdReset;
					// Yields "True", "False" or an empty string for null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserForcePwdReset = null;
					else
					{
						// "false" stores false, while empty text stores null; the two remain
						// distinct in the column.
						Boolean? tmpVal = Convert.ToBoolean(value);
						if(tmpVal == null)
						{
							entity.UserForcePwdReset = null;
						}
						else
						{
							entity.UserForcePwdReset = Convert.ToBoolean(value);
						}
					}
				}
			}
			

			/// <summary>
			/// Set once by the constructor. Every property of this wrapper reads and writes through
			/// it, so repeated uses of str act on the same entity.
			/// </summary>
			private esUser entity;
		}

		/// <summary>
		/// Excluded from serialization; the str getter recreates it after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Meta

		protected override IMetadata Meta
		{
			// Source of the column lookups used by SetProperty, the string setters and
			// GetColumnLength. Each access calls UserMetadata.Meta(), and this class keeps no copy
			// of its result.
			get { return UserMetadata.Meta(); }
		}

		#endregion
		
	
		
		#region Query Logic		
		
		/// <summary>
		/// Links a query to this entity by setting its load callback to this entity's
		/// OnQueryLoaded. A query with no connection yet takes the entity's connection, and a query
		/// that already has one keeps it.
		/// </summary>
		protected void InitQuery(UserQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Query last created by the Query property or passed to Load; later reads of Query reuse
		/// it.
		/// </summary>
		private UserQuery query;
		
		#endregion
		
	    #region IntelliSenseQueryHelper <ARCPT_AQUser>Query</ARCPT_AQUser>
		/// <summary>
		/// This property is the heart of the 'My' classes and provides most of the functionality you
		/// will need when dealing with quering the database. When you execute a .Load(query) you
		/// are populating the current 'My' class with a dataset.
		/// </summary>
		public UserQuery Query
		{
			get
			{
				// Built once. The connection name is copied before InitQuery runs, so the entity's
				// name at that moment, including one set by ForceDataBaseGroup, is fixed into the
				// cached query. Later ForceDataBaseGroup calls do not refresh it.
				if (this.query == null)
				{
					this.query = new UserQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
		
				return this.query;
			}
		}
		#endregion
		
		#region QueryLoad
		
		/// <summary>
		/// <para>Loads an entity from the database based on the contents of the 'query'.</para>
		/// <para>You create a query via 'MyClass.Query' and then populate the Where, OrderBy 
		/// and the other helper classes that 'Query' class. You can then pass that query to 
		/// this method.</para>
		/// <para>If the query returned more than one record then the first one is used to
		/// populate the current 'My' class.</para>
		/// </summary>
		/// <param name="query">The query that will be used to load the object.</param>
		/// <returns>True if the query found a record to load.</returns> 
		public bool Load(UserQuery query)
	    {
			// UTC timestamps are taken around the query's own Load, so the logged span covers only
			// execution. A null query argument makes InitQuery throw NullReferenceException when
			// it sets the load callback.
			DateTime qSTART = DateTime.UtcNow;
			this.query = query;
			// Runs even for a query that was already set up; it fills in a connection only when
			// the query lacks one, so a connection the caller chose for the query is kept.
			this.InitQuery(this.query);

			// Query returns the just-stored query because the field is now non-null, so the
			// caller's query is the one executed.
			bool r = this.Query.Load();
			DateTime qSTOP  = DateTime.UtcNow;

			
			// Logged whether or not a row was found, with 1 as the count argument and the SQL text
			// from es.LastQuery. If the query's Load throws, nothing is logged.
			User.LogDatabasePerformance(qSTART, qSTOP, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return r;
	    }
    	
		#endregion 
		
		#region Properties for ESTL support
		// These Properties Exist For EntitySpaces TemplateLogic CodeSmith Templates
		// They are for Tablix, Countex, and Editex Purposes
		
		public int GetColumnLength(string columnName)
		{
			// Returns the same limit the string setters truncate to, so a caller can check a
			// length before assigning. An unknown property name yields 0, as does a column whose
			// metadata limit is 0.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName); 
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}
		#endregion	
	}
}
