/*
 * Maps one DortanixRates table row onto an EntitySpaces entity with a typed property for each
 * column, plus an esStrings mirror that reads and writes the same columns as text. Writes by name
 * go through SetProperty, which sends null or string values to the mirror for parsing and other
 * values to the typed properties after an exact type check. Loading by key either builds a
 * DortanixRatesQuery and runs it through Load, which times the call and logs it, or calls the
 * load-by-key stored procedure directly. The connection name comes from SessionData and is copied
 * into any query the entity creates, so the database group must be set before a query exists for
 * it to take effect.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract EntitySpaces entity for one DortanixRates row. Each column has a typed property,
	/// and the nested esStrings mirror exposes the same columns as text. The connection name is
	/// resolved from the session data when the entity is built, and again whenever
	/// ForceDataBaseGroup is called.
	/// </summary>
	[Serializable]
	public abstract class esDortanixRates : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName. It starts at 0 and only ForceDataBaseGroup
		/// changes it. LoadByPrimaryKeyDynamic passes it to each query it builds, so the query and
		/// the entity resolve their connection from the same group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Field initializers run before this body, so the lookup here sees forceDatabaseGroup as 0
		/// every time; another group takes effect only after a ForceDataBaseGroup call.
		/// </summary>
		public esDortanixRates()
		{		
			// The last two arguments give the table name and the calling member. Only the returned
			// string is kept, as this entity's connection name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixRates", "Constructor");
		}
		
		/// <summary>
		/// Re-resolves the connection name for the given group. A query that Query already created
		/// keeps the name it copied when it was built, so call this before touching Query or
		/// loading.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			// The field must be set first, because the lookup on the next line reads it and
			// LoadByPrimaryKeyDynamic reads it again later.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixRates", "ForceDataBaseGroup");
        }			

		/// <summary>
		/// Reads the column by name through the base entity, then passes that raw value and the
		/// name to GlobalMetadata.GetColumnCheck and returns whatever it gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Forwards to LoadByPrimaryKeyDynamic and LoadByPrimaryKeyStoredProcedure methods
		/// </remarks>
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixRates)
		{
			// The access type on the entity's current connection decides the path: DynamicSQL
			// builds a query, and any other value calls the stored procedure. Both paths return
			// the bool from their load.
			if(es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixRates);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixRates);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Forwards to LoadByPrimaryKeyDynamic and LoadByPrimaryKeyStoredProcedure methods
		/// </remarks>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idDortanixRates)
		{
			// Same choice as the overload above, but the caller's access type is used and the one
			// configured on the connection is ignored.
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixRates);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixRates);
		}
		
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// </remarks>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixRates)
		{
			// A fresh query is built on each call rather than reusing Query, so where-clauses from
			// an earlier load do not carry over into this one.
			DortanixRatesQuery query = new DortanixRatesQuery();
			// Gives the query the entity's database group so both resolve their connection from
			// the same group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Called before the name is copied on the next line, so the entity takes the
			// connection name as it stands after this call.
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so later calls on this entity use
			// that connection too.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key only, so the load can match at most the one row with that
			// key.
			query.Where(query.IdDortanixRates == idDortanixRates);
			
			// Goes through Load(DortanixRatesQuery), which stores this query as the entity's
			// Query, wires it with InitQuery and logs the elapsed time.
			return Load(query);
		}

		/// <summary>
		/// Loads an entity by primary key using the load-by-primary-key stored procedure.
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key
		/// </remarks>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixRates)
		{
			// The parameter name must match the stored procedure's parameter name; the key is
			// passed as an Int64, unchanged.
			esParameters parms = new esParameters();
			parms.Add("IdDortanixRates",idDortanixRates);
			
			// Unlike the dynamic path, this skips Load(DortanixRatesQuery), so no performance
			// entry is logged and the entity's connection name stays as it was.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		
		/// <summary>
		/// Sets the persistent properties and fields from the member collection of the same name.
		/// </summary>
		/// <remarks>
		/// Cast the value of each IDictionary key/value pair to the type based on the name of the key and sets
		/// the corresponding value of the persistent field or property.
		/// </remarks>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a key of any other type throws
			// InvalidCastException. Keys are applied in the dictionary's own order, each through
			// SetProperty, so an unknown name throws after earlier keys were already applied and
			// leaves the entity partly updated.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the property either via its string mirror, via its typed property or via a runtime column lookup.
		/// </summary>
		/// <remarks>Exercise care when passing in "value" type objects (DateTime, int, etc.) to
		/// to this method because you can overflow the type in the conversion process. A value type
		/// should only be passed into this method that corresponds exactly by type with the data
		/// base column; unless, the object being passed in is null.</remarks>
		/// <param name="name">the name of the property or metadata column name</param>
		/// <param name="value">the corresponding value to set (be extremely careful with value types, see remarks)</param>
		public override void SetProperty(string name, object value)
		{
			// Matches against metadata property names; a miss falls through to the ContainsColumn
			// check at the bottom of this method.
			esColumnMetadata column = Meta.Columns.FindByPropertyName(name);
			if(column != null)
			{
				// Null counts as a string here, so a null value goes to the string mirror and the
				// typed branch below never receives null. Example:
				// SetProperty("DortanixWeeklyMin", null) becomes str.DortanixWeeklyMin = null,
				// which clears the column, while SetProperty("IdDortanixRates", null) is ignored
				// by that mirror setter.
				if(value == null || value is System.String)
				{
					// Each case hands the text to the esStrings mirror, which parses it with
					// Convert and then assigns the typed property, so any notification comes from
					// that setter. A name found in metadata but missing from this switch falls
					// through with no effect, since there is no default case.
					switch(name)
					{
						#region IdDortanixRates
						// IdDortanixRates, DortanixRateStartDate and DortanixRatesStatus have
						// mirror setters that skip null and empty text, so these three columns
						// cannot be cleared through this branch.
						case "IdDortanixRates": this.str.IdDortanixRates = (string)value; break;							
						#endregion
						
						
						#region IdClient
						// Empty text clears IdClient to null, because its mirror setter treats
						// null and empty alike.
						case "IdClient": this.str.IdClient = (string)value; break;							
						#endregion
						
						
						#region DortanixRateStartDate
						// Date text is parsed with Convert.ToDateTime under the current culture;
						// the typed setter then raises anything earlier than SqlDateTime.MinValue
						// up to that minimum.
						case "DortanixRateStartDate": this.str.DortanixRateStartDate = (string)value; break;							
						#endregion
						
						
						#region DortanixWeeklyMin
						// Decimal text such as "12.50" becomes 12.50m; text that is not a number
						// throws FormatException out of this method and leaves this column
						// unchanged.
						case "DortanixWeeklyMin": this.str.DortanixWeeklyMin = (string)value; break;							
						#endregion
						
						
						#region DortanixWeeklyMax
						case "DortanixWeeklyMax": this.str.DortanixWeeklyMax = (string)value; break;							
						#endregion
						
						
						#region DortanixPerRate
						case "DortanixPerRate": this.str.DortanixPerRate = (string)value; break;							
						#endregion
						
						
						#region DortanixRatesStatus
						// Status text must hold a whole number; "3" sets 3, while "3.5" throws
						// FormatException from Convert.ToInt32.
						case "DortanixRatesStatus": this.str.DortanixRatesStatus = (string)value; break;							
						#endregion
						
						
						#region DortanixDiscountedPerRate
						case "DortanixDiscountedPerRate": this.str.DortanixDiscountedPerRate = (string)value; break;							
						#endregion
						
						
						#region DortanixChargeMethod
						case "DortanixChargeMethod": this.str.DortanixChargeMethod = (string)value; break;							
						#endregion
						
						
						#region DortanixDueDays
						case "DortanixDueDays": this.str.DortanixDueDays = (string)value; break;							
						#endregion
						
						
						#region DortanixInvoicePeriod
						case "DortanixInvoicePeriod": this.str.DortanixInvoicePeriod = (string)value; break;							
						#endregion
						
						
						#region DortanixRateCurrency
						case "DortanixRateCurrency": this.str.DortanixRateCurrency = (string)value; break;							
						#endregion
						
						
						#region DortanixEquipmentPerDeviceRate
						case "DortanixEquipmentPerDeviceRate": this.str.DortanixEquipmentPerDeviceRate = (string)value; break;							
						#endregion
						
						
						#region DortanixEquipmentDiscountedPerRate
						case "DortanixEquipmentDiscountedPerRate": this.str.DortanixEquipmentDiscountedPerRate = (string)value; break;							
						#endregion
						
						
						#region DortanixVehicleMonitorPerDeviceRate
						case "DortanixVehicleMonitorPerDeviceRate": this.str.DortanixVehicleMonitorPerDeviceRate = (string)value; break;							
						#endregion
						
						
						#region DortanixVehicleDiscountedPerRate
						case "DortanixVehicleDiscountedPerRate": this.str.DortanixVehicleDiscountedPerRate = (string)value; break;							
						#endregion
						
						
						#region DortanixPricingPerUnitRate
						case "DortanixPricingPerUnitRate": this.str.DortanixPricingPerUnitRate = (string)value; break;							
						#endregion
						
						
						#region DortanixPricingDiscountedPerRate
						case "DortanixPricingDiscountedPerRate": this.str.DortanixPricingDiscountedPerRate = (string)value; break;							
						#endregion
						
						
						#region DortanixOptimalRoutePerUnitRate
						case "DortanixOptimalRoutePerUnitRate": this.str.DortanixOptimalRoutePerUnitRate = (string)value; break;							
						#endregion
						
						
						#region DortanixOptimalRouteDiscountedPerRate
						case "DortanixOptimalRouteDiscountedPerRate": this.str.DortanixOptimalRouteDiscountedPerRate = (string)value; break;							
						#endregion
						
						
						#region DortanixRateNotes
						// The notes mirror stores empty text as null, so
						// SetProperty("DortanixRateNotes", "") clears the column instead of
						// storing an empty string; text longer than the column is cut by the
						// entity setter.
						case "DortanixRateNotes": this.str.DortanixRateNotes = (string)value; break;							
						#endregion
						
						
						#region DortanixEquipmentNotes
						case "DortanixEquipmentNotes": this.str.DortanixEquipmentNotes = (string)value; break;							
						#endregion
						
						
						#region DortanixVehicleMonitorNotes
						case "DortanixVehicleMonitorNotes": this.str.DortanixVehicleMonitorNotes = (string)value; break;							
						#endregion
						
						
						#region DortanixOptimalRouteNotes
						case "DortanixOptimalRouteNotes": this.str.DortanixOptimalRouteNotes = (string)value; break;							
						#endregion
						
						
						#region DortanixPricingNotes
						case "DortanixPricingNotes": this.str.DortanixPricingNotes = (string)value; break;							
						#endregion
						
						
						#region MelnodexPricingRateStartDate
						// Empty text clears this nullable date, unlike DortanixRateStartDate,
						// whose mirror leaves the old date in place.
						case "MelnodexPricingRateStartDate": this.str.MelnodexPricingRateStartDate = (string)value; break;							
						#endregion
						
						
						#region DortanixOptimalRouteStartDate
						case "DortanixOptimalRouteStartDate": this.str.DortanixOptimalRouteStartDate = (string)value; break;							
						#endregion
						
						
						#region DortanixEquipmentStartDate
						case "DortanixEquipmentStartDate": this.str.DortanixEquipmentStartDate = (string)value; break;							
						#endregion
						
						
						#region DortanixFormsStartDate
						case "DortanixFormsStartDate": this.str.DortanixFormsStartDate = (string)value; break;							
						#endregion
						
						
						#region DortanixHourlyRate
						case "DortanixHourlyRate": this.str.DortanixHourlyRate = (string)value; break;							
						#endregion
						
						
						#region DortanixHoursIncludedInSupport
						case "DortanixHoursIncludedInSupport": this.str.DortanixHoursIncludedInSupport = (string)value; break;							
						#endregion
						
						
						#region DortanixHoursSupportExpire
						case "DortanixHoursSupportExpire": this.str.DortanixHoursSupportExpire = (string)value; break;							
						#endregion
						
						
						#region DortanixSmsRate
						case "DortanixSmsRate": this.str.DortanixSmsRate = (string)value; break;							
						#endregion
						
						
						#region DortanixSmsBalance
						case "DortanixSmsBalance": this.str.DortanixSmsBalance = (string)value; break;							
						#endregion
						
						
						#region DortanixSmsWarningBalance
						case "DortanixSmsWarningBalance": this.str.DortanixSmsWarningBalance = (string)value; break;							
						#endregion
						
						
						#region DortanixSmsAutoChargeAmount
						case "DortanixSmsAutoChargeAmount": this.str.DortanixSmsAutoChargeAmount = (string)value; break;							
						#endregion
						
						
						#region DortanixSmsToBePaidBeforeCredited
						// Parsed by the mirror with Convert.ToBoolean, so only text accepted by
						// Boolean parsing works here.
						case "DortanixSmsToBePaidBeforeCredited": this.str.DortanixSmsToBePaidBeforeCredited = (string)value; break;							
						#endregion
						
						
						#region DortanixHourlyRateDevelopment
						case "DortanixHourlyRateDevelopment": this.str.DortanixHourlyRateDevelopment = (string)value; break;							
						#endregion
						
						
						#region DortanixHourlyRatePremium
						case "DortanixHourlyRatePremium": this.str.DortanixHourlyRatePremium = (string)value; break;							
						#endregion
						
						
					}
				}
				else
				{
					// Non-string values are not converted: each case assigns only when the runtime
					// type matches the property's type exactly, so an Int32 passed for the Int64
					// IdDortanixRates, or a double for a decimal column, is skipped.
					switch(name)
					{
						case "IdDortanixRates":
							// The null test cannot be true in this branch, because null was routed
							// to the string branch above; only the type test decides.
							if(value == null || value is System.Int64)
								this.IdDortanixRates = (System.Int64)value;
							// Raised after the type check whether or not the assignment ran.
							OnPropertyChanged("IdDortanixRates");
							break;
						
						case "IdClient":
							if(value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						// A DateTime given here still passes through the property setter, which
						// raises values below SqlDateTime.MinValue to that minimum.
						case "DortanixRateStartDate":
							if(value == null || value is System.DateTime)
								this.DortanixRateStartDate = (System.DateTime)value;
							OnPropertyChanged("DortanixRateStartDate");
							break;
						
						case "DortanixWeeklyMin":
							if(value == null || value is System.Decimal)
								this.DortanixWeeklyMin = (System.Decimal?)value;
							OnPropertyChanged("DortanixWeeklyMin");
							break;
						
						case "DortanixWeeklyMax":
							if(value == null || value is System.Decimal)
								this.DortanixWeeklyMax = (System.Decimal?)value;
							OnPropertyChanged("DortanixWeeklyMax");
							break;
						
						case "DortanixPerRate":
							if(value == null || value is System.Decimal)
								this.DortanixPerRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixPerRate");
							break;
						
						// DortanixRatesStatus is a non-nullable Int32 property, while the other
						// Int32 columns here are cast to Int32?.
						case "DortanixRatesStatus":
							if(value == null || value is System.Int32)
								this.DortanixRatesStatus = (System.Int32)value;
							OnPropertyChanged("DortanixRatesStatus");
							break;
						
						case "DortanixDiscountedPerRate":
							if(value == null || value is System.Decimal)
								this.DortanixDiscountedPerRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixDiscountedPerRate");
							break;
						
						case "DortanixChargeMethod":
							if(value == null || value is System.Int32)
								this.DortanixChargeMethod = (System.Int32?)value;
							OnPropertyChanged("DortanixChargeMethod");
							break;
						
						case "DortanixDueDays":
							if(value == null || value is System.Int32)
								this.DortanixDueDays = (System.Int32?)value;
							OnPropertyChanged("DortanixDueDays");
							break;
						
						case "DortanixInvoicePeriod":
							if(value == null || value is System.Int32)
								this.DortanixInvoicePeriod = (System.Int32?)value;
							OnPropertyChanged("DortanixInvoicePeriod");
							break;
						
						case "DortanixRateCurrency":
							if(value == null || value is System.Int32)
								this.DortanixRateCurrency = (System.Int32?)value;
							OnPropertyChanged("DortanixRateCurrency");
							break;
						
						case "DortanixEquipmentPerDeviceRate":
							if(value == null || value is System.Decimal)
								this.DortanixEquipmentPerDeviceRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixEquipmentPerDeviceRate");
							break;
						
						case "DortanixEquipmentDiscountedPerRate":
							if(value == null || value is System.Decimal)
								this.DortanixEquipmentDiscountedPerRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixEquipmentDiscountedPerRate");
							break;
						
						case "DortanixVehicleMonitorPerDeviceRate":
							if(value == null || value is System.Decimal)
								this.DortanixVehicleMonitorPerDeviceRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixVehicleMonitorPerDeviceRate");
							break;
						
						case "DortanixVehicleDiscountedPerRate":
							if(value == null || value is System.Decimal)
								this.DortanixVehicleDiscountedPerRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixVehicleDiscountedPerRate");
							break;
						
						case "DortanixPricingPerUnitRate":
							if(value == null || value is System.Decimal)
								this.DortanixPricingPerUnitRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixPricingPerUnitRate");
							break;
						
						case "DortanixPricingDiscountedPerRate":
							if(value == null || value is System.Decimal)
								this.DortanixPricingDiscountedPerRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixPricingDiscountedPerRate");
							break;
						
						case "DortanixOptimalRoutePerUnitRate":
							if(value == null || value is System.Decimal)
								this.DortanixOptimalRoutePerUnitRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixOptimalRoutePerUnitRate");
							break;
						
						case "DortanixOptimalRouteDiscountedPerRate":
							if(value == null || value is System.Decimal)
								this.DortanixOptimalRouteDiscountedPerRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixOptimalRouteDiscountedPerRate");
							break;
						
						// All five nullable date columns from here on accept only a boxed
						// DateTime; a DateTimeOffset or a date string takes another path or is
						// skipped.
						case "MelnodexPricingRateStartDate":
							if(value == null || value is System.DateTime)
								this.MelnodexPricingRateStartDate = (System.DateTime?)value;
							OnPropertyChanged("MelnodexPricingRateStartDate");
							break;
						
						case "DortanixOptimalRouteStartDate":
							if(value == null || value is System.DateTime)
								this.DortanixOptimalRouteStartDate = (System.DateTime?)value;
							OnPropertyChanged("DortanixOptimalRouteStartDate");
							break;
						
						case "DortanixEquipmentStartDate":
							if(value == null || value is System.DateTime)
								this.DortanixEquipmentStartDate = (System.DateTime?)value;
							OnPropertyChanged("DortanixEquipmentStartDate");
							break;
						
						case "DortanixFormsStartDate":
							if(value == null || value is System.DateTime)
								this.DortanixFormsStartDate = (System.DateTime?)value;
							OnPropertyChanged("DortanixFormsStartDate");
							break;
						
						case "DortanixHourlyRate":
							if(value == null || value is System.Decimal)
								this.DortanixHourlyRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixHourlyRate");
							break;
						
						case "DortanixHoursIncludedInSupport":
							if(value == null || value is System.Decimal)
								this.DortanixHoursIncludedInSupport = (System.Decimal?)value;
							OnPropertyChanged("DortanixHoursIncludedInSupport");
							break;
						
						case "DortanixHoursSupportExpire":
							if(value == null || value is System.DateTime)
								this.DortanixHoursSupportExpire = (System.DateTime?)value;
							OnPropertyChanged("DortanixHoursSupportExpire");
							break;
						
						case "DortanixSmsRate":
							if(value == null || value is System.Decimal)
								this.DortanixSmsRate = (System.Decimal?)value;
							OnPropertyChanged("DortanixSmsRate");
							break;
						
						case "DortanixSmsBalance":
							if(value == null || value is System.Decimal)
								this.DortanixSmsBalance = (System.Decimal?)value;
							OnPropertyChanged("DortanixSmsBalance");
							break;
						
						case "DortanixSmsWarningBalance":
							if(value == null || value is System.Decimal)
								this.DortanixSmsWarningBalance = (System.Decimal?)value;
							OnPropertyChanged("DortanixSmsWarningBalance");
							break;
						
						case "DortanixSmsAutoChargeAmount":
							if(value == null || value is System.Decimal)
								this.DortanixSmsAutoChargeAmount = (System.Decimal?)value;
							OnPropertyChanged("DortanixSmsAutoChargeAmount");
							break;
						
						// Only a real System.Boolean is accepted; the text "true" would have taken
						// the string branch and been parsed there instead.
						case "DortanixSmsToBePaidBeforeCredited":
							if(value == null || value is System.Boolean)
								this.DortanixSmsToBePaidBeforeCredited = (System.Boolean?)value;
							OnPropertyChanged("DortanixSmsToBePaidBeforeCredited");
							break;
						
						case "DortanixHourlyRateDevelopment":
							if(value == null || value is System.Decimal)
								this.DortanixHourlyRateDevelopment = (System.Decimal?)value;
							OnPropertyChanged("DortanixHourlyRateDevelopment");
							break;
						
						case "DortanixHourlyRatePremium":
							if(value == null || value is System.Decimal)
								this.DortanixHourlyRatePremium = (System.Decimal?)value;
							OnPropertyChanged("DortanixHourlyRatePremium");
							break;
					}
				}
			}
			else if(base.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		#region IdDortanixRates
		
		/// <summary>
		/// Maps to DortanixRates.IdDortanixRates
		/// </summary>
		virtual public System.Int64 IdDortanixRates
		{
			// The property type is non-nullable, so .Value throws InvalidOperationException
			// whenever the stored key is null.
			get
			{
				return base.GetSystemInt64("IdDortanixRates").Value;
			}
			
			set
			{
				// The notification is tied to the bool SetSystemInt64 returns; when it returns
				// false no event is raised.
				if(base.SetSystemInt64("IdDortanixRates", value))
					OnPropertyChanged("IdDortanixRates");
			}
		}		
		#endregion

		
		#region IdClient
		
		/// <summary>
		/// Maps to DortanixRates.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns null for a null column instead of throwing, unlike IdDortanixRates.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}		
		#endregion

		
		#region DortanixRateStartDate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixRateStartDate
		/// </summary>
		virtual public System.DateTime DortanixRateStartDate
		{
			get
			{
				// .Value throws InvalidOperationException on a null column, the same rule as
				// IdDortanixRates.
				System.DateTime data = base.GetSystemDateTime("DortanixRateStartDate").Value;
				// The SqlDateTime.MinValue sentinel is mapped back to DateTime.MinValue, so a
				// value set to DateTime.MinValue round-trips, and any other date that was raised
				// to the minimum on the way in also reads back as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// A SQL datetime cannot hold dates before SqlDateTime.MinValue, so smaller values,
				// including DateTime.MinValue and default(DateTime), are raised to that minimum
				// before storing.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixRateStartDate", value))
					OnPropertyChanged("DortanixRateStartDate");
			}
		}		
		#endregion

		
		#region DortanixWeeklyMin
		
		/// <summary>
		/// Maps to DortanixRates.DortanixWeeklyMin
		/// </summary>
		virtual public System.Decimal? DortanixWeeklyMin
		{
			get
			{
				// Decimal? columns read null for a null column and take null to clear it; no
				// range, scale or sign checks are done here.
				return base.GetSystemDecimal("DortanixWeeklyMin");
			}
			
			set
			{
				// Like each typed setter in this class, the event fires only when the base setter
				// returns true.
				if(base.SetSystemDecimal("DortanixWeeklyMin", value))
					OnPropertyChanged("DortanixWeeklyMin");
			}
		}		
		#endregion

		
		#region DortanixWeeklyMax
		
		/// <summary>
		/// Maps to DortanixRates.DortanixWeeklyMax
		/// </summary>
		virtual public System.Decimal? DortanixWeeklyMax
		{
			get
			{
				// No check ties DortanixWeeklyMax to DortanixWeeklyMin; either can be set alone,
				// left null, or hold a smaller value than the other.
				return base.GetSystemDecimal("DortanixWeeklyMax");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixWeeklyMax", value))
					OnPropertyChanged("DortanixWeeklyMax");
			}
		}		
		#endregion

		
		#region DortanixPerRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixPerRate
		/// </summary>
		virtual public System.Decimal? DortanixPerRate
		{
			get
			{
				// Stored exactly as given; no rounding to currency precision happens in this
				// class.
				return base.GetSystemDecimal("DortanixPerRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixPerRate", value))
					OnPropertyChanged("DortanixPerRate");
			}
		}		
		#endregion

		
		#region DortanixRatesStatus
		
		/// <summary>
		/// Maps to DortanixRates.DortanixRatesStatus
		/// </summary>
		virtual public System.Int32 DortanixRatesStatus
		{
			get
			{
				// .Value throws InvalidOperationException if the status column is null, the same
				// rule as the other non-nullable properties.
				return base.GetSystemInt32("DortanixRatesStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixRatesStatus", value))
					OnPropertyChanged("DortanixRatesStatus");
			}
		}		
		#endregion

		
		#region DortanixDiscountedPerRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixDiscountedPerRate
		/// </summary>
		virtual public System.Decimal? DortanixDiscountedPerRate
		{
			get
			{
				// No relation to DortanixPerRate is enforced; a discounted rate above the normal
				// rate is stored as given.
				return base.GetSystemDecimal("DortanixDiscountedPerRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixDiscountedPerRate", value))
					OnPropertyChanged("DortanixDiscountedPerRate");
			}
		}		
		#endregion

		
		#region DortanixChargeMethod
		
		/// <summary>
		/// Maps to DortanixRates.DortanixChargeMethod
		/// </summary>
		virtual public System.Int32? DortanixChargeMethod
		{
			get
			{
				// Int32? columns such as this one read null without throwing, unlike
				// DortanixRatesStatus.
				return base.GetSystemInt32("DortanixChargeMethod");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixChargeMethod", value))
					OnPropertyChanged("DortanixChargeMethod");
			}
		}		
		#endregion

		
		#region DortanixDueDays
		
		/// <summary>
		/// Maps to DortanixRates.DortanixDueDays
		/// </summary>
		virtual public System.Int32? DortanixDueDays
		{
			get
			{
				// Any Int32 is accepted, including zero and negative values; no range check is
				// made here.
				return base.GetSystemInt32("DortanixDueDays");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixDueDays", value))
					OnPropertyChanged("DortanixDueDays");
			}
		}		
		#endregion

		
		#region DortanixInvoicePeriod
		
		/// <summary>
		/// Maps to DortanixRates.DortanixInvoicePeriod
		/// </summary>
		virtual public System.Int32? DortanixInvoicePeriod
		{
			get
			{
				// Stored as a plain Int32?; this class gives the number no further meaning.
				return base.GetSystemInt32("DortanixInvoicePeriod");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixInvoicePeriod", value))
					OnPropertyChanged("DortanixInvoicePeriod");
			}
		}		
		#endregion

		
		#region DortanixRateCurrency
		
		/// <summary>
		/// Maps to DortanixRates.DortanixRateCurrency
		/// </summary>
		virtual public System.Int32? DortanixRateCurrency
		{
			get
			{
				// Held as a plain Int32?; no lookup or validation of the number happens in this
				// class.
				return base.GetSystemInt32("DortanixRateCurrency");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixRateCurrency", value))
					OnPropertyChanged("DortanixRateCurrency");
			}
		}		
		#endregion

		
		#region DortanixEquipmentPerDeviceRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixEquipmentPerDeviceRate
		/// </summary>
		virtual public System.Decimal? DortanixEquipmentPerDeviceRate
		{
			get
			{
				// Null clears the rate; zero is stored as zero and is distinct from null.
				return base.GetSystemDecimal("DortanixEquipmentPerDeviceRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixEquipmentPerDeviceRate", value))
					OnPropertyChanged("DortanixEquipmentPerDeviceRate");
			}
		}		
		#endregion

		
		#region DortanixEquipmentDiscountedPerRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixEquipmentDiscountedPerRate
		/// </summary>
		virtual public System.Decimal? DortanixEquipmentDiscountedPerRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixEquipmentDiscountedPerRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixEquipmentDiscountedPerRate", value))
					OnPropertyChanged("DortanixEquipmentDiscountedPerRate");
			}
		}		
		#endregion

		
		#region DortanixVehicleMonitorPerDeviceRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixVehicleMonitorPerDeviceRate
		/// </summary>
		virtual public System.Decimal? DortanixVehicleMonitorPerDeviceRate
		{
			get
			{
				// Read as-is from the entity's data; null is returned for a null column.
				return base.GetSystemDecimal("DortanixVehicleMonitorPerDeviceRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixVehicleMonitorPerDeviceRate", value))
					OnPropertyChanged("DortanixVehicleMonitorPerDeviceRate");
			}
		}		
		#endregion

		
		#region DortanixVehicleDiscountedPerRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixVehicleDiscountedPerRate
		/// </summary>
		virtual public System.Decimal? DortanixVehicleDiscountedPerRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixVehicleDiscountedPerRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixVehicleDiscountedPerRate", value))
					OnPropertyChanged("DortanixVehicleDiscountedPerRate");
			}
		}		
		#endregion

		
		#region DortanixPricingPerUnitRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixPricingPerUnitRate
		/// </summary>
		virtual public System.Decimal? DortanixPricingPerUnitRate
		{
			get
			{
				// Same Decimal? rules as the other rate columns: null allowed, no range or scale
				// checks.
				return base.GetSystemDecimal("DortanixPricingPerUnitRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixPricingPerUnitRate", value))
					OnPropertyChanged("DortanixPricingPerUnitRate");
			}
		}		
		#endregion

		
		#region DortanixPricingDiscountedPerRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixPricingDiscountedPerRate
		/// </summary>
		virtual public System.Decimal? DortanixPricingDiscountedPerRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixPricingDiscountedPerRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixPricingDiscountedPerRate", value))
					OnPropertyChanged("DortanixPricingDiscountedPerRate");
			}
		}		
		#endregion

		
		#region DortanixOptimalRoutePerUnitRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixOptimalRoutePerUnitRate
		/// </summary>
		virtual public System.Decimal? DortanixOptimalRoutePerUnitRate
		{
			get
			{
				// Returns null for a null column, like the other decimal rate columns.
				return base.GetSystemDecimal("DortanixOptimalRoutePerUnitRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixOptimalRoutePerUnitRate", value))
					OnPropertyChanged("DortanixOptimalRoutePerUnitRate");
			}
		}		
		#endregion

		
		#region DortanixOptimalRouteDiscountedPerRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixOptimalRouteDiscountedPerRate
		/// </summary>
		virtual public System.Decimal? DortanixOptimalRouteDiscountedPerRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixOptimalRouteDiscountedPerRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixOptimalRouteDiscountedPerRate", value))
					OnPropertyChanged("DortanixOptimalRouteDiscountedPerRate");
			}
		}		
		#endregion

		
		#region DortanixRateNotes
		
		/// <summary>
		/// Maps to DortanixRates.DortanixRateNotes
		/// </summary>
		virtual public System.String DortanixRateNotes
		{
			get
			{
				// A null column reads as an empty string, so an empty result does not show whether
				// the column is null. Use DortanixRateNotesIsNull or the OrDefaultValue method to
				// tell the two apart.
				return DortanixRateNotesIsNull ? string.Empty : base.GetSystemString("DortanixRateNotes");
			}
			
			set
			{
				// The column's maximum length comes from metadata; when no metadata is found the
				// value is stored without truncation.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("DortanixRateNotes");
				if(column != null)
				{
					// Cast to int; a value of zero or below switches truncation off through the
					// maxLength > 0 test that follows.
					int maxLength = (int)column.CharacterMaxLength;
					// Longer text is cut, not rejected: with a maximum of 500, a 620-character
					// note keeps its first 500 characters and the other 120 are dropped silently.
					// Null skips the length test and passes through.
					if(value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				// The base compares and stores the possibly truncated text, so the event and the
				// stored value both reflect what was kept.
				if(base.SetSystemString("DortanixRateNotes", value))
					OnPropertyChanged("DortanixRateNotes");
			}
		}
		
		/// <summary>
		/// Maps to DortanixRates.DortanixRateNotes
		/// </summary>
		virtual public System.String DortanixRateNotesOrDefaultValue(System.String defaultValue)
		{
			// Only a null column yields defaultValue; an empty string stored in the column comes
			// back as an empty string.
			return DortanixRateNotesIsNull ? defaultValue : this.DortanixRateNotes;
		}
		
		
		/// <summary>
		/// Returns true if the DortanixRateNotes property is null, otherwise false.
		/// </summary>
		virtual public bool DortanixRateNotesIsNull 
		{
			get
			{
				// Reads the raw column value, bypassing the empty-string substitution that the
				// property getter applies.
				return base.GetSystemString("DortanixRateNotes") == null;
			}
		}
		#endregion

		
		#region DortanixEquipmentNotes
		
		/// <summary>
		/// Maps to DortanixRates.DortanixEquipmentNotes
		/// </summary>
		virtual public System.String DortanixEquipmentNotes
		{
			get
			{
				// A null column reads as an empty string here too; DortanixEquipmentNotesIsNull
				// tells the two apart.
				return DortanixEquipmentNotesIsNull ? string.Empty : base.GetSystemString("DortanixEquipmentNotes");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("DortanixEquipmentNotes");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Same truncation rule as DortanixRateNotes, using this column's own maximum
					// from metadata.
					if(value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("DortanixEquipmentNotes", value))
					OnPropertyChanged("DortanixEquipmentNotes");
			}
		}
		
		/// <summary>
		/// Maps to DortanixRates.DortanixEquipmentNotes
		/// </summary>
		virtual public System.String DortanixEquipmentNotesOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a null column; stored empty text is returned as empty.
			return DortanixEquipmentNotesIsNull ? defaultValue : this.DortanixEquipmentNotes;
		}
		
		
		/// <summary>
		/// Returns true if the DortanixEquipmentNotes property is null, otherwise false.
		/// </summary>
		virtual public bool DortanixEquipmentNotesIsNull 
		{
			get
			{
				// Checks the raw value, before any null-to-empty substitution.
				return base.GetSystemString("DortanixEquipmentNotes") == null;
			}
		}
		#endregion

		
		#region DortanixVehicleMonitorNotes
		
		/// <summary>
		/// Maps to DortanixRates.DortanixVehicleMonitorNotes
		/// </summary>
		virtual public System.String DortanixVehicleMonitorNotes
		{
			get
			{
				// Null reads as an empty string; use DortanixVehicleMonitorNotesIsNull to see
				// whether the column is really null.
				return DortanixVehicleMonitorNotesIsNull ? string.Empty : base.GetSystemString("DortanixVehicleMonitorNotes");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("DortanixVehicleMonitorNotes");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Cut to the column's maximum length when that maximum is positive; null
					// passes through.
					if(value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("DortanixVehicleMonitorNotes", value))
					OnPropertyChanged("DortanixVehicleMonitorNotes");
			}
		}
		
		/// <summary>
		/// Maps to DortanixRates.DortanixVehicleMonitorNotes
		/// </summary>
		virtual public System.String DortanixVehicleMonitorNotesOrDefaultValue(System.String defaultValue)
		{
			// Falls back to defaultValue only when the raw column is null.
			return DortanixVehicleMonitorNotesIsNull ? defaultValue : this.DortanixVehicleMonitorNotes;
		}
		
		
		/// <summary>
		/// Returns true if the DortanixVehicleMonitorNotes property is null, otherwise false.
		/// </summary>
		virtual public bool DortanixVehicleMonitorNotesIsNull 
		{
			get
			{
				return base.GetSystemString("DortanixVehicleMonitorNotes") == null;
			}
		}
		#endregion

		
		#region DortanixOptimalRouteNotes
		
		/// <summary>
		/// Maps to DortanixRates.DortanixOptimalRouteNotes
		/// </summary>
		virtual public System.String DortanixOptimalRouteNotes
		{
			get
			{
				// Null reads as an empty string; DortanixOptimalRouteNotesIsNull distinguishes
				// null from empty.
				return DortanixOptimalRouteNotesIsNull ? string.Empty : base.GetSystemString("DortanixOptimalRouteNotes");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("DortanixOptimalRouteNotes");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Cut to this column's metadata maximum, and only when that maximum is
					// positive.
					if(value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("DortanixOptimalRouteNotes", value))
					OnPropertyChanged("DortanixOptimalRouteNotes");
			}
		}
		
		/// <summary>
		/// Maps to DortanixRates.DortanixOptimalRouteNotes
		/// </summary>
		virtual public System.String DortanixOptimalRouteNotesOrDefaultValue(System.String defaultValue)
		{
			// Falls back to defaultValue only when the raw column is null.
			return DortanixOptimalRouteNotesIsNull ? defaultValue : this.DortanixOptimalRouteNotes;
		}
		
		
		/// <summary>
		/// Returns true if the DortanixOptimalRouteNotes property is null, otherwise false.
		/// </summary>
		virtual public bool DortanixOptimalRouteNotesIsNull 
		{
			get
			{
				return base.GetSystemString("DortanixOptimalRouteNotes") == null;
			}
		}
		#endregion

		
		#region DortanixPricingNotes
		
		/// <summary>
		/// Maps to DortanixRates.DortanixPricingNotes
		/// </summary>
		virtual public System.String DortanixPricingNotes
		{
			get
			{
				// Null reads as an empty string; DortanixPricingNotesIsNull distinguishes null
				// from empty.
				return DortanixPricingNotesIsNull ? string.Empty : base.GetSystemString("DortanixPricingNotes");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("DortanixPricingNotes");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Cut to this column's metadata maximum, and only when that maximum is
					// positive.
					if(value != null && value.Length > maxLength && maxLength > 0) value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("DortanixPricingNotes", value))
					OnPropertyChanged("DortanixPricingNotes");
			}
		}
		
		/// <summary>
		/// Maps to DortanixRates.DortanixPricingNotes
		/// </summary>
		virtual public System.String DortanixPricingNotesOrDefaultValue(System.String defaultValue)
		{
			// Falls back to defaultValue only when the raw column is null.
			return DortanixPricingNotesIsNull ? defaultValue : this.DortanixPricingNotes;
		}
		
		
		/// <summary>
		/// Returns true if the DortanixPricingNotes property is null, otherwise false.
		/// </summary>
		virtual public bool DortanixPricingNotesIsNull 
		{
			get
			{
				return base.GetSystemString("DortanixPricingNotes") == null;
			}
		}
		#endregion

		
		#region MelnodexPricingRateStartDate
		
		/// <summary>
		/// Maps to DortanixRates.MelnodexPricingRateStartDate
		/// </summary>
		virtual public System.DateTime? MelnodexPricingRateStartDate
		{
			get
			{
				// A null column stays null; only a stored SqlDateTime.MinValue is translated to
				// DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("MelnodexPricingRateStartDate");
				return (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null skips the clamp and clears the column; a value below SqlDateTime.MinValue
				// is raised to it, so DateTime.MinValue stores as the minimum and reads back as
				// DateTime.MinValue.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("MelnodexPricingRateStartDate", value))
					OnPropertyChanged("MelnodexPricingRateStartDate");
			}
		}		
		#endregion

		
		#region DortanixOptimalRouteStartDate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixOptimalRouteStartDate
		/// </summary>
		virtual public System.DateTime? DortanixOptimalRouteStartDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("DortanixOptimalRouteStartDate");
				// Same translation as MelnodexPricingRateStartDate: null stays null and the stored
				// minimum reads as DateTime.MinValue.
				return (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null clears the date; earlier values are raised to SqlDateTime.MinValue.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixOptimalRouteStartDate", value))
					OnPropertyChanged("DortanixOptimalRouteStartDate");
			}
		}		
		#endregion

		
		#region DortanixEquipmentStartDate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixEquipmentStartDate
		/// </summary>
		virtual public System.DateTime? DortanixEquipmentStartDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("DortanixEquipmentStartDate");
				// Null stays null; the stored minimum reads back as DateTime.MinValue.
				return (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null clears the date; earlier values are raised to SqlDateTime.MinValue.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixEquipmentStartDate", value))
					OnPropertyChanged("DortanixEquipmentStartDate");
			}
		}		
		#endregion

		
		#region DortanixFormsStartDate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixFormsStartDate
		/// </summary>
		virtual public System.DateTime? DortanixFormsStartDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("DortanixFormsStartDate");
				// Null stays null; the stored minimum reads back as DateTime.MinValue.
				return (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null clears the date; earlier values are raised to SqlDateTime.MinValue.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixFormsStartDate", value))
					OnPropertyChanged("DortanixFormsStartDate");
			}
		}		
		#endregion

		
		#region DortanixHourlyRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixHourlyRate
		/// </summary>
		virtual public System.Decimal? DortanixHourlyRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixHourlyRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixHourlyRate", value))
					OnPropertyChanged("DortanixHourlyRate");
			}
		}		
		#endregion

		
		#region DortanixHoursIncludedInSupport
		
		/// <summary>
		/// Maps to DortanixRates.DortanixHoursIncludedInSupport
		/// </summary>
		virtual public System.Decimal? DortanixHoursIncludedInSupport
		{
			get
			{
				// Any decimal is stored unchanged, fractional hours included; null clears it.
				return base.GetSystemDecimal("DortanixHoursIncludedInSupport");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixHoursIncludedInSupport", value))
					OnPropertyChanged("DortanixHoursIncludedInSupport");
			}
		}		
		#endregion

		
		#region DortanixHoursSupportExpire
		
		/// <summary>
		/// Maps to DortanixRates.DortanixHoursSupportExpire
		/// </summary>
		virtual public System.DateTime? DortanixHoursSupportExpire
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("DortanixHoursSupportExpire");
				// Null stays null; the stored minimum reads back as DateTime.MinValue.
				return (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null clears the date; earlier values are raised to SqlDateTime.MinValue.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixHoursSupportExpire", value))
					OnPropertyChanged("DortanixHoursSupportExpire");
			}
		}		
		#endregion

		
		#region DortanixSmsRate
		
		/// <summary>
		/// Maps to DortanixRates.DortanixSmsRate
		/// </summary>
		virtual public System.Decimal? DortanixSmsRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixSmsRate");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixSmsRate", value))
					OnPropertyChanged("DortanixSmsRate");
			}
		}		
		#endregion

		
		#region DortanixSmsBalance
		
		/// <summary>
		/// Maps to DortanixRates.DortanixSmsBalance
		/// </summary>
		virtual public System.Decimal? DortanixSmsBalance
		{
			get
			{
				// No check ties this balance to DortanixSmsWarningBalance or
				// DortanixSmsAutoChargeAmount; each column is set on its own.
				return base.GetSystemDecimal("DortanixSmsBalance");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixSmsBalance", value))
					OnPropertyChanged("DortanixSmsBalance");
			}
		}		
		#endregion

		
		#region DortanixSmsWarningBalance
		
		/// <summary>
		/// Maps to DortanixRates.DortanixSmsWarningBalance
		/// </summary>
		virtual public System.Decimal? DortanixSmsWarningBalance
		{
			get
			{
				// Stored and returned as given; no comparison with the balance happens in this
				// class.
				return base.GetSystemDecimal("DortanixSmsWarningBalance");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixSmsWarningBalance", value))
					OnPropertyChanged("DortanixSmsWarningBalance");
			}
		}		
		#endregion

		
		#region DortanixSmsAutoChargeAmount
		
		/// <summary>
		/// Maps to DortanixRates.DortanixSmsAutoChargeAmount
		/// </summary>
		virtual public System.Decimal? DortanixSmsAutoChargeAmount
		{
			get
			{
				return base.GetSystemDecimal("DortanixSmsAutoChargeAmount");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixSmsAutoChargeAmount", value))
					OnPropertyChanged("DortanixSmsAutoChargeAmount");
			}
		}		
		#endregion

		
		#region DortanixSmsToBePaidBeforeCredited
		
		/// <summary>
		/// Maps to DortanixRates.DortanixSmsToBePaidBeforeCredited
		/// </summary>
		virtual public System.Boolean? DortanixSmsToBePaidBeforeCredited
		{
			get
			{
				// A null column reads as null rather than false, so callers must decide how to
				// treat a missing flag.
				return base.GetSystemBoolean("DortanixSmsToBePaidBeforeCredited");
			}
			
			set
			{
				// Null clears the flag; the event follows the bool SetSystemBoolean returns.
				if(base.SetSystemBoolean("DortanixSmsToBePaidBeforeCredited", value))
					OnPropertyChanged("DortanixSmsToBePaidBeforeCredited");
			}
		}		
		#endregion

		
		#region DortanixHourlyRateDevelopment
		
		/// <summary>
		/// Maps to DortanixRates.DortanixHourlyRateDevelopment
		/// </summary>
		virtual public System.Decimal? DortanixHourlyRateDevelopment
		{
			get
			{
				return base.GetSystemDecimal("DortanixHourlyRateDevelopment");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixHourlyRateDevelopment", value))
					OnPropertyChanged("DortanixHourlyRateDevelopment");
			}
		}		
		#endregion

		
		#region DortanixHourlyRatePremium
		
		/// <summary>
		/// Maps to DortanixRates.DortanixHourlyRatePremium
		/// </summary>
		virtual public System.Decimal? DortanixHourlyRatePremium
		{
			get
			{
				// Returns null for a null column, like the other decimal rates.
				return base.GetSystemDecimal("DortanixHourlyRatePremium");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixHourlyRatePremium", value))
					OnPropertyChanged("DortanixHourlyRatePremium");
			}
		}		
		#endregion

		
		protected override IMetadata Meta
		{
			// Fetched from DortanixRatesMetadata on each access; SetProperty, the notes setters
			// and GetColumnLength all look up columns through it.
			get { return DortanixRatesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Backing field for Query. Load replaces it with the caller's query, so it holds either
		/// the query that last loaded the entity or the one Query created.
		/// </summary>
		private DortanixRatesQuery query;
		
		public DortanixRatesQuery Query
		{
			get
			{
				// Created only once; later changes to the entity's connection name are not copied
				// into a query that already exists.
				if(this.query == null)
				{
					this.query = new DortanixRatesQuery();
					// Copies just the connection name, taken from the entity at this moment.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Attaches the load callback and, if the query has no connection yet, the
					// entity's own connection.
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		public bool Load(DortanixRatesQuery query)
		{
			// UTC timestamps bracket the load so a daylight-saving shift cannot distort the logged
			// span; the span includes InitQuery as well as the query itself.
			DateTime queryStartTime = DateTime.UtcNow;
			// Stored before the load, so Query on the following lines returns this same object
			// instead of lazily building a new one.
			this.query = query;
			this.InitQuery(this.query);
			// The loaded data reaches the entity through the OnLoadDelegate that InitQuery set.
			bool success = this.Query.Load();
			DateTime queryStopTime = DateTime.UtcNow;
			
			// Logs a row count of 1 whatever the result, with the SQL text from the query's
			// LastQuery. If the load throws, this line is not reached and nothing is logged.
			DortanixRates.LogDatabasePerformance(queryStartTime, queryStopTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			// Returns the query's own result unchanged.
			return success;
		}
		
		protected void InitQuery(DortanixRatesQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded, so the query
			// reports its loaded data to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query is kept, so a query prepared with its own
			// connection is not overridden by the entity's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Returns the metadata maximum length for a property name, or 0 when the name is unknown,
		/// so callers cannot tell an unknown name from a length of 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			if(column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}

		#region  LINQ To SQL Getter / Setter and su appropriate Getters / Setters
		/// <summary>
		/// Gets the esStrings object for the current entity.
		/// </summary>
		/// <returns>An esStrings object which is a string only wrapper of this entity.</returns>
		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// Built on first use. The backing field is NonSerialized, so after deserialization
				// it starts out null and a new mirror is made on the next access.
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		/// <summary>
		/// Excluded from serialization; the str getter recreates it when needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// This is a string only object mirror of this entity. Useful for importing / simple scenarios.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds only the entity reference, and every property reads and writes straight
			/// through to it, so the mirror has no values of its own to fall out of step.
			/// </summary>
			public esStrings(esDortanixRates entity)
			{
				this.entity = entity;			
			}
			
			public System.String IdDortanixRates
			{
				get
				{
					// The non-nullable value is lifted to Int64?, so the empty-string branch is
					// not taken for this column; a null key throws from the entity getter first.
					System.Int64? data = entity.IdDortanixRates;
					// Convert.ToString formats with the current culture; for an Int64 such as 42
					// that gives plain digits, "42".
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged instead of clearing it, since
					// the property is non-nullable.
					if(value != null && value.Length > 0)
					{
						// Convert.ToInt64 throws FormatException on non-numeric text and
						// OverflowException beyond the Int64 range; surrounding spaces are
						// allowed, so " 42 " parses as 42.
						entity.IdDortanixRates = System.Convert.ToInt64(value);
					}					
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
					// Empty text clears the client id to null, unlike the key above, which ignores
					// it.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String DortanixRateStartDate
			{
				get
				{
					// The DateTime is lifted to DateTime?, so a date is formatted every time; a
					// stored minimum appears as DateTime.MinValue in the current culture's format.
					System.DateTime? data = entity.DortanixRateStartDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored and the current date is kept.
					if(value != null && value.Length > 0)
					{
						// Parsed with the current culture, so day and month order in the text must
						// match it; unparsable text throws FormatException.
						entity.DortanixRateStartDate = System.Convert.ToDateTime(value);
					}					
				}
			}
			
			public System.String DortanixWeeklyMin
			{
				get
				{
					System.Decimal? data = entity.DortanixWeeklyMin;
					// Formatting uses the current culture, so 12.5m may appear as "12.5" or
					// "12,5", and the same culture must be in effect when the text is parsed back.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixWeeklyMin = null;
					else
					{
						// Convert.ToDecimal follows the current culture too; text outside the
						// decimal range throws OverflowException.
						entity.DortanixWeeklyMin = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixWeeklyMax
			{
				get
				{
					System.Decimal? data = entity.DortanixWeeklyMax;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixWeeklyMax = null;
					else
					{
						entity.DortanixWeeklyMax = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixPerRate
			{
				get
				{
					System.Decimal? data = entity.DortanixPerRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixPerRate = null;
					else
					{
						entity.DortanixPerRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixRatesStatus
			{
				get
				{
					// Status is non-nullable, so this formats a number every time and an empty
					// string is not returned.
					System.Int32? data = entity.DortanixRatesStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the status unchanged.
					if(value != null && value.Length > 0)
					{
						// "7" becomes 7; "7.0" throws FormatException, because Convert.ToInt32 on
						// a string accepts whole numbers only.
						entity.DortanixRatesStatus = System.Convert.ToInt32(value);
					}					
				}
			}
			
			public System.String DortanixDiscountedPerRate
			{
				get
				{
					System.Decimal? data = entity.DortanixDiscountedPerRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixDiscountedPerRate = null;
					else
					{
						entity.DortanixDiscountedPerRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixChargeMethod
			{
				get
				{
					System.Int32? data = entity.DortanixChargeMethod;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixChargeMethod = null;
					else
					{
						// Empty text clears the value to null; "7.0" or non-numeric text throws
						// FormatException.
						entity.DortanixChargeMethod = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String DortanixDueDays
			{
				get
				{
					System.Int32? data = entity.DortanixDueDays;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixDueDays = null;
					else
					{
						// Accepts whole numbers only, negatives included; values beyond the Int32
						// range throw OverflowException.
						entity.DortanixDueDays = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String DortanixInvoicePeriod
			{
				get
				{
					System.Int32? data = entity.DortanixInvoicePeriod;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixInvoicePeriod = null;
					else
					{
						entity.DortanixInvoicePeriod = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String DortanixRateCurrency
			{
				get
				{
					System.Int32? data = entity.DortanixRateCurrency;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixRateCurrency = null;
					else
					{
						// Parsed as an Int32 with no check against any list of allowed values.
						entity.DortanixRateCurrency = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String DortanixEquipmentPerDeviceRate
			{
				get
				{
					System.Decimal? data = entity.DortanixEquipmentPerDeviceRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixEquipmentPerDeviceRate = null;
					else
					{
						// Empty text clears the rate; "0" stores zero, which is distinct from
						// null.
						entity.DortanixEquipmentPerDeviceRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixEquipmentDiscountedPerRate
			{
				get
				{
					System.Decimal? data = entity.DortanixEquipmentDiscountedPerRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixEquipmentDiscountedPerRate = null;
					else
					{
						entity.DortanixEquipmentDiscountedPerRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixVehicleMonitorPerDeviceRate
			{
				get
				{
					System.Decimal? data = entity.DortanixVehicleMonitorPerDeviceRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixVehicleMonitorPerDeviceRate = null;
					else
					{
						entity.DortanixVehicleMonitorPerDeviceRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixVehicleDiscountedPerRate
			{
				get
				{
					System.Decimal? data = entity.DortanixVehicleDiscountedPerRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixVehicleDiscountedPerRate = null;
					else
					{
						entity.DortanixVehicleDiscountedPerRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixPricingPerUnitRate
			{
				get
				{
					System.Decimal? data = entity.DortanixPricingPerUnitRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixPricingPerUnitRate = null;
					else
					{
						entity.DortanixPricingPerUnitRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixPricingDiscountedPerRate
			{
				get
				{
					System.Decimal? data = entity.DortanixPricingDiscountedPerRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixPricingDiscountedPerRate = null;
					else
					{
						entity.DortanixPricingDiscountedPerRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixOptimalRoutePerUnitRate
			{
				get
				{
					System.Decimal? data = entity.DortanixOptimalRoutePerUnitRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixOptimalRoutePerUnitRate = null;
					else
					{
						entity.DortanixOptimalRoutePerUnitRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixOptimalRouteDiscountedPerRate
			{
				get
				{
					System.Decimal? data = entity.DortanixOptimalRouteDiscountedPerRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixOptimalRouteDiscountedPerRate = null;
					else
					{
						entity.DortanixOptimalRouteDiscountedPerRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixRateNotes
			{
				get
				{
					System.String data = entity.DortanixRateNotes;
					// The entity getter already turns null into an empty string, so this returns
					// the stored text or empty.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, so an empty string cannot be stored through the
					// mirror.
					if(value == null || value.Length == 0)
						entity.DortanixRateNotes = null;
					else
					{
						// Truncation to the column length happens afterwards in the entity setter.
						entity.DortanixRateNotes = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String DortanixEquipmentNotes
			{
				get
				{
					System.String data = entity.DortanixEquipmentNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixEquipmentNotes = null;
					else
					{
						entity.DortanixEquipmentNotes = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String DortanixVehicleMonitorNotes
			{
				get
				{
					System.String data = entity.DortanixVehicleMonitorNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixVehicleMonitorNotes = null;
					else
					{
						entity.DortanixVehicleMonitorNotes = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String DortanixOptimalRouteNotes
			{
				get
				{
					System.String data = entity.DortanixOptimalRouteNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixOptimalRouteNotes = null;
					else
					{
						entity.DortanixOptimalRouteNotes = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String DortanixPricingNotes
			{
				get
				{
					System.String data = entity.DortanixPricingNotes;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixPricingNotes = null;
					else
					{
						entity.DortanixPricingNotes = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String MelnodexPricingRateStartDate
			{
				get
				{
					System.DateTime? data = entity.MelnodexPricingRateStartDate;
					// Null gives an empty string; otherwise the date is formatted with the current
					// culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Unlike DortanixRateStartDate, empty text clears this date to null.
					if(value == null || value.Length == 0)
						entity.MelnodexPricingRateStartDate = null;
					else
					{
						entity.MelnodexPricingRateStartDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String DortanixOptimalRouteStartDate
			{
				get
				{
					System.DateTime? data = entity.DortanixOptimalRouteStartDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text must parse under the current culture.
					if(value == null || value.Length == 0)
						entity.DortanixOptimalRouteStartDate = null;
					else
					{
						entity.DortanixOptimalRouteStartDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String DortanixEquipmentStartDate
			{
				get
				{
					System.DateTime? data = entity.DortanixEquipmentStartDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixEquipmentStartDate = null;
					else
					{
						entity.DortanixEquipmentStartDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String DortanixFormsStartDate
			{
				get
				{
					System.DateTime? data = entity.DortanixFormsStartDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixFormsStartDate = null;
					else
					{
						entity.DortanixFormsStartDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String DortanixHourlyRate
			{
				get
				{
					System.Decimal? data = entity.DortanixHourlyRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixHourlyRate = null;
					else
					{
						// Text such as "85.5" becomes 85.5m under a culture that uses a period as
						// the decimal separator.
						entity.DortanixHourlyRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixHoursIncludedInSupport
			{
				get
				{
					System.Decimal? data = entity.DortanixHoursIncludedInSupport;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixHoursIncludedInSupport = null;
					else
					{
						entity.DortanixHoursIncludedInSupport = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixHoursSupportExpire
			{
				get
				{
					System.DateTime? data = entity.DortanixHoursSupportExpire;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixHoursSupportExpire = null;
					else
					{
						// Parsed under the current culture and then raised to SqlDateTime.MinValue
						// by the entity setter if it is earlier.
						entity.DortanixHoursSupportExpire = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String DortanixSmsRate
			{
				get
				{
					System.Decimal? data = entity.DortanixSmsRate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixSmsRate = null;
					else
					{
						entity.DortanixSmsRate = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixSmsBalance
			{
				get
				{
					System.Decimal? data = entity.DortanixSmsBalance;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixSmsBalance = null;
					else
					{
						// Negative text such as "-3" is accepted; no sign check is made here.
						entity.DortanixSmsBalance = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixSmsWarningBalance
			{
				get
				{
					System.Decimal? data = entity.DortanixSmsWarningBalance;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixSmsWarningBalance = null;
					else
					{
						entity.DortanixSmsWarningBalance = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixSmsAutoChargeAmount
			{
				get
				{
					System.Decimal? data = entity.DortanixSmsAutoChargeAmount;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixSmsAutoChargeAmount = null;
					else
					{
						entity.DortanixSmsAutoChargeAmount = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixSmsToBePaidBeforeCredited
			{
				get
				{
					System.Boolean? data = entity.DortanixSmsToBePaidBeforeCredited;
					// Formats as "True" or "False"; null becomes empty.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixSmsToBePaidBeforeCredited = null;
					else
					{
						// Convert.ToBoolean accepts "true" or "False" in any case, but "1" or
						// "yes" throws FormatException.
						entity.DortanixSmsToBePaidBeforeCredited = System.Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String DortanixHourlyRateDevelopment
			{
				get
				{
					System.Decimal? data = entity.DortanixHourlyRateDevelopment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixHourlyRateDevelopment = null;
					else
					{
						entity.DortanixHourlyRateDevelopment = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String DortanixHourlyRatePremium
			{
				get
				{
					System.Decimal? data = entity.DortanixHourlyRatePremium;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DortanixHourlyRatePremium = null;
					else
					{
						entity.DortanixHourlyRatePremium = System.Convert.ToDecimal(value);
					}
				}
			}
			
			
			/// <summary>
			/// The wrapped entity, set once in the constructor and not replaced afterwards.
			/// </summary>
			private esDortanixRates entity;
		}
		#endregion
	}
}
