using MarketplaceWebServiceOrders.Model;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders {

    

        /// <summary>
        ///  MarketplaceWebServiceOrders is an Amazon-supplied C# client library that enables developers 
        /// to quickly integrate with the 
		/// <xref uid="MarketplaceWebServiceOrders">Marketplace Web Service Orders</xref>.
		/// This API section describes the datatypes and functions of the MWS API. To configure 
		/// notifications that MWS delivers to you when certain events happen with your orders, 
		/// see <xref uid="MarketplaceWebServiceNotificationsOverview">Notifications</xref> in the
        /// <xref uid="MarketplaceWebServiceSellerDeveloperGuide">MWS Seller Developer Guide</xref>. 
        /// <para>
        /// The Marketplace Web Service Orders API returns information, at the request of 
        /// sellers, about orders placed by buyers. You can obtain information about 
        /// orders by the following methods: 
        /// <list type="bullet">
        /// <item>Customized Reports. Not supported by the client library.</item>
        /// <item>API calls. Supported by the client library.</item>
        /// <item>Notifications. Not supported by the client library.</item>
        /// </list>
        /// For more information, see <para/>
        /// <xref uid="MarketplaceWebServiceOrdersOverview">Overview</xref>,
        /// <xref uid="MarketplaceWebServiceOrdersCustomReports">Custom Reports</xref>,
        /// <xref uid="MarketplaceWebServiceOrdersAPICalls">API Calls</xref>, and
        /// <xref uid="MarketplaceWebServiceOrdersNotifications">Notifications</xref> in the 
        /// <xref uid="MarketplaceWebServiceOrdersGuideSetUp">Orders Guide</xref>.
        /// </para> 
        /// </summary>
        public interface MarketplaceWebServiceOrders {

            /// <summary>
            /// Get Order
            /// Returns an order for each AmazonOrderId that you specify. 
            /// <para>For more information about how MWS uses orders from a seller's perspective,  
			/// see <xref uid="MarketplaceWebServiceOrdersAPIReferenceGetOrder">GetOrder</xref> in the 
			/// <xref uid="MarketplaceWebServiceOrdersGuideAPISection">Orders Guide</xref>.</para>
            /// </summary>
            /// <param name="request">Container for the necessary parameters to execute the GetOrder service method on MarketplaceWebServiceOrders.</param>
            /// <returns>The response from the GetOrder service method, as returned by MarketplaceWebServiceOrders.</returns>
            /// <exception cref="@MarketplaceWebServiceOrders.Model.InvalidParameterValueException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InvalidRequestException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.RequestThrottledException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InternalServiceErrorException" />
            GetOrderResponse GetOrder(GetOrderRequest request);

            /// <summary>
            /// Get Service Status
            /// Returns the operational status of the Orders section. MWS also returns the 
            /// time when the status was last updated.
            /// <para> 
            /// The status of the Orders section is also described on the Amazon MWS 
            /// Service Status page. 
			/// For more information about how MWS uses orders from a seller's perspective,  
			/// see <xref uid="MarketplaceWebServiceOrdersAPIReferenceGetServiceStatus">GetServiceStatus</xref> in the 
			/// <xref uid="MarketplaceWebServiceOrdersGuideAPISection">Orders Guide</xref>.</para>
            /// </summary>
            /// <param name="request">Container for the necessary parameters to execute the GetServiceStatus service method on MarketplaceWebServiceOrders.</param>
            /// <returns>The response from the GetServiceStatus service method, as returned by MarketplaceWebServiceOrders.</returns>
            /// <exception cref="@MarketplaceWebServiceOrders.Model.InvalidRequestException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.RequestThrottledException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InternalServiceErrorException" />
            GetServiceStatusResponse GetServiceStatus(GetServiceStatusRequest request);

            /// <summary>
            /// List Order Items
            /// Returns order item information for an AmazonOrderId that you specify.
            /// <para> 
            /// If <c>NextToken</c> is present, you can supply its value as the <c>NextToken</c> request 
            /// parameter in the next call to <c>ListOrderItems</c> to obtain another page of order 
            /// items. This practice is callled pagination and is demonstrated in the sample code samples 
			/// provided with this library.
			/// For more information about how MWS uses orders from a seller's perspective,  
			/// see <xref uid="MarketplaceWebServiceOrdersAPIReferenceListOrderItems">ListOrderItems</xref> in the 
			/// <xref uid="MarketplaceWebServiceOrdersGuideAPISection">Orders Guide</xref>.</para>
            /// <para>To call this function, use a client that makes
            /// calls asynchronously. Otherwise, the call might fail due to throttling being 
            /// too aggressive.
            /// </para>
            /// </summary>
            /// <param name="request">Container for the necessary parameters to execute the ListOrderItems service method on MarketplaceWebServiceOrders.</param>
            /// <returns>The response from the ListOrderItems service method, as returned by MarketplaceWebServiceOrders.</returns>
            /// <exception cref="@MarketplaceWebServiceOrders.Model.InvalidParameterValueException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InvalidRequestException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.RequestThrottledException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InternalServiceErrorException" />
            ListOrderItemsResponse ListOrderItems(ListOrderItemsRequest request);

            /// <summary>
            /// List Order Items By Next Token
            /// Returns the next page of order items using the NextToken value that was returned 
            /// by your previous request to either ListOrderItems or ListOrderItemsByNextToken.
            /// <para>
            /// If NextToken is present, that will contain the value to use to retrieve the 
            /// next page of order items. This practice is callled pagination and is 
			/// demonstrated in the sample code samples provided with this library
			/// For more information about how MWS uses orders from a seller's perspective,  
			/// see <xref uid="MarketplaceWebServiceOrdersAPIReferenceListOrderItemsByNextToken">ListOrderItemsByNextToken</xref> in the 
			/// <xref uid="MarketplaceWebServiceOrdersGuideAPISection">Orders Guide</xref>.</para>
			/// <para>To call this function, use a client that makes
            /// calls asynchronously. Otherwise, the call might fail due to throttling being 
            /// too aggressive.
            /// </para> 
            /// </summary>
            /// <param name="request">Container for the necessary parameters to execute the ListOrderItemsByNextToken service method on MarketplaceWebServiceOrders.</param>
            /// <returns>The response from the ListOrderItemsByNextToken service method, as returned by MarketplaceWebServiceOrders.</returns>
            /// <exception cref="@MarketplaceWebServiceOrders.Model.InvalidParameterValueException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InvalidRequestException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.RequestThrottledException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InternalServiceErrorException" />
            ListOrderItemsByNextTokenResponse ListOrderItemsByNextToken(ListOrderItemsByNextTokenRequest request);

            /// <summary>
            /// List Orders
            /// Returns orders created or updated during a time frame that you specify.
            /// <para>
            /// If NextToken is present, that will contain the value to use to retrieve the 
            /// next page of orders. This practice is callled pagination and is 
			/// demonstrated in the sample code samples provided with this library.
			/// For more information about how MWS uses orders from a seller's perspective,  
			/// see <xref uid="MarketplaceWebServiceOrdersAPIReferenceListOrders">ListOrders</xref> in the 
			/// <xref uid="MarketplaceWebServiceOrdersGuideAPISection">Orders Guide</xref>.</para>
			/// <para>To call this function, use a client that makes
            /// calls asynchronously. Otherwise, the call might fail due to throttling being 
            /// too aggressive.
            /// </para>
            /// </summary>
            /// <param name="request">Container for the necessary parameters to execute the ListOrders service method on MarketplaceWebServiceOrders.</param>
            /// <returns>The response from the ListOrders service method, as returned by MarketplaceWebServiceOrders.</returns>
            /// <exception cref="@MarketplaceWebServiceOrders.Model.InvalidParameterValueException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InvalidRequestException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.RequestThrottledException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InternalServiceErrorException" />
            ListOrdersResponse ListOrders(ListOrdersRequest request);

            /// <summary>
            /// List Orders By Next Token
            /// Returns the next page of orders using the NextToken value that was returned 
            /// by your previous request to either ListOrders or ListOrdersByNextToken.
            /// <para>
            /// If <c>NextToken</c> is present, that will contain the value to use to retrieve 
            /// the next page of orders. This practice is callled pagination and is demonstrated in the sample 
			/// code samples provided with this library.
			/// For more information about how MWS uses orders from a seller's perspective,  
			/// see <xref uid="MarketplaceWebServiceOrdersAPIReferenceListOrdersByNextToken">ListOrdersByNextToken</xref> in the 
			/// <xref uid="MarketplaceWebServiceOrdersGuideAPISection">Orders Guide</xref>.</para>
			/// <para>To call this function, use a client that makes
            /// calls asynchronously. Otherwise, the call might fail due to throttling being 
            /// too aggressive.
            /// </para>
            /// </summary>
            /// <param name="request">Container for the necessary parameters to execute the ListOrdersByNextToken service method on MarketplaceWebServiceOrders.</param>
            /// <returns>The response from the ListOrdersByNextToken service method, as returned by MarketplaceWebServiceOrders.</returns>
            /// <exception cref="@MarketplaceWebServiceOrders.Model.InvalidParameterValueException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InvalidRequestException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.RequestThrottledException" />
            /// 	 <exception cref="@MarketplaceWebServiceOrders.Model.InternalServiceErrorException" />
            ListOrdersByNextTokenResponse ListOrdersByNextToken(ListOrdersByNextTokenRequest request);
        }
}
