/*
 * Provides the typed entity base for one WarehouseStockMovementBatch row on top of EntitySpaces.
 * Every property reads and writes its column through the base Get/Set helpers, and a change raises
 * OnPropertyChanged only when the helper reports that the value changed. Loading goes through a
 * WarehouseStockMovementBatchQuery, either built on the fly by primary key or passed in by the
 * caller. Load adopts that query as this entity's query and logs how long it took. The connection
 * name comes from DataAccess.SessionData and depends on forceDatabaseGroup, so ForceDataBaseGroup
 * must be called before loading for the group to apply. The nested esStrings class exposes each
 * column as text for string-based binding and for SetProperty.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockMovementBatch : EntitySpaces.Core.esEntity
	{
		public esWarehouseStockMovementBatch()
		{

			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the SQL1 name is chosen for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockMovementBatch", "Constructor");

		}	
	
		/// <summary>
		/// The database group passed to GetSqlConnName. Entities built by LoadByPrimaryKeyDynamic
		/// pass it on to their query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The query this entity loads through. The Query getter creates it lazily, and Load
		/// replaces it with whatever query the caller passes.
		/// </summary>
		private WarehouseStockMovementBatchQuery query;
		/// <summary>
		/// Not serialized, so after deserialization it is null again and the str getter rebuilds
		/// it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockMovementBatch", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses dynamic SQL or the stored procedure according to the access type of the current
		/// connection. The overload below takes that choice as an argument instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idWarehouseStockMovementBatch)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseStockMovementBatch);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouseStockMovementBatch);		
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWarehouseStockMovementBatch)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseStockMovementBatch);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouseStockMovementBatch);	
		}

		/// <summary>
		/// Uses a new query rather than this.query, moves it to the read-write SQL1 connection for
		/// the forced group, and copies that connection name onto the entity. Load then makes this
		/// query the entity's own.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseStockMovementBatch)
		{
		    WarehouseStockMovementBatchQuery query = new WarehouseStockMovementBatchQuery();
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;            
			query.Where(query.IdWarehouseStockMovementBatch == idWarehouseStockMovementBatch);
			return this.Load(query);
		}

		/// <summary>
		/// The parameter name must match the stored procedure's parameter, which is named after the
		/// key column.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseStockMovementBatch)
		{
		    esParameters parms = new esParameters();
			parms.Add("IdWarehouseStockMovementBatch", idWarehouseStockMovementBatch);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		

		#region Properties


        /// <summary>
        /// Applies the entries one at a time in the order the dictionary yields them. An unknown
        /// key throws in SetProperty and stops the remaining entries.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
           foreach (string propertyName in values.Keys)
           {
               this.SetProperty(propertyName, values[propertyName]);
           }
        }

		/// <summary>
		/// Known property names go to typed setters. Other names are written raw when the loaded
		/// data has such a column, for example an extra column from a joined query. Any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values always take this branch, so they go through the esStrings
				// setters. Null or "" clears the nullable columns but leaves the key and the
				// created date unchanged. A string such as "42" is parsed to 42.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdWarehouseStockMovementBatch": this.str.IdWarehouseStockMovementBatch = (string)value; break;
						case "IdWarehouse": this.str.IdWarehouse = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "WarehouseStockMovementBatchBarcode": this.str.WarehouseStockMovementBatchBarcode = (string)value; break;
						case "WarehouseStockMovementBatchCreatedDate": this.str.WarehouseStockMovementBatchCreatedDate = (string)value; break;
						case "WarehouseStockMovementBatchCreatedIdUser": this.str.WarehouseStockMovementBatchCreatedIdUser = (string)value; break;
						
						default:
							break;
					}
				}
				else
				{
					// Only non-null, non-string values reach here, so the null checks in these
					// cases never match. A value of the matching type is assigned directly.
					// Barcode has no case here because its values are always strings.
					switch(name)
					{
						case "IdWarehouseStockMovementBatch": if (value == null || value is System.Int64)
												IdWarehouseStockMovementBatch = (System.Int64)value;
											OnPropertyChanged("IdWarehouseStockMovementBatch");
											break;
						case "IdWarehouse": if (value == null || value is System.Int64)
												IdWarehouse = (System.Int64?)value;
											OnPropertyChanged("IdWarehouse");
											break;
						case "IdClient": if (value == null || value is System.Int64)
												IdClient = (System.Int64?)value;
											OnPropertyChanged("IdClient");
											break;
						case "WarehouseStockMovementBatchCreatedDate": if (value == null || value is System.DateTime)
												WarehouseStockMovementBatchCreatedDate = (System.DateTime)value;
											OnPropertyChanged("WarehouseStockMovementBatchCreatedDate");
											break;
						case "WarehouseStockMovementBatchCreatedIdUser": if (value == null || value is System.Int64)
												WarehouseStockMovementBatchCreatedIdUser = (System.Int64?)value;
											OnPropertyChanged("WarehouseStockMovementBatchCreatedIdUser");
											break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// SetColumn writes the value with no type conversion.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		virtual public System.Int64 IdWarehouseStockMovementBatch
		{
			get
			{
				// The key column is read as Int64 and unwrapped from the nullable result.
				return base.GetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouseStockMovementBatch).Value; 
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouseStockMovementBatch, value))
					OnPropertyChanged("IdWarehouseStockMovementBatch");
			}
		}
		
		virtual public System.Int64? IdWarehouse
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouse);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.IdWarehouse, value))
					OnPropertyChanged("IdWarehouse");
			}
		}
		
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockMovementBatch.WarehouseStockMovementBatchCreatedDate
		/// </summary>
		virtual public System.DateTime WarehouseStockMovementBatchCreatedDate
		{
			get
			{
				DateTime? __value = base.GetSystemDateTime(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedDate);
				// SqlDateTime.MinValue read from the database is reported as DateTime.MinValue.
				// This mirrors the setter's clamping, so DateTime.MinValue round-trips.
				return (__value.HasValue && __value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : __value.Value; 
			}
			
			set
			{
				// Any date earlier than SqlDateTime.MinValue is raised to that minimum before
				// storing, because SQL datetime cannot hold earlier values. DateTime.MinValue is
				// stored as SqlDateTime.MinValue.
				DateTime __value = (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
									 ? (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue
									 : value;
					
				if(base.SetSystemDateTime(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedDate, __value))
					OnPropertyChanged("WarehouseStockMovementBatchCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockMovementBatch.WarehouseStockMovementBatchCreatedIdUser
		/// </summary>
		virtual public System.Int64? WarehouseStockMovementBatchCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchCreatedIdUser, value))
					OnPropertyChanged("WarehouseStockMovementBatchCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Returns the Barcode column, or the given default value when it is null. 
		/// </summary>
		/// <param name="defaultValue">The value to return if the Barcode value is null.</param>
		virtual public System.String WarehouseStockMovementBatchBarcodeOrDefaultValue(string defaultValue)
		{
			// Checks the raw column rather than the property, because the property turns null into
			// String.Empty.
			if (this.GetSystemString("WarehouseStockMovementBatchBarcode") == null)
			{
				return defaultValue;
			}
			else
			{
				return WarehouseStockMovementBatchBarcode;
			}
		}
		/// <summary>
		/// Indicates whether the Barcode column is null. 
		/// </summary>
		virtual public System.Boolean WarehouseStockMovementBatchBarcodeIsNull
		{
			get
			{
				return this.GetSystemString("WarehouseStockMovementBatchBarcode") == null;
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockMovementBatch.WarehouseStockMovementBatchBarcode
		/// </summary>
		virtual public System.String WarehouseStockMovementBatchBarcode
		{
			get
			{
				// A null barcode is returned as String.Empty, so callers cannot tell null from
				// empty through this property. Use WarehouseStockMovementBatchBarcodeIsNull for
				// that.
				return this.GetSystemString(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchBarcode) == null ? String.Empty : base.GetSystemString(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchBarcode);
			}
			
			set
			{
				// Use the MaxLength property to verify the length
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(WarehouseStockMovementBatchMetadata.PropertyNames.WarehouseStockMovementBatchBarcode);
				if (colmetadata != null)
				{
					// A null value counts as length 0 and is stored as null. Truncation applies
					// only when the metadata gives a positive maximum length. With the 500 set in
					// the metadata, a 600-character value is stored as its first 500 characters.
					int propLen = value == null ? 0 : value.Length;
					int colLen  = (int)colmetadata.CharacterMaxLength;
					if (propLen > colLen && colLen > 0)
					{
						value = value.Substring(0, colLen);
					}
				}

				if(base.SetSystemString(WarehouseStockMovementBatchMetadata.ColumnNames.WarehouseStockMovementBatchBarcode, value))
					OnPropertyChanged("WarehouseStockMovementBatchBarcode");
			}
		}

		#endregion	
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and kept for the life of the entity. It holds a reference
				// back to this entity, so reads and writes go straight through.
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
			public esStrings(esWarehouseStockMovementBatch entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdWarehouseStockMovementBatch
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockMovementBatch;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string is ignored for the non-nullable key, while any other
					// text must parse as Int64 or Convert throws.
					if( value != null && value.Length > 0 )
						entity.IdWarehouseStockMovementBatch = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdWarehouse
			{
				get
				{
					System.Int64? data = entity.IdWarehouse;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns an empty or null string clears the column to null.
					if(value == null || value.Length == 0) 
						entity.IdWarehouse = null;
					else
						entity.IdWarehouse = System.Convert.ToInt64(value);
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
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseStockMovementBatchBarcode
			{
				get
				{
					System.String data = entity.WarehouseStockMovementBatchBarcode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null rather than as an empty string.
					if(value == null || value.Length == 0) 
						entity.WarehouseStockMovementBatchBarcode = null;
					else
						entity.WarehouseStockMovementBatchBarcode = System.Convert.ToString(value);
				}
			}
				
			public System.String WarehouseStockMovementBatchCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseStockMovementBatchCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// As with the key, empty text leaves the date unchanged. Parsing uses
					// Convert.ToDateTime with the current culture.
					if( value != null && value.Length > 0 )
						entity.WarehouseStockMovementBatchCreatedDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String WarehouseStockMovementBatchCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.WarehouseStockMovementBatchCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.WarehouseStockMovementBatchCreatedIdUser = null;
					else
						entity.WarehouseStockMovementBatchCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			

			private esWarehouseStockMovementBatch entity;
		}

		#endregion

		#region Query Logic
		/// <summary>
		/// Connects the query back to this entity through OnLoadDelegate. It gives the query the
		/// entity's connection only if the query has none of its own, so a connection chosen
		/// earlier, for example by ReadWriteDb, is kept.
		/// </summary>
		protected void InitQuery(WarehouseStockMovementBatchQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
	
		}

		public WarehouseStockMovementBatchQuery Query
		{
			get
			{
				// Built lazily with the entity's current connection name. A later
				// ForceDataBaseGroup does not update a query that already exists.
				if (this.query == null)
				{
					this.query = new WarehouseStockMovementBatchQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// The passed query becomes this.query before loading, so the Query property afterwards
		/// returns it.
		/// </summary>
		public bool Load(WarehouseStockMovementBatchQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dtStop = DateTime.UtcNow;
			
			// The load is logged with a row count of 1 and the SQL text of the last query, using
			// UTC start and stop times.
			BusinessObjects.WarehouseStockMovementBatch.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}
		#endregion

		#region Metadata
		override protected IMetadata Meta
		{
			get {return WarehouseStockMovementBatchMetadata.Meta(); }
		}
		#endregion

        #region Extra Methods
		/// <summary>
		/// Looks up by property name and returns 0 when the name is unknown or no maximum is set.
		/// For the barcode it returns 500.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
	        return (col == null) ? 0 : (int)col.CharacterMaxLength;
		}
		#endregion
	}
}
