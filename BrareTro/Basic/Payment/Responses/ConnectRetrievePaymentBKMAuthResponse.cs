/*
 * Same fields as ConnectPaymentAuthResponse; this is the result of GetBKMAuthResponse.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectRetrievePaymentBKMAuthResponse : ConnectPaymentAuthResponse
    {
    }
}
