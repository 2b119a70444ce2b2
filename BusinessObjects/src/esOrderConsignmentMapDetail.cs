/*
 * Abstract EntitySpaces entity for the OrderConsignmentMapDetail table. It picks a named SQL
 * connection from session data when constructed, and again when a database group is forced. It
 * loads one row by primary key, through either a dynamic query or a stored procedure. Each column
 * is a typed property that reads and writes the base entity's column store and raises
 * property-change notifications only when the base setter reports true. A nested string view
 * converts every column to and from text, and SetProperty sends null or string input through that
 * view and other values to the typed setters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esOrderConsignmentMapDetail : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to every query built here. It is still 0
		/// when the constructor body runs, so the constructor always asks for the default group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esOrderConsignmentMapDetail()
		{
			
			// Sets the connection name before any query or load, so a freshly created entity
			// already has a connection to hand to queries.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderConsignmentMapDetail", "Constructor");
		}
		
		
		/// <summary>
		/// Call this before loading so that the entity's connection and the queries built by
		/// LoadByPrimaryKeyDynamic use the same group. The group is stored first because the lookup
		/// below reads the field.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderConsignmentMapDetail", "ForceDataBaseGroup");
			
		}
		
		
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idOrderConsignmentMapDetail">PK value for OrderConsignmentMapDetail which is of type bigint</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idOrderConsignmentMapDetail)
		{
			// The route follows the connection's configured access type; the overload below lets a
			// caller override it for one call.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderConsignmentMapDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderConsignmentMapDetail);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, if it's DynamicSQL or StoredProcedure based</param>
		/// <param name="idOrderConsignmentMapDetail">PK value for OrderConsignmentMapDetail which is of type bigint</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idOrderConsignmentMapDetail)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderConsignmentMapDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderConsignmentMapDetail);
		}
		
		/// <summary>
		/// The query gets the same forced group, and its connection name is copied onto the entity
		/// only after ReadWriteDb, so the entity ends up with whatever name that call settles on.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idOrderConsignmentMapDetail)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
			query.ReadWriteDb();
			
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdOrderConsignmentMapDetail == idOrderConsignmentMapDetail);
			
			// Goes through Load(query), which also replaces the cached Query and logs timing;
			// returns whether a row came back.
			return this.Load(query);

		}
		
		/// <summary>
		/// Uses the entity's current connection and ignores forceDatabaseGroup. The parameter name
		/// must match the stored procedure's parameter name.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idOrderConsignmentMapDetail)
		{
			esParameters parms = new esParameters();
			parms.Add("IdOrderConsignmentMapDetail", idOrderConsignmentMapDetail);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region SetSQLData - For Internal Use Only
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in enumeration order. An unknown key throws part way through and
			// leaves the keys already applied in place.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Use the Column Metadata to match so we don't rely on column names being lock-stepped
			// to property names (even though they usually will be)
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			// Null and string values go to the string view, which parses them; every other value
			// must already have the column's CLR type.
			if (col != null)
			{
				// Handle the conversion to the appropriate data types if coming from the database
				if (value == null || value is System.String)
				{
					// For the non-nullable columns, the string setters ignore null or empty input.
					// For example, SetProperty("OrderConsignmentMapDetailStatus", null) keeps the
					// current status but raises no change.
					switch (name)
					{
						case "IdOrderConsignmentMapDetail":
												this.str.IdOrderConsignmentMapDetail = (string)value;
												break;
						case "IdOrderConsignmentMap":
												this.str.IdOrderConsignmentMap = (string)value;
												break;
						case "IdOrder":
												this.str.IdOrder = (string)value;
												break;
						case "IdOrderDetail":
												this.str.IdOrderDetail = (string)value;
												break;
						case "OrderConsignmentMapDetailStatus":
												this.str.OrderConsignmentMapDetailStatus = (string)value;
												break;
						case "IdConsignment":
												this.str.IdConsignment = (string)value;
												break;
						case "IdConsignmentRowSummary":
												this.str.IdConsignmentRowSummary = (string)value;
												break;
						case "IdStockServiceItem":
												this.str.IdStockServiceItem = (string)value;
												break;
						case "QuantityPacked":
												this.str.QuantityPacked = (string)value;
												break;
						case "QuantityType":
												this.str.QuantityType = (string)value;
												break;
						case "QuantityPickLocation":
												this.str.QuantityPickLocation = (string)value;
												break;
						case "QuantityPickComments":
												this.str.QuantityPickComments = (string)value;
												break;
					}
				}
				else
				{
					// Value is never null here, so each test is really a type check. A mismatched
					// type is skipped but the change event is still raised; for example, a boxed
					// Int32 of 5 for IdOrder is not Int64 and is not stored. The two string
					// columns have no case here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdOrderConsignmentMapDetail":
							if (value == null || value is System.Int64)
								this.IdOrderConsignmentMapDetail = (System.Int64)value;
							OnPropertyChanged("IdOrderConsignmentMapDetail");
							break;
						case "IdOrderConsignmentMap":
							if (value == null || value is System.Int64)
								this.IdOrderConsignmentMap = (System.Int64?)value;
							OnPropertyChanged("IdOrderConsignmentMap");
							break;
						case "IdOrder":
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Int64?)value;
							OnPropertyChanged("IdOrder");
							break;
						case "IdOrderDetail":
							if (value == null || value is System.Int64)
								this.IdOrderDetail = (System.Int64?)value;
							OnPropertyChanged("IdOrderDetail");
							break;
						case "OrderConsignmentMapDetailStatus":
							if (value == null || value is System.Int32)
								this.OrderConsignmentMapDetailStatus = (System.Int32)value;
							OnPropertyChanged("OrderConsignmentMapDetailStatus");
							break;
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "IdConsignmentRowSummary":
							if (value == null || value is System.Int64)
								this.IdConsignmentRowSummary = (System.Int64?)value;
							OnPropertyChanged("IdConsignmentRowSummary");
							break;
						case "IdStockServiceItem":
							if (value == null || value is System.Int64)
								this.IdStockServiceItem = (System.Int64?)value;
							OnPropertyChanged("IdStockServiceItem");
							break;
						case "QuantityPacked":
							if (value == null || value is System.Decimal)
								this.QuantityPacked = (System.Decimal?)value;
							OnPropertyChanged("QuantityPacked");
							break;
						case "QuantityType":
							if (value == null || value is System.Int32)
								this.QuantityType = (System.Int32?)value;
							OnPropertyChanged("QuantityType");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				// Any other name is an error rather than being ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdOrderConsignmentMapDetail
		/// </summary>
		virtual public System.Int64 IdOrderConsignmentMapDetail
		{
			get
			{
				// Nullable .Value throws InvalidOperationException when the column holds null, for
				// example before any row is loaded.
				return base.GetSystemInt64("IdOrderConsignmentMapDetail").Value;
			}
			
			set
			{
				// The event fires only when SetSystemInt64 returns true; the same pattern holds
				// for every setter below.
				if(base.SetSystemInt64("IdOrderConsignmentMapDetail", value))
					OnPropertyChanged("IdOrderConsignmentMapDetail");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdOrderConsignmentMap
		/// </summary>
		virtual public System.Int64? IdOrderConsignmentMap
		{
			get
			{
				return base.GetSystemInt64("IdOrderConsignmentMap");
			}
			
			set
			{
				if(base.SetSystemInt64("IdOrderConsignmentMap", value))
					OnPropertyChanged("IdOrderConsignmentMap");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdOrder
		/// </summary>
		virtual public System.Int64? IdOrder
		{
			get
			{
				return base.GetSystemInt64("IdOrder");
			}
			
			set
			{
				if(base.SetSystemInt64("IdOrder", value))
					OnPropertyChanged("IdOrder");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdOrderDetail
		/// </summary>
		virtual public System.Int64? IdOrderDetail
		{
			get
			{
				return base.GetSystemInt64("IdOrderDetail");
			}
			
			set
			{
				if(base.SetSystemInt64("IdOrderDetail", value))
					OnPropertyChanged("IdOrderDetail");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.OrderConsignmentMapDetailStatus
		/// </summary>
		virtual public System.Int32 OrderConsignmentMapDetailStatus
		{
			get
			{
				// Same rule as the key: reading a null status throws instead of returning a
				// default.
				return base.GetSystemInt32("OrderConsignmentMapDetailStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("OrderConsignmentMapDetailStatus", value))
					OnPropertyChanged("OrderConsignmentMapDetailStatus");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignment", value))
					OnPropertyChanged("IdConsignment");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdConsignmentRowSummary
		/// </summary>
		virtual public System.Int64? IdConsignmentRowSummary
		{
			get
			{
				return base.GetSystemInt64("IdConsignmentRowSummary");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignmentRowSummary", value))
					OnPropertyChanged("IdConsignmentRowSummary");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.IdStockServiceItem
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
					OnPropertyChanged("IdStockServiceItem");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.QuantityPacked
		/// </summary>
		virtual public System.Decimal? QuantityPacked
		{
			get
			{
				return base.GetSystemDecimal("QuantityPacked");
			}
			
			set
			{
				if(base.SetSystemDecimal("QuantityPacked", value))
					OnPropertyChanged("QuantityPacked");
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.QuantityType
		/// </summary>
		virtual public System.Int32? QuantityType
		{
			get
			{
				return base.GetSystemInt32("QuantityType");
			}
			
			set
			{
				if(base.SetSystemInt32("QuantityType", value))
					OnPropertyChanged("QuantityType");
			}
		}
		
		/// <summary>
		/// Lets callers tell a null column from an empty one, since the property itself turns null
		/// into an empty string.
		/// </summary>
		virtual public System.String QuantityPickLocationOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("QuantityPickLocation") == null)
				return defaultValue;
			return QuantityPickLocation;
		}
		
		virtual public System.Boolean QuantityPickLocationIsNull
		{
			get
			{
				return base.GetSystemString("QuantityPickLocation") == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.QuantityPickLocation
		/// </summary>
		virtual public System.String QuantityPickLocation
		{
			get
			{
				System.String data = base.GetSystemString("QuantityPickLocation");
				// Null comes back as an empty string, so use QuantityPickLocationIsNull to detect
				// a missing value.
				return data == null ? string.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("QuantityPickLocation");
				if (col != null)
				{
					// Overlong text is cut to the column's declared length before storing; a
					// maximum of 0 or less disables the cut. For example, with a maximum of 50, a
					// 60-character value keeps its first 50 characters.
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("QuantityPickLocation", value))
					OnPropertyChanged("QuantityPickLocation");
			}
		}
		
		/// <summary>
		/// Same null-versus-empty distinction as QuantityPickLocationOrDefaultValue.
		/// </summary>
		virtual public System.String QuantityPickCommentsOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("QuantityPickComments") == null)
				return defaultValue;
			return QuantityPickComments;
		}
		
		virtual public System.Boolean QuantityPickCommentsIsNull
		{
			get
			{
				return base.GetSystemString("QuantityPickComments") == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderConsignmentMapDetail.QuantityPickComments
		/// </summary>
		virtual public System.String QuantityPickComments
		{
			get
			{
				System.String data = base.GetSystemString("QuantityPickComments");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				// Truncates to the column's declared length like QuantityPickLocation, but only
				// when the metadata lists the column.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("QuantityPickComments");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("QuantityPickComments", value))
					OnPropertyChanged("QuantityPickComments");
			}
		}

		/// <summary>
		/// Hides the base GetColumn, so the result passes through GlobalMetadata.GetColumnCheck
		/// only when called through this type.
		/// </summary>
		public new object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Not serialized; the str getter rebuilds it after deserialization.
		/// </summary>
		[NonSerialized]
		private esOrderConsignmentMapDetail.esStrings esstrings;

		/// <summary>
		/// Hidden from property browsers. It is created on first use and reused, and it holds a
		/// reference back to this entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esOrderConsignmentMapDetail.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esOrderConsignmentMapDetail.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view of the entity: getters format values with Convert.ToString, and setters parse
		/// text with Convert and write through the typed properties, so truncation and change
		/// events still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esOrderConsignmentMapDetail entity)
			{
				this.entity = entity;
			}
			
			public System.String IdOrderConsignmentMapDetail
			{
				get
				{
					// The entity property is non-nullable, so this never yields empty; a null
					// column throws from the entity getter instead.
					System.Int64? data = entity.IdOrderConsignmentMapDetail;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored because the column cannot hold null.
					// Non-numeric text throws FormatException, and out-of-range text throws
					// OverflowException.
					if(value != null && value.Length > 0)
						entity.IdOrderConsignmentMapDetail = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdOrderConsignmentMap
			{
				get
				{
					System.Int64? data = entity.IdOrderConsignmentMap;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, null or empty text clears the column instead of being
					// ignored.
					if(value == null || value.Length == 0)
						entity.IdOrderConsignmentMap = null;
					else
						entity.IdOrderConsignmentMap = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdOrder
			{
				get
				{
					System.Int64? data = entity.IdOrder;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdOrder = null;
					else
						entity.IdOrder = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdOrderDetail
			{
				get
				{
					System.Int64? data = entity.IdOrderDetail;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdOrderDetail = null;
					else
						entity.IdOrderDetail = System.Convert.ToInt64(value);
				}
			}
			
			public System.String OrderConsignmentMapDetailStatus
			{
				get
				{
					System.Int32? data = entity.OrderConsignmentMapDetailStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Like the key, an empty value leaves the status unchanged, and text outside
					// the Int32 range throws OverflowException.
					if(value != null && value.Length > 0)
						entity.OrderConsignmentMapDetailStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignmentRowSummary
			{
				get
				{
					System.Int64? data = entity.IdConsignmentRowSummary;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdConsignmentRowSummary = null;
					else
						entity.IdConsignmentRowSummary = System.Convert.ToInt64(value);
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
					if(value == null || value.Length == 0)
						entity.IdStockServiceItem = null;
					else
						entity.IdStockServiceItem = System.Convert.ToInt64(value);
				}
			}
			
			public System.String QuantityPacked
			{
				get
				{
					System.Decimal? data = entity.QuantityPacked;
					// Formatting and parsing both use the current culture, so a decimal written on
					// one culture may not parse on another; "1,5" is read differently depending on
					// the decimal separator.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuantityPacked = null;
					else
						entity.QuantityPacked = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String QuantityType
			{
				get
				{
					System.Int32? data = entity.QuantityType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuantityType = null;
					else
						entity.QuantityType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String QuantityPickLocation
			{
				get
				{
					System.String data = entity.QuantityPickLocation;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so a round trip through the entity getter
					// gives back an empty string anyway.
					if(value == null || value.Length == 0)
						entity.QuantityPickLocation = null;
					else
						entity.QuantityPickLocation = System.Convert.ToString(value);
				}
			}
			
			public System.String QuantityPickComments
			{
				get
				{
					System.String data = entity.QuantityPickComments;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuantityPickComments = null;
					else
						entity.QuantityPickComments = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Set once by the constructor; every property reads and writes through it.
			/// </summary>
			private esOrderConsignmentMapDetail entity;
		}

		#region IEsEntity Members

		protected override IMetadata Meta
		{
			// Column metadata comes from OrderConsignmentMapDetailMetadata and is used for
			// property lookup, truncation and GetColumnLength.
			get { return OrderConsignmentMapDetailMetadata.Meta();	}
		}

		#endregion

		#region Object Properties

		/// <summary>
		/// Cached query; Load replaces it with the caller's query.
		/// </summary>
		private OrderConsignmentMapDetailQuery query;
		
		public OrderConsignmentMapDetailQuery Query
		{
		   get
		   {
				if (this.query == null)
				{
					this.query = new OrderConsignmentMapDetailQuery();
					// A newly created query takes the entity's connection name, so it queries the
					// same database group.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			  
				return query;
		   }
		}
		
		
		/// <summary>
		/// Takes ownership of the caller's query: it becomes the cached Query and gets this
		/// entity's load callback and, when it has none, this entity's connection.
		/// </summary>
		public bool Load(OrderConsignmentMapDetailQuery query)
		{
		   DateTime dbStartDateTime = DateTime.UtcNow;
		   		        
		   this.query = query;
		   this.InitQuery(this.query);
		   // Query now returns the query just assigned, because the field is no longer null.
		   bool rowReturned = Query.Load();
	
		   DateTime dbEndDateTime = DateTime.UtcNow;
		   // The query is logged as a single-row Load, together with the SQL text the query last
		   // ran.
		   OrderConsignmentMapDetail.LogDatabasePerformance(dbStartDateTime, dbEndDateTime, QueryTypes.Load, 1, Query.es.LastQuery);
		   
		   return rowReturned;
		}
		
		
		protected void InitQuery(OrderConsignmentMapDetailQuery query)
		{
		   // The callback lets the query hand loaded data back to this entity.
		   query.OnLoadDelegate = this.OnQueryLoaded;

		   // If the user has their Connection set then pass it along
		   if (!query.es2.HasConnection)
		       query.es2.Connection = ((IEntity)this).Connection;
		}

		#endregion
		
		public int GetColumnLength(string columnName)
		{
			  esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			  // Returns the declared character length of a column found by property name, and 0
			  // when the name is not in the metadata.
			  if (col != null) return (int)col.CharacterMaxLength;
			  return 0;
		}
	}
}
