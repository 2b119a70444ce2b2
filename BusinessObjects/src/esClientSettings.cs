/*
 * Base entity for one row of ClientSettings, built on the EntitySpaces esEntity. Typed properties
 * read and write column values through the base getters and setters, and they truncate strings to
 * the lengths in ClientSettingsMetadata. esStrings offers the same columns as text for
 * SetProperty. A row is loaded through a ClientSettingsQuery with dynamic SQL or through the map's
 * stored procedure, and Load times the query and reports it to
 * ClientSettings.LogDatabasePerformance. The connection name comes from SessionData and is
 * recomputed whenever ForceDataBaseGroup changes the database group, which the primary key load
 * also passes on to its query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientSettings' table
	/// </summary>

	[Serializable]
	public abstract class esClientSettings : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// SQL1 connection name for the default group is chosen.
		/// </summary>
		public esClientSettings()
		{

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientSettings","Constructor");
		}

		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group so later primary key loads pass it on to their query, and renames this
		/// entity's connection at once. Collections call this on each loaded entity when their
		/// query carried a group above 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"ClientSettings","ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// Passes the base column value and the column name to GlobalMetadata.GetColumnCheck
			// and returns its result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Use the 'Where' property for loading from a non-primary key.
		/// </remarks>
		/// <param name="idClientSettings">The primary key value.</param>
		/// <returns>true if successful.  false if the requested primary key doesn't exist.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idClientSettings)
		{	
			// Picks the load path from the access type set on the entity's connection; the
			// overload below lets the caller choose it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientSettings);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientSettings);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Use the 'Where' property for loading from a non-primary key.
		/// </remarks>
		/// <param name="idClientSettings">The primary key value.</param>
		/// <returns>true if successful.  false if the requested primary key doesn't exist.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientSettings) 
		{	
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientSettings);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientSettings);
		}

		/// <summary>
		/// A new query starts on the SQL1RO connection. Here it is given this entity's group and
		/// switched to SQL1 by ReadWriteDb, and the entity takes over that connection name so both
		/// use the same database. Load returns false when no row has the key.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientSettings)
		{		
			ClientSettingsQuery query = new ClientSettingsQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientSettings == idClientSettings);			
			return Load(query);
		}
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientSettings)
		{
            // The key is passed by parameter name to the procedure held in spLoadByPrimaryKey,
            // which the default map sets to proc_ClientSettingsLoadByPrimaryKey.
            esParameters parms = new esParameters();
			parms.Add("IdClientSettings",idClientSettings);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        public override void SetProperties(System.Collections.IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Names are matched against the property names in the metadata. Null or string values go
        /// through esStrings: "42" for IdClient becomes 42, and an empty string becomes null. Other
        /// values are handled only for the two Int64 columns, and they are assigned only if they
        /// are Int64. A name that is not in the metadata but is a column of the entity goes to
        /// SetColumn; any other name throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                if (value == null || value is System.String)
                {
                    switch (name)
                    {
                        case "IdClientSettings":
                            this.str.IdClientSettings = (string)value;
                            break;
                        case "IdClient":
                            this.str.IdClient = (string)value;
                            break;
                        case "ClientSettingName":
                            this.str.ClientSettingName = (string)value;
                            break;
                        case "ClientSetting":
                            this.str.ClientSetting = (string)value;
                            break;
                        case "ClientSettingUiGroupName":
                            this.str.ClientSettingUiGroupName = (string)value;
                            break;
                    }
                }
                else
                {
                    switch (name)
                    {
                        case "IdClientSettings":
                            if (value == null || value is System.Int64)
                                this.IdClientSettings = (System.Int64)value;
                            OnPropertyChanged("IdClientSettings");
                            break;
                        case "IdClient":
                            if (value == null || value is System.Int64)
                                this.IdClient = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("IdClient");
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                SetColumn(name, value);
            }
            else
                throw new Exception("SetProperty Error: '" + name + "' not found");
        }

		/// <summary> 
		/// ClientSettingsMetadata.IdClientSettings
		/// </summary>
		virtual public System.Int64 IdClientSettings
		{
			get
			{
				return base.GetSystemInt64(ClientSettingsMetadata.ColumnNames.IdClientSettings).Value; 
			}
			
			set
			{
				if(base.SetSystemInt64(ClientSettingsMetadata.ColumnNames.IdClientSettings, value))
					OnPropertyChanged("IdClientSettings");
			}
		}
		
		/// <summary>
		/// ClientSettingsMetadata.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(ClientSettingsMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientSettingsMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// ClientSettingsMetadata.ClientSettingName
		/// </summary>
		virtual public System.String ClientSettingName
		{
			get
			{
				// A null column reads as String.Empty, so callers of this property cannot tell
				// null from an empty string.
				if(base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingName) == null)
					return String.Empty;
				return base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingName);
			}
			
			set
			{
				// Values longer than the column's CharacterMaxLength are cut, so a 600-character
				// name is stored as its first 500 characters. The max > 0 check leaves values
				// alone when the metadata gives no length, and null passes through unchanged.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientSettingsMetadata.PropertyNames.ClientSettingName);
				if (col != null)
				{
					int max = (int)col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max); 
				}
				
				if(base.SetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingName, value))
					OnPropertyChanged("ClientSettingName");
			}
		}
		
		/// <summary>
		/// ClientSettingsMetadata.ClientSetting
		/// </summary>
		virtual public System.String ClientSetting
		{
			get
			{
				if(base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSetting) == null)
					return String.Empty;
				return base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSetting);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientSettingsMetadata.PropertyNames.ClientSetting);
				if (col != null)
				{
					int max = (int)col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max); 
				}
				
				if(base.SetSystemString(ClientSettingsMetadata.ColumnNames.ClientSetting, value))
					OnPropertyChanged("ClientSetting");
			}
		}
		
		/// <summary> 
		/// ClientSettingsMetadata.ClientSettingUiGroupName
		/// </summary>
		virtual public System.String ClientSettingUiGroupName
		{
			get
			{
				if(base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName) == null)
					return String.Empty;
				return base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName);
			}
			
			set
			{
				// The metadata limit here is 100, so a 150-character group name keeps its first
				// 100 characters.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientSettingsMetadata.PropertyNames.ClientSettingUiGroupName);
				if (col != null)
				{
					int max = (int)col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max); 
				}
				
				if(base.SetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName, value))
					OnPropertyChanged("ClientSettingUiGroupName");
			}
		}
		/// <summary>
		/// Gets the value of ClientSettingUiGroupName, or defaultValue if its value is null 
		/// </summary>
		public virtual string ClientSettingUiGroupNameOrDefaultValue(string defaultValue) 
		{
			// Reads the raw column because the ClientSettingUiGroupName property turns null into
			// String.Empty. A stored empty string is returned as it is and is not replaced by
			// defaultValue.
			if (base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName) == null)
				return defaultValue;
				
			return ClientSettingUiGroupName;
		}
			
		/// <summary>
		/// Gets whether or not the current value of ClientSettingUiGroupName is null
		/// </summary>
		public virtual bool ClientSettingUiGroupNameIsNull
		{
			get { return base.GetSystemString(ClientSettingsMetadata.ColumnNames.ClientSettingUiGroupName) == null; }	
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created lazily and kept, so all string access for this entity shares one helper
			// bound to it.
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
		/// String view of the entity, used by SetProperty. Getters turn values into text, with
		/// String.Empty for null. Setters parse the text and pass it to the typed properties, so
		/// truncation and change notification still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esClientSettings entity)
			{
				this.entity = entity;
			}
			
			public System.String IdClientSettings
			{
				get
				{
					System.Int64? data = entity.IdClientSettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Null or empty text leaves the key unchanged rather than clearing it. Other
				    // text is parsed with Convert.ToInt64, which throws FormatException on
				    // non-numeric input.
				    if (value != null && value.Length > 0) 
						entity.IdClientSettings = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Empty text clears the nullable IdClient, so "" stores null and "17" stores
				    // 17.
				    if (value == null || value.Length == 0) 
				    	entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ClientSettingName
			{
				get
				{
					System.String data = entity.ClientSettingName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Empty text is stored as null, but the getter above reports that null as
				    // String.Empty.
				    if (value == null || value.Length == 0) 
				    	entity.ClientSettingName = null;
					else
						entity.ClientSettingName = Convert.ToString(value);
				}
			}
			
			public System.String ClientSetting
			{
				get
				{
					System.String data = entity.ClientSetting;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
				    if (value == null || value.Length == 0) 
				    	entity.ClientSetting = null;
					else
						entity.ClientSetting = Convert.ToString(value);
				}
			}
			
			public System.String ClientSettingUiGroupName
			{
				get
				{
					System.String data = entity.ClientSettingUiGroupName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
				    if (value == null || value.Length == 0) 
				    	entity.ClientSettingUiGroupName = null;
					else
						entity.ClientSettingUiGroupName = Convert.ToString(value);
				}
			}
			
			private esClientSettings entity;
		}

		/// <summary>
		/// Not serialized; after deserialization the field is null and str builds a new helper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null; 

		override protected IMetadata Meta
		{
			get { return ClientSettingsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first use, with this entity's connection name copied in before InitQuery, so
		/// filters added through Query run on the same database the entity uses.
		/// </summary>
		public ClientSettingsQuery Query
		{
			get
			{
				if (this.query == null)
				{
                    this.query = new ClientSettingsQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
				}
				return this.query;
			}
		}
		
        public bool Load(ClientSettingsQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			// Assigning the field first makes this.Query return the caller's query instead of
			// building a new one. The logged row count is 1 whatever the load returned.
			this.query = query;
            this.InitQuery(this.query);
			bool result = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			
            ClientSettings.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return result;
						
		}
		
        /// <summary>
        /// Hooks OnQueryLoaded so the query's results fill this entity. The entity's connection is
        /// handed over only when the query has none, which keeps a connection name already set,
        /// such as the one from ReadWriteDb.
        /// </summary>
        protected void InitQuery(ClientSettingsQuery query)
		{
            query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

        private ClientSettingsQuery query;

        public int GetColumnLength(string columnName)
		{

			// Looks up the column by property name and returns its CharacterMaxLength, for example
			// 500 for ClientSettingName and 0 for a name not in the metadata.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
				
			return 0;
		}

	}
}
