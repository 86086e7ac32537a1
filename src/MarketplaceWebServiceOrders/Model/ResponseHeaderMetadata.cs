using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// The header metadata of an Orders answer.
    /// </summary>
    public class ResponseHeaderMetadata : MwsResponseHeaderMetadata
    {
        public ResponseHeaderMetadata(MwsResponseHeaderMetadata rhmd)
            : base(rhmd.RequestId, rhmd.Timestamp)
        {
        }
    }
}
