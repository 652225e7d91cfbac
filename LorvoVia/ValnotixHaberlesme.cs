/*
 * Client for an SMS gateway that speaks JSON over POST. Each public method serializes a request
 * object with Newtonsoft.Json and hands it, with a path, to apipost, which puts apiurl in front,
 * posts the body and returns the reply text for the caller to parse. kredi and basliklist send the
 * key held in _apikey, so that key must be set before either is called. The login and send methods
 * instead carry their credentials inside their own payloads.
 */
using System;
using System.Net;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace LorvoVia
{
    public class ValnotixHaberlesme
    {
        private string _Apikey;
        /// <summary>
        /// A public property despite its underscore name. kredi and basliklist send it under the
        /// JSON key "apikey".
        /// </summary>
        public string _apikey
        {
            set
            {
                _Apikey = value;
            }

            get
            {
               return _Apikey;
            }
        }

        /// <summary>
        /// Paths passed to apipost begin with "/", so a new address should have no trailing slash;
        /// otherwise requests go to a URL containing "//".
        /// </summary>
        private string _Apiurl = "https://apiv5.smsgateway.example";
        /// <summary>
        /// The gateway's address, in front of every path that apipost is given.
        /// </summary>
        public string apiurl
        {
            set
            {
                _Apiurl = value;
            }

            get
            {
               return _Apiurl;
            }
        }

        public ValnotixUserResult LorvoVia_Login(ValnotixUser user)
        {           
            string jsondata = JsonConvert.SerializeObject(user);
            string mesaj = apipost("/core/loginUser", jsondata);

            // The error object is built before parsing. It is returned when the token is empty and
            // when deserializing throws, for example on an exception message that apipost returned
            // in place of a reply.
            ValnotixUserResult resulterror = new ValnotixUserResult();
            resulterror.status = "error";
            resulterror.token = "0";
            resulterror.msg = "loginhatali";            
            ValnotixUserResult loginResult;

            try
            {
                loginResult = JsonConvert.DeserializeObject<ValnotixUserResult>(mesaj);
                // Only an empty-string token counts as a failure here. A reply with no token field
                // leaves token null, and that result is returned as it is.
                if (loginResult.token != "")
                {                                       
                    return loginResult;                    
                }
                else
                {
                    return resulterror;
                }
            }
            catch (Exception)
            {
                return resulterror;
            }
        }

        public SingleSMSResult SingleSms_gonder(SingleSMS mesajpaketi)
        {           
            string jsondata = JsonConvert.SerializeObject(mesajpaketi);
            string mesaj = apipost("/sms/sendsms", jsondata);

            // There is no try here, so a reply that is not JSON makes the deserialize throw to the
            // caller.
            SingleSMSResult sonuclog = JsonConvert.DeserializeObject<SingleSMSResult>(mesaj);
            // Debug.WriteLine is compiled only when DEBUG is defined, so release builds log
            // nothing here.
            System.Diagnostics.Debug.WriteLine(mesaj);
            return sonuclog;            
        }

        /// <summary>
        /// Asks the gateway for the credit left on _apikey; a reply with no data reads as zero.
        /// </summary>
        public int kredi()
        {           
            string mesaj = apipost("/core/credit", JsonConvert.SerializeObject(new { apikey = _apikey }));
            return JObject.Parse(mesaj).Value<int>("data");
        }

        /// <summary>
        /// The sender titles (orjin) that _apikey may send under.
        /// </summary>
        public List<string> basliklist()
        {
            List<string> listgel = new List<string>();           
            string mesaj = apipost("/sms/originators", JsonConvert.SerializeObject(new { apikey = _apikey }));
            JToken data = JObject.Parse(mesaj)["data"];
            // A reply without a "data" key yields an empty list rather than null.
            if (data != null)
                listgel = data.ToObject<List<string>>();
            return listgel;
        }

        /// <summary>
        /// Sends each packet's text to its own number; the packet's type is "multi". Returns the
        /// gateway's reply body as it is.
        /// </summary>
        public string MultiSms_gonder(MultiSms mesajpaketi)
        {
            // The text comes back unparsed, and it may be an exception message instead of a
            // gateway reply.
            return apipost("/sms/sendsms", JsonConvert.SerializeObject(mesajpaketi));
        }


        private string apipost(string url, string jsonData)
        {
            string ret = "";
            // For example, apiurl followed by "/core/credit" forms the full request address.
            url = apiurl + url;
            
            try
            {
                using WebClient wc = new WebClient();
                wc.Encoding = Encoding.UTF8;
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                // UploadString encodes the body with wc.Encoding, so the UTF-8 setting above keeps
                // non-ASCII message text intact. The call blocks until the reply arrives.
                ret = wc.UploadString(new Uri(url), "POST", jsonData);
            }
            catch (Exception ex)
            {
                // The message takes the place of the response body, so the string type of the
                // return value does not tell callers whether the post succeeded.
                ret = ex.Message;
            }
            return ret;
        }
    }
}
