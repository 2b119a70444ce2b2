/*
 * Wraps one row of the Vehicle table as an EntitySpaces entity and exposes each column as a typed
 * property, as text, and through a by-name setter. The constructor and ForceDataBaseGroup choose
 * the connection name through SessionData from the stored database group. LoadByPrimaryKey then
 * loads either through a VehicleQuery built with that group or through the framework's primary-key
 * stored procedure. Typed properties read and write through the base GetSystemX and SetSystemX
 * helpers, cutting strings to the metadata length and moving dates into and out of the range
 * SqlDateTime allows. The nested esStrings class turns columns into text and back, and SetProperty
 * routes string or null input through it while typed values go straight to the properties.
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
	/// Serializable so the entity can be serialized; the esStrings helper field is marked
	/// NonSerialized and the str getter rebuilds it on demand.
	/// </summary>
	[Serializable()]
	abstract public class esVehicle : esEntity
	{
		/// <summary>
		/// Resolves the connection name as soon as the entity exists, so even an entity that is
		/// never loaded carries one.
		/// </summary>
		public esVehicle()
		{
			
			// forceDatabaseGroup still holds its default of 0 here, so the first name always comes
			// from group 0 until ForceDataBaseGroup is called with another value.
			this.es.Connection.Name =
				SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Vehicle", "Constructor");
		}

		/// <summary>
		/// Database group passed to SessionData when choosing a connection name, and copied onto
		/// each VehicleQuery that LoadByPrimaryKeyDynamic builds. It is internal, so other code in
		/// the assembly can assign it directly, but that skips the connection-name refresh that
		/// ForceDataBaseGroup performs.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Stores the group and recomputes the connection name at once, so call it before
		/// LoadByPrimaryKey or the first Query access. A query already cached in the query field
		/// keeps the connection it was given when it was built.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name =
				SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Vehicle", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads the raw value through the base entity's GetColumn and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

        #region LoadByPrimaryKey

        /// <summary>
        /// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a filtered
        /// VehicleQuery, and every other access type falls to the stored procedure. The bool from
        /// the chosen loader is returned unchanged.
        /// </summary>
        public virtual bool LoadByPrimaryKey(long idVehicleInfo)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idVehicleInfo);
            else
                return LoadByPrimaryKeyStoredProcedure(idVehicleInfo);
        }

        /// <summary>
        /// Same dispatch, but the caller's sqlAccessType replaces the connection setting; for
        /// example, passing DynamicSQL forces a query even when the connection is set up for stored
        /// procedures.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idVehicleInfo)
        {
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleInfo);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleInfo);
        }

		/// <summary>
		/// Builds a fresh VehicleQuery on each call instead of reusing the cached one, so no filter
		/// from an earlier load carries over.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idVehicleInfo)
		{
			VehicleQuery query = new VehicleQuery();
			// Copies the entity's database group onto the query before anything else, so the query
			// resolves its connection from the same group the entity was told to use.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			query.ReadWriteDb();
			// After ReadWriteDb runs, the entity adopts the query's connection name, so the entity
			// and this query share one connection name for the load and for any later Query
			// access.
			this.es.Connection.Name = query.es2.Connection.Name;
			 // A single equality filter on the key; for example, idVehicleInfo 42 matches only
			 // rows whose IdVehicleInfo column equals 42.
			 query.Where(query.IdVehicleInfo == idVehicleInfo);
			// Goes through this class's Load(VehicleQuery), which caches the query, wires it to
			// the entity and logs the timing, rather than the base Load.
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as a parameter named IdVehicleInfo to the procedure named by
		/// es.spLoadByPrimaryKey. No VehicleQuery is built here, so this method does no timing or
		/// logging, and the connection is whatever name the entity already holds.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idVehicleInfo)
		{
			esParameters parms = new esParameters();
			parms.Add("IdVehicleInfo",idVehicleInfo);
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

        #endregion

        /// <summary>
        /// Applies each entry through SetProperty in the dictionary's enumeration order. Keys must
        /// be strings, or the foreach cast throws InvalidCastException, and an unknown name throws
        /// partway through, leaving the entries before it already applied.
        /// </summary>
        override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a value by property name. Names the metadata knows take the string path or the
		/// typed path depending on the value; names that exist only as columns of the data go to
		/// SetColumn; any other name throws.
		/// </summary>
		override public void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null counts as string input, so SetProperty(name, null) flows through the
				// esStrings setters. Nullable columns become null, while IdVehicleInfo,
				// VehicleStatus and VehicleCreatedDate ignore null and empty text and keep their
				// current value.
				if (value == null || value is System.String)
				{
					// The cases mirror the typed properties, and each forwards to the matching
					// esStrings setter, which parses the text into the column type before
					// assigning. A known name with no case here falls through and nothing changes.
					switch (name)
					{
						#region String Properties


						// Parsed with Convert.ToInt64 in the esStrings setter: "abc" throws
						// FormatException, and an empty string leaves the key as it was, because
						// the key property is not nullable.
						case "IdVehicleInfo":
							this.str.IdVehicleInfo = (string)value;
							break;
						case "VehicleStatus":
							this.str.VehicleStatus = (string)value;
							break;
						// Parsed with Convert.ToDateTime under the current culture before the
						// typed setter raises any value below the SqlDateTime minimum to that
						// minimum.
						case "VehicleCreatedDate":
							this.str.VehicleCreatedDate = (string)value;
							break;
						case "VehicleCreatedIdUser":
							this.str.VehicleCreatedIdUser = (string)value;
							break;
						// For string columns the esStrings setter stores "" as null, and the typed
						// setter then cuts longer text to the metadata length.
						case "VehicleName":
							this.str.VehicleName = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "VehicleAka":
							this.str.VehicleAka = (string)value;
							break;
						case "VehicleRego":
							this.str.VehicleRego = (string)value;
							break;
						case "VehicleCrc":
							this.str.VehicleCrc = (string)value;
							break;
						case "VehicleTypeTag":
							this.str.VehicleTypeTag = (string)value;
							break;
						case "VehicleCurrentIdDevice":
							this.str.VehicleCurrentIdDevice = (string)value;
							break;
						case "VehicleCurrentLat":
							this.str.VehicleCurrentLat = (string)value;
							break;
						case "VehicleCurrentLong":
							this.str.VehicleCurrentLong = (string)value;
							break;
						case "VehicleCurrentLatLngSetTime":
							this.str.VehicleCurrentLatLngSetTime = (string)value;
							break;
						case "VehicleCurrentLatLngAccuracy":
							this.str.VehicleCurrentLatLngAccuracy = (string)value;
							break;
						case "VehicleCurrentLatLngAltitude":
							this.str.VehicleCurrentLatLngAltitude = (string)value;
							break;
						case "VehicleCurrentLatLngBearing":
							this.str.VehicleCurrentLatLngBearing = (string)value;
							break;
						case "VehicleCurrentLatLngSpeed":
							this.str.VehicleCurrentLatLngSpeed = (string)value;
							break;
						case "VehicleCurrentIdUser":
							this.str.VehicleCurrentIdUser = (string)value;
							break;
						case "VehicleLatLngDisplayName":
							this.str.VehicleLatLngDisplayName = (string)value;
							break;
						case "VehicleMapIcon":
							this.str.VehicleMapIcon = (string)value;
							break;
						case "VehicleLimitTo":
							this.str.VehicleLimitTo = (string)value;
							break;
						// Convert.ToBoolean takes "True" or "False" in any letter case with
						// surrounding spaces ignored; "1", "yes" and other text throw
						// FormatException.
						case "VehicleIsCompanyOwned":
							this.str.VehicleIsCompanyOwned = (string)value;
							break;
						case "VehicleImageIdFileLocation":
							this.str.VehicleImageIdFileLocation = (string)value;
							break;
						case "VehicleLastServiced":
							this.str.VehicleLastServiced = (string)value;
							break;
						case "VehicleLastWorkPerformed":
							this.str.VehicleLastWorkPerformed = (string)value;
							break;
						case "VehicleDateOfManf":
							this.str.VehicleDateOfManf = (string)value;
							break;
						case "VehicleMake":
							this.str.VehicleMake = (string)value;
							break;
						case "VehicleModel":
							this.str.VehicleModel = (string)value;
							break;
						case "VehicleSerial":
							this.str.VehicleSerial = (string)value;
							break;
						case "VehicleVin":
							this.str.VehicleVin = (string)value;
							break;
						case "VehiclePurchaseDate":
							this.str.VehiclePurchaseDate = (string)value;
							break;
						case "VehicleLastServiceOdometer":
							this.str.VehicleLastServiceOdometer = (string)value;
							break;
						case "VehicleBaseIdZone":
							this.str.VehicleBaseIdZone = (string)value;
							break;
						case "VehicleAssestNumber":
							this.str.VehicleAssestNumber = (string)value;
							break;
						// Convert.ToInt32 throws OverflowException for text beyond the Int32
						// range, for example "3000000000", and FormatException for "12.5".
						case "VehicleServiceIntervalMonths":
							this.str.VehicleServiceIntervalMonths = (string)value;
							break;
						case "VehicleServiceIntervalDistance":
							this.str.VehicleServiceIntervalDistance = (string)value;
							break;
						case "VehicleCurrentOdometer":
							this.str.VehicleCurrentOdometer = (string)value;
							break;
						case "VehicleCurrentOdometerReadingDate":
							this.str.VehicleCurrentOdometerReadingDate = (string)value;
							break;
						case "VehicleNextServiceDate":
							this.str.VehicleNextServiceDate = (string)value;
							break;
						case "VehicleNextServiceDistance":
							this.str.VehicleNextServiceDistance = (string)value;
							break;
						case "VehiclePurchasedOdometer":
							this.str.VehiclePurchasedOdometer = (string)value;
							break;
						// Decimal text is parsed under the current culture, so "1,5" reads as one
						// and a half where the comma is the decimal separator, but as 15 where it
						// groups thousands.
						case "VehicleFuelCostPerDistanceTotal":
							this.str.VehicleFuelCostPerDistanceTotal = (string)value;
							break;
						case "VehicleFuelCostPerDistance3Mths":
							this.str.VehicleFuelCostPerDistance3Mths = (string)value;
							break;
						case "VehicleMaintCostPerDistance":
							this.str.VehicleMaintCostPerDistance = (string)value;
							break;
						case "VehicleMaintCostTotal":
							this.str.VehicleMaintCostTotal = (string)value;
							break;
						case "VehicleFuelCostTotal":
							this.str.VehicleFuelCostTotal = (string)value;
							break;
						case "VehicleCostTotal":
							this.str.VehicleCostTotal = (string)value;
							break;
						case "VehicleCostPerDistance":
							this.str.VehicleCostPerDistance = (string)value;
							break;
						case "VehicleFuelConsumption3mths":
							this.str.VehicleFuelConsumption3mths = (string)value;
							break;
						case "VehicleFuelConsumptionTotal":
							this.str.VehicleFuelConsumptionTotal = (string)value;
							break;
						case "VehicleStatsCalReq":
							this.str.VehicleStatsCalReq = (string)value;
							break;
						case "VehicleRegoDue":
							this.str.VehicleRegoDue = (string)value;
							break;
						case "VehicleLinehaulConDescriptionFor1Vehicle":
							this.str.VehicleLinehaulConDescriptionFor1Vehicle = (string)value;
							break;
						case "VehicleLinehaulConDescriptionFor2Vehicle":
							this.str.VehicleLinehaulConDescriptionFor2Vehicle = (string)value;
							break;
						case "VehicleLinehaulConDescriptionFor3Vehicle":
							this.str.VehicleLinehaulConDescriptionFor3Vehicle = (string)value;
							break;
						case "VehicleAgentIdClient":
							this.str.VehicleAgentIdClient = (string)value;
							break;
						case "VehicleMemo":
							this.str.VehicleMemo = (string)value;
							break;
						case "VehicleRunsheetHourlyRate":
							this.str.VehicleRunsheetHourlyRate = (string)value;
							break;
						case "VehicleNotToBeUsed":
							this.str.VehicleNotToBeUsed = (string)value;
							break;
						case "VehicleTypesTowable":
							this.str.VehicleTypesTowable = (string)value;
							break;
						case "VehicleRegoStateProvince":
							this.str.VehicleRegoStateProvince = (string)value;
							break;
						case "VehicleCrcBi":
							this.str.VehicleCrcBi = (string)value;
							break;
						case "VehicleGvm":
							this.str.VehicleGvm = (string)value;
							break;
						#endregion
					}
				}
				else
				{
					// Non-string values take effect only when their runtime type matches the
					// column type exactly. Otherwise the assignment is skipped but
					// OnPropertyChanged still fires. String-typed columns such as VehicleName have
					// no case here, so a non-string value for them is dropped without error.
					switch (name)
					{
						#region .NET Framework Type Properties

						// An exact type match is required: a boxed Int32 such as 5 is not an
						// Int64, so it is not widened and the key keeps its value.
						case "IdVehicleInfo":
							if (value == null || value is System.Int64)
								this.IdVehicleInfo = (System.Int64)value;
							OnPropertyChanged("IdVehicleInfo");
							break;
						case "VehicleStatus":
							if (value == null || value is System.Int32)
								this.VehicleStatus = (System.Int32)value;
							OnPropertyChanged("VehicleStatus");
							break;
						// The assignment runs through the VehicleCreatedDate setter, so any
						// DateTime earlier than the SqlDateTime minimum is stored as that minimum.
						case "VehicleCreatedDate":
							if (value == null || value is System.DateTime)
								this.VehicleCreatedDate = (System.DateTime)value;
							OnPropertyChanged("VehicleCreatedDate");
							break;
						case "VehicleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.VehicleCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("VehicleCreatedIdUser");
							break;
						// A boxed Int64 or null is accepted; the cast to Int64? lets null clear
						// the client link.
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "VehicleCurrentIdDevice":
							if (value == null || value is System.Int64)
								this.VehicleCurrentIdDevice = (System.Int64?)value;
							OnPropertyChanged("VehicleCurrentIdDevice");
							break;
						case "VehicleCurrentLatLngSetTime":
							if (value == null || value is System.DateTime)
								this.VehicleCurrentLatLngSetTime = (System.DateTime?)value;
							OnPropertyChanged("VehicleCurrentLatLngSetTime");
							break;
						// Only a boxed Decimal is accepted; a double such as 12.5 fails the type
						// test and leaves the accuracy unchanged.
						case "VehicleCurrentLatLngAccuracy":
							if (value == null || value is System.Decimal)
								this.VehicleCurrentLatLngAccuracy = (System.Decimal?)value;
							OnPropertyChanged("VehicleCurrentLatLngAccuracy");
							break;
						case "VehicleCurrentLatLngAltitude":
							if (value == null || value is System.Decimal)
								this.VehicleCurrentLatLngAltitude = (System.Decimal?)value;
							OnPropertyChanged("VehicleCurrentLatLngAltitude");
							break;
						case "VehicleCurrentLatLngBearing":
							if (value == null || value is System.Decimal)
								this.VehicleCurrentLatLngBearing = (System.Decimal?)value;
							OnPropertyChanged("VehicleCurrentLatLngBearing");
							break;
						case "VehicleCurrentLatLngSpeed":
							if (value == null || value is System.Decimal)
								this.VehicleCurrentLatLngSpeed = (System.Decimal?)value;
							OnPropertyChanged("VehicleCurrentLatLngSpeed");
							break;
						case "VehicleCurrentIdUser":
							if (value == null || value is System.Int64)
								this.VehicleCurrentIdUser = (System.Int64?)value;
							OnPropertyChanged("VehicleCurrentIdUser");
							break;
						case "VehicleMapIcon":
							if (value == null || value is System.Int32)
								this.VehicleMapIcon = (System.Int32?)value;
							OnPropertyChanged("VehicleMapIcon");
							break;
						case "VehicleLimitTo":
							if (value == null || value is System.Int32)
								this.VehicleLimitTo = (System.Int32?)value;
							OnPropertyChanged("VehicleLimitTo");
							break;
						// Only a boxed Boolean or null passes; an int 1 or the string "true" would
						// not reach this branch as a bool, since strings take the first switch.
						case "VehicleIsCompanyOwned":
							if (value == null || value is System.Boolean)
								this.VehicleIsCompanyOwned = (System.Boolean?)value;
							OnPropertyChanged("VehicleIsCompanyOwned");
							break;
						case "VehicleImageIdFileLocation":
							if (value == null || value is System.Int64)
								this.VehicleImageIdFileLocation = (System.Int64?)value;
							OnPropertyChanged("VehicleImageIdFileLocation");
							break;
						case "VehicleLastServiced":
							if (value == null || value is System.DateTime)
								this.VehicleLastServiced = (System.DateTime?)value;
							OnPropertyChanged("VehicleLastServiced");
							break;
						case "VehicleLastWorkPerformed":
							if (value == null || value is System.DateTime)
								this.VehicleLastWorkPerformed = (System.DateTime?)value;
							OnPropertyChanged("VehicleLastWorkPerformed");
							break;
						case "VehiclePurchaseDate":
							if (value == null || value is System.DateTime)
								this.VehiclePurchaseDate = (System.DateTime?)value;
							OnPropertyChanged("VehiclePurchaseDate");
							break;
						case "VehicleBaseIdZone":
							if (value == null || value is System.Int64)
								this.VehicleBaseIdZone = (System.Int64?)value;
							OnPropertyChanged("VehicleBaseIdZone");
							break;
						case "VehicleServiceIntervalMonths":
							if (value == null || value is System.Int32)
								this.VehicleServiceIntervalMonths = (System.Int32?)value;
							OnPropertyChanged("VehicleServiceIntervalMonths");
							break;
						case "VehicleServiceIntervalDistance":
							if (value == null || value is System.Int32)
								this.VehicleServiceIntervalDistance = (System.Int32?)value;
							OnPropertyChanged("VehicleServiceIntervalDistance");
							break;
						case "VehicleCurrentOdometerReadingDate":
							if (value == null || value is System.DateTime)
								this.VehicleCurrentOdometerReadingDate = (System.DateTime?)value;
							OnPropertyChanged("VehicleCurrentOdometerReadingDate");
							break;
						case "VehicleNextServiceDate":
							if (value == null || value is System.DateTime)
								this.VehicleNextServiceDate = (System.DateTime?)value;
							OnPropertyChanged("VehicleNextServiceDate");
							break;
						case "VehicleNextServiceDistance":
							if (value == null || value is System.Int32)
								this.VehicleNextServiceDistance = (System.Int32?)value;
							OnPropertyChanged("VehicleNextServiceDistance");
							break;
						case "VehicleFuelCostPerDistanceTotal":
							if (value == null || value is System.Decimal)
								this.VehicleFuelCostPerDistanceTotal = (System.Decimal?)value;
							OnPropertyChanged("VehicleFuelCostPerDistanceTotal");
							break;
						case "VehicleFuelCostPerDistance3Mths":
							if (value == null || value is System.Decimal)
								this.VehicleFuelCostPerDistance3Mths = (System.Decimal?)value;
							OnPropertyChanged("VehicleFuelCostPerDistance3Mths");
							break;
						case "VehicleMaintCostPerDistance":
							if (value == null || value is System.Decimal)
								this.VehicleMaintCostPerDistance = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintCostPerDistance");
							break;
						case "VehicleMaintCostTotal":
							if (value == null || value is System.Decimal)
								this.VehicleMaintCostTotal = (System.Decimal?)value;
							OnPropertyChanged("VehicleMaintCostTotal");
							break;
						case "VehicleFuelCostTotal":
							if (value == null || value is System.Decimal)
								this.VehicleFuelCostTotal = (System.Decimal?)value;
							OnPropertyChanged("VehicleFuelCostTotal");
							break;
						case "VehicleCostTotal":
							if (value == null || value is System.Decimal)
								this.VehicleCostTotal = (System.Decimal?)value;
							OnPropertyChanged("VehicleCostTotal");
							break;
						case "VehicleCostPerDistance":
							if (value == null || value is System.Decimal)
								this.VehicleCostPerDistance = (System.Decimal?)value;
							OnPropertyChanged("VehicleCostPerDistance");
							break;
						case "VehicleFuelConsumption3mths":
							if (value == null || value is System.Decimal)
								this.VehicleFuelConsumption3mths = (System.Decimal?)value;
							OnPropertyChanged("VehicleFuelConsumption3mths");
							break;
						case "VehicleFuelConsumptionTotal":
							if (value == null || value is System.Decimal)
								this.VehicleFuelConsumptionTotal = (System.Decimal?)value;
							OnPropertyChanged("VehicleFuelConsumptionTotal");
							break;
						case "VehicleStatsCalReq":
							if (value == null || value is System.Boolean)
								this.VehicleStatsCalReq = (System.Boolean?)value;
							OnPropertyChanged("VehicleStatsCalReq");
							break;
						case "VehicleRegoDue":
							if (value == null || value is System.DateTime)
								this.VehicleRegoDue = (System.DateTime?)value;
							OnPropertyChanged("VehicleRegoDue");
							break;
						case "VehicleAgentIdClient":
							if (value == null || value is System.Int64)
								this.VehicleAgentIdClient = (System.Int64?)value;
							OnPropertyChanged("VehicleAgentIdClient");
							break;
						case "VehicleRunsheetHourlyRate":
							if (value == null || value is System.Decimal)
								this.VehicleRunsheetHourlyRate = (System.Decimal?)value;
							OnPropertyChanged("VehicleRunsheetHourlyRate");
							break;
						case "VehicleNotToBeUsed":
							if (value == null || value is System.Boolean)
								this.VehicleNotToBeUsed = (System.Boolean?)value;
							OnPropertyChanged("VehicleNotToBeUsed");
							break;

						#endregion
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for names the metadata does not list as properties but that exist as
				// columns of the entity's data. The value is stored as given, with no type check,
				// truncation or date clamp.
				base.SetColumn(name, value);
			}
			else
			{
				// Unknown names fail with a plain Exception naming the property; for example,
				// SetProperty("Colour", x) throws with the message "SetProperty Error: 'Colour'
				// not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}



		/// <summary>
		/// Maps to Vehicle.IdVehicleInfo
		/// </summary>
		virtual public System.Int64 IdVehicleInfo
		{
			// Non-nullable wrapper over a nullable base read: if the column holds no value,
			// data.Value throws InvalidOperationException.
			get
			{

				System.Int64? data = base.GetSystemInt64("IdVehicleInfo");
				return data.Value;
			}
			set
			{
				// The base setter's bool result decides whether listeners hear about the change;
				// when it returns false, no notification is raised.
				if (base.SetSystemInt64("IdVehicleInfo", value))
					OnPropertyChanged("IdVehicleInfo");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleStatus
		/// </summary>
		virtual public System.Int32 VehicleStatus
		{
			// Same pattern as the key: the base Int32? is unwrapped with .Value, so a missing
			// status throws InvalidOperationException instead of returning 0.
			get
			{

				System.Int32? data = base.GetSystemInt32("VehicleStatus");
				return data.Value;
			}
			set
			{
				if (base.SetSystemInt32("VehicleStatus", value))
					OnPropertyChanged("VehicleStatus");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCreatedDate
		/// </summary>
		virtual public System.DateTime VehicleCreatedDate
		{
			// Unwraps with .Value, so a missing date throws. A stored SqlDateTime minimum is
			// reported as DateTime.MinValue, so callers see the .NET minimum rather than the SQL
			// one.
			get
			{
				System.DateTime data = base.GetSystemDateTime("VehicleCreatedDate").Value;
				if (data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				// Dates below the SqlDateTime minimum are raised to it before storing. Setting
				// DateTime.MinValue therefore stores the SQL minimum, which the getter turns back
				// into DateTime.MinValue, so the round trip looks unchanged. A genuine date equal
				// to the SQL minimum also reads back as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleCreatedDate", value)) OnPropertyChanged("VehicleCreatedDate");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCreatedIdUser
		/// </summary>
		virtual public System.Int64? VehicleCreatedIdUser
		{
			get
			{
				// Returned as the base helper gives it; null stays null, with no default
				// substituted.
				return base.GetSystemInt64("VehicleCreatedIdUser");
			}
			set
			{
				if (base.SetSystemInt64("VehicleCreatedIdUser", value)) OnPropertyChanged("VehicleCreatedIdUser");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleName
		/// </summary>
		virtual public string VehicleName
		{
			get
			{
				// A null column reads as String.Empty, so null and "" look the same here. This
				// column and VehicleCrc have no IsNull or OrDefaultValue companions, unlike the
				// other string columns.
				if (base.GetSystemString("VehicleName") == null)
					return String.Empty;
				return base.GetSystemString("VehicleName");
			}
			set
			{
				// Looks up the column metadata on every set, because the limit comes from
				// VehicleMetadata rather than a constant.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleName");
				if (colmeta != null)
				{
					// CharacterMaxLength is cast to int. A limit of 0 or less leaves the value
					// uncut, so a column with no recorded length accepts text of any length.
					int max = (int)colmeta.CharacterMaxLength;
					// Example: with a limit of 50, a 60-character name keeps its first 50
					// characters, a 50-character name passes untouched, and null skips the length
					// test.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				// Notification goes out only when the base setter returns true, and the value
				// passed on is the possibly shortened one.
				if (base.SetSystemString("VehicleName", value))
					OnPropertyChanged("VehicleName");
			}
		}

		/// <summary>
		/// Maps to Vehicle.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable client id read straight from the base helper, with no conversion.
				return base.GetSystemInt64("IdClient");
			}
			set
			{
				if (base.SetSystemInt64("IdClient", value)) OnPropertyChanged("IdClient");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleAka
		/// </summary>
		virtual public System.String VehicleAkaOrDefaultValue(string defaultValue)
		{
			// Tests the raw column, not the VehicleAka property, because that property never
			// returns null. With a null column and defaultValue "n/a" this returns "n/a", while a
			// stored empty string returns "".
			if (base.GetSystemString("VehicleAka") == null)
				return defaultValue;
			else
				return VehicleAka;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleAka
		/// </summary>
		virtual public bool VehicleAkaIsNull
		{
			// True only when the stored value is null; an empty string counts as not null.
			get { return base.GetSystemString("VehicleAka") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleAka
		/// </summary>
		virtual public System.String VehicleAka
		{
			get
			{
				// The raw value is fetched twice, once for the null test and once for the result;
				// an empty result means the column was null or empty.
				if (base.GetSystemString("VehicleAka") == null)
					return String.Empty;
				return base.GetSystemString("VehicleAka");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleAka");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Same metadata-driven cut as VehicleName: with a limit of 20, "Southern Depot
					// Truck Nine" becomes its first 20 characters.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleAka", value))
					OnPropertyChanged("VehicleAka");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleRego
		/// </summary>
		virtual public System.String VehicleRegoOrDefaultValue(string defaultValue)
		{
			// Lets callers tell a null registration apart from an empty one, which the VehicleRego
			// property itself hides by returning "".
			if (base.GetSystemString("VehicleRego") == null)
				return defaultValue;
			else
				return VehicleRego;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleRego
		/// </summary>
		virtual public bool VehicleRegoIsNull
		{
			// Reads the stored value directly, so it reflects changes made through SetColumn as
			// well as through VehicleRego.
			get { return base.GetSystemString("VehicleRego") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleRego
		/// </summary>
		virtual public System.String VehicleRego
		{
			get
			{
				// Null becomes String.Empty, so string operations on the result need no null
				// check.
				if (base.GetSystemString("VehicleRego") == null)
					return String.Empty;
				return base.GetSystemString("VehicleRego");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleRego");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Length limit applied before storage; for example, a limit of 10 turns
					// "ABC1234567XYZ" into "ABC1234567".
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleRego", value))
					OnPropertyChanged("VehicleRego");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCrc
		/// </summary>
		virtual public System.String VehicleCrc
		{
			get
			{
				// No companion null test exists for this column, so through this property a null
				// and an empty value both read as "".
				if (base.GetSystemString("VehicleCrc") == null)
					return String.Empty;
				return base.GetSystemString("VehicleCrc");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleCrc");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Text longer than a positive metadata limit is cut before the base setter
					// sees it, so the stored value never exceeds that limit.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleCrc", value))
					OnPropertyChanged("VehicleCrc");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleTypeTag
		/// </summary>
		virtual public System.String VehicleTypeTagOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null column; a stored empty tag returns "" rather
			// than the default.
			if (base.GetSystemString("VehicleTypeTag") == null)
				return defaultValue;
			else
				return VehicleTypeTag;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleTypeTag
		/// </summary>
		virtual public bool VehicleTypeTagIsNull
		{
			get { return base.GetSystemString("VehicleTypeTag") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleTypeTag
		/// </summary>
		virtual public System.String VehicleTypeTag
		{
			get
			{
				// Null maps to String.Empty, consistent with the other string getters in this
				// class.
				if (base.GetSystemString("VehicleTypeTag") == null)
					return String.Empty;
				return base.GetSystemString("VehicleTypeTag");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleTypeTag");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// A limit of 0 or less, or missing metadata (colmeta null), skips the cut
					// entirely.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleTypeTag", value))
					OnPropertyChanged("VehicleTypeTag");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentIdDevice
		/// </summary>
		virtual public System.Int64? VehicleCurrentIdDevice
		{
			get
			{
				// Nullable device id; null is returned as is.
				return base.GetSystemInt64("VehicleCurrentIdDevice");
			}
			set
			{
				if (base.SetSystemInt64("VehicleCurrentIdDevice", value)) OnPropertyChanged("VehicleCurrentIdDevice");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLat
		/// </summary>
		virtual public System.String VehicleCurrentLatOrDefaultValue(string defaultValue)
		{
			// The coordinate is stored as text, so this returns the raw stored string, or
			// defaultValue when the column is null.
			if (base.GetSystemString("VehicleCurrentLat") == null)
				return defaultValue;
			else
				return VehicleCurrentLat;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLat
		/// </summary>
		virtual public bool VehicleCurrentLatIsNull
		{
			get { return base.GetSystemString("VehicleCurrentLat") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLat
		/// </summary>
		virtual public System.String VehicleCurrentLat
		{
			get
			{
				// Returns the coordinate text as stored; nothing here parses or checks it as a
				// number.
				if (base.GetSystemString("VehicleCurrentLat") == null)
					return String.Empty;
				return base.GetSystemString("VehicleCurrentLat");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleCurrentLat");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// A long coordinate string is cut to the column limit, which can drop trailing
					// digits; for example, with a limit of 10, "-33.8688197" keeps "-33.868819".
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleCurrentLat", value))
					OnPropertyChanged("VehicleCurrentLat");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLong
		/// </summary>
		virtual public System.String VehicleCurrentLongOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("VehicleCurrentLong") == null)
				return defaultValue;
			else
				return VehicleCurrentLong;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLong
		/// </summary>
		virtual public bool VehicleCurrentLongIsNull
		{
			get { return base.GetSystemString("VehicleCurrentLong") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLong
		/// </summary>
		virtual public System.String VehicleCurrentLong
		{
			get
			{
				// Same text handling as VehicleCurrentLat: null becomes "", and anything else is
				// returned as stored.
				if (base.GetSystemString("VehicleCurrentLong") == null)
					return String.Empty;
				return base.GetSystemString("VehicleCurrentLong");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleCurrentLong");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Cut to the metadata limit like the latitude column; longitude and latitude
					// are stored and cut separately.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleCurrentLong", value))
					OnPropertyChanged("VehicleCurrentLong");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLatLngSetTime
		/// </summary>
		virtual public System.DateTime? VehicleCurrentLatLngSetTime
		{
			get
			{
				// A null column stays null; only a value exactly equal to the SqlDateTime minimum
				// is swapped for DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehicleCurrentLatLngSetTime");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				// For a null value the lifted < comparison is false, so null reaches the base
				// setter unchanged and clears the column; any earlier non-null DateTime is raised
				// to the SqlDateTime minimum.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleCurrentLatLngSetTime", value)) OnPropertyChanged("VehicleCurrentLatLngSetTime");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLatLngAccuracy
		/// </summary>
		virtual public System.Decimal? VehicleCurrentLatLngAccuracy
		{
			get
			{
				// Decimal read with no rounding or scaling applied here.
				return base.GetSystemDecimal("VehicleCurrentLatLngAccuracy");
			}
			set
			{
				// Notifies only on a true result from the base setter; assigning null clears the
				// value.
				if (base.SetSystemDecimal("VehicleCurrentLatLngAccuracy", value)) OnPropertyChanged("VehicleCurrentLatLngAccuracy");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLatLngAltitude
		/// </summary>
		virtual public System.Decimal? VehicleCurrentLatLngAltitude
		{
			get
			{
				// Passed through from the base helper; no unit conversion happens in this class.
				return base.GetSystemDecimal("VehicleCurrentLatLngAltitude");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleCurrentLatLngAltitude", value)) OnPropertyChanged("VehicleCurrentLatLngAltitude");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLatLngBearing
		/// </summary>
		virtual public System.Decimal? VehicleCurrentLatLngBearing
		{
			get
			{
				// The stored decimal is returned as is; nothing here limits it to a range of
				// degrees.
				return base.GetSystemDecimal("VehicleCurrentLatLngBearing");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleCurrentLatLngBearing", value)) OnPropertyChanged("VehicleCurrentLatLngBearing");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentLatLngSpeed
		/// </summary>
		virtual public System.Decimal? VehicleCurrentLatLngSpeed
		{
			get
			{
				// Returned directly; null when no value is stored.
				return base.GetSystemDecimal("VehicleCurrentLatLngSpeed");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleCurrentLatLngSpeed", value)) OnPropertyChanged("VehicleCurrentLatLngSpeed");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentIdUser
		/// </summary>
		virtual public System.Int64? VehicleCurrentIdUser
		{
			get
			{
				// Nullable user id read as is from the base helper.
				return base.GetSystemInt64("VehicleCurrentIdUser");
			}
			set
			{
				if (base.SetSystemInt64("VehicleCurrentIdUser", value)) OnPropertyChanged("VehicleCurrentIdUser");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLatLngDisplayName
		/// </summary>
		virtual public System.String VehicleLatLngDisplayNameOrDefaultValue(string defaultValue)
		{
			// A null column yields defaultValue, and otherwise the text comes through
			// VehicleLatLngDisplayName, which cannot be null at that point.
			if (base.GetSystemString("VehicleLatLngDisplayName") == null)
				return defaultValue;
			else
				return VehicleLatLngDisplayName;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleLatLngDisplayName
		/// </summary>
		virtual public bool VehicleLatLngDisplayNameIsNull
		{
			get { return base.GetSystemString("VehicleLatLngDisplayName") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLatLngDisplayName
		/// </summary>
		virtual public System.String VehicleLatLngDisplayName
		{
			get
			{
				// The null check and the return each call GetSystemString separately.
				if (base.GetSystemString("VehicleLatLngDisplayName") == null)
					return String.Empty;
				return base.GetSystemString("VehicleLatLngDisplayName");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleLatLngDisplayName");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Cut to the metadata limit before storage, so a display name longer than the
					// limit is stored shortened.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleLatLngDisplayName", value))
					OnPropertyChanged("VehicleLatLngDisplayName");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMapIcon
		/// </summary>
		virtual public System.Int32? VehicleMapIcon
		{
			get
			{
				// Nullable Int32; null is returned when no icon value is stored.
				return base.GetSystemInt32("VehicleMapIcon");
			}
			set
			{
				if (base.SetSystemInt32("VehicleMapIcon", value)) OnPropertyChanged("VehicleMapIcon");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLimitTo
		/// </summary>
		virtual public System.Int32? VehicleLimitTo
		{
			get
			{
				// Stored number returned as is; any meaning of its values lies outside this class.
				return base.GetSystemInt32("VehicleLimitTo");
			}
			set
			{
				if (base.SetSystemInt32("VehicleLimitTo", value)) OnPropertyChanged("VehicleLimitTo");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleIsCompanyOwned
		/// </summary>
		virtual public System.Boolean? VehicleIsCompanyOwned
		{
			get
			{
				// Three-state flag: true, false or null, with null left unconverted.
				return base.GetSystemBoolean("VehicleIsCompanyOwned");
			}
			set
			{
				if (base.SetSystemBoolean("VehicleIsCompanyOwned", value)) OnPropertyChanged("VehicleIsCompanyOwned");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleImageIdFileLocation
		/// </summary>
		virtual public System.Int64? VehicleImageIdFileLocation
		{
			get
			{
				// Nullable Int64 id returned without conversion.
				return base.GetSystemInt64("VehicleImageIdFileLocation");
			}
			set
			{
				if (base.SetSystemInt64("VehicleImageIdFileLocation", value)) OnPropertyChanged("VehicleImageIdFileLocation");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLastServiced
		/// </summary>
		virtual public System.DateTime? VehicleLastServiced
		{
			get
			{
				// Same mapping as the other nullable dates: null stays null, and the SqlDateTime
				// minimum reads as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehicleLastServiced");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				// Raises dates below the SqlDateTime minimum to that minimum, so DateTime.MinValue
				// can be stored and still reads back as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleLastServiced", value)) OnPropertyChanged("VehicleLastServiced");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLastWorkPerformed
		/// </summary>
		virtual public System.DateTime? VehicleLastWorkPerformed
		{
			get
			{
				// The minimum-date swap applies only to an exact match; any other date is returned
				// unchanged.
				System.DateTime? data = base.GetSystemDateTime("VehicleLastWorkPerformed");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleLastWorkPerformed", value)) OnPropertyChanged("VehicleLastWorkPerformed");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleDateOfManf
		/// </summary>
		virtual public System.String VehicleDateOfManfOrDefaultValue(string defaultValue)
		{
			// Stored as text rather than a date, so defaultValue is returned only for null, and
			// whatever text is stored comes back unparsed.
			if (base.GetSystemString("VehicleDateOfManf") == null)
				return defaultValue;
			else
				return VehicleDateOfManf;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleDateOfManf
		/// </summary>
		virtual public bool VehicleDateOfManfIsNull
		{
			get { return base.GetSystemString("VehicleDateOfManf") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleDateOfManf
		/// </summary>
		virtual public System.String VehicleDateOfManf
		{
			get
			{
				if (base.GetSystemString("VehicleDateOfManf") == null)
					return String.Empty;
				// Being a string column, it holds free text; this getter does no date parsing.
				return base.GetSystemString("VehicleDateOfManf");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleDateOfManf");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// A positive metadata limit cuts longer text; for example, with a limit of 4,
					// "March 2015" would keep "Marc".
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleDateOfManf", value))
					OnPropertyChanged("VehicleDateOfManf");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMake
		/// </summary>
		virtual public System.String VehicleMakeOrDefaultValue(string defaultValue)
		{
			// A null make yields defaultValue; a stored empty make yields "".
			if (base.GetSystemString("VehicleMake") == null)
				return defaultValue;
			else
				return VehicleMake;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleMake
		/// </summary>
		virtual public bool VehicleMakeIsNull
		{
			get { return base.GetSystemString("VehicleMake") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMake
		/// </summary>
		virtual public System.String VehicleMake
		{
			get
			{
				if (base.GetSystemString("VehicleMake") == null)
					return String.Empty;
				return base.GetSystemString("VehicleMake");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleMake");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// The same metadata cut as the other strings; colmeta is null only if the
					// property name is missing from VehicleMetadata, and then no cut happens.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleMake", value))
					OnPropertyChanged("VehicleMake");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleModel
		/// </summary>
		virtual public System.String VehicleModelOrDefaultValue(string defaultValue)
		{
			// Distinguishes null from empty, which the VehicleModel getter cannot.
			if (base.GetSystemString("VehicleModel") == null)
				return defaultValue;
			else
				return VehicleModel;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleModel
		/// </summary>
		virtual public bool VehicleModelIsNull
		{
			get { return base.GetSystemString("VehicleModel") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleModel
		/// </summary>
		virtual public System.String VehicleModel
		{
			get
			{
				if (base.GetSystemString("VehicleModel") == null)
					return String.Empty;
				return base.GetSystemString("VehicleModel");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleModel");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Text longer than a positive limit is cut to exactly that many characters.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleModel", value))
					OnPropertyChanged("VehicleModel");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleSerial
		/// </summary>
		virtual public System.String VehicleSerialOrDefaultValue(string defaultValue)
		{
			// Null-aware read of the serial; it returns defaultValue instead of "".
			if (base.GetSystemString("VehicleSerial") == null)
				return defaultValue;
			else
				return VehicleSerial;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleSerial
		/// </summary>
		virtual public bool VehicleSerialIsNull
		{
			get { return base.GetSystemString("VehicleSerial") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleSerial
		/// </summary>
		virtual public System.String VehicleSerial
		{
			get
			{
				if (base.GetSystemString("VehicleSerial") == null)
					return String.Empty;
				return base.GetSystemString("VehicleSerial");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleSerial");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// A serial longer than the column limit is shortened silently, so the stored
					// serial may differ from the one assigned.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleSerial", value))
					OnPropertyChanged("VehicleSerial");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleVin
		/// </summary>
		virtual public System.String VehicleVinOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null VIN.
			if (base.GetSystemString("VehicleVin") == null)
				return defaultValue;
			else
				return VehicleVin;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleVin
		/// </summary>
		virtual public bool VehicleVinIsNull
		{
			get { return base.GetSystemString("VehicleVin") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleVin
		/// </summary>
		virtual public System.String VehicleVin
		{
			get
			{
				if (base.GetSystemString("VehicleVin") == null)
					return String.Empty;
				return base.GetSystemString("VehicleVin");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleVin");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Shortened silently like the other strings: with a limit of 17, an
					// 18-character entry loses its last character.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleVin", value))
					OnPropertyChanged("VehicleVin");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehiclePurchaseDate
		/// </summary>
		virtual public System.DateTime? VehiclePurchaseDate
		{
			get
			{
				// Nullable date, with the SqlDateTime minimum read back as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehiclePurchaseDate");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				// Early purchase dates are raised to the SqlDateTime minimum; null passes through
				// unchanged.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehiclePurchaseDate", value)) OnPropertyChanged("VehiclePurchaseDate");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLastServiceOdometer
		/// </summary>
		virtual public System.String VehicleLastServiceOdometerOrDefaultValue(string defaultValue)
		{
			// The odometer is stored as text, so this returns the raw string or defaultValue, with
			// no numeric parsing.
			if (base.GetSystemString("VehicleLastServiceOdometer") == null)
				return defaultValue;
			else
				return VehicleLastServiceOdometer;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleLastServiceOdometer
		/// </summary>
		virtual public bool VehicleLastServiceOdometerIsNull
		{
			get { return base.GetSystemString("VehicleLastServiceOdometer") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLastServiceOdometer
		/// </summary>
		virtual public System.String VehicleLastServiceOdometer
		{
			get
			{
				if (base.GetSystemString("VehicleLastServiceOdometer") == null)
					return String.Empty;
				// Returned as text; callers that need a number must parse it themselves.
				return base.GetSystemString("VehicleLastServiceOdometer");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleLastServiceOdometer");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleLastServiceOdometer", value))
					OnPropertyChanged("VehicleLastServiceOdometer");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleBaseIdZone
		/// </summary>
		virtual public System.Int64? VehicleBaseIdZone
		{
			get
			{
				// Nullable zone id, returned as stored.
				return base.GetSystemInt64("VehicleBaseIdZone");
			}
			set
			{
				if (base.SetSystemInt64("VehicleBaseIdZone", value)) OnPropertyChanged("VehicleBaseIdZone");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleAssestNumber
		/// </summary>
		virtual public System.String VehicleAssestNumberOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue when the asset number column is null.
			if (base.GetSystemString("VehicleAssestNumber") == null)
				return defaultValue;
			else
				return VehicleAssestNumber;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleAssestNumber
		/// </summary>
		virtual public bool VehicleAssestNumberIsNull
		{
			get { return base.GetSystemString("VehicleAssestNumber") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleAssestNumber
		/// </summary>
		virtual public System.String VehicleAssestNumber
		{
			get
			{
				if (base.GetSystemString("VehicleAssestNumber") == null)
					return String.Empty;
				return base.GetSystemString("VehicleAssestNumber");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleAssestNumber");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				// The possibly shortened asset number goes to the base setter, and notification
				// follows its result.
				if (base.SetSystemString("VehicleAssestNumber", value))
					OnPropertyChanged("VehicleAssestNumber");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleServiceIntervalMonths
		/// </summary>
		virtual public System.Int32? VehicleServiceIntervalMonths
		{
			get
			{
				// Nullable Int32 month count, returned as stored.
				return base.GetSystemInt32("VehicleServiceIntervalMonths");
			}
			set
			{
				if (base.SetSystemInt32("VehicleServiceIntervalMonths", value)) OnPropertyChanged("VehicleServiceIntervalMonths");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleServiceIntervalDistance
		/// </summary>
		virtual public System.Int32? VehicleServiceIntervalDistance
		{
			get
			{
				// Nullable Int32 distance, returned as stored.
				return base.GetSystemInt32("VehicleServiceIntervalDistance");
			}
			set
			{
				if (base.SetSystemInt32("VehicleServiceIntervalDistance", value)) OnPropertyChanged("VehicleServiceIntervalDistance");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentOdometer
		/// </summary>
		virtual public System.String VehicleCurrentOdometerOrDefaultValue(string defaultValue)
		{
			// Text odometer again: null yields defaultValue, and any stored text is returned as
			// is.
			if (base.GetSystemString("VehicleCurrentOdometer") == null)
				return defaultValue;
			else
				return VehicleCurrentOdometer;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleCurrentOdometer
		/// </summary>
		virtual public bool VehicleCurrentOdometerIsNull
		{
			get { return base.GetSystemString("VehicleCurrentOdometer") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentOdometer
		/// </summary>
		virtual public System.String VehicleCurrentOdometer
		{
			get
			{
				if (base.GetSystemString("VehicleCurrentOdometer") == null)
					return String.Empty;
				return base.GetSystemString("VehicleCurrentOdometer");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleCurrentOdometer");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleCurrentOdometer", value))
					OnPropertyChanged("VehicleCurrentOdometer");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCurrentOdometerReadingDate
		/// </summary>
		virtual public System.DateTime? VehicleCurrentOdometerReadingDate
		{
			get
			{
				// Nullable date reading, with the SqlDateTime minimum shown as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehicleCurrentOdometerReadingDate");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				// Raises only dates below the SqlDateTime minimum; null and in-range dates are
				// stored as given.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleCurrentOdometerReadingDate", value)) OnPropertyChanged("VehicleCurrentOdometerReadingDate");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleNextServiceDate
		/// </summary>
		virtual public System.DateTime? VehicleNextServiceDate
		{
			get
			{
				// Nullable next-service date, with the SqlDateTime minimum swapped for
				// DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehicleNextServiceDate");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleNextServiceDate", value)) OnPropertyChanged("VehicleNextServiceDate");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleNextServiceDistance
		/// </summary>
		virtual public System.Int32? VehicleNextServiceDistance
		{
			get
			{
				// Nullable Int32; this class does no arithmetic against the interval or odometer
				// columns.
				return base.GetSystemInt32("VehicleNextServiceDistance");
			}
			set
			{
				if (base.SetSystemInt32("VehicleNextServiceDistance", value)) OnPropertyChanged("VehicleNextServiceDistance");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehiclePurchasedOdometer
		/// </summary>
		virtual public System.String VehiclePurchasedOdometerOrDefaultValue(string defaultValue)
		{
			// Text odometer reading; returns defaultValue only when the column is null.
			if (base.GetSystemString("VehiclePurchasedOdometer") == null)
				return defaultValue;
			else
				return VehiclePurchasedOdometer;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehiclePurchasedOdometer
		/// </summary>
		virtual public bool VehiclePurchasedOdometerIsNull
		{
			get { return base.GetSystemString("VehiclePurchasedOdometer") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehiclePurchasedOdometer
		/// </summary>
		virtual public System.String VehiclePurchasedOdometer
		{
			get
			{
				if (base.GetSystemString("VehiclePurchasedOdometer") == null)
					return String.Empty;
				return base.GetSystemString("VehiclePurchasedOdometer");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehiclePurchasedOdometer");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehiclePurchasedOdometer", value))
					OnPropertyChanged("VehiclePurchasedOdometer");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleFuelCostPerDistanceTotal
		/// </summary>
		virtual public System.Decimal? VehicleFuelCostPerDistanceTotal
		{
			get
			{
				// Decimal figures like this one are only read and written here; nothing in this
				// class computes them.
				return base.GetSystemDecimal("VehicleFuelCostPerDistanceTotal");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleFuelCostPerDistanceTotal", value)) OnPropertyChanged("VehicleFuelCostPerDistanceTotal");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleFuelCostPerDistance3Mths
		/// </summary>
		virtual public System.Decimal? VehicleFuelCostPerDistance3Mths
		{
			get
			{
				// Nullable decimal returned as stored.
				return base.GetSystemDecimal("VehicleFuelCostPerDistance3Mths");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleFuelCostPerDistance3Mths", value)) OnPropertyChanged("VehicleFuelCostPerDistance3Mths");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMaintCostPerDistance
		/// </summary>
		virtual public System.Decimal? VehicleMaintCostPerDistance
		{
			get
			{
				return base.GetSystemDecimal("VehicleMaintCostPerDistance");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleMaintCostPerDistance", value)) OnPropertyChanged("VehicleMaintCostPerDistance");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMaintCostTotal
		/// </summary>
		virtual public System.Decimal? VehicleMaintCostTotal
		{
			get
			{
				// Nullable decimal total, returned without rounding.
				return base.GetSystemDecimal("VehicleMaintCostTotal");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleMaintCostTotal", value)) OnPropertyChanged("VehicleMaintCostTotal");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleFuelCostTotal
		/// </summary>
		virtual public System.Decimal? VehicleFuelCostTotal
		{
			get
			{
				return base.GetSystemDecimal("VehicleFuelCostTotal");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleFuelCostTotal", value)) OnPropertyChanged("VehicleFuelCostTotal");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCostTotal
		/// </summary>
		virtual public System.Decimal? VehicleCostTotal
		{
			get
			{
				// Stored total returned as is; it is not derived from the fuel and maintenance
				// totals in this class.
				return base.GetSystemDecimal("VehicleCostTotal");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleCostTotal", value)) OnPropertyChanged("VehicleCostTotal");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCostPerDistance
		/// </summary>
		virtual public System.Decimal? VehicleCostPerDistance
		{
			get
			{
				return base.GetSystemDecimal("VehicleCostPerDistance");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleCostPerDistance", value)) OnPropertyChanged("VehicleCostPerDistance");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleFuelConsumption3mths
		/// </summary>
		virtual public System.Decimal? VehicleFuelConsumption3mths
		{
			get
			{
				return base.GetSystemDecimal("VehicleFuelConsumption3mths");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleFuelConsumption3mths", value)) OnPropertyChanged("VehicleFuelConsumption3mths");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleFuelConsumptionTotal
		/// </summary>
		virtual public System.Decimal? VehicleFuelConsumptionTotal
		{
			get
			{
				// Nullable decimal returned directly from the base helper.
				return base.GetSystemDecimal("VehicleFuelConsumptionTotal");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleFuelConsumptionTotal", value)) OnPropertyChanged("VehicleFuelConsumptionTotal");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleStatsCalReq
		/// </summary>
		virtual public System.Boolean? VehicleStatsCalReq
		{
			get
			{
				// Three-state flag read as stored; null is not treated as false.
				return base.GetSystemBoolean("VehicleStatsCalReq");
			}
			set
			{
				if (base.SetSystemBoolean("VehicleStatsCalReq", value)) OnPropertyChanged("VehicleStatsCalReq");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleRegoDue
		/// </summary>
		virtual public System.DateTime? VehicleRegoDue
		{
			get
			{
				// Nullable due date, with the SqlDateTime minimum shown as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("VehicleRegoDue");
				if (data != null && (System.DateTime)data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			set
			{
				// Raises dates below the SqlDateTime minimum; null clears the column.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("VehicleRegoDue", value)) OnPropertyChanged("VehicleRegoDue");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor1Vehicle
		/// </summary>
		virtual public System.String VehicleLinehaulConDescriptionFor1VehicleOrDefaultValue(string defaultValue)
		{
			// The three description columns share one pattern: null yields defaultValue, and
			// anything else comes through the property.
			if (base.GetSystemString("VehicleLinehaulConDescriptionFor1Vehicle") == null)
				return defaultValue;
			else
				return VehicleLinehaulConDescriptionFor1Vehicle;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor1Vehicle
		/// </summary>
		virtual public bool VehicleLinehaulConDescriptionFor1VehicleIsNull
		{
			get { return base.GetSystemString("VehicleLinehaulConDescriptionFor1Vehicle") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor1Vehicle
		/// </summary>
		virtual public System.String VehicleLinehaulConDescriptionFor1Vehicle
		{
			get
			{
				if (base.GetSystemString("VehicleLinehaulConDescriptionFor1Vehicle") == null)
					return String.Empty;
				return base.GetSystemString("VehicleLinehaulConDescriptionFor1Vehicle");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleLinehaulConDescriptionFor1Vehicle");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Long descriptions are cut to the metadata limit before storage.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleLinehaulConDescriptionFor1Vehicle", value))
					OnPropertyChanged("VehicleLinehaulConDescriptionFor1Vehicle");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor2Vehicle
		/// </summary>
		virtual public System.String VehicleLinehaulConDescriptionFor2VehicleOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("VehicleLinehaulConDescriptionFor2Vehicle") == null)
				return defaultValue;
			else
				return VehicleLinehaulConDescriptionFor2Vehicle;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor2Vehicle
		/// </summary>
		virtual public bool VehicleLinehaulConDescriptionFor2VehicleIsNull
		{
			get { return base.GetSystemString("VehicleLinehaulConDescriptionFor2Vehicle") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor2Vehicle
		/// </summary>
		virtual public System.String VehicleLinehaulConDescriptionFor2Vehicle
		{
			get
			{
				if (base.GetSystemString("VehicleLinehaulConDescriptionFor2Vehicle") == null)
					return String.Empty;
				return base.GetSystemString("VehicleLinehaulConDescriptionFor2Vehicle");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleLinehaulConDescriptionFor2Vehicle");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Same length cut as the first description column; each column uses its own
					// metadata limit.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleLinehaulConDescriptionFor2Vehicle", value))
					OnPropertyChanged("VehicleLinehaulConDescriptionFor2Vehicle");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor3Vehicle
		/// </summary>
		virtual public System.String VehicleLinehaulConDescriptionFor3VehicleOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("VehicleLinehaulConDescriptionFor3Vehicle") == null)
				return defaultValue;
			else
				return VehicleLinehaulConDescriptionFor3Vehicle;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor3Vehicle
		/// </summary>
		virtual public bool VehicleLinehaulConDescriptionFor3VehicleIsNull
		{
			get { return base.GetSystemString("VehicleLinehaulConDescriptionFor3Vehicle") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleLinehaulConDescriptionFor3Vehicle
		/// </summary>
		virtual public System.String VehicleLinehaulConDescriptionFor3Vehicle
		{
			get
			{
				if (base.GetSystemString("VehicleLinehaulConDescriptionFor3Vehicle") == null)
					return String.Empty;
				return base.GetSystemString("VehicleLinehaulConDescriptionFor3Vehicle");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleLinehaulConDescriptionFor3Vehicle");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Cut to this column's own limit, looked up by the property name.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleLinehaulConDescriptionFor3Vehicle", value))
					OnPropertyChanged("VehicleLinehaulConDescriptionFor3Vehicle");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleAgentIdClient
		/// </summary>
		virtual public System.Int64? VehicleAgentIdClient
		{
			get
			{
				// Nullable client id, returned as stored.
				return base.GetSystemInt64("VehicleAgentIdClient");
			}
			set
			{
				if (base.SetSystemInt64("VehicleAgentIdClient", value)) OnPropertyChanged("VehicleAgentIdClient");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMemo
		/// </summary>
		virtual public System.String VehicleMemoOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue for a null memo, and a stored empty memo as "".
			if (base.GetSystemString("VehicleMemo") == null)
				return defaultValue;
			else
				return VehicleMemo;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleMemo
		/// </summary>
		virtual public bool VehicleMemoIsNull
		{
			get { return base.GetSystemString("VehicleMemo") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleMemo
		/// </summary>
		virtual public System.String VehicleMemo
		{
			get
			{
				if (base.GetSystemString("VehicleMemo") == null)
					return String.Empty;
				return base.GetSystemString("VehicleMemo");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleMemo");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Memo text longer than a positive limit is cut; a limit of 0 or less leaves
					// it whole.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleMemo", value))
					OnPropertyChanged("VehicleMemo");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleRunsheetHourlyRate
		/// </summary>
		virtual public System.Decimal? VehicleRunsheetHourlyRate
		{
			get
			{
				// Nullable decimal rate, returned without rounding.
				return base.GetSystemDecimal("VehicleRunsheetHourlyRate");
			}
			set
			{
				if (base.SetSystemDecimal("VehicleRunsheetHourlyRate", value)) OnPropertyChanged("VehicleRunsheetHourlyRate");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleNotToBeUsed
		/// </summary>
		virtual public System.Boolean? VehicleNotToBeUsed
		{
			get
			{
				// Three-state flag; null is returned as null rather than false.
				return base.GetSystemBoolean("VehicleNotToBeUsed");
			}
			set
			{
				if (base.SetSystemBoolean("VehicleNotToBeUsed", value)) OnPropertyChanged("VehicleNotToBeUsed");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleTypesTowable
		/// </summary>
		virtual public System.String VehicleTypesTowableOrDefaultValue(string defaultValue)
		{
			// Null yields defaultValue; the stored text is not split or parsed here.
			if (base.GetSystemString("VehicleTypesTowable") == null)
				return defaultValue;
			else
				return VehicleTypesTowable;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleTypesTowable
		/// </summary>
		virtual public bool VehicleTypesTowableIsNull
		{
			get { return base.GetSystemString("VehicleTypesTowable") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleTypesTowable
		/// </summary>
		virtual public System.String VehicleTypesTowable
		{
			get
			{
				if (base.GetSystemString("VehicleTypesTowable") == null)
					return String.Empty;
				return base.GetSystemString("VehicleTypesTowable");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleTypesTowable");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Shortened to the metadata limit like the other string columns.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleTypesTowable", value))
					OnPropertyChanged("VehicleTypesTowable");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleRegoStateProvince
		/// </summary>
		virtual public System.String VehicleRegoStateProvinceOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null column.
			if (base.GetSystemString("VehicleRegoStateProvince") == null)
				return defaultValue;
			else
				return VehicleRegoStateProvince;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleRegoStateProvince
		/// </summary>
		virtual public bool VehicleRegoStateProvinceIsNull
		{
			get { return base.GetSystemString("VehicleRegoStateProvince") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleRegoStateProvince
		/// </summary>
		virtual public System.String VehicleRegoStateProvince
		{
			get
			{
				if (base.GetSystemString("VehicleRegoStateProvince") == null)
					return String.Empty;
				return base.GetSystemString("VehicleRegoStateProvince");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleRegoStateProvince");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Values longer than a positive limit keep only their leading characters.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleRegoStateProvince", value))
					OnPropertyChanged("VehicleRegoStateProvince");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCrcBi
		/// </summary>
		virtual public System.String VehicleCrcBiOrDefaultValue(string defaultValue)
		{
			// Null-aware read; returns defaultValue instead of "" when nothing is stored.
			if (base.GetSystemString("VehicleCrcBi") == null)
				return defaultValue;
			else
				return VehicleCrcBi;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleCrcBi
		/// </summary>
		virtual public bool VehicleCrcBiIsNull
		{
			get { return base.GetSystemString("VehicleCrcBi") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleCrcBi
		/// </summary>
		virtual public System.String VehicleCrcBi
		{
			get
			{
				if (base.GetSystemString("VehicleCrcBi") == null)
					return String.Empty;
				return base.GetSystemString("VehicleCrcBi");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleCrcBi");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				// The base setter receives the possibly shortened text, and OnPropertyChanged
				// fires only on a true result.
				if (base.SetSystemString("VehicleCrcBi", value))
					OnPropertyChanged("VehicleCrcBi");
			}
		}

		/// <summary>
		/// Maps to Vehicle.VehicleGvm
		/// </summary>
		virtual public System.String VehicleGvmOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue for null; stored as text, so no numeric conversion happens.
			if (base.GetSystemString("VehicleGvm") == null)
				return defaultValue;
			else
				return VehicleGvm;
		}
		
		/// <summary>
		/// Maps to Vehicle.VehicleGvm
		/// </summary>
		virtual public bool VehicleGvmIsNull
		{
			get { return base.GetSystemString("VehicleGvm") == null; }
		}

		/// <summary>
		/// Maps to Vehicle.VehicleGvm
		/// </summary>
		virtual public System.String VehicleGvm
		{
			get
			{
				if (base.GetSystemString("VehicleGvm") == null)
					return String.Empty;
				return base.GetSystemString("VehicleGvm");
			}
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("VehicleGvm");
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Cut to the metadata limit; with a limit of 5, "12000kg" is stored as
					// "12000".
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				if (base.SetSystemString("VehicleGvm", value))
					OnPropertyChanged("VehicleGvm");
			}
		}

		/// <summary>
		/// Built lazily and reused for the life of the entity; BrowsableAttribute(false) keeps it
		/// out of designer property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The backing field is NonSerialized, so after deserialization it is null and this
				// check rebuilds the helper on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		#region String Properies

		/// <summary>
		/// A text view over the same entity. Each getter formats the typed value with
		/// Convert.ToString and each setter parses with the matching Convert method, both under the
		/// current thread culture, then assigns through the typed property so cutting and date
		/// clamping still apply.
		/// </summary>
		[Serializable()]
		sealed public class esStrings
		{
			public esStrings(esVehicle entity)
			{
				// Keeps a reference to the owning entity, so reads and writes here act on the live
				// entity.
				this.entity = entity;
			}

			public System.String IdVehicleInfo
			{
				get
				{
					// Reading throws InvalidOperationException when the key column has no value,
					// since the typed getter unwraps with .Value.
					System.Int64? data = entity.IdVehicleInfo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty text is ignored rather than clearing the key, because the
					// typed property cannot hold null; "abc" throws FormatException.
					if (!String.IsNullOrEmpty(value))
						entity.IdVehicleInfo = Convert.ToInt64(value);
				}
			}

			public System.String VehicleStatus
			{
				get
				{
					System.Int32? data = entity.VehicleStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Same rule as the key: empty text leaves the status alone, and "7" stores 7.
					if (!String.IsNullOrEmpty(value))
						entity.VehicleStatus = Convert.ToInt32(value);
				}
			}

			public System.String VehicleCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehicleCreatedDate;
					// The date is formatted with the current culture's general pattern, so the
					// same value reads differently under different cultures.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is ignored; other text goes through Convert.ToDateTime and then
					// through the setter's clamp to the SqlDateTime minimum.
					if (!String.IsNullOrEmpty(value))
						entity.VehicleCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the column to null; anything else must parse as an Int64,
					// and "12x" throws FormatException.
					if (String.IsNullOrEmpty(value))
						entity.VehicleCreatedIdUser = null;
					else
						entity.VehicleCreatedIdUser = Convert.ToInt64(value);
				}
			}

			public System.String VehicleName
			{
				get
				{
					System.String data = entity.VehicleName;
					// entity.VehicleName already maps null to String.Empty, so a null column comes
					// out as "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// An empty string is stored as null; reading the typed property afterwards
					// still gives "", but VehicleName-style null checks on the column see null.
					if (String.IsNullOrEmpty(value))
						entity.VehicleName = null;
					else
						entity.VehicleName = Convert.ToString(value);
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
					if (String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String VehicleAka
			{
				get
				{
					System.String data = entity.VehicleAka;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleAka = null;
					else
						entity.VehicleAka = Convert.ToString(value);
				}
			}

			public System.String VehicleRego
			{
				get
				{
					System.String data = entity.VehicleRego;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleRego = null;
					else
						entity.VehicleRego = Convert.ToString(value);
				}
			}

			public System.String VehicleCrc
			{
				get
				{
					System.String data = entity.VehicleCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCrc = null;
					else
						entity.VehicleCrc = Convert.ToString(value);
				}
			}

			public System.String VehicleTypeTag
			{
				get
				{
					System.String data = entity.VehicleTypeTag;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleTypeTag = null;
					else
						entity.VehicleTypeTag = Convert.ToString(value);
				}
			}

			public System.String VehicleCurrentIdDevice
			{
				get
				{
					System.Int64? data = entity.VehicleCurrentIdDevice;
					// Formats the id with Convert.ToString, so 12345 becomes "12345".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentIdDevice = null;
					else
						entity.VehicleCurrentIdDevice = Convert.ToInt64(value);
				}
			}

			public System.String VehicleCurrentLat
			{
				get
				{
					System.String data = entity.VehicleCurrentLat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLat = null;
					else
						entity.VehicleCurrentLat = Convert.ToString(value);
				}
			}

			public System.String VehicleCurrentLong
			{
				get
				{
					System.String data = entity.VehicleCurrentLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLong = null;
					else
						entity.VehicleCurrentLong = Convert.ToString(value);
				}
			}

			public System.String VehicleCurrentLatLngSetTime
			{
				get
				{
					System.DateTime? data = entity.VehicleCurrentLatLngSetTime;
					// A stored SqlDateTime minimum comes back as DateTime.MinValue text, not as an
					// empty string.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLatLngSetTime = null;
					else
						entity.VehicleCurrentLatLngSetTime = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleCurrentLatLngAccuracy
			{
				get
				{
					System.Decimal? data = entity.VehicleCurrentLatLngAccuracy;
					// Decimal text follows the current culture, so 1.5 becomes "1,5" under a
					// culture that uses a comma as the decimal separator.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the value; "1,5" parses as 15 under a culture where the
					// comma groups thousands.
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLatLngAccuracy = null;
					else
						entity.VehicleCurrentLatLngAccuracy = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleCurrentLatLngAltitude
			{
				get
				{
					System.Decimal? data = entity.VehicleCurrentLatLngAltitude;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLatLngAltitude = null;
					else
						entity.VehicleCurrentLatLngAltitude = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleCurrentLatLngBearing
			{
				get
				{
					System.Decimal? data = entity.VehicleCurrentLatLngBearing;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLatLngBearing = null;
					else
						entity.VehicleCurrentLatLngBearing = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleCurrentLatLngSpeed
			{
				get
				{
					System.Decimal? data = entity.VehicleCurrentLatLngSpeed;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentLatLngSpeed = null;
					else
						entity.VehicleCurrentLatLngSpeed = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleCurrentIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleCurrentIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentIdUser = null;
					else
						entity.VehicleCurrentIdUser = Convert.ToInt64(value);
				}
			}

			public System.String VehicleLatLngDisplayName
			{
				get
				{
					System.String data = entity.VehicleLatLngDisplayName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLatLngDisplayName = null;
					else
						entity.VehicleLatLngDisplayName = Convert.ToString(value);
				}
			}

			public System.String VehicleMapIcon
			{
				get
				{
					System.Int32? data = entity.VehicleMapIcon;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleMapIcon = null;
					else
						entity.VehicleMapIcon = Convert.ToInt32(value);
				}
			}

			public System.String VehicleLimitTo
			{
				get
				{
					System.Int32? data = entity.VehicleLimitTo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLimitTo = null;
					else
						entity.VehicleLimitTo = Convert.ToInt32(value);
				}
			}

			public System.String VehicleIsCompanyOwned
			{
				get
				{
					System.Boolean? data = entity.VehicleIsCompanyOwned;
					// Formats as "True" or "False", and an empty string when the flag is null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Accepts "true" or "FALSE" in any case; "1" throws FormatException, and empty
					// text stores null.
					if (String.IsNullOrEmpty(value))
						entity.VehicleIsCompanyOwned = null;
					else
						entity.VehicleIsCompanyOwned = Convert.ToBoolean(value);
				}
			}

			public System.String VehicleImageIdFileLocation
			{
				get
				{
					System.Int64? data = entity.VehicleImageIdFileLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleImageIdFileLocation = null;
					else
						entity.VehicleImageIdFileLocation = Convert.ToInt64(value);
				}
			}

			public System.String VehicleLastServiced
			{
				get
				{
					System.DateTime? data = entity.VehicleLastServiced;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLastServiced = null;
					else
						entity.VehicleLastServiced = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleLastWorkPerformed
			{
				get
				{
					System.DateTime? data = entity.VehicleLastWorkPerformed;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLastWorkPerformed = null;
					else
						entity.VehicleLastWorkPerformed = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleDateOfManf
			{
				get
				{
					System.String data = entity.VehicleDateOfManf;
					// Returns the stored text with null mapped to "" by the typed getter, so this
					// never returns null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleDateOfManf = null;
					else
						entity.VehicleDateOfManf = Convert.ToString(value);
				}
			}

			public System.String VehicleMake
			{
				get
				{
					System.String data = entity.VehicleMake;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleMake = null;
					else
						entity.VehicleMake = Convert.ToString(value);
				}
			}

			public System.String VehicleModel
			{
				get
				{
					System.String data = entity.VehicleModel;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleModel = null;
					else
						entity.VehicleModel = Convert.ToString(value);
				}
			}

			public System.String VehicleSerial
			{
				get
				{
					System.String data = entity.VehicleSerial;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleSerial = null;
					else
						entity.VehicleSerial = Convert.ToString(value);
				}
			}

			public System.String VehicleVin
			{
				get
				{
					System.String data = entity.VehicleVin;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleVin = null;
					else
						entity.VehicleVin = Convert.ToString(value);
				}
			}

			public System.String VehiclePurchaseDate
			{
				get
				{
					System.DateTime? data = entity.VehiclePurchaseDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehiclePurchaseDate = null;
					else
						entity.VehiclePurchaseDate = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleLastServiceOdometer
			{
				get
				{
					System.String data = entity.VehicleLastServiceOdometer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLastServiceOdometer = null;
					else
						entity.VehicleLastServiceOdometer = Convert.ToString(value);
				}
			}

			public System.String VehicleBaseIdZone
			{
				get
				{
					System.Int64? data = entity.VehicleBaseIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleBaseIdZone = null;
					else
						entity.VehicleBaseIdZone = Convert.ToInt64(value);
				}
			}

			public System.String VehicleAssestNumber
			{
				get
				{
					System.String data = entity.VehicleAssestNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleAssestNumber = null;
					else
						entity.VehicleAssestNumber = Convert.ToString(value);
				}
			}

			public System.String VehicleServiceIntervalMonths
			{
				get
				{
					System.Int32? data = entity.VehicleServiceIntervalMonths;
					// 12 months formats as "12"; null formats as "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleServiceIntervalMonths = null;
					else
						entity.VehicleServiceIntervalMonths = Convert.ToInt32(value);
				}
			}

			public System.String VehicleServiceIntervalDistance
			{
				get
				{
					System.Int32? data = entity.VehicleServiceIntervalDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToInt32 rejects decimal text such as "1500.5" with FormatException.
					if (String.IsNullOrEmpty(value))
						entity.VehicleServiceIntervalDistance = null;
					else
						entity.VehicleServiceIntervalDistance = Convert.ToInt32(value);
				}
			}

			public System.String VehicleCurrentOdometer
			{
				get
				{
					System.String data = entity.VehicleCurrentOdometer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentOdometer = null;
					else
						entity.VehicleCurrentOdometer = Convert.ToString(value);
				}
			}

			public System.String VehicleCurrentOdometerReadingDate
			{
				get
				{
					System.DateTime? data = entity.VehicleCurrentOdometerReadingDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCurrentOdometerReadingDate = null;
					else
						entity.VehicleCurrentOdometerReadingDate = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleNextServiceDate
			{
				get
				{
					System.DateTime? data = entity.VehicleNextServiceDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleNextServiceDate = null;
					else
						entity.VehicleNextServiceDate = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleNextServiceDistance
			{
				get
				{
					System.Int32? data = entity.VehicleNextServiceDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleNextServiceDistance = null;
					else
						entity.VehicleNextServiceDistance = Convert.ToInt32(value);
				}
			}

			public System.String VehiclePurchasedOdometer
			{
				get
				{
					System.String data = entity.VehiclePurchasedOdometer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehiclePurchasedOdometer = null;
					else
						entity.VehiclePurchasedOdometer = Convert.ToString(value);
				}
			}

			public System.String VehicleFuelCostPerDistanceTotal
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelCostPerDistanceTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleFuelCostPerDistanceTotal = null;
					else
						entity.VehicleFuelCostPerDistanceTotal = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleFuelCostPerDistance3Mths
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelCostPerDistance3Mths;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleFuelCostPerDistance3Mths = null;
					else
						entity.VehicleFuelCostPerDistance3Mths = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleMaintCostPerDistance
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintCostPerDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleMaintCostPerDistance = null;
					else
						entity.VehicleMaintCostPerDistance = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleMaintCostTotal
			{
				get
				{
					System.Decimal? data = entity.VehicleMaintCostTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleMaintCostTotal = null;
					else
						entity.VehicleMaintCostTotal = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleFuelCostTotal
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelCostTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleFuelCostTotal = null;
					else
						entity.VehicleFuelCostTotal = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleCostTotal
			{
				get
				{
					System.Decimal? data = entity.VehicleCostTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCostTotal = null;
					else
						entity.VehicleCostTotal = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleCostPerDistance
			{
				get
				{
					System.Decimal? data = entity.VehicleCostPerDistance;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCostPerDistance = null;
					else
						entity.VehicleCostPerDistance = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleFuelConsumption3mths
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelConsumption3mths;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleFuelConsumption3mths = null;
					else
						entity.VehicleFuelConsumption3mths = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleFuelConsumptionTotal
			{
				get
				{
					System.Decimal? data = entity.VehicleFuelConsumptionTotal;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleFuelConsumptionTotal = null;
					else
						entity.VehicleFuelConsumptionTotal = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleStatsCalReq
			{
				get
				{
					System.Boolean? data = entity.VehicleStatsCalReq;
					// Null formats as "", so "" here cannot be told apart from a missing flag.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text stores null rather than false.
					if (String.IsNullOrEmpty(value))
						entity.VehicleStatsCalReq = null;
					else
						entity.VehicleStatsCalReq = Convert.ToBoolean(value);
				}
			}

			public System.String VehicleRegoDue
			{
				get
				{
					System.DateTime? data = entity.VehicleRegoDue;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text clears the due date; other text is parsed as a DateTime under the
					// current culture.
					if (String.IsNullOrEmpty(value))
						entity.VehicleRegoDue = null;
					else
						entity.VehicleRegoDue = Convert.ToDateTime(value);
				}
			}

			public System.String VehicleLinehaulConDescriptionFor1Vehicle
			{
				get
				{
					System.String data = entity.VehicleLinehaulConDescriptionFor1Vehicle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLinehaulConDescriptionFor1Vehicle = null;
					else
						entity.VehicleLinehaulConDescriptionFor1Vehicle = Convert.ToString(value);
				}
			}

			public System.String VehicleLinehaulConDescriptionFor2Vehicle
			{
				get
				{
					System.String data = entity.VehicleLinehaulConDescriptionFor2Vehicle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLinehaulConDescriptionFor2Vehicle = null;
					else
						entity.VehicleLinehaulConDescriptionFor2Vehicle = Convert.ToString(value);
				}
			}

			public System.String VehicleLinehaulConDescriptionFor3Vehicle
			{
				get
				{
					System.String data = entity.VehicleLinehaulConDescriptionFor3Vehicle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleLinehaulConDescriptionFor3Vehicle = null;
					else
						entity.VehicleLinehaulConDescriptionFor3Vehicle = Convert.ToString(value);
				}
			}

			public System.String VehicleAgentIdClient
			{
				get
				{
					System.Int64? data = entity.VehicleAgentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleAgentIdClient = null;
					else
						entity.VehicleAgentIdClient = Convert.ToInt64(value);
				}
			}

			public System.String VehicleMemo
			{
				get
				{
					System.String data = entity.VehicleMemo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleMemo = null;
					else
						entity.VehicleMemo = Convert.ToString(value);
				}
			}

			public System.String VehicleRunsheetHourlyRate
			{
				get
				{
					System.Decimal? data = entity.VehicleRunsheetHourlyRate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleRunsheetHourlyRate = null;
					else
						entity.VehicleRunsheetHourlyRate = Convert.ToDecimal(value);
				}
			}

			public System.String VehicleNotToBeUsed
			{
				get
				{
					System.Boolean? data = entity.VehicleNotToBeUsed;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleNotToBeUsed = null;
					else
						entity.VehicleNotToBeUsed = Convert.ToBoolean(value);
				}
			}

			public System.String VehicleTypesTowable
			{
				get
				{
					System.String data = entity.VehicleTypesTowable;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleTypesTowable = null;
					else
						entity.VehicleTypesTowable = Convert.ToString(value);
				}
			}

			public System.String VehicleRegoStateProvince
			{
				get
				{
					System.String data = entity.VehicleRegoStateProvince;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleRegoStateProvince = null;
					else
						entity.VehicleRegoStateProvince = Convert.ToString(value);
				}
			}

			public System.String VehicleCrcBi
			{
				get
				{
					System.String data = entity.VehicleCrcBi;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleCrcBi = null;
					else
						entity.VehicleCrcBi = Convert.ToString(value);
				}
			}

			public System.String VehicleGvm
			{
				get
				{
					System.String data = entity.VehicleGvm;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.VehicleGvm = null;
					else
						entity.VehicleGvm = Convert.ToString(value);
				}
			}
			/// <summary>
			/// The owning entity passed in by the constructor; every property in esStrings reads
			/// and writes through it.
			/// </summary>
			private esVehicle entity;
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization and rebuilt lazily by the str getter.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Every metadata lookup in this class (the length limits, SetProperty's name test and
		/// GetColumnLength) goes through VehicleMetadata.Meta().
		/// </summary>
		override protected IMetadata Meta
		{
			get { return VehicleMetadata.Meta(); }
		}

		#region Query Logic
		/// <summary>
		/// The query last loaded or lazily built; Load replaces it, so the Query property hands
		/// back the most recent one.
		/// </summary>
		VehicleQuery query;
		/// <summary>
		/// Times one load with UtcNow, so local clock changes do not distort the interval, and
		/// hands the interval, QueryTypes.Load, a fixed count of 1 and the executed query text to
		/// Vehicle.LogDatabasePerformance.
		/// </summary>
		public bool Load( VehicleQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			
			// Caches the query before InitQuery so that this.Query below returns this same
			// instance instead of building a new one.
			this.query = query;

			// Wires the load delegate and fills in a connection only if the query has none, so a
			// connection set on the query beforehand is kept.
			this.InitQuery(this.query);

            // Runs through the Query property, which now returns the query just cached.
            bool retVal = this.Query.Load();

            DateTime stopTime = DateTime.UtcNow;
            // Casts to esDynamicQuerySerializable to reach es.LastQuery, the text of the query
            // just run, for the log entry. The log call comes after the load, so its time is not
            // counted in the interval.
            Vehicle.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            return retVal;
		}

		/// <summary>
		/// Builds a query on first use and returns the same instance afterwards, until Load
		/// replaces it.
		/// </summary>
		public VehicleQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VehicleQuery();
					// Copies the entity's connection name at creation time, so a later
					// ForceDataBaseGroup call does not reach an already built query.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Sets the entity's OnQueryLoaded as the query's load delegate, and gives the query the
		/// entity's connection only when the query has none of its own.
		/// </summary>
		protected void InitQuery(VehicleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		/// <summary>
		/// Returns the metadata length limit that the string setters cut to, or 0 for a name the
		/// metadata does not know. Callers can compare text.Length against it before assigning,
		/// since the setters shorten text silently; a result of 0 means no cut happens.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			else
				return 0;
		}
	}
}
