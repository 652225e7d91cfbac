/*
 * Same as ConnectPaymentPreAuthResponse; this is the result of the Ecom PreAuth call.
 */
using BrareTro.Basic.Payment.Responses;

namespace BrareTro.Ecom.Payment.Responses
{
    public class EcomPaymentPreAuthResponse : ConnectPaymentPreAuthResponse
    {
    }
}
