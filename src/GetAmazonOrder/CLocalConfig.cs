/*
 * Copies the main form's search settings to and from a single key/value store, CSetting.
 * LoadConfig reads each key and, if it exists, writes the value into the matching control; keys
 * that are absent leave that control as it is. SaveConfig writes every control under the same keys
 * and then calls Save once, so nothing is stored until the end. Empty text is stored as the marker
 * "(null)" and read back as "". The seller id, access key id and secret key are encrypted with
 * CUserSecurity under passwordString. Date pickers use two keys each, and radio groups store the
 * index of the checked child control.
 */
using System;
using System.Windows.Forms;

namespace GetAmazonOrder
{
    /// <summary>
    /// Load and save must use the same key for each control. A key missing from the store on load
    /// leaves that control at its designer default.
    /// </summary>
    class CLocalConfig
    {
        /// <summary>
        /// These are the names under which each value is stored. Renaming a constant means values
        /// saved under the old name are no longer found on load.
        /// </summary>
        const string CONST_SELLERID = "SellerId";
        const string CONST_ACCESSKEYID = "AccessKeyId";
        const string CONST_SECRETKEY = "SecretKey";
        const string CONST_MARKETPLACEID = "MarketplaceId";
        const string CONST_CREATEDAFTER = "CreatedAfter";
        const string CONST_CREATEDAFTERTIME = "CreatedAfterTime";
        const string CONST_CREATEDBEFORE = "CreatedBefore";
        const string CONST_CREATEDBEFORETIME = "CreatedBeforeTime";
        const string CONST_LASTUPDATEDAFTER = "LastUpdatedAfter";
        const string CONST_LASTUPDATEDAFTERTIME = "LastUpdatedAfterTime";
        const string CONST_LASTUPDATEDBEFORE = "LastUpdatedBefore";
        const string CONST_LASTUPDATEDBEFORETIME = "LastUpdatedBeforeTime";
        const string CONST_ORDERSTATUSPENDINGAVAILABILITY = "OrderStatusPendingAvailability";
        const string CONST_ORDERSTATUSPENDING = "OrderStatusPending";
        const string CONST_ORDERSTATUSUNSHIPPED = "OrderStatusUnshipped";
        const string CONST_ORDERSTATUSPARTIALLYSHIPPED = "OrderStatusPartiallyShipped";
        const string CONST_ORDERSTATUSSHIPPED = "OrderStatusShipped";
        const string CONST_ORDERSTATUSINVOICEUNCONFIRMED = "OrderStatusInvoiceUnconfirmed";
        const string CONST_ORDERSTATUSCANCELED = "OrderStatusCanceled";
        const string CONST_ORDERSTATUSUNFULFILLABLE = "OrderStatusUnfulfillable";
        const string CONST_FULFILLMENTCHANNEL = "FulfillmentChannel";
        const string CONST_PAYMENTL = "PAYMENT";
        const string CONST_BUYEREMAIL = "BuyerEmail";
        const string CONST_SELLERORDERID = "SellerOrderId";
        const string CONST_TFMSHIPMENTSTATUSPENDINGPICKUP = "TFMShipmentStatusPendingPickUp";
        const string CONST_TFMSHIPMENTSTATUSLABELCANCELED = "TFMShipmentStatusLabelCanceled";
        const string CONST_TFMSHIPMENTSTATUSPICKEDUP = "TFMShipmentStatusPickedUp";
        const string CONST_TFMSHIPMENTSTATUSATDESTINATIONFC = "TFMShipmentStatusAtDestinationFC";
        const string CONST_TFMSHIPMENTSTATUSDELIVERED = "TFMShipmentStatusDelivered";
        const string CONST_TFMSHIPMENTSTATUSREJECTEDBYBUYER = "TFMShipmentStatusRejectedByBuyer";
        const string CONST_TFMSHIPMENTSTATUSUNDELIVERABLE = "TFMShipmentStatusUndeliverable";
        const string CONST_TFMSHIPMENTSTATUSRETURNEDTOSELLER = "TFMShipmentStatusReturnedToSeller";
        const string CONST_TFMSHIPMENTSTATUSLOST = "TFMShipmentStatusLost";
        /// <summary>
        /// The spelling is part of the stored key and must be kept as it is, or saved folder paths
        /// will not load.
        /// </summary>
        const string CONST_SAVEFORLDER = "SaveForlder";

