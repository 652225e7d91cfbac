/*
 * Locale codes that can be assigned to a request's Locale: English and Turkish.
 */
using System;

namespace BrareTro
{
    public class RequestLocaleType
    {
        public static String EN = "en";
        public static String TR = "tr";
    }
}
