/*
 * Wraps one row of the LinehaulRoute table as an EntitySpaces entity, with typed properties over
 * the base class's column store and a nested string view that formats and parses every column as
 * text. The connection name is resolved when the entity is constructed and again whenever
 * ForceDataBaseGroup is called, and the primary-key loader passes that group on to the query it
 * builds. Loading goes either through a LinehaulRouteQuery, which is cached in the query field and
 * timed by Load, or through the entity's stored procedure. SetProperty sends null and string
 * values through the esStrings view, which parses them, and sends other values straight to the
 * typed properties.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable, but esstrings is excluded and rebuilt on demand by str, while the
	/// cached query field carries no such exclusion.
	/// </summary>
	[Serializable]
	abstract public class esLinehaulRoute : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// connection name is resolved for the default group; the strings "LinehaulRoute" and
		/// "Constructor" are passed to GetSqlConnName as given.
		/// </summary>
		public esLinehaulRoute()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"LinehaulRoute", "Constructor");
		}
		
		/// <summary>
		/// Records a database group and re-resolves es.Connection.Name for it;
		/// LoadByPrimaryKeyDynamic hands the same group to its query, and Query copies the
		/// resulting name when it first creates its cached query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Assigned before the lookup below, which reads the field; swapping the two lines
			// would resolve the name for the previous group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,"LinehaulRoute", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Group value passed to GetSqlConnName and to every query built by
		/// LoadByPrimaryKeyDynamic; code elsewhere in the assembly can set it directly, but doing
		/// so does not re-resolve the connection name the way ForceDataBaseGroup does.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Declared without override, so it hides the base GetColumn: calls through an
		/// esLinehaulRoute reference get the raw value after it passes through
		/// GlobalMetadata.GetColumnCheck with the column name, while calls through an esEntity
		/// reference reach the base method.
		/// </summary>
		public object GetColumn(string columnName) 
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadBy... Methods
		
		
		/// <summary>
		/// Loads a single row of via the primary key.
		///	Loads using a Stored Procedure unless you've switched over
		///		to DynamicSQL in your Preferences.  To force a SQL query
		///		without changing your preferences, see the "Query" property
		///		that is available on all EntitySpaces objects.
		/// </summary>
		/// <param name="idLinehaulRoute">IdLinehaulRoute</param>
		/// <returns>True if the row was loaded.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idLinehaulRoute)
		{
			// Chooses the loader from the connection's configured access type; any value other
			// than DynamicSQL takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idLinehaulRoute);
			else
				return LoadByPrimaryKeyStoredProcedure(idLinehaulRoute);
		}

		/// <summary>
		/// Loads a single row of via the primary key.
		/// </summary>
		/// <param name="sqlAccessType">An esSqlAccessType enum value, determines how you want the query to be performed.</param>
		/// <param name="idLinehaulRoute">IdLinehaulRoute</param>
		/// <returns>True if the row was loaded.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idLinehaulRoute)
		{
			// Same dispatch, but the caller's sqlAccessType decides instead of the connection
			// setting, so one call can differ from the configured default.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idLinehaulRoute);
			else
				return LoadByPrimaryKeyStoredProcedure(idLinehaulRoute);
		}

		/// <summary>
		/// Loads a single row of via the primary key with Dynamic SQL.
		/// </summary>
		/// <param name="idLinehaulRoute">IdLinehaulRoute</param>
		/// <returns>True if the row was loaded.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idLinehaulRoute)
		{
			// A fresh query is built for each call instead of reusing the cached Query, so no
			// criteria already on the cached query apply to this lookup.
			LinehaulRouteQuery query = new LinehaulRouteQuery();
			// The entity's group is handed to the query before ReadWriteDb is called on it.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			// Copying the name back makes this entity's connection name follow the query's, so it
			// can differ from the one resolved in the constructor or in ForceDataBaseGroup.
			this.es.Connection.Name = query.es2.Connection.Name;
			
		    query.Where(query.IdLinehaulRoute == idLinehaulRoute);
		    // Goes through this class's Load(LinehaulRouteQuery), so the lookup becomes the cached
		    // query and is timed and logged.
		    return this.Load(query);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key with a stored procedure.
		/// </summary>
		/// <param name="idLinehaulRoute">IdLinehaulRoute</param>
		/// <returns>True if the row was loaded.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idLinehaulRoute)
		{
		    // The key is passed as the named parameter "IdLinehaulRoute" to the procedure that
		    // es.spLoadByPrimaryKey names.
		    esParameters parms = new esParameters();
			parms.Add("IdLinehaulRoute",idLinehaulRoute);		
		    // This base Load overload does not pass through Load(LinehaulRouteQuery), so no
		    // performance entry is logged and the cached query is left as it was.
		    return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region IDictionary<TKey,TValue> Interface
		/// <summary>
		/// Applies the entries one by one through SetProperty, in the dictionary's enumeration
		/// order. The foreach casts every key to string, so a non-string key throws
		/// InvalidCastException, and an unknown name throws from SetProperty; either way, entries
		/// already applied stay in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Dispatches on whether name is a mapped property in the metadata. Null and string values
		/// go through the str view, which parses text, so SetProperty("IdClient", "42") stores 42.
		/// Other values must already have the column's exact CLR type, and names missing from the
		/// metadata fall back to SetColumn.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch too, and each str setter treats it like an empty string:
				// nullable columns become null, while IdLinehaulRoute and LinehaulRouteCreatedDate
				// are left unchanged.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						// esStrings.IdLinehaulRoute ignores null or empty input, so the key cannot
						// be cleared through SetProperty.
						case "IdLinehaulRoute": this.str.IdLinehaulRoute = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "LinehaulRouteCreatedByIdUser": this.str.LinehaulRouteCreatedByIdUser = (string)value; break;							
						// Parsed with Convert.ToDateTime under the current culture, so the same
						// text can give different dates on machines with different regional
						// settings; empty text leaves the value unchanged.
						case "LinehaulRouteCreatedDate": this.str.LinehaulRouteCreatedDate = (string)value; break;							
						case "LinehaulRouteIdVehicle1": this.str.LinehaulRouteIdVehicle1 = (string)value; break;							
						case "LinehaulRouteIdVehicle2": this.str.LinehaulRouteIdVehicle2 = (string)value; break;							
						case "LinehaulRouteIdVehicle3": this.str.LinehaulRouteIdVehicle3 = (string)value; break;							
						case "LinehaulRouteStartZone": this.str.LinehaulRouteStartZone = (string)value; break;							
						case "LinehaulRouteName": this.str.LinehaulRouteName = (string)value; break;							
						case "LinehaulRouteStatus": this.str.LinehaulRouteStatus = (string)value; break;							
						case "LinehaulRouteScheduleDepartTime": this.str.LinehaulRouteScheduleDepartTime = (string)value; break;							
						case "LinehaulRouteLoadStartTime": this.str.LinehaulRouteLoadStartTime = (string)value; break;							
						case "LinehaulRouteLoadCompleteTime": this.str.LinehaulRouteLoadCompleteTime = (string)value; break;							
						case "LinehaulRouteActualLeaveTime": this.str.LinehaulRouteActualLeaveTime = (string)value; break;							
						case "LinehaulRouteScheduledReturnTime": this.str.LinehaulRouteScheduledReturnTime = (string)value; break;							
						case "LinehaulRouteActualReturnTime": this.str.LinehaulRouteActualReturnTime = (string)value; break;							
						case "LinehaulRouteEstimatedReturnTime": this.str.LinehaulRouteEstimatedReturnTime = (string)value; break;							
						case "LinehaulRouteLoadedBy": this.str.LinehaulRouteLoadedBy = (string)value; break;							
						case "LinehaulRouteLoaderNotes": this.str.LinehaulRouteLoaderNotes = (string)value; break;							
						case "LinehaulRouteAgentIdClient": this.str.LinehaulRouteAgentIdClient = (string)value; break;							
						case "LinehaulRouteDriverIdUser": this.str.LinehaulRouteDriverIdUser = (string)value; break;							
						case "LinehaulRouteDangerousGoodsNotes": this.str.LinehaulRouteDangerousGoodsNotes = (string)value; break;							
						case "LinehaulRouteTotalQty": this.str.LinehaulRouteTotalQty = (string)value; break;							
						// Parsed with Convert.ToDecimal under the current culture; text that does
						// not parse throws FormatException from the str setter.
						case "LinehaulRouteTotalCubic": this.str.LinehaulRouteTotalCubic = (string)value; break;							
						case "LinehaulRouteTotalWeight": this.str.LinehaulRouteTotalWeight = (string)value; break;							
						case "LinehaulRoutePalletQty": this.str.LinehaulRoutePalletQty = (string)value; break;							
						case "LinehaulRouteSkidQty": this.str.LinehaulRouteSkidQty = (string)value; break;							
						case "LinehaulRouteConCount": this.str.LinehaulRouteConCount = (string)value; break;
					}
				}
				else
				{
					// Typed branch: a value is assigned only if its runtime type is exactly the
					// property's underlying type, so a boxed Int32 passed for an Int64 column is
					// skipped rather than converted.
					switch(name)
					{
						// The notification below is raised whether or not the assignment ran, in
						// addition to any notification raised by the property setter itself.
						case "IdLinehaulRoute":
							if (value == null || value is System.Int64)
								this.IdLinehaulRoute = (System.Int64)value;
							OnPropertyChanged("IdLinehaulRoute");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "LinehaulRouteCreatedByIdUser":
							if (value == null || value is System.Int64)
								this.LinehaulRouteCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteCreatedByIdUser");
							break;
						// A DateTime value passes through the LinehaulRouteCreatedDate setter,
						// which raises anything earlier than SqlDateTime.MinValue to that floor.
						case "LinehaulRouteCreatedDate":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteCreatedDate = (System.DateTime)value;
							OnPropertyChanged("LinehaulRouteCreatedDate");
							break;
						case "LinehaulRouteIdVehicle1":
							if (value == null || value is System.Int64)
								this.LinehaulRouteIdVehicle1 = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteIdVehicle1");
							break;
						case "LinehaulRouteIdVehicle2":
							if (value == null || value is System.Int64)
								this.LinehaulRouteIdVehicle2 = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteIdVehicle2");
							break;
						case "LinehaulRouteIdVehicle3":
							if (value == null || value is System.Int64)
								this.LinehaulRouteIdVehicle3 = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteIdVehicle3");
							break;
						// Status is Int32, so a boxed Int64 or a boxed enum fails the is check and
						// is not stored.
						case "LinehaulRouteStatus":
							if (value == null || value is System.Int32)
								this.LinehaulRouteStatus = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteStatus");
							break;
						case "LinehaulRouteScheduleDepartTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteScheduleDepartTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteScheduleDepartTime");
							break;
						case "LinehaulRouteLoadStartTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteLoadStartTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteLoadStartTime");
							break;
						case "LinehaulRouteLoadCompleteTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteLoadCompleteTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteLoadCompleteTime");
							break;
						case "LinehaulRouteActualLeaveTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteActualLeaveTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteActualLeaveTime");
							break;
						case "LinehaulRouteScheduledReturnTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteScheduledReturnTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteScheduledReturnTime");
							break;
						case "LinehaulRouteActualReturnTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteActualReturnTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteActualReturnTime");
							break;
						case "LinehaulRouteEstimatedReturnTime":
							if (value == null || value is System.DateTime)
								this.LinehaulRouteEstimatedReturnTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteEstimatedReturnTime");
							break;
						case "LinehaulRouteAgentIdClient":
							if (value == null || value is System.Int64)
								this.LinehaulRouteAgentIdClient = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteAgentIdClient");
							break;
						case "LinehaulRouteDriverIdUser":
							if (value == null || value is System.Int64)
								this.LinehaulRouteDriverIdUser = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteDriverIdUser");
							break;
						case "LinehaulRouteTotalQty":
							if (value == null || value is System.Int32)
								this.LinehaulRouteTotalQty = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteTotalQty");
							break;
						// Decimal columns accept only a boxed System.Decimal; a double such as
						// 12.5 fails the check.
						case "LinehaulRouteTotalCubic":
							if (value == null || value is System.Decimal)
								this.LinehaulRouteTotalCubic = (System.Decimal?)value;
							OnPropertyChanged("LinehaulRouteTotalCubic");
							break;
						case "LinehaulRouteTotalWeight":
							if (value == null || value is System.Decimal)
								this.LinehaulRouteTotalWeight = (System.Decimal?)value;
							OnPropertyChanged("LinehaulRouteTotalWeight");
							break;
						case "LinehaulRoutePalletQty":
							if (value == null || value is System.Int32)
								this.LinehaulRoutePalletQty = (System.Int32?)value;
							OnPropertyChanged("LinehaulRoutePalletQty");
							break;
						case "LinehaulRouteSkidQty":
							if (value == null || value is System.Int32)
								this.LinehaulRouteSkidQty = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteSkidQty");
							break;
						// String-typed columns such as LinehaulRouteName have no case in this
						// switch, so a non-string value for them matches nothing and leaves the
						// entity unchanged.
						case "LinehaulRouteConCount":
							if (value == null || value is System.Int32)
								this.LinehaulRouteConCount = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteConCount");
							break;
					}
				}
			}
			else
			{
				// A name outside the typed metadata can still be set if the entity holds a column
				// of that name, through the untyped SetColumn, with no parsing or notification
				// from this class.
				if(this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					// Any other name throws a plain Exception whose message includes the name.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Maps to LinehaulRoute.IdLinehaulRoute
		/// </summary>
		virtual public System.Int64 IdLinehaulRoute
		{
			get
			{
				// The base getter yields a nullable Int64, and .Value throws
				// InvalidOperationException when the column holds null, so read this only after
				// the key has a value.
				return base.GetSystemInt64("IdLinehaulRoute").Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter returns true; when it returns
				// false, listeners are not notified.
				if(base.SetSystemInt64("IdLinehaulRoute", value))
					OnPropertyChanged("IdLinehaulRoute");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns null when the column is null instead of throwing, unlike
				// IdLinehaulRoute.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteCreatedByIdUser
		/// </summary>
		virtual public System.Int64? LinehaulRouteCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteCreatedByIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteCreatedByIdUser", value))
					OnPropertyChanged("LinehaulRouteCreatedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteCreatedDate
		/// </summary>
		virtual public System.DateTime LinehaulRouteCreatedDate
		{
			get
			{
				// Non-nullable, so .Value throws InvalidOperationException if the column is null;
				// a stored SqlDateTime.MinValue, the floor the setter writes, is reported as
				// DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime("LinehaulRouteCreatedDate").Value;
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
			// Values below SqlDateTime.MinValue, such as default(DateTime), are raised to it so
			// they fit a SQL Server datetime; with the getter above, setting DateTime.MinValue
			// reads back as DateTime.MinValue.
			if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;			
				if(base.SetSystemDateTime("LinehaulRouteCreatedDate", value))
					OnPropertyChanged("LinehaulRouteCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteIdVehicle1
		/// </summary>
		virtual public System.Int64? LinehaulRouteIdVehicle1
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteIdVehicle1");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteIdVehicle1", value))
					OnPropertyChanged("LinehaulRouteIdVehicle1");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteIdVehicle2
		/// </summary>
		virtual public System.Int64? LinehaulRouteIdVehicle2
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteIdVehicle2");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteIdVehicle2", value))
					OnPropertyChanged("LinehaulRouteIdVehicle2");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteIdVehicle3
		/// </summary>
		virtual public System.Int64? LinehaulRouteIdVehicle3
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteIdVehicle3");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteIdVehicle3", value))
					OnPropertyChanged("LinehaulRouteIdVehicle3");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteStartZone
		/// </summary>
		virtual public System.String LinehaulRouteStartZone
		{
			get
			{
				// Null is read as String.Empty, so this getter cannot tell null from an empty
				// string; LinehaulRouteStartZoneIsNull and LinehaulRouteStartZoneOrDefaultValue
				// can. The base getter is called twice.
				if (base.GetSystemString("LinehaulRouteStartZone") == null)
					return System.String.Empty;

				return base.GetSystemString("LinehaulRouteStartZone");
			}
			
			set
			{
				// The length limit comes from this property's metadata entry; if no entry is
				// found, the value is stored without truncation.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("LinehaulRouteStartZone");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// With a limit of 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ"; a limit of
					// zero or less turns truncation off, and null passes through unchanged.
					if (value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("LinehaulRouteStartZone", value))
					OnPropertyChanged("LinehaulRouteStartZone");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteName
		/// </summary>
		virtual public System.String LinehaulRouteName
		{
			get
			{
				if (base.GetSystemString("LinehaulRouteName") == null)
					return System.String.Empty;

				return base.GetSystemString("LinehaulRouteName");
			}
			
			set
			{
				// Same truncation rule as LinehaulRouteStartZone, using this column's own metadata
				// length.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("LinehaulRouteName");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("LinehaulRouteName", value))
					OnPropertyChanged("LinehaulRouteName");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteStatus
		/// </summary>
		virtual public System.Int32? LinehaulRouteStatus
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteStatus");
			}
			
			set
			{
				// Any Int32, including a negative one, is passed on; this class applies no range
				// check to status.
				if(base.SetSystemInt32("LinehaulRouteStatus", value))
					OnPropertyChanged("LinehaulRouteStatus");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteScheduleDepartTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteScheduleDepartTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteScheduleDepartTime");
				// Only a present value equal to SqlDateTime.MinValue is mapped to
				// DateTime.MinValue, and null stays null, so callers see three cases: null,
				// DateTime.MinValue, or a real time.
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null is passed to the base setter as it is; only present values below
				// SqlDateTime.MinValue are raised to the floor.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteScheduleDepartTime", value))
					OnPropertyChanged("LinehaulRouteScheduleDepartTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoadStartTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteLoadStartTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteLoadStartTime");
				// Same floor-to-DateTime.MinValue mapping as LinehaulRouteScheduleDepartTime.
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteLoadStartTime", value))
					OnPropertyChanged("LinehaulRouteLoadStartTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoadCompleteTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteLoadCompleteTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteLoadCompleteTime");
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// For example, DateTime.MinValue plus eight hours is below the floor, so it is
				// stored as the floor and reads back as DateTime.MinValue, and the eight hours are
				// lost.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteLoadCompleteTime", value))
					OnPropertyChanged("LinehaulRouteLoadCompleteTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteActualLeaveTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteActualLeaveTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteActualLeaveTime");
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Clamping happens before the base setter, so the base setter decides change
				// notification using the clamped value, not the one the caller passed.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteActualLeaveTime", value))
					OnPropertyChanged("LinehaulRouteActualLeaveTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteScheduledReturnTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteScheduledReturnTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteScheduledReturnTime");
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteScheduledReturnTime", value))
					OnPropertyChanged("LinehaulRouteScheduledReturnTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteActualReturnTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteActualReturnTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteActualReturnTime");
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteActualReturnTime", value))
					OnPropertyChanged("LinehaulRouteActualReturnTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteEstimatedReturnTime
		/// </summary>
		virtual public System.DateTime? LinehaulRouteEstimatedReturnTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteEstimatedReturnTime");
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;				
				if(base.SetSystemDateTime("LinehaulRouteEstimatedReturnTime", value))
					OnPropertyChanged("LinehaulRouteEstimatedReturnTime");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoadedBy
		/// </summary>
		virtual public System.String LinehaulRouteLoadedBy
		{
			get
			{
				// Null is read as String.Empty; LinehaulRouteLoadedByIsNull tells the two apart.
				if (base.GetSystemString("LinehaulRouteLoadedBy") == null)
					return System.String.Empty;

				return base.GetSystemString("LinehaulRouteLoadedBy");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("LinehaulRouteLoadedBy");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("LinehaulRouteLoadedBy", value))
					OnPropertyChanged("LinehaulRouteLoadedBy");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoaderNotes
		/// </summary>
		virtual public System.String LinehaulRouteLoaderNotes
		{
			get
			{
				if (base.GetSystemString("LinehaulRouteLoaderNotes") == null)
					return System.String.Empty;

				return base.GetSystemString("LinehaulRouteLoaderNotes");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("LinehaulRouteLoaderNotes");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// A notes value longer than the column limit is cut without notice;
					// GetColumnLength("LinehaulRouteLoaderNotes") gives the limit if the full text
					// matters.
					if (value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("LinehaulRouteLoaderNotes", value))
					OnPropertyChanged("LinehaulRouteLoaderNotes");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteAgentIdClient
		/// </summary>
		virtual public System.Int64? LinehaulRouteAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteAgentIdClient", value))
					OnPropertyChanged("LinehaulRouteAgentIdClient");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteDriverIdUser
		/// </summary>
		virtual public System.Int64? LinehaulRouteDriverIdUser
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteDriverIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteDriverIdUser", value))
					OnPropertyChanged("LinehaulRouteDriverIdUser");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteDangerousGoodsNotes
		/// </summary>
		virtual public System.String LinehaulRouteDangerousGoodsNotes
		{
			get
			{
				if (base.GetSystemString("LinehaulRouteDangerousGoodsNotes") == null)
					return System.String.Empty;

				return base.GetSystemString("LinehaulRouteDangerousGoodsNotes");
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("LinehaulRouteDangerousGoodsNotes");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same truncation rule; a limit of zero or less from metadata leaves the text
					// whole.
					if (value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("LinehaulRouteDangerousGoodsNotes", value))
					OnPropertyChanged("LinehaulRouteDangerousGoodsNotes");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteTotalQty
		/// </summary>
		virtual public System.Int32? LinehaulRouteTotalQty
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteTotalQty");
			}
			
			set
			{
				// Totals are stored as given; this class does not derive LinehaulRouteTotalQty
				// from LinehaulRoutePalletQty or LinehaulRouteSkidQty.
				if(base.SetSystemInt32("LinehaulRouteTotalQty", value))
					OnPropertyChanged("LinehaulRouteTotalQty");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteTotalCubic
		/// </summary>
		virtual public System.Decimal? LinehaulRouteTotalCubic
		{
			get
			{
				return base.GetSystemDecimal("LinehaulRouteTotalCubic");
			}
			
			set
			{
				// No rounding to a scale happens in this class; the value is handed to
				// SetSystemDecimal as it is.
				if(base.SetSystemDecimal("LinehaulRouteTotalCubic", value))
					OnPropertyChanged("LinehaulRouteTotalCubic");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteTotalWeight
		/// </summary>
		virtual public System.Decimal? LinehaulRouteTotalWeight
		{
			get
			{
				return base.GetSystemDecimal("LinehaulRouteTotalWeight");
			}
			
			set
			{
				if(base.SetSystemDecimal("LinehaulRouteTotalWeight", value))
					OnPropertyChanged("LinehaulRouteTotalWeight");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRoutePalletQty
		/// </summary>
		virtual public System.Int32? LinehaulRoutePalletQty
		{
			get
			{
				return base.GetSystemInt32("LinehaulRoutePalletQty");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRoutePalletQty", value))
					OnPropertyChanged("LinehaulRoutePalletQty");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteSkidQty
		/// </summary>
		virtual public System.Int32? LinehaulRouteSkidQty
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteSkidQty");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRouteSkidQty", value))
					OnPropertyChanged("LinehaulRouteSkidQty");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteConCount
		/// </summary>
		virtual public System.Int32? LinehaulRouteConCount
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteConCount");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRouteConCount", value))
					OnPropertyChanged("LinehaulRouteConCount");
			}
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteStartZone
		/// </summary>
		virtual public System.String LinehaulRouteStartZoneOrDefaultValue(String defaultValue)
		{
			// Checks the raw base value, because the property already turns null into
			// String.Empty; a null column with defaultValue "N/A" returns "N/A", while an empty
			// string returns "".
			if (base.GetSystemString("LinehaulRouteStartZone") == null)
				return defaultValue;

			return LinehaulRouteStartZone;
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteStartZone
		/// </summary>
		virtual public System.Boolean LinehaulRouteStartZoneIsNull
		{
			// Reads the raw base value, since the LinehaulRouteStartZone getter never returns
			// null.
			get { return base.GetSystemString("LinehaulRouteStartZone") == null; }
		}	
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteName
		/// </summary>
		virtual public System.String LinehaulRouteNameOrDefaultValue(String defaultValue)
		{
			// A stored empty string is not null, so it is returned as "" instead of defaultValue.
			if (base.GetSystemString("LinehaulRouteName") == null)
				return defaultValue;

			return LinehaulRouteName;
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteName
		/// </summary>
		virtual public System.Boolean LinehaulRouteNameIsNull
		{
			// True only for a database null; an empty name gives false.
			get { return base.GetSystemString("LinehaulRouteName") == null; }
		}	
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoadedBy
		/// </summary>
		virtual public System.String LinehaulRouteLoadedByOrDefaultValue(String defaultValue)
		{
			// Returns defaultValue only for a null column; otherwise it returns the stored text.
			if (base.GetSystemString("LinehaulRouteLoadedBy") == null)
				return defaultValue;

			return LinehaulRouteLoadedBy;
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoadedBy
		/// </summary>
		virtual public System.Boolean LinehaulRouteLoadedByIsNull
		{
			get { return base.GetSystemString("LinehaulRouteLoadedBy") == null; }
		}	
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoaderNotes
		/// </summary>
		virtual public System.String LinehaulRouteLoaderNotesOrDefaultValue(String defaultValue)
		{
			// Same null test as the other OrDefaultValue methods, on the raw base value.
			if (base.GetSystemString("LinehaulRouteLoaderNotes") == null)
				return defaultValue;

			return LinehaulRouteLoaderNotes;
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteLoaderNotes
		/// </summary>
		virtual public System.Boolean LinehaulRouteLoaderNotesIsNull
		{
			get { return base.GetSystemString("LinehaulRouteLoaderNotes") == null; }
		}	
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteDangerousGoodsNotes
		/// </summary>
		virtual public System.String LinehaulRouteDangerousGoodsNotesOrDefaultValue(String defaultValue)
		{
			// The fallback applies only to null, not to whitespace or empty notes.
			if (base.GetSystemString("LinehaulRouteDangerousGoodsNotes") == null)
				return defaultValue;

			return LinehaulRouteDangerousGoodsNotes;
		}
		
		/// <summary>
		/// Maps to LinehaulRoute.LinehaulRouteDangerousGoodsNotes
		/// </summary>
		virtual public System.Boolean LinehaulRouteDangerousGoodsNotesIsNull
		{
			get { return base.GetSystemString("LinehaulRouteDangerousGoodsNotes") == null; }
		}	
		#region String Properties

		/// <summary>
		/// Used to support strongly typed xml serialization using the
		/// XmlSerializer class.  This is not intended to be used directly.
		/// </summary>
		[BrowsableAttribute( false ) ]	
		public esStrings str
		{
			get
			{
				// Created on first use and then kept, so every call returns the same esStrings
				// bound to this entity; because esstrings is NonSerialized, it is null after
				// deserialization and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Holds only a back-reference; every property reads and writes through the entity's
			/// typed properties, so truncation, date flooring and notifications still apply.
			/// </summary>
			public esStrings(esLinehaulRoute entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdLinehaulRoute
			{
				get
				{
					// Reads entity.IdLinehaulRoute, whose .Value throws when the key is null, so
					// this getter throws too instead of returning String.Empty.
					System.Int64? data = entity.IdLinehaulRoute;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null input is ignored because the key is non-nullable;
					// Convert.ToInt64 throws FormatException for text like "12a" and
					// OverflowException beyond the Int64 range.
					if(!string.IsNullOrEmpty(value))
						entity.IdLinehaulRoute = Convert.ToInt64(value);
				}
			}
							
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the column to null, while "42" becomes 42 through
					// Convert.ToInt64.
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
							
			public System.String LinehaulRouteCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteCreatedByIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteCreatedByIdUser = null;
					else
						entity.LinehaulRouteCreatedByIdUser = Convert.ToInt64(value);
				}
			}
					
			public System.String LinehaulRouteCreatedDate
			{
				get
				{
					// LinehaulRouteCreatedDate is non-nullable, so data is never null here; the
					// result is the current-culture text of the date, which is DateTime.MinValue's
					// text when the floor was stored.
					System.DateTime? data = entity.LinehaulRouteCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// As with the key, empty text leaves the date unchanged instead of clearing
					// it.
					if(!string.IsNullOrEmpty(value))
						entity.LinehaulRouteCreatedDate = Convert.ToDateTime(value);
				}
			}
							
			public System.String LinehaulRouteIdVehicle1
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteIdVehicle1;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteIdVehicle1 = null;
					else
						entity.LinehaulRouteIdVehicle1 = Convert.ToInt64(value);
				}
			}
							
			public System.String LinehaulRouteIdVehicle2
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteIdVehicle2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteIdVehicle2 = null;
					else
						entity.LinehaulRouteIdVehicle2 = Convert.ToInt64(value);
				}
			}
							
			public System.String LinehaulRouteIdVehicle3
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteIdVehicle3;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteIdVehicle3 = null;
					else
						entity.LinehaulRouteIdVehicle3 = Convert.ToInt64(value);
				}
			}
							
			public System.String LinehaulRouteStartZone
			{
				get
				{
					// The entity getter already maps null to String.Empty, so this returns "" for
					// both null and empty columns.
					System.String data = entity.LinehaulRouteStartZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so passing "" through str turns an
					// empty-string column into a null one.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteStartZone = null;
					else
						entity.LinehaulRouteStartZone = Convert.ToString(value);
				}
			}
							
			public System.String LinehaulRouteName
			{
				get
				{
					System.String data = entity.LinehaulRouteName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteName = null;
					else
						entity.LinehaulRouteName = Convert.ToString(value);
				}
			}
							
			public System.String LinehaulRouteStatus
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for "1.5" and OverflowException above
					// Int32.MaxValue.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteStatus = null;
					else
						entity.LinehaulRouteStatus = Convert.ToInt32(value);
				}
			}
					
			public System.String LinehaulRouteScheduleDepartTime
			{
				get
				{
					// Formatted with DateTime.ToString in the current culture; reading this text
					// back through the setter under a different culture can parse differently or
					// throw.
					System.DateTime? data = entity.LinehaulRouteScheduleDepartTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture and throws
					// FormatException for text it cannot read; the parsed value then goes through
					// the entity's floor clamp.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteScheduleDepartTime = null;
					else
						entity.LinehaulRouteScheduleDepartTime = Convert.ToDateTime(value);
				}
			}
					
			public System.String LinehaulRouteLoadStartTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteLoadStartTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteLoadStartTime = null;
					else
						entity.LinehaulRouteLoadStartTime = Convert.ToDateTime(value);
				}
			}
					
			public System.String LinehaulRouteLoadCompleteTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteLoadCompleteTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteLoadCompleteTime = null;
					else
						entity.LinehaulRouteLoadCompleteTime = Convert.ToDateTime(value);
				}
			}
					
			public System.String LinehaulRouteActualLeaveTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteActualLeaveTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteActualLeaveTime = null;
					else
						entity.LinehaulRouteActualLeaveTime = Convert.ToDateTime(value);
				}
			}
					
			public System.String LinehaulRouteScheduledReturnTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteScheduledReturnTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteScheduledReturnTime = null;
					else
						entity.LinehaulRouteScheduledReturnTime = Convert.ToDateTime(value);
				}
			}
					
			public System.String LinehaulRouteActualReturnTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteActualReturnTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteActualReturnTime = null;
					else
						entity.LinehaulRouteActualReturnTime = Convert.ToDateTime(value);
				}
			}
					
			public System.String LinehaulRouteEstimatedReturnTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteEstimatedReturnTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteEstimatedReturnTime = null;
					else
						entity.LinehaulRouteEstimatedReturnTime = Convert.ToDateTime(value);
				}
			}
							
			public System.String LinehaulRouteLoadedBy
			{
				get
				{
					System.String data = entity.LinehaulRouteLoadedBy;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Non-empty text is passed on, then truncated to the column limit by the
					// entity's setter.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteLoadedBy = null;
					else
						entity.LinehaulRouteLoadedBy = Convert.ToString(value);
				}
			}
							
			public System.String LinehaulRouteLoaderNotes
			{
				get
				{
					System.String data = entity.LinehaulRouteLoaderNotes;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteLoaderNotes = null;
					else
						entity.LinehaulRouteLoaderNotes = Convert.ToString(value);
				}
			}
							
			public System.String LinehaulRouteAgentIdClient
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteAgentIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the column; other text must parse as Int64.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteAgentIdClient = null;
					else
						entity.LinehaulRouteAgentIdClient = Convert.ToInt64(value);
				}
			}
							
			public System.String LinehaulRouteDriverIdUser
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteDriverIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteDriverIdUser = null;
					else
						entity.LinehaulRouteDriverIdUser = Convert.ToInt64(value);
				}
			}
							
			public System.String LinehaulRouteDangerousGoodsNotes
			{
				get
				{
					System.String data = entity.LinehaulRouteDangerousGoodsNotes;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteDangerousGoodsNotes = null;
					else
						entity.LinehaulRouteDangerousGoodsNotes = Convert.ToString(value);
				}
			}
							
			public System.String LinehaulRouteTotalQty
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteTotalQty;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteTotalQty = null;
					else
						entity.LinehaulRouteTotalQty = Convert.ToInt32(value);
				}
			}
							
			public System.String LinehaulRouteTotalCubic
			{
				get
				{
					System.Decimal? data = entity.LinehaulRouteTotalCubic;
					// Decimal ToString uses the current culture, so 12.5 can appear as "12,5"
					// where a comma is the decimal separator.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDecimal also parses with the current culture, so text written
					// under another culture can misparse or throw.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteTotalCubic = null;
					else
						entity.LinehaulRouteTotalCubic = Convert.ToDecimal(value);
				}
			}
							
			public System.String LinehaulRouteTotalWeight
			{
				get
				{
					System.Decimal? data = entity.LinehaulRouteTotalWeight;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteTotalWeight = null;
					else
						entity.LinehaulRouteTotalWeight = Convert.ToDecimal(value);
				}
			}
							
			public System.String LinehaulRoutePalletQty
			{
				get
				{
					System.Int32? data = entity.LinehaulRoutePalletQty;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRoutePalletQty = null;
					else
						entity.LinehaulRoutePalletQty = Convert.ToInt32(value);
				}
			}
							
			public System.String LinehaulRouteSkidQty
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteSkidQty;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteSkidQty = null;
					else
						entity.LinehaulRouteSkidQty = Convert.ToInt32(value);
				}
			}
							
			public System.String LinehaulRouteConCount
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteConCount;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Same rule as the other Int32 columns: empty text gives null, and other text
					// must parse as Int32.
					if(string.IsNullOrEmpty(value))
						entity.LinehaulRouteConCount = null;
					else
						entity.LinehaulRouteConCount = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every member of this view delegates to.
			/// </summary>
			private esLinehaulRoute entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sets OnLoadDelegate to this entity's OnQueryLoaded and lends the entity's connection
		/// only when the query has none, so a connection the query already carries is kept.
		/// </summary>
		protected void InitQuery(LinehaulRouteQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Metadata used by SetProperty, the string truncation setters and GetColumnLength, all of
		/// which look columns up by property name.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return LinehaulRouteMetadata.Meta();
			}
		}	
		
		public LinehaulRouteQuery Query
		{
			get
			{
				// Built once and cached; because the name is copied only at creation, a later
				// ForceDataBaseGroup call does not change the connection name of a query that
				// already exists.
				if (this.query == null)
				{
					this.query = new LinehaulRouteQuery();
					// The name is set before InitQuery, which lends the entity's connection only
					// when the query reports none.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);								
				}
	
				return this.query;
			}
		}

		/// <summary>
		/// Makes the given query the cached one, so Query afterwards returns it with its criteria
		/// still attached.
		/// </summary>
		public bool Load(LinehaulRouteQuery query)
		{
			// UTC timestamps are taken around the load, and both are passed to the log as they
			// are.
			DateTime start = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			// this.Query returns the query just stored, so it is not rebuilt; a null argument has
			// already failed in InitQuery with NullReferenceException.
			bool result = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			// Logged after the load so that LastQuery holds the query just run; the constant 1 is
			// passed whatever the result, and an exception from Load skips the log.
			LinehaulRoute.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1,Query.es.LastQuery);
			return result;
		}

		#endregion

		/// <summary>
		/// Takes a property name, not a database column name, because the lookup uses
		/// FindByPropertyName; it returns 0 when no property matches, which the string setters also
		/// treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata mt = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (mt != null)
			{
				return (int)mt.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		}
		
		#region Private Variables (t_ = Temporary Variable)
		
		/// <summary>
		/// Cached query shared by Query and Load(LinehaulRouteQuery); unlike esstrings, it is not
		/// marked NonSerialized.
		/// </summary>
		LinehaulRouteQuery query;
		[NonSerialized]
		private esStrings esstrings;
		#endregion
	}
}
