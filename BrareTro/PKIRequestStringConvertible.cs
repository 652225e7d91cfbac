/*
 * Lets a nested object such as PaymentCard be signed as its own bracketed string.
 */
namespace BrareTro
{
    public interface PKIRequestStringConvertible
    {
        string ToPKIRequestString();
    }
}
