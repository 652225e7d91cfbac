/*
 * Client for the checkout form endpoints, on top of the inherited test and BIN check. Each call
 * signs the shared HttpClient's headers for its request, posts the request as JSON, blocks for the
 * reply and maps the body into the matching response type.
 */
using BrareTro.Services;
using BrareTro.Services.Impl;
using BrareTro.Ecom.Payment.Responses;
using BrareTro.Ecom.Payment.Requests;
using Newtonsoft.Json;
using BrareTro.Configuration;

namespace BrareTro.Service.Impl
{
    public class EcomCheckoutFormServiceClientImpl : BasePaymentServiceClientImpl, EcomCheckoutFormServiceClient
    {
        public EcomCheckoutFormServiceClientImpl(ClientConfiguration configuration)
            : base(configuration)
        {
        }

        public EcomRetrievePaymentCheckoutFormAuthResponse getAuthResponse(EcomRetrievePaymentCheckoutFormAuthRequest request)
        {
            // This must come before the post, since it replaces the random and Authorization
            // headers with ones computed for this request.
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/checkoutform/auth/ecom/detail", JsonBuilder.ToJsonContent(request)).Result;
            // There is no status code check: whatever body comes back is deserialized as-is.
            return JsonConvert.DeserializeObject<EcomRetrievePaymentCheckoutFormAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        public EcomPaymentCheckoutFormInitializeResponse initializeCheckoutForm(EcomPaymentCheckoutFormInitializeRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/checkoutform/initialize/ecom", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomPaymentCheckoutFormInitializeResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
    }
}
