/*
 * Holds one row of the ConsignmentReportableCosts table as an EntitySpaces entity. Its typed
 * properties read and write columns through the base class and raise OnPropertyChanged when the
 * base setter returns true. The connection name comes from SessionData for a database group, which
 * ForceDataBaseGroup can replace before a load. A primary-key load uses either a dynamic
 * ConsignmentReportableCostsQuery or the stored procedure named by es.spLoadByPrimaryKey,
 * depending on the access type. The nested esStrings class and SetProperty let callers set columns
 * from strings or loosely typed values, such as a dictionary of names and values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentReportableCosts' table
	/// </summary>

	[Serializable]
	public abstract class esConsignmentReportableCosts : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// connection name is resolved for the default group; ForceDataBaseGroup must be called
		/// afterwards to pick another group.
		/// </summary>
		public esConsignmentReportableCosts()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                                                                     this.forceDatabaseGroup,
                                                                                     "ConsignmentReportableCosts",
                                                                                     "Constructor");
		}

        /// <summary>
        /// Database group passed to SessionData and to the query built by LoadByPrimaryKeyDynamic;
        /// it stays 0 unless ForceDataBaseGroup sets it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Stores the group and re-resolves the connection name straight away, so it must run
        /// before a load for that load to use the group; for example, ForceDataBaseGroup(2)
        /// followed by LoadByPrimaryKey(5) builds its query with group 2.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                                                                     this.forceDatabaseGroup,
                                                                                     "ConsignmentReportableCosts",
                                                                                     "ForceDataBaseGroup");
        }

		/// <summary>
		/// Reads the raw column value from the base entity and passes it, together with the column
		/// name, through GlobalMetadata.GetColumnCheck before returning it.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the connection's SqlAccessType, and
		/// returns whatever Load returns on the chosen path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idConsignmentReportableCosts)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idConsignmentReportableCosts);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idConsignmentReportableCosts);
		}
		
		/// <summary>
		/// Works the same way, but the caller's sqlAccessType replaces the connection setting; any
		/// value other than DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idConsignmentReportableCosts)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idConsignmentReportableCosts);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idConsignmentReportableCosts);
		}

		private bool LoadByPrimaryKeyDynamic(long idConsignmentReportableCosts)
		{
			ConsignmentReportableCostsQuery query = new ConsignmentReportableCostsQuery();
			// The query receives this entity's forced group and is switched to the read-write
			// database before its connection name is copied back, so afterwards the entity holds
			// the connection the query resolved.
			query.ForceDataBaseGroup(forceDatabaseGroup);
        	query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
		
			query.Where(query.IdConsignmentReportableCosts == idConsignmentReportableCosts);
			
			// Goes through Load(query) below, which also wires the query to this entity and logs
			// the timing.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentReportableCosts)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the procedure's parameter. This path reads only the
			// connection name already set on the entity, not the group field.
			parms.Add("IdConsignmentReportableCosts", idConsignmentReportableCosts);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		/// <summary>
		/// Applies each entry through SetProperty in key order; an unknown key throws there and
		/// ends the loop, leaving the earlier entries applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Known property names are routed by the type of the value: null or a string goes to the
		/// esStrings converters, and anything else goes to the typed properties. A name that is not
		/// a property but is a column goes to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null arrives on this branch, so SetProperty("IdClient", null) clears the column
				// while SetProperty("IdConsignmentReportableCosts", null) leaves it unchanged, as
				// the esStrings setters decide.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentReportableCosts": this.str.IdConsignmentReportableCosts = (string)value; break;							
						case "IdConsignment": this.str.IdConsignment = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "ConsignmentReportableCostType": this.str.ConsignmentReportableCostType = (string)value; break;							
						case "ConsignmentReportableCostFK": this.str.ConsignmentReportableCostFK = (string)value; break;							
						case "ConsignmentReportablePreTaxTotal": this.str.ConsignmentReportablePreTaxTotal = (string)value; break;							
						case "ConsignmentReportableStatus": this.str.ConsignmentReportableStatus = (string)value; break;							
						case "ConsignmentReportableRatio": this.str.ConsignmentReportableRatio = (string)value; break;	
					}
				}
				else
				{
					switch (name)
					{
						// Assignment happens only when the boxed type matches the column type
						// exactly, so a boxed Int32 given for IdConsignment is not stored; the
						// notification below is raised either way.
						case "IdConsignmentReportableCosts":
							if (value == null || value is System.Int64)
								this.IdConsignmentReportableCosts = (System.Int64)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.IdConsignmentReportableCosts);
							break;
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.IdConsignment);
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.IdClient);
							break;
						case "ConsignmentReportableCostType":
							if (value == null || value is System.Int32)
								this.ConsignmentReportableCostType = (System.Int32)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableCostType);
							break;
						case "ConsignmentReportableCostFK":
							if (value == null || value is System.Int64)
								this.ConsignmentReportableCostFK = (System.Int64?)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableCostFK);
							break;
						case "ConsignmentReportablePreTaxTotal":
							if (value == null || value is System.Decimal)
								this.ConsignmentReportablePreTaxTotal = (System.Decimal)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportablePreTaxTotal);
							break;
						case "ConsignmentReportableStatus":
							if (value == null || value is System.Int32)
								this.ConsignmentReportableStatus = (System.Int32)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableStatus);
							break;
						case "ConsignmentReportableRatio":
							if (value == null || value is System.Decimal)
								this.ConsignmentReportableRatio = (System.Decimal)value;
							OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableRatio);
							break;
					}
				}
			}
			else
			{
				// ContainsColumn decides whether the name is still a column of the loaded data; if
				// it is, the raw value is stored with no type check.
				if (this.ContainsColumn(name))
					base.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");			
			}
		}

		/// <summary>
		/// Maps to ConsignmentReportableCosts.IdConsignmentReportableCosts
		/// </summary>
		virtual public System.Int64 IdConsignmentReportableCosts
		{
			get
			{
				// This is a non-nullable view of the column: if the base returns null, reading
				// Value throws InvalidOperationException, so read it only once the row is loaded
				// or the key is set.
				return base.GetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignmentReportableCosts).Value;
			}
			
			set
			{
				// The base setter's result decides whether listeners are told of the change; every
				// property setter below uses the same pattern.
				if(base.SetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignmentReportableCosts, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.IdConsignmentReportableCosts);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				// The column is nullable, so null is passed straight through to callers.
				return base.GetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.IdConsignment, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.IdConsignment);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.ConsignmentReportableCostType
		/// </summary>
		virtual public System.Int32 ConsignmentReportableCostType
		{
			get
			{
				// Like the key getter, this throws when the column holds null; the same applies to
				// the other non-nullable getters below.
				return base.GetSystemInt32(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostType, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableCostType);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.ConsignmentReportableCostFK
		/// </summary>
		virtual public System.Int64? ConsignmentReportableCostFK
		{
			get
			{
				return base.GetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostFK);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableCostFK, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableCostFK);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.ConsignmentReportablePreTaxTotal
		/// </summary>
		virtual public System.Decimal ConsignmentReportablePreTaxTotal
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportablePreTaxTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportablePreTaxTotal, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportablePreTaxTotal);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.ConsignmentReportableStatus
		/// </summary>
		virtual public System.Int32 ConsignmentReportableStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableStatus, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableStatus);
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentReportableCosts.ConsignmentReportableRatio
		/// </summary>
		virtual public System.Decimal ConsignmentReportableRatio
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableRatio).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(ConsignmentReportableCostsMetadata.ColumnNames.ConsignmentReportableRatio, value))
					this.OnPropertyChanged(ConsignmentReportableCostsMetadata.PropertyNames.ConsignmentReportableRatio);
			}
		}		
		
		/// <summary>
		/// Hidden from designers. The object is built on first access and cached, and it is rebuilt
		/// after deserialization because its backing field is not serialized.
		/// </summary>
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
		
		/// <summary>
		/// Gives a string view of one entity: getters format the typed values with ToString in the
		/// current culture, and setters parse with Convert, so a malformed string such as "abc"
		/// throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentReportableCosts entity)
			{
				this.entity = entity;
			}
			
			public System.String IdConsignmentReportableCosts
			{
				get
				{
					System.Int64? data = entity.IdConsignmentReportableCosts;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Null or empty input is ignored for the non-nullable columns, so the current
					// value stays; the nullable columns below clear to null instead.
					if (value != null && value.Length > 0)
					{
						this.entity.IdConsignmentReportableCosts = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Null or empty input clears the column: "" sets IdConsignment to null, while
					// "42" sets it to 42.
					if(value == null || value.Length == 0) 
						this.entity.IdConsignment = null;
					else 
					{
						this.entity.IdConsignment = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.IdClient = null;
					else 
					{
						this.entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ConsignmentReportableCostType
			{
				get
				{
					System.Int32? data = entity.ConsignmentReportableCostType;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						this.entity.ConsignmentReportableCostType = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ConsignmentReportableCostFK
			{
				get
				{
					System.Int64? data = entity.ConsignmentReportableCostFK;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ConsignmentReportableCostFK = null;
					else 
					{
						this.entity.ConsignmentReportableCostFK = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ConsignmentReportablePreTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ConsignmentReportablePreTaxTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						// Convert.ToDecimal follows the current culture, so "12.50" parses to
						// 12.50 only where the period is the decimal separator.
						this.entity.ConsignmentReportablePreTaxTotal = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String ConsignmentReportableStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentReportableStatus;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						this.entity.ConsignmentReportableStatus = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ConsignmentReportableRatio
			{
				get
				{
					System.Decimal? data = entity.ConsignmentReportableRatio;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						this.entity.ConsignmentReportableRatio = Convert.ToDecimal(value);
					}
				}
			}			

			/// <summary>
			/// Back-reference to the entity whose columns these strings read and write.
			/// </summary>
			private esConsignmentReportableCosts entity;
		}
		
		/// <summary>
		/// Supplies the metadata used by SetProperty's name lookup and by GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentReportableCostsMetadata.Meta();
			}
		}

		#region Query Logic
		
		#region ESQueryItems

		/// <summary>
		/// Built on first access with this entity's current connection name, then wired through
		/// InitQuery.
		/// </summary>
		public ConsignmentReportableCostsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConsignmentReportableCostsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		#endregion

		
		/// <summary>
		/// Replaces the cached query with the caller's, so Query below returns that query. The
		/// elapsed UTC time is logged with a row count of 1 and the query's last SQL.
		/// </summary>
		public bool Load(ConsignmentReportableCostsQuery query)
		{
			System.DateTime startTime = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
		
			bool retVal = this.Query.Load();
			System.DateTime stopTime = System.DateTime.UtcNow;
        	ConsignmentReportableCosts.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}
		
		/// <summary>
		/// Routes loaded data into OnQueryLoaded, and gives the query this entity's connection only
		/// when it has none, so a connection chosen earlier, as in LoadByPrimaryKeyDynamic, is
		/// kept.
		/// </summary>
		protected void InitQuery(ConsignmentReportableCostsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#endregion

		#region GetColumnLength Logic

		/// <summary>
		/// Looks the column up by property name and returns its CharacterMaxLength cast to int, or
		/// 0 when no such property exists.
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

		/// <summary>
		/// Holds the last query used or created, shared by Query, Load and InitQuery.
		/// </summary>
		private ConsignmentReportableCostsQuery query;

		[NonSerialized]
		private esStrings esstrings;
	}
}
