using BrareTro.Ecom.Crossbooking.Requests;
using BrareTro.Ecom.Crossbooking.Responses;
using BrareTro.Configuration;
using Newtonsoft.Json;
using System.Net.Http;

namespace BrareTro.Services.Impl
{
    public class CrossBookingServiceClientImpl : BaseServiceClient, CrossBookingServiceClient
    {
        public CrossBookingServiceClientImpl(ClientConfiguration configuration) : base(configuration)
        {
        }

        public CrossBookingResponse SendToSubMerchant(CrossBookingRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/crossbooking/send", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<CrossBookingResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        public CrossBookingResponse ReceiveFromSubMerchant(CrossBookingRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/crossbooking/receive", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<CrossBookingResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
    }
}
