/*
 * An abstract entity for one AgentClientMap row. The constructor chooses a connection name through
 * SessionData, and ForceDataBaseGroup can change it. The typed properties read and write columns
 * through base getters and setters, and raise change events only when a setter reports a change.
 * The nested esStrings class gives a text view of the same properties, and SetProperty routes
 * untyped values to either view. A row is loaded by primary key through a dynamic query or a
 * stored procedure, and each Load is timed and logged through
 * AgentClientMap.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'AgentClientMap' table
	/// </summary>

	[Serializable]
	public abstract class esAgentClientMap : esEntity
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor always asks for
		/// database group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esAgentClientMap()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AgentClientMap", "Constructor");
		}
		/// <summary>
		/// Recomputes the connection name for the new group. LoadByPrimaryKeyDynamic passes this
		/// group on to the query it builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AgentClientMap", "ForceDataBaseGroup");
		}

        public object GetColumn(string columnName)
        {
            // Whatever GlobalMetadata.GetColumnCheck returns for the base value and the column
            // name is what the caller gets.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		#region LoadBy... Methods
			
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idAgentClientMap)
		{
			// The path depends on the access type of the entity's own connection. Both paths
			// return the result of Load.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAgentClientMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idAgentClientMap);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAgentClientMap)
		{
			// The caller's access type wins over the connection's own setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAgentClientMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idAgentClientMap);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idAgentClientMap)
		{
			AgentClientMapQuery query = new AgentClientMapQuery();

            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            // Copies the query's connection name, chosen from the forced group and the read-write
            // setting, onto the entity so both use the same database.
            es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdAgentClientMap == idAgentClientMap);
			bool retVal = Load(query);

			return retVal;
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAgentClientMap)
		{
			esParameters parms = new esParameters();
			// The key goes in as the parameter "IdAgentClientMap" to the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdAgentClientMap", idAgentClientMap);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. Values
			// are applied one at a time, so if a later name is unknown, the earlier ones stay
			// applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name missing from the metadata is accepted only if the base entity holds an extra
			// column with that name; anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
					return;
				}

				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

			// Null takes the string path. For example, SetProperty("IdClient", null) sets
			// str.IdClient, which clears IdClient, while a null for IdAgentClientMap or Status is
			// ignored by their string setters.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					case "IdAgentClientMap": this.str.IdAgentClientMap = (string)value; break;
					case "AgentIdClient": this.str.AgentIdClient = (string)value; break;
					case "IdClient": this.str.IdClient = (string)value; break;
					case "Status": this.str.Status = (string)value; break;
					case "AgentClientMapCreatedDate": this.str.AgentClientMapCreatedDate = (string)value; break;
					case "AgentClientMapCreatedIdUser": this.str.AgentClientMapCreatedIdUser = (string)value; break;
					case "AgentLinkDortanixIdClient": this.str.AgentLinkDortanixIdClient = (string)value; break;
					case "AgentLinkDortanixUseTheirTransitTimes": this.str.AgentLinkDortanixUseTheirTransitTimes = (string)value; break;
				}
			}
			else
			{
				// A value is assigned only when its runtime type matches exactly, yet the change
				// event fires either way. For example, Status given as 5L (Int64) is not stored
				// but still raises "Status".
				switch (name)
				{
					case "IdAgentClientMap":

						if (value == null || value is System.Int64)
						{
							this.IdAgentClientMap = (System.Int64)value;
						}

						this.OnPropertyChanged("IdAgentClientMap");						
						break; 
					
					case "AgentIdClient":

						if (value == null || value is System.Int64)
						{
							this.AgentIdClient = (System.Int64?)value;
						}

						this.OnPropertyChanged("AgentIdClient");						
						break; 
					
					case "IdClient":

						if (value == null || value is System.Int64)
						{
							this.IdClient = (System.Int64?)value;
						}

						this.OnPropertyChanged("IdClient");						
						break; 
					
					case "Status":

						if (value == null || value is System.Int32)
						{
							this.Status = (System.Int32)value;
						}

						this.OnPropertyChanged("Status");						
						break; 
					
					case "AgentClientMapCreatedDate":

						if (value == null || value is System.DateTime)
						{
							this.AgentClientMapCreatedDate = (System.DateTime?)value;
						}

						this.OnPropertyChanged("AgentClientMapCreatedDate");						
						break; 
					
					case "AgentClientMapCreatedIdUser":

						if (value == null || value is System.Int64)
						{
							this.AgentClientMapCreatedIdUser = (System.Int64?)value;
						}

						this.OnPropertyChanged("AgentClientMapCreatedIdUser");						
						break; 
					
					case "AgentLinkDortanixIdClient":

						if (value == null || value is System.Int64)
						{
							this.AgentLinkDortanixIdClient = (System.Int64?)value;
						}

						this.OnPropertyChanged("AgentLinkDortanixIdClient");						
						break; 
					
					case "AgentLinkDortanixUseTheirTransitTimes":

						if (value == null || value is System.Boolean)
						{
							this.AgentLinkDortanixUseTheirTransitTimes = (System.Boolean?)value;
						}

						this.OnPropertyChanged("AgentLinkDortanixUseTheirTransitTimes");						
						break; 
					
					default:
						break;
				}
			}
		}
		#endregion
		
        #region UpTo BusinessObjects - Pk(M:1) Mandatory

		/// <summary>
		/// Cached Client for IdClient. The IdClient setter drops it whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;

		#endregion

        #region UpTo BusinessObjects - Pk(M:1) FK_AgentClientMap_ClientLink

		/// <summary>
		/// Cached Client for AgentIdClient. The AgentIdClient setter drops it whenever the key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByAgentIdClient;

		#endregion
		
		/// <summary>
		/// Maps to AgentClientMap.IdAgentClientMap
		/// </summary>
		virtual public System.Int64 IdAgentClientMap
		{
			get
			{
				// Reading .Value throws InvalidOperationException if the base returns null, for
				// example before the key is set.
				return base.GetSystemInt64(AgentClientMapMetadata.ColumnNames.IdAgentClientMap).Value;
			}
			
			set
			{
				// The event fires only when SetSystemInt64 returns true, so writing the current
				// value again raises nothing.
				if(base.SetSystemInt64(AgentClientMapMetadata.ColumnNames.IdAgentClientMap, value))
				{
					this.OnPropertyChanged("IdAgentClientMap");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.AgentIdClient
		/// </summary>
		virtual public System.Int64? AgentIdClient
		{
			get
			{
				return base.GetSystemInt64(AgentClientMapMetadata.ColumnNames.AgentIdClient);
			}
			
			set
			{
				// On a change, the cached Client is dropped so it matches the new key, and events
				// are raised for both the navigation property and the column.
				if(base.SetSystemInt64(AgentClientMapMetadata.ColumnNames.AgentIdClient, value))
				{
					_UpToClientByAgentIdClient = null;
					this.OnPropertyChanged("UpToClientByAgentIdClient");
					this.OnPropertyChanged("AgentIdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(AgentClientMapMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(AgentClientMapMetadata.ColumnNames.IdClient, value))
				{
					_UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.Status
		/// </summary>
		virtual public System.Int32 Status
		{
			get
			{
				// Like IdAgentClientMap, this throws if the column holds no value.
				return base.GetSystemInt32(AgentClientMapMetadata.ColumnNames.Status).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(AgentClientMapMetadata.ColumnNames.Status, value))
				{
					this.OnPropertyChanged("Status");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.AgentClientMapCreatedDate
		/// </summary>
		virtual public System.DateTime? AgentClientMapCreatedDate
		{
			get
			{
				System.DateTime? _tmpDate = base.GetSystemDateTime(AgentClientMapMetadata.ColumnNames.AgentClientMapCreatedDate);
				if (_tmpDate.HasValue)
				{
				 	// The SQL Server datetime minimum is mapped back to DateTime.MinValue.
				 	// Together with the clamp in the setter, writing DateTime.MinValue or any
				 	// earlier-than-SQL date reads back as DateTime.MinValue.
				 	if (_tmpDate.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				 	{
						_tmpDate = System.DateTime.MinValue;
					}
				}
				return _tmpDate;
			}
			
			set
			{
				System.DateTime? _tmpDate = value;
				if (value.HasValue)
				{
					// Clamps dates below the SqlDateTime minimum to that minimum, so the stored
					// value stays inside the database's datetime range.
					if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						_tmpDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
				}
				
				if(base.SetSystemDateTime(AgentClientMapMetadata.ColumnNames.AgentClientMapCreatedDate, _tmpDate))
				{
					this.OnPropertyChanged("AgentClientMapCreatedDate");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.AgentClientMapCreatedIdUser
		/// </summary>
		virtual public System.Int64? AgentClientMapCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(AgentClientMapMetadata.ColumnNames.AgentClientMapCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(AgentClientMapMetadata.ColumnNames.AgentClientMapCreatedIdUser, value))
				{
					this.OnPropertyChanged("AgentClientMapCreatedIdUser");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.AgentLinkDortanixIdClient
		/// </summary>
		virtual public System.Int64? AgentLinkDortanixIdClient
		{
			get
			{
				return base.GetSystemInt64(AgentClientMapMetadata.ColumnNames.AgentLinkDortanixIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(AgentClientMapMetadata.ColumnNames.AgentLinkDortanixIdClient, value))
				{
					this.OnPropertyChanged("AgentLinkDortanixIdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to AgentClientMap.AgentLinkDortanixUseTheirTransitTimes
		/// </summary>
		virtual public System.Boolean? AgentLinkDortanixUseTheirTransitTimes
		{
			get
			{
				return base.GetSystemBoolean(AgentClientMapMetadata.ColumnNames.AgentLinkDortanixUseTheirTransitTimes);
			}
			
			set
			{
				if(base.SetSystemBoolean(AgentClientMapMetadata.ColumnNames.AgentLinkDortanixUseTheirTransitTimes, value))
				{
					this.OnPropertyChanged("AgentLinkDortanixUseTheirTransitTimes");
				}
			}
		}
		
		/// <summary>
		/// Access the string version of the business object
		/// </summary>
		[BrowsableAttribute( false )]
		public esAgentClientMap.esStrings str
		{
		    get
			{	
				// Created on first access. The field is not serialized, so after deserialization a
				// new wrapper is built on the next read.
				if (esstrings == null)
				{
					esstrings = new esAgentClientMap.esStrings(this);
				}
				
				return esstrings;
			}			
		}
		
		[NonSerialized]
		private esAgentClientMap.esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAgentClientMap entity)
			{
				// Holds no values of its own; every get and set goes straight to this entity.
				this.entity = entity;
			}
			
	        public System.String IdAgentClientMap
	        {
				get
				{
					System.Int64? data = entity.IdAgentClientMap;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// The property is not nullable, so null or empty text is ignored.
					// Convert.ToInt64 throws FormatException for non-numeric text and
					// OverflowException for out-of-range text.
					if (value != null && value.Length > 0)
					{
						entity.IdAgentClientMap = System.Convert.ToInt64(value);
					}
				}
	        }
	        public System.String AgentIdClient
	        {
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Null or empty text clears the nullable column. Any other text must parse as
					// Int64.
					if (value == null || value.Length == 0) 
					{
						entity.AgentIdClient = null;
					}
					else
					{
						entity.AgentIdClient = System.Convert.ToInt64(value);
					}
				}
	        }
	        public System.String IdClient
	        {
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
					{
						entity.IdClient = null;
					}
					else
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}
	        }
	        public System.String Status
	        {
				get
				{
					System.Int32? data = entity.Status;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// The property is not nullable, so empty text leaves Status unchanged.
					// Non-numeric text throws, as does text beyond the Int32 range.
					if (value != null && value.Length > 0)
					{
						entity.Status = System.Convert.ToInt32(value);
					}
				}
	        }
	        public System.String AgentClientMapCreatedDate
	        {
				get
				{
					System.DateTime? data = entity.AgentClientMapCreatedDate;
					// Both formatting and parsing use the current culture, so the text is only
					// portable between machines with the same culture settings.
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
					{
						entity.AgentClientMapCreatedDate = null;
					}
					else
					{
						// The parsed date then goes through the entity setter, which clamps dates
						// below the SQL minimum.
						entity.AgentClientMapCreatedDate = System.Convert.ToDateTime(value);
					}
				}
	        }
	        public System.String AgentClientMapCreatedIdUser
	        {
				get
				{
					System.Int64? data = entity.AgentClientMapCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
					{
						entity.AgentClientMapCreatedIdUser = null;
					}
					else
					{
						entity.AgentClientMapCreatedIdUser = System.Convert.ToInt64(value);
					}
				}
	        }
	        public System.String AgentLinkDortanixIdClient
	        {
				get
				{
					System.Int64? data = entity.AgentLinkDortanixIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
					{
						entity.AgentLinkDortanixIdClient = null;
					}
					else
					{
						entity.AgentLinkDortanixIdClient = System.Convert.ToInt64(value);
					}
				}
	        }
	        public System.String AgentLinkDortanixUseTheirTransitTimes
	        {
				get
				{
					System.Boolean? data = entity.AgentLinkDortanixUseTheirTransitTimes;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
					{
						entity.AgentLinkDortanixUseTheirTransitTimes = null;
					}
					else
					{
						// Convert.ToBoolean accepts "True" or "False" in any case, with
						// surrounding whitespace allowed. Text such as "1" throws FormatException.
						entity.AgentLinkDortanixUseTheirTransitTimes = System.Convert.ToBoolean(value);
					}
				}
	        }

			private esAgentClientMap entity;
		}
		#region Query Logic
		
		protected void InitQuery(AgentClientMapQuery query)
		{
            // Wires the load callback so the query's results fill this entity. A connection the
            // query already has, such as one from a forced group, is kept.
            query.OnLoadDelegate = base.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
		}			
		
		#endregion
				
		override protected IMetadata Meta
		{
			// Every instance shares the one metadata object from AgentClientMapMetadata.
			get { return AgentClientMapMetadata.Meta(); }
		}
		
		#region Query
		private AgentClientMapQuery query;

		public AgentClientMapQuery Query
		{
			get
			{
				// Created on first use with the entity's current connection name. The cached query
				// then keeps that name.
				if (query == null)
				{
					query = new AgentClientMapQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(AgentClientMapQuery query)
		{
			DateTime started = DateTime.UtcNow;
			// Replaces the cached query, so Query and later reads of LastQuery refer to this one.
			this.query = query;
			InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime completed = DateTime.UtcNow;
			// Logs a row count of 1 whether or not a row was found, together with the SQL text of
			// the last query.
			AgentClientMap.LogDatabasePerformance(started, completed, QueryTypes.Load, 1,
				((esDynamicQuerySerializable)Query).es.LastQuery);
			return retVal;
		}
		
		#endregion
		
		#region Static Quick Access Methods
			
		public int GetColumnLength(string columnName)
		{
	        // Looks the column up by property name. An unknown name returns 0, and a known one
	        // returns its CharacterMaxLength cast to int.
	        EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

			if (col != null)
			{
			    return (int)col.CharacterMaxLength;
			}

			return 0;
		}
		
		#endregion
	}
}
