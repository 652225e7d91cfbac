/*
 * Looks up a BKM payment by token. It signs the base fields followed by token, which is left out
 * when null.
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectRetrievePaymentBKMAuthRequest : Request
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
