/*
 * Card payment request that the pre-auth, 3DS-initialize and Ecom auth requests extend. The card
 * is signed as a nested bracketed string, as in card=[holderName=...,number=...].
 */
namespace BrareTro.Basic.Payment.Requests
{
    public class ConnectPaymentAuthRequest : Request
    {
        public string Price { get; set; }
        /// <summary>
        /// An int is never null, so installment always appears in the signed string, even at its
        /// default.
        /// </summary>
        public int Installment { get; set; } = Constants.SINGLE_INSTALLMENT;
        public PaymentCard Card { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .AppendPrice("price", Price)
                    .Append("installment", Installment)
                    .Append("card", Card)
                    .GetRequestString();
        }
    }
}
