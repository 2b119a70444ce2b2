/*
 * Maps one row of the Services table onto an entity. Typed properties read and write columns
 * through the base esEntity accessors, and the nested esStrings class exposes the same columns as
 * text, which SetProperty uses for string or null input. Loading runs either a dynamic
 * ServicesQuery or a stored procedure, chosen by the connection's SqlAccessType. The entity and
 * its lazily built query share a connection name that GetSqlConnName derives from
 * forceDatabaseGroup, so ForceDataBaseGroup must be called before loading for the group to apply.
 * Each Load(ServicesQuery) is timed and reported to Services.LogDatabasePerformance.
 */
using System;  
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esServices : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it. The
		/// field initializer runs before the constructor body, so the constructor always resolves
		/// the connection with group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;	
		public esServices()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Services", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and at once re-resolves the SQL1 connection name, so only loads made
		/// after the call use it. A query already created by the Query getter keeps the name it
		/// copied, because InitQuery never replaces an existing connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Services", "ForceDataBaseGroup");
		}
		
		
		/// <summary>
		/// 	Used internally by the entity's architecture, you should not call this method.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}				
		
		/// <summary>
		/// 	Loads an entity by primary key.
		/// </summary>
		/// <remarks>
		///		This methods uses the EntitySpace's (es) sqlAccessType value to determine if we load via
		///		Dynamic SQL (esSqlAccessType.DynamicSQL) or via a Stored Procedure (esSqlAccessType.StoredProcedure).
		/// </remarks>
		/// <param name="idServices">IdServices : Primary Key.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idServices)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idServices);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idServices);
		}

		/// <summary>
		/// 	Loads an entity by primary key.
		/// </summary>
		/// <param name="sqlAccessType">An enum that determines how access the database.</param>
		/// <param name="idServices">IdServices : Primary Key.</param>
		/// <returns>Returns true on success, false on failure.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idServices)
		{
			// Same dispatch as the overload above, but the caller picks the access type instead of
			// the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idServices);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idServices);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idServices)
		{
			ServicesQuery query = new ServicesQuery();
			// The group is forced first because ForceDataBaseGroup itself resets the name to SQL1.
			// ReadWriteDb then re-resolves SQL1 with that group, replacing the SQL1RO name the
			// query constructor chose.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			// The entity takes over the query's connection name so both point at the same
			// database.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			// Comparing the esQueryItem from query.IdServices with the key builds the WHERE
			// condition, e.g. IdServices = 42.
			query.Where(query.IdServices == idServices);

			// Going through Load means this path is timed and logged, and the query is kept as
			// this entity's Query.
			return this.Load(query);
		}
		
		/// <summary>
		/// Calls the procedure named by es.spLoadByPrimaryKey with one parameter named IdServices.
		/// This path neither changes the connection name nor logs performance.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idServices)
		{
			esParameters parms = new esParameters();
			parms.Add("IdServices", idServices);	
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region IBindingList
		
		/// <summary>
		/// Applies the keys as property names, one at a time. An unknown key throws from
		/// SetProperty and leaves the keys already applied in place.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
				
		public override void SetProperty(string name, object value)
		{
			// Lookup is by property name. Names found there are handled by type below, names that
			// exist only as columns fall to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string input go through the str wrappers, which parse text into the
				// column type. For ServicePriority, "5" becomes 5, and null or "" becomes null.
				if ((value == null || value is string))
				{
					switch (name)
					{
						case "IdServices": this.str.IdServices = (string)value; break;						
						case "ServiceName": this.str.ServiceName = (string)value; break;						
						case "ServiceDescription": this.str.ServiceDescription = (string)value; break;						
						case "ServicesCreatedDateTime": this.str.ServicesCreatedDateTime = (string)value; break;						
						case "ServicesNextRunDateTime": this.str.ServicesNextRunDateTime = (string)value; break;						
						case "ServicesLastRunDateTime": this.str.ServicesLastRunDateTime = (string)value; break;						
						case "ServiceStatus": this.str.ServiceStatus = (string)value; break;						
						case "ServicesHeartBeatDateTime": this.str.ServicesHeartBeatDateTime = (string)value; break;						
						case "ServicePriority": this.str.ServicePriority = (string)value; break;						
						case "ServiceRunOnServer": this.str.ServiceRunOnServer = (string)value; break;
					}
				}
				else
				{
					// Only non-null, non-string values reach here. The property is assigned only
					// when the value already has the column's CLR type, yet OnPropertyChanged is
					// raised in every listed case. Values for string columns, such as an int for
					// ServiceName, match no case and are dropped.
					switch (name)
					{
						case "IdServices":
							
							if (value == null || value is System.Int64)
								this.IdServices = (System.Int64)value;
							this.OnPropertyChanged("IdServices");							
							break; 
						
						case "ServicesCreatedDateTime":
							
							if (value == null || value is System.DateTime)
								this.ServicesCreatedDateTime = (System.DateTime)value;
							this.OnPropertyChanged("ServicesCreatedDateTime");							
							break; 
						
						case "ServicesNextRunDateTime":
							
							if (value == null || value is System.DateTime)
								this.ServicesNextRunDateTime = (System.DateTime)value;
							this.OnPropertyChanged("ServicesNextRunDateTime");							
							break; 
						
						case "ServicesLastRunDateTime":
							
							if (value == null || value is System.DateTime)
								this.ServicesLastRunDateTime = (System.DateTime)value;
							this.OnPropertyChanged("ServicesLastRunDateTime");							
							break; 
						
						case "ServicesHeartBeatDateTime":
							
							if (value == null || value is System.DateTime)
								this.ServicesHeartBeatDateTime = (System.DateTime?)value;
							this.OnPropertyChanged("ServicesHeartBeatDateTime");							
							break; 
						
						case "ServicePriority":
							
							if (value == null || value is System.Int32)
								this.ServicePriority = (System.Int32?)value;
							this.OnPropertyChanged("ServicePriority");							
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns the entity holds that have no matching property name in the metadata are
				// written by column name.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
		#endregion
		
				
				
		/// <summary>
		/// Maps to Services.IdServices
		/// </summary>
		virtual public System.Int64 IdServices
		{
			get
			{
				return base.GetSystemInt64(ServicesMetadata.ColumnNames.IdServices).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true; every setter
				// below follows the same pattern with its own typed setter.
				if(base.SetSystemInt64(ServicesMetadata.ColumnNames.IdServices, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.IdServices);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServiceName
		/// </summary>
		virtual public System.String ServiceName
		{
			get
			{
				// A null column reads as an empty string, so this getter cannot tell null from
				// empty. Only ServiceRunOnServer has an IsNull check that tells them apart.
				if (base.GetSystemString(ServicesMetadata.ColumnNames.ServiceName) == null)
					return System.String.Empty;
				return base.GetSystemString(ServicesMetadata.ColumnNames.ServiceName);
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength from metadata: with a length of 50,
				// a 60-character name is cut to its first 50 characters. A length of 0 or less, or
				// missing metadata, leaves the value whole.
				esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(ServicesMetadata.PropertyNames.ServiceName);
				if(mc != null)
				{
					int len = (int)mc.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}
				
				if(base.SetSystemString(ServicesMetadata.ColumnNames.ServiceName, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServiceName);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServiceDescription
		/// </summary>
		virtual public System.String ServiceDescription
		{
			get
			{
				if (base.GetSystemString(ServicesMetadata.ColumnNames.ServiceDescription) == null)
					return System.String.Empty;
				return base.GetSystemString(ServicesMetadata.ColumnNames.ServiceDescription);
			}
			
			set
			{
				esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(ServicesMetadata.PropertyNames.ServiceDescription);
				if(mc != null)
				{
					int len = (int)mc.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}
				
				if(base.SetSystemString(ServicesMetadata.ColumnNames.ServiceDescription, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServiceDescription);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServicesCreatedDateTime
		/// </summary>
		virtual public System.DateTime ServicesCreatedDateTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ServicesMetadata.ColumnNames.ServicesCreatedDateTime);
				// Maps a stored SqlDateTime.MinValue back to DateTime.MinValue. Together with the
				// setter, assigning DateTime.MinValue stores SqlDateTime.MinValue and reads back
				// as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue, the lowest value a SQL Server datetime
				// column accepts, are raised to it, so DateTime.MinValue is never written as is.
				if ((System.DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ServicesMetadata.ColumnNames.ServicesCreatedDateTime, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServicesCreatedDateTime);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServicesNextRunDateTime
		/// </summary>
		virtual public System.DateTime ServicesNextRunDateTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ServicesMetadata.ColumnNames.ServicesNextRunDateTime);
				// Same MinValue mapping as ServicesCreatedDateTime.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Same clamping as ServicesCreatedDateTime.
				if ((System.DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ServicesMetadata.ColumnNames.ServicesNextRunDateTime, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServicesNextRunDateTime);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServicesLastRunDateTime
		/// </summary>
		virtual public System.DateTime ServicesLastRunDateTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ServicesMetadata.ColumnNames.ServicesLastRunDateTime);
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				if ((System.DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ServicesMetadata.ColumnNames.ServicesLastRunDateTime, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServicesLastRunDateTime);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServiceStatus
		/// </summary>
		virtual public System.String ServiceStatus
		{
			get
			{
				if (base.GetSystemString(ServicesMetadata.ColumnNames.ServiceStatus) == null)
					return System.String.Empty;
				return base.GetSystemString(ServicesMetadata.ColumnNames.ServiceStatus);
			}
			
			set
			{
				esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(ServicesMetadata.PropertyNames.ServiceStatus);
				if(mc != null)
				{
					int len = (int)mc.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}
				
				if(base.SetSystemString(ServicesMetadata.ColumnNames.ServiceStatus, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServiceStatus);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServicesHeartBeatDateTime
		/// </summary>
		virtual public System.DateTime? ServicesHeartBeatDateTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ServicesMetadata.ColumnNames.ServicesHeartBeatDateTime);
				// Null stays null; only a stored SqlDateTime.MinValue is rewritten to
				// DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// The null check lets the column be cleared without clamping.
				if (value != null && (System.DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ServicesMetadata.ColumnNames.ServicesHeartBeatDateTime, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServicesHeartBeatDateTime);
			}
		}		
		
		/// <summary>
		/// Maps to Services.ServicePriority
		/// </summary>
		virtual public System.Int32? ServicePriority
		{
			get
			{
				// A null column comes back as null, not as a default number.
				return base.GetSystemInt32(ServicesMetadata.ColumnNames.ServicePriority);
			}
			
			set
			{
				if(base.SetSystemInt32(ServicesMetadata.ColumnNames.ServicePriority, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServicePriority);
			}
		}		
		
		/// <summary>
		/// Returns Services.ServiceRunOnServer, or the given default when the column is null
		/// </summary>
		virtual public System.String ServiceRunOnServerOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the column is null; a stored empty string is returned
			// as empty.
			if (base.GetSystemString(ServicesMetadata.ColumnNames.ServiceRunOnServer) == null)
				return defaultValue;
			return this.ServiceRunOnServer;
		}
		
		/// <summary>
		/// True when Services.ServiceRunOnServer is null
		/// </summary>
		virtual public bool ServiceRunOnServerIsNull
		{
			get
			{
				// Needed because the ServiceRunOnServer getter turns null into an empty string.
				return base.GetSystemString(ServicesMetadata.ColumnNames.ServiceRunOnServer) == null;
			}
		}
		
		/// <summary>
		/// Maps to Services.ServiceRunOnServer
		/// </summary>
		virtual public System.String ServiceRunOnServer
		{
			get
			{
				if (base.GetSystemString(ServicesMetadata.ColumnNames.ServiceRunOnServer) == null)
					return System.String.Empty;
				return base.GetSystemString(ServicesMetadata.ColumnNames.ServiceRunOnServer);
			}
			
			set
			{
				esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(ServicesMetadata.PropertyNames.ServiceRunOnServer);
				if(mc != null)
				{
					int len = (int)mc.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}
				
				if(base.SetSystemString(ServicesMetadata.ColumnNames.ServiceRunOnServer, value))
					this.OnPropertyChanged(ServicesMetadata.PropertyNames.ServiceRunOnServer);
			}
		}
		
				
		/// <summary>
		/// Hidden from designers. The wrapper is created on first use and then reused.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esServices.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esServices.esStrings(this);
				}
				return esstrings;
			}
		}
		/// <summary>
		/// Marked NonSerialized, so after deserialization the field is null and str builds a new
		/// wrapper on its next access.
		/// </summary>
		[System.NonSerialized] private esServices.esStrings esstrings = null;
		
		protected override IMetadata Meta
		{
			get
			{
				// All column lengths and property lookups in this class go through this metadata.
				return ServicesMetadata.Meta();
			}
		}
			

		/// <summary>
		/// Cached query for this entity; Load replaces it with the query it is given.
		/// </summary>
		private ServicesQuery query;

		public ServicesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ServicesQuery();
					// A new query copies the entity's connection name before InitQuery, so it
					// targets the same database rather than the read-only name its own constructor
					// chose.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Retrieves query records from the database which you can persist into a Services collection class.
		/// </summary>
		public bool Load(ServicesQuery query)
		{
			DateTime t1 = DateTime.UtcNow;
			// The passed query replaces the cached one, so the Query getter below returns it
			// instead of building a new one.
			this.query = query;
			

			// The query's own connection is kept; InitQuery assigns the entity's connection only
			// when the query has none.
			this.InitQuery(this.query);

			bool success = this.Query.Load();

			DateTime t2 = DateTime.UtcNow;
			// Logs the elapsed UTC interval with a row count of 1 and the SQL taken from
			// es.LastQuery.
			Services.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		
		protected void InitQuery(ServicesQuery query)
		{
			// Wires the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}			
		}

		/// <summary>
		/// Returns the database length of the given column.
		/// </summary>
		/// <param name="columnName">Name of column </param>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for an unknown name. The lookup is by property name, not by column name.
			return (mc == null) ? 0 : (int)mc.CharacterMaxLength;
		}
		#region String Properties
		
		/// <summary>
		/// Text view over the entity's columns, used by SetProperty. Getters format values with
		/// Convert.ToString, and setters parse with Convert, so badly formatted text throws a
		/// FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esServices entity)
			{
				this.entity = entity;
			}
			public System.String IdServices
			{
				get
				{
					System.Int64? data = entity.IdServices;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// Null or empty text is ignored for IdServices and the three non-nullable date
					// columns, leaving the current value. The nullable columns further down are
					// set to null instead.
					if(value != null && value.Length > 0)
						entity.IdServices = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ServiceName
			{
				get
				{
					System.String data = entity.ServiceName;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// Null or empty text clears the column to null; the entity getter then reports
					// it as an empty string.
					if(value == null || value.Length == 0)
						entity.ServiceName = null;
					else
						entity.ServiceName = System.Convert.ToString(value);
				}
			}
			
			public System.String ServiceDescription
			{
				get
				{
					System.String data = entity.ServiceDescription;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.ServiceDescription = null;
					else
						entity.ServiceDescription = System.Convert.ToString(value);
				}
			}
			
			public System.String ServicesCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.ServicesCreatedDateTime;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// Parsed by Convert.ToDateTime using the current culture, then raised by the
					// entity setter if it is below SqlDateTime.MinValue.
					if(value != null && value.Length > 0)
						entity.ServicesCreatedDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ServicesNextRunDateTime
			{
				get
				{
					System.DateTime? data = entity.ServicesNextRunDateTime;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value != null && value.Length > 0)
						entity.ServicesNextRunDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ServicesLastRunDateTime
			{
				get
				{
					System.DateTime? data = entity.ServicesLastRunDateTime;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value != null && value.Length > 0)
						entity.ServicesLastRunDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ServiceStatus
			{
				get
				{
					System.String data = entity.ServiceStatus;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.ServiceStatus = null;
					else
						entity.ServiceStatus = System.Convert.ToString(value);
				}
			}
			
			public System.String ServicesHeartBeatDateTime
			{
				get
				{
					System.DateTime? data = entity.ServicesHeartBeatDateTime;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.ServicesHeartBeatDateTime = null;
					else
						entity.ServicesHeartBeatDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ServicePriority
			{
				get
				{
					System.Int32? data = entity.ServicePriority;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					// For example, "7" stores 7, "" stores null, and "x" throws FormatException.
					if(value == null || value.Length == 0)
						entity.ServicePriority = null;
					else
						entity.ServicePriority = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ServiceRunOnServer
			{
				get
				{
					System.String data = entity.ServiceRunOnServer;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.ServiceRunOnServer = null;
					else
						entity.ServiceRunOnServer = System.Convert.ToString(value);
				}
			}
			private esServices entity;
		}
		#endregion
	}
}
