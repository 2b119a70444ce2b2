/*
 * Abstract EntitySpaces entity for one WarehouseStockBinSnapShot row. Typed properties read and
 * write nine columns through the esEntity Get/Set helpers and raise change notifications. The
 * nested esStrings wrapper exposes the same values as text, and SetProperty routes name/value
 * pairs to one or the other. The connection name comes from SessionData.Instance.GetSqlConnName,
 * using a database group held in forceDatabaseGroup. Loading by key uses either dynamic SQL or a
 * stored procedure. The dynamic path builds a WarehouseStockBinSnapShotQuery, and Load attaches
 * that query to the entity, runs it and logs the elapsed time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockBinSnapShot : esEntity
	{
		public esWarehouseStockBinSnapShot()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is already
			// 0 here and the name is resolved for group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockBinSnapShot", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and resolves the connection name again, and LoadByPrimaryKeyDynamic
		/// passes the same group to its query. A query already created by the Query property keeps
		/// the name it copied when it was made, so call this before that query exists.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockBinSnapShot", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes the base entity's raw value and the column name to GlobalMetadata.GetColumnCheck
		/// and returns whatever that call gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idWarehouseStockBinSnapShot">Key value used to search for the entity by</param>		
		/// <returns>Bool</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idWarehouseStockBinSnapShot)
		{
			// Chooses by the connection's SqlAccessType. Every value other than DynamicSQL takes
			// the stored procedure path.
			if(base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseStockBinSnapShot);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseStockBinSnapShot);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// <summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, either DynamicSQL or StoredProcedure</param>
		/// <param name="idWarehouseStockBinSnapShot">Key value used to search for the entity by</param>
		/// <returns>Bool</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWarehouseStockBinSnapShot)
		{
			// Same choice as the overload above, but it follows the caller's sqlAccessType and
			// ignores the connection's setting.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseStockBinSnapShot);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseStockBinSnapShot);
		}

        private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseStockBinSnapShot)
        {
			// A new query is built on every call, so no filter from an earlier load carries over.
			WarehouseStockBinSnapShotQuery query = new WarehouseStockBinSnapShotQuery();

			query.ForceDataBaseGroup(this.forceDatabaseGroup);
		
			query.ReadWriteDb();

			// Copies the query's connection name, resolved after the group and ReadWriteDb calls,
			// onto the entity so that the entity and its query use the same connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
		

			query.Where(query.IdWarehouseStockBinSnapShot == idWarehouseStockBinSnapShot);
			
			// Load stores this query as the entity's Query and wires it up before running it.
			return this.Load(query);
        }

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseStockBinSnapShot)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the key column. The procedure name is read from
			// es.spLoadByPrimaryKey, which comes from the provider metadata.
			parms.Add("IdWarehouseStockBinSnapShot",idWarehouseStockBinSnapShot);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	
		/// <summary>
		/// Sets the values for all the columns 
		/// <summary>
		/// <param name="values">A generic collection of values</param>
        public override void SetProperties(IDictionary values)
        {
			// Each key is cast to string, so a non-string key throws InvalidCastException. An
			// unknown name throws inside SetProperty partway through, and the values set before it
			// stay applied.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}		
        }

		/// <summary>
		/// The SetProperty method sets a single property in the Metadata.
		/// <summary>
		/// <param name="name">The name of the property to set, for example, "CustomerName"</param>
		/// <param name="value">A generic object containing the value to set the property to.</param>
		public override void SetProperty(string name, object value)
		{
			// Names missing from the metadata are set raw if the entity holds such a column, and
			// otherwise throw. Known names take a null or string value through esStrings, and
			// other values through the typed switch below.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else
			{
				// Through esStrings, null or "" clears a nullable column such as IdClient. For
				// IdWarehouseStockBinSnapShot and WarehouseStockBinSnapShotStatus, null or ""
				// leaves the value unchanged, and any other text is parsed and can throw
				// FormatException.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWarehouseStockBinSnapShot": this.str.IdWarehouseStockBinSnapShot = (string)value; break;
						case "IdWarehouseStockBin": this.str.IdWarehouseStockBin = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "WarehouseStockBinSnapShotStatus": this.str.WarehouseStockBinSnapShotStatus = (string)value; break;
						case "WarehouseStockBinSnapShotDate": this.str.WarehouseStockBinSnapShotDate = (string)value; break;
						case "IdStockServiceItem": this.str.IdStockServiceItem = (string)value; break;
						case "WarehouseStockBinSnapShotLevelFullItems": this.str.WarehouseStockBinSnapShotLevelFullItems = (string)value; break;
						case "WarehouseStockBinSnapShotBarcode": this.str.WarehouseStockBinSnapShotBarcode = (string)value; break;
						case "WarehouseStockBinSnapShotLevelOpenUnits": this.str.WarehouseStockBinSnapShotLevelOpenUnits = (string)value; break;
					}
				}
				else
				{
					// Each value is assigned only when its runtime type matches exactly. For
					// example, an int 5 passed for IdClient is not an Int64, so it is skipped, but
					// OnPropertyChanged still fires. WarehouseStockBinSnapShotBarcode has no case
					// here, so a non-string value for it does nothing.
					switch (name)
					{
						case "IdWarehouseStockBinSnapShot":
							if (value is System.Int64)
								this.IdWarehouseStockBinSnapShot = (System.Int64)value;
							this.OnPropertyChanged("IdWarehouseStockBinSnapShot");
							break;
						case "IdWarehouseStockBin":
							if (value is System.Int64)
								this.IdWarehouseStockBin = (System.Int64?)value;
							this.OnPropertyChanged("IdWarehouseStockBin");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;
						case "WarehouseStockBinSnapShotStatus":
							if (value is System.Int32)
								this.WarehouseStockBinSnapShotStatus = (System.Int32)value;
							this.OnPropertyChanged("WarehouseStockBinSnapShotStatus");
							break;
						case "WarehouseStockBinSnapShotDate":
							if (value is System.DateTime)
								this.WarehouseStockBinSnapShotDate = (System.DateTime?)value;
							this.OnPropertyChanged("WarehouseStockBinSnapShotDate");
							break;
						case "IdStockServiceItem":
							if (value is System.Int64)
								this.IdStockServiceItem = (System.Int64?)value;
							this.OnPropertyChanged("IdStockServiceItem");
							break;
						case "WarehouseStockBinSnapShotLevelFullItems":
							if (value is System.Decimal)
								this.WarehouseStockBinSnapShotLevelFullItems = (System.Decimal?)value;
							this.OnPropertyChanged("WarehouseStockBinSnapShotLevelFullItems");
							break;
						case "WarehouseStockBinSnapShotLevelOpenUnits":
							if (value is System.Decimal)
								this.WarehouseStockBinSnapShotLevelOpenUnits = (System.Decimal?)value;
							this.OnPropertyChanged("WarehouseStockBinSnapShotLevelOpenUnits");
							break;
					}
				}
			}
		}
		
		#region IdWarehouseStockBinSnapShot
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.IdWarehouseStockBinSnapShot
		/// </summary>
		virtual public System.Int64 IdWarehouseStockBinSnapShot
		{
			get
			{
				// .Value on an empty Int64? throws InvalidOperationException, so reading the key
				// while the column is null fails.
				return base.GetSystemInt64("IdWarehouseStockBinSnapShot").Value;
			}
			
			set
			{
				// The change notification fires only when the base setter returns true.
				if(base.SetSystemInt64("IdWarehouseStockBinSnapShot", value))
					this.OnPropertyChanged("IdWarehouseStockBinSnapShot");
			}

		}
		#endregion

		#region IdWarehouseStockBin
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.IdWarehouseStockBin
		/// </summary>
		virtual public System.Int64? IdWarehouseStockBin
		{
			get
			{
				return base.GetSystemInt64("IdWarehouseStockBin");
			}
			
			set
			{
				if(base.SetSystemInt64("IdWarehouseStockBin", value))
					this.OnPropertyChanged("IdWarehouseStockBin");
			}

		}
		#endregion

		#region IdClient
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.IdClient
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
		#endregion

		#region WarehouseStockBinSnapShotStatus
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.WarehouseStockBinSnapShotStatus
		/// </summary>
		virtual public System.Int32 WarehouseStockBinSnapShotStatus
		{
			get
			{
				// Throws InvalidOperationException when the column is null, the same way the key
				// getter does.
				return base.GetSystemInt32("WarehouseStockBinSnapShotStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("WarehouseStockBinSnapShotStatus", value))
					this.OnPropertyChanged("WarehouseStockBinSnapShotStatus");
			}

		}
		#endregion

		#region WarehouseStockBinSnapShotDate
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.WarehouseStockBinSnapShotDate
		/// </summary>
		virtual public System.DateTime? WarehouseStockBinSnapShotDate
		{
			get
			{
				// Reads the smallest SqlDateTime back as DateTime.MinValue. With the setter's
				// clamp, storing DateTime.MinValue round-trips, and so does any date below the SQL
				// range, which also reads back as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("WarehouseStockBinSnapShotDate");

				if (data != null)
				{ 
					if((DateTime)data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
					{ 
						data = DateTime.MinValue; 
					} 
				} 

				return data; 
			}
			
			set
			{
				if(value != null)
				{
					// Raises a date below the SqlDateTime range to that minimum before storing it.
					// Null passes through and clears the column.
					if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
					{ 
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; 
					} 
				}

				if(base.SetSystemDateTime("WarehouseStockBinSnapShotDate", value))
					this.OnPropertyChanged("WarehouseStockBinSnapShotDate");
			}

		}
		#endregion

		#region IdStockServiceItem
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.IdStockServiceItem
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
		#endregion

		#region WarehouseStockBinSnapShotLevelFullItems
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.WarehouseStockBinSnapShotLevelFullItems
		/// </summary>
		virtual public System.Decimal? WarehouseStockBinSnapShotLevelFullItems
		{
			get
			{
				return base.GetSystemDecimal("WarehouseStockBinSnapShotLevelFullItems");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockBinSnapShotLevelFullItems", value))
					this.OnPropertyChanged("WarehouseStockBinSnapShotLevelFullItems");
			}

		}
		#endregion
		
		#region WarehouseStockBinSnapShotBarcode
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.WarehouseStockBinSnapShotBarcode
		/// </summary>
		virtual public System.String WarehouseStockBinSnapShotBarcode
		{
			get
			{
				// A null column is returned as String.Empty. Use
				// WarehouseStockBinSnapShotBarcodeIsNull or the OrDefaultValue method to tell null
				// apart from empty.
				if(base.GetSystemString("WarehouseStockBinSnapShotBarcode") == null)
					return String.Empty;
				
				return (System.String)base.GetSystemString("WarehouseStockBinSnapShotBarcode");
			}
			
			set
			{
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("WarehouseStockBinSnapShotBarcode");
                // No column metadata gives a limit of 0, and a limit of 0 or less turns truncation
                // off. For example, with a limit of 20 a 25-character value keeps its first 20
                // characters.
                int? maxSize = colmeta == null ? 0 : (int)colmeta.CharacterMaxLength;

                if (value != null) value = value.Length > maxSize.Value && maxSize.Value > 0 ? value.Substring(0, maxSize.Value) : value;

				if(base.SetSystemString("WarehouseStockBinSnapShotBarcode", value))
					this.OnPropertyChanged("WarehouseStockBinSnapShotBarcode");
			}
		}
		
		/// <summary>
		/// 	Gets the value of WarehouseStockBinSnapShotBarcode or if null returns the passed in value
		/// </summary>
		public virtual System.String WarehouseStockBinSnapShotBarcodeOrDefaultValue(System.String defaultValue)
		{
		    // Checks the raw stored value, because the property getter would already have turned
		    // null into "".
		    return (null == base.GetSystemString("WarehouseStockBinSnapShotBarcode")) ? defaultValue : this.WarehouseStockBinSnapShotBarcode;
		}

		/// <summary>
		/// 	Tests the value.  If null returns true.
		/// </summary>
		public virtual bool WarehouseStockBinSnapShotBarcodeIsNull
		{
		    get { return base.GetSystemString("WarehouseStockBinSnapShotBarcode") == null; }
		}				
		
		#endregion

		#region WarehouseStockBinSnapShotLevelOpenUnits
		/// <summary>
		/// Maps to WarehouseStockBinSnapShot.WarehouseStockBinSnapShotLevelOpenUnits
		/// </summary>
		virtual public System.Decimal? WarehouseStockBinSnapShotLevelOpenUnits
		{
			get
			{
				return base.GetSystemDecimal("WarehouseStockBinSnapShotLevelOpenUnits");
			}
			
			set
			{
				if(base.SetSystemDecimal("WarehouseStockBinSnapShotLevelOpenUnits", value))
					this.OnPropertyChanged("WarehouseStockBinSnapShotLevelOpenUnits");
			}

		}
		#endregion
		
		#region String Properties

        /// <summary>
        /// Not serialized. After deserialization, str rebuilds the wrapper lazily on first access.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings;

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
		/// Getters turn null into "". Setters parse text with Convert, which uses the current
		/// culture, so parsing and ToString output depend on the thread's culture settings.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{			
			public esStrings(esWarehouseStockBinSnapShot entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdWarehouseStockBinSnapShot
			{
				get
				{
					// entity.IdWarehouseStockBinSnapShot throws when the column is null, so this
					// getter never reaches its empty-string branch for a null key.
					System.Int64? data = entity.IdWarehouseStockBinSnapShot;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value != null && value.Length > 0)
						entity.IdWarehouseStockBinSnapShot = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdWarehouseStockBin
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockBin;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					Int64? data = null;
					
					if (value != null && value.Length > 0)
						data = System.Convert.ToInt64(value);
						
					entity.IdWarehouseStockBin = data;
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
					Int64? data = null;
					
					if (value != null && value.Length > 0)
						data = System.Convert.ToInt64(value);
						
					entity.IdClient = data;
				}
			}
			
			public System.String WarehouseStockBinSnapShotStatus
			{
				get
				{
					// Throws when the status column is null, because the entity getter calls
					// .Value.
					System.Int32? data = entity.WarehouseStockBinSnapShotStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value != null && value.Length > 0)
						entity.WarehouseStockBinSnapShotStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String WarehouseStockBinSnapShotDate
			{
				get
				{
					// A stored SQL minimum date appears here as the text of DateTime.MinValue.
					System.DateTime? data = entity.WarehouseStockBinSnapShotDate;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					DateTime? data = null;
					
					if (value != null && value.Length > 0)
						data = System.Convert.ToDateTime(value);
						
					entity.WarehouseStockBinSnapShotDate = data;
				}
			}
			
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					Int64? data = null;
					
					if (value != null && value.Length > 0)
						data = System.Convert.ToInt64(value);
						
					entity.IdStockServiceItem = data;
				}
			}
			
			public System.String WarehouseStockBinSnapShotLevelFullItems
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockBinSnapShotLevelFullItems;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					Decimal? data = null;
					
					if (value != null && value.Length > 0)
						data = System.Convert.ToDecimal(value);
						
					entity.WarehouseStockBinSnapShotLevelFullItems = data;
				}
			}
			
			public System.String WarehouseStockBinSnapShotBarcode
			{
				get
				{
					// The entity getter never returns null, so a null barcode is shown as ""
					// through that getter and not through the check below.
					System.String data = entity.WarehouseStockBinSnapShotBarcode;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text stores null, so "" and null both clear the column. Other text
					// still goes through the entity setter's length truncation.
					if(value == null || value.Length == 0) 
					{
						entity.WarehouseStockBinSnapShotBarcode = null;
					}
					else
					{
						entity.WarehouseStockBinSnapShotBarcode = Convert.ToString(value);
					}
				}
			}
			
			public System.String WarehouseStockBinSnapShotLevelOpenUnits
			{
				get
				{
					System.Decimal? data = entity.WarehouseStockBinSnapShotLevelOpenUnits;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					Decimal? data = null;
					
					if (value != null && value.Length > 0)
						data = System.Convert.ToDecimal(value);
						
					entity.WarehouseStockBinSnapShotLevelOpenUnits = data;
				}
			}
			

			private esWarehouseStockBinSnapShot entity;
		}
		#endregion
			
		/// <summary>
		/// Every instance uses the shared metadata object from
		/// WarehouseStockBinSnapShotMetadata.Meta().
		/// </summary>
		override protected IMetadata Meta
		{
			get { return WarehouseStockBinSnapShotMetadata.Meta(); }
		}


		#region Query Logic
		protected void InitQuery(WarehouseStockBinSnapShotQuery query)
		{
			// Routes the query's load callback to this entity. The query takes the entity's
			// connection only when it has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;	
		}
		#endregion

			
		/// <summary>
		/// Replaces any earlier query. The logged span covers only InitQuery and Query.Load, with a
		/// row count of 1 and the last query text. If the load throws, nothing is logged.
		/// </summary>
		public bool Load(WarehouseStockBinSnapShotQuery query)
		{
		    DateTime dtStart = DateTime.UtcNow;
			this.query = query;

			InitQuery(this.query);
		    
		    bool retVal = this.Query.Load();
		    
		    DateTime dtStop = DateTime.UtcNow;
		    WarehouseStockBinSnapShot.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery );
		    
			return retVal;
		}

	
		/// <summary>
		/// Provides access to the query that was used to populate this instance of the business object.
		/// </summary>
		/// <remarks>
		/// Intended use is internal to the BOs and DALs.
		/// </remarks>
		public WarehouseStockBinSnapShotQuery Query
		{
			get
			{
				// Created lazily with the entity's connection name as it is at that moment. Later
				// changes to the entity's name do not reach this query.
				if (this.query == null)
				{
					this.query = new WarehouseStockBinSnapShotQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		private WarehouseStockBinSnapShotQuery query;

			
		/// <summary>
		/// Looks the name up as a property name and returns 0 when it is not found.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;

			return 0;
		}
	}
}
