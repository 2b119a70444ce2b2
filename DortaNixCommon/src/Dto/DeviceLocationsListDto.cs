/*
 * Represents one grid row of device location activity; JqGridColumn attributes give each column's
 * title, source field, sort position and visibility. Two read-only columns are computed:
 * RoutePoints serializes RouteData when it has points, and IdConList joins the consignment ids
 * with commas. ConvertTimes moves both stored timestamps from UTC into a given time zone.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Dto
{
    public class DeviceLocationsListDto
    {
        public DeviceLocationsListDto()
        {
            LocationTime = string.Empty;
            Activity = string.Empty;
            Duration = string.Empty;
            StartDate = DateTime.UtcNow;
            // Starts at DateTime.MaxValue, later than any real time, so it compares as after every
            // recorded moment until set.
            InitialStationaryTimeCheck = DateTime.MaxValue;
            IsMoving = false;
            IdConsignmentList = new List<long>();
            IdConsignmentListPickupSubset = new List<long>();
            RouteData = new DeviceDayActivity();
            SpeedRaw = decimal.Zero;

        }
        [JqGridColumn(Title = "Time", DatabaseFieldName = "PositionDateTime", Sort = 2, Sortable = false)]
        public string LocationTime { get; set; }

        /// <summary>
        /// Latitude and Longitude are not set in the constructor, so they stay null until assigned.
        /// </summary>
        [JqGridColumn(Title = "Latitude", DatabaseFieldName = "PositionLat", Hidden = true, Sortable = false)]
        public string Latitude { get; set; }

        [JqGridColumn(Title = "Longitude", DatabaseFieldName = "PositionLong", Hidden = true, Sortable = false)]
        public string Longitude { get; set; }
        [JqGridColumn(Title = "RoutePoints", Hidden = true, Sortable = false)]
        public string RoutePoints
        {
            get
            {
                // An empty route yields an empty string rather than a serialized empty route.
                if (RouteData.points.Count > 0)
                    return RouteData.Serialize();
                return string.Empty;
            }
        }
        [JqGridColumn(Title = "Duration", Sort = 3, Sortable = false)]
        public string Duration { get; set; }

        [JqGridColumn(Title = "Activity", Sort = 4, Sortable = false)]
        public string Activity { get; set; }

        [JqGridColumn(Hidden = true, IsId = true, JsonIgnore = true)]
        public long Id { get; set; }

        [JqGridColumn(Title = "IdConList", Hidden = true, Sortable = false)]
        public string IdConList
        {
            get
            {

                string onestr = string.Empty;
                foreach (long id in IdConsignmentList)
                {
                    // A comma is added only once the string is non-empty, so ids 5, 9 and 12 give
                    // 5,9,12 and an empty list gives an empty string.
                    onestr = onestr + (onestr == string.Empty ? "" : ",") + id.ToString();
                }
                return onestr;
            }
        }

        public DateTime StartDate { get; set; }
        public DateTime InitialStationaryTimeCheck { get; set; }
        public bool IsMoving { get; set; }
        public decimal SpeedRaw { get; set; }
        public List<long> IdConsignmentList { get; set; }
        public List<long> IdConsignmentListPickupSubset { get; set; }
        public DeviceDayActivity RouteData { get; set; }
        /// <summary>
        /// Both values are replaced in place, so afterwards the object holds zone-local times
        /// instead of UTC.
        /// </summary>
        public void ConvertTimes(TimeZoneInfo timeZoneInfo)
        {
            StartDate = StartDate.ConvertTimeFromUtc(timeZoneInfo);
            InitialStationaryTimeCheck = InitialStationaryTimeCheck.ConvertTimeFromUtc(timeZoneInfo);
        }
    }
}
