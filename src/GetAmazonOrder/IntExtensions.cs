/*
 * Converts a 1-based column number to spreadsheet letters recursively: 1 gives A, 28 gives AB, and
 * values below 1 give an empty string.
 */
namespace GetAmazonOrder
{
    public static class IntExtensions
    {
        public static string ToColumnName(this int source)
        {
            if (source < 1)
            {
                return string.Empty;
            }

            return ToColumnName((source - 1) / 26) + ((char)('A' + (source - 1) % 26)).ToString();
        }
    }
}
