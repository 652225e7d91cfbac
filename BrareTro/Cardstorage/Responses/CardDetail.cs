/*
 * One stored card in a list: its token, alias and BIN number.
 */
namespace BrareTro.Cardstorage.Responses
{
    public class CardDetail
    {
        public string CardToken { get; set; }
        public string Alias { get; set; }
        public string BinNumber { get; set; }
    }
}
