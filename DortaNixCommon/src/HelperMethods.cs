/*
 * Converts text, numbers and files for the rest of the program, and makes a few blocking HTTP
 * calls to Google endpoints. The date readers feed into each other: ConvertDateString and
 * ConvertTimeString fall back to ConvertDateTimeString, and ConvertStringFromDateTime writes a
 * form that ConvertDateTimeString reads back. One Random and its lock are shared by every random
 * helper. Paths come from Consts: the temp folder for converted files and the static map folder as
 * a cache. The file-saving and Google methods log exceptions and return false or an empty string,
 * while the other file and parse helpers let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json.Linq;

namespace DortaNix.Common
{
    /// <summary>
    /// Small shared helpers: date text in a client's culture, checksums, random values, rounding,
    /// file and image conversions, PDF page extraction and a few Google calls.
    /// </summary>
    public static class HelperMethods
    {
        #region dates and times

        /// <summary>
        /// Tried exactly, with the invariant culture, before any client format, so ISO text is read
        /// the same way for every client. The compact forms (yyyyMMdd, yyyyMMddHHmm,
        /// yyyyMMddHHmmss) need every digit present, so eight digits always read as year, month and
        /// day.
        /// </summary>
        private static readonly string[] IsoDateTimeFormats =
        {
            "yyyy-MM-dd", "yyyy-M-d", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss",
            "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.fff", "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss"
        };

        /// <summary>
        /// Covers 24-hour and 12-hour forms, with or without a space before AM/PM ("9:30PM"), and
        /// four bare digits: "0930" reads as 09:30.
        /// </summary>
        private static readonly string[] TimeFormats = { "HH:mm", "H:mm", "HH:mm:ss", "H:mm:ss", "h:mm tt", "h:mmtt", "hh:mm tt", "h:mm:ss tt", "HHmm" };

        /// <summary>
        /// Reads a date and time written in ISO form, with an offset (yyyy-MM-ddTHH:mm+10:00, read as
        /// the clock time written), in the culture's override format or in the culture's own
        /// format. Empty or unreadable text gives defaultValue.
        /// </summary>
        public static DateTime ConvertDateTimeString(string value, TimeCultureDto culture, DateTime defaultValue)
        {
            // Whitespace-only text counts as empty, so callers can pass raw form input without
            // trimming it first.
            if (value == null || value.Trim() == string.Empty)
            {
                return defaultValue;
            }

            value = value.Trim();
            DateTime result;
            // DateTimeStyles.None leaves the result's Kind as Unspecified, so nothing here treats
            // the value as UTC or local.
            if (DateTime.TryParseExact(value, IsoDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }

            DateTimeOffset offsetResult;
            // The offset test runs only after the ISO formats fail. A yyyy-MM-dd date puts its
            // last dash at index 7, so a dash past index 9 can only be a negative offset in the
            // time part; "+" or a trailing "Z" mark the other offsets. The ":" check keeps plain
            // dashed dates away from DateTimeOffset's lenient parse.
            if ((value.Contains("+") || value.EndsWith("Z") || value.LastIndexOf('-') > 9) && value.Contains(":")
                && DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out offsetResult))
            {
                // DateTime keeps the clock time as written and discards the offset: 09:30 at
                // +10:00 gives 09:30, not the UTC or server-local time.
                return offsetResult.DateTime;
            }

            if (culture != null)
            {
                // The date-time override is tried before the date-only override, so text holding a
                // time keeps it. A date-only match gives midnight.
                if (culture.OverrideDateTimeFormatString != null && culture.OverrideDateTimeFormatString != string.Empty
                    && DateTime.TryParseExact(value, culture.OverrideDateTimeFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                {
                    return result;
                }

                // Override formats are read with the invariant culture, matching
                // ConvertStringFromDateTime, which writes them with the invariant culture.
                if (culture.OverrideDateFormatString != null && culture.OverrideDateFormatString != string.Empty
                    && DateTime.TryParseExact(value, culture.OverrideDateFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                {
                    return result;
                }

                // TryParse with the client's culture is lenient and accepts that culture's own
                // short and long forms, so it runs only after the stricter exact formats.
                if (culture.Culture != null && DateTime.TryParse(value, culture.Culture, DateTimeStyles.None, out result))
                {
                    return result;
                }
            }

            // Without a culture, day-first text is expected, as the default clients are.
            if (DateTime.TryParseExact(value, new[] { "d/M/yyyy", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm tt", "d/M/yy" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }

            // Reached only after every pattern above failed, including the day-first ones, which
            // are also tried when a culture was given but none of its formats matched.
            return defaultValue;
        }

        /// <summary>
        /// DateTime.MinValue is the failure marker for callers of this overload;
        /// ConvertStringFromDateTime writes that value as an empty string.
        /// </summary>
        public static DateTime ConvertDateTimeString(string value, TimeCultureDto culture)
        {
            return ConvertDateTimeString(value, culture, DateTime.MinValue);
        }

        /// <summary>
        /// Reads a date only; any time part in the text is dropped.
        /// </summary>
        public static DateTime ConvertDateString(string value, TimeCultureDto culture, DateTime defaultValue)
        {
            // Parses with MinValue rather than the caller's default so a failure can be told
            // apart. The default is then returned as given, with its own time part, while a parsed
            // value is cut to midnight.
            var result = ConvertDateTimeString(value, culture, DateTime.MinValue);
            // Text that parses to exactly DateTime.MinValue is indistinguishable from a failure
            // and also yields defaultValue.
            if (result == DateTime.MinValue)
            {
                return defaultValue;
            }

            return result.Date;
        }

        /// <summary>
        /// Reads a time of day (HH:mm, h:mm tt, HH:mm+10:00 ...) and puts it on today's date. Text
        /// holding a full date and time is read as such.
        /// </summary>
        public static DateTime ConvertTimeString(string value, TimeCultureDto culture, DateTime defaultValue)
        {
            if (value == null || value.Trim() == string.Empty)
            {
                return defaultValue;
            }

            var text = value.Trim();
            // An offset on a bare time is dropped: the clock time as written is kept.
            var plus = text.IndexOf('+');
            // The length limit keeps this to bare times: "09:30+10:00" has 11 characters and
            // becomes "09:30". Longer text, such as a full date and time with an offset, keeps its
            // "+" and falls through to ConvertDateTimeString, which handles offsets.
            if (plus > 0 && text.Length <= 11)
            {
                text = text.Substring(0, plus);
            }

            DateTime result;
            // Exact time formats are tried first so that "0930" or "9:30 PM" are not read by a
            // looser culture parse.
            if (DateTime.TryParseExact(text, TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                // Only the time of day is taken and added to the machine's local current date, so
                // the result's date changes with the day it runs.
                return DateTime.Today.Add(result.TimeOfDay);
            }

            // Covers the client's own short time pattern when it differs from the fixed list, for
            // example a pattern with a different separator.
            if (culture != null && culture.Culture != null
                && DateTime.TryParseExact(text, culture.Culture.DateTimeFormat.ShortTimePattern, culture.Culture, DateTimeStyles.None, out result))
            {
                return DateTime.Today.Add(result.TimeOfDay);
            }

            // Passes the original value, not the trimmed and offset-stripped text, so full
            // date-time text with an offset still reaches the offset branch.
            return ConvertDateTimeString(value, culture, defaultValue);
        }

        /// <summary>
        /// Writes a date and time in the culture's override date-time format, else as
        /// yyyy-MM-dd HH:mm:ss, which ConvertDateTimeString reads back. DateTime.MinValue gives an
        /// empty string.
        /// </summary>
        public static string ConvertStringFromDateTime(DateTime value, TimeCultureDto culture)
        {
            // Mirrors the MinValue failure marker of the readers, so an unset date writes as empty
            // text and reads back as the default.
            if (value == DateTime.MinValue)
            {
                return string.Empty;
            }

            if (culture != null && culture.OverrideDateTimeFormatString != null && culture.OverrideDateTimeFormatString != string.Empty)
            {
                // The invariant culture keeps month and day names in the override format stable,
                // and ConvertDateTimeString reads the override with the same culture.
                return value.ToString(culture.OverrideDateTimeFormatString, CultureInfo.InvariantCulture);
            }

            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Seconds as hours and minutes, for example 5400 gives "1:30". Hours may exceed 24.
        /// </summary>
        public static string ConvertDortaNixTimeSecondsToDisplay(decimal seconds)
        {
            var negative = seconds < 0;
            // Rounds the absolute value to whole minutes, away from zero at the half: 89 seconds
            // is 1.48 minutes and gives 1, while 90 seconds is 1.5 minutes and gives 2. The sign
            // is added back afterwards, so -5400 gives "-1:30".
            var totalMinutes = (long)Math.Round(Math.Abs(seconds) / 60M, MidpointRounding.AwayFromZero);
            // Minutes are always two digits and hours are not wrapped: 90000 seconds gives
            // "25:00".
            return (negative ? "-" : "") + (totalMinutes / 60) + ":" + (totalMinutes % 60).ToString("00");
        }

        public static decimal ConvertDortaNixTimeSecondsToHours(decimal seconds)
        {
            // 5400 seconds gives 1.5 hours; no rounding is applied.
            return seconds / 3600M;
        }

        #endregion

        #region numbers

        /// <summary>
        /// System.Random is not thread-safe, so every use below goes through randomLock.
        /// </summary>
        private static readonly Random random = new Random();
        private static readonly object randomLock = new object();

        /// <summary>
        /// A random number from min up to and including max.
        /// </summary>
        public static int GenerateRandomNumber(int min, int max)
        {
            lock (randomLock)
            {
                // Next's upper bound is exclusive, hence max + 1; min equal to max returns min.
                return random.Next(min, max + 1);
            }
        }

        /// <summary>
        /// A random number from 0 up to and including max (the one caller asks for a start below 1000000).
        /// </summary>
        public static int GenerateRandomNumber(int max)
        {
            return GenerateRandomNumber(0, max);
        }

        /// <summary>
        /// Random upper-case letters.
        /// </summary>
        public static string GeneratorRandomAlphaString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var sb = new StringBuilder();
            // The lock is held for the whole loop, so one call's letters come from an
            // uninterrupted run of the shared generator. A length of zero or less gives an empty
            // string.
            lock (randomLock)
            {
                for (var i = 0; i < length; i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
            }

            return sb.ToString();
        }

        public static int RoundDecimal(decimal value, RoundingOptions rounding)
        {
            // Rounds to whole units first, so the cast loses nothing; a result outside the int
            // range makes the decimal-to-int conversion throw OverflowException.
            return (int)RoundDecimal(value, 0, rounding);
        }

        public static decimal RoundDecimal(decimal value, int decimals, RoundingOptions rounding)
        {
            // 10 to the power of decimals shifts the wanted digits left of the point, so Floor and
            // Ceiling can act on them; dividing by the same factor shifts them back.
            var factor = (decimal)Math.Pow(10, decimals);
            switch (rounding)
            {
                case RoundingOptions.AlwaysRoundDown:
                    // Floor moves toward negative infinity: 2.341 at two decimals gives 234.1,
                    // then 234, then 2.34, but -2.341 gives -235, then -2.35.
                    return Math.Floor(value * factor) / factor;
                case RoundingOptions.AlwaysRoundUp:
                    return Math.Ceiling(value * factor) / factor;
                default:
                    // Any other option, including none, rounds half away from zero: 2.345 at two
                    // decimals gives 2.35.
                    return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// GS1 check digit (GTIN, SSCC): weights 3 and 1 from the rightmost digit.
        /// </summary>
        public static int GetGTINCheckDigit(string code)
        {
            var sum = 0;
            var weight = 3;
            // Expects the code without its check digit. From the right, the digits get weights 3,
            // 1, 3 and so on: for "12", 2×3 + 1×1 = 7.
            for (var i = code.Length - 1; i >= 0; i--)
            {
                // Spaces, dashes or other non-digits are skipped without advancing the weight, so
                // "1 2" gives the same digit as "12".
                if (!char.IsDigit(code[i]))
                {
                    continue;
                }

                sum += (code[i] - '0') * weight;
                weight = weight == 3 ? 1 : 3;
            }

            // Continuing the "12" example: (10 − 7) % 10 = 3. The outer % 10 turns a sum that is a
            // multiple of 10 into check digit 0 instead of 10.
            return (10 - sum % 10) % 10;
        }

        /// <summary>
        /// Each character's index is its digit value, so ConvertIntToAlphaNumber and
        /// ConvertAlphaNumberToINT share one table.
        /// </summary>
        private const string AlphaNumberChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// The number in base 36 (0-9 then A-Z), left padded with 0 to length.
        /// </summary>
        public static string ConvertIntToAlphaNumber(int value, int length)
        {
            var result = string.Empty;
            // The sign is dropped, so -5 and 5 give the same text. Math.Abs throws
            // OverflowException for int.MinValue.
            var number = Math.Abs(value);
            // The do-while writes at least one digit, so 0 gives "0". For 1295: 1295 % 36 = 35
            // gives "Z", and 1295 / 36 = 35 gives another "Z", so the result is "ZZ".
            do
            {
                result = AlphaNumberChars[number % 36] + result;
                number /= 36;
            } while (number > 0);

            // "ZZ" padded to length 4 becomes "00ZZ". PadLeft never shortens, so a value needing
            // more digits than length comes back longer.
            return result.PadLeft(length, '0');
        }

        /// <summary>
        /// Reads base 36 text (0-9, A-Z, any case) back to a number; other characters are skipped.
        /// </summary>
        public static int ConvertAlphaNumberToINT(string value)
        {
            var result = 0;
            // Upper-casing lets "zz" read the same as "ZZ". Null value throws at Trim.
            foreach (var c in value.Trim().ToUpper())
            {
                var index = AlphaNumberChars.IndexOf(c);
                if (index < 0)
                {
                    continue;
                }

                // Horner's scheme: "00ZZ" gives 0, 0, then 35, then 35×36 + 35 = 1295, the inverse
                // of ConvertIntToAlphaNumber for non-negative numbers.
                result = result * 36 + index;
            }

            return result;
        }

        public static long ConvertIpToLong(IPAddress address)
        {
            // MapToIPv4 lets an IPv4-mapped IPv6 address give the same number as its plain IPv4
            // form.
            var bytes = address.MapToIPv4().GetAddressBytes();
            // The first byte is the highest. Each byte is widened to long before shifting, so a
            // first byte of 128 or more stays positive instead of setting an int's sign bit.
            return ((long)bytes[0] << 24) | ((long)bytes[1] << 16) | ((long)bytes[2] << 8) | bytes[3];
        }

        public static string GetCurrencySymbol(CurrencyType currency)
        {
            switch (currency)
            {
                case CurrencyType.EUR:
                    return "€";
                case CurrencyType.GBP:
                    return "£";
                case CurrencyType.JPY:
                    return "¥";
                case CurrencyType.CHF:
                    return "CHF";
                case CurrencyType.ZAR:
                    return "R";
                case CurrencyType.INR:
                    return "₹";
                case CurrencyType.NOK:
                    return "kr";
                default:
                    // Any currency not listed, dollar-based or not, falls back to "$".
                    return "$";
            }
        }

        #endregion

        #region checksums and crypto

        /// <summary>
        /// CRC-32 of the text's UTF-8 bytes, as decimal text.
        /// </summary>
        public static string CalcCrc32(string value)
        {
            return DataAccess.Helpers.CalcCrc32(value);
        }

        /// <summary>
        /// MD5 of the file's bytes as lower-case hex, used to spot the same file sent twice.
        /// </summary>
        public static string GetFileChecksum(string fullPath)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fullPath))
            {
                // The 16-byte MD5 hash becomes 32 lower-case hex characters once BitConverter's
                // dashes are removed.
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// HMAC-SHA256 of value with key, as Base64 (OAuth 1.0 HMAC-SHA256 signatures).
        /// </summary>
        public static string EncryptHmaSha256(string key, string value)
        {
            // Key and value are both UTF-8 encoded; the 32-byte hash becomes 44 Base64 characters.
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(value)));
            }
        }

        /// <summary>
        /// Card numbers are stored through the data layer's string encryption; this reverses it.
        /// </summary>
        public static string DecryptCreditCard(string value)
        {
            // Null or empty text returns empty without calling the data layer's decryption.
            if (value == null || value == string.Empty)
            {
                return string.Empty;
            }

            return DataAccess.Helpers.DecryptString(value);
        }

        #endregion

        #region files

        public static bool SaveFile(byte[] data, string fullPath)
        {
            try
            {
                // WriteAllBytes creates the file or overwrites an existing one at that path; the
                // folder must already exist.
                File.WriteAllBytes(fullPath, data);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing folder or denied access, is logged, and the
                // caller only sees false.
                ex.Log();
                return false;
            }
        }

        public static byte[] ConvertFileToByte(string fullPath)
        {
            return File.ReadAllBytes(fullPath);
        }

        public static string ConvertFileToBase64String(string fullPath)
        {
            return Convert.ToBase64String(File.ReadAllBytes(fullPath));
        }

        public static string ConvertByteArrayToBase64String(byte[] data)
        {
            // Null gives empty text, as does an empty array through Convert.
            if (data == null)
            {
                return string.Empty;
            }

            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Writes Base64 content (a data: URI prefix is allowed) to a temp file of that name.
        /// </summary>
        public static FileLocationDto ConvertBase64ToFile(string base64, string fileName)
        {
            var content = base64;
            // Only text starting with "data:" is cut at its first comma, dropping a prefix such as
            // the media type and ";base64"; plain Base64 is used whole.
            var comma = content.IndexOf(',');
            if (content.StartsWith("data:") && comma > 0)
            {
                content = content.Substring(comma + 1);
            }

            // Path.GetFileName drops any folder part of fileName, so the file always lands in the
            // temp folder. The new GUID in front keeps two uploads with the same name from
            // overwriting each other.
            var path = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(fileName));
            // FromBase64String runs before anything is written, so invalid Base64 throws
            // FormatException and creates no file.
            File.WriteAllBytes(path, Convert.FromBase64String(content));
            var dto = new FileLocationDto(path);
            // Keeps fileName exactly as passed, folder part included, while the path on disk
            // carries the GUID prefix.
            dto.OrginalFileName = fileName;
            return dto;
        }

        /// <summary>
        /// Loads an image file and re-encodes it in the given type. Jpeg uses quality 100 when
        /// maxQuality is set, else 75.
        /// </summary>
        public static byte[] ConvertImageTypeToByteArray(string fullPath, ImageTypes imageType, bool maxQuality)
        {
            // Image.FromFile holds the source file open until the image is disposed at the end of
            // the using block.
            using (var image = Image.FromFile(fullPath))
            using (var stream = new MemoryStream())
            {
                switch (imageType)
                {
                    case ImageTypes.Jpeg:
                        // Jpeg needs the codec and an EncoderParameters object to set quality; the
                        // other types use the plain Save overload.
                        var encoder = ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid);
                        var parameters = new EncoderParameters(1);
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, maxQuality ? 100L : 75L);
                        image.Save(stream, encoder, parameters);
                        break;
                    case ImageTypes.Tiff:
                        image.Save(stream, ImageFormat.Tiff);
                        break;
                    case ImageTypes.Bmp:
                        image.Save(stream, ImageFormat.Bmp);
                        break;
                    // Png and any other ImageTypes value are written as PNG.
                    default:
                        image.Save(stream, ImageFormat.Png);
                        break;
                }

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads a gzip stream to text.
        /// </summary>
        public static string Unzip(Stream stream)
        {
            // Disposing the GZipStream also closes the stream passed in, so the caller cannot use
            // it afterwards. The text is read as UTF-8.
            using (var gzip = new GZipStream(stream, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Fills a file name or folder template: each [token] is a merge value of that key, else a
        /// date format applied to the date in the culture's time zone ([yyyyMMdd], [HHmm] ...).
        /// An empty template gives fileName. With safeFileName, characters not allowed in file
        /// names are removed.
        /// </summary>
        public static string CreateExportFileFromTemplate(string fileName, string template, TimeCultureDto culture,
            Dictionary<string, string> mergeValues, DateTime dateUtc, bool safeFileName)
        {
            if (template == null || template == string.Empty)
            {
                return fileName;
            }

            // SpecifyKind makes the value Unspecified, because ConvertTimeFromUtc rejects a value
            // of kind Local. Without a culture or time zone, the UTC value is used as it is.
            var localDate = culture != null && culture.UserTimeZone != null ? TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(dateUtc, DateTimeKind.Unspecified), culture.UserTimeZone) : dateUtc;
            var result = new StringBuilder();
            var index = 0;
            while (index < template.Length)
            {
                var open = template.IndexOf('[', index);
                // Each token runs from a "[" to the first "]" after it, so "[a[b]" yields the
                // token "a[b".
                var close = open < 0 ? -1 : template.IndexOf(']', open);
                // An unclosed "[" or plain text after the last token is copied unchanged.
                if (open < 0 || close < 0)
                {
                    result.Append(template.Substring(index));
                    break;
                }

                result.Append(template.Substring(index, open - index));
                var token = template.Substring(open + 1, close - open - 1);
                // Merge keys match without regard to case; when keys differ only in case, the
                // first in dictionary order wins. Example: "Export_[ref]_[HHmm].csv" with Ref =
                // "A12" at local 14:05 gives "Export_A12_1405.csv".
                var mergeKey = mergeValues == null ? null : mergeValues.Keys.FirstOrDefault(k => k.Equals(token, StringComparison.OrdinalIgnoreCase));
                if (mergeKey != null)
                {
                    result.Append(mergeValues[mergeKey]);
                }
                else
                {
                    try
                    {
                        // A token with no merge key is tried as a date format. Almost any text is
                        // a valid custom format, so letters such as d, M, H, m and s in it become
                        // date parts.
                        result.Append(localDate.ToString(token, CultureInfo.InvariantCulture));
                    }
                    catch (FormatException)
                    {
                        // The token is kept literally, brackets included, only when ToString
                        // throws FormatException.
                        result.Append(template.Substring(open, close - open + 1));
                    }
                }

                index = close + 1;
            }

            var text = result.ToString();
            if (safeFileName)
            {
                // GetInvalidFileNameChars includes both slash characters, so a folder template
                // should pass false or its separators are removed.
                text = new string(text.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
            }

            return text;
        }

        /// <summary>
        /// Copies pages fromPage to toPage (1-based, inclusive) of a PDF into a new file. A temp
        /// file when tempFileOnly, else a stored file registered when its id is first read.
        /// </summary>
        public static FileLocationDto ExtractPdfPages(string sourcePdfPath, string newFileName, int fromPage, int toPage)
        {
            return ExtractPdfPages(sourcePdfPath, newFileName, fromPage, toPage, false);
        }

        public static FileLocationDto ExtractPdfPages(string sourcePdfPath, string newFileName, int fromPage, int toPage, bool tempFileOnly)
        {
            // The target path is fixed before the source is read, so the output file is created
            // even when no page ends up copied.
            var result = tempFileOnly
                ? new FileLocationDto(Path.Combine(Consts.BaseTEMPFolderPath, newFileName))
                : new FileLocationDto(UserSecurityDto.GetCurrentUser(), newFileName);

            // The reader must stay open until the copy is closed, because imported pages are read
            // from it when the output is written.
            var reader = new iTextSharp.text.pdf.PdfReader(sourcePdfPath);
            try
            {
                using (var stream = new FileStream(result.FullPath, FileMode.Create))
                {
                    var document = new iTextSharp.text.Document();
                    var copy = new iTextSharp.text.pdf.PdfCopy(document, stream);
                    document.Open();
                    // The range is clamped to the source's pages: from 0 to 99 on a 5-page file
                    // copies pages 1 to 5. If fromPage is greater than toPage, no page is copied.
                    for (var page = Math.Max(1, fromPage); page <= Math.Min(toPage, reader.NumberOfPages); page++)
                    {
                        copy.AddPage(copy.GetImportedPage(reader, page));
                    }

                    // Closing the document finishes the PDF output; it runs inside the using block
                    // so the file stream is still open for it.
                    document.Close();
                }
            }
            finally
            {
                // The finally block releases the source file even when creating or writing the
                // output throws.
                reader.Close();
            }

            return result;
        }

        /// <summary>
        /// Writes CSV text as a one-sheet Excel 2007 workbook at the file's path. Other types write
        /// the CSV text unchanged.
        /// </summary>
        public static void ConvertCsvToExcel(string csv, ImportDataType type, FileLocationDto file)
        {
            if (type != ImportDataType.Excel2007)
            {
                File.WriteAllText(file.FullPath, csv);
                return;
            }

            var sheet = new StringBuilder();
            // The whole worksheet is built in memory first, so the output file is opened only once
            // the XML is complete.
            sheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            using (var reader = new StringReader(csv))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    sheet.Append("<row>");
                    // Each line is its own row, split into cells by TokeniseCsvString.
                    foreach (var cell in line.TokeniseCsvString())
                    {
                        // Every cell is an inline string, so numbers and dates reach Excel as
                        // text. SecurityElement.Escape replaces <, >, &, " and ' so cell text
                        // cannot break the XML.
                        sheet.Append("<c t=\"inlineStr\"><is><t>").Append(System.Security.SecurityElement.Escape(cell)).Append("</t></is></c>");
                    }

                    sheet.Append("</row>");
                }
            }

            sheet.Append("</sheetData></worksheet>");

            // Disposing the archive writes the zip directory and closes the FileStream; the file
            // is a valid workbook only after that.
            using (var zip = new ZipArchive(new FileStream(file.FullPath, FileMode.Create), ZipArchiveMode.Create))
            {
                // The five parts are the least a workbook needs: the content types, the root
                // relationship to workbook.xml, the workbook listing Sheet1, the workbook
                // relationship rId1 pointing at sheet1.xml, and the sheet itself.
                AddZipText(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                AddZipText(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                AddZipText(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                AddZipText(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                AddZipText(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }

        private static void AddZipText(ZipArchive zip, string name, string content)
        {
            // UTF8Encoding(false) writes no byte-order mark. Disposing the writer closes the
            // entry, which Create mode requires before the next entry is created.
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                writer.Write(content);
            }
        }

        #endregion

        #region Google

        /// <summary>
        /// Checks a reCAPTCHA answer with the verify address and secret in
        /// Consts.GoogleServiceAccount.
        /// </summary>
        public static bool ReCaptchaValidate(string response)
        {
            // An empty answer or an empty verify address returns false without any HTTP call.
            if (response == null || response == string.Empty || Consts.GoogleServiceAccount.ReCaptchaUrl == string.Empty)
            {
                return false;
            }

            try
            {
                using (var client = new HttpClient())
                {
                    var content = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "secret", Consts.GoogleServiceAccount.ReCaptchaSecrete },
                        { "response", response }
                    });
                    // .Result blocks the calling thread until the verify call and the body read
                    // finish.
                    var result = client.PostAsync(Consts.GoogleServiceAccount.ReCaptchaUrl, content).Result.Content.ReadAsStringAsync().Result;
                    // A reply without a "success" field counts as failed; a reply that is not JSON
                    // throws and ends in the catch below.
                    var token = JObject.Parse(result)["success"];
                    return token != null && token.Value<bool>();
                }
            }
            catch (Exception ex)
            {
                ex.Log();
                return false;
            }
        }

        /// <summary>
        /// An OAuth access token for the service account in Consts.GoogleApiSettings: a JWT signed
        /// with its private key is exchanged at the token address. Empty when it fails.
        /// </summary>
        public static string GetGoogleAuthorizeToken(GoogleApi api)
        {
            // Only CloudPrint gets a scope; any other api sends an empty scope claim.
            var scope = api == GoogleApi.CloudPrint ? "https://www.googleapis.com/auth/cloudprint" : string.Empty;
            try
            {
                var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                // The JWT is three Base64Url parts joined by dots: this fixed header, the claims,
                // then the RS256 signature over the first two.
                var header = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"RS256\",\"typ\":\"JWT\"}"));
                var claims = new JObject
                {
                    { "iss", Consts.GoogleApiSettings.Googleclient_email },
                    { "scope", scope },
                    { "aud", Consts.GoogleApiSettings.GoogleApiTokenUri },
                    { "iat", now },
                    { "exp", now + 3600 }
                };
                // Claims are written with no formatting, and the signature covers exactly these
                // bytes, so they must not be re-serialised afterwards.
                var unsigned = header + "." + Base64Url(Encoding.UTF8.GetBytes(claims.ToString(Newtonsoft.Json.Formatting.None)));

                // The stored key holds literal backslash-n pairs; turning them into real newlines
                // gives PemReader the line breaks PEM needs.
                var keyText = Consts.GoogleApiSettings.GooglePrivateKey.Replace("\\n", "\n");
                // The cast needs ReadObject to return a key parameter; any other object makes it
                // throw, and the catch then returns an empty token.
                var key = (Org.BouncyCastle.Crypto.AsymmetricKeyParameter)new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(keyText)).ReadObject();
                // SHA256withRSA matches the "RS256" algorithm named in the header.
                var signer = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA256withRSA");
                signer.Init(true, key);
                var bytes = Encoding.UTF8.GetBytes(unsigned);
                signer.BlockUpdate(bytes, 0, bytes.Length);
                // The token is valid for one hour from iat, as set by exp above.
                var jwt = unsigned + "." + Base64Url(signer.GenerateSignature());

                using (var client = new HttpClient())
                {
                    var content = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "grant_type", "urn:ietf:params:oauth:grant-type:jwt-bearer" },
                        { "assertion", jwt }
                    });
                    // The signed JWT is exchanged through the jwt-bearer grant at the same token
                    // address given as aud in the claims.
                    var result = client.PostAsync(Consts.GoogleApiSettings.GoogleApiTokenUri, content).Result.Content.ReadAsStringAsync().Result;
                    var token = JObject.Parse(result)["access_token"];
                    // A reply without access_token, such as an error reply, gives an empty string
                    // rather than an exception.
                    return token == null ? string.Empty : token.Value<string>();
                }
            }
            catch (Exception ex)
            {
                ex.Log();
                return string.Empty;
            }
        }

        /// <summary>
        /// A map image (PNG) centred on the position, fetched from the static map address in
        /// Consts.GoogleServiceAccount with the map key and kept in the static map folder, so each
        /// position is fetched once for all clients. Empty when there is no key or the fetch fails.
        /// </summary>
        public static string GetStaticMap(long idClient, Tools.Maps.LocationCoord position)
        {
            // Up to six decimals, invariant culture, so the file name is stable across clients:
            // 45.1234567 becomes "45.123457", and positions that round alike share one image.
            var lat = position.Lat.ToString("0.######", CultureInfo.InvariantCulture);
            var lng = position.Lng.ToString("0.######", CultureInfo.InvariantCulture);
            var path = Path.Combine(Consts.BaseStaticMapFolderPath, lat + "_" + lng + ".png");
            // The cache is checked before the key, so stored images are still returned when no map
            // key is set.
            if (File.Exists(path))
            {
                return path;
            }

            // idClient plays no part in the path or the request, which is why every client shares
            // the cached image.
            var key = Consts.GoogleServiceAccount.GoogleMapApiKey;
            if (key == null || key == string.Empty)
            {
                return string.Empty;
            }

            try
            {
                // The marker sits on the centre; the key is escaped because it is placed inside
                // the query string.
                var url = string.Format("{0}?center={1},{2}&zoom=15&size=400x300&markers={1},{2}&key={3}",
                    Consts.GoogleServiceAccount.GoogleStaticMapUrl, lat, lng, Uri.EscapeDataString(key));
                using (var client = new HttpClient())
                {
                    var response = client.GetAsync(url).Result;
                    // On a failed status nothing is written, so the next call tries the fetch
                    // again.
                    if (!response.IsSuccessStatusCode)
                    {
                        return string.Empty;
                    }

                    // The image is cached only after a successful fetch, and later calls for the
                    // same position return it from disk.
                    File.WriteAllBytes(path, response.Content.ReadAsByteArrayAsync().Result);
                }

                return path;
            }
            catch (Exception ex)
            {
                ex.Log();
                return string.Empty;
            }
        }

        private static string Base64Url(byte[] data)
        {
            // URL-safe Base64 without padding, as JWT parts require: "ab+/cd==" becomes "ab-_cd".
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        #endregion
    }
}
