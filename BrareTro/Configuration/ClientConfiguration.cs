/*
 * The API key, secret key and base URL that the example hands to the client.
 */
namespace BrareTro.Configuration
{
    public class ClientConfiguration
    {
        public string ApiKey { get; set; }
        public string SecretKey { get; set; }
        public string BaseUrl { get; set; }
    }
}
