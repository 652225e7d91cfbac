/*
 * Adds no fields to Response; both cross-booking calls return it.
 */
namespace BrareTro.Ecom.Crossbooking.Responses
{
    public class CrossBookingResponse : Response
    {
    }
}
