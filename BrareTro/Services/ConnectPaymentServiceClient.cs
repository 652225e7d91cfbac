/*
 * Connect card payment calls, added to the test and BIN check calls. Each call takes its own
 * request type, and several of those types only rename shared payment requests. The 3DS and BKM
 * flows each take two calls: the initialize response carries a payment id or a token, and the
 * second call's request sends it back.
 */
using BrareTro.Basic.Payment.Requests;
using BrareTro.Basic.Payment.Responses;

namespace BrareTro.Services
{
    public interface ConnectPaymentServiceClient : BasePaymentServiceClient
    {
        ConnectPaymentAuthResponse Auth(ConnectPaymentAuthRequest request);
        ConnectPaymentPreAuthResponse PreAuth(ConnectPaymentPreAuthRequest request);
        ConnectPaymentPostAuthResponse PostAuth(ConnectPaymentPostAuthRequest request);
        ConnectPaymentRefundResponse Refund(ConnectPaymentRefundRequest request);
        ConnectPaymentCancelResponse Cancel(ConnectPaymentCancelRequest request);
        ConnectPaymentThreeDSInitializeResponse InitializeThreeDS(ConnectPaymentThreeDSInitializeRequest request);
        ConnectPaymentThreeDSResponse ThreeDSAuth(ConnectPaymentThreeDSRequest request);
        ConnectPaymentBKMInitializeResponse InitializeBKM(ConnectPaymentBKMInitializeRequest request);
        ConnectRetrievePaymentBKMAuthResponse GetBKMAuthResponse(ConnectRetrievePaymentBKMAuthRequest request);
    }
}
