using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using DortaNix.Common.Dto;
using DortaNix.Common.SimilarStringAlgorithm;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DortaNix.Common
{
    /// <summary>
    /// Extension methods on string used across the business layer: conversions, lists held in one
    /// string, comparisons and text clean-up.
    /// </summary>
    public static class StringExtensions
    {
        #region conversions

        /// <summary>
        /// The enum member named by the text (case ignored), or else the one whose display name it is (callers hand
        /// back ToDisplayName() values, e.g. "Paper POD"). Throws when no member matches.
        /// </summary>
        public static T ToEnum<T>(this string value)
        {
            string text = value.Trim();
            if (!Enum.GetNames(typeof(T)).Any(name => name.Equals(text, StringComparison.OrdinalIgnoreCase)))
                foreach (Enum member in Enum.GetValues(typeof(T)))
                    if (member.ToDisplayName().Equals(text, StringComparison.OrdinalIgnoreCase))
                        return (T)(object)member;
            return (T)Enum.Parse(typeof(T), text, true);
        }

        /// <summary>
        /// The enum member named by the text (case ignored) or by its display name, or defaultValue when none matches.
        /// </summary>
        public static T ToEnum<T>(this string value, T defaultValue)
        {
            try
            {
                if (value != null && value.Trim() != string.Empty)
                {
                    return value.ToEnum<T>();
                }
            }
            catch
            {
            }

            return defaultValue;
        }

        public static int ToInt(this string value)
        {
            return value.ToInt(0);
        }

        /// <summary>
        /// Whole numbers; text with decimals is rounded. Anything unreadable gives defaultValue.
        /// </summary>
        public static int ToInt(this string value, int defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }

            int result;
            if (int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            decimal dec;
            if (decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out dec) && dec >= int.MinValue && dec <= int.MaxValue)
            {
                return (int)Math.Round(dec, MidpointRounding.AwayFromZero);
            }

            return defaultValue;
        }

        public static long ToLong(this string value)
        {
            return value.ToLong(0);
        }

        public static long ToLong(this string value, long defaultValue)
        {
            long result;
            if (value != null && long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            return defaultValue;
        }

        public static decimal ToDecimal(this string value)
        {
            return value.ToDecimal(0M);
        }

        /// <summary>
        /// Reads a number; currency and percent signs and thousands separators are ignored, so
        /// "$1,200" gives 1200.
        /// </summary>
        public static decimal ToDecimal(this string value, decimal defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }

            decimal result;
            var text = value.Trim().Replace("$", "").Replace("%", "");
            if (decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// "1", "true", "y", "yes" (any case) give true; "0", "false", "n", "no" give false;
        /// anything else gives defaultValue.
        /// </summary>
        public static bool ToBool(this string value, bool defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }

            switch (value.Trim().ToLower())
            {
                case "1":
                case "true":
                case "y":
                case "yes":
                    return true;
                case "0":
                case "false":
                case "n":
                case "no":
                    return false;
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// JSON text to an object. Null, empty or unreadable text gives default(T).
        /// </summary>
        public static T Deserialize<T>(this string value)
        {
            if (value == null || value.Trim() == string.Empty)
            {
                return default(T);
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(value);
            }
            catch
            {
                return default(T);
            }
        }

        public static DateTime ConvertDateTimeString(this string value, TimeCultureDto culture, DateTime defaultValue)
        {
            return HelperMethods.ConvertDateTimeString(value, culture, defaultValue);
        }

        /// <summary>
        /// "HH:mm" (or "H:mm:ss") to minutes after midnight; unreadable text gives 0.
        /// </summary>
        public static int ConvertTimeToMinutes(this string value)
        {
            if (value == null)
            {
                return 0;
            }

            var parts = value.Trim().Split(':');
            if (parts.Length < 2)
            {
                return 0;
            }

            return parts[0].ToInt() * 60 + parts[1].ToInt();
        }

        public static string ConvertBase64(this string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        public static string CalcCrc32(this string value)
        {
            return HelperMethods.CalcCrc32(value);
        }

        /// <summary>
        /// Through the data layer's string encryption (DataAccess.Helpers.EncryptString).
        /// </summary>
        public static string Encrypt(this string value)
        {
            return DataAccess.Helpers.EncryptString(value);
        }

        #endregion

        #region lists in one string

        /// <summary>
        /// Splits on commas, trimming each part. Empty parts keep their place, so the position of
        /// each entry is kept (CSV column lists).
        /// </summary>
        public static List<string> Tokenize(this string value)
        {
            return value.Tokenize(',');
        }

        public static List<string> Tokenize(this string value, params char[] separators)
        {
            if (value == null || value.Trim() == string.Empty)
            {
                return new List<string>();
            }

            return value.Split(separators).Select(s => s.Trim()).ToList();
        }

        /// <summary>
        /// The parts of the text matched by the regular expression.
        /// </summary>
        public static List<string> Tokenize(this string value, string pattern)
        {
            if (value == null)
            {
                return new List<string>();
            }

            return Regex.Matches(value, pattern).Cast<Match>().Select(m => m.Value).ToList();
        }

        /// <summary>
        /// The numbers in a comma separated list; parts that are not numbers are skipped. With
        /// distinct, a number is listed once.
        /// </summary>
        public static List<long> TokenizeToLong(this string value)
        {
            return value.TokenizeToLong(false);
        }

        public static List<long> TokenizeToLong(this string value, bool distinct)
        {
            var result = new List<long>();
            foreach (var part in value.Tokenize(',', '|', ';'))
            {
                long number;
                if (long.TryParse(part.Trim('\'', '"', ' '), out number) && (!distinct || !result.Contains(number)))
                {
                    result.Add(number);
                }
            }

            return result;
        }

        /// <summary>
        /// Splits one CSV line: commas inside double quotes stay in the value, quotes are removed
        /// and "" stands for one quote.
        /// </summary>
        public static List<string> TokeniseCsvString(this string value)
        {
            var result = new List<string>();
            if (value == null || value == string.Empty)
            {
                return result;
            }

            var current = new StringBuilder();
            var inQuotes = false;
            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                if (c == '"')
                {
                    if (inQuotes && i + 1 < value.Length && value[i + 1] == '"')
                    {
                        current.Append('"');
                        i++;
                    }
                    else
                    {
                        inQuotes = !inQuotes;
                    }
                }
                else if (c == ',' && !inQuotes)
                {
                    result.Add(current.ToString().Trim());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }

            result.Add(current.ToString().Trim());
            return result;
        }

        /// <summary>
        /// A comma separated list to the stored alias form "|a|b|", which queries search with
        /// Like("%|name|%"). Empty gives empty.
        /// </summary>
        public static string ConvertToDatabaseAkaString(this string value)
        {
            var parts = value.Tokenize(',', '|').Where(p => p != string.Empty).ToList();
            if (parts.Count == 0)
            {
                return string.Empty;
            }

            return "|" + string.Join("|", parts) + "|";
        }

        /// <summary>
        /// The stored alias form "|a|b|" back to "a,b".
        /// </summary>
        public static string ConvertFromDatabaseAkaString(this string value)
        {
            return string.Join(",", value.Tokenize('|').Where(p => p != string.Empty));
        }

        /// <summary>
        /// Adds value after the text with the separator between them; either side empty adds no
        /// separator.
        /// </summary>
        public static string AppendWithSeperator(this string text, string value, string separator)
        {
            if (text == null || text == string.Empty)
            {
                return value ?? string.Empty;
            }

            if (value == null || value == string.Empty)
            {
                return text;
            }

            return text + separator + value;
        }

        /// <summary>
        /// The merge field names (the marker, e.g. "@TV", followed by letters, digits or _) found
        /// in the texts, each once.
        /// </summary>
        public static List<string> ListTvMergeFields(this string marker, List<string> texts)
        {
            var result = new List<string>();
            var regex = new Regex(Regex.Escape(marker) + @"\w+");
            foreach (var text in texts.Where(t => t != null))
            {
                foreach (Match match in regex.Matches(text))
                {
                    if (!result.Contains(match.Value))
                    {
                        result.Add(match.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces each merge field (marker + name) in text with its value; keys may be given with
        /// or without the marker. Longer names are replaced first.
        /// </summary>
        public static string MergeTvFields(this string marker, Dictionary<string, string> values, string text)
        {
            if (text == null || values == null)
            {
                return text;
            }

            foreach (var key in values.Keys.OrderByDescending(k => k.Length))
            {
                var field = key.StartsWith(marker) ? key : marker + key;
                text = text.Replace(field, values[key] ?? string.Empty);
            }

            return text;
        }

        #endregion

        #region comparisons

        /// <summary>
        /// True when the text equals any of the values (case sensitive). Null text is never equal.
        /// </summary>
        public static bool IsEqual(this string value, params string[] values)
        {
            return value.IsEqual(false, values);
        }

        public static bool IsEqual(this string value, bool ignoreCase, params string[] values)
        {
            if (value == null || values == null)
            {
                return false;
            }

            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return values.Any(v => v != null && string.Equals(value, v, comparison));
        }

        /// <summary>
        /// How alike two texts are, from 0 (nothing alike) to 1 (the same, ignoring case and
        /// spacing), through the SimilarStringAlgorithm scorer.
        /// </summary>
        public static decimal CompareToSimilar(this string value, string other)
        {
            ISimilarity similarity = new LevenshteinSimilarity();
            return (decimal)similarity.GetSimilarity(value ?? string.Empty, other ?? string.Empty);
        }

        /// <summary>
        /// Compares so that numbers sort by value ("Item 2" before "Item 10"), text by letters
        /// (case ignored).
        /// </summary>
        public static int CompareNumAsAlpha(this string value, string other)
        {
            var partsA = Regex.Split(value ?? string.Empty, @"(\d+)");
            var partsB = Regex.Split(other ?? string.Empty, @"(\d+)");
            for (var i = 0; i < Math.Min(partsA.Length, partsB.Length); i++)
            {
                int result;
                decimal numA, numB;
                if (decimal.TryParse(partsA[i], out numA) && decimal.TryParse(partsB[i], out numB))
                {
                    result = numA.CompareTo(numB);
                }
                else
                {
                    result = string.Compare(partsA[i], partsB[i], StringComparison.OrdinalIgnoreCase);
                }

                if (result != 0)
                {
                    return result;
                }
            }

            return partsA.Length.CompareTo(partsB.Length);
        }

        public static bool IsValidEmailAddress(this string value)
        {
            if (value == null || value.Trim() == string.Empty)
            {
                return false;
            }

            try
            {
                var address = new MailAddress(value.Trim());
                return address.Address == value.Trim() && address.Host.Contains(".");
            }
            catch
            {
                return false;
            }
        }

        public static bool IsImageExt(this string extension)
        {
            return extension != null && extension.Trim().TrimStart('.').IsEqual(true, "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff");
        }

        /// <summary>
        /// A freight line charged by time: its description starts with "Hours" or "Hourly".
        /// </summary>
        public static bool IsHourlyDescription(this string description)
        {
            return description != null && description.Trim().StartsWith("Hour", StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region text clean-up

        public static string UppercaseFirst(this string value)
        {
            if (value == null || value == string.Empty)
            {
                return string.Empty;
            }

            return char.ToUpper(value[0]) + value.Substring(1);
        }

        public static string UppercaseFirstEachWord(this string value)
        {
            if (value == null || value == string.Empty)
            {
                return string.Empty;
            }

            return string.Join(" ", value.Split(' ').Select(w => w.Length == 0 ? w : char.ToUpper(w[0]) + w.Substring(1).ToLower()));
        }

        /// <summary>
        /// Removes characters that are not letters or digits from both ends.
        /// </summary>
        public static string TrimNonAlphaNum(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var start = 0;
            var end = value.Length - 1;
            while (start <= end && !char.IsLetterOrDigit(value[start])) start++;
            while (end >= start && !char.IsLetterOrDigit(value[end])) end--;
            return value.Substring(start, end - start + 1);
        }

        public static string RemoveAllNonAlphaNum(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return new string(value.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Keeps letters, digits, spaces and common punctuation; control characters and other
        /// symbols go.
        /// </summary>
        public static string RemoveAllNonAlphaNumSpecials(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return new string(value.Where(c => char.IsLetterOrDigit(c) || c == ' ' || "-_./,:;()#&@+".IndexOf(c) >= 0).ToArray());
        }

        public static string RemoveDoubleNewLine(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var text = value.Replace("\r\n", "\n");
            while (text.Contains("\n\n"))
            {
                text = text.Replace("\n\n", "\n");
            }

            return text.Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// Characters not allowed in file names become _. With removeSpaces, spaces go too.
        /// </summary>
        public static string EnsureIOValid(this string value)
        {
            return value.EnsureIOValid(false);
        }

        public static string EnsureIOValid(this string value, bool removeSpaces)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var invalid = Path.GetInvalidFileNameChars();
            var text = new string(value.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
            return removeSpaces ? text.Replace(" ", "") : text;
        }

        /// <summary>
        /// A file name without folder parts or characters not allowed in file names.
        /// </summary>
        public static string ValidateFileName(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var name = value.Replace("\\", "/");
            name = name.Substring(name.LastIndexOf('/') + 1);
            return name.EnsureIOValid().Trim();
        }

        public static string EscapeHtmlChar(this string value)
        {
            return HttpUtility.HtmlEncode(value ?? string.Empty);
        }

        public static string EncodeQueryString(this string value)
        {
            return HttpUtility.UrlEncode(value ?? string.Empty);
        }

        /// <summary>
        /// Percent-encodes every character outside the RFC 3986 unreserved set.
        /// </summary>
        public static string EncodeQueryStringPlain(this string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>
        /// RFC 3986 escaping as OAuth signatures need it: ! * ' ( ) are escaped too.
        /// </summary>
        public static string EscapeUriDataStringRfc3986(this string value)
        {
            var escaped = new StringBuilder(Uri.EscapeDataString(value ?? string.Empty));
            foreach (var c in new[] { "!", "*", "'", "(", ")" })
            {
                escaped.Replace(c, Uri.HexEscape(c[0]));
            }

            return escaped.ToString();
        }

        /// <summary>
        /// The scheme and host (and port) of an address: "https://a.example/x/y" gives
        /// "https://a.example".
        /// </summary>
        public static string DomainUrl(this string url)
        {
            Uri uri;
            if (url != null && Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri))
            {
                return uri.GetLeftPart(UriPartial.Authority);
            }

            return url;
        }

        /// <summary>
        /// Random letters and digits of the given length (the text itself is not used).
        /// </summary>
        public static string RandomString(this string value, int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var sb = new StringBuilder();
            for (var i = 0; i < length; i++)
            {
                sb.Append(chars[HelperMethods.GenerateRandomNumber(0, chars.Length - 1)]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Help text markup to HTML: lines become line breaks, **text** bold, *text* italic and
        /// [text](address) links; other HTML is escaped.
        /// </summary>
        public static string ConvertDortaNixMarkup(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var html = HttpUtility.HtmlEncode(value);
            html = Regex.Replace(html, @"\*\*(.+?)\*\*", "<b>$1</b>");
            html = Regex.Replace(html, @"\*(.+?)\*", "<i>$1</i>");
            html = Regex.Replace(html, @"\[(.+?)\]\((.+?)\)", "<a href=\"$2\" target=\"_blank\">$1</a>");
            return html.Replace("\r\n", "\n").Replace("\n", "<br />");
        }

        #endregion

        #region barcodes and payments

        /// <summary>
        /// The 18 digit SSCC from a GS1-128 scan: "(00)" or "00" followed by 18 digits (an FNC1
        /// character first is skipped). Other scans give an empty string.
        /// </summary>
        public static string Gs1SsccExtrack(this string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var text = value.Trim().TrimStart((char)29).Replace("(00)", "00");
            if (text.StartsWith("]C1"))
            {
                text = text.Substring(3);
            }

            if (text.Length >= 20 && text.StartsWith("00") && text.Substring(2, 18).All(char.IsDigit))
            {
                return text.Substring(2, 18);
            }

            return string.Empty;
        }

        /// <summary>
        /// The BPAY customer reference with its MOD10V03 check digit appended: digits weighted
        /// 1,2,3... from the left, sum mod 10.
        /// </summary>
        public static string CreateBpayMod10v03(this string value)
        {
            var digits = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
            var sum = 0;
            for (var i = 0; i < digits.Length; i++)
            {
                sum += (digits[i] - '0') * (i + 1);
            }

            return digits + (sum % 10).ToString();
        }

        #endregion

        #region JSON and templates

        /// <summary>
        /// A JSON array of flat objects to CSV: a header of every property name, then one line
        /// per object; values are quoted.
        /// </summary>
        public static string JsonToCSV(this string json)
        {
            var rows = JArray.Parse(json).OfType<JObject>().ToList();
            var columns = new List<string>();
            foreach (var row in rows)
            {
                foreach (var property in row.Properties())
                {
                    if (!columns.Contains(property.Name))
                    {
                        columns.Add(property.Name);
                    }
                }
            }

            var csv = new StringBuilder();
            csv.AppendLine(string.Join(",", columns.Select(CsvQuote)));
            foreach (var row in rows)
            {
                csv.AppendLine(string.Join(",", columns.Select(c => CsvQuote(row[c] == null || row[c].Type == JTokenType.Null ? string.Empty : row[c].ToString(Formatting.None).Trim('"')))));
            }

            return csv.ToString();
        }

        private static string CsvQuote(string value)
        {
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Renders the text as a Razor template with the model (a dictionary model is read as
        /// Model.Key). Templates compiled under a non-empty cacheKey are kept and reused.
        /// </summary>
        public static string RazorParse(this string template, string cacheKey, object model)
        {
            return global::RazorEngine.RazorTemplateRenderer.Render(template, cacheKey, model);
        }

        #endregion
    }
}
