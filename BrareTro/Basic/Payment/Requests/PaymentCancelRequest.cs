/*
 * Names the payment to cancel. The signed string is the base fields then paymentId, so a null id
 * is simply left out rather than raising an error.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class PaymentCancelRequest : Request
    {
        public string PaymentId { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("paymentId", PaymentId)
                    .GetRequestString();
        }
    }
}
