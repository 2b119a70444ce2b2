/*
 * Computes travel distance and time between points for rating. The request overload either chains
 * legs through taxi jobs or takes a single leg. Each leg goes to the address-point overload, which
 * resolves coordinates from address points and falls back to suburb locations. The coordinate
 * overload answers from cached DistanceMatrix rows found inside bounding boxes around both ends,
 * in either direction. Otherwise it asks TspProxy and saves the raw answer as a new row. Distances
 * are converted to the client's unit only on the way out, so cached rows hold unconverted values.
 */
using BusinessObjects;
using System;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools.Maps;
using DortaNix.Common.TravelSalesAlgorithm;

namespace DortaNix.Common.DataAssistance
{
    public class DistanceMatrixHelper
    {
        /// <summary>
        /// Sums leg distances and times along a route. With taxi jobs, dstIdAddressPoint and
        /// dstIdSuburb are not used: the route runs from srcIdAddressPoint through each job's
        /// receiver in list order. Example with two jobs and a source that is neither sender nor
        /// receiver: source to sender, sender to job 1 receiver, job 1 to job 2 receiver, then job
        /// 2 to the override if one is given. Any failed leg clears Valid, while valid legs still
        /// add to the totals.
        /// </summary>
        public static DistanceMatrixDto GetDistanceTime(RateServiceRequestDto input, long idClient, long srcIdAddressPoint, long dstIdAddressPoint, long srcIdSuburb, long dstIdSuburb, long idAddressPointDestOverride)
        {
            DistanceMatrixDto result = new DistanceMatrixDto();
            Consignment lastJob = null;
            if (input.TaxiJobs.Count > 0)
            {
                result.Valid = true;

                // A source other than the request's sender or receiver first travels to the
                // sender. That leg replaces result, so its Valid sets the starting validity. The
                // stand-alone lastJob makes the first taxi job start from the sender.
                if (input.TaxiJobs.Count > 0 && srcIdAddressPoint != input.SenderIdAddressPoint && srcIdAddressPoint != input.ReceiverIdAddressPoint)
                {
                    result = GetDistanceTime(idClient, srcIdAddressPoint, input.SenderIdAddressPoint, input.SenderIdSuburb, input.SenderIdSuburb);
                    lastJob = new Consignment();
                    lastJob.ReceiverIdAddressPoint = input.SenderIdAddressPoint;
                    lastJob.ReceiverIdSuburb = input.SenderIdSuburb;
                }

                foreach (Consignment taxijob in input.TaxiJobs)
                {
                    DistanceMatrixDto taxiDistanceTime;
                    // Null receiver ids become 0, which the address-point overload treats as
                    // absent and skips.
                    if (lastJob == null)
                        taxiDistanceTime = GetDistanceTime(idClient, srcIdAddressPoint, taxijob.ReceiverIdAddressPoint ?? 0, input.SenderIdSuburb, taxijob.ReceiverIdSuburb ?? 0);
                    else
                        taxiDistanceTime = GetDistanceTime(idClient, lastJob.ReceiverIdAddressPoint ?? 0, taxijob.ReceiverIdAddressPoint ?? 0, lastJob.ReceiverIdSuburb ?? 0, taxijob.ReceiverIdSuburb ?? 0);

                    // Each job becomes the start of the next leg and, after the loop, of the
                    // override leg.
                    lastJob = taxijob;

                    if (taxiDistanceTime.Valid)
                    {
                        result.Distance += taxiDistanceTime.Distance;
                        result.Time += taxiDistanceTime.Time;

                    }
                    else
                    {
                        result.Valid = false;
                    }
                   

                }
            }
            else
            {
                // Without taxi jobs the route is one direct leg, and lastJob stays null.
                result = GetDistanceTime(idClient, srcIdAddressPoint, dstIdAddressPoint, srcIdSuburb, dstIdSuburb);
            }

            //we have an override given

            if (idAddressPointDestOverride > 0)
            {

                DistanceMatrixDto taxiDistanceTime;
                // lastJob is always set once taxi jobs exist, so the leg from dstIdAddressPoint is
                // only used on the single-leg route.
                if (lastJob != null)
                {
                    taxiDistanceTime = GetDistanceTime(idClient, lastJob.ReceiverIdAddressPoint ?? 0, idAddressPointDestOverride, lastJob.ReceiverIdSuburb ?? 0, lastJob.ReceiverIdSuburb ?? 0);
                }
                else
                {
                    taxiDistanceTime = GetDistanceTime(idClient, dstIdAddressPoint, idAddressPointDestOverride, dstIdSuburb, dstIdSuburb);
                }

                // A failed override leg marks the whole total invalid.
                if (taxiDistanceTime.Valid)
                {
                    result.Distance += taxiDistanceTime.Distance;
                    result.Time += taxiDistanceTime.Time;

                }
                else
                {
                    result.Valid = false;
                }

            }


            return result;
        }


