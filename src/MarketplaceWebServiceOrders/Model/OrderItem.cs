/*
 * Turns one order-item element into an OrderItem. ReadFragmentFrom asks the reader for each child
 * element by name, one assignment per property. The properties typed BuyerCustomizedInfo,
 * PointsGrantedDetail, ProductInfoDetail, TaxCollection and InvoiceData are requested as those
 * types, each of which declares its own ReadFragmentFrom for its own children. Nothing is checked
 * or computed: values are stored as read, and dates and codes stay strings. An item that is
 * constructed but never read holds only default values, plus an empty PromotionIds.
 */
using System;
using System.Collections.Generic;
using MWSClientCsRuntime;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// One item of an order. An absent element leaves its property null or false; PromotionIds is
    /// empty instead of null.
    /// </summary>
    public class OrderItem : AbstractMwsObject
    {
        public String ASIN { get; set; }
        public String OrderItemId { get; set; }
        public String SellerSKU { get; set; }
        public BuyerCustomizedInfo BuyerCustomizedInfo { get; set; }
        public String Title { get; set; }
        /// <summary>
        /// int? lets a caller tell an absent count (null) from an explicit 0, such as nothing
        /// shipped yet; test HasValue before doing arithmetic with either quantity.
        /// </summary>
        public int? QuantityOrdered { get; set; }
        public int? QuantityShipped { get; set; }
        public PointsGrantedDetail PointsGranted { get; set; }
        public ProductInfoDetail ProductInfo { get; set; }
        /// <summary>
        /// Each price, tax and discount is a separate Money read from its own element; no total is
        /// derived here, so a caller summing them must handle any that are null.
        /// </summary>
        public Money ItemPrice { get; set; }
        public Money ShippingPrice { get; set; }
        public Money GiftWrapPrice { get; set; }
        public TaxCollection TaxCollection { get; set; }
        public Money ItemTax { get; set; }
        public Money ShippingTax { get; set; }
        public Money GiftWrapTax { get; set; }
        public Money ShippingDiscount { get; set; }
        public Money PromotionDiscount { get; set; }
        /// <summary>
        /// The initializer matters only before ReadFragmentFrom runs: the list the reader returns
        /// replaces this one, so anything added to it beforehand is dropped.
        /// </summary>
        public List<String> PromotionIds { get; set; } = new List<String>();
        public Money CODFee { get; set; }
        public Money CODFeeDiscount { get; set; }
        /// <summary>
        /// Plain bool, so an item read without IsGift and one marked false look the same.
        /// </summary>
        public bool IsGift { get; set; }
        public String GiftMessageText { get; set; }
        public String GiftWrapLevel { get; set; }
        public InvoiceData InvoiceData { get; set; }
        public String ConditionNote { get; set; }
        public String ConditionId { get; set; }
        public String ConditionSubtypeId { get; set; }
        /// <summary>
        /// Kept as the text of the answer, not parsed; a caller wanting a DateTime must parse it
        /// and handle null when the element is absent.
        /// </summary>
        public String ScheduledDeliveryStartDate { get; set; }
        public String ScheduledDeliveryEndDate { get; set; }
        public String PriceDesignation { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            ASIN = reader.Read<String>("ASIN");
            OrderItemId = reader.Read<String>("OrderItemId");
            SellerSKU = reader.Read<String>("SellerSKU");
            BuyerCustomizedInfo = reader.Read<BuyerCustomizedInfo>("BuyerCustomizedInfo");
            Title = reader.Read<String>("Title");
            QuantityOrdered = reader.Read<int?>("QuantityOrdered");
            QuantityShipped = reader.Read<int?>("QuantityShipped");
            PointsGranted = reader.Read<PointsGrantedDetail>("PointsGranted");
            ProductInfo = reader.Read<ProductInfoDetail>("ProductInfo");
            ItemPrice = reader.Read<Money>("ItemPrice");
            ShippingPrice = reader.Read<Money>("ShippingPrice");
            GiftWrapPrice = reader.Read<Money>("GiftWrapPrice");
            TaxCollection = reader.Read<TaxCollection>("TaxCollection");
            ItemTax = reader.Read<Money>("ItemTax");
            ShippingTax = reader.Read<Money>("ShippingTax");
            GiftWrapTax = reader.Read<Money>("GiftWrapTax");
            ShippingDiscount = reader.Read<Money>("ShippingDiscount");
            PromotionDiscount = reader.Read<Money>("PromotionDiscount");
            // The two names are the outer element and each entry inside it, so two PromotionId
            // entries under PromotionIds give a list of two strings.
            PromotionIds = reader.ReadList<String>("PromotionIds", "PromotionId");
            CODFee = reader.Read<Money>("CODFee");
            CODFeeDiscount = reader.Read<Money>("CODFeeDiscount");
            IsGift = reader.Read<bool>("IsGift");
            GiftMessageText = reader.Read<String>("GiftMessageText");
            GiftWrapLevel = reader.Read<String>("GiftWrapLevel");
            InvoiceData = reader.Read<InvoiceData>("InvoiceData");
            ConditionNote = reader.Read<String>("ConditionNote");
            ConditionId = reader.Read<String>("ConditionId");
            ConditionSubtypeId = reader.Read<String>("ConditionSubtypeId");
            ScheduledDeliveryStartDate = reader.Read<String>("ScheduledDeliveryStartDate");
            ScheduledDeliveryEndDate = reader.Read<String>("ScheduledDeliveryEndDate");
            PriceDesignation = reader.Read<String>("PriceDesignation");
        }
    }

    public class BuyerCustomizedInfo : AbstractMwsObject
    {
        public String CustomizedURL { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            CustomizedURL = reader.Read<String>("CustomizedURL");
        }
    }

    /// <summary>
    /// The Amazon points granted for an item: their number and their value in money.
    /// </summary>
    public class PointsGrantedDetail : AbstractMwsObject
    {
        /// <summary>
        /// Read independently of PointsMonetaryValue, so either can be null while the other is set.
        /// </summary>
        public int? PointsNumber { get; set; }
        public Money PointsMonetaryValue { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            PointsNumber = reader.Read<int?>("PointsNumber");
            PointsMonetaryValue = reader.Read<Money>("PointsMonetaryValue");
        }
    }

    public class ProductInfoDetail : AbstractMwsObject
    {
        /// <summary>
        /// int? as with the quantities: null stands for an absent count, not for zero items.
        /// </summary>
        public int? NumberOfItems { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            NumberOfItems = reader.Read<int?>("NumberOfItems");
        }
    }

    public class TaxCollection : AbstractMwsObject
    {
        /// <summary>
        /// Both values are kept as raw strings; no set of allowed values is checked.
        /// </summary>
        public String Model { get; set; }
        public String ResponsibleParty { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            Model = reader.Read<String>("Model");
            ResponsibleParty = reader.Read<String>("ResponsibleParty");
        }
    }

    public class InvoiceData : AbstractMwsObject
    {
        /// <summary>
        /// Four independent strings, each read from its own child; any of them may be null on its
        /// own.
        /// </summary>
        public String InvoiceRequirement { get; set; }
        public String BuyerSelectedInvoiceCategory { get; set; }
        public String InvoiceTitle { get; set; }
        public String InvoiceInformation { get; set; }

        public override void ReadFragmentFrom(IMwsReader reader)
        {
            InvoiceRequirement = reader.Read<String>("InvoiceRequirement");
            BuyerSelectedInvoiceCategory = reader.Read<String>("BuyerSelectedInvoiceCategory");
            InvoiceTitle = reader.Read<String>("InvoiceTitle");
            InvoiceInformation = reader.Read<String>("InvoiceInformation");
        }
    }
}
