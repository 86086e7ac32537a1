using System;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// The request ID and timestamp the service sends in the x-mws-request-id and x-mws-timestamp
    /// headers of every answer.
    /// </summary>
    public class MwsResponseHeaderMetadata
    {
        public String RequestId { get; private set; }

        public String Timestamp { get; private set; }

        public MwsResponseHeaderMetadata(String requestId, String timestamp)
        {
            RequestId = requestId;
            Timestamp = timestamp;
        }
    }
}
