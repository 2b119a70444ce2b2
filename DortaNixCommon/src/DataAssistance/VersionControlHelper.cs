/*
 * Reads release information from the version-control table and keeps it in the shared global
 * cache. GetVersionNumberCurrent returns the version number of the newest Live or
 * PendingSocialUpload entry by release date. It caches that value for 120 and falls back to
 * Consts.CurrentVersion when no row exists or the query throws. GetNewsWidgetData builds up to
 * five news summaries, highest id first. With checkCache true it reads and writes the cache and
 * lists only Live entries. With checkCache false it always queries and also includes
 * PendingSocialUpload and Creating entries.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DataAccess;
using DortaNix.Common.Dto;
using Consts = DortaNix.Common.Consts;
using Enumerator = DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class VersionControlHelper
    {
        public static string GetVersionNumberCurrent()
        {
            var cacheObj = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetVersionNumberCurrent, string.Empty);
            if (cacheObj != null && cacheObj is string)
            {
                return (string)cacheObj;
            }

            try
            {
                var versions = new VersionControlQuery();
                versions.Where(versions.Or(
                    versions.VersionControlStatus.Equal(Enumerator.VersionControlStatus.Live.ToInt()),
                    versions.VersionControlStatus.Equal(Enumerator.VersionControlStatus.PendingSocialUpload.ToInt())));
                // Sorting by release date descending with a page size of 1 returns just the single
                // most recent release.
                versions.OrderBy(versions.VersionReleaseDate.Descending);
                versions.es.PageNumber = 1;
                versions.es.PageSize = 1;
                var versionCollection = new VersionControlCollection();
                versionCollection.Load(versions);
                if (versionCollection.Count > 0)
                {
                    // Only a value found in the table is cached; the fallback constant is not, so
                    // each call repeats the query until a matching row exists.
                    CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetVersionNumberCurrent, versionCollection[0].VersionNumber, 120);
                    return versionCollection[0].VersionNumber;
                }
            }
            catch { } //carry on, because we can ignore the version number
            // Reached when the query returned no rows or threw, since the empty catch swallows any
            // error from the query.
            return Consts.CurrentVersion;
        }

        public static List<WidgetNewsSummaryDto> GetNewsWidgetData(bool checkCache)
        {
            if (checkCache)
            {
                var cacheObj = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetNewsWidgetData, string.Empty);
                if (cacheObj != null && cacheObj is List<WidgetNewsSummaryDto>)
                {
                    return (List<WidgetNewsSummaryDto>)cacheObj;
                }
            }

            var wList = new List<WidgetNewsSummaryDto>();
            var versions = new VersionControlQuery();
            // The cache holds only Live entries, because the broader status filter is used only
            // when checkCache is false, and that path never writes the cache.
            if (checkCache)
            {
                versions.Where(
                    versions.VersionControlStatus.Equal(Enumerator.VersionControlStatus.Live.ToInt()));
            }
            else
            {
                versions.Where(versions.Or(
                    versions.VersionControlStatus.Equal(Enumerator.VersionControlStatus.Live.ToInt()),
                    versions.VersionControlStatus.Equal(Enumerator.VersionControlStatus.PendingSocialUpload.ToInt()),
                    versions.VersionControlStatus.Equal(Enumerator.VersionControlStatus.Creating.ToInt())));
            }

            // Ordering is by id rather than release date, so the five rows are the most recently
            // inserted, not the most recently released.
            versions.OrderBy(versions.IdVersionControl.Descending);
            versions.es.PageNumber = 1;
            versions.es.PageSize = 5;
            var versionCollection = new VersionControlCollection();
            versionCollection.Load(versions);
            foreach (VersionControl vc in versionCollection)
            {
                var w = new WidgetNewsSummaryDto();
                w.Version = vc.VersionNumber;
                // Released is false only for Creating entries, which can appear only when
                // checkCache is false.
                w.Released = vc.VersionControlStatus == Enumerator.VersionControlStatus.Live.ToInt()
                                 || vc.VersionControlStatus == Enumerator.VersionControlStatus.PendingSocialUpload.ToInt();
                w.SummaryInfo = vc.VersionControlSummary;
                w.Id = vc.IdVersionControl;
                // Falls back to the created date when the release date is null, so unreleased
                // entries still show a date.
                w.Date = vc.VersionReleaseDate.HasValue
                    ? vc.VersionReleaseDate.Value.ConvertSuffixDate()
                    : vc.VersionCreatedDate.ConvertSuffixDate();
                wList.Add(w);
            }
            if (checkCache)
            {
                // The news list is cached for 60, half the 120 used for the version number.
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetNewsWidgetData, wList, 60);
            }
            return wList;
        }
    }
}
