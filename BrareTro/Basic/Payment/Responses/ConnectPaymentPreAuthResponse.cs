/*
 * Same fields as ConnectPaymentAuthResponse, as the PreAuth call's own result type.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentPreAuthResponse : ConnectPaymentAuthResponse
    {
    }
}
