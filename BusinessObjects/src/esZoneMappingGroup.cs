/*
 * Represents one zone mapping group row for EntitySpaces. Typed properties read and write six
 * columns through the esEntity base, and an esStrings view exposes the same columns as text.
 * LoadByPrimaryKey takes either a dynamic ZoneMappingGroupQuery or a stored procedure, picked by
 * SqlAccessType. The dynamic path ends in Load, which times the query and logs it through
 * ZoneMappingGroup.LogDatabasePerformance. The connection name comes from SessionData and is
 * rebuilt whenever ForceDataBaseGroup changes the database group; that group is also passed to the
 * key lookup query.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.ComponentModel;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esZoneMappingGroup : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// name is built for the default group; call ForceDataBaseGroup afterwards to change it.
		/// </summary>
		public esZoneMappingGroup()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "Constructor");
		}
			
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and rebuilds the connection name from SessionData.SQL1 with it; call it
		/// before LoadByPrimaryKey so the lookup query inherits the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    this.forceDatabaseGroup = databaseGroupEnumVal;
		    this.es.Connection.Name = 
		        SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "ForceDataBaseGroup");
		}
        		
		
		/// <summary>
		/// Passes the base column value and the column name through GlobalMetadata.GetColumnCheck
		/// and returns whatever that gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadBy functions
		
		
		/// <summary>
		/// Chooses the load path from the entity's current connection SqlAccessType and returns the
		/// result of the chosen path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idZoneMappingGroup)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idZoneMappingGroup);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idZoneMappingGroup);
		}

		/// <summary>
		/// Same as the overload above, except the caller picks the path whatever the connection is
		/// set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idZoneMappingGroup)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idZoneMappingGroup);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idZoneMappingGroup);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idZoneMappingGroup)
		{
			ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
			// ReadWriteDb builds its name from the group stored by this call, so this call has to
			// come first.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity so entity and query name the same
			// connection.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdZoneMappingGroup == idZoneMappingGroup);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idZoneMappingGroup)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter, and the procedure
			// name comes from es.spLoadByPrimaryKey.
			parms.Add("IdZoneMappingGroup",idZoneMappingGroup);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		
		#endregion

		#region SetProperties Functions
		/// <summary>
		/// Applies each key through SetProperty in enumeration order. An unknown key throws, and
		/// any keys before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Resolution order: a mapped property name goes through the typed switches, otherwise a
		/// column present on the row is set raw with SetColumn, otherwise an Exception is thrown.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, which parses the text. For example,
				// "42" for IdZoneMappingGroup becomes 42L. Null or "" leaves a non-nullable column
				// unchanged and clears a nullable one.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdZoneMappingGroup" : this.str.IdZoneMappingGroup = (string)value; break;							
						case "ZoneMappingGroupName" : this.str.ZoneMappingGroupName = (string)value; break;							
						case "ZoneMappingGroupCreatedDate" : this.str.ZoneMappingGroupCreatedDate = (string)value; break;							
						case "ZoneMappingGroupCreatedIdUser" : this.str.ZoneMappingGroupCreatedIdUser = (string)value; break;							
						case "ZoneMappingGroupStatus" : this.str.ZoneMappingGroupStatus = (string)value; break;							
						case "IdClient" : this.str.IdClient = (string)value; break;							
					}
				}
				else
				{
					switch (name)
					{
						// Null never reaches this switch, so each case needs only the runtime type
						// check. A value of another type, such as an int for an Int64 column, is
						// not assigned, but the change notification below still fires.
						case "IdZoneMappingGroup":

                            if (value == null || value is System.Int64)
                            {
                                this.IdZoneMappingGroup = (System.Int64)value;
                            }
                            this.OnPropertyChanged("IdZoneMappingGroup");
							break;
						case "ZoneMappingGroupCreatedDate":

                            if (value == null || value is System.DateTime)
                            {
                                this.ZoneMappingGroupCreatedDate = (System.DateTime)value;
                            }
                            this.OnPropertyChanged("ZoneMappingGroupCreatedDate");
							break;
						case "ZoneMappingGroupCreatedIdUser":

                            if (value == null || value is System.Int64)
                            {
                                this.ZoneMappingGroupCreatedIdUser = (System.Int64?)value;
                            }
                            this.OnPropertyChanged("ZoneMappingGroupCreatedIdUser");
							break;
						case "ZoneMappingGroupStatus":

                            if (value == null || value is System.Int32)
                            {
                                this.ZoneMappingGroupStatus = (System.Int32)value;
                            }
                            this.OnPropertyChanged("ZoneMappingGroupStatus");
							break;
						case "IdClient":

                            if (value == null || value is System.Int64)
                            {
                                this.IdClient = (System.Int64?)value;
                            }
                            this.OnPropertyChanged("IdClient");
							break;
						// ZoneMappingGroupName has no case here, so a non-string value for it is
						// ignored without error.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns present on the row that have no mapped property.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}				
		#endregion
		
		/// <summary>
		/// Column metadata used by SetProperty, GetColumnLength and the name length check.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ZoneMappingGroupMetadata.Meta();	
			}
		}		
		
		#region Query Logic
		/// <summary>
		/// Routes loaded rows back through OnQueryLoaded and lends the entity's connection to a
		/// query that has none. Both Load and the Query getter call this.
		/// </summary>
		protected void InitQuery(ZoneMappingGroupQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
        	
		/// <summary>
		/// The last query passed to Load or created by Query; later reads of Query return it.
		/// </summary>
		private ZoneMappingGroupQuery query;		
		
		#region esLoadByPrimaryKey
		
		/// <summary>
		/// Keeps the query for the Query property, wires it, runs it, and logs the elapsed UTC time
		/// with a row count of 1 and the query text.
		/// </summary>
		public bool Load(ZoneMappingGroupQuery query)
		{
		    DateTime dtStart = DateTime.UtcNow;

			this.query = query;
            this.InitQuery(query);
			
			bool success = this.Query.Load();

            DateTime dtDone = DateTime.UtcNow;
            ZoneMappingGroup.LogDatabasePerformance(dtStart, dtDone, QueryTypes.Load, 1, this.Query.es.LastQuery); 
            
		    return success;
		}

		#endregion
	
		#region IZoneMappingGroup Members

		/// <summary>
		/// Created on first read, with the entity's connection name copied over so a query made
		/// here targets the same database as the entity.
		/// </summary>
		public ZoneMappingGroupQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ZoneMappingGroupQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		#endregion
		
    	virtual public System.Int64 IdZoneMappingGroup
    	{
			get
			{
				// Needs the column to hold a value: .Value on a null Int64? throws
				// InvalidOperationException, for example on a new row before the key is set.
				return base.GetSystemInt64("IdZoneMappingGroup").Value;
			}
	
			set
			{
				// The notification is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdZoneMappingGroup", value))
				{
					this.OnPropertyChanged("IdZoneMappingGroup");
				}
			}
		}
		
    	virtual public System.String ZoneMappingGroupName
    	{
			get
			{
				// A null column reads as an empty string.
				return base.GetSystemString("ZoneMappingGroupName") ?? string.Empty;
			}
	
			set
			{
				// Truncates to the column's CharacterMaxLength when metadata exists and the limit
				// is positive. With a limit of 50, a 60-character name keeps its first 50
				// characters; a limit of 0 means no trimming.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneMappingGroupName");
				if (col != null)
				{
					int maxLength = col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				if(SetSystemString("ZoneMappingGroupName", value))
				{
					this.OnPropertyChanged("ZoneMappingGroupName");
				}
			}
		}
		
    	virtual public System.DateTime ZoneMappingGroupCreatedDate
    	{
			get
			{
				// Works as a round trip with the setter: a value earlier than SqlDateTime.MinValue
				// is stored as that minimum and read back as DateTime.MinValue, so setting
				// DateTime.MinValue returns DateTime.MinValue.
				return base.GetSystemDateTime("ZoneMappingGroupCreatedDate").Value == SqlDateTime.MinValue.Value ? DateTime.MinValue : base.GetSystemDateTime("ZoneMappingGroupCreatedDate").Value;
			}
	
			set
			{
				// Clamps to the smallest value a SQL Server datetime accepts.
				if( value < SqlDateTime.MinValue.Value )
				{
					value = SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime("ZoneMappingGroupCreatedDate", value))
				{
					this.OnPropertyChanged("ZoneMappingGroupCreatedDate");
				}
			}
		}
		
    	virtual public System.Int64? ZoneMappingGroupCreatedIdUser
    	{
			get
			{
				// Nullable, so a null column comes back as null.
				return base.GetSystemInt64("ZoneMappingGroupCreatedIdUser");
			}
	
			set
			{
				if(base.SetSystemInt64("ZoneMappingGroupCreatedIdUser", value))
				{
					this.OnPropertyChanged("ZoneMappingGroupCreatedIdUser");
				}
			}
		}
		
    	virtual public System.Int32 ZoneMappingGroupStatus
    	{
			get
			{
				// Like IdZoneMappingGroup, this requires a stored value, or .Value throws.
				return base.GetSystemInt32("ZoneMappingGroupStatus").Value;
			}
	
			set
			{
				if(base.SetSystemInt32("ZoneMappingGroupStatus", value))
				{
					this.OnPropertyChanged("ZoneMappingGroupStatus");
				}
			}
		}
		
    	virtual public System.Int64? IdClient
    	{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
	
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Lazily created text view of this entity; Browsable(false) hides it from property grids.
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
		/// Text view of the typed properties. Getters format with Convert.ToString; setters parse
		/// with Convert.ToInt64, ToInt32 or ToDateTime, which throw FormatException on text that
		/// does not parse.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esZoneMappingGroup entity)
			{
				this.entity = entity;
			}
			
			public System.String IdZoneMappingGroup
			{
				get
				{
					System.Int64? data = entity.IdZoneMappingGroup;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the value unchanged, since the typed property is
					// not nullable.
					if (value != null && value.Length > 0)
						entity.IdZoneMappingGroup = Convert.ToInt64(value);
				}
			}
			
			public System.String ZoneMappingGroupName
			{
				get
				{
					System.String data = entity.ZoneMappingGroupName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the name, and reading it back through the entity then
					// gives an empty string.
					if(value == null || value.Length == 0)
						entity.ZoneMappingGroupName = null;
					else
						entity.ZoneMappingGroupName = Convert.ToString(value);
				}
			}
			
			public System.String ZoneMappingGroupCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ZoneMappingGroupCreatedDate;
					// Convert.ToString formats the date with the current culture, so the text
					// varies between cultures.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ZoneMappingGroupCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ZoneMappingGroupCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ZoneMappingGroupCreatedIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Nullable column, so empty text stores null instead of keeping the old value.
					if(value == null || value.Length == 0)
						entity.ZoneMappingGroupCreatedIdUser = null;
					else
						entity.ZoneMappingGroupCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ZoneMappingGroupStatus
			{
				get
				{
					System.Int32? data = entity.ZoneMappingGroupStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ZoneMappingGroupStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// The owning entity. All reads and writes go through its typed properties, so name
			/// truncation and date clamping still apply.
			/// </summary>
			private esZoneMappingGroup entity;
		}

		/// <summary>
		/// NonSerialized, so after deserialization this is null and str rebuilds it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Returns the column's CharacterMaxLength, or 0 when the name has no metadata.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null)
            {
                return col.CharacterMaxLength;
            }

            return 0;
		}
    }
}
