/*
 * Wraps one row of a rate table as an entity with typed, nullable-aware properties that read and
 * write named columns through the esEntity base and raise OnPropertyChanged when a setter reports
 * a change. Rows load either by dynamic query or by stored procedure, and both the entity and its
 * lazily built RateQuery take their connection name from a database group value held in
 * forceDatabaseGroup. SetProperty routes string input through the nested esStrings wrapper, which
 * parses text into the typed properties, and routes typed input straight to those properties. Load
 * times each query and logs it through Rate.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRate : esEntity
	{
		/// <summary>
		/// Database group used to pick the connection name. It is still 0 when the constructor
		/// runs, so a different group only applies after ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Query kept for this entity, built on demand by the Query getter or replaced by Load. Its
		/// connection name is copied only once, when the Query getter first builds it.
		/// </summary>
		private RateQuery query;

		/// <summary>
		/// Excluded from serialization, so after deserialization it is null and the str getter
		/// builds a new wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		
		public esRate()
		{
			// Field initializers run before this body, so the name is always computed here with
			// group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Rate", "Constructor");
		}

		/// <summary>
		/// Call this before the first read of Query, because Query copies the connection name only
		/// when it builds the query. LoadByPrimaryKeyDynamic reads the group again for each new
		/// query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Rate", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw base value is passed through GlobalMetadata.GetColumnCheck together with the
			// column name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the connection's configured access type. Any type other than
		/// DynamicSQL goes to the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idRate)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRate);			
			else
				return LoadByPrimaryKeyStoredProcedure(idRate);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRate)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRate);
			else
				return LoadByPrimaryKeyStoredProcedure(idRate);
		}

		/// <summary>
		/// Builds a fresh query each time, so earlier filters on this.query do not carry over.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idRate)
		{
			RateQuery query = new RateQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name after ReadWriteDb, so later calls on
			// this entity use that name as well.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRate == idRate);
       		// Load replaces this.query with the new query, so Query returns it afterwards.
       		return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRate)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one the stored procedure in es.spLoadByPrimaryKey
			// expects.
			parms.Add("IdRate", idRate);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// Each key is cast to string by the foreach, so a key of any other type throws
		/// InvalidCastException. Values are applied one by one in key order, and an unknown name
		/// throws partway through, leaving the earlier ones applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Resolves the name in three tiers: a mapped property, then an extra column the row
		/// contains, and otherwise an exception. Null and string values go through str, which
		/// parses text. For example, "42" for IdClient becomes 42, "" for IdClient becomes null,
		/// and "" for IdRate leaves it unchanged.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null values also take this branch, so null reaches the str setters. Those clear
				// nullable columns and ignore the non-nullable ones.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case RateMetadata.PropertyNames.IdRate:
							this.str.IdRate = (string)value;
							break;
						case RateMetadata.PropertyNames.IdClient:
							this.str.IdClient = (string)value;
							break;
						case RateMetadata.PropertyNames.RateTitle:
							this.str.RateTitle = (string)value;
							break;
						case RateMetadata.PropertyNames.RateCreatedDate:
							this.str.RateCreatedDate = (string)value;
							break;
						case RateMetadata.PropertyNames.RateCreatedIdUser:
							this.str.RateCreatedIdUser = (string)value;
							break;
						case RateMetadata.PropertyNames.RateStatus:
							this.str.RateStatus = (string)value;
							break;
						case RateMetadata.PropertyNames.RateType:
							this.str.RateType = (string)value;
							break;
						case RateMetadata.PropertyNames.IdZoneMaster:
							this.str.IdZoneMaster = (string)value;
							break;
						case RateMetadata.PropertyNames.RateDefaultFromIdZone:
							this.str.RateDefaultFromIdZone = (string)value;
							break;
						case RateMetadata.PropertyNames.RouteDoNotAllowReverse:
							this.str.RouteDoNotAllowReverse = (string)value;
							break;
						case RateMetadata.PropertyNames.RateMemo:
							this.str.RateMemo = (string)value;
							break;
						case RateMetadata.PropertyNames.RateWeightBreakSelectHighPrice:
							this.str.RateWeightBreakSelectHighPrice = (string)value;
							break;
						case RateMetadata.PropertyNames.RateCalcCubicPerItemRow:
							this.str.RateCalcCubicPerItemRow = (string)value;
							break;
						case RateMetadata.PropertyNames.RateCalcPricePerItemRow:
							this.str.RateCalcPricePerItemRow = (string)value;
							break;
						case RateMetadata.PropertyNames.RateCalcFallBackDefaultOnly:
							this.str.RateCalcFallBackDefaultOnly = (string)value;
							break;
						case RateMetadata.PropertyNames.RateCalcRoundWeightUp:
							this.str.RateCalcRoundWeightUp = (string)value;
							break;
						case RateMetadata.PropertyNames.RateIsDefault:
							this.str.RateIsDefault = (string)value;
							break;
					}
				}
				else
				{
					// Typed values are assigned only when the runtime type matches exactly. An
					// Int32 passed for IdRate is not assigned, but OnPropertyChanged is still
					// raised. RateTitle and RateMemo have no case here, so a non-string value for
					// either one changes nothing.
					switch (name)
					{
						case RateMetadata.PropertyNames.IdRate:
							if (value == null || value is System.Int64)
								this.IdRate = (System.Int64)value;
							OnPropertyChanged(RateMetadata.PropertyNames.IdRate);
							break;
						case RateMetadata.PropertyNames.IdClient:
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.IdClient);
							break;
						case RateMetadata.PropertyNames.RateCreatedDate:
							if (value == null || value is System.DateTime)
								this.RateCreatedDate = (System.DateTime)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateCreatedDate);
							break;
						case RateMetadata.PropertyNames.RateCreatedIdUser:
							if (value == null || value is System.Int64)
								this.RateCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateCreatedIdUser);
							break;
						case RateMetadata.PropertyNames.RateStatus:
							if (value == null || value is System.Int32)
								this.RateStatus = (System.Int32)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateStatus);
							break;
						case RateMetadata.PropertyNames.RateType:
							if (value == null || value is System.Int32)
								this.RateType = (System.Int32)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateType);
							break;
						case RateMetadata.PropertyNames.IdZoneMaster:
							if (value == null || value is System.Int64)
								this.IdZoneMaster = (System.Int64?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.IdZoneMaster);
							break;
						case RateMetadata.PropertyNames.RateDefaultFromIdZone:
							if (value == null || value is System.Int64)
								this.RateDefaultFromIdZone = (System.Int64?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateDefaultFromIdZone);
							break;
						case RateMetadata.PropertyNames.RouteDoNotAllowReverse:
							if (value == null || value is System.Boolean)
								this.RouteDoNotAllowReverse = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RouteDoNotAllowReverse);
							break;
						case RateMetadata.PropertyNames.RateWeightBreakSelectHighPrice:
							if (value == null || value is System.Boolean)
								this.RateWeightBreakSelectHighPrice = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateWeightBreakSelectHighPrice);
							break;
						case RateMetadata.PropertyNames.RateCalcCubicPerItemRow:
							if (value == null || value is System.Boolean)
								this.RateCalcCubicPerItemRow = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateCalcCubicPerItemRow);
							break;
						case RateMetadata.PropertyNames.RateCalcPricePerItemRow:
							if (value == null || value is System.Boolean)
								this.RateCalcPricePerItemRow = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateCalcPricePerItemRow);
							break;
						case RateMetadata.PropertyNames.RateCalcFallBackDefaultOnly:
							if (value == null || value is System.Boolean)
								this.RateCalcFallBackDefaultOnly = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateCalcFallBackDefaultOnly);
							break;
						case RateMetadata.PropertyNames.RateCalcRoundWeightUp:
							if (value == null || value is System.Boolean)
								this.RateCalcRoundWeightUp = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateCalcRoundWeightUp);
							break;
						case RateMetadata.PropertyNames.RateIsDefault:
							if (value == null || value is System.Boolean)
								this.RateIsDefault = (System.Boolean?)value;
							OnPropertyChanged(RateMetadata.PropertyNames.RateIsDefault);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Lets columns outside the mapped set, for example extra columns from a joined
				// query, be set by name.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// The getter reads Nullable.Value, so it throws InvalidOperationException while the column
		/// is null, such as on a row that has not been loaded.
		/// </summary>
		public virtual System.Int64 IdRate
		{
			get
			{
				return base.GetSystemInt64(RateMetadata.ColumnNames.IdRate).Value;
			}

			set
			{
				// OnPropertyChanged is raised only when the base setter returns true, which it
				// uses to signal a change.
				if(base.SetSystemInt64(RateMetadata.ColumnNames.IdRate, value))
					OnPropertyChanged(RateMetadata.PropertyNames.IdRate);
			}
		}		
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RateMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(RateMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(RateMetadata.PropertyNames.IdClient);
			}
		}		
		
		public virtual string RateTitle
		{
			get
			{
				// A stored null is returned as String.Empty, so callers cannot tell null from
				// empty through this getter.
				return base.GetSystemString(RateMetadata.ColumnNames.RateTitle) == null ? String.Empty : base.GetSystemString(RateMetadata.ColumnNames.RateTitle);
			}

			set
			{
				// Truncates to the column's CharacterMaxLength when that length is positive. For
				// example, with a maximum of 50, a 60-character title keeps its first 50
				// characters. A length of 0 or less, or missing metadata, leaves the value
				// untouched.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(RateMetadata.PropertyNames.RateTitle);
				if(colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString(RateMetadata.ColumnNames.RateTitle, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateTitle);
			}
		}		
		
		public virtual System.DateTime RateCreatedDate
		{
			get
			{
				// Throws while the column is null. A stored SqlDateTime.MinValue is reported as
				// DateTime.MinValue, which undoes the setter's clamp.
				System.DateTime rtn = base.GetSystemDateTime(RateMetadata.ColumnNames.RateCreatedDate).Value;
				return (rtn == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : rtn;
			}

			set
			{
				
				// The SQL datetime type cannot hold values earlier than SqlDateTime.MinValue, so
				// those values are raised to it. Setting DateTime.MinValue therefore stores
				// SqlDateTime.MinValue and reads back as DateTime.MinValue.
				if(value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				}
			
				
				if(base.SetSystemDateTime(RateMetadata.ColumnNames.RateCreatedDate, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateCreatedDate);
			}
		}		
		
		public virtual System.Int64? RateCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RateMetadata.ColumnNames.RateCreatedIdUser);
			}

			set
			{
				if(base.SetSystemInt64(RateMetadata.ColumnNames.RateCreatedIdUser, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateCreatedIdUser);
			}
		}		
		
		public virtual System.Int32 RateStatus
		{
			get
			{
				// Throws while the column is null. This property and RateType are the only Int32
				// columns.
				return base.GetSystemInt32(RateMetadata.ColumnNames.RateStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(RateMetadata.ColumnNames.RateStatus, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateStatus);
			}
		}		
		
		public virtual System.Int32 RateType
		{
			get
			{
				// Like RateStatus, this reads .Value and so needs a non-null column.
				return base.GetSystemInt32(RateMetadata.ColumnNames.RateType).Value;
			}

			set
			{
				if(base.SetSystemInt32(RateMetadata.ColumnNames.RateType, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateType);
			}
		}		
		
		public virtual System.Int64? IdZoneMaster
		{
			get
			{
				return base.GetSystemInt64(RateMetadata.ColumnNames.IdZoneMaster);
			}

			set
			{
				if(base.SetSystemInt64(RateMetadata.ColumnNames.IdZoneMaster, value))
					OnPropertyChanged(RateMetadata.PropertyNames.IdZoneMaster);
			}
		}		
		
		public virtual System.Int64? RateDefaultFromIdZone
		{
			get
			{
				return base.GetSystemInt64(RateMetadata.ColumnNames.RateDefaultFromIdZone);
			}

			set
			{
				if(base.SetSystemInt64(RateMetadata.ColumnNames.RateDefaultFromIdZone, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateDefaultFromIdZone);
			}
		}		
		
		public virtual System.Boolean? RouteDoNotAllowReverse
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RouteDoNotAllowReverse);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RouteDoNotAllowReverse, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RouteDoNotAllowReverse);
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only for a stored null. A stored empty string comes back as empty.
		/// </summary>
		public virtual string RateMemoOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(RateMetadata.ColumnNames.RateMemo) == null)
			{
				return defaultValue;
			}
			else 
			{
				return this.RateMemo;
			}
		}		
	  
		/// <summary>
		/// Gives the only way to tell a null memo from an empty one, because the RateMemo getter
		/// maps null to String.Empty.
		/// </summary>
		public virtual bool RateMemoIsNull
		{
			get
			{
				return base.GetSystemString(RateMetadata.ColumnNames.RateMemo) == null;
			}
		}
		
		public virtual string RateMemo
		{
			get
			{
				return base.GetSystemString(RateMetadata.ColumnNames.RateMemo) == null ? String.Empty : base.GetSystemString(RateMetadata.ColumnNames.RateMemo);
			}

			set
			{
				// Truncates the same way as RateTitle: it applies only when the metadata gives a
				// positive maximum length.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(RateMetadata.PropertyNames.RateMemo);
				if(colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				if(base.SetSystemString(RateMetadata.ColumnNames.RateMemo, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateMemo);
			}
		}		
		
		public virtual System.Boolean? RateWeightBreakSelectHighPrice
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RateWeightBreakSelectHighPrice);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RateWeightBreakSelectHighPrice, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateWeightBreakSelectHighPrice);
			}
		}		
		
		public virtual System.Boolean? RateCalcCubicPerItemRow
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RateCalcCubicPerItemRow);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RateCalcCubicPerItemRow, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateCalcCubicPerItemRow);
			}
		}		
		
		public virtual System.Boolean? RateCalcPricePerItemRow
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RateCalcPricePerItemRow);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RateCalcPricePerItemRow, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateCalcPricePerItemRow);
			}
		}		
		
		public virtual System.Boolean? RateCalcFallBackDefaultOnly
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RateCalcFallBackDefaultOnly);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RateCalcFallBackDefaultOnly, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateCalcFallBackDefaultOnly);
			}
		}		
		
		public virtual System.Boolean? RateCalcRoundWeightUp
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RateCalcRoundWeightUp);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RateCalcRoundWeightUp, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateCalcRoundWeightUp);
			}
		}		
		
		public virtual System.Boolean? RateIsDefault
		{
			get
			{
				return base.GetSystemBoolean(RateMetadata.ColumnNames.RateIsDefault);
			}

			set
			{
				if(base.SetSystemBoolean(RateMetadata.ColumnNames.RateIsDefault, value))
					OnPropertyChanged(RateMetadata.PropertyNames.RateIsDefault);
			}
		}		
		

		
		#endregion
		

		#region String Properties
		
		/// <summary>
		/// Hidden from designers and property grids. It is created lazily and bound to this entity,
		/// so each entity shares one wrapper.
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
		/// Presents each column as text. Getters format with Convert.ToString, so dates follow the
		/// current culture and booleans read "True" or "False". Setters parse with Convert, which
		/// throws FormatException on text it cannot parse and OverflowException on numbers out of
		/// range.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRate entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					// IdRate is non-nullable, so the null test never passes here. The getter
					// throws before formatting if the column is null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text is ignored because the column cannot hold null.
					if(value == null || value.Length == 0) return;
					
					this.entity.IdRate = Convert.ToInt64(value);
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
					// For nullable columns, empty or null text clears the column instead of being
					// ignored.
					if(value == null || value.Length == 0) 
					{
						this.entity.IdClient = null;
					}
					else
					{
						this.entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String RateTitle
			{
				get
				{
					System.String data = entity.RateTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, which the entity getter then reports as
					// String.Empty.
					if(value == null || value.Length == 0) 
					{
						this.entity.RateTitle = null; 
					}
					else
					{
						this.entity.RateTitle = Convert.ToString(value);
					}
				}
			}
				
			public System.String RateCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateCreatedDate;
					// Reading RateCreatedDate throws while the column is null. A clamped minimum
					// comes back formatted from DateTime.MinValue.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parses with the current culture, so the text must match that culture's date
					// format.
					if(value == null || value.Length == 0) return;
					
					this.entity.RateCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String RateCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateCreatedIdUser = null;
					}
					else
					{
						this.entity.RateCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String RateStatus
			{
				get
				{
					System.Int32? data = entity.RateStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 accepts only whole numbers within Int32 range. For example,
					// "3" gives 3, while "3.5" throws FormatException.
					if(value == null || value.Length == 0) return;
					
					this.entity.RateStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String RateType
			{
				get
				{
					System.Int32? data = entity.RateType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) return;
					
					this.entity.RateType = Convert.ToInt32(value);
				}
			}
				
			public System.String IdZoneMaster
			{
				get
				{
					System.Int64? data = entity.IdZoneMaster;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.IdZoneMaster = null;
					}
					else
					{
						this.entity.IdZoneMaster = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String RateDefaultFromIdZone
			{
				get
				{
					System.Int64? data = entity.RateDefaultFromIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateDefaultFromIdZone = null;
					}
					else
					{
						this.entity.RateDefaultFromIdZone = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String RouteDoNotAllowReverse
			{
				get
				{
					System.Boolean? data = entity.RouteDoNotAllowReverse;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RouteDoNotAllowReverse = null;
					}
					else
					{
						// Convert.ToBoolean accepts "True" or "False" in any letter case, so "1"
						// or "yes" throws FormatException.
						this.entity.RouteDoNotAllowReverse = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String RateMemo
			{
				get
				{
					System.String data = entity.RateMemo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the memo to null, so RateMemoIsNull turns true afterwards.
					if(value == null || value.Length == 0) 
					{
						this.entity.RateMemo = null; 
					}
					else
					{
						this.entity.RateMemo = Convert.ToString(value);
					}
				}
			}
				
			public System.String RateWeightBreakSelectHighPrice
			{
				get
				{
					System.Boolean? data = entity.RateWeightBreakSelectHighPrice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateWeightBreakSelectHighPrice = null;
					}
					else
					{
						this.entity.RateWeightBreakSelectHighPrice = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String RateCalcCubicPerItemRow
			{
				get
				{
					System.Boolean? data = entity.RateCalcCubicPerItemRow;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateCalcCubicPerItemRow = null;
					}
					else
					{
						this.entity.RateCalcCubicPerItemRow = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String RateCalcPricePerItemRow
			{
				get
				{
					System.Boolean? data = entity.RateCalcPricePerItemRow;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateCalcPricePerItemRow = null;
					}
					else
					{
						this.entity.RateCalcPricePerItemRow = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String RateCalcFallBackDefaultOnly
			{
				get
				{
					System.Boolean? data = entity.RateCalcFallBackDefaultOnly;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateCalcFallBackDefaultOnly = null;
					}
					else
					{
						this.entity.RateCalcFallBackDefaultOnly = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String RateCalcRoundWeightUp
			{
				get
				{
					System.Boolean? data = entity.RateCalcRoundWeightUp;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateCalcRoundWeightUp = null;
					}
					else
					{
						this.entity.RateCalcRoundWeightUp = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String RateIsDefault
			{
				get
				{
					System.Boolean? data = entity.RateIsDefault;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.RateIsDefault = null;
					}
					else
					{
						this.entity.RateIsDefault = Convert.ToBoolean(value);
					}
				}
			}
			

			/// <summary>
			/// The entity every string property reads from and writes to. The constructor sets it
			/// and it never changes.
			/// </summary>
			private esRate entity;
		}
		#endregion
		
		#region IEntity Members

		/// <summary>
		/// Supplies the column metadata used by FindByPropertyName for property lookup, truncation
		/// lengths and GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return RateMetadata.Meta();
			}
		}
		
		#endregion
		
		#region Query Logic
							
		/// <summary>
		/// On first access it creates the query, copies the entity's current connection name into
		/// it and runs InitQuery, so a later change to the connection name does not reach this
		/// query.
		/// </summary>
		public RateQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new RateQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
				
		/// <summary>
		/// Stores the given query first because InitQuery reads this.query. The Query getter then
		/// returns that same query. The elapsed UTC time and the last SQL text are logged with a
		/// count of 1.
		/// </summary>
		public bool Load(RateQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			bool retval = this.Query.Load();
			DateTime timeEnd = DateTime.UtcNow;
			BusinessObjects.Rate.LogDatabasePerformance( timeStart, timeEnd, 
				DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retval;
		}
		
		/// <summary>
		/// Sets OnLoadDelegate to OnQueryLoaded so that loaded rows reach this entity. The
		/// connection check reads this.query rather than the parameter, so this.query must be set
		/// before the call. Both callers here do that, and an existing connection is kept.
		/// </summary>
		protected void InitQuery(RateQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!this.query.es2.HasConnection)
				this.query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region Form - View - Methods

		/// <summary>
		/// Looks the name up as a property name. It returns 0 for an unknown name and otherwise
		/// returns CharacterMaxLength cast to int.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);

			return columnMetadata == null ? 0 : (int)columnMetadata.CharacterMaxLength;
		}
		#endregion
	}
}
