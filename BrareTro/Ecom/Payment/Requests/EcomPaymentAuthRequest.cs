/*
 * Same fields and signed string as ConnectPaymentAuthRequest, typed for the Ecom client's Auth
 * call.
 */
using BrareTro.Basic.Payment.Requests;

namespace BrareTro.Ecom.Payment.Requests
{
    public class EcomPaymentAuthRequest : ConnectPaymentAuthRequest
    {
    }
}
