/*
 * Starts a checkout form for a price and a callback URL. It signs the base fields, the price
 * formatted by RequestFormatter.FormatPrice, then callbackUrl, each skipped when null.
 */
namespace BrareTro.Ecom.Payment.Requests
{
    public class EcomPaymentCheckoutFormInitializeRequest : Request
    {
        public string Price { get; set; }
        public string CallbackUrl { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .AppendPrice("price", Price)
                    .Append("callbackUrl", CallbackUrl)
                    .GetRequestString();
        }
    }
}
