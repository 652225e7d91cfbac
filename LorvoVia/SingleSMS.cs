/*
 * Request body for sending one text to many numbers, plus two holders of the string codes that the
 * dil and flashsms fields expect. SingleSms_gonder serializes a SingleSMS with its property names
 * as the JSON keys.
 */
namespace LorvoVia
{
    public static class Dil
    {
        /// <summary>
        /// Language codes for the dil field of either request.
        /// </summary>
        public static string Turkce { get { return "tr"; } }
        public static string English { get { return "en"; } }
    }

    public static class Flashsms
    {
        /// <summary>
        /// Values are the strings "1" and "0", because flashsms is a string property.
        /// </summary>
        public static string Evet { get { return "1"; } }
        public static string Hayir { get { return "0"; } }
    }

    public class SingleSMS
    {
        string _apikey;
        string _orjin;
        string _gonderimzamani;
        string _dil;
        string _flashsms;
        string _mesajmetni;
        string[] _numaralar;

        public string apikey
        {
            get { return _apikey; }
            set { _apikey = value; }
        }

        /// <summary>
        /// There is no setter, but Newtonsoft.Json still writes get-only properties, so every
        /// serialized SingleSMS carries type "single" and a caller cannot change it.
        /// </summary>
        public string type
        {
            get { return "single";}          
        }

        public string orjin
        {
            get { return _orjin; }
            set { _orjin = value; }
        }

        public string gonderimzamani
        {
            get { return _gonderimzamani; }
            set { _gonderimzamani = value; }
        }

        public string dil
        {
            get { return _dil; }
            set { _dil = value; }
        }

        public string flashsms
        {
            get { return _flashsms; }
            set { _flashsms = value; }
        }

        public string mesajmetni
        {
            get { return _mesajmetni; }
            set { _mesajmetni = value; }
        }

        /// <summary>
        /// Every number in the array receives the same mesajmetni; a null array is written as null.
        /// </summary>
        public string[] numaralar
        {
            get { return _numaralar; }
            set { _numaralar = value; }
        }

    }
}
