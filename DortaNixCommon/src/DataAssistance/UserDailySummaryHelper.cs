/*
 * Keeps one active daily-summary row per user, client and user-local calendar day, and reads
 * single times back from that row. InsertActivity starts a new thread, and its worker turns the
 * activity time into the user's local date. The worker then loads or creates that day's row,
 * stamps the end, last-activity and per-trip load, leave-depot and return-depot times, and saves
 * the row. For pickups and deliveries, the worker first calls
 * UpdateUserDailySummaryConsignmentData, which recounts consignments, locations, weight, cubic and
 * drops per hour from POD records in the row's time window. UpdateUserDistanceData fills distance
 * and drive and stop minutes from device location segments; neither update method saves the row
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;
using DortaNix.Common.Tools.Maps;

namespace DortaNix.Common.DataAssistance
{
    public class UserDailySummaryHelper
    {
        /// <summary>
        /// Holds one activity event, and Run is the thread entry that InsertActivity starts.
        /// loopTimes counts calls to Run on this instance, which limits the duplicate-key retry to
        /// a single extra attempt.
        /// </summary>
        private class UserDailySummaryHelperWorker
        {
            private int loopTimes = 0;
            private long IdClient { get; set; }
            public long IdUser { get; set; }

            public UserLastActivityType ActivityType { get; set; }

            public DateTime ActivityDateTime { get; set; }

            public UserDailySummaryHelperWorker(long idClient, long idUser, UserLastActivityType activityType, DateTime date)
            {
                this.IdClient = idClient;
                this.IdUser = idUser;
                this.ActivityType = activityType;
                // Activity times later than the server clock are clamped to now. This keeps an
                // early timestamp from creating a row for a later day or pushing end times past
                // the present.
                if (date > DateTime.UtcNow)
                {
                    date = DateTime.UtcNow;
                }
                this.ActivityDateTime = date;
            }

            public void Run()
            {
                try
                {
                    this.loopTimes = this.loopTimes + 1;
                    // The report date is the calendar day in the user's time zone, not in UTC. For
                    // example, 23:30 UTC for a user at UTC+10 becomes 09:30 the next day, so the
                    // event lands on the next day's row.
                    var userDate = this.ActivityDateTime.ConvertTimeFromUtc(new UserHelper().GetUserTimeZone(this.IdUser, this.IdClient)).Date;
                    UserDailySummaryQuery query = new UserDailySummaryQuery();
                    // Only rows with Active status match. The row is keyed by user, client and the
                    // local date computed above.
                    query
                    .Where(query.IdUser.Equal(IdUser) &
                    query.UserDailySummaryReportDate.Equal(userDate) &
                    query.IdClient.Equal(this.IdClient) &
                    query.UserDailySummaryStatus.Equal(UserDailySummaryStatus.Active.ToInt())
                    );
                    UserDailySummaryCollection col = new UserDailySummaryCollection();
                    query.ReadWriteDb();
                    col.Load(query);
                    UserDailySummary item = null;

                    // If several rows match, only the first one is updated.
                    if (col.Count > 0)
                    {
                        item = col[0];
                    }
                    else
                    {
                        // Start time, start type, display name and created date are set only when
                        // the row is created. The first activity of the day therefore fixes them,
                        // and later activities only move the end and last-activity fields below.
                        item = new UserDailySummary();
                        item.IdClient = this.IdClient;
                        item.IdUser = this.IdUser;
                        item.UserFullName = new UserHelper().GetDisplayName(this.IdUser);
                        item.UserDailySummaryReportDate = userDate;
                        item.UserDailySummaryCreatedDate = DateTime.UtcNow;
                        item.UserStartTime = this.ActivityDateTime;
                        item.UserStartTimeType = ActivityType.ToInt();
                        item.UserDailySummaryStatus = UserDailySummaryStatus.Active.ToInt();
                    }

                    // End type follows the activity. LeaveDepot and any other unlisted type fall
                    // to the switch default, PickupDelivery.
                    item.UserEndTimeType = GetUserStartEndTimeType(ActivityType).ToInt();
                    item.UserEndTime = this.ActivityDateTime;
                    item.UserLastActivityTime = this.ActivityDateTime;
                    item.UserLastActivityType = this.ActivityType.ToInt();
                    // Up to three trips are tracked. A second or third first-load time is recorded
                    // only once the previous trip has a return-to-depot time; otherwise only
                    // UserLastLoadVehicleTime moves. For example, load, return, load fills
                    // UserFirstLoadVehicleTime, then UserReturnDepotTime, then
                    // UserFirstLoadVehicleTime2.
                    if (ActivityType == UserLastActivityType.LoadConsignment)
                    {
                        if (!item.UserFirstLoadVehicleTime.HasValue)
                        {
                            item.UserFirstLoadVehicleTime = ActivityDateTime;
                        }
                        else if (!item.UserFirstLoadVehicleTime2.HasValue && item.UserReturnDepotTime.HasValue)
                        {
                            item.UserFirstLoadVehicleTime2 = ActivityDateTime;
                        }
                        else if (!item.UserFirstLoadVehicleTime3.HasValue && item.UserReturnDepotTime2.HasValue)
                        {
                            item.UserFirstLoadVehicleTime3 = ActivityDateTime;
                        }
                        item.UserLastLoadVehicleTime = this.ActivityDateTime;
                    }
                    // A return fills the first empty return slot whose trip already has a load
                    // time. A return with no matching slot, such as one before any load, only sets
                    // UserLastReturnDepotTime.
                    // ManifestHelper.MarkManifestToCalculateReportableCosts is called for the
                    // row's report date on every return.
                    if (ActivityType == UserLastActivityType.ReturnToDepot)
                    {
                        if (!item.UserReturnDepotTime.HasValue && item.UserFirstLoadVehicleTime.HasValue)
                        {
                            item.UserReturnDepotTime = ActivityDateTime;
                        }
                        else if (item.UserFirstLoadVehicleTime2.HasValue && !item.UserReturnDepotTime2.HasValue)
                        {
                            item.UserReturnDepotTime2 = ActivityDateTime;
                        }
                        else if (item.UserFirstLoadVehicleTime3.HasValue && !item.UserReturnDepotTime3.HasValue)
                        {
                            item.UserReturnDepotTime3 = ActivityDateTime;
                        }
                        item.UserLastReturnDepotTime = this.ActivityDateTime;
                        ManifestHelper.MarkManifestToCalculateReportableCosts(this.IdClient, this.IdUser, item.UserDailySummaryReportDate.Date);
                    }
                    // Leave-depot slots use the same trip pairing: slot n is filled once, while
                    // trip n has a first-load time and slot n is still empty.
                    // UserLastLeaveDepotTime moves on every leave.
                    if (ActivityType == UserLastActivityType.LeaveDepot)
                    {
                        if (!item.UserLeaveDepotTime.HasValue && item.UserFirstLoadVehicleTime.HasValue)
                        {
                            item.UserLeaveDepotTime = ActivityDateTime;
                        }
                        else if (item.UserFirstLoadVehicleTime2.HasValue && !item.UserLeaveDepotTime2.HasValue)
                        {
                            item.UserLeaveDepotTime2 = ActivityDateTime;
                        }
                        else if (item.UserFirstLoadVehicleTime3.HasValue && !item.UserLeaveDepotTime3.HasValue)
                        {
                            item.UserLeaveDepotTime3 = ActivityDateTime;
                        }
                        item.UserLastLeaveDepotTime = this.ActivityDateTime;
                    }
                    // Pickup and delivery both move the first and last pickup-drop times. The
                    // consignment totals are then recomputed over the row's start-to-end window,
                    // which now ends at this activity. UserFirstPickupTime is set only by the
                    // first pickup of the row.
                    if (ActivityType == UserLastActivityType.DeliveryComplete || ActivityType == UserLastActivityType.PickupComplete)
                    {
                        if (!item.UserFirstPickupDropTime.HasValue)
                        {
                            item.UserFirstPickupDropTime = ActivityDateTime;
                        }
                        item.UserLastPickupDropTime = ActivityDateTime;
                        UpdateUserDailySummaryConsignmentData(item);
                        if (ActivityType == UserLastActivityType.PickupComplete)
                        {
                            if (!item.UserFirstPickupTime.HasValue)
                            {
                                item.UserFirstPickupTime = this.ActivityDateTime;
                            }
                        }
                    }
                    // Save inserts a new row or updates the loaded one. If the insert hits a
                    // duplicate key, the catch below runs Run once more, and that fresh lookup
                    // then finds the existing row and updates it.
                    item.Save();
                }
                catch (Exception ex)
                {
                    // A retry happens only while loopTimes is 1. The retried call raises it to 2,
                    // so a second failure is logged instead of retried again. Exceptions are
                    // logged on the worker thread and never reach InsertActivity's caller.
                    if (this.loopTimes <= 1 && ex.ToString().Contains("Cannot insert duplicate key"))
                    {
                        this.Run();
                    }
                    else
                    {
                        ex.Log();
                    }
                }
            }

            private UserStartEndTimeType GetUserStartEndTimeType(UserLastActivityType activityType)
            {
                switch (activityType)
                {
                    case UserLastActivityType.PickupComplete:
                    case UserLastActivityType.DeliveryComplete:
                        return UserStartEndTimeType.PickupDelivery;
                    case UserLastActivityType.Login:
                    case UserLastActivityType.Logout:
                        return UserStartEndTimeType.LoginLogout;
                    case UserLastActivityType.LoadConsignment:
                        return UserStartEndTimeType.LoadVehicle;
                    case UserLastActivityType.ReturnToDepot:
                        return UserStartEndTimeType.ReturnToDepot;
                    default:
                        return UserStartEndTimeType.PickupDelivery;
                }
            }
        }

        /// <summary>
        /// Defaults to the current UTC time when no row exists for that user, client and report
        /// date. The date must equal the stored report date, which the worker writes as a date with
        /// no time part. When a row exists, it returns the stored start time and type, falling back
        /// to now and Login for nulls.
        /// </summary>
        public static UserTimeResultDto GetUserStartTime(long idClient, long iduser, DateTime date)
        {
            UserTimeResultDto outcome = new UserTimeResultDto();
            outcome.Value = DateTime.UtcNow;

            UserDailySummaryQuery query = new UserDailySummaryQuery();
            query.Where(query.IdUser.Equal(iduser)
                        & query.UserDailySummaryReportDate.Equal(date)
                        & query.IdClient.Equal(idClient));
            query.Select(
                query.UserStartTime,
                query.UserStartTimeType,
                query.UserLeaveDepotTimeGeoFence
            );
            UserDailySummaryCollection col = new UserDailySummaryCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                outcome.Value = col[0].UserStartTime.GetValueOrDefault(DateTime.UtcNow);
                outcome.ActivityType = col[0].UserStartTimeType.GetValueOrDefault(UserLastActivityType.Login.ToInt()).ToEnum<UserLastActivityType>();
                // For the client in Consts.MideRioIdClient, users linked to an agent client are
                // checked against that agent client's data filter tag. If the tag contains "-PUD-"
                // or "-SDV-" and today is after that tag's fixed cutoff day, the geofenced
                // leave-depot time is returned instead, with type LeaveDepot. A null geofence time
                // becomes DateTime.MinValue.
                if (idClient == Consts.MideRioIdClient)
                {
                    long idClientUserLinkedTo = UserHelper.GetAgentIdClientUserLinkedTo(idClient, iduser);
                    if (idClientUserLinkedTo > 0)
                    {
                        string tag = new ClientHelper().GetClientDataFilterTag(idClientUserLinkedTo);
                        if ((DateTime.Today > new DateTime(2020, 02, 23) && tag.Contains("-PUD-")) ||
                            (DateTime.Today > new DateTime(2020, 06, 07) && tag.Contains("-SDV-"))
                        )
                        {
                            outcome.Value = col[0].UserLeaveDepotTimeGeoFence.GetValueOrDefault(DateTime.MinValue);
                            outcome.ActivityType = UserLastActivityType.LeaveDepot;
                        }
                    }
                }
            }
            return outcome;
        }

        /// <summary>
        /// Returns the last return-to-depot time for the report date. It gives DateTime.MinValue
        /// both when no row exists and when the field is null, so MinValue means no return
        /// recorded.
        /// </summary>
        public static DateTime GetUserReturnDepotTime(long idClient, long iduser, DateTime date)
        {
            UserDailySummaryQuery query = new UserDailySummaryQuery();
            query.Where(query.IdUser.Equal(iduser)
                        & query.UserDailySummaryReportDate.Equal(date)
                        & query.IdClient.Equal(idClient));
            query.Select(
                query.UserLastReturnDepotTime
            );
            UserDailySummaryCollection col = new UserDailySummaryCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                return col[0].UserLastReturnDepotTime.GetValueOrDefault(DateTime.MinValue);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Same lookup as above, but for the last pickup or drop time, again with DateTime.MinValue
        /// for a missing row or null field.
        /// </summary>
        public static DateTime GetUserLastDropTime(long idClient, long iduser, DateTime date)
        {
            UserDailySummaryQuery query = new UserDailySummaryQuery();
            query.Where(query.IdUser.Equal(iduser)
                        & query.UserDailySummaryReportDate.Equal(date)
                        & query.IdClient.Equal(idClient));
            query.Select(
                query.UserLastPickupDropTime
            );
            UserDailySummaryCollection col = new UserDailySummaryCollection();
            col.Load(query);
            if (col.Count > 0)
            {
                return col[0].UserLastPickupDropTime.GetValueOrDefault(DateTime.MinValue);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns at once, and the update runs on a new foreground thread. The row may not be
        /// saved yet when this returns, and two calls for the same user and day run concurrently.
        /// </summary>
        public static void InsertActivity(long idClient, long iduser, UserLastActivityType activityType, DateTime datetime)
        {
            Thread oThread = new Thread(new UserDailySummaryHelperWorker(idClient, iduser, activityType, datetime).Run);
            oThread.Start();
        }

        /// <summary>
        /// Aggregates this user's POD records whose POD date lies between UserStartTime and
        /// UserEndTime inclusive, each left-joined to its consignment. It sets fields on the passed
        /// row but does not save it. It returns false only after logging an exception that reached
        /// the outer catch.
        /// </summary>
        public static bool UpdateUserDailySummaryConsignmentData(UserDailySummary userDailySummary)
        {
            try
            {
                ConsignmentPodQuery query = new ConsignmentPodQuery("q1");
                ConsignmentQuery query2 = new ConsignmentQuery("q2");
                query.Where(query.IdUser.Equal(userDailySummary.IdUser)
                    & query.ConsignmentPodDate.GreaterThanOrEqual(userDailySummary.UserStartTime)
                    & query.ConsignmentPodDate.LessThanOrEqual(userDailySummary.UserEndTime));
                query.LeftJoin(query2)
                    .On(query.IdConsignment.Equal(query2.IdConsignment));
                query.Select(
                    query.IdConsignment,
                    query.ConsignmentPodPickupRelated,
                    query2.ReceiverIdAddressPoint,
                    query2.SenderIdAddressPoint,
                    query2.ConsignmentTotalWeight,
                    query2.ConsignmentTotalCubic,
                    query2.ConsignmentTotalQty
                );
                ConsignmentPodCollection col = new ConsignmentPodCollection();
                col.Load(query);
                decimal TotalWeight = 0;
                decimal TotalCubic = 0;
                decimal TotalPickupDropTimeHours = 0;
                // The pickup-drop span is the last minus the first pickup-drop time, in hours. It
                // stays 0 when either time is missing.
                if (userDailySummary.UserLastPickupDropTime.HasValue)
                {
                    if (userDailySummary.UserFirstPickupDropTime.HasValue)
                    {
                        TimeSpan autohours = (userDailySummary.UserLastPickupDropTime.Value - userDailySummary.UserFirstPickupDropTime.Value);
                        try
                        {
                            TotalPickupDropTimeHours = Convert.ToDecimal(autohours.TotalHours);
                        }
                        catch
                        {
                        }
                    }
                }

                List<long> conignments = new List<long>();
                List<long> locations = new List<long>();
                foreach (var item in col)
                {
                    // A pickup-related POD counts its sender address point, any other POD its
                    // receiver address point. A missing id becomes 0, which then counts as one
                    // distinct location.
                    long idAddress = item.ConsignmentPodPickupRelated.GetValueOrDefault(false) ? (long)item.GetColumn("SenderIdAddressPoint", 0L) : (long)item.GetColumn("ReceiverIdAddressPoint", 0L);
                    if (!locations.Contains(idAddress))
                    {
                        locations.Add(idAddress);
                    }
                    // Several POD rows of the same consignment count once toward
                    // UserConsignmentCount.
                    if (!conignments.Contains(item.IdConsignment.GetValueOrDefault(0)))
                    {
                        conignments.Add(item.IdConsignment.GetValueOrDefault(0));
                    }
                    // Cubic and weight are summed per POD row, not per distinct consignment, so a
                    // consignment with two matching PODs adds its totals twice.
                    TotalCubic = TotalCubic + (decimal)item.GetColumn("ConsignmentTotalCubic", (decimal)0);

                    try
                    {
                        TotalWeight = TotalWeight + Convert.ToDecimal((int)item.GetColumn("ConsignmentTotalWeight", (decimal)0));
                    }
                    catch
                    {
                    }
                }
                userDailySummary.UserConsignmentTotalWeight = TotalWeight;
                userDailySummary.UserConsignmentTotalCubic = TotalCubic;
                userDailySummary.UserConsignmentCount = conignments.Count;
                userDailySummary.UserUniquePickupDropLocations = locations.Count;
                // The hour span is floored at 1, so the divisor is never zero and a short day
                // cannot raise the rate. For example, 6 locations over 0.5 h give 6 per hour, and
                // over 3 h give 2 per hour.
                if (TotalPickupDropTimeHours < 1)
                {
                    TotalPickupDropTimeHours = 1;
                }
                userDailySummary.UserDropCountPerHour = (((decimal)locations.Count) / TotalPickupDropTimeHours);
                return true;
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return false;
        }

        /// <summary>
        /// Returns true without changes when the start or end time is missing. Otherwise it loads
        /// the device's location segments from start to one minute past end and sums distance and
        /// minutes by segment activity. Like the consignment update, it changes the row without
        /// saving it and returns false after logging an exception.
        /// </summary>
        public static bool UpdateUserDistanceData(UserDailySummary userDailySummary)
        {
            try
            {
                if (userDailySummary.UserStartTime == null || userDailySummary.UserEndTime == null) return true;
                // The distance unit comes from the client setup, or Km when there is none. A mile
                // setting selects MapDistance.Miles, and any other setting selects Kms.
                DortaNix.Common.Dto.ClientSetupSettingsDto clientSetupSettings = DortaNix.Common.DataAssistance.ClientHelper.GetClientSetupSettings(userDailySummary.IdClient ?? 0, userDailySummary.IdClient ?? 0);
                DistanceUom defaultRoadUOM = DistanceUom.Km;
                if (clientSetupSettings != null)
                {
                    defaultRoadUOM = clientSetupSettings.DefaultTravelDistanceUom;
                }
                MapDistance mapDistance = MapDistance.Kms;
                if (defaultRoadUOM == DistanceUom.mile)
                {
                    mapDistance = MapDistance.Miles;
                }
                var dateCulture = UserHelper.GetUserTimeCulture(userDailySummary.IdUser ?? 0, userDailySummary.IdClient ?? 0);
                // The device is whichever one DeviceHelper reports as current for the user now,
                // not one stored on the row.
                long idDevice = DeviceHelper.GetCurrentIdDevice(userDailySummary.IdUser ?? 0, userDailySummary.IdClient ?? 0);
                List<DeviceLocationsListDto> times = PositionLatLongHelper.PopulateDayDetail(idDevice, userDailySummary.UserStartTime.Value, userDailySummary.UserEndTime.Value.AddMinutes(1d), dateCulture);

                // counter is incremented before use, so inside the loop times[counter] is the
                // segment after the current item.
                int counter = 0;
                decimal startLat = 0;
                decimal startLong = 0;
                decimal distance = 0;
                decimal totalMinutes = 0;
                decimal stopTimeTotalMinutes = 0;
                decimal totalStopMinutes = 0;
                foreach (DeviceLocationsListDto item in times)
                {
                    counter++;
                    // A segment lasts until the next segment starts; the last one lasts until the
                    // end of the requested window.
                    DateTime segmentEnd = counter < times.Count ? times[counter].StartDate : userDailySummary.UserEndTime.Value.AddMinutes(1d);
                    // The Activity string picks the bucket. "Moving" adds drive minutes and path
                    // distance, and "Stationary" adds only to the total stop minutes. Any other
                    // value adds to both the pickup-delivery stop minutes and the total stop
                    // minutes.
                    if (item.Activity == "Moving")
                    {
                        try
                        {
                            // Each segment adds its own duration under its own type.
                            totalMinutes += Convert.ToDecimal((segmentEnd - item.StartDate).TotalMinutes);
                        }
                        catch
                        {
                        }
                        // Distance is summed between consecutive points that have non-zero
                        // coordinates. startLat and startLong persist across segments, so a
                        // segment's first point is measured from the last point of the previous
                        // moving segment. A point with a zero coordinate adds nothing and does not
                        // replace the previous point.
                        foreach (var point in item.RouteData.points)
                        {
                            if (point != null)
                            {
                                List<object> listPoint = (List<object>)point;
                                decimal lat = (decimal)listPoint[0];
                                decimal lon = (decimal)listPoint[1];
                                if (startLat != 0 && startLong != 0 &&
                                    lat != 0 && lon != 0)
                                {
                                    try
                                    {
                                        decimal di = Convert.ToDecimal(MapTools.Distance(lat.ToString(), lon.ToString(),
                                            startLat.ToString(), startLong.ToString(), mapDistance));
                                        distance += di;
                                    }
                                    catch { }
                                }
                                if (lat != 0 && lon != 0)
                                {
                                    startLat = lat;
                                    startLong = lon;
                                }
                            }
                        }
                    }
                    else if (item.Activity == "Stationary")
                    {
                        try
                        {
                            totalStopMinutes += Convert.ToDecimal((segmentEnd - item.StartDate).TotalMinutes);
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        try
                        {
                            decimal sm = Convert.ToDecimal((segmentEnd - item.StartDate).TotalMinutes);
                            stopTimeTotalMinutes += sm;
                            totalStopMinutes += sm;
                        }
                        catch
                        {
                        }
                    }
                }
                userDailySummary.UserTravelDistance = distance.ToInt();
                userDailySummary.UserTotalDriveTimeMinutes = totalMinutes.ToInt();
                userDailySummary.UserTotalStopTimeBetweenDropsMinutes = totalStopMinutes.ToInt();
                userDailySummary.UserPickupDeliveryStopTimeMinutes = stopTimeTotalMinutes.ToInt();
                // Per-location ratios are computed only when UserUniquePickupDropLocations, set by
                // the consignment update, is positive; otherwise any earlier ratios stay as they
                // were. For example, 120 distance units over 8 locations gives 15, and 96 stop
                // minutes over 8 locations gives 12 minutes each.
                if (userDailySummary.UserUniquePickupDropLocations.GetValueOrDefault(0) > 0)
                {
                    try
                    {
                        userDailySummary.UserDropCountPerDistance = (Convert.ToDecimal(userDailySummary.UserTravelDistance.GetValueOrDefault(0)) / Convert.ToDecimal(userDailySummary.UserUniquePickupDropLocations.GetValueOrDefault(0)));
                    }
                    catch { }
                    try
                    {
                        userDailySummary.UserAveragePickupDropTimeMinutes = (Convert.ToDecimal(userDailySummary.UserPickupDeliveryStopTimeMinutes.GetValueOrDefault(0)) / Convert.ToDecimal(userDailySummary.UserUniquePickupDropLocations.GetValueOrDefault(0)));
                    }
                    catch { }
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return false;
        }
    }
}
