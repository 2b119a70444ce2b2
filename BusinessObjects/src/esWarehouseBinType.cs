/*
 * Base entity for one WarehouseBinType row, built on EntitySpaces esEntity, that picks its SQL
 * connection by database group, loads a row by its Int64 key and exposes each column as a typed
 * property. Connection names come from SessionData using the group held in forceDatabaseGroup.
 * Loads run through a WarehouseBinTypeQuery that InitQuery wires to this entity's load callback
 * and connection. Typed properties read and write the base column store and raise
 * OnPropertyChanged only when the base setter reports a change. SetProperty and the nested
 * esStrings class let callers set values from strings or loosely typed objects, which are parsed
 * and passed back to the typed properties.
 */
namespace BusinessObjects
{
	using DataAccess;	
	using System;
	[Serializable]
	public abstract class esWarehouseBinType : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group used when resolving connection names. It starts at 0, so the constructor
		/// always resolves the ungrouped connection; another group takes effect only through
		/// ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0; /* 0 - No Group, 1, 2, 3 etc.. */

		/// <summary>
		/// Query cached by the Query property and replaced by each Load call.
		/// </summary>
		private WarehouseBinTypeQuery query;

		/// <summary>
		/// Excluded from serialization; the str property rebuilds the wrapper on its first access
		/// after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esWarehouseBinType()
		{		
			// The field initializer has already run, so this resolves with group 0, passing the
			// table name and the literal Constructor as context.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "Constructor");
		}

