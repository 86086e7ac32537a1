/*
 * Holds the parsed answers of the Orders operations. Each Response type reads only its Result
 * child; the list results also read a NextToken, and GetServiceStatus reads a status and a time.
 * ResponseHeaderMetadata is never filled by ReadFragmentFrom, so it stays null unless something
 * assigns it after reading. Paging runs from a ListOrders or ListOrderItems result through the
 * ByNextToken calls for as long as the last result gives a NextToken. The ByNextToken results
 * inherit their reading from the first-page results, so code handling a page can take the base
 * type.
 */
using System;
using System.Collections.Generic;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// Each answer is read from its {Action}Response element; the result is null when the answer
    /// holds no {Action}Result.
    /// </summary>
    public class GetOrderResponse : AbstractMwsObject, IMWSResponse
    {
        public GetOrderResult GetOrderResult { get; set; }

        public ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            GetOrderResult = reader.Read<GetOrderResult>("GetOrderResult");
        }
    }

    public class GetOrderResult : AbstractMwsObject
    {
        /// <summary>
        /// Replaced by the reader's list on reading; the initializer only spares an unread result a
        /// null list.
        /// </summary>
        public List<Order> Orders { get; set; } = new List<Order>();

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            Orders = reader.ReadList<Order>("Orders", "Order");
        }
    }

    public class GetServiceStatusResponse : AbstractMwsObject, IMWSResponse
    {
        public GetServiceStatusResult GetServiceStatusResult { get; set; }

        public ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            GetServiceStatusResult = reader.Read<GetServiceStatusResult>("GetServiceStatusResult");
        }
    }

    /// <summary>
    /// Status is GREEN, GREEN_I, YELLOW or RED; Timestamp is when it was last checked.
    /// </summary>
    public class GetServiceStatusResult : AbstractMwsObject
    {
        public String Status { get; set; }

        /// <summary>
        /// DateTime rather than DateTime?, so this property can never be null, even when the
        /// Timestamp element is missing.
        /// </summary>
        public DateTime Timestamp { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            Status = reader.Read<String>("Status");
            Timestamp = reader.Read<DateTime>("Timestamp");
        }
    }

    public class ListOrderItemsResponse : AbstractMwsObject, IMWSResponse
    {
        public ListOrderItemsResult ListOrderItemsResult { get; set; }

        public ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }

        /// <summary>
        /// Tests only for a result object; a result with an empty item list still counts as set.
        /// </summary>
        public bool IsSetListOrderItemsResult()
        {
            return ListOrderItemsResult != null;
        }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            ListOrderItemsResult = reader.Read<ListOrderItemsResult>("ListOrderItemsResult");
        }
    }

    /// <summary>
    /// One page of an order's items; NextToken is set while more pages follow.
    /// </summary>
    public class ListOrderItemsResult : AbstractMwsObject
    {
        public String NextToken { get; set; }

        public List<OrderItem> OrderItems { get; set; } = new List<OrderItem>();

        /// <summary>
        /// Only null marks the last page; an empty string would still count as set.
        /// </summary>
        public bool IsSetNextToken()
        {
            return NextToken != null;
        }

        /// <summary>
        /// Tests for at least one item rather than for a list object, so an empty page returns
        /// false even though OrderItems is not null.
        /// </summary>
        public bool IsSetOrderItems()
        {
            return OrderItems.Count > 0;
        }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            NextToken = reader.Read<String>("NextToken");
            OrderItems = reader.ReadList<OrderItem>("OrderItems", "OrderItem");
        }
    }

    public class ListOrderItemsByNextTokenResponse : AbstractMwsObject, IMWSResponse
    {
        public ListOrderItemsByNextTokenResult ListOrderItemsByNextTokenResult { get; set; }

        public ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }

        public bool IsSetListOrderItemsByNextTokenResult()
        {
            return ListOrderItemsByNextTokenResult != null;
        }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            ListOrderItemsByNextTokenResult = reader.Read<ListOrderItemsByNextTokenResult>("ListOrderItemsByNextTokenResult");
        }
    }

    /// <summary>
    /// A later page of items, read as the first page is.
    /// </summary>
    public class ListOrderItemsByNextTokenResult : ListOrderItemsResult
    {
    }

    public class ListOrdersResponse : AbstractMwsObject, IMWSResponse
    {
        public ListOrdersResult ListOrdersResult { get; set; }

        public ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }

        public bool IsSetListOrdersResult()
        {
            return ListOrdersResult != null;
        }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            ListOrdersResult = reader.Read<ListOrdersResult>("ListOrdersResult");
        }
    }

    /// <summary>
    /// One page of orders; NextToken is set while more pages follow.
    /// </summary>
    public class ListOrdersResult : AbstractMwsObject
    {
        /// <summary>
        /// For example, with a server paging by 100 and 250 matching orders, three pages of 100,
        /// 100 and 50 orders come back, and only the last has a null NextToken.
        /// </summary>
        public String NextToken { get; set; }

        public List<Order> Orders { get; set; } = new List<Order>();

        public bool IsSetNextToken()
        {
            return NextToken != null;
        }

        /// <summary>
        /// Same rule as IsSetOrderItems: an empty page reports false.
        /// </summary>
        public bool IsSetOrders()
        {
            return Orders.Count > 0;
        }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            NextToken = reader.Read<String>("NextToken");
            Orders = reader.ReadList<Order>("Orders", "Order");
        }
    }

    public class ListOrdersByNextTokenResponse : AbstractMwsObject, IMWSResponse
    {
        public ListOrdersByNextTokenResult ListOrdersByNextTokenResult { get; set; }

        public ResponseHeaderMetadata ResponseHeaderMetadata { get; set; }

        public bool IsSetListOrdersByNextTokenResult()
        {
            return ListOrdersByNextTokenResult != null;
        }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            ListOrdersByNextTokenResult = reader.Read<ListOrdersByNextTokenResult>("ListOrdersByNextTokenResult");
        }
    }

    /// <summary>
    /// A later page of orders, read as the first page is.
    /// </summary>
    public class ListOrdersByNextTokenResult : ListOrdersResult
    {
    }
}
