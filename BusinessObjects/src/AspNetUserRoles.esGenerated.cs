/*
 * Represents one row linking a user to a role, keyed by RoleId and UserId. It loads that row
 * through a dynamic query on the read-write connection, or through the load-by-key stored
 * procedure. The setters cut a value to its column length. They then drop the cached related user
 * or role object and raise change events. SetProperty and the str helper work with string values,
 * and str turns an empty string into null. The connection name comes from SessionData and the
 * database group, as in the login classes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAspNetUserRoles : esEntity
	{
		internal int forceDatabaseGroup = 0;
		public esAspNetUserRoles()
		{
		this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserRoles", "Constructor");
		}
		
		/// <summary>
		/// Records the group and resolves the read-write connection name for it again.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal ) 
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserRoles", "ForceDataBaseGroup");
		}
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.String roleId, System.String userId)
		{
			// The entity's own connection decides between a dynamic query and the stored
			// procedure; the overload below lets the caller choose instead.
			if ( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(roleId,userId);
			else
				return this.LoadByPrimaryKeyStoredProcedure(roleId,userId);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.String roleId, System.String userId)
		{
			if ( sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(roleId,userId);
			else
				return this.LoadByPrimaryKeyStoredProcedure(roleId,userId);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.String roleId, System.String userId)
		{
				AspNetUserRolesQuery query = new AspNetUserRolesQuery();
				query.ForceDataBaseGroup(forceDatabaseGroup);
				// ForceDataBaseGroup and ReadWriteDb both resolve the read-write name for the same
				// group, so the query ends on the read-write connection.
				query.ReadWriteDb();
				// The entity takes the query's connection name, so both use the same database.
				this.es.Connection.Name = query.es2.Connection.Name;
		
				// Both key columns are matched, so at most the one row with this RoleId and UserId
				// is loaded.
				query.Where(query.RoleId == roleId, query.UserId == userId);
		
				return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.String roleId, System.String userId)
		{
			esParameters parms = new esParameters();
			parms.Add("RoleId",roleId);
			parms.Add("UserId",userId);
		
		return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		#region IDictionary<string, object> Members
        
        public override void SetProperties( IDictionary values )
        {
            // Properties are set one at a time; an unknown name throws partway through and leaves
            // the earlier ones already set.
            foreach ( string propertyName in values.Keys )
            {
                this.SetProperty( propertyName, values[ propertyName ] );
            }
        }

        public override void SetProperty( string name, object value )
        {
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
				// Values for known properties that are not strings or null are ignored without
				// error; only UserId and RoleId are handled, through str, so an empty string
				// becomes null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "UserId": this.str.UserId = (string)value; break;							
						case "RoleId": this.str.RoleId = (string)value; break;							
						default: break;
					}
				}
            }
            else if (this.ContainsColumn(name))
            {
                //	Set the actual element, let the provider handle it
                this.SetColumn( name, value );
            }
            else
            {
            	// Thrown when the name is neither a known property nor a column of the loaded
            	// data.
            	throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

		#endregion		
	
		#region Properties


		public virtual System.String UserId
		{
			get
			{
				// A null column reads as String.Empty, so this getter never returns null.
				if (base.GetSystemString(AspNetUserRolesMetadata.ColumnNames.UserId) == null)
				{
					return String.Empty;
				}
				return base.GetSystemString(AspNetUserRolesMetadata.ColumnNames.UserId);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AspNetUserRolesMetadata.PropertyNames.UserId);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Length 0 turns truncation off; otherwise a longer value keeps only its first
					// maxLength characters, so with a length of 10 a 12-character value keeps its
					// first 10.
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				// Only when SetSystemString returns true is the cached user dropped and the change
				// events raised.
				if(base.SetSystemString(AspNetUserRolesMetadata.ColumnNames.UserId, value))
				{
					this._UpToAspNetUsersByUserId = null;
					this.OnPropertyChanged("UpToAspNetUsersByUserId");
					this.OnPropertyChanged("UserId");
				}
			}
		}		

		public virtual System.String RoleId
		{
			get
			{
				if (base.GetSystemString(AspNetUserRolesMetadata.ColumnNames.RoleId) == null)
				{
					return String.Empty;
				}
				return base.GetSystemString(AspNetUserRolesMetadata.ColumnNames.RoleId);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(AspNetUserRolesMetadata.PropertyNames.RoleId);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Truncates RoleId the same way as UserId, using the RoleId column's length.
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				if(base.SetSystemString(AspNetUserRolesMetadata.ColumnNames.RoleId, value))
				{
					// Drops the cached role, so the cached object no longer points at the old
					// RoleId.
					this._UpToAspNetRolesByRoleId = null;
					this.OnPropertyChanged("UpToAspNetRolesByRoleId");
					this.OnPropertyChanged("RoleId");
				}
			}
		}		
		
		
		/// <summary>
		/// Cached related objects, cleared by the UserId and RoleId setters.
		/// </summary>
		[CLSCompliant(false)]
		internal protected AspNetRoles _UpToAspNetRolesByRoleId;
		[CLSCompliant(false)]
		internal protected AspNetUsers _UpToAspNetUsersByUserId;
		#endregion
		
		#region String Properties
		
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

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAspNetUserRoles entity)
			{
				this.entity = entity;
			}
			public System.String UserId
			{
				get
				{
					System.String data = entity.UserId;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty stores null; the getter turns null back into an empty string,
					// so "" round-trips as "".
					if (value == null || value.Length == 0) 
						entity.UserId = null;
					else
						entity.UserId = System.Convert.ToString(value);
				}
			}
			public System.String RoleId
			{
				get
				{
					System.String data = entity.RoleId;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.RoleId = null;
					else
						entity.RoleId = System.Convert.ToString(value);
				}
			}
			
			private esAspNetUserRoles entity;
		}
		#endregion
	
		#region Query Logic
		
		protected void InitQuery(AspNetUserRolesQuery query)
		{
			// OnLoadDelegate sends the query's results into this entity; the entity's connection
			// is lent only to a query that has none.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Not serialized; after deserialization the str getter recreates it because it finds null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		
		private AspNetUserRolesQuery query;
		protected override IMetadata Meta
		{
			get
			{
				return AspNetUserRolesMetadata.Meta();
			}
		}
		#region Query Properties
		
        public AspNetUserRolesQuery Query
        {
            get
            {
    			if (this.query == null)
    			{
    			    this.query = new AspNetUserRolesQuery();
    				// The new query copies the entity's connection name before InitQuery, so it
    				// reads from the same database.
    				this.query.es2.Connection.Name = this.es.Connection.Name;
    				this.InitQuery(query);
    			}
    			return this.query;
            }
        }
        
        #endregion
        
        #region Query Methods
        
        public bool Load(AspNetUserRolesQuery query)
        {
    		DateTime start = DateTime.UtcNow;
    		
    		this.query = query;
    		// The given query replaces the stored one, so Query below returns it.
    		this.InitQuery(this.query);
            bool retVal = this.Query.Load();
    		
            DateTime end = DateTime.UtcNow;
            // The logged row count is always 1, whatever the load found.
            AspNetUserRoles.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);
    
            return retVal;
		}
		#endregion
		
		/// <summary>
		/// Looks the name up as a property name and returns 0 when it is unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}
	}
}
