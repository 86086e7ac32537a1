/*
 * Exports marketplace orders that match a search condition to a new Excel workbook. Build creates
 * the orders client and calls ListOrders with a request built from the condition. It then follows
 * NextToken pages, retrying throttled calls after a one-minute wait and abandoning the export on
 * any other service error. Each order first gets a header pass, which writes or widens the four
 * header rows, and then a detail pass, which writes its row from row 5; both read and update the
 * shared COrderInf so that variable-length lists stay under their headings. After the last page,
 * every order whose status is not Canceled is handed to CBuildOrderItems with the shared client,
 * credentials and workbook, and the file is saved only when at least one order was written.
 */
using MarketplaceWebServiceOrders;
using MarketplaceWebServiceOrders.Model;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace GetAmazonOrder
{
    /// <summary>
    /// One instance carries the client, the last service responses and the column layout through a
    /// Build run; the fields are filled as Build proceeds, so the private methods rely on Build
    /// having set them first.
    /// </summary>
    class CBuildOrders
    {
        /// <summary>
        /// Rows 1 to 4 hold the header, and order k (counting from 0) goes to row k + 5; Build
        /// reads cells back from the same rows, so both sides must use this constant.
        /// </summary>
        public const int ODR_START_ROW = 5;             //明細開始行

        /// <summary>
        /// Name of the single worksheet Build adds once the first page of orders has arrived.
        /// </summary>
        public const String ODR_SHEET_NAME = "オーダー情報";

        /// <summary>
        /// Holds the credentials, the endpoint config and the request counter that Build bumps
        /// before each next-token page; the same object goes to every CBuildOrderItems, so that
        /// counter is shared with their calls.
        /// </summary>
        private CAwsInf _CAwsInf;
        /// <summary>
        /// Built in Build from _CAwsInf and used by both Invoke methods and by every
        /// CBuildOrderItems.
        /// </summary>
        private MarketplaceWebServiceOrders.MarketplaceWebServiceOrdersClient _OrdersClient;

        /// <summary>
        /// Written by InvokeListOrders only when the call succeeds; Build reads it right after its
        /// retry loop ends with NormalEnd.
        /// </summary>
        private ListOrdersResponse _ListOrdersResponse;
        /// <summary>
        /// Same contract as _ListOrdersResponse, for the next-token pages.
        /// </summary>
        private ListOrdersByNextTokenResponse _ListOrdersByNextTokenResponse;

        private String outputPath;                          //ファイル出力先フォルダ
        /// <summary>
        /// Full output path: the folder, then AWS_ORDER_, then the local start time formatted
        /// yyyyMMdd_HHmmss, then .xlsx.
        /// </summary>
        private String ExcelFileName;
        private FileInfo _FileInfo;
        /// <summary>
        /// Set inside Build's using block and handed to each CBuildOrderItems, so their writes land
        /// in the same package before it is saved.
        /// </summary>
        private ExcelWorkbook _ExcelWorkbook;

        /// <summary>
        /// Column layout shared by the header and detail passes across all orders of the sheet:
        /// whether the fixed headings exist, the widest payment-detail, payment-method and
        /// tax-classification counts seen so far, and the last header column.
        /// </summary>
        private COrderInf _COrderInf = new COrderInf();
        /// <summary>
        /// Used only to turn the marketplace string into the index that picks a time zone in
        /// GetOnSiteDateTime.
        /// </summary>
        private APP_CONST _APP_CONST = new APP_CONST();

        //  コンストラクタ
        public CBuildOrders()
        {
        }


        //オーダー情報取得
        public void Build(CSearchCondition pSearchCondition )
        {
            // Credentials come from the search condition; a fresh config is created here, and its
            // ServiceURL is assigned from the condition before the client is built from it.
            _CAwsInf = new CAwsInf(pSearchCondition.AccessKeyId,
                                    pSearchCondition.SecretKey,
                                    "GetAmazonOrder",
                                    "1.0",
                                    new MarketplaceWebServiceOrdersConfig());


            //---------- Select the endpoint for your region -----
            _CAwsInf.config.ServiceURL = _CAwsInf.GetAmazonMWSEndPoint(pSearchCondition);
            // Built after ServiceURL is assigned, from the same config object.
            _OrdersClient = new MarketplaceWebServiceOrdersClient(_CAwsInf.accessKey,
                                                     _CAwsInf.secretKey,
                                                     _CAwsInf.appName,
                                                     _CAwsInf.appVersion,
                                                     _CAwsInf.config);
            // Any exception that reaches this try, including one from InvokeListOrders that is not
            // a service exception, is logged and passed on to the caller.
            try
            {

                //---------- 基本情報の作成 -----
                //EP+ ファイル出力先パス設定
                if (pSearchCondition.SaveForlder.Length == 0)
                {
                    // An empty save-folder string selects the user's Personal (Documents) folder.
                    outputPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }
                else
                {
                    outputPath = pSearchCondition.SaveForlder;
                }

                // The second-resolution timestamp keeps runs started at different times from
                // writing to the same file.
                ExcelFileName = outputPath + @"\AWS_ORDER_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";
                _FileInfo = new FileInfo(ExcelFileName);


                //---------- オーダーリストの作成 -----
                int i = 0;

                // The package is opened on a path that does not exist yet, and EPPlus writes
                // nothing to disk until Save, so every early return inside this block leaves no
                // file behind.
                using (ExcelPackage xls = new ExcelPackage(_FileInfo))
                {
                    // InvokeListOrders returns NormalEnd on success, ErrorContinue when throttled
                    // and ErrorEnd on any other service error; only ErrorContinue reaches the
                    // one-minute sleep and goes round again.
                    while (true) //トークン発行時の待ち時間処理
                    {
                        AWSresponce c = InvokeListOrders(pSearchCondition);

                        if (c == AWSresponce.NormalEnd)
                        {
                            break;
                        }
                        else if (c == AWSresponce.ErrorEnd)
                        {
                            // 一部出力ファイルにエラーが発生した場合にはファイル出力は中断する
                            return;
                        }
                        // Wait before retrying a throttled request: 60000 ms, one minute.
                        Thread.Sleep(60000);

                    }

                    ListOrdersResult result = _ListOrdersResponse.ListOrdersResult;

                    //Excel出力
                    _ExcelWorkbook = xls.Workbook;
                    // The sheet is added only after the first page succeeds, so an ErrorEnd on
                    // that page returns before any sheet exists.
                    ExcelWorksheet sheet = _ExcelWorkbook.Worksheets.Add(ODR_SHEET_NAME);


                    // Without a result the package is disposed unsaved, and the message below
                    // reports 0 orders.
                    if (_ListOrdersResponse.IsSetListOrdersResult())
                    {

                        // オーダーの取得処理（1ページ目)
                        if (result.IsSetOrders())
                        {
                            DebugWriter.WriteLine("Orders Loop Start");
                            // For each order the header pass must run before the detail pass: it
                            // may insert columns and raise the list counts that the detail pass
                            // uses to step over groups this order lacks.
                            foreach (Order o in result.Orders)
                            {
                                //ヘッダ部出力
                                ExcelHeadRowOutput(sheet, _COrderInf, o);
                                //明細部出力
                                ExcelDetailRowOutput(sheet, i, o);
                                // i counts the rows written across all pages, so the next order
                                // lands on row i + 5 and the final value is the order count shown
                                // to the user.
                                i++;
                            }
                        }

                        // 次ページのオーダー取得
                        String nextToken = result.NextToken;
                        // The token from each page feeds the next request, and the loop runs for
                        // as long as the last page set one.
                        bool nextTokenRequired = result.IsSetNextToken();
                        while (nextTokenRequired)
                        {
                            //リクエスト回数の抑制
                            if (++_CAwsInf.RequestCount > 5)
                            {
                                // The counter is bumped before every next-token request; once it
                                // is above 5, each later page waits one minute before being
                                // requested, on top of any throttling retries below.
                                Thread.Sleep(60000);
                            }

                            while (true) //トークン発行時の待ち時間処理
                            {
                                // Same retry rule as for the first page: a throttled call waits a
                                // minute and tries again, while any other service error ends Build
                                // without saving and without the closing message.
                                AWSresponce r = InvokeListOrdersByNextToken(pSearchCondition, nextToken);
                                if (r == AWSresponce.NormalEnd)
                                {
                                    break;
                                }
                                else if (r == AWSresponce.ErrorEnd)
                                {
                                    // 一部出力ファイルにエラーが発生した場合にはファイル出力は中断する
                                    return;
                                }
                                Thread.Sleep(60000);
                            }

                            if (_ListOrdersByNextTokenResponse.IsSetListOrdersByNextTokenResult())
                            {
                                ListOrdersByNextTokenResult nextResult = _ListOrdersByNextTokenResponse.ListOrdersByNextTokenResult;
                                {
                                    if (nextResult.IsSetOrders())
                                    {
                                        DebugWriter.WriteLine("Next List Orders Loop Start");
                                        foreach (Order o in nextResult.Orders)
                                        {
                                            //ヘッダ部出力
                                            ExcelHeadRowOutput(sheet, _COrderInf, o);
                                            //明細部出力
                                            ExcelDetailRowOutput(sheet, i, o);
                                            i++;
                                        }
                                    }
                                    // set the token if additional request necessary
                                    nextToken = nextResult.NextToken;
                                    // When this page sets no token, the while loop ends after this
                                    // pass.
                                    nextTokenRequired = nextResult.IsSetNextToken();
                                }
                            }
                        }

                            //テーブルの末尾に下線を引く
                        if (i > 0)
                        {
                            // Row i + 5 is the first row after the last order; with 3 orders on
                            // rows 5 to 7, row 8 gets a medium top edge across columns 1 to
                            // MaxColPos, which closes the table.
                            using (ExcelRange rg = sheet.Cells[i + ODR_START_ROW, 1, i + ODR_START_ROW, _COrderInf.MaxColPos])
                            {
                                rg.Style.Border.Top.Style = ExcelBorderStyle.Medium;
                            }
        
                            //オーダーリストに OrderID がある場合、オーダー明細の取得を行う
                            for (int j = 0; j < i; j++)
                            {
                                // Column 5 holds OrderStatus as written by ExcelDetailRowOutput,
                                // so canceled orders are not looked up for items; moving that
                                // column would break this test.
                                if (sheet.Cells[j + ODR_START_ROW, 5].Text != "Canceled")
                                {
                                    // Each order that is not canceled gets its own
                                    // CBuildOrderItems, which shares the client, the credentials
                                    // object with its request counter, and the workbook, and gets
                                    // the order's row and its AmazonOrderId read back from column
                                    // 1.
                                    CBuildOrderItems newCBuildOrderItems = new CBuildOrderItems();
                                    newCBuildOrderItems.OrdersClient = _OrdersClient;
                                    newCBuildOrderItems.SearchCondition = pSearchCondition; 
                                    newCBuildOrderItems.AwsInf = _CAwsInf;
                                    newCBuildOrderItems.OrderRow = j + ODR_START_ROW;
                                    newCBuildOrderItems.Workbook = _ExcelWorkbook;
                                    newCBuildOrderItems.AmazonOrderId = sheet.Cells[j + ODR_START_ROW, 1].Text;
                                    // Orders are handled one at a time, all before the package is
                                    // saved below.
                                    newCBuildOrderItems.Build();
                                }
                            }

                            //Excel ファイルへの出力
                            xls.Save();


                        }
                    }

                }
                // Also reached when no orders were found; i is then 0 and no file was saved.
                MessageBox.Show(String.Format("エクセルファイルの作成が終了しました (オーダー数[{0}])", i),"INFORMATION");
            }
            catch (Exception ex)
            {
                // Logged, then rethrown to the caller; early returns after an ErrorEnd never get
                // here and show no message at all.
                DebugWriter.WriteLine("Message: " + ex.Message);
                throw ex;
            }
        }

        //注文の照会
        private AWSresponce InvokeListOrders(CSearchCondition pSearchCondition)
        {
            // Builds one ListOrders request from the condition, sends it and keeps the response in
            // _ListOrdersResponse; the return value tells Build whether to read that field, retry
            // or stop.
            ListOrdersRequest request = new ListOrdersRequest();

            //GMT, Timestamp, これは「yyyy-MM-dd」、「yyyy-MM-ddTHH\:mm\:ss」、「yyyy-MM-ddTHH\:mm\:ss.fffffffZ」の形式となっており、 例: 「2014-07-17」、「2014-07-17T00\:00\:00」、「2014-07-17T00\:00\:00.0000000Z」 となります。
            // 期間指定の場合日付は、サイト時刻に整形変換して適用
            if(pSearchCondition.CreatedAfterChecked){
                // Each date bound is sent only when its checkbox is on; the picked date, plus the
                // picked time if its time box is on, is read as Tokyo time and converted to the
                // marketplace's zone by GetOnSiteDateTime.
                request.CreatedAfter = GetOnSiteDateTime(pSearchCondition.CreatedAfter,pSearchCondition.CreatedAfterTimeChecked,pSearchCondition.CreatedAfterTime,pSearchCondition.Marketplace);
            }

            if (pSearchCondition.CreatedBeforeChecked) {
                request.CreatedBefore = GetOnSiteDateTime(pSearchCondition.CreatedBefore, pSearchCondition.CreatedBeforeTimeChecked, pSearchCondition.CreatedBeforeTime,pSearchCondition.Marketplace);
            }
            if (pSearchCondition.LastUpdatedAfterChecked)
            {
                request.LastUpdatedAfter = GetOnSiteDateTime(pSearchCondition.LastUpdatedAfter, pSearchCondition.LastUpdatedAfterTimeChecked, pSearchCondition.LastUpdatedAfterTime, pSearchCondition.Marketplace);
            }
            if (pSearchCondition.LastUpdatedBeforeChecked)
            {
                request.LastUpdatedBefore = GetOnSiteDateTime(pSearchCondition.LastUpdatedBefore, pSearchCondition.LastUpdatedBeforeTimeChecked, pSearchCondition.LastUpdatedBeforeTime, pSearchCondition.Marketplace);
            }



            //オーダーステータス
            List<String> orderStatusList = new List<String>();
            // Each checked order status adds its name to the list; with none checked the list
            // stays empty but is still assigned to the request.
            if (pSearchCondition.OrderStatusPendingAvailability)
            {
                orderStatusList.Add("PendingAvailability");
            }
            if (pSearchCondition.OrderStatusPending)
            {
                orderStatusList.Add("Pending");

            }
            if (pSearchCondition.OrderStatusUnshipped)
            {
                orderStatusList.Add("Unshipped");
            }
            if (pSearchCondition.OrderStatusPartiallyShipped)   // PartiallyShipped
            {
                orderStatusList.Add("PartiallyShipped");
            }
            if (pSearchCondition.OrderStatusShipped)
            {
                orderStatusList.Add("Shipped");
            }
            if (pSearchCondition.OrderStatusInvoiceUnconfirmed)
            {
                orderStatusList.Add("InvoiceUnconfirmed");
            }
            if (pSearchCondition.OrderStatusCanceled)
            {
                orderStatusList.Add("Canceled");
            }
            if (pSearchCondition.OrderStatusUnfulfillable)
            {
                orderStatusList.Add("Unfulfillable");
            }
            request.OrderStatus = orderStatusList;

            //マーケットプレイスID
            request.MarketplaceId = _CAwsInf.GetMarketplaceId(pSearchCondition);

            //フルフィルメントチャネル
            List<String> fulfillmentChannelList = new List<String>();
            // int.Parse throws FormatException on a non-numeric value; the exception escapes to
            // Build's catch. The number is the radio button's place in gbFulfillmentChannel: 0
            // MFN, 1 AFN; 2 (すべて) leaves the list empty, so no channel filter is applied.
            if (int.Parse(pSearchCondition.FulfillmentChannel) == 1)  // AMZ
            {
                fulfillmentChannelList.Add("AFN");
            }
            if (int.Parse(pSearchCondition.FulfillmentChannel) == 0)  //　CHA
            {
                fulfillmentChannelList.Add("MFN");
            }
            request.FulfillmentChannel = fulfillmentChannelList;

            //支払方法(listで渡す)
            List<String> paymentMethodList = new List<String>();
            // The number is the radio button's place in gbPayment: 1 Other, 2 CVS, 3 COD; 0 (すべて)
            // leaves the list empty, so no payment filter is applied.
            if (int.Parse(pSearchCondition.PaymentMethod) == 3)  //代引き
            {
                paymentMethodList.Add("COD");
            }
            if (int.Parse(pSearchCondition.PaymentMethod) == 2)  //コンビニ決済
            {
                paymentMethodList.Add("CVS");
            }
            if (int.Parse(pSearchCondition.PaymentMethod) == 1)  //その他
            {
                paymentMethodList.Add("Other");
            }
            request.PaymentMethod = paymentMethodList;

            //バイヤーEメールアドレス
            request.BuyerEmail = pSearchCondition.BuyerEmail;

            //セラー注文ID
            request.SellerOrderId = pSearchCondition.SellerOrderId;


            //配送ステータス
            List<String> tfmShimentStatusList = new List<String>();
            // Shipment statuses follow the same pattern: one entry per checked box, and an empty
            // list when none are checked.
            if (pSearchCondition.TFMShipmentStatusPendingPickUp)
            {
                tfmShimentStatusList.Add("PendingPickUp");
            }
            if (pSearchCondition.TFMShipmentStatusLabelCanceled)
            {
                tfmShimentStatusList.Add("LabelCanceled");
            }
            if (pSearchCondition.TFMShipmentStatusPickedUp)
            {
                tfmShimentStatusList.Add("PickedUp");
            }
            if (pSearchCondition.TFMShipmentStatusAtDestinationFC)
            {
                tfmShimentStatusList.Add("AtDestinationFC");
            }
            if (pSearchCondition.TFMShipmentStatusDelivered)
            {
                tfmShimentStatusList.Add("Delivered");
            }
            if (pSearchCondition.TFMShipmentStatusRejectedByBuyer)
            {
                tfmShimentStatusList.Add("RejectedByBuyer");
            }
            if (pSearchCondition.TFMShipmentStatusUndeliverable)
            {
                tfmShimentStatusList.Add("Undeliverable");
            }
            if (pSearchCondition.TFMShipmentStatusReturnedToSeller)
            {
                tfmShimentStatusList.Add("ReturnedToSeller");
            }
            if (pSearchCondition.TFMShipmentStatusLost)
            {
                tfmShimentStatusList.Add("Lost");
            }
            request.TFMShipmentStatus = tfmShimentStatusList;

            //セラーID
            request.SellerId = pSearchCondition.SellerId;


            try
            {
                // On success the response is kept in the field for Build to read, and NormalEnd is
                // returned.
                _ListOrdersResponse = _OrdersClient.ListOrders(request);
                return AWSresponce.NormalEnd;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {

                // Only MarketplaceWebServiceOrdersException is caught here; any other exception
                // goes up to Build's catch. The response header metadata may be null, so it is
                // logged only when present.
                ResponseHeaderMetadata rhmd = ex.ResponseHeaderMetadata;
                DebugWriter.WriteLine("InvokeListOrders MarketplaceWebServiceOrdersException:");
                if (rhmd != null)
                {
                    DebugWriter.WriteLine("RequestId: " + rhmd.RequestId);
                    DebugWriter.WriteLine("Timestamp: " + rhmd.Timestamp);
                }
                DebugWriter.WriteLine("Message: " + ex.Message);
                DebugWriter.WriteLine("StatusCode: " + ex.StatusCode);
                DebugWriter.WriteLine("ErrorCode: " + ex.ErrorCode);
                DebugWriter.WriteLine("ErrorType: " + ex.ErrorType);


                // RequestThrottled is the only error code treated as retryable: ErrorContinue
                // makes Build wait a minute and call again, while every other code yields
                // ErrorEnd.
                if (ex.ErrorCode == "RequestThrottled")
                {

                    return AWSresponce.ErrorContinue;
                }
                else
                {
                    return AWSresponce.ErrorEnd;
                }
            }

        }

        //注文の照会
        private AWSresponce InvokeListOrdersByNextToken(CSearchCondition pSearchCondition, String pNextToken)
        {
            // The next page is requested with only the token and the seller ID; the other filters
            // are not sent again.
            ListOrdersByNextTokenRequest request = new ListOrdersByNextTokenRequest();

            request.NextToken = pNextToken;
            //セラーID
            request.SellerId = pSearchCondition.SellerId;


            try
            {
                // On success the response is stored for Build, which reads it only after
                // NormalEnd.
                _ListOrdersByNextTokenResponse = _OrdersClient.ListOrdersByNextToken(request);
                return AWSresponce.NormalEnd;
            }
            catch (MarketplaceWebServiceOrdersException ex)
            {
                ResponseHeaderMetadata rhmd = ex.ResponseHeaderMetadata;
                DebugWriter.WriteLine("InvokeListOrdersByNext MarketplaceWebServiceOrdersException:");
                if (rhmd != null)
                {
                    DebugWriter.WriteLine("RequestId: " + rhmd.RequestId);
                    DebugWriter.WriteLine("Timestamp: " + rhmd.Timestamp);
                }
                DebugWriter.WriteLine("Message: " + ex.Message);
                DebugWriter.WriteLine("StatusCode: " + ex.StatusCode);
                DebugWriter.WriteLine("ErrorCode: " + ex.ErrorCode);
                DebugWriter.WriteLine("ErrorType: " + ex.ErrorType);

                // Same split as in InvokeListOrders: throttling means a retry, anything else ends
                // the export.
                if (ex.ErrorCode == "RequestThrottled")
                {
                    return AWSresponce.ErrorContinue;
                }
                else
                {
                    return AWSresponce.ErrorEnd;
                }
            }

        }

        //Excelヘッダー部出力
        private void ExcelHeadRowOutput(ExcelWorksheet pSheet, COrderInf pOrderInf, Order pOrder)
        {
            // Writes or widens the header for one order. On the first call (IsCreateHead false)
            // every fixed heading is written; later calls step keepColPos over the fixed blocks
            // and touch only the variable blocks, inserting columns when this order has more
            // payment details, payment methods or tax classifications than any earlier order.
            // Single headings span rows 1 to 4 in one column, and grouped ones have a title in row
            // 1 with sub-headings from row 2 down.
            int firstColPos = 1;   // 最初列
            // keepColPos ends one past the last header column. On later calls the leading fixed
            // block is stepped over with (int)EnumOrder.PaymentExecutionDetail, which must equal
            // the 25 columns the first call writes there: 9 single headings, 12 address columns, 2
            // total columns and 2 item counts.
            int keepColPos = 1;    // 退避列
            // unitStartColPos and pairStartColPos mark where a grouped heading begins, so its
            // title can be merged across the group once the sub-headings are in place.
            int unitStartColPos = 0;
            int pairStartColPos = 0;

            //ヘッダ部作成制御フラグを絡ませる
            if (pOrderInf.IsCreateHead)
            {
                //基本項目部
                keepColPos = keepColPos + (int)EnumOrder.PaymentExecutionDetail;
            }
            else
            {

                //基本項目部
                pSheet.Cells[1, keepColPos].Value = "Amazon定義注文ID";
                // Arguments are evaluated left to right, so the range runs from the current column
                // to that same column, and keepColPos moves on only afterwards: one column merged
                // over rows 1 to 4.
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "セラー定義注文ID";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "作成日付";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "更新日付";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "注文ステータス";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "出荷方法";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "販売チャネル";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "注文経路";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "配送サービスレベル";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;




                // Address block: the title goes in row 1 and 12 sub-headings go in row 2, each
                // merged down to row 4. The detail pass writes the same 12 fields in this order or
                // skips all 12.
                unitStartColPos = keepColPos;
                pSheet.Cells[1, keepColPos].Value = "お届け先住所";
                pSheet.Cells[2, keepColPos].Value = "名前";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "番地";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "追加";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "追加";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "市";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "国";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "地区";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "州または地域";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "郵便番号";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "国コード";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "電話番号";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "住所種別";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;

                // After the sub-headings, keepColPos - 1 is the block's last column, so the row-1
                // title is merged across exactly the block.
                pSheet.Cells[1, unitStartColPos, 1, keepColPos - 1].Merge = true;

                // The order total takes 2 columns, currency code and amount, under one title.
                unitStartColPos = keepColPos;
                pSheet.Cells[1, keepColPos].Value = "合計金額";
                pSheet.Cells[2, keepColPos].Value = "通貨コード";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "金額";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, unitStartColPos, 1, keepColPos - 1].Merge = true;


                pSheet.Cells[1, keepColPos].Value = "出荷商品数";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[1, keepColPos].Value = "未出荷商品数";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
            }

            //PaymentExecutionDetail

            // PaymentExecutionDetail and PaymentMethodDetails are read with .Count and never
            // null-checked, so the model must supply empty lists.
            // An order that adds no groups steps over the header's existing ones, 3 columns each.
            if (pOrder.PaymentExecutionDetail.Count <= pOrderInf.Nums_PaymentExecutionDetail)
            {
                keepColPos = keepColPos + 3 * pOrderInf.Nums_PaymentExecutionDetail;
            }
            if (pOrder.PaymentExecutionDetail.Count > 0)
            {

                if (pOrder.PaymentExecutionDetail.Count > pOrderInf.Nums_PaymentExecutionDetail)
                {
                    // Whether this is the first payment block or a wider one, the row-1 title is
                    // rewritten from here over the whole block.
                    firstColPos = keepColPos;

                    // With Nums 1 and an order with 3 details, group 1 is stepped over, and groups
                    // 2 and 3 are inserted as 3 new columns each, which pushes every later heading
                    // and cell in the sheet 6 columns right.
                    for (int i = 0; i < pOrder.PaymentExecutionDetail.Count; i++)
                    {
                        // The Nums_* groups already in the header are stepped over.
                        if (i < pOrderInf.Nums_PaymentExecutionDetail)
                        {
                            keepColPos = keepColPos + 3;
                        }
                        else
                        {
                            // Inserting rather than overwriting keeps the later headings and the
                            // cells of rows already written; those rows get empty cells in the new
                            // group.
                            pSheet.InsertColumn(keepColPos, 3);



                            unitStartColPos = keepColPos;


                            // Each group has 情報n in row 2 over its 3 columns, 支払金額 in row 3 over
                            // currency code and amount in row 4, and 内訳 spanning rows 3 and 4 for
                            // the payment method.
                            pSheet.Cells[2, keepColPos].Value = "情報" + (i + 1).ToString();
                            pSheet.Cells[3, keepColPos].Value = "支払金額";
                            pSheet.Cells[4, keepColPos++].Value = "通貨コード";

                            pSheet.Cells[4, keepColPos++].Value = "金額";

                            pSheet.Cells[3, unitStartColPos, 3, keepColPos - 1].Merge = true;


                            pSheet.Cells[3, keepColPos].Value = "内訳";
                            pSheet.Cells[3, keepColPos, 4, keepColPos++].Merge = true;



                            pSheet.Cells[2, unitStartColPos, 2, keepColPos - 1].Merge = true;
                        }
                    }

                    // Remembers the widest count so far, so later orders with fewer entries insert
                    // nothing; their data rows step over the groups they lack.
                    pOrderInf.Nums_PaymentExecutionDetail = pOrder.PaymentExecutionDetail.Count;
                    // The merge runs from the block's first column to the last group handled, so
                    // it covers both the old groups and the new ones.
                    pSheet.Cells[1, firstColPos].Value = "支払方法情報";
                    pSheet.Cells[1, firstColPos, 1, keepColPos - 1].Merge = true;
                }
            }

            //基本ヘッダー作成
            if (pOrderInf.IsCreateHead)
            {
                // Steps over the single 支払方法 column that the first call wrote.
                keepColPos++;
            }
            else
            {
                //PaymentMethod
                pSheet.Cells[1, keepColPos].Value = "支払方法";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

            }



            //PaymentMethodDetails
            // An order that adds no method details steps over the header's existing columns.
            if (pOrder.PaymentMethodDetails.Count <= pOrderInf.Nums_PaymentMethodDetails)
            {
                keepColPos = keepColPos + pOrderInf.Nums_PaymentMethodDetails;
            }
            if (pOrder.PaymentMethodDetails.Count > 0)  //請求書発行処理時に入ってくる可能性があり、その際にエラーが発生する為、チェックを入れる
            {
                if (pOrder.PaymentMethodDetails.Count > pOrderInf.Nums_PaymentMethodDetails)
                {
                    firstColPos = keepColPos;

                    // One column per method, inserted the same way as the payment groups; with
                    // Nums 0 and 2 methods, 2 columns are inserted, headed リスト1 and リスト2.
                    for (int i = 0; i < pOrder.PaymentMethodDetails.Count; i++)
                    {
                        if (i < pOrderInf.Nums_PaymentMethodDetails)
                        {
                            keepColPos++;
                        }
                        else
                        {
                            pSheet.InsertColumn(keepColPos, 1);


                            pSheet.Cells[2, keepColPos].Value = "リスト" + (i + 1).ToString();


                            pSheet.Cells[3, keepColPos].Value = "支払方法";
                            pSheet.Cells[3, keepColPos, 4, keepColPos++].Merge = true;
                        }
                    }

                    // Only ever raised, because this branch runs only when the order has more
                    // methods than the count stored so far.
                    pOrderInf.Nums_PaymentMethodDetails = pOrder.PaymentMethodDetails.Count;

                    pSheet.Cells[1, firstColPos].Value = "支払方法リスト";
                    pSheet.Cells[1, firstColPos, 1, keepColPos - 1].Merge = true;
                }
            }


            // Set when this order writes tax headings; it tells the code after the tax block to
            // merge the row-1 title over it.
            bool taxHeadWritten = false;


            //以上が終了したら通常フィールドを出力
            if (pOrderInf.IsCreateHead)
            {
                // Steps over the 6 single headings, 交換注文 to 購入者国, that the first call wrote.
                keepColPos = keepColPos + 6;
            }
            else
            {
                //フラグ
                pSheet.Cells[1, keepColPos].Value = "交換注文";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //IsReplacementOrder

                //交換対象注文ID
                pSheet.Cells[1, keepColPos].Value = "交換対象";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //ReplacedOrderId

                //マーケットプレースID
                pSheet.Cells[1, keepColPos].Value = "匿名ID";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //MarketplaceId

                //購入者メールアドレス
                pSheet.Cells[1, keepColPos].Value = "購入者メールアドレス";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //BuyerEmail

                //購入者名前
                pSheet.Cells[1, keepColPos].Value = "購入者名前";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //BuyerName

                //購入者国
                pSheet.Cells[1, keepColPos].Value = "購入者国";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //BuyerCounty
            }


            //BuyerTaxInfo
            BuyerTaxInfo pOrderBuyerTaxInfo = pOrder.BuyerTaxInfo;

            // An order that adds no tax classifications steps over the header's existing tax
            // columns: the two fixed ones and 2 for each classification.
            if (pOrderInf.Nums_TaxClassifications >= 0 && (pOrderBuyerTaxInfo == null || pOrderBuyerTaxInfo.TaxClassifications.Count <= pOrderInf.Nums_TaxClassifications))
            {
                // With Nums 1 this steps over 2 + 2 = 4 columns. A negative Nums means no tax
                // block exists yet, so nothing is stepped over.
                keepColPos = keepColPos + 2 + 2 * pOrderInf.Nums_TaxClassifications;
            }
            if (pOrderBuyerTaxInfo != null)
            {
                // Tax headers are written only when this order raises the classification count.
                // The first order with tax info inserts the two fixed columns when later headings
                // already stand there; later ones rewrite them at the current position.
                if (pOrderBuyerTaxInfo.TaxClassifications.Count > pOrderInf.Nums_TaxClassifications)
                {
                    taxHeadWritten = true;



                    if (pOrderInf.IsCreateHead && pOrderInf.Nums_TaxClassifications < 0)
                    {
                        pSheet.InsertColumn(keepColPos, 2);
                    }

                    // The row-1 title 購入者の税の情報 starts here and is merged once the block is
                    // complete.
                    unitStartColPos = keepColPos;




                    pSheet.Cells[1, keepColPos].Value = "購入者の税の情報";

                    // 会社の正式名称 and 課税している国 sit over CompanyLegalName and TaxingRegion in the detail
                    // row.
                    pSheet.Cells[2, keepColPos].Value = "会社の正式名称";
                    pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;

                    pSheet.Cells[2, keepColPos].Value = "課税している国";
                    pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;



                    firstColPos = keepColPos;
                    // Existing pairs are stepped over 2 columns at a time and new pairs are
                    // inserted; with Nums 0 and 2 classifications, 4 columns are inserted, each
                    // pair headed 税金のタイプ and 識別子 in rows 3 and 4.
                    for (int i = 0; i < pOrderBuyerTaxInfo.TaxClassifications.Count; i++)
                    {
                        if (i < pOrderInf.Nums_TaxClassifications)
                        {
                            keepColPos = keepColPos + 2;
                        }
                        else
                        {
                            // New pairs go after the existing classification columns, as the
                            // payment groups do.
                            pSheet.InsertColumn(keepColPos, 2);


                            pairStartColPos = keepColPos;


                            pSheet.Cells[2, keepColPos].Value = "リスト" + (i + 1).ToString();


                            pSheet.Cells[3, keepColPos].Value = "税金のタイプ";
                            pSheet.Cells[3, keepColPos, 4, keepColPos++].Merge = true;

                            pSheet.Cells[3, keepColPos].Value = "識別子";
                            pSheet.Cells[3, keepColPos, 4, keepColPos++].Merge = true;


                            pSheet.Cells[2, pairStartColPos, 2, keepColPos - 1].Merge = true;
                        }
                    }

                    // A count of 0 still makes Nums non-negative, which marks that the two fixed
                    // tax columns now exist for every later order and row.
                    pOrderInf.Nums_TaxClassifications = pOrderBuyerTaxInfo.TaxClassifications.Count;

                    // Tax info without classifications has no list to head.
                    if (pOrderBuyerTaxInfo.TaxClassifications.Count > 0)
                    {
                        pSheet.Cells[2, firstColPos].Value = "税金分類リスト";
                        pSheet.Cells[2, firstColPos, 2, keepColPos - 1].Merge = true;
                    }


                }
            }

            if (taxHeadWritten)
            {
                // unitStartColPos still points at the first tax column here, because the
                // classification loop uses pairStartColPos instead.
                pSheet.Cells[1, unitStartColPos, 1, keepColPos - 1].Merge = true;
            }



            if (pOrderInf.IsCreateHead)
            {
                // Steps over the 15 trailing headings: 5 single columns, the two 2-column date
                // blocks and 6 more single columns.
                keepColPos = keepColPos + 15;
            }
            else
            {

                //発送サービスレベルカテゴリー
                pSheet.Cells[1, keepColPos].Value = "配送サービスレベル";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;
                //ShipmentServiceLevelCategory

                //ShippedByAmazonTFM
                pSheet.Cells[1, keepColPos].Value = "TFM輸送";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;


                //TFMShipmentStatus
                pSheet.Cells[1, keepColPos].Value = "TFM輸送ステータス";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //CbaDisplayableShippingLabel
                pSheet.Cells[1, keepColPos].Value = "CBA配送設定";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //OrderType
                pSheet.Cells[1, keepColPos].Value = "注文タイプ";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;



                // 出荷期間 and お届け期間 each take two columns, start and end, with the title merged
                // across them in row 1.
                pairStartColPos = keepColPos;



                pSheet.Cells[1, keepColPos].Value = "出荷期間";
                pSheet.Cells[2, keepColPos].Value = "開始日";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "終了日";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;

                pSheet.Cells[1, pairStartColPos, 1, keepColPos - 1].Merge = true;


                pairStartColPos = keepColPos;



                pSheet.Cells[1, keepColPos].Value = "お届け期間";
                pSheet.Cells[2, keepColPos].Value = "開始日";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;
                pSheet.Cells[2, keepColPos].Value = "終了日";
                pSheet.Cells[2, keepColPos, 4, keepColPos++].Merge = true;

                pSheet.Cells[1, pairStartColPos, 1, keepColPos - 1].Merge = true;




                //IsBusinessOrder
                pSheet.Cells[1, keepColPos].Value = "Amazon Business 注文";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //PurchaseOrderNumber
                pSheet.Cells[1, keepColPos].Value = "発注番号";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //IsPrime
                pSheet.Cells[1, keepColPos].Value = "プライム注文";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //IsPremiumOrder
                pSheet.Cells[1, keepColPos].Value = "お急ぎ便関連プログラム";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //PromiseResponseDueDate
                pSheet.Cells[1, keepColPos].Value = "出荷予定日の通知";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

                //IsEstimatedShipDateSet
                pSheet.Cells[1, keepColPos].Value = "出荷予定日の設定";
                pSheet.Cells[1, keepColPos, 4, keepColPos++].Merge = true;

            }

            //ヘッダ作成済みとし、最大列位置を更新
            pOrderInf.IsCreateHead = true;
            // MaxColPos only grows; it sets the right edge for the header styling below and for
            // the closing border Build draws under the table.
            pOrderInf.MaxColPos = (pOrderInf.MaxColPos < keepColPos - 1) ? keepColPos - 1 : pOrderInf.MaxColPos;


            // The whole header is restyled on every call, so columns inserted by this or an
            // earlier order get the same fill, alignment and thin borders.
            using (ExcelRange hcellRange = pSheet.Cells[1, 1, 4, pOrderInf.MaxColPos])
            {
                hcellRange.Style.Fill.PatternType = ExcelFillStyle.Solid;
                hcellRange.Style.Fill.BackgroundColor.SetColor(Color.DarkSeaGreen);
                hcellRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                hcellRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                hcellRange.Style.Border.Left.Style = ExcelBorderStyle.None;
                hcellRange.Style.Border.Top.Style = ExcelBorderStyle.None;
                hcellRange.Style.Border.Right.Style = ExcelBorderStyle.None;
                hcellRange.Style.Border.Bottom.Style = ExcelBorderStyle.None;

                hcellRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                hcellRange.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                hcellRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                hcellRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;



            }

            // Outer frame: a medium top on row 1, a medium left on column 1, a medium right on the
            // last header column, and a double line under row 4 that separates the header from the
            // data.
            using (ExcelRange hcellRange = pSheet.Cells[1, 1, 1, pOrderInf.MaxColPos])
            {
                hcellRange.Style.Border.Top.Style = ExcelBorderStyle.Medium;
            }

            using (ExcelRange hcellRange = pSheet.Cells[1, 1, 4, 1])
            {
                hcellRange.Style.Border.Left.Style = ExcelBorderStyle.Medium;
            }


            using (ExcelRange hcellRange = pSheet.Cells[1, pOrderInf.MaxColPos, 4, pOrderInf.MaxColPos])
            {
                hcellRange.Style.Border.Right.Style = ExcelBorderStyle.Medium;
            }

            using (ExcelRange hcellRange = pSheet.Cells[4, 1, 4, pOrderInf.MaxColPos])
            {
                hcellRange.Style.Border.Bottom.Style = ExcelBorderStyle.Double;
            }
        }



        //Excel明細部出力
        private void ExcelDetailRowOutput(ExcelWorksheet pSheet, int pExcelSetRow, Order pOrder)
        {
            // Writes one order into row pExcelSetRow + 5, moving c through the same column order
            // the header uses; every block is either written or stepped over by its full width, so
            // later fields stay under their headings. The counts come from _COrderInf, which Build
            // also hands to the header pass, so that pass must already have run for this order.
            int r = pExcelSetRow + ODR_START_ROW;
            int c = 1;
            //AmazonOrderId
            pSheet.Cells[r, c++].Value = pOrder.AmazonOrderId;

            //SellerOrderId
            pSheet.Cells[r, c++].Value = pOrder.SellerOrderId;

            //PurchaseDate
            pSheet.Cells[r, c].Style.WrapText = true;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            // Each date is shown as a short date and a short time on two lines of one wrapped
            // cell, using the current culture's formats.
            pSheet.Cells[r, c++].Value = pOrder.PurchaseDate.ToShortDateString() + "\n" + pOrder.PurchaseDate.ToShortTimeString();
            //LastUpdateDate
            pSheet.Cells[r, c].Style.WrapText = true;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.LastUpdateDate.ToShortDateString() + "\n" + pOrder.LastUpdateDate.ToShortTimeString();
            //OrderStatus
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            // This is column 5; Build compares its text with Canceled to decide whether to look up
            // the order's items.
            pSheet.Cells[r, c++].Value = pOrder.OrderStatus;

            //FulfillmentChannel
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.FulfillmentChannel;

            //SalesChannel
            pSheet.Cells[r, c++].Value = pOrder.SalesChannel;

            //OrderChannel
            pSheet.Cells[r, c++].Value = pOrder.OrderChannel;


            //ShipServiceLevel
            pSheet.Cells[r, c++].Value = pOrder.ShipServiceLevel;



            //ShippingAddress
            if (!ObjIsNull(pOrder.ShippingAddress))
            {
                // The 12 address fields go in header order; a null address leaves all 12 cells
                // empty by stepping over them.
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.Name;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.AddressLine1;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.AddressLine2;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.AddressLine3;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.City;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.County;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.District;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.StateOrRegion;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.PostalCode;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.CountryCode;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.Phone;
                pSheet.Cells[r, c++].Value = pOrder.ShippingAddress.AddressType;
            }
            else
            {
                c = c + 12;
            }


            //OrderTotal　'通貨コード  金額
            pSheet.Cells[r, c++].Value = ObjIsNull(pOrder.OrderTotal) ? "" : pOrder.OrderTotal.CurrencyCode;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
            // A missing OrderTotal writes empty strings into both cells instead of skipping them,
            // so c still advances by 2.
            pSheet.Cells[r, c++].Value = ObjIsNull(pOrder.OrderTotal) ? "" : pOrder.OrderTotal.Amount;


            //NumberOfItemsShipped
            pSheet.Cells[r, c++].Value = pOrder.NumberOfItemsShipped;



            //NumberOfItemsUnshipped
            pSheet.Cells[r, c++].Value = pOrder.NumberOfItemsUnshipped;


            //PaymentExecutionDetail　'通貨コード,金額,支払方法
            if (pOrder.PaymentExecutionDetail.Count > 0)
            {
                // Three cells per detail, currency code, amount and payment method, matching the
                // 3-column groups of the header.
                for (int i = 0; i < pOrder.PaymentExecutionDetail.Count; i++)
                {
                    pSheet.Cells[r, c++].Value = pOrder.PaymentExecutionDetail[i].Payment.CurrencyCode;
                    pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                    pSheet.Cells[r, c++].Value = pOrder.PaymentExecutionDetail[i].Payment.Amount;
                    pSheet.Cells[r, c++].Value = pOrder.PaymentExecutionDetail[i].PaymentMethod;
                }
            }
            // The header's groups this order lacks are stepped over (3 columns each).
            c = c + 3 * Math.Max(0, _COrderInf.Nums_PaymentExecutionDetail - pOrder.PaymentExecutionDetail.Count);

            //PaymentMethod
            pSheet.Cells[r, c++].Value = pOrder.PaymentMethod;

            //PaymentMethodDetails  'リスト(動的)
            if (pOrder.PaymentMethodDetails.Count > 0)
            {
                // One cell per payment method, under the リストn columns.
                for (int i = 0; i < pOrder.PaymentMethodDetails.Count; i++)
                {
                    pSheet.Cells[r, c++].Value = pOrder.PaymentMethodDetails[i];
                }
            }
            // With Nums 3 and an order with 1 method, 1 cell is written and 2 are stepped over.
            c = c + Math.Max(0, _COrderInf.Nums_PaymentMethodDetails - pOrder.PaymentMethodDetails.Count);



            //IsReplacementOrder
            pSheet.Cells[r, c++].Value = pOrder.IsReplacementOrder;


            //ReplacedOrderId
            pSheet.Cells[r, c++].Value = pOrder.ReplacedOrderId;


            //MarketplaceId
            pSheet.Cells[r, c++].Value = pOrder.MarketplaceId;


            //BuyerEmail
            pSheet.Cells[r, c++].Value = pOrder.BuyerEmail;


            //BuyerName
            pSheet.Cells[r, c++].Value = pOrder.BuyerName;


            //BuyerCounty
            pSheet.Cells[r, c++].Value = pOrder.BuyerCounty;



            if (pOrder.BuyerTaxInfo != null)
            {
                // The two fixed tax columns come first, then one name/value pair per
                // classification.
                pSheet.Cells[r, c++].Value = pOrder.BuyerTaxInfo.CompanyLegalName;
                pSheet.Cells[r, c++].Value = pOrder.BuyerTaxInfo.TaxingRegion;

                for (int i = 0; i < pOrder.BuyerTaxInfo.TaxClassifications.Count; i++)
                {
                    pSheet.Cells[r, c++].Value = pOrder.BuyerTaxInfo.TaxClassifications[i].Name;
                    pSheet.Cells[r, c++].Value = pOrder.BuyerTaxInfo.TaxClassifications[i].Value;
                }
                // The header's classification pairs this order lacks are stepped over.
                c = c + 2 * (_COrderInf.Nums_TaxClassifications - pOrder.BuyerTaxInfo.TaxClassifications.Count);
            }
            else if (_COrderInf.Nums_TaxClassifications >= 0)
            {
                // Without tax info the header's whole tax block is stepped over.
                c = c + 2 + 2 * _COrderInf.Nums_TaxClassifications;
            }


            //ShipmentServiceLevelCategory
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.ShipmentServiceLevelCategory;


            //ShippedByAmazonTFM
            pSheet.Cells[r, c++].Value = pOrder.ShippedByAmazonTFM;


            //TFMShipmentStatus
            pSheet.Cells[r, c++].Value = pOrder.TFMShipmentStatus;


            //CbaDisplayableShippingLabel
            pSheet.Cells[r, c++].Value = pOrder.CbaDisplayableShippingLabel;


            //OrderType
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.OrderType;


            //EarliestShipDate
            pSheet.Cells[r, c].Style.WrapText = true;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            // The ship and delivery windows use the same two-line date format, each pair under its
            // 開始日 and 終了日 sub-headings.
            pSheet.Cells[r, c++].Value = pOrder.EarliestShipDate.ToShortDateString() + "\n" + pOrder.EarliestShipDate.ToShortTimeString();
            //LatestShipDate
            pSheet.Cells[r, c].Style.WrapText = true;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.LatestShipDate.ToShortDateString() + "\n" + pOrder.LatestShipDate.ToShortTimeString();

            //EarliestDeliveryDate
            pSheet.Cells[r, c].Style.WrapText = true;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.EarliestDeliveryDate.ToShortDateString() + "\n" + pOrder.EarliestDeliveryDate.ToShortTimeString();
            //LatestDeliveryDate
            pSheet.Cells[r, c].Style.WrapText = true;
            pSheet.Cells[r, c].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[r, c++].Value = pOrder.LatestDeliveryDate.ToShortDateString() + "\n" + pOrder.LatestDeliveryDate.ToShortTimeString();



            //IsBusinessOrder
            pSheet.Cells[r, c++].Value = pOrder.IsBusinessOrder;


            //PurchaseOrderNumber
            pSheet.Cells[r, c++].Value = pOrder.PurchaseOrderNumber;


            //IsPrime
            pSheet.Cells[r, c++].Value = pOrder.IsPrime;


            //IsPremiumOrder
            pSheet.Cells[r, c++].Value = pOrder.IsPremiumOrder;


            //PromiseResponseDueDate
            pSheet.Cells[r, c++].Value = pOrder.IsEstimatedShipDateSet ? pOrder.PromiseResponseDueDate.ToShortDateString() : "";



            //IsEstimatedShipDateSet
            pSheet.Cells[r, c++].Value = pOrder.IsEstimatedShipDateSet;




            // Row frame: thin left, right and top borders on every cell written, then a medium
            // edge at both ends to match the header's outer frame.
            using (ExcelRange hcellRange = pSheet.Cells[r, 1, r, c - 1])
            {
                hcellRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                hcellRange.Style.Border.Top.Style = r == ODR_START_ROW - 1 ? ExcelBorderStyle.Double : ExcelBorderStyle.Thin;
                hcellRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                hcellRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;

            }


            using (ExcelRange hcellRange = pSheet.Cells[r, 1])
            {
                hcellRange.Style.Border.Left.Style = ExcelBorderStyle.Medium;
            }


            // c - 1 is this row's last written column, the header's last column when the row is
            // written.
            using (ExcelRange hcellRange = pSheet.Cells[r, c - 1])
            {
                hcellRange.Style.Border.Right.Style = ExcelBorderStyle.Medium;
            }




        }




        //null 判定
        private bool ObjIsNull(object pObj)
        {

            // True only for a null reference; any other value counts as present.
            if (pObj == null) { return true; }

            return false;

        }

        //--------------------------
        //日時をサイト時間に変換する。 これはUTCからマーケットプレイス地域の時間に5～6時間程度時間にマイナスする形が正しい模様（ＪＳＴからの変換ではない模様）
        //--------------------------
        private DateTime GetOnSiteDateTime(DateTime pFromDateTime, Boolean pIsEnableTime,DateTime pFromDateTimeTime,String pMarketPlaceIDstring)
        {
 
            // The picked date and time are taken as Tokyo time (UTC+9) whatever the machine's own
            // zone is; FindSystemTimeZoneById throws TimeZoneNotFoundException when an ID is not
            // installed on the system.
            TimeZoneInfo srcInfo = TimeZoneInfo.FindSystemTimeZoneById( "Tokyo Standard Time" );               //Tokyo ～ JST UTC+9

	        DateTime time;
 
	        if( pIsEnableTime ){  //有効な日時の場合
		        // Rebuilding the value from its parts gives Kind Unspecified, which ConvertTime
		        // needs when the source zone is neither Local nor UTC; seconds are set to 0. With
		        // the time box off, midnight of the picked date is used.
		        time = new DateTime( pFromDateTime.Year, pFromDateTime.Month, pFromDateTime.Day, pFromDateTimeTime.Hour, pFromDateTimeTime.Minute, 0 );
	        }else{                //無効な日時の場合
		        time = new DateTime( pFromDateTime.Year, pFromDateTime.Month, pFromDateTime.Day );
	        }

	        // The marketplace's index picks the destination zone. On a winter day, 10:30 in Tokyo
	        // is 01:30 UTC, so case 2 (Central Standard Time, UTC-6 in winter) returns 19:30 on
	        // the previous day.
	        switch( _APP_CONST.GetMarketPlaceListNum( pMarketPlaceIDstring ) ){  //マーケットプレイスにより場合分け
            case 0:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central Brazilian Standard Time" ) );
            case 1:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Canada Central Standard Time" ) );
            case 2:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central Standard Time" ) );
            case 3:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central America Standard Time" ) );
            case 4:
                // Cases 4, 5, 6 and 9 share Central Europe Standard Time; case 12 converts Tokyo
                // to Tokyo and so returns the time unchanged.
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central Europe Standard Time" ) );
            case 5:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central Europe Standard Time" ) );
            case 6:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central Europe Standard Time" ) );
            case 7:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "GTB Standard Time" ) );
            case 8:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "India Standard Time" ) );
            case 9:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Central Europe Standard Time" ) );
            case 10:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "E. Europe Standard Time" ) );
            case 11:
                return TimeZoneInfo.ConvertTime( time, srcInfo,  TimeZoneInfo.FindSystemTimeZoneById( "E. Australia Standard Time" ) );
            case 12:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "Tokyo Standard Time" ) );
            case 13:
                return TimeZoneInfo.ConvertTime( time, srcInfo, TimeZoneInfo.FindSystemTimeZoneById( "China Standard Time" ) );
	        }
	
            // Any other index yields default(DateTime), midnight on 1 January of year 1, which the
            // caller assigns to the request like any other result.
            return new DateTime();
        }   

    }
}
