/*
 * Payment id and price reported back for a refund call.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class PaymentRefundResponse : Response
    {
        public string PaymentId { get; set; }
        public string Price { get; set; }
    }
}
