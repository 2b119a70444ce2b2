/*
 * Stores per-user settings as text rows keyed by user id and setting name, converting each typed
 * value to and from a string. Every public getter and setter passes the name through GetKey, which
 * appends a type suffix, and then calls GetValue or SetValue, which query the user setting table
 * with ReadWriteDb selected. Because the suffix differs per type, the same name saved as an int
 * and as a bool occupies two separate rows. A missing row comes back from GetValue as the NULL
 * marker, which each getter turns into its default.
 */
using System;
using System.Globalization;
using System.Linq;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public class UserSettingsHelper
    {
        /// <summary>
        /// Returned by GetValue when no row exists; a stored setting whose text is exactly NULL is
        /// treated the same way, so the getter returns its default.
        /// </summary>
        private const string NullValue = "NULL";

        #region String

        /// <summary>
        /// The enum overloads use the enum member's name as the setting name; with no row, this one
        /// returns an empty string.
        /// </summary>
        public static string GetString(long idUser, Enumerator.UserSettingsNames key)
        {
            return GetStringOrDefault(idUser, key.ToString(), string.Empty);
        }
        public static string GetStringOrDefault(long idUser, Enumerator.UserSettingsNames key, string @default)
        {
            return GetStringOrDefault(idUser, key.ToString(), @default);
        }
        public static string GetString(long idUser, string key)
        {
            return GetStringOrDefault(idUser, key.ToString(), string.Empty);
        }
        /// <summary>
        /// Example: key Theme is looked up as Theme_Str; with no row the default is returned,
        /// otherwise the stored text as it is, including an empty string.
        /// </summary>
        public static string GetStringOrDefault(long idUser, string key, string @default)
        {
            key = GetKey<string>(key);
            var valueInDb = GetValue(idUser, key);
            if (valueInDb == NullValue)
            {
                return @default;
            }
            return valueInDb;
        }

        /// <summary>
        /// Returns false only when SetValue caught and logged an exception.
        /// </summary>
        public static bool SetString(long idUser, Enumerator.UserSettingsNames key, string value)
        {
            return SetString(idUser, key.ToString(), value);
        }
        public static bool SetString(long idUser, string key, string value)
        {
            key = GetKey<string>(key);
            return SetValue(idUser, key, value);
        }

        #endregion String

        #region DateTime

        public static DateTime GetDateTime(long idUser, Enumerator.UserSettingsNames key)
        {
            return GetDateTimeOrDefault(idUser, key.ToString(), DateTime.MinValue);
        }
        public static DateTime GetDateTimeOrDefault(long idUser, Enumerator.UserSettingsNames key, DateTime @default)
        {
            return GetDateTimeOrDefault(idUser, key.ToString(), @default);
        }
        public static DateTime GetDateTime(long idUser, string key)
        {
            return GetDateTimeOrDefault(idUser, key.ToString(), DateTime.MinValue);
        }
        /// <summary>
        /// Dates are stored as tick counts; text that fails to parse, or that parses to zero or
        /// less, gives the default, so a saved DateTime.MinValue (0 ticks) reads back as the
        /// default.
        /// </summary>
        public static DateTime GetDateTimeOrDefault(long idUser, string key, DateTime @default)
        {
            key = GetKey<DateTime>(key);
            var valueInDb = GetValue(idUser, key);
            if (valueInDb == NullValue)
            {
                return @default;
            }
            var ticks = 0L;
            long.TryParse(valueInDb, out ticks);
            if (ticks <= 0L)
            {
                return @default;
            }
            // The Kind is not stored, so the value read back has DateTimeKind.Unspecified.
            return new DateTime(ticks);
        }

        public static bool SetDateTime(long idUser, Enumerator.UserSettingsNames key, DateTime value)
        {
            return SetDateTime(idUser, key.ToString(), value);
        }
        public static bool SetDateTime(long idUser, string key, DateTime value)
        {
            key = GetKey<DateTime>(key);
            // Stored as the tick count, which GetDateTimeOrDefault parses back with long.TryParse.
            var ticks = value.Ticks;
            return SetValue(idUser, key, ticks.ToString());
        }

        #endregion DateTime

        #region Int

        public static int GetInt(long idUser, Enumerator.UserSettingsNames key)
        {
            return GetIntOrDefault(idUser, key.ToString(), 0);
        }
        public static int GetIntOrDefault(long idUser, Enumerator.UserSettingsNames key, int @default)
        {
            return GetIntOrDefault(idUser, key.ToString(), @default);
        }
        public static int GetInt(long idUser, string key)
        {
            return GetIntOrDefault(idUser, key.ToString(), 0);
        }
        public static int GetIntOrDefault(long idUser, string key, int @default)
        {
            key = GetKey<int>(key);
            var valueInDb = GetValue(idUser, key);
            if (valueInDb == NullValue)
            {
                return @default;
            }
            // Unlike the missing-row case, stored text that fails to parse gives 0 rather than the
            // supplied default, because TryParse sets its output to 0 on failure.
            var valueInt = 0;
            int.TryParse(valueInDb, out valueInt);
            return valueInt;
        }

        public static bool SetInt(long idUser, Enumerator.UserSettingsNames key, int value)
        {
            return SetInt(idUser, key.ToString(), value);
        }
        public static bool SetInt(long idUser, string key, int value)
        {
            key = GetKey<int>(key);
            return SetValue(idUser, key, value.ToString());
        }

        #endregion Int

        #region Long

        public static long GetLong(long idUser, Enumerator.UserSettingsNames key)
        {
            return GetLongOrDefault(idUser, key.ToString(), 0L);
        }
        public static long GetLongOrDefault(long idUser, Enumerator.UserSettingsNames key, long @default)
        {
            return GetLongOrDefault(idUser, key.ToString(), @default);
        }
        public static long GetLong(long idUser, string key)
        {
            return GetLongOrDefault(idUser, key.ToString(), 0L);
        }
        public static long GetLongOrDefault(long idUser, string key, long @default)
        {
            key = GetKey<long>(key);
            var valueInDb = GetValue(idUser, key);
            if (valueInDb == NullValue)
            {
                return @default;
            }
            // As with int, unparsable stored text gives 0, not the default.
            var valueInt = 0L;
            long.TryParse(valueInDb, out valueInt);
            return valueInt;
        }

        public static bool SetLong(long idUser, Enumerator.UserSettingsNames key, long value)
        {
            return SetLong(idUser, key.ToString(), value);
        }
        public static bool SetLong(long idUser, string key, long value)
        {
            key = GetKey<long>(key);
            return SetValue(idUser, key, value.ToString());
        }

        #endregion Long

        #region Bool

        public static bool GetBool(long idUser, Enumerator.UserSettingsNames key)
        {
            return GetBoolOrDefault(idUser, key.ToString(), false);
        }
        public static bool GetBoolOrDefault(long idUser, Enumerator.UserSettingsNames key, bool @default)
        {
            return GetBoolOrDefault(idUser, key.ToString(), @default);
        }
        public static bool GetBool(long idUser, string key)
        {
            return GetBoolOrDefault(idUser, key.ToString(), false);
        }
        public static bool GetBoolOrDefault(long idUser, string key, bool @default)
        {
            key = GetKey<bool>(key);
            var valueInDb = GetValue(idUser, key);
            if (valueInDb == NullValue)
            {
                return @default;
            }

            // Only the exact text 1, which SetBool writes for true, reads as true; any other
            // stored text, including True, reads as false.
            if (valueInDb == "1")
            {
                return true;
            }
            return false;
        }

        public static bool SetBool(long idUser, Enumerator.UserSettingsNames key, bool value)
        {
            return SetBool(idUser, key.ToString(), value);
        }
        public static bool SetBool(long idUser, string key, bool value)
        {
            key = GetKey<bool>(key);
            return SetValue(idUser, key, value ? "1" : "0");
        }

        #endregion Bool

        #region Decimal

        public static decimal GetDecimal(long idUser, Enumerator.UserSettingsNames key)
        {
            return GetDecimalOrDefault(idUser, key.ToString(), decimal.Zero);
        }
        public static decimal GetDecimalOrDefault(long idUser, Enumerator.UserSettingsNames key, decimal @default)
        {
            return GetDecimalOrDefault(idUser, key.ToString(), @default);
        }
        public static decimal GetDecimal(long idUser, string key)
        {
            return GetDecimalOrDefault(idUser, key.ToString(), decimal.Zero);
        }
        public static decimal GetDecimalOrDefault(long idUser, string key, decimal @default)
        {
            key = GetKey<decimal>(key);
            var valueInDb = GetValue(idUser, key);
            if (valueInDb == NullValue)
            {
                return @default;
            }
            return ParseDecimal(valueInDb);
        }

        public static bool SetDecimal(long idUser, Enumerator.UserSettingsNames key, decimal value)
        {
            return SetDecimal(idUser, key.ToString(), value);
        }
        public static bool SetDecimal(long idUser, string key, decimal value)
        {
            key = GetKey<decimal>(key);
            // Written with the invariant culture, e.g. 1.5 rather than 1,5, so the first attempt
            // in ParseDecimal reads it back.
            return SetValue(idUser, key, value.ToString(CultureInfo.InvariantCulture));
        }

        #endregion Decimal

        #region Process Methods

        /// <summary>
        /// Upserts one setting: loads the rows matching user and suffixed key, inserts a new row if
        /// none match, otherwise overwrites the first loaded row. Returns true after the save, or
        /// logs the exception and returns false.
        /// </summary>
        private static bool SetValue(long idUser, string key, string value)
        {
            try
            {
                var settings = new UserSettingCollection();
                var qSettings = new UserSettingQuery();
                qSettings.ReadWriteDb();
                qSettings.Where(qSettings.IdUser.Equal(idUser),
                                qSettings.UserSettingName.Equal(key));
                settings.Load(qSettings);
                if (settings.Count <= 0)
                {
                    var setting = new UserSetting();
                    setting.IdUser = idUser;
                    setting.UserSetting = value;
                    setting.UserSettingName = key;
                    setting.Save();
                }
                else
                {
                    // When several rows match, only the first loaded row is updated.
                    settings[0].UserSetting = value;
                    settings[0].Save();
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
        /// Runs the same query as SetValue but does not catch exceptions, so a database failure
        /// reaches the getter's caller. With no match it returns the NULL marker, otherwise the
        /// first row's text.
        /// </summary>
        private static string GetValue(long idUser, string key)
        {
            var settings = new UserSettingCollection();
            var qSettings = new UserSettingQuery();
            qSettings.ReadWriteDb();
            qSettings.Where(qSettings.IdUser.Equal(idUser),
                            qSettings.UserSettingName.Equal(key));
            settings.Load(qSettings);
            if (settings.Count <= 0)
            {
                return NullValue;
            }
            return settings[0].UserSetting;
        }

        /// <summary>
        /// Reads a decimal as SetDecimal writes it, with the invariant culture; a value not in that
        /// form is read with the current culture. Unparsable text gives zero.
        /// </summary>
        internal static decimal ParseDecimal(string value)
        {
            decimal result;
            // Float style allows a sign, a decimal point and an exponent but no thousands
            // separators, so text such as 1,234.5 fails here and falls through to the
            // current-culture parse.
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                decimal.TryParse(value, out result);
            }
            return result;
        }

        /// <summary>
        /// Maps the setting type to a suffix: int _Int, long _Long, DateTime _Date, string _Str,
        /// bool _Bool, decimal _Dec; any other type leaves the key unchanged. Example:
        /// GetKey&lt;bool&gt;("Dark") gives Dark_Bool.
        /// </summary>
        internal static string GetKey<T>(string key)
        {
            var keyPostFix = "{0}";
            if (typeof(T) == typeof(int))
            {
                keyPostFix = "{0}_Int";
            }
            else if (typeof(T) == typeof(long))
            {
                keyPostFix = "{0}_Long";
            }
            else if (typeof(T) == typeof(DateTime))
            {
                keyPostFix = "{0}_Date";
            }
            else if (typeof(T) == typeof(string))
            {
                keyPostFix = "{0}_Str";
            }
            else if (typeof(T) == typeof(bool))
            {
                keyPostFix = "{0}_Bool";
            }
            else if (typeof(T) == typeof(decimal))
            {
                keyPostFix = "{0}_Dec";
            }

            return string.Format(keyPostFix, key);
        }

        #endregion Process Methods
    }

}
