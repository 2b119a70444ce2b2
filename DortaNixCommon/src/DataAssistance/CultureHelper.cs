/*
 * Builds and caches under an empty key a dictionary of .NET specific cultures, mapping each
 * culture name such as "en-US" to its English name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Net.Http;

namespace DortaNix.Common.DataAssistance
{
    public class CultureHelper
    {



        #region methods

        public static Dictionary<object, string> GetCultureList()
        {
            string cacheKey = "";
            var item = CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetCultureList, cacheKey);
            if (item != null && item is Dictionary<object, string>)
            {
                // Every caller after the first gets the same cached instance.
                return (Dictionary<object, string>)item;
            }

            var dict = new Dictionary<object, string>();
            var list = System.Globalization.CultureInfo.GetCultures(CultureTypes.SpecificCultures).ToList();
            // string.CompareTo compares with the current culture's rules, so the order is that of
            // the thread culture when the list is first built.
            list.Sort((CultureInfo x, CultureInfo y) => x.EnglishName.CompareTo(y.EnglishName));
            foreach (var c in list)
            {
                dict.Add(c.Name, c.EnglishName);
            }
            CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetCultureList, dict, 5000d, cacheKey);
            return dict;
        }


        #endregion


    }
}
