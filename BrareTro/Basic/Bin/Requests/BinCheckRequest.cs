/*
 * Carries a BIN number. Its signed string is the base request's fields followed by binNumber,
 * which is dropped when null.
 */
namespace BrareTro.Basic.Bin.Requests
{
    public class BinCheckRequest : Request
    {
        public string BinNumber { get; set; }

        public override string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .AppendSuper(base.ToPKIRequestString())
                    .Append("binNumber", BinNumber)
                    .GetRequestString();
        }
    }
}