        /// <summary>
        /// Resolves both ends to coordinates and measures between them. An address point id above
        /// zero is looked up first. A missing point, or one with a zero latitude or longitude,
        /// falls back to the suburb location when that id is above zero. If either end is still
        /// unresolved, the fresh DistanceMatrixDto is returned untouched and no lookup or remote
        /// call is made.
        /// </summary>
        public static DistanceMatrixDto GetDistanceTime(long idClient, long srcIdAddressPoint, long dstIdAddressPoint, long srcIdSuburb, long dstIdSuburb)
        {

            DistanceMatrixDto result = new DistanceMatrixDto();
            LocationCoord srcCoord = null;
            LocationCoord dstCoord = null;

            if (srcIdAddressPoint > 0)
            {
                srcCoord = AddressPointHelper.GetAddressPointLocation(srcIdAddressPoint, idClient);
            }

            if (dstIdAddressPoint > 0)
            {
                dstCoord = AddressPointHelper.GetAddressPointLocation(dstIdAddressPoint, idClient);
            }

            if (srcCoord == null || srcCoord.Lat == 0 || srcCoord.Lng == 0)
            {
                if (srcIdSuburb > 0)
                {
                    srcCoord = SuburbHelper.GetSuburbLocation(srcIdSuburb);
                }

            }

            if (dstCoord == null || dstCoord.Lat == 0 || dstCoord.Lng == 0)
            {
                if (dstIdSuburb > 0)
                {
                    dstCoord = SuburbHelper.GetSuburbLocation(dstIdSuburb);
                }
            }

            if (srcCoord != null && dstCoord != null && srcCoord.Lat != 0 && srcCoord.Lng != 0 && dstCoord.Lat != 0 && dstCoord.Lng != 0)
            {
                result = GetDistanceTime(idClient, srcCoord.Lat, srcCoord.Lng, dstCoord.Lat, dstCoord.Lng);
            }

            return result;


        }


