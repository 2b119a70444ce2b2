/*
 * Defines the abstract entity for one PbxCallToEndpoint row: typed properties over the row's
 * columns, a string view for text binding, and loading by primary key. A connection name is chosen
 * through DataAccess.SessionData from a server role and a database group. The group is 0 at
 * construction, and `ForceDataBaseGroup` can change it later. Loading goes either through a
 * dynamic query (`PbxCallToEndpointQuery`) or through the stored procedure named in
 * `PbxCallToEndpointMetadata`. Every `Load` is timed and logged through
 * `PbxCallToEndpoint.LogDatabasePerformance`.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{

	[Serializable]
	abstract public class esPbxCallToEndpoint : EntitySpaces.Core.esEntity
	{ 
		/// <summary>
		/// Database group passed to every connection-name lookup; 0 means no group has been forced.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esPbxCallToEndpoint()
		{

            // Field initialisers run before the constructor body, so `forceDatabaseGroup` is still
            // 0 here and the read-write SQL1 connection of group 0 is chosen.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PbxCallToEndpoint", "Constructor");
		}

        /// <summary>
        /// Re-resolves the connection name at once, so it takes effect for the next load or save
        /// without rebuilding the entity.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PbxCallToEndpoint", "ForceDataBaseGroup");
        }
        public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }	
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity from the datasource using primary key values.
		/// </remarks>
		/// <returns>Returns false if the entity could not be loaded from the datasource, for example, if the record were missing.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idPbxCallToEndpoint)
		{
			
			// The choice follows the connection's configured access type; the second overload lets
			// the caller pick the type instead.
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxCallToEndpoint);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxCallToEndpoint);
			
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity from the datasource using primary key values.
		/// </remarks>
		/// <param name="sqlAccessType">
		/// Which type of SQL to use to get the data: inline Ad Hoc SQL or
		/// Stored Procedures.
		/// </param>
		/// <returns>Returns false if the entity could not be loaded from the datasource, for example, if the record were missing.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idPbxCallToEndpoint)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPbxCallToEndpoint);
			else
				return LoadByPrimaryKeyStoredProcedure(idPbxCallToEndpoint);
		}
	
		/// <summary>
		/// The query starts on a read-only connection, so it is moved to the read-write connection
		/// of this entity's group. Copying its name back keeps the entity and the query on the same
		/// database. Example: group 3 gives SQL1 for group 3 on both, and `Where` then filters on
		/// the key.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idPbxCallToEndpoint)
		{
            PbxCallToEndpointQuery query = new PbxCallToEndpointQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdPbxCallToEndpoint == idPbxCallToEndpoint);
			
			return this.Load(query);
		}
        
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idPbxCallToEndpoint)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the procedure's parameter, which here is the column
			// name.
			parms.Add("IdPbxCallToEndpoint",idPbxCallToEndpoint);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException. Each pair goes through `SetProperty` in the dictionary's
		/// enumeration order.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
        /// <summary>
        /// Known properties are matched by their metadata property name. Other names fall back to a
        /// raw column of the base entity, and a name matching neither throws. A null or string
        /// value is parsed through `str`. For example, "42" sets IdPbxCall to 42, and "" clears it
        /// to null. An empty string leaves the key and the creation time unchanged.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            
            if (Meta.Columns.FindByPropertyName(name) != null)
            {

                if(value == null || value is System.String) 
                { 
                    switch (name)
                    { 
                        case "IdPbxCallToEndpoint": this.str.IdPbxCallToEndpoint = (string)value; break;
                        case "IdPbxCall": this.str.IdPbxCall = (string)value; break;
                        case "IdPbxEndpoint": this.str.IdPbxEndpoint = (string)value; break;
                        case "PbxCallToEndpointStatus": this.str.PbxCallToEndpointStatus = (string)value; break;
                        case "PbxCallToEndpointCreatedTime": this.str.PbxCallToEndpointCreatedTime = (string)value; break;
                        default: break;
                    }                
                } 
                else 
                { 
                    // Non-string values are cast to the property type. OnPropertyChanged is raised
                    // here as well as by the property setter.
                    switch (name)
                    {
                        case "IdPbxCallToEndpoint": if (value == null || value is System.Int64) this.IdPbxCallToEndpoint = (System.Int64)value; OnPropertyChanged("IdPbxCallToEndpoint"); break;
                        case "IdPbxCall": if (value == null || value is System.Int64) this.IdPbxCall = (System.Int64?)value; OnPropertyChanged("IdPbxCall"); break;
                        case "IdPbxEndpoint": if (value == null || value is System.Int64) this.IdPbxEndpoint = (System.Int64?)value; OnPropertyChanged("IdPbxEndpoint"); break;
                        case "PbxCallToEndpointStatus": if (value == null || value is System.Int32) this.PbxCallToEndpointStatus = (System.Int32?)value; OnPropertyChanged("PbxCallToEndpointStatus"); break;
                        case "PbxCallToEndpointCreatedTime": if (value == null || value is System.DateTime) this.PbxCallToEndpointCreatedTime = (System.DateTime)value; OnPropertyChanged("PbxCallToEndpointCreatedTime"); break;
                        default: break;
                    }                
                } 
            }
            else if (base.ContainsColumn(name))
            {
                base.SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

		/// <summary>
		/// Maps to PbxCallToEndpoint.IdPbxCallToEndpoint
		/// </summary>
		virtual public System.Int64 IdPbxCallToEndpoint
		{
			get
			{
				// `.Value` throws InvalidOperationException while the key column holds null, for
				// example on a new entity before it is saved or loaded.
				return base.GetSystemInt64("IdPbxCallToEndpoint").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdPbxCallToEndpoint", value))
					OnPropertyChanged("IdPbxCallToEndpoint");
			}
		}
		
		/// <summary>
		/// Maps to PbxCallToEndpoint.IdPbxCall
		/// </summary>
		virtual public System.Int64? IdPbxCall
		{
			get
			{
				return base.GetSystemInt64("IdPbxCall");
			}
			
			set
			{
				if(base.SetSystemInt64("IdPbxCall", value))
					OnPropertyChanged("IdPbxCall");
			}
		}
		
		/// <summary>
		/// Maps to PbxCallToEndpoint.IdPbxEndpoint
		/// </summary>
		virtual public System.Int64? IdPbxEndpoint
		{
			get
			{
				return base.GetSystemInt64("IdPbxEndpoint");
			}
			
			set
			{
				if(base.SetSystemInt64("IdPbxEndpoint", value))
					OnPropertyChanged("IdPbxEndpoint");
			}
		}
		
		/// <summary>
		/// Maps to PbxCallToEndpoint.PbxCallToEndpointStatus
		/// </summary>
		virtual public System.Int32? PbxCallToEndpointStatus
		{
			get
			{
				return base.GetSystemInt32("PbxCallToEndpointStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("PbxCallToEndpointStatus", value))
					OnPropertyChanged("PbxCallToEndpointStatus");
			}
		}
		
		/// <summary>
		/// Maps to PbxCallToEndpoint.PbxCallToEndpointCreatedTime
		/// </summary>
		virtual public System.DateTime PbxCallToEndpointCreatedTime
		{
			// The getter and setter together turn DateTime.MinValue into SQL Server datetime's
			// smallest value and back. Setting DateTime.MinValue stores SqlDateTime.MinValue,
			// which the getter reads back as DateTime.MinValue. `.Value` throws if the column is
			// null.
			get
			{
				System.DateTime data = base.GetSystemDateTime("PbxCallToEndpointCreatedTime").Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}
				return data;
			}
			set
			{
				// Any earlier date is raised to the smallest value a SQL Server datetime column
				// accepts.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value )
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime("PbxCallToEndpointCreatedTime", value))
					OnPropertyChanged("PbxCallToEndpointCreatedTime");
			}
		}
		
		
		/// <summary>
		/// Query last used by `Load`, or created lazily by `Query`; `InitQuery` reads this field.
		/// </summary>
		private PbxCallToEndpointQuery query;	
		/// <summary>
		/// Not serialised, so after deserialisation the `str` getter creates a new string view.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		[System.ComponentModel.Browsable(false)]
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
		#region esStrings
		/// <summary>
		/// Text view over the entity's properties. Getters return an empty string for null, and
		/// setters parse with Convert, which throws FormatException on text that is not a number or
		/// date. DateTime text is formatted and parsed with the current culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esPbxCallToEndpoint entity)
			{
				this.entity = entity;
			}
			public System.String IdPbxCallToEndpoint
			{
				get
				{
					System.Int64? data = entity.IdPbxCallToEndpoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// The key and creation time are not nullable, so an empty or null string
					// leaves them unchanged instead of clearing them.
					if (value != null && value != string.Empty)
						entity.IdPbxCallToEndpoint = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdPbxCall
			{
				get
				{
					System.Int64? data = entity.IdPbxCall;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value == string.Empty)
						entity.IdPbxCall = null;
					else
						entity.IdPbxCall = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdPbxEndpoint
			{
				get
				{
					System.Int64? data = entity.IdPbxEndpoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value == string.Empty)
						entity.IdPbxEndpoint = null;
					else
						entity.IdPbxEndpoint = System.Convert.ToInt64(value);
				}
			}
			
			public System.String PbxCallToEndpointStatus
			{
				get
				{
					System.Int32? data = entity.PbxCallToEndpointStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value == string.Empty)
						entity.PbxCallToEndpointStatus = null;
					else
						entity.PbxCallToEndpointStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String PbxCallToEndpointCreatedTime
			{
				get
				{
					// The property is non-nullable, so this never returns the empty string. A
					// stored SQL minimum comes back as the text of DateTime.MinValue.
					System.DateTime? data = entity.PbxCallToEndpointCreatedTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value != null && value != string.Empty)
						entity.PbxCallToEndpointCreatedTime = System.Convert.ToDateTime(value);
				}
			}
			private esPbxCallToEndpoint entity;
		}
				#endregion
		/// <summary>
		/// Created on first access with the entity's current connection name. A later
		/// `ForceDataBaseGroup` call does not change an already created query.
		/// </summary>
		public PbxCallToEndpointQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PbxCallToEndpointQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Makes the given query the entity's query before loading. The row count logged is always
		/// 1, whether or not a row was found.
		/// </summary>
		public bool Load(PbxCallToEndpointQuery query)
		{
			var m_utcStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			var result = Query.Load();
			var m_utcStop = DateTime.UtcNow;
			PbxCallToEndpoint.LogDatabasePerformance(m_utcStart, m_utcStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return result;
		}
		
		/// <summary>
		/// Links the query's load results to the base entity. It checks and sets the connection on
		/// the `query` field rather than the parameter, so callers assign the field first, as
		/// `Load` and `Query` do. A connection already on the query is kept.
		/// </summary>
		protected void InitQuery(PbxCallToEndpointQuery query)
		{
			query.OnLoadDelegate =  base.OnQueryLoaded;
			
			if (!this.query.es2.HasConnection)
				this.query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}			
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return PbxCallToEndpointMetadata.Meta();
			}
		}	
		
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata mdCol = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for an unknown property name. None of the columns in
			// `PbxCallToEndpointMetadata` sets CharacterMaxLength.
			return mdCol == null ? 0 : (int)mdCol.CharacterMaxLength;	
		}
	}
}
