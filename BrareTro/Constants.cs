/*
 * Shared header names and fixed values used when signing and sending API requests.
 */
using System;

namespace BrareTro
{
    public class Constants
    {
        public static readonly int SINGLE_INSTALLMENT = 1;
        public static readonly String AUTHORIZATION = "Authorization";
        public static readonly String RANDOM_HEADER_NAME = "x-iyzi-rnd";
        /// <summary>
        /// Its trailing space separates it from the API key in the Authorization value.
        /// </summary>
        public static readonly String IYZIWS_HEADER_NAME = "IYZWS ";
        public static readonly String COLON = ":";
        public static readonly int RANDOM_STRING_SIZE = 8;
	}
}
