/*
 * Static data-access helpers, including a CRC-32 checksum of a string's UTF-8 bytes and a cached
 * lookup from a time-zone id string to its TimeZone row id. That lookup is used by the DataLog
 * save threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace DataAccess
{
    public class Helpers
    {
        public static string CalcCrc32(string value)
        {
            // Hashing the UTF-8 bytes makes equal text always give the same checksum; the result
            // comes back as its ToString text, and a null value throws from GetBytes.
            byte[] chars = Encoding.UTF8.GetBytes(value);
            var crc32 = new Crc32();
            crc32.AddData(chars);
            return crc32.Crc32Value.ToString();
        }

        public static string EncryptString(string value)
        {
            return value;
        }

        public static string DecryptString(string value)
        {
            return value;
        }

        /// <summary>
        /// Process-wide cache from time-zone id to IdTimeZone; only ids found in the database are
        /// ever added.
        /// </summary>
        private static Dictionary<string, long> IdTimeZoneLookup = new Dictionary<string, long>();
        private static object IdTimeZoneLookupLock = new object();

        /// <summary>
        /// Called from the audit-trail save threads, so the dictionary is read and filled under the
        /// lock.
        /// </summary>
        public static long GetIdTimeZone(string timeZoneId)
        {
            lock (IdTimeZoneLookupLock)
            {
                if (IdTimeZoneLookup.ContainsKey(timeZoneId))
                {
                    return IdTimeZoneLookup[timeZoneId];
                }
                else
                {
                    var timeZoneQuery = new TimeZoneQuery();
                    timeZoneQuery.Where(timeZoneQuery.TimeZone == timeZoneId);
                    var timeZoneCollection = new TimeZoneCollection();
                    timeZoneCollection.Load(timeZoneQuery);
                    // When no row matches, nothing is cached and the method falls through to
                    // return 0, so an unknown id is queried again on every call.
                    if (timeZoneCollection.Count > 0)
                    {
                        try
                        {
                            // Add cannot collide here because the lock covers the ContainsKey
                            // check.
                            IdTimeZoneLookup.Add(timeZoneId, timeZoneCollection[0].IdTimeZone);
                        }
                        catch { }

                        return timeZoneCollection[0].IdTimeZone;
                    }
                }
            }
            return (long)0;
        }
    }
}
