/*
 * Adds nothing to PaymentPostAuthRequest; the Connect client's PostAuth takes this type.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentPostAuthRequest : PaymentPostAuthRequest
    {
    }
}
