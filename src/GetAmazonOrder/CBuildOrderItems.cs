/*
 * Fetches every line item of one Amazon order through the Marketplace Web Service Orders client
 * and writes them to a new worksheet named after the order ID, one row per item under a three-row
 * merged header. Build drives the flow: it requests the first page with ListOrderItems, follows
 * NextToken pages with ListOrderItemsByNextToken, and for each item calls ExcelHeadRowOutput
 * before ExcelDetailRowOutput. Both writers share the _COrderItemInf state: the first header call
 * lays out the fixed columns and sets IsCreateHead, later calls only widen the promotion block
 * when an item carries more promotion IDs than any earlier item, and detail rows pad that block to
 * its current width. Throttled requests are retried after a one-minute pause, other service errors
 * end Build without an exception, and an order with no items leaves no sheet behind; otherwise the
 * item sheet and the order row are hyperlinked to each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MarketplaceWebServiceOrders;
using MarketplaceWebServiceOrders.Model;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GetAmazonOrder
{
    /// <summary>
    /// Callers set AwsInf, OrdersClient, AmazonOrderId, SearchCondition, OrderRow and Workbook,
    /// then call Build, the only public method; the private invoke methods and Excel writers all
    /// read these properties or the fields below.
    /// </summary>
    class CBuildOrderItems
    {
        /// <summary>
        /// First worksheet row that receives item data; the item with 0-based index n lands on row
        /// n + 4, so the third item (index 2) goes to row 6, below the three header rows that start
        /// at COrderItemInf.HEAD_ROW_POS.
        /// </summary>
        public const int ITEM_START_ROW = 4;          // 詳細行情報

        /// <summary>
        /// Holds RequestCount, which Build raises before every request and only compares against 5;
        /// because it sits on this object rather than on CBuildOrderItems, the count persists from
        /// one Build to the next.
        /// </summary>
        public CAwsInf AwsInf { get; set; }

        public MarketplaceWebServiceOrdersClient OrdersClient { get; set; }

        public string AmazonOrderId { get; set; }

        public CSearchCondition SearchCondition { get; set; }

        /// <summary>
        /// Row on the orders sheet that this order occupies; Build links its column-A cell to the
        /// new item sheet and links the item sheet's header back to it.
        /// </summary>
        public int OrderRow { get; set; }             // オーダー情報行位置

        public ExcelWorkbook Workbook { get; set; }

        /// <summary>
        /// Filled by InvokeListOrderItems and read by Build; its contents are only meaningful after
        /// that call returned NormalEnd.
        /// </summary>
        private ListOrderItemsResponse _ListOrderItemsResponse;

        /// <summary>
        /// Filled by InvokeListOrderItemsByNextToken for the current page and read by Build right
        /// after a NormalEnd result.
        /// </summary>
        private ListOrderItemsByNextTokenResponse _ListOrderItemsByNextTokenResponse;

        /// <summary>
        /// Header layout state shared by ExcelHeadRowOutput and ExcelDetailRowOutput: whether the
        /// fixed header exists, how many promotion columns exist, and the last header column; it is
        /// created once per instance and never reset, so the layout assumes one Build per instance.
        /// </summary>
        private COrderItemInf _COrderItemInf = new COrderItemInf();

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CBuildOrderItems()
        {
        }


        /// <summary>
        /// 注文を作成する。
        /// </summary>
        public void Build()
        {
            // Any exception that is not handled inside the invoke methods is logged with its
            // message and rethrown to the caller.
            try
            {
                AWSresponce tAWSresponce;

                //Amazonから注文商品を取得
                AwsInf.RequestCount++;                               //リクエスト回数アップ
                // Once more than five requests have been counted, each further request first
                // sleeps a full minute; the count is never lowered in this class, so every later
                // request also waits.
                if (AwsInf.RequestCount > 5)
                {
                    System.Threading.Thread.Sleep(60 * 1000);        //1分間待ち
                }
                // Repeats the same request until it either succeeds (NormalEnd, leave the loop) or
                // fails for a non-throttling reason (ErrorEnd, leave Build); a throttled attempt
                // sleeps one minute and tries again without raising RequestCount.
                for (int i = 0; ; i++)
                {
                    tAWSresponce = InvokeListOrderItems();
                    if (tAWSresponce == AWSresponce.NormalEnd)
                    {
                        break;
                    }
                    else if (tAWSresponce == AWSresponce.ErrorEnd)
                    {
                        // An ErrorEnd on the first page returns before any sheet is created, so
                        // the workbook is unchanged.
                        return;
                    }
                    else if (tAWSresponce == AWSresponce.ErrorContinue)
                    {
                        System.Threading.Thread.Sleep(60 * 1000);        //1分間待ち
                    }
                }

                // When the response carries no result, no sheet is added and Build ends without
                // links or borders.
                if (_ListOrderItemsResponse.IsSetListOrderItemsResult())
                {
                    ListOrderItemsResult tListOrderItemsResult;
                    ExcelWorksheet tSheet;
                    string tNextToken;
                    bool tIsNextToken;
                    int tDetailRow = 0;
                    Uri tUri;

                    tListOrderItemsResult = _ListOrderItemsResponse.ListOrderItemsResult;
                    // The sheet name is the order ID; the delete below and the back-link into this
                    // sheet both find it by the same name.
                    tSheet = Workbook.Worksheets.Add(AmazonOrderId);
                    if (tListOrderItemsResult.IsSetOrderItems())
                    {
                        DebugWriter.WriteLine("OrderItems Loop Start");
                        // tDetailRow counts items written so far and doubles as the 0-based row
                        // offset passed to ExcelDetailRowOutput.
                        foreach (OrderItem tOrderItem in tListOrderItemsResult.OrderItems)
                        {
                            // The header call must come before the detail call for the same item,
                            // because it may insert promotion columns and raise Nums_PromotionIds,
                            // which the detail row relies on to pad its promotion block.
                            ExcelHeadRowOutput(tSheet, _COrderItemInf, tOrderItem);
                            ExcelDetailRowOutput(tSheet, tDetailRow, tOrderItem);
                            tDetailRow++;
                        }
                    }

                    // 次の呼び出しのためにトークンを取得
                    tNextToken = tListOrderItemsResult.NextToken;
                    // NextToken is only followed when IsSetNextToken reports it present; the while
                    // loop below keeps paging while each page supplies another token.
                    tIsNextToken = tListOrderItemsResult.IsSetNextToken();

                    // Amazonから次の注文商品を取得
                    while (tIsNextToken)
                    {
                        // Each follow-up page is counted and paused the same way as the first
                        // request.
                        AwsInf.RequestCount++;                                                      //リクエスト回数アップ
                        if (AwsInf.RequestCount > 5)
                        {
                            System.Threading.Thread.Sleep(60 * 1000);     //1分間待ち
                        }
                        for (int i = 0; ; i++)
                        {
                            // Retries the page with the same token until NormalEnd or ErrorEnd,
                            // sleeping one minute after each throttled attempt.
                            tAWSresponce = InvokeListOrderItemsByNextToken(this.SearchCondition, tNextToken);
                            if (tAWSresponce == AWSresponce.NormalEnd)
                            {
                                break;
                            }
                            else if (tAWSresponce == AWSresponce.ErrorEnd)
                            {
                                // Returning here keeps the sheet with the rows written from
                                // earlier pages, but skips the empty-sheet check, the hyperlinks
                                // and the closing border.
                                return;
                            }
                            else if (tAWSresponce == AWSresponce.ErrorContinue)
                            {
                                System.Threading.Thread.Sleep(60 * 1000);        //1分間待ち
                            }
                        }

                        // Rows from this page continue at tDetailRow, so items from all pages form
                        // one unbroken block on the same sheet.
                        if (_ListOrderItemsByNextTokenResponse.IsSetListOrderItemsByNextTokenResult())
                        {
                            ListOrderItemsByNextTokenResult tOrderItemsByNextTokenResult;

                            tOrderItemsByNextTokenResult = _ListOrderItemsByNextTokenResponse.ListOrderItemsByNextTokenResult;
                            if (tOrderItemsByNextTokenResult.IsSetOrderItems())
                            {
                                DebugWriter.WriteLine("Next List OrderItems Loop Start");
                                foreach (OrderItem tOrderItem in tOrderItemsByNextTokenResult.OrderItems)
                                {
                                    ExcelHeadRowOutput(tSheet, _COrderItemInf, tOrderItem);
                                    ExcelDetailRowOutput(tSheet, tDetailRow, tOrderItem);
                                    tDetailRow++;
                                }
                            }

                            // 次の呼び出しのためにトークンを取得
                            tNextToken = tOrderItemsByNextTokenResult.NextToken;
                            // When the last page has no token, tIsNextToken becomes false and
                            // paging stops.
                            tIsNextToken = tOrderItemsByNextTokenResult.IsSetNextToken();
                        }
                    }

                    // Zero means no page delivered any item (for example every result lacked
                    // OrderItems), so the freshly added sheet would hold at most nothing useful.
                    if (tDetailRow == 0)
                    {
                        //詳細データ件数がゼロならシートを削除して戻る。
                        Workbook.Worksheets.Delete(AmazonOrderId);
                        return;
                    }

                    //HyperLinkをつける
                    tUri = new Uri(String.Format("#'{0}'!A{1}", CBuildOrders.ODR_SHEET_NAME, OrderRow), UriKind.Relative);
                    tSheet.Cells[COrderItemInf.HEAD_ROW_POS, 1].Hyperlink = tUri;
                    tUri = new Uri(String.Format("#'{0}'!A1", AmazonOrderId), UriKind.Relative);
                    // The reverse link goes on column A of OrderRow in Workbook.Worksheets[1] and
                    // opens A1 of this order's item sheet.
                    Workbook.Worksheets[1].Cells[OrderRow, 1].Hyperlink = tUri;

                    //罫線を引く
                    int tRow = tDetailRow + ITEM_START_ROW;
                    // tRow is the row just below the last item, so its top border closes the
                    // table; with 3 items on rows 4 to 6, tRow is 7 and the line spans columns 1
                    // to MaxColPos.
                    using (var tRange = tSheet.Cells[tRow, 1, tRow, _COrderItemInf.MaxColPos])
                    {
                        tRange.Style.Border.Top.Style = ExcelBorderStyle.Medium;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and thrown again, so callers still see every failure
                // that escapes the invoke methods.
                DebugWriter.WriteLine("Message: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Amazon から注文商品を取得する。
        /// </summary>
        private AWSresponce InvokeListOrderItems()
        {
            // Create a request.
            ListOrderItemsRequest tListOrderItemsRequest = new ListOrderItemsRequest();
            // Only the seller and the order ID are set; the service returns the first page of that
            // order's items.
            tListOrderItemsRequest.SellerId = SearchCondition.SellerId;
            tListOrderItemsRequest.AmazonOrderId = AmazonOrderId;

            try
            {
                // On success the response is kept in the field so Build can read it after the
                // retry loop ends.
                _ListOrderItemsResponse = OrdersClient.ListOrderItems(tListOrderItemsRequest);
                return AWSresponce.NormalEnd;

            }
            catch (MarketplaceWebServiceOrdersException e)
            {
                // Header metadata can be absent, so RequestId and Timestamp are logged only when
                // it exists.
                ResponseHeaderMetadata tResponseHeaderMetadata = e.ResponseHeaderMetadata;

                DebugWriter.WriteLine("InvokeListOrders MarketplaceWebServiceOrdersException:");
                if (tResponseHeaderMetadata != null)
                {
                    DebugWriter.WriteLine("RequestId: " + tResponseHeaderMetadata.RequestId);
                    DebugWriter.WriteLine("Timestamp: " + tResponseHeaderMetadata.Timestamp);
                }
                DebugWriter.WriteLine("Message: " + e.Message);
                DebugWriter.WriteLine("StatusCode: " + e.StatusCode.ToString());
                DebugWriter.WriteLine("ErrorCode: " + e.ErrorCode);
                DebugWriter.WriteLine("ErrorType: " + e.ErrorType);

                // Only the RequestThrottled error code is treated as retryable; every other
                // service error code stops Build through ErrorEnd.
                if (e.ErrorCode == "RequestThrottled")
                {
                    return AWSresponce.ErrorContinue;
                }
                else
                {
                    return AWSresponce.ErrorEnd;
                }
            }
        }

        /// <summary>
        /// Amazon からトークン内の次の「ページ」オーダー商品を取得する。
        /// </summary>
        private AWSresponce InvokeListOrderItemsByNextToken(CSearchCondition pSearchCondition, string pNextToken)
        {
            ListOrderItemsByNextTokenRequest tListOrderItemsByNextTokenRequest;

            // Create a request.
            tListOrderItemsByNextTokenRequest = new ListOrderItemsByNextTokenRequest();
            // The follow-up request carries just the seller and the token from the previous page;
            // the order ID is implied by the token.
            tListOrderItemsByNextTokenRequest.SellerId = SearchCondition.SellerId;
            tListOrderItemsByNextTokenRequest.NextToken = pNextToken;

            try
            {
                // Overwrites the previous page's response, so Build must finish with one page
                // before requesting the next.
                _ListOrderItemsByNextTokenResponse = OrdersClient.ListOrderItemsByNextToken(tListOrderItemsByNextTokenRequest);
                return AWSresponce.NormalEnd;

            }
            catch (MarketplaceWebServiceOrdersException e)
            {
                ResponseHeaderMetadata tResponseHeaderMetadata = e.ResponseHeaderMetadata;

                DebugWriter.WriteLine("InvokeListOrdersByNext MarketplaceWebServiceOrdersException:");
                if (tResponseHeaderMetadata != null)
                {
                    DebugWriter.WriteLine("RequestId: " + tResponseHeaderMetadata.RequestId);
                    DebugWriter.WriteLine("Timestamp: " + tResponseHeaderMetadata.Timestamp);
                }
                DebugWriter.WriteLine("Message: " + e.Message);
                DebugWriter.WriteLine("StatusCode: " + e.StatusCode.ToString());
                DebugWriter.WriteLine("ErrorCode: " + e.ErrorCode);
                DebugWriter.WriteLine("ErrorType: " + e.ErrorType);

                // Same split as the first-page call: throttling asks Build to wait and retry,
                // anything else ends it.
                if (e.ErrorCode == "RequestThrottled")
                {
                    return AWSresponce.ErrorContinue;
                }
                else
                {
                    return AWSresponce.ErrorEnd;
                }
            }
        }

        /// <summary>
        /// Excelに見出し行を出力する。
        /// </summary>
        private void ExcelHeadRowOutput(ExcelWorksheet pSheet, COrderItemInf pOrderItemInf, OrderItem pOrderItem)
        {
            // tColPos walks the header columns from 1; tStartColPos and tSubStartColPos remember
            // where a grouped heading begins so its top cell can be merged across its sub-columns.
            int tColPos = 1;
            int tStartColPos = 0;
            int tSubStartColPos = 0;
            int tRow;

            //初回は固定項目部分を作る。
            if (pOrderItemInf.IsCreateHead)
            {
                // On later calls the fixed columns already exist, so the position jumps past them;
                // for the promotion block to line up, this offset must equal the 29 columns the
                // first call writes (7 single columns, 3 for points, 1 for product info, and 9
                // currency/amount or tax pairs).
                tColPos += (int)EnumOrderItem.PromotionIds;
            }
            else
            {
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "ASIN";
                // Each Cells[...] call evaluates its arguments left to right, so the range ends at
                // the current column and tColPos moves on afterwards; this merges one column over
                // all three header rows and steps to the next.
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "注文ID";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "出品者SKU";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "購入者情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "商品名";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "注文商品数";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "出荷商品数";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                //Amazon ポイント
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "Amazon ポイント";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "ポイント数";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                tSubStartColPos = tColPos;

                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "ポイント金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Value = "金額";

                // Merges the monetary value heading over its two sub-columns, then the top "Amazon
                // ポイント" heading over all three.
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tSubStartColPos, COrderItemInf.HEAD_ROW_POS + 1, tColPos - 1].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 0, tStartColPos, COrderItemInf.HEAD_ROW_POS + 0, tColPos - 1].Merge = true;

                //商品情報
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "商品情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "含まれる数";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                //販売価格
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "販売価格";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //配送料
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "配送料";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //包装料
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "包装料";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //税金情報
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "税金情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "徴税モデル";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "税収当事者";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //税金(商品価格)
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "税金(商品価格)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //税金(配送料)
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "税金(配送料)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //税金(包装料)
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "税金(包装料)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //値引(配送料)
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "値引(配送料)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //値引(プロモーション)
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "値引(プロモーション)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;
            }

            // (プロモーション)
            // An item that adds no IDs steps over the header's existing promotion columns.
            if (pOrderItem.PromotionIds.Count <= pOrderItemInf.Nums_PromotionIds)
            {
                tColPos += pOrderItemInf.Nums_PromotionIds;
            }
            // A positive count can only widen the block when it exceeds the columns already
            // present; equal or smaller counts were handled by the step above.
            if (pOrderItem.PromotionIds.Count > 0)
            {
                if (pOrderItem.PromotionIds.Count > pOrderItemInf.Nums_PromotionIds)
                {
                    // Existing promotion columns are stepped over, and one new column is inserted
                    // for each extra ID; with 1 existing column and an item holding 3 IDs, column
                    // 30 is skipped and columns 31 and 32 are inserted, labelled "2" and "3".
                    tStartColPos = tColPos;
                    for (int i = 0; i < pOrderItem.PromotionIds.Count; i++)
                    {
                        if (i < pOrderItemInf.Nums_PromotionIds)
                        {
                            tColPos++;
                            continue;
                        }
                        // InsertColumn shifts every cell at or right of tColPos one column right,
                        // so the tail columns of the header and of detail rows already written
                        // move with it and stay aligned; those earlier rows get an empty cell in
                        // the new promotion column.
                        pSheet.InsertColumn(tColPos, 1);
                        pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = (i + 1).ToString();
                        pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                    }
                    // Recording the new width lets later header calls step over the whole block
                    // and lets detail rows pad to it.
                    pOrderItemInf.Nums_PromotionIds = pOrderItem.PromotionIds.Count;
                    pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos].Value = "プロモーション";
                    // Re-merges the "プロモーション" heading over the full widened block, starting at its
                    // first column.
                    pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;
                }
            }

            if (pOrderItemInf.IsCreateHead)
            {
                // On later calls the tail columns already exist; 17 is the count written by the
                // else branch below (2 COD fee, 2 fee discount, 3 gift, 4 invoice, 3 condition, 2
                // delivery window, 1 business price).
                tColPos += 17;
            }
            else
            {
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "手数料(代金引換決済)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "値引(手数料)";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "通貨コード";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "金額";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;

                //ギフト
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "ギフト";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "ギフトメッセージ";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "包装レベル";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                //請求書情報
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "請求書情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "必須情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "カテゴリー情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "タイトル";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "請求書情報";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;


                //出品者説明
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "出品者説明";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "コンディション";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "サブコンディション";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;

                //お届け日時指定
                tStartColPos = tColPos;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "お届け日時指定";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "開始日時";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos].Value = "最終日時";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 1, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tStartColPos, COrderItemInf.HEAD_ROW_POS, tColPos - 1].Merge = true;
                //法人価格
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos].Value = "法人価格";
                pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos, COrderItemInf.HEAD_ROW_POS + 2, tColPos++].Merge = true;
            }

            //見出し行に色付け
            tRow = COrderItemInf.HEAD_ROW_POS;
            // Styling is reapplied over the full header width on every call, so promotion columns
            // inserted by a later item receive the same fill, alignment and borders as the rest.
            using (var tRange = pSheet.Cells[tRow, 1, tRow + 2, tColPos - 1])
            {
                tRange.Style.Fill.PatternType = ExcelFillStyle.Solid;
                tRange.Style.Fill.BackgroundColor.SetColor(Color.LightSteelBlue);
                tRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                tRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                tRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                tRange.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                tRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                tRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            }

            using (var tRange = pSheet.Cells[COrderItemInf.HEAD_ROW_POS, 1, COrderItemInf.HEAD_ROW_POS, tColPos - 1])
            {
                //先頭行の上に太い線を引く。
                tRange.Style.Border.Top.Style = ExcelBorderStyle.Medium;
            }
            using (var tRange = pSheet.Cells[COrderItemInf.HEAD_ROW_POS, 1, COrderItemInf.HEAD_ROW_POS + 2, 1])
            {
                //左端に太い線を引く。
                tRange.Style.Border.Left.Style = ExcelBorderStyle.Medium;
            }
            using (var tRange = pSheet.Cells[COrderItemInf.HEAD_ROW_POS, tColPos - 1, COrderItemInf.HEAD_ROW_POS + 2, tColPos - 1])
            {
                //右端に太い線を引く。
                tRange.Style.Border.Right.Style = ExcelBorderStyle.Medium;
            }
            // The double bottom line of the header pairs with the double top border that
            // ExcelDetailRowOutput gives the first item row.
            using (var tRange = pSheet.Cells[COrderItemInf.HEAD_ROW_POS + 2, 1, COrderItemInf.HEAD_ROW_POS + 2, tColPos - 1])
            {
                //見出し行の下に二重線を引く。
                tRange.Style.Border.Bottom.Style = ExcelBorderStyle.Double;
            }

            //初回はフラグを立てて、最大列位置を保存する。
            pOrderItemInf.IsCreateHead = true;
            // MaxColPos is the last header column after this item; Build uses it for the width of
            // the closing border, so it reflects any promotion columns inserted so far.
            pOrderItemInf.MaxColPos = tColPos - 1;
        }

        /// <summary>
        /// Excelに詳細行を出力する。
        /// </summary>
        private void ExcelDetailRowOutput(ExcelWorksheet pSheet, int pExcelSetRow, OrderItem pOrderItem)
        {
            // The row is derived from the 0-based item index, so index 0 lands on ITEM_START_ROW.
            int tRow = pExcelSetRow + ITEM_START_ROW;
            int tColPos = 1;

            //ASIN
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ASIN;
            //注文ID
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.OrderItemId;
            //出品者SKU
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.SellerSKU;
            //購入者情報
            if (pOrderItem.BuyerCustomizedInfo == null)
            {
                // Absent sub-objects still advance tColPos by the number of columns their header
                // group owns, so every later value stays under its heading.
                tColPos++;
            }
            else
            {
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.BuyerCustomizedInfo.CustomizedURL;
            }
            //Title
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.Title;
            //注文商品数
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.QuantityOrdered;
            //出荷商品数
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.QuantityShipped;

            // Amazon ポイント
            if (pOrderItem.PointsGranted == null)
            {
                // Points own three columns (count, currency code, amount), so a missing
                // PointsGranted skips all three.
                tColPos += 3;
            }
            else
            {
                // When PointsGranted is present, PointsMonetaryValue is dereferenced directly for
                // its currency code and amount.
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PointsGranted.PointsNumber;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PointsGranted.PointsMonetaryValue.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PointsGranted.PointsMonetaryValue.Amount;
            }

            //商品情報
            if (pOrderItem.ProductInfo == null)
            {
                // Product info owns a single column, the number of items included.
                tColPos++;
            }
            else
            {
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ProductInfo.NumberOfItems;
            }

            //販売価格
            if (pOrderItem.ItemPrice == null)
            {
                // Each money group owns a currency code column and an amount column, which is why
                // a missing value skips 2.
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ItemPrice.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ItemPrice.Amount;
            }
            //配送料
            if (pOrderItem.ShippingPrice == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ShippingPrice.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ShippingPrice.Amount;
            }

            //包装料
            if (pOrderItem.GiftWrapPrice == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.GiftWrapPrice.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.GiftWrapPrice.Amount;
            }
            //税金情報
            if (pOrderItem.TaxCollection == null)
            {
                // Tax collection writes model and responsible party as plain text, without the
                // alignment used for money columns.
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.TaxCollection.Model;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.TaxCollection.ResponsibleParty;
            }

            //税金(商品価格)
            if (pOrderItem.ItemTax == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ItemTax.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ItemTax.Amount;
            }

            //税金(配送料)
            if (pOrderItem.ShippingTax == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ShippingTax.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ShippingTax.Amount;
            }

            //税金(包装料)
            if (pOrderItem.GiftWrapTax == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.GiftWrapTax.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.GiftWrapTax.Amount;
            }

            //値引(配送料)
            if (pOrderItem.ShippingDiscount == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ShippingDiscount.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ShippingDiscount.Amount;
            }

            //値引(プロモーション)
            if (pOrderItem.PromotionDiscount == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PromotionDiscount.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PromotionDiscount.Amount;
            }

            //プロモーション
            if (pOrderItem.PromotionIds.Count > 0)
            {
                // Writes the item's own promotion IDs left to right into the block that the header
                // call has already widened to at least this many columns.
                for (int i = 0; i < pOrderItem.PromotionIds.Count; i++)
                {
                    pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PromotionIds[i];
                }
            }
            // Pads to the block width so the following columns line up; with Nums_PromotionIds 3
            // and an item holding 1 ID, one cell is written and 2 are skipped, and the Math.Max
            // keeps the step from going negative.
            tColPos += Math.Max(0, _COrderItemInf.Nums_PromotionIds - pOrderItem.PromotionIds.Count);

            //手数料(代金引換決済)
            if (pOrderItem.CODFee == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.CODFee.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.CODFee.Amount;
            }

            //値引(手数料)
            if (pOrderItem.CODFeeDiscount == null)
            {
                tColPos += 2;
            }
            else
            {
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.CODFeeDiscount.CurrencyCode;
                pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.CODFeeDiscount.Amount;
            }

            //ギフト
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.IsGift;

            //ギフトメッセージ
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.GiftMessageText;

            //包装レベル
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.GiftWrapLevel;

            //請求書情報
            if (pOrderItem.InvoiceData == null)
            {
                // The invoice group owns four columns: requirement, selected category, title and
                // information.
                tColPos += 4;
            }
            else
            {
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.InvoiceData.InvoiceRequirement;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.InvoiceData.BuyerSelectedInvoiceCategory;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.InvoiceData.InvoiceTitle;
                pSheet.Cells[tRow, tColPos++].Value = pOrderItem.InvoiceData.InvoiceInformation;
            }

            //出品者説明
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ConditionNote;

            //コンディション
            pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ConditionId;
            //サブコンディション
            pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ConditionSubtypeId;

            //お届け日時指定
            pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ScheduledDeliveryStartDate;
            pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.ScheduledDeliveryEndDate;

            //法人価格
            pSheet.Cells[tRow, tColPos].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
            pSheet.Cells[tRow, tColPos++].Value = pOrderItem.PriceDesignation;


            // tColPos - 1 is the last column written for this row, which matches the header's last
            // column while the promotion padding above holds.
            using (var tRange = pSheet.Cells[tRow, 1, tRow, tColPos - 1])
            {
                tRange.Style.VerticalAlignment = ExcelVerticalAlignment.Center;

                //罫線を引く
                tRange.Style.Border.Top.Style = (tRow == ITEM_START_ROW) ? ExcelBorderStyle.Double : ExcelBorderStyle.Thin;
                tRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                tRange.Style.Border.Right.Style = ExcelBorderStyle.Thin;
            }
            //左端に太い線を引く。
            pSheet.Cells[tRow, 1].Style.Border.Left.Style = ExcelBorderStyle.Medium;
            //右端に太い線を引く。
            pSheet.Cells[tRow, tColPos - 1].Style.Border.Right.Style = ExcelBorderStyle.Medium;
        }
    }
}
