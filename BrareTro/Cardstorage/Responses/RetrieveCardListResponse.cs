/*
 * User key and the list of CardDetail entries stored under it.
 */
using System.Collections.Generic;

namespace BrareTro.Cardstorage.Responses
{
    public class RetrieveCardListResponse : Response
    {
        public string UserKey { get; set; }
        public List<CardDetail> Cards { get; set; }
    }
}
