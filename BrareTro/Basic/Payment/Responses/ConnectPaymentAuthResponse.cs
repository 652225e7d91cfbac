/*
 * Payment id, price and installment count, inherited by the pre-auth, 3DS and retrieve responses.
 */
namespace BrareTro.Basic.Payment.Responses
{
    public class ConnectPaymentAuthResponse : Response
    {
        public string PaymentId { get; set; }
        public string Price { get; set; }
        public int Installment { get; set; }
    }
}
