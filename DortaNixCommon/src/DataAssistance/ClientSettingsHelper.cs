/*
 * Stores typed per-client settings as strings in ClientSettings rows, one row per client and
 * setting name. Every getter and setter turns an enum key into its member name and builds the
 * stored name with UserSettingsHelper.GetKey, passing the value's type. It then goes through
 * GetValue or SetValue, which pin the client's assigned database group and read from the write
 * database. A missing row comes back as the sentinel "NULL", which each getter maps to its
 * default. Enum-key overloads forward to the string-key overloads.
 */
using System;
using System.Globalization;
using System.Linq;

using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public class ClientSettingsHelper
    {
        public static String GetString(long idClient, Common.Enumerator.ClientSettingsNames key)
        {
            // Without a caller default, a missing string setting reads as an empty string.
            return GetStringOrDefault(idClient, key.ToString(), string.Empty);
        }
        public static String GetStringOrDefault(long idClient, Common.Enumerator.ClientSettingsNames key, String @default)
        {
            return GetStringOrDefault(idClient, key.ToString(), @default);
        }

        public static String GetString(long idClient, string key)
        {
            return GetStringOrDefault(idClient, key.ToString(), string.Empty);
        }
        public static String GetStringOrDefault(long idClient, string key, String @default)
        {
            // generate key
            key = UserSettingsHelper.GetKey<String>(key);

            // get value
            String value = GetValue(idClient, key);

            // Only the sentinel selects the default. A stored literal "NULL" is therefore
            // indistinguishable from a missing row, and a stored null is returned as null.
            if (value == "NULL")
            {
                return @default;
            }
            else
            {
                return value;
            }
        }

        public static bool SetString(long idClient, Common.Enumerator.ClientSettingsNames key, string value)
        {
            return SetString(idClient, key.ToString(), value);
        }
        public static bool SetString(long idClient, string key, string value)
        {
            // generate key
            key = UserSettingsHelper.GetKey<String>(key);

            // set value
            return SetValue(idClient, key, value);
        }

        public static DateTime GetDateTime(long idClient, Common.Enumerator.ClientSettingsNames key)
        {
            return GetDateTimeOrDefault(idClient, key.ToString(), DateTime.MinValue);
        }
        public static DateTime GetDateTimeOrDefault(long idClient, Common.Enumerator.ClientSettingsNames key, DateTime @default)
        {
            return GetDateTimeOrDefault(idClient, key.ToString(), @default);
        }
        public static DateTime GetDateTime(long idClient, string key)
        {
            return GetDateTimeOrDefault(idClient, key.ToString(), DateTime.MinValue);
        }
        public static DateTime GetDateTimeOrDefault(long idClient, string key, DateTime @default)
        {
            // generate key
            key = UserSettingsHelper.GetKey<DateTime>(key);

            // get value
            string value = GetValue(idClient, key);

            // DateTimes are stored as tick counts. A missing, unparsable, zero or negative value
            // gives the default, so a stored DateTime.MinValue (0 ticks) reads back as the
            // default.
            long ticks = 0;
            if (value == "NULL" || !long.TryParse(value, out ticks) || ticks <= 0)
            {
                return @default;
            }
            else
            {
                // The result has Kind Unspecified because only ticks are stored.
                return new DateTime(ticks);
            }
        }

        public static bool SetDateTime(long idClient, Common.Enumerator.ClientSettingsNames key, DateTime value)
        {
            return SetDateTime(idClient, key.ToString(), value);
        }
        public static bool SetDateTime(long idClient, string key, DateTime value)
        {
            // generate key
            key = UserSettingsHelper.GetKey<DateTime>(key);

            // get value
            long ticks = value.Ticks;

            // set value
            return SetValue(idClient, key, ticks.ToString());
        }

        public static int GetInt(long idClient, Common.Enumerator.ClientSettingsNames key)
        {
            return GetIntOrDefault(idClient, key.ToString(), 0);
        }
        public static int GetIntOrDefault(long idClient, Common.Enumerator.ClientSettingsNames key, int @default)
        {
            return GetIntOrDefault(idClient, key.ToString(), @default);
        }
        public static int GetInt(long idClient, string key)
        {
            return GetIntOrDefault(idClient, key.ToString(), 0);
        }
        public static int GetIntOrDefault(long idClient, string key, int @default)
        {
            // generate key
            key = UserSettingsHelper.GetKey<int>(key);

            // get value
            string value = GetValue(idClient, key);

            int intValue = 0;
            // Only a missing row gives the default. Unparsable or overflowing text becomes 0
            // through TryParse, so "abc" read with default 5 returns 0.
            if (value == "NULL")
            {
                return @default;
            }
            else
            {
                int.TryParse(value, out intValue);
                return intValue;
            }
        }

        public static bool SetInt(long idClient, Common.Enumerator.ClientSettingsNames key, int value)
        {
            return SetInt(idClient, key.ToString(), value);
        }
        public static bool SetInt(long idClient, string key, int value)
        {
            // generate key
            key = UserSettingsHelper.GetKey<int>(key);

            // set value
            return SetValue(idClient, key, value.ToString());
        }

        public static long GetLong(long idClient, Common.Enumerator.ClientSettingsNames key)
        {
            return GetLongOrDefault(idClient, key.ToString(), 0);
        }
        public static long GetLongOrDefault(long idClient, Common.Enumerator.ClientSettingsNames key, long @default)
        {
            return GetLongOrDefault(idClient, key.ToString(), @default);
        }
        public static long GetLong(long idClient, string key)
        {
            return GetLongOrDefault(idClient, key.ToString(), 0);
        }
        public static long GetLongOrDefault(long idClient, string key, long @default)
        {
            // generate key
            key = UserSettingsHelper.GetKey<long>(key);

            // get value
            string value = GetValue(idClient, key);

            long longValue = 0;
            // As with int, the default covers only a missing row; text that fails to parse as a
            // long returns 0.
            if (value == "NULL")
            {
                return @default;
            }
            else
            {
                long.TryParse(value, out longValue);
                return longValue;
            }
        }

        public static bool SetLong(long idClient, Common.Enumerator.ClientSettingsNames key, long value)
        {
            return SetLong(idClient, key.ToString(), value);
        }
        public static bool SetLong(long idClient, string key, long value)
        {
            // generate key
            key = UserSettingsHelper.GetKey<long>(key);

            // set value
            return SetValue(idClient, key, value.ToString());
        }

        public static bool GetBool(long idClient, Common.Enumerator.ClientSettingsNames key)
        {
            return GetBoolOrDefault(idClient, key.ToString(), false);
        }
        public static bool GetBoolOrDefault(long idClient, Common.Enumerator.ClientSettingsNames key, bool @default)
        {
            return GetBoolOrDefault(idClient, key.ToString(), @default);
        }
        public static bool GetBool(long idClient, string key)
        {
            return GetBoolOrDefault(idClient, key.ToString(), false);
        }
        public static bool GetBoolOrDefault(long idClient, string key, bool @default)
        {
            // generate key
            key = UserSettingsHelper.GetKey<bool>(key);

            // get value
            string value = GetValue(idClient, key);

            if (value == "NULL")
            {
                return @default;
            }
            else
            {
                // Only the exact text "1" is true; "true", "0" or anything else reads as false.
                return value == "1" ? true : false;
            }
        }

        public static bool SetBool(long idClient, Common.Enumerator.ClientSettingsNames key, bool value)
        {
            return SetBool(idClient, key.ToString(), value);
        }
        public static bool SetBool(long idClient, string key, bool value)
        {
            // generate key
            key = UserSettingsHelper.GetKey<bool>(key);

            // set value
            return SetValue(idClient, key, value == true ? "1" : "0");
        }

        public static decimal GetDecimal(long idClient, Common.Enumerator.ClientSettingsNames key)
        {
            return GetDecimalOrDefault(idClient, key.ToString(), decimal.Zero);
        }
        public static decimal GetDecimalOrDefault(long idClient, Common.Enumerator.ClientSettingsNames key, decimal @default)
        {
            return GetDecimalOrDefault(idClient, key.ToString(), @default);
        }
        public static decimal GetDecimal(long idClient, string key)
        {
            return GetDecimalOrDefault(idClient, key.ToString(), decimal.Zero);
        }
        public static decimal GetDecimalOrDefault(long idClient, string key, decimal @default)
        {
            // generate key
            key = UserSettingsHelper.GetKey<decimal>(key);

            // get value
            string value = GetValue(idClient, key);

            if (value == "NULL")
            {
                return @default;
            }
            else
            {
                // Parsing is delegated to UserSettingsHelper.ParseDecimal.
                return UserSettingsHelper.ParseDecimal(value);
            }
        }

        public static bool SetDecimal(long idClient, Common.Enumerator.ClientSettingsNames key, decimal value)
        {
            return SetDecimal(idClient, key.ToString(), value);
        }
        public static bool SetDecimal(long idClient, string key, decimal value)
        {
            // generate key
            key = UserSettingsHelper.GetKey<decimal>(key);

            // set value
            return SetValue(idClient, key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Upserts the setting: inserts a row when none exists, otherwise overwrites the first
        /// loaded row. Any exception is logged and turned into false, the only path that returns
        /// false.
        /// </summary>
        private static bool SetValue(long idClient, string key, string value)
        {
            try
            {
                // get value
                ClientSettingsCollection coll = new ClientSettingsCollection();
                ClientSettingsQuery query = new ClientSettingsQuery();

                // The client's assigned database group is applied to both the lookup query and any
                // new entity, so an insert goes to the same group that was searched.
                query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                query.Where(query.IdClient == idClient && query.ClientSettingName == key);
                // Always read from write DB
                query.ReadWriteDb();
                coll.Load(query);

                // With duplicate rows for one name, only the first loaded row is updated.
                if (coll.Count <= 0)
                {
                    // record does not exist insert a new record

                    ClientSettings clientSettings = new ClientSettings();
                    clientSettings.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                    clientSettings.IdClient = idClient;
                    clientSettings.ClientSetting = value;
                    clientSettings.ClientSettingName = key;
                    clientSettings.Save();
                }
                else
                {
                    coll[0].ClientSetting = value;
                    coll[0].Save();
                }

                return true;
            }
            catch (Exception ex)
            {
                ex.Log("ClientSettingsHelper->SetValue()");
            }

            return false;
        }

        /// <summary>
        /// Returns the first matching row's value or the sentinel "NULL". There is no try/catch
        /// here, so load failures propagate to the getters, unlike in SetValue.
        /// </summary>
        private static string GetValue(long idClient, string key)
        {
            ClientSettingsCollection coll = new ClientSettingsCollection();
            ClientSettingsQuery query = new ClientSettingsQuery();

            query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            // Always read from write DB
            query.ReadWriteDb();
            query.Where(query.IdClient == idClient && query.ClientSettingName == key);
            coll.Load(query);

            if (coll.Count > 0)
            {
                return coll[0].ClientSetting;
            }
            else
            {
                return "NULL";
            }
        }
    }
}
