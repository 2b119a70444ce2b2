/*
 * Base entity for one AgentClientLoginMap row holding three Int64 columns. DataAccess.SessionData
 * chooses its connection name from the read-write SQL1 setting and a database group. Primary-key
 * loads use either a dynamic AgentClientLoginMapQuery aimed at the read-write database or the
 * stored procedure named in the metadata, depending on the access type. The dynamic path ends in
 * Load, which takes over the query, binds it to this entity, times the load and logs it.
 * SetProperty sends null and string values through the esStrings wrapper for parsing, and typed
 * values straight to the properties.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAgentClientLoginMap : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup sets it, and
		/// it is copied onto dynamic primary-key queries.
		/// </summary>
		internal int forceDatabaseGroup;
	
		/// <summary>
		/// No group can have been forced yet, so this lookup is made with group 0.
		/// </summary>
		public esAgentClientLoginMap()
		{

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AgentClientLoginMap", "Constructor");
		}
 		/// <summary>
 		/// Call this before first reading Query, because that getter copies the connection name
 		/// only when it creates the query.
 		/// </summary>
 		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AgentClientLoginMap", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// <param name="idAgentClientLoginMap"></param>
		/// </summary>
		/// <returns>Returns true on success, false on failure</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idAgentClientLoginMap)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idAgentClientLoginMap);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idAgentClientLoginMap);
		}
		/// <summary>
		/// Loads a single row of via the primary key
		/// <param name="idAgentClientLoginMap"></param>
		/// </summary>
		/// <param name="sqlAccessType">An enum that is the type of access you want, stored procedure, direct sql or dynamic sql</param>
		/// <returns>Returns true on success, false on failure</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAgentClientLoginMap)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idAgentClientLoginMap);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idAgentClientLoginMap);
		}
		/// <summary>
		/// The query's constructor picks a read-only connection name. Forcing the group and then
		/// calling ReadWriteDb moves it to the read-write name for this entity's group. The entity
		/// then adopts that name, so both agree before Load binds the query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idAgentClientLoginMap)
		{
			AgentClientLoginMapQuery query = new AgentClientLoginMapQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdAgentClientLoginMap.Equal(idAgentClientLoginMap));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// The parameter name must match the stored procedure's parameter, and the procedure name
		/// comes from the metadata's spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAgentClientLoginMap)
		{
			esParameters parms = new esParameters();
			parms.Add("IdAgentClientLoginMap",idAgentClientLoginMap);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Used internally.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// foreach casts each key to string, so a non-string key throws InvalidCastException.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Allows for setting a property value using a string for columnName.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null also comes here, so the string setters decide its meaning. For example,
				// null or "" clears IdUserClient and "42" sets it to 42, while the key setter
				// ignores both null and "". Non-numeric text throws FormatException from
				// Convert.ToInt64.
				if (value == null || value is System.String)
				{
					// Use the strong type property
					switch (name)
					{
						case "IdAgentClientLoginMap": this.str.IdAgentClientLoginMap = (string)value; break;							
						case "IdAgentClientMap": this.str.IdAgentClientMap = (string)value; break;							
						case "IdUserClient": this.str.IdUserClient = (string)value; break;							
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdAgentClientLoginMap":
						
							// A boxed value of another type, such as an Int32 5, fails the is
							// check, so the property keeps its old value while PropertyChanged is
							// still raised.
							if (value == null || value is System.Int64)
								this.IdAgentClientLoginMap = (System.Int64)value;
							OnPropertyChanged("IdAgentClientLoginMap");
							break;
						case "IdAgentClientMap":
						
							if (value == null || value is System.Int64)
								this.IdAgentClientMap = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdAgentClientMap");
							break;
						case "IdUserClient":
						
							if (value == null || value is System.Int64)
								this.IdUserClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdUserClient");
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

		#region Properties
	
			
		public virtual System.Int64 IdAgentClientLoginMap
		{
			get
			{
				// .Value throws InvalidOperationException when GetSystemInt64 returns null.
				return base.GetSystemInt64(AgentClientLoginMapMetadata.ColumnNames.IdAgentClientLoginMap).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(AgentClientLoginMapMetadata.ColumnNames.IdAgentClientLoginMap, value)) 
					OnPropertyChanged("IdAgentClientLoginMap");					
			}
		}		
		
		public virtual System.Nullable<System.Int64> IdAgentClientMap
		{
			get
			{
				return base.GetSystemInt64(AgentClientLoginMapMetadata.ColumnNames.IdAgentClientMap);
			}
			
			set
			{
				if(base.SetSystemInt64(AgentClientLoginMapMetadata.ColumnNames.IdAgentClientMap, value)) 
					OnPropertyChanged("IdAgentClientMap");					
			}
		}		
		
		public virtual System.Nullable<System.Int64> IdUserClient
		{
			get
			{
				return base.GetSystemInt64(AgentClientLoginMapMetadata.ColumnNames.IdUserClient);
			}
			
			set
			{
				if(base.SetSystemInt64(AgentClientLoginMapMetadata.ColumnNames.IdUserClient, value)) 
					OnPropertyChanged("IdUserClient");					
			}
		}		
		
		#endregion	

		#region String Properties
		
		/// <summary>
		/// Created on first use; the backing field is NonSerialized, so after deserialisation it is
		/// null and gets rebuilt here.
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
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAgentClientLoginMap entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdAgentClientLoginMap
			{
				get
				{
					System.Int64? data = entity.IdAgentClientLoginMap;
					// The entity property is a non-nullable Int64, so the empty-string branch is
					// not reached for the key.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, whereas the nullable columns
					// below clear to null.
					if(value != null && value.Length > 0)
						entity.IdAgentClientLoginMap = Convert.ToInt64(value);
				}
			}
			
			public System.String IdAgentClientMap
			{
				get
				{
					System.Int64? data = entity.IdAgentClientMap;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdAgentClientMap = null;
					else					
						entity.IdAgentClientMap = Convert.ToInt64(value);
				}
			}
			
			public System.String IdUserClient
			{
				get
				{
					System.Int64? data = entity.IdUserClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUserClient = null;
					else					
						entity.IdUserClient = Convert.ToInt64(value);
				}
			}
			

			private esAgentClientLoginMap entity;
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get { return AgentClientLoginMapMetadata.Meta(); }
		}
		
		#region Query Logic
		[NonSerialized]
		private esStrings esstrings;
			
		/// <summary>
		/// Cached query: replaced by Load and created lazily by Query.
		/// </summary>
		private AgentClientLoginMapQuery query;

		/// <summary>
		/// The new query copies the entity's current connection name once, so a later
		/// ForceDataBaseGroup does not change an existing query.
		/// </summary>
		public AgentClientLoginMapQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AgentClientLoginMapQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
				    this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Takes over the caller's query, so Query returns it afterwards. The log entry records one
		/// row and the SQL from LastQuery.
		/// </summary>
		public bool Load(AgentClientLoginMapQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
			
			
			bool validated = this.Query.Load();
			
			DateTime finish = DateTime.UtcNow;
			AgentClientLoginMap.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery); 
			return validated;
		}
		
		/// <summary>
		/// OnLoadDelegate routes loaded data into this entity. The entity's connection is assigned
		/// only when the query reports none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(AgentClientLoginMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
		 	 	query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		/// <summary>
		/// Returns the column's CharacterMaxLength cast to int, or 0 when no property of that name
		/// exists.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if(col != null)
				return (int)col.CharacterMaxLength;
			else
				return 0;
        }
	}
}
