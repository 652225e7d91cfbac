/*
 * Holds the price asked about and one InstallmentPrice entry for each option returned.
 */
using System.Collections.Generic;

namespace BrareTro.Basic.Installment.Responses
{
    public class InstallmentInfoResponse : Response
    {
        public string Price { get; set; }
        public List<InstallmentPrice> InstallmentPrices { get; set; }
    }
}
