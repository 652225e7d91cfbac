/*
 * Stores a card under a user key. It signs the base fields, userKey, then the card as its own
 * bracketed string, leaving out any null value.
 */
namespace BrareTro.Cardstorage.Requests
{
    public class CreateCardRequest : Request
    {
        public string UserKey { get; set; }
        public PaymentCard Card { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("userKey", UserKey)
                    .Append("card", Card)
                    .GetRequestString();
        }
    }
}
