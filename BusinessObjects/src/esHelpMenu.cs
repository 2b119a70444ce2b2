using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[System.Serializable]
	abstract public class esHelpMenu : esEntity
	{
		/// <summary>
		/// Database group the connection name is resolved for. Zero until ForceDataBaseGroup sets
		/// it, so the constructor always resolves with the default group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esHelpMenu()
		{
			// The connection name is fixed at construction, so a later group change must go
			// through ForceDataBaseGroup to rename the connection as well.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "Constructor");
		}
		
		/// <summary>
		/// Forces the LoadFromSql() method to target a secondary database group. Used only for 
		/// applications which require two databases with the same identical schema (read/write i.e. PROD + SBX).
		/// The valid Enum values are DatabaseGroupEnum.Prod and DatabaseGroupEnum.Sbx.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Both steps are needed: the field feeds later primary key loads, and the connection
			// name decides where this entity saves and loads.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "HelpMenu", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Gets the value of a column, checked by the global metadata.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>The column value.</returns>
		public object GetColumn(string columnName)
		{
			// Every column read by name passes through the global metadata check before it reaches
			// the caller.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single row of Entity data from the database.
		/// <remarks>Loading an Entity means that the data is automatically fetched from the database.</remarks>
		/// </summary>
		/// <param name="idHelpMenu">PK: IdHelpMenu - Type:BIGINT</param>
		/// <returns>Returns true if the load succeeded, otherwise false if nothing was returned from the datasource.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idHelpMenu)
		{
			// The route follows the connection's access type, so the same call can hit dynamic SQL
			// or a stored procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idHelpMenu);
			else
				return LoadByPrimaryKeyStoredProcedure(idHelpMenu);
		}
		
		/// <summary>
		/// Loads a single row of Entity data from the database.
		/// <remarks>Loading an Entity means that the data is automatically fetched from the database.</remarks>
		/// </summary>
		/// <remarks>Passing in the SqlAccessType and will override the global setting. This is fairly rare and mostly used for mixed syatem.</remarks>
		/// <param name="sqlAccessType">The enum SqlAccessType.DynamicSQL or SqlAccessType.StoredProcedure</param>
		/// <param name="idHelpMenu">PK: IdHelpMenu - Type:BIGINT</param>
		/// <returns>Returns true if the load succeeded, otherwise false if nothing was returned from the datasource.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idHelpMenu)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idHelpMenu);
			else
				return LoadByPrimaryKeyStoredProcedure(idHelpMenu);
		}
		

		/// <summary>
		/// Loads a single row of Entity data from the database using esDynamicQuery.
		/// <remarks>Loading an Entity means that the data is automatically fetched from the database.</remarks>
		/// </summary>
		/// <param name="idHelpMenu">PK: IdHelpMenu - Type:BIGINT</param>
		/// <returns>Returns true if the load succeeded, otherwise false if nothing was returned from the datasource.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idHelpMenu)
		{
			HelpMenuQuery query = new HelpMenuQuery();
			// The query must carry this entity's database group, or a forced entity would be
			// reloaded from the default group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes over the query's connection name, so after this load the entity
			// points where the query read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdHelpMenu == idHelpMenu);
			return this.Load(query);
		}
	
		/// <summary>
		/// Loads a single row of Entity data from the database using esProviderSpecific.
		/// <remarks>Loading an Entity means that the data is automatically fetched from the database.</remarks>
		/// </summary>
		/// <param name="idHelpMenu">PK: IdHelpMenu - Type:BIGINT</param>
		/// <returns>Returns true if the load succeeded, otherwise false if nothing was returned from the datasource.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idHelpMenu)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdHelpMenu",idHelpMenu);
			// The stored procedure path never uses forceDatabaseGroup; it runs on whatever
			// connection the entity already has.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		

		#endregion
		
		/// <summary>
		/// Sets the properties with the passed in dictionary.
		/// <remarks>This is generally used internally. You shouldn't need to call it.</remarks>
		/// </summary>
		/// <param name="values">Dictionary - keys is column names, objects their values</param>
		/// <returns>void</returns>
		public override void SetProperties(IDictionary values)
		{
			foreach(string key in values.Keys)
				SetProperty(key, values[key]);
		}
		
		/// <summary>
		/// Sets a single Entity value using the column name.
		/// <remarks>This is generally used internally. You shouldn't need to call it.</remarks>
		/// </summary>
		/// <param name="name">string - name of the column</param>
		/// <param name="value">object - value</param>
		/// <returns>void</returns>
		public override void SetProperty (string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and null go through the string wrappers, which parse text into the typed
				// column. Null here is cast to string and clears a nullable column.
				if(value == null || value is string)
				{
						switch (name)
						{
							case "IdHelpMenu":
								this.str.IdHelpMenu = (string)value;
								break;
							case "HelpMenuStatus":
								this.str.HelpMenuStatus = (string)value;
								break;
							case "HelpMenuTitle":
								this.str.HelpMenuTitle = (string)value;
								break;
							case "ParentIdHelpMenu":
								this.str.ParentIdHelpMenu = (string)value;
								break;
							case "HelpMenuUniqueSharedID":
								this.str.HelpMenuUniqueSharedID = (string)value;
								break;
							case "HelpMenuCrc":
								this.str.HelpMenuCrc = (string)value;
								break;
							case "HelpMenuIndex":
								this.str.HelpMenuIndex = (string)value;
								break;
							case "HelpMenuPageTitleOverride":
								this.str.HelpMenuPageTitleOverride = (string)value;
								break;
							case "HelpMenuPageDescription":
								this.str.HelpMenuPageDescription = (string)value;
								break;
						}
				}
				else
				{
					switch (name)
					{
						case "IdHelpMenu":
							// A value of any other runtime type, such as an Int32 for this Int64
							// column, is skipped without error, but the change event is still
							// raised.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdHelpMenu = (System.Int64)value;
							OnPropertyChanged("IdHelpMenu");
							break;
						case "HelpMenuStatus":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.HelpMenuStatus = (System.Int32)value;
							OnPropertyChanged("HelpMenuStatus");
							break;
						case "ParentIdHelpMenu":
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.ParentIdHelpMenu = (System.Int64?)value;
							OnPropertyChanged("ParentIdHelpMenu");
							break;
						case "HelpMenuIndex":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.HelpMenuIndex = (System.Int32?)value;
							OnPropertyChanged("HelpMenuIndex");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{				
				base.SetColumn(name, value);
			}
			else
			{
				// An unknown name fails loudly instead of being dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

		}

 		/// <summary>
 		/// Maps to HelpMenu.IdHelpMenu
 		/// </summary>
		virtual public System.Int64 IdHelpMenu
		{
			get
			{
				// .Value throws when the column is null, such as on a new row before the key is
				// set.
				return base.GetSystemInt64("IdHelpMenu").Value;
			}
			
			set
			{
				// The change event fires only when the base setter reports that the value actually
				// changed.
				if(base.SetSystemInt64("IdHelpMenu", value))
				{
					OnPropertyChanged("IdHelpMenu");

				}
			}
		}		
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuStatus
 		/// </summary>
		virtual public System.Int32 HelpMenuStatus
		{
			get
			{
				return base.GetSystemInt32("HelpMenuStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("HelpMenuStatus", value))
				{
					OnPropertyChanged("HelpMenuStatus");

				}
			}
		}		
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuTitle
 		/// </summary>
		virtual public System.String HelpMenuTitle
		{
			get
			{
				// Null from the database reads as an empty string; the IsNull property is the only
				// way to tell the two apart.
				if (base.GetSystemString("HelpMenuTitle") == null)
		        	return string.Empty;
		        return (System.String)base.GetSystemString("HelpMenuTitle");
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("HelpMenuTitle");
				if (col != null)
				{
					// Text longer than the column is cut to fit instead of failing on save. With a
					// max length of 50, a 60-character title keeps its first 50 characters. A max
					// length of zero or less turns the cut off.
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0 )
						value = value.Substring(0, maxLen);
				}

				if(base.SetSystemString("HelpMenuTitle", value))
				{
					OnPropertyChanged("HelpMenuTitle");

				}
			}
		}		
		
 		/// <summary>
 		/// Maps to HelpMenu.ParentIdHelpMenu
 		/// </summary>
		virtual public System.Int64? ParentIdHelpMenu
		{
			get
			{
				// Nullable on purpose: a null parent is returned as null instead of throwing.
				return base.GetSystemInt64("ParentIdHelpMenu");
			}
			
			set
			{
				if(base.SetSystemInt64("ParentIdHelpMenu", value))
				{
					OnPropertyChanged("ParentIdHelpMenu");

				}
			}
		}		
		
		/// <summary>
		/// Returns HelpMenuUniqueSharedID, or the given default value when the column is null.
		/// </summary>
		public virtual string HelpMenuUniqueSharedIDOrDefaultValue(string defaultValue) 
		{
			// The getter turns null into an empty string, so the null test must read the raw
			// column.
			if(HelpMenuUniqueSharedIDIsNull)
				return defaultValue;
			return this.HelpMenuUniqueSharedID;
		}
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuUniqueSharedID
 		/// </summary>
		virtual public System.String HelpMenuUniqueSharedID
		{
			get
			{
				if (base.GetSystemString("HelpMenuUniqueSharedID") == null)
		        	return string.Empty;
		        return (System.String)base.GetSystemString("HelpMenuUniqueSharedID");
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("HelpMenuUniqueSharedID");
				if (col != null)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0 )
						value = value.Substring(0, maxLen);
				}

				if(base.SetSystemString("HelpMenuUniqueSharedID", value))
				{
					OnPropertyChanged("HelpMenuUniqueSharedID");

				}
			}
		}
		/// <summary>
		/// Gets a value indicating whether the column HelpMenu.HelpMenuUniqueSharedID is null in the database. 
		/// </summary>			
		virtual public bool HelpMenuUniqueSharedIDIsNull
		{
			get
			{
				return base.GetSystemString("HelpMenuUniqueSharedID") == null;
			}
		}
		
		/// <summary>
		/// Returns HelpMenuCrc, or the given default value when the column is null.
		/// </summary>
		public virtual string HelpMenuCrcOrDefaultValue(string defaultValue) 
		{
			if(HelpMenuCrcIsNull)
				return defaultValue;
			return this.HelpMenuCrc;
		}
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuCrc
 		/// </summary>
		virtual public System.String HelpMenuCrc
		{
			get
			{
				if (base.GetSystemString("HelpMenuCrc") == null)
		        	return string.Empty;
		        return (System.String)base.GetSystemString("HelpMenuCrc");
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("HelpMenuCrc");
				if (col != null)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0 )
						value = value.Substring(0, maxLen);
				}

				if(base.SetSystemString("HelpMenuCrc", value))
				{
					OnPropertyChanged("HelpMenuCrc");

				}
			}
		}
		/// <summary>
		/// Gets a value indicating whether the column HelpMenu.HelpMenuCrc is null in the database. 
		/// </summary>			
		virtual public bool HelpMenuCrcIsNull
		{
			get
			{
				return base.GetSystemString("HelpMenuCrc") == null;
			}
		}
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuIndex
 		/// </summary>
		virtual public System.Int32? HelpMenuIndex
		{
			get
			{
				return base.GetSystemInt32("HelpMenuIndex");
			}
			
			set
			{
				if(base.SetSystemInt32("HelpMenuIndex", value))
				{
					OnPropertyChanged("HelpMenuIndex");

				}
			}
		}		
		
		/// <summary>
		/// Returns HelpMenuPageTitleOverride, or the given default value when the column is null.
		/// </summary>
		public virtual string HelpMenuPageTitleOverrideOrDefaultValue(string defaultValue) 
		{
			if(HelpMenuPageTitleOverrideIsNull)
				return defaultValue;
			return this.HelpMenuPageTitleOverride;
		}
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuPageTitleOverride
 		/// </summary>
		virtual public System.String HelpMenuPageTitleOverride
		{
			get
			{
				if (base.GetSystemString("HelpMenuPageTitleOverride") == null)
		        	return string.Empty;
		        return (System.String)base.GetSystemString("HelpMenuPageTitleOverride");
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("HelpMenuPageTitleOverride");
				if (col != null)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0 )
						value = value.Substring(0, maxLen);
				}

				if(base.SetSystemString("HelpMenuPageTitleOverride", value))
				{
					OnPropertyChanged("HelpMenuPageTitleOverride");

				}
			}
		}
		/// <summary>
		/// Gets a value indicating whether the column HelpMenu.HelpMenuPageTitleOverride is null in the database. 
		/// </summary>			
		virtual public bool HelpMenuPageTitleOverrideIsNull
		{
			get
			{
				return base.GetSystemString("HelpMenuPageTitleOverride") == null;
			}
		}
		
		/// <summary>
		/// Returns HelpMenuPageDescription, or the given default value when the column is null.
		/// </summary>
		public virtual string HelpMenuPageDescriptionOrDefaultValue(string defaultValue) 
		{
			if(HelpMenuPageDescriptionIsNull)
				return defaultValue;
			return this.HelpMenuPageDescription;
		}
		
 		/// <summary>
 		/// Maps to HelpMenu.HelpMenuPageDescription
 		/// </summary>
		virtual public System.String HelpMenuPageDescription
		{
			get
			{
				if (base.GetSystemString("HelpMenuPageDescription") == null)
		        	return string.Empty;
		        return (System.String)base.GetSystemString("HelpMenuPageDescription");
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("HelpMenuPageDescription");
				if (col != null)
				{
					int maxLen = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0 )
						value = value.Substring(0, maxLen);
				}

				if(base.SetSystemString("HelpMenuPageDescription", value))
				{
					OnPropertyChanged("HelpMenuPageDescription");

				}
			}
		}
		/// <summary>
		/// Gets a value indicating whether the column HelpMenu.HelpMenuPageDescription is null in the database. 
		/// </summary>			
		virtual public bool HelpMenuPageDescriptionIsNull
		{
			get
			{
				return base.GetSystemString("HelpMenuPageDescription") == null;
			}
		}
		
		#region String Properties
		
		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// The wrapper is created on first use and kept. It is not serialized, so it is
				// rebuilt after deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return HelpMenuMetadata.Meta();
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		#endregion
		
		#region HelpMenuQuery Query
		
		private HelpMenuQuery query;
			
		public HelpMenuQuery Query
		{
			get
			{
				// A query built here inherits this entity's current connection name; later changes
				// to the name do not reach a query that already exists.
				if(query == null)
				{
					query = new HelpMenuQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
		
				return query;
			}
		}

		/// <summary>
		/// 	Loads this entity with the given query and logs the query timing.
		/// </summary>
		public bool Load(HelpMenuQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			// The passed query replaces the cached one, so Query afterwards returns this query and
			// its last SQL feeds the log.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			System.DateTime stop = System.DateTime.UtcNow;
			// The row count is logged as 1 even when the load found no row.
			HelpMenu.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}
		
		protected void InitQuery(HelpMenuQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only a query without one takes this
			// entity's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// Gets the character maximum length of a column.
		/// </summary>
		/// <param name="columnName">The name of the column to get the length.</param>
		/// <returns>The character maximum length of the column, or 0 if the column is unknown.</returns>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			return 0;
		}
		
		[Serializable] 
		public sealed class esStrings
		{
			public esStrings(esHelpMenu entity)
			{
				this.entity = entity;
			}
			
			public System.String IdHelpMenu
			{
				get
				{
					// Widening to nullable only to fit the shared pattern; the getter throws on a
					// null key before this test.
					System.Int64? data = entity.IdHelpMenu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// An empty or null string leaves the key unchanged instead of clearing it.
					// Text that is not a number throws a FormatException.
					if (value != null && value.Length > 0)
						entity.IdHelpMenu = Convert.ToInt64(value);
				}
			}
				
			public System.String HelpMenuStatus
			{
				get
				{
					System.Int32? data = entity.HelpMenuStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if (value != null && value.Length > 0)
						entity.HelpMenuStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String HelpMenuTitle
			{
				get
				{
					System.String data = entity.HelpMenuTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.HelpMenuTitle = null;
					else
						entity.HelpMenuTitle = Convert.ToString(value);
				}
			}
				
			public System.String ParentIdHelpMenu
			{
				get
				{
					System.Int64? data = entity.ParentIdHelpMenu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Empty text clears the parent to null, unlike the key and status wrappers,
					// which ignore it.
					if(value == null || value.Length == 0)
						entity.ParentIdHelpMenu = null;
					else
						entity.ParentIdHelpMenu = Convert.ToInt64(value);
				}
			}
				
			public System.String HelpMenuUniqueSharedID
			{
				get
				{
					System.String data = entity.HelpMenuUniqueSharedID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.HelpMenuUniqueSharedID = null;
					else
						entity.HelpMenuUniqueSharedID = Convert.ToString(value);
				}
			}
				
			public System.String HelpMenuCrc
			{
				get
				{
					System.String data = entity.HelpMenuCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.HelpMenuCrc = null;
					else
						entity.HelpMenuCrc = Convert.ToString(value);
				}
			}
				
			public System.String HelpMenuIndex
			{
				get
				{
					System.Int32? data = entity.HelpMenuIndex;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.HelpMenuIndex = null;
					else
						entity.HelpMenuIndex = Convert.ToInt32(value);
				}
			}
				
			public System.String HelpMenuPageTitleOverride
			{
				get
				{
					System.String data = entity.HelpMenuPageTitleOverride;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.HelpMenuPageTitleOverride = null;
					else
						entity.HelpMenuPageTitleOverride = Convert.ToString(value);
				}
			}
				
			public System.String HelpMenuPageDescription
			{
				get
				{
					System.String data = entity.HelpMenuPageDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.HelpMenuPageDescription = null;
					else
						entity.HelpMenuPageDescription = Convert.ToString(value);
				}
			}
			

			private esHelpMenu entity;
		}
	}
}
