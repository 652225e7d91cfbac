/*
 * Adds no fields to Response, so only the base fields report the outcome.
 */
namespace BrareTro.Cardstorage.Responses
{
    public class DeleteCardResponse : Response
    {
    }
}
