using System;
using MarketplaceWebServiceOrders.Model;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders
{
    /// <summary>
    /// Sends each operation of MarketplaceWebServiceOrders to config.ServiceURL, signed with the
    /// seller's keys. A failed call throws MarketplaceWebServiceOrdersException.
    /// </summary>
    public class MarketplaceWebServiceOrdersClient : MarketplaceWebServiceOrders
    {
        public const String SERVICE_VERSION = "2013-09-01";

        private MwsConnection connection;

        public MarketplaceWebServiceOrdersClient(String accessKey, String secretKey, String applicationName, String applicationVersion, MarketplaceWebServiceOrdersConfig config)
        {
            connection = new MwsConnection(config.ServiceURL, accessKey, secretKey, applicationName, applicationVersion, SERVICE_VERSION);
        }

        public GetOrderResponse GetOrder(GetOrderRequest request)
        {
            return connection.Call(new MarketplaceWebServiceOrdersRequestType<GetOrderResponse>("GetOrder"), request);
        }

        public GetServiceStatusResponse GetServiceStatus(GetServiceStatusRequest request)
        {
            return connection.Call(new MarketplaceWebServiceOrdersRequestType<GetServiceStatusResponse>("GetServiceStatus"), request);
        }

        public ListOrderItemsResponse ListOrderItems(ListOrderItemsRequest request)
        {
            return connection.Call(new MarketplaceWebServiceOrdersRequestType<ListOrderItemsResponse>("ListOrderItems"), request);
        }

        public ListOrderItemsByNextTokenResponse ListOrderItemsByNextToken(ListOrderItemsByNextTokenRequest request)
        {
            return connection.Call(new MarketplaceWebServiceOrdersRequestType<ListOrderItemsByNextTokenResponse>("ListOrderItemsByNextToken"), request);
        }

        public ListOrdersResponse ListOrders(ListOrdersRequest request)
        {
            return connection.Call(new MarketplaceWebServiceOrdersRequestType<ListOrdersResponse>("ListOrders"), request);
        }

        public ListOrdersByNextTokenResponse ListOrdersByNextToken(ListOrdersByNextTokenRequest request)
        {
            return connection.Call(new MarketplaceWebServiceOrdersRequestType<ListOrdersByNextTokenResponse>("ListOrdersByNextToken"), request);
        }
    }
}
