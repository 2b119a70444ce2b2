/*
 * Represents one row of rate service level extra charges as an abstract EntitySpaces entity. The
 * constructor and ForceDataBaseGroup pick the connection name through SessionData, using the
 * database group held in forceDatabaseGroup. Loading by key goes either through a dynamic query,
 * which is timed and logged by Load, or through a stored procedure. Typed properties read and
 * write row columns through the base getters and setters and raise OnPropertyChanged only when the
 * setter reports a change. The nested esStrings class exposes each column as text, and SetProperty
 * routes values by property name to either the text or the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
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
	/// Marked Serializable, but the esstrings cache is NonSerialized, so it is null after
	/// deserialization and the str getter rebuilds it on first use.
	/// </summary>
	[Serializable]
	abstract public class esRateServiceLevelExtraCharges : esEntity
	{
	    /// <summary>
	    /// Database group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup changes it.
	    /// </summary>
	    internal Int32 forceDatabaseGroup = 0;
		public esRateServiceLevelExtraCharges()
		{
			// No caller can set forceDatabaseGroup before this runs, so the name is always
			// resolved with group 0 here. Call ForceDataBaseGroup afterwards to switch groups.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceLevelExtraCharges", "Constructor");
		}
		
		/// <summary>
		/// This method sets the database group to be used for the entity.
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// This value must be passed to this method as "(int)DataAccess.DatabaseGroupsEnum.Internal" or
		/// "(int)DataAccess.DatabaseGroupsEnum.External".
		/// </param>
        public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The field is stored before the connection name is resolved again, so this name is
            // used by later operations. LoadByPrimaryKeyDynamic also passes the same group on to
            // its query.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "RateServiceLevelExtraCharges", "ForceDataBaseGroup");
        }
		
		/// <summary>
		/// Returns whatever GlobalMetadata.GetColumnCheck gives back for the base column value and
		/// the column name.
		/// </summary>
		public Object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
	    
		/// <summary>
		/// Chooses the load path from the connection's configured access type. Any value other than
		/// DynamicSQL, not only StoredProcedure, uses the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idRateServiceLevelExtraCharges)
		{
		    if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idRateServiceLevelExtraCharges);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idRateServiceLevelExtraCharges);
		}
		 
		/// <summary>
		/// Same as the overload above, except that the caller's access type takes the place of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idRateServiceLevelExtraCharges)
		{		
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idRateServiceLevelExtraCharges);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idRateServiceLevelExtraCharges);
		}

		/// <summary>
		/// The order of steps matters. The query first gets this entity's database group, then
		/// ReadWriteDb, and only then is its connection name copied onto the entity, so the entity
		/// follows whatever connection the query picked. Load(query) then makes this query the
		/// cached Query and logs the timing. The result is what Query.Load returns.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idRateServiceLevelExtraCharges)
		{
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateServiceLevelExtraCharges == idRateServiceLevelExtraCharges);
			return this.Load(query);
		}

		/// <summary>
		/// Passes one parameter, named after the key column, to the procedure named by
		/// es.spLoadByPrimaryKey. Unlike the dynamic path, it does not go through Load(query), so
		/// nothing is logged and the cached Query field is left as it was.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idRateServiceLevelExtraCharges)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceLevelExtraCharges",idRateServiceLevelExtraCharges);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Applies the entries one by one in the order the dictionary enumerates them. If a name is
		/// unknown, SetProperty throws partway through and the entries already applied stay set.
		/// Keys must be strings, or the foreach cast fails.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}		
		}

		/// <summary>
		/// Resolves names in three steps: a property name known to the metadata, then any other
		/// column present in the row, and otherwise an exception.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (base.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or a string goes through the str wrappers, which parse the text. For
				// example, "42" for IdRate becomes 42 through Convert.ToInt64. A null or empty
				// value clears nullable columns but leaves non-nullable ones unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRateServiceLevelExtraCharges": this.str.IdRateServiceLevelExtraCharges = (string)value; break;
						case "IdRate": this.str.IdRate = (string)value; break;
						case "IdRateServiceLevel": this.str.IdRateServiceLevel = (string)value; break;
						case "IdRateSchedule": this.str.IdRateSchedule = (string)value; break;
						case "RateServiceLevelExtraChargeStatus": this.str.RateServiceLevelExtraChargeStatus = (string)value; break;
						case "RateServiceLevelExtraChargeCreatedDate": this.str.RateServiceLevelExtraChargeCreatedDate = (string)value; break;
						case "RateServiceLevelExtraChargeCreatedIdUser": this.str.RateServiceLevelExtraChargeCreatedIdUser = (string)value; break;
						case "IdExtraChargeTypes": this.str.IdExtraChargeTypes = (string)value; break;
						case "RateServiceLevelExtraChargeDefaultRate": this.str.RateServiceLevelExtraChargeDefaultRate = (string)value; break;
						case "RateServiceLeveExtraChargeUniqueId": this.str.RateServiceLeveExtraChargeUniqueId = (string)value; break;
						case "RateServiceLevelExtraChargePercentOfRate": this.str.RateServiceLevelExtraChargePercentOfRate = (string)value; break;
						case "RateServiceLevelExtraChargeMinCharge": this.str.RateServiceLevelExtraChargeMinCharge = (string)value; break;
					}
				}
				else
				{
					// Reached only for non-null, non-string values, and a value is assigned only
					// when its runtime type matches exactly. For instance, a boxed Int32 given for
					// an Int64 column is not assigned. OnPropertyChanged is raised here in every
					// listed case, whether or not anything was assigned. When an assignment does
					// change the value, the property setter raises it too.
					switch (name)
					{
						case "IdRateServiceLevelExtraCharges": 
						
							if (value == null || value is System.Int64)
								this.IdRateServiceLevelExtraCharges = (System.Int64)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRateServiceLevelExtraCharges);
							break;
							
						case "IdRate": 
						
							if (value == null || value is System.Int64)
								this.IdRate = (System.Int64?)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRate);
							break;
							
						case "IdRateServiceLevel": 
						
							if (value == null || value is System.Int64)
								this.IdRateServiceLevel = (System.Int64?)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRateServiceLevel);
							break;
							
						case "IdRateSchedule": 
						
							if (value == null || value is System.Int64)
								this.IdRateSchedule = (System.Int64?)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRateSchedule);
							break;
							
						case "RateServiceLevelExtraChargeStatus": 
						
							if (value == null || value is System.Int32)
								this.RateServiceLevelExtraChargeStatus = (System.Int32)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeStatus);
							break;
							
						case "RateServiceLevelExtraChargeCreatedDate": 
						
							if (value == null || value is System.DateTime)
								this.RateServiceLevelExtraChargeCreatedDate = (System.DateTime)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeCreatedDate);
							break;
							
						case "RateServiceLevelExtraChargeCreatedIdUser": 
						
							if (value == null || value is System.Int64)
								this.RateServiceLevelExtraChargeCreatedIdUser = (System.Int64)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeCreatedIdUser);
							break;
							
						case "IdExtraChargeTypes": 
						
							if (value == null || value is System.Int64)
								this.IdExtraChargeTypes = (System.Int64?)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdExtraChargeTypes);
							break;
							
						case "RateServiceLevelExtraChargeDefaultRate": 
						
							if (value == null || value is System.Decimal)
								this.RateServiceLevelExtraChargeDefaultRate = (System.Decimal)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeDefaultRate);
							break;
							
						case "RateServiceLeveExtraChargeUniqueId": 
						
							if (value == null || value is System.Guid)
								this.RateServiceLeveExtraChargeUniqueId = (System.Guid)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLeveExtraChargeUniqueId);
							break;
							
						case "RateServiceLevelExtraChargePercentOfRate": 
						
							if (value == null || value is System.Decimal)
								this.RateServiceLevelExtraChargePercentOfRate = (System.Decimal?)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargePercentOfRate);
							break;
							
						case "RateServiceLevelExtraChargeMinCharge": 
						
							if (value == null || value is System.Decimal)
								this.RateServiceLevelExtraChargeMinCharge = (System.Decimal?)value;
							OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeMinCharge);
							break;
							
						// A name that is in the metadata but not listed above is ignored.
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// A name that is not a mapped property but does exist as a column in the row is
				// written straight to that column.
				base.SetColumn(name, value);
			}
			else
			{
				// Thrown as a plain Exception that carries the requested name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}			

		#region esProperties
		
		/// <summary>
		/// The key is non-nullable. Calling .Value throws InvalidOperationException when the column
		/// holds no value.
		/// </summary>
		public virtual System.Int64 IdRateServiceLevelExtraCharges
		{
			get
			{
				return base.GetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevelExtraCharges).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevelExtraCharges, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRateServiceLevelExtraCharges);
				}
			}
		}
		
		/// <summary>
		/// Nullable column: a missing value comes back as null instead of throwing.
		/// </summary>
		public virtual System.Int64? IdRate
		{
			get
			{
				return base.GetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRate, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRate);
				}
			}
		}
		
		public virtual System.Int64? IdRateServiceLevel
		{
			get
			{
				return base.GetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevel);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevel, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRateServiceLevel);
				}
			}
		}
		
		public virtual System.Int64? IdRateSchedule
		{
			get
			{
				return base.GetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateSchedule);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateSchedule, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdRateSchedule);
				}
			}
		}
		
		/// <summary>
		/// Non-nullable like the key, so reading it throws when the column is null.
		/// </summary>
		public virtual System.Int32 RateServiceLevelExtraChargeStatus
		{
			get
			{
				return base.GetSystemInt32(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeStatus, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeStatus);
				}
			}
		}
		
		/// <summary>
		/// The getter and setter map between DateTime.MinValue and SqlDateTime.MinValue
		/// (1753-01-01). Setting DateTime.MinValue stores 1753-01-01, which reads back as
		/// DateTime.MinValue. Any earlier date, such as 1600-01-01, is also stored as 1753-01-01
		/// and so also reads back as DateTime.MinValue.
		/// </summary>
		public virtual DateTime RateServiceLevelExtraChargeCreatedDate
		{
			get
			{
				// Calls .Value, so a null column throws before the MinValue mapping is reached.
				DateTime dateTime = base.GetSystemDateTime(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedDate).Value;
					
				if (dateTime == SqlDateTime.MinValue.Value)
					dateTime = DateTime.MinValue;
					
				return dateTime;
			}

			set
			{
				// Clamping keeps the value within the range that SqlDateTime can hold before it is
				// stored.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
					
				if (base.SetSystemDateTime(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedDate, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeCreatedDate);
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so reading it throws if the column is null.
		/// </summary>
		public virtual System.Int64 RateServiceLevelExtraChargeCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedIdUser, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeCreatedIdUser);
				}
			}
		}
		
		public virtual System.Int64? IdExtraChargeTypes
		{
			get
			{
				return base.GetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdExtraChargeTypes);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServiceLevelExtraChargesMetadata.ColumnNames.IdExtraChargeTypes, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.IdExtraChargeTypes);
				}
			}
		}
		
		/// <summary>
		/// Non-nullable decimal, read with .Value, unlike the two nullable decimal columns below.
		/// </summary>
		public virtual System.Decimal RateServiceLevelExtraChargeDefaultRate
		{
			get
			{
				return base.GetSystemDecimal(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeDefaultRate).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeDefaultRate, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeDefaultRate);
				}
			}
		}
		
		/// <summary>
		/// Non-nullable Guid, so reading it throws when the column is null.
		/// </summary>
		public virtual System.Guid RateServiceLeveExtraChargeUniqueId
		{
			get
			{
				return base.GetSystemGuid(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLeveExtraChargeUniqueId).Value;
			}
			
			set
			{
				if(base.SetSystemGuid(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLeveExtraChargeUniqueId, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLeveExtraChargeUniqueId);
				}
			}
		}
		
		public virtual System.Decimal? RateServiceLevelExtraChargePercentOfRate
		{
			get
			{
				return base.GetSystemDecimal(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargePercentOfRate);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargePercentOfRate, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargePercentOfRate);
				}
			}
		}
		
		public virtual System.Decimal? RateServiceLevelExtraChargeMinCharge
		{
			get
			{
				return base.GetSystemDecimal(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeMinCharge);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeMinCharge, value))
				{
					OnPropertyChanged(RateServiceLevelExtraChargesMetadata.PropertyNames.RateServiceLevelExtraChargeMinCharge);
				}
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created lazily and cached in esstrings. BrowsableAttribute(false) keeps it out of
		/// designer property grids.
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
		/// Text view of every column. Getters return an empty string for null. Setters parse with
		/// Convert, or with the Guid constructor, and throw FormatException or OverflowException on
		/// bad text.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateServiceLevelExtraCharges entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateServiceLevelExtraCharges
			{
				get
				{
					// The typed getter calls .Value on this non-nullable column, so a null column
					// throws before the empty-string test is reached.
					System.Int64? data = entity.IdRateServiceLevelExtraCharges;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For non-nullable columns, null or empty text is ignored and the current
					// value is kept.
					if(value != null && value.Length > 0)
					{
						entity.IdRateServiceLevelExtraCharges = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, null or empty text clears the column instead of being
					// ignored.
					if(value == null || value.Length == 0)
					{
						entity.IdRate = null;
					}
					else
					{
						entity.IdRate = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdRateServiceLevel
			{
				get
				{
					System.Int64? data = entity.IdRateServiceLevel;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdRateServiceLevel = null;
					}
					else
					{
						entity.IdRateServiceLevel = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdRateSchedule
			{
				get
				{
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdRateSchedule = null;
					}
					else
					{
						entity.IdRateSchedule = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String RateServiceLevelExtraChargeStatus
			{
				get
				{
					// The Int32 is widened to Int32? only so that it shares the null test used by
					// the other getters.
					System.Int32? data = entity.RateServiceLevelExtraChargeStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RateServiceLevelExtraChargeStatus = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String RateServiceLevelExtraChargeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServiceLevelExtraChargeCreatedDate;
					// Formatting here and parsing in the setter both use the current culture, so
					// text round-trips only under the same culture.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// The typed setter then raises any date before 1753-01-01 to that date.
						entity.RateServiceLevelExtraChargeCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String RateServiceLevelExtraChargeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServiceLevelExtraChargeCreatedIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RateServiceLevelExtraChargeCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdExtraChargeTypes
			{
				get
				{
					System.Int64? data = entity.IdExtraChargeTypes;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdExtraChargeTypes = null;
					}
					else
					{
						entity.IdExtraChargeTypes = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String RateServiceLevelExtraChargeDefaultRate
			{
				get
				{
					// The typed getter is non-nullable, so the null branch never sees a missing
					// value here.
					System.Decimal? data = entity.RateServiceLevelExtraChargeDefaultRate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RateServiceLevelExtraChargeDefaultRate = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String RateServiceLeveExtraChargeUniqueId
			{
				get
				{
					System.Guid? data = entity.RateServiceLeveExtraChargeUniqueId;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// new Guid accepts the standard Guid text formats and throws
						// FormatException for anything else.
						entity.RateServiceLeveExtraChargeUniqueId = new Guid(value);
					}
				}
			}
				
			public System.String RateServiceLevelExtraChargePercentOfRate
			{
				get
				{
					System.Decimal? data = entity.RateServiceLevelExtraChargePercentOfRate;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.RateServiceLevelExtraChargePercentOfRate = null;
					}
					else
					{
						// Convert.ToDecimal parses using the current culture's decimal separator.
						entity.RateServiceLevelExtraChargePercentOfRate = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String RateServiceLevelExtraChargeMinCharge
			{
				get
				{
					System.Decimal? data = entity.RateServiceLevelExtraChargeMinCharge;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						// Empty text clears the minimum charge to null rather than setting it to
						// zero.
						entity.RateServiceLevelExtraChargeMinCharge = null;
					}
					else
					{
						entity.RateServiceLevelExtraChargeMinCharge = Convert.ToDecimal(value);
					}
				}
			}
			

			/// <summary>
			/// Back-reference to the owning entity; every getter and setter reads or writes through
			/// it.
			/// </summary>
			private esRateServiceLevelExtraCharges entity;
		}
		#endregion
		
		#region IEsEntity Members

		/// <summary>
		/// Supplies the column metadata that SetProperty and GetColumnLength search with
		/// FindByPropertyName.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return RateServiceLevelExtraChargesMetadata.Meta();
			}
		}

		#endregion
		
		/// <summary>
		/// Cached query. It is created lazily by Query and replaced by Load(query).
		/// </summary>
		private RateServiceLevelExtraChargesQuery query;
		public RateServiceLevelExtraChargesQuery Query
		{
			get
			{
				// A new query first copies the entity's connection name and is then passed to
				// InitQuery. InitQuery attaches the entity's connection only if the query has
				// none.
				if(null == query)
				{
					query = new RateServiceLevelExtraChargesQuery();
					query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}

        /// <summary>
        /// Timestamps are taken in UTC around the load. The passed query becomes the cached Query,
        /// so later reads of Query return it. The log call passes a row count of 1 and the query's
        /// LastQuery, and the return value is Query.Load's result.
        /// </summary>
        public bool Load(RateServiceLevelExtraChargesQuery query)
        {
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool loadResult = this.Query.Load();
			
            DateTime finishTime = DateTime.UtcNow;
            RateServiceLevelExtraCharges.LogDatabasePerformance(startTime, finishTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return loadResult;
        }

		
		protected void InitQuery(RateServiceLevelExtraChargesQuery query)
		{
			// Hooks the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it, so the one prepared in
			// LoadByPrimaryKeyDynamic is not overwritten.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Looks up the column by property name and casts its CharacterMaxLength to int. Returns 0
		/// when no such property exists.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata Column = base.Meta.Columns.FindByPropertyName(columnName);
			if (null != Column)
			{
				return (int)Column.CharacterMaxLength;
			}
			return 0;
		}

		/// <summary>
		/// Not serialized, so it is null after deserialization until str recreates it.
		/// </summary>
		[NonSerialized]
		private esRateServiceLevelExtraCharges.esStrings esstrings;
	}
}
