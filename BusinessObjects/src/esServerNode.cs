/*
 * An abstract EntitySpaces entity for one ServerNode row: typed properties read and write column
 * values through the base esEntity getters and setters, and raise OnPropertyChanged only when the
 * base setter reports a change. The connection name comes from SessionData.GetSqlConnName for a
 * database group, which ForceDataBaseGroup can override. LoadByPrimaryKey runs either a dynamic
 * ServerNodeQuery filtered by the key or the stored procedure, and Load stores that query, wires
 * it through InitQuery to this entity's load callback and connection, runs it and logs its timing.
 * The nested esStrings class exposes the columns as text, and SetProperty sends string input
 * through it and typed input to the typed properties.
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
	abstract public class esServerNode : esEntity
	{
	    /// <summary>
	    /// Database group passed to GetSqlConnName and to queries built by LoadByPrimaryKeyDynamic;
	    /// it is still 0 when the constructor runs, so the first connection name is picked for
	    /// group 0 until ForceDataBaseGroup is called.
	    /// </summary>
	    internal int forceDatabaseGroup;
	    public esServerNode()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            // The field is assigned first because the recomputed connection name is derived from
            // it.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ServerNode", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			// Passes the base column value and its name to GlobalMetadata.GetColumnCheck and
			// returns whatever that produces.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(
		    System.Int64 idServerNode)
		{

			// Any access type other than DynamicSQL, taken from this entity's connection, goes to
			// the stored-procedure path.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idServerNode);
			else
				return LoadByPrimaryKeyStoredProcedure(idServerNode);
		}

	    public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType,
		    System.Int64 idServerNode)
		{
			// Same choice as above, but the caller's access type wins over the connection's
			// setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idServerNode);
			else
				return LoadByPrimaryKeyStoredProcedure(idServerNode);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idServerNode)
		{
		    var query = new BusinessObjects.ServerNodeQuery();
			// The query gets this entity's database group so both resolve the same connection
			// name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            // The entity adopts the name the query settled on after ForceDataBaseGroup and
            // ReadWriteDb, so entity and query point at one connection.
            this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdServerNode == idServerNode);

			// Calls the ServerNodeQuery overload of Load below, which caches the query and logs
			// the timing.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idServerNode)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the key column and is handed to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("IdServerNode",idServerNode);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException; a throw
			// partway leaves the keys already handled applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Only names known to the metadata take the typed path; other names are set as extra
			// columns when the entity holds them, otherwise an exception is thrown.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string input go through esStrings, which parses text, e.g. "42" for
				// IdServerNode becomes 42 via Convert.ToInt64; names missing from this switch are
				// silently ignored.
				if (value == null || value is string)
				{
				    switch (name)
				    {
				        case "IdServerNode":				               this.str.IdServerNode = (string)value; break;

				        case "ServerNodeName":				             this.str.ServerNodeName = (string)value; break;
                        
                        case "ServerNodeIp":				               this.str.ServerNodeIp = (string)value; break;
                        
                        case "ServerNodeStatus":				           this.str.ServerNodeStatus = (string)value; break;
                        
                        case "ServerNodeHaProxyPendingState":				   this.str.ServerNodeHaProxyPendingState = (string)value; break;
                        
                        case "ServerInternalNameOnly":				         this.str.ServerInternalNameOnly = (string)value; break;
                        
                        case "ServerNodeHaProxyCurrentState":				   this.str.ServerNodeHaProxyCurrentState = (string)value; break;
                        
                        case "ServerNodeLastResourceCheck":				    this.str.ServerNodeLastResourceCheck = (string)value; break;
                        
                        case "ServerNodeLastCpuRead":				           this.str.ServerNodeLastCpuRead = (string)value; break;
                        
                        case "ServerNodeLastMemoryRead":				       this.str.ServerNodeLastMemoryRead = (string)value; break;
                        
                        case "ServerNodeCurrentSessionCount":				    this.str.ServerNodeCurrentSessionCount = (string)value; break;

				        case "ServerNodeHaProxyCurrentState2":				   this.str.ServerNodeHaProxyCurrentState2 = (string)value; break;

				        case "ServerNodeCurrentSessionCount2":				    this.str.ServerNodeCurrentSessionCount2 = (string)value; break;
				    }
				}
				else
				{
					// Non-string input is handled only for the five non-string columns below; for
					// any other name nothing is set and no notification is raised.
					switch (name)
					{
						case "IdServerNode":
							
							// Only an exact Int64 is assigned; an Int32 such as 5 is skipped, yet
							// the notification below is still raised.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdServerNode = (System.Int64)value;
						    OnPropertyChanged("IdServerNode");
							break;
						case "ServerNodeStatus":
							
							if (value == null || value.GetType().ToString() == "System.Int32") 
								this.ServerNodeStatus = (System.Int32)value;
						   OnPropertyChanged("ServerNodeStatus");
							break;
						case "ServerNodeLastResourceCheck":
							
							// The value goes through the typed setter, which clamps dates earlier
							// than the SqlDateTime minimum.
							if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.ServerNodeLastResourceCheck = (System.DateTime?)value;
						   OnPropertyChanged("ServerNodeLastResourceCheck");
					        break;
						case "ServerNodeCurrentSessionCount":
							
							// An exact Int32 is required; a long such as 5L is not assigned,
							// though the notification still fires.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ServerNodeCurrentSessionCount = (System.Int32?)value;
						   OnPropertyChanged("ServerNodeCurrentSessionCount");
					        break;
						case "ServerNodeCurrentSessionCount2":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ServerNodeCurrentSessionCount2 = (System.Int32?)value;
						   OnPropertyChanged("ServerNodeCurrentSessionCount2");
							break;
					}
				}
			}
            else    if (this.ContainsColumn(name))
                this.SetColumn(name, value);
            else
                throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		/// <summary>
		/// Maps to ServerNode.IdServerNode
		/// </summary>
		virtual public System.Int64 IdServerNode
		{
			get
			{
				// Reading Value on the stored nullable throws when the column holds no value, e.g.
				// on a row never loaded or assigned.
				return base.GetSystemInt64("IdServerNode").Value;
			}
			
			set
			{
			    // The base setter returns true only when the value changed, so setting the same id
			    // twice raises one notification.
			    if (base.SetSystemInt64("IdServerNode", value))
				    OnPropertyChanged("IdServerNode");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeName
		/// </summary>
		virtual public System.String ServerNodeName
		{
			get
			{
				// A null column reads as an empty string, so null checks must use the base getter,
				// as ServerNodeHaProxyCurrentState2IsNull does.
				return base.GetSystemString("ServerNodeName") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    // The maximum length is looked up on every set; when the column has no
                    // metadata the value is stored untruncated.
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeName");
					if(meta != null)
					{
						// Overlong text is cut to the column length, e.g. a 60-character name with
						// a maximum of 50 keeps its first 50 characters; a length of 0 or less
						// leaves the value as is.
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeName", value))
					OnPropertyChanged("ServerNodeName");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeIp
		/// </summary>
		virtual public System.String ServerNodeIp
		{
			get
			{
				return base.GetSystemString("ServerNodeIp") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    // Same truncation to the column's maximum length as ServerNodeName.
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeIp");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeIp", value))
					OnPropertyChanged("ServerNodeIp");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeStatus
		/// </summary>
		virtual public System.Int32 ServerNodeStatus
		{
			get
			{
				// Like IdServerNode, a null status throws here instead of returning a default.
				return base.GetSystemInt32("ServerNodeStatus").Value;
			}
			
			set
			{
			    if (base.SetSystemInt32("ServerNodeStatus", value))
				    OnPropertyChanged("ServerNodeStatus");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeHaProxyPendingState
		/// </summary>
		virtual public System.String ServerNodeHaProxyPendingState
		{
			get
			{
				return base.GetSystemString("ServerNodeHaProxyPendingState") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    // Truncated to the column's maximum length before storing, as for the other
                    // string columns.
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeHaProxyPendingState");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeHaProxyPendingState", value))
					OnPropertyChanged("ServerNodeHaProxyPendingState");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerInternalNameOnly
		/// </summary>
		virtual public System.String ServerInternalNameOnly
		{
			get
			{
				return base.GetSystemString("ServerInternalNameOnly") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    var meta = Meta.Columns.FindByPropertyName("ServerInternalNameOnly");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerInternalNameOnly", value))
					OnPropertyChanged("ServerInternalNameOnly");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeHaProxyCurrentState
		/// </summary>
		virtual public System.String ServerNodeHaProxyCurrentState
		{
			get
			{
				return base.GetSystemString("ServerNodeHaProxyCurrentState") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeHaProxyCurrentState");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeHaProxyCurrentState", value))
					OnPropertyChanged("ServerNodeHaProxyCurrentState");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeLastResourceCheck
		/// </summary>
		virtual public System.DateTime? ServerNodeLastResourceCheck
		{
			get
			{
				System.DateTime? _tmp = base.GetSystemDateTime("ServerNodeLastResourceCheck");
				// Both the SqlDateTime minimum (1753-01-01) and DateTime.MinValue read back as
				// DateTime.MinValue; null stays null, and any other date is returned unchanged.
				return (_tmp == new System.DateTime(1753,1,1) || _tmp == System.DateTime.MinValue) ? System.DateTime.MinValue : _tmp;
			}
			
			set
			{
				if(value != null)
				{
					// Dates earlier than 1753-01-01 are raised to it, so DateTime.MinValue is
					// stored as 1753-01-01 and the getter above turns it back into
					// DateTime.MinValue.
					if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
				}
				
				if (base.SetSystemDateTime("ServerNodeLastResourceCheck", value))
					OnPropertyChanged("ServerNodeLastResourceCheck");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeLastCpuRead
		/// </summary>
		virtual public System.String ServerNodeLastCpuRead
		{
			get
			{
				return base.GetSystemString("ServerNodeLastCpuRead") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    // Same truncation rule as the other string setters.
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeLastCpuRead");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeLastCpuRead", value))
					OnPropertyChanged("ServerNodeLastCpuRead");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeLastMemoryRead
		/// </summary>
		virtual public System.String ServerNodeLastMemoryRead
		{
			get
			{
				return base.GetSystemString("ServerNodeLastMemoryRead") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeLastMemoryRead");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeLastMemoryRead", value))
					OnPropertyChanged("ServerNodeLastMemoryRead");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeCurrentSessionCount
		/// </summary>
		virtual public System.Int32? ServerNodeCurrentSessionCount
		{
			get
			{
				// Unlike ServerNodeStatus, this column is nullable and null is returned as is.
				return base.GetSystemInt32("ServerNodeCurrentSessionCount");
			}
			
			set
			{
			    if (base.SetSystemInt32("ServerNodeCurrentSessionCount", value))
				    OnPropertyChanged("ServerNodeCurrentSessionCount");
			}
		}

		/// <summary>
		/// Maps to ServerNode.ServerNodeHaProxyCurrentState2
		/// </summary>
		virtual public System.String ServerNodeHaProxyCurrentState2OrDefaultValue(System.String defaultValue)
		{
                // The default is returned only for a stored null; a stored empty string is
                // returned as empty, not replaced.
                if (base.GetSystemString("ServerNodeHaProxyCurrentState2") == null)
					return defaultValue;
					  
				return ServerNodeHaProxyCurrentState2;
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeHaProxyCurrentState2
		/// </summary>
		/// <returns>
		/// True when the stored value is null.
		/// </returns>
		virtual public System.Boolean ServerNodeHaProxyCurrentState2IsNull
		{
			get
			{
			    // The base getter is used because the property below turns null into an empty
			    // string.
			    return base.GetSystemString("ServerNodeHaProxyCurrentState2") == null;
            }
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeHaProxyCurrentState2
		/// </summary>
		virtual public System.String ServerNodeHaProxyCurrentState2
		{
			get
			{
				return base.GetSystemString("ServerNodeHaProxyCurrentState2") ?? string.Empty;
			}
			
			set
			{
				if(value != null)
				{
                    var meta = Meta.Columns.FindByPropertyName("ServerNodeHaProxyCurrentState2");
					if(meta != null)
					{
						int maxLength = (int)meta.CharacterMaxLength;

						if (value.Length > maxLength)
						{
							if(maxLength > 0)
							{
								value = value.Substring(0, maxLength);
							}
						}
					}
				}
			
				if (base.SetSystemString("ServerNodeHaProxyCurrentState2", value))
					OnPropertyChanged("ServerNodeHaProxyCurrentState2");
			}
		}
		
		/// <summary>
		/// Maps to ServerNode.ServerNodeCurrentSessionCount2
		/// </summary>
		virtual public System.Int32? ServerNodeCurrentSessionCount2
		{
			get
			{
				return base.GetSystemInt32("ServerNodeCurrentSessionCount2");
			}
			
			set
			{
			    if (base.SetSystemInt32("ServerNodeCurrentSessionCount2", value))
				    OnPropertyChanged("ServerNodeCurrentSessionCount2");
			}
		}

        [BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use; the backing field is not serialized, so after
				// deserialization a new wrapper is built here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
        [NonSerialized]
        private esStrings esstrings;
        
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Reads and writes go through the entity's typed properties, so truncation, date
			/// clamping and change notification all still apply.
			/// </summary>
			public esStrings(esServerNode entity)
			{
				this.entity = entity;
			}

		
			public System.String IdServerNode
			{
				get
				{
					// entity.IdServerNode reads Value on the stored column, so a null id throws
					// there rather than yielding an empty string.
					System.Int64? data = entity.IdServerNode;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the id unchanged; non-numeric text such as "abc"
					// makes Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0)
						entity.IdServerNode = Convert.ToInt64(value);
				}
			}

			
			public System.String ServerNodeName
			{
				get
				{
					System.String data = entity.ServerNodeName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so "" and null both clear the column.
					if (value == null || value.Length == 0)
						entity.ServerNodeName = null;
					else 
						entity.ServerNodeName = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeIp
			{
				get
				{
					System.String data = entity.ServerNodeIp;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeIp = null;
					else 
						entity.ServerNodeIp = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeStatus
			{
				get
				{
					System.Int32? data = entity.ServerNodeStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The status column is non-nullable here, so empty text is ignored instead of
					// clearing it.
					if (value != null && value.Length > 0)
						entity.ServerNodeStatus = Convert.ToInt32(value);
				}
			}

			
			public System.String ServerNodeHaProxyPendingState
			{
				get
				{
					System.String data = entity.ServerNodeHaProxyPendingState;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeHaProxyPendingState = null;
					else 
						entity.ServerNodeHaProxyPendingState = Convert.ToString(value);
				}
			}

			
			public System.String ServerInternalNameOnly
			{
				get
				{
					System.String data = entity.ServerInternalNameOnly;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerInternalNameOnly = null;
					else 
						entity.ServerInternalNameOnly = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeHaProxyCurrentState
			{
				get
				{
					System.String data = entity.ServerNodeHaProxyCurrentState;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeHaProxyCurrentState = null;
					else 
						entity.ServerNodeHaProxyCurrentState = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeLastResourceCheck
			{
				get
				{
					System.DateTime? data = entity.ServerNodeLastResourceCheck;
					// Convert.ToString formats the date with the current culture, and the setter
					// parses with Convert.ToDateTime, so text round-trips only under the same
					// culture.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeLastResourceCheck = null;
					else 
						entity.ServerNodeLastResourceCheck = Convert.ToDateTime(value);
				}
			}

			
			public System.String ServerNodeLastCpuRead
			{
				get
				{
					System.String data = entity.ServerNodeLastCpuRead;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeLastCpuRead = null;
					else 
						entity.ServerNodeLastCpuRead = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeLastMemoryRead
			{
				get
				{
					System.String data = entity.ServerNodeLastMemoryRead;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeLastMemoryRead = null;
					else 
						entity.ServerNodeLastMemoryRead = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeCurrentSessionCount
			{
				get
				{
					System.Int32? data = entity.ServerNodeCurrentSessionCount;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the count; otherwise it is parsed, e.g. "12" becomes 12,
					// while "3000000000" throws OverflowException.
					if (value == null || value.Length == 0)
						entity.ServerNodeCurrentSessionCount = null;
					else 
                        if (value.Length > 0)
						    entity.ServerNodeCurrentSessionCount = Convert.ToInt32(value);
				}
			}

			
			public System.String ServerNodeHaProxyCurrentState2
			{
				get
				{
					System.String data = entity.ServerNodeHaProxyCurrentState2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ServerNodeHaProxyCurrentState2 = null;
					else 
						entity.ServerNodeHaProxyCurrentState2 = Convert.ToString(value);
				}
			}

			
			public System.String ServerNodeCurrentSessionCount2
			{
				get
				{
					System.Int32? data = entity.ServerNodeCurrentSessionCount2;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Same rule as ServerNodeCurrentSessionCount: empty clears, other text is
					// parsed as Int32.
					if (value == null || value.Length == 0)
						entity.ServerNodeCurrentSessionCount2 = null;
					else 
                        if (value.Length > 0)
						    entity.ServerNodeCurrentSessionCount2 = Convert.ToInt32(value);
				}
			}



			private esServerNode entity;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				// This metadata supplies the property lookups in SetProperty and the maximum
				// lengths used for truncation and GetColumnLength.
				return BusinessObjects.ServerNodeMetadata.Meta();
			}
		}	

        private ServerNodeQuery query;		
		public ServerNodeQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ServerNodeQuery();
				    // The connection name is copied before InitQuery, so the query targets the
				    // entity's named connection even when InitQuery keeps the query's own
				    // connection.
				    this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public bool Load(ServerNodeQuery query)
		{
            DateTime start = DateTime.UtcNow;
			// The passed query replaces the cached one, so Query below returns it and no new query
			// is built.
			this.query = query;
			InitQuery(this.query);
			bool loadSuccess = this.Query.Load();
            DateTime stop = DateTime.UtcNow;

            // The logged row count is always 1, whether or not a row was found.
            ServerNode.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return loadSuccess;
		}

		protected void InitQuery(ServerNodeQuery query)
		{
			// Loaded results flow back into this entity through its OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query, such as one set through ForceDataBaseGroup, is
			// kept; only a query without one shares the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
        /// <summary>
        /// Useful for setting a Textbox.Length Property Dynamically.
        /// </summary>
        /// <returns>An Integer</returns>
        public int GetColumnLength(string columnName)
        {
            var meta = Meta.Columns.FindByPropertyName(columnName);
            // Returns 0 for an unknown column name, otherwise the metadata length cast to int.
            return meta == null ? 0 : (int)meta.CharacterMaxLength;
        }		
	}
}
