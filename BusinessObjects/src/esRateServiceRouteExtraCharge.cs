/*
 * Defines an abstract EntitySpaces entity over one table row, with typed properties that read and
 * write named columns through the esEntity base, a string view (esStrings) that parses and formats
 * those properties as text, and query-based loading. The constructor and ForceDataBaseGroup pick
 * the connection name from SessionData, and that name is copied into each query this entity
 * builds. Loads run either as a dynamic query or as a stored procedure, chosen by access type.
 * Load(query) makes the given query the entity's cached Query and logs how long it took.
 * SetProperty routes string or null input through the esStrings view and typed input straight to
 * the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base holding the column mapping and load logic; the concrete
	/// RateServiceRouteExtraCharge type is what gets instantiated, and its static
	/// LogDatabasePerformance is called from Load.
	/// </summary>
	[Serializable]
	abstract public class esRateServiceRouteExtraCharge : EntitySpaces.Core.esEntity
	{
		public esRateServiceRouteExtraCharge()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the name is resolved for the default group; the last two arguments are the table
			// name and a caller tag.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceRouteExtraCharge", "Constructor");
		}

		/// <summary>
		/// Stores the group and resolves the connection name again for it. Call it before the first
		/// use of Query, because Query copies the connection name only once, when it first creates
		/// its cached query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal; 
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup, "RateServiceRouteExtraCharge", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName and to each query built by
		/// LoadByPrimaryKeyDynamic; 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Returns the base column value after passing it, together with the column name, through
		/// GlobalMetadata.GetColumnCheck, so the caller gets whatever that check returns rather
		/// than the raw value.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// using EntitySpaces.esSqlAccessType.Default.
		/// </summary>
		/// <param name="idRateServiceRouteExtraCharge">A <a href="http://msdn2.microsoft.com/en-us/library/system.int64.aspx">System.Int64 (long)</a> representing the value of IdRateServiceRouteExtraCharge to Load.</param>
		public virtual bool LoadByPrimaryKey(long idRateServiceRouteExtraCharge)
		{
			// Only DynamicSQL takes the query path; any other access type on the connection falls
			// through to the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRouteExtraCharge);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRouteExtraCharge); 
		}

		/// <summary>
		/// Loads an entity by primary key.
		/// using EntitySpaces.esSqlAccessType.StoredProcedure
		/// </summary>
		/// <param name="sqlAccessType">An EntitySpaces.esSqlAccessType enum, valid values are: StoredProcedure, DynamicSQL.</param>
		/// <param name="idRateServiceRouteExtraCharge">A <a href="http://msdn2.microsoft.com/en-us/library/system.int64.aspx">System.Int64 (long)</a> representing the value of IdRateServiceRouteExtraCharge to Load.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idRateServiceRouteExtraCharge)
		{
			// Same dispatch as the overload above, but on the caller's access type instead of the
			// connection's.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServiceRouteExtraCharge); 
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServiceRouteExtraCharge); 
		}
		
		/// <summary>
		/// Builds a fresh query for this key, runs it through Load(query), and returns its result,
		/// so afterwards that query becomes this entity's cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idRateServiceRouteExtraCharge)
		{
			RateServiceRouteExtraChargeQuery query = new RateServiceRouteExtraChargeQuery();
			// Passes this entity's forced group on so the query resolves its connection name for
			// the same group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity so the entity and its query
			// share one connection name after ReadWriteDb has run.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateServiceRouteExtraCharge == idRateServiceRouteExtraCharge);

			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idRateServiceRouteExtraCharge)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter for the key column.
			parms.Add("IdRateServiceRouteExtraCharge", idRateServiceRouteExtraCharge);

			// Uses the stored procedure name that the base entity supplies as spLoadByPrimaryKey;
			// Load(query) is not involved, so no performance logging happens on this path.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region IEntity Members

		#region .str

		/// <summary>
		/// Applies every entry through SetProperty in the dictionary's enumeration order; the first
		/// failing entry throws and leaves the entries already applied in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a dictionary with a non-string key throws
			// InvalidCastException.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name that is not a mapped property may still be an extra column held by the
			// entity, for example one brought in by a query; such values are stored as is, with no
			// conversion.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					// Names that are neither mapped properties nor held columns are rejected
					// rather than ignored.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
				return;
			}
			// Null joins this branch, so null is handled by the esStrings setters: nullable
			// properties become null, while the four non-nullable ones
			// (IdRateServiceRouteExtraCharge, CreatedDate, CreatedIdUser, UniqueId) ignore it and
			// keep their value. Text that does not parse throws from Convert or the Guid
			// constructor.
			if (value == null || value is System.String)
			{
				switch(name)
				{
					case "IdRateServiceRouteExtraCharge": this.str.IdRateServiceRouteExtraCharge = (string)value; break;
					case "IdRateServiceRoute": this.str.IdRateServiceRoute = (string)value; break;
					case "IdRateServiceType": this.str.IdRateServiceType = (string)value; break;
					case "IdRateSchedule": this.str.IdRateSchedule = (string)value; break;
					case "IdRate": this.str.IdRate = (string)value; break;
					case "RateServiceRouteExtraChargeCreatedDate": this.str.RateServiceRouteExtraChargeCreatedDate = (string)value; break;
					case "RateServiceRouteExtraChargeCreatedIdUser": this.str.RateServiceRouteExtraChargeCreatedIdUser = (string)value; break;
					case "RateServiceRouteExtraChargePrice": this.str.RateServiceRouteExtraChargePrice = (string)value; break;
					case "RateServiceRouteExtraChargeStatus": this.str.RateServiceRouteExtraChargeStatus = (string)value; break;
					case "IdExtraChargeType": this.str.IdExtraChargeType = (string)value; break;
					case "RateServiceRouteExtraChargeUniqueId": this.str.RateServiceRouteExtraChargeUniqueId = (string)value; break;
					case "RateServiceRouteExtraChargePercentOfRate": this.str.RateServiceRouteExtraChargePercentOfRate = (string)value; break;
					case "RateServiceRouteExtraChargeMinCharge": this.str.RateServiceRouteExtraChargeMinCharge = (string)value; break;
					// A mapped property missing from this list is silently left unchanged.
					default:
						break;
				}
				return;
			}
			// Here value is never null, so only the type test matters. A value of any other type,
			// such as an Int32 for an Int64 column, is skipped without error, yet
			// OnPropertyChanged is still raised for that name.
			switch(name)
			{
				case "IdRateServiceRouteExtraCharge":
				{
					if(value==null || value is System.Int64)
						this.IdRateServiceRouteExtraCharge = (System.Int64)value;
					this.OnPropertyChanged("IdRateServiceRouteExtraCharge");
					break;
				}
				case "IdRateServiceRoute":
				{
					if(value==null || value is System.Int64)
						this.IdRateServiceRoute = (System.Int64?)value;
					this.OnPropertyChanged("IdRateServiceRoute");
					break;
				}
				case "IdRateServiceType":
				{
					if(value==null || value is System.Int64)
						this.IdRateServiceType = (System.Int64?)value;
					this.OnPropertyChanged("IdRateServiceType");
					break;
				}
				case "IdRateSchedule":
				{
					if(value==null || value is System.Int64)
						this.IdRateSchedule = (System.Int64?)value;
					this.OnPropertyChanged("IdRateSchedule");
					break;
				}
				case "IdRate":
				{
					if(value==null || value is System.Int64)
						this.IdRate = (System.Int64?)value;
					this.OnPropertyChanged("IdRate");
					break;
				}
				case "RateServiceRouteExtraChargeCreatedDate":
				{
					// Assigning through the property applies the same SqlDateTime.MinValue
					// clamping as any other write.
					if(value==null || value is System.DateTime)
						this.RateServiceRouteExtraChargeCreatedDate = (System.DateTime)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargeCreatedDate");
					break;
				}
				case "RateServiceRouteExtraChargeCreatedIdUser":
				{
					if(value==null || value is System.Int64)
						this.RateServiceRouteExtraChargeCreatedIdUser = (System.Int64)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargeCreatedIdUser");
					break;
				}
				case "RateServiceRouteExtraChargePrice":
				{
					if(value==null || value is System.Decimal)
						this.RateServiceRouteExtraChargePrice = (System.Decimal?)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargePrice");
					break;
				}
				case "RateServiceRouteExtraChargeStatus":
				{
					if(value==null || value is System.Int32)
						this.RateServiceRouteExtraChargeStatus = (System.Int32?)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargeStatus");
					break;
				}
				case "IdExtraChargeType":
				{
					if(value==null || value is System.Int64)
						this.IdExtraChargeType = (System.Int64?)value;
					this.OnPropertyChanged("IdExtraChargeType");
					break;
				}
				case "RateServiceRouteExtraChargeUniqueId":
				{
					// Only a Guid instance is accepted here; a Guid given as text went through the
					// string branch above instead.
					if(value==null || value is System.Guid)
						this.RateServiceRouteExtraChargeUniqueId = (System.Guid)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargeUniqueId");
					break;
				}
				case "RateServiceRouteExtraChargePercentOfRate":
				{
					if(value==null || value is System.Decimal)
						this.RateServiceRouteExtraChargePercentOfRate = (System.Decimal?)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargePercentOfRate");
					break;
				}
				case "RateServiceRouteExtraChargeMinCharge":
				{
					if(value==null || value is System.Decimal)
						this.RateServiceRouteExtraChargeMinCharge = (System.Decimal?)value;
					this.OnPropertyChanged("RateServiceRouteExtraChargeMinCharge");
					break;
				}
				default:
					break;
			}
		}
		#endregion
		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.IdRateServiceRouteExtraCharge
		/// </summary>
		virtual public System.Int64 IdRateServiceRouteExtraCharge
		{
			get	
			{
				// The column value comes back as a nullable; .Value throws
				// InvalidOperationException if it is null, for example on a row where this column
				// was never set.
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateServiceRouteExtraCharge).Value;
			}

			set
			{
				// The base setter returns a flag, and the change event is raised only when it is
				// true; the other typed setters follow this same rule.
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateServiceRouteExtraCharge, value))
					this.OnPropertyChanged("IdRateServiceRouteExtraCharge");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.IdRateServiceRoute
		/// </summary>
		virtual public System.Int64? IdRateServiceRoute
		{
			get	
			{
				// Nullable properties return null for an empty column instead of throwing.
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateServiceRoute);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateServiceRoute, value))
					this.OnPropertyChanged("IdRateServiceRoute");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.IdRateServiceType
		/// </summary>
		virtual public System.Int64? IdRateServiceType
		{
			get	
			{
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateServiceType);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateServiceType, value))
					this.OnPropertyChanged("IdRateServiceType");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.IdRateSchedule
		/// </summary>
		virtual public System.Int64? IdRateSchedule
		{
			get	
			{
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateSchedule);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRateSchedule, value))
					this.OnPropertyChanged("IdRateSchedule");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.IdRate
		/// </summary>
		virtual public System.Int64? IdRate
		{
			get	
			{
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRate);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdRate, value))
					this.OnPropertyChanged("IdRate");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargeCreatedDate
		/// </summary>
		virtual public System.DateTime RateServiceRouteExtraChargeCreatedDate
		{
			get
			{
				// The stored value is SqlDateTime.MinValue wherever the setter clamped it, so that
				// value is mapped back to DateTime.MinValue. Example: setting DateTime.MinValue
				// stores SqlDateTime.MinValue and reads back as DateTime.MinValue.
				System.DateTime valReturn = base.GetSystemDateTime(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeCreatedDate).Value;
				if(valReturn == SqlDateTime.MinValue.Value)
					valReturn = DateTime.MinValue;
				return valReturn;
			}
			set
			{
				// SQL Server datetime cannot hold values below SqlDateTime.MinValue, so earlier
				// dates, DateTime.MinValue included, are raised to that minimum before being
				// stored.
				if ((DateTime)value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value; 
				if(base.SetSystemDateTime(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeCreatedDate, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargeCreatedDate");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargeCreatedIdUser
		/// </summary>
		virtual public System.Int64 RateServiceRouteExtraChargeCreatedIdUser
		{
			get	
			{
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeCreatedIdUser).Value;
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeCreatedIdUser, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargeCreatedIdUser");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargePrice
		/// </summary>
		virtual public System.Decimal? RateServiceRouteExtraChargePrice
		{
			get	
			{
				return base.GetSystemDecimal(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargePrice);
			}

			set
			{
				if(base.SetSystemDecimal(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargePrice, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargePrice");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargeStatus
		/// </summary>
		virtual public System.Int32? RateServiceRouteExtraChargeStatus
		{
			get	
			{
				return base.GetSystemInt32(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeStatus);
			}

			set
			{
				if(base.SetSystemInt32(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeStatus, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargeStatus");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.IdExtraChargeType
		/// </summary>
		virtual public System.Int64? IdExtraChargeType
		{
			get	
			{
				return base.GetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdExtraChargeType);
			}

			set
			{
				if(base.SetSystemInt64(RateServiceRouteExtraChargeMetadata.ColumnNames.IdExtraChargeType, value))
					this.OnPropertyChanged("IdExtraChargeType");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargeUniqueId
		/// </summary>
		virtual public System.Guid RateServiceRouteExtraChargeUniqueId
		{
			get	
			{
				// Like the other non-nullable getters, this throws if no Guid has been stored.
				return base.GetSystemGuid(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeUniqueId).Value;
			}

			set
			{
				if(base.SetSystemGuid(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeUniqueId, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargeUniqueId");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargePercentOfRate
		/// </summary>
		virtual public System.Decimal? RateServiceRouteExtraChargePercentOfRate
		{
			get	
			{
				return base.GetSystemDecimal(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargePercentOfRate);
			}

			set
			{
				if(base.SetSystemDecimal(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargePercentOfRate, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargePercentOfRate");
			}
		}		
		/// <summary>
		/// Maps to RateServiceRouteExtraCharge.RateServiceRouteExtraChargeMinCharge
		/// </summary>
		virtual public System.Decimal? RateServiceRouteExtraChargeMinCharge
		{
			get	
			{
				return base.GetSystemDecimal(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeMinCharge);
			}

			set
			{
				if(base.SetSystemDecimal(RateServiceRouteExtraChargeMetadata.ColumnNames.RateServiceRouteExtraChargeMinCharge, value))
					this.OnPropertyChanged("RateServiceRouteExtraChargeMinCharge");
			}
		}		
		#endregion

		#region String Properties

		#region esStrings
		/// <summary>
		/// Hidden from designer property grids; the wrapper is created on first access and then
		/// reused.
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
		/// Text view over the entity's typed properties: getters format them with ToString and
		/// setters parse with Convert, both using the current culture. It holds no values of its
		/// own, so every read and write goes straight to the entity.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esRateServiceRouteExtraCharge entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdRateServiceRouteExtraCharge
			{
				get
				{
					System.Int64? data = entity.IdRateServiceRouteExtraCharge;
					// For a non-nullable source the null test never succeeds; the read on the line
					// above can still throw when the column is empty.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For non-nullable columns, null or empty text is ignored and the current
					// value is kept; there is no text that clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.IdRateServiceRouteExtraCharge = Convert.ToInt64(value);
				}
			}
	
			public System.String IdRateServiceRoute
			{
				get
				{
					System.Int64? data = entity.IdRateServiceRoute;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, null or empty text clears the value. Example: "" sets
					// IdRateServiceRoute to null, and "42" sets it to 42; non-numeric text throws
					// FormatException.
					if(string.IsNullOrEmpty(value))
						entity.IdRateServiceRoute = null;
					else
						entity.IdRateServiceRoute = Convert.ToInt64(value);
				}
			}
	
			public System.String IdRateServiceType
			{
				get
				{
					System.Int64? data = entity.IdRateServiceType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdRateServiceType = null;
					else
						entity.IdRateServiceType = Convert.ToInt64(value);
				}
			}
	
			public System.String IdRateSchedule
			{
				get
				{
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdRateSchedule = null;
					else
						entity.IdRateSchedule = Convert.ToInt64(value);
				}
			}
	
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdRate = null;
					else
						entity.IdRate = Convert.ToInt64(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServiceRouteExtraChargeCreatedDate;
					// Gives the DateTime text in the current culture, so text written in another
					// culture may not parse back through the setter.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargeCreatedDate = Convert.ToDateTime(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServiceRouteExtraChargeCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargeCreatedIdUser = Convert.ToInt64(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargePrice
			{
				get
				{
					System.Decimal? data = entity.RateServiceRouteExtraChargePrice;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Decimal parsing follows the current culture, so the decimal separator in the
					// text must match it.
					if(string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargePrice = null;
					else
						entity.RateServiceRouteExtraChargePrice = Convert.ToDecimal(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargeStatus
			{
				get
				{
					System.Int32? data = entity.RateServiceRouteExtraChargeStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargeStatus = null;
					else
						entity.RateServiceRouteExtraChargeStatus = Convert.ToInt32(value);
				}
			}
	
			public System.String IdExtraChargeType
			{
				get
				{
					System.Int64? data = entity.IdExtraChargeType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdExtraChargeType = null;
					else
						entity.IdExtraChargeType = Convert.ToInt64(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargeUniqueId
			{
				get
				{
					System.Guid? data = entity.RateServiceRouteExtraChargeUniqueId;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// The Guid constructor accepts the standard Guid text formats and throws
					// FormatException for anything else.
					if(!string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargeUniqueId = new Guid(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargePercentOfRate
			{
				get
				{
					System.Decimal? data = entity.RateServiceRouteExtraChargePercentOfRate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargePercentOfRate = null;
					else
						entity.RateServiceRouteExtraChargePercentOfRate = Convert.ToDecimal(value);
				}
			}
	
			public System.String RateServiceRouteExtraChargeMinCharge
			{
				get
				{
					System.Decimal? data = entity.RateServiceRouteExtraChargeMinCharge;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RateServiceRouteExtraChargeMinCharge = null;
					else
						entity.RateServiceRouteExtraChargeMinCharge = Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// Back-reference through which every property reads and writes; set once by the
			/// constructor.
			/// </summary>
			private esRateServiceRouteExtraCharge entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and str creates a new wrapper on
		/// next access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Prepares a query to load into this entity: its OnLoadDelegate is set to OnQueryLoaded so
		/// loaded results are handed back to this entity.
		/// </summary>
		protected void InitQuery(RateServiceRouteExtraChargeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already on the query is kept; only a query without one gets the
			// entity's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion		
	
		#region Persistence Events
		#endregion
	
		/// <summary>
		/// Column metadata used by SetProperty and GetColumnLength to find properties by name.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return RateServiceRouteExtraChargeMetadata.Meta();
			}
		}
		
		
		/// <summary>
		/// Lazily creates and caches one query. The connection name is copied only at creation, so
		/// later changes to the entity's connection name do not reach an existing cached query.
		/// </summary>
		public RateServiceRouteExtraChargeQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RateServiceRouteExtraChargeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
					
				return this.query;
			}			
		} 
		
		/// <summary>
		/// Cached by Query and replaced by Load(query), so the most recently loaded query is what
		/// Query returns.
		/// </summary>
		private RateServiceRouteExtraChargeQuery query;
		
		#region Serialization
		#endregion
		
		#region ProviderSpecific

		/// <summary>
		/// Loads the current entity without query result caching logic..
		/// </summary>
		/// <param name="query">Contains the SQL clause.</param>
		/// <returns>Returns TRUE if success otherwise, FALSE.</returns>
		public bool Load(RateServiceRouteExtraChargeQuery query)
		{
			// UTC timestamps around the load give the elapsed time passed to
			// LogDatabasePerformance.
			DateTime dt = System.DateTime.UtcNow;
			// The given query replaces any cached one, so Query and Load below act on it.
			this.query = query;
			this.InitQuery(this.query);
			// If Load throws, the exception propagates and no performance entry is written.
			bool ret = this.Query.Load();
			DateTime dt2 = System.DateTime.UtcNow;
			// Logs the start and end times, the Load query type, a count of 1, and the text of the
			// query that was just run.
			RateServiceRouteExtraCharge.LogDatabasePerformance(dt, dt2, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return ret;			
		}
		
		#endregion
		
		
		/// <summary>
		/// Looks up the column by property name and returns its maximum character length.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			// An unknown name yields 0 instead of throwing, so callers cannot tell an unknown
			// column from a length of 0.
			return col == null ? 0 : (int)col.CharacterMaxLength;
			}
	}
}
