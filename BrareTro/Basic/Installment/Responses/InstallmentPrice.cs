/*
 * One installment option: its count, the amount per installment and the total.
 */
namespace BrareTro.Basic.Installment.Responses
{
    public class InstallmentPrice
    {
        public int Installment { get; set; }
        public string Price { get; set; }
        public string TotalPrice { get; set; }
    }
}
