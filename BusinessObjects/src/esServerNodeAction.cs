/*
 * Abstract base for a ServerNodeAction entity. Typed properties read and write the row through the
 * base column getters and setters and raise property-change notifications. esStrings gives a
 * string view of the row that parses on write and returns empty text for null. The constructor
 * picks a SQL1 connection name for database group 0, and ForceDataBaseGroup re-resolves it, so it
 * must be called before loading for the group to take effect. LoadByPrimaryKey routes to a dynamic
 * query or a stored procedure according to the access type, and Load times the query and logs it.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	[Serializable]
	abstract public class esServerNodeAction : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esServerNodeAction()
		{
			 // forceDatabaseGroup has no initializer, so the constructor always resolves the
			 // group-0 name.
			 es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNodeAction", "Constructor");
		}

		 /// <summary>
		 /// Stores the group and replaces the connection name. A query created afterwards by
		 /// LoadByPrimaryKeyDynamic receives the same group.
		 /// </summary>
		 public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup  = databaseGroupEnumVal;
			es.Connection.Name =  DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNodeAction","ForceDataBaseGroup");
		}
	
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the path from the connection's configured SqlAccessType. Any value other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idServerNodeAction)
		{
			if( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL )
				return this.LoadByPrimaryKeyDynamic(idServerNodeAction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idServerNodeAction);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idServerNodeAction)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idServerNodeAction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idServerNodeAction);
		}

		/// <summary>
		/// Builds a one-condition query on the key and switches it to the read-write database for
		/// the stored group. It then copies the query's connection name back onto the entity so
		/// both use the same connection. Load keeps this query as the entity's Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idServerNodeAction)
		{
			ServerNodeActionQuery query = new ServerNodeActionQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			es.Connection.Name = query.es2.Connection.Name;		
			 query.Where(query.IdServerNodeAction == idServerNodeAction);
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key as the IdServerNodeAction parameter to the procedure named in
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idServerNodeAction)
		{
			esParameters parms = new esParameters();
			parms.Add("IdServerNodeAction",idServerNodeAction);		
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
				
		/// <summary>
		/// foreach casts each key to string, so a dictionary with a non-string key throws
		/// InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Names known to the metadata are set through their properties. A null or string value
		/// goes through esStrings, which parses it: SetProperty("IdServerNode", "42") stores 42L,
		/// and SetProperty("IdServerNode", null) stores null. Names that exist only as columns go
		/// straight to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is string)
				{
				 	switch (name)
					{						
						case "IdServerNodeAction": this.str.IdServerNodeAction = (string)value; break;							
						case "IdServerNode": this.str.IdServerNode = (string)value; break;							
						case "ServerNodeActionDate": this.str.ServerNodeActionDate = (string)value; break;							
						case "ServerNodeActionName": this.str.ServerNodeActionName = (string)value; break;
						default:break;
					}
				}
				else
				{
					switch (name)
					{						
						// This branch assigns only values whose runtime type is exactly Int64 or
						// DateTime. ServerNodeActionName has no case here, so a non-string value
						// for it changes nothing.
						case "IdServerNodeAction":
						
							if (value == null || value is System.Int64)
								this.IdServerNodeAction = (System.Int64)value;
		
							this.OnPropertyChanged("IdServerNodeAction");							
							break;
						case "IdServerNode":
						
							if (value == null || value is System.Int64)
								this.IdServerNode = (System.Int64?)value;
		
							this.OnPropertyChanged("IdServerNode");							
							break;
						case "ServerNodeActionDate":
						
							if (value == null || value is System.DateTime)
								this.ServerNodeActionDate = (System.DateTime)value;
		
							this.OnPropertyChanged("ServerNodeActionDate");							
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		
		#region esStrings
		
		/// <summary>
		/// Created lazily on first use. esstrings is NonSerialized, so after deserialization a new
		/// wrapper is built on the next access.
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
			public esStrings(esServerNodeAction entity)
			{
				this.entity = entity;
			}
			
			
			/// <summary>
			/// The getter reads the raw column, so a null key gives "" instead of the exception
			/// thrown by the typed property's .Value. The setter ignores null or empty text and
			/// leaves the key unchanged. Text such as "abc" makes Convert.ToInt64 throw
			/// FormatException.
			/// </summary>
			public System.String IdServerNodeAction
			{
				get
				{
					System.Int64? data = entity.GetSystemInt64(ServerNodeActionMetadata.ColumnNames.IdServerNodeAction);
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.IdServerNodeAction = Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Null or empty text clears the nullable column; any other text is parsed with
			/// Convert.ToInt64.
			/// </summary>
			public System.String IdServerNode
			{
				get
				{
					System.Int64? data = entity.IdServerNode;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdServerNode = null;
					else
						entity.IdServerNode = Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// The null check reads the raw column, so an unset date gives "" rather than the
			/// exception from ServerNodeActionDate. The text produced follows the current culture
			/// through Convert.ToString. Empty input leaves the date unchanged.
			/// </summary>
			public System.String ServerNodeActionDate
			{
				get
				{
					System.DateTime? data = entity.GetSystemDateTime(ServerNodeActionMetadata.ColumnNames.ServerNodeActionDate);
					if (data == null) return String.Empty;
					return Convert.ToString(entity.ServerNodeActionDate);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ServerNodeActionDate = Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Null reads as "", and "" writes back as null. The typed setter still truncates the
			/// value to the column length.
			/// </summary>
			public System.String ServerNodeActionName
			{
				get
				{
					System.String data = entity.ServerNodeActionName;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ServerNodeActionName = null;
					else
						entity.ServerNodeActionName = Convert.ToString(value);
				}
			}
			

			private esServerNodeAction entity;
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Routes load results to OnQueryLoaded so the rows populate this entity. The entity's
		/// connection is assigned only when the query has none of its own.
		/// </summary>
		protected void InitQuery(ServerNodeActionQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			if (query.es2.HasConnection == false)
				query.es2.Connection = this.Connection;
		}
		
		/// <summary>
		/// Replaces any previous query and times the load in UTC. It logs a record count of 1
		/// together with the last query text, and returns the result of Query.Load().
		/// </summary>
		public bool Load(ServerNodeActionQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			this.query = query; 
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime queryEnd = DateTime.UtcNow;	
			ServerNodeAction.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}

		ServerNodeActionQuery query;

		/// <summary>
		/// Created on first access with the entity's current connection name. A later
		/// ForceDataBaseGroup call does not change a query that already exists.
		/// </summary>
		public ServerNodeActionQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ServerNodeActionQuery();
					this.query.es2.Connection.Name = es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		#endregion

		#region Properties
			
		/// <summary>
		/// Throws InvalidOperationException from Nullable.Value while the column holds null.
		/// </summary>
		public virtual System.Int64 IdServerNodeAction
		{
			get
			{
				return base.GetSystemInt64(ServerNodeActionMetadata.ColumnNames.IdServerNodeAction).Value;
			}
			
			// The notification is raised only when SetSystemInt64 returns true.
			set
			{
				if(base.SetSystemInt64(ServerNodeActionMetadata.ColumnNames.IdServerNodeAction, value))
					this.OnPropertyChanged("IdServerNodeAction");
			}
		}
		
		public virtual System.Int64? IdServerNode
		{
			get
			{
				return base.GetSystemInt64(ServerNodeActionMetadata.ColumnNames.IdServerNode);
			}
			
			set
			{
				if(base.SetSystemInt64(ServerNodeActionMetadata.ColumnNames.IdServerNode, value))
					this.OnPropertyChanged("IdServerNode");
			}
		}
		
		/// <summary>
		/// The setter raises values below SqlDateTime.MinValue to that minimum, and the getter
		/// turns that stored minimum back into DateTime.MinValue, so assigning DateTime.MinValue
		/// round-trips. Any other stored value is returned as is. The getter throws while the
		/// column is null.
		/// </summary>
		public virtual System.DateTime ServerNodeActionDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ServerNodeActionMetadata.ColumnNames.ServerNodeActionDate).Value;
				
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return data;
			}
			
			set
			{				
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(ServerNodeActionMetadata.ColumnNames.ServerNodeActionDate, value))
					this.OnPropertyChanged("ServerNodeActionDate");
			}
		}
		
		public virtual System.String ServerNodeActionName
		{
			get
			{
				if (base.GetSystemString(ServerNodeActionMetadata.ColumnNames.ServerNodeActionName) == null)
					return String.Empty;
				return base.GetSystemString(ServerNodeActionMetadata.ColumnNames.ServerNodeActionName);
			}
			
			// Truncates the value to the metadata length when that length is positive. With a
			// length of 50, say, a 60-character name keeps its first 50 characters. A missing
			// column or a length of 0 leaves the value whole.
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ServerNodeActionMetadata.PropertyNames.ServerNodeActionName);
				if (col != null)
				{
					int max = (int)col.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(ServerNodeActionMetadata.ColumnNames.ServerNodeActionName, value))
					this.OnPropertyChanged("ServerNodeActionName");
			}
		}
		#endregion

		#region Protected Metadata
		
		override protected IMetadata Meta
		{
			get { return ServerNodeActionMetadata.Meta(); }
		}

		#endregion
		
		#region Length properties
		
		/// <summary>
		/// Looks up the column by property name; an unknown name gives 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}
		#endregion
		
		#region Private Members
		
		/// <summary>
		/// Not serialized; the str property rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion		
	}
}
