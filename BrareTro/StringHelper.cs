/*
 * Reverses a string char by char; RequestFormatter uses it to scan prices from the end.
 */
using System;
using System.Linq;

namespace BrareTro
{
    class StringHelper
    {
        public static string Reverse(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
