/*
 * Stores, deletes and lists cards under a user key. Each call takes one request type from
 * Cardstorage.Requests and returns the matching response.
 */
using BrareTro.Cardstorage.Requests;
using BrareTro.Cardstorage.Responses;

namespace BrareTro.Services
{
    public interface CardStorageServiceClient
    {
        CreateCardResponse CreateCard(CreateCardRequest request);
        DeleteCardResponse DeleteCard(DeleteCardRequest request);
        RetrieveCardListResponse GetCards(RetrieveCardListRequest request);
    }
}
