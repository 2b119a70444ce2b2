using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAutoAllocationWaiting : esEntity
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor always resolves
		/// the connection for group 0. Only ForceDataBaseGroup changes this value afterwards.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esAutoAllocationWaiting()
		{

            // The two trailing strings name this entity and the member making the request,
            // alongside SessionData.SQL1 and the group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
                forceDatabaseGroup, "AutoAllocationWaiting", "Constructor");

		}
		
		/// <summary>
		/// Call this before any primary-key load, because LoadByPrimaryKeyDynamic passes this group
		/// to its query. A Query that has already been built keeps its old connection name, since
		/// the Query getter copies the name only when it first creates the query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
                this.forceDatabaseGroup, "AutoAllocationWaiting", "ForceDataBaseGroup");
		}
			
		/// <summary>
		/// The column metadata returned here is what SetProperty and GetColumnLength search by
		/// property name.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return AutoAllocationWaitingMetadata.Meta();
			}
		}	
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		public virtual long IdAutoAllocationWaiting
		{
			get
			{
				// The getter unwraps the nullable with .Value, so reading the key while the column
				// holds no value (for example on a new, unloaded entity) throws
				// InvalidOperationException.
				return base.GetSystemInt64("IdAutoAllocationWaiting").Value;
			}
			
			set
			{
				// Listeners are notified only when SetSystemInt64 reports a change.
				if(base.SetSystemInt64("IdAutoAllocationWaiting", value))
				{
					OnPropertyChanged("IdAutoAllocationWaiting");
				}
			}
		}
		
		public virtual Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}
		
		public virtual Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignment", value))
				{
					OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		public virtual Int32? AutoAllocationWaitingStatus
		{
			get
			{
				return base.GetSystemInt32("AutoAllocationWaitingStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("AutoAllocationWaitingStatus", value))
				{
					OnPropertyChanged("AutoAllocationWaitingStatus");
				}
			}
		}
		
		public virtual Int32? AutoAllocationWaitingType
		{
			get
			{
				return base.GetSystemInt32("AutoAllocationWaitingType");
			}
			
			set
			{
				if(base.SetSystemInt32("AutoAllocationWaitingType", value))
				{
					OnPropertyChanged("AutoAllocationWaitingType");
				}
			}
		}
		
		public virtual Int64? AutoAllocationAgentUserId
		{
			get
			{
				return base.GetSystemInt64("AutoAllocationAgentUserId");
			}
			
			set
			{
				if(base.SetSystemInt64("AutoAllocationAgentUserId", value))
				{
					OnPropertyChanged("AutoAllocationAgentUserId");
				}
			}
		}
		
		public virtual DateTime? AutoAllocationWaitingTriggerTime
		{
			get
			{
				DateTime? data = base.GetSystemDateTime("AutoAllocationWaitingTriggerTime");
				// A stored value equal to the SQL Server datetime minimum is returned as
				// DateTime.MinValue. The two minimums therefore act as the same "no real date"
				// marker on both sides.
				if (data != null && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Values earlier than the SQL Server datetime minimum are raised to it, because
				// that column type cannot store them. Setting DateTime.MinValue stores the SQL
				// minimum, and the getter turns it back into DateTime.MinValue.
				if(value != null && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("AutoAllocationWaitingTriggerTime", value))
				{
					OnPropertyChanged("AutoAllocationWaitingTriggerTime");
				}
			}
		}
		
		public virtual Boolean? AutoAllocationWaitingIsPickup
		{
			get
			{
				return base.GetSystemBoolean("AutoAllocationWaitingIsPickup");
			}
			
			set
			{
				if(base.SetSystemBoolean("AutoAllocationWaitingIsPickup", value))
				{
					OnPropertyChanged("AutoAllocationWaitingIsPickup");
				}
			}
		}
		
		public virtual Int64? AutoAllocationCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("AutoAllocationCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("AutoAllocationCreatedIdUser", value))
				{
					OnPropertyChanged("AutoAllocationCreatedIdUser");
				}
			}
		}
		
		public virtual DateTime? AutoAllocationCreatedDateTime
		{
			get
			{
				DateTime? data = base.GetSystemDateTime("AutoAllocationCreatedDateTime");
				// Uses the same minimum-date mapping as AutoAllocationWaitingTriggerTime.
				if (data != null && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Clamps early dates to the SQL Server minimum, the same way as the trigger-time
				// setter.
				if(value != null && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("AutoAllocationCreatedDateTime", value))
				{
					OnPropertyChanged("AutoAllocationCreatedDateTime");
				}
			}
		}
		

		#region Dynamic Query and esDefault
		/// <summary>
		/// The connection's SqlAccessType picks between a dynamic query and the stored procedure.
		/// The result is whatever Load returns for the chosen path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idAutoAllocationWaiting)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idAutoAllocationWaiting);
            else
                return LoadByPrimaryKeyStoredProcedure(idAutoAllocationWaiting);
		}

        /// <summary>
        /// This overload lets the caller choose the access type, whatever the connection is
        /// configured to use.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idAutoAllocationWaiting)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idAutoAllocationWaiting);
            else
                return LoadByPrimaryKeyStoredProcedure(idAutoAllocationWaiting);
        }
		
		private bool LoadByPrimaryKeyDynamic(long idAutoAllocationWaiting)
		{
            AutoAllocationWaitingQuery query = new AutoAllocationWaitingQuery();
			// The forced group must be applied before the connection name is copied on the next
			// lines.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            // The name is copied after ForceDataBaseGroup and ReadWriteDb, so the entity ends up
            // on the same connection as the query that loads it. Load(query) then makes this query
            // the cached Query.
            this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdAutoAllocationWaiting == idAutoAllocationWaiting);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idAutoAllocationWaiting)
		{
			esParameters parms = new esParameters();
			parms.Add("IdAutoAllocationWaiting",idAutoAllocationWaiting);
			// This path applies no group of its own and uses the entity's current connection name.
			// The parameter key must match the name expected by the procedure in
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);	
		}
		
		#endregion 
		
		#region SetProperty

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException. Keys are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Known property names are routed by value type. Other names are written directly if the
		/// entity has such a column, and otherwise throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes the string branch. The str setters turn null into a cleared column,
				// except IdAutoAllocationWaiting, whose str setter ignores null and empty text and
				// leaves the key unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{ 
						case "IdAutoAllocationWaiting":
						
							this.str.IdAutoAllocationWaiting = (string)value;
							break;
						
						case "IdClient":
						
							this.str.IdClient = (string)value;
							break;
						
						case "IdConsignment":
						
							this.str.IdConsignment = (string)value;
							break;
						
						case "AutoAllocationWaitingStatus":
						
							this.str.AutoAllocationWaitingStatus = (string)value;
							break;
						
						case "AutoAllocationWaitingType":
						
							this.str.AutoAllocationWaitingType = (string)value;
							break;
						
						case "AutoAllocationAgentUserId":
						
							this.str.AutoAllocationAgentUserId = (string)value;
							break;
						
						case "AutoAllocationWaitingTriggerTime":
						
							this.str.AutoAllocationWaitingTriggerTime = (string)value;
							break;
						
						case "AutoAllocationWaitingIsPickup":
						
							this.str.AutoAllocationWaitingIsPickup = (string)value;
							break;
						
						case "AutoAllocationCreatedIdUser":
						
							this.str.AutoAllocationCreatedIdUser = (string)value;
							break;
						
						case "AutoAllocationCreatedDateTime":
						
							this.str.AutoAllocationCreatedDateTime = (string)value;
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdAutoAllocationWaiting":
						
							// A value of another type, such as an Int32 5 for this Int64 column,
							// is not assigned. OnPropertyChanged is still raised either way, and
							// the same pattern holds for every case below.
							if (value == null || value is System.Int64)
								this.IdAutoAllocationWaiting = (System.Int64)value;
							OnPropertyChanged("IdAutoAllocationWaiting");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "IdConsignment":
						
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						
						case "AutoAllocationWaitingStatus":
						
							if (value == null || value is System.Int32)
								this.AutoAllocationWaitingStatus = (System.Int32?)value;
							OnPropertyChanged("AutoAllocationWaitingStatus");
							break;
						
						case "AutoAllocationWaitingType":
						
							if (value == null || value is System.Int32)
								this.AutoAllocationWaitingType = (System.Int32?)value;
							OnPropertyChanged("AutoAllocationWaitingType");
							break;
						
						case "AutoAllocationAgentUserId":
						
							if (value == null || value is System.Int64)
								this.AutoAllocationAgentUserId = (System.Int64?)value;
							OnPropertyChanged("AutoAllocationAgentUserId");
							break;
						
						case "AutoAllocationWaitingTriggerTime":
						
							if (value == null || value is System.DateTime)
								this.AutoAllocationWaitingTriggerTime = (System.DateTime?)value;
							OnPropertyChanged("AutoAllocationWaitingTriggerTime");
							break;
						
						case "AutoAllocationWaitingIsPickup":
						
							if (value == null || value is System.Boolean)
								this.AutoAllocationWaitingIsPickup = (System.Boolean?)value;
							OnPropertyChanged("AutoAllocationWaitingIsPickup");
							break;
						
						case "AutoAllocationCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.AutoAllocationCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("AutoAllocationCreatedIdUser");
							break;
						
						case "AutoAllocationCreatedDateTime":
						
							if (value == null || value is System.DateTime)
								this.AutoAllocationCreatedDateTime = (System.DateTime?)value;
							OnPropertyChanged("AutoAllocationCreatedDateTime");
							break;
					}
				}
			}
			else
			{
				if (this.ContainsColumn(name))
			 		this.SetColumn(name, value);
			 	else
            		throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Creates the wrapper lazily on first access and reuses it afterwards.
		/// BrowsableAttribute(false) hides it from property grids and designers.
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
		sealed public class esStrings
		{
			public esStrings(esAutoAllocationWaiting entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdAutoAllocationWaiting
			{
				get
				{
					// Reads the raw nullable value rather than the typed property, so a missing
					// key gives an empty string instead of an exception.
					System.Int64? data = entity.GetSystemInt64("IdAutoAllocationWaiting");
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{	
					// Null or empty text is ignored, so the key can never be cleared through the
					// string wrapper.
					if(value != null && value.Length > 0)
						entity.IdAutoAllocationWaiting = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					// Empty text clears the column. Non-numeric text such as "abc" makes
					// Convert.ToInt64 throw FormatException, and out-of-range digits throw
					// OverflowException.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else					
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdConsignment = null;
					else					
						entity.IdConsignment = Convert.ToInt64(value);
				}
			}
				
			public System.String AutoAllocationWaitingStatus
			{
				get
				{
					System.Int32? data = entity.AutoAllocationWaitingStatus;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationWaitingStatus = null;
					else					
						entity.AutoAllocationWaitingStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String AutoAllocationWaitingType
			{
				get
				{
					System.Int32? data = entity.AutoAllocationWaitingType;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationWaitingType = null;
					else					
						entity.AutoAllocationWaitingType = Convert.ToInt32(value);
				}
			}
				
			public System.String AutoAllocationAgentUserId
			{
				get
				{
					System.Int64? data = entity.AutoAllocationAgentUserId;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationAgentUserId = null;
					else					
						entity.AutoAllocationAgentUserId = Convert.ToInt64(value);
				}
			}
				
			public System.String AutoAllocationWaitingTriggerTime
			{
				get
				{
					System.DateTime? data = entity.AutoAllocationWaitingTriggerTime;
					// Convert.ToString formats the date with the current culture, so the text
					// differs between machines with different regional settings.
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationWaitingTriggerTime = null;
					else					
						entity.AutoAllocationWaitingTriggerTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String AutoAllocationWaitingIsPickup
			{
				get
				{
					System.Boolean? data = entity.AutoAllocationWaitingIsPickup;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationWaitingIsPickup = null;
					else					
						entity.AutoAllocationWaitingIsPickup = Convert.ToBoolean(value);
				}
			}
				
			public System.String AutoAllocationCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.AutoAllocationCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationCreatedIdUser = null;
					else					
						entity.AutoAllocationCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String AutoAllocationCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.AutoAllocationCreatedDateTime;
					return data == null ? String.Empty : Convert.ToString(data);	
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AutoAllocationCreatedDateTime = null;
					else					
						entity.AutoAllocationCreatedDateTime = Convert.ToDateTime(value);
				}
			}
			

			private esAutoAllocationWaiting entity;
		}
		
		/// <summary>
		/// The wrapper is not serialized; the str getter recreates it on first access after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region DynamicQuery
        /// <summary>
        /// The connection name is copied only when the query is first created. Changes made to this
        /// entity's connection later do not reach the cached query.
        /// </summary>
        public AutoAllocationWaitingQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AutoAllocationWaitingQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
				    this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}

        public bool Load(AutoAllocationWaitingQuery query)
        {
            DateTime startTime = DateTime.UtcNow;
            // The supplied query replaces the cached one first, so Query on the next line returns
            // this same query instead of building a new one.
            this.query = query;
            this.InitQuery(this.query);
            bool success = Query.Load();
            DateTime endTime = DateTime.UtcNow;

            // The timing covers only the load call, in UTC. A fixed count of 1 is logged with the
            // query's LastQuery text.
            AutoAllocationWaiting.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load,
                                                        1, this.query.es.LastQuery);

            return success;
        }

		protected void InitQuery(AutoAllocationWaitingQuery query)
		{
			// OnQueryLoaded receives the query results, which is how a load fills this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
            // An existing connection is kept, so a query prepared by LoadByPrimaryKeyDynamic keeps
            // the group-specific connection it already has.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
		}
		
		private AutoAllocationWaitingQuery query;
		#endregion
		
		
		///<summary>
		/// Gets column length it returns MaxLength meta data
		///</summary>
		public int GetColumnLength(string columnName)
		{
			// An unknown property name returns 0 rather than throwing.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			return meta == null ? 0 : (int)meta.CharacterMaxLength;
		}
	}
}
