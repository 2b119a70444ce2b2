/*
 * Turns a device's GPS positions and consignment pods for a date range into a timeline of Moving,
 * Stationary and Pickup/Delivery segments, and builds string keys for map info windows.
 * PopulateDayDetail walks the positions in time order and handles any pods dated before each
 * position just ahead of it, so pods are merged into the timeline by date. A single open segment
 * (currentDto) is carried across iterations, closed with a Duration and appended when its activity
 * changes, then replaced. GetNewBounds supplies the movement test by reporting when a point leaves
 * the box drawn around the last anchor point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DortaNix.Common.Dto;
using BusinessObjects;
using DortaNix.Common.Tools.Maps;
using DataAccess;

namespace DortaNix.Common.DataAssistance
{
    public class PositionLatLongHelper
    {
        /// <summary>
        /// Builds a two-part key of the form "{table as int}_{id}|{Date as int}_{ticks}", so the
        /// same row at different times gives different keys.
        /// </summary>
        public static string GetInfoWinKey( Enumerator.GpsInfoWindowIdTable tble, long id, long ticks )
        {
            return string.Format( "{0}_{1}|{2}_{3}", EnumExtensions.ToInt( tble ), id, EnumExtensions.ToInt( Enumerator.GpsInfoWindowIdTable.Date ), ticks );
        }

        public static string GetInfoWinKey( Enumerator.GpsInfoWindowIdTable tble1, long id1, Enumerator.GpsInfoWindowIdTable tble2, long id2, long ticks )
        {
            // Wraps the single id in a list and passes 0 as the address point, so the key always
            // has four parts.
            return GetInfoWinKey( tble1, id1, tble2, new List<long>() { id2 }, ticks, 0 );
        }

        public static string GetInfoWinKey( Enumerator.GpsInfoWindowIdTable tble1, long id1, Enumerator.GpsInfoWindowIdTable tble2, List<long> id2, long ticks, long idAddressPoint )
        {
            string tble2Ids = string.Empty;
            // Joins the ids with commas and no trailing separator, e.g. [7, 8] gives "7,8". An
            // empty list leaves the second part as just "{table}_".
            foreach ( long id in id2 )
            {
                tble2Ids += ( tble2Ids == string.Empty ? "" : "," ) + id;
            }

            // Each pair is the enum's integer value followed by its value. Date and IdAddressPoint
            // are fixed tags, so the parts always appear in this order.
            return string.Format( "{0}_{1}|{2}_{3}|{4}_{5}|{6}_{7}", EnumExtensions.ToInt( tble1 ), id1
                , EnumExtensions.ToInt( tble2 ), tble2Ids
                , EnumExtensions.ToInt( Enumerator.GpsInfoWindowIdTable.Date ), ticks
                , EnumExtensions.ToInt( Enumerator.GpsInfoWindowIdTable.IdAddressPoint ), idAddressPoint
                );
        }

        /// <summary>
        /// Builds the list of moving, stationary, pickup and delivery segments of a device
        /// between the given dates from its positions and consignment pods.
        /// </summary>
        public static List<DeviceLocationsListDto> PopulateDayDetail( long idDevice, DateTime fromDate, DateTime toDate, TimeCultureDto timeCultureDto )
        {
            ConsignmentPodQuery cpq = new ConsignmentPodQuery();
            // Both date bounds are inclusive. Ascending order is required because the position
            // loop below handles these pods with a single forward index.
            cpq.Where( cpq.IdDevice.Equal( idDevice ), cpq.ConsignmentPodDate.GreaterThanOrEqual( fromDate ), cpq.ConsignmentPodDate.LessThanOrEqual( toDate ) );
            cpq.OrderBy( cpq.ConsignmentPodDate.Ascending );
            ConsignmentPodCollection cpc = new ConsignmentPodCollection();
            cpc.Load( cpq );

            PositionLatLongQuery plq = new PositionLatLongQuery( "q1" );
            // Positions whose accuracy value is above 200 are excluded before any processing.
            plq.Where( plq.PositionDateTime.GreaterThanOrEqual( fromDate )
                , plq.PositionDateTime.LessThanOrEqual( toDate )
                , plq.IdDevice.Equal( idDevice )
                , plq.PositionAccuracy.LessThanOrEqual( 200 )
            );
            // The id is a tiebreak so positions sharing a timestamp come in a fixed order.
            plq.OrderBy( plq.PositionDateTime.Ascending, plq.IdPositionLatLong.Ascending );
            PositionLatLongCollection plc = new PositionLatLongCollection();
            plc.Load( plq );

            List<DeviceLocationsListDto> returnValue = new List<DeviceLocationsListDto>();
            // currentDto is the open segment, mmc is the current movement box, and cpcIdx is the
            // next unprocessed pod. plcIdx is incremented only for positions that pass the speed
            // check.
            DeviceLocationsListDto currentDto = null;
            MinMaxCoordinateDto mmc = null;
            int cpcIdx = 0;
            int plcIdx = 0;
            PositionLatLong lastPos = null;

            foreach ( PositionLatLong plObj in plc )
            {
                // Skip positions that imply an impossible speed since the last accepted position
                // (GPS lag/jumps).
                if ( lastPos != null )
                {
                    // distance delta since last recorded position
                    double dist = MapTools.Distance(
                         plObj.PositionLat
                         , plObj.PositionLong
                         , lastPos.PositionLat
                         , lastPos.PositionLong
                         , Enumerator.MapDistance.Kms
                    );
                    // time interval since last recorded position
                    TimeSpan interval = plObj.PositionDateTime.Subtract( lastPos.PositionDateTime );
                    // A zero or negative interval (duplicate or out-of-order timestamp) skips the
                    // speed test, so such a point is always accepted.
                    if ( interval.TotalHours > 0 )
                    {
                        // Example: 3 km in 1 minute gives 3 / (1/60) = 180 kph, above 150, so the
                        // point is dropped. lastPos is not moved, so the next point is measured
                        // from the last accepted one.
                        double speedKph = dist / interval.TotalHours;

                        if ( speedKph > 150 )
                        {
                            // physically impossible, so ignore this position
                            continue; //to end of foreach
                        }
                    }
                }
                // else this is the first point, so we can do nothing to sanity check it; 

                lastPos = plObj;

                // catch up consignment pods by point positions
                for ( ; cpc.Count > cpcIdx && cpc[cpcIdx].ConsignmentPodDate < plObj.PositionDateTime ; cpcIdx++ )
                {
                    // Before a pod is attached, an open Moving segment is closed. Its Duration
                    // runs to the start date of the position at index plcIdx - 1 in the loaded
                    // collection, so the pod starts a segment of its own.
                    if ( plcIdx > 0 && plc.Count >= plcIdx )
                    {
                        if ( returnValue.Count == 0 || ( currentDto != null && currentDto.IsMoving ) )
                        {
                            currentDto.Duration = plc[plcIdx - 1].PositionDateTime.Subtract( currentDto.StartDate ).GenerateTimeStamp();
                            returnValue.Add( currentDto );
                            currentDto = null;
                        }
                    }


                    if ( cpc.Count > cpcIdx )
                    {
                        ConsignmentPod cpObj = cpc[cpcIdx];

                        DeviceLocationsListDto newPod = new DeviceLocationsListDto();

                        // An open segment that is not moving (Stationary, or a pod segment)
                        // absorbs the pod. Otherwise a new segment starts at the pod's date and
                        // the pre-made dto is used.
                        if ( currentDto != null )
                        {
                            //pointing off the consignment pod obj
                            newPod = currentDto;
                        }
                        else
                        {
                            //pointing off the device locations dto
                            currentDto = newPod;
                            currentDto.StartDate = cpObj.ConsignmentPodDate;
                            newPod.LocationTime = cpObj.ConsignmentPodDate.ToString_SimpleDateTime( timeCultureDto );
                        }

                        //this will point off device locations dto
                        newPod.IdConsignmentList.Add( cpObj.IdConsignment.GetValueOrDefault( 0 ) );

                        //update the subset list containing the consignment ids for the pickup items
                        if ( cpObj.ConsignmentPodPickupRelated.GetValueOrDefault( false ) )
                        {
                            // Only pickup-related pods go into the pickup subset, while every pod
                            // goes into IdConsignmentList. A missing consignment id is stored as
                            // 0.
                            newPod.IdConsignmentListPickupSubset.Add( cpObj.IdConsignment.GetValueOrDefault( 0 ) );
                        }

                        //populate the subset attributes
                        newPod.Id = cpObj.IdConsignmentPod;
                        newPod.Latitude = cpObj.ConsignmentPodLat;
                        newPod.Longitude = cpObj.ConsignmentPodLong;

                        //build the activity
                        string podActivity = ( cpObj.ConsignmentPodPickupRelated.GetValueOrDefault( false ) ? "Pickup" : "Delivery" );

                        // The count is always the size of IdConsignmentList. Example: a Stationary
                        // segment gets a delivery ("Delivery x 1"), then a pickup, which gives
                        // "Pickup/Delivery x 2". A later delivery keeps the mixed label because
                        // the text no longer starts with "Delivery x ".
                        if ( newPod.Activity == string.Empty )
                        {
                            //if there is no other activity
                            newPod.Activity = podActivity + " x 1";
                        }
                        else if ( !newPod.Activity.StartsWith( podActivity + " x " ) && ( newPod.Activity.StartsWith( "Pickup" ) || newPod.Activity.StartsWith( "Delivery" ) ) )
                        {
                            //if there is more an a mixed activity of pickups and deliveries
                            newPod.Activity = "Pickup/Delivery x " + newPod.IdConsignmentList.Count.ToString();
                        }
                        else
                        {
                            //for combined pickups and deliveries, or pickups only or deliveries only
                            newPod.Activity = podActivity + " x " + newPod.IdConsignmentList.Count.ToString();
                        }

                    }

                }


                bool isMoving = false;
                decimal decLat = 0;
                decimal decLong = 0;

                // A failed parse leaves the value at 0. A zero latitude or longitude skips the
                // bounds check, so the point counts as Stationary.
                decimal.TryParse( plObj.PositionLat, out decLat );
                decimal.TryParse( plObj.PositionLong, out decLong );
                if ( decLat != 0 && decLong != 0 )
                {
                    // A point counts as moving only when it leaves the current box. The box is
                    // then recentred on that point.
                    MinMaxCoordinateDto mmcResult = GetNewBounds( decLat, decLong, mmc );
                    if ( mmcResult != null )
                    {
                        // Requires an open segment, so the first segment of the range is always
                        // Stationary.
                        isMoving = currentDto != null;

                        mmc = mmcResult;
                    }
                }

                string activity = isMoving ? "Moving" : "Stationary";

                //has the activity changed
                if ( currentDto != null )
                {
                    if ( currentDto.Activity != activity )
                    {
                        bool activityChanged = false;

                        //what was the original activity
                        int minDuration = 0;
                        // A Moving segment closes only after the other state has lasted more than
                        // 3 minutes. Any other segment uses a 0-minute threshold.
                        if ( currentDto.Activity == "Moving" )
                        {
                            minDuration = 3 /* Moving */;
                        }

                        // DateTime.MaxValue marks that no mismatch is being timed. The first
                        // mismatching point starts the clock, and a matching point resets it.
                        if ( currentDto.InitialStationaryTimeCheck == DateTime.MaxValue )
                            currentDto.InitialStationaryTimeCheck = plObj.PositionDateTime;

                        // Example: a Moving segment gets Stationary points at 10:00, 10:02 and
                        // 10:04. At 10:04 the elapsed time of 4 minutes is over 3, so the segment
                        // closes with its Duration ending at 10:04. Pod segments never close this
                        // way, only when a moving point arrives.
                        if ( plObj.PositionDateTime.Subtract( currentDto.InitialStationaryTimeCheck ).TotalMinutes > minDuration
                            && !currentDto.Activity.Contains( "Delivery" ) && !currentDto.Activity.Contains( "Pickup" ) )
                        {
                            activityChanged = true;
                        }
                        else if ( ( currentDto.Activity.Contains( "Delivery" ) || currentDto.Activity.Contains( "Pickup" ) ) &
                            isMoving )
                        {
                            activityChanged = true;
                        }
                        else if ( currentDto.Activity == "Stationary" && activity == "Moving" )
                        {
                            //End it  to maintain contiquity so the pickups and deliveries are retained
                            activityChanged = true;
                        }



                        //we append and clear the current and reset the current to null
                        if ( activityChanged )
                        {
                            // The closing point's time ends this segment, and the same point then
                            // starts the next segment below.
                            currentDto.Duration = plObj.PositionDateTime.Subtract( currentDto.StartDate ).GenerateTimeStamp();
                            returnValue.Add( currentDto );
                            currentDto = null;
                        }
                    }
                    else
                    {
                        //Keep resetting this
                        currentDto.InitialStationaryTimeCheck = DateTime.MaxValue;
                    }
                }

                // catch up
                if ( currentDto == null )
                {
                    // A new segment is seeded from the current accepted position with the activity
                    // just computed. After a Stationary segment closes because of movement, the
                    // new segment is therefore Moving.
                    currentDto = new DeviceLocationsListDto();
                    currentDto.Id = plObj.IdPositionLatLong;
                    currentDto.LocationTime = plObj.PositionDateTime.ToString_SimpleDateTime( timeCultureDto );
                    currentDto.Latitude = plObj.PositionLat;
                    currentDto.Longitude = plObj.PositionLong;
                    currentDto.StartDate = plObj.PositionDateTime;
                    currentDto.Activity = activity; //this works because we have included a point that has start parameters
                    currentDto.IsMoving = isMoving;
                    currentDto.SpeedRaw = plObj.PositionSpeed.GetValueOrDefault( 0 );
                }

                // Only Moving segments collect route points, starting with the point that opened
                // the segment.
                if ( currentDto.IsMoving == true )
                {
                    currentDto.RouteData.AddPoint( decLat, decLong );
                }


                //pointing off the device locations
                plcIdx++;
            }

            // Pods are only handled inside the position loop. With no positions the result is
            // empty, and pods dated at or after the last accepted position are not added.
            if ( currentDto != null && plc.Count > 0 )
            {
                // The end uses the last loaded position, which can be a point dropped by the speed
                // filter. If that date is today by UTC, the end is extended to now, e.g. a last
                // point at 09:15 read at 11:00 gives a Duration ending at 11:00.
                DateTime endTime = plc[plc.Count - 1].PositionDateTime;
                if ( endTime.Date == DateTime.UtcNow.Date )
                {
                    endTime = DateTime.UtcNow;
                }

                currentDto.Duration = endTime.Subtract( currentDto.StartDate ).GenerateTimeStamp();
                returnValue.Add( currentDto );
            }

            return returnValue;
        }

        /// <summary>
        /// Returns a new box around the point when there is no box yet or the point lies outside
        /// the current one on any side.
        /// </summary>
        private static MinMaxCoordinateDto GetNewBounds( decimal latVal, decimal longVal, MinMaxCoordinateDto currentBounds )
        {
            //Determine if we are outside the established range
            if ( currentBounds == null || currentBounds.TopRight.Lat < latVal || currentBounds.TopRight.Lng < longVal ||
                currentBounds.BottomLeft.Lat > latVal || currentBounds.BottomLeft.Lng > longVal )
            {

                // The new box is centred on this point, and the 0.3 margin is passed to MapTools.
                return MapTools.GetBoundingCoords( latVal, longVal, 0.3M );
            }

            // Points on the edge count as inside, since the comparisons are strict, and null means
            // no movement.
            return null;
        }

    }
}
