/*
 * Collects order-search settings and credentials on a Windows Forms screen, checks them against a
 * set of combination rules, and hands them to CBuildOrders to produce output in a chosen folder.
 * One CSearchCondition instance lives as long as the form: the search button fills it from the
 * controls, and on close it is passed with the form to CLocalConfig.SaveConfig, while LoadConfig
 * fills the form on load. Before loading the settings, the load handler ends the application once
 * 30 days have passed since the executable's creation time. Escape or the end button closes the
 * form, which triggers the save.
 */
using System;

using System.IO;
using System.Windows.Forms;
using System.Drawing;

using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;

namespace GetAmazonOrder
{
	public class MainForm : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Instance needed only for GetMarketPlaceString; the marketplace index constants are read
		/// statically from APP_CONST.
		/// </summary>
		private APP_CONST _APP_CONST = new APP_CONST();
		/// <summary>
		/// Created once in the constructor and reused by every search, then saved on close, so the
		/// saved settings are those of the last search, or of a fresh instance if no search ran.
		/// </summary>
		private CSearchCondition _CSearchCondition;

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtSecretKey;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtAccessKeyId;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtSellerId;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.DateTimePicker dtpCreatedAfter;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox cbOrderStatusInvoiceUnconfirmed;
        public System.Windows.Forms.CheckBox cbOrderStatusCanceled;
        public System.Windows.Forms.CheckBox cbOrderStatusShipped;
        public System.Windows.Forms.CheckBox cbOrderStatusPartiallyShipped;
        public System.Windows.Forms.CheckBox cbOrderStatusUnshipped;
        public System.Windows.Forms.CheckBox cbOrderStatusPending;
        public System.Windows.Forms.CheckBox cbOrderStatusPendingAvailability;
        public System.Windows.Forms.DateTimePicker dtpCreatedBefore;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.DateTimePicker dtpLastUpdatedAfter;
        public System.Windows.Forms.DateTimePicker dtpLastUpdatedBefore;
        public System.Windows.Forms.GroupBox gbFulfillmentChannel;
		public System.Windows.Forms.RadioButton rbFulfillmentChannelMFN;
		public System.Windows.Forms.RadioButton rbFulfillmentChannelAFN;
		public System.Windows.Forms.RadioButton rbFulfillmentChannelAll;
		public System.Windows.Forms.GroupBox gbPayment;
		public System.Windows.Forms.RadioButton rbPaymentMethodAll;
		public System.Windows.Forms.RadioButton rbPaymentMethodOther;
		public System.Windows.Forms.RadioButton rbPaymentMethodCVS;
		public System.Windows.Forms.RadioButton rbPaymentMethodCOD;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox txtBuyerEmail;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox txtSellerOrderId;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox txtSaveForlder;
		private System.Windows.Forms.Button btnOutFolder;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnEnd;
        public System.Windows.Forms.CheckBox cbOrderStatusUnfulfillable;
        /// <summary>
        /// Hidden list of marketplace names; its SelectedIndex drives the China and Japan checks in
        /// btnSearch_Click, and its Text becomes the search's marketplace.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbMarketplaceId;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusLost;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusReturnedToSeller;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusRejectedByBuyer;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusUndeliverable;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusDelivered;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusAtDestinationFC;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusPickedUp;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusLabelCanceled;
        public System.Windows.Forms.CheckBox cbTFMShipmentStatusPendingPickUp;
        public System.Windows.Forms.DateTimePicker dtpCreatedAfterTime;
        public System.Windows.Forms.DateTimePicker dtpLastUpdatedAfterTime;
        public System.Windows.Forms.DateTimePicker dtpCreatedBeforeTime;
        public System.Windows.Forms.DateTimePicker dtpLastUpdatedBeforeTime;
        /// <summary>
        /// Read-only box, skipped by Tab, that shows the combo's text because the combo itself is
        /// not visible.
        /// </summary>
        private TextBox txtMarketplaceId;
        System.ComponentModel.IContainer components;

