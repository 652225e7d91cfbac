/*
 * Adds nothing to PaymentCancelResponse; the Connect Cancel call returns this type.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentCancelResponse : PaymentCancelResponse
    {
    }
}
