/*
 * Request body for a bulk send in which every element carries its own text and number.
 * Newtonsoft.Json writes each public property under its own name as the JSON key, and mesajpaket
 * becomes an array of objects holding mesaj and tel.
 */
namespace LorvoVia
{
    /// <summary>
    /// Payload shape for a bulk send, where each packet carries its own text and number.
    /// MultiSms_gonder posts it as it is; its type is "multi".
    /// </summary>
    public class MultiSms
    {
        string _apikey;
        /// <summary>
        /// Nothing here fills in type, so the caller must set it before sending; an unset value is
        /// written as null.
        /// </summary>
        string _type;
        string _orjin;
        string  _gonderimzamani;
        /// <summary>
        /// Takes the codes held in Dil, such as "tr" or "en".
        /// </summary>
        string _dil;
        /// <summary>
        /// Takes the string codes held in Flashsms, "1" or "0", not a bool.
        /// </summary>
        string _flashsms;
        Mesajpaket[] _mesajpaket;

        public string apikey
        {
            get { return _apikey; }
            set { _apikey = value; }
        }

        public string type
        {
            get { return _type; }
            set { _type = value; }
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

        /// <summary>
        /// Each element is sent to exactly one number.
        /// </summary>
        public Mesajpaket[] mesajpaket
        {
            get { return _mesajpaket; }
            set { _mesajpaket = value; }
        }
    }

    /// <summary>
    /// One text paired with one number, where SingleSMS sends a single text to many numbers.
    /// </summary>
    public class Mesajpaket
    {
        string _mesaj;
        string _tel;

        public string mesaj
        {
            get { return _mesaj; }
            set { _mesaj = value; }
        }

        public string tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

    }

}
