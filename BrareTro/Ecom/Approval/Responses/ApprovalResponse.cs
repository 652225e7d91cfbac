/*
 * Payment id reported back by Approve or Disapprove.
 */
namespace BrareTro.Ecom.Approval.Responses
{
    public class ApprovalResponse : Response
    {
        public string PaymentId { get; set; }
    }
}
