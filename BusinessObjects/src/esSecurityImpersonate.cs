/*
 * Provides the abstract entity base for one SecurityImpersonate row holding four Int64 columns: a
 * non-null key and three nullable ids. LoadByPrimaryKey picks either a dynamic query or a stored
 * procedure according to the SQL access type. The dynamic path and Load run through a cached
 * SecurityImpersonateQuery whose load callback fills this entity. Typed properties read and write
 * through GetSystemInt64/SetSystemInt64, and esStrings converts them to and from text. SetProperty
 * routes a value by name to the typed or text form.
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
using DataAccess;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esSecurityImpersonate : esEntity
	{
		public esSecurityImpersonate()
		{

			// forceDatabaseGroup is 0 here because field initialisers run before the constructor
			// body.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityImpersonate", "Constructor");
		}

		/// <summary>
		/// Forcing this Entity to use the Data from the Database specified in the SetDatabaseGroup.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// A Query that already exists keeps its old connection name, because Query copies the
			// name only when it first creates the query.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1,
					this.forceDatabaseGroup, "SecurityImpersonate", "ForceDataBaseGroup");
		}
		internal int forceDatabaseGroup = 0;
		
		public object GetColumn(string columnName)
		{
			// The base value passes through GlobalMetadata.GetColumnCheck, together with the
			// column name, before it is returned.
			object returnValue = (object)base.GetColumn(columnName);
			returnValue = GlobalMetadata.GetColumnCheck(returnValue, columnName);
			return returnValue;
		}

	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Uses dynamic SQL when the entity's connection is in DynamicSQL mode; any other access
		/// type uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idSecurityImpersonate)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSecurityImpersonate);
			else
				return LoadByPrimaryKeyStoredProcedure(idSecurityImpersonate);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idSecurityImpersonate)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSecurityImpersonate);
			else
				return LoadByPrimaryKeyStoredProcedure(idSecurityImpersonate);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idSecurityImpersonate)
		{
			SecurityImpersonateQuery query = new SecurityImpersonateQuery();
			// ForceDataBaseGroup must run before ReadWriteDb, which reads the group, so the query
			// ends on the SQL1 name for this entity's group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The es.Connection above will be overwritten after the below method hence we lose the ForceDataBase Group name lookup.
			// This in effect sets es.Connection.Name to the setting set by ReadWriteDb().
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdSecurityImpersonate == idSecurityImpersonate);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSecurityImpersonate)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the key column, and the procedure name comes from
			// es.spLoadByPrimaryKey.
			parms.Add("IdSecurityImpersonate",idSecurityImpersonate);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties/SetProperty - Support methods for Dynamic Query
		public override void SetProperties(IDictionary values)
		{
			// Values are applied key by key, so an unknown name throws partway through and leaves
			// the earlier values already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]); 
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// A name found in the metadata by property name is set through the typed properties.
			// Another column present on the row goes through SetColumn. Anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Text goes through esStrings. "42" for IdUser becomes 42, and null or "" sets
				// IdUser to null, but null or "" for IdSecurityImpersonate is ignored.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdSecurityImpersonate": this.str.IdSecurityImpersonate = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "ImpersonateIdSecurityRole": this.str.ImpersonateIdSecurityRole = (string)value; break;
						case "ImpersonateIdUserClient": this.str.ImpersonateIdUserClient = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdSecurityImpersonate":
						
							// value is never null in this branch, so only a boxed Int64 is
							// assigned. A boxed Int32 such as 5 is skipped, yet OnPropertyChanged
							// still fires.
							if (value == null || value is System.Int64)
								this.IdSecurityImpersonate = (System.Int64)value;
							
							OnPropertyChanged("IdSecurityImpersonate");
							break;
						case "IdUser":
						
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							
							OnPropertyChanged("IdUser");
							break;
						case "ImpersonateIdSecurityRole":
						
							if (value == null || value is System.Int64)
								this.ImpersonateIdSecurityRole = (System.Int64?)value;
							
							OnPropertyChanged("ImpersonateIdSecurityRole");
							break;
						case "ImpersonateIdUserClient":
						
							if (value == null || value is System.Int64)
								this.ImpersonateIdUserClient = (System.Int64?)value;
							
							OnPropertyChanged("ImpersonateIdUserClient");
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
				
				
		#region IdSecurityImpersonate
	
		virtual public System.Int64 IdSecurityImpersonate
		{
			get 	
			{
				// .Value throws InvalidOperationException when the key column holds no value.
				return base.GetSystemInt64(SecurityImpersonateMetadata.ColumnNames.IdSecurityImpersonate).Value; 	
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true, here and in
				// the setters below.
				if(base.SetSystemInt64(SecurityImpersonateMetadata.ColumnNames.IdSecurityImpersonate, value))
					OnPropertyChanged("IdSecurityImpersonate");
			}
		}
		#endregion		
		#region IdUser
	
		virtual public System.Int64? IdUser
		{
			get 	
			{
				return base.GetSystemInt64(SecurityImpersonateMetadata.ColumnNames.IdUser); 	
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityImpersonateMetadata.ColumnNames.IdUser, value))
					OnPropertyChanged("IdUser");
			}
		}
		#endregion		
		#region ImpersonateIdSecurityRole
	
		virtual public System.Int64? ImpersonateIdSecurityRole
		{
			get 	
			{
				return base.GetSystemInt64(SecurityImpersonateMetadata.ColumnNames.ImpersonateIdSecurityRole); 	
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityImpersonateMetadata.ColumnNames.ImpersonateIdSecurityRole, value))
					OnPropertyChanged("ImpersonateIdSecurityRole");
			}
		}
		#endregion		
		#region ImpersonateIdUserClient
	
		virtual public System.Int64? ImpersonateIdUserClient
		{
			get 	
			{
				return base.GetSystemInt64(SecurityImpersonateMetadata.ColumnNames.ImpersonateIdUserClient); 	
			}
			
			set
			{
				if(base.SetSystemInt64(SecurityImpersonateMetadata.ColumnNames.ImpersonateIdUserClient, value))
					OnPropertyChanged("ImpersonateIdUserClient");
			}
		}
		#endregion		
		
		

		#region String Properties

		/// <summary>
		/// Created on first use and cached.
		/// </summary>
		[BrowsableAttribute(false)]
		public esSecurityImpersonate.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esSecurityImpersonate.esStrings(this);
				}					
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSecurityImpersonate entity)
			{ 
				this.entity = entity; 
			}
			
			public System.String IdSecurityImpersonate
			{
				get
				{
					// Reads the column directly rather than entity.IdSecurityImpersonate, so a
					// missing key gives "" instead of an exception.
					System.Int64? data = entity.GetSystemInt64(SecurityImpersonateMetadata.ColumnNames.IdSecurityImpersonate);
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored because the key property is not nullable.
					// Convert.ToInt64 throws FormatException for non-numeric text and
					// OverflowException outside the Int64 range.
					if (value != null && value.Length > 0)
						entity.IdSecurityImpersonate = System.Convert.ToInt64(value);
					
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column: "" sets IdUser to null, and "17" sets it to
					// 17.
					if (value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ImpersonateIdSecurityRole
			{
				get
				{
					System.Int64? data = entity.ImpersonateIdSecurityRole;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ImpersonateIdSecurityRole = null;
					else
						entity.ImpersonateIdSecurityRole = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ImpersonateIdUserClient
			{
				get
				{
					System.Int64? data = entity.ImpersonateIdUserClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ImpersonateIdUserClient = null;
					else
						entity.ImpersonateIdUserClient = System.Convert.ToInt64(value);
				}
			}
			
			private esSecurityImpersonate entity;
		}
		
		/// <summary>
		/// Not serialised, so after deserialisation str rebuilds it.
		/// </summary>
		[NonSerialized]
		private esSecurityImpersonate.esStrings esstrings;
		#endregion
	
		override protected IMetadata Meta
		{
			get { return SecurityImpersonateMetadata.Meta(); }
		}

		#region Query Logic
		private SecurityImpersonateQuery query;

		protected void InitQuery(SecurityImpersonateQuery query)
		{
			// Rows the query loads come back through OnQueryLoaded. A connection is assigned only
			// when the query has none.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection) 
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Gets the Query object that is used internally in Load(), 
		/// LoadByPrimaryKey(), etc. Useful if you need to create 
		/// custom queries that will be executed inside a Transaction.
		/// </summary>
		/// <returns>A dynamic query object that can be executed at a later time.</returns>
		public SecurityImpersonateQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SecurityImpersonateQuery();
					// Copies the entity's current connection name, so a group set by
					// ForceDataBaseGroup before first access carries over.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		
		/// <summary>
		/// Loads an entity using a dynamic query.
		/// </summary>
		/// <seealso cref="esSecurityImpersonateQuery"/>
		/// <param name="query">The user defined query to use to load the entity.
		/// It must specify only one record, or an exception will be thrown.</param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public bool Load(SecurityImpersonateQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;

			// Storing the caller's query first makes this.Query below run that same query.
			this.query = query; 
			this.InitQuery(this.query); // In Case Queries are Cached
			
			bool success = this.Query.Load();
			
			DateTime dtStop = DateTime.UtcNow;
			// The row count is always logged as 1, whatever the load returned.
			SecurityImpersonate.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}
		#endregion

	
		
		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name. Returns 0 when there is no such column,
			// otherwise its CharacterMaxLength cast to int.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			
			return 0;
		}
	}
}
