using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base entity for one WarehouseInboundBatchSub row; the constructor binds it to the read-write
	/// SQL1 connection, unlike the query class, which starts on the read-only one.
	/// </summary>
	[Serializable]
	public abstract class esWarehouseInboundBatchSub : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 is the value used until ForceDataBaseGroup
		/// sets another.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Constructor that sets the target connection to be used with this entity.
		/// </summary>
		public esWarehouseInboundBatchSub()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup here is
			// always 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatchSub", "Constructor");
		}
		
		/// <summary>
		/// Storing the group before renaming the connection matters: LoadByPrimaryKeyDynamic later
		/// copies this field onto its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatchSub", "ForceDataBaseGroup");
		}

		/// <summary>
        /// Returns the column specified by the passed string property.
        /// </summary>
        /// <param name="columnName">The string property column name or property value.</param>
		/// <returns>The Column if found.</returns>
		public object GetColumn(string columnName)
		{
			// GlobalMetadata.GetColumnCheck receives both the base value and the name, so the
			// check can use the name as well as what base.GetColumn found.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads an entity instance from the current datasource by primary key.</remarks>
		/// <param name="idWarehouseInboundBatchSub">System.Int64 IdWarehouseInboundBatchSub</param>
		/// <returns>true if successful false if not found.</returns>
		/// <exception cref="Exception">Thrown when an unknown SqlAccessType dataSource.</exception>
        /// <exception cref="SqlException">Thrown when any database query or operation error occurs.</exception>
		public virtual bool LoadByPrimaryKey(System.Int64 idWarehouseInboundBatchSub)
		{
			// Any access type other than DynamicSQL takes the stored procedure path; no exception
			// is raised here for other values.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseInboundBatchSub);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseInboundBatchSub);
		}
		
		/// <summary>
		/// Loads an entity by primary key using a esSqlAccessType Enum. Must be esSqlAccessType.DynamicSQL or esSqlAccessType.StoredProcedure.
		/// </summary>
		/// <remarks>Loads an entity instance from the current datasource by primary key, using the datasource 
		/// specified when the esSqlAccessType param = esSqlAccessType.StoredProcedure.</remarks>
		/// <param name="sqlAccessType">An Enum indicating the access type to execute the query</param>
		/// <param name="idWarehouseInboundBatchSub">System.Int64 IdWarehouseInboundBatchSub</param>
		/// <returns>true if successful false if not found.</returns>
		/// <exception cref="Exception">Thrown when an unknown SqlAccessType is passed in or found in configurations.</exception>
        /// <exception cref="SqlException">Thrown when any database query or operation error occurs.</exception>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWarehouseInboundBatchSub)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseInboundBatchSub);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseInboundBatchSub);
		}

		/// <summary>
		/// The key lookup runs on the read-write connection, not the query's read-only default, and
		/// the entity takes over that connection name so later saves use the same database.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseInboundBatchSub)
		{
			WarehouseInboundBatchSubQuery query = new WarehouseInboundBatchSubQuery();
			// ForceDataBaseGroup must come before ReadWriteDb, because ReadWriteDb builds the
			// connection name from the group stored by ForceDataBaseGroup.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdWarehouseInboundBatchSub == idWarehouseInboundBatchSub);
			
	        
			// Returns false when no row matches the key.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseInboundBatchSub)
		{

			esParameters parms = new esParameters();
			parms.Add("IdWarehouseInboundBatchSub", idWarehouseInboundBatchSub);

			// The parameter name must match the one declared by the procedure named in
			// spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A string or null value is routed through str, which parses it; a typed value is assigned
		/// directly. A name that is neither a property nor a column throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value always takes this branch, so the null checks in the typed branch
				// below are never reached.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWarehouseInboundBatchSub": this.str.IdWarehouseInboundBatchSub = (string)value; break;
						case "WarehouseBatchSubBarcode": this.str.WarehouseBatchSubBarcode = (string)value; break;
						case "IdWarehouseInboundBatch": this.str.IdWarehouseInboundBatch = (string)value; break;
						case "WarehouseBatchSubOriginalQuantity": this.str.WarehouseBatchSubOriginalQuantity = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdWarehouseInboundBatchSub":
							// Only the assignment is conditional; OnPropertyChanged on the next
							// line runs even when the type check fails and nothing was assigned.
							if (value == null || value is System.Int64)
								this.IdWarehouseInboundBatchSub = (System.Int64)value;
								OnPropertyChanged("IdWarehouseInboundBatchSub");
							break;
						case "IdWarehouseInboundBatch":
							if (value == null || value is System.Int64)
								this.IdWarehouseInboundBatch = (System.Int64?)value;
								OnPropertyChanged("IdWarehouseInboundBatch");
							break;
						case "WarehouseBatchSubOriginalQuantity":
							if (value == null || value is System.Decimal)
								this.WarehouseBatchSubOriginalQuantity = (System.Decimal)value;
								OnPropertyChanged("WarehouseBatchSubOriginalQuantity");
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
		

		#region esDefault

		
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.IdWarehouseInboundBatchSub
		/// </summary>
		virtual public System.Int64 IdWarehouseInboundBatchSub
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null, such as on
				// an entity that has not been loaded or given an id.
				return base.GetSystemInt64(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatchSub).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatchSub, value))
					OnPropertyChanged("IdWarehouseInboundBatchSub");
			}
		}
		
		/// <summary>
		/// Returns WarehouseInboundBatchSub.WarehouseBatchSubBarcode, or the given default when it is null
		/// </summary>
		virtual public System.String WarehouseBatchSubBarcodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode) == null)
				return defaultValue;
			return this.WarehouseBatchSubBarcode;
		}
		
		/// <summary>
		/// True when WarehouseInboundBatchSub.WarehouseBatchSubBarcode is null
		/// </summary>
		virtual public bool WarehouseBatchSubBarcodeIsNull
		{
			get
			{
				return base.GetSystemString(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode) == null;
			}
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.WarehouseBatchSubBarcode
		/// </summary>
		virtual public System.String WarehouseBatchSubBarcode
		{
			get
			{
				System.String data = base.GetSystemString(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode);
				// Null is returned as String.Empty, so callers cannot tell null from empty here;
				// use WarehouseBatchSubBarcodeIsNull for that.
				return data == null ? String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WarehouseInboundBatchSubMetadata.PropertyNames.WarehouseBatchSubBarcode);
				if (colMetadata != null)
				{
					// Longer values are cut, not rejected. With the metadata length of 500, a
					// 620-character barcode keeps its first 500 characters. A length of 0 or less
					// turns truncation off.
					int maxLength = (int)colMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// The event fires only when SetSystemString reports a change.
				if(base.SetSystemString(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubBarcode, value))
					OnPropertyChanged("WarehouseBatchSubBarcode");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.IdWarehouseInboundBatch
		/// </summary>
		virtual public System.Int64? IdWarehouseInboundBatch
		{
			get
			{
				return base.GetSystemInt64(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatch);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseInboundBatchSubMetadata.ColumnNames.IdWarehouseInboundBatch, value))
					OnPropertyChanged("IdWarehouseInboundBatch");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatchSub.WarehouseBatchSubOriginalQuantity
		/// </summary>
		virtual public System.Decimal WarehouseBatchSubOriginalQuantity
		{
			get
			{
				// Like the id, this throws on a null column value although the metadata marks the
				// column as not nullable.
				return base.GetSystemDecimal(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubOriginalQuantity).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseInboundBatchSubMetadata.ColumnNames.WarehouseBatchSubOriginalQuantity, value))
					OnPropertyChanged("WarehouseBatchSubOriginalQuantity");
			}
		}
		/// <summary>
		/// Useful for accessing the raw value of columns where the data type natively returns could be
		/// null or could contain an out of range value such as DBNull.Value or the MAX_VALUE. If you
		/// access a column via the object indexer or the Column(index) method then you will get the
		/// raw native column value.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					// Created lazily; the field is NonSerialized, so after deserialization a new
					// wrapper is created on first access.
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region esStrings
	
		/// <summary>
		/// Provides a strongly typed property to access the column value or the column defined constant. 
		///	If you access a property where the column data could be null or contain an out of range value,
		/// such as "DBNull.Value" or the MAX_VALUE then you will get the raw value returned to you. 
		/// You should use the esStrings indexer if you need to retrieve the raw native column value.
		/// </summary>
		/// <example>this.str.EmployeeCode = "Q"</example>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWarehouseInboundBatchSub entity)
			{
				this.entity = entity;
			}

			
			public System.String IdWarehouseInboundBatchSub
			{
				get
				{
					System.Int64? data = entity.IdWarehouseInboundBatchSub;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string leaves the id unchanged instead of clearing it, because the
					// property is not nullable.
					if( value == null || value == "" ) return;
					entity.IdWarehouseInboundBatchSub = Convert.ToInt64(value);
				}
			}
			
			public System.String WarehouseBatchSubBarcode
			{
				get
				{
					System.String data = entity.WarehouseBatchSubBarcode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, not as an empty barcode.
					if( value == null || value == "" ) { entity.WarehouseBatchSubBarcode = null; return; }
					entity.WarehouseBatchSubBarcode = Convert.ToString(value);
				}
			}
			
			public System.String IdWarehouseInboundBatch
			{
				get
				{
					System.Int64? data = entity.IdWarehouseInboundBatch;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value == "" ) { entity.IdWarehouseInboundBatch = null; return; }
					entity.IdWarehouseInboundBatch = Convert.ToInt64(value);
				}
			}
			
			public System.String WarehouseBatchSubOriginalQuantity
			{
				get
				{
					System.Decimal? data = entity.WarehouseBatchSubOriginalQuantity;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string leaves the quantity unchanged. Convert.ToDecimal uses the
					// current culture, so the decimal separator depends on the thread culture.
					if( value == null || value == "" ) return;
					entity.WarehouseBatchSubOriginalQuantity = Convert.ToDecimal(value);
				}
			}


			private esWarehouseInboundBatchSub entity;
		}
		#endregion
		
		#region esMetadata
		
		#region Protected Read-Only Properties
		protected override IMetadata Meta
		{
			get
			{
				return WarehouseInboundBatchSubMetadata.Meta();
			}
		}
		#endregion
		
		#region Dynamic Query Convenience Object
		
		public WarehouseInboundBatchSubQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseInboundBatchSubQuery();
					// Copies only the connection name; InitQuery below then skips the connection
					// copy if the query already has one.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		private WarehouseInboundBatchSubQuery query = null;
		
		public bool Load(WarehouseInboundBatchSubQuery query)
		{
			DateTime start = DateTime.UtcNow;
			// The given query replaces any cached one, so Query afterwards returns the query used
			// by this load.
			this.query = query;
			this.InitQuery(this.query);
			bool retval = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			
			// The row count is logged as 1 whether or not a row was found.
			WarehouseInboundBatchSub.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retval;
		}
		
		protected void InitQuery(WarehouseInboundBatchSubQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already carries its own connection, for example read-write or a forced
			// group, keeps it.
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
		
		#endregion

		#region GetColumnLength
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if(colMetadata!=null)
			{
				return (int)colMetadata.CharacterMaxLength;	
			}
			// Returns 0 both for an unknown property name and for a column with no character
			// length.
			return 0;
		}
        #endregion
	}
}
