/*
 * Represents one SystemWideSettings row as an EntitySpaces entity. The constructor and
 * `ForceDataBaseGroup` pick the entity's connection name from SessionData for the SQL1 connection
 * and a database group. `LoadByPrimaryKey` takes either a dynamic path or a stored procedure path;
 * the dynamic path builds a `SystemWideSettingsQuery` on the read-write connection for the same
 * group and sends it through `Load`, which times the call and logs it via
 * `SystemWideSettings.LogDatabasePerformance`. String properties are cut to the lengths in
 * `SystemWideSettingsMetadata`. `SetProperty` and the `str` wrapper convert string input into
 * typed column values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSystemWideSettings : esEntity
	{
		/// <summary>
		/// A database group of 0 is the default. It is passed to SessionData whenever a connection
		/// name is resolved and is copied onto load-by-key queries.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esSystemWideSettings()
		{
			// Field initializers run before the constructor body, so the group here is always 0.
			// Entities start on SQL1, while bare queries start on SQL1RO.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
										SessionData.SQL1, 
										this.forceDatabaseGroup,
										"SystemWideSettings",
										"Constructor");
		}
	
		/// <summary>
		/// Only the connection name changes. A `Query` that already exists keeps the name it copied
		/// when it was created, so call this before first touching `Query`.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
									SessionData.SQL1,
									this.forceDatabaseGroup,
									"SystemWideSettings",
									"ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Wrapper to replace the default GetColumn method for esEntity.
		/// 
		/// GetColumn()'s parameter must match the name for the column in the database
		/// 
		/// </summary>
		/// <param name="columnName">The column name in the database</param>
		/// <returns></returns>
		public object GetColumn(string columnName) 
		{
			// This method has no `override`, so it hides the base `GetColumn`. Calls made through
			// an esEntity reference still reach the base version unchecked.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Convenience method for a common way to load an entity.
		/// Loads by primary key using the current entity.es.Connection.SqlAccessType.
		/// </summary> 
		/// <param name="idSystemWideSettings"></param>
		/// <returns>Entity is loaded by ref and the IsLoaded is set and returned</returns>
		public virtual bool LoadByPrimaryKey(long idSystemWideSettings)
		{
			// Only DynamicSQL takes the query path; every other access type runs the stored
			// procedure.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSystemWideSettings);
			else
				return LoadByPrimaryKeyStoredProcedure(idSystemWideSettings);
			
		}
		
		/// <summary>
		/// Convenience method for a common way to load an entity.
		/// Loads by primary key using the given sql access type.
		/// </summary> 
		/// <param name="sqlAccessType">An override of the default sql access type</param>
		/// <param name="idSystemWideSettings"></param>
		/// <returns>Entity is loaded by ref and the IsLoaded is set and returned</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idSystemWideSettings)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSystemWideSettings);
			else
				return LoadByPrimaryKeyStoredProcedure(idSystemWideSettings);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idSystemWideSettings)
		{
			SystemWideSettingsQuery query = new SystemWideSettingsQuery();
			// The group is applied before `ReadWriteDb`, which resolves SQL1 using the group just
			// set. The entity then adopts the query's connection name, so both work against the
			// same database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdSystemWideSettings.Equal(idSystemWideSettings));
			
			// `Load` replaces the cached `Query` with this one and returns whether the load
			// succeeded.
			return this.Load(query);
		}	

		/// <summary>
		/// This runs the procedure name from the provider metadata as a stored procedure, with the
		/// key bound to the IdSystemWideSettings parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idSystemWideSettings)
		{
			esParameters parms = new esParameters();
			// The parameter name matches the key column name in the metadata.
			parms.Add("IdSystemWideSettings", idSystemWideSettings);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// `InvalidCastException`. Keys are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// There are three outcomes: a property listed in the metadata, a column held by the
			// entity that the metadata does not list, or an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// If the input is null or a string
				if (value == null || value is string)
				{					
					// Null and string values go through `str`, which parses them. For example,
					// "42" becomes 42 for the key, while "" leaves the key alone and sets the
					// string columns to null.
					switch (name)
					{
						case SystemWideSettingsMetadata.PropertyNames.IdSystemWideSettings: this.str.IdSystemWideSettings = (string)value; break;
						case SystemWideSettingsMetadata.PropertyNames.SystemWideSettingName: this.str.SystemWideSettingName = (string)value; break;
						case SystemWideSettingsMetadata.PropertyNames.SystemWideSetting: this.str.SystemWideSetting = (string)value; break;
						case SystemWideSettingsMetadata.PropertyNames.SystemWideSettingUiGroupName: this.str.SystemWideSettingUiGroupName = (string)value; break;
						default: break;
					}					
				}
				else
				{
					// Among typed values, only the key is handled here. A non-string value for any
					// other known property is ignored.
					switch (name)
					{
						case SystemWideSettingsMetadata.PropertyNames.IdSystemWideSettings: 
							
							if (value == null || value is System.Int64)
								this.IdSystemWideSettings = (long)value;
							OnPropertyChanged(SystemWideSettingsMetadata.PropertyNames.IdSystemWideSettings);
							break; 
						default: break;
					}					
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#region Properties
		public virtual long IdSystemWideSettings
		{
            get
			{
				// The key is read by its column name; `.Value` unwraps the result of
				// `GetSystemInt64`.
				return base.GetSystemInt64(SystemWideSettingsMetadata.ColumnNames.IdSystemWideSettings).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(SystemWideSettingsMetadata.ColumnNames.IdSystemWideSettings, value))
					OnPropertyChanged(SystemWideSettingsMetadata.PropertyNames.IdSystemWideSettings);
			}
		}
		
		public virtual string SystemWideSettingName
		{
            get
			{
				// A null column reads as an empty string, so this getter cannot tell null from "".
				if (base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingName) == null)
					return string.Empty;
				
				return base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingName);
			}
			
			set
			{
			    // Guard against the user trying to set the string longer than the db will allow
				EntitySpaces.Interfaces.esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("SystemWideSettingName");
				if (colDef != null) 
				{
				    int maxLength = (int)colDef.CharacterMaxLength;
					// A maximum length of 0 or less means no cap.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				// `PropertyChanged` is raised only when `SetSystemString` returns true.
				if(base.SetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingName, value))
					OnPropertyChanged(SystemWideSettingsMetadata.PropertyNames.SystemWideSettingName);
			}
		}
		
		public virtual string SystemWideSetting
		{
            get
			{
				if (base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSetting) == null)
					return string.Empty;
				
				return base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSetting);
			}
			
			set
			{
			    // Guard against the user trying to set the string longer than the db will allow
				EntitySpaces.Interfaces.esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("SystemWideSetting");
				if (colDef != null) 
				{
				    int maxLength = (int)colDef.CharacterMaxLength;
					// With a maximum of int.MaxValue, this condition is never true, so values are
					// stored whole.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if(base.SetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSetting, value))
					OnPropertyChanged(SystemWideSettingsMetadata.PropertyNames.SystemWideSetting);
			}
		}
		
		/// <summary>
		/// The default is returned only for a stored null. A stored empty string is returned as is.
		/// </summary>
		public virtual string SystemWideSettingUiGroupNameOrDefaultValue(string defaultValue)
		{
            if (base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName) == null)
				return defaultValue;
				
			return this.SystemWideSettingUiGroupName;
		}
		
		/// <summary>
		/// Use this instead of the getter to detect null, because the getter turns null into "".
		/// </summary>
		public virtual bool SystemWideSettingUiGroupNameIsNull
		{
		    get
			{
			    return base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName) == null;
			}
		}

		public virtual string SystemWideSettingUiGroupName
		{
            get
			{
				if (base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName) == null)
					return string.Empty;
				
				return base.GetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName);
			}
			
			set
			{
			    // Guard against the user trying to set the string longer than the db will allow
				EntitySpaces.Interfaces.esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("SystemWideSettingUiGroupName");
				if (colDef != null) 
				{
				    int maxLength = (int)colDef.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if(base.SetSystemString(SystemWideSettingsMetadata.ColumnNames.SystemWideSettingUiGroupName, value))
					OnPropertyChanged(SystemWideSettingsMetadata.PropertyNames.SystemWideSettingUiGroupName);
			}
		}
		#endregion

		/// <summary>
		/// `Browsable(false)` hides `str` from designers and property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is `[NonSerialized]`, so after
				// deserialization it is rebuilt here.
				if (esstrings == null)
					esstrings = new esStrings(this);

				return esstrings;
			}
		}
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esSystemWideSettings entity)
			{
				this.entity = entity;
			}
			
			public string IdSystemWideSettings
			{
				get
				{
					System.Int64? data = entity.IdSystemWideSettings;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
			   		// Null or empty input leaves the key unchanged. Non-numeric text makes
			   		// `Convert.ToInt64` throw `FormatException`.
			   		if(value != null && value.Length > 0)
					{
						Int64? tmp = System.Convert.ToInt64(value);
						entity.IdSystemWideSettings = (long)tmp;
					}
				}
			}
			
			public string SystemWideSettingName
			{
				get
				{
					System.String data = entity.SystemWideSettingName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
			   		// Empty input is stored as null. The entity getter then reads it back as "",
			   		// so "" and null round-trip to the same text.
			   		if(value == null || value.Length == 0)
						entity.SystemWideSettingName = null;
					else
					{
						String tmp = System.Convert.ToString(value);
						entity.SystemWideSettingName = (string)tmp;
					}
				}
			}
			
			public string SystemWideSetting
			{
				get
				{
					System.String data = entity.SystemWideSetting;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
			   		if(value == null || value.Length == 0)
						entity.SystemWideSetting = null;
					else
					{
						String tmp = System.Convert.ToString(value);
						entity.SystemWideSetting = (string)tmp;
					}
				}
			}
			
			public string SystemWideSettingUiGroupName
			{
				get
				{
					System.String data = entity.SystemWideSettingUiGroupName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
			   		if(value == null || value.Length == 0)
						entity.SystemWideSettingUiGroupName = null;
					else
					{
						String tmp = System.Convert.ToString(value);
						entity.SystemWideSettingUiGroupName = (string)tmp;
					}
				}
			}
			
			private esSystemWideSettings entity;
		}
		
		#region esDynamicQuerySupport


		/// <summary>
		/// Every instance returns the one shared metadata singleton.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return SystemWideSettingsMetadata.Meta();
			}
		}

		public SystemWideSettingsQuery Query
		{
			get
			{
				// Created on first use with the entity's current connection name. Later changes to
				// that name do not reach this query.
				if (this.query == null)
				{
					this.query = new SystemWideSettingsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(SystemWideSettingsQuery query)
		{			
			DateTime tStart = DateTime.UtcNow;
			// Once assigned, `Query` returns this object, so a query's own connection name is
			// kept. `InitQuery` fills in a connection only when the query has none.
			this.query = query;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime tEnd = DateTime.UtcNow;
			// The logged row count is always 1, whether or not a row was found.
			BusinessObjects.SystemWideSettings.LogDatabasePerformance(
				tStart,
				tEnd,
				QueryTypes.Load,
				1,
				this.Query.es.LastQuery);
			return ret;
		}
		
		protected void InitQuery(SystemWideSettingsQuery query)
		{
			// Routes the query's loaded results into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
            {
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		private SystemWideSettingsQuery query;
		#endregion
		
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for a name that is not in the metadata. For `SystemWideSetting` it returns
			// int.MaxValue.
			return colDef != null ? (int)colDef.CharacterMaxLength : 0;
		}

		[NonSerialized]
		private esSystemWideSettings.esStrings esstrings;
	}
}