		/// <summary>
		/// Stores the group and re-resolves this entity's connection name for it. A query already
		/// built by the Query property keeps the connection name it copied earlier, so call this
		/// before the first use of Query if that query should follow the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;    
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Gets the value of the column with the given column name. 
		/// </summary>
		/// <param name="columnName">The name of the column to read the value from</param>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck makes of that value and the column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn( columnName), columnName);
		}		

		/// <summary>
		/// The load path follows the access type set on this entity's connection: DynamicSQL builds
		/// a WHERE query, and any other type calls the stored procedure. Returns the result of that
		/// load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idWarehouseBinType)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseBinType);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseBinType);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the access type instead of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idWarehouseBinType)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseBinType);
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseBinType);
		}

		private bool LoadByPrimaryKeyDynamic(long idWarehouseBinType)
		{
            // A fresh query is built instead of reusing the cached one, so conditions already
            // placed on Query do not carry into the key lookup.
            WarehouseBinTypeQuery query = new WarehouseBinTypeQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
		    // The entity adopts the query's connection name after ForceDataBaseGroup and
		    // ReadWriteDb have run, so the query and the entity use the same connection for this
		    // load.
		    query.ReadWriteDb();            
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdWarehouseBinType == idWarehouseBinType);
			// Load replaces the cached query with this one, so Query returns the key lookup
			// afterwards.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idWarehouseBinType)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The key is passed under the parameter name IdWarehouseBinType to the procedure named
			// by es.spLoadByPrimaryKey.
			parms.Add("IdWarehouseBinType",idWarehouseBinType);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}					
		
		/// <summary>
		/// Sets the properties of the entity from the provided IDictionary object.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied in the dictionary's own order. A non-string key fails the foreach
			// cast, and an unknown name throws from SetProperty, leaving the keys before it
			// already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the value for the provided property name. Attempts to circumvent strict typing.
		/// </summary>
		public override void SetProperty(string name, object value)
		{		
			// A name with no property in the metadata falls back to a column of that name held by
			// the entity; if there is none, an exception naming it is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else if (value == null || value is System.String)
			{
				// Null and string values go through the esStrings parsers, so "12.5" becomes the
				// decimal 12.5 under a culture whose decimal separator is a period, and null or
				// empty clears a nullable column. For IdWarehouseBinType, WarehouseBinTypeStatus
				// and WarehouseBinTypeCreatedDate, null or empty leaves the value unchanged.
				// Metadata names not listed in the switch are ignored.
				switch (name)
				{
					case "IdWarehouseBinType":
						this.str.IdWarehouseBinType = (string)value;
						break;
					case "IdClient":
						this.str.IdClient = (string)value;
						break;
					case "WarehouseBinTypeMaxWeight":
						this.str.WarehouseBinTypeMaxWeight = (string)value;
						break;
					case "WarehouseBinTypeMaxVolume":
						this.str.WarehouseBinTypeMaxVolume = (string)value;
						break;
					case "WarehouseBinTypeMaxQty":
						this.str.WarehouseBinTypeMaxQty = (string)value;
						break;
					case "WarehouseBinTypeLength":
						this.str.WarehouseBinTypeLength = (string)value;
						break;
					case "WarehouseBinTypeWidth":
						this.str.WarehouseBinTypeWidth = (string)value;
						break;
					case "WarehouseBinTypeHeight":
						this.str.WarehouseBinTypeHeight = (string)value;
						break;
					case "WarehouseBinTypeName":
						this.str.WarehouseBinTypeName = (string)value;
						break;
					case "IdWarehouse":
						this.str.IdWarehouse = (string)value;
						break;
					case "WarehouseBinTypeStatus":
						this.str.WarehouseBinTypeStatus = (string)value;
						break;
					case "WarehouseBinTypeCreatedDate":
						this.str.WarehouseBinTypeCreatedDate = (string)value;
						break;
					case "WarehouseBinTypeCreatedByIdUser":
						this.str.WarehouseBinTypeCreatedByIdUser = (string)value;
						break;
					default:
						break;
				}
			}
			else
			{
				// Only non-null, non-string values reach this switch. Each is assigned only when
				// its runtime type matches the property exactly, so an Int32 5 for IdClient is not
				// assigned, yet OnPropertyChanged is still raised for IdClient.
				switch (name)
				{
					case "IdWarehouseBinType": 			
						if (value == null || value is System.Int64)
							this.IdWarehouseBinType = (System.Int64) value;
						this.OnPropertyChanged("IdWarehouseBinType");
						break;
					case "IdClient": 			
						if (value == null || value is System.Int64)
							this.IdClient = (System.Nullable<Int64>) value;
						this.OnPropertyChanged("IdClient");
						break;
					case "WarehouseBinTypeMaxWeight": 			
						if (value == null || value is System.Decimal)
							this.WarehouseBinTypeMaxWeight = (System.Nullable<Decimal>) value;
						this.OnPropertyChanged("WarehouseBinTypeMaxWeight");
						break;
					case "WarehouseBinTypeMaxVolume": 			
						if (value == null || value is System.Decimal)
							this.WarehouseBinTypeMaxVolume = (System.Nullable<Decimal>) value;
						this.OnPropertyChanged("WarehouseBinTypeMaxVolume");
						break;
					case "WarehouseBinTypeMaxQty": 			
						if (value == null || value is System.Decimal)
							this.WarehouseBinTypeMaxQty = (System.Nullable<Decimal>) value;
						this.OnPropertyChanged("WarehouseBinTypeMaxQty");
						break;
					case "WarehouseBinTypeLength": 			
						if (value == null || value is System.Decimal)
							this.WarehouseBinTypeLength = (System.Nullable<Decimal>) value;
						this.OnPropertyChanged("WarehouseBinTypeLength");
						break;
					case "WarehouseBinTypeWidth": 			
						if (value == null || value is System.Decimal)
							this.WarehouseBinTypeWidth = (System.Nullable<Decimal>) value;
						this.OnPropertyChanged("WarehouseBinTypeWidth");
						break;
					case "WarehouseBinTypeHeight": 			
						if (value == null || value is System.Decimal)
							this.WarehouseBinTypeHeight = (System.Nullable<Decimal>) value;
						this.OnPropertyChanged("WarehouseBinTypeHeight");
						break;
					case "IdWarehouse": 			
						if (value == null || value is System.Int64)
							this.IdWarehouse = (System.Nullable<Int64>) value;
						this.OnPropertyChanged("IdWarehouse");
						break;
					case "WarehouseBinTypeStatus": 			
						if (value == null || value is System.Int32)
							this.WarehouseBinTypeStatus = (System.Int32) value;
						this.OnPropertyChanged("WarehouseBinTypeStatus");
						break;
					case "WarehouseBinTypeCreatedDate": 			
						if (value == null || value is System.DateTime)
							this.WarehouseBinTypeCreatedDate = (System.DateTime) value;
						this.OnPropertyChanged("WarehouseBinTypeCreatedDate");
						break;
					case "WarehouseBinTypeCreatedByIdUser": 			
						if (value == null || value is System.Int64)
							this.WarehouseBinTypeCreatedByIdUser = (System.Nullable<Int64>) value;
						this.OnPropertyChanged("WarehouseBinTypeCreatedByIdUser");
						break;
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.IdWarehouseBinType
		/// </summary>
		virtual public System.Int64 IdWarehouseBinType
		{
			get
			{
				// Reads through .Value, so this getter throws InvalidOperationException when the
				// column holds no value.
				return base.GetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.IdWarehouseBinType).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter reports that the value
				// changed. Every typed property below follows the same pattern.
				if(base.SetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.IdWarehouseBinType, value))
					this.OnPropertyChanged("IdWarehouseBinType");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeMaxWeight
		/// </summary>
		virtual public System.Nullable<decimal> WarehouseBinTypeMaxWeight
		{
			get
			{
				return base.GetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxWeight);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxWeight, value))
					this.OnPropertyChanged("WarehouseBinTypeMaxWeight");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeMaxVolume
		/// </summary>
		virtual public System.Nullable<decimal> WarehouseBinTypeMaxVolume
		{
			get
			{
				return base.GetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxVolume);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxVolume, value))
					this.OnPropertyChanged("WarehouseBinTypeMaxVolume");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeMaxQty
		/// </summary>
		virtual public System.Nullable<decimal> WarehouseBinTypeMaxQty
		{
			get
			{
				return base.GetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxQty);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxQty, value))
					this.OnPropertyChanged("WarehouseBinTypeMaxQty");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeLength
		/// </summary>
		virtual public System.Nullable<decimal> WarehouseBinTypeLength
		{
			get
			{
				return base.GetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeLength);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeLength, value))
					this.OnPropertyChanged("WarehouseBinTypeLength");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeWidth
		/// </summary>
		virtual public System.Nullable<decimal> WarehouseBinTypeWidth
		{
			get
			{
				return base.GetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeWidth);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeWidth, value))
					this.OnPropertyChanged("WarehouseBinTypeWidth");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeHeight
		/// </summary>
		virtual public System.Nullable<decimal> WarehouseBinTypeHeight
		{
			get
			{
				return base.GetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeHeight);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeHeight, value))
					this.OnPropertyChanged("WarehouseBinTypeHeight");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeName
		/// </summary>
		virtual public System.String WarehouseBinTypeName
		{
			get
			{
				// A null column reads as an empty string, so this getter never returns null.
				if (base.GetSystemString(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName) == null)
					return System.String.Empty;
				return base.GetSystemString(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName);
			}
			
			set
			{
				// Before storing, the value is cut to the column's CharacterMaxLength when
				// metadata exists and that length is positive. With a length of 50, a 60-character
				// name keeps its first 50 characters. With a length of 0 or less, or no metadata,
				// the value is stored as given.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WarehouseBinTypeMetadata.PropertyNames.WarehouseBinTypeName);
				if (colmeta != null)
				{
					int cml = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > cml && cml > 0)
					{
						value = value.Substring(0, cml);
					}
				}
				if(base.SetSystemString(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName, value))
					this.OnPropertyChanged("WarehouseBinTypeName");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.IdWarehouse
		/// </summary>
		virtual public System.Nullable<System.Int64> IdWarehouse
		{
			get
			{
				return base.GetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.IdWarehouse);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.IdWarehouse, value))
					this.OnPropertyChanged("IdWarehouse");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeStatus
		/// </summary>
		virtual public System.Int32 WarehouseBinTypeStatus
		{
			get
			{
				// As with IdWarehouseBinType, .Value makes this getter throw when no status is
				// stored.
				return base.GetSystemInt32(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeStatus, value))
					this.OnPropertyChanged("WarehouseBinTypeStatus");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeCreatedDate
		/// </summary>
		virtual public System.DateTime WarehouseBinTypeCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedDate).Value;
				// SqlDateTime.MinValue reads back as DateTime.MinValue. Together with the setter's
				// clamp, storing DateTime.MinValue reads back as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				// Dates earlier than the smallest SQL Server datetime are raised to
				// SqlDateTime.MinValue before storing, so DateTime.MinValue is saved as that
				// minimum and the getter maps it back.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedDate, value))
					this.OnPropertyChanged("WarehouseBinTypeCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to WarehouseBinType.WarehouseBinTypeCreatedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> WarehouseBinTypeCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedByIdUser, value))
					this.OnPropertyChanged("WarehouseBinTypeCreatedByIdUser");
			}
		}
		#region String Properties

		/// <summary>
		/// Hidden from designers and property grids. Creates one esStrings wrapper for this entity
		/// on first access and reuses it after that.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWarehouseBinType entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWarehouseBinType
			{
				get
				{
					System.Int64? data = entity.IdWarehouseBinType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored because the key property is not nullable.
					// Malformed text makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdWarehouseBinType = System.Convert.ToInt64(value);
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
					// Null or empty clears the column. The decimal, warehouse and user setters
					// below follow the same rule.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WarehouseBinTypeMaxWeight
			{
				get
				{
					System.Decimal? data = entity.WarehouseBinTypeMaxWeight;
					// Convert.ToString uses the current culture, so 12.5 reads back as "12,5"
					// under a culture whose decimal separator is a comma.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeMaxWeight = null;
					else
						entity.WarehouseBinTypeMaxWeight = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WarehouseBinTypeMaxVolume
			{
				get
				{
					System.Decimal? data = entity.WarehouseBinTypeMaxVolume;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeMaxVolume = null;
					else
						entity.WarehouseBinTypeMaxVolume = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WarehouseBinTypeMaxQty
			{
				get
				{
					System.Decimal? data = entity.WarehouseBinTypeMaxQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeMaxQty = null;
					else
						entity.WarehouseBinTypeMaxQty = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WarehouseBinTypeLength
			{
				get
				{
					System.Decimal? data = entity.WarehouseBinTypeLength;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeLength = null;
					else
						entity.WarehouseBinTypeLength = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WarehouseBinTypeWidth
			{
				get
				{
					System.Decimal? data = entity.WarehouseBinTypeWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeWidth = null;
					else
						entity.WarehouseBinTypeWidth = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WarehouseBinTypeHeight
			{
				get
				{
					System.Decimal? data = entity.WarehouseBinTypeHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeHeight = null;
					else
						entity.WarehouseBinTypeHeight = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WarehouseBinTypeName
			{
				get
				{
					System.String data = entity.WarehouseBinTypeName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, and the entity getter turns that null
					// back into an empty string.
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeName = null;
					else
						entity.WarehouseBinTypeName = System.Convert.ToString(value);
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
						entity.IdWarehouse = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WarehouseBinTypeStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseBinTypeStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty is ignored, as for the key, because status is a non-nullable
					// Int32.
					if(value != null && value.Length > 0)
						entity.WarehouseBinTypeStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String WarehouseBinTypeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseBinTypeCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed by Convert.ToDateTime under the current culture, then passed to the
					// entity setter, which clamps values below the SQL minimum.
					if(value != null && value.Length > 0)
						entity.WarehouseBinTypeCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String WarehouseBinTypeCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.WarehouseBinTypeCreatedByIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseBinTypeCreatedByIdUser = null;
					else
						entity.WarehouseBinTypeCreatedByIdUser = System.Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Back-reference set once in the constructor; every property reads and writes through
			/// it.
			/// </summary>
			private esWarehouseBinType entity;
		}
		#endregion
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Returns the metadata from WarehouseBinTypeMetadata.Meta, which SetProperty, the
				// name setter and GetColumnLength consult.
				return WarehouseBinTypeMetadata.Meta();
			}
		}	
		
		public WarehouseBinTypeQuery Query
		{
			get
			{
				// Built on first access with this entity's current connection name and wired by
				// InitQuery. Later reads return the same instance until Load replaces it.
				if (this.query == null)
				{
					this.query = new WarehouseBinTypeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);				
				}
				return this.query;
			}
		}
		
		public bool Load(WarehouseBinTypeQuery query)
		{			
			// UTC timestamps taken around the load go to LogDatabasePerformance with a row count
			// of 1 and the last SQL text, whether or not a row was found.
			DateTime before = System.DateTime.UtcNow;
			this.query = query;
			// InitQuery runs before the load so the query reports to this entity and has a
			// connection. Because this.query is already set, the Query getter returns this same
			// object.
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime after = System.DateTime.UtcNow;
			WarehouseBinType.LogDatabasePerformance(before, after, QueryTypes.Load, 1, Query.es.LastQuery);
			return success;
		}
		
		protected void InitQuery(WarehouseBinTypeQuery query)
		{
			// Results come back to this entity through its OnQueryLoaded callback.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The entity's connection is assigned only when the query has none, so a connection
			// already set on the query is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
		
		public int GetColumnLength(string columnName)
		{
			// Looks the name up among property names, not column names. Returns that property's
			// CharacterMaxLength, or 0 when no such property exists.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return (int)colmeta.CharacterMaxLength;
			}
			return 0;
		}
	}
}
