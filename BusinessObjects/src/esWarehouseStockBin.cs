/*
 * Represents one row of the WarehouseStockBin table as an EntitySpaces entity. Its typed
 * properties read and write column values through the base class, and they raise change
 * notifications only when the base setter reports a change. The connection name comes from
 * DataAccess.SessionData, using a database-group number that starts at 0 and that
 * ForceDataBaseGroup can replace. Loading by primary key runs either a WarehouseStockBinQuery
 * against the read-write connection or a stored procedure, depending on the access type.
 * SetProperty and the nested esStrings class let callers assign columns by name or from text, and
 * each query load is timed and reported to WarehouseStockBin.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable, but the cached esStrings wrapper is excluded from serialization and rebuilt on
	/// demand by str.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseStockBin : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so the name is resolved for the SQL1 connection
		/// kind with forceDatabaseGroup still 0.
		/// </summary>
		public esWarehouseStockBin()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"WarehouseStockBin","Constructor");
		}
	
		/// <summary>
		/// Stores the group and re-resolves the connection name at once. Call it before loading,
		/// because LoadByPrimaryKeyDynamic hands the stored group on to the query it builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = (int)databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"WarehouseStockBin","ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Group number passed to GetSqlConnName by this class and by the queries it builds; 0 is
		/// the value the constructor uses.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Fetches the raw value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of it for that column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck((object)base.GetColumn(columnName), columnName);
		}
		
		#region LoadBy...
	
		/// <summary>
		/// Chooses the loader from the access type configured on this entity's connection and
		/// returns the bool that loader produces.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idWarehouseStockBin)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) {
				return this.LoadByPrimaryKeyDynamic(idWarehouseStockBin);
			} else {
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouseStockBin);
			}
		}
		
		/// <summary>
		/// Same dispatch, but the caller's access type overrides the connection's setting for this
		/// one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idWarehouseStockBin)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) {
				return this.LoadByPrimaryKeyDynamic(idWarehouseStockBin);
			} else {
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouseStockBin);			
			}
		}
			
		/// <summary>
		/// Loads through a dynamic query instead of a stored procedure. The query constructor
		/// starts on the read-only SQL1RO name, so it has to be moved to the read-write connection
		/// here.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idWarehouseStockBin)
		{
			WarehouseStockBinQuery query = new WarehouseStockBinQuery();
			// The group must be set first, because ReadWriteDb reads forceDatabaseGroup when it
			// resolves the connection name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the resolved name back so the entity and its query point at the same
			// connection.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdWarehouseStockBin == idWarehouseStockBin);
			// Load stores this query on the entity, so Query afterwards returns this key filter.
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as the single parameter IdWarehouseStockBin to the procedure named by
		/// es.spLoadByPrimaryKey. No group switching happens on this path; the entity's current
		/// connection is used.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idWarehouseStockBin)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdWarehouseStockBin",idWarehouseStockBin);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		/// <summary>
		/// Applies the pairs in the dictionary's key order. An unknown key throws partway through,
		/// and the keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Mapped property names are dispatched on the runtime type of the value. Unmapped names
		/// fall through to raw column access on the base entity.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// FindByPropertyName consults the metadata from Meta; a null result sends the name to
			// the raw-column branch below.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						// Null values land in this string branch as well as text. Text such as
						// "42" is parsed by esStrings into 42L. Null or empty text clears nullable
						// columns, but it is ignored for IdWarehouseStockBin,
						// WarehouseStockBinStatus and WarehouseStockBinCreatedDate.
						case "IdWarehouseStockBin": this.str.IdWarehouseStockBin = (string)value; break; 							
						case "IdWarehouseBin": this.str.IdWarehouseBin = (string)value; break; 							
						case "IdClient": this.str.IdClient = (string)value; break; 							
						case "IdStockServiceItem": this.str.IdStockServiceItem = (string)value; break; 							
						case "IdWarehouseInboundBatchSub": this.str.IdWarehouseInboundBatchSub = (string)value; break; 							
						case "WarehouseStockBinStatus": this.str.WarehouseStockBinStatus = (string)value; break; 							
						case "WarehouseStockBinCreatedDate": this.str.WarehouseStockBinCreatedDate = (string)value; break; 							
						case "WarehouseStockBinCreatedBy": this.str.WarehouseStockBinCreatedBy = (string)value; break; 							
						case "WarehouseStockBinLastPickDate": this.str.WarehouseStockBinLastPickDate = (string)value; break; 							
						case "WarehouseStockBinUnitQuantity": this.str.WarehouseStockBinUnitQuantity = (string)value; break; 	
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column exactly. For example, an Int32 5 given for IdClient is not stored,
					// yet OnPropertyChanged still fires for IdClient.
					switch (name)
					{
						case "IdWarehouseStockBin":
						
							if (value == null || value is System.Int64)
								this.IdWarehouseStockBin = (System.Int64)value;
							OnPropertyChanged("IdWarehouseStockBin");
							break; 
						
						case "IdWarehouseBin":
						
							if (value == null || value is System.Int64)
								this.IdWarehouseBin = (System.Int64?)value;
							OnPropertyChanged("IdWarehouseBin");
							break; 
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						
						case "IdStockServiceItem":
						
							if (value == null || value is System.Int64)
								this.IdStockServiceItem = (System.Int64?)value;
							OnPropertyChanged("IdStockServiceItem");
							break; 
						
						case "IdWarehouseInboundBatchSub":
						
							if (value == null || value is System.Int64)
								this.IdWarehouseInboundBatchSub = (System.Int64?)value;
							OnPropertyChanged("IdWarehouseInboundBatchSub");
							break; 
						
						case "WarehouseStockBinStatus":
						
							if (value == null || value is System.Int32)
								this.WarehouseStockBinStatus = (System.Int32)value;
							OnPropertyChanged("WarehouseStockBinStatus");
							break; 
						
						case "WarehouseStockBinCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.WarehouseStockBinCreatedDate = (System.DateTime)value;
							OnPropertyChanged("WarehouseStockBinCreatedDate");
							break; 
						
						case "WarehouseStockBinCreatedBy":
						
							if (value == null || value is System.Int64)
								this.WarehouseStockBinCreatedBy = (System.Int64?)value;
							OnPropertyChanged("WarehouseStockBinCreatedBy");
							break; 
						
						case "WarehouseStockBinLastPickDate":
						
							if (value == null || value is System.DateTime)
								this.WarehouseStockBinLastPickDate = (System.DateTime?)value;
							OnPropertyChanged("WarehouseStockBinLastPickDate");
							break; 
						
						case "WarehouseStockBinUnitQuantity":
						
							if (value == null || value is System.Decimal)
								this.WarehouseStockBinUnitQuantity = (System.Decimal?)value;
							OnPropertyChanged("WarehouseStockBinUnitQuantity");
							break; 
						// A mapped name that has no case here is accepted without any effect.
						default:
							break;
					}
				}
			else
			{
				// Names absent from the metadata can still be written if the underlying row
				// carries a column of that name.
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{					
					// Neither a mapped property nor an existing column, so the call ends with a
					// plain Exception that names the property.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}			
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.IdWarehouseStockBin
		/// </summary>
		virtual public System.Int64 IdWarehouseStockBin
		{
			get
			{
				// Exposed as non-nullable, so reading it while the column holds no value throws
				// from Nullable.Value.
				return base.GetSystemInt64("IdWarehouseStockBin").Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdWarehouseStockBin", value))
					this.OnPropertyChanged("IdWarehouseStockBin");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.IdWarehouseBin
		/// </summary>
		virtual public System.Int64? IdWarehouseBin
		{
			get
			{
				// Nullable column: a missing value is returned as null instead of throwing.
				return base.GetSystemInt64("IdWarehouseBin");
			}
			
			set
			{
				if(base.SetSystemInt64("IdWarehouseBin", value))
					this.OnPropertyChanged("IdWarehouseBin");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.IdStockServiceItem
		/// </summary>
		virtual public System.Int64? IdStockServiceItem
		{
			get
			{
				return base.GetSystemInt64("IdStockServiceItem");
			}
			
			set
			{
				if(base.SetSystemInt64("IdStockServiceItem", value))
					this.OnPropertyChanged("IdStockServiceItem");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.IdWarehouseInboundBatchSub
		/// </summary>
		virtual public System.Int64? IdWarehouseInboundBatchSub
		{
			get
			{
				return base.GetSystemInt64("IdWarehouseInboundBatchSub");
			}
			
			set
			{
				if(base.SetSystemInt64("IdWarehouseInboundBatchSub", value))
					this.OnPropertyChanged("IdWarehouseInboundBatchSub");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.WarehouseStockBinStatus
		/// </summary>
		virtual public System.Int32 WarehouseStockBinStatus
		{
			get
			{
				// Non-nullable like the key, so a missing status throws from .Value when read.
				return base.GetSystemInt32("WarehouseStockBinStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("WarehouseStockBinStatus", value))
					this.OnPropertyChanged("WarehouseStockBinStatus");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.WarehouseStockBinCreatedDate
		/// </summary>
		virtual public System.DateTime WarehouseStockBinCreatedDate
		{
			get
			{
				// The stored value is first read as non-nullable, so a missing date throws here.
				System.DateTime data = base.GetSystemDateTime("WarehouseStockBinCreatedDate").Value;
				// Maps the smallest SQL Server datetime back to DateTime.MinValue, which pairs
				// with the clamp in the setter. Setting DateTime.MinValue therefore stores
				// SqlDateTime.MinValue and reads back as DateTime.MinValue.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Earlier dates are raised to the smallest value a SQL Server datetime can hold
				// before they are stored.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("WarehouseStockBinCreatedDate", value))
					this.OnPropertyChanged("WarehouseStockBinCreatedDate");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.WarehouseStockBinCreatedBy
		/// </summary>
		virtual public System.Int64? WarehouseStockBinCreatedBy
		{
			get
			{
				return base.GetSystemInt64("WarehouseStockBinCreatedBy");
			}
			
			set
			{
				if(base.SetSystemInt64("WarehouseStockBinCreatedBy", value))
					this.OnPropertyChanged("WarehouseStockBinCreatedBy");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.WarehouseStockBinLastPickDate
		/// </summary>
		virtual public System.DateTime? WarehouseStockBinLastPickDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("WarehouseStockBinLastPickDate");
				// Null passes through unchanged. Otherwise it applies the same
				// SqlDateTime.MinValue to DateTime.MinValue mapping as
				// WarehouseStockBinCreatedDate.
				return data == null ? null : (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data);
			}
			
			set
			{
				// Null skips the clamp so that it can clear the column; non-null dates below the
				// SQL minimum are raised to it.
				if(value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("WarehouseStockBinLastPickDate", value))
					this.OnPropertyChanged("WarehouseStockBinLastPickDate");
			}
		}		
		
		/// <summary>
		/// 	Maps to WarehouseStockBin.WarehouseStockBinUnitQuantity
		/// </summary>
		virtual public System.Decimal? WarehouseStockBinUnitQuantity
		{
			get
			{
				// Decimal column returned as stored, with null meaning no value.
				return base.GetSystemDecimal("WarehouseStockBinUnitQuantity");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockBinUnitQuantity", value))
					this.OnPropertyChanged("WarehouseStockBinUnitQuantity");
			}
		}		
		
		/// <summary>
		/// Creates at most one esStrings per entity instance and caches it in esstrings.
		/// BrowsableAttribute(false) hides it from property grids.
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
			/// <summary>
			/// Text view over the entity. Getters format with Convert.ToString and setters parse
			/// with the Convert.To methods, which throw FormatException or OverflowException on bad
			/// text.
			/// </summary>
			public esStrings(esWarehouseStockBin entity)
			{
				this.entity = entity;		
			}
			
			public System.String IdWarehouseStockBin
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockBin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text is ignored because the key column is not nullable; "123"
					// becomes 123L.
					if(!string.IsNullOrEmpty(value))
						entity.IdWarehouseStockBin = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdWarehouseBin
			{
				get
				{
					System.Int64? data = entity.IdWarehouseBin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the column to null; "7" becomes 7L.
					if(string.IsNullOrEmpty(value))
						entity.IdWarehouseBin = null;
					else
						entity.IdWarehouseBin = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdStockServiceItem = null;
					else
						entity.IdStockServiceItem = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdWarehouseInboundBatchSub
			{
				get
				{
					System.Int64? data = entity.IdWarehouseInboundBatchSub;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdWarehouseInboundBatchSub = null;
					else
						entity.IdWarehouseInboundBatchSub = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WarehouseStockBinStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseStockBinStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Status is not nullable, so empty text leaves it unchanged rather than
					// clearing it.
					if(!string.IsNullOrEmpty(value))
						entity.WarehouseStockBinStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String WarehouseStockBinCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseStockBinCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Parsed with the current culture. The typed setter then clamps the result to
					// the SQL datetime minimum.
					if(!string.IsNullOrEmpty(value))
						entity.WarehouseStockBinCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String WarehouseStockBinCreatedBy
			{
				get
				{
					System.Int64? data = entity.WarehouseStockBinCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.WarehouseStockBinCreatedBy = null;
					else
						entity.WarehouseStockBinCreatedBy = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WarehouseStockBinLastPickDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseStockBinLastPickDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the pick date; other text is parsed as a date and passes
					// through the same clamp.
					if(string.IsNullOrEmpty(value))
						entity.WarehouseStockBinLastPickDate = null;
					else
						entity.WarehouseStockBinLastPickDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String WarehouseStockBinUnitQuantity
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockBinUnitQuantity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the quantity. Otherwise the text is parsed with the
					// current culture's decimal separator, so "2.5" becomes 2.5m under a culture
					// that uses ".".
					if(string.IsNullOrEmpty(value))
						entity.WarehouseStockBinUnitQuantity = null;
					else
						entity.WarehouseStockBinUnitQuantity = System.Convert.ToDecimal(value);
				}
			}
			
			/// <summary>
			/// Back-reference through which every property in the wrapper reads and writes.
			/// </summary>
			private esWarehouseStockBin entity;
		}
		
		#region Query Logic
		/// <summary>
		/// Routes the query's load results to this entity's OnQueryLoaded. The entity's connection
		/// is attached only when the query has none, so a query that already resolved its own
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(WarehouseStockBinQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
		
			if (!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;		
		}
		#endregion
				
		
		#region Properties		
	
		#endregion
		
		/// <summary>
		/// NonSerialized, so the field is null after deserialization and str recreates the wrapper
		/// on first use.
		/// </summary>
		[NonSerialized]
		private esWarehouseStockBin.esStrings esstrings;

	
		#region Query Logic	
		/// <summary>
		/// The query most recently passed to Load or lazily created by Query; both members share
		/// it.
		/// </summary>
		private WarehouseStockBinQuery query;		

		/// <summary>
		/// Replaces the stored query, wires it up, runs it, and logs the elapsed UTC time. The row
		/// count sent to the log is always 1, and the SQL text is the query's LastQuery.
		/// </summary>
		public bool Load(WarehouseStockBinQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			WarehouseStockBin.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}
			
		/// <summary>
		/// Column metadata used by SetProperty and GetColumnLength.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return WarehouseStockBinMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Created lazily with a copy of the entity's current connection name, so a query first
		/// built after ForceDataBaseGroup uses that group's connection.
		/// </summary>
		public WarehouseStockBinQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseStockBinQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		#endregion												
		
	    /// <summary>
	    /// Looks up the column by property name and returns its CharacterMaxLength. An unknown name
	    /// such as "NoSuchColumn" yields 0.
	    /// </summary>
	    public int GetColumnLength(string columnName)
        {
            EntitySpaces.Interfaces.esColumnMetadata columnMetadata
                = this.Meta.Columns.FindByPropertyName(columnName);
            return columnMetadata != null ? (int)columnMetadata.CharacterMaxLength : 0;
        }
	}
}
