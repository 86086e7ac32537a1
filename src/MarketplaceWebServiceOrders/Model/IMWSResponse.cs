using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// Base class of all response classes.
    /// </summary>

    public interface IMWSResponse : IMwsObject
    {
        /// <summary>
        /// Gets and sets the ResponseHeaderMetadata property.
        /// </summary>
        ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }
    }
}
