/*
 * Values to compare a Response's Status against: success or failure.
 */
using System;

namespace BrareTro
{
    public class ResponseStatusType
    {
        public static String SUCCESS = "success";
        public static String FAILURE = "failure";

    }
}
