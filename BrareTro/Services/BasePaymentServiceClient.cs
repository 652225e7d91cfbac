/*
 * Calls shared by the Connect, Ecom and checkout-form clients: a test call and a BIN check.
 */
using BrareTro.Basic.Bin.Requests;
using BrareTro.Basic.Bin.Responses;

namespace BrareTro.Services
{
    public interface BasePaymentServiceClient
    {
        Response Test();
        BinCheckResponse CheckBin(BinCheckRequest request);
    }
}
