/*
 * Shortens a chip amount for display by dividing it by a million or a thousand and adding M or K,
 * else printing it whole.
 */
using System.Globalization;

namespace Game7
{
    public static class UIGame7Config
    {
        /// <summary>
        /// The amount shortened for the limit column: 500, 2.5K, 1M.
        /// </summary>
        public static string GetKg(int amount)
        {
            if (amount >= 1000000)
            {
                // Decimal division keeps the fraction exact, so 2500000 gives 2.5M, and the
                // invariant culture keeps a dot as the decimal point in every locale.
                return (amount / 1000000m).ToString(CultureInfo.InvariantCulture) + "M";
            }
            if (amount >= 1000)
            {
                return (amount / 1000m).ToString(CultureInfo.InvariantCulture) + "K";
            }
            // Amounts below 1000, negatives included, print unshortened.
            return amount.ToString();
        }
    }
}
