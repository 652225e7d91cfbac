/*
 * Adds nothing to PaymentRefundResponse; the Connect Refund call returns this type.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentRefundResponse : PaymentRefundResponse
    {
    }
}
