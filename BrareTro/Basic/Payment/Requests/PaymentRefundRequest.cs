/*
 * Refunds an amount of a payment. The signed string is the base fields, paymentId, then the price
 * formatted by RequestFormatter.FormatPrice, each skipped when null.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class PaymentRefundRequest : Request
    {
        public string PaymentId { get; set; }
        public string Price { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("paymentId", PaymentId)
                    .AppendPrice("price", Price)
                    .GetRequestString();
        }
    }
}
