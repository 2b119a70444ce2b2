using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools.Maps;

namespace DortaNix.Common.TravelSalesAlgorithm
{
    /// <summary>
    /// Plans a driver's run and estimates travel between points without a routing service: distances
    /// are great-circle kms, drive times assume an average speed, and the run visits the nearest
    /// unvisited stop next.
    /// </summary>
    public static class TspProxy
    {
        /// <summary>Average road speed assumed for drive times.</summary>
        private const decimal AverageSpeedKph = 40m;

        /// <summary>
        /// The destination point with its distance (kms) and drive time (minutes) from the source.
        /// </summary>
        public static TspProxyResultPointDto GetDistanceTimeBetweenPoints(LocationCoord source, LocationCoord destination)
        {
            TspProxyResultPointDto point = NewPoint(0, 0, destination, string.Empty, false);
            point.DistanceFromStart = Kms(source, destination);
            point.ApproxArrivalTimeFromStart = Minutes(point.DistanceFromStart);
            return point;
        }

        /// <summary>
        /// Orders the driver's consignments into a run from the driver's home location (the client's
        /// location when the driver has none) and back. A pickup request is visited at its sender,
        /// any other consignment at its receiver. Points come back in SortIndex order: the depot,
        /// the stops, the depot again; stops with no known location follow the run with no times.
        /// Success is false when there is no start or no stop has a location.
        /// </summary>
        public static TspProxyResultDto GetDistancesBetweenPoints(long idClient, long idUser, List<Consignment> consignments)
        {
            TspProxyResultDto result = new TspProxyResultDto();
            LocationCoord depot = UserHelper.GetUserHomeLocation(idUser, idClient);
            if (!HasLocation(depot))
            {
                depot = ClientHelper.GetDefaultClientLocation(idClient, idUser);
            }
            if (!HasLocation(depot))
            {
                result.Success = false;
                return result;
            }
            result.StartLocation = depot;

            List<TspProxyResultPointDto> located = new List<TspProxyResultPointDto>();
            List<TspProxyResultPointDto> unlocated = new List<TspProxyResultPointDto>();
            foreach (Consignment consignment in consignments)
            {
                bool isPickup = consignment.IsPickupRequest.GetValueOrDefault(false);
                long idAddressPoint = (isPickup ? consignment.SenderIdAddressPoint : consignment.ReceiverIdAddressPoint).GetValueOrDefault(0);
                long idSuburb = (isPickup ? consignment.SenderIdSuburb : consignment.ReceiverIdSuburb).GetValueOrDefault(0);
                LocationCoord location = idAddressPoint > 0 ? DataAssistance.AddressPointHelper.GetAddressPointLocation(idAddressPoint, idClient) : null;
                if (!HasLocation(location) && idSuburb > 0)
                {
                    location = SuburbHelper.GetSuburbLocation(idSuburb);
                }
                TspProxyResultPointDto point = NewPoint(consignment.IdConsignment, idAddressPoint, location ?? new LocationCoord(),
                    isPickup ? consignment.SenderName : consignment.ReceiverName, isPickup);
                (HasLocation(location) ? located : unlocated).Add(point);
            }
            if (located.Count == 0)
            {
                result.Success = false;
            }

            result.Points.Add(NewPoint(0, 0, depot, "Depot", false));
            TspProxyResultPointDto last = result.Points[0];
            decimal travelled = 0;
            while (located.Count > 0)
            {
                TspProxyResultPointDto nearest = located[0];
                foreach (TspProxyResultPointDto candidate in located)
                {
                    if (Kms(last, candidate) < Kms(last, nearest))
                    {
                        nearest = candidate;
                    }
                }
                located.Remove(nearest);
                travelled += Kms(last, nearest);
                AddPoint(result, nearest, travelled);
                last = nearest;
            }

            TspProxyResultPointDto home = NewPoint(0, 0, depot, "Depot", false);
            result.TotalDriverDistanceBackToDepot = Kms(last, home);
            result.TotalDriveTimeBackToDepot = Minutes(result.TotalDriverDistanceBackToDepot);
            AddPoint(result, home, travelled + result.TotalDriverDistanceBackToDepot);
            foreach (TspProxyResultPointDto point in unlocated)
            {
                point.SortIndex = result.Points.Count;
                result.Points.Add(point);
            }
            return result;
        }

        private static void AddPoint(TspProxyResultDto result, TspProxyResultPointDto point, decimal distanceFromStart)
        {
            point.SortIndex = result.Points.Count;
            point.DistanceFromStart = distanceFromStart;
            point.ApproxArrivalTimeFromStart = Minutes(distanceFromStart);
            result.Points.Add(point);
        }

        private static TspProxyResultPointDto NewPoint(long idConsignment, long idAddressPoint, LocationCoord location, string title, bool isPickup)
        {
            return new TspProxyResultPointDto(idConsignment)
            {
                IdAddressPoint = idAddressPoint,
                Lat = location.Lat,
                Lng = location.Lng,
                Title = title ?? string.Empty,
                IsPickup = isPickup
            };
        }

        private static bool HasLocation(LocationCoord location)
        {
            return location != null && location.Lat != 0 && location.Lng != 0;
        }

        private static decimal Kms(LocationCoord from, LocationCoord to)
        {
            return (decimal)MapTools.Distance((double)from.Lat, (double)from.Lng, (double)to.Lat, (double)to.Lng, MapDistance.Kms);
        }

        private static decimal Kms(TspProxyResultPointDto from, TspProxyResultPointDto to)
        {
            return (decimal)MapTools.Distance((double)from.Lat, (double)from.Lng, (double)to.Lat, (double)to.Lng, MapDistance.Kms);
        }

        /// <summary>Whole minutes, rounded up, so any distance takes at least a minute.</summary>
        private static int Minutes(decimal kms)
        {
            return (int)Math.Ceiling(kms / AverageSpeedKph * 60m);
        }
    }
}
