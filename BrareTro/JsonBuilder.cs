/*
 * Serializes a Request into the compact JSON body that every service client posts, then wraps it
 * as application/json content.
 */
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Net.Http;

namespace BrareTro
{
    class JsonBuilder
    {
        public static string SerializeToJsonString(Request request)
        {
            return JsonConvert.SerializeObject(
                        request,
                        Newtonsoft.Json.Formatting.None,
                        new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            DefaultValueHandling = DefaultValueHandling.Ignore,
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        }
                        );
        }

        public static StringContent ToJsonContent(Request request)
        {
            // Encoding.Unicode is UTF-16, so the body is sent as UTF-16 with that charset.
            return new StringContent(JsonBuilder.SerializeToJsonString(request), Encoding.Unicode, "application/json");
        }
    }
}
