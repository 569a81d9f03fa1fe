/*
 * Divides a decimal string by rate and rounds half to even to three places ("1.2345" gives
 * "1.234"). Unparsable input or a zero rate returns input unchanged.
 */
namespace Utility
{
    public static class StringExtension
    {
        public static string ToDeicmalString(this string input, decimal rate = 1M)
        {
            try
            {
                var result = decimal.Parse(input);
                result /= rate;
                var value = decimal.Round(result, 3);
                return value.ToString("0.000");
            }
            catch { }
            return input;
        }
    }
}
