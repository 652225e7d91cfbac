/*
 * Payment id of the started 3DS payment, plus HtmlContent, which the example decodes before
 * printing.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentThreeDSInitializeResponse : Response
    {
        public string PaymentId { get; set; }
        public string HtmlContent { get; set; }
    }
}
