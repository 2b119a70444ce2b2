/*
 * Abstract base entity for one OrderConsignmentMap row, with nine typed properties plus loading
 * and string-conversion helpers. Construction picks a named SQL connection through SessionData,
 * and ForceDataBaseGroup picks it again for another database group; the dynamic primary-key load
 * carries that group into its query. Values arrive in three ways: typed through the properties, as
 * strings through the nested esStrings wrapper that parses them, or by name through SetProperty,
 * which routes to one of those two. Loads run through an OrderConsignmentMapQuery whose
 * OnLoadDelegate is set to this entity's OnQueryLoaded. Each Load(query) call logs its timing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esOrderConsignmentMap : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup changes it
		/// and is read again by the dynamic primary-key load.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esOrderConsignmentMap()
		{
			// Runs after the field initializers, so forceDatabaseGroup is still 0 here; the last
			// two arguments pass the table name and this member's name.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"OrderConsignmentMap","Constructor");
		}

		/// <summary>
		/// Call this before loading: it updates only the connection name, so a query already cached
		/// in the Query property keeps the name it copied when created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"OrderConsignmentMap","ForceDataBaseGroup");
		}

		/// <summary>
		/// 	Used internally by the entity's hierarchical properties.
		/// </summary>
		/// <param name="columnName">Name of the column.</param>
		/// <returns>Returns the column value or null if it's SqlNull</returns>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region Entity Query carrier methods

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	Supports Interfaces: IEnumerable, IList, ICollection, SqlDataSource, ObjectDataSource, IBindingList, ITypedList, IListSource, ICustomTypeDescriptor
		/// </summary>
		/// <example>
		/// 	<code>
		/// 		Query qry = new Query();
		/// 		qry.SELECT(qry.LastName, qry.FirstName);
		/// 		qry.WHERE(qry.FirstName = "jill", qry.LastName.IsNotNull());
		/// 		qry.OR(qry.FirstName = "bob");
		/// 		qry.OrderBy(qry.LastName.Descending);
		/// 		qry.GROUP_BY(qry.LastName, qry.FirstName);
		/// 		if (qry.Load())
		/// 		{
		/// 			if (qry.EOF == false)
		/// 			{
		/// 				Console.Write((qry.FirstName == null) ? "Null" : qry.FirstName.ToString());
		/// 				Console.Write((qry.FirstName == SqlNull) ? "Null" : qry.FirstName.ToString());
		/// 			}
		/// 		}
		/// 	</code>
		/// </example>
		/// <param name="idOrderConsignmentMap">PK: 1 , Type: bigint , Nullable: False</param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idOrderConsignmentMap)
		{
			// The connection's configured access type decides the path; the overload below lets a
			// caller choose it per call.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderConsignmentMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderConsignmentMap);
		}

		/// <summary>
		/// 	Loads an entity by primary key using Dynamic SQL always
		/// 	Supports Interfaces: IEnumerable, IList, ICollection, SqlDataSource, ObjectDataSource, IBindingList, ITypedList, IListSource, ICustomTypeDescriptor
		/// </summary>
		/// <example>
		/// 	<code>
		/// 		Query qry = new Query();
		/// 		qry.SELECT(qry.LastName, qry.FirstName);
		/// 		qry.WHERE(qry.FirstName = "jill", qry.LastName.IsNotNull());
		/// 		qry.OR(qry.FirstName = "bob");
		/// 		qry.OrderBy(qry.LastName.Descending);
		/// 		qry.GROUP_BY(qry.LastName, qry.FirstName);
		/// 		if (qry.Load())
		/// 		{
		/// 			if (qry.EOF == false)
		/// 			{
		/// 				Console.Write((qry.FirstName == null) ? "Null" : qry.FirstName.ToString());
		/// 				Console.Write((qry.FirstName == SqlNull) ? "Null" : qry.FirstName.ToString());
		/// 			}
		/// 		}
		/// 	</code>
		/// </example>
		/// <param name="idOrderConsignmentMap">PK: 1 , Type: bigint , Nullable: False</param>
		/// <returns></returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idOrderConsignmentMap)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderConsignmentMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderConsignmentMap);
		}

		/// <summary>
		/// Builds a single-condition query on the key, aimed at the same forced database group as
		/// the entity.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idOrderConsignmentMap)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();  // lets master database do load by primary key queries. default is read only db.
			// Copies the query's connection name back, so after this call the entity itself points
			// at the database the query chose.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdOrderConsignmentMap == idOrderConsignmentMap);
			// Load(query) stores this query as the entity's Query and logs timing, so a key lookup
			// replaces any earlier cached query.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idOrderConsignmentMap)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("IdOrderConsignmentMap",idOrderConsignmentMap);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		#region SetProperties

		/// <summary>
		/// Applies entries in the dictionary's enumeration order; the first unknown name throws and
		/// leaves the earlier entries already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata take the typed paths, other names fall back to raw
			// columns, and a name found in neither throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings parsers. SetProperty("IdClient", "42")
				// stores 42 and SetProperty("IdClient", "") stores null, while an empty string for
				// the key, status or creation date changes nothing.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdOrderConsignmentMap": this.str.IdOrderConsignmentMap = (string)value; break; 
						case "IdClient": this.str.IdClient = (string)value; break; 
						case "IdOrder": this.str.IdOrder = (string)value; break; 
						case "IdConsignment": this.str.IdConsignment = (string)value; break; 
						case "OrderConsignmentMapStatus": this.str.OrderConsignmentMapStatus = (string)value; break; 
						case "OrderConsignmentMapCreatedDate": this.str.OrderConsignmentMapCreatedDate = (string)value; break; 
						case "OrderConsignmentMapCreatedBy": this.str.OrderConsignmentMapCreatedBy = (string)value; break; 
						case "OrderMobileUniqueCreationKey": this.str.OrderMobileUniqueCreationKey = (string)value; break; 
						case "IdWarehouse": this.str.IdWarehouse = (string)value; break; 
					}
				}
				else
				{
					// A typed value is assigned only when its boxed type matches exactly. A boxed
					// Int32 of 5 for IdClient fails the Int64 test and leaves the value as it was,
					// yet OnPropertyChanged still fires. OrderMobileUniqueCreationKey has no case
					// here, so a non-string value for it is ignored.
					switch (name)
					{
						case "IdOrderConsignmentMap":
							if (value is System.Int64)
								this.IdOrderConsignmentMap = (System.Int64)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdOrderConsignmentMap);
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdClient);
							break;
						case "IdOrder":
							if (value is System.Int64)
								this.IdOrder = (System.Int64?)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdOrder);
							break;
						case "IdConsignment":
							if (value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdConsignment);
							break;
						case "OrderConsignmentMapStatus":
							if (value is System.Int32)
								this.OrderConsignmentMapStatus = (System.Int32)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderConsignmentMapStatus);
							break;
						case "OrderConsignmentMapCreatedDate":
							if (value is System.DateTime)
								this.OrderConsignmentMapCreatedDate = (System.DateTime)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderConsignmentMapCreatedDate);
							break;
						case "OrderConsignmentMapCreatedBy":
							if (value is System.Int64)
								this.OrderConsignmentMapCreatedBy = (System.Int64?)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderConsignmentMapCreatedBy);
							break;
						case "IdWarehouse":
							if (value is System.Int64)
								this.IdWarehouse = (System.Int64?)value;
							OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdWarehouse);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns present on the entity but absent from the property metadata,
				// storing the value unconverted.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region Properties

		public virtual System.Int64 IdOrderConsignmentMap
		{
			get
			{
				// Unwrapping with .Value throws InvalidOperationException when the column holds
				// null rather than returning 0.
				return base.GetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdOrderConsignmentMap).Value;
			}

			set
			{
				// The bool from SetSystemInt64 gates the notification here, unlike SetProperty's
				// typed path, which notifies unconditionally.
				if(base.SetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdOrderConsignmentMap, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdOrderConsignmentMap);
			}
		}

		public virtual System.Int64? IdClient
		{
			get
			{
				// Nullable properties return null as is; only the key, status and creation date
				// unwrap with .Value.
				return base.GetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdClient);
			}
		}

		public virtual System.Int64? IdOrder
		{
			get
			{
				return base.GetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdOrder);
			}

			set
			{
				if(base.SetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdOrder, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdOrder);
			}
		}

		public virtual System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdConsignment);
			}

			set
			{
				if(base.SetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdConsignment, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdConsignment);
			}
		}

		public virtual System.Int32 OrderConsignmentMapStatus
		{
			get
			{
				return base.GetSystemInt32(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapStatus, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderConsignmentMapStatus);
			}
		}

		public virtual System.DateTime OrderConsignmentMapCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedDate);
				// Maps a stored SqlDateTime.MinValue back to DateTime.MinValue and returns any
				// other value as is; a null column throws from .Value.
				return (data != null && data.Value == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data.Value;
			}

			set
			{
				// Clamps anything earlier than SqlDateTime.MinValue, the smallest SQL Server
				// datetime, up to it. Setting DateTime.MinValue therefore stores that floor, and
				// the getter reads it back as DateTime.MinValue.
				if (value < (DateTime)SqlDateTime.MinValue)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedDate, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderConsignmentMapCreatedDate);
			}
		}

		public virtual System.Int64? OrderConsignmentMapCreatedBy
		{
			get
			{
				return base.GetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedBy);
			}

			set
			{
				if(base.SetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedBy, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderConsignmentMapCreatedBy);
			}
		}

		public virtual System.String OrderMobileUniqueCreationKeyOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column, because the property turns null into an empty string; a stored
			// empty string is returned, not defaultValue.
			if (base.GetSystemString(OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey) == null)
				return defaultValue;
			else
				return this.OrderMobileUniqueCreationKey;
		}
				
		public virtual System.Boolean OrderMobileUniqueCreationKeyIsNull
		{
			get
			{
				// The only way to tell a null key from an empty one, since the getter returns
				// String.Empty for both.
				return base.GetSystemString(OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey) == null;
			}
		}
		public virtual System.String OrderMobileUniqueCreationKey
		{
			get
			{
				System.String data = base.GetSystemString(OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey);
				if (data != null) return data; else return String.Empty;
			}
			set
			{
				// string out of bounds checks
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(OrderConsignmentMapMetadata.PropertyNames.OrderMobileUniqueCreationKey);
				// When the metadata knows the column, longer values are cut: with a maximum of 40,
				// a 50-character string keeps its first 40 characters. A maximum of 0 or less
				// disables the cut.
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) 
						value = value.Substring(0, max);
				}

			    if(base.SetSystemString(OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.OrderMobileUniqueCreationKey);
			}
		}

		public virtual System.Int64? IdWarehouse
		{
			get
			{
				return base.GetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdWarehouse);
			}

			set
			{
				if(base.SetSystemInt64(OrderConsignmentMapMetadata.ColumnNames.IdWarehouse, value))
					this.OnPropertyChanged(OrderConsignmentMapMetadata.PropertyNames.IdWarehouse);
			}
		}

		#endregion

		#region String Properties

		/// <summary>
		/// Hidden from designers; creates one esStrings wrapper per entity on first use and reuses
		/// it.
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

		/// <summary>
		/// Text view of the entity. Getters format with Convert.ToString and setters parse with
		/// Convert, both in the current culture, so a non-numeric string throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esOrderConsignmentMap entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdOrderConsignmentMap
			{
				get
				{
					// Reads the non-nullable entity property, so the empty-string branch is never
					// taken; a null key throws from that property instead.
					System.Int64? data = entity.IdOrderConsignmentMap;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty input is ignored for non-nullable columns, keeping the old
					// value; the nullable setters below map it to null instead.
					if(value != null && value.Length > 0)
						entity.IdOrderConsignmentMap = System.Convert.ToInt64(value);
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
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdOrder
			{
				get
				{
					System.Int64? data = entity.IdOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdOrder = null;
					else
					{
						entity.IdOrder = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdConsignment = null;
					else
					{
						entity.IdConsignment = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String OrderConsignmentMapStatus
			{
				get
				{
					System.Int32? data = entity.OrderConsignmentMapStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.OrderConsignmentMapStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String OrderConsignmentMapCreatedDate
			{
				get
				{
					// Reads through the date property, so a stored SqlDateTime.MinValue appears as
					// the text of DateTime.MinValue.
					System.DateTime? data = entity.OrderConsignmentMapCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.OrderConsignmentMapCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String OrderConsignmentMapCreatedBy
			{
				get
				{
					System.Int64? data = entity.OrderConsignmentMapCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.OrderConsignmentMapCreatedBy = null;
					else
					{
						entity.OrderConsignmentMapCreatedBy = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String OrderMobileUniqueCreationKey
			{
				get
				{
					System.String data = entity.OrderMobileUniqueCreationKey;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.OrderMobileUniqueCreationKey = null;
					else
					{
						// Assigns through the entity property, so the length cut in its setter
						// still applies.
						entity.OrderMobileUniqueCreationKey = System.Convert.ToString(value);
					}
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
					if(value == null || value.Length == 0) 
						entity.IdWarehouse = null;
					else
					{
						entity.IdWarehouse = System.Convert.ToInt64(value);
					}
				}
			}
			/// <summary>
			/// Back-reference to the owning entity; every property reads and writes through it.
			/// </summary>
			private esOrderConsignmentMap entity;
		}

		/// <summary>
		/// Not serialized; after deserialization the str getter rebuilds the wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#endregion
		
		#region IBindabledProperty

		protected override IMetadata Meta
		{
			get
			{
				// Every instance shares the static OrderConsignmentMapMetadata singleton, which
				// SetProperty and the length checks query for columns.
				return OrderConsignmentMapMetadata.Meta();
			}
		}

		#endregion

		#region Query Logic

		public OrderConsignmentMapQuery Query 
		{
			get
			{
				// Created on first access with the entity's connection name at that moment; later
				// name changes, such as through ForceDataBaseGroup, do not reach the cached query.
				if (this.query == null)
				{
					this.query = new OrderConsignmentMapQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// 	Called by Query (inherits from esDynamicQuery)
		/// 	Supports Interfaces: IEnumerable, IList, ICollection, SqlDataSource, ObjectDataSource, IBindingList, ITypedList, IListSource, ICustomTypeDescriptor
		/// </summary>
		/// <example>
		/// 	OrderConsignmentMapCollection coll = new OrderConsignmentMapCollection();
		/// 	OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
		/// 	query.Where(query.Name == "str");
		/// 	query.OrderBy(query.ID.Desc);
		/// 	coll.Load(query);
		/// </example>
		public bool Load(OrderConsignmentMapQuery query)
		{
			// Timing starts before initialization, so the logged span covers setup as well as the
			// database round trip.
			System.DateTime dtBegin = DateTime.UtcNow;
			// Replaces any cached query, so later reads of Query return this one.
			this.query = query;
			this.InitQuery(this.query);
			bool r = this.Query.Load();
			System.DateTime dtEnd = DateTime.UtcNow;
			// Logs the start and end times together with es.LastQuery from the query just run.
			OrderConsignmentMap.LogDatabasePerformance(dtBegin, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return r;
		}

		protected void InitQuery(OrderConsignmentMapQuery query)
		{
			// Hands loaded data back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only a query without one borrows the
			// entity's.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		private OrderConsignmentMapQuery query;
		#endregion
				
		#region Compare To Original Values

		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not column name; an unknown name yields 0, which the
			// string setter above also treats as no limit.
			esColumnMetadata c = Meta.Columns.FindByPropertyName(columnName);
			return (c != null) ? (int)c.CharacterMaxLength : 0;
		}

		#endregion
	}
}
