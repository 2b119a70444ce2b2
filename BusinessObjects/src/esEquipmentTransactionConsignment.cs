/*
 * Maps one row of the EquipmentTransactionConsignment table onto an entity with four integer
 * columns, loaded either by a dynamic query on the primary key or by a stored procedure, chosen
 * from SqlAccessType. Every connection name comes from DataAccess.SessionData.GetSqlConnName,
 * keyed by SQL1 and the forceDatabaseGroup field, which ForceDataBaseGroup updates and the dynamic
 * load hands on to its query. Typed properties read and write through the base Get/SetSystemInt64
 * and Int32 helpers, while the nested esStrings wrapper (str) converts them to and from text.
 * SetProperty sends string or null input through str and typed input through the properties.
 * Query, Load and InitQuery share the private query field, and InitQuery wires each query's load
 * callback and connection to this entity.
 */
namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'EquipmentTransactionConsignment' table
	/// </summary>
	[System.Serializable]
	public abstract class esEquipmentTransactionConsignment : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so the connection is first named with group 0;
		/// ForceDataBaseGroup renames it later.
		/// </summary>
		public esEquipmentTransactionConsignment()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "Constructor");
		}
	
		/// <summary>
		/// Group value passed to every GetSqlConnName call in this class; it stays 0 until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic copies it onto the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;


		/// <summary>
		/// Stores the group and renames the connection at once, so it must run before a load for
		/// that load to use the new name; a query already built by the Query property keeps the
		/// name it copied.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "ForceDataBaseGroup");
		}


		#region Object GetColumn

        public object GetColumn(string columnName)
        {
            // The base column value is passed with its name through GlobalMetadata.GetColumnCheck,
            // and whatever that returns is the result.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

	    #endregion 

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Uses Dynamic SQL or a Stored Procedure depending on the connection's SqlAccessType</remarks>
		/// <param name="idEquipmentTransactionConsignment">PK value for EquipmentTransactionConsignment</param>

		public virtual bool LoadByPrimaryKey(System.Int64 idEquipmentTransactionConsignment)
		{
            // Chooses the load path from the connection's own SqlAccessType; the overload below
            // takes that choice from the caller instead.
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idEquipmentTransactionConsignment);
            else
				return LoadByPrimaryKeyStoredProcedure(idEquipmentTransactionConsignment);
		}

		/// <summary>
		/// Loads an entity by primary key using the given access type
		/// </summary>
		/// <param name="sqlAccessType">Dynamic SQL or Stored Procedure</param>
		/// <param name="idEquipmentTransactionConsignment">PK value for EquipmentTransactionConsignment</param>

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idEquipmentTransactionConsignment)
		{
            if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idEquipmentTransactionConsignment);
            else
				return LoadByPrimaryKeyStoredProcedure(idEquipmentTransactionConsignment);
		}

		#endregion
		
		#region LoadByPrimaryKeyDynamic

		private bool LoadByPrimaryKeyDynamic(System.Int64 idEquipmentTransactionConsignment)
		{
			// The new query starts with a SQL1RO connection name at group 0; the next two calls
			// replace it with a SQL1 name for this entity's group, and the entity then adopts that
			// name so both use the same connection.
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
            // Filters on the key, so for id 5 only the row whose IdEquipmentTransactionConsignment
            // equals 5 is selected; Load returns its success flag.
            query.Where(query.IdEquipmentTransactionConsignment == idEquipmentTransactionConsignment);

            return this.Load(query);
		}
		
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idEquipmentTransactionConsignment)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// Passes the key as a single parameter named after the column to the procedure named
			// by es.spLoadByPrimaryKey.
			parms.Add("IdEquipmentTransactionConsignment",idEquipmentTransactionConsignment);

			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		#region SetProperties

		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's key order, so an
		/// unknown key throws and stops the loop with earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Looks the name up as a property name in the table metadata; names not found there
			// fall back to ContainsColumn and SetColumn, and anything else throws.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through str, which parses text: "42" for IdConsignment
				// becomes 42 via Convert.ToInt64, while null or "" clears IdConsignment but is
				// ignored for the two non-nullable columns.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdEquipmentTransactionConsignment": this.str.IdEquipmentTransactionConsignment = (string)value; break;
						case "IdConsignment": this.str.IdConsignment = (string)value; break;
						case "ConsignmentOrginalCount": this.str.ConsignmentOrginalCount = (string)value; break;
						case "IdEquipmentTransaction": this.str.IdEquipmentTransaction = (string)value; break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the column
					// exactly, so an Int32 passed for an Int64 column is not stored, yet
					// OnPropertyChanged still fires for that name.
					switch (name)
					{
						case "IdEquipmentTransactionConsignment":
							if (value == null || value is System.Int64)
								this.IdEquipmentTransactionConsignment = (System.Int64)value;
							OnPropertyChanged("IdEquipmentTransactionConsignment");
							break;

						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdConsignment");
							break;

						case "ConsignmentOrginalCount":
							if (value == null || value is System.Int32)
								this.ConsignmentOrginalCount = (System.Int32)value;
							OnPropertyChanged("ConsignmentOrginalCount");
							break;

						case "IdEquipmentTransaction":
							if (value == null || value is System.Int64)
								this.IdEquipmentTransaction = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdEquipmentTransaction");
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
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion


		#region Properties


	    /// <summary>
		/// Gets or sets the value of <see cref="EquipmentTransactionConsignment.IdEquipmentTransactionConsignment"/> primary key for the table in the Object collection. Setting 
		/// this will mark this EquipmentTransactionConsignment as Dirty.
		/// </summary>
		public virtual System.Int64 IdEquipmentTransactionConsignment
        {
            get
            {
                // GetSystemInt64 yields a nullable value; reading .Value throws
                // InvalidOperationException when the column holds null.
                return base.GetSystemInt64(EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransactionConsignment).Value;
            }
            
            set
            {
                // Change notification is raised only when SetSystemInt64 returns true.
                if(base.SetSystemInt64(EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransactionConsignment, value))
                {
                    this.OnPropertyChanged("IdEquipmentTransactionConsignment");
				}
            }
        }
        
        /// <summary>
		/// Gets or sets the value of <see cref="EquipmentTransactionConsignment.IdConsignment"/> for the table in the Object collection. Setting 
		/// this will mark this EquipmentTransactionConsignment as Dirty.
		/// </summary>
		public virtual System.Nullable<System.Int64> IdConsignment
        {
            get
            {
                return base.GetSystemInt64(EquipmentTransactionConsignmentMetadata.ColumnNames.IdConsignment);
            }
            
            set
            {
                if(base.SetSystemInt64(EquipmentTransactionConsignmentMetadata.ColumnNames.IdConsignment, value))
                {
                    this.OnPropertyChanged("IdConsignment");
				}
            }
        }
        
        /// <summary>
		/// Gets or sets the value of <see cref="EquipmentTransactionConsignment.ConsignmentOrginalCount"/> for the table in the Object collection. Setting 
		/// this will mark this EquipmentTransactionConsignment as Dirty.
		/// </summary>
		public virtual System.Int32 ConsignmentOrginalCount
        {
            get
            {
                return base.GetSystemInt32(EquipmentTransactionConsignmentMetadata.ColumnNames.ConsignmentOrginalCount).Value;
            }
            
            set
            {
                if(base.SetSystemInt32(EquipmentTransactionConsignmentMetadata.ColumnNames.ConsignmentOrginalCount, value))
                {
                    this.OnPropertyChanged("ConsignmentOrginalCount");
				}
            }
        }
        
        /// <summary>
		/// Gets or sets the value of <see cref="EquipmentTransactionConsignment.IdEquipmentTransaction"/> for the table in the Object collection. Setting 
		/// this will mark this EquipmentTransactionConsignment as Dirty.
		/// </summary>
		public virtual System.Nullable<System.Int64> IdEquipmentTransaction
        {
            get
            {
                return base.GetSystemInt64(EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransaction);
            }
            
            set
            {
                if(base.SetSystemInt64(EquipmentTransactionConsignmentMetadata.ColumnNames.IdEquipmentTransaction, value))
                {
                	// Clearing the cached related EquipmentTransaction keeps it from pointing at
                	// the old key; change notices go out for both the relation and the id.
                	this._UpToEquipmentTransactionByIdEquipmentTransaction = null;
                    this.OnPropertyChanged("UpToEquipmentTransactionByIdEquipmentTransaction");
                    this.OnPropertyChanged("IdEquipmentTransaction");
				}
            }
        }
		
		/// <summary>
		/// Cache for the related EquipmentTransaction, reset whenever the IdEquipmentTransaction
		/// setter stores a new value.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal EquipmentTransaction _UpToEquipmentTransactionByIdEquipmentTransaction;		
		
		#endregion
		
	
		#region String Properties

        [System.ComponentModel.Browsable(false)]
        public esStrings str
        {
            get
            {
                // Created on first use; the backing field is NonSerialized, so after
                // deserialization it is null and gets rebuilt here.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;            
            }
        }
        
		[System.Serializable]
		public sealed class esStrings
		{
			public esStrings(esEquipmentTransactionConsignment entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Reads and writes go straight to this entity; the wrapper holds no values of its own.
			/// </summary>
			private esEquipmentTransactionConsignment entity;
			
			public System.String IdEquipmentTransactionConsignment
			{
				get 
				{
					System.Int64? data = entity.IdEquipmentTransactionConsignment;
					// Null maps to an empty string, otherwise the number's ToString, so 1234 gives
					// "1234".
					return data == null ? System.String.Empty : ((System.Int64)data).ToString();
				}
				
				set
				{
					// Null or empty text leaves the non-nullable key unchanged; other text goes
					// through Convert.ToInt64, which throws FormatException for non-numeric text
					// and OverflowException outside the Int64 range.
					if(value != null && value.Length > 0)
                        entity.IdEquipmentTransactionConsignment = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignment
			{
				get 
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : ((System.Int64)data).ToString();
				}
				
				set
				{
					// For this nullable column, null or empty text stores null instead of being
					// ignored.
					if(value == null || value.Length == 0) 
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentOrginalCount
			{
				get 
				{
					System.Int32? data = entity.ConsignmentOrginalCount;
					return data == null ? System.String.Empty : ((System.Int32)data).ToString();
				}
				
				set
				{
					// Same rule as the key: empty text is ignored, and Convert.ToInt32 rejects
					// values outside the Int32 range, such as "3000000000".
					if(value != null && value.Length > 0)
                        entity.ConsignmentOrginalCount = System.Convert.ToInt32(value);
				}
			}
			
			public System.String IdEquipmentTransaction
			{
				get 
				{
					System.Int64? data = entity.IdEquipmentTransaction;
					return data == null ? System.String.Empty : ((System.Int64)data).ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdEquipmentTransaction = null;
					else
						entity.IdEquipmentTransaction = System.Convert.ToInt64(value);
				}
			}
		}
		#endregion
		
		#region Query Logic
	
		/// <summary>
		/// Column lookups in SetProperty and GetColumnLength go through this metadata.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
            get { return EquipmentTransactionConsignmentMetadata.Meta(); }
		}					
		
		public EquipmentTransactionConsignmentQuery Query
		{
			get
			{
				// Built lazily; the new query copies this entity's current connection name before
				// InitQuery, so a later ForceDataBaseGroup on the entity does not reach it.
				if(this.query == null)
				{
					this.query = new EquipmentTransactionConsignmentQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
	
				return this.query;
			}
		}

		public bool Load(EquipmentTransactionConsignmentQuery query)
		{
            System.DateTime dateTimeBefore = System.DateTime.UtcNow;
		
			// Replaces any earlier query, so from here on the Query property returns this one
			// rather than building a new one.
			this.query = query;
			
			InitQuery(this.query);
			
			bool results = this.Query.Load();

            System.DateTime dateTimeAfter = System.DateTime.UtcNow;

            // Timing covers InitQuery and the load; the logged row count is always 1, whatever the
            // result.
            EquipmentTransactionConsignment.LogDatabasePerformance(dateTimeBefore, dateTimeAfter, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return results;
		}
		
		protected void InitQuery(EquipmentTransactionConsignmentQuery query)
		{
			// The load callback is set on every call, but the connection only when the query has
			// none, so a name already chosen on the query, as in LoadByPrimaryKeyDynamic,
			// survives.
			query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
            }
		}		

		#endregion
		
        /// <summary>
		/// Gets the length of the specified column based on column metatdata.
		/// </summary>
		/// <param name="columnName">
        /// Name of the column as shown in Metadata.  If unsure, use EquipmentTransactionConsignmentMetadata.ColumnNames.
		/// </param>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			// Finds the column by property name and returns 0 when no such property exists in the
			// metadata.
			return colMetadata != null ? (int)colMetadata.CharacterMaxLength : 0;
		}

	    #region Private Fields
	    /// <summary>
	    /// Shared by Query, Load and InitQuery; holds the last query loaded or built.
	    /// </summary>
	    private EquipmentTransactionConsignmentQuery query;

	    [System.NonSerialized]
	    private esStrings esstrings;
	    #endregion

	}
}
