/*
 * Client for stored card endpoints: create and list use POST, and delete sends DELETE with a JSON
 * body. Each method first signs the shared headers for its request.
 */
using Newtonsoft.Json;
using System.Net.Http;
using BrareTro.Cardstorage.Requests;
using BrareTro.Cardstorage.Responses;
using BrareTro.Configuration;

namespace BrareTro.Services.Impl
{
    public class CardStorageServiceClientImpl : BaseServiceClient, CardStorageServiceClient
    {
        public CardStorageServiceClientImpl(ClientConfiguration configuration) : base(configuration)
        {
        }

        public CreateCardResponse CreateCard(CreateCardRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            // The signed headers for this request are sent from the client defaults set just
            // above.
            var httpResponse = _httpClient.PostAsync("/cardstorage/card", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<CreateCardResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        public DeleteCardResponse DeleteCard(DeleteCardRequest request)
        {
            PrepareHttpClientWithHeaders(request);

            // PostAsync only sends POST, so a message is built by hand to give the DELETE a body;
            // its relative path resolves against BaseAddress.
            var httpRequest = new HttpRequestMessage(System.Net.Http.HttpMethod.Delete, "/cardstorage/card");
            httpRequest.Content = JsonBuilder.ToJsonContent(request);
            var httpResponse = _httpClient.SendAsync(httpRequest).Result;
            return JsonConvert.DeserializeObject<DeleteCardResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }

        public RetrieveCardListResponse GetCards(RetrieveCardListRequest request)
        {
            PrepareHttpClientWithHeaders(request);
            // Listing posts to the plural path, with the request in the body rather than the
            // query.
            var httpResponse = _httpClient.PostAsync("/cardstorage/cards", JsonBuilder.ToJsonContent(request)).Result;
            return JsonConvert.DeserializeObject<RetrieveCardListResponse>(httpResponse.Content.ReadAsStringAsync().Result);
        }
    }
}
