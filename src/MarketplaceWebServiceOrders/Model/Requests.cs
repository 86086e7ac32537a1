using System;
using System.Collections.Generic;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// The orders named by AmazonOrderId, sent as AmazonOrderId.Id.N.
    /// </summary>
    public class GetOrderRequest : AbstractMwsObject
    {
        public String SellerId { get; set; }

        public List<String> AmazonOrderId { get; set; } = new List<String>();

        public override void WriteFragmentTo(IMwsWriter writer)
        {
            writer.Write("SellerId", SellerId);
            writer.WriteList("AmazonOrderId", "Id", AmazonOrderId);
        }
    }

    public class GetServiceStatusRequest : AbstractMwsObject
    {
        public String SellerId { get; set; }

        public override void WriteFragmentTo(IMwsWriter writer)
        {
            writer.Write("SellerId", SellerId);
        }
    }

    public class ListOrderItemsRequest : AbstractMwsObject
    {
        public String SellerId { get; set; }

        public String AmazonOrderId { get; set; }

        public override void WriteFragmentTo(IMwsWriter writer)
        {
            writer.Write("SellerId", SellerId);
            writer.Write("AmazonOrderId", AmazonOrderId);
        }
    }

    /// <summary>
    /// The next page of an earlier answer, named by the NextToken it gave.
    /// </summary>
    public abstract class NextTokenRequest : AbstractMwsObject
    {
        public String SellerId { get; set; }

        public String NextToken { get; set; }

        public override void WriteFragmentTo(IMwsWriter writer)
        {
            writer.Write("SellerId", SellerId);
            writer.Write("NextToken", NextToken);
        }
    }

    /// <summary>
    /// The next page of a ListOrderItems or ListOrderItemsByNextToken answer.
    /// </summary>
    public class ListOrderItemsByNextTokenRequest : NextTokenRequest
    {
    }

    /// <summary>
    /// The orders of the marketplaces in MarketplaceId, filtered by every value that is set; the
    /// lists go out as OrderStatus.Status.N, MarketplaceId.Id.N, FulfillmentChannel.Channel.N,
    /// PaymentMethod.Method.N and TFMShipmentStatus.Status.N.
    /// </summary>
    public class ListOrdersRequest : AbstractMwsObject
    {
        public String SellerId { get; set; }

        public DateTime? CreatedAfter { get; set; }

        public DateTime? CreatedBefore { get; set; }

        public DateTime? LastUpdatedAfter { get; set; }

        public DateTime? LastUpdatedBefore { get; set; }

        public List<String> OrderStatus { get; set; }

        public List<String> MarketplaceId { get; set; }

        public List<String> FulfillmentChannel { get; set; }

        public List<String> PaymentMethod { get; set; }

        public String BuyerEmail { get; set; }

        public String SellerOrderId { get; set; }

        public List<String> TFMShipmentStatus { get; set; }

        public override void WriteFragmentTo(IMwsWriter writer)
        {
            writer.Write("SellerId", SellerId);
            writer.Write("CreatedAfter", CreatedAfter);
            writer.Write("CreatedBefore", CreatedBefore);
            writer.Write("LastUpdatedAfter", LastUpdatedAfter);
            writer.Write("LastUpdatedBefore", LastUpdatedBefore);
            writer.WriteList("OrderStatus", "Status", OrderStatus);
            writer.WriteList("MarketplaceId", "Id", MarketplaceId);
            writer.WriteList("FulfillmentChannel", "Channel", FulfillmentChannel);
            writer.WriteList("PaymentMethod", "Method", PaymentMethod);
            writer.Write("BuyerEmail", BuyerEmail);
            writer.Write("SellerOrderId", SellerOrderId);
            writer.WriteList("TFMShipmentStatus", "Status", TFMShipmentStatus);
        }
    }

    /// <summary>
    /// The next page of a ListOrders or ListOrdersByNextToken answer.
    /// </summary>
    public class ListOrdersByNextTokenRequest : NextTokenRequest
    {
    }
}
