/*
 * Computes binomial coefficients by Pascal's rule, giving 0 for k outside 0 to n; for example,
 * Combination(4, 2) = 6.
 */
namespace Utility
{
    public class CommonUtility
    {
        public static int Combination(int n, int k) {
            if (k < 0 || k > n)
                return 0;
            if (k == 0 || k == n)
                return 1;
            return Combination(n - 1, k - 1) + Combination(n - 1, k);
        }
    }
}