        /// <summary>
        /// Measures between two coordinates. Errors anywhere are logged and the result built so far
        /// is returned. A failure after Valid is set, such as in the cache Save, therefore still
        /// returns a valid result.
        /// </summary>
        public static DistanceMatrixDto GetDistanceTime(long idClient, decimal srcLat, decimal srcLng, decimal dstLat, decimal dstLng)
        {
            DistanceMatrixDto result = new DistanceMatrixDto();
            try
            {
                // For this one client the answer is straight-line kilometres from MapTools scaled
                // by 1.1, e.g. 10 km gives 11. The cache, TspProxy and ConvertToClientUom are all
                // skipped.
                if (idClient == Consts.AllaRoIdClient)
                {
                    var clientSetup = ClientHelper.GetClientSetupSettings(idClient, idClient);

                    result.Distance = Convert.ToDecimal(MapTools.Distance(srcLat.ToString(), srcLng.ToString(),
                    dstLat.ToString(), dstLng.ToString(), MapDistance.Kms)) * Convert.ToDecimal(1.1);

                    result.Valid = true;
                    return result;
                }

                decimal distanceOffset = 1;
                // Boxes of offset 1 around each end let nearby cached pairs match without exact
                // coordinates.
                var srcBoudingBox = MapTools.GetBoundingCoords(srcLat, srcLng, distanceOffset);
                var dstBoundingBox = MapTools.GetBoundingCoords(dstLat, dstLng, distanceOffset);

                var distanceMatrixQuery = new DistanceMatrixQuery();
                // The two And groups match a cached row in its stored direction or reversed, so a
                // row saved for A to B also answers B to A.
                distanceMatrixQuery.Where(
                    (distanceMatrixQuery.Or(

                    (distanceMatrixQuery.And(
                    distanceMatrixQuery.DistanceMatrixSrcLat.LessThanOrEqual(srcBoudingBox.TopRight.Lat),
                    distanceMatrixQuery.DistanceMatrixSrcLat.GreaterThanOrEqual(srcBoudingBox.BottomLeft.Lat),
                    distanceMatrixQuery.DistanceMatrixSrcLng.LessThanOrEqual(srcBoudingBox.TopRight.Lng),
                    distanceMatrixQuery.DistanceMatrixSrcLng.GreaterThanOrEqual(srcBoudingBox.BottomLeft.Lng),
                    distanceMatrixQuery.DistanceMatrixDstLat.LessThanOrEqual(dstBoundingBox.TopRight.Lat),
                    distanceMatrixQuery.DistanceMatrixDstLat.GreaterThanOrEqual(dstBoundingBox.BottomLeft.Lat),
                    distanceMatrixQuery.DistanceMatrixDstLng.LessThanOrEqual(dstBoundingBox.TopRight.Lng),
                    distanceMatrixQuery.DistanceMatrixDstLng.GreaterThanOrEqual(dstBoundingBox.BottomLeft.Lng)
                    )),
                     (distanceMatrixQuery.And(
                     distanceMatrixQuery.DistanceMatrixSrcLat.LessThanOrEqual(dstBoundingBox.TopRight.Lat),
                    distanceMatrixQuery.DistanceMatrixSrcLat.GreaterThanOrEqual(dstBoundingBox.BottomLeft.Lat),
                    distanceMatrixQuery.DistanceMatrixSrcLng.LessThanOrEqual(dstBoundingBox.TopRight.Lng),
                    distanceMatrixQuery.DistanceMatrixSrcLng.GreaterThanOrEqual(dstBoundingBox.BottomLeft.Lng),
                    distanceMatrixQuery.DistanceMatrixDstLat.LessThanOrEqual(srcBoudingBox.TopRight.Lat),
                    distanceMatrixQuery.DistanceMatrixDstLat.GreaterThanOrEqual(srcBoudingBox.BottomLeft.Lat),
                    distanceMatrixQuery.DistanceMatrixDstLng.LessThanOrEqual(srcBoudingBox.TopRight.Lng),
                    distanceMatrixQuery.DistanceMatrixDstLng.GreaterThanOrEqual(srcBoudingBox.BottomLeft.Lng)
                    ))


                    )));

                DistanceMatrixCollection distCol = new DistanceMatrixCollection();
                distCol.Load(distanceMatrixQuery);

                if (distCol.Count > 0)
                {
                    // The first loaded row is used; the query sets no ordering among several
                    // matching rows.
                    result.Time = distCol[0].DistanceMatrixTimeMins;
                    // Cached distances are stored unconverted, so conversion is applied on every
                    // read.
                    result.Distance = DistanceMatrixHelper.ConvertToClientUom(idClient, distCol[0].DistanceMatrixDistance);
                    result.Valid = true;
                    return result;
                }

                var p = TspProxy.GetDistanceTimeBetweenPoints(new LocationCoord(srcLat, srcLng), new LocationCoord(dstLat, dstLng));

                // An answer is used and cached only if both its time and its distance are
                // positive; otherwise the result stays as created.
                if (p.ApproxArrivalTimeFromStart > 0 && p.DistanceFromStart > 0)
                {
                    result.Time = p.ApproxArrivalTimeFromStart;
                    result.Distance = ConvertToClientUom(idClient, p.DistanceFromStart);
                    result.Valid = true;

                    DistanceMatrix dist = new DistanceMatrix();
                    dist.DistanceMatrixSrcLat = srcLat;
                    dist.DistanceMatrixSrcLng = srcLng;
                    dist.DistanceMatrixDstLat = dstLat;
                    dist.DistanceMatrixDstLng = dstLng;
                    // The raw TspProxy distance is saved before unit conversion, so rows stay in
                    // the unit TspProxy returns whichever client asked.
                    dist.DistanceMatrixDistance = p.DistanceFromStart;
                    dist.DistanceMatrixTimeMins = p.ApproxArrivalTimeFromStart;
                    dist.Save();
                }


            }
            catch (Exception ex)
            {
                ExceptionExtensions.Log(ex);

            }

            return result;
        }

        /// <summary>
        /// Converts a kilometre value to the client's default travel unit, reading client setup on
        /// each call. Miles multiply by 0.621371, e.g. 10 becomes 6.21371. Km and any other unit
        /// return the value unchanged.
        /// </summary>
        public static decimal ConvertToClientUom(long idClient, decimal val)
        {
            var clientSetup = ClientHelper.GetClientSetupSettings(idClient, idClient);

            switch (clientSetup.DefaultTravelDistanceUom)
            {
                case DistanceUom.Km:
                    return val;
                case DistanceUom.mile:
                    return val * (decimal)0.621371;
                default:
                    return val;
            }
        }
    }
}
