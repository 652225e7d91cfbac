/*
 * Carries the payment id for both Approve and Disapprove. It signs the base fields followed by
 * paymentId, which is left out when null.
 */
namespace BrareTro.Ecom.Approval.Requests
{
    public class ApprovalRequest : Request
    {
        public string PaymentId { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("paymentId", PaymentId)
                    .GetRequestString();
        }
    }
}
