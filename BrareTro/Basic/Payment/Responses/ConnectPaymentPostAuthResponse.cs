/*
 * Adds nothing to PaymentPostAuthResponse; the Connect PostAuth call returns this type.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentPostAuthResponse : PaymentPostAuthResponse
    {
    }
}
