/*
 * Maps one row of the UserSetting table to an object: typed properties read and write column
 * values through the EntitySpaces base class, a nested string wrapper converts each column to and
 * from text, and load methods fetch a row by its key. The connection name comes from
 * DataAccess.SessionData using SQL1 and forceDatabaseGroup. It is resolved in the constructor and
 * again by ForceDataBaseGroup, so that call must come before a load that needs another group. A
 * key load either builds a UserSettingQuery or runs the stored procedure named in the metadata;
 * query loads are timed and passed to UserSetting.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserSetting : EntitySpaces.Core.esEntity
	{	
		/// <summary>
		/// Group number handed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it, because
		/// no initializer assigns it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esUserSetting()
		{
			// Runs before any group can be set, so the name is always resolved for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserSetting", "Constructor");
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Only the name is changed; LoadByPrimaryKeyDynamic also passes this group on to the
			// queries it builds.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "UserSetting", "ForceDataBaseGroup");
		}
		
		#region GetColumn
		new public object GetColumn(string columnName) {
			// Declared with new, so a call made through an esEntity reference reaches the base
			// GetColumn and skips GetColumnCheck.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion		

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Any access type other than DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idUserSetting)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idUserSetting);
			else
				return LoadByPrimaryKeyStoredProcedure(idUserSetting);
		}

		/// <summary>
		/// Same choice, but the caller's access type wins over the connection's own setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idUserSetting)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idUserSetting);
			else
				return LoadByPrimaryKeyStoredProcedure(idUserSetting);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idUserSetting)
		{
			UserSettingQuery query = new UserSettingQuery();
			// The group must be set before ReadWriteDb, because ReadWriteDb resolves the SQL1 name
			// from the query's stored group; otherwise the query keeps the SQL1RO name its
			// constructor chose.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name, so later work on this entity uses the
			// same database.
			this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdUserSetting.Equal(idUserSetting));
            // Goes through the public Load, so this lookup is timed and logged.
            return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idUserSetting)
		{
			esParameters parms = new esParameters();
			parms.Add("IdUserSetting", idUserSetting);
			// es.spLoadByPrimaryKey is "proc_UserSettingLoadByPrimaryKey" from the esDefault map;
			// this path is not timed or logged.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);	
		}
		#endregion
		

		#region SetProperties
		
		/// <summary>
		/// Each key must be a string, or the foreach cast throws InvalidCastException; an unknown
		/// name throws part-way and keeps the properties already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Metadata property names are handled here, other columns the entity contains go to
		/// SetColumn, and any other name throws. A known name with an unmatched value type is
		/// silently ignored.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
            {
			    // Null values also take the text path: null for IdUserSetting leaves the key
			    // unchanged, because the esStrings setter ignores empty input, while null for
			    // IdUser clears it.
			    if(value == null || value is System.String)
			    {
				    // Use the strongly typed property
				    switch (name)
				    {
					    case "IdUserSetting":			this.str.IdUserSetting = (string)value; break;
					    case "IdUser":					this.str.IdUser = (string)value; break;
					    case "UserSettingName":			this.str.UserSettingName = (string)value; break;
					    case "UserSetting":			this.str.UserSetting = (string)value; break;
					    case "UserSettingUiGroupName":	this.str.UserSettingUiGroupName = (string)value; break;
				
						default:
							break;
				
				    }
			    }
			    else
			    {
				    switch (name)
				    {
					    case "IdUserSetting":
						    // Value is never null here, so only a boxed Int64 is assigned; a boxed
						    // Int32 such as 5 skips the assignment, yet the change event is still
						    // raised.
						    if (value == null || value is System.Int64)
						    	this.IdUserSetting = (System.Int64)value;
						    OnPropertyChanged("IdUserSetting");
						    break;
					
						case "IdUser":
						    if (value == null || value is System.Int64)
						    	this.IdUser = (System.Nullable<System.Int64>)value;
						    OnPropertyChanged("IdUser");
						    break;
				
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
		
		
		#region Properties
		
		#region IdUserSetting
		
		virtual public System.Int64 IdUserSetting
		{
			get
			{
				// Value throws InvalidOperationException while the key column is still null, for
				// example on a new row before it is saved.
				return base.GetSystemInt64("IdUserSetting").Value;
			}
			
			set
			{
				// The event is raised only when SetSystemInt64 returns true.
				if (base.SetSystemInt64("IdUserSetting", value))
					OnPropertyChanged("IdUserSetting");
			}
		}
		
		#endregion
		
		#region IdUser
		
		virtual public System.Nullable<System.Int64> IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if (base.SetSystemInt64("IdUser", value))
				{
					// Clearing the cached User ensures that reading the relation after a change
					// does not return the user for the old IdUser.
					this._UpToUserByIdUser = null;
					OnPropertyChanged("UpToUserByIdUser");
					OnPropertyChanged("IdUser");
				}
			}
		}
		
		/// <summary>
		/// Foreign Key
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected User _UpToUserByIdUser;
		#endregion
		
		#region UserSettingName
		
		virtual public System.String UserSettingName
		{
			get
			{
				// A null column is read as an empty string, so this getter cannot tell null from
				// "".
				if(base.GetSystemString(UserSettingMetadata.ColumnNames.UserSettingName) == null)
					return String.Empty;
					
				return base.GetSystemString(UserSettingMetadata.ColumnNames.UserSettingName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(UserSettingMetadata.PropertyNames.UserSettingName);
				if (colmeta != null)
				{
					// CharacterMaxLength is 500 for this column, so a 600-character value is
					// stored as its first 500 characters; a length of 0 or less turns truncation
					// off.
					int charMax = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > charMax && charMax > 0)
						value = value.Substring(0, charMax);
				}
				
				if (base.SetSystemString(UserSettingMetadata.ColumnNames.UserSettingName, value))
				{
					OnPropertyChanged("UserSettingName");
				}
			}
		}
		#endregion
		
		#region UserSetting
		
		virtual public System.String UserSetting
		{
			get
			{
				if(base.GetSystemString(UserSettingMetadata.ColumnNames.UserSetting) == null)
					return String.Empty;
					
				return base.GetSystemString(UserSettingMetadata.ColumnNames.UserSetting);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(UserSettingMetadata.PropertyNames.UserSetting);
				if (colmeta != null)
				{
					// The limit here is 2147483647, and no string can be longer, so this column is
					// never truncated.
					int charMax = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > charMax && charMax > 0)
						value = value.Substring(0, charMax);
				}
				
				if (base.SetSystemString(UserSettingMetadata.ColumnNames.UserSetting, value))
				{
					OnPropertyChanged("UserSetting");
				}
			}
		}
		#endregion
		
	    /// <summary>
	    /// Only a null column yields defaultValue; a stored empty string is returned as "".
	    /// </summary>
	    public virtual string UserSettingUiGroupNameOrDefaultValue(string defaultValue)
        {
            if (base.GetSystemString("UserSettingUiGroupName") == null)
                return defaultValue;

            return this.UserSettingUiGroupName;
        }

        public virtual bool UserSettingUiGroupNameIsNull
        {
            get
            {
                // Checks the raw column, because the property getter turns null into "".
                return base.GetSystemString("UserSettingUiGroupName") == null;
            }

        } //UserSettingUiGroupNameIsNull


		#region UserSettingUiGroupName
		
		virtual public System.String UserSettingUiGroupName
		{
			get
			{
				if(base.GetSystemString(UserSettingMetadata.ColumnNames.UserSettingUiGroupName) == null)
					return String.Empty;
					
				return base.GetSystemString(UserSettingMetadata.ColumnNames.UserSettingUiGroupName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(UserSettingMetadata.PropertyNames.UserSettingUiGroupName);
				if (colmeta != null)
				{
					// The limit for this column is 100 characters.
					int charMax = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > charMax && charMax > 0)
						value = value.Substring(0, charMax);
				}
				
				if (base.SetSystemString(UserSettingMetadata.ColumnNames.UserSettingUiGroupName, value))
				{
					OnPropertyChanged("UserSettingUiGroupName");
				}
			}
		}
		#endregion
		
		#endregion

		#region String Properties

		[BrowsableAttribute( false )]
		public esUserSetting.esStrings str
		{
			// Created on first use; esstrings is NonSerialized, so after deserialization it is
			// null and is rebuilt here.
			get
			{
				if (esstrings == null)
				{
					esstrings = new esUserSetting.esStrings(this);
				}
				return esstrings;
			}
		}
		

		/// <summary>
		/// Text view of the entity for binding and SetProperty. Getters turn null into "", and
		/// setters turn null or "" into null, except for the key.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUserSetting entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdUserSetting
			{
				get
				{
					System.Int64? data = entity.IdUserSetting;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The key cannot be null, so empty input is ignored; text that is not a number
					// makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0) 
						entity.IdUserSetting = Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// "" sets IdUser to null, and "42" sets it to 42.
					if(value == null || value.Length == 0) 
						entity.IdUser = null;
					else
						entity.IdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String UserSettingName
			{
				get
				{
					System.String data = entity.UserSettingName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// "" is stored as null, and the entity getter then reads it back as "".
					if(value == null || value.Length == 0) 
						entity.UserSettingName = null;
					else
						entity.UserSettingName = Convert.ToString(value);
				}
			}
				
			public System.String UserSetting
			{
				get
				{
					System.String data = entity.UserSetting;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserSetting = null;
					else
						entity.UserSetting = Convert.ToString(value);
				}
			}
				
			public System.String UserSettingUiGroupName
			{
				get
				{
					System.String data = entity.UserSettingUiGroupName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserSettingUiGroupName = null;
					else
						entity.UserSettingUiGroupName = Convert.ToString(value);
				}
			}
			

			private esUserSetting entity;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				// Returns the one shared metadata instance, so all entities use the same column
				// list.
				return UserSettingMetadata.Meta();
			}
		}

		public UserSettingQuery Query
		{
			get
			{
				// Created on first use with the entity's current connection name; later calls to
				// ForceDataBaseGroup do not update a query that already exists.
				if(this.query == null)
				{
					this.query = new UserSettingQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public bool Load(UserSettingQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;

			// The caller's query replaces any stored one, so Query returns it from now on.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime queryEnd = DateTime.UtcNow;
			
			// The row count is logged as 1 whatever Load returned.
			BusinessObjects.UserSetting.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return retVal;
		}

		protected void InitQuery(UserSettingQuery query)
		{
			// Rows the query loads are passed to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// The entity's connection is used only when the query has none of its own.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		/// <summary>
		/// Looks the name up as a property name: "UserSettingName" gives 500, and an unknown name
		/// gives 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;

			return 0;
		}
		
		/// <summary>
		/// Query, Load and InitQuery all use this field.
		/// </summary>
		private UserSettingQuery query;
		
		[NonSerialized]
		private esStrings esstrings;	
	}
}
