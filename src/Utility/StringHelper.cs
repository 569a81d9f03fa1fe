/*
 * Returns input's characters sorted by the default culture-aware string comparison, so "cab" gives
 * "abc"; null input throws.
 */
using System.Linq;

namespace Utility
{
    public class StringHelper
    {
        public static string SortString(string input)
        {
            var charList = input.ToList();
            var orderedList = charList.Select(t => t.ToString()).OrderBy(t => t);
            return string.Join("", orderedList.ToArray());
        }
    }
}
