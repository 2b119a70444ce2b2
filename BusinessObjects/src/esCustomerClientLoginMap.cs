/*
 * Typed base entity for one CustomerClientLoginMap row. At construction, and again whenever
 * ForceDataBaseGroup is called, it takes a named SQL connection from SessionData. Loads by primary
 * key go either through a dynamic CustomerClientLoginMapQuery or through the stored procedure
 * named in the metadata, depending on the connection's access type. Typed properties read and
 * write columns through the esEntity base, the nested esStrings wrapper converts those values to
 * and from text, and SetProperty dispatches generic name/value pairs to either. Each query load is
 * timed and reported through CustomerClientLoginMap.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerClientLoginMap : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when naming the connection; it is 0 until
		/// ForceDataBaseGroup sets it, and it is copied into the query built by
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esCustomerClientLoginMap() 
		{
			// Field initialisers run before this body, so the group used here is always 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientLoginMap", "Constructor");
		}
		
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerClientLoginMap", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(long idCustomerClientLoginMap)
		{
			// The load path follows the connection's configured access type; the overload below
			// lets the caller pick it instead.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerClientLoginMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerClientLoginMap);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCustomerClientLoginMap)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerClientLoginMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerClientLoginMap);
		}

		private bool LoadByPrimaryKeyDynamic(long idCustomerClientLoginMap)
		{
			CustomerClientLoginMapQuery query = new CustomerClientLoginMapQuery();
			// The query starts on the read-only connection name; forcing the group and then
			// calling ReadWriteDb move it to the read-write name. Copying that name back means the
			// entity's own connection afterwards names the database the row was read from.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdCustomerClientLoginMap == idCustomerClientLoginMap);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idCustomerClientLoginMap)
		{
			esParameters parms = new esParameters();
			parms.Add("IdCustomerClientLoginMap",idCustomerClientLoginMap);

			// Passes the key as parameter IdCustomerClientLoginMap to the procedure named by the
			// metadata's spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Known properties are routed by value type: null and strings go through str, which
			// parses text, so "42" becomes 42 and null or "" clears a nullable column. Other
			// values are assigned when they are Int64. Names that are not properties but exist as
			// columns go to SetColumn, and anything else throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is string)
				{
					switch (name)
					{
						// Null or empty text for the key is ignored by its string setter, which
						// leaves the key unchanged.
						case "IdCustomerClientLoginMap": this.str.IdCustomerClientLoginMap = (string)value; break;
						case "IdCustomerClientMap": this.str.IdCustomerClientMap = (string)value; break;
						case "IdUserClient": this.str.IdUserClient = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdCustomerClientLoginMap":
							if (value == null || value is System.Int64)
								IdCustomerClientLoginMap = (System.Int64)value;
							OnPropertyChanged("IdCustomerClientLoginMap");
							break;
						case "IdCustomerClientMap":
							if (value == null || value is System.Int64)
								IdCustomerClientMap = (System.Int64?)value;
							OnPropertyChanged("IdCustomerClientMap");
							break;
						case "IdUserClient":
							if (value == null || value is System.Int64)
								IdUserClient = (System.Int64?)value;
							OnPropertyChanged("IdUserClient");
							break;
						default: break;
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
		
		/// <summary>
		/// Maps to CustomerClientLoginMap.IdCustomerClientLoginMap
		/// </summary>
		virtual public System.Int64 IdCustomerClientLoginMap
		{
			get
			{
				// The key is non-nullable in the metadata, so the nullable value is unwrapped
				// here; when the column holds no value, Nullable.Value throws
				// InvalidOperationException.
				return base.GetSystemInt64(CustomerClientLoginMapMetadata.ColumnNames.IdCustomerClientLoginMap).Value;
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(CustomerClientLoginMapMetadata.ColumnNames.IdCustomerClientLoginMap, value))
					OnPropertyChanged("IdCustomerClientLoginMap");
			}
		}
		
		/// <summary>
		/// Maps to CustomerClientLoginMap.IdCustomerClientMap
		/// </summary>
		virtual public System.Int64? IdCustomerClientMap
		{
			get
			{
				return base.GetSystemInt64(CustomerClientLoginMapMetadata.ColumnNames.IdCustomerClientMap);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerClientLoginMapMetadata.ColumnNames.IdCustomerClientMap, value))
					OnPropertyChanged("IdCustomerClientMap");
			}
		}
		
		/// <summary>
		/// Maps to CustomerClientLoginMap.IdUserClient
		/// </summary>
		virtual public System.Int64? IdUserClient
		{
			get
			{
				return base.GetSystemInt64(CustomerClientLoginMapMetadata.ColumnNames.IdUserClient);
			}
			
			set
			{
				if(base.SetSystemInt64(CustomerClientLoginMapMetadata.ColumnNames.IdUserClient, value))
					OnPropertyChanged("IdUserClient");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The backing field is NonSerialized, so after deserialisation it is null and is
				// rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region String Properties

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCustomerClientLoginMap entity)
			{
				this.entity = entity;
			}
			public System.String IdCustomerClientLoginMap
			{
				get
				{
					// Null becomes an empty string, and a value becomes its decimal text, so 42
					// gives "42".
					System.Int64? data = entity.IdCustomerClientLoginMap;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Convert.ToInt64 throws FormatException for non-numeric text and
					// OverflowException outside the Int64 range.
					if(value != null && value.Length > 0)
						this.entity.IdCustomerClientLoginMap = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdCustomerClientMap
			{
				get
				{
					System.Int64? data = entity.IdCustomerClientMap;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Unlike the key, these nullable columns are cleared to null by empty text.
					if(value == null || value.Length == 0)
						this.entity.IdCustomerClientMap = null;
					else
						this.entity.IdCustomerClientMap = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdUserClient
			{
				get
				{
					System.Int64? data = entity.IdUserClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.IdUserClient = null;
					else
						this.entity.IdUserClient = System.Convert.ToInt64(value);
				}
			}
			
			private esCustomerClientLoginMap entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;

		protected override IMetadata Meta
		{
			// Every instance shares the one metadata singleton.
			get { return CustomerClientLoginMapMetadata.Meta(); }
		}
		
		public CustomerClientLoginMapQuery Query
		{
			get
			{
				// The query copies the entity's connection name only when it is created, so a
				// later ForceDataBaseGroup does not rename a query that is already cached.
				if(this.query == null)
				{
					this.query = new CustomerClientLoginMapQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public bool Load(CustomerClientLoginMapQuery query)
		{
			DateTime startTime = DateTime.UtcNow;

			// The passed query replaces the cached one, so from here on the Query property, and
			// the logging below, refer to it.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();

			DateTime stopTime = DateTime.UtcNow;
			// The load is logged with a row count of 1 whatever the outcome.
			CustomerClientLoginMap.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}
		
		protected void InitQuery(CustomerClientLoginMapQuery query)
		{
			// OnQueryLoaded receives the loaded data through this delegate; the entity's
			// connection is attached only when the query has none of its own.
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			// An unknown property name gives 0.
			return col == null ? 0 : (int)col.CharacterMaxLength;
		}

		private CustomerClientLoginMapQuery query;
	}
}
