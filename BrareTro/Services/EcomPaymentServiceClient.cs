/*
 * Ecom payment calls added to the test and BIN check. They cover installment info and approval,
 * plus the same auth, pre-auth, 3DS and BKM steps as the Connect client, using Ecom types.
 * Post-auth, refund and cancel take the plain shared request types instead of Connect ones.
 * Approve and Disapprove share one pair of types.
 */
using BrareTro.Basic.Installment.Requests;
using BrareTro.Basic.Installment.Responses;
using BrareTro.Basic.Payment.Requests;
using BrareTro.Basic.Payment.Responses;
using BrareTro.Ecom.Approval.Requests;
using BrareTro.Ecom.Approval.Responses;
using BrareTro.Ecom.Payment.Requests;
using BrareTro.Ecom.Payment.Responses;

namespace BrareTro.Services
{
    public interface EcomPaymentServiceClient : BasePaymentServiceClient
    {
        InstallmentInfoResponse GetInstallmentInfo(InstallmentInfoRequest request);
        ApprovalResponse Approve(ApprovalRequest request);
        ApprovalResponse Disapprove(ApprovalRequest request);
        EcomPaymentAuthResponse Auth(EcomPaymentAuthRequest request);
        EcomPaymentPreAuthResponse PreAuth(EcomPaymentPreAuthRequest request);
        PaymentPostAuthResponse PostAuth(PaymentPostAuthRequest request);
        PaymentRefundResponse Refund(PaymentRefundRequest request);
        /// <summary>
        /// Uses the same request and response types as Refund; only the call differs.
        /// </summary>
        PaymentRefundResponse RefundChargedFromMerchant(PaymentRefundRequest request);
        PaymentCancelResponse Cancel(PaymentCancelRequest request);
        EcomPaymentThreeDSInitializeResponse InitializeThreeDS(EcomPaymentThreeDSInitializeRequest request);
        EcomPaymentThreeDSResponse ThreeDSAuth(EcomPaymentThreeDSRequest request);
        EcomPaymentBKMInitializeResponse InitializeBKM(EcomPaymentBKMInitializeRequest request);
        EcomRetrievePaymentBKMAuthResponse GetBKMAuthResponse(EcomRetrievePaymentBKMAuthRequest request);
    }
}