		#region 初期化・終了処理	
		public MainForm()
		{
			InitializeComponent();
			_CSearchCondition = new CSearchCondition();
			// Fills the combo with MARKETPLACE_ID_MAX entries in index order, so item N is
			// marketplace N; the Japan default set below relies on that match.
			for (int N = 0; N < APP_CONST.MARKETPLACE_ID_MAX; N++)
			{
				cmbMarketplaceId.Items.Add(_APP_CONST.GetMarketPlaceString(N));
			}
			cmbMarketplaceId.SelectedIndex = APP_CONST.MARKETPLACE_ID_JAPAN;
			// Copied once here; nothing in this form updates the box later if the combo's
			// selection changes.
			txtMarketplaceId.Text = cmbMarketplaceId.Text;
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
            // Builds a relative path from the assembly name plus .exe, so the file is looked up in
            // the current working directory, not the assembly's folder.
            DateTime TrialDate = File.GetCreationTime(@".\" + Path.GetFileNameWithoutExtension(this.GetType().Assembly.Location) + ".exe");
            TrialDate = TrialDate.AddDays(30.0);
            // Compares dates only: for an executable created on the 1st, AddDays(30) gives the
            // 31st, and the check fires from that day onward.
            if (TrialDate.Date <= DateTime.Today.Date)
            {
                MessageBox.Show("使用期間を過ぎました。終了します。", "Information");
                System.Windows.Forms.Application.Exit();
            }
            CLocalConfig config = new CLocalConfig();
			// Passes the form itself so the config class can set its public controls.
			config.LoadConfig(this);
		}

		private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so the form sees Escape before the focused
			// control does.
			if (e.KeyChar != (char)Keys.Escape)
			{
				return;
			}
			this.Close();
		}

		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			CLocalConfig config = new CLocalConfig();
			// Saves the condition object filled by the last search together with the form; runs on
			// every close path, including Escape and the end button.
			config.SaveConfig(this ,_CSearchCondition);
		}

		private void btnOutFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();

			folderDlg.Description = "フォルダを指定してください。";
			// Starts the dialog at the current folder text; the text changes only when the user
			// confirms with OK.
			folderDlg.SelectedPath = txtSaveForlder.Text;

			if (folderDlg.ShowDialog(this) == DialogResult.OK)
			{
				txtSaveForlder.Text = folderDlg.SelectedPath;
			}
		}
		#endregion

		private void btnEnd_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region 検索処理
		/// <summary>
		/// Validates in a fixed order and returns at the first failure after showing a message and
		/// focusing a control; only when every check passes are the controls copied into
		/// _CSearchCondition and CBuildOrders.Build called.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
        {
			if(txtSellerId.Text.Length == 0)
			{
				MessageBox.Show("出品者IDが入力されていません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txtSellerId.Focus();
				return;
			}
			if(txtAccessKeyId.Text.Length == 0)
			{
				MessageBox.Show("アクセスキーIDが入力されていません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txtAccessKeyId.Focus();
				return;
			}
			if(txtSecretKey.Text.Length == 0)
			{
				MessageBox.Show("秘密キーが入力されていません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txtSecretKey.Focus();
				return;
			}
            // Exactly one of the two FROM pickers must be checked: neither fails here, both fail
            // at the next check.
            if (dtpCreatedAfter.Checked == false && dtpLastUpdatedAfter.Checked == false)
            {
            	MessageBox.Show("更新された期間(FROM)を指定しない時は、作成された期間(FROM)は必須です", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dtpCreatedAfter.Focus();
                return;
            }
            if (dtpCreatedAfter.Checked == true && dtpLastUpdatedAfter.Checked == true)
            {
            	MessageBox.Show("作成された期間(FROM)と更新された期間(FROM)は同時には指定できません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dtpLastUpdatedAfter.Focus();
                return;
            }
            // With an updated-FROM date, created-TO, buyer email and seller order ID are each
            // rejected; a created-FROM date allows them.
            if (dtpCreatedBefore.Checked == true && dtpLastUpdatedAfter.Checked == true)
            {
            	MessageBox.Show("更新された期間(FROM)が指定されている場合は、作成された期間(TO)は指定できません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dtpLastUpdatedAfter.Focus();
                return;
            }
            if (dtpLastUpdatedAfter.Checked == true)
            {
                if (txtBuyerEmail.Text.Length > 0)
                {
                	MessageBox.Show("更新された期間(TO)が指定されている場合、購入者のEメールアドレスは指定できません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtBuyerEmail.Focus();
                    return;
                }
                if (txtSellerOrderId.Text.Length > 0)
                {
                	MessageBox.Show("更新された期間(TO)が指定されている場合、出品者が指定した注文IDは指定できません", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtSellerOrderId.Focus();
                    return;
                }
            }
			// Updated-TO is accepted only together with updated-FROM.
			if(dtpLastUpdatedBefore.Checked == true && dtpLastUpdatedAfter.Checked == false)
			{
				MessageBox.Show("作成された期間(TO)は、更新された期間(FROM)が指定されたときのみ指定出来ます", "検索", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				dtpLastUpdatedAfter.Focus();
				return;
			}
            // Partially shipped and shipped must be checked together or both left unchecked; one
            // without the other is rejected.
            if ((cbOrderStatusPartiallyShipped.CheckState == CheckState.Checked && cbOrderStatusShipped.CheckState == CheckState.Unchecked) ||
            	(cbOrderStatusPartiallyShipped.CheckState == CheckState.Unchecked && cbOrderStatusShipped.CheckState == CheckState.Checked))

			{
				MessageBox.Show("｢一部発送｣と｢発送済み｣は一緒に指定してください", "検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
				cbOrderStatusUnshipped.Focus();
				return;
			}
			// Compared by combo index, so this check and the payment check depend on APP_CONST's
			// index constants matching the order in which GetMarketPlaceString filled the list.
			if (cbOrderStatusInvoiceUnconfirmed.CheckState == CheckState.Checked && cmbMarketplaceId.SelectedIndex != APP_CONST.MARKETPLACE_ID_CHINA)
			{
				MessageBox.Show("｢全注文発送｣は中国でのみ有効です", "検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
				cbOrderStatusInvoiceUnconfirmed.Focus();
				return;
			}
			if (rbPaymentMethodAll.Checked == false && cmbMarketplaceId.SelectedIndex != APP_CONST.MARKETPLACE_ID_JAPAN)
			{
				MessageBox.Show("｢決済方法｣は日本でのみ指定可能です", "検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
				rbPaymentMethodAll.Focus();
				return;
			}
			
			// The wait cursor stays up during the Build call below and is put back after it
			// returns.
			Cursor oldCur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

            _CSearchCondition.SellerId = txtSellerId.Text;
			_CSearchCondition.AccessKeyId = txtAccessKeyId.Text;
			_CSearchCondition.SecretKey = txtSecretKey.Text;
			_CSearchCondition.Marketplace = cmbMarketplaceId.Text;
			_CSearchCondition.CreatedAfterChecked = dtpCreatedAfter.Checked;
			_CSearchCondition.CreatedAfter = dtpCreatedAfter.Value;
			// Date and time come from separate pickers and are stored as separate values, each
			// with its own checked flag; nothing here merges them.
			_CSearchCondition.CreatedAfterTimeChecked = dtpCreatedAfterTime.Checked;
			_CSearchCondition.CreatedAfterTime = dtpCreatedAfterTime.Value;
			_CSearchCondition.CreatedBeforeChecked = dtpCreatedBefore.Checked;
			_CSearchCondition.CreatedBefore = dtpCreatedBefore.Value;
			_CSearchCondition.CreatedBeforeTimeChecked = dtpCreatedBeforeTime.Checked;
			_CSearchCondition.CreatedBeforeTime = dtpCreatedBeforeTime.Value;
			_CSearchCondition.LastUpdatedAfterChecked = dtpLastUpdatedAfter.Checked;
			_CSearchCondition.LastUpdatedAfter = dtpLastUpdatedAfter.Value;
			_CSearchCondition.LastUpdatedAfterTimeChecked = dtpLastUpdatedAfterTime.Checked;
			_CSearchCondition.LastUpdatedAfterTime = dtpLastUpdatedAfterTime.Value;
			_CSearchCondition.LastUpdatedBeforeChecked = dtpLastUpdatedBefore.Checked;
			_CSearchCondition.LastUpdatedBefore = dtpLastUpdatedBefore.Value;
			_CSearchCondition.LastUpdatedBeforeTimeChecked = dtpLastUpdatedBeforeTime.Checked;
			_CSearchCondition.LastUpdatedBeforeTime = dtpLastUpdatedBeforeTime.Value;
			_CSearchCondition.OrderStatusPendingAvailability = cbOrderStatusPendingAvailability.Checked;
            _CSearchCondition.OrderStatusPending = cbOrderStatusPending.Checked;
            _CSearchCondition.OrderStatusUnshipped = cbOrderStatusUnshipped.Checked;
            _CSearchCondition.OrderStatusPartiallyShipped = cbOrderStatusPartiallyShipped.Checked;
            _CSearchCondition.OrderStatusShipped = cbOrderStatusShipped.Checked;
            _CSearchCondition.OrderStatusInvoiceUnconfirmed = cbOrderStatusInvoiceUnconfirmed.Checked;
            _CSearchCondition.OrderStatusCanceled = cbOrderStatusCanceled.Checked;
            _CSearchCondition.OrderStatusUnfulfillable = cbOrderStatusUnfulfillable.Checked;
			// 出荷方法
			for (int Idx = 0; Idx < gbFulfillmentChannel.Controls.Count; Idx++)
			{
				// Stores the position in Controls, not TabIndex: InitializeComponent adds MFN,
				// AFN, All in that order, so All gives "2", AFN "1", MFN "0".
				Control ctl = gbFulfillmentChannel.Controls[Idx];

				if (ctl is RadioButton && ((RadioButton)ctl).Checked == true)
				{
					// Radio buttons in one group exclude each other, so at most one index is
					// written; if none is checked, the value from the previous search remains.
					_CSearchCondition.FulfillmentChannel = Idx.ToString();
				}
			}
			// 決済方法
			for (int Idx = 0; Idx < gbPayment.Controls.Count; Idx++)
			{
				// Add order is All, Other, CVS, COD, so All gives "0", Other "1", CVS "2", COD
				// "3".
				Control ctl = gbPayment.Controls[Idx];

				if (ctl is RadioButton && ((RadioButton)ctl).Checked == true)
				{
					_CSearchCondition.PaymentMethod = Idx.ToString();
				}
			}
			_CSearchCondition.BuyerEmail = txtBuyerEmail.Text;
			_CSearchCondition.SellerOrderId = txtSellerOrderId.Text;
            _CSearchCondition.TFMShipmentStatusPendingPickUp = cbTFMShipmentStatusPendingPickUp.Checked;
            _CSearchCondition.TFMShipmentStatusLabelCanceled = cbTFMShipmentStatusLabelCanceled.Checked;
            _CSearchCondition.TFMShipmentStatusPickedUp = cbTFMShipmentStatusPickedUp.Checked;
            _CSearchCondition.TFMShipmentStatusAtDestinationFC = cbTFMShipmentStatusAtDestinationFC.Checked;
            _CSearchCondition.TFMShipmentStatusDelivered = cbTFMShipmentStatusDelivered.Checked;
            _CSearchCondition.TFMShipmentStatusRejectedByBuyer = cbTFMShipmentStatusRejectedByBuyer.Checked;
            _CSearchCondition.TFMShipmentStatusUndeliverable = cbTFMShipmentStatusUndeliverable.Checked;
            _CSearchCondition.TFMShipmentStatusReturnedToSeller = cbTFMShipmentStatusReturnedToSeller.Checked;
            _CSearchCondition.TFMShipmentStatusLost = cbTFMShipmentStatusLost.Checked;
            _CSearchCondition.SaveForlder = txtSaveForlder.Text;
			CBuildOrders build = new CBuildOrders();
			// Runs on the UI thread, so the form does not respond to input until Build returns.
			build.Build(_CSearchCondition);

			Cursor.Current = oldCur;
        }
        #endregion

        #region Windows の Form デザイナで生成されたコード 
        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Besides layout, the order of the Controls.Add calls on gbFulfillmentChannel and
        /// gbPayment fixes the index codes the search stores, so reordering them changes the
        /// meaning of the saved values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetAmazonOrder.MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSecretKey = new System.Windows.Forms.TextBox();
            this.txtAccessKeyId = new System.Windows.Forms.TextBox();
            this.txtSellerId = new System.Windows.Forms.TextBox();
            this.dtpCreatedAfter = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbOrderStatusUnfulfillable = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusInvoiceUnconfirmed = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusCanceled = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusShipped = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusPartiallyShipped = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusUnshipped = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusPending = new System.Windows.Forms.CheckBox();
            this.cbOrderStatusPendingAvailability = new System.Windows.Forms.CheckBox();
            this.dtpCreatedBefore = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpLastUpdatedAfter = new System.Windows.Forms.DateTimePicker();
            this.dtpLastUpdatedBefore = new System.Windows.Forms.DateTimePicker();
            this.gbFulfillmentChannel = new System.Windows.Forms.GroupBox();
            this.rbFulfillmentChannelMFN = new System.Windows.Forms.RadioButton();
            this.rbFulfillmentChannelAFN = new System.Windows.Forms.RadioButton();
            this.rbFulfillmentChannelAll = new System.Windows.Forms.RadioButton();
            this.gbPayment = new System.Windows.Forms.GroupBox();
            this.rbPaymentMethodAll = new System.Windows.Forms.RadioButton();
            this.rbPaymentMethodOther = new System.Windows.Forms.RadioButton();
            this.rbPaymentMethodCVS = new System.Windows.Forms.RadioButton();
            this.rbPaymentMethodCOD = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBuyerEmail = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSellerOrderId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSaveForlder = new System.Windows.Forms.TextBox();
            this.btnOutFolder = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.btnEnd = new System.Windows.Forms.Button();
            this.cmbMarketplaceId = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbTFMShipmentStatusLost = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusReturnedToSeller = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusRejectedByBuyer = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusUndeliverable = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusDelivered = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusAtDestinationFC = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusPickedUp = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusLabelCanceled = new System.Windows.Forms.CheckBox();
            this.cbTFMShipmentStatusPendingPickUp = new System.Windows.Forms.CheckBox();
            this.dtpCreatedAfterTime = new System.Windows.Forms.DateTimePicker();
            this.dtpLastUpdatedAfterTime = new System.Windows.Forms.DateTimePicker();
            this.dtpCreatedBeforeTime = new System.Windows.Forms.DateTimePicker();
            this.dtpLastUpdatedBeforeTime = new System.Windows.Forms.DateTimePicker();
            this.txtMarketplaceId = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.gbFulfillmentChannel.SuspendLayout();
            this.gbPayment.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "出品者ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label2.Location = new System.Drawing.Point(20, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "アクセスキーID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label3.Location = new System.Drawing.Point(20, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "秘密キー";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label7.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label7.Location = new System.Drawing.Point(326, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 19);
            this.label7.TabIndex = 10;
            this.label7.Text = "～";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtSecretKey.Location = new System.Drawing.Point(182, 64);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.Size = new System.Drawing.Size(576, 19);
            this.txtSecretKey.TabIndex = 5;
            // 
            // txtAccessKeyId
            // 
            this.txtAccessKeyId.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtAccessKeyId.Location = new System.Drawing.Point(182, 37);
            this.txtAccessKeyId.Name = "txtAccessKeyId";
            this.txtAccessKeyId.Size = new System.Drawing.Size(576, 19);
            this.txtAccessKeyId.TabIndex = 3;
            // 
            // txtSellerId
            // 
            this.txtSellerId.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtSellerId.Location = new System.Drawing.Point(182, 10);
            this.txtSellerId.Name = "txtSellerId";
            this.txtSellerId.Size = new System.Drawing.Size(576, 19);
            this.txtSellerId.TabIndex = 1;
            // 
            // dtpCreatedAfter
            // 
            this.dtpCreatedAfter.Checked = false;
            this.dtpCreatedAfter.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpCreatedAfter.Location = new System.Drawing.Point(182, 118);
            this.dtpCreatedAfter.Name = "dtpCreatedAfter";
            this.dtpCreatedAfter.ShowCheckBox = true;
            this.dtpCreatedAfter.Size = new System.Drawing.Size(138, 19);
            this.dtpCreatedAfter.TabIndex = 9;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.btnSearch.Location = new System.Drawing.Point(680, 527);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(78, 40);
            this.btnSearch.TabIndex = 30;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbOrderStatusUnfulfillable);
            this.groupBox1.Controls.Add(this.cbOrderStatusCanceled);
            this.groupBox1.Controls.Add(this.cbOrderStatusShipped);
            this.groupBox1.Controls.Add(this.cbOrderStatusPartiallyShipped);
            this.groupBox1.Controls.Add(this.cbOrderStatusUnshipped);
            this.groupBox1.Controls.Add(this.cbOrderStatusPending);
            this.groupBox1.Controls.Add(this.cbOrderStatusPendingAvailability);
            this.groupBox1.Controls.Add(this.cbOrderStatusInvoiceUnconfirmed);
            this.groupBox1.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.groupBox1.Location = new System.Drawing.Point(20, 218);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 45);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "オーダーステータス";
            // 
            // cbOrderStatusUnfulfillable
            // 
            this.cbOrderStatusUnfulfillable.AutoSize = true;
            this.cbOrderStatusUnfulfillable.Location = new System.Drawing.Point(485, 19);
            this.cbOrderStatusUnfulfillable.Name = "cbOrderStatusUnfulfillable";
            this.cbOrderStatusUnfulfillable.Size = new System.Drawing.Size(72, 16);
            this.cbOrderStatusUnfulfillable.TabIndex = 7;
            this.cbOrderStatusUnfulfillable.Text = "出荷不可";
            this.cbOrderStatusUnfulfillable.UseVisualStyleBackColor = true;
            // 
            // cbOrderStatusInvoiceUnconfirmed
            // 
            this.cbOrderStatusInvoiceUnconfirmed.AutoSize = true;
            this.cbOrderStatusInvoiceUnconfirmed.Location = new System.Drawing.Point(427, 31);
            this.cbOrderStatusInvoiceUnconfirmed.Name = "cbOrderStatusInvoiceUnconfirmed";
            this.cbOrderStatusInvoiceUnconfirmed.Size = new System.Drawing.Size(84, 16);
            this.cbOrderStatusInvoiceUnconfirmed.TabIndex = 5;
            this.cbOrderStatusInvoiceUnconfirmed.Text = "全注文発送";
            this.cbOrderStatusInvoiceUnconfirmed.UseVisualStyleBackColor = true;
            this.cbOrderStatusInvoiceUnconfirmed.Visible = false;
            // 
            // cbOrderStatusCanceled
            // 
            this.cbOrderStatusCanceled.AutoSize = true;
            this.cbOrderStatusCanceled.Location = new System.Drawing.Point(399, 19);
            this.cbOrderStatusCanceled.Name = "cbOrderStatusCanceled";
            this.cbOrderStatusCanceled.Size = new System.Drawing.Size(78, 16);
            this.cbOrderStatusCanceled.TabIndex = 6;
            this.cbOrderStatusCanceled.Text = "キャンセル";
            this.cbOrderStatusCanceled.UseVisualStyleBackColor = true;
            // 
            // cbOrderStatusShipped
            // 
            this.cbOrderStatusShipped.AutoSize = true;
            this.cbOrderStatusShipped.Location = new System.Drawing.Point(320, 19);
            this.cbOrderStatusShipped.Name = "cbOrderStatusShipped";
            this.cbOrderStatusShipped.Size = new System.Drawing.Size(72, 16);
            this.cbOrderStatusShipped.TabIndex = 4;
            this.cbOrderStatusShipped.Text = "発送済み";
            this.cbOrderStatusShipped.UseVisualStyleBackColor = true;
            // 
            // cbOrderStatusPartiallyShipped
            // 
            this.cbOrderStatusPartiallyShipped.AutoSize = true;
            this.cbOrderStatusPartiallyShipped.Location = new System.Drawing.Point(240, 19);
            this.cbOrderStatusPartiallyShipped.Name = "cbOrderStatusPartiallyShipped";
            this.cbOrderStatusPartiallyShipped.Size = new System.Drawing.Size(72, 16);
            this.cbOrderStatusPartiallyShipped.TabIndex = 3;
            this.cbOrderStatusPartiallyShipped.Text = "一部発送";
            this.cbOrderStatusPartiallyShipped.UseVisualStyleBackColor = true;
            // 
            // cbOrderStatusUnshipped
            // 
            this.cbOrderStatusUnshipped.AutoSize = true;
            this.cbOrderStatusUnshipped.Location = new System.Drawing.Point(172, 19);
            this.cbOrderStatusUnshipped.Name = "cbOrderStatusUnshipped";
            this.cbOrderStatusUnshipped.Size = new System.Drawing.Size(60, 16);
            this.cbOrderStatusUnshipped.TabIndex = 2;
            this.cbOrderStatusUnshipped.Text = "未発送";
            this.cbOrderStatusUnshipped.UseVisualStyleBackColor = true;
            // 
            // cbOrderStatusPending
            // 
            this.cbOrderStatusPending.AutoSize = true;
            this.cbOrderStatusPending.Location = new System.Drawing.Point(104, 19);
            this.cbOrderStatusPending.Name = "cbOrderStatusPending";
            this.cbOrderStatusPending.Size = new System.Drawing.Size(60, 16);
            this.cbOrderStatusPending.TabIndex = 1;
            this.cbOrderStatusPending.Text = "保留中";
            this.cbOrderStatusPending.UseVisualStyleBackColor = true;
            // 
            // cbOrderStatusPendingAvailability
            // 
            this.cbOrderStatusPendingAvailability.AutoSize = true;
            this.cbOrderStatusPendingAvailability.Location = new System.Drawing.Point(24, 19);
            this.cbOrderStatusPendingAvailability.Name = "cbOrderStatusPendingAvailability";
            this.cbOrderStatusPendingAvailability.Size = new System.Drawing.Size(72, 16);
            this.cbOrderStatusPendingAvailability.TabIndex = 0;
            this.cbOrderStatusPendingAvailability.Text = "予約注文";
            this.cbOrderStatusPendingAvailability.UseVisualStyleBackColor = true;
            // 
            // dtpCreatedBefore
            // 
            this.dtpCreatedBefore.Checked = false;
            this.dtpCreatedBefore.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpCreatedBefore.Location = new System.Drawing.Point(349, 118);
            this.dtpCreatedBefore.Name = "dtpCreatedBefore";
            this.dtpCreatedBefore.ShowCheckBox = true;
            this.dtpCreatedBefore.Size = new System.Drawing.Size(129, 19);
            this.dtpCreatedBefore.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label5.Location = new System.Drawing.Point(326, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 19);
            this.label5.TabIndex = 15;
            this.label5.Text = "～";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpLastUpdatedAfter
            // 
            this.dtpLastUpdatedAfter.Checked = false;
            this.dtpLastUpdatedAfter.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpLastUpdatedAfter.Location = new System.Drawing.Point(182, 168);
            this.dtpLastUpdatedAfter.Name = "dtpLastUpdatedAfter";
            this.dtpLastUpdatedAfter.ShowCheckBox = true;
            this.dtpLastUpdatedAfter.Size = new System.Drawing.Size(138, 19);
            this.dtpLastUpdatedAfter.TabIndex = 14;
            // 
            // dtpLastUpdatedBefore
            // 
            this.dtpLastUpdatedBefore.Checked = false;
            this.dtpLastUpdatedBefore.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpLastUpdatedBefore.Location = new System.Drawing.Point(349, 168);
            this.dtpLastUpdatedBefore.Name = "dtpLastUpdatedBefore";
            this.dtpLastUpdatedBefore.ShowCheckBox = true;
            this.dtpLastUpdatedBefore.Size = new System.Drawing.Size(129, 19);
            this.dtpLastUpdatedBefore.TabIndex = 16;
            // 
            // gbFulfillmentChannel
            // 
            this.gbFulfillmentChannel.Controls.Add(this.rbFulfillmentChannelMFN);
            this.gbFulfillmentChannel.Controls.Add(this.rbFulfillmentChannelAFN);
            this.gbFulfillmentChannel.Controls.Add(this.rbFulfillmentChannelAll);
            this.gbFulfillmentChannel.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.gbFulfillmentChannel.Location = new System.Drawing.Point(20, 271);
            this.gbFulfillmentChannel.Name = "gbFulfillmentChannel";
            this.gbFulfillmentChannel.Size = new System.Drawing.Size(599, 45);
            this.gbFulfillmentChannel.TabIndex = 19;
            this.gbFulfillmentChannel.TabStop = false;
            this.gbFulfillmentChannel.Text = "出荷方法";
            // 
            // rbFulfillmentChannelMFN
            // 
            this.rbFulfillmentChannelMFN.AutoSize = true;
            this.rbFulfillmentChannelMFN.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbFulfillmentChannelMFN.Location = new System.Drawing.Point(196, 19);
            this.rbFulfillmentChannelMFN.Name = "rbFulfillmentChannelMFN";
            this.rbFulfillmentChannelMFN.Size = new System.Drawing.Size(94, 16);
            this.rbFulfillmentChannelMFN.TabIndex = 2;
            this.rbFulfillmentChannelMFN.Text = "出品者が出荷";
            this.rbFulfillmentChannelMFN.UseVisualStyleBackColor = true;
            // 
            // rbFulfillmentChannelAFN
            // 
            this.rbFulfillmentChannelAFN.AutoSize = true;
            this.rbFulfillmentChannelAFN.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbFulfillmentChannelAFN.Location = new System.Drawing.Point(89, 19);
            this.rbFulfillmentChannelAFN.Name = "rbFulfillmentChannelAFN";
            this.rbFulfillmentChannelAFN.Size = new System.Drawing.Size(99, 16);
            this.rbFulfillmentChannelAFN.TabIndex = 1;
            this.rbFulfillmentChannelAFN.Text = "Amazonが出荷";
            this.rbFulfillmentChannelAFN.UseVisualStyleBackColor = true;
            // 
            // rbFulfillmentChannelAll
            // 
            this.rbFulfillmentChannelAll.AutoSize = true;
            this.rbFulfillmentChannelAll.Checked = true;
            this.rbFulfillmentChannelAll.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbFulfillmentChannelAll.Location = new System.Drawing.Point(24, 19);
            this.rbFulfillmentChannelAll.Name = "rbFulfillmentChannelAll";
            this.rbFulfillmentChannelAll.Size = new System.Drawing.Size(57, 16);
            this.rbFulfillmentChannelAll.TabIndex = 0;
            this.rbFulfillmentChannelAll.TabStop = true;
            this.rbFulfillmentChannelAll.Text = "すべて";
            this.rbFulfillmentChannelAll.UseVisualStyleBackColor = true;
            // 
            // gbPayment
            // 
            this.gbPayment.Controls.Add(this.rbPaymentMethodAll);
            this.gbPayment.Controls.Add(this.rbPaymentMethodOther);
            this.gbPayment.Controls.Add(this.rbPaymentMethodCVS);
            this.gbPayment.Controls.Add(this.rbPaymentMethodCOD);
            this.gbPayment.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.gbPayment.Location = new System.Drawing.Point(20, 324);
            this.gbPayment.Name = "gbPayment";
            this.gbPayment.Size = new System.Drawing.Size(599, 45);
            this.gbPayment.TabIndex = 20;
            this.gbPayment.TabStop = false;
            this.gbPayment.Text = "決済方法";
            // 
            // rbPaymentMethodAll
            // 
            this.rbPaymentMethodAll.AutoSize = true;
            this.rbPaymentMethodAll.Checked = true;
            this.rbPaymentMethodAll.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbPaymentMethodAll.Location = new System.Drawing.Point(24, 19);
            this.rbPaymentMethodAll.Name = "rbPaymentMethodAll";
            this.rbPaymentMethodAll.Size = new System.Drawing.Size(57, 16);
            this.rbPaymentMethodAll.TabIndex = 0;
            this.rbPaymentMethodAll.TabStop = true;
            this.rbPaymentMethodAll.Text = "すべて";
            this.rbPaymentMethodAll.UseVisualStyleBackColor = true;
            // 
            // rbPaymentMethodOther
            // 
            this.rbPaymentMethodOther.AutoSize = true;
            this.rbPaymentMethodOther.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbPaymentMethodOther.Location = new System.Drawing.Point(350, 19);
            this.rbPaymentMethodOther.Name = "rbPaymentMethodOther";
            this.rbPaymentMethodOther.Size = new System.Drawing.Size(47, 16);
            this.rbPaymentMethodOther.TabIndex = 3;
            this.rbPaymentMethodOther.Text = "以外";
            this.rbPaymentMethodOther.UseVisualStyleBackColor = true;
            // 
            // rbPaymentMethodCVS
            // 
            this.rbPaymentMethodCVS.AutoSize = true;
            this.rbPaymentMethodCVS.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbPaymentMethodCVS.Location = new System.Drawing.Point(226, 19);
            this.rbPaymentMethodCVS.Name = "rbPaymentMethodCVS";
            this.rbPaymentMethodCVS.Size = new System.Drawing.Size(116, 16);
            this.rbPaymentMethodCVS.TabIndex = 2;
            this.rbPaymentMethodCVS.Text = "コンビニ決済(CVS)";
            this.rbPaymentMethodCVS.UseVisualStyleBackColor = true;
            // 
            // rbPaymentMethodCOD
            // 
            this.rbPaymentMethodCOD.AutoSize = true;
            this.rbPaymentMethodCOD.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.rbPaymentMethodCOD.Location = new System.Drawing.Point(89, 19);
            this.rbPaymentMethodCOD.Name = "rbPaymentMethodCOD";
            this.rbPaymentMethodCOD.Size = new System.Drawing.Size(129, 16);
            this.rbPaymentMethodCOD.TabIndex = 1;
            this.rbPaymentMethodCOD.Text = "代金引換決済(COD) ";
            this.rbPaymentMethodCOD.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label8.Location = new System.Drawing.Point(20, 377);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(154, 19);
            this.label8.TabIndex = 21;
            this.label8.Text = "購入者のEメールアドレス";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBuyerEmail
            // 
            this.txtBuyerEmail.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtBuyerEmail.Location = new System.Drawing.Point(182, 377);
            this.txtBuyerEmail.Name = "txtBuyerEmail";
            this.txtBuyerEmail.Size = new System.Drawing.Size(576, 19);
            this.txtBuyerEmail.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label9.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label9.Location = new System.Drawing.Point(20, 404);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(154, 19);
            this.label9.TabIndex = 23;
            this.label9.Text = "出品者が指定した注文 ID";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSellerOrderId
            // 
            this.txtSellerOrderId.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtSellerOrderId.Location = new System.Drawing.Point(182, 404);
            this.txtSellerOrderId.Name = "txtSellerOrderId";
            this.txtSellerOrderId.Size = new System.Drawing.Size(576, 19);
            this.txtSellerOrderId.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label4.Location = new System.Drawing.Point(20, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 19);
            this.label4.TabIndex = 8;
            this.label4.Text = "作成された期間";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label6.Location = new System.Drawing.Point(20, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 19);
            this.label6.TabIndex = 13;
            this.label6.Text = "更新された期間";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label10.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label10.Location = new System.Drawing.Point(20, 500);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(154, 19);
            this.label10.TabIndex = 26;
            this.label10.Text = "出力先フォルダ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSaveForlder
            // 
            this.txtSaveForlder.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtSaveForlder.Location = new System.Drawing.Point(182, 500);
            this.txtSaveForlder.Name = "txtSaveForlder";
            this.txtSaveForlder.Size = new System.Drawing.Size(492, 19);
            this.txtSaveForlder.TabIndex = 27;
            // 
            // btnOutFolder
            // 
            this.btnOutFolder.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.btnOutFolder.Location = new System.Drawing.Point(680, 500);
            this.btnOutFolder.Name = "btnOutFolder";
            this.btnOutFolder.Size = new System.Drawing.Size(78, 19);
            this.btnOutFolder.TabIndex = 28;
            this.btnOutFolder.Text = "...";
            this.btnOutFolder.UseVisualStyleBackColor = true;
            this.btnOutFolder.Click += new System.EventHandler(this.btnOutFolder_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label11.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.label11.Location = new System.Drawing.Point(20, 91);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(154, 19);
            this.label11.TabIndex = 6;
            this.label11.Text = "マーケットプレイス";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnd
            // 
            this.btnEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnd.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.btnEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEnd.Location = new System.Drawing.Point(20, 527);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(78, 40);
            this.btnEnd.TabIndex = 29;
            this.btnEnd.Text = "終了";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // cmbMarketplaceId
            // 
            this.cmbMarketplaceId.FormattingEnabled = true;
            this.cmbMarketplaceId.Location = new System.Drawing.Point(488, 91);
            this.cmbMarketplaceId.Name = "cmbMarketplaceId";
            this.cmbMarketplaceId.Size = new System.Drawing.Size(140, 20);
            this.cmbMarketplaceId.TabIndex = 7;
            this.cmbMarketplaceId.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusLost);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusReturnedToSeller);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusRejectedByBuyer);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusUndeliverable);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusDelivered);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusAtDestinationFC);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusPickedUp);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusLabelCanceled);
            this.groupBox2.Controls.Add(this.cbTFMShipmentStatusPendingPickUp);
            this.groupBox2.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.groupBox2.Location = new System.Drawing.Point(20, 438);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(736, 45);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TFMShipmentStatus値";
            // 
            // cbTFMShipmentStatusLost
            // 
            this.cbTFMShipmentStatusLost.AutoSize = true;
            this.cbTFMShipmentStatusLost.Location = new System.Drawing.Point(679, 19);
            this.cbTFMShipmentStatusLost.Name = "cbTFMShipmentStatusLost";
            this.cbTFMShipmentStatusLost.Size = new System.Drawing.Size(48, 16);
            this.cbTFMShipmentStatusLost.TabIndex = 8;
            this.cbTFMShipmentStatusLost.Text = "紛失";
            this.cbTFMShipmentStatusLost.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusReturnedToSeller
            // 
            this.cbTFMShipmentStatusReturnedToSeller.AutoSize = true;
            this.cbTFMShipmentStatusReturnedToSeller.Location = new System.Drawing.Point(615, 19);
            this.cbTFMShipmentStatusReturnedToSeller.Name = "cbTFMShipmentStatusReturnedToSeller";
            this.cbTFMShipmentStatusReturnedToSeller.Size = new System.Drawing.Size(48, 16);
            this.cbTFMShipmentStatusReturnedToSeller.TabIndex = 7;
            this.cbTFMShipmentStatusReturnedToSeller.Text = "返送";
            this.cbTFMShipmentStatusReturnedToSeller.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusRejectedByBuyer
            // 
            this.cbTFMShipmentStatusRejectedByBuyer.AutoSize = true;
            this.cbTFMShipmentStatusRejectedByBuyer.Location = new System.Drawing.Point(439, 19);
            this.cbTFMShipmentStatusRejectedByBuyer.Name = "cbTFMShipmentStatusRejectedByBuyer";
            this.cbTFMShipmentStatusRejectedByBuyer.Size = new System.Drawing.Size(72, 16);
            this.cbTFMShipmentStatusRejectedByBuyer.TabIndex = 5;
            this.cbTFMShipmentStatusRejectedByBuyer.Text = "受領拒否";
            this.cbTFMShipmentStatusRejectedByBuyer.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusUndeliverable
            // 
            this.cbTFMShipmentStatusUndeliverable.AutoSize = true;
            this.cbTFMShipmentStatusUndeliverable.Location = new System.Drawing.Point(527, 19);
            this.cbTFMShipmentStatusUndeliverable.Name = "cbTFMShipmentStatusUndeliverable";
            this.cbTFMShipmentStatusUndeliverable.Size = new System.Drawing.Size(72, 16);
            this.cbTFMShipmentStatusUndeliverable.TabIndex = 6;
            this.cbTFMShipmentStatusUndeliverable.Text = "配送不可";
            this.cbTFMShipmentStatusUndeliverable.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusDelivered
            // 
            this.cbTFMShipmentStatusDelivered.AutoSize = true;
            this.cbTFMShipmentStatusDelivered.Location = new System.Drawing.Point(375, 19);
            this.cbTFMShipmentStatusDelivered.Name = "cbTFMShipmentStatusDelivered";
            this.cbTFMShipmentStatusDelivered.Size = new System.Drawing.Size(48, 16);
            this.cbTFMShipmentStatusDelivered.TabIndex = 4;
            this.cbTFMShipmentStatusDelivered.Text = "配送";
            this.cbTFMShipmentStatusDelivered.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusAtDestinationFC
            // 
            this.cbTFMShipmentStatusAtDestinationFC.AutoSize = true;
            this.cbTFMShipmentStatusAtDestinationFC.Location = new System.Drawing.Point(282, 19);
            this.cbTFMShipmentStatusAtDestinationFC.Name = "cbTFMShipmentStatusAtDestinationFC";
            this.cbTFMShipmentStatusAtDestinationFC.Size = new System.Drawing.Size(77, 16);
            this.cbTFMShipmentStatusAtDestinationFC.TabIndex = 3;
            this.cbTFMShipmentStatusAtDestinationFC.Text = "センター着";
            this.cbTFMShipmentStatusAtDestinationFC.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusPickedUp
            // 
            this.cbTFMShipmentStatusPickedUp.AutoSize = true;
            this.cbTFMShipmentStatusPickedUp.Location = new System.Drawing.Point(218, 19);
            this.cbTFMShipmentStatusPickedUp.Name = "cbTFMShipmentStatusPickedUp";
            this.cbTFMShipmentStatusPickedUp.Size = new System.Drawing.Size(48, 16);
            this.cbTFMShipmentStatusPickedUp.TabIndex = 2;
            this.cbTFMShipmentStatusPickedUp.Text = "集荷";
            this.cbTFMShipmentStatusPickedUp.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusLabelCanceled
            // 
            this.cbTFMShipmentStatusLabelCanceled.AutoSize = true;
            this.cbTFMShipmentStatusLabelCanceled.Location = new System.Drawing.Point(100, 19);
            this.cbTFMShipmentStatusLabelCanceled.Name = "cbTFMShipmentStatusLabelCanceled";
            this.cbTFMShipmentStatusLabelCanceled.Size = new System.Drawing.Size(102, 16);
            this.cbTFMShipmentStatusLabelCanceled.TabIndex = 1;
            this.cbTFMShipmentStatusLabelCanceled.Text = "集荷キャンセル";
            this.cbTFMShipmentStatusLabelCanceled.UseVisualStyleBackColor = true;
            // 
            // cbTFMShipmentStatusPendingPickUp
            // 
            this.cbTFMShipmentStatusPendingPickUp.AutoSize = true;
            this.cbTFMShipmentStatusPendingPickUp.Location = new System.Drawing.Point(24, 19);
            this.cbTFMShipmentStatusPendingPickUp.Name = "cbTFMShipmentStatusPendingPickUp";
            this.cbTFMShipmentStatusPendingPickUp.Size = new System.Drawing.Size(60, 16);
            this.cbTFMShipmentStatusPendingPickUp.TabIndex = 0;
            this.cbTFMShipmentStatusPendingPickUp.Text = "未集荷";
            this.cbTFMShipmentStatusPendingPickUp.UseVisualStyleBackColor = true;
            // 
            // dtpCreatedAfterTime
            // 
            this.dtpCreatedAfterTime.Checked = false;
            this.dtpCreatedAfterTime.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpCreatedAfterTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpCreatedAfterTime.Location = new System.Drawing.Point(182, 143);
            this.dtpCreatedAfterTime.Name = "dtpCreatedAfterTime";
            this.dtpCreatedAfterTime.ShowCheckBox = true;
            this.dtpCreatedAfterTime.ShowUpDown = true;
            this.dtpCreatedAfterTime.Size = new System.Drawing.Size(87, 19);
            this.dtpCreatedAfterTime.TabIndex = 10;
            // 
            // dtpLastUpdatedAfterTime
            // 
            this.dtpLastUpdatedAfterTime.Checked = false;
            this.dtpLastUpdatedAfterTime.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpLastUpdatedAfterTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLastUpdatedAfterTime.Location = new System.Drawing.Point(182, 193);
            this.dtpLastUpdatedAfterTime.Name = "dtpLastUpdatedAfterTime";
            this.dtpLastUpdatedAfterTime.ShowCheckBox = true;
            this.dtpLastUpdatedAfterTime.ShowUpDown = true;
            this.dtpLastUpdatedAfterTime.Size = new System.Drawing.Size(87, 19);
            this.dtpLastUpdatedAfterTime.TabIndex = 15;
            // 
            // dtpCreatedBeforeTime
            // 
            this.dtpCreatedBeforeTime.Checked = false;
            this.dtpCreatedBeforeTime.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpCreatedBeforeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpCreatedBeforeTime.Location = new System.Drawing.Point(349, 143);
            this.dtpCreatedBeforeTime.Name = "dtpCreatedBeforeTime";
            this.dtpCreatedBeforeTime.ShowCheckBox = true;
            this.dtpCreatedBeforeTime.ShowUpDown = true;
            this.dtpCreatedBeforeTime.Size = new System.Drawing.Size(87, 19);
            this.dtpCreatedBeforeTime.TabIndex = 12;
            // 
            // dtpLastUpdatedBeforeTime
            // 
            this.dtpLastUpdatedBeforeTime.Checked = false;
            this.dtpLastUpdatedBeforeTime.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.dtpLastUpdatedBeforeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLastUpdatedBeforeTime.Location = new System.Drawing.Point(349, 193);
            this.dtpLastUpdatedBeforeTime.Name = "dtpLastUpdatedBeforeTime";
            this.dtpLastUpdatedBeforeTime.ShowCheckBox = true;
            this.dtpLastUpdatedBeforeTime.ShowUpDown = true;
            this.dtpLastUpdatedBeforeTime.Size = new System.Drawing.Size(87, 19);
            this.dtpLastUpdatedBeforeTime.TabIndex = 17;
            // 
            // txtMarketplaceId
            // 
            this.txtMarketplaceId.Font = new System.Drawing.Font("HGPｺﾞｼｯｸM", 9F);
            this.txtMarketplaceId.Location = new System.Drawing.Point(182, 91);
            this.txtMarketplaceId.Name = "txtMarketplaceId";
            this.txtMarketplaceId.ReadOnly = true;
            this.txtMarketplaceId.Size = new System.Drawing.Size(140, 19);
            this.txtMarketplaceId.TabIndex = 32;
            this.txtMarketplaceId.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 576);
            this.Controls.Add(this.txtMarketplaceId);
            this.Controls.Add(this.dtpLastUpdatedBeforeTime);
            this.Controls.Add(this.dtpCreatedBeforeTime);
            this.Controls.Add(this.dtpCreatedBefore);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmbMarketplaceId);
            this.Controls.Add(this.dtpLastUpdatedAfterTime);
            this.Controls.Add(this.dtpLastUpdatedAfter);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpLastUpdatedBefore);
            this.Controls.Add(this.dtpCreatedAfterTime);
            this.Controls.Add(this.dtpCreatedAfter);
            this.Controls.Add(this.gbPayment);
            this.Controls.Add(this.gbFulfillmentChannel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOutFolder);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSellerId);
            this.Controls.Add(this.txtAccessKeyId);
            this.Controls.Add(this.txtSaveForlder);
            this.Controls.Add(this.txtSellerOrderId);
            this.Controls.Add(this.txtBuyerEmail);
            this.Controls.Add(this.txtSecretKey);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get Amazon Order";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbFulfillmentChannel.ResumeLayout(false);
            this.gbFulfillmentChannel.PerformLayout();
            this.gbPayment.ResumeLayout(false);
            this.gbPayment.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
