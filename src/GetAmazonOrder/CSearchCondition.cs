/*
 * Carries the search criteria for an order query as plain settable properties, with no logic of
 * its own. It holds API credentials and marketplace, created and last-updated date and time
 * bounds, order and TFM shipment status flags, text filters and a save folder.
 */
using System;
using System.Windows.Forms;

using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GetAmazonOrder
{
    /// <summary>
    /// 検索条件
    /// </summary>
    public class CSearchCondition
    {
        /// <summary>
        /// Credentials and marketplace are plain strings; nothing here checks or encrypts them.
        /// </summary>
        public string SellerId { get; set; }
        public string AccessKeyId { get; set; }
        public string SecretKey { get; set; }
        public string Marketplace { get; set; }

        /// <summary>
        /// Each flag here matches, by name, one DateTime property further down; date and time are
        /// kept apart, so a bound spans two values plus two flags.
        /// </summary>
        public bool CreatedAfterChecked { get; set; }
        public bool CreatedAfterTimeChecked { get; set; }
        public bool CreatedBeforeChecked { get; set; }
        public bool CreatedBeforeTimeChecked { get; set; }

        public bool LastUpdatedAfterChecked { get; set; }
        public bool LastUpdatedAfterTimeChecked { get; set; }
        public bool LastUpdatedBeforeChecked { get; set; }
        public bool LastUpdatedBeforeTimeChecked { get; set; }

        /// <summary>
        /// Here only the date part or only the time part of a value may be meaningful, as chosen by
        /// its matching Checked flag.
        /// </summary>
        public DateTime CreatedAfter { get; set; }
        public DateTime CreatedAfterTime { get; set; }
        public DateTime CreatedBefore { get; set; }
        public DateTime CreatedBeforeTime { get; set; }

        public DateTime LastUpdatedAfter { get; set; }
        public DateTime LastUpdatedAfterTime { get; set; }
        public DateTime LastUpdatedBefore { get; set; }
        public DateTime LastUpdatedBeforeTime { get; set; }

        /// <summary>
        /// One independent flag per order status, so any mix, including none or all, can be
        /// expressed.
        /// </summary>
        public bool OrderStatusPendingAvailability { get; set; }
        public bool OrderStatusPending { get; set; }
        public bool OrderStatusUnshipped { get; set; }
        public bool OrderStatusPartiallyShipped { get; set; }
        public bool OrderStatusShipped { get; set; }
        public bool OrderStatusInvoiceUnconfirmed { get; set; }
        public bool OrderStatusCanceled { get; set; }
        public bool OrderStatusUnfulfillable { get; set; }

        /// <summary>
        /// Free-text filters; an unset one stays null.
        /// </summary>
        public string FulfillmentChannel { get; set; }
        public string PaymentMethod { get; set; }
        public string BuyerEmail { get; set; }
        public string SellerOrderId { get; set; }

        public string SaveForlder { get; set; }

        /// <summary>
        /// One independent flag per TFM shipment status, set the same way as the order status
        /// flags.
        /// </summary>
        public bool TFMShipmentStatusPendingPickUp { get; set; }
        public bool TFMShipmentStatusLabelCanceled { get; set; }
        public bool TFMShipmentStatusPickedUp { get; set; }
        public bool TFMShipmentStatusAtDestinationFC { get; set; }
        public bool TFMShipmentStatusDelivered { get; set; }
        public bool TFMShipmentStatusRejectedByBuyer { get; set; }
        public bool TFMShipmentStatusUndeliverable { get; set; }
        public bool TFMShipmentStatusReturnedToSeller { get; set; }
        public bool TFMShipmentStatusLost { get; set; }
    }
}
