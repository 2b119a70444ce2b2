/*
 * Base entity for one SecurityRole row, layering typed properties, text access and loading over
 * EntitySpaces.Core.esEntity. Its connection name comes from DataAccess.SessionData for SQL1 and
 * the forceDatabaseGroup value. That happens first in the constructor, while the group is still 0,
 * and again whenever ForceDataBaseGroup is called. LoadByPrimaryKey chooses dynamic SQL or a
 * stored procedure. The dynamic path builds a SecurityRoleQuery with the same group and hands it
 * to Load, which wires the query to this entity, runs it and logs the elapsed time. Setters raise
 * OnPropertyChanged only when the base setter reports a change, and the nested esStrings class
 * converts each column to and from text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSecurityRole : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group: 0 until ForceDataBaseGroup sets it, and passed into the queries this
		/// entity builds.
		/// </summary>
		internal int forceDatabaseGroup;

		public esSecurityRole()
		{
			// Runs before any subclass code, so forceDatabaseGroup is still its default 0 here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SecurityRole", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The constructor resolved the name with group 0, so it must be resolved again here.
			// Calling this before a load makes that load use the new group's connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "SecurityRole", "ForceDataBaseGroup");
		}

        public System.Object GetColumn(System.String columnName)
        {
            // Passes the raw base value and the column name to GlobalMetadata.GetColumnCheck and
            // returns its result unchanged.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		virtual public bool LoadByPrimaryKey(System.Int64 idSecurityRole)
		{
			// Uses the access type configured on this entity's connection; the next overload lets
			// the caller choose for each call.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSecurityRole);
			else
				return LoadByPrimaryKeyStoredProcedure(idSecurityRole);
		}

		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idSecurityRole)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSecurityRole);
			else
				return LoadByPrimaryKeyStoredProcedure(idSecurityRole);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idSecurityRole)
		{
			SecurityRoleQuery query = new SecurityRoleQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The query's connection name, resolved after ForceDataBaseGroup and ReadWriteDb, is
			// copied onto the entity so that both use the same connection.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdSecurityRole == idSecurityRole);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSecurityRole)
		{
			esParameters parms = new esParameters();
			// The parameter name matches the key column. The procedure name is taken from
			// es.spLoadByPrimaryKey on the active provider map.
			parms.Add("IdSecurityRole", idSecurityRole);
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#region IEntity Members

		public override void SetProperties(IDictionary values)
		{
			// Each key must be a property or column name. An unknown key throws from SetProperty
			// and stops the loop, and the keys before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Mapped properties take two routes: null or string values go through str for text
			// conversion, and any other value goes to the typed property.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					// Null lands here as well. It clears the nullable columns and leaves the
					// non-nullable ones unchanged, as the esStrings setters decide.
					switch (name)
					{
						case "IdSecurityRole": this.str.IdSecurityRole = (System.String)value; break;
						case "SecurityRoleName": this.str.SecurityRoleName = (System.String)value; break;
						case "SecurityRoleCreatedDate": this.str.SecurityRoleCreatedDate = (System.String)value; break;
						case "SecurityRoleCreatedIdUser": this.str.SecurityRoleCreatedIdUser = (System.String)value; break;
						case "IdClient": this.str.IdClient = (System.String)value; break;
						case "SecurityRoleDefaultSecurityValue": this.str.SecurityRoleDefaultSecurityValue = (System.String)value; break;
						case "SecurityRoleEnabled": this.str.SecurityRoleEnabled = (System.String)value; break;
						case "SecurityRowDefaultMenuSecurityValue": this.str.SecurityRowDefaultMenuSecurityValue = (System.String)value; break;
					}
				}
				else
				{
					// Here the value is neither null nor a string. A value of a different type
					// skips the assignment, but OnPropertyChanged is still raised.
					// SecurityRoleName has no case, so a non-string value for it does nothing.
					switch (name)
					{
						case "IdSecurityRole":
							if (value == null || value is System.Int64)
								this.IdSecurityRole = (System.Int64)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.IdSecurityRole);
							break;
						case "SecurityRoleCreatedDate":
							if (value == null || value is System.DateTime)
								this.SecurityRoleCreatedDate = (System.DateTime)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleCreatedDate);
							break;
						case "SecurityRoleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.SecurityRoleCreatedIdUser = (System.Int64)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleCreatedIdUser);
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.IdClient);
							break;
						case "SecurityRoleDefaultSecurityValue":
							if (value == null || value is System.Int32)
								this.SecurityRoleDefaultSecurityValue = (System.Int32)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleDefaultSecurityValue);
							break;
						case "SecurityRoleEnabled":
							if (value == null || value is System.Boolean)
								this.SecurityRoleEnabled = (System.Boolean)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleEnabled);
							break;
						case "SecurityRowDefaultMenuSecurityValue":
							if (value == null || value is System.Int32)
								this.SecurityRowDefaultMenuSecurityValue = (System.Nullable<System.Int32>)value;
							OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRowDefaultMenuSecurityValue);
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

		protected override IMetadata Meta
		{
			// All instances share the single SecurityRoleMetadata object.
			get { return SecurityRoleMetadata.Meta(); }
		}

        public virtual System.Int64 IdSecurityRole
		{
			get
			{
                // A non-nullable property over a nullable store: .Value throws
                // InvalidOperationException while the column holds no value.
                return base.GetSystemInt64(SecurityRoleMetadata.ColumnNames.IdSecurityRole).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityRoleMetadata.ColumnNames.IdSecurityRole, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.IdSecurityRole);
				}
			}
		}
		
        public virtual System.String SecurityRoleName
		{
			get
			{
				// Null is read as an empty string, so callers never see null from this getter.
				if(base.GetSystemString(SecurityRoleMetadata.ColumnNames.SecurityRoleName) == null)
					return string.Empty;
					
				return base.GetSystemString(SecurityRoleMetadata.ColumnNames.SecurityRoleName);
			}
			
			set
			{
                // Looks the column up by its column-name constant, which is identical to the
                // property name. Longer input is cut to CharacterMaxLength: with a limit of 50, a
                // 60-character name keeps its first 50. A missing column or a limit of 0 or less
                // leaves the value whole.
                EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(SecurityRoleMetadata.ColumnNames.SecurityRoleName);
                if (colmeta != null)
                {
                    int len = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > len)
                        if (len > 0)
                               value = value.Substring(0, len);

                }
				if(base.SetSystemString(SecurityRoleMetadata.ColumnNames.SecurityRoleName, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleName);
				}
			}
		}
		
        public virtual System.DateTime SecurityRoleCreatedDate
		{
			get
			{
                DateTime dt = base.GetSystemDateTime(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedDate).Value;
				// The stored SQL Server minimum datetime is reported as DateTime.MinValue. This
				// undoes the setter's clamp, so DateTime.MinValue round-trips.
				if (dt == SqlDateTime.MinValue.Value) 
					dt = DateTime.MinValue; 
				return dt;
			}
			
			set
			{
				DateTime dt = value;
				// SQL datetime cannot hold values earlier than SqlDateTime.MinValue. Any earlier
				// value, including DateTime.MinValue, is raised to that floor before it is stored.
				if (dt < SqlDateTime.MinValue.Value) 
					dt = SqlDateTime.MinValue.Value; 
				if(base.SetSystemDateTime(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedDate, dt))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleCreatedDate);
				}
			}
		}
		
        public virtual System.Int64 SecurityRoleCreatedIdUser
		{
			get
			{
                return base.GetSystemInt64(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedIdUser, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleCreatedIdUser);
				}
			}
		}
		
        public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
                // Nullable column: returns the stored value, or null, without throwing.
                return base.GetSystemInt64(SecurityRoleMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityRoleMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.IdClient);
				}
			}
		}
		
        public virtual System.Int32 SecurityRoleDefaultSecurityValue
		{
			get
			{
                return base.GetSystemInt32(SecurityRoleMetadata.ColumnNames.SecurityRoleDefaultSecurityValue).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(SecurityRoleMetadata.ColumnNames.SecurityRoleDefaultSecurityValue, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleDefaultSecurityValue);
				}
			}
		}
		
        public virtual System.Boolean SecurityRoleEnabled
		{
			get
			{
                return base.GetSystemBoolean(SecurityRoleMetadata.ColumnNames.SecurityRoleEnabled).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(SecurityRoleMetadata.ColumnNames.SecurityRoleEnabled, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRoleEnabled);
				}
			}
		}
		
        public virtual System.Nullable<System.Int32> SecurityRowDefaultMenuSecurityValue
		{
			get
			{
                return base.GetSystemInt32(SecurityRoleMetadata.ColumnNames.SecurityRowDefaultMenuSecurityValue);
			}
			
			set
			{
				if(base.SetSystemInt32(SecurityRoleMetadata.ColumnNames.SecurityRowDefaultMenuSecurityValue, value))
				{
					OnPropertyChanged(SecurityRoleMetadata.PropertyNames.SecurityRowDefaultMenuSecurityValue);
				}
			}
		}

		#endregion

        /// <summary>
        /// Hidden from designers. It is created lazily and not serialized, so it is rebuilt on
        /// first use after deserialization.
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

		#region esStrings Class (Public)

		/// <summary>
		/// Text view of the entity. Getters format with Convert.ToString under the current culture.
		/// Setters parse with Convert and write through the typed properties, so truncation,
		/// clamping and change notification still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSecurityRole entity)
			{
				this.entity = entity;
			}		
			public System.String IdSecurityRole
			{
				get
				{
                    System.Int64? data = entity.IdSecurityRole;
					// The typed property is non-nullable, so data is never null here. A missing
					// value shows up as the property getter's exception instead of an empty
					// string.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For a non-nullable column, null or empty text leaves the value untouched.
					// Text that is not an Int64, such as "abc", throws FormatException.
					if(value != null && value.Length > 0)
						entity.IdSecurityRole = System.Convert.ToInt64(value);
				}
			}
			
            public System.String SecurityRoleName
			{
				get
				{
                    System.String data = entity.SecurityRoleName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Nullable columns read null or empty text as a request to clear the value to
					// null.
					if(value == null || value.Length == 0)
						entity.SecurityRoleName = null;
					else
						entity.SecurityRoleName = System.Convert.ToString(value);
				}
			}
		
            public System.String SecurityRoleCreatedDate
			{
				get
				{
                    System.DateTime? data = entity.SecurityRoleCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.SecurityRoleCreatedDate = System.Convert.ToDateTime(value);
				}
			}
		
            public System.String SecurityRoleCreatedIdUser
			{
				get
				{
                    System.Int64? data = entity.SecurityRoleCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.SecurityRoleCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
		
            public System.String IdClient
			{
				get
				{
                    System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
		
            public System.String SecurityRoleDefaultSecurityValue
			{
				get
				{
                    System.Int32? data = entity.SecurityRoleDefaultSecurityValue;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.SecurityRoleDefaultSecurityValue = System.Convert.ToInt32(value);
				}
			}
		
            public System.String SecurityRoleEnabled
			{
				get
				{
                    System.Boolean? data = entity.SecurityRoleEnabled;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case; other text,
					// such as "1", throws FormatException.
					if(value != null && value.Length > 0)
						entity.SecurityRoleEnabled = System.Convert.ToBoolean(value);
				}
			}
		
            public System.String SecurityRowDefaultMenuSecurityValue
			{
				get
				{
                    System.Int32? data = entity.SecurityRowDefaultMenuSecurityValue;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SecurityRowDefaultMenuSecurityValue = null;
					else
						entity.SecurityRowDefaultMenuSecurityValue = System.Convert.ToInt32(value);
				}
			}
			

			private esSecurityRole entity;
		}

		#endregion

		#region esRelationsCollection
        /// <summary>
        /// Created on first access with the entity's current connection name. Calling
        /// ForceDataBaseGroup later does not change a query that already exists.
        /// </summary>
        public SecurityRoleQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new SecurityRoleQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }

        public bool Load(SecurityRoleQuery query)
        {
            // Times are taken in UTC around the query, so the logged duration is not affected by
            // local clock changes.
            DateTime before = System.DateTime.UtcNow;

            // Replacing the cached query makes Query return this one, and InitQuery hooks its load
            // callback to this entity.
            this.query = query;

            this.InitQuery(this.query);
            bool success = this.Query.Load();

            DateTime after = System.DateTime.UtcNow;

            // Logged with a row count of 1 and the SQL text of the last executed query.
            SecurityRole.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return success;
        }

        protected void InitQuery(SecurityRoleQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already on the query is kept, so a query carrying a forced group keeps
            // it; otherwise the query borrows this entity's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }

		#endregion

        public int GetColumnLength(string columnName)
        {
            // An unknown name yields 0, the same value the SecurityRoleName setter treats as no
            // limit.
            esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colmeta != null)
                return (int) colmeta.CharacterMaxLength;

            return 0;
        }

		#region Protected Properties
		/// <summary>
		/// Cached by Query and replaced by each Load.
		/// </summary>
		private SecurityRoleQuery query;
		[NonSerialized]
		private esStrings esstrings;
		#endregion
  	}
}
