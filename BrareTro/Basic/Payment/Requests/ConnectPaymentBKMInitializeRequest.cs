/*
 * Starts a BKM payment for a price and a callback URL. It signs the base fields, then the price
 * formatted by RequestFormatter.FormatPrice, then callbackUrl, each left out when null.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentBKMInitializeRequest : Request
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
