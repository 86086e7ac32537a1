using System;
using System.Collections.Generic;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// An order as the service describes it. An absent element leaves its property null, false
    /// or DateTime.MinValue; the lists are empty instead of null.
    /// </summary>
    public class Order : AbstractMwsObject
    {
        public String AmazonOrderId { get; set; }
        public String SellerOrderId { get; set; }
        public DateTime PurchaseDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public String OrderStatus { get; set; }
        public String FulfillmentChannel { get; set; }
        public String SalesChannel { get; set; }
        public String OrderChannel { get; set; }
        public String ShipServiceLevel { get; set; }
        public Address ShippingAddress { get; set; }
        public Money OrderTotal { get; set; }
        public int? NumberOfItemsShipped { get; set; }
        public int? NumberOfItemsUnshipped { get; set; }
        public List<PaymentExecutionDetailItem> PaymentExecutionDetail { get; set; } = new List<PaymentExecutionDetailItem>();
        public String PaymentMethod { get; set; }
        public List<String> PaymentMethodDetails { get; set; } = new List<String>();
        public bool IsReplacementOrder { get; set; }
        public String ReplacedOrderId { get; set; }
        public String MarketplaceId { get; set; }
        public String BuyerEmail { get; set; }
        public String BuyerName { get; set; }
        public String BuyerCounty { get; set; }
        public BuyerTaxInfo BuyerTaxInfo { get; set; }
        public String ShipmentServiceLevelCategory { get; set; }
        public bool ShippedByAmazonTFM { get; set; }
        public String TFMShipmentStatus { get; set; }
        public String CbaDisplayableShippingLabel { get; set; }
        public String OrderType { get; set; }
        public DateTime EarliestShipDate { get; set; }
        public DateTime LatestShipDate { get; set; }
        public DateTime EarliestDeliveryDate { get; set; }
        public DateTime LatestDeliveryDate { get; set; }
        public bool IsBusinessOrder { get; set; }
        public String PurchaseOrderNumber { get; set; }
        public bool IsPrime { get; set; }
        public bool IsPremiumOrder { get; set; }
        public DateTime PromiseResponseDueDate { get; set; }
        public bool IsEstimatedShipDateSet { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            AmazonOrderId = reader.Read<String>("AmazonOrderId");
            SellerOrderId = reader.Read<String>("SellerOrderId");
            PurchaseDate = reader.Read<DateTime>("PurchaseDate");
            LastUpdateDate = reader.Read<DateTime>("LastUpdateDate");
            OrderStatus = reader.Read<String>("OrderStatus");
            FulfillmentChannel = reader.Read<String>("FulfillmentChannel");
            SalesChannel = reader.Read<String>("SalesChannel");
            OrderChannel = reader.Read<String>("OrderChannel");
            ShipServiceLevel = reader.Read<String>("ShipServiceLevel");
            ShippingAddress = reader.Read<Address>("ShippingAddress");
            OrderTotal = reader.Read<Money>("OrderTotal");
            NumberOfItemsShipped = reader.Read<int?>("NumberOfItemsShipped");
            NumberOfItemsUnshipped = reader.Read<int?>("NumberOfItemsUnshipped");
            PaymentExecutionDetail = reader.ReadList<PaymentExecutionDetailItem>("PaymentExecutionDetail", "PaymentExecutionDetailItem");
            PaymentMethod = reader.Read<String>("PaymentMethod");
            PaymentMethodDetails = reader.ReadList<String>("PaymentMethodDetails", "PaymentMethodDetail");
            IsReplacementOrder = reader.Read<bool>("IsReplacementOrder");
            ReplacedOrderId = reader.Read<String>("ReplacedOrderId");
            MarketplaceId = reader.Read<String>("MarketplaceId");
            BuyerEmail = reader.Read<String>("BuyerEmail");
            BuyerName = reader.Read<String>("BuyerName");
            BuyerCounty = reader.Read<String>("BuyerCounty");
            BuyerTaxInfo = reader.Read<BuyerTaxInfo>("BuyerTaxInfo");
            ShipmentServiceLevelCategory = reader.Read<String>("ShipmentServiceLevelCategory");
            ShippedByAmazonTFM = reader.Read<bool>("ShippedByAmazonTFM");
            TFMShipmentStatus = reader.Read<String>("TFMShipmentStatus");
            CbaDisplayableShippingLabel = reader.Read<String>("CbaDisplayableShippingLabel");
            OrderType = reader.Read<String>("OrderType");
            EarliestShipDate = reader.Read<DateTime>("EarliestShipDate");
            LatestShipDate = reader.Read<DateTime>("LatestShipDate");
            EarliestDeliveryDate = reader.Read<DateTime>("EarliestDeliveryDate");
            LatestDeliveryDate = reader.Read<DateTime>("LatestDeliveryDate");
            IsBusinessOrder = reader.Read<bool>("IsBusinessOrder");
            PurchaseOrderNumber = reader.Read<String>("PurchaseOrderNumber");
            IsPrime = reader.Read<bool>("IsPrime");
            IsPremiumOrder = reader.Read<bool>("IsPremiumOrder");
            PromiseResponseDueDate = reader.Read<DateTime>("PromiseResponseDueDate");
            IsEstimatedShipDateSet = reader.Read<bool>("IsEstimatedShipDateSet");
        }
    }

    public class Address : AbstractMwsObject
    {
        public String Name { get; set; }
        public String AddressLine1 { get; set; }
        public String AddressLine2 { get; set; }
        public String AddressLine3 { get; set; }
        public String City { get; set; }
        public String County { get; set; }
        public String District { get; set; }
        public String StateOrRegion { get; set; }
        public String PostalCode { get; set; }
        public String CountryCode { get; set; }
        public String Phone { get; set; }
        public String AddressType { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            Name = reader.Read<String>("Name");
            AddressLine1 = reader.Read<String>("AddressLine1");
            AddressLine2 = reader.Read<String>("AddressLine2");
            AddressLine3 = reader.Read<String>("AddressLine3");
            City = reader.Read<String>("City");
            County = reader.Read<String>("County");
            District = reader.Read<String>("District");
            StateOrRegion = reader.Read<String>("StateOrRegion");
            PostalCode = reader.Read<String>("PostalCode");
            CountryCode = reader.Read<String>("CountryCode");
            Phone = reader.Read<String>("Phone");
            AddressType = reader.Read<String>("AddressType");
        }
    }

    /// <summary>
    /// An amount as the service writes it, e.g. 1980.00, with its currency code.
    /// </summary>
    public class Money : AbstractMwsObject
    {
        public String CurrencyCode { get; set; }
        public String Amount { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            CurrencyCode = reader.Read<String>("CurrencyCode");
            Amount = reader.Read<String>("Amount");
        }
    }

    public class PaymentExecutionDetailItem : AbstractMwsObject
    {
        public Money Payment { get; set; }
        public String PaymentMethod { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            Payment = reader.Read<Money>("Payment");
            PaymentMethod = reader.Read<String>("PaymentMethod");
        }
    }

    public class BuyerTaxInfo : AbstractMwsObject
    {
        public String CompanyLegalName { get; set; }
        public String TaxingRegion { get; set; }
        public List<TaxClassification> TaxClassifications { get; set; } = new List<TaxClassification>();

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            CompanyLegalName = reader.Read<String>("CompanyLegalName");
            TaxingRegion = reader.Read<String>("TaxingRegion");
            TaxClassifications = reader.ReadList<TaxClassification>("TaxClassifications", "TaxClassification");
        }
    }

    public class TaxClassification : AbstractMwsObject
    {
        public String Name { get; set; }
        public String Value { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            Name = reader.Read<String>("Name");
            Value = reader.Read<String>("Value");
        }
    }
}
