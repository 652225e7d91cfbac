/*
 * Same fields and signed string as ConnectPaymentAuthRequest, as a separate type for PreAuth.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentPreAuthRequest : ConnectPaymentAuthRequest
    {
    }
}
