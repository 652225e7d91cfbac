/*
 * Holds the base request fields and builds the PKI string that BaseServiceClient hashes into the
 * Authorization header.
 */
using System.Linq;

namespace BrareTro
{
    public class Request : PKIRequestStringConvertible
    {
        public string Locale { get; set; }
        public string ConversationId { get; set; }

        /// <summary>
        /// Virtual so derived requests can add their own fields to the hashed string.
        /// </summary>
        public virtual string ToPKIRequestString()
        {
            return PKIRequestStringBuilder.NewInstance()
                    .Append("locale", Locale)
                    .Append("conversationId", ConversationId)
                    .GetRequestString();
        }
    }
}
