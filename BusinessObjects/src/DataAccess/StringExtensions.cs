/*
 * Null-tolerant string extensions; as extension methods they can be called on a null reference
 * without throwing.
 */
namespace DataAccess {

    public static class StringExtensions {

        public static bool IsNullOrEmpty(this string str) {
            if(string.IsNullOrEmpty(str)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Whitespace-only text is not empty, so " " is returned as is.
        /// </summary>
        public static string IfNullOrEmpty(this string str, string @default) {
            if (!string.IsNullOrEmpty(str)) {
                return str;
            }

            return @default;
        }
    }
}
