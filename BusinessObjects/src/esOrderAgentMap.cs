/*
 * Abstract EntitySpaces entity base for one OrderAgentMap row, holding typed column properties
 * backed by the base class's typed getters and setters. The connection name comes from SessionData
 * when the object is built, and is resolved again when a database group is forced; that group is
 * passed on to the queries built for primary-key loads. LoadByPrimaryKey picks either a dynamic
 * query or a stored procedure. Setting a key column clears the cached related object for that key.
 * The nested esStrings class gives string views over the same columns for callers that work in
 * text, and SetProperty routes null and string values through it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esOrderAgentMap : EntitySpaces.Core.esEntity
	{
		public esOrderAgentMap()
		{
			// forceDatabaseGroup has no initializer, so it is still 0 here; the name is resolved
			// for the default group and only changes if ForceDataBaseGroup is called later.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "Constructor");
		}

		/// <summary>
		/// Zero until ForceDataBaseGroup sets it; LoadByPrimaryKeyDynamic copies it onto the query
		/// it builds, so loads use the same group as the entity.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Cached related Order for ParentIdOrder; the ParentIdOrder setter nulls it whenever the
		/// key changes, so an object for the old key is not kept.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Order _UpToOrderByParentIdOrder;

		/// <summary>
		/// Cached related Order for ChildIdOrder, nulled by the ChildIdOrder setter on change.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Order _UpToOrderByChildIdOrder;

		/// <summary>
		/// Cached related User for OrderAgentMapIdUser, nulled by that column's setter on change.
		/// </summary>
		[CLSCompliant(false)]
		internal protected User _UpToUserByOrderAgentMapIdUser;
		
		/// <summary>
		/// Stores the group first, because the GetSqlConnName call on the next line reads the
		/// field; call this before loading so that later queries pick up the group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="idOrderAgentMap"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(long idOrderAgentMap)
		{
			#region SqlAccessType.Dynamic
			// Any access type other than DynamicSQL, including the default, takes the
			// stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idOrderAgentMap);
			#endregion
			else
			#region SqlAccessType.StoredProcedure
				return this.LoadByPrimaryKeyStoredProcedure(idOrderAgentMap);
			#endregion
		}

		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum that overrides the default SqlAccessType.</param>
		/// <param name="idOrderAgentMap"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idOrderAgentMap)
		{
			#region SqlAccessType.Dynamic
			// Same choice as the overload above, but the caller's value replaces the connection's
			// configured SqlAccessType for this one call.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idOrderAgentMap);
			#endregion
			else
				return this.LoadByPrimaryKeyStoredProcedure(idOrderAgentMap);
		}

		
		/// <summary>
		/// Builds a query filtered on the key, gives it this entity's group, and moves it to the
		/// SQL1 connection, because the query's own constructor resolves the read-only SQL1RO name.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idOrderAgentMap)
		{
            OrderAgentMapQuery query = new OrderAgentMapQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// Resolves the SQL1 name again for the same group, so the row is read from the
			// read-write database.
			query.ReadWriteDb();
            query.Where(query.IdOrderAgentMap == idOrderAgentMap);
			// Makes the entity's connection name match the query's, so the entity and the query it
			// loads through point at the same database.
			base.es.Connection.Name = query.es2.Connection.Name;
			// Goes through Load(OrderAgentMapQuery), which caches the query, wires it to this
			// entity and logs the elapsed time.
			return this.Load(query);
		}
		
		
		/// <summary>
		/// The parameter name must match the one the procedure named by es.spLoadByPrimaryKey
		/// declares; this path ignores forceDatabaseGroup.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idOrderAgentMap)
		{			
			esParameters parms = new esParameters();
			parms.Add("IdOrderAgentMap", idOrderAgentMap);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties
		
		/// <summary>
		/// Applies each entry through SetProperty in dictionary order. A non-string key makes the
		/// foreach cast throw. An unknown name throws partway through, and the entries applied
		/// before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three outcomes: a name known to the metadata is set through the typed or string logic
		/// below; a name the row holds only as a column goes to SetColumn; any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are parsed by the esStrings setters. For example, "42"
				// for ChildIdOrder becomes 42. An empty string or null clears a nullable column
				// but leaves IdOrderAgentMap, OrderAgentMapStatus and OrderAgentMapCreated
				// unchanged.
				if (value == null || value is System.String)
				{
					// A name that is in the metadata but not listed here is silently ignored.
					switch (name)
					{
						case "IdOrderAgentMap":
							this.str.IdOrderAgentMap = (string)value;
							break;
							
						case "ParentIdOrder":
							this.str.ParentIdOrder = (string)value;
							break;
							
						case "ChildIdOrder":
							this.str.ChildIdOrder = (string)value;
							break;
							
						case "OrderAgentMapStatus":
							this.str.OrderAgentMapStatus = (string)value;
							break;
							
						case "OrderAgentMapCreated":
							this.str.OrderAgentMapCreated = (string)value;
							break;
							
						case "OrderAgentMapIdUser":
							this.str.OrderAgentMapIdUser = (string)value;
							break;
							
						case "AgentIdClient":
							this.str.AgentIdClient = (string)value;
							break;
							
						case "IdClientParent":
							this.str.IdClientParent = (string)value;
							break;
							
						case "CustomerIdClient":
							this.str.CustomerIdClient = (string)value;
							break;
							
						case "IdClientChild":
							this.str.IdClientChild = (string)value;
							break;
							
						case "OrderExportCheckRequired":
							this.str.OrderExportCheckRequired = (string)value;
							break;
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. A value whose boxed type
					// differs from the column's, such as an Int32 for an Int64 column, is not
					// assigned, but OnPropertyChanged still fires.
					switch (name)
					{
						case "IdOrderAgentMap":
							if (value == null || value is System.Int64)
								this.IdOrderAgentMap = (System.Int64)value;
							this.OnPropertyChanged("IdOrderAgentMap");										
							break;
							
						case "ParentIdOrder":
							if (value == null || value is System.Int64)
								this.ParentIdOrder = (System.Int64?)value;
							this.OnPropertyChanged("ParentIdOrder");										
							break;
							
						case "ChildIdOrder":
							if (value == null || value is System.Int64)
								this.ChildIdOrder = (System.Int64?)value;
							this.OnPropertyChanged("ChildIdOrder");										
							break;
							
						case "OrderAgentMapStatus":
							if (value == null || value is System.Int32)
								this.OrderAgentMapStatus = (System.Int32)value;
							this.OnPropertyChanged("OrderAgentMapStatus");										
							break;
							
						case "OrderAgentMapCreated":
							if (value == null || value is System.DateTime)
								this.OrderAgentMapCreated = (System.DateTime)value;
							this.OnPropertyChanged("OrderAgentMapCreated");										
							break;
							
						case "OrderAgentMapIdUser":
							if (value == null || value is System.Int64)
								this.OrderAgentMapIdUser = (System.Int64?)value;
							this.OnPropertyChanged("OrderAgentMapIdUser");										
							break;
							
						case "AgentIdClient":
							if (value == null || value is System.Int64)
								this.AgentIdClient = (System.Int64?)value;
							this.OnPropertyChanged("AgentIdClient");										
							break;
							
						case "IdClientParent":
							if (value == null || value is System.Int64)
								this.IdClientParent = (System.Int64?)value;
							this.OnPropertyChanged("IdClientParent");										
							break;
							
						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							this.OnPropertyChanged("CustomerIdClient");										
							break;
							
						case "IdClientChild":
							if (value == null || value is System.Int64)
								this.IdClientChild = (System.Int64?)value;
							this.OnPropertyChanged("IdClientChild");										
							break;
							
						case "OrderExportCheckRequired":
							if (value == null || value is System.Boolean)
								this.OrderExportCheckRequired = (System.Boolean?)value;
							this.OnPropertyChanged("OrderExportCheckRequired");										
							break;
							
						default:
							break;			
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the row carries that are not mapped to a property in the
				// metadata.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached only when the name is neither a mapped property nor a column in the row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Column Properties

			
		/// <summary>
		/// Maps to OrderAgentMap.IdOrderAgentMap
		/// </summary>
		virtual public System.Int64 IdOrderAgentMap
		{
			get
			{
				// The column is read as Int64?, so .Value throws InvalidOperationException while
				// the column is null, for example on a new row before the key is set.
				return base.GetSystemInt64("IdOrderAgentMap").Value;
			}
			
			set
			{
				// Notification is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdOrderAgentMap", value))
					this.OnPropertyChanged("IdOrderAgentMap");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.ParentIdOrder
		/// </summary>
		virtual public System.Int64? ParentIdOrder
		{
			get
			{
				return base.GetSystemInt64("ParentIdOrder");
			}
			
			set
			{
				// On change, the cached parent Order is dropped and notifications are raised for
				// both the relationship and the column, so bindings on either refresh.
				if(base.SetSystemInt64("ParentIdOrder", value))
				{
					this._UpToOrderByParentIdOrder = null;
					this.OnPropertyChanged("UpToOrderByParentIdOrder");
					this.OnPropertyChanged("ParentIdOrder");
				}
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.ChildIdOrder
		/// </summary>
		virtual public System.Int64? ChildIdOrder
		{
			get
			{
				return base.GetSystemInt64("ChildIdOrder");
			}
			
			set
			{
				// Same pattern as ParentIdOrder, for the cached child Order.
				if(base.SetSystemInt64("ChildIdOrder", value))
				{
					this._UpToOrderByChildIdOrder = null;
					this.OnPropertyChanged("UpToOrderByChildIdOrder");
					this.OnPropertyChanged("ChildIdOrder");
				}
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.OrderAgentMapStatus
		/// </summary>
		virtual public System.Int32 OrderAgentMapStatus
		{
			get
			{
				// Like IdOrderAgentMap, .Value throws when the column is null.
				return base.GetSystemInt32("OrderAgentMapStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("OrderAgentMapStatus", value))
					this.OnPropertyChanged("OrderAgentMapStatus");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.OrderAgentMapCreated
		/// </summary>
		virtual public System.DateTime OrderAgentMapCreated
		{
			get
			{
				// A null column makes data.Value throw. The SQL Server minimum datetime is mapped
				// back to DateTime.MinValue, which undoes the clamp in the setter.
				System.DateTime? data = base.GetSystemDateTime("OrderAgentMapCreated");
				if (data != null && data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return data.Value;
			}
			
			set
			{
				// SQL Server datetime cannot hold earlier values, so they are raised to its
				// minimum. Setting DateTime.MinValue therefore stores that minimum, and the getter
				// returns DateTime.MinValue again.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;


				if(base.SetSystemDateTime("OrderAgentMapCreated", value))
					this.OnPropertyChanged("OrderAgentMapCreated");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.OrderAgentMapIdUser
		/// </summary>
		virtual public System.Int64? OrderAgentMapIdUser
		{
			get
			{
				return base.GetSystemInt64("OrderAgentMapIdUser");
			}
			
			set
			{
				// Same pattern as ParentIdOrder, dropping the cached User.
				if(base.SetSystemInt64("OrderAgentMapIdUser", value))
				{
					this._UpToUserByOrderAgentMapIdUser = null;
					this.OnPropertyChanged("UpToUserByOrderAgentMapIdUser");
					this.OnPropertyChanged("OrderAgentMapIdUser");
				}
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.AgentIdClient
		/// </summary>
		virtual public System.Int64? AgentIdClient
		{
			get
			{
				return base.GetSystemInt64("AgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("AgentIdClient", value))
					this.OnPropertyChanged("AgentIdClient");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.IdClientParent
		/// </summary>
		virtual public System.Int64? IdClientParent
		{
			get
			{
				return base.GetSystemInt64("IdClientParent");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClientParent", value))
					this.OnPropertyChanged("IdClientParent");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.CustomerIdClient
		/// </summary>
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64("CustomerIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerIdClient", value))
					this.OnPropertyChanged("CustomerIdClient");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.IdClientChild
		/// </summary>
		virtual public System.Int64? IdClientChild
		{
			get
			{
				return base.GetSystemInt64("IdClientChild");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClientChild", value))
					this.OnPropertyChanged("IdClientChild");
			}
		}		
		
		/// <summary>
		/// Maps to OrderAgentMap.OrderExportCheckRequired
		/// </summary>
		virtual public System.Boolean? OrderExportCheckRequired
		{
			get
			{
				return base.GetSystemBoolean("OrderExportCheckRequired");
			}
			
			set
			{
				if(base.SetSystemBoolean("OrderExportCheckRequired", value))
					this.OnPropertyChanged("OrderExportCheckRequired");
			}
		}		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first use; esstrings is NonSerialized, so after deserialization it is null
		/// and is rebuilt here.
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
		/// Getters return an empty string for null and otherwise format with Convert, using the
		/// current culture. Setters parse with Convert, which throws FormatException on text it
		/// cannot parse, and assign through the entity's typed properties, so notifications and
		/// cache clearing still happen.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esOrderAgentMap entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdOrderAgentMap
			{
				get
				{
					System.Int64? data = entity.IdOrderAgentMap;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored rather than clearing the key.
					if (!System.String.IsNullOrEmpty(value))
						entity.IdOrderAgentMap = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ParentIdOrder
			{
				get
				{
					System.Int64? data = entity.ParentIdOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "17" sets 17; null or empty sets null, and the entity setter then drops the
					// cached parent Order.
					if (!System.String.IsNullOrEmpty(value))
						entity.ParentIdOrder = System.Convert.ToInt64(value);
					else
						entity.ParentIdOrder = null;
				}
			}
				
			public System.String ChildIdOrder
			{
				get
				{
					System.Int64? data = entity.ChildIdOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.ChildIdOrder = System.Convert.ToInt64(value);
					else
						entity.ChildIdOrder = null;
				}
			}
				
			public System.String OrderAgentMapStatus
			{
				get
				{
					System.Int32? data = entity.OrderAgentMapStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Non-nullable column, so empty text is ignored; text outside the Int32 range
					// throws OverflowException.
					if (!System.String.IsNullOrEmpty(value))
						entity.OrderAgentMapStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String OrderAgentMapCreated
			{
				get
				{
					System.DateTime? data = entity.OrderAgentMapCreated;
					// Formatting and parsing both use the current culture, so text round-trips
					// only when it is read back under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.OrderAgentMapCreated = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String OrderAgentMapIdUser
			{
				get
				{
					System.Int64? data = entity.OrderAgentMapIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.OrderAgentMapIdUser = System.Convert.ToInt64(value);
					else
						entity.OrderAgentMapIdUser = null;
				}
			}
				
			public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.AgentIdClient = System.Convert.ToInt64(value);
					else
						entity.AgentIdClient = null;
				}
			}
				
			public System.String IdClientParent
			{
				get
				{
					System.Int64? data = entity.IdClientParent;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.IdClientParent = System.Convert.ToInt64(value);
					else
						entity.IdClientParent = null;
				}
			}
				
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.CustomerIdClient = System.Convert.ToInt64(value);
					else
						entity.CustomerIdClient = null;
				}
			}
				
			public System.String IdClientChild
			{
				get
				{
					System.Int64? data = entity.IdClientChild;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (!System.String.IsNullOrEmpty(value))
						entity.IdClientChild = System.Convert.ToInt64(value);
					else
						entity.IdClientChild = null;
				}
			}
				
			public System.String OrderExportCheckRequired
			{
				get
				{
					System.Boolean? data = entity.OrderExportCheckRequired;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case; text such as
					// "1" throws FormatException.
					if (!System.String.IsNullOrEmpty(value))
						entity.OrderExportCheckRequired = System.Convert.ToBoolean(value);
					else
						entity.OrderExportCheckRequired = null;
				}
			}
			

			private esOrderAgentMap entity;
		}
		#endregion
	
		/// <summary>
		/// Metadata used by SetProperty and GetColumnLength to look up property names.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return OrderAgentMapMetadata.Meta(); }
		}

		private OrderAgentMapQuery query;

		/// <summary>
		/// Created on first use with this entity's connection name, then wired by InitQuery; Load
		/// replaces it with the caller's query.
		/// </summary>
		public OrderAgentMapQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new OrderAgentMapQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}


		/// <summary>
		/// Caches the given query so that Query returns it afterwards, wires it to this entity,
		/// loads, and logs UTC start and stop times with a row count of 1 and the last SQL text,
		/// whether or not a row was found.
		/// </summary>
		public bool Load(OrderAgentMapQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
		
			bool tmp = this.Query.Load();


			DateTime stop = DateTime.UtcNow;

			OrderAgentMap.LogDatabasePerformance(start, stop, QueryTypes.Load,1, this.Query.es.LastQuery);
			return tmp;
		}


		/// <summary>
		/// OnLoadDelegate hands the loaded rows to this entity. The entity's connection is assigned
		/// only when the query has none, so a connection the query set itself, for example through
		/// ReadWriteDb, is kept.
		/// </summary>
		protected void InitQuery(OrderAgentMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection) 
			{
				query.es2.Connection = this.es.Connection;
			}
		}

		
		#region Static Quick Access Methods
		#endregion
		
		/// <summary>
		/// Returns the column's CharacterMaxLength for a known property name, and 0 for a name that
		/// is not in the metadata.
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

        
		/// <summary>
		/// Excluded from serialization; the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}

}
