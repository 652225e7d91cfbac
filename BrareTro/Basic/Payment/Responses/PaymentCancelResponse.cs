/*
 * Payment id and price reported back for a cancel call.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class PaymentCancelResponse : Response
    {
        public string PaymentId { get; set; }
        public string Price { get; set; }
    }
}
