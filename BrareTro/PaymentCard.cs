/*
 * Card data that requests nest in their signed string as a bracketed value of its own, with no
 * base fields in front of it.
 */
namespace BrareTro
{
    public class PaymentCard : PKIRequestStringConvertible
    {
        public string HolderName { get; set; }
        public string Number { get; set; }
        public string ExpireMonth { get; set; }
        public string ExpireYear { get; set; }
        public string Cvc { get; set; }
        public string Alias { get; set; }

        /// <summary>
        /// Fields appear in this fixed order and null ones vanish, so a card with no Alias gives a
        /// string that ends at ...,cvc=123].
        /// </summary>
        public string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .Append("holderName", HolderName)
                    .Append("number", Number)
                    .Append("expireMonth", ExpireMonth)
                    .Append("expireYear", ExpireYear)
                    .Append("cvc", Cvc)
                    .Append("alias", Alias)
                    .GetRequestString();
        }
    }
}
