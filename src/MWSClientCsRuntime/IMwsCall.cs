namespace MWSClientCsRuntime
{
    /// <summary>
    /// Interface allowing Reader to operate on result to get response
    /// </summary>
    public interface IMwsCall : IMwsWriter
    {
        /// <summary>
        /// Sends the call and returns a reader over the response body. Header metadata is fetched
        /// separately through GetResponseMetadataHeader.
        /// </summary>
        IMwsReader invoke();

        MwsResponseHeaderMetadata GetResponseMetadataHeader();
    }
}
