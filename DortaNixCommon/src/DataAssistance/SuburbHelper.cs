/*
 * Resolves free-text suburb, postcode and state input to suburb row ids, creates rows when no
 * match exists, and reads suburb details and state lists back out. Lookups share CacheGlobal in
 * several key groups: text lookups keyed by suburb, postcode and state (with a client id appended
 * for client-limited lookups), single rows keyed by id, and state lists keyed by country. The
 * public ObtainIdSuburb overloads all funnel into one private method. That method tries a
 * client-limited match, the cache, an exact query and then looser queries, loads the last query
 * built and keeps the most similar name. InsertSuburb looks up first, then repeats the lookup
 * under a lock after normalising case, and only then saves a row and clears the cached miss.
 */
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools.Maps;

namespace DortaNix.Common.DataAssistance
{
    public class SuburbHelper
    {
        /// <summary>
        /// Counts active or unflagged, non-client-limited suburbs of a country, then loads a
        /// single-row page at a random page number in id order. Returns 0 when there are none, or
        /// when the page comes back empty because rows changed between the count and the load.
        /// </summary>
        public static long GetRandomSuburb(long idCountry)
        {
            SuburbsQuery _qry = new SuburbsQuery();
            _qry.Where(_qry.IdCountry.Equal(idCountry),
                _qry.LimitIdClient.IsNull(),
                _qry.Or(_qry.SuburbActive.Equal(true), _qry.SuburbActive.IsNull())
                );

            // The same query object is reused: this count runs first, and the paging and ordering
            // set below apply only to the later load.
            int _count = _qry.GetRecordCount();

            if (_count > 0)
            {
                int _random = HelperMethods.GenerateRandomNumber(1, _count);
                // With PageSize 1, page n is the nth row; e.g. a count of 40 and a random value of
                // 7 loads the seventh suburb by ascending id.
                _qry.es.PageNumber = _random;
                _qry.es.PageSize = 1;
                _qry.OrderBy(_qry.IdSuburb.Ascending);

                SuburbsCollection _suburbs = new SuburbsCollection();
                _suburbs.Load(_qry);
                if (_suburbs.Count > 0)
                {
                    return _suburbs[0].IdSuburb;

                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same filter as GetRandomSuburb, so the result is the number of rows that method
        /// chooses among.
        /// </summary>
        public static int GetSuburbCountForCustomerInstall(long idCountry)
        {
            SuburbsQuery _qry = new SuburbsQuery();
            _qry.Where(_qry.IdCountry.Equal(idCountry),
                _qry.LimitIdClient.IsNull(),
                _qry.Or(_qry.SuburbActive.Equal(true), _qry.SuburbActive.IsNull())
                );

            return _qry.GetRecordCount();
        }

        public static long InsertSuburb(long idClient, long idCountry, string suburb, string postcode, string state)
        {
            return InsertSuburb(idClient, idCountry, suburb, postcode, state, string.Empty, string.Empty);
        }

        /// <summary>
        /// Returns the id of an existing match or of a newly saved row, or 0. A positive idClient
        /// looks up and creates rows limited to that client. A negative idClient uses the global
        /// lookup restricted to idCountry and saves a row with no client limit. An idClient of 0
        /// returns 0 without touching the database.
        /// </summary>
        public static long InsertSuburb(long idClient, long idCountry, string suburb, string postcode, string state, string lat, string lng)
        {
            if (idClient == 0)
            {
                return 0;
            }


            // Trimming happens before the first lookup so surrounding spaces do not defeat the
            // exact text match; null arguments throw here.
            suburb = suburb.Trim();
            postcode = postcode.Trim();
            state = state.Trim();

            long idSuburb = 0;
            if (idClient > 0)
            {
                idSuburb = ObtainIdSuburbLimitIdClient(suburb, postcode, state, idClient);
            }
            else
            {
                idSuburb = ObtainIdSuburb(suburb, postcode, state, 0, new List<long> { idCountry });
            }

            if (idSuburb <= 0)
            {
                using (SuburbInsertLock _suburbLocked = new SuburbInsertLock())
                {
                    //pointless having a lock if we are not checking before we edit, another thread may have already done the edit
                    //the cases where we will have an edit coming in theory would be tiny as it would be occurring randomly when
                    //a driver typed in a duplicate sort of suburb in the right country state post code. E.g They don't methodically
                    //check the suburbs list. This should be a non issue, but it seeingly does happen every so often

                    state = state.ToUpper();
                    // Normalising before the recheck means the recheck and the saved row use the
                    // same casing, e.g. state "nsw" becomes "NSW" and the suburb text goes through
                    // UppercaseFirstEachWord.
                    suburb = suburb.UppercaseFirstEachWord();

                    if (idClient > 0)
                    {
                        idSuburb = ObtainIdSuburbLimitIdClient(suburb, postcode, state, idClient);
                    }
                    else
                    {
                        idSuburb = ObtainIdSuburb(suburb, postcode, state, 0, new List<long> { idCountry });
                    }

                    //make sure we didn't get called by another thread in this window
                    if (idSuburb <= 0)
                    {
                        // Other countries have no completeness check and may save rows with empty
                        // suburb, postcode or state.
                        if (idCountry == 1)
                        {
                            //only add complete ones for this country
                            if (state == string.Empty || postcode == string.Empty || suburb == string.Empty)
                            {
                                return 0; //don't add those
                            }
                        }
                        Suburbs newSuburb = new Suburbs
                        {
                            Suburb = suburb,
                            IdCountry = idCountry,
                            Postcode = postcode,
                            State = state,
                            SuburbActive = true
                        };

                        if (idClient > 0)
                        {
                            newSuburb.LimitIdClient = idClient;
                        }

                        // Coordinates are stored only when both strings are non-empty, and
                        // SuburbLatLongSet records that they were supplied.
                        if (lat != string.Empty && lng != string.Empty)
                        {
                            newSuburb.SuburbLat = lat;
                            newSuburb.SuburbLong = lng;
                            newSuburb.SuburbLatLongSet = true;
                        }

                        newSuburb.Save();
                        idSuburb = newSuburb.IdSuburb;
                        // The check above cached "no match" under this text; the new row is the match now.
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.SuburbLookupFromString, $"{suburb}_{postcode}_{state}_{idClient}");
                    }
                }

            }

            return idSuburb;
        }

        /// <summary>
        /// Resolves text to a suburb that belongs to one client. It checks the cache first, then
        /// the client's active override rows for the suburb text, then Suburbs rows limited to that
        /// client. A miss caches 0, so repeated misses skip the database until the entry expires or
        /// InsertSuburb removes it.
        /// </summary>
        public static long ObtainIdSuburbLimitIdClient(string suburb, string postcode, string state, long idClient)
        {
            var cacheKey = $"{suburb}_{postcode}_{state}_{idClient}";
            var cacheCheck = CacheGlobal.Instance.GetCachedItem(CacheKeys.SuburbLookupFromString, cacheKey);

            if (cacheCheck != null)
            {
                // Only a long counts as a hit, and a cached 0 is returned as a miss without
                // querying.
                if ((cacheCheck is long))
                {
                    return (long)cacheCheck;
                }
            }

            // For example "800" becomes "0800" before querying; the cache key above was built from
            // the text as received.
            if (state == "NT" && postcode.Length == 3)
            {
                postcode = 0 + postcode;//northern terry
            }

            SuburbsQuery qry;

            // A failure reading the override table is logged and the lookup carries on with the
            // Suburbs table instead of throwing.
            try
            {
                SuburbOverrideQuery qa = new SuburbOverrideQuery();
                qa.Where(qa.IdClient.Equal(idClient),
                qa.SuburbText.Equal(suburb));

                // An empty postcode or state leaves that column unfiltered in the override lookup,
                // unlike the Suburbs query below, which always compares all three.
                if (!string.IsNullOrEmpty(postcode))
                {
                    qa.Where(qa.PostcodeText.Equal(postcode));
                }

                if (!string.IsNullOrEmpty(state))
                {
                    qa.Where(qa.StateText.Equal(state));
                }

                // Only active overrides that point at a suburb qualify; descending id order makes
                // the most recently added override win when several match.
                qa.Where(qa.SuburbOverrideStatus.Equal((int)SuburbOverrideStatus.Active), qa.IdSuburb.IsNotNull());
                qa.OrderBy(qa.IdSuburbOverride.Descending);

                SuburbOverrideCollection qas = new SuburbOverrideCollection();
                qas.Load(qa);

                if (qas.Count > 0)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupFromString, qas[0].IdSuburb.GetValueOrDefault(), 3600, cacheKey);

                    return qas[0].IdSuburb.GetValueOrDefault();

                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            qry = new SuburbsQuery();
            // IsNotNull plus Equal(idClient) restricts the match to rows limited to this client;
            // global rows never satisfy this query.
            qry.Where(qry.Suburb.Equal(suburb),
            qry.Postcode.Equal(postcode),
            qry.State.Equal(state),
            qry.LimitIdClient.IsNotNull(),
            qry.LimitIdClient.Equal(idClient),
            qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull())
            );

            SuburbsCollection sc = new SuburbsCollection();
            sc.Load(qry);

            if (sc.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupFromString, sc[0].IdSuburb, 3600, cacheKey);
                return sc[0].IdSuburb;
            }

            // Caching 0L as a long makes the next call return 0 at the type check above without a
            // query.
            CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupFromString, 0L, 3600, cacheKey);
            return 0;
        }

