/*
 * Removes a stored card named by its user key and card token. The signed string is the base
 * fields, userKey, then cardToken, each dropped when null.
 */
namespace BrareTro.Cardstorage.Requests
{
    public class DeleteCardRequest : Request
    {
        public string UserKey { get; set; }
        public string CardToken { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("userKey", UserKey)
                    .Append("cardToken", CardToken)
                    .GetRequestString();
        }
    }
}
