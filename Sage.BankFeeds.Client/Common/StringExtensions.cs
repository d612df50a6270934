/*
 * String helpers for parsing configuration values with a fallback and for taking the text after a
 * marker.
 */
namespace Sage.BankFeeds.Client.Common
{
    public static class StringExtensions
    {
        public static int IntTryParse(this string toParse, int defaultValue)
        {
            int output;
            // Null, empty or out-of-range input yields the default.
            if (!int.TryParse(toParse, out output))
            {
                return defaultValue;
            }
            return output;
        }

        public static string GetTextAfter(this string source, string searchString)
        {
            // A null source, or a marker that is absent, gives an empty string.
            if (source == null || !source.Contains(searchString))
            {
                return string.Empty;
            }

            // The text is cut after the first occurrence, so "a=b=c" after "=" gives "b=c".
            int position = source.IndexOf(searchString, 0) + searchString.Length;
            return source.Substring(position, source.Length - position);
        }
    }
}