        public static long ObtainIdSuburb(string suburb, string postcode, string state, long idClient)
        {
            // The client's default country becomes the only country filter.
            long country = new ClientHelper().GetClientDefaultCountry(idClient);
            return ObtainIdSuburb(suburb, postcode, state, idClient, country);
        }

        public static long ObtainIdSuburb(string suburb, string postcode, string state, long idClient, long idCountry)
        {
            List<long> countries = new List<long>();
            // A non-positive idCountry leaves the list empty, which the main lookup treats as no
            // country restriction.
            if (idCountry > 0)
            {
                countries.Add(idCountry);
            }
            return ObtainIdSuburb(suburb, postcode, state, idClient, countries);
        }

        public static long ObtainIdSuburb(string suburb, string postcode, string state, long idClient, List<long> idCountry)
        {
            return ObtainIdSuburb(suburb, postcode, state, idClient, idCountry, true);
        }

        /// <summary>
        /// Maps Full State strings to shortcodes.
        /// </summary>
        /// <param name="idCountry"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private static string LookForStateOverrides(List<long> idCountry, string state)
        {
            // Matches by lowercase prefix, so "Queensland, Australia" still yields "QLD". Strings
            // of three characters or fewer, and names matching no prefix, are returned unchanged.
            if (state != null && state.Length > 3)
            {
                string lowerState = state.ToLower();
                if (lowerState.StartsWith("new south wales"))
                {
                    return "NSW";
                }
                else if (lowerState.StartsWith("queensland"))
                {
                    return "QLD";
                }
                else if (lowerState.StartsWith("south australia"))
                {
                    return "SA";
                }
                else if (lowerState.StartsWith("tasmania"))
                {
                    return "TAS";
                }
                else if (lowerState.StartsWith("victoria"))
                {
                    return "VIC";
                }
                else if (lowerState.StartsWith("western australia"))
                {
                    return "WA";
                }
                else if (lowerState.StartsWith("australian capital"))
                {
                    return "ACT";
                }
                else if (lowerState.StartsWith("northern territory"))
                {
                    return "NT";
                }
            }
            return state;
        }
        /// <param name="lookForSimilarMatch">If no exact match is found, attempt to look for a suburb that is similar
        /// Set to False if there has been problems with suburbs that have multiple word names getting a match</param>
        public static long ObtainIdSuburb(string suburb, string postcode, string state, long idClient, List<long> idCountry, bool lookForSimilarMatch)
        {
            // Starts at loop count 1, which allows exactly one suburb/state swap retry for country
            // 122.
            return ObtainIdSuburb(suburb, postcode, state, idClient, idCountry, lookForSimilarMatch, 1);
        }

