/*
 * Payment id and price reported back for a post-auth call.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class PaymentPostAuthResponse : Response
    {
        public string PaymentId { get; set; }
        public string Price { get; set; }
    }
}
