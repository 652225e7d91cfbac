/*
 * Same fields as ConnectPaymentAuthResponse; this is the result of the Ecom Auth call.
 */
using BrareTro.Basic.Payment.Responses;

namespace BrareTro.Ecom.Payment.Responses
{
    public class EcomPaymentAuthResponse : ConnectPaymentAuthResponse
    {
    }
}
