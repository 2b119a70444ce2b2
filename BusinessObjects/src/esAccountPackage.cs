/*
 * Implements an abstract EntitySpaces entity for AccountPackage rows. Typed properties read and
 * write column values through the esEntity base, and the nested esStrings view converts each one
 * to and from text. A connection name is taken from SessionData when the object is constructed and
 * again each time ForceDataBaseGroup is called. LoadByPrimaryKey then sends the load either to a
 * dynamic query built with that group or to a stored procedure. SetProperty sends strings and
 * nulls through the esStrings converters and typed values straight to the properties. Every load
 * ends in Load(AccountPackageQuery), which wires the query to this entity and logs how long it
 * took.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Serializable entity base. The esStrings cache is excluded from serialization and rebuilt
	/// when needed, while forceDatabaseGroup is serialized with the object.
	/// </summary>
	[Serializable]
	abstract public class esAccountPackage : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when a connection name is chosen. It holds the int
		/// default 0 until ForceDataBaseGroup assigns it, so the constructor always asks for group
		/// 0. LoadByPrimaryKeyDynamic also hands it to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;

		public esAccountPackage() {
			// Runs before any caller can set forceDatabaseGroup, so the first connection name is
			// always the one for group 0. The two trailing strings are passed to GetSqlConnName as
			// given.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "Constructor");
		}
			
		/// <summary>
		/// Call this before loading and before first reading Query. It stores the group and
		/// recomputes the entity's connection name, but a Query object that is already cached keeps
		/// the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AccountPackage", "ForceDataBaseGroup");
		}			
		
		/// <summary>
		/// Returns the base column value only after passing it, with its column name, through
		/// GlobalMetadata.GetColumnCheck. Callers get that check's result, not the raw stored
		/// value.
		/// </summary>
		public object GetColumn(string columnName) {
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the entity's own connection setting: DynamicSQL builds a query,
		/// and any other access type calls the stored procedure. The bool returned by Load is
		/// passed back unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idAccountPackage)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idAccountPackage); 
			else 
				return this.LoadByPrimaryKeyStoredProcedure(idAccountPackage);
		}
		
		/// <summary>
		/// Same routing as the overload above, except that the caller's sqlAccessType decides the
		/// path and the connection's own setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idAccountPackage)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idAccountPackage); 
			else 
				return this.LoadByPrimaryKeyStoredProcedure(idAccountPackage);
		}

		/// <summary>
		/// Builds a fresh AccountPackageQuery instead of reusing Query, so the forced group and
		/// ReadWriteDb apply to this load. The query's final connection name is copied onto the
		/// entity before Load, which keeps the entity and its query on the same name.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idAccountPackage)
		{
		AccountPackageQuery query = new AccountPackageQuery();
		// Runs first so that the connection name copied two lines below reflects this entity's
		// group.
		query.ForceDataBaseGroup(forceDatabaseGroup);
		query.ReadWriteDb();
		// Copied after ReadWriteDb, so the entity records the name the query ends up with, not the
		// one set in the constructor.
		this.es.Connection.Name = query.es2.Connection.Name;
		// Filters on the primary key, so at most one row can match.
		query.Where(query.IdAccountPackage == idAccountPackage);
		return this.Load(query);		
		}

		/// <summary>
		/// Passes the key as the IdAccountPackage parameter to the procedure named by
		/// es.spLoadByPrimaryKey. This path applies no group beyond the connection name already on
		/// the entity.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idAccountPackage)
		{
			esParameters parms = new esParameters();
			parms.Add("IdAccountPackage", idAccountPackage);
			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region IDictionary Members

		/// <summary>
		/// Applies each dictionary key through SetProperty in enumeration order. The foreach casts
		/// every key to string, so a non-string key throws InvalidCastException. An unknown name
		/// throws from SetProperty, and any properties set before it stay changed.
		/// </summary>
		public override void SetProperties(IDictionary values) 
		{
			foreach (string propertyName in values.Keys) {
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolves a name in three steps. A property name listed in metadata gets typed or text
		/// conversion, a name the entity holds only as a column is stored raw through SetColumn,
		/// and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{				
				// Nulls and strings go through the esStrings converters, which parse text into the
				// column type. For example, "42" for IdClient becomes 42L. Null or "" stores null
				// for a nullable column, but leaves IdAccountPackage, AccountPackageCreatedDate,
				// AccountPackageStatus and AccountPackageType unchanged.
				if (value == null || value is string) {
										// Names found in metadata but not listed in this switch
										// are ignored without error.
										switch (name)
					{
												// The cast is safe here because this branch admits
												// only null or string values.
												case "IdAccountPackage": this.str.IdAccountPackage = (string)value; break;						
											case "IdClient": this.str.IdClient = (string)value; break;						
											// Parsed by Convert.ToDateTime under the current
											// thread culture, so which text formats are accepted
											// depends on that culture.
											case "AccountPackageCreatedDate": this.str.AccountPackageCreatedDate = (string)value; break;						
											case "AccountPackageCreatedIdUser": this.str.AccountPackageCreatedIdUser = (string)value; break;						
											case "AccountPackageStatus": this.str.AccountPackageStatus = (string)value; break;						
											case "AccountPackageType": this.str.AccountPackageType = (string)value; break;						
											case "AccountPackageTitle": this.str.AccountPackageTitle = (string)value; break;						
											case "AccountPackageUserName": this.str.AccountPackageUserName = (string)value; break;						
											case "AccountPackagePassword": this.str.AccountPackagePassword = (string)value; break;						
											case "AccountPackageToken": this.str.AccountPackageToken = (string)value; break;						
											case "AccountPackageRefreshToken": this.str.AccountPackageRefreshToken = (string)value; break;						
											case "AccountPackageTaxId": this.str.AccountPackageTaxId = (string)value; break;						
											case "AccountPackageTaxTitle": this.str.AccountPackageTaxTitle = (string)value; break;						
											case "AccountPackageIncomeAccountId": this.str.AccountPackageIncomeAccountId = (string)value; break;						
											case "AccountPackageIncomeAccountTitle": this.str.AccountPackageIncomeAccountTitle = (string)value; break;						
											case "AccountPackageExpenseAccountId": this.str.AccountPackageExpenseAccountId = (string)value; break;						
											case "AccountPackageExpenseAccountTitle": this.str.AccountPackageExpenseAccountTitle = (string)value; break;						
											case "AccountPackageCompanyId": this.str.AccountPackageCompanyId = (string)value; break;						
											case "AccountPackageCompanyTitle": this.str.AccountPackageCompanyTitle = (string)value; break;						
											case "AccountPackageLocation": this.str.AccountPackageLocation = (string)value; break;						
											case "AccountPackageExtraConfigDto": this.str.AccountPackageExtraConfigDto = (string)value; break;						
											case "AccountPackageOverrideItemRowsDescription": this.str.AccountPackageOverrideItemRowsDescription = (string)value; break;
					}
				}
				else
				{
					// Typed values reach the property setters only for the six non-string columns.
					// Each case assigns only when the boxed type matches exactly, and it raises
					// OnPropertyChanged whether or not it assigned. An int passed for
					// IdAccountPackage is therefore dropped but still notifies.
					switch (name)
					{
						case "IdAccountPackage":
						
							if (value == null || value is long)
								this.IdAccountPackage = (long)value;
							// This notification comes after the one raised by the setter itself,
							// so a value that changed is announced twice.
							OnPropertyChanged("IdAccountPackage");
							break;
						case "IdClient":
						
							if (value == null || value is long)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "AccountPackageCreatedDate":
						
							// Only a boxed DateTime matches here. Any value that does match still
							// passes through the property's clamp to SqlDateTime.MinValue.
							if (value == null || value is System.DateTime)
								this.AccountPackageCreatedDate = (System.DateTime)value;
							OnPropertyChanged("AccountPackageCreatedDate");
							break;
						case "AccountPackageCreatedIdUser":
						
							if (value == null || value is long)
								this.AccountPackageCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("AccountPackageCreatedIdUser");
							break;
						case "AccountPackageStatus":
						
							// Only a boxed int matches. A long or short holding the same number is
							// dropped, because the is-check tests the exact boxed type.
							if (value == null || value is int)
								this.AccountPackageStatus = (int)value;
							OnPropertyChanged("AccountPackageStatus");
							break;
						case "AccountPackageType":
						
							if (value == null || value is int)
								this.AccountPackageType = (int)value;
							OnPropertyChanged("AccountPackageType");
							break;						
						// Text columns given a non-string value end up here and are ignored, as
						// are names with no case above.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for names the entity holds as a column but metadata does not list as a
				// property. The value is stored as given, with no conversion, truncation or
				// notification from this class.
				this.SetColumn(name, value);
			}
			else
			{
				// An unknown name throws a plain Exception whose message includes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties

			/// <summary>
			/// Non-nullable view of the key column. Reading it while the column is null throws
			/// InvalidOperationException from Nullable.Value, so it can only be read after a load
			/// or an assignment.
			/// </summary>
			public virtual System.Int64 IdAccountPackage
			{
				get
				{ return base.GetSystemInt64(AccountPackageMetadata.ColumnNames.IdAccountPackage).Value; }
				
				// OnPropertyChanged fires only when SetSystemInt64 returns true, and every setter
				// below follows the same pattern with its own Set method.
				set { if(base.SetSystemInt64(AccountPackageMetadata.ColumnNames.IdAccountPackage, value)) OnPropertyChanged("IdAccountPackage"); }
			}
			
			/// <summary>
			/// Nullable, so a database null reads as null instead of throwing. esStrings shows that
			/// null as an empty string.
			/// </summary>
			public virtual System.Nullable<System.Int64> IdClient
			{
				get
				{ return base.GetSystemInt64(AccountPackageMetadata.ColumnNames.IdClient); }
				
				set { if(base.SetSystemInt64(AccountPackageMetadata.ColumnNames.IdClient, value)) OnPropertyChanged("IdClient"); }
			}
			
			/// <summary>
			/// Translates between SqlDateTime.MinValue, the earliest value a SQL Server datetime
			/// column holds, and DateTime.MinValue. The setter raises earlier dates to the SQL
			/// minimum, and the getter turns that minimum back into DateTime.MinValue.
			/// </summary>
			public virtual System.DateTime AccountPackageCreatedDate
			{
				get { 
				
					// .Value throws when the column is null, so a date must be stored before this
					// property is read.
					System.DateTime temp = base.GetSystemDateTime(AccountPackageMetadata.ColumnNames.AccountPackageCreatedDate).Value;
										// Worked case: after DateTime.MinValue is assigned, the
										// stored value is SqlDateTime.MinValue. This check then
										// returns DateTime.MinValue, so the caller reads back what
										// it set.
										if (temp == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
					{
						temp = System.DateTime.MinValue;
					}
					return temp;
				}
				
				set 
				{
					System.DateTime passed = value;
					System.DateTime comp = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					// Any date earlier than the SQL minimum, such as DateTime.MinValue, is
					// replaced by that minimum. Dates on or after it pass through unchanged.
					if (passed < comp)
					{
						comp = System.Data.SqlTypes.SqlDateTime.MinValue.Value; 
						value = comp;
					}
				
					 if(base.SetSystemDateTime(AccountPackageMetadata.ColumnNames.AccountPackageCreatedDate, value)) OnPropertyChanged("AccountPackageCreatedDate"); 
				}
			}
			
			/// <summary>
			/// Nullable like IdClient, so a null column reads as null and esStrings can clear it.
			/// </summary>
			public virtual System.Nullable<System.Int64> AccountPackageCreatedIdUser
			{
				get
				{ return base.GetSystemInt64(AccountPackageMetadata.ColumnNames.AccountPackageCreatedIdUser); }
				
				set { if(base.SetSystemInt64(AccountPackageMetadata.ColumnNames.AccountPackageCreatedIdUser, value)) OnPropertyChanged("AccountPackageCreatedIdUser"); }
			}
			
			/// <summary>
			/// As with IdAccountPackage, reading a null column throws through .Value. esStrings and
			/// SetProperty treat this column as non-nullable and never assign null to it.
			/// </summary>
			public virtual System.Int32 AccountPackageStatus
			{
				get
				{ return base.GetSystemInt32(AccountPackageMetadata.ColumnNames.AccountPackageStatus).Value; }
				
				set { if(base.SetSystemInt32(AccountPackageMetadata.ColumnNames.AccountPackageStatus, value)) OnPropertyChanged("AccountPackageStatus"); }
			}
			
			/// <summary>
			/// Same rules as AccountPackageStatus: an int column whose null read throws and which
			/// never receives null through esStrings.
			/// </summary>
			public virtual System.Int32 AccountPackageType
			{
				get
				{ return base.GetSystemInt32(AccountPackageMetadata.ColumnNames.AccountPackageType).Value; }
				
				set { if(base.SetSystemInt32(AccountPackageMetadata.ColumnNames.AccountPackageType, value)) OnPropertyChanged("AccountPackageType"); }
			}
			
			/// <summary>
			/// Maps to AccountPackage.AccountPackageTitle
			/// </summary>
			virtual public System.String AccountPackageTitle
			{
				// Null reads as String.Empty, so this getter alone cannot tell a null column from
				// an empty one. GetSystemString still returns the raw null.
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTitle) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTitle);
				}
				
				set
				{
				// Looks up the length limit by property name on every set. When metadata has no
				// entry, the value is stored untruncated.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageTitle);
				if (colmeta != null)
				{
				// A positive CharacterMaxLength caps the text. With a limit of 50, a 60-character
				// title keeps its first 50 characters. A limit of zero or less, or a null value,
				// skips the cut.
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					// Stores the possibly shortened value, so a later read can return fewer
					// characters than were assigned.
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTitle, value)) OnPropertyChanged("AccountPackageTitle"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the column is null. A stored empty string is returned
			/// as is and is not replaced.
			/// </summary>
			virtual public System.String AccountPackageUserNameOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageUserNameIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageUserName);
				else
				return defaultValue;
			} 
			
			/// <summary>
			/// True only for a database null. The AccountPackageUserName getter folds null into
			/// String.Empty, but this property keeps the two cases apart.
			/// </summary>
			public virtual System.Boolean AccountPackageUserNameIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageUserName) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageUserName
			/// </summary>
			virtual public System.String AccountPackageUserName
			{
				// Calls GetSystemString twice: once for the null test and once for the result.
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageUserName) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageUserName);
				}
				
				set
				{
				// Same truncation rule as AccountPackageTitle, using this column's own metadata
				// limit.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageUserName);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageUserName, value)) OnPropertyChanged("AccountPackageUserName"); 
				}
			}
			
			/// <summary>
			/// From here on, each text column has the same trio: the OrDefaultValue method returns
			/// defaultValue only for null, IsNull reports a null, and the property reads null as
			/// String.Empty.
			/// </summary>
			virtual public System.String AccountPackagePasswordOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackagePasswordIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackagePassword);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackagePasswordIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackagePassword) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackagePassword
			/// </summary>
			virtual public System.String AccountPackagePassword
			{
				// Returns the stored text unchanged, apart from mapping null to String.Empty.
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackagePassword) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackagePassword);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackagePassword);
				if (colmeta != null)
				{
				// Text longer than the column limit is cut without raising an error, so the stored
				// value can be shorter than the one assigned.
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackagePassword, value)) OnPropertyChanged("AccountPackagePassword"); 
				}
			}
			
			/// <summary>
			/// Passing null as defaultValue returns the raw column value: a null column yields
			/// null, and any stored text, even empty text, comes back unchanged.
			/// </summary>
			virtual public System.String AccountPackageTokenOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageTokenIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageToken);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageTokenIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageToken) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageToken
			/// </summary>
			virtual public System.String AccountPackageToken
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageToken) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageToken);
				}
				
				set
				{
				// The limit comes from metadata on every assignment, so a change to the column
				// metadata changes the cut point without changes here.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageToken);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageToken, value)) OnPropertyChanged("AccountPackageToken"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only for a null column, like the other OrDefaultValue methods.
			/// </summary>
			virtual public System.String AccountPackageRefreshTokenOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageRefreshTokenIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageRefreshTokenIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageRefreshToken
			/// </summary>
			virtual public System.String AccountPackageRefreshToken
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken);
				}
				
				set
				{
				// The same truncation rule applies. With a limit of 100, a 120-character refresh
				// token keeps its first 100 characters.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageRefreshToken);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageRefreshToken, value)) OnPropertyChanged("AccountPackageRefreshToken"); 
				}
			}
			
			/// <summary>
			/// The identifier is kept as text, so leading zeros and letters are stored exactly as
			/// given, subject to the length cap.
			/// </summary>
			virtual public System.String AccountPackageTaxIdOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageTaxIdIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxId);
				else
				return defaultValue;
			} 
			
			/// <summary>
			/// Tests the raw column; an empty string stored here reports false.
			/// </summary>
			public virtual System.Boolean AccountPackageTaxIdIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxId) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageTaxId
			/// </summary>
			virtual public System.String AccountPackageTaxId
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxId) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxId);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageTaxId);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxId, value)) OnPropertyChanged("AccountPackageTaxId"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the tax title column is null.
			/// </summary>
			virtual public System.String AccountPackageTaxTitleOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageTaxTitleIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageTaxTitleIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageTaxTitle
			/// </summary>
			virtual public System.String AccountPackageTaxTitle
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageTaxTitle);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageTaxTitle, value)) OnPropertyChanged("AccountPackageTaxTitle"); 
				}
			}
			
			/// <summary>
			/// Account identifiers are stored as text, with the same null and truncation handling
			/// as the other text columns.
			/// </summary>
			virtual public System.String AccountPackageIncomeAccountIdOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageIncomeAccountIdIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageIncomeAccountIdIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageIncomeAccountId
			/// </summary>
			virtual public System.String AccountPackageIncomeAccountId
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageIncomeAccountId);
				if (colmeta != null)
				{
				// A null value skips the length test and is stored as null.
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountId, value)) OnPropertyChanged("AccountPackageIncomeAccountId"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the income account title column is null.
			/// </summary>
			virtual public System.String AccountPackageIncomeAccountTitleOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageIncomeAccountTitleIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageIncomeAccountTitleIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageIncomeAccountTitle
			/// </summary>
			virtual public System.String AccountPackageIncomeAccountTitle
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageIncomeAccountTitle);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageIncomeAccountTitle, value)) OnPropertyChanged("AccountPackageIncomeAccountTitle"); 
				}
			}
			
			/// <summary>
			/// Same null-only default rule, applied to the expense account identifier.
			/// </summary>
			virtual public System.String AccountPackageExpenseAccountIdOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageExpenseAccountIdIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageExpenseAccountIdIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageExpenseAccountId
			/// </summary>
			virtual public System.String AccountPackageExpenseAccountId
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageExpenseAccountId);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountId, value)) OnPropertyChanged("AccountPackageExpenseAccountId"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the expense account title column is null.
			/// </summary>
			virtual public System.String AccountPackageExpenseAccountTitleOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageExpenseAccountTitleIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageExpenseAccountTitleIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageExpenseAccountTitle
			/// </summary>
			virtual public System.String AccountPackageExpenseAccountTitle
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageExpenseAccountTitle);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExpenseAccountTitle, value)) OnPropertyChanged("AccountPackageExpenseAccountTitle"); 
				}
			}
			
			/// <summary>
			/// Company identifier held as text, with the same rules as the account identifiers.
			/// </summary>
			virtual public System.String AccountPackageCompanyIdOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageCompanyIdIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageCompanyIdIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageCompanyId
			/// </summary>
			virtual public System.String AccountPackageCompanyId
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageCompanyId);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyId, value)) OnPropertyChanged("AccountPackageCompanyId"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the company title column is null.
			/// </summary>
			virtual public System.String AccountPackageCompanyTitleOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageCompanyTitleIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageCompanyTitleIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageCompanyTitle
			/// </summary>
			virtual public System.String AccountPackageCompanyTitle
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageCompanyTitle);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageCompanyTitle, value)) OnPropertyChanged("AccountPackageCompanyTitle"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the location column is null.
			/// </summary>
			virtual public System.String AccountPackageLocationOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageLocationIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageLocation);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageLocationIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageLocation) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageLocation
			/// </summary>
			virtual public System.String AccountPackageLocation
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageLocation) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageLocation);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageLocation);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageLocation, value)) OnPropertyChanged("AccountPackageLocation"); 
				}
			}
			
			/// <summary>
			/// Stored as text; this class does not interpret whatever structure the text may hold.
			/// </summary>
			virtual public System.String AccountPackageExtraConfigDtoOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageExtraConfigDtoIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageExtraConfigDtoIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageExtraConfigDto
			/// </summary>
			virtual public System.String AccountPackageExtraConfigDto
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageExtraConfigDto);
				if (colmeta != null)
				{
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 // Cutting at the column limit can shorten structured text, so callers that parse
				 // it should check the length from GetColumnLength.
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageExtraConfigDto, value)) OnPropertyChanged("AccountPackageExtraConfigDto"); 
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when this description column is null.
			/// </summary>
			virtual public System.String AccountPackageOverrideItemRowsDescriptionOrDefaultValue(System.String defaultValue)
			{
				if (!this.AccountPackageOverrideItemRowsDescriptionIsNull)
				return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription);
				else
				return defaultValue;
			} 
			
			public virtual System.Boolean AccountPackageOverrideItemRowsDescriptionIsNull
			{
				get
				{
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription) == null;
				}				
			}
			/// <summary>
			/// Maps to AccountPackage.AccountPackageOverrideItemRowsDescription
			/// </summary>
			virtual public System.String AccountPackageOverrideItemRowsDescription
			{
				get
				{
					if (base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription) == null)
						return System.String.Empty;
					return base.GetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription);
				}
				
				set
				{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(AccountPackageMetadata.PropertyNames.AccountPackageOverrideItemRowsDescription);
				if (colmeta != null)
				{
				// With a limit of 200, a 250-character description keeps its first 200 characters.
				// Values of 200 characters or fewer are stored whole.
				if ((System.Int32)colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength )
				{
				 value = value.Substring(0, (System.Int32)colmeta.CharacterMaxLength);
				}
				}
					if(base.SetSystemString(AccountPackageMetadata.ColumnNames.AccountPackageOverrideItemRowsDescription, value)) OnPropertyChanged("AccountPackageOverrideItemRowsDescription"); 
				}
			}

		#endregion
		/// <summary>
		/// Created on first access and reused after that. Because the backing field is not
		/// serialized, a deserialized entity rebuilds it here. Browsable(false) hides it from
		/// property grids.
		/// </summary>
		[BrowsableAttribute(false)]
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
		/// Excluded from serialization; the str getter recreates it, so it never needs restoring.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text facade over the entity. Each getter formats the typed property with ToString under
		/// the current culture, and each setter parses with Convert. Writes go back through the
		/// entity's own property setters, so truncation, date clamping and change notification
		/// still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps a reference to the entity and no copies of its values, so every read reflects
			/// the entity's current state.
			/// </summary>
			public esStrings(esAccountPackage entity) {
				this.entity = entity;
			}
			
			public System.String IdAccountPackage
			{
				get
				{
					// Throws when the key column is null, because entity.IdAccountPackage reads it
					// with .Value.
					System.Int64? data = entity.IdAccountPackage;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Empty or null text leaves the key unchanged instead of clearing it. Text
					// such as "abc" makes Convert.ToInt64 throw FormatException, and a number
					// outside the long range throws OverflowException.
					if(!string.IsNullOrEmpty(value))
						entity.IdAccountPackage = System.Convert.ToInt64(value);
				}
			}
							
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Empty text clears this nullable column; otherwise, for example, "17" is
					// parsed to 17.
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
							
			public System.String AccountPackageCreatedDate
			{
				get
				{
					System.DateTime? data = entity.AccountPackageCreatedDate;
					// Formats with DateTime.ToString under the current culture, so the setter can
					// parse the text back under the same culture.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Empty text is ignored. A parsed date before SqlDateTime.MinValue is raised
					// to that minimum by the entity setter.
					if(!string.IsNullOrEmpty(value))
						entity.AccountPackageCreatedDate = System.Convert.ToDateTime(value);
				}
			}
							
			public System.String AccountPackageCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.AccountPackageCreatedIdUser;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Empty text clears the column, and any other text must parse as a long.
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageCreatedIdUser = null;
					else
						entity.AccountPackageCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
							
			public System.String AccountPackageStatus
			{
				get
				{
					System.Int32? data = entity.AccountPackageStatus;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Empty text leaves the status as it was. "3" stores 3, and a number outside
					// the int range throws OverflowException.
					if(!string.IsNullOrEmpty(value))
						entity.AccountPackageStatus = System.Convert.ToInt32(value);
				}
			}
							
			public System.String AccountPackageType
			{
				get
				{
					System.Int32? data = entity.AccountPackageType;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Same parsing rules as AccountPackageStatus.
					if(!string.IsNullOrEmpty(value))
						entity.AccountPackageType = System.Convert.ToInt32(value);
				}
			}
							
			public System.String AccountPackageTitle
			{
				get
				{
					System.String data = entity.AccountPackageTitle;
					// The entity getter already maps null to String.Empty, so this returns either
					// the stored text or an empty string.
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Empty text is stored as null. Non-empty text goes through the entity setter
					// and is cut to the column limit.
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageTitle = null;
					else
						entity.AccountPackageTitle = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageUserName
			{
				get
				{
					System.String data = entity.AccountPackageUserName;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// "" becomes null, so after it is set, AccountPackageUserNameIsNull is true.
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageUserName = null;
					else
						entity.AccountPackageUserName = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackagePassword
			{
				get
				{
					System.String data = entity.AccountPackagePassword;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Same rule: empty text becomes null, and other text is stored through the
					// entity setter.
					if(string.IsNullOrEmpty(value))
						entity.AccountPackagePassword = null;
					else
						entity.AccountPackagePassword = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageToken
			{
				get
				{
					System.String data = entity.AccountPackageToken;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageToken = null;
					else
						entity.AccountPackageToken = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageRefreshToken
			{
				get
				{
					System.String data = entity.AccountPackageRefreshToken;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the refresh token to null instead of storing an empty
					// string.
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageRefreshToken = null;
					else
						entity.AccountPackageRefreshToken = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageTaxId
			{
				get
				{
					System.String data = entity.AccountPackageTaxId;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageTaxId = null;
					else
						entity.AccountPackageTaxId = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageTaxTitle
			{
				get
				{
					System.String data = entity.AccountPackageTaxTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageTaxTitle = null;
					else
						entity.AccountPackageTaxTitle = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageIncomeAccountId
			{
				get
				{
					System.String data = entity.AccountPackageIncomeAccountId;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageIncomeAccountId = null;
					else
						entity.AccountPackageIncomeAccountId = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageIncomeAccountTitle
			{
				get
				{
					System.String data = entity.AccountPackageIncomeAccountTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageIncomeAccountTitle = null;
					else
						entity.AccountPackageIncomeAccountTitle = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageExpenseAccountId
			{
				get
				{
					System.String data = entity.AccountPackageExpenseAccountId;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageExpenseAccountId = null;
					else
						entity.AccountPackageExpenseAccountId = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageExpenseAccountTitle
			{
				get
				{
					System.String data = entity.AccountPackageExpenseAccountTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageExpenseAccountTitle = null;
					else
						entity.AccountPackageExpenseAccountTitle = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageCompanyId
			{
				get
				{
					System.String data = entity.AccountPackageCompanyId;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageCompanyId = null;
					else
						entity.AccountPackageCompanyId = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageCompanyTitle
			{
				get
				{
					System.String data = entity.AccountPackageCompanyTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageCompanyTitle = null;
					else
						entity.AccountPackageCompanyTitle = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageLocation
			{
				get
				{
					System.String data = entity.AccountPackageLocation;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Empty text becomes null, so AccountPackageLocationOrDefaultValue then
					// returns its default.
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageLocation = null;
					else
						entity.AccountPackageLocation = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageExtraConfigDto
			{
				get
				{
					System.String data = entity.AccountPackageExtraConfigDto;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageExtraConfigDto = null;
					else
						entity.AccountPackageExtraConfigDto = System.Convert.ToString(value);
				}
			}
							
			public System.String AccountPackageOverrideItemRowsDescription
			{
				get
				{
					System.String data = entity.AccountPackageOverrideItemRowsDescription;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AccountPackageOverrideItemRowsDescription = null;
					else
						entity.AccountPackageOverrideItemRowsDescription = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Back-reference assigned once in the constructor; the facade holds no other state.
			/// </summary>
			private esAccountPackage entity;
		}

		/// <summary>
		/// Metadata used by SetProperty, the length checks in the text setters and GetColumnLength.
		/// Each of them looks columns up by property name.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return AccountPackageMetadata.Meta(); 
			}
		}
		
		/// <summary>
		/// Cached query returned by Query; Load replaces it with whatever query it is given.
		/// </summary>
		AccountPackageQuery query;
		
		/// <summary>
		/// Created on first access with the entity's connection name at that moment and wired
		/// through InitQuery. Later reads return the same object until Load replaces it.
		/// </summary>
		public AccountPackageQuery Query 
		{ 
		    get
			{
				if (query == null)
				{
					query = new AccountPackageQuery();
					// The name is copied first, and InitQuery then attaches the entity's
					// connection only if the query reports none.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query; 
			}
		}
		
		/// <summary>
		/// Makes the given query the cached one, wires it to this entity, runs it and logs the
		/// timing. The bool from the query's Load is passed back unchanged.
		/// </summary>
		public bool Load(AccountPackageQuery query)
		{
			// The timestamps bracket both the wiring and the database call, so the logged span
			// includes InitQuery.
			DateTime startTime = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the query assigned above, since the field is no longer null, so
			// no new query is built here.
			bool result = this.Query.Load(); 
			DateTime stopTime = DateTime.UtcNow;

			// Logs one Load operation together with the query's LastQuery. This runs only after
			// Load returns, so an exception thrown by Load skips the log entry.
			AccountPackage.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery); 

			return result;
		}
		
		/// <summary>
		/// Sends the query's load callback to this entity's OnQueryLoaded, and lends the entity's
		/// connection to a query that reports none.
		/// </summary>
		protected void InitQuery(AccountPackageQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Takes a property name, as FindByPropertyName does, and returns its metadata length cast
		/// to int, or 0 when the name is not found.
		/// </summary>
		public int GetColumnLength(string columnName) {
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			return colmeta == null ? 0 : (System.Int32)colmeta.CharacterMaxLength;
		}

	}
}
