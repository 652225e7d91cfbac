/*
 * Card payment that also carries a callback URL. The signed string is the auth request's string
 * with callbackUrl added last, as in [...,card=[...],callbackUrl=...].
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentThreeDSInitializeRequest : ConnectPaymentAuthRequest
    {
        public string CallbackUrl { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("callbackUrl", CallbackUrl)
                    .GetRequestString();
        }
    }
}
