/*
 * Maps one UserDailySummary database row onto typed properties, with each property reading and
 * writing its column through the esEntity GetSystemX/SetSystemX helpers and raising a change event
 * only when the base setter reports a change. A nested esStrings wrapper, exposed as str, converts
 * each column to and from text, and SetProperty sends null or string input through it while typed
 * input must match the column's runtime type exactly. Loading runs through a cached
 * UserDailySummaryQuery that takes its connection name from this entity. ForceDataBaseGroup
 * therefore has to run before that query is first built or a primary-key load is issued, or the
 * chosen group will not apply. DateTime columns are clamped up to SqlDateTime.MinValue on write,
 * and that value is mapped back to DateTime.MinValue on read.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable so whole entities can be serialized; the str wrapper cache below is
	/// excluded with NonSerialized and is rebuilt lazily after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esUserDailySummary : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName and to queries built by LoadByPrimaryKeyDynamic.
		/// The field initializer runs before the constructor body, so the constructor always
		/// resolves its connection with group 0 until ForceDataBaseGroup changes this.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Cached related User for the IdUser key; the IdUser setter sets it back to null whenever
		/// the key changes, so a User loaded for the old key is not kept. The attribute exempts
		/// this underscore-prefixed visible field from CLS compliance checks.
		/// </summary>
		[CLSCompliant(false)]
		protected internal User _UpToUserByIdUser;

		/// <summary>
		/// Resolves the starting connection name from SessionData with SQL1 and group 0, passing
		/// the entity and caller names as literal text; a later ForceDataBaseGroup call overwrites
		/// the result.
		/// </summary>
		public esUserDailySummary()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "Constructor");
		}

		/// <summary>
		/// Switches this entity to another database group. Call it before LoadByPrimaryKey or the
		/// first Query access, because both capture a connection name when they run.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored first so any later LoadByPrimaryKeyDynamic passes the same group to the query
			// it builds.
			this.forceDatabaseGroup = databaseGroupEnumVal;
            // Only this entity's connection name is recomputed; a query already cached in the
            // query field keeps the name it copied when it was created.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Returns the raw base column value after passing it, together with the column name,
		/// through GlobalMetadata.GetColumnCheck; the result is whatever that check returns.
		/// </summary>
		public object GetColumn(string columnName)
	   	{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
	   	}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// filtered query, and any other value calls the stored procedure named by
		/// es.spLoadByPrimaryKey. The bool returned is whatever Load returns for that path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idUserDailySummary)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idUserDailySummary);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idUserDailySummary);
			}

		}

		/// <summary>
		/// Same dispatch, but the caller's sqlAccessType overrides the connection setting; for
		/// example, passing DynamicSQL takes the query path even when the connection is configured
		/// for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idUserDailySummary)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idUserDailySummary);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idUserDailySummary);
			}
		}	
		
		/// <summary>
		/// Builds a one-row query by key on the entity's database group, then loads through
		/// Load(query) so the timing log and OnQueryLoaded wiring both apply.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idUserDailySummary)
		{
			UserDailySummaryQuery query = new UserDailySummaryQuery();
			// Applied before the connection name is read two lines down, so the query carries this
			// entity's group and not its own default.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity, so after this call the
			// entity and its query share one connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key, so at most one row can match.
			query.Where(query.IdUserDailySummary == idUserDailySummary);
			// Load(query) replaces the cached query field with this filtered query, so a later
			// Query access returns it and not a fresh one.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idUserDailySummary)
		{
			// The parameter name must match the one the stored procedure declares; the procedure
			// name itself comes from es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdUserDailySummary", idUserDailySummary);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. The
		/// foreach casts every key to string, so a non-string key throws InvalidCastException. An
		/// unknown name throws from SetProperty after the earlier entries have already been
		/// applied, and those changes stay in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets a property by name from an untyped value, choosing between string parsing,
		/// exact-type assignment, raw extra-column writes and an exception. Change notification
		/// depends on the branch taken, as the cases below show.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Known names are property names that the metadata lists; anything else drops to the
			// ContainsColumn check further down.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings both go through str, which parses text into the column type.
				// For example, SetProperty("IdUser", "42") ends as IdUser = 42 via
				// Convert.ToInt64, and SetProperty("IdUser", null) clears IdUser through the str
				// setter.
				if (value == null || value is string)
				{
					// A name that metadata knows but this switch does not hits default and is
					// ignored without an event.
					switch (name)
					{
						// For this non-nullable key, null or empty text leaves the value unchanged
						// instead of clearing it; the str setter returns early.
						case "IdUserDailySummary": this.str.IdUserDailySummary = (string)value; break;
						// Null or empty text clears this nullable foreign key; setting it through
						// the entity property also resets the cached User.
						case "IdUser": this.str.IdUser = (string)value; break;
						case "UserDailySummaryReportDate": this.str.UserDailySummaryReportDate = (string)value; break;
						// Non-nullable like the report date, so null or empty text leaves the
						// stored value as it was.
						case "UserDailySummaryCreatedDate": this.str.UserDailySummaryCreatedDate = (string)value; break;
						case "UserStartTime": this.str.UserStartTime = (string)value; break;
						case "UserEndTime": this.str.UserEndTime = (string)value; break;
						case "UserConsignmentCount": this.str.UserConsignmentCount = (string)value; break;
						// Status is non-nullable, so SetProperty("UserDailySummaryStatus", null)
						// changes nothing, while "3" stores 3.
						case "UserDailySummaryStatus": this.str.UserDailySummaryStatus = (string)value; break;
						case "UserConsignmentTotalWeight": this.str.UserConsignmentTotalWeight = (string)value; break;
						case "UserConsignmentTotalCubic": this.str.UserConsignmentTotalCubic = (string)value; break;
						case "UserUniquePickupDropLocations": this.str.UserUniquePickupDropLocations = (string)value; break;
						case "UserTravelDistance": this.str.UserTravelDistance = (string)value; break;
						case "UserFirstPickupDropTime": this.str.UserFirstPickupDropTime = (string)value; break;
						case "UserLastPickupDropTime": this.str.UserLastPickupDropTime = (string)value; break;
						case "UserFirstLoadVehicleTime": this.str.UserFirstLoadVehicleTime = (string)value; break;
						case "UserTotalDriveTimeMinutes": this.str.UserTotalDriveTimeMinutes = (string)value; break;
						case "UserTotalStopTimeBetweenDropsMinutes": this.str.UserTotalStopTimeBetweenDropsMinutes = (string)value; break;
						case "UserStartTimeType": this.str.UserStartTimeType = (string)value; break;
						case "UserEndTimeType": this.str.UserEndTimeType = (string)value; break;
						case "UserDropCountPerDistance": this.str.UserDropCountPerDistance = (string)value; break;
						case "UserDropCountPerHour": this.str.UserDropCountPerHour = (string)value; break;
						case "UserLastActivityTime": this.str.UserLastActivityTime = (string)value; break;
						case "UserLastActivityType": this.str.UserLastActivityType = (string)value; break;
						case "UserAveragePickupDropTimeMinutes": this.str.UserAveragePickupDropTimeMinutes = (string)value; break;
						// Null or empty text stores null for this nullable Int64 column.
						case "IdClient": this.str.IdClient = (string)value; break;
						case "UserLastLoadVehicleTime": this.str.UserLastLoadVehicleTime = (string)value; break;
						case "UserPickupDeliveryStopTimeMinutes": this.str.UserPickupDeliveryStopTimeMinutes = (string)value; break;
						// Empty text is turned into null by the str setter; reading back then
						// yields an empty string, because the entity getter maps null to
						// string.Empty.
						case "UserFullName": this.str.UserFullName = (string)value; break;
						case "UserFirstLoadVehicleTime2": this.str.UserFirstLoadVehicleTime2 = (string)value; break;
						case "UserFirstLoadVehicleTime3": this.str.UserFirstLoadVehicleTime3 = (string)value; break;
						case "UserReturnDepotTime": this.str.UserReturnDepotTime = (string)value; break;
						case "UserReturnDepotTime2": this.str.UserReturnDepotTime2 = (string)value; break;
						case "UserReturnDepotTime3": this.str.UserReturnDepotTime3 = (string)value; break;
						case "UserLastReturnDepotTime": this.str.UserLastReturnDepotTime = (string)value; break;
						case "UserLeaveDepotTime": this.str.UserLeaveDepotTime = (string)value; break;
						case "UserLeaveDepotTime2": this.str.UserLeaveDepotTime2 = (string)value; break;
						case "UserLeaveDepotTime3": this.str.UserLeaveDepotTime3 = (string)value; break;
						case "UserLastLeaveDepotTime": this.str.UserLastLeaveDepotTime = (string)value; break;
						case "UserLeaveDepotTimeGeoFence": this.str.UserLeaveDepotTimeGeoFence = (string)value; break;
						case "UserLeaveDepotTimeGeoFence2": this.str.UserLeaveDepotTimeGeoFence2 = (string)value; break;
						case "UserLeaveDepotTimeGeoFence3": this.str.UserLeaveDepotTimeGeoFence3 = (string)value; break;
						case "UserReturnDepotTimeGeoFence": this.str.UserReturnDepotTimeGeoFence = (string)value; break;
						case "UserReturnDepotTimeGeoFence2": this.str.UserReturnDepotTimeGeoFence2 = (string)value; break;
						case "UserReturnDepotTimeGeoFence3": this.str.UserReturnDepotTimeGeoFence3 = (string)value; break;
						// Text is stored as given, cut to the column's maximum length by the typed
						// setter when metadata gives a positive length.
						case "UserDailySummaryCrc": this.str.UserDailySummaryCrc = (string)value; break;
						case "UserFirstPickupTime": this.str.UserFirstPickupTime = (string)value; break;
						default: break;
					}
				}
				else
				{
					// Typed input must match the column's CLR type exactly by full type name. A
					// boxed Int32 passed for an Int64 column such as IdUser fails the check, so
					// nothing is stored, yet OnPropertyChanged still fires for that name.
					switch (name)
					{
                    // When the key really changes, the property setter raises IdUserDailySummary
                    // itself and the line below raises it again, so listeners see two
                    // notifications.
                    case "IdUserDailySummary":

                            if (value == null || value.GetType().ToString() == "System.Int64")
                                this.IdUserDailySummary = (long)value;

                            
                            // Raised unconditionally, even when the type check failed and nothing
                            // was stored.
                            OnPropertyChanged("IdUserDailySummary");
                            break;
						
					// A changed key set through the property also clears _UpToUserByIdUser and
					// raises UpToUserByIdUser before IdUser.
					case "IdUser":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdUser = (Int64?)value;
							
							OnPropertyChanged("IdUser");
							break;
						
					// Only a boxed DateTime is accepted; it still passes through the property
					// setter, which clamps values below SqlDateTime.MinValue.
					case "UserDailySummaryReportDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserDailySummaryReportDate = (DateTime)value;
							
							OnPropertyChanged("UserDailySummaryReportDate");
							break;
						
					case "UserDailySummaryCreatedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserDailySummaryCreatedDate = (DateTime)value;
							
							OnPropertyChanged("UserDailySummaryCreatedDate");
							break;
						
					case "UserStartTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserStartTime = (DateTime?)value;
							
							OnPropertyChanged("UserStartTime");
							break;
						
					case "UserEndTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserEndTime = (DateTime?)value;
							
							OnPropertyChanged("UserEndTime");
							break;
						
					// Int32 columns reject a boxed Int64 or short, e.g. (long)5; only an int value
					// such as 5 is stored.
					case "UserConsignmentCount":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserConsignmentCount = (Int32?)value;
							
							OnPropertyChanged("UserConsignmentCount");
							break;
						
					// Non-nullable Int32 status; a boxed int is the only typed input that changes
					// it.
					case "UserDailySummaryStatus":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserDailySummaryStatus = (Int32)value;
							
							OnPropertyChanged("UserDailySummaryStatus");
							break;
						
					// Decimal columns accept only System.Decimal; a double such as 12.5 fails the
					// name check and leaves the column unchanged.
					case "UserConsignmentTotalWeight":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.UserConsignmentTotalWeight = (Decimal?)value;
							
							OnPropertyChanged("UserConsignmentTotalWeight");
							break;
						
					case "UserConsignmentTotalCubic":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.UserConsignmentTotalCubic = (Decimal?)value;
							
							OnPropertyChanged("UserConsignmentTotalCubic");
							break;
						
					case "UserUniquePickupDropLocations":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserUniquePickupDropLocations = (Int32?)value;
							
							OnPropertyChanged("UserUniquePickupDropLocations");
							break;
						
					case "UserTravelDistance":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserTravelDistance = (Int32?)value;
							
							OnPropertyChanged("UserTravelDistance");
							break;
						
					case "UserFirstPickupDropTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserFirstPickupDropTime = (DateTime?)value;
							
							OnPropertyChanged("UserFirstPickupDropTime");
							break;
						
					case "UserLastPickupDropTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLastPickupDropTime = (DateTime?)value;
							
							OnPropertyChanged("UserLastPickupDropTime");
							break;
						
					case "UserFirstLoadVehicleTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserFirstLoadVehicleTime = (DateTime?)value;
							
							OnPropertyChanged("UserFirstLoadVehicleTime");
							break;
						
					case "UserTotalDriveTimeMinutes":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserTotalDriveTimeMinutes = (Int32?)value;
							
							OnPropertyChanged("UserTotalDriveTimeMinutes");
							break;
						
					case "UserTotalStopTimeBetweenDropsMinutes":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserTotalStopTimeBetweenDropsMinutes = (Int32?)value;
							
							OnPropertyChanged("UserTotalStopTimeBetweenDropsMinutes");
							break;
						
					case "UserStartTimeType":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserStartTimeType = (Int32?)value;
							
							OnPropertyChanged("UserStartTimeType");
							break;
						
					case "UserEndTimeType":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserEndTimeType = (Int32?)value;
							
							OnPropertyChanged("UserEndTimeType");
							break;
						
					case "UserDropCountPerDistance":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.UserDropCountPerDistance = (Decimal?)value;
							
							OnPropertyChanged("UserDropCountPerDistance");
							break;
						
					case "UserDropCountPerHour":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.UserDropCountPerHour = (Decimal?)value;
							
							OnPropertyChanged("UserDropCountPerHour");
							break;
						
					case "UserLastActivityTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLastActivityTime = (DateTime?)value;
							
							OnPropertyChanged("UserLastActivityTime");
							break;
						
					case "UserLastActivityType":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserLastActivityType = (Int32?)value;
							
							OnPropertyChanged("UserLastActivityType");
							break;
						
					case "UserAveragePickupDropTimeMinutes":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.UserAveragePickupDropTimeMinutes = (Decimal?)value;
							
							OnPropertyChanged("UserAveragePickupDropTimeMinutes");
							break;
						
					// IdClient follows the Int64 rule: a boxed int such as 7 is rejected, while 7L
					// is stored.
					case "IdClient":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdClient = (Int64?)value;
							
							OnPropertyChanged("IdClient");
							break;
						
					case "UserLastLoadVehicleTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLastLoadVehicleTime = (DateTime?)value;
							
							OnPropertyChanged("UserLastLoadVehicleTime");
							break;
						
					case "UserPickupDeliveryStopTimeMinutes":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.UserPickupDeliveryStopTimeMinutes = (Int32?)value;
							
							OnPropertyChanged("UserPickupDeliveryStopTimeMinutes");
							break;
						
					case "UserFirstLoadVehicleTime2":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserFirstLoadVehicleTime2 = (DateTime?)value;
							
							OnPropertyChanged("UserFirstLoadVehicleTime2");
							break;
						
					case "UserFirstLoadVehicleTime3":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserFirstLoadVehicleTime3 = (DateTime?)value;
							
							OnPropertyChanged("UserFirstLoadVehicleTime3");
							break;
						
					case "UserReturnDepotTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserReturnDepotTime = (DateTime?)value;
							
							OnPropertyChanged("UserReturnDepotTime");
							break;
						
					case "UserReturnDepotTime2":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserReturnDepotTime2 = (DateTime?)value;
							
							OnPropertyChanged("UserReturnDepotTime2");
							break;
						
					case "UserReturnDepotTime3":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserReturnDepotTime3 = (DateTime?)value;
							
							OnPropertyChanged("UserReturnDepotTime3");
							break;
						
					case "UserLastReturnDepotTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLastReturnDepotTime = (DateTime?)value;
							
							OnPropertyChanged("UserLastReturnDepotTime");
							break;
						
					case "UserLeaveDepotTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLeaveDepotTime = (DateTime?)value;
							
							OnPropertyChanged("UserLeaveDepotTime");
							break;
						
					case "UserLeaveDepotTime2":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLeaveDepotTime2 = (DateTime?)value;
							
							OnPropertyChanged("UserLeaveDepotTime2");
							break;
						
					case "UserLeaveDepotTime3":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLeaveDepotTime3 = (DateTime?)value;
							
							OnPropertyChanged("UserLeaveDepotTime3");
							break;
						
					case "UserLastLeaveDepotTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLastLeaveDepotTime = (DateTime?)value;
							
							OnPropertyChanged("UserLastLeaveDepotTime");
							break;
						
					case "UserLeaveDepotTimeGeoFence":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLeaveDepotTimeGeoFence = (DateTime?)value;
							
							OnPropertyChanged("UserLeaveDepotTimeGeoFence");
							break;
						
					case "UserLeaveDepotTimeGeoFence2":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLeaveDepotTimeGeoFence2 = (DateTime?)value;
							
							OnPropertyChanged("UserLeaveDepotTimeGeoFence2");
							break;
						
					case "UserLeaveDepotTimeGeoFence3":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserLeaveDepotTimeGeoFence3 = (DateTime?)value;
							
							OnPropertyChanged("UserLeaveDepotTimeGeoFence3");
							break;
						
					case "UserReturnDepotTimeGeoFence":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserReturnDepotTimeGeoFence = (DateTime?)value;
							
							OnPropertyChanged("UserReturnDepotTimeGeoFence");
							break;
						
					case "UserReturnDepotTimeGeoFence2":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserReturnDepotTimeGeoFence2 = (DateTime?)value;
							
							OnPropertyChanged("UserReturnDepotTimeGeoFence2");
							break;
						
					case "UserReturnDepotTimeGeoFence3":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserReturnDepotTimeGeoFence3 = (DateTime?)value;
							
							OnPropertyChanged("UserReturnDepotTimeGeoFence3");
							break;
						
					// Last typed case; no typed case follows for UserFullName or
					// UserDailySummaryCrc.
					case "UserFirstPickupTime":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.UserFirstPickupTime = (DateTime?)value;
							
							OnPropertyChanged("UserFirstPickupTime");
							break;
						
					// A non-null, non-string value for the two string columns, UserFullName and
					// UserDailySummaryCrc, lands here and changes nothing.
					default:
						break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Names the row holds as columns but metadata does not list as properties are
				// written untyped through the base, with no type check and no event raised here.
				base.SetColumn(name, value);
			}
			else
			{
				// Names found neither in metadata nor among the row's columns throw, and
				// SetProperties stops at the first such name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion

        #region String Properties

        #region IdUserDailySummary
        /// <summary>
        /// Non-nullable primary key. The getter takes .Value of the nullable base result, so
        /// reading it while the column holds no value throws InvalidOperationException.
        /// </summary>
        virtual public long IdUserDailySummary
        {
            get { return base.GetSystemInt64(UserDailySummaryMetadata.ColumnNames.IdUserDailySummary).Value; }

            set
            {
                // The event fires only when SetSystemInt64 reports a change, so assigning the
                // current key again raises nothing.
                if (base.SetSystemInt64(UserDailySummaryMetadata.ColumnNames.IdUserDailySummary, value))
                    this.OnPropertyChanged("IdUserDailySummary");
            }
        }
        #endregion

        #region IdUser
        /// <summary>
        /// Nullable foreign key to User; null clears the column and, if it held a value, also
        /// clears the cached parent.
        /// </summary>
        virtual public Int64? IdUser
        {
            get { return base.GetSystemInt64(UserDailySummaryMetadata.ColumnNames.IdUser); }

            set
            {
                // Everything inside runs only on an actual change, so reassigning the same id
                // keeps the cached User.
                if (base.SetSystemInt64(UserDailySummaryMetadata.ColumnNames.IdUser, value))
                {
                    // Drops the cached User so a parent loaded for the old key is not kept.
                    this._UpToUserByIdUser = null;
                    // The related-object name is raised before the key name, so bindings on either
                    // one refresh.
                    this.OnPropertyChanged("UpToUserByIdUser");
                    this.OnPropertyChanged("IdUser");
                }
            }
        }
        #endregion

        #region UserDailySummaryReportDate
        /// <summary>
        /// Non-nullable date whose getter and setter pair the SqlDateTime floor with
        /// DateTime.MinValue.
        /// </summary>
        virtual public DateTime UserDailySummaryReportDate
        {
            get
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserDailySummaryReportDate);
                // A stored SqlDateTime.MinValue is reported as DateTime.MinValue, undoing the
                // setter's clamp. A real value equal to SqlDateTime.MinValue therefore also reads
                // back as DateTime.MinValue.
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                // The property is non-nullable, so .Value throws when the column is null.
                return data.Value;
            }

            set
            {
                // Values below the SQL datetime floor are raised to it. Assigning
                // DateTime.MinValue stores SqlDateTime.MinValue, and the getter returns
                // DateTime.MinValue again, so the round trip keeps the same value.
                if (value < SqlDateTime.MinValue.Value)
                    value = SqlDateTime.MinValue.Value;
                // The clamped value is what gets compared and stored, so assigning
                // DateTime.MinValue twice raises the event once at most.
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserDailySummaryReportDate, value))
                    this.OnPropertyChanged("UserDailySummaryReportDate");
            }
        }
        #endregion

        #region UserDailySummaryCreatedDate
        /// <summary>
        /// Same non-nullable date pattern as the report date: clamp on write, remap on read, and
        /// throw on a null column.
        /// </summary>
        virtual public DateTime UserDailySummaryCreatedDate
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCreatedDate);
                // Only the exact floor value is remapped; any later time of day on that date is
                // returned unchanged.
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data.Value;
            }

            set 
            { 
                // The comparison works on DateTime ticks, so a Kind difference does not affect the
                // clamp.
                if (value < SqlDateTime.MinValue.Value)
                    value = SqlDateTime.MinValue.Value;
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCreatedDate, value))
                    this.OnPropertyChanged("UserDailySummaryCreatedDate");
            }
        }
        #endregion

        #region UserStartTime
        /// <summary>
        /// First of the nullable date columns. These accept null and apply the floor clamp and
        /// remap only to real values.
        /// </summary>
        virtual public DateTime? UserStartTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserStartTime);
                // Null passes through untouched; only a stored floor value becomes
                // DateTime.MinValue.
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                // Null skips the clamp and is written as null, which clears the column.
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                // Setting null on a column that is already null counts as no change, so no event
                // is raised.
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserStartTime, value))
                    this.OnPropertyChanged("UserStartTime");
            }
        }
        #endregion

        #region UserEndTime
        /// <summary>
        /// Nullable end time; same clamp-on-write and remap-on-read rules as UserStartTime, with no
        /// ordering check against the start time.
        /// </summary>
        virtual public DateTime? UserEndTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserEndTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserEndTime, value))
                    this.OnPropertyChanged("UserEndTime");
            }
        }
        #endregion

        #region UserConsignmentCount
        /// <summary>
        /// Nullable Int32 column read and written directly, with no range or sign check; a value of
        /// 0 is stored as 0 and is not treated as null.
        /// </summary>
        virtual public Int32? UserConsignmentCount
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserConsignmentCount); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserConsignmentCount, value))
                    this.OnPropertyChanged("UserConsignmentCount");
            }
        }
        #endregion

        #region UserDailySummaryStatus
        /// <summary>
        /// Non-nullable Int32; .Value in the getter throws when the column holds no value.
        /// </summary>
        virtual public Int32 UserDailySummaryStatus
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserDailySummaryStatus).Value; }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserDailySummaryStatus, value))
                    this.OnPropertyChanged("UserDailySummaryStatus");
            }
        }
        #endregion

        #region UserConsignmentTotalWeight
        /// <summary>
        /// Nullable Decimal stored without rounding here; any precision limit is left to the
        /// database column.
        /// </summary>
        virtual public Decimal? UserConsignmentTotalWeight
        {
            get { return base.GetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserConsignmentTotalWeight); }

            set
            {
                if (base.SetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserConsignmentTotalWeight, value))
                    this.OnPropertyChanged("UserConsignmentTotalWeight");
            }
        }
        #endregion

        #region UserConsignmentTotalCubic
        /// <summary>
        /// Nullable Decimal with the same direct get and set as the total weight.
        /// </summary>
        virtual public Decimal? UserConsignmentTotalCubic
        {
            get { return base.GetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserConsignmentTotalCubic); }

            set
            {
                if (base.SetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserConsignmentTotalCubic, value))
                    this.OnPropertyChanged("UserConsignmentTotalCubic");
            }
        }
        #endregion

        #region UserUniquePickupDropLocations
        /// <summary>
        /// Nullable Int32 count column, stored as given.
        /// </summary>
        virtual public Int32? UserUniquePickupDropLocations
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserUniquePickupDropLocations); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserUniquePickupDropLocations, value))
                    this.OnPropertyChanged("UserUniquePickupDropLocations");
            }
        }
        #endregion

        #region UserTravelDistance
        /// <summary>
        /// Nullable Int32 with no unit conversion; the number is stored exactly as assigned.
        /// </summary>
        virtual public Int32? UserTravelDistance
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserTravelDistance); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserTravelDistance, value))
                    this.OnPropertyChanged("UserTravelDistance");
            }
        }
        #endregion

        #region UserFirstPickupDropTime
        /// <summary>
        /// Nullable time; DateTime.MinValue assigned here reads back as DateTime.MinValue after the
        /// floor round trip.
        /// </summary>
        virtual public DateTime? UserFirstPickupDropTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstPickupDropTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstPickupDropTime, value))
                    this.OnPropertyChanged("UserFirstPickupDropTime");
            }
        }
        #endregion

        #region UserLastPickupDropTime
        /// <summary>
        /// Nullable time with the same floor handling; no ordering against UserFirstPickupDropTime
        /// is enforced here.
        /// </summary>
        virtual public DateTime? UserLastPickupDropTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastPickupDropTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastPickupDropTime, value))
                    this.OnPropertyChanged("UserLastPickupDropTime");
            }
        }
        #endregion

        #region UserFirstLoadVehicleTime
        /// <summary>
        /// Nullable time; the numbered variants 2 and 3 further down are independent columns with
        /// the same rules.
        /// </summary>
        virtual public DateTime? UserFirstLoadVehicleTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime, value))
                    this.OnPropertyChanged("UserFirstLoadVehicleTime");
            }
        }
        #endregion

        #region UserTotalDriveTimeMinutes
        /// <summary>
        /// Nullable Int32 minutes value, stored without any conversion.
        /// </summary>
        virtual public Int32? UserTotalDriveTimeMinutes
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserTotalDriveTimeMinutes); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserTotalDriveTimeMinutes, value))
                    this.OnPropertyChanged("UserTotalDriveTimeMinutes");
            }
        }
        #endregion

        #region UserTotalStopTimeBetweenDropsMinutes
        /// <summary>
        /// Nullable Int32 minutes value; a negative value is accepted as is.
        /// </summary>
        virtual public Int32? UserTotalStopTimeBetweenDropsMinutes
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserTotalStopTimeBetweenDropsMinutes); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserTotalStopTimeBetweenDropsMinutes, value))
                    this.OnPropertyChanged("UserTotalStopTimeBetweenDropsMinutes");
            }
        }
        #endregion

        #region UserStartTimeType
        /// <summary>
        /// Nullable Int32 type code with no validation against a fixed set of values here.
        /// </summary>
        virtual public Int32? UserStartTimeType
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserStartTimeType); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserStartTimeType, value))
                    this.OnPropertyChanged("UserStartTimeType");
            }
        }
        #endregion

        #region UserEndTimeType
        /// <summary>
        /// Nullable Int32 type code handled like UserStartTimeType.
        /// </summary>
        virtual public Int32? UserEndTimeType
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserEndTimeType); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserEndTimeType, value))
                    this.OnPropertyChanged("UserEndTimeType");
            }
        }
        #endregion

        #region UserDropCountPerDistance
        /// <summary>
        /// Nullable Decimal ratio stored as assigned; nothing here divides by a distance or count.
        /// </summary>
        virtual public Decimal? UserDropCountPerDistance
        {
            get { return base.GetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserDropCountPerDistance); }

            set
            {
                if (base.SetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserDropCountPerDistance, value))
                    this.OnPropertyChanged("UserDropCountPerDistance");
            }
        }
        #endregion

        #region UserDropCountPerHour
        /// <summary>
        /// Nullable Decimal rate stored as assigned, with no computation here.
        /// </summary>
        virtual public Decimal? UserDropCountPerHour
        {
            get { return base.GetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserDropCountPerHour); }

            set
            {
                if (base.SetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserDropCountPerHour, value))
                    this.OnPropertyChanged("UserDropCountPerHour");
            }
        }
        #endregion

        #region UserLastActivityTime
        /// <summary>
        /// Nullable time; a value below SqlDateTime.MinValue is clamped before the change
        /// comparison, so it can compare equal to an already stored floor.
        /// </summary>
        virtual public DateTime? UserLastActivityTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastActivityTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastActivityTime, value))
                    this.OnPropertyChanged("UserLastActivityTime");
            }
        }
        #endregion

        #region UserLastActivityType
        /// <summary>
        /// Nullable Int32 code, stored directly.
        /// </summary>
        virtual public Int32? UserLastActivityType
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserLastActivityType); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserLastActivityType, value))
                    this.OnPropertyChanged("UserLastActivityType");
            }
        }
        #endregion

        #region UserAveragePickupDropTimeMinutes
        /// <summary>
        /// Nullable Decimal average stored as given; nothing here derives it from the drive or stop
        /// minutes.
        /// </summary>
        virtual public Decimal? UserAveragePickupDropTimeMinutes
        {
            get { return base.GetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserAveragePickupDropTimeMinutes); }

            set
            {
                if (base.SetSystemDecimal(UserDailySummaryMetadata.ColumnNames.UserAveragePickupDropTimeMinutes, value))
                    this.OnPropertyChanged("UserAveragePickupDropTimeMinutes");
            }
        }
        #endregion

        #region IdClient
        /// <summary>
        /// Nullable Int64 with no cached related object, unlike IdUser, so changing it raises only
        /// IdClient.
        /// </summary>
        virtual public Int64? IdClient
        {
            get { return base.GetSystemInt64(UserDailySummaryMetadata.ColumnNames.IdClient); }

            set
            {
                if (base.SetSystemInt64(UserDailySummaryMetadata.ColumnNames.IdClient, value))
                    this.OnPropertyChanged("IdClient");
            }
        }
        #endregion

        #region UserLastLoadVehicleTime
        /// <summary>
        /// Nullable time with the same floor handling as UserFirstLoadVehicleTime.
        /// </summary>
        virtual public DateTime? UserLastLoadVehicleTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastLoadVehicleTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastLoadVehicleTime, value))
                    this.OnPropertyChanged("UserLastLoadVehicleTime");
            }
        }
        #endregion

        #region UserPickupDeliveryStopTimeMinutes
        /// <summary>
        /// Nullable Int32 minutes value, stored directly.
        /// </summary>
        virtual public Int32? UserPickupDeliveryStopTimeMinutes
        {
            get { return base.GetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserPickupDeliveryStopTimeMinutes); }

            set
            {
                if (base.SetSystemInt32(UserDailySummaryMetadata.ColumnNames.UserPickupDeliveryStopTimeMinutes, value))
                    this.OnPropertyChanged("UserPickupDeliveryStopTimeMinutes");
            }
        }
        #endregion
        
        #region UserFullName
        /// <summary>
        /// Lets callers tell a null column from an empty string: null returns defaultValue, while
        /// an empty stored string returns empty.
        /// </summary>
        virtual public String UserFullNameOrDefaultValue(string defaultValue) { if(base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserFullName) == null){return defaultValue;} else {return this.UserFullName;} }
        
        /// <summary>
        /// True only for a database null; the UserFullName getter hides that by returning
        /// string.Empty.
        /// </summary>
        virtual public bool UserFullNameIsNull
        {
            get { return base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserFullName) == null; }				
        }
        
        virtual public String UserFullName
        {
            get
            {
                // A null column reads as string.Empty, so callers that need to detect null must
                // use UserFullNameIsNull.
                if(base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserFullName) == null)
                    return string.Empty;
                
                return base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserFullName);
            }
            set
            {
                // Looks up the maximum length by property name on every assignment; if the lookup
                // finds nothing, the value is stored untrimmed.
                esColumnMetadata metadataColumn = Meta.Columns.FindByPropertyName("UserFullName");
                if (metadataColumn != null)
                {
                    // Cast to int; a max length of 0 or less skips truncation entirely because of
                    // the maxLengthVal > 0 test.
                    System.Int32 maxLengthVal = (System.Int32)metadataColumn.CharacterMaxLength;
                    // Longer text is cut, not rejected: with a max length of 50, a 60-character
                    // name stores its first 50 characters. Null passes through and clears the
                    // column.
                    if (value != null && value.Length > maxLengthVal && maxLengthVal > 0)
                        value = value.Substring(0, maxLengthVal);
                }
                
                // The truncated value is what gets compared, so assigning a longer string whose
                // first characters equal the stored value raises no event.
                if (base.SetSystemString(UserDailySummaryMetadata.ColumnNames.UserFullName, value))
                    this.OnPropertyChanged("UserFullName");
            }
        }
        #endregion
        
        #region UserFirstLoadVehicleTime2
        /// <summary>
        /// Nullable time, second variant; independent of UserFirstLoadVehicleTime and
        /// UserFirstLoadVehicleTime3.
        /// </summary>
        virtual public DateTime? UserFirstLoadVehicleTime2
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime2);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime2, value))
                    this.OnPropertyChanged("UserFirstLoadVehicleTime2");
            }
        }
        #endregion

        #region UserFirstLoadVehicleTime3
        /// <summary>
        /// Nullable time, third variant; same rules as the first two.
        /// </summary>
        virtual public DateTime? UserFirstLoadVehicleTime3
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime3);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstLoadVehicleTime3, value))
                    this.OnPropertyChanged("UserFirstLoadVehicleTime3");
            }
        }
        #endregion

        #region UserReturnDepotTime
        /// <summary>
        /// Nullable time with the floor clamp and remap; no relation to the leave times is checked
        /// here.
        /// </summary>
        virtual public DateTime? UserReturnDepotTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime, value))
                    this.OnPropertyChanged("UserReturnDepotTime");
            }
        }
        #endregion
        
        #region UserReturnDepotTime2
        /// <summary>
        /// Nullable time, second return variant.
        /// </summary>
        virtual public DateTime? UserReturnDepotTime2
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime2);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime2, value))
                    this.OnPropertyChanged("UserReturnDepotTime2");
            }
        }
        #endregion
        
        #region UserReturnDepotTime3
        /// <summary>
        /// Nullable time, third return variant.
        /// </summary>
        virtual public DateTime? UserReturnDepotTime3
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime3);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTime3, value))
                    this.OnPropertyChanged("UserReturnDepotTime3");
            }
        }
        #endregion
        
        #region UserLastReturnDepotTime
        /// <summary>
        /// Nullable time; set independently and not computed here from the numbered return times.
        /// </summary>
        virtual public DateTime? UserLastReturnDepotTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastReturnDepotTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastReturnDepotTime, value))
                    this.OnPropertyChanged("UserLastReturnDepotTime");
            }
        }
        #endregion
        
        #region UserLeaveDepotTime
        /// <summary>
        /// Nullable time with floor handling; the GeoFence variants below are separate columns.
        /// </summary>
        virtual public DateTime? UserLeaveDepotTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime, value))
                    this.OnPropertyChanged("UserLeaveDepotTime");
            }
        }
        #endregion
        
        #region UserLeaveDepotTime2
        /// <summary>
        /// Nullable time, second leave variant.
        /// </summary>
        virtual public DateTime? UserLeaveDepotTime2
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime2);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime2, value))
                    this.OnPropertyChanged("UserLeaveDepotTime2");
            }
        }
        #endregion
        
        #region UserLeaveDepotTime3
        /// <summary>
        /// Nullable time, third leave variant.
        /// </summary>
        virtual public DateTime? UserLeaveDepotTime3
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime3);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTime3, value))
                    this.OnPropertyChanged("UserLeaveDepotTime3");
            }
        }
        #endregion
        
        #region UserLastLeaveDepotTime
        /// <summary>
        /// Nullable time, stored independently of the numbered leave variants.
        /// </summary>
        virtual public DateTime? UserLastLeaveDepotTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastLeaveDepotTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLastLeaveDepotTime, value))
                    this.OnPropertyChanged("UserLastLeaveDepotTime");
            }
        }
        #endregion
        
        #region UserLeaveDepotTimeGeoFence
        /// <summary>
        /// Nullable time in a separate column from UserLeaveDepotTime, with the same clamp and
        /// remap.
        /// </summary>
        virtual public DateTime? UserLeaveDepotTimeGeoFence
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence, value))
                    this.OnPropertyChanged("UserLeaveDepotTimeGeoFence");
            }
        }
        #endregion
        
        #region UserLeaveDepotTimeGeoFence2
        /// <summary>
        /// Nullable time, second GeoFence leave variant.
        /// </summary>
        virtual public DateTime? UserLeaveDepotTimeGeoFence2
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence2);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence2, value))
                    this.OnPropertyChanged("UserLeaveDepotTimeGeoFence2");
            }
        }
        #endregion
        
        #region UserLeaveDepotTimeGeoFence3
        /// <summary>
        /// Nullable time, third GeoFence leave variant.
        /// </summary>
        virtual public DateTime? UserLeaveDepotTimeGeoFence3
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence3);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserLeaveDepotTimeGeoFence3, value))
                    this.OnPropertyChanged("UserLeaveDepotTimeGeoFence3");
            }
        }
        #endregion
        
        #region UserReturnDepotTimeGeoFence
        /// <summary>
        /// Nullable time, GeoFence counterpart of UserReturnDepotTime.
        /// </summary>
        virtual public DateTime? UserReturnDepotTimeGeoFence
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence, value))
                    this.OnPropertyChanged("UserReturnDepotTimeGeoFence");
            }
        }
        #endregion
        
        #region UserReturnDepotTimeGeoFence2
        /// <summary>
        /// Nullable time, second GeoFence return variant.
        /// </summary>
        virtual public DateTime? UserReturnDepotTimeGeoFence2
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence2);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence2, value))
                    this.OnPropertyChanged("UserReturnDepotTimeGeoFence2");
            }
        }
        #endregion
        
        #region UserReturnDepotTimeGeoFence3
        /// <summary>
        /// Nullable time, third GeoFence return variant.
        /// </summary>
        virtual public DateTime? UserReturnDepotTimeGeoFence3
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence3);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserReturnDepotTimeGeoFence3, value))
                    this.OnPropertyChanged("UserReturnDepotTimeGeoFence3");
            }
        }
        #endregion
        
        #region UserDailySummaryCrc
        /// <summary>
        /// Returns defaultValue only for a database null; an empty stored string comes back as
        /// empty.
        /// </summary>
        virtual public String UserDailySummaryCrcOrDefaultValue(string defaultValue) { if(base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCrc) == null){return defaultValue;} else {return this.UserDailySummaryCrc;} }
        
        /// <summary>
        /// True only for a database null, which the UserDailySummaryCrc getter hides as
        /// string.Empty.
        /// </summary>
        virtual public bool UserDailySummaryCrcIsNull
        {
            get { return base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCrc) == null; }				
        }
        
        virtual public String UserDailySummaryCrc
        {
            get
            {
                // Reads the column twice; a null column returns string.Empty instead of null.
                if(base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCrc) == null)
                    return string.Empty;
                
                return base.GetSystemString(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCrc);
            }
            set
            {
                // The maximum length is looked up by property name; if metadata has no such entry,
                // the value is stored untrimmed.
                esColumnMetadata metadataColumn = Meta.Columns.FindByPropertyName("UserDailySummaryCrc");
                if (metadataColumn != null)
                {
                    System.Int32 maxLengthVal = (System.Int32)metadataColumn.CharacterMaxLength;
                    // Text longer than a positive maximum is cut to that length; a maximum of 0
                    // disables the check.
                    if (value != null && value.Length > maxLengthVal && maxLengthVal > 0)
                        value = value.Substring(0, maxLengthVal);
                }
                
                // The comparison uses the truncated value, so only a change that survives
                // truncation raises an event.
                if (base.SetSystemString(UserDailySummaryMetadata.ColumnNames.UserDailySummaryCrc, value))
                    this.OnPropertyChanged("UserDailySummaryCrc");
            }
        }
        #endregion
        
        #region UserFirstPickupTime
        /// <summary>
        /// Nullable time, handled with the same floor clamp and remap as the other nullable date
        /// columns.
        /// </summary>
        virtual public DateTime? UserFirstPickupTime
        {
            get 
            {
                DateTime? data = base.GetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstPickupTime);
                if (data.HasValue && data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
                return data;
            }

            set 
            {
                if(value.HasValue)
                { 
                    if (value < SqlDateTime.MinValue.Value)
                        value = SqlDateTime.MinValue.Value;
                }
                if (base.SetSystemDateTime(UserDailySummaryMetadata.ColumnNames.UserFirstPickupTime, value))
                    this.OnPropertyChanged("UserFirstPickupTime");
            }
        }
        #endregion

        #endregion

        #region esStrings
        /// <summary>
        /// Hidden from property grids by BrowsableAttribute(false). It creates the wrapper on first
        /// use, so after deserialization, which leaves the NonSerialized cache null, the first
        /// access rebuilds it.
        /// </summary>
        [BrowsableAttribute(false)]	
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
        /// Text view over the entity: getters format with Convert.ToString and setters parse with
        /// Convert, both in the current culture. Null or empty input clears a nullable column but
        /// leaves a non-nullable one unchanged.
        /// </summary>
        [Serializable]
        public sealed class esStrings
        {
            /// <summary>
            /// Holds the owning entity; every read and write goes through that entity's typed
            /// properties, so the clamping, truncation and events apply.
            /// </summary>
            public esStrings(esUserDailySummary entity)
            {
                this.entity = entity;
            }


            public System.String IdUserDailySummary
            {
                get
                {
                    // The entity property is non-nullable, so data is never null here; an unset
                    // key throws from the entity getter before the null test.
                    System.Int64? data = entity.IdUserDailySummary;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty input is ignored rather than clearing the primary key.
                    if(value == null || value.Length == 0) return;
                    
                    // Convert.ToInt64 throws FormatException for text such as "abc" and
                    // OverflowException beyond the Int64 range.
                    entity.IdUserDailySummary = System.Convert.ToInt64(value);
                }
            }
					
            public System.String IdUser
            {
                get
                {
                    System.Int64? data = entity.IdUser;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty or null text clears the foreign key, which also resets the cached User
                    // through the entity setter.
                    if(value == null || value.Length == 0) { entity.IdUser = null; return;}
                    
                    entity.IdUser = System.Convert.ToInt64(value);
                }
            }
					
            public System.String UserDailySummaryReportDate
            {
                get
                {
                    // Never null here, since the non-nullable entity getter throws first on a null
                    // column; a stored floor value formats as DateTime.MinValue.
                    System.DateTime? data = entity.UserDailySummaryReportDate;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty input leaves the report date unchanged.
                    if(value == null || value.Length == 0) return;
                    
                    // Convert.ToDateTime parses with the current culture, so the same day-month
                    // text can be read differently on differently configured machines. Unparseable
                    // text throws FormatException.
                    entity.UserDailySummaryReportDate = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserDailySummaryCreatedDate
            {
                get
                {
                    System.DateTime? data = entity.UserDailySummaryCreatedDate;
                    // Formatting also uses the current culture, so this text may not parse back on
                    // a machine with another culture.
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty input is ignored, as for the other non-nullable columns.
                    if(value == null || value.Length == 0) return;
                    
                    entity.UserDailySummaryCreatedDate = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserStartTime
            {
                get
                {
                    System.DateTime? data = entity.UserStartTime;
                    // A null column formats as an empty string; a stored floor value formats as
                    // DateTime.MinValue.
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text clears the start time, the nullable counterpart of the ignore
                    // rule used for non-nullable dates.
                    if(value == null || value.Length == 0) { entity.UserStartTime = null; return;}
                    
                    entity.UserStartTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserEndTime
            {
                get
                {
                    System.DateTime? data = entity.UserEndTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text stores null; otherwise the text is parsed with the current
                    // culture.
                    if(value == null || value.Length == 0) { entity.UserEndTime = null; return;}
                    
                    entity.UserEndTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserConsignmentCount
            {
                get
                {
                    System.Int32? data = entity.UserConsignmentCount;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text clears the count; "0" stores zero, which is different from null.
                    if(value == null || value.Length == 0) { entity.UserConsignmentCount = null; return;}
                    
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException past the Int32 range, e.g. "3000000000".
                    entity.UserConsignmentCount = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserDailySummaryStatus
            {
                get
                {
                    System.Int32? data = entity.UserDailySummaryStatus;
                    // Never empty because the non-nullable getter either returns a number or
                    // throws.
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty input keeps the current status.
                    if(value == null || value.Length == 0) return;
                    
                    entity.UserDailySummaryStatus = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserConsignmentTotalWeight
            {
                get
                {
                    System.Decimal? data = entity.UserConsignmentTotalWeight;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text stores null.
                    if(value == null || value.Length == 0) { entity.UserConsignmentTotalWeight = null; return;}
                    
                    // Convert.ToDecimal uses the current culture's decimal separator, so "12.5"
                    // and "12,5" parse differently depending on that culture.
                    entity.UserConsignmentTotalWeight = System.Convert.ToDecimal(value);
                }
            }
					
            public System.String UserConsignmentTotalCubic
            {
                get
                {
                    System.Decimal? data = entity.UserConsignmentTotalCubic;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Same decimal parsing and culture rule as the total weight.
                    if(value == null || value.Length == 0) { entity.UserConsignmentTotalCubic = null; return;}
                    
                    entity.UserConsignmentTotalCubic = System.Convert.ToDecimal(value);
                }
            }
					
            public System.String UserUniquePickupDropLocations
            {
                get
                {
                    System.Int32? data = entity.UserUniquePickupDropLocations;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserUniquePickupDropLocations = null; return;}
                    
                    entity.UserUniquePickupDropLocations = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserTravelDistance
            {
                get
                {
                    System.Int32? data = entity.UserTravelDistance;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserTravelDistance = null; return;}
                    
                    // Parsed as a whole Int32; text with a fractional part such as "12.5" throws
                    // FormatException.
                    entity.UserTravelDistance = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserFirstPickupDropTime
            {
                get
                {
                    System.DateTime? data = entity.UserFirstPickupDropTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserFirstPickupDropTime = null; return;}
                    
                    // Parsed text still goes through the entity setter, so a parsed date below
                    // SqlDateTime.MinValue is clamped up to it.
                    entity.UserFirstPickupDropTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLastPickupDropTime
            {
                get
                {
                    System.DateTime? data = entity.UserLastPickupDropTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLastPickupDropTime = null; return;}
                    
                    entity.UserLastPickupDropTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserFirstLoadVehicleTime
            {
                get
                {
                    System.DateTime? data = entity.UserFirstLoadVehicleTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserFirstLoadVehicleTime = null; return;}
                    
                    entity.UserFirstLoadVehicleTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserTotalDriveTimeMinutes
            {
                get
                {
                    System.Int32? data = entity.UserTotalDriveTimeMinutes;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserTotalDriveTimeMinutes = null; return;}
                    
                    // Whole minutes only; fractional text throws FormatException.
                    entity.UserTotalDriveTimeMinutes = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserTotalStopTimeBetweenDropsMinutes
            {
                get
                {
                    System.Int32? data = entity.UserTotalStopTimeBetweenDropsMinutes;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserTotalStopTimeBetweenDropsMinutes = null; return;}
                    
                    entity.UserTotalStopTimeBetweenDropsMinutes = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserStartTimeType
            {
                get
                {
                    System.Int32? data = entity.UserStartTimeType;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserStartTimeType = null; return;}
                    
                    // Any Int32 value parses; nothing here restricts the code to known values.
                    entity.UserStartTimeType = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserEndTimeType
            {
                get
                {
                    System.Int32? data = entity.UserEndTimeType;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserEndTimeType = null; return;}
                    
                    entity.UserEndTimeType = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserDropCountPerDistance
            {
                get
                {
                    System.Decimal? data = entity.UserDropCountPerDistance;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserDropCountPerDistance = null; return;}
                    
                    // Culture-dependent decimal parsing, as for the total weight.
                    entity.UserDropCountPerDistance = System.Convert.ToDecimal(value);
                }
            }
					
            public System.String UserDropCountPerHour
            {
                get
                {
                    System.Decimal? data = entity.UserDropCountPerHour;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserDropCountPerHour = null; return;}
                    
                    entity.UserDropCountPerHour = System.Convert.ToDecimal(value);
                }
            }
					
            public System.String UserLastActivityTime
            {
                get
                {
                    System.DateTime? data = entity.UserLastActivityTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLastActivityTime = null; return;}
                    
                    // Empty text clears; other text is parsed with the current culture and then
                    // clamped by the entity setter.
                    entity.UserLastActivityTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLastActivityType
            {
                get
                {
                    System.Int32? data = entity.UserLastActivityType;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLastActivityType = null; return;}
                    
                    entity.UserLastActivityType = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserAveragePickupDropTimeMinutes
            {
                get
                {
                    System.Decimal? data = entity.UserAveragePickupDropTimeMinutes;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserAveragePickupDropTimeMinutes = null; return;}
                    
                    // Culture-dependent decimal parsing; empty text stores null.
                    entity.UserAveragePickupDropTimeMinutes = System.Convert.ToDecimal(value);
                }
            }
					
            public System.String IdClient
            {
                get
                {
                    System.Int64? data = entity.IdClient;
                    // A null IdClient formats as an empty string; otherwise it is formatted as a
                    // plain integer.
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.IdClient = null; return;}
                    
                    // Convert.ToInt64 rejects decimal text such as "1.0" with FormatException.
                    entity.IdClient = System.Convert.ToInt64(value);
                }
            }
					
            public System.String UserLastLoadVehicleTime
            {
                get
                {
                    System.DateTime? data = entity.UserLastLoadVehicleTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLastLoadVehicleTime = null; return;}
                    
                    entity.UserLastLoadVehicleTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserPickupDeliveryStopTimeMinutes
            {
                get
                {
                    System.Int32? data = entity.UserPickupDeliveryStopTimeMinutes;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserPickupDeliveryStopTimeMinutes = null; return;}
                    
                    // Whole-number text only; empty text stores null.
                    entity.UserPickupDeliveryStopTimeMinutes = System.Convert.ToInt32(value);
                }
            }
					
            public System.String UserFullName
            {
                get
                {
                    // The entity getter maps null to string.Empty, so the null test here never
                    // sees null.
                    System.String data = entity.UserFullName;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text stores null, so writing "" and reading back gives "" again
                    // through the entity getter while UserFullNameIsNull becomes true.
                    if(value == null || value.Length == 0) { entity.UserFullName = null; return;}
                    
                    // The entity setter then truncates the text to the metadata maximum length.
                    entity.UserFullName = System.Convert.ToString(value);
                }
            }
					
            public System.String UserFirstLoadVehicleTime2
            {
                get
                {
                    System.DateTime? data = entity.UserFirstLoadVehicleTime2;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserFirstLoadVehicleTime2 = null; return;}
                    
                    // Same parse-then-clamp path as UserFirstLoadVehicleTime.
                    entity.UserFirstLoadVehicleTime2 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserFirstLoadVehicleTime3
            {
                get
                {
                    System.DateTime? data = entity.UserFirstLoadVehicleTime3;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserFirstLoadVehicleTime3 = null; return;}
                    
                    entity.UserFirstLoadVehicleTime3 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserReturnDepotTime
            {
                get
                {
                    System.DateTime? data = entity.UserReturnDepotTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserReturnDepotTime = null; return;}
                    
                    // Culture-dependent parse; empty text clears the column.
                    entity.UserReturnDepotTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserReturnDepotTime2
            {
                get
                {
                    System.DateTime? data = entity.UserReturnDepotTime2;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserReturnDepotTime2 = null; return;}
                    
                    entity.UserReturnDepotTime2 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserReturnDepotTime3
            {
                get
                {
                    System.DateTime? data = entity.UserReturnDepotTime3;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserReturnDepotTime3 = null; return;}
                    
                    entity.UserReturnDepotTime3 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLastReturnDepotTime
            {
                get
                {
                    System.DateTime? data = entity.UserLastReturnDepotTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLastReturnDepotTime = null; return;}
                    
                    // Parsed with the current culture and passed to the entity setter's floor
                    // clamp.
                    entity.UserLastReturnDepotTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLeaveDepotTime
            {
                get
                {
                    System.DateTime? data = entity.UserLeaveDepotTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLeaveDepotTime = null; return;}
                    
                    // Empty text clears; other text is parsed and clamped.
                    entity.UserLeaveDepotTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLeaveDepotTime2
            {
                get
                {
                    System.DateTime? data = entity.UserLeaveDepotTime2;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLeaveDepotTime2 = null; return;}
                    
                    entity.UserLeaveDepotTime2 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLeaveDepotTime3
            {
                get
                {
                    System.DateTime? data = entity.UserLeaveDepotTime3;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLeaveDepotTime3 = null; return;}
                    
                    entity.UserLeaveDepotTime3 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLastLeaveDepotTime
            {
                get
                {
                    System.DateTime? data = entity.UserLastLeaveDepotTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLastLeaveDepotTime = null; return;}
                    
                    entity.UserLastLeaveDepotTime = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLeaveDepotTimeGeoFence
            {
                get
                {
                    System.DateTime? data = entity.UserLeaveDepotTimeGeoFence;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLeaveDepotTimeGeoFence = null; return;}
                    
                    // Culture-dependent parse into the GeoFence leave column.
                    entity.UserLeaveDepotTimeGeoFence = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLeaveDepotTimeGeoFence2
            {
                get
                {
                    System.DateTime? data = entity.UserLeaveDepotTimeGeoFence2;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLeaveDepotTimeGeoFence2 = null; return;}
                    
                    entity.UserLeaveDepotTimeGeoFence2 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserLeaveDepotTimeGeoFence3
            {
                get
                {
                    System.DateTime? data = entity.UserLeaveDepotTimeGeoFence3;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserLeaveDepotTimeGeoFence3 = null; return;}
                    
                    entity.UserLeaveDepotTimeGeoFence3 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserReturnDepotTimeGeoFence
            {
                get
                {
                    System.DateTime? data = entity.UserReturnDepotTimeGeoFence;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserReturnDepotTimeGeoFence = null; return;}
                    
                    // Culture-dependent parse into the GeoFence return column.
                    entity.UserReturnDepotTimeGeoFence = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserReturnDepotTimeGeoFence2
            {
                get
                {
                    System.DateTime? data = entity.UserReturnDepotTimeGeoFence2;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserReturnDepotTimeGeoFence2 = null; return;}
                    
                    entity.UserReturnDepotTimeGeoFence2 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserReturnDepotTimeGeoFence3
            {
                get
                {
                    System.DateTime? data = entity.UserReturnDepotTimeGeoFence3;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserReturnDepotTimeGeoFence3 = null; return;}
                    
                    entity.UserReturnDepotTimeGeoFence3 = Convert.ToDateTime(value);
                }
            }
					
            public System.String UserDailySummaryCrc
            {
                get
                {
                    System.String data = entity.UserDailySummaryCrc;
                    // Never null, because the entity getter returns string.Empty for a null
                    // column.
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Empty text clears the column to null; UserDailySummaryCrcIsNull then reports
                    // true.
                    if(value == null || value.Length == 0) { entity.UserDailySummaryCrc = null; return;}
                    
                    // The entity setter cuts text longer than the metadata maximum length.
                    entity.UserDailySummaryCrc = System.Convert.ToString(value);
                }
            }
					
            public System.String UserFirstPickupTime
            {
                get
                {
                    System.DateTime? data = entity.UserFirstPickupTime;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if(value == null || value.Length == 0) { entity.UserFirstPickupTime = null; return;}
                    
                    // Last column; parsed with the current culture, then clamped by the entity
                    // setter.
                    entity.UserFirstPickupTime = Convert.ToDateTime(value);
                }
            }
			

			/// <summary>
			/// Back-reference set once in the constructor; the wrapper keeps no state of its own.
			/// </summary>
			private esUserDailySummary entity;
		}
		#endregion
		
		/// <summary>
		/// Supplies the column metadata used by SetProperty, the string-length truncation and
		/// GetColumnLength.
		/// </summary>
		override protected IMetadata Meta
        {
			get { return UserDailySummaryMetadata.Meta(); }
        }

		#region Query Logic
		/// <summary>
		/// Builds the query lazily on first access and caches it; later reads return the same
		/// instance, even after ForceDataBaseGroup changes the entity's connection name.
		/// </summary>
		public UserDailySummaryQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UserDailySummaryQuery();
					// Copies the entity's current connection name into the new query before
					// InitQuery, so a connection object assigned there is created with the same
					// name.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Wires the load callback and attaches a connection if the query has none.
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Prepares any query, including one passed into Load, to load into this entity.
		/// </summary>
		protected void InitQuery(UserDailySummaryQuery query)
		{
			// Routes the loaded result to this entity's OnQueryLoaded, so Load fills this object
			// instead of leaving rows only on the query.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; otherwise the entity's own connection
			// is shared with it.
			if (!query.es2.HasConnection) query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Loads through the given query and returns its result, logging timing for the call.
		/// </summary>
		public bool Load(UserDailySummaryQuery query)
		{
            // UTC start time taken before any setup, so the logged duration also covers InitQuery.
            DateTime logStartTime = DateTime.UtcNow;
            
			// Replaces the cached query, so Query returns this instance from now on.
			this.query = query;
			InitQuery(this.query);
			
			// Reads through the Query property, which now returns the assigned query without
			// rebuilding it.
			bool returnValue = Query.Load();
			   
            // Logs start and end UTC times, the Load type, a count of 1 and the query's LastQuery
            // after the load has finished.
            UserDailySummary.LogDatabasePerformance(logStartTime, DateTime.UtcNow, QueryTypes.Load, 1, Query.es.LastQuery);
			return returnValue;
		}

        /// <summary>
        /// Cached query shared by the Query property and Load; null until one of them runs.
        /// </summary>
        UserDailySummaryQuery query;
		#endregion 
		
      	/// <summary>
      	/// Looks the name up as a property name in metadata and returns its maximum character
      	/// length cast to int.
      	/// </summary>
      	public int GetColumnLength(string columnName)
		{
			esColumnMetadata metadataColumn = Meta.Columns.FindByPropertyName(columnName);
			if (metadataColumn != null)
				return (int)metadataColumn.CharacterMaxLength;
			// A name metadata does not know returns 0, the same value the string setters treat as
			// no limit.
			return 0;
		}
		
		/// <summary>
		/// Excluded from serialization; the str getter rebuilds it on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
