/*
 * Turns Base64 content into UTF-8 text and returns null unchanged; malformed Base64 throws
 * FormatException.
 */
using System;
using System.Text;

namespace BrareTro
{
    public class ThreeDSInitializeContentDecoder
    {
        public static string DecodeContent(string content) {
            var decoded = content;
            if(content != null)
                decoded = Encoding.UTF8.GetString(Convert.FromBase64String(content));
            return decoded;
        }
    }
}
