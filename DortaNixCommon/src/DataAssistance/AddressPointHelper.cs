/*
 * Finds, creates and maintains a client's address point records. It matches a name and address
 * against stored points, refreshes their contact, special-instruction, lookup-code and
 * per-customer history, and resolves their coordinates and headport zone. LookupIdAddressPoint is
 * the main path: its overloads fill in defaults down to one worker, which either updates the best
 * existing match or falls through to CreateAddressPoint, and both then feed
 * CheckAddressPointCustomerHistory. Contact changes pass through CheckContactInfo, which archives
 * the old contact with CheckIfDetailsNeedArchive before overwriting it. GetAddressPoint and
 * GetAddressPointLocation read through a shared global cache keyed by point id and client id, and
 * CheckAddressPointLocationFromPreviousPod moves a point to the average of past POD GPS readings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using System.Data;
using DortaNix.Common.Tools.Maps;
using DataAccess;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Mixes static helpers with instance methods; the instance methods keep no fields, so an
    /// instance serves only as the entry point for the lookup, contact and history updates.
    /// </summary>
    public class AddressPointHelper
    {
        #region Pipe
        /// <summary>
        /// Returns the location type for a residential flag value
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static LocationType ConvertResidentialStringToLocationType(string val)
        {
            // val must be non-null, since ToLower is called on it directly; lowercasing makes the
            // checks below ignore case.
            val = val.ToLower();

            //Flag ones we know explictly are locations

            if (val.Contains("y") || val.Contains("t") || val.Contains("res"))
            {
                return LocationType.Residential;
            }

            // Anything not flagged is left Unknown rather than marked as non-residential.
            return LocationType.Unknown;
        }

        /// <summary>
        /// Updates the AddressPoint Lat and long
        /// </summary>
        /// <param name="idAddressPoint"></param>
        /// <param name="lat"></param>
        /// <param name="lng"></param>
        /// <returns></returns>
        public static bool UpdateAddressPointLatLong(long idAddressPoint, decimal lat, decimal lng)
        {
            // Any exception from the load or the save is logged and turned into a false result;
            // true means Save returned without throwing.
            try
            {
                AddressPoint ap = new AddressPoint();
                // The result of LoadByPrimaryKey is not checked, so the fields below are set and
                // saved whatever the load returned.
                ap.LoadByPrimaryKey(idAddressPoint);

                // Coordinates are stored as strings through decimal.ToString, which uses the
                // current culture's number format.
                ap.AddressPointLat = lat.ToString();
                ap.AddressPointLong = lng.ToString();
                // ForcedOverride is not one of the five accuracy values named in the guard of
                // CheckAddressPointLocationFromPreviousPod.
                ap.AddressPointLocationAccuracy = AddressPointLocationAccuracy.ForcedOverride.ToInt();
                ap.Save();

                return true;
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return false;
        }

        /// <summary>
        /// Returns the AddressPoint for the Driver when accepting
        /// </summary>
        /// <param name="idUser">The idUser.</param>
        /// <param name="idClient">The idClient.</param>
        /// <returns></returns>
        public static long GetDriverIdAddressPoint(long idUser, long idClient)
        {
            // Resolution runs from the user's headport zone, to the client's first headport zone
            // as a fallback, to that zone's address point (the seed), and then to a per-driver
            // copy of the seed, which is found or created below. If either lookup fails to give a
            // positive id, the method returns 0.
            UserHelper uh = new UserHelper();
            // This variable holds a zone id: it is compared with IdZone values and later passed to
            // GetZoneIdAddressPoint as one.
            long idAddressPointId = uh.GetLoginUserHeadportIdZone(idUser, idClient);
            string username = uh.GetLoginUserName(idUser);

            if (idAddressPointId <= 0)
            {
                //if no location been set, get the ClientHeadport list anget first result
                ZoneCollection zc = ZoneHelper.GetClientHeadportCollection(idClient);
                // Only the first zone in the client's headport list is used; with none, the id
                // stays at or below 0 and the method returns 0.
                if (zc.Count > 0)
                {
                    idAddressPointId = zc[0].IdZone;
                }
            }
            if (idAddressPointId <= 0)
            {
                return 0;
            }
            long headportIdAddressPoint = ZoneHelper.GetZoneIdAddressPoint(idClient, idAddressPointId);
            if (headportIdAddressPoint <= 0)
            {
                return 0;
            }

            AddressPoint apSeed = new AddressPoint();
            // The seed supplies the suburb, the first address line and the coordinates for both
            // the search below and any new copy.
            apSeed.LoadByPrimaryKey(headportIdAddressPoint);

            AddressPointQuery apq = new AddressPointQuery();
            // A driver's point is identified by the seed's suburb (0 if the seed has none), the
            // driver's login name as the point name, the client, the seed's first address line and
            // the fixed second line "Equipment Control".
            apq.Where(apq.IdSuburb == apSeed.IdSuburb.GetValueOrDefault(0),
                apq.AddressPointName == username,
                apq.IdClient == idClient,
                apq.AddressPoint == apSeed.AddressPoint,
                apq.AddressPoint2 == "Equipment Control"
                );
            // Newest first, so if several copies exist the one with the highest id is returned.
            apq.OrderBy(apq.IdAddressPoint.Descending);
            AddressPointCollection apc = new AddressPointCollection();
            apc.Load(apq);

            if (apc.Count > 0)
            {
                return apc[0].IdAddressPoint;
            }
            else
            {
                //need to create matching driver AddressPoint for future use
                AddressPoint ap = new AddressPoint();
                // The copy sets every field the search above filters on, so the next call for this
                // driver finds it instead of creating another.
                ap.AddressPointName = username;
                ap.AddressPoint = apSeed.AddressPoint;
                ap.AddressPoint2 = "Equipment Control";
                ap.IdSuburb = apSeed.IdSuburb;
                ap.IdClient = idClient;
                ap.AddressPointLat = apSeed.AddressPointLat;
                ap.AddressPointLong = apSeed.AddressPointLong;
                ap.AddressPointCreatedDate = DateTime.UtcNow;
                // Created disabled, so LookupIdAddressPoint and GetAddressPointCollectionByCode,
                // which only consider enabled points, do not return it.
                ap.AddressPointEnabled = false;
                // Status is Complete and the seed's coordinates are copied, unlike
                // CreateAddressPoint, which marks new points as pending a lat/long lookup.
                ap.AddressPointExtraStatus = AddressPointExtraStatus.Complete.ToInt();
                ap.Save();

                return ap.IdAddressPoint;
            }
        }

        public static void CheckAddressPointLocationFromPreviousPod(long idAddressPoint)
        {
            // Exits quietly when the point does not load; any exception is logged and not
            // rethrown.
            try
            {
                AddressPoint ap = new AddressPoint();
                if (!ap.LoadByPrimaryKey(idAddressPoint))
                {
                    return;
                }
                // Points whose accuracy is one of these five values are left as they are; a null
                // accuracy counts as 0 and so goes ahead. Both POD-average values are in the list,
                // so a point averaged once is not averaged again here.
                if (ap.AddressPointLocationAccuracy.GetValueOrDefault(0) != AddressPointLocationAccuracy.GisgraphyExact.ToInt()
                    && ap.AddressPointLocationAccuracy.GetValueOrDefault(0) != AddressPointLocationAccuracy.GoogleExact.ToInt()
                    && ap.AddressPointLocationAccuracy.GetValueOrDefault(0) != AddressPointLocationAccuracy.UserManuallyAdjusted.ToInt()
                    && ap.AddressPointLocationAccuracy.GetValueOrDefault(0) != AddressPointLocationAccuracy.AverageOfPodGps.ToInt()
                    && ap.AddressPointLocationAccuracy.GetValueOrDefault(0) != AddressPointLocationAccuracy.AverageOfPodBeforeGoogleAccuracy.ToInt())
                {
                    //to stop over writing
                    ConsignmentQuery cq = new ConsignmentQuery("q");
                    // The aliases "q" and "q2" name the outer query and the subquery. This first
                    // pass collects the PODs of consignments delivered to the point whose pickup
                    // flag is false or null.
                    ConsignmentPodQuery cpq = new ConsignmentPodQuery("q2");
                    cq.Select(cq.IdConsignment);
                    cq.Where(cq.ReceiverIdAddressPoint == idAddressPoint);

                    cpq.Where(cpq.IdConsignment.In(cq), cpq.Or(cpq.ConsignmentPodPickupRelated == false, cpq.ConsignmentPodPickupRelated.IsNull()));

                    ConsignmentPodCollection cpc = new ConsignmentPodCollection();
                    cpc.Load(cpq);
                    List<ConsignmentPod> podList = new List<ConsignmentPod>();
                    foreach (ConsignmentPod cp in cpc)
                    {
                        podList.Add(cp);
                    }

                    // The second pass collects PODs flagged as pickup on consignments sent from
                    // the point, so readings from both ends of its traffic count. Fresh query
                    // objects are built for it instead of reusing the first pair.
                    cq = new ConsignmentQuery("q");
                    cpq = new ConsignmentPodQuery("q2");
                    cq.Select(cq.IdConsignment);
                    cq.Where(cq.SenderIdAddressPoint == idAddressPoint);

                    cpq.Where(cpq.IdConsignment.In(cq), cpq.ConsignmentPodPickupRelated == true);

                    ConsignmentPodCollection cpcPic = new ConsignmentPodCollection();
                    cpcPic.Load(cpq);

                    foreach (ConsignmentPod cp in cpcPic)
                    {
                        podList.Add(cp);
                    }

                    List<LocationCoord> locList = new List<LocationCoord>();
                    foreach (ConsignmentPod cp in podList)
                    {
                        // A reading counts only if its read time is within five minutes either
                        // side of the POD time and both coordinate strings are non-empty. Example:
                        // a POD at 10:00 with a read at 09:57 passes, while a read at 09:54 fails.
                        // A null read time becomes DateTime.MinValue in the first test, which then
                        // fails for any POD dated more than five minutes after DateTime.MinValue.
                        if (cp.ConsignmentPodDate <= cp.ConsignmentPodLatLongReadTime.GetValueOrDefault(DateTime.MinValue).AddMinutes(5)
                            && cp.ConsignmentPodDate >= cp.ConsignmentPodLatLongReadTime.GetValueOrDefault(DateTime.MaxValue).AddMinutes(-5)
                            && cp.ConsignmentPodLat != string.Empty && cp.ConsignmentPodLong != string.Empty)
                        {
                            LocationCoord lc = new LocationCoord(cp.ConsignmentPodLat, cp.ConsignmentPodLong);
                            // A coordinate of exactly 0 on either axis is dropped, so it cannot
                            // pull the average.
                            if (lc.Lat != 0 && lc.Lng != 0)
                            {
                                locList.Add(lc);
                            }
                        }
                    }

                    // Plain arithmetic means of latitude and longitude, computed in decimal.
                    decimal runningTotalLat = 0;
                    decimal runningTotalLng = 0;

                    foreach (LocationCoord lc in locList)
                    {
                        runningTotalLat += lc.Lat;
                        runningTotalLng += lc.Lng;
                    }

                    // With no usable readings, nothing is written, not even a note.
                    if (locList.Count > 0)
                    {
                        decimal avgLat = runningTotalLat / locList.Count;
                        decimal avgLng = runningTotalLng / locList.Count;
                        bool failed = false;
                        double maxFailedDistance = 0;
                        // Every reading must lie within 1 km of the mean; one outlier fails the
                        // whole set, and the largest such distance is kept for the note. Example:
                        // readings 0.2, 0.4 and 1.3 km from the mean fail with maxFailedDistance
                        // 1.3. A NaN distance is not treated as a failure.
                        foreach (LocationCoord lc in locList)
                        {

                            double dist = MapTools.Distance((double)lc.Lat, (double)lc.Lng, (double)avgLat, (double)avgLng, MapDistance.Kms);
                            if (!double.IsNaN(dist) && dist > 1)
                            {
                                failed = true;
                                if (maxFailedDistance < dist)
                                {
                                    maxFailedDistance = dist;
                                }
                            }
                        }

                        if (!failed)
                        {
                            //check the difference from the current saved locaction.  If < 500m leave

                            double dist = MapTools.Distance(ap.AddressPointLat, ap.AddressPointLong, avgLat.ToString(), avgLng.ToString(), MapDistance.Kms);
                            // A point with no saved coordinates gets a forced distance of 1 km,
                            // which lies inside the 0.5 to 25 km window below, so such a point
                            // always takes the average.
                            if (ap.AddressPointLat == string.Empty || ap.AddressPointLong == string.Empty)
                            {
                                dist = 1;
                            }
                            // The point moves only when the mean is more than 500 m but less than
                            // 25 km from its saved position. A closer or farther mean, or a NaN
                            // distance, keeps the saved coordinates and only writes a note with
                            // the distance.
                            if (!double.IsNaN(dist) && dist > 0.5 && dist < 25)
                            {
                                // The pre-average coordinates are copied to the original fields
                                // only when no original is recorded yet, so a later move here does
                                // not overwrite the first saved position.
                                if (ap.AddressPointOrginalLat == string.Empty || ap.AddressPointOrginalLong == string.Empty)
                                {
                                    ap.AddressPointOrginalLat = ap.AddressPointLat;
                                    ap.AddressPointOrginalLong = ap.AddressPointLong;
                                }
                                ap.AddressPointLat = avgLat.ToString();
                                ap.AddressPointLong = avgLng.ToString();
                                ap.AddressPointLatLongNotes = "Average Point Set";
                                // A point with no accuracy set (0) is marked as averaged before
                                // any geocoder accuracy; a point with any other unprotected
                                // accuracy is marked AverageOfPodGps.
                                if (ap.AddressPointLocationAccuracy.GetValueOrDefault(0) == 0)
                                {
                                    ap.AddressPointLocationAccuracy = AddressPointLocationAccuracy.AverageOfPodBeforeGoogleAccuracy.ToInt();
                                }
                                else
                                {
                                    ap.AddressPointLocationAccuracy = AddressPointLocationAccuracy.AverageOfPodGps.ToInt();
                                }

                                ap.AddressPointExtraStatus = AddressPointExtraStatus.Complete.ToInt();
                            }
                            else
                            {
                                ap.AddressPointLatLongNotes = "Average Point " + dist + "kms from saved value, so left";
                            }
                        }
                        else
                        {
                            ap.AddressPointLatLongNotes = "Failed Average Point, diff " + maxFailedDistance + "kms found";
                        }

                        // Saved on every path that had readings, so a failed or skipped average
                        // still records its note.
                        ap.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Returns a LocationCood for an address point
        /// Returns a Blank object if its can't locate
        /// </summary>
        /// <returns>The location of the address point.</returns>
        public static LocationCoord GetAddressPointLocation(long idAddressPoint, long idClient)
        {
            // The key joins the point id and the client id: for example, point 42 for client 7
            // gives "42_7". The same point asked for under another client is therefore cached
            // separately.
            string cacheKey = string.Format("{0}_{1}", idAddressPoint, idClient);
            object cacheResult = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAddressPointLocation, cacheKey);
            if (cacheResult != null && cacheResult is LocationCoord)
            {
                return (LocationCoord)cacheResult;
            }

            // GetAddressPoint returns null when the id is not positive, when the point belongs to
            // another client, or when loading throws.
            AddressPoint ap = GetAddressPoint(idAddressPoint, idClient);
            // Exact path: the saved coordinates, plus suburb, state, postcode and country from the
            // suburb record, and an address joined from both address lines.
            if (ap != null
                && ap.AddressPointLat != string.Empty
                && ap.AddressPointLong != string.Empty)
            {
                LocationCoord lc = new LocationCoord(ap.AddressPointLat, ap.AddressPointLong);
                Suburbs s = SuburbHelper.GetSuburb(ap.IdSuburb.GetValueOrDefault(0));
                if (s != null)
                {
                    lc.Suburb = s.Suburb;
                    lc.State = s.State;
                    lc.Postcode = s.Postcode;
                    lc.Country = CountryHelper.GetCountryName(s.IdCountry.GetValueOrDefault(0));
                }
                lc.Address = ap.AddressPoint;
                // A space separates the lines only when the first line is non-empty: "12 Main St"
                // and "Unit 3" give "12 Main St Unit 3", while an empty first line gives "Unit 3".
                if (ap.AddressPoint2 != string.Empty)
                {
                    lc.Address = lc.Address + (lc.Address == string.Empty ? "" : " ") + ap.AddressPoint2;
                }
                // Only successful results are cached, for 120 in the cache's own unit; a blank
                // result is recomputed on every call.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetAddressPointLocation, lc, 120, cacheKey);
                return lc;
            }
            if (ap != null)
            {
                // Fallback when the coordinates are missing: if the point has a suburb, the
                // suburb's location is returned, flagged as not exact.
                if (ap.IdSuburb.GetValueOrDefault(0) > 0)
                {
                    LocationCoord lc = SuburbHelper.GetSuburbLocation(ap.IdSuburb.GetValueOrDefault(0));
                    Suburbs s = SuburbHelper.GetSuburb(ap.IdSuburb.GetValueOrDefault(0));
                    if (s != null)
                    {
                        lc.Suburb = s.Suburb;
                        lc.State = s.State;
                        lc.Postcode = s.Postcode;
                        lc.Country = CountryHelper.GetCountryName(s.IdCountry.GetValueOrDefault(0));
                    }
                    lc.ExactLocation = false;
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetAddressPointLocation, lc, 120, cacheKey);
                    return lc;
                }

            }

            // When there is no point, or it has no coordinates and no suburb, a blank
            // LocationCoord is returned and not cached.
            return new LocationCoord();
        }

        public static string GetAddressPointTitle(long idAddressPoint, long idClient)
        {
            AddressPoint ap = new AddressPoint();
            // A point belonging to another client yields an empty title, the same as a missing
            // point.
            if (!ap.LoadByPrimaryKey(idAddressPoint) || ap.IdClient.GetValueOrDefault(0) != idClient)
            {
                return string.Empty;
            }
            return GetAddressPointTitle(ap);
        }

        public static string GetAddressPointTitle(AddressPoint ap)
        {
            if (ap == null)
            {
                return string.Empty;
            }
            // The point name and the suburb display name, separated by one space; a missing suburb
            // is passed as id 0.
            return string.Format("{0} {1}", ap.AddressPointName, SuburbHelper.GetSuburbDisplayName(ap.IdSuburb.GetValueOrDefault(0)));
        }

        /// <summary>
        /// Returns an AddressPointCollection for the specified search
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="autoCompleteCode"></param>
        /// <param name="customerIdClient"></param>
        /// <returns></returns>
        public static AddressPointCollection GetAddressPointCollectionByCode(long idClient, string autoCompleteCode, long customerIdClient)
        {
            // Exact match on the trimmed lookup code among the client's enabled points;
            // autoCompleteCode must be non-null because it is trimmed first.
            AddressPointQuery apq = new AddressPointQuery();
            apq.Where(apq.IdClient.Equal(idClient),
                apq.AddressPointEnabled.Equal(true),
                apq.AddressPointLookupCode.Equal(autoCompleteCode.Trim())
                );

            AddressPointCollection apc = new AddressPointCollection();
            apc.Load(apq);
            return apc;
        }

        public static AddressPointCollection GetAddressPointListSearch(long idClient, string searchValue)
        {
            // Splits the search text on spaces; with no tokens, an empty collection is returned
            // without querying.
            List<string> tokens = searchValue.Tokenize(new char[] { ' ' });
            AddressPointCollection apc = new AddressPointCollection();
            if (tokens.Count <= 0)
            {
                return apc;
            }
            AddressPointQuery apq = new AddressPointQuery();

            System.Text.StringBuilder where = new System.Text.StringBuilder();
            where.Append(string.Format("IdClient = {0} and (", idClient));
            int count = 0;
            // Each token matches when it is a prefix term in the full-text search over the name,
            // both address lines and the last contact name. It also matches when it is a prefix of
            // a suburb name that is unrestricted or limited to this client.
            foreach (string t in tokens)
            {
                // Single quotes are doubled and double quotes removed, because each token is
                // embedded inside a single-quoted SQL literal and, for the full-text term, inside
                // double quotes. Example: O'Brien becomes O''Brien.
                string safeToken = t.Replace("'", "''").Replace("\"", string.Empty);
                // Tokens are joined with AND: "smith north" returns only points matching both
                // tokens.
                if (count > 0)
                {
                    where.Append(" and ");
                }
                where.Append(string.Format("(contains ((AddressPointName, AddressPoint, AddressPoint2, AddressPointLastContactName), '\"{0}*\"')", safeToken));
                where.Append(string.Format(" or IdSuburb in (Select IdSuburb from Suburbs where suburb like '{0}%' and (LimitIdClient is null or LimitIdClient = {1})))", safeToken, idClient));
                count++;
            }

            where.Append(")");
            //These lines remove all results that have a parent address point ONLY if that clicent and record have the link setup.
            where.Append(string.Format(" and (IdAddressPoint not in (Select IdAddressPoint from AddressPointLink where IdClient = {0})", idClient));
            where.Append(string.Format(" or IdAddressPoint in (Select ParentIdAddressPoint from AddressPointLink where IdClient = {0}))", idClient));

            // The where text is passed raw inside angle brackets. The link clause keeps points
            // that have no AddressPointLink row for this client, plus any that appear there as a
            // parent.
            apq.Where("<" + where.ToString() + ">");
            // Returns the first page of 25 results, most recently used first.
            apq.es.PageNumber = 1;
            apq.es.PageSize = 25;
            apq.OrderBy(apq.AddressPointLastUsed.Descending);
            apc.Load(apq);
            return apc;
        }

        public static AddressPoint GetAddressPoint(long idAddressPoint, long idClient)
        {
            // Non-positive ids return null without touching the cache or the database.
            if (idAddressPoint <= 0)
            {
                return null;
            }
            try
            {
                string key = idAddressPoint.ToString() + "_" + idClient.ToString();
                // Points are cached under the GetPreviousReceiverNames key group with an
                // "id_client" key such as "42_7", separate from the GetAddressPointLocation group.
                object cacheResult = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetPreviousReceiverNames, key);
                if (cacheResult != null && cacheResult is AddressPoint)
                {
                    return (AddressPoint)cacheResult;
                }

                AddressPointQuery apq = new AddressPointQuery();
                // The query is routed to the database group assigned to the client, like the other
                // reads and writes in this class that call ForceDataBaseGroup.
                apq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                // Filtering on the client as well as the id means a point owned by another client
                // returns null.
                apq.Where(apq.IdAddressPoint == idAddressPoint, apq.IdClient == idClient);

                AddressPointCollection apc = new AddressPointCollection();
                apc.Load(apq);

                if (apc.Count > 0)
                {
                    // Only found points are cached; misses and exceptions return null and are
                    // looked up again on the next call.
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetPreviousReceiverNames, apc[0], 120, key);
                    return apc[0];
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return null;
        }

        public void CheckContactInfo(long idAddressPoint, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, DateTime? closeTime)
        {
            AddressPoint ap = new AddressPoint();
            // Does nothing when the point does not load; otherwise applies the contact rules using
            // the point's own client and saves the point.
            if (ap.LoadByPrimaryKey(idAddressPoint))
            {
                CheckContactInfo(ap, contactName, contactPhone, contactEmail, specialInstr, isPickupTrigger, closeTime, ap.IdClient.GetValueOrDefault(0));

                ap.Save();
            }
        }

        private void CheckContactInfo(AddressPoint ap, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, DateTime? closeTime, long idClient)
        {
            // Any difference in phone, name or email replaces all three, after the old trio is
            // archived. The archive must run first because it reads the values about to be
            // overwritten. The comparison is exact, so a change only in case or spacing still
            // counts.
            if (ap.AddressPointLastContactPhone != contactPhone ||
              ap.AddressPointLastContactName != contactName ||
              ap.AddressPointLastContactEmail != contactEmail)
            {
                CheckIfDetailsNeedArchive(ap);
                ap.AddressPointLastContactEmail = contactEmail;
                ap.AddressPointLastContactName = contactName;
                ap.AddressPointLastContactPhone = contactPhone;
            }
            // Special instructions go to the pickup or the delivery field according to the trigger
            // flag. A null flag leaves both fields alone, as does the client's
            // IgnoreSpecialInstAddressUpdate setting; missing settings are treated as not
            // ignoring.
            if (isPickupTrigger.HasValue)
            {
                ClientSetupSettingsDto clientSetupSettingsDto = ClientHelper.GetClientSetupSettings(idClient, idClient);
                if (clientSetupSettingsDto == null || !clientSetupSettingsDto.IgnoreSpecialInstAddressUpdate)
                {
                    if (isPickupTrigger.Value)
                    {
                        ap.AddressPointLastSpecialInstructionsPickup = specialInstr;
                    }
                    else
                    {
                        ap.AddressPointLastSpecialInstructionsDelivery = specialInstr;
                    }
                }
            }

            // Three cases: null clears the close time, DateTime.MinValue leaves it unchanged (the
            // default the shortest LookupIdAddressPoint overload passes), and any other value
            // replaces it.
            if (closeTime.HasValue)
            {
                if (closeTime.Value != DateTime.MinValue)
                {
                    ap.AddressPointLastCloseTime = closeTime.Value;
                }
            }
            else
            {
                ap.AddressPointLastCloseTime = null;
            }

            // Non-empty emails are also recorded in the email lookup for the point's client. The
            // point is not saved here; the callers save it.
            if (contactEmail != null && contactEmail != string.Empty)
            {
                EmailAddressLookupHelper.AddEmailAddress(ap.IdClient.GetValueOrDefault(0), 0, contactEmail);
            }
        }

        public long LookupIdAddressPoint(string name, string address1, string address2, long idSuburb, long idClient,
            bool recordLastUsed, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, List<long> customerIdClientList)
        {
            // Defaults the close time to DateTime.MinValue, which leaves the stored close time as
            // it is, and the location type to Unknown, which leaves the stored type unchanged on a
            // match.
            return LookupIdAddressPoint(name, address1, address2, idSuburb, idClient, recordLastUsed, contactName,
                contactPhone, contactEmail, specialInstr, isPickupTrigger, customerIdClientList, DateTime.MinValue, LocationType.Unknown);
        }

        public long LookupIdAddressPoint(string name, string address1, string address2, long idSuburb, long idClient,
            bool recordLastUsed, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, List<long> customerIdClientList, DateTime? closeTime,
            LocationType locationType)
        {
            // Defaults to no autocomplete code, so the candidate search is not filtered by code.
            return LookupIdAddressPoint(name, address1, address2, idSuburb, idClient, recordLastUsed, contactName,
                contactPhone, contactEmail, specialInstr, isPickupTrigger, customerIdClientList, closeTime, locationType,
                string.Empty);
        }

        public long LookupIdAddressPoint(string name, string address1, string address2, long idSuburb, long idClient,
            bool recordLastUsed, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, List<long> customerIdClientList, DateTime? closeTime,
            LocationType locationType, string autocompleteCode)
        {
            // Defaults to no update-only code.
            return LookupIdAddressPoint(name, address1, address2, idSuburb, idClient, recordLastUsed, contactName,
                contactPhone, contactEmail, specialInstr, isPickupTrigger, customerIdClientList, closeTime, locationType,
                autocompleteCode, string.Empty);
        }

        public long LookupIdAddressPoint(string name, string address1, string address2, long idSuburb, long idClient,
            bool recordLastUsed, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, List<long> customerIdClientList, DateTime? closeTime,
            LocationType locationType, string autocompleteCode, string autoCompleteCodeUpdateOnly)
        {
            // "NOUPDATE" is the sentinel that leaves the sales group untouched on both the update
            // path and the create path.
            return LookupIdAddressPoint(name, address1, address2, idSuburb, idClient, recordLastUsed, contactName,
                contactPhone, contactEmail, specialInstr, isPickupTrigger, customerIdClientList, closeTime, locationType,
                autocompleteCode, autoCompleteCodeUpdateOnly, "NOUPDATE");
        }

        public long LookupIdAddressPoint(string name, string address1, string address2, long idSuburb, long idClient,
            bool recordLastUsed, string contactName, string contactPhone, string contactEmail,
            string specialInstr, bool? isPickupTrigger, List<long> customerIdClientList, DateTime? closeTime,
            LocationType locationType, string autocompleteCode, string autoCompleteCodeUpdateOnly, string addressGrouping)
        {
            // Returns the id of a matching or newly created point. It returns 0 when the name is
            // empty, when the suburb is not positive, when nothing matches and recordLastUsed is
            // false, or when an exception is logged.
            try
            {
                // Nulls become empty strings so the empty checks, the address concatenation and
                // the code comparison below work on strings. autoCompleteCodeUpdateOnly and the
                // contact fields are left as given.
                if (name == null)
                {
                    name = string.Empty;
                }
                if (address1 == null)
                {
                    address1 = string.Empty;
                }
                if (address2 == null)
                {
                    address2 = string.Empty;
                }
                if (autocompleteCode == null)
                {
                    autocompleteCode = string.Empty;
                }
                // A point needs both a name and a positive suburb; without either, nothing is
                // searched for or created.
                if (name == string.Empty)
                {
                    return 0;
                }
                if (idSuburb <= 0)
                {
                    return 0;
                }

                AddressPointQuery apq = new AddressPointQuery();
                apq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                // Candidates share the suburb, the exact name and the client, and must be enabled;
                // disabled points, such as the driver copies from GetDriverIdAddressPoint, are
                // never matched.
                apq.Where(apq.IdSuburb == idSuburb,
                  apq.AddressPointName.Equal(name),
                  apq.IdClient == idClient,
                  apq.AddressPointEnabled == true);
                // A non-empty autocomplete code narrows the candidates to points already carrying
                // that code.
                if (autocompleteCode != string.Empty)
                {
                    apq.Where(apq.AddressPointLookupCode == autocompleteCode);
                }


                // Newest first, so among several passing candidates the one with the highest id
                // wins.
                apq.OrderBy(apq.IdAddressPoint.Descending);
                apq.es.WithNoLock = false;

                AddressPointCollection apc = new AddressPointCollection();
                apc.Load(apq);
                if (apc.Count > 0)
                {
                    foreach (AddressPoint ap in apc)
                    {
                        string add = address1 + address2;
                        // With no address lines given, the newest candidate is returned at once on
                        // name and suburb alone, and none of the recordLastUsed updates run for
                        // it.
                        if (add == string.Empty)
                        {
                            return ap.IdAddressPoint;
                        }
                        // Both sides join their two lines with no separator: for example, "12 Main
                        // St" and "Unit 3" are compared as "12 Main StUnit 3".
                        string match = ap.AddressPoint + ap.AddressPoint2;

                        decimal match2 = add.CompareToSimilar(match);
                        // The threshold is the point's own override or 0.70; a null, zero or
                        // negative override falls back to 0.70. The score must be strictly greater
                        // than the threshold: at the default, 0.70 fails and 0.71 passes, and an
                        // override of 0.9 needs more than 0.9. Candidates that fail are skipped,
                        // and the next older one is tried.
                        decimal minMatch = ap.AddressPointOverrideAddressCompareValue ?? 0.70m;
                        if (minMatch <= 0m)
                        {
                            minMatch = 0.70m;
                        }

                        if (match2 > minMatch)
                        {

                            // The match is changed only when recordLastUsed is true. The updates
                            // are: contact info, the usage stamp and count, a pending lookup for
                            // unlocated points, the lookup code, the location type and the sales
                            // group, then the customer history.
                            if (recordLastUsed)
                            {
                                CheckContactInfo(ap, contactName, contactPhone, contactEmail, specialInstr, isPickupTrigger, closeTime, idClient);
                                ap.AddressPointLastUsed = DateTime.UtcNow;
                                ap.AddressPointUsedCount = ap.AddressPointUsedCount.GetValueOrDefault(0) + 1;
                                // An accuracy of 0 or null means the point has no located
                                // position, so its status is set to PendingLatLongLookup.
                                if (ap.AddressPointLocationAccuracy.GetValueOrDefault(0) == 0)
                                {
                                    ap.AddressPointExtraStatus = AddressPointExtraStatus.PendingLatLongLookup.ToInt();
                                }
                                // The search code takes precedence over the update-only code; with
                                // neither, the stored code is kept.
                                if (autocompleteCode != null && autocompleteCode != string.Empty)
                                {
                                    ap.AddressPointLookupCode = autocompleteCode;
                                }
                                else if (autoCompleteCodeUpdateOnly != null && autoCompleteCodeUpdateOnly != string.Empty)
                                {
                                    ap.AddressPointLookupCode = autoCompleteCodeUpdateOnly;
                                }
                                // A known location type is written unless the point is already
                                // Residential, so Residential sticks once set; a null stored type
                                // counts as Unknown.
                                if (locationType != LocationType.Unknown)
                                {
                                    if (ap.AddressPointLocationType.GetValueOrDefault(LocationType.Unknown.ToInt()) != LocationType.Residential.ToInt())
                                    {
                                        ap.AddressPointLocationType = locationType.ToInt();
                                    }
                                }

                                if (addressGrouping != "NOUPDATE")
                                {
                                    ap.AddressPointSalesGroup = addressGrouping;
                                }

                                ap.Save();
                                // customerIdClientList must be non-null here and in
                                // CreateAddressPoint, because its Count is read. The history gets
                                // the update-only code when one is given, otherwise the search
                                // code. The special instructions go to the pickup slot when the
                                // trigger is true, and to the delivery slot when it is false or
                                // null.
                                if (customerIdClientList.Count > 0)
                                {
                                    if (autoCompleteCodeUpdateOnly != null && autoCompleteCodeUpdateOnly != string.Empty)
                                    {
                                        autocompleteCode = autoCompleteCodeUpdateOnly;
                                    }
                                    CheckAddressPointCustomerHistory(ap.IdAddressPoint, customerIdClientList,
                                        isPickupTrigger.GetValueOrDefault(false) ? "" : specialInstr,
                                        isPickupTrigger.GetValueOrDefault(false) ? specialInstr : "", contactEmail, contactPhone, contactName, idClient, autocompleteCode);
                                }
                            }
                            return ap.IdAddressPoint;
                        }
                    }
                }
                // No candidate passed: a point is created only when recordLastUsed is set, and the
                // update-only code is preferred for the new point's lookup code.
                if (recordLastUsed)
                {
                    if (autoCompleteCodeUpdateOnly != null && autoCompleteCodeUpdateOnly != string.Empty)
                    {
                        autocompleteCode = autoCompleteCodeUpdateOnly;
                    }
                    return CreateAddressPoint(name, address1, address2, idSuburb, idClient,
                        contactName, contactPhone, contactEmail, specialInstr, isPickupTrigger, customerIdClientList, autocompleteCode, locationType, addressGrouping);
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return 0;
        }

        public void CheckAddressPointCustomerHistory(long idAddressPoint, List<long> customerIdClientList, string specialInstrDel,
            string specialInstrPu, string emailAddress, string phone, string contactName, long idClient)
        {
            // Same as the overload below but with no lookup code, so existing customer codes are
            // kept.
            CheckAddressPointCustomerHistory(idAddressPoint, customerIdClientList, specialInstrDel, specialInstrPu, emailAddress, phone, contactName, idClient, string.Empty);
        }

        public void CheckAddressPointCustomerHistory(long idAddressPoint, List<long> customerIdClientList, string specialInstrDel,
            string specialInstrPu, string emailAddress, string phone, string contactName, long idClient, string lookupAutoCompleteCode)
        {
            // An empty list does nothing; a null list throws when Count is read.
            if (customerIdClientList.Count <= 0)
            {
                return;
            }
            // Works on a copy, so removing matched customers below leaves the caller's list
            // intact.
            List<long> customers = new List<long>();
            foreach (long l in customerIdClientList)
            {
                customers.Add(l);
            }


            AddressPointCustomerHistoryQuery apcq = new AddressPointCustomerHistoryQuery();
            apcq.Where(apcq.IdAddressPoint == idAddressPoint,
            apcq.CustomerIdClient.In(customers),
            apcq.AddressPointStatus == AddressPointStatus.Active.ToInt());
            apcq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            AddressPointCustomerHistoryCollection apcc = new AddressPointCustomerHistoryCollection();
            apcc.Load(apcq);
            // Each active history row for a listed customer is refreshed, and its customer is
            // removed from the working list, so the customers left have no active row. If a
            // customer has two active rows, only the first one loaded is updated, because the id
            // is gone by the second. An id repeated in the input list loses one copy per matched
            // row, so a leftover copy still gets a new row below.
            foreach (AddressPointCustomerHistory rec in apcc)
            {
                if (customers.Contains(rec.CustomerIdClient))
                {
                    rec.AddressPointCustomerHistoryLastUsed = DateTime.UtcNow;
                    rec.AddressPointCustomerUsedCount = rec.AddressPointCustomerUsedCount.GetValueOrDefault(0) + 1;
                    // An empty code leaves the stored customer code alone, but the instruction and
                    // contact fields are overwritten even with empty values.
                    if (lookupAutoCompleteCode != null && lookupAutoCompleteCode != string.Empty)
                    {
                        rec.AddressPointLookupCodeCustomer = lookupAutoCompleteCode;
                    }
                    rec.AddressPointLastSpecialInstructionsDeliveryCustomer = specialInstrDel;
                    rec.AddressPointLastSpecialInstructionsPickupCustomer = specialInstrPu;
                    rec.AddressPointLastContactEmailCustomer = emailAddress;
                    rec.AddressPointLastContactNameCustomer = contactName;
                    rec.AddressPointLastContactPhoneCustomer = phone;
                    rec.Save();

                    customers.Remove(rec.CustomerIdClient);
                }
            }

            //insert new ones
            foreach (long customerClientId in customers)
            {
                // New rows start Active with a use count of 1 and are saved to the client's
                // database group.
                AddressPointCustomerHistory apch = new AddressPointCustomerHistory
                {
                    AddressPointCustomerHistoryLastUsed = DateTime.UtcNow,
                    AddressPointCustomerUsedCount = 1,
                    AddressPointStatus = AddressPointStatus.Active.ToInt(),
                    CustomerIdClient = customerClientId,
                    IdAddressPoint = idAddressPoint
                };
                if (lookupAutoCompleteCode != null && lookupAutoCompleteCode != string.Empty)
                {
                    apch.AddressPointLookupCodeCustomer = lookupAutoCompleteCode;
                }
                apch.AddressPointLastSpecialInstructionsDeliveryCustomer = specialInstrDel;
                apch.AddressPointLastSpecialInstructionsPickupCustomer = specialInstrPu;
                apch.AddressPointLastContactEmailCustomer = emailAddress;
                apch.AddressPointLastContactNameCustomer = contactName;
                apch.AddressPointLastContactPhoneCustomer = phone;

                apch.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                apch.Save();
            }
        }

        /// <summary>
        /// Records the point's current contact before it is overwritten. It updates the first
        /// history row that matches on name, email or phone, or else inserts a new AutoArchived
        /// row. An all-empty contact archives nothing.
        /// </summary>
        private void CheckIfDetailsNeedArchive(AddressPoint ap)
        {
            // A null contact field is treated as empty.
            string arcName = (ap.AddressPointLastContactName ?? string.Empty).Trim();
            string arcPhone = (ap.AddressPointLastContactPhone ?? string.Empty).Trim();
            string arcEmail = (ap.AddressPointLastContactEmail ?? string.Empty).Trim();


            AddressPointContactHistoryQuery apchq = new AddressPointContactHistoryQuery();
            apchq.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(ap.IdClient.GetValueOrDefault(0)).ToInt());
            apchq.Where(apchq.IdAddressPoint.Equal(ap.IdAddressPoint));
            AddressPointContactHistoryCollection apchc = new AddressPointContactHistoryCollection();
            apchc.Load(apchq);
            // For each row, the name is tried first, then the email, then the phone, and the loop
            // stops at the first row matching any of them. An earlier row matching by email
            // therefore wins over a later row matching by name.
            foreach (AddressPointContactHistory rec in apchc)
            {
                // A name match writes in the current email and phone whenever they are non-empty,
                // replacing the stored ones.
                if (arcName != string.Empty && rec.AddressPointContactHistoryName.IsEqual(true, arcName))
                {
                    // found existing name record
                    if (arcEmail != string.Empty)
                    {
                        rec.AddressPointContactHistoryEmail = arcEmail;
                    }
                    if (arcPhone != string.Empty)
                    {
                        rec.AddressPointContactHistoryPhone = arcPhone;
                    }

                    // Clearing all three marks the contact as archived, so the insert below is
                    // skipped.
                    arcName = string.Empty;
                    arcPhone = string.Empty;
                    arcEmail = string.Empty;
                    rec.Save();
                    break;
                }
                else if (arcEmail != string.Empty && rec.AddressPointContactHistoryEmail.IsEqual(true, arcEmail))
                {
                    //found existing name record
                    if (rec.AddressPointContactHistoryName == string.Empty)
                    {
                        // An email match fills the row's name and phone only when they are empty
                        // strings; stored values are kept.
                        rec.AddressPointContactHistoryName = arcName;
                    }
                    if (rec.AddressPointContactHistoryPhone == string.Empty)
                    {
                        rec.AddressPointContactHistoryPhone = arcPhone;
                    }
                    arcName = string.Empty;
                    arcPhone = string.Empty;
                    arcEmail = string.Empty;

                    rec.Save();
                    break;
                }
                else if (arcPhone != string.Empty && rec.AddressPointContactHistoryPhone.IsEqual(true, arcPhone))
                {
                    //found existing name record
                    if (rec.AddressPointContactHistoryName == string.Empty)
                    {
                        // A phone match follows the same fill-blanks rule for the name and the
                        // email.
                        rec.AddressPointContactHistoryName = arcName;
                    }
                    if (rec.AddressPointContactHistoryEmail == string.Empty)
                    {
                        rec.AddressPointContactHistoryEmail = arcEmail;
                    }
                    arcName = string.Empty;
                    arcPhone = string.Empty;
                    arcEmail = string.Empty;

                    rec.Save();
                    break;
                }
            }
            //if any left insert
            if (arcEmail != string.Empty || arcPhone != string.Empty || arcName != string.Empty)
            {
                // Reached when no row matched and at least one part is non-empty; empty parts are
                // stored as empty strings.
                AddressPointContactHistory apch = new AddressPointContactHistory();
                apch.IdAddressPoint = ap.IdAddressPoint;
                apch.AddressPointContactHistoryName = arcName;
                apch.AddressPointContactHistoryPhone = arcPhone;
                apch.AddressPointContactHistoryEmail = arcEmail;
                apch.AddressPointContactHistoryStatus = AddressPointContactHistoryStatus.AutoArchived.ToInt();
                apch.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(ap.IdClient.GetValueOrDefault(0)).ToInt());
                apch.Save();
            }
        }

        private long CreateAddressPoint(string name, string address1, string address2, long idSuburb, long idClient,
            string contactName, string contactPhone, string contactEmail, string specialInstr,
            bool? isPickupTrigger, List<long> customerIdClientList, string autocompleteCode, LocationType locationType, string addressGrouping)
        {
            // Builds a new enabled point in the client's database group. It is stamped as created
            // and last used now, set as pending a lat/long lookup, and flagged for a parent check.
            // It takes the given contact, code and location type, and the sales group unless that
            // is "NOUPDATE".
            AddressPoint ap = new AddressPoint();
            ap.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            ap.AddressPointName = name;
            ap.AddressPoint = address1;
            ap.AddressPoint2 = address2;
            ap.IdSuburb = idSuburb;
            ap.AddressPointCreatedDate = DateTime.UtcNow;
            ap.AddressPointLastUsed = DateTime.UtcNow;
            ap.AddressPointPreviousReceiverNames = string.Empty;
            ap.IdClient = idClient;
            ap.AddressPointEnabled = true;
            ap.AddressPointExtraStatus = AddressPointExtraStatus.PendingLatLongLookup.ToInt();
            ap.AddressPointReqParentCheck = true;
            ap.AddressPointLastContactEmail = contactEmail;
            ap.AddressPointLastContactName = contactName;
            ap.AddressPointLastContactPhone = contactPhone;
            ap.AddressPointLookupCode = autocompleteCode;
            ap.AddressPointLocationType = locationType.ToInt();
            if (addressGrouping != "NOUPDATE")
            {
                ap.AddressPointSalesGroup = addressGrouping;
            }
            // Special instructions go to the pickup or the delivery field according to the flag,
            // as in CheckContactInfo but without the client's ignore setting; a null flag stores
            // none.
            if (isPickupTrigger.HasValue)
            {
                if (isPickupTrigger.Value)
                {
                    ap.AddressPointLastSpecialInstructionsPickup = specialInstr;
                }
                else
                {
                    ap.AddressPointLastSpecialInstructionsDelivery = specialInstr;
                }
            }

            // The headport zone is resolved before the save, so it is stored with the new row; the
            // id read after Save is the one used by the history rows and the return value.
            UpdateAddressPointHeadportIdZone(idClient, ap);
            ap.Save();
            // The email is added to the lookup only after the point is saved.
            if (contactEmail != null && contactEmail != string.Empty)
            {
                EmailAddressLookupHelper.AddEmailAddress(idClient, 0, contactEmail);
            }
            if (customerIdClientList.Count > 0)
            {
                CheckAddressPointCustomerHistory(ap.IdAddressPoint, customerIdClientList,
                    isPickupTrigger.GetValueOrDefault(false) ? "" : specialInstr,
                    isPickupTrigger.GetValueOrDefault(false) ? specialInstr : "", contactEmail, contactPhone, contactName, idClient, autocompleteCode);
            }

            return ap.IdAddressPoint;
        }

        /// <summary>
        /// Updates the address point HP id zone.
        /// </summary>
        /// <param name="idClient">The id client.</param>
        /// <param name="ap">The ap.</param>
        public static void UpdateAddressPointHeadportIdZone(long idClient, AddressPoint ap)
        {
            // Reads the zone master name used for headports from the client's
            // ConsignmentHeadportAssignment setting.
            string zoneMasterNameForHeadports = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            UpdateAddressPointHeadportIdZone(idClient, ap, zoneMasterNameForHeadports);
        }

        /// <summary>
        /// Updates the address point HP id zone.
        /// </summary>
        /// <param name="idClient">The id client.</param>
        /// <param name="ap">The ap.</param>
        public static void UpdateAddressPointHeadportIdZone(long idClient, AddressPoint ap, string zoneMasterNameForHeadports)
        {
            // Cleared first, so a point whose suburb falls in no matching headport zone ends with
            // no zone rather than its previous one.
            ap.AddressPointHeadportIdZone = null;
            foreach (ZoneDto zone in ZoneHelper.GetZonesSuburbRuleFound(idClient, ap.IdSuburb.GetValueOrDefault(0), new List<string>() {
                        zoneMasterNameForHeadports
                    }))
            {
                // Takes the first returned zone whose master name equals the setting exactly
                // (ordinal and case-sensitive); a null setting never matches.
                if (zone.ZoneMasterName.Equals(zoneMasterNameForHeadports))
                {
                    ap.AddressPointHeadportIdZone = zone.IdZone;
                    break;
                }
            }
            // The failed flag records whether no zone was found; the point is not saved here, so
            // the caller must save it.
            ap.AddressPointHeadportIdZoneFailed = ap.AddressPointHeadportIdZone == null;
        }

        #endregion
    }
}
