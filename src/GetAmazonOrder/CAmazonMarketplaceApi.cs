/*
 * Defines the enums used by the order export. AWSresponce gives three outcomes for a call. The
 * other enums give each field of an order, order item, money value, buyer tax info, payment detail
 * and tax classification a fixed zero-based position. In EnumOrder and EnumOrderItem, a composite
 * field shares the value of its first sub-field, so the group name and that sub-field name point
 * to the same position, and the next sub-field follows at the next number. Money sub-fields always
 * come as currency code and then amount, in the same order as EnumMoney.
 */
using GetAmazonOrder;
using MarketplaceWebServiceOrders.Model;

namespace GetAmazonOrder
{
    /// <summary>
    /// There are two error outcomes, 0 and 1, which differ in whether processing ends or continues;
    /// 2 is normal completion.
    /// </summary>
    public enum AWSresponce
    {
        ErrorEnd = 0,
        ErrorContinue = 1,
        NormalEnd = 2
    }
    public enum EnumBuyerTaxInfo
    {
        CompanyLegalName = 0,
        TaxingRegion = 1,
        TaxClassifications = 2
    }
    /// <summary>
    /// The offsets inside any money pair: for example, ItemPrice starts at 11, so its currency code
    /// is 11 + 0 and its amount is 11 + 1 = 12.
    /// </summary>
    public enum EnumMoney
    {
        CurrencyCode = 0,
        Amount = 1
    }
    /// <summary>
    /// Positions run from 0 through 49 with no gaps, 50 in all, and each aliased group name adds no
    /// extra position.
    /// </summary>
    public enum EnumOrder
    {
        AmazonOrderId = 0,
        SellerOrderId = 1,
        PurchaseDate = 2,
        LastUpdateDate = 3,
        OrderStatus = 4,
        FulfillmentChannel = 5,
        SalesChannel = 6,
        OrderChannel = 7,
        ShipServiceLevel = 8,
        /// <summary>
        /// ShippingAddress names the group and has the same value as ShippingAddressName. Its
        /// twelve sub-fields fill positions 9 through 20, so OrderTotal starts at 21.
        /// </summary>
        ShippingAddress = 9,
        ShippingAddressName = 9,
        ShippingAddressAddressLine1 = 10,
        ShippingAddressAddressLine2 = 11,
        ShippingAddressAddressLine3 = 12,
        ShippingAddressCity = 13,
        ShippingAddressCounty = 14,
        ShippingAddressDistrict = 15,
        ShippingAddressStateOrRegion = 16,
        ShippingAddressPostalCode = 17,
        ShippingAddressCountryCode = 18,
        ShippingAddressPhone = 19,
        ShippingAddressAddressType = 20,
        OrderTotal = 21,
        OrderTotalCurrencyCode = 21,
        OrderTotalAmount = 22,
        NumberOfItemsShipped = 23,
        NumberOfItemsUnshipped = 24,
        PaymentExecutionDetail = 25,
        PaymentMethod = 26,
        PaymentMethodDetails = 27,
        IsReplacementOrder = 28,
        ReplacedOrderId = 29,
        MarketplaceId = 30,
        BuyerEmail = 31,
        BuyerName = 32,
        BuyerCountry = 33,
        BuyerTaxInfo = 34,
        ShipmentServiceLevelCategory = 35,
        ShippedByAmazonTFM = 36,
        TFMShipmentStatus = 37,
        CbaDisplayableShippingLabel = 38,
        OrderType = 39,
        EarliestShipDate = 40,
        LatestShipDate = 41,
        EarliestDeliveryDate = 42,
        LatestDeliveryDate = 43,
        IsBusinessOrder = 44,
        PurchaseOrderNumber = 45,
        IsPrime = 46,
        IsPremiumOrder = 47,
        PromiseResponseDueDate = 48,
        IsEstimatedShipDateSet = 49
    }
    /// <summary>
    /// Positions run from 0 through 46 with no gaps, 47 in all, and every group name shares the
    /// value of its first sub-field.
    /// </summary>
    public enum EnumOrderItem
    {
        ASIN = 0,
        OrderItemId = 1,
        SellerSKU = 2,
        BuyerCustomizedInfo = 3,
        BuyerCustomizedInfoCustomizedURL = 3,
        Title = 4,
        QuantityOrdered = 5,
        QuantityShipped = 6,
        /// <summary>
        /// PointsGranted nests a money value. PointsGrantedPointsNumber shares position 7,
        /// PointsGrantedPointsMonetaryValue shares 8 with its currency code, and its amount follows
        /// at 9.
        /// </summary>
        PointsGranted = 7,
        PointsGrantedPointsNumber = 7,
        PointsGrantedPointsMonetaryValue = 8,
        PointsGrantedPointsMonetaryValueCurrencyCode = 8,
        PointsGrantedPointsMonetaryValueAmount = 9,
        ProductInfo = 10,
        ProductInfoNumberOfItems = 10,
        ItemPrice = 11,
        ItemPriceCurrencyCode = 11,
        ItemPriceAmount = 12,
        ShippingPrice = 13,
        ShippingPriceCurrencyCode = 13,
        ShippingPriceAmount = 14,
        GiftWrapPrice = 15,
        GiftWrapPriceCurrencyCode = 15,
        GiftWrapPriceAmount = 16,
        /// <summary>
        /// The two plain text sub-fields of TaxCollection take 17 and 18, so ItemTax starts at 19.
        /// </summary>
        TaxCollection = 17,
        TaxCollectionModel = 17,
        TaxCollectionResponsibleParty = 18,
        ItemTax = 19,
        ItemTaxCurrencyCode = 19,
        ItemTaxAmount = 20,
        ShippingTax = 21,
        ShippingTaxCurrencyCode = 21,
        ShippingTaxAmount = 22,
        GiftWrapTax = 23,
        GiftWrapTaxCurrencyCode = 23,
        GiftWrapTaxAmount = 24,
        ShippingDiscount = 25,
        ShippingDiscountCurrencyCode = 25,
        ShippingDiscountAmount = 26,
        PromotionDiscount = 27,
        PromotionDiscountCurrencyCode = 27,
        PromotionDiscountAmount = 28,
        PromotionIds = 29,
        CODFee = 30,
        CODFeeCurrencyCode = 30,
        CODFeeAmount = 31,
        CODFeeDiscount = 32,
        CODFeeDiscountCurrencyCode = 32,
        CODFeeDiscountAmount = 33,
        IsGift = 34,
        GiftMessageText = 35,
        GiftWrapLevel = 36,
        InvoiceData = 37,
        InvoiceDataInvoiceRequirement = 37,
        InvoiceDataBuyerSelectedInvoiceCategory = 38,
        InvoiceDataInvoiceTitle = 39,
        InvoiceDataInvoiceInformation = 40,
        ConditionNote = 41,
        ConditionId = 42,
        ConditionSubtypeId = 43,
        ScheduledDeliveryStartDate = 44,
        ScheduledDeliveryEndDate = 45,
        PriceDesignation = 46
    }
    /// <summary>
    /// Payment shares position 0 with its currency code, and the amount is at 1, the same layout as
    /// EnumMoney.
    /// </summary>
    public enum EnumPaymentExecutionDetailItem
    {
        Payment = 0,
        PaymentCurrencyCode = 0,
        PaymentAmount = 1,
    }
    public enum EnumPaymentMethodDetails
    {
        PaymentMethodDetail = 0
    }
    public enum EnumTaxClassification
    {
        Name = 0,
        Value = 1,
    }
}
