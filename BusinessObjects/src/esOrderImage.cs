/*
 * Maps one OrderImage database row onto typed properties for the EntitySpaces framework, with a
 * nested string view, name-based setters and loading by primary key. A connection name is resolved
 * from session data when the entity is built, and again whenever a database group is forced. That
 * name is copied into the queries the entity creates. Loading goes through either a dynamic query,
 * built with the same group and switched with ReadWriteDb, or the stored procedure named by
 * es.spLoadByPrimaryKey, depending on the access type. Typed setters clamp dates to the SQL Server
 * minimum and clip strings to the column's maximum length before storing them, and they raise a
 * change notification only when the base setter returns true.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	/// <summary>
	/// Abstract base for the OrderImage entity. It is serializable, so the cached query field is
	/// serialized with it, while the string view is rebuilt on demand after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esOrderImage : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to every dynamic query. It keeps the int
		/// default of 0 until ForceDataBaseGroup assigns it, so the constructor always resolves its
		/// connection with group 0.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Sets the connection name before any query or load can read it. Query and
		/// LoadByPrimaryKeyDynamic both copy es.Connection.Name.
		/// </summary>
		public esOrderImage()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderImage", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first so the next line resolves the name with the new value. A
			// query already cached in the query field keeps the name it copied when it was
			// created.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderImage", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Passes both the base framework's value and the column name to
		/// GlobalMetadata.GetColumnCheck and returns its result. This method is not marked
		/// override, so it hides the base member and callers typed as esEntity still reach the base
		/// GetColumn.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(System.Int64 idOrderImage)
		{
			// The load path is picked from the access type configured on the entity's current
			// connection. DynamicSQL builds a query, and every other value calls the stored
			// procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idOrderImage);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idOrderImage);
		}

        /// <summary>
        /// Same dispatch as the overload above, except that the caller chooses the access type and
        /// the connection's configured SqlAccessType is ignored.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idOrderImage)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idOrderImage);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idOrderImage);
        }
        
		private bool LoadByPrimaryKeyDynamic(System.Int64 idOrderImage)
		{
			OrderImageQuery query = new OrderImageQuery();
			// Carries the entity's forced group into the query so that both resolve their
			// connection with the same group.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			// ReadWriteDb runs before the name is copied on the next line, so the entity takes
			// whatever connection name the query holds once that call returns.
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so a query it creates later through
			// Query uses the same name as this load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdOrderImage == idOrderImage);
			// Goes through the typed Load below, which wires the callback, keeps the query as
			// this.query and logs the timing.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idOrderImage)
		{
			esParameters parms = new esParameters();
			// Passes the key as a named parameter. This path calls base.Load directly, so unlike
			// the dynamic path it is not timed or logged.
			parms.Add("IdOrderImage",idOrderImage);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties	
	
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. The
		/// foreach casts every key to string, so a non-string key throws InvalidCastException. An
		/// unknown name throws from SetProperty, and any entries applied before it stay in place.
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
			// Known names are routed by the value's runtime type. Null or string values go through
			// the esStrings view, which parses the text into the column type. Any other value is
			// cast directly, but only if its type matches the column.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value always takes this branch. For example, SetProperty("IdOrder", null)
				// clears IdOrder through str. SetProperty("IdOrderImage", null) leaves the key
				// unchanged, because that string setter ignores null and empty text.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Empty text is treated like null by the esStrings setters. Text that does
						// not parse, such as "abc" for IdOrder, throws FormatException from
						// Convert.
						case "IdOrderImage": this.str.IdOrderImage = (string)value; break;	
						case "IdOrder": this.str.IdOrder = (string)value; break;	
						case "IdOrderDetail": this.str.IdOrderDetail = (string)value; break;	
						case "OrderImageCreatedDate": this.str.OrderImageCreatedDate = (string)value; break;	
						case "OrderImageCreatedBy": this.str.OrderImageCreatedBy = (string)value; break;	
						case "IdUser": this.str.IdUser = (string)value; break;	
						case "OrderImageStatus": this.str.OrderImageStatus = (string)value; break;	
						case "OrderImageLat": this.str.OrderImageLat = (string)value; break;	
						case "OrderImageLong": this.str.OrderImageLong = (string)value; break;	
						case "OrderImageAddVia": this.str.OrderImageAddVia = (string)value; break;	
						case "OrderImageType": this.str.OrderImageType = (string)value; break;	
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;	
						case "OrderImageReplicationStatus": this.str.OrderImageReplicationStatus = (string)value; break;	
						case "OrderImageLatLongReadTime": this.str.OrderImageLatLongReadTime = (string)value; break;	
						case "IdDevice": this.str.IdDevice = (string)value; break;	
						case "OrderUniqueDeviceKey": this.str.OrderUniqueDeviceKey = (string)value; break;	
						case "OrderImageCreatedIdTimeZone": this.str.OrderImageCreatedIdTimeZone = (string)value; break;	
						case "OrderImageInternalImport": this.str.OrderImageInternalImport = (string)value; break;	
						case "OrderImageIdImportRule": this.str.OrderImageIdImportRule = (string)value; break;	
						case "OrderImageApiImportTag": this.str.OrderImageApiImportTag = (string)value; break;	
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. Columns stored as
					// strings have no case here, so a non-string value for one of them, such as an
					// int for OrderImageStatus, is dropped without error.
					switch (name)
					{
						case "IdOrderImage":
							// A value of another type, such as a boxed int 5 for this Int64 key,
							// is not assigned, yet the notification below is still raised.
							if (value == null || value is System.Int64)
								this.IdOrderImage = (System.Int64)value;
							// This notification is raised in addition to the one the property
							// setter raises when SetSystemInt64 returns true, so a successful
							// typed set can notify twice.
							this.OnPropertyChanged("IdOrderImage");
							break;
						case "IdOrder":
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Int64?)value;
							this.OnPropertyChanged("IdOrder");
							break;
						case "IdOrderDetail":
							if (value == null || value is System.Int64)
								this.IdOrderDetail = (System.Int64?)value;
							this.OnPropertyChanged("IdOrderDetail");
							break;
						case "OrderImageCreatedDate":
							if (value == null || value is System.DateTime)
								this.OrderImageCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("OrderImageCreatedDate");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							this.OnPropertyChanged("IdUser");
							break;
						case "IdFileLocation":
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							this.OnPropertyChanged("IdFileLocation");
							break;
						case "OrderImageReplicationStatus":
							// This column is Int32, so a boxed Int64 value fails the check and is
							// not assigned.
							if (value == null || value is System.Int32)
								this.OrderImageReplicationStatus = (System.Int32?)value;
							this.OnPropertyChanged("OrderImageReplicationStatus");
							break;
						case "OrderImageLatLongReadTime":
							if (value == null || value is System.DateTime)
								this.OrderImageLatLongReadTime = (System.DateTime?)value;
							this.OnPropertyChanged("OrderImageLatLongReadTime");
							break;
						case "IdDevice":
							if (value == null || value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							this.OnPropertyChanged("IdDevice");
							break;
						case "OrderImageCreatedIdTimeZone":
							if (value == null || value is System.Int64)
								this.OrderImageCreatedIdTimeZone = (System.Int64?)value;
							this.OnPropertyChanged("OrderImageCreatedIdTimeZone");
							break;
						case "OrderImageInternalImport":
							if (value == null || value is System.Boolean)
								this.OrderImageInternalImport = (System.Boolean?)value;
							this.OnPropertyChanged("OrderImageInternalImport");
							break;
						case "OrderImageIdImportRule":
							if (value == null || value is System.Int64)
								this.OrderImageIdImportRule = (System.Int64?)value;
							this.OnPropertyChanged("OrderImageIdImportRule");
							break;
					}
				}
			}
			else
			{	
				// For names outside the metadata, base.ContainsColumn decides whether a raw set is
				// possible. This path applies no clipping, clamping or change notification of its
				// own.
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value); 
				}
				else
				{
					// The message carries the requested name, for example "SetProperty Error:
					// 'Foo' not found".
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.IdOrderImage
		/// </summary>
		virtual public System.Int64 IdOrderImage
		{
			get
			{
				// The nullable is unwrapped with .Value, so reading the key throws
				// InvalidOperationException when the stored value is null.
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.IdOrderImage).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.IdOrderImage, value))
					this.OnPropertyChanged("IdOrderImage");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.IdOrder
		/// </summary>
		virtual public System.Int64? IdOrder
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.IdOrder);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.IdOrder, value))
					this.OnPropertyChanged("IdOrder");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.IdOrderDetail
		/// </summary>
		virtual public System.Int64? IdOrderDetail
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.IdOrderDetail);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.IdOrderDetail, value))
					this.OnPropertyChanged("IdOrderDetail");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageCreatedDate
		/// </summary>
		virtual public System.DateTime OrderImageCreatedDate
		{
			get
			{
				// A null stored value throws at data.Value on the next line, because this
				// property's type is not nullable.
				System.DateTime? data = base.GetSystemDateTime(OrderImageMetadata.ColumnNames.OrderImageCreatedDate);
				// A stored SQL Server minimum date (1753-01-01) is reported as DateTime.MinValue,
				// which undoes the clamp in the setter.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Make sure we're not setting this less than SQL DateMin because then it's invalid
				System.DateTime? temp = value;				
				// Worked example: assigning DateTime.MinValue (0001-01-01) compares below
				// 1753-01-01, so 1753-01-01 is stored, and the getter then returns
				// DateTime.MinValue again. Any date on or after 1753-01-01 is stored unchanged.
				System.DateTime? min = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if (temp < min)
				{
					min = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					value = (System.DateTime)min;
				}
				
				if(base.SetSystemDateTime(OrderImageMetadata.ColumnNames.OrderImageCreatedDate, value))
					this.OnPropertyChanged("OrderImageCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageCreatedBy
		/// </summary>
		virtual public System.String OrderImageCreatedBy
		{
			get
			{
				// The column is read twice and null is mapped to an empty string, so callers
				// cannot tell null from empty through this getter.
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageCreatedBy) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageCreatedBy);
			}
			
			set
			{
				// The column is looked up by property name. If the metadata has no entry, the
				// value is stored without clipping.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageCreatedBy);
				if(colmeta != null)
				{
					// Example: with a maximum of 50, a 60-character value keeps its first 50
					// characters. A maximum of 0 or less, or a null value, skips clipping, and the
					// cut is silent.
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageCreatedBy, value))
					this.OnPropertyChanged("OrderImageCreatedBy");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.IdUser, value))
					this.OnPropertyChanged("IdUser");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageStatus
		/// </summary>
		virtual public System.String OrderImageStatus
		{
			get
			{
				// Like OrderImageCreatedBy, this column has no IsNull companion, so null and empty
				// read the same.
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageStatus) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageStatus);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageStatus);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageStatus, value))
					this.OnPropertyChanged("OrderImageStatus");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageLat
		/// </summary>
		virtual public System.String OrderImageLat
		{
			get
			{
				// Null is returned as an empty string. Use OrderImageLatIsNull or
				// OrderImageLatOrDefaultValue to tell a missing value from an empty one.
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageLat) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageLat);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageLat);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageLat, value))
					this.OnPropertyChanged("OrderImageLat");
			}
		}		
		
		virtual public System.String OrderImageLatOrDefaultValue(System.String defaultValue)
		{
			// Falls back only when the stored value is null. For example,
			// OrderImageLatOrDefaultValue("0") gives "0" for null, but "" when an empty string is
			// stored.
			return this.OrderImageLatIsNull ? defaultValue : this.OrderImageLat;
		}
		/// <summary>
		/// Called by OrderImageLatOrDefaultValue
		/// </summary>
		virtual public bool OrderImageLatIsNull
		{
			get
			{
				// Checks the raw stored value, before the getter maps null to an empty string.
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageLat) == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageLong
		/// </summary>
		virtual public System.String OrderImageLong
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageLong) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageLong);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageLong);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageLong, value))
					this.OnPropertyChanged("OrderImageLong");
			}
		}		
		
		virtual public System.String OrderImageLongOrDefaultValue(System.String defaultValue)
		{
			// Uses the same null-only fallback as OrderImageLatOrDefaultValue.
			return this.OrderImageLongIsNull ? defaultValue : this.OrderImageLong;
		}
		/// <summary>
		/// Called by OrderImageLongOrDefaultValue
		/// </summary>
		virtual public bool OrderImageLongIsNull
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageLong) == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageAddVia
		/// </summary>
		virtual public System.String OrderImageAddVia
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageAddVia) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageAddVia);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageAddVia);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageAddVia, value))
					this.OnPropertyChanged("OrderImageAddVia");
			}
		}		
		
		virtual public System.String OrderImageAddViaOrDefaultValue(System.String defaultValue)
		{
			// Setting "" through str stores null, so it reads back here as defaultValue. Assigning
			// "" to the property directly stores an empty string, which is returned as is.
			return this.OrderImageAddViaIsNull ? defaultValue : this.OrderImageAddVia;
		}
		/// <summary>
		/// Called by OrderImageAddViaOrDefaultValue
		/// </summary>
		virtual public bool OrderImageAddViaIsNull
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageAddVia) == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageType
		/// </summary>
		virtual public System.String OrderImageType
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageType) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageType);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageType);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageType, value))
					this.OnPropertyChanged("OrderImageType");
			}
		}		
		
		virtual public System.String OrderImageTypeOrDefaultValue(System.String defaultValue)
		{
			// A stored empty string counts as present and is returned rather than defaultValue.
			return this.OrderImageTypeIsNull ? defaultValue : this.OrderImageType;
		}
		/// <summary>
		/// Called by OrderImageTypeOrDefaultValue
		/// </summary>
		virtual public bool OrderImageTypeIsNull
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageType) == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.IdFileLocation, value))
					this.OnPropertyChanged("IdFileLocation");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageReplicationStatus
		/// </summary>
		virtual public System.Int32? OrderImageReplicationStatus
		{
			get
			{
				// This column is Int32, unlike the Int64 identifier columns, and SetProperty and
				// str convert to Int32 to match it.
				return base.GetSystemInt32(OrderImageMetadata.ColumnNames.OrderImageReplicationStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(OrderImageMetadata.ColumnNames.OrderImageReplicationStatus, value))
					this.OnPropertyChanged("OrderImageReplicationStatus");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageLatLongReadTime
		/// </summary>
		virtual public System.DateTime? OrderImageLatLongReadTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(OrderImageMetadata.ColumnNames.OrderImageLatLongReadTime);
				// Null passes through as null. Only a stored SQL minimum date is translated to
				// DateTime.MinValue, the same translation OrderImageCreatedDate uses.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (System.DateTime?)System.DateTime.MinValue : (System.DateTime?)data;
			}
			
			set
			{
				// Make sure we're not setting this less than SQL DateMin because then it's invalid
				System.DateTime? temp = value;				
				System.DateTime? min = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// When the value is null the lifted comparison is false, so null is stored as null
				// rather than clamped. Earlier non-null dates become 1753-01-01.
				if (temp < min)
				{
					min = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					value = (System.DateTime?)min;
				}
				
				if(base.SetSystemDateTime(OrderImageMetadata.ColumnNames.OrderImageLatLongReadTime, value))
					this.OnPropertyChanged("OrderImageLatLongReadTime");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.IdDevice
		/// </summary>
		virtual public System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.IdDevice);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.IdDevice, value))
					this.OnPropertyChanged("IdDevice");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderUniqueDeviceKey
		/// </summary>
		virtual public System.String OrderUniqueDeviceKey
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderUniqueDeviceKey) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderUniqueDeviceKey);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderUniqueDeviceKey);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderUniqueDeviceKey, value))
					this.OnPropertyChanged("OrderUniqueDeviceKey");
			}
		}		
		
		virtual public System.String OrderUniqueDeviceKeyOrDefaultValue(System.String defaultValue)
		{
			// Falls back only for a stored null. An empty key stored through the typed property is
			// returned as empty.
			return this.OrderUniqueDeviceKeyIsNull ? defaultValue : this.OrderUniqueDeviceKey;
		}
		/// <summary>
		/// Called by OrderUniqueDeviceKeyOrDefaultValue
		/// </summary>
		virtual public bool OrderUniqueDeviceKeyIsNull
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderUniqueDeviceKey) == null;
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageCreatedIdTimeZone
		/// </summary>
		virtual public System.Int64? OrderImageCreatedIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.OrderImageCreatedIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.OrderImageCreatedIdTimeZone, value))
					this.OnPropertyChanged("OrderImageCreatedIdTimeZone");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageInternalImport
		/// </summary>
		virtual public System.Boolean? OrderImageInternalImport
		{
			get
			{
				// Nullable, so a missing value is kept distinct from false.
				return base.GetSystemBoolean(OrderImageMetadata.ColumnNames.OrderImageInternalImport);
			}
			
			set
			{
				if(base.SetSystemBoolean(OrderImageMetadata.ColumnNames.OrderImageInternalImport, value))
					this.OnPropertyChanged("OrderImageInternalImport");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageIdImportRule
		/// </summary>
		virtual public System.Int64? OrderImageIdImportRule
		{
			get
			{
				return base.GetSystemInt64(OrderImageMetadata.ColumnNames.OrderImageIdImportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderImageMetadata.ColumnNames.OrderImageIdImportRule, value))
					this.OnPropertyChanged("OrderImageIdImportRule");
			}
		}
		
		/// <summary>
		/// Maps to OrderImage.OrderImageApiImportTag
		/// </summary>
		virtual public System.String OrderImageApiImportTag
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageApiImportTag) == null ? System.String.Empty : base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageApiImportTag);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderImageMetadata.PropertyNames.OrderImageApiImportTag);
				if(colmeta != null)
				{
					int nChars = (int)colmeta.CharacterMaxLength;
					// This will auto clip the Value before setting the backend
					if (value != null && value.Length > nChars && nChars > 0) 
						value = value.Substring(0, nChars);
				}				
				
				if(base.SetSystemString(OrderImageMetadata.ColumnNames.OrderImageApiImportTag, value))
					this.OnPropertyChanged("OrderImageApiImportTag");
			}
		}		
		
		virtual public System.String OrderImageApiImportTagOrDefaultValue(System.String defaultValue)
		{
			// Uses the same null-only fallback as the other OrDefaultValue members.
			return this.OrderImageApiImportTagIsNull ? defaultValue : this.OrderImageApiImportTag;
		}
		/// <summary>
		/// Called by OrderImageApiImportTagOrDefaultValue
		/// </summary>
		virtual public bool OrderImageApiImportTagIsNull
		{
			get
			{
				return base.GetSystemString(OrderImageMetadata.ColumnNames.OrderImageApiImportTag) == null;
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Hidden from property grids. The view is created on first use and then reused. Its
		/// backing field is NonSerialized, so after deserialization it starts null and is rebuilt
		/// here on the next access.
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
		/// Every getter formats its typed property with Convert.ToString, and every setter parses
		/// text with Convert and assigns it through the typed property, so clipping, date clamping
		/// and notification still apply. Formatting and parsing follow the current culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esOrderImage entity)
			{
				// Holds a reference to the owning entity, so every write lands on that entity.
				this.entity = entity;
			}

			public System.String IdOrderImage
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.IdOrderImage;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The key is not nullable, so null or empty text is ignored and the current
					// key stays. Other text must parse as Int64: "42" sets 42, while "4.2" throws
					// FormatException.
					if( value != null && value.Length > 0)
					{	
						entity.IdOrderImage = Convert.ToInt64(value);
					}
				}
			}

			public System.String IdOrder
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.IdOrder;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// This column is nullable, so null and empty text both clear it to null.
					if( value == null || value.Length == 0)
						entity.IdOrder = null;
					else
					{	
						entity.IdOrder = Convert.ToInt64(value);
					}
				}
			}

			public System.String IdOrderDetail
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.IdOrderDetail;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.IdOrderDetail = null;
					else
					{	
						entity.IdOrderDetail = Convert.ToInt64(value);
					}
				}
			}

			public System.String OrderImageCreatedDate
			{
				get
				{	
					System.Nullable<System.DateTime> data = entity.OrderImageCreatedDate;
					// Formatted with the current culture's date pattern. A stored SQL minimum date
					// comes out as the text of DateTime.MinValue, because the typed getter maps it
					// first.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Like the key, this date is not nullable, so empty text leaves it unchanged.
					// Parsed dates still pass through the typed setter's 1753 clamp.
					if( value != null && value.Length > 0)
					{	
						entity.OrderImageCreatedDate = Convert.ToDateTime(value);
					}
				}
			}

			public System.String OrderImageCreatedBy
			{
				get
				{	
					System.String data = entity.OrderImageCreatedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, so clearing through this view stores null, while
					// assigning "" to the typed property stores an empty string.
					if( value == null || value.Length == 0)
						entity.OrderImageCreatedBy = null;
					else
					{	
						// Clipping to the column length happens in the typed setter, not here.
						entity.OrderImageCreatedBy = Convert.ToString(value);
					}
				}
			}

			public System.String IdUser
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.IdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.IdUser = null;
					else
					{	
						entity.IdUser = Convert.ToInt64(value);
					}
				}
			}

			public System.String OrderImageStatus
			{
				get
				{	
					System.String data = entity.OrderImageStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageStatus = null;
					else
					{	
						entity.OrderImageStatus = Convert.ToString(value);
					}
				}
			}

			public System.String OrderImageLat
			{
				get
				{	
					System.String data = entity.OrderImageLat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageLat = null;
					else
					{	
						entity.OrderImageLat = Convert.ToString(value);
					}
				}
			}

			public System.String OrderImageLong
			{
				get
				{	
					System.String data = entity.OrderImageLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageLong = null;
					else
					{	
						entity.OrderImageLong = Convert.ToString(value);
					}
				}
			}

			public System.String OrderImageAddVia
			{
				get
				{	
					System.String data = entity.OrderImageAddVia;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageAddVia = null;
					else
					{	
						entity.OrderImageAddVia = Convert.ToString(value);
					}
				}
			}

			public System.String OrderImageType
			{
				get
				{	
					System.String data = entity.OrderImageType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageType = null;
					else
					{	
						entity.OrderImageType = Convert.ToString(value);
					}
				}
			}

			public System.String IdFileLocation
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.IdFileLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
					{	
						entity.IdFileLocation = Convert.ToInt64(value);
					}
				}
			}

			public System.String OrderImageReplicationStatus
			{
				get
				{	
					System.Nullable<System.Int32> data = entity.OrderImageReplicationStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageReplicationStatus = null;
					else
					{	
						// Parsed as Int32, so text outside the Int32 range, such as "3000000000",
						// throws OverflowException.
						entity.OrderImageReplicationStatus = Convert.ToInt32(value);
					}
				}
			}

			public System.String OrderImageLatLongReadTime
			{
				get
				{	
					System.Nullable<System.DateTime> data = entity.OrderImageLatLongReadTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageLatLongReadTime = null;
					else
					{	
						// Parsed under the current culture, and an early date is then clamped to
						// 1753-01-01 by the typed setter.
						entity.OrderImageLatLongReadTime = Convert.ToDateTime(value);
					}
				}
			}

			public System.String IdDevice
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.IdDevice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.IdDevice = null;
					else
					{	
						entity.IdDevice = Convert.ToInt64(value);
					}
				}
			}

			public System.String OrderUniqueDeviceKey
			{
				get
				{	
					System.String data = entity.OrderUniqueDeviceKey;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderUniqueDeviceKey = null;
					else
					{	
						entity.OrderUniqueDeviceKey = Convert.ToString(value);
					}
				}
			}

			public System.String OrderImageCreatedIdTimeZone
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.OrderImageCreatedIdTimeZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageCreatedIdTimeZone = null;
					else
					{	
						entity.OrderImageCreatedIdTimeZone = Convert.ToInt64(value);
					}
				}
			}

			public System.String OrderImageInternalImport
			{
				get
				{	
					System.Nullable<System.Boolean> data = entity.OrderImageInternalImport;
					// Yields "True" or "False" from Boolean formatting, or an empty string for
					// null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageInternalImport = null;
					else
					{	
						// Convert.ToBoolean accepts only "True" or "False", ignoring case and
						// surrounding white space. Text such as "1" or "yes" throws
						// FormatException.
						entity.OrderImageInternalImport = Convert.ToBoolean(value);
					}
				}
			}

			public System.String OrderImageIdImportRule
			{
				get
				{	
					System.Nullable<System.Int64> data = entity.OrderImageIdImportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageIdImportRule = null;
					else
					{	
						entity.OrderImageIdImportRule = Convert.ToInt64(value);
					}
				}
			}

			public System.String OrderImageApiImportTag
			{
				get
				{	
					System.String data = entity.OrderImageApiImportTag;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)
						entity.OrderImageApiImportTag = null;
					else
					{	
						entity.OrderImageApiImportTag = Convert.ToString(value);
					}
				}
			}

			/// <summary>
			/// The owning entity, set once by the constructor.
			/// </summary>
			private esOrderImage entity;
		}
		#endregion
		
		#region IEsEntity Members

		protected override IMetadata Meta
		{
			get
			{
				// This metadata is shared by the string setters, SetProperty and GetColumnLength
				// for looking up columns by property name.
				return OrderImageMetadata.Meta();
			}
		}

		#endregion
		
		#region Query Logic
		
		public OrderImageQuery Query
		{
			get
			{				
				// Built lazily, copying the entity's connection name at that moment. Load(query)
				// replaces it, so after a dynamic load this returns the query that was loaded.
				if (this.query == null)
				{
					this.query = new OrderImageQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(OrderImageQuery query)
		{
			// The start time is taken before InitQuery and the load, so the logged interval covers
			// both.
			System.DateTime queryStart = DateTime.UtcNow;
			
			// The supplied query replaces any cached one, so Query below returns this same object
			// instead of building a new one.
			this.query = query;							
				
			InitQuery(this.query);

			bool retVal = Query.Load();

			System.DateTime queryStop = DateTime.UtcNow;						
			// Runs only after Load returns, so nothing is logged if Load throws. The executed
			// query text is read through the serializable query interface.
			OrderImage.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 				
			
			return retVal;
		}
		
		#endregion

		protected void InitQuery(OrderImageQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it. Only a query without one is given
			// the entity's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}

		/// <summary>
		/// Looks the name up as a property name, despite the parameter's name, and returns 0 when
		/// no column matches. A maximum of 0 also turns off clipping in the string setters.
		/// </summary>
		public int GetColumnLength(string columnName) { esColumnMetadata metaData = this.Meta.Columns.FindByPropertyName(columnName);  return (metaData != null) ? (int)metaData.CharacterMaxLength : 0; }

		#region Private Variables
		/// <summary>
		/// Cached by Query and replaced by Load. It is not marked NonSerialized, so it is
		/// serialized with the entity.
		/// </summary>
		private OrderImageQuery query;
		[NonSerialized]
		private esStrings esstrings;

		#endregion
	}
}
