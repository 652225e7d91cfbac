/*
 * User key, new card token and BIN number reported for a newly stored card.
 */
namespace BrareTro.Cardstorage.Responses
{
    public class CreateCardResponse : Response
    {
        public string UserKey { get; set; }
        public string CardToken { get; set; }
        public string BinNumber { get; set; }
    }
}
