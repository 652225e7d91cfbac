/*
 * Token for the BKM payment and the HTML content to show.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentBKMInitializeResponse : Response
    {
        public string Token { get; set; }
        public string HtmlContent { get; set; }
    }
}
