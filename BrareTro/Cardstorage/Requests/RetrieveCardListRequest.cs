/*
 * Lists the cards stored under a user key. It signs the base fields followed by userKey, which is
 * left out when null.
 */
namespace BrareTro.Cardstorage.Requests
{
    public class RetrieveCardListRequest : Request
    {
        public string UserKey { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("userKey", UserKey)
                    .GetRequestString();
        }
    }
}