        /// <summary>
        /// Tries, in order: the client-limited lookup, the cache, an exact suburb-and-postcode
        /// query, the same with a rewritten name, suburb-and-state queries, a retry without the
        /// state text embedded in the suburb, a fuzzy search across nearby postcodes, and a
        /// first-postcode-character query. The count-only steps just decide which query survives;
        /// its rows are loaded once near the end and scored. Returns 0 when nothing qualifies.
        /// </summary>
        private static long ObtainIdSuburb(string suburb, string postcode, string state, long idClient, List<long> idCountry, bool lookForSimilarMatch, int loopCount)
        {
            // Full state names become short codes first, so the cache key, the queries and the NT
            // check all see the short form.
            if (state != null && state.Length > 3)
            {
                state = LookForStateOverrides(idCountry, state);
            }

            if (state == "NT" && postcode.Length == 3)
            {
                postcode = 0 + postcode;//northern terry
            }

            // A client match wins outright; a miss falls through to the global search, which still
            // includes this client's rows.
            if (idClient > 0)
            {
                long idSuburb = ObtainIdSuburbLimitIdClient(suburb, postcode, state, idClient);
                if (idSuburb > 0)
                {
                    return idSuburb;
                }
            }
            // This key carries no client id, so all clients share it; this method writes only
            // positive ids under it.
            var cacheKey = $"{suburb}_{postcode}_{state}";
            var cacheCheck = CacheGlobal.Instance.GetCachedItem(CacheKeys.SuburbLookupFromString, cacheKey);

            if (cacheCheck != null)
            {
                if ((cacheCheck is long))
                {
                    return (long)cacheCheck;
                }
            }

            var qry = new SuburbsQuery();
            qry.Where(qry.Suburb.Equal(suburb),
            qry.Postcode.Equal(postcode),
            qry.Or(qry.LimitIdClient.Equal(idClient), qry.LimitIdClient.IsNull()),
            qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

            //Make sure the same country is the only time the state is important
            if (idCountry.Count > 0)
            {
                // An empty country list adds no country filter. The state is compared only when
                // the list contains 122; otherwise suburb and postcode alone decide.
                qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                if (idCountry.Contains(122))
                {
                    qry.Where(qry.State.Equal(state));
                }
            }

            var colSuburb = new SuburbsCollection();
            // Only the count is taken here; rows are loaded later from whichever query object is
            // current at that point.
            var result = qry.GetRecordCount();
            bool suburbOverride = false;

            if (result <= 0)
            {
                //shucks - its a one of a - lets check the override table for a magical result
                var inSuburb = suburb.ToLower();
                // Example: "north ryde" rewrites to "ryde north", and "mt eliza" to "mount eliza".
                // If no rule applies, the text comes back unchanged and this step is skipped.
                var outSuburb = LookForSuburbOverride(inSuburb);

                // suburbOverride stays true only if the rewritten query returns rows; the final
                // scoring then accepts any positive similarity instead of requiring more than 0.8.
                if (inSuburb != outSuburb)
                {
                    // nice - we have find a better match - store for futher queries
                    suburbOverride = true;
                    qry = new SuburbsQuery();
                    qry.Where(qry.Suburb.Equal(outSuburb),
                    qry.Postcode.Equal(postcode),
                    qry.Or(qry.LimitIdClient.Equal(idClient), qry.LimitIdClient.IsNull()),
                    qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                    if (idCountry.Count > 0)
                    {
                        qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                        if (idCountry.Contains(122))
                        {
                            qry.Where(qry.State.Equal(state));
                        }
                    }
                    result = qry.GetRecordCount();
                    // When the rewrite finds nothing, the flag is cleared, but qry remains the
                    // rewritten query and is the one loaded later unless a step below replaces it.
                    if (result == 0)
                    {
                        suburbOverride = false;
                    }
                }
            }

            // Drops the postcode and matches suburb and state instead, limited to global rows;
            // rows limited to idClient are not considered from here on.
            if (result <= 0 && lookForSimilarMatch)
            {
                qry = new SuburbsQuery();
                qry.Where(qry.Suburb.Equal(suburb), qry.State.Equal(state),
                qry.Or(qry.LimitIdClient.Equal(0), qry.LimitIdClient.IsNull()),
                qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                if (idCountry.Count > 0)
                {
                    qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                }

                result = qry.GetRecordCount();
                if (result <= 0)
                {
                    //The suburb might be a state not as many characters as 3.
                    var justState = state.ToLower();

                    // Only for country 122 with an empty state: first tries rows whose suburb and
                    // state both equal the suburb text, then the suburb name alone within the
                    // countries.
                    if (state == string.Empty && idCountry.Contains(122))
                    {
                        qry = new SuburbsQuery();
                        qry.Where(qry.Suburb.Equal(suburb), qry.State.Equal(suburb),
                        qry.Or(qry.LimitIdClient.Equal(0), qry.LimitIdClient.IsNull()),
                        qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                        if (idCountry.Count > 0)
                        {
                            qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                        }
                        result = qry.GetRecordCount();

                        if (result <= 0)
                        {
                            //final try - match on the suburb alone
                            qry = new SuburbsQuery();
                            qry.Where(qry.Suburb.Equal(suburb),
                            qry.Or(qry.LimitIdClient.Equal(0), qry.LimitIdClient.IsNull()),
                            qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                            if (idCountry.Count > 0)
                            {
                                qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                            }
                            result = qry.GetRecordCount();
                        }
                    }

                    if (result <= 0)
                    {
                        // Applies the same rewrite rules to the lowercased state text, and on a
                        // change queries the suburb with the rewritten state.
                        var match = LookForSuburbOverride(justState);
                        if (justState != match)
                        {
                            suburbOverride = true;
                            qry = new SuburbsQuery();
                            qry.Where(qry.Suburb.Equal(suburb), qry.State.Equal(match),
                            qry.Or(qry.LimitIdClient.Equal(0), qry.LimitIdClient.IsNull()),
                            qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                            if (idCountry.Count > 0)
                            {
                                qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                            }
                            result = qry.GetRecordCount();

                            if (result == 0)
                            {
                                suburbOverride = false;
                            }
                        }
                    }
                }
            }

            if (result <= 0 && lookForSimilarMatch)
            {
                //Last ditch loop through check, where it checks for suburb first postcode next
                //have seen problems where a key object is in the suburb name - poll um

                if (state != "" && suburb.Contains(state))
                {
                    long loopCheck = ObtainIdSuburb(suburb.Replace(state, "").Trim(), postcode, state, idClient);

                    if (loopCheck > 0)
                    {
                        //force update the cache to the correct value
                        CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupFromString, loopCheck, 3600, cacheKey);

                        return loopCheck;
                    }
                }


                List<string> postCodeInRangeCheck = new List<string>();

                int postInt = 0;
                int.TryParse(postcode, out postInt);

                // A postcode that does not parse, or parses to 0 or less, skips the range search.
                if (postInt > 0)
                {
                    // Builds twenty postcodes around the input: 2000 gives 1990 through 2009, and
                    // NT "0800" parses to 800 and gives "0790" through "0809" after the leading
                    // zero is restored.
                    postInt = postInt - 10;

                    //maybe only one digit wrong
                    for (int i = 0; i < 10 + 10; i++)
                    {
                        var add = postInt.ToString();
                        if (state == "NT" && add.Length == 3)
                        {
                            add = 0 + add;//northern terry
                        }

                        postCodeInRangeCheck.Add(add);
                        postInt++;
                    }
                }

                if (postCodeInRangeCheck.Count > 0)
                {
                    //check the above
                    colSuburb = new SuburbsCollection();

                    qry = new SuburbsQuery();
                    // Loads every global active or unflagged row in those postcodes regardless of
                    // name, then keeps the one whose name is most similar to the input.
                    qry.Where(qry.Postcode.In(postCodeInRangeCheck.ToArray()),
                    qry.Or(qry.LimitIdClient.Equal(0), qry.LimitIdClient.IsNull()),
                    qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                    if (idCountry.Count > 0)
                    {
                        qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                        if (idCountry.Contains(122))
                        {
                            qry.Where(qry.State.Equal(state));
                        }
                    }

                    colSuburb.Load(qry);

                    // Only scores strictly above 0.7 qualify, and a tie keeps the earlier row in
                    // load order.
                    decimal closestCompare = 0.7M;

                    Suburbs suburbclosest = null;
                    foreach (Suburbs sub in colSuburb)
                    {
                        decimal currentResult = sub.Suburb.CompareToSimilar(suburb);

                        if (currentResult > closestCompare)
                        {
                            closestCompare = currentResult;
                            suburbclosest = sub;
                        }
                    }

                    if (suburbclosest != null)
                    {
                        //force update the cache to the correct value
                        CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupFromString, suburbclosest.IdSuburb, 3600, cacheKey);

                        return suburbclosest.IdSuburb;
                    }
                }
                // Only when there is no state: looks for the exact suburb name with a postcode
                // starting with the same first character, e.g. input "2999" matches stored
                // postcodes beginning with "2".
                if (state == null || state == string.Empty)
                {
                    if (postcode != null & postcode != string.Empty && postcode.Length > 0)
                    {
                        //check one last time that they key on the first character of the postcode
                        string firstPostCodeLetter = postcode[0].ToString();
                        qry = new SuburbsQuery();
                        qry.Where(qry.Suburb.Equal(suburb),
                        qry.Postcode.Like(firstPostCodeLetter + "%"),
                        qry.Or(qry.LimitIdClient.Equal(0), qry.LimitIdClient.IsNull()),
                        qry.Or(qry.SuburbActive.Equal(true), qry.SuburbActive.IsNull()));

                        if (idCountry.Count > 0)
                        {
                            qry.Where(qry.IdCountry.In(idCountry.ToArray()));
                            if (idCountry.Contains(122))
                            {
                                qry.Where(qry.State.Equal(state));
                            }
                        }

                        result = qry.GetRecordCount();
                    }
                }
            }


            // Loads the last query built above, even if its count was zero. That may be the exact
            // query, a rewrite query, a suburb-and-state query, the postcode-range query or the
            // first-character query.
            colSuburb.Load(qry);

            // When nothing loaded and the country list lacks 122, a state and postcode written
            // into one field are split and the lookup restarts. An empty state with postcode "2000
            // NSW" splits at the first space into postcode "2000" and state "NSW". An empty
            // postcode with state "NSW 2000" splits at the last space into the same pair.
            if (colSuburb.Count <= 0)
            {
                //Bad Protocol logic in jobs, state and postcode combined in one field
                if ((state == string.Empty && postcode.Contains(" ")) || (postcode == string.Empty && state.Contains(" ")))
                {
                    if (!idCountry.Contains(122))
                    {
                        if (state == string.Empty && postcode.Trim().Contains(" "))
                        {
                            string nostate = postcode.Trim().Substring(postcode.Trim().IndexOf(" ")).Trim();
                            string nopost = postcode.Trim().Replace(nostate, "").Trim();

                            if (nostate != string.Empty && nopost != string.Empty)
                            {
                                return ObtainIdSuburb(suburb, nopost, nostate, idClient, idCountry, lookForSimilarMatch, 1);
                            }
                        }
                        else if (postcode == string.Empty && state.Trim().Contains(" "))
                        {
                            string nopost = state.Trim().Substring(state.Trim().LastIndexOf(" ")).Trim();
                            string nostate = state.Trim().Replace(nopost, "").Trim();

                            if (nostate != string.Empty && nopost != string.Empty)
                            {
                                return ObtainIdSuburb(suburb, nopost, nostate, idClient, idCountry, lookForSimilarMatch, 1);
                            }
                        }

                    }
                }
            }
            // Scores each loaded row against the input name; a row needs a score above 0.8 unless
            // a name rewrite produced these rows, and a higher score replaces the current best.
            if (colSuburb.Count > 0)
            {
                decimal closestCompare = 0;
                Suburbs suburbclosest = null;
                Suburbs suburbclosestEat = null;

                foreach (Suburbs sub in colSuburb)
                {
                    decimal currentResult = sub.Suburb.CompareToSimilar(suburb);

                    //there are 2 matches in tests - and suspect the first result may not be the best
                    if (currentResult > closestCompare && (currentResult > 0.8M | suburbOverride))
                    {
                        closestCompare = currentResult;
                        suburbclosest = sub;
                    }
                    // A score of 1 with the same postcode, ignoring case, overrides the
                    // best-scoring pick; when several rows meet this, the last in load order wins.
                    if (currentResult == 1 && sub.Postcode.ToLower() == postcode.ToLower())
                    {
                        suburbclosestEat = sub;
                    }
                }

                if (suburbclosestEat != null)
                {
                    suburbclosest = suburbclosestEat;
                }

                if (suburbclosest != null)
                {
                    //force update the cache to the correct value
                    CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupFromString, suburbclosest.IdSuburb, 5000, cacheKey);

                    return suburbclosest.IdSuburb;
                }
            }

            // For country 122, a total miss retries once with the suburb and state arguments
            // swapped; passing loop count 2 prevents a second swap.
            if (idCountry.Contains(122) && loopCount == 1)
            {
                return ObtainIdSuburb(state, postcode, suburb, idClient, idCountry, lookForSimilarMatch, 2);
            }

            return 0;
        }


        /// <summary>
        /// Rewrites lowercase suburb text. It moves a leading compass word to the end or a trailing
        /// one to the front, swaps "mt " and "mount ", or drops " city", and only the first
        /// matching rule applies. Matching is case-sensitive, so callers lowercase first, and an
        /// unchanged result tells them no rule applied. Example: "ryde east" becomes "east ryde".
        /// </summary>
        private static string LookForSuburbOverride(string sub)
        {
            string fixSub = sub;

            if (sub.StartsWith("north "))
            {
                fixSub = fixSub.Replace("north ", "") + " north";
            }
            else if (sub.StartsWith("south "))
            {
                fixSub = fixSub.Replace("south ", "") + " south";
            }
            else if (sub.StartsWith("east "))
            {
                fixSub = fixSub.Replace("east ", "") + " east";
            }
            else if (sub.StartsWith("west "))
            {
                fixSub = fixSub.Replace("west ", "") + " west";
            }
            else if (sub.EndsWith(" north"))
            {
                fixSub = "north " + fixSub.Replace(" north", "");
            }
            else if (sub.EndsWith(" south"))
            {
                fixSub = "south " + fixSub.Replace(" south", "");
            }
            else if (sub.EndsWith(" east"))
            {
                fixSub = "east " + fixSub.Replace(" east", "");
            }
            else if (sub.EndsWith(" west"))
            {
                fixSub = "west " + fixSub.Replace(" west", "");
            }
            else if (sub.StartsWith("mt "))
            {
                fixSub = fixSub.Replace("mt ", "mount ");
            }
            else if (sub.StartsWith("mount "))
            {
                fixSub = fixSub.Replace("mount ", "mt ");
            }
            else if (sub.EndsWith(" city"))
            {
                fixSub = fixSub.Replace(" city", "");
            }

            return fixSub;
        }



        public static long GetIdCountry(long idSuburb)
        {
            // Returns 0 when the suburb is missing or has no country.
            Suburbs _suburb = GetSuburb(idSuburb);
            if (_suburb != null)
            {
                return _suburb.IdCountry.GetValueOrDefault(0);
            }
            return 0;
        }

        public static LocationCoord GetSuburbLocation(long idSuburb)
        {
            // Returns a default LocationCoord when the suburb is missing or either coordinate
            // string is empty.
            Suburbs _suburb = GetSuburb(idSuburb);
            if (_suburb != null && _suburb.SuburbLat != string.Empty && _suburb.SuburbLong != string.Empty)
            {
                return new LocationCoord(_suburb.SuburbLat, _suburb.SuburbLong);
            }
            return new LocationCoord();
        }

        public static Suburbs GetSuburb(long idSuburb)
        {
            // Non-positive ids return null without a query. Found rows are cached by id under
            // their own key group with a lifetime argument of 500. A missing row is not cached, so
            // each repeat lookup of it queries again.
            if (idSuburb <= 0)
            {
                return null;
            }

            var cacheKey = idSuburb.ToString();

            var cacheCheck = CacheGlobal.Instance.GetCachedItem(CacheKeys.SuburbLookupIdSuburb, cacheKey);

            if (cacheCheck != null)
            {
                if ((cacheCheck is Suburbs))
                {
                    return (Suburbs)cacheCheck;
                }
            }

            Suburbs suburb = new Suburbs();
            if (suburb.LoadByPrimaryKey(idSuburb))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.SuburbLookupIdSuburb, suburb, 500, cacheKey);

                return suburb;
            }

            return null;
        }
        public static string GetSuburbNameOnly(long idSuburb)
        {
            Suburbs _suburb = GetSuburb(idSuburb);
            if (_suburb == null)
            {
                return string.Empty;
            }

            return _suburb.Suburb;
        }

        public static string GetSuburbDisplayName(long idSuburb)
        {
            Suburbs _suburb = GetSuburb(idSuburb);
            if (_suburb == null)
            {
                return string.Empty;
            }

            return GetSuburbDisplayName(_suburb);
        }

        public static string GetSuburbDisplayNameGeneric(esEntity dataRow)
        {
            // Reads the three columns by name from any entity; any exception while reading or
            // casting them yields an empty string.
            try
            {
                string sSuburb = (string)dataRow.GetColumn("Suburb", string.Empty);
                string sState = (string)dataRow.GetColumn("State", string.Empty);
                string sPostcode = (string)dataRow.GetColumn("Postcode", string.Empty);
                return GetSuburbDisplayName(sSuburb, sState, sPostcode);
            }
            catch { }

            return string.Empty;
        }

        public static string GetSuburbDisplayName(Suburbs suburb)
        {
            if (suburb == null)
            {
                return string.Empty;
            }

            return GetSuburbDisplayName(suburb.Suburb, suburb.State, suburb.Postcode);
        }

        public static string GetSuburbDisplayName(string suburb, string state, string postcode)
        {
            // Formats as "suburb state, postcode", e.g. "Bondi NSW, 2026"; empty parts leave their
            // space and comma in place.
            return string.Format("{0} {1}, {2}", suburb, state, postcode);
        }

        public static List<string> GetStateList(long idCountry)
        {
            // Lists the distinct states of the country's global rows in ascending order, including
            // rows whose SuburbActive is false, and caches the list per country. Only a
            // List<string> counts as a cache hit.
            var key = idCountry.ToString();
            var cached = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetStateList, key);

            if (cached != null && cached is List<string>)
            {
                return (List<string>)cached;
            }

            List<string> states = new List<string>();
            SuburbsQuery _qry = new SuburbsQuery();
            _qry.es.Distinct = true;
            _qry.Where(_qry.IdCountry.Equal(idCountry),
                _qry.LimitIdClient.IsNull()
                );
            _qry.Select(_qry.State);
            _qry.OrderBy(_qry.State.Ascending);

            SuburbsCollection _cl = new SuburbsCollection();
            _cl.Load(_qry);

            foreach (Suburbs _suburb in _cl)
            {
                states.Add(_suburb.State);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetStateList, states, 5000, key);

            return states;
        }

        public List<string> GetClientStates(long idClient)
        {
            // Unlike GetStateList, this is an instance method and is not cached. It uses the
            // client's default country, includes rows limited to that client and excludes inactive
            // rows. The list is sorted in memory with string.CompareTo, which is
            // culture-sensitive.
            List<string> states = new List<string>();
            long idCountry = new ClientHelper().GetClientDefaultCountry(idClient);

            SuburbsQuery _qry = new SuburbsQuery();
            _qry.Select(_qry.State.Distinct());
            _qry.Where(
                _qry.IdCountry.Equal(idCountry),
                _qry.Or(
                    _qry.LimitIdClient.IsNull(),
                    _qry.LimitIdClient.Equal(idClient)
                ),
                _qry.Or(
                    _qry.SuburbActive.Equal(true),
                    _qry.SuburbActive.IsNull()
                )
            );
            _qry.GroupBy(_qry.State);

            SuburbsCollection _cl = new SuburbsCollection();
            _cl.Load(_qry);

            foreach (Suburbs _suburb in _cl)
            {
                states.Add(_suburb.State);
            }

            states.Sort(delegate (string x, string y) { return x.CompareTo(y); });
            return states;
        }
    }
}
