/*
 * Pulls a service level label out of the parenthesized part of a price's notes, and resolves the
 * rate type behind a rate service level or rate schedule. Both lookups select the parent IdRate in
 * a subquery and load that rate's RateType. Found results are memoized in static dictionaries
 * keyed by id, while misses fall back to ServiceCustomer uncached.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {
        public static string ObtainServiceLevelFromPrice(Price price)
        {
            var notes = price.PriceRateNotes;
            // Empty notes return an empty label without tokenizing.
            if (notes == string.Empty)
            {
                return string.Empty;
            }

            var splitted = notes.Tokenize('\n');
            if (splitted.Count <= 0)
            {
                return string.Empty;
            }

            // Only the first line of the notes is parsed, so "Standard (Next Day)\nextra" yields
            // "Next Day".
            notes = splitted[0];

            return ObtainServiceLevelFromPrice(notes);
        }
        
        public static string ObtainServiceLevelFromPrice(string notes)
        {
            // Both parentheses must appear somewhere; plain "Standard" gives an empty label.
            if (notes.Contains("(") && notes.Contains(")"))
            {
                // Cutting from "(" first means the ")" search runs only on the text after it. For
                // "Base (Express) rush" this yields "(Express", then "Express" after stripping and
                // trimming. If the only ")" comes before "(", the result is empty.
                notes = notes.Substring(notes.IndexOf("("));
                if (!notes.Contains(")"))
                {
                    return string.Empty;
                }

                notes = notes.Substring(0, notes.IndexOf(")"));
                // Any leftover "(" is stripped too, so "((A)" becomes "A".
                notes = notes.Replace(")", string.Empty).Replace("(", string.Empty).Trim();
                return notes;
            }

            return string.Empty;
        }

        public static RateType GetRateTypeFromRateServiceLevel(long idRateServiceLevel)
        {
            // A cached id returns without touching the database.
            if (GetRateTypeFromRateServiceLevelCache.ContainsKey(idRateServiceLevel))
            {
                return GetRateTypeFromRateServiceLevelCache[idRateServiceLevel];
            }

            // The subquery selects the IdRate owning this service level, and the outer query loads
            // the RateType of rates whose IdRate is in it.
            var rateServiceLevelQuery = new RateServiceLevelQuery("q");
            rateServiceLevelQuery.Select(rateServiceLevelQuery.IdRate);
            rateServiceLevelQuery.Where(rateServiceLevelQuery.IdRateServiceLevel == idRateServiceLevel);
            var rateQuery = new RateQuery("q2");
            rateQuery.Where(rateQuery.IdRate.In(rateServiceLevelQuery));
            rateQuery.Select(rateQuery.RateType);
            var rates = new RateCollection();
            rates.Load(rateQuery);

            if (rates.Count > 0)
            {
                // Only the first loaded row's RateType is used.
                var rateType = rates[0].RateType.ToEnum<RateType>();
                lock (GetRateTypeFromRateServiceLevelCache)
                {
                    // Rechecking under the lock keeps Add from throwing on a duplicate key when
                    // another call cached the same id first.
                    if (!GetRateTypeFromRateServiceLevelCache.ContainsKey(idRateServiceLevel))
                    {
                        GetRateTypeFromRateServiceLevelCache.Add(idRateServiceLevel, rateType);
                    }
                }

                return rateType;
            }

            // An unmatched id defaults to ServiceCustomer and is not cached, so every later call
            // for it queries again.
            return RateType.ServiceCustomer;
        }

        public static RateType GetRateTypeFromRateSchedule(long idRateSchedule)
        {
            if (GetRateTypeFromRateScheduleCache.ContainsKey(idRateSchedule))
            {
                return GetRateTypeFromRateScheduleCache[idRateSchedule];
            }

            // Same subquery pattern as the service level lookup, keyed by rate schedule with its
            // own cache.
            var rateScheduleQuery = new RateScheduleQuery("q");
            rateScheduleQuery.Select(rateScheduleQuery.IdRate);
            rateScheduleQuery.Where(rateScheduleQuery.IdRateSchedule == idRateSchedule);
            var rateQuery = new RateQuery("q2");
            rateQuery.Where(rateQuery.IdRate.In(rateScheduleQuery));
            rateQuery.Select(rateQuery.RateType);
            var rates = new RateCollection();
            rates.Load(rateQuery);

            if (rates.Count > 0)
            {
                var rateType = rates[0].RateType.ToEnum<RateType>();
                lock (GetRateTypeFromRateServiceLevelCache)
                {
                    if (!GetRateTypeFromRateScheduleCache.ContainsKey(idRateSchedule))
                    {
                        GetRateTypeFromRateScheduleCache.Add(idRateSchedule, rateType);
                    }
                }

                return rateType;
            }

            return RateType.ServiceCustomer;
        }
    }
}
