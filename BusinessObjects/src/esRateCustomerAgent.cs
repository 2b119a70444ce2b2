/*
 * Typed base entity for one RateCustomerAgent row, built on esEntity and described by the shared
 * RateCustomerAgentMetadata. The constructor and ForceDataBaseGroup ask SessionData for a
 * read-write connection name for the current database group. LoadByPrimaryKey either runs a
 * dynamic RateCustomerAgentQuery moved to the read-write name or calls the primary-key stored
 * procedure. Typed properties read and write the columns, the nested esStrings view converts the
 * same values to and from text, and SetProperty routes name/value pairs to one or the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateCustomerAgent' table
	/// </summary>

	[Serializable]
	abstract public class esRateCustomerAgent : esEntity
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 when the constructor runs, so a new entity starts on the
		/// group-0 read-write connection name until ForceDataBaseGroup is called.
		/// </summary>
		public esRateCustomerAgent()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateCustomerAgent", "Constructor");
		}	
		
		/// <summary>
		/// The group is stored first because both the lookup below and later dynamic primary-key
		/// loads read forceDatabaseGroup.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateCustomerAgent", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(long idRateCustomerAgent)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateCustomerAgent);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateCustomerAgent);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idRateCustomerAgent)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateCustomerAgent);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateCustomerAgent);
		}

		#region Dynamic Loaders

		/// <summary>
		/// The query starts on the read-only connection name; ForceDataBaseGroup and ReadWriteDb
		/// move it to the read-write name for this entity's group, and copying that name back keeps
		/// the entity on the same connection as the query that loaded it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idRateCustomerAgent)
		{
			RateCustomerAgentQuery query = new RateCustomerAgentQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateCustomerAgent.Equal(idRateCustomerAgent));

			return Load(query);
		}

		#endregion

		#region Stored Procedure Loaders

		/// <summary>
		/// The parameter name must match the stored procedure's parameter; the procedure name comes
		/// from es.spLoadByPrimaryKey, which the metadata's esDefault map defines.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idRateCustomerAgent)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateCustomerAgent", idRateCustomerAgent);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetAndGet - Explicit

		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException;
		/// each entry becomes one SetProperty call, in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings setters, which parse text:
				// SetProperty("IdRate", "42") stores 42 and SetProperty("IdRate", null) clears
				// IdRate, but null or "" leaves IdRateCustomerAgent, RateCustomerAgentStatus and
				// CustomerAgentLimit unchanged because those setters skip empty input.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdRateCustomerAgent": this.str.IdRateCustomerAgent = (string)value; break;
						case "RateCustomerAgentStatus": this.str.RateCustomerAgentStatus = (string)value; break;
						case "CustomerAgentIdClient": this.str.CustomerAgentIdClient = (string)value; break;
						case "CustomerAgentLimit": this.str.CustomerAgentLimit = (string)value; break;
						case "IdRate": this.str.IdRate = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
					}
				}
				else
				{
					// Here value is non-null and not a string, so it is assigned only when its
					// boxed type matches exactly: SetProperty("CustomerAgentLimit", 5L) assigns
					// nothing because 5L is Int64, not Int32. OnPropertyChanged is raised in every
					// case, including that one; when the setter did change the value, the setter
					// has already raised it once.
					switch (name)
					{
						case "IdRateCustomerAgent":
						
							if (value == null || value is System.Int64)
									this.IdRateCustomerAgent = (System.Int64)value;
							
							this.OnPropertyChanged("IdRateCustomerAgent");
							break; 
						case "RateCustomerAgentStatus":
						
							if (value == null || value is System.Int32)
									this.RateCustomerAgentStatus = (System.Int32)value;
							
							this.OnPropertyChanged("RateCustomerAgentStatus");
							break; 
						case "CustomerAgentIdClient":
						
							if (value == null || value is System.Int64)
									this.CustomerAgentIdClient = (System.Int64?)value;
							
							this.OnPropertyChanged("CustomerAgentIdClient");
							break; 
						case "CustomerAgentLimit":
						
							if (value == null || value is System.Int32)
									this.CustomerAgentLimit = (System.Int32)value;
							
							this.OnPropertyChanged("CustomerAgentLimit");
							break; 
						case "IdRate":
						
							if (value == null || value is System.Int64)
									this.IdRate = (System.Int64?)value;
							
							this.OnPropertyChanged("IdRate");
							break; 
						case "IdClient":
						
							if (value == null || value is System.Int64)
									this.IdClient = (System.Int64?)value;
							
							this.OnPropertyChanged("IdClient");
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
		#endregion

		#region Properties		

		/// <summary>
		/// The getter reads .Value, so it throws InvalidOperationException whenever the column
		/// holds null; the setter raises OnPropertyChanged only when SetSystemInt64 returns true.
		/// </summary>
		public virtual long IdRateCustomerAgent
		{
			get
			{
				return this.GetSystemInt64(RateCustomerAgentMetadata.ColumnNames.IdRateCustomerAgent).Value;
			}
			
			set
			{
				if(this.SetSystemInt64(RateCustomerAgentMetadata.ColumnNames.IdRateCustomerAgent, value))
				{
					this.OnPropertyChanged("IdRateCustomerAgent");
				}
			}
		}

		/// <summary>
		/// As with the key, .Value makes this getter throw when the stored column is null; the same
		/// holds for CustomerAgentLimit.
		/// </summary>
		public virtual int RateCustomerAgentStatus
		{
			get
			{
				return this.GetSystemInt32(RateCustomerAgentMetadata.ColumnNames.RateCustomerAgentStatus).Value;
			}
			
			set
			{
				if(this.SetSystemInt32(RateCustomerAgentMetadata.ColumnNames.RateCustomerAgentStatus, value))
				{
					this.OnPropertyChanged("RateCustomerAgentStatus");
				}
			}
		}

		/// <summary>
		/// Nullable columns return the long? unchanged, so null reaches callers and the esStrings
		/// getter.
		/// </summary>
		public virtual long? CustomerAgentIdClient
		{
			get
			{
				return this.GetSystemInt64(RateCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient);
			}
			
			set
			{
				if(this.SetSystemInt64(RateCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient, value))
				{
					this.OnPropertyChanged("CustomerAgentIdClient");
				}
			}
		}

		public virtual int CustomerAgentLimit
		{
			get
			{
				return this.GetSystemInt32(RateCustomerAgentMetadata.ColumnNames.CustomerAgentLimit).Value;
			}
			
			set
			{
				if(this.SetSystemInt32(RateCustomerAgentMetadata.ColumnNames.CustomerAgentLimit, value))
				{
					this.OnPropertyChanged("CustomerAgentLimit");
				}
			}
		}

		public virtual long? IdRate
		{
			get
			{
				return this.GetSystemInt64(RateCustomerAgentMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				if(this.SetSystemInt64(RateCustomerAgentMetadata.ColumnNames.IdRate, value))
				{
					this.OnPropertyChanged("IdRate");
				}
			}
		}

		public virtual long? IdClient
		{
			get
			{
				return this.GetSystemInt64(RateCustomerAgentMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(this.SetSystemInt64(RateCustomerAgentMetadata.ColumnNames.IdClient, value))
				{
					this.OnPropertyChanged("IdClient");
				}
			}
		}

		#endregion

		#region String Properties
		
		#region esStrings
		/// <summary>
		/// Created on first access; the field is NonSerialized, so after deserialization it is null
		/// and the next access rebuilds the view around the same entity.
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
		#endregion		
		
		#region esStrings

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateCustomerAgent entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// For the non-nullable properties data is taken from a plain long and is never null,
			/// so the empty-string branch applies only to the nullable ones; Convert.ToInt64 throws
			/// FormatException for non-numeric text and OverflowException beyond the Int64 range.
			/// </summary>
			public System.String IdRateCustomerAgent
			{
				get
				{
					System.Int64? data = entity.IdRateCustomerAgent;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value != string.Empty)
					{
						entity.IdRateCustomerAgent = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String RateCustomerAgentStatus
			{
				get
				{
					System.Int32? data = entity.RateCustomerAgentStatus;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value != string.Empty)
					{
						entity.RateCustomerAgentStatus = System.Convert.ToInt32(value);
					}
				}
			}
			
			/// <summary>
			/// Nullable columns map null or empty text back to null, so null round-trips through
			/// the string view as null, then "", then null.
			/// </summary>
			public System.String CustomerAgentIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerAgentIdClient;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value == string.Empty)
					{
						entity.CustomerAgentIdClient = null;
					}
					else
					{
						entity.CustomerAgentIdClient = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String CustomerAgentLimit
			{
				get
				{
					System.Int32? data = entity.CustomerAgentLimit;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value != string.Empty)
					{
						entity.CustomerAgentLimit = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value == string.Empty)
					{
						entity.IdRate = null;
					}
					else
					{
						entity.IdRate = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value == string.Empty)
					{
						entity.IdClient = null;
					}
					else
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}
			}
			

			private esRateCustomerAgent entity;
		}
		#endregion
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return RateCustomerAgentMetadata.Meta(); }
		}

		/// <summary>
		/// Created lazily on the entity's current connection name; Load replaces it with the
		/// caller's query.
		/// </summary>
		public RateCustomerAgentQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RateCustomerAgentQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Because the cached query is replaced first, Query then returns the caller's query, whose
		/// LastQuery text is logged; the logged row count is 1 however many rows matched.
		/// </summary>
		public bool Load(RateCustomerAgentQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);

			bool result = Query.Load();
			DateTime end = DateTime.UtcNow;
			RateCustomerAgent.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);
			return result;
		}

		/// <summary>
		/// Sets this entity's OnQueryLoaded as the query's load callback, and lends the entity's
		/// connection only when es2.HasConnection is false on the query.
		/// </summary>
		protected void InitQuery(RateCustomerAgentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		/// <summary>
		/// Searches by property name and returns CharacterMaxLength cast to int; an unknown name
		/// yields 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
			{
				return (int)column.CharacterMaxLength;
			}
			return 0;
		}

		internal int forceDatabaseGroup;			

		private RateCustomerAgentQuery query;

		[NonSerialized]
		private esRateCustomerAgent.esStrings esstrings;
	}
}
