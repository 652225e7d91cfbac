/*
 * Checkout-form calls added to the test and BIN check. initializeCheckoutForm returns a token and
 * form content, and getAuthResponse looks a payment up by that token.
 */
using BrareTro.Ecom.Payment.Requests;
using BrareTro.Ecom.Payment.Responses;

namespace BrareTro.Services
{
    public interface EcomCheckoutFormServiceClient : BasePaymentServiceClient
    {
        EcomRetrievePaymentCheckoutFormAuthResponse getAuthResponse(EcomRetrievePaymentCheckoutFormAuthRequest request);
        EcomPaymentCheckoutFormInitializeResponse initializeCheckoutForm(EcomPaymentCheckoutFormInitializeRequest request);
    }
}
