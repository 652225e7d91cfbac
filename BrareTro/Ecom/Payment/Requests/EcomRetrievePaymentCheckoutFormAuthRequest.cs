/*
 * Looks up a checkout-form payment by token. It signs the base fields followed by token, which is
 * left out when null.
 */
namespace BrareTro.Ecom.Payment.Requests
{
    public class EcomRetrievePaymentCheckoutFormAuthRequest : Request
    {
        public string Token { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("token", Token)
                    .GetRequestString();
        }
    }
}
