/*
 * Same fields as ConnectPaymentAuthResponse; this is the result type of ThreeDSAuth.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentThreeDSResponse : ConnectPaymentAuthResponse
    {
    }
}
