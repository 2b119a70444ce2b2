/*
 * Maps one product-or-service row onto an EntitySpaces entity. Typed properties read and write
 * column values through the base GetSystemX/SetSystemX helpers, and they raise OnPropertyChanged
 * only when the setter reports a change. The connection name comes from the session data, both at
 * construction and again in ForceDataBaseGroup. Loading by primary key goes either through a
 * dynamic ProductServiceQuery or through a stored procedure, depending on the access type.
 * SetProperty sends text and null values through the nested esStrings converter and typed values
 * to the typed properties. The Query and esStrings instances are built lazily and cached per
 * entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esProductService : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to queries built by LoadByPrimaryKeyDynamic;
		/// it stays 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esProductService()
		{
			// Field initializers run before this body, so the group used here is 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ProductService", "Constructor"); 			
		}

		/// <summary>
		/// Call this before loading: it recomputes the entity's connection name, but a Query
		/// already cached by the Query getter keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ProductService", "ForceDataBaseGroup"); 
		}

		public object GetColumn(string columnName)
		{
			// Returns whatever GlobalMetadata.GetColumnCheck makes of the base value for this
			// column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName );
		}

		public virtual bool LoadByPrimaryKey(System.Int64 idProductService)
		{
			// Any access type other than DynamicSQL, as configured on the connection, takes the
			// stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idProductService);
			else
				return LoadByPrimaryKeyStoredProcedure(idProductService);
		}

		/// <summary>
		/// Same dispatch, but the caller picks the access type, overriding the connection's
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idProductService)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idProductService);
			else
				return LoadByPrimaryKeyStoredProcedure(idProductService);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idProductService)
		{
			ProductServiceQuery query = new ProductServiceQuery();
			// The query is built with this entity's group so that it resolves a connection the
			// same way the entity does.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name. InitQuery later leaves the query's
			// own connection untouched, so both use the same name.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdProductService == idProductService);
			// Goes through Load(ProductServiceQuery), so this path is timed and logged.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idProductService)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter. This path calls
			// base.Load directly, so it does no performance logging.
			parms.Add("IdProductService",idProductService);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in enumeration order. A key that names neither a property nor a
			// column throws, and keys already applied stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// There are three routes: a mapped property name, a raw column name via
			// ContainsColumn, or an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through esStrings, which parses the text. Null therefore
				// never reaches the typed branch below, so its null checks only see non-null
				// values.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// For example, "42" becomes 42 through Convert.ToInt64. For non-nullable
						// columns such as this one, an empty string or null leaves the value
						// unchanged; nullable columns are set to null instead.
						case "IdProductService": this.str.IdProductService = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ProductServiceStatus": this.str.ProductServiceStatus = (string)value; break;
						case "ProductServerCreatedDate": this.str.ProductServerCreatedDate = (string)value; break;
						case "ProductServiceCreatedIdUser": this.str.ProductServiceCreatedIdUser = (string)value; break;
						case "ProductServiceTitle": this.str.ProductServiceTitle = (string)value; break;
						case "ProductServiceCode": this.str.ProductServiceCode = (string)value; break;
						case "ProductServiceDefaultWeight": this.str.ProductServiceDefaultWeight = (string)value; break;
						case "ProductServiceDescription": this.str.ProductServiceDescription = (string)value; break;
						case "ProductServiceType": this.str.ProductServiceType = (string)value; break;
						case "GroupParentIdProductService": this.str.GroupParentIdProductService = (string)value; break;
						case "ProductServiceAka": this.str.ProductServiceAka = (string)value; break;
						case "ProductServiceDefaultSalePrice": this.str.ProductServiceDefaultSalePrice = (string)value; break;
						case "ProductServiceDefaultCostPrice": this.str.ProductServiceDefaultCostPrice = (string)value; break;
						case "ProductServicePriority": this.str.ProductServicePriority = (string)value; break;

						// Property names found in metadata but not listed here are ignored without
						// error.
						default:
							break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches exactly. For example,
					// a boxed Int32 5 sent for IdClient fails the Int64 test, so nothing is
					// assigned, yet OnPropertyChanged is still raised. String columns such as
					// ProductServiceTitle have no case here, so a non-string value for them falls
					// to default.
					switch (name)
					{
						case "IdProductService": 
				
							if (value == null || value is System.Int64)
								this.IdProductService = (System.Int64)value;
							// The property setter already raises this event when the value
							// changes, so a successful change raises it twice.
							OnPropertyChanged("IdProductService");
							break; 
						case "IdClient": 
				
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "ProductServiceStatus": 
				
							if (value == null || value is System.Int32)
								this.ProductServiceStatus = (System.Int32)value;
							OnPropertyChanged("ProductServiceStatus");
							break; 
						case "ProductServerCreatedDate": 
				
							if (value == null || value is System.DateTime)
								this.ProductServerCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ProductServerCreatedDate");
							break; 
						case "ProductServiceCreatedIdUser": 
				
							if (value == null || value is System.Int64)
								this.ProductServiceCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ProductServiceCreatedIdUser");
							break; 
						case "ProductServiceDefaultWeight": 
				
							if (value == null || value is System.Decimal)
								this.ProductServiceDefaultWeight = (System.Decimal?)value;
							OnPropertyChanged("ProductServiceDefaultWeight");
							break; 
						case "ProductServiceType": 
				
							if (value == null || value is System.Int32)
								this.ProductServiceType = (System.Int32?)value;
							OnPropertyChanged("ProductServiceType");
							break; 
						case "GroupParentIdProductService": 
				
							if (value == null || value is System.Int64)
								this.GroupParentIdProductService = (System.Int64?)value;
							OnPropertyChanged("GroupParentIdProductService");
							break; 
						case "ProductServiceDefaultSalePrice": 
				
							if (value == null || value is System.Decimal)
								this.ProductServiceDefaultSalePrice = (System.Decimal?)value;
							OnPropertyChanged("ProductServiceDefaultSalePrice");
							break; 
						case "ProductServiceDefaultCostPrice": 
				
							if (value == null || value is System.Decimal)
								this.ProductServiceDefaultCostPrice = (System.Decimal?)value;
							OnPropertyChanged("ProductServiceDefaultCostPrice");
							break; 
						case "ProductServicePriority": 
				
							if (value == null || value is System.Int32)
								this.ProductServicePriority = (System.Int32?)value;
							OnPropertyChanged("ProductServicePriority");
							break; 
				
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not a mapped property but exists as a column is stored untyped,
				// with no conversion or truncation.
				this.SetColumn(name, value);
			}
			else
			{
				// The exception is a plain Exception whose message carries the requested name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public virtual System.Int64 IdProductService
		{
			get
			{
				// Reading .Value on a null Nullable throws InvalidOperationException, so this
				// getter throws whenever the column holds null.
				return base.GetSystemInt64("IdProductService").Value;
			}

			set
			{
				// SetSystemInt64 returns true only when the stored value changed, so assigning the
				// same value raises no event.
				if(base.SetSystemInt64("IdProductService", value))
					OnPropertyChanged("IdProductService");
			}
		}
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}

			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		public virtual System.Int32 ProductServiceStatus
		{
			get
			{
				// Non-nullable like IdProductService: this getter throws if the column is null.
				return base.GetSystemInt32("ProductServiceStatus").Value;
			}

			set
			{
				if(base.SetSystemInt32("ProductServiceStatus", value))
					OnPropertyChanged("ProductServiceStatus");
			}
		}
		
		public virtual System.DateTime ProductServerCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("ProductServerCreatedDate").Value;
				// SQL Server's minimum datetime is read back as DateTime.MinValue, so a value
				// clamped by the setter round-trips to what the caller wrote.
				if(data != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return data;
				else
					return System.DateTime.MinValue;
			}
			
			set
			{
				// -- Our Custom Microsoft SQL Server Datetime Range Check Magic --
				System.DateTime temp = (DateTime)value;
				// Anything earlier than SqlDateTime.MinValue is raised to it. For example,
				// DateTime.MinValue is stored as the SQL minimum and reads back as
				// DateTime.MinValue through the getter above.
				if(DateTime.Compare(temp, System.Data.SqlTypes.SqlDateTime.MinValue.Value) < 0)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("ProductServerCreatedDate", value))
					OnPropertyChanged("ProductServerCreatedDate");
			}
		}
		
		public virtual System.Int64? ProductServiceCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ProductServiceCreatedIdUser");
			}

			set
			{
				if(base.SetSystemInt64("ProductServiceCreatedIdUser", value))
					OnPropertyChanged("ProductServiceCreatedIdUser");
			}
		}
		
		public virtual System.String ProductServiceTitle
		{
			get
			{
				// A database null is returned as an empty string. This property has no IsNull
				// helper to tell the two apart.
				if(base.GetSystemString("ProductServiceTitle") == null)
					return String.Empty;
				
				return base.GetSystemString("ProductServiceTitle");
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ProductServiceTitle");
				if (col != null)
				{
					int maxLength = col.CharacterMaxLength;
					// Truncation is silent. With CharacterMaxLength 50, a 60-character value is
					// stored as its first 50 characters. A length of 0 or less skips the check.
					if (value != null && value.Length > maxLength && maxLength > 0)
						 value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ProductServiceTitle", value))
					OnPropertyChanged("ProductServiceTitle");
			}
		}
		
		public virtual System.String ProductServiceCodeOrDefaultValue(string defaultValue)
		{
			// Only a stored null returns defaultValue; a stored empty string comes back as an
			// empty string.
			if(base.GetSystemString("ProductServiceCode") == null)
				return defaultValue;
			return ProductServiceCode;
		}	
		
		public virtual bool ProductServiceCodeIsNull
		{
			get
			{
				// Distinguishes null from empty, which the ProductServiceCode getter merges into
				// an empty string.
				return (base.GetSystemString("ProductServiceCode") == null);
			}
		}		
		
		public virtual System.String ProductServiceCode
		{
			get
			{
				if(base.GetSystemString("ProductServiceCode") == null)
					return String.Empty;
				
				return base.GetSystemString("ProductServiceCode");
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ProductServiceCode");
				if (col != null)
				{
					int maxLength = col.CharacterMaxLength;
					// Same silent truncation rule as ProductServiceTitle, using this column's
					// CharacterMaxLength.
					if (value != null && value.Length > maxLength && maxLength > 0)
						 value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ProductServiceCode", value))
					OnPropertyChanged("ProductServiceCode");
			}
		}
		
		public virtual System.Decimal? ProductServiceDefaultWeight
		{
			get
			{
				return base.GetSystemDecimal("ProductServiceDefaultWeight");
			}

			set
			{
				// Decimal values pass straight to the base setter, with no length or scale
				// handling here.
				if(base.SetSystemDecimal("ProductServiceDefaultWeight", value))
					OnPropertyChanged("ProductServiceDefaultWeight");
			}
		}
		
		public virtual System.String ProductServiceDescriptionOrDefaultValue(string defaultValue)
		{
			// Same null-only fallback as ProductServiceCodeOrDefaultValue.
			if(base.GetSystemString("ProductServiceDescription") == null)
				return defaultValue;
			return ProductServiceDescription;
		}	
		
		public virtual bool ProductServiceDescriptionIsNull
		{
			get
			{
				return (base.GetSystemString("ProductServiceDescription") == null);
			}
		}		
		
		public virtual System.String ProductServiceDescription
		{
			get
			{
				if(base.GetSystemString("ProductServiceDescription") == null)
					return String.Empty;
				
				return base.GetSystemString("ProductServiceDescription");
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ProductServiceDescription");
				if (col != null)
				{
					int maxLength = col.CharacterMaxLength;
					// Same silent truncation rule, using this column's CharacterMaxLength.
					if (value != null && value.Length > maxLength && maxLength > 0)
						 value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ProductServiceDescription", value))
					OnPropertyChanged("ProductServiceDescription");
			}
		}
		
		public virtual System.Int32? ProductServiceType
		{
			get
			{
				return base.GetSystemInt32("ProductServiceType");
			}

			set
			{
				if(base.SetSystemInt32("ProductServiceType", value))
					OnPropertyChanged("ProductServiceType");
			}
		}
		
		public virtual System.Int64? GroupParentIdProductService
		{
			get
			{
				return base.GetSystemInt64("GroupParentIdProductService");
			}

			set
			{
				if(base.SetSystemInt64("GroupParentIdProductService", value))
					OnPropertyChanged("GroupParentIdProductService");
			}
		}
		
		public virtual System.String ProductServiceAkaOrDefaultValue(string defaultValue)
		{
			// Same null-only fallback, for the Aka column.
			if(base.GetSystemString("ProductServiceAka") == null)
				return defaultValue;
			return ProductServiceAka;
		}	
		
		public virtual bool ProductServiceAkaIsNull
		{
			get
			{
				return (base.GetSystemString("ProductServiceAka") == null);
			}
		}		
		
		public virtual System.String ProductServiceAka
		{
			get
			{
				if(base.GetSystemString("ProductServiceAka") == null)
					return String.Empty;
				
				return base.GetSystemString("ProductServiceAka");
			}

			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ProductServiceAka");
				if (col != null)
				{
					int maxLength = col.CharacterMaxLength;
					// Same silent truncation rule, using this column's CharacterMaxLength.
					if (value != null && value.Length > maxLength && maxLength > 0)
						 value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ProductServiceAka", value))
					OnPropertyChanged("ProductServiceAka");
			}
		}
		
		public virtual System.Decimal? ProductServiceDefaultSalePrice
		{
			get
			{
				return base.GetSystemDecimal("ProductServiceDefaultSalePrice");
			}

			set
			{
				if(base.SetSystemDecimal("ProductServiceDefaultSalePrice", value))
					OnPropertyChanged("ProductServiceDefaultSalePrice");
			}
		}
		
		public virtual System.Decimal? ProductServiceDefaultCostPrice
		{
			get
			{
				return base.GetSystemDecimal("ProductServiceDefaultCostPrice");
			}

			set
			{
				if(base.SetSystemDecimal("ProductServiceDefaultCostPrice", value))
					OnPropertyChanged("ProductServiceDefaultCostPrice");
			}
		}
		
		public virtual System.Int32? ProductServicePriority
		{
			get
			{
				return base.GetSystemInt32("ProductServicePriority");
			}

			set
			{
				if(base.SetSystemInt32("ProductServicePriority", value))
					OnPropertyChanged("ProductServicePriority");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. Because the backing field is NonSerialized, it is null
				// after deserialization and is rebuilt here on the next access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings = null;

		protected override IMetadata Meta
		{
			get
			{
				// This metadata backs the property lookups in SetProperty, the string setters'
				// truncation and GetColumnLength.
				return ProductServiceMetadata.Meta();
			}
		}

		#region Query Logic		
		protected void InitQuery(ProductServiceQuery query)
		{
			// Hooks the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The connection is assigned only when the query has none, so a connection the caller
			// or LoadByPrimaryKeyDynamic already set is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		public bool Load(ProductServiceQuery query)
		{
			System.DateTime queryStart = DateTime.UtcNow;
			
			// The given query replaces any cached one, so the Query getter returns it from now on.
			this.query = query;
			this.InitQuery(this.query);
			bool success = Query.Load();
			
			System.DateTime queryEnd = DateTime.UtcNow;
			// Timing uses UTC and is logged with a count of 1 even when success is false. If
			// Query.Load throws, nothing is logged.
			ProductService.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		#endregion
		

		
		#region DTO

		public ProductServiceQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProductServiceQuery();
					
					// The entity's connection name is copied only at creation, so later changes to
					// the entity's connection name do not reach this cached query.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
				
		private ProductServiceQuery query;
		
		#endregion

		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// Returns the same length the string setters use for truncation. An unknown
				// property name gives 0.
				return col.CharacterMaxLength;
			}
			return 0;
		}
		
	
		#region String Property Names
		
		/// <summary>
		/// A text view of every property. Getters format values and setters parse text with
		/// Convert, which uses the current culture, so "1,5" and "1.5" parse differently depending
		/// on the culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProductService entity)
			{
				this.entity = entity;
			}
			
			public System.String IdProductService
			{
				get
				{
					System.Int64? data = entity.IdProductService;
					// The entity property is non-nullable, so the null test never matches, and the
					// read throws when the column is null.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or empty text is ignored because the column cannot hold null. Malformed
					// text makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdProductService = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Nullable column: null or empty text clears the value.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ProductServiceStatus
			{
				get
				{
					System.Int32? data = entity.ProductServiceStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Non-nullable, so empty text is ignored, as for IdProductService.
					if(value != null && value.Length > 0)
						entity.ProductServiceStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String ProductServerCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ProductServerCreatedDate;
					// DateTime.MinValue is formatted as a date string, not as empty.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Parsed text passes through the entity setter, so dates before the SQL
					// minimum are clamped.
					if(value != null && value.Length > 0)
						entity.ProductServerCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ProductServiceCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ProductServiceCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceCreatedIdUser = null;
					else
						entity.ProductServiceCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ProductServiceTitle
			{
				get
				{
					System.String data = entity.ProductServiceTitle;
					// The entity getter already maps null to empty, so this never sees null.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text stores a database null; longer text is truncated by the entity
					// setter.
					if(value == null || value.Length == 0)
						entity.ProductServiceTitle = null;
					else
						entity.ProductServiceTitle = Convert.ToString(value);
				}
			}
				
			public System.String ProductServiceCode
			{
				get
				{
					System.String data = entity.ProductServiceCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceCode = null;
					else
						entity.ProductServiceCode = Convert.ToString(value);
				}
			}
				
			public System.String ProductServiceDefaultWeight
			{
				get
				{
					System.Decimal? data = entity.ProductServiceDefaultWeight;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Parsed with Convert.ToDecimal in the current culture; empty text stores
					// null.
					if(value == null || value.Length == 0)
						entity.ProductServiceDefaultWeight = null;
					else
						entity.ProductServiceDefaultWeight = Convert.ToDecimal(value);
				}
			}
				
			public System.String ProductServiceDescription
			{
				get
				{
					System.String data = entity.ProductServiceDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceDescription = null;
					else
						entity.ProductServiceDescription = Convert.ToString(value);
				}
			}
				
			public System.String ProductServiceType
			{
				get
				{
					System.Int32? data = entity.ProductServiceType;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceType = null;
					else
						entity.ProductServiceType = Convert.ToInt32(value);
				}
			}
				
			public System.String GroupParentIdProductService
			{
				get
				{
					System.Int64? data = entity.GroupParentIdProductService;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.GroupParentIdProductService = null;
					else
						entity.GroupParentIdProductService = Convert.ToInt64(value);
				}
			}
				
			public System.String ProductServiceAka
			{
				get
				{
					System.String data = entity.ProductServiceAka;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceAka = null;
					else
						entity.ProductServiceAka = Convert.ToString(value);
				}
			}
				
			public System.String ProductServiceDefaultSalePrice
			{
				get
				{
					System.Decimal? data = entity.ProductServiceDefaultSalePrice;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceDefaultSalePrice = null;
					else
						entity.ProductServiceDefaultSalePrice = Convert.ToDecimal(value);
				}
			}
				
			public System.String ProductServiceDefaultCostPrice
			{
				get
				{
					System.Decimal? data = entity.ProductServiceDefaultCostPrice;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServiceDefaultCostPrice = null;
					else
						entity.ProductServiceDefaultCostPrice = Convert.ToDecimal(value);
				}
			}
				
			public System.String ProductServicePriority
			{
				get
				{
					System.Int32? data = entity.ProductServicePriority;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProductServicePriority = null;
					else
						entity.ProductServicePriority = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the entity whose properties this view reads and writes.
			/// </summary>
			private esProductService entity;
		}
		#endregion
	}
}
