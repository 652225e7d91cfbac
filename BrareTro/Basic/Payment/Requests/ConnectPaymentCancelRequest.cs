/*
 * Adds nothing to PaymentCancelRequest; the Connect client's Cancel takes this type.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentCancelRequest : PaymentCancelRequest
    {
    }
}
