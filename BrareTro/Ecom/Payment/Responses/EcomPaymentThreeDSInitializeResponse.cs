/*
 * Same as ConnectPaymentThreeDSInitializeResponse; this is the result of the Ecom
 * InitializeThreeDS call.
 */
using BrareTro.Basic.Payment.Responses;

namespace BrareTro.Ecom.Payment.Responses
{
    public class EcomPaymentThreeDSInitializeResponse : ConnectPaymentThreeDSInitializeResponse
    {
    }
}
