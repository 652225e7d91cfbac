/*
 * Abstract base for payment clients that adds a connectivity test and a BIN check to
 * BaseServiceClient's signing.
 */
using BrareTro.Configuration;
using BrareTro.Basic.Bin.Responses;
using BrareTro.Basic.Bin.Requests;
using Newtonsoft.Json;

namespace BrareTro.Services.Impl
{
    public abstract class BasePaymentServiceClientImpl : BaseServiceClient, BasePaymentServiceClient
    {
        public BasePaymentServiceClientImpl(ClientConfiguration configuration) : base(configuration)
        {
        }

        public Response Test()
        {
            // Test has no request and skips PrepareHttpClientWithHeaders, so it sets the base
            // address itself when it is unset.
            _httpClient.BaseAddress ??= new System.Uri(_configuration.BaseUrl);
            var httpResponse =  _httpClient.GetAsync("/payment/test").Result;
            // The reply is read with the BinCheckResponse shape and returned as its Response base.
            return JsonConvert.DeserializeObject<BinCheckResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        public BinCheckResponse CheckBin(BinCheckRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/bin/check", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<BinCheckResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
    }
}
