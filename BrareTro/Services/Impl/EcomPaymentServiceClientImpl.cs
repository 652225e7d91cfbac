/*
 * Client for the iyzipos e-commerce payment endpoints, plus the inherited test and BIN check.
 * Every method runs one sequence on the shared HttpClient: PrepareHttpClientWithHeaders signs its
 * headers with the request, PostAsync sends the request as JSON, .Result waits, and Json.NET maps
 * the body into the response type. Approve and Disapprove share types and differ only by path, as
 * do the two refund methods.
 */
using BrareTro.Ecom.Approval.Requests;
using BrareTro.Ecom.Approval.Responses;
using BrareTro.Ecom.Payment.Requests;
using BrareTro.Ecom.Payment.Responses;
using BrareTro.Basic.Installment.Responses;
using BrareTro.Basic.Installment.Requests;
using Newtonsoft.Json;
using BrareTro.Configuration;
using BrareTro.Basic.Payment.Responses;
using BrareTro.Basic.Payment.Requests;

namespace BrareTro.Services.Impl
{
    public class EcomPaymentServiceClientImpl : BasePaymentServiceClientImpl, EcomPaymentServiceClient
    {
        public EcomPaymentServiceClientImpl(ClientConfiguration configuration) : base(configuration)
        {
        }

        /// <summary>
        /// Installment lookup takes a Basic request type but is signed and posted exactly like the
        /// payment calls.
        /// </summary>
        public InstallmentInfoResponse GetInstallmentInfo(InstallmentInfoRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            // Posted under iyzipos like every method here, unlike the iyziconnect client.
            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/installment", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<InstallmentInfoResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Approve and Disapprove share ApprovalRequest and ApprovalResponse; only the item/ path
        /// segment selects the action.
        /// </summary>
        public ApprovalResponse Approve(ApprovalRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/item/approve", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ApprovalResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// The PKI string is rebuilt on each call, so one request object can be sent here after
        /// Approve.
        /// </summary>
        public ApprovalResponse Disapprove(ApprovalRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/item/disapprove", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<ApprovalResponse>(httpResponse.Content.ReadAsStringAsync().Result); 
        }

        /// <summary>
        /// Auth and PreAuth use Ecom request types, whose fields feed both the hash and the JSON
        /// body.
        /// </summary>
        public EcomPaymentAuthResponse Auth(EcomPaymentAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/auth/ecom", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomPaymentAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Differs from Auth only in path and types; the header steps are identical.
        /// </summary>
        public EcomPaymentPreAuthResponse PreAuth(EcomPaymentPreAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/preauth/ecom", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomPaymentPreAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Post-auth uses the shared Basic payment types and a path with no ecom suffix.
        /// </summary>
        public PaymentPostAuthResponse PostAuth(PaymentPostAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/postauth", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<PaymentPostAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Refund and RefundChargedFromMerchant take the same request and return the same response
        /// type, so the method chosen is the only thing that selects the endpoint.
        /// </summary>
        public PaymentRefundResponse Refund(PaymentRefundRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/refund", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<PaymentRefundResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
        
        /// <summary>
        /// The path extends the plain refund path with merchant/charge.
        /// </summary>
        public PaymentRefundResponse RefundChargedFromMerchant(PaymentRefundRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/refund/merchant/charge", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<PaymentRefundResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Cancel also uses Basic payment types, like PostAuth and Refund.
        /// </summary>
        public PaymentCancelResponse Cancel(PaymentCancelRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/cancel", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<PaymentCancelResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// 3DS initialize and auth use separate Ecom types and paths, and both paths end in /ecom.
        /// </summary>
        public EcomPaymentThreeDSInitializeResponse InitializeThreeDS(EcomPaymentThreeDSInitializeRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/initialize3ds/ecom", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomPaymentThreeDSInitializeResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Signed afresh, so the random header differs from the initialize call unless both fall in
        /// the same second.
        /// </summary>
        public EcomPaymentThreeDSResponse ThreeDSAuth(EcomPaymentThreeDSRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/auth3ds/ecom", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomPaymentThreeDSResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// BKM initialize uses initializebkm/ecom, while its detail lookup below sits under
        /// bkm/auth.
        /// </summary>
        public EcomPaymentBKMInitializeResponse InitializeBKM(EcomPaymentBKMInitializeRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/initializebkm/ecom", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomPaymentBKMInitializeResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Retrieval is also posted, so its identifying fields are both hashed and sent in the
        /// body.
        /// </summary>
        public EcomRetrievePaymentBKMAuthResponse GetBKMAuthResponse(EcomRetrievePaymentBKMAuthRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            var httpResponse = _httpClient.PostAsync("/payment/iyzipos/bkm/auth/ecom/detail", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<EcomRetrievePaymentBKMAuthResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
    }
}
