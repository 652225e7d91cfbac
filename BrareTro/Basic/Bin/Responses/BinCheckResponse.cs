/*
 * Holds the BIN number sent back and the card brand reported for it.
 */
namespace BrareTro.Basic.Bin.Responses
{
    public class BinCheckResponse : Response
    {
        public string BinNumber { get; set; }
        public string CardBrand { get; set; }
    }
}
