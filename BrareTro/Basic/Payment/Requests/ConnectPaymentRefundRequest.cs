/*
 * Adds nothing to PaymentRefundRequest; the Connect client's Refund takes this type.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentRefundRequest : PaymentRefundRequest
    {
    }
}
