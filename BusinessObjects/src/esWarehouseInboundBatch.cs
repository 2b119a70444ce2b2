/*
 * Defines the abstract base entity for the WarehouseInboundBatch table, built on EntitySpaces,
 * which loads one row by primary key and exposes each column as a typed property. Loading goes
 * through a WarehouseInboundBatchQuery: dynamic SQL builds a query on the entity's connection and
 * passes it to Load, while the stored-procedure path calls base.Load with the framework's
 * primary-key procedure. SetProperty takes values by name; string values are parsed by the nested
 * esStrings wrapper, and other values are cast onto the typed properties. The entity and its
 * cached query share one connection name, so the database group must be chosen before the query is
 * first created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'WarehouseInboundBatch' table
	/// </summary>

	[Serializable]
	public abstract class esWarehouseInboundBatch : esEntity
	{
		/// <summary>
		/// Database group used to pick the connection name. It starts at 0 and changes only through
		/// ForceDataBaseGroup; LoadByPrimaryKeyDynamic also passes it to each new query.
		/// </summary>
		internal int forceDatabaseGroup;

		public esWarehouseInboundBatch()
		{
			// No initializer sets forceDatabaseGroup before this runs, so the first connection
			// name is always resolved with group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "Constructor");
		}
		/// <summary>
		/// Changes the group and resolves the connection name again. Call it before the Query
		/// property is first read, because the cached query keeps the name it copied when it was
		/// created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatch", "ForceDataBaseGroup");
		}

		/// <summary>
		/// 
		/// 		/// Supported string property names '.str.' are ..
		/// IdWarehouseInboundBatch, IdClient, IdWarehouse, WarehouseInboundBatchStatus, WarehouseInboundBatchCreatedIdUser, WarehouseInboundBatchCreatedDate, IdStockServiceItem, InboundSerialNumber, InboundTotalQuantity, InboundDateOfManufacture, InboundArrivalDate, InboundExpireDate, InboundLotNumber.
		/// 		/// </summary>
/// 		/// <param name="columnName">Property name or column name to get</param>
		public object GetColumn(string columnName) 
		{
			// The raw value from base.GetColumn is passed through GlobalMetadata.GetColumnCheck
			// along with the column name, and its result is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);	
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Uses the access type set on the entity's own connection to choose dynamic SQL or the
		/// stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idWarehouseInboundBatch)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseInboundBatch);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseInboundBatch);
		}

		/// <summary>
		/// Same as the overload above, but the caller chooses the access type, which overrides the
		/// connection's setting for this one load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idWarehouseInboundBatch)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseInboundBatch);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseInboundBatch);
		}

		/// <summary>
		/// Builds a fresh query rather than reusing the cached one, so the forced group and
		/// ReadWriteDb setting apply to this load only.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseInboundBatch)
		{
			WarehouseInboundBatchQuery query = new WarehouseInboundBatchQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the connection name the query ended up with. Load then reuses that
			// connection, because InitQuery only assigns one when the query has none.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdWarehouseInboundBatch == idWarehouseInboundBatch);
			// Returns Load's result; the query becomes the entity's cached Query as a side effect.
			return Load(query);
		}

		/// <summary>
		/// The parameter name must match the column name the stored procedure expects.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseInboundBatch)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdWarehouseInboundBatch",idWarehouseInboundBatch);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
	
		#region SetProperties
		
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. An unknown
		/// key throws partway through, and keys already applied stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Tries three routes in order. A known property name is assigned through the typed or
		/// string path. Otherwise, a column present on the entity but not in the metadata is
		/// written raw with SetColumn. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through esStrings, which parses text. For example, "42" for
				// IdClient becomes 42L, and null or "" clears IdClient. For
				// IdWarehouseInboundBatch, WarehouseInboundBatchStatus,
				// WarehouseInboundBatchCreatedDate and InboundTotalQuantity, an empty string or
				// null leaves the value unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "IdWarehouseInboundBatch": this.str.IdWarehouseInboundBatch = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdWarehouse": this.str.IdWarehouse = (string)value; break;
						case "WarehouseInboundBatchStatus": this.str.WarehouseInboundBatchStatus = (string)value; break;
						case "WarehouseInboundBatchCreatedIdUser": this.str.WarehouseInboundBatchCreatedIdUser = (string)value; break;
						case "WarehouseInboundBatchCreatedDate": this.str.WarehouseInboundBatchCreatedDate = (string)value; break;
						case "IdStockServiceItem": this.str.IdStockServiceItem = (string)value; break;
						case "InboundSerialNumber": this.str.InboundSerialNumber = (string)value; break;
						case "InboundTotalQuantity": this.str.InboundTotalQuantity = (string)value; break;
						case "InboundDateOfManufacture": this.str.InboundDateOfManufacture = (string)value; break;
						case "InboundArrivalDate": this.str.InboundArrivalDate = (string)value; break;
						case "InboundExpireDate": this.str.InboundExpireDate = (string)value; break;
						case "InboundLotNumber": this.str.InboundLotNumber = (string)value; break;
					}
				}
				else
				{
					// Only a non-string value whose runtime type name matches exactly is assigned.
					// For example, an Int32 of 5 given for IdClient is not converted and nothing
					// is stored, yet OnPropertyChanged is still raised. Names without a case here,
					// such as InboundSerialNumber or InboundLotNumber, fall to default and do
					// nothing.
					switch (name)
					{
						case "IdWarehouseInboundBatch":
							if (value == null || value.GetType().ToString() == "System.Int64" )
								this.IdWarehouseInboundBatch = (System.Int64)value;
							OnPropertyChanged("IdWarehouseInboundBatch");
							break; 
						case "IdClient":
							if (value == null || value.GetType().ToString() == "System.Int64" )
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "IdWarehouse":
							if (value == null || value.GetType().ToString() == "System.Int64" )
								this.IdWarehouse = (System.Int64?)value;
							OnPropertyChanged("IdWarehouse");
							break; 
						case "WarehouseInboundBatchStatus":
							if (value == null || value.GetType().ToString() == "System.Int32" )
								this.WarehouseInboundBatchStatus = (System.Int32)value;
							OnPropertyChanged("WarehouseInboundBatchStatus");
							break; 
						case "WarehouseInboundBatchCreatedIdUser":
							if (value == null || value.GetType().ToString() == "System.Int64" )
								this.WarehouseInboundBatchCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("WarehouseInboundBatchCreatedIdUser");
							break; 
						case "WarehouseInboundBatchCreatedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.WarehouseInboundBatchCreatedDate = (System.DateTime)value;
							OnPropertyChanged("WarehouseInboundBatchCreatedDate");
							break; 
						case "IdStockServiceItem":
							if (value == null || value.GetType().ToString() == "System.Int64" )
								this.IdStockServiceItem = (System.Int64?)value;
							OnPropertyChanged("IdStockServiceItem");
							break; 
						case "InboundTotalQuantity":
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.InboundTotalQuantity = (System.Decimal)value;
							OnPropertyChanged("InboundTotalQuantity");
							break; 
						case "InboundDateOfManufacture":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.InboundDateOfManufacture = (System.DateTime?)value;
							OnPropertyChanged("InboundDateOfManufacture");
							break;
						
						case "InboundArrivalDate":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.InboundArrivalDate = (System.DateTime?)value;
							OnPropertyChanged("InboundArrivalDate");
							break;
						
						case "InboundExpireDate":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.InboundExpireDate = (System.DateTime?)value;
							OnPropertyChanged("InboundExpireDate");
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles values in the row that have no property mapping, such as extra columns a
				// query selected.
				this.SetColumn(name, value);
			}
			else
			{
				// The message includes the name that was passed, so callers can tell which key was
				// rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region Properties


		#region IdWarehouseInboundBatch

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Int64 IdWarehouseInboundBatch
		{
			get
			{
				// The column is non-nullable here, so .Value unwraps the framework's nullable
				// result directly.
				return base.GetSystemInt64("IdWarehouseInboundBatch").Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true; when it returns
				// false, no listener is notified.
				if(base.SetSystemInt64("IdWarehouseInboundBatch", value))
						this.OnPropertyChanged("IdWarehouseInboundBatch");
			}
		}		
		#endregion

		#region IdClient

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				// Nullable columns return the framework value as is, so a database NULL reads as
				// null.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
						this.OnPropertyChanged("IdClient");
			}
		}		
		#endregion

		#region IdWarehouse

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Int64? IdWarehouse
		{
			get
			{
				return base.GetSystemInt64("IdWarehouse");
			}
			
			set
			{
				if(base.SetSystemInt64("IdWarehouse", value))
						this.OnPropertyChanged("IdWarehouse");
			}
		}		
		#endregion

		#region WarehouseInboundBatchStatus

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Int32 WarehouseInboundBatchStatus
		{
			get
			{
				// Returned as a plain Int32 through .Value, the same way as the key column.
				return base.GetSystemInt32("WarehouseInboundBatchStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("WarehouseInboundBatchStatus", value))
						this.OnPropertyChanged("WarehouseInboundBatchStatus");
			}
		}		
		#endregion

		#region WarehouseInboundBatchCreatedIdUser

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Int64? WarehouseInboundBatchCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("WarehouseInboundBatchCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("WarehouseInboundBatchCreatedIdUser", value))
						this.OnPropertyChanged("WarehouseInboundBatchCreatedIdUser");
			}
		}		
		#endregion

		#region WarehouseInboundBatchCreatedDate

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.DateTime WarehouseInboundBatchCreatedDate
		{
			get
			{
				// The stored value is unwrapped with .Value, because the column is exposed as
				// non-nullable.
				System.DateTime data = base.GetSystemDateTime("WarehouseInboundBatchCreatedDate").Value;
				// Maps the SQL lower bound back to DateTime.MinValue. For example, a stored
				// SqlDateTime.MinValue reads as DateTime.MinValue, which completes the round trip
				// with the clamp in the setter.
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// SQL datetime cannot hold dates before SqlDateTime.MinValue. An earlier value,
				// DateTime.MinValue included, is raised to that bound before it is stored.
				if ( value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("WarehouseInboundBatchCreatedDate", value))
						this.OnPropertyChanged("WarehouseInboundBatchCreatedDate");
			}
		}		
		#endregion

		#region IdStockServiceItem

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Int64? IdStockServiceItem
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

		#region InboundSerialNumber

		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundSerialNumber
		/// </summary>
		virtual public System.String InboundSerialNumber
		{
			get
			{
				// A NULL column reads as an empty string, so use InboundSerialNumberIsNull or
				// InboundSerialNumberOrDefaultValue to tell NULL apart from "".
				System.String data = base.GetSystemString("InboundSerialNumber");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				// Looks up the column's metadata so the value can be cut to the column's length.
				esColumnMetadata metadata = Meta.Columns.FindByPropertyName("InboundSerialNumber");
				if (metadata != null)
				{
					int maxLength = (int)metadata.CharacterMaxLength;
					// Truncates rather than rejects. If the metadata reports 20 and the value has
					// 25 characters, only the first 20 are stored. A length of 0 or less turns off
					// the truncation.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("InboundSerialNumber", value))
						this.OnPropertyChanged("InboundSerialNumber");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundSerialNumber
		/// </summary>
		virtual public System.String InboundSerialNumberOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw framework value, not the property, because the property already turns
			// null into "".
			return base.GetSystemString("InboundSerialNumber") == null ? defaultValue : InboundSerialNumber;
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundSerialNumber
		/// </summary>
		virtual public bool InboundSerialNumberIsNull
		{
			get
			{
				return base.GetSystemString("InboundSerialNumber") == null;
			}
		}
		#endregion

		#region InboundTotalQuantity

		/// <summary>
		/// 
		/// No description available.
		/// 
		/// </summary>
		public virtual System.Decimal InboundTotalQuantity
		{
			get
			{
				return base.GetSystemDecimal("InboundTotalQuantity").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("InboundTotalQuantity", value))
						this.OnPropertyChanged("InboundTotalQuantity");
			}
		}		
		#endregion

		#region InboundDateOfManufacture

		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundDateOfManufacture
		/// </summary>
		virtual public DateTime? InboundDateOfManufacture
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("InboundDateOfManufacture");
				// A stored null compares unequal to SqlDateTime.MinValue and is returned as null,
				// so only the lower bound is mapped to DateTime.MinValue.
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// With a null value the lifted comparison is false, so null passes through and
				// clears the column; only non-null dates earlier than SqlDateTime.MinValue are
				// clamped.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("InboundDateOfManufacture", value))
						this.OnPropertyChanged("InboundDateOfManufacture");
			}
		}
		#endregion

		#region InboundArrivalDate

		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundArrivalDate
		/// </summary>
		virtual public DateTime? InboundArrivalDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("InboundArrivalDate");
				// Same mapping as InboundDateOfManufacture: a stored lower bound reads as
				// DateTime.MinValue, and NULL reads as null.
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("InboundArrivalDate", value))
						this.OnPropertyChanged("InboundArrivalDate");
			}
		}
		#endregion

		#region InboundExpireDate

		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundExpireDate
		/// </summary>
		virtual public DateTime? InboundExpireDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("InboundExpireDate");
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Same clamp as the other nullable dates; null is stored as null.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("InboundExpireDate", value))
						this.OnPropertyChanged("InboundExpireDate");
			}
		}
		#endregion

		#region InboundLotNumber

		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundLotNumber
		/// </summary>
		virtual public System.String InboundLotNumber
		{
			get
			{
				System.String data = base.GetSystemString("InboundLotNumber");
				// Same as InboundSerialNumber: NULL reads as "", and InboundLotNumberIsNull tells
				// the two apart.
				return data == null ? string.Empty : data;
			}
			
			set
			{
				esColumnMetadata metadata = Meta.Columns.FindByPropertyName("InboundLotNumber");
				if (metadata != null)
				{
					int maxLength = (int)metadata.CharacterMaxLength;
					// Same truncation rule as InboundSerialNumber, using this column's own
					// metadata length.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("InboundLotNumber", value))
						this.OnPropertyChanged("InboundLotNumber");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundLotNumber
		/// </summary>
		virtual public System.String InboundLotNumberOrDefaultValue(System.String defaultValue)
		{
			// Returns the caller's default only when the column is NULL; a stored empty string is
			// returned as "".
			return base.GetSystemString("InboundLotNumber") == null ? defaultValue : InboundLotNumber;
		}
		
		/// <summary>
		/// Maps to WarehouseInboundBatch.InboundLotNumber
		/// </summary>
		virtual public bool InboundLotNumberIsNull
		{
			get
			{
				return base.GetSystemString("InboundLotNumber") == null;
			}
		}
		#endregion


		
		/// <summary>
		/// Hidden from property grids, so the string wrapper does not appear next to the typed
		/// properties during data binding.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first access. The backing field is NonSerialized, so after
				// deserialization it is null and gets rebuilt here.
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#endregion
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Every metadata lookup in this class, including the length checks and
				// SetProperty's name check, goes through this shared metadata.
				return WarehouseInboundBatchMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Created once and cached. It copies the entity's connection name only at creation, so
		/// later changes by ForceDataBaseGroup do not reach it.
		/// </summary>
		public WarehouseInboundBatchQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new WarehouseInboundBatchQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					// Hooks the load callback and, if the query has no connection yet, the
					// entity's connection.
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the one passed in, so later reads of Query return it. The
		/// elapsed time and the last SQL text are then logged.
		/// </summary>
		public bool Load(WarehouseInboundBatchQuery query)
		{
			DateTime start = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// The row count is logged as 1 whatever the query returned, and the SQL text comes
			// from the query that was just run.
			WarehouseInboundBatch.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
		}
		
		protected void InitQuery(WarehouseInboundBatchQuery query)
		{
			// Registers OnQueryLoaded so the loaded data reaches this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already on the query is kept, which lets LoadByPrimaryKeyDynamic's
			// forced group take precedence over the entity's own connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		

		#region GetColumnLength

		/// <summary>
		/// An esColumnMetadata object, which allows you to learn detailed information about the type of
		/// SQL column backing this property, such as a field's maximum allowed length.  
		/// Example: int columnLength = intInstance.GetColumnLength("OrderName");
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not by column name, so a name with no mapped property
			// gives 0.
			esColumnMetadata metadata = Meta.Columns.FindByPropertyName(columnName);
			if (metadata != null)
			{
				return (int)metadata.CharacterMaxLength;
			}
		
			// Also returned for names the metadata does not know; callers cannot tell this apart
			// from a column with no length.
			return 0;
		}

		#endregion

		/// <summary>
		/// Exposes every column as text, for binding and for the string branch of SetProperty.
		/// Getters format with Convert.ToString and setters parse with Convert, so invalid text
		/// such as "abc" for an integer column throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWarehouseInboundBatch entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWarehouseInboundBatch
			{
				get
				{
					// The key property is non-nullable, so the null check never matches here and
					// the number is always formatted.
					System.Int64? data = entity.IdWarehouseInboundBatch;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Null or empty text is ignored for this non-nullable key, so the current
					// value is kept.
					if(value != null && value.Length > 0)
						entity.IdWarehouseInboundBatch = System.Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// For nullable columns, empty text means NULL. For example, "" clears IdClient
					// and "17" sets it to 17.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}
			}

			public System.String IdWarehouse
			{
				get
				{
					System.Int64? data = entity.IdWarehouse;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdWarehouse = null;
					else
					{
						entity.IdWarehouse = System.Convert.ToInt64(value);
					}
				}
			}

			public System.String WarehouseInboundBatchStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseInboundBatchStatus;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Non-nullable column: empty text leaves the status unchanged, and "3" sets it
					// to 3.
					if(value != null && value.Length > 0)
						entity.WarehouseInboundBatchStatus = System.Convert.ToInt32(value);
				}
			}

			public System.String WarehouseInboundBatchCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.WarehouseInboundBatchCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.WarehouseInboundBatchCreatedIdUser = null;
					else
					{
						entity.WarehouseInboundBatchCreatedIdUser = System.Convert.ToInt64(value);
					}
				}
			}

			public System.String WarehouseInboundBatchCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseInboundBatchCreatedDate;
					// Formatted with the current culture through Convert.ToString; a stored lower
					// bound reads back as DateTime.MinValue text.
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Parsed with Convert.ToDateTime using the current culture, then clamped by
					// the typed setter if it falls below SqlDateTime.MinValue.
					if(value != null && value.Length > 0)
						entity.WarehouseInboundBatchCreatedDate = System.Convert.ToDateTime(value);
				}
			}

			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdStockServiceItem = null;
					else
					{
						entity.IdStockServiceItem = System.Convert.ToInt64(value);
					}
				}
			}

			public System.String InboundSerialNumber
			{
				get
				{
					System.String data = entity.InboundSerialNumber;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Empty text is stored as NULL, not as "", so InboundSerialNumberIsNull
					// becomes true afterwards.
					if (value == null || value.Length == 0) entity.InboundSerialNumber = null; else entity.InboundSerialNumber = System.Convert.ToString(value);
				}
			}

			public System.String InboundTotalQuantity
			{
				get
				{
					System.Decimal? data = entity.InboundTotalQuantity;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Parsed with the current culture's decimal separator. Empty text leaves the
					// quantity unchanged because the column is non-nullable.
					if(value != null && value.Length > 0)
						entity.InboundTotalQuantity = System.Convert.ToDecimal(value);
				}
			}

			public System.String InboundDateOfManufacture
			{
				get
				{
					System.DateTime? data = entity.InboundDateOfManufacture;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.InboundDateOfManufacture = null;
					else
					{
						// The parsed date goes through the nullable setter, so dates below
						// SqlDateTime.MinValue are clamped there.
						entity.InboundDateOfManufacture = Convert.ToDateTime(value);
					}
				}
			}

			public System.String InboundArrivalDate
			{
				get
				{
					System.DateTime? data = entity.InboundArrivalDate;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.InboundArrivalDate = null;
					else
					{
						entity.InboundArrivalDate = Convert.ToDateTime(value);
					}
				}
			}

			public System.String InboundExpireDate
			{
				get
				{
					System.DateTime? data = entity.InboundExpireDate;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.InboundExpireDate = null;
					else
					{
						entity.InboundExpireDate = Convert.ToDateTime(value);
					}
				}
			}

			public System.String InboundLotNumber
			{
				get
				{
					System.String data = entity.InboundLotNumber;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Same rule as InboundSerialNumber: empty text sets NULL, and any other text
					// is stored and then truncated to the column length by the typed setter.
					if (value == null || value.Length == 0) entity.InboundLotNumber = null; else entity.InboundLotNumber = System.Convert.ToString(value);
				}
			}

			/// <summary>
			/// The wrapper only reads and writes through this entity and keeps no values of its
			/// own.
			/// </summary>
			private esWarehouseInboundBatch entity;
		}
		
		/// <summary>
		/// Left out of serialization because the str property rebuilds it whenever it is needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Cache behind the Query property; Load overwrites it with the last query it ran.
		/// </summary>
		private WarehouseInboundBatchQuery query;
	}
}
