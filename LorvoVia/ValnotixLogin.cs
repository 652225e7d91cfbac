/*
 * Plain data shapes exchanged with the gateway through Newtonsoft.Json. ValnotixUser becomes the
 * login request body. ValnotixUserResult is read from the login reply or built by LorvoVia_Login
 * as its error result, and SingleSMSResult is read from the single-send reply.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace LorvoVia
{
    /// <summary>
    /// OptOut writes every public member unless it is marked to be ignored, so the login body holds
    /// username and password.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class ValnotixUser
    {
        string _username;
        string _password;

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

    }

    /// <summary>
    /// LorvoVia_Login also builds this object itself on failure, with status "error", token "0" and
    /// msg "loginhatali".
    /// </summary>
    public class ValnotixUserResult
    {
        string _status;
        string _token;
        string _msg;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

    }

    /// <summary>
    /// Filled from the reply of SingleSms_gonder; data is kept as a string.
    /// </summary>
    public class SingleSMSResult
    {
        string _status;
        string _data;
        string _msg;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

    }




}
