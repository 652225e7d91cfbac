/*
 * Asks for installment options for a BIN and a price. The signed string lists the base fields,
 * then binNumber, then the price as formatted by RequestFormatter.FormatPrice, skipping any null.
 */
namespace BrareTro.Basic.Installment.Requests
{
    public class InstallmentInfoRequest : Request
    {
        public string BinNumber { get; set; }
        public string Price { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("binNumber", BinNumber)
                    .AppendPrice("price", Price)
                    .GetRequestString();
        }
    }
}
