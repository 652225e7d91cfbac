// Stand-in for the SMS gateway: one user with an api key, sender titles and a credit, held in
// memory; each sent number takes one credit.
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class SmsGateway : Gateway
    {
        public const string Username = "demo";
        public const string Password = "demo-password";
        public const string ApiKey = "sms-api-key";
        public static readonly string[] Titles = { "DEMO", "LORVOVIA" };

        private int _credit = 100;
        private int _lastMessageId = 1000;

        protected override JObject Answer(HttpListenerRequest http, string body)
        {
            JObject sent = JObject.Parse(body);
            string path = http.Url.AbsolutePath;
            if (path == "/core/loginUser")
            {
                if ((string)sent["username"] == Username && (string)sent["password"] == Password)
                    return new JObject { ["status"] = "success", ["token"] = ApiKey, ["msg"] = "giris basarili" };
                return new JObject { ["status"] = "error", ["token"] = "", ["msg"] = "kullanici adi veya sifre hatali" };
            }
            if ((string)sent["apikey"] != ApiKey)
                return Error("apikey hatali");
            switch (path)
            {
                case "/core/credit":
                    return new JObject { ["status"] = "success", ["data"] = _credit };
                case "/sms/originators":
                    return new JObject { ["status"] = "success", ["data"] = new JArray(Titles) };
                case "/sms/sendsms":
                    return Send(sent);
            }
            return Error("bilinmeyen adres " + path);
        }

        private JObject Send(JObject sent)
        {
            if (!Titles.Contains((string)sent["orjin"]))
                return Error("baslik tanimsiz");
            string[] numbers;
            string[] texts;
            switch ((string)sent["type"])
            {
                case "single":
                    numbers = sent["numaralar"]?.ToObject<string[]>() ?? new string[0];
                    texts = numbers.Select(number => (string)sent["mesajmetni"]).ToArray();
                    break;
                case "multi":
                    JToken[] packets = sent["mesajpaket"]?.ToArray() ?? new JToken[0];
                    numbers = packets.Select(packet => (string)packet["tel"]).ToArray();
                    texts = packets.Select(packet => (string)packet["mesaj"]).ToArray();
                    break;
                default:
                    return Error("type single ya da multi olmali");
            }
            if (numbers.Length == 0 || numbers.Concat(texts).Any(string.IsNullOrEmpty))
                return Error("numara ya da mesaj eksik");
            if (numbers.Length > _credit)
                return Error("kredi yetersiz");
            _credit -= numbers.Length;
            return new JObject { ["status"] = "success", ["data"] = (++_lastMessageId).ToString(), ["msg"] = numbers.Length + " numaraya gonderildi" };
        }

        private static JObject Error(string message)
        {
            return new JObject { ["status"] = "error", ["msg"] = message };
        }
    }
}
