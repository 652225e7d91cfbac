/*
 * Used both to send to and to receive from a sub-merchant. It signs the base fields,
 * subMerchantId, then the price formatted by RequestFormatter.FormatPrice, skipping any null.
 */
namespace BrareTro.Ecom.Crossbooking.Requests
{
    public class CrossBookingRequest : Request
    {
        public string SubMerchantId { get; set; }
        public string Price { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("subMerchantId", SubMerchantId)
                    .AppendPrice("price", Price)
                    .GetRequestString();
        }
    }
}