        /// <summary>
        /// LoadConfig and SaveConfig both use this one store, so a save writes back over the same
        /// entries that a load reads.
        /// </summary>
        private CSetting _CSetting = new CSetting();
        /// <summary>
        /// Encrypt and Decrypt get the same key. A credential saved under one value of this
        /// constant must be read under that same value.
        /// </summary>
        private const string passwordString = "PLACEHOLDER_PASSWORD";

        public CLocalConfig()
        {
           _CSetting.AddSetting = true;
        }

        /// <summary>
        /// Controls are filled one by one in a fixed order, and each helper first checks Exists, so
        /// a partly filled store loads only the keys it has.
        /// </summary>
        public void LoadConfig(MainForm pMainForm)
        {
            LoadConfigDecryptTextBox(pMainForm.txtSellerId, CONST_SELLERID);
            LoadConfigDecryptTextBox(pMainForm.txtAccessKeyId, CONST_ACCESSKEYID);
            LoadConfigDecryptTextBox(pMainForm.txtSecretKey, CONST_SECRETKEY);
            LoadConfigCombobox(pMainForm.cmbMarketplaceId, CONST_MARKETPLACEID);
            LoadConfigDateTimePicker(pMainForm.dtpCreatedAfter, CONST_CREATEDAFTER);
            LoadConfigDateTimePicker(pMainForm.dtpCreatedAfterTime, CONST_CREATEDAFTERTIME);
            LoadConfigDateTimePicker(pMainForm.dtpCreatedBefore, CONST_CREATEDBEFORE);
            LoadConfigDateTimePicker(pMainForm.dtpCreatedBeforeTime, CONST_CREATEDBEFORETIME);
            LoadConfigDateTimePicker(pMainForm.dtpLastUpdatedAfter, CONST_LASTUPDATEDAFTER);
            LoadConfigDateTimePicker(pMainForm.dtpLastUpdatedAfterTime, CONST_LASTUPDATEDAFTERTIME);
            LoadConfigDateTimePicker(pMainForm.dtpLastUpdatedBefore, CONST_LASTUPDATEDBEFORE);
            LoadConfigDateTimePicker(pMainForm.dtpLastUpdatedBeforeTime, CONST_LASTUPDATEDBEFORETIME);
            LoadConfigCheckBox(pMainForm.cbOrderStatusPendingAvailability, CONST_ORDERSTATUSPENDINGAVAILABILITY);
            LoadConfigCheckBox(pMainForm.cbOrderStatusPending, CONST_ORDERSTATUSPENDING);
            LoadConfigCheckBox(pMainForm.cbOrderStatusUnshipped, CONST_ORDERSTATUSUNSHIPPED);
            LoadConfigCheckBox(pMainForm.cbOrderStatusPartiallyShipped, CONST_ORDERSTATUSPARTIALLYSHIPPED);
            LoadConfigCheckBox(pMainForm.cbOrderStatusShipped, CONST_ORDERSTATUSSHIPPED);
            LoadConfigCheckBox(pMainForm.cbOrderStatusInvoiceUnconfirmed, CONST_ORDERSTATUSINVOICEUNCONFIRMED);
            LoadConfigCheckBox(pMainForm.cbOrderStatusCanceled, CONST_ORDERSTATUSCANCELED);
            LoadConfigCheckBox(pMainForm.cbOrderStatusUnfulfillable, CONST_ORDERSTATUSUNFULFILLABLE);
            // This is the position of the checked radio button among the group box's child
            // controls, as written by SaveConfigGroupBox. A negative result is skipped, which
            // leaves the designer's selection.
            int iIndex = _CSetting.GetValueInt(CONST_FULFILLMENTCHANNEL);
            if (0 <= iIndex)
            {
                // The control is looked up by position in Controls, so the order of the group
                // box's children must match the order they had when the value was saved. A child
                // that is not a RadioButton at that position is ignored.
                Control oCtl = pMainForm.gbFulfillmentChannel.Controls[iIndex];
                if (oCtl is RadioButton)
                    ((RadioButton)oCtl).Checked = true;
            }
            iIndex = _CSetting.GetValueInt(CONST_PAYMENTL);
            if (0 <= iIndex)
            {
                Control oCtl = pMainForm.gbPayment.Controls[iIndex];
                if (oCtl is RadioButton)
                    ((RadioButton)oCtl).Checked = true;
            }
            LoadConfigTextBox(pMainForm.txtBuyerEmail, CONST_BUYEREMAIL);
            LoadConfigTextBox(pMainForm.txtSellerOrderId, CONST_SELLERORDERID);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusPendingPickUp, CONST_TFMSHIPMENTSTATUSPENDINGPICKUP);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusLabelCanceled, CONST_TFMSHIPMENTSTATUSLABELCANCELED);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusPickedUp, CONST_TFMSHIPMENTSTATUSPICKEDUP);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusAtDestinationFC, CONST_TFMSHIPMENTSTATUSATDESTINATIONFC);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusDelivered, CONST_TFMSHIPMENTSTATUSDELIVERED);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusRejectedByBuyer, CONST_TFMSHIPMENTSTATUSREJECTEDBYBUYER);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusUndeliverable, CONST_TFMSHIPMENTSTATUSUNDELIVERABLE);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusReturnedToSeller, CONST_TFMSHIPMENTSTATUSRETURNEDTOSELLER);
            LoadConfigCheckBox(pMainForm.cbTFMShipmentStatusLost, CONST_TFMSHIPMENTSTATUSLOST);
            LoadConfigTextBox(pMainForm.txtSaveForlder, CONST_SAVEFORLDER);
        }
        /// <summary>
        /// The "(null)" marker is turned into "" without calling Decrypt, so empty credentials
        /// never reach CUserSecurity.
        /// </summary>
        private void LoadConfigDecryptTextBox(TextBox pTextBox, string pKey)
        {
            if(_CSetting.Exists(pKey))
            {
                string sText = _CSetting.GetValue(pKey);
                pTextBox.Text = (sText != "(null)") ? CUserSecurity.Decrypt(sText, passwordString) : "";
            }
        }
        /// <summary>
        /// A stored text of exactly "(null)" becomes an empty box, so "" and "(null)" are read back
        /// as the same thing.
        /// </summary>
        private void LoadConfigTextBox(TextBox pTextBox, string pKey)
        {
            if (_CSetting.Exists(pKey))
            {
                string sText = _CSetting.GetValue(pKey);
                pTextBox.Text = (sText != "(null)") ? sText : "";
            }
        }
        private void LoadConfigCombobox(ComboBox pComboBox, string pKey)
        {
            if (_CSetting.Exists(pKey))
            {
                string sText = _CSetting.GetValue(pKey);
                pComboBox.Text = (sText != "(null)") ? sText : "";
            }
        }

        /// <summary>
        /// The picker's state is rebuilt from two keys, pKey + "Value" and pKey + "Checked". Each
        /// is applied only if present.
        /// </summary>
        private void LoadConfigDateTimePicker(DateTimePicker pDTP, string pKey)
        {
            // Setting Checked true and then false always leaves the picker unchecked before
            // loading, so when the "Checked" key is absent the result is unchecked, whatever the
            // starting state.
            pDTP.Checked = true;
            pDTP.Checked = false;
            string sKey = pKey + "Value";
            if (_CSetting.Exists(sKey))
            {
                // DateTime.Parse reads the text written by SaveConfigDateTimePicker. A long date
                // string parses to that date at midnight, and a long time string parses to today's
                // date at that time; for example, a saved 14:30:00 becomes today at 14:30:00.
                pDTP.Value = DateTime.Parse(_CSetting.GetValue(sKey));
            }            

            // Checked is set after Value, so loading the value cannot overwrite the restored
            // checked state.
            sKey = pKey + "Checked";
            if (_CSetting.Exists(sKey))
            {
                bool isChecked = Convert.ToBoolean(_CSetting.GetValue(sKey));
                pDTP.Checked = isChecked;
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts the "True" and "False" written by SaveConfigCheckBox.
        /// </summary>
        private void LoadConfigCheckBox(CheckBox pCheckBox, string pKey)
        {
            if (_CSetting.Exists(pKey))
            {
                pCheckBox.Checked = Convert.ToBoolean(_CSetting.GetValue(pKey));
            }
        }


        /// <summary>
        /// The order of writes does not matter, because every value stays in _CSetting until the
        /// single Save call at the end.
        /// </summary>
        public void SaveConfig(MainForm pMainForm, CSearchCondition pSearchCondition)
        {
            SaveConfigEncryptTextBox(pMainForm.txtSellerId, CONST_SELLERID);
            SaveConfigEncryptTextBox(pMainForm.txtAccessKeyId, CONST_ACCESSKEYID);
            SaveConfigEncryptTextBox(pMainForm.txtSecretKey, CONST_SECRETKEY);
            SaveConfigComboBox(pMainForm.cmbMarketplaceId, CONST_MARKETPLACEID);
            SaveConfigDateTimePicker(pMainForm.dtpCreatedAfter, CONST_CREATEDAFTER, false);
            SaveConfigDateTimePicker(pMainForm.dtpCreatedAfterTime, CONST_CREATEDAFTERTIME, true);
            SaveConfigDateTimePicker(pMainForm.dtpCreatedBefore, CONST_CREATEDBEFORE, false);
            SaveConfigDateTimePicker(pMainForm.dtpCreatedBeforeTime, CONST_CREATEDBEFORETIME, true);
            SaveConfigDateTimePicker(pMainForm.dtpLastUpdatedAfter, CONST_LASTUPDATEDAFTER, false);
            SaveConfigDateTimePicker(pMainForm.dtpLastUpdatedAfterTime, CONST_LASTUPDATEDAFTERTIME, true);
            SaveConfigDateTimePicker(pMainForm.dtpLastUpdatedBefore, CONST_LASTUPDATEDBEFORE, false);
            SaveConfigDateTimePicker(pMainForm.dtpLastUpdatedBeforeTime, CONST_LASTUPDATEDBEFORETIME, true);
            SaveConfigCheckBox(pMainForm.cbOrderStatusPendingAvailability, CONST_ORDERSTATUSPENDINGAVAILABILITY);
            SaveConfigCheckBox(pMainForm.cbOrderStatusPending, CONST_ORDERSTATUSPENDING);
            SaveConfigCheckBox(pMainForm.cbOrderStatusUnshipped, CONST_ORDERSTATUSUNSHIPPED);
            SaveConfigCheckBox(pMainForm.cbOrderStatusPartiallyShipped, CONST_ORDERSTATUSPARTIALLYSHIPPED);
            SaveConfigCheckBox(pMainForm.cbOrderStatusShipped, CONST_ORDERSTATUSSHIPPED);
            SaveConfigCheckBox(pMainForm.cbOrderStatusInvoiceUnconfirmed, CONST_ORDERSTATUSINVOICEUNCONFIRMED);
            SaveConfigCheckBox(pMainForm.cbOrderStatusCanceled, CONST_ORDERSTATUSCANCELED);
            SaveConfigCheckBox(pMainForm.cbOrderStatusUnfulfillable, CONST_ORDERSTATUSUNFULFILLABLE);
            SaveConfigGroupBox(pMainForm.gbFulfillmentChannel, CONST_FULFILLMENTCHANNEL, 3);
            SaveConfigGroupBox(pMainForm.gbPayment, CONST_PAYMENTL, 4);
            SaveConfigTextBox(pMainForm.txtBuyerEmail, CONST_BUYEREMAIL);
            SaveConfigTextBox(pMainForm.txtSellerOrderId, CONST_SELLERORDERID);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusPendingPickUp, CONST_TFMSHIPMENTSTATUSPENDINGPICKUP);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusLabelCanceled, CONST_TFMSHIPMENTSTATUSLABELCANCELED);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusPickedUp, CONST_TFMSHIPMENTSTATUSPICKEDUP);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusAtDestinationFC, CONST_TFMSHIPMENTSTATUSATDESTINATIONFC);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusDelivered, CONST_TFMSHIPMENTSTATUSDELIVERED);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusRejectedByBuyer, CONST_TFMSHIPMENTSTATUSREJECTEDBYBUYER);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusUndeliverable, CONST_TFMSHIPMENTSTATUSUNDELIVERABLE);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusReturnedToSeller, CONST_TFMSHIPMENTSTATUSRETURNEDTOSELLER);
            SaveConfigCheckBox(pMainForm.cbTFMShipmentStatusLost, CONST_TFMSHIPMENTSTATUSLOST);
            SaveConfigTextBox(pMainForm.txtSaveForlder, CONST_SAVEFORLDER);

            // This call is the only one that persists the store. Without it, all the SetValue
            // calls above would be lost.
            _CSetting.Save();
        }

        /// <summary>
        /// Empty text is saved as the plain marker "(null)" rather than encrypted. Any other text
        /// is stored only in encrypted form.
        /// </summary>
        private void SaveConfigEncryptTextBox(TextBox pTextbox, string pKey)
        {
            _CSetting.SetValue(pKey, (pTextbox.Text.Length == 0) ? "(null)" : CUserSecurity.Encrypt(pTextbox.Text, passwordString));
        }

        /// <summary>
        /// An empty box is stored as "(null)" so that the key always exists and loading sets the
        /// box back to "".
        /// </summary>
        private void SaveConfigTextBox(TextBox pTextbox, string pKey)
        {
            _CSetting.SetValue(pKey, (pTextbox.Text.Length == 0) ? "(null)" : pTextbox.Text);
        }

        private void SaveConfigComboBox(ComboBox pComboBox, string pKey)
        {
            _CSetting.SetValue(pKey, (pComboBox.Text.Length == 0) ? "(null)" : pComboBox.Text);
        }

        /// <summary>
        /// The checked state is written as "True" or "False". A picker that shows only the time
        /// keeps only its long time string, and one that shows only the date keeps only its long
        /// date string, so the part not shown is not stored.
        /// </summary>
        private void SaveConfigDateTimePicker(DateTimePicker pDTP, string pKey, bool pIsTime = false)
        {
            _CSetting.SetValue(pKey + "Checked", pDTP.Checked ? "True" : "False");
            if (pIsTime)
            {
                _CSetting.SetValue(pKey + "Value", pDTP.Value.ToLongTimeString());
            }
            else
            {
                _CSetting.SetValue(pKey + "Value", pDTP.Value.ToLongDateString());
            }
        }

        private void SaveConfigCheckBox(CheckBox pCheckBox, string pKey)
        {
            _CSetting.SetValue(pKey, pCheckBox.Checked ? "True" : "False");
        }

        /// <summary>
        /// The children are scanned in Controls order, and the index of the first checked
        /// RadioButton is stored; this index is what LoadConfig later uses to look up the child.
        /// </summary>
        private void SaveConfigGroupBox(GroupBox pGroupBox, string pKey, int pMaxMembers)
        {
            for (int ii = 0; ii < pGroupBox.Controls.Count; ii++)
            {
                Control oCtl = pGroupBox.Controls[ii];
                // Controls that are not radio buttons still count toward the index, so the stored
                // number is a position in Controls, not a count of radio buttons.
                if ((oCtl is RadioButton) && (((RadioButton)oCtl).Checked))
                {
                    _CSetting.SetValue(pKey, ii.ToString());
                    // The loop stops at the first checked button. If none is checked, nothing is
                    // written and the key keeps its earlier value.
                    return;
                }
            }
        }

    }
}
