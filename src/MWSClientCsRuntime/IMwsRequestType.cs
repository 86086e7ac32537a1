using System;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// Response must be an IMwsObject so that response metadata can be attached to it.
    /// </summary>
    public interface IMwsRequestType<Response> where Response : IMwsObject
    {
        /// <summary>
        /// Turns any failure into an MwsException, so callers handle a single exception type.
        /// </summary>
        MwsException WrapException(Exception e);
        // name of operation when marshalling into the body
        String OperationName { get; }

        // The the Class object for the operation's response type
        Type ResponseClass { get; }

        // the path of the service from which to fetch the request
        String ServicePath { get; }

        void SetResponseHeaderMetadata(IMwsObject response, MwsResponseHeaderMetadata rhmd);
    }
}
