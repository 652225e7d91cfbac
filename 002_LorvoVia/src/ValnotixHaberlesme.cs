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

        public ValnotixUserResult LorvoVia_Login(ValnotixUser user)
        {           
            string jsondata = JsonConvert.SerializeObject(user);
            string mesaj = apipost("/core/loginUser", jsondata);

            ValnotixUserResult resulterror = new ValnotixUserResult();
            resulterror.status = "error";
            // The error result always has token "0", so callers must check status, not token
            // presence.
            resulterror.token = "0";
            resulterror.msg = "loginhatali";            
            ValnotixUserResult loginResult;

            try
            {
                loginResult = JsonConvert.DeserializeObject<ValnotixUserResult>(mesaj);
                // A null token differs from "", so a response with no token field still counts as
                // success. A null result, for example from an empty body, throws and falls to the
                // catch.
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

            // No try here, unlike login. A transport error message that is not JSON makes this
            // throw to the caller.
            SingleSMSResult sonuclog = JsonConvert.DeserializeObject<SingleSMSResult>(mesaj);
            System.Diagnostics.Debug.WriteLine(mesaj);
            return sonuclog;            
        }

        /// <summary>
        /// This is a stub that always reports zero credit.
        /// </summary>
        public int kredi()
        {           
            return 0;
        }

        public List<string> basliklist()
        {
            List<string> listgel = new List<string>();           
            return listgel;
        }

        public string MultiSms_gonder(MultiSms mesajpaketi)
        {
            return "";
        }


        /// <summary>
        /// Any failure returns the exception message in place of a response body. Callers cannot
        /// tell the two apart by type and only find out when parsing fails.
        /// </summary>
        private string apipost(string url, string jsonData)
        {
            string ret = "";
            url = "https://apiv5.smsgateway.example" + url;
            
            try
            {
                WebClient wc = new WebClient();
                wc.Encoding = Encoding.UTF8;
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                ret = wc.UploadString(new Uri(url), "POST", jsonData);
                // Dispose is skipped when UploadString throws, so the client is left to the
                // finalizer in that case.
                wc.Dispose();
            }
            catch (Exception ex)
            {
                ret = ex.Message.ToString();
            }
            return ret;
        }
    }
}
