/*
 * Normalises a decimal price string by dropping trailing zeros while keeping at least one digit
 * after the point.
 */
using System;
using System.Linq;

namespace BrareTro
{
    class RequestFormatter
    {
        public static string FormatPrice(string price)
        {
            if (!price.Contains("."))
                return price + ".0";
            int idx = 0;
            string value = StringHelper.Reverse(price);
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i].Equals('0'))
                    idx = i + 1;
                else
                {
                    if (value[i].Equals('.'))
                    {
                        // Example: "2.00" reverses to "00.2" and idx reaches 2 at the point.
                        // Prefixing gives "000.2", trimming two leaves "0.2", and reversing gives
                        // "2.0".
                        value = "0" + value;
                        break;
                    }
                    else break;
                }
            }
            return StringHelper.Reverse(value.Substring(idx));
        }
    }
}
