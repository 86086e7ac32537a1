using System;
using MarketplaceWebServiceOrders.Model;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders
{
    /// <summary>
    /// One operation of the Orders section: its name, response class and service path.
    /// </summary>
    public class MarketplaceWebServiceOrdersRequestType<Response> : IMwsRequestType<Response> where Response : IMWSResponse
    {
        public MarketplaceWebServiceOrdersRequestType(String operationName)
        {
            OperationName = operationName;
        }

        public String OperationName { get; private set; }

        public Type ResponseClass
        {
            get { return typeof(Response); }
        }

        public String ServicePath
        {
            get { return "Orders/" + MarketplaceWebServiceOrdersClient.SERVICE_VERSION; }
        }

        /// <summary>
        /// An error answer keeps its status, code, type, XML and header metadata; any other
        /// failure, such as a refused connection, keeps its message with status 0.
        /// </summary>
        public MwsException WrapException(Exception e)
        {
            return e as MarketplaceWebServiceOrdersException ?? new MarketplaceWebServiceOrdersException(e);
        }

        public void SetResponseHeaderMetadata(IMwsObject response, MwsResponseHeaderMetadata rhmd)
        {
            ((IMWSResponse)response).ResponseHeaderMetadata = new ResponseHeaderMetadata(rhmd);
        }
    }
}
