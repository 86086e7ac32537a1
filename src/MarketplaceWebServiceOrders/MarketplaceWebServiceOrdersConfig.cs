using System;

namespace MarketplaceWebServiceOrders
{
    /// <summary>
    /// The endpoint the client sends to, e.g. https://mws.amazonservices.jp.
    /// </summary>
    public class MarketplaceWebServiceOrdersConfig
    {
        public String ServiceURL { get; set; }
    }
}
