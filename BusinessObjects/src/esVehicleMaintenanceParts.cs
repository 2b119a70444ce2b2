/*
 * Defines an abstract EntitySpaces entity for one VehicleMaintenanceParts row. Typed properties
 * read and write column values through the esEntity base, the nested esStrings wrapper exposes the
 * same columns as text, and SetProperty sends name/value pairs to one or the other. The connection
 * name comes from DataAccess.SessionData and is recomputed when a database group is forced. The
 * lazily built Query copies that name only once, so ForceDataBaseGroup should run before Query is
 * first read. Primary-key loads use either a dynamic query or a stored procedure, depending on the
 * access type, and Load(query) times each run and logs it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleMaintenanceParts : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName. It stays 0, the int default, until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic hands it to each new query.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached query returned by Query. It is created on first read or replaced by Load(query).
		/// </summary>
		private VehicleMaintenancePartsQuery query;
		/// <summary>
		/// Because this field is NonSerialized, it is null after deserialization and str simply
		/// builds a new wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esVehicleMaintenanceParts()
		{

			// No group can have been forced yet, so the name is resolved with group 0. The two
			// string arguments identify the entity and the calling member.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"VehicleMaintenanceParts", "Constructor");
		}
		
		///<summary>
		/// Force a setting of the Database Group to use.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Enum.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputing the name here matters because Query copies es.Connection.Name only when
			// it first creates its query. A query built before this call keeps the old name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"VehicleMaintenanceParts", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// Passes the base column value together with its name to GlobalMetadata.GetColumnCheck
			// and returns whatever that call gives back.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		virtual public bool LoadByPrimaryKey(System.Int64 idVehicleMaintenanceParts)
		{
			// Follows the connection's configured access type. Any value other than DynamicSQL
			// takes the stored-procedure path. The result is true or false as returned by Load.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleMaintenanceParts);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleMaintenanceParts);
		}
		
		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the access type and the
		/// connection setting is ignored.
		/// </summary>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idVehicleMaintenanceParts)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleMaintenanceParts);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleMaintenanceParts);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleMaintenanceParts)
		{
			VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();	
			// The group is forced on the query first so that its connection name resolves against
			// the same group as this entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity, so the entity and the query
			// it loads through point at the same connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVehicleMaintenanceParts == idVehicleMaintenanceParts);
			// Load replaces the cached query with this one, so a later read of Query returns this
			// primary-key query.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleMaintenanceParts)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what the stored procedure expects. The key is passed
			// as an Int64.
			parms.Add("IdVehicleMaintenanceParts",idVehicleMaintenanceParts);
			// The procedure name comes from es.spLoadByPrimaryKey. This path goes through the base
			// Load overload, so it is not timed or logged the way Load(query) is.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts every key to string, so a non-string key throws
			// InvalidCastException. An unknown name throws part way through, leaving the
			// properties set before it already changed.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Names found in the property metadata go through the switches below. Names present
			// only as entity columns go to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings both take the text route through str. Null clears the nullable
				// columns. It leaves IdVehicleMaintenanceParts, VehicleMaintenancePartsCreatedDate
				// and VehicleMaintenancePartsStatus unchanged, because their text setters ignore
				// null and empty input.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdVehicleMaintenanceParts":
							// For example, the string "42" is parsed by Convert.ToInt64 into 42. A
							// non-numeric string throws FormatException.
							this.str.IdVehicleMaintenanceParts = (string)value;
							break;
						case "IdVehicleMaintenance":
							this.str.IdVehicleMaintenance = (string)value;
							break;
						case "VehicleMaintenancePartsCreatedDate":
							this.str.VehicleMaintenancePartsCreatedDate = (string)value;
							break;
						case "VehicleMaintenancePartsCreatedIdUser":
							this.str.VehicleMaintenancePartsCreatedIdUser = (string)value;
							break;
						case "VehicleMaintenancePartsCostExTax":
							this.str.VehicleMaintenancePartsCostExTax = (string)value;
							break;
						case "VehicleMaintenancePartsTax":
							this.str.VehicleMaintenancePartsTax = (string)value;
							break;
						case "VehicleMaintenancePartsTotal":
							this.str.VehicleMaintenancePartsTotal = (string)value;
							break;
						case "VehicleMaintenancePartsTitle":
							this.str.VehicleMaintenancePartsTitle = (string)value;
							break;
						case "VehicleMaintenancePartsDescription":
							this.str.VehicleMaintenancePartsDescription = (string)value;
							break;
						case "VehicleMaintenancePartsStatus":
							this.str.VehicleMaintenancePartsStatus = (string)value;
							break;
						case "IdVehicleMaintenancePartsCategory":
							this.str.IdVehicleMaintenancePartsCategory = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch, so the value == null
					// tests are never true here. A value of another type, such as an Int32 for an
					// Int64 column, skips the assignment but still raises OnPropertyChanged. Title
					// and Description have no case here, so non-string values for them are dropped
					// without an event.
					switch (name)
					{
						case "IdVehicleMaintenanceParts":
							if (value == null || value is System.Int64)
								this.IdVehicleMaintenanceParts = (System.Int64)value;
							// When the setter has already reported a change, this raises the event
							// a second time for the same assignment.
							OnPropertyChanged("IdVehicleMaintenanceParts");
							break;
						case "IdVehicleMaintenance":
							if (value == null || value is System.Int64)
								this.IdVehicleMaintenance = (System.Int64?)value;
							OnPropertyChanged("IdVehicleMaintenance");
							break;
						case "VehicleMaintenancePartsCreatedDate":
							if (value == null || value is System.DateTime)
								this.VehicleMaintenancePartsCreatedDate = (System.DateTime)value;
							OnPropertyChanged("VehicleMaintenancePartsCreatedDate");
							break;
						case "VehicleMaintenancePartsCreatedIdUser":
							if (value == null || value is System.Int64)
								this.VehicleMaintenancePartsCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("VehicleMaintenancePartsCreatedIdUser");
							break;
						case "VehicleMaintenancePartsCostExTax":
							if (value == null || value is System.Decimal)
								this.VehicleMaintenancePartsCostExTax = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenancePartsCostExTax");
							break;
						case "VehicleMaintenancePartsTax":
							if (value == null || value is System.Decimal)
								this.VehicleMaintenancePartsTax = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenancePartsTax");
							break;
						case "VehicleMaintenancePartsTotal":
							if (value == null || value is System.Decimal)
								this.VehicleMaintenancePartsTotal = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenancePartsTotal");
							break;
						case "VehicleMaintenancePartsStatus":
							if (value == null || value is System.Int32)
								this.VehicleMaintenancePartsStatus = (System.Int32)value;
							OnPropertyChanged("VehicleMaintenancePartsStatus");
							break;
						case "IdVehicleMaintenancePartsCategory":
							if (value == null || value is System.Int64)
								this.IdVehicleMaintenancePartsCategory = (System.Int64?)value;
							OnPropertyChanged("IdVehicleMaintenancePartsCategory");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for names that are missing from the property metadata but that the
				// entity reports as a column. The value goes to SetColumn without the typed casts
				// above.
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown as a plain Exception that carries the unmatched name, so callers cannot
				// catch it by a more specific type.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.IdVehicleMaintenanceParts
		/// </summary>
		virtual public System.Int64 IdVehicleMaintenanceParts
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when GetSystemInt64 returns
				// null, so this getter has no empty result.
				return base.GetSystemInt64("IdVehicleMaintenanceParts").Value;
			}
			
			set
			{
				// The change event fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdVehicleMaintenanceParts", value))
					OnPropertyChanged("IdVehicleMaintenanceParts");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.IdVehicleMaintenance
		/// </summary>
		virtual public System.Int64? IdVehicleMaintenance
		{
			get
			{
				return base.GetSystemInt64("IdVehicleMaintenance");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleMaintenance", value))
					OnPropertyChanged("IdVehicleMaintenance");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsCreatedDate
		/// </summary>
		virtual public System.DateTime VehicleMaintenancePartsCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("VehicleMaintenancePartsCreatedDate");
				// Maps the SQL Server datetime minimum back to DateTime.MinValue, undoing the
				// setter's clamp. A stored null still makes data.Value throw
				// InvalidOperationException.
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it. For example, setting
				// DateTime.MinValue stores the SQL minimum, and the getter then returns
				// DateTime.MinValue again.
				if (value < (DateTime) SqlDateTime.MinValue) value = (DateTime) SqlDateTime.MinValue;
				if(base.SetSystemDateTime("VehicleMaintenancePartsCreatedDate", value))
					OnPropertyChanged("VehicleMaintenancePartsCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsCreatedIdUser
		/// </summary>
		virtual public System.Int64? VehicleMaintenancePartsCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("VehicleMaintenancePartsCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("VehicleMaintenancePartsCreatedIdUser", value))
					OnPropertyChanged("VehicleMaintenancePartsCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsCostExTax
		/// </summary>
		virtual public System.Decimal? VehicleMaintenancePartsCostExTax
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenancePartsCostExTax");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenancePartsCostExTax", value))
					OnPropertyChanged("VehicleMaintenancePartsCostExTax");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsTax
		/// </summary>
		virtual public System.Decimal? VehicleMaintenancePartsTax
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenancePartsTax");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenancePartsTax", value))
					OnPropertyChanged("VehicleMaintenancePartsTax");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsTotal
		/// </summary>
		virtual public System.Decimal? VehicleMaintenancePartsTotal
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenancePartsTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenancePartsTotal", value))
					OnPropertyChanged("VehicleMaintenancePartsTotal");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsTitle
		/// </summary>
		virtual public System.String VehicleMaintenancePartsTitle
		{
			get
			{
				// A null column reads as string.Empty, so callers cannot tell null from empty
				// through this getter.
				if(base.GetSystemString("VehicleMaintenancePartsTitle") == null)
					return string.Empty;
				return base.GetSystemString("VehicleMaintenancePartsTitle");
			}
			
			set
			{
		
				// Use the MaxLength property to trim the string if necessary
				string tmpVal;
				tmpVal = value;
				// Metadata lookup that supplies the column's maximum length for trimming. If the
				// lookup returns null, the value is stored untrimmed.
				esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName("VehicleMaintenancePartsTitle");
				if(colMetadata != null)
				{
					// Trims only when a positive maximum is known. For example, with
					// CharacterMaxLength 50, a 60-character title keeps its first 50 characters. A
					// maximum of 0 means no trimming.
					if (colMetadata.CharacterMaxLength > 0 && value != null && value.Length > colMetadata.CharacterMaxLength)
						tmpVal = tmpVal.Substring(0,(int)colMetadata.CharacterMaxLength);
				}
				
				if(base.SetSystemString("VehicleMaintenancePartsTitle", tmpVal))
					OnPropertyChanged("VehicleMaintenancePartsTitle");
			}
		}
		
		virtual public System.String VehicleMaintenancePartsDescriptionOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column rather than the property, because the property turns null into
			// string.Empty and would never yield the default.
			if(base.GetSystemString("VehicleMaintenancePartsDescription") == null)
				return defaultValue;
			else
				return VehicleMaintenancePartsDescription;
		}

		virtual public Boolean VehicleMaintenancePartsDescriptionIsNull
		{
			get
			{
				// This is the only way to tell a null description from an empty one, since the
				// property getter maps both to string.Empty.
				return (base.GetSystemString("VehicleMaintenancePartsDescription") == null);
			}			
		}
			
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsDescription
		/// </summary>
		virtual public System.String VehicleMaintenancePartsDescription
		{
			get
			{
				if(base.GetSystemString("VehicleMaintenancePartsDescription") == null)
					return string.Empty;
				return base.GetSystemString("VehicleMaintenancePartsDescription");
			}
			
			set
			{
		
				// Use the MaxLength property to trim the string if necessary
				string tmpVal;
				tmpVal = value;
				esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName("VehicleMaintenancePartsDescription");
				if(colMetadata != null)
				{
					// Same trimming rule as the title: only a positive CharacterMaxLength shorter
					// than the value cuts it.
					if (colMetadata.CharacterMaxLength > 0 && value != null && value.Length > colMetadata.CharacterMaxLength)
						tmpVal = tmpVal.Substring(0,(int)colMetadata.CharacterMaxLength);
				}
				
				if(base.SetSystemString("VehicleMaintenancePartsDescription", tmpVal))
					OnPropertyChanged("VehicleMaintenancePartsDescription");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.VehicleMaintenancePartsStatus
		/// </summary>
		virtual public System.Int32 VehicleMaintenancePartsStatus
		{
			get
			{
				// Throws InvalidOperationException when GetSystemInt32 returns null, because the
				// property type is non-nullable.
				return base.GetSystemInt32("VehicleMaintenancePartsStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleMaintenancePartsStatus", value))
					OnPropertyChanged("VehicleMaintenancePartsStatus");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.IdVehicleMaintenancePartsCategory
		/// </summary>
		virtual public System.Int64? IdVehicleMaintenancePartsCategory
		{
			get
			{
				return base.GetSystemInt64("IdVehicleMaintenancePartsCategory");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleMaintenancePartsCategory", value))
					OnPropertyChanged("IdVehicleMaintenancePartsCategory");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceParts.IdClient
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
					OnPropertyChanged("IdClient");
			}
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built once per entity instance and then reused, so every caller of str shares
				// the same wrapper.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// Text view over the owning entity's columns. Getters format with Convert.ToString under
		/// the current culture, and setters parse with Convert. Setters assign through the entity's
		/// typed properties, so trimming, date clamping and change events still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esVehicleMaintenanceParts entity)
			{
				this.entity = entity;
			}	
			public System.String IdVehicleMaintenanceParts
			{
				get
				{
					// The entity property is non-nullable, so data is never null here. An unset
					// key makes the entity getter throw instead of this getter returning empty.
					System.Int64? data = entity.IdVehicleMaintenanceParts;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored rather than clearing the key, since the
					// property type cannot hold null.
					if(value != null && value.Length > 0)
						entity.IdVehicleMaintenanceParts = Convert.ToInt64(value);
				}
			}
				
			public System.String IdVehicleMaintenance
			{
				get
				{
					System.Int64? data = entity.IdVehicleMaintenance;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text clears the column. Any other text must parse as Int64 or
					// Convert throws FormatException; for example, "12" sets 12.
					if(value == null || value.Length == 0)
						entity.IdVehicleMaintenance = null;
					else
						entity.IdVehicleMaintenance = Convert.ToInt64(value);
				}
			}
				
			public System.String VehicleMaintenancePartsCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehicleMaintenancePartsCreatedDate;
					// Convert.ToString uses the current culture, so the text differs between
					// cultures. The clamped minimum shows as DateTime.MinValue's text.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing also follows the current culture. Empty input leaves the date
					// unchanged rather than clearing it.
					if(value != null && value.Length > 0)
						entity.VehicleMaintenancePartsCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String VehicleMaintenancePartsCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleMaintenancePartsCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleMaintenancePartsCreatedIdUser = null;
					else
						entity.VehicleMaintenancePartsCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String VehicleMaintenancePartsCostExTax
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenancePartsCostExTax;
					// Formatting uses the culture's decimal separator. Under a culture using '.',
					// a value of 12.5 reads as "12.5" and parses back to the same decimal.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleMaintenancePartsCostExTax = null;
					else
						entity.VehicleMaintenancePartsCostExTax = Convert.ToDecimal(value);
				}
			}
				
			public System.String VehicleMaintenancePartsTax
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenancePartsTax;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleMaintenancePartsTax = null;
					else
						entity.VehicleMaintenancePartsTax = Convert.ToDecimal(value);
				}
			}
				
			public System.String VehicleMaintenancePartsTotal
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenancePartsTotal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleMaintenancePartsTotal = null;
					else
						entity.VehicleMaintenancePartsTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String VehicleMaintenancePartsTitle
			{
				get
				{
					System.String data = entity.VehicleMaintenancePartsTitle;
					// The entity getter already turns null into string.Empty, so data is never
					// null here.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, which the entity getter then reads back as
					// string.Empty.
					if(value == null || value.Length == 0)
						entity.VehicleMaintenancePartsTitle = null;
					else
						entity.VehicleMaintenancePartsTitle = Convert.ToString(value);
				}
			}
				
			public System.String VehicleMaintenancePartsDescription
			{
				get
				{
					System.String data = entity.VehicleMaintenancePartsDescription;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.VehicleMaintenancePartsDescription = null;
					else
						entity.VehicleMaintenancePartsDescription = Convert.ToString(value);
				}
			}
				
			public System.String VehicleMaintenancePartsStatus
			{
				get
				{
					System.Int32? data = entity.VehicleMaintenancePartsStatus;
					// The non-nullable status is lifted to Int32?, so the empty-string branch is
					// never taken.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input leaves the status unchanged. Other text must parse as
					// Int32.
					if(value != null && value.Length > 0)
						entity.VehicleMaintenancePartsStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdVehicleMaintenancePartsCategory
			{
				get
				{
					System.Int64? data = entity.IdVehicleMaintenancePartsCategory;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdVehicleMaintenancePartsCategory = null;
					else
						entity.IdVehicleMaintenancePartsCategory = Convert.ToInt64(value);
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
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// Back reference to the owning entity. All reads and writes go through its typed
			/// properties.
			/// </summary>
			private esVehicleMaintenanceParts entity;
		}

		override protected IMetadata Meta
		{
			get
			{
				// Fetched from VehicleMaintenancePartsMetadata.Meta() on each access. SetProperty,
				// string trimming and GetColumnLength all depend on it.
				return VehicleMaintenancePartsMetadata.Meta();
			}
		}
		
		public VehicleMaintenancePartsQuery Query
		{
			get
			{
				// Created once, using the connection name current at that moment. A later
				// ForceDataBaseGroup does not update it.
				if(this.query == null)
				{
					this.query = new VehicleMaintenancePartsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Attaches the load callback and, if needed, the entity's connection.
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(VehicleMaintenancePartsQuery query)
		{
			// Start time for the performance log, in UTC so the duration is unaffected by local
			// clock changes.
			DateTime dtStart = DateTime.UtcNow;
			// Replaces the cached query, so the Query read below returns this object instead of
			// building a new one.
			this.query = query;
			this.InitQuery(this.query);
			// Runs through the same Query property that callers see, so the query used here is the
			// one stored in this.query.
			bool retVal = this.Query.Load();
			DateTime dtStop = DateTime.UtcNow;
			// Logs start and stop times with a count of 1 and the query's LastQuery. The cast
			// gives access to the es member of esDynamicQuerySerializable.
			VehicleMaintenanceParts.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return retVal;
		}
		
		protected void InitQuery(VehicleMaintenancePartsQuery query)
		{
			// Hooks this entity's OnQueryLoaded as the query's load callback, so each InitQuery
			// call overwrites any callback set earlier.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept. Only a query without one borrows the
			// entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		public int GetColumnLength(string columnName)
		{
			// Returns 0 for a name the metadata does not know. Otherwise it returns
			// CharacterMaxLength cast to int.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
				return (int)col.CharacterMaxLength;
			else
				return 0;
		}
	}
}
