/*
 * Moves money to or from a sub-merchant; both calls share one request type and one response type.
 */
using BrareTro.Ecom.Crossbooking.Requests;
using BrareTro.Ecom.Crossbooking.Responses;

namespace BrareTro.Services
{
    public interface CrossBookingServiceClient
    {
        CrossBookingResponse SendToSubMerchant(CrossBookingRequest request);
        CrossBookingResponse ReceiveFromSubMerchant(CrossBookingRequest request);
    }
}
