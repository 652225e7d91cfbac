/*
 * Client for the iyziconnect payment endpoints, plus the inherited test and BIN check. Every
 * method runs the same three steps: sign the shared client's headers for its request, post the
 * request as JSON to a fixed path, then block on the reply and deserialize its body into the
 * paired response type.
 */
using BrareTro.Services;
using BrareTro.Services.Impl;
using BrareTro.Configuration;
using BrareTro.Basic.Payment.Requests;
using BrareTro.Basic.Payment.Responses;
using Newtonsoft.Json;

namespace BrareTro.Services.Impl
{
    public class ConnectPaymentServiceClientImpl : BasePaymentServiceClientImpl, ConnectPaymentServiceClient
    {
        public ConnectPaymentServiceClientImpl(ClientConfiguration configuration)
            : base(configuration)
        {
        }

        public ConnectPaymentAuthResponse Auth(ConnectPaymentAuthRequest request)
        {
            // Signing uses this request's PKI string, so it has to run after all fields are set.
            PrepareHttpClientWithHeaders(request);

            // A failed send surfaces from .Result as an AggregateException wrapping the underlying
            // exception.
            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/auth", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Same sequence as Auth, against preauth, with its own request and response types.
        /// </summary>
        public ConnectPaymentPreAuthResponse PreAuth(ConnectPaymentPreAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/preauth", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentPreAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// The post-auth request type decides which fields go into both the hash and the body.
        /// </summary>
        public ConnectPaymentPostAuthResponse PostAuth(ConnectPaymentPostAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/postauth", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentPostAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Refund and Cancel have distinct request types, so each signs with its own PKI string.
        /// </summary>
        public ConnectPaymentRefundResponse Refund(ConnectPaymentRefundRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/refund", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentRefundResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Cancel blocks like the others until the reply body is fully read as a string.
        /// </summary>
        public ConnectPaymentCancelResponse Cancel(ConnectPaymentCancelRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/cancel", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentCancelResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Initialization and ThreeDSAuth use separate request types, response types and paths.
        /// </summary>
        public ConnectPaymentThreeDSInitializeResponse InitializeThreeDS(ConnectPaymentThreeDSInitializeRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/initialize3ds", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentThreeDSInitializeResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Posts to auth3ds and is signed the same way as the initialize call.
        /// </summary>
        public ConnectPaymentThreeDSResponse ThreeDSAuth(ConnectPaymentThreeDSRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/auth3ds", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentThreeDSResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// BKM initialize and its detail lookup both sit under the bkm/ sub-path.
        /// </summary>
        public ConnectPaymentBKMInitializeResponse InitializeBKM(ConnectPaymentBKMInitializeRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/bkm/initialize", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectPaymentBKMInitializeResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Despite the Get prefix this is a POST, with the lookup fields in the signed JSON body.
        /// </summary>
        public ConnectRetrievePaymentBKMAuthResponse GetBKMAuthResponse(ConnectRetrievePaymentBKMAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyziconnect/bkm/auth/detail", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ConnectRetrievePaymentBKMAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
    }
}
