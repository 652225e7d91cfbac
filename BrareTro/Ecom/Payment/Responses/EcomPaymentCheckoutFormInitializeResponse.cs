/*
 * Token for the checkout form and the form content to show.
 */
namespace BrareTro.Ecom.Payment.Responses
{
    public class EcomPaymentCheckoutFormInitializeResponse : Response
    {
        public string Token { get; set; }
        public string CheckoutFormContent { get; set; }
    }
}
