/*
 * Wraps one VehicleMaintenance row as an entity on the EntitySpaces base, with typed properties
 * that read and write named columns through the base getters and setters and raise a
 * property-changed event when the stored value changes. The connection name comes from
 * DataAccess.SessionData for a database group; the constructor sets it, ForceDataBaseGroup sets it
 * again, and it flows into the queries built here. A row loads either through a dynamic
 * VehicleMaintenanceQuery, which is timed and logged, or through a stored procedure, chosen by
 * access type. Untyped input enters through SetProperty, which sends strings to the nested
 * esStrings view for conversion and other values to the typed properties.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Collections;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]	
	abstract public class esVehicleMaintenance : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when the connection name is resolved. It is 0 until
		/// ForceDataBaseGroup is called, and LoadByPrimaryKeyDynamic copies it into the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// The field has no initializer and is not yet assigned here, so the connection name is
		/// resolved with group 0. A different group takes effect only through a later
		/// ForceDataBaseGroup call.
		/// </summary>
		public esVehicleMaintenance()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenance", "Constructor");
		}

		/// <summary>
		/// Call this before loading. Only the connection name is recomputed, so a query already
		/// cached in the Query property keeps the name it was given when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenance", "ForceDataBaseGroup");
		}

		/// <summary>
		/// The base column value is not returned as is; it passes through
		/// GlobalMetadata.GetColumnCheck together with the column name, and that call's result is
		/// what the caller gets.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
  		/// <summary>
  		/// The entity's own connection setting chooses the path: DynamicSQL builds a query, and any
  		/// other access type calls the stored procedure.
  		/// </summary>
  		public virtual bool LoadByPrimaryKey(long idVehicleMaintenance)
		{
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idVehicleMaintenance);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idVehicleMaintenance);
        }

        /// <summary>
        /// Same as the overload above, except the caller's argument replaces the connection's
        /// access type when choosing the path.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idVehicleMaintenance)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idVehicleMaintenance);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idVehicleMaintenance);
        }

        /// <summary>
        /// Builds a fresh query on each call instead of using the cached Query. It then goes
        /// through Load(query), so the call is timed and logged, and the new query becomes the
        /// cached one.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(long idVehicleMaintenance)
        {
            BusinessObjects.VehicleMaintenanceQuery query = new BusinessObjects.VehicleMaintenanceQuery();
			// The query gets the same database group as this entity before its connection is used,
			// so both resolve their connection names from the same group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Takes the query's connection name after ReadWriteDb, so the entity and the query
			// share one connection name for the rest of this entity's use.
			this.es.Connection.Name = query.es2.Connection.Name;

            query.Where
            (
				query.IdVehicleMaintenance == idVehicleMaintenance
			);


            // Returns false when no row matches the key, as Load reports it.
            return this.Load(query);
        }

        /// <summary>
        /// Does not go through Load(query), so this path writes no performance log entry and leaves
        /// the cached query unchanged.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(long idVehicleMaintenance)
        {
            esParameters parms = new esParameters();
			parms.Add("IdVehicleMaintenance", idVehicleMaintenance);


            // The parameter name "IdVehicleMaintenance" must match the one the procedure named by
            // es.spLoadByPrimaryKey expects.
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
		
		/// <summary>
		/// Applies the entries one by one in key order. If a name is unknown, SetProperty throws
		/// partway through and the entries already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolves a name in three tiers: a mapped property name, then a column the entity holds
		/// that is not mapped to a property, and otherwise an exception.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value also goes down this branch, so the branch below only ever sees
				// non-null values. Through esStrings, null or empty clears the nullable columns
				// and leaves the non-nullable ones (the key, both dates, status, type) unchanged.
				// For example, "12.50" for VehicleMaintenanceLabourCost becomes the decimal 12.50
				// through Convert.ToDecimal.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "IdVehicleMaintenance":
							this.str.IdVehicleMaintenance = (string)value;
							break;
						case "IdVehicle":
							this.str.IdVehicle = (string)value;
							break;
						case "VehicleMaintenanceDateTime":
							this.str.VehicleMaintenanceDateTime = (string)value;
							break;
						case "VehicleMaintenanceStatus":
							this.str.VehicleMaintenanceStatus = (string)value;
							break;
						case "VehicleMaintenanceCreatedIdUser":
							this.str.VehicleMaintenanceCreatedIdUser = (string)value;
							break;
						case "VehicleMaintenanceOdometer":
							this.str.VehicleMaintenanceOdometer = (string)value;
							break;
						case "VehicleMaintenanceType":
							this.str.VehicleMaintenanceType = (string)value;
							break;
						case "VehicleMaintenanceDescription":
							this.str.VehicleMaintenanceDescription = (string)value;
							break;
						case "VehicleMaintenanceLabourHours":
							this.str.VehicleMaintenanceLabourHours = (string)value;
							break;
						case "VehicleMaintenanceLabourCost":
							this.str.VehicleMaintenanceLabourCost = (string)value;
							break;
						case "VehicleMaintenanceMiscCost":
							this.str.VehicleMaintenanceMiscCost = (string)value;
							break;
						case "VehicleMaintenancePartsCost":
							this.str.VehicleMaintenancePartsCost = (string)value;
							break;
						case "VehicleMaintenanceTaxCost":
							this.str.VehicleMaintenanceTaxCost = (string)value;
							break;
						case "VehicleMaintenanceTotalCost":
							this.str.VehicleMaintenanceTotalCost = (string)value;
							break;
						case "VehiclemaintenanceCreatedDate":
							this.str.VehiclemaintenanceCreatedDate = (string)value;
							break;
						case "VehicleMaintenanceAdditionalNotes":
							this.str.VehicleMaintenanceAdditionalNotes = (string)value;
							break;
						case "VehicleMaintenanceLabourHourlyRate":
							this.str.VehicleMaintenanceLabourHourlyRate = (string)value;
							break;
					}
				}
				else
				{
					// Each case assigns only when the runtime type matches the column exactly; an
					// Int32 offered for an Int64 column is not converted and not assigned. The
					// three text columns have no case here, so non-string values for them are
					// ignored.
					switch(name)
					{
						case "IdVehicleMaintenance":
							if(value == null || value is System.Int64)
								this.IdVehicleMaintenance = (System.Int64)value;
							OnPropertyChanged("IdVehicleMaintenance");
							break;
						case "IdVehicle":
							if(value == null || value is System.Int64)
								this.IdVehicle = (System.Int64?)value;
							OnPropertyChanged("IdVehicle");
							break;
						case "VehicleMaintenanceDateTime":
							if(value == null || value is System.DateTime)
								this.VehicleMaintenanceDateTime = (System.DateTime)value;
							OnPropertyChanged("VehicleMaintenanceDateTime");
							break;
						case "VehicleMaintenanceStatus":
							if(value == null || value is System.Int32)
								this.VehicleMaintenanceStatus = (System.Int32)value;
							OnPropertyChanged("VehicleMaintenanceStatus");
							break;
						case "VehicleMaintenanceCreatedIdUser":
							if(value == null || value is System.Int64)
								this.VehicleMaintenanceCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("VehicleMaintenanceCreatedIdUser");
							break;
						case "VehicleMaintenanceType":
							if(value == null || value is System.Int32)
								this.VehicleMaintenanceType = (System.Int32)value;
							OnPropertyChanged("VehicleMaintenanceType");
							break;
						case "VehicleMaintenanceLabourHours":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenanceLabourHours = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenanceLabourHours");
							break;
						case "VehicleMaintenanceLabourCost":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenanceLabourCost = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenanceLabourCost");
							break;
						case "VehicleMaintenanceMiscCost":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenanceMiscCost = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenanceMiscCost");
							break;
						case "VehicleMaintenancePartsCost":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenancePartsCost = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenancePartsCost");
							break;
						case "VehicleMaintenanceTaxCost":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenanceTaxCost = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenanceTaxCost");
							break;
						case "VehicleMaintenanceTotalCost":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenanceTotalCost = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenanceTotalCost");
							break;
						case "VehiclemaintenanceCreatedDate":
							if(value == null || value is System.DateTime)
								this.VehiclemaintenanceCreatedDate = (System.DateTime)value;
							OnPropertyChanged("VehiclemaintenanceCreatedDate");
							break;
						case "VehicleMaintenanceLabourHourlyRate":
							if(value == null || value is System.Decimal)
								this.VehicleMaintenanceLabourHourlyRate = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintenanceLabourHourlyRate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the row holds that have no mapped property; the value is stored
				// as given, with no type check or conversion.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a mapped property nor a column in the row.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Maps to VehicleMaintenance.IdVehicleMaintenance
		/// </summary>
		virtual public System.Int64 IdVehicleMaintenance
		{
			// Returns a non-nullable value by calling .Value, so reading it while the column holds
			// no value throws InvalidOperationException.
			get
			{
				return base.GetSystemInt64("IdVehicleMaintenance").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleMaintenance", value))
					OnPropertyChanged("IdVehicleMaintenance");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.IdVehicle
		/// </summary>
		virtual public System.Int64? IdVehicle
		{
			// Nullable column: null here means the database value is null, and assigning null
			// clears it.
			get
			{
				return base.GetSystemInt64("IdVehicle");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicle", value))
					OnPropertyChanged("IdVehicle");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceDateTime
		/// </summary>
		virtual public System.DateTime VehicleMaintenanceDateTime
		{
			get
			{
				// The setter below raises values under SQL Server's smallest datetime up to that
				// minimum. This getter maps that minimum back to DateTime.MinValue, so writing
				// DateTime.MinValue reads back as DateTime.MinValue even though the column stores
				// the SQL minimum.
				System.DateTime? data = base.GetSystemDateTime("VehicleMaintenanceDateTime");
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value){data = System.DateTime.MinValue;}
				return data.Value;
			}
			
			set
			{
				// Values below the SQL minimum, such as default(DateTime), are raised to it before
				// storing, because the column type cannot hold earlier dates.
				if(value <  (System.Data.SqlTypes.SqlDateTime.MinValue.Value))
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("VehicleMaintenanceDateTime", value))
					OnPropertyChanged("VehicleMaintenanceDateTime");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceStatus
		/// </summary>
		virtual public System.Int32 VehicleMaintenanceStatus
		{
			get
			{
				return base.GetSystemInt32("VehicleMaintenanceStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleMaintenanceStatus", value))
					OnPropertyChanged("VehicleMaintenanceStatus");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceCreatedIdUser
		/// </summary>
		virtual public System.Int64? VehicleMaintenanceCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("VehicleMaintenanceCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("VehicleMaintenanceCreatedIdUser", value))
					OnPropertyChanged("VehicleMaintenanceCreatedIdUser");
			}
		}
		
		/// <summary>
		/// The main getter returns string.Empty for both null and empty text; this method checks
		/// the raw column, so only a true null yields defaultValue, and stored empty text comes
		/// back as empty.
		/// </summary>
		virtual public System.String VehicleMaintenanceOdometerOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString("VehicleMaintenanceOdometer") == null)
				return defaultValue;
			return this.VehicleMaintenanceOdometer;
		}
		
		/// <summary>
		/// True only when the raw column is null; stored empty text gives false, even though the
		/// property getter returns empty for both.
		/// </summary>
		virtual public bool VehicleMaintenanceOdometerIsNull
		{
			get
			{
				return base.GetSystemString("VehicleMaintenanceOdometer") == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceOdometer
		/// </summary>
		virtual public System.String VehicleMaintenanceOdometer
		{
			// Null reads as string.Empty, so callers never get null here; use the IsNull property
			// to tell the two apart.
			get
			{
				if(base.GetSystemString("VehicleMaintenanceOdometer") == null)
					return string.Empty;
				return base.GetSystemString("VehicleMaintenanceOdometer");
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("VehicleMaintenanceOdometer");
				if(column != null)
				{
					// The maximum length comes from column metadata. With a maximum of 20, a
					// 25-character value keeps its first 20 characters; a maximum of 0 or less
					// turns off truncation, and null passes through so the column is cleared.
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("VehicleMaintenanceOdometer", value))
					OnPropertyChanged("VehicleMaintenanceOdometer");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceType
		/// </summary>
		virtual public System.Int32 VehicleMaintenanceType
		{
			get
			{
				return base.GetSystemInt32("VehicleMaintenanceType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleMaintenanceType", value))
					OnPropertyChanged("VehicleMaintenanceType");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceDescription
		/// </summary>
		virtual public System.String VehicleMaintenanceDescription
		{
			get
			{
				if(base.GetSystemString("VehicleMaintenanceDescription") == null)
					return string.Empty;
				return base.GetSystemString("VehicleMaintenanceDescription");
			}
			
			set
			{
				// Same truncation as the odometer setter, using this column's metadata length.
				// There is no IsNull or OrDefaultValue helper for this column, so a null reads as
				// string.Empty with no direct way to tell it apart.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("VehicleMaintenanceDescription");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("VehicleMaintenanceDescription", value))
					OnPropertyChanged("VehicleMaintenanceDescription");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceLabourHours
		/// </summary>
		virtual public System.Decimal? VehicleMaintenanceLabourHours
		{
			// Nullable decimal; null is passed to the base setter unchanged and clears the column.
			get
			{
				return base.GetSystemDecimal("VehicleMaintenanceLabourHours");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenanceLabourHours", value))
					OnPropertyChanged("VehicleMaintenanceLabourHours");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceLabourCost
		/// </summary>
		virtual public System.Decimal? VehicleMaintenanceLabourCost
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenanceLabourCost");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenanceLabourCost", value))
					OnPropertyChanged("VehicleMaintenanceLabourCost");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceMiscCost
		/// </summary>
		virtual public System.Decimal? VehicleMaintenanceMiscCost
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenanceMiscCost");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenanceMiscCost", value))
					OnPropertyChanged("VehicleMaintenanceMiscCost");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenancePartsCost
		/// </summary>
		virtual public System.Decimal? VehicleMaintenancePartsCost
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenancePartsCost");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenancePartsCost", value))
					OnPropertyChanged("VehicleMaintenancePartsCost");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceTaxCost
		/// </summary>
		virtual public System.Decimal? VehicleMaintenanceTaxCost
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenanceTaxCost");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenanceTaxCost", value))
					OnPropertyChanged("VehicleMaintenanceTaxCost");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceTotalCost
		/// </summary>
		virtual public System.Decimal? VehicleMaintenanceTotalCost
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenanceTotalCost");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenanceTotalCost", value))
					OnPropertyChanged("VehicleMaintenanceTotalCost");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehiclemaintenanceCreatedDate
		/// </summary>
		virtual public System.DateTime VehiclemaintenanceCreatedDate
		{
			get
			{
				// Same SQL-minimum mapping as VehicleMaintenanceDateTime: the stored SQL minimum
				// reads back as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehiclemaintenanceCreatedDate");
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value){data = System.DateTime.MinValue;}
				return data.Value;
			}
			
			set
			{
				// Values below the SQL minimum are raised to it, matching the setter of
				// VehicleMaintenanceDateTime.
				if(value <  (System.Data.SqlTypes.SqlDateTime.MinValue.Value))
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("VehiclemaintenanceCreatedDate", value))
					OnPropertyChanged("VehiclemaintenanceCreatedDate");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only for a true null; stored empty text is returned as is.
		/// </summary>
		virtual public System.String VehicleMaintenanceAdditionalNotesOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString("VehicleMaintenanceAdditionalNotes") == null)
				return defaultValue;
			return this.VehicleMaintenanceAdditionalNotes;
		}
		
		virtual public bool VehicleMaintenanceAdditionalNotesIsNull
		{
			get
			{
				return base.GetSystemString("VehicleMaintenanceAdditionalNotes") == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceAdditionalNotes
		/// </summary>
		virtual public System.String VehicleMaintenanceAdditionalNotes
		{
			get
			{
				if(base.GetSystemString("VehicleMaintenanceAdditionalNotes") == null)
					return string.Empty;
				return base.GetSystemString("VehicleMaintenanceAdditionalNotes");
			}
			
			set
			{
				// Truncated to the metadata length like the other text columns; null passes
				// through and clears the column.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("VehicleMaintenanceAdditionalNotes");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("VehicleMaintenanceAdditionalNotes", value))
					OnPropertyChanged("VehicleMaintenanceAdditionalNotes");
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenance.VehicleMaintenanceLabourHourlyRate
		/// </summary>
		virtual public System.Decimal? VehicleMaintenanceLabourHourlyRate
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintenanceLabourHourlyRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("VehicleMaintenanceLabourHourlyRate", value))
					OnPropertyChanged("VehicleMaintenanceLabourHourlyRate");
			}
		}
		

		/// <summary>
		/// Hidden from design-time property grids; the string view is created lazily on first
		/// access and cached in esstrings.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// esstrings is NonSerialized, so after deserialization it is null and a fresh view
				// is built here on first access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// The metadata comes from VehicleMaintenanceMetadata.Meta() on each access; SetProperty,
		/// the text setters and GetColumnLength all look columns up here by property name.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{				
				return VehicleMaintenanceMetadata.Meta(); 
			}
		}	

		/// <summary>
		/// Lazily creates the query used by Load. The connection name is copied only at creation,
		/// so later changes to the entity's connection name do not reach an already cached query.
		/// </summary>
		public VehicleMaintenanceQuery Query
		{
			get
			{
				if (this.query == null)
				{					
					this.query = new VehicleMaintenanceQuery();					
					// The name is copied before InitQuery, so the query carries the entity's
					// connection name even when InitQuery finds it already has a connection and
					// does not replace it.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);			
				}
				return this.query;
			}
		}
		
		private VehicleMaintenanceQuery query;
		
		/// <summary>
		/// Replaces the cached query with the caller's, so the Query property returns this same
		/// query afterwards, and LastQuery in the log below refers to it.
		/// </summary>
		public bool Load(VehicleMaintenanceQuery query)
		{
			// UtcNow is read just before and just after Query.Load, so the logged span covers only
			// the database call and its result handling.
			DateTime loadStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool value = Query.Load();			
			DateTime loadEnd = DateTime.UtcNow;
			// Logs with a fixed count of 1 and the text of the last executed query, whether or not
			// a row was found.
			VehicleMaintenance.LogDatabasePerformance(loadStart, loadEnd, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);
			return(value);
		}

		/// <summary>
		/// Hooks OnQueryLoaded as the query's load callback and fills in a connection only when the
		/// query has none, so a connection set earlier, such as by ForceDataBaseGroup in
		/// LoadByPrimaryKeyDynamic, is kept.
		/// </summary>
		protected void InitQuery(VehicleMaintenanceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		
		/// <summary>
		/// A text view over the owning entity: each getter formats the typed value, and each setter
		/// parses text with Convert, so the current culture governs number and date formats, and
		/// text that cannot be parsed throws FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esVehicleMaintenance entity)
			{
				this.entity = entity;
			}
			
			public System.String IdVehicleMaintenance
			{
				get
				{
					// The entity property is non-nullable, so data is never null here, and the
					// empty-string case does not occur.
					System.Int64? data = entity.IdVehicleMaintenance;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.IdVehicleMaintenance = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdVehicle
			{
				get
				{
					if(entity.IdVehicle == null)
						return string.Empty;
						
					return System.Convert.ToString(entity.IdVehicle);
				}
				
				// Nullable column: null or empty text clears the value, and other text must parse
				// as Int64, for example "42" gives 42.
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdVehicle = null;
					else
						entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
			
			public System.String VehicleMaintenanceDateTime
			{
				get
				{
					System.DateTime? data = entity.VehicleMaintenanceDateTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				// Null or empty text leaves the date unchanged instead of clearing it, since the
				// typed property cannot hold null. Other text is parsed with Convert.ToDateTime
				// and then raised to the SQL minimum if it is earlier.
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String VehicleMaintenanceStatus
			{
				get
				{
					System.Int32? data = entity.VehicleMaintenanceStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// As with the other non-nullable columns, empty text is ignored, so a blank
					// input keeps the previous status.
					if(!string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String VehicleMaintenanceCreatedIdUser
			{
				get
				{
					if(entity.VehicleMaintenanceCreatedIdUser == null)
						return string.Empty;
						
					return System.Convert.ToString(entity.VehicleMaintenanceCreatedIdUser);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceCreatedIdUser = null;
					else
						entity.VehicleMaintenanceCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String VehicleMaintenanceOdometer
			{
				get
				{
					System.String data = entity.VehicleMaintenanceOdometer;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string, so
					// VehicleMaintenanceOdometerIsNull becomes true after a blank entry.
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceOdometer = null;
					else
						entity.VehicleMaintenanceOdometer = System.Convert.ToString(value);
				}
			}
			
			public System.String VehicleMaintenanceType
			{
				get
				{
					System.Int32? data = entity.VehicleMaintenanceType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String VehicleMaintenanceDescription
			{
				get
				{
					System.String data = entity.VehicleMaintenanceDescription;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceDescription = null;
					else
						entity.VehicleMaintenanceDescription = System.Convert.ToString(value);
				}
			}
			
			public System.String VehicleMaintenanceLabourHours
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenanceLabourHours;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the decimal; "7.5" becomes 7.5m where the culture uses a
					// dot as the decimal separator, and Convert.ToDecimal throws OverflowException
					// for values beyond the decimal range.
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceLabourHours = null;
					else
						entity.VehicleMaintenanceLabourHours = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleMaintenanceLabourCost
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenanceLabourCost;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceLabourCost = null;
					else
						entity.VehicleMaintenanceLabourCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleMaintenanceMiscCost
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenanceMiscCost;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceMiscCost = null;
					else
						entity.VehicleMaintenanceMiscCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleMaintenancePartsCost
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenancePartsCost;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenancePartsCost = null;
					else
						entity.VehicleMaintenancePartsCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleMaintenanceTaxCost
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenanceTaxCost;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceTaxCost = null;
					else
						entity.VehicleMaintenanceTaxCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehicleMaintenanceTotalCost
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenanceTotalCost;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceTotalCost = null;
					else
						entity.VehicleMaintenanceTotalCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String VehiclemaintenanceCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehiclemaintenanceCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.VehiclemaintenanceCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String VehicleMaintenanceAdditionalNotes
			{
				get
				{
					System.String data = entity.VehicleMaintenanceAdditionalNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceAdditionalNotes = null;
					else
						entity.VehicleMaintenanceAdditionalNotes = System.Convert.ToString(value);
				}
			}
			
			public System.String VehicleMaintenanceLabourHourlyRate
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintenanceLabourHourlyRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceLabourHourlyRate = null;
					else
						entity.VehicleMaintenanceLabourHourlyRate = System.Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// Back-reference set once in the constructor; every property reads and writes through
			/// it, so changes here go straight to the owning entity.
			/// </summary>
			private esVehicleMaintenance entity;
		}
		/// <summary>
		/// Looks the column up by property name, not by column name, and returns its character
		/// maximum length; an unknown name gives 0, the same value that turns off truncation in the
		/// text setters.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}

		/// <summary>
		/// Excluded from serialization and rebuilt on demand by the str property.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
