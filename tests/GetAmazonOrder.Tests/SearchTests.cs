/*
 * Drives MainForm's search against the local orders server started by the StandIn fixture and
 * reads the resulting Excel workbook with EPPlus. Each test gets its own temporary output folder.
 * Search clears the settings file, fills in seller, keys and a created-after date, applies the
 * test's own setup, then clicks search and end within a single FormRunner run. The returned
 * message texts, together with whether an AWS_ORDER_*.xlsx file exists, tell success, service
 * errors and form checks apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Xunit;

namespace GetAmazonOrder.Tests
{
    /// <summary>
    /// 検索 through MainForm against the stand-in; every search stays within five counted requests,
    /// after which the program waits a minute per request.
    /// </summary>
    public class SearchTests : IClassFixture<StandIn>, IDisposable
    {
        /// <summary>
        /// xunit creates a new class instance for every test, so each test gets its own GUID
        /// folder, and Workbook's Single() sees only that test's file.
        /// </summary>
        private readonly string _CFolder = Path.Combine(Path.GetTempPath(), "gao-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xunit creates one StandIn for all the tests in this class, and it sets MWS_SERVICE_URL
        /// before any search runs.
        /// </summary>
        public SearchTests(StandIn pStandIn)
        {
            Directory.CreateDirectory(_CFolder);
        }

        /// <summary>
        /// Runs after every test; the recursive delete also removes the workbook.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(_CFolder, true);
            File.Delete(FormRunner.SettingsPath);
        }

        /// <summary>
        /// pSetUp runs after the defaults, so a case can undo one of them, for example by
        /// unchecking dtpCreatedAfter.
        /// </summary>
        private List<string> Search(string pSellerId, string pAccessKey, string pSecretKey, Action<MainForm> pSetUp = null)
        {
            // Without this, values saved by an earlier test would be loaded into the new form.
            File.Delete(FormRunner.SettingsPath);
            return FormRunner.Run(new MainForm(), f =>
            {
                f.txtSellerId.Text = pSellerId;
                f.txtAccessKeyId.Text = pAccessKey;
                f.txtSecretKey.Text = pSecretKey;
                f.dtpCreatedAfter.Checked = true;
                f.dtpCreatedAfter.Value = new DateTime(2020, 1, 1);
                f.txtSaveForlder.Text = _CFolder;
                pSetUp?.Invoke(f);
                // Any message box the search opens is recorded and closed by FormRunner's timer,
                // and btnEnd then closes the form so that Run returns.
                FormRunner.Click(f, "btnSearch");
                FormRunner.Click(f, "btnEnd");
            });
        }

        private ExcelPackage Workbook()
        {
            // Single() throws when no workbook or more than one was written, so each caller also
            // checks that exactly one file exists.
            return new ExcelPackage(new FileInfo(Directory.GetFiles(_CFolder, "AWS_ORDER_*.xlsx").Single()));
        }

        [Fact]
        public void SearchWritesEveryPageOfOrdersAndItemsWithLinks()
        {
            var tMessages = Search("A1SEARCH", "AKIASEARCH", "search/secret+key");

            // One box only: the completion text with an order count of 4, across more than one
            // server page of 2.
            Assert.Equal(new[] { "エクセルファイルの作成が終了しました (オーダー数[4])" }, tMessages);
            using (ExcelPackage tPackage = Workbook())
            {
                var tSheets = tPackage.Workbook.Worksheets;
                // The order list comes first, followed by one sheet per order, named by its ID;
                // only the first two orders have sheets here.
                Assert.Equal(new[] { "オーダー情報", "250-0000001-0000001", "250-0000002-0000002" }, tSheets.Select(s => s.Name));
                var tOrders = tSheets["オーダー情報"];
                Assert.Equal("Amazon定義注文ID", tOrders.Cells[1, 1].Text);
                // Rows 5 to 9: the four orders below the heading rows, and an empty row 9 that
                // proves no extra row was written.
                Assert.Equal(new[] { "250-0000001-0000001", "250-0000002-0000002", "250-0000003-0000003", "250-0000004-0000004", "" },
                    Enumerable.Range(5, 5).Select(r => tOrders.Cells[r, 1].Text));
                var tItems = tSheets["250-0000001-0000001"];
                // Row 1 holds the heading and items start at row 4; the empty row 7 shows there
                // are exactly three items.
                Assert.Equal(new[] { "ASIN", "B0000000A1", "B0000000A2", "B0000000A3", "" },
                    new[] { 1, 4, 5, 6, 7 }.Select(r => tItems.Cells[r, 1].Text));
                // Links work both ways: from order row 6 to A1 of that order's sheet, and from
                // that sheet's A1 back to row 6 of the list.
                Assert.Equal("#'250-0000002-0000002'!A1", tOrders.Cells[6, 1].Hyperlink.OriginalString);
                Assert.Equal("#'オーダー情報'!A6", tSheets["250-0000002-0000002"].Cells[1, 1].Hyperlink.OriginalString);
            }
        }

        [Fact]
        public void ServiceErrorEndsTheSearchWithoutAWorkbook()
        {
            // The server does not accept this secret for the seller.
            var tMessages = Search("A1SEARCH", "AKIASEARCH", "wrong secret");

            // No box with msgbox_text is recorded and no file is written, so the error ends the
            // search before any workbook exists.
            Assert.Empty(tMessages);
            Assert.Empty(Directory.GetFiles(_CFolder));
        }
            [Fact]
        public void ChannelAndPaymentChoicesSendTheirOwnFilters()
        {
            // Seller A1FILTER's data yields only order F1 when the MFN channel and COD payment
            // filters are both sent.
            var tMessages = Search("A1FILTER", "AKIAFILTER", "filter-secret", f =>
            {
                f.rbFulfillmentChannelMFN.Checked = true;
                f.rbPaymentMethodCOD.Checked = true;
            });

            Assert.Equal(new[] { "エクセルファイルの作成が終了しました (オーダー数[1])" }, tMessages);
            using (ExcelPackage tPackage = Workbook())
            {
                var tOrders = tPackage.Workbook.Worksheets["オーダー情報"];
                // Exactly one order row, with row 6 left empty.
                Assert.Equal(new[] { "F1", "" }, new[] { tOrders.Cells[5, 1].Text, tOrders.Cells[6, 1].Text });
            }
        }

        [Fact]
        public void InvoiceUnconfirmedOutsideChinaStopsTheSearch()
        {
            // The marketplace is still the default 日本, which the program rejects for this status.
            var tMessages = Search("A1SEARCH", "AKIASEARCH", "search/secret+key", f => f.cbOrderStatusInvoiceUnconfirmed.Checked = true);

            Assert.Equal(new[] { "｢全注文発送｣は中国でのみ有効です" }, tMessages);
            Assert.Empty(Directory.GetFiles(_CFolder));
        }

        [Fact]
        public void FormChecksStopTheSearchWithTheirMessage()
        {
            // Each case changes one value in otherwise valid input and expects exactly that one
            // message.
            var tCases = new (Action<MainForm> Setup, string Message)[]
            {
                (f => f.txtSellerId.Text = "", "出品者IDが入力されていません"),
                (f => f.dtpCreatedAfter.Checked = false, "更新された期間(FROM)を指定しない時は、作成された期間(FROM)は必須です"),
                (f => f.dtpLastUpdatedAfter.Checked = true, "作成された期間(FROM)と更新された期間(FROM)は同時には指定できません"),
                (f => f.cbOrderStatusPartiallyShipped.Checked = true, "｢一部発送｣と｢発送済み｣は一緒に指定してください"),
                (f => { f.cmbMarketplaceId.SelectedIndex = APP_CONST.MARKETPLACE_ID_USA; f.rbPaymentMethodCOD.Checked = true; }, "｢決済方法｣は日本でのみ指定可能です"),
            };

            foreach (var tCase in tCases)
            {
                // Every case is a separate Run with the settings deleted first, so no case carries
                // values into the next.
                Assert.Equal(new[] { tCase.Message }, Search("A1SEARCH", "AKIASEARCH", "search/secret+key", tCase.Setup));
            }
            // None of the cases reached the point of writing a workbook.
            Assert.Empty(Directory.GetFiles(_CFolder));
        }

        [Fact]
        public void SearchInAnotherMarketplaceSendsItsIdAndTheSiteTime()
        {
            // 19:30 in Tokyo is 04:30 the same day in Central America Standard Time (UTC-6), before
            // the USA order's 10:00; Tokyo's own 19:30 would be after it.
            var tMessages = Search("A1SEARCH", "AKIASEARCH", "search/secret+key", f =>
            {
                f.cmbMarketplaceId.SelectedIndex = APP_CONST.MARKETPLACE_ID_USA;
                f.dtpCreatedAfter.Value = new DateTime(2021, 3, 5);
                f.dtpCreatedAfterTime.Checked = true;
                f.dtpCreatedAfterTime.Value = new DateTime(2021, 3, 5, 19, 30, 0);
            });

            Assert.Equal(new[] { "エクセルファイルの作成が終了しました (オーダー数[1])" }, tMessages);
            using (ExcelPackage tPackage = Workbook())
            {
                // Only the one order after the converted time is returned.
                Assert.Equal("111-0000006-0000006", tPackage.Workbook.Worksheets["オーダー情報"].Cells[5, 1].Text);
            }
        }

        /// <summary>
        /// The column under the first heading row 1 to 3 of the sheet names.
        /// </summary>
        private static int Column(ExcelWorksheet pSheet, int pRow, string pHeading)
        {
            // Scans columns 1 through the last used column; First throws InvalidOperationException
            // when the heading is missing.
            return Enumerable.Range(1, pSheet.Dimension.End.Column).First(c => pSheet.Cells[pRow, c].Text == pHeading);
        }

        [Fact]
        public void GrowingPaymentPromotionAndTaxListsKeepLaterFieldsUnderTheirHeadings()
        {
            // Seller A1COLUMNS has orders whose payment, promotion and tax lists differ in length
            // from row to row.
            Search("A1COLUMNS", "AKIACOLUMNS", "columns-secret");

            using (ExcelPackage tPackage = Workbook())
            {
                var tOrders = tPackage.Workbook.Worksheets["オーダー情報"];
                // Under the 情報2 heading, row 6's second payment entry fills three cells: currency,
                // amount and method.
                int tSecond = Column(tOrders, 2, "情報2");
                Assert.Equal(new[] { "JPY", "50", "PointsAccount" }, Enumerable.Range(tSecond, 3).Select(c => tOrders.Cells[6, c].Text));
                int tMethod = Column(tOrders, 1, "支払方法");
                // Order rows 5 to 8 each keep their own payment method in the same column,
                // whatever their list lengths.
                Assert.Equal(new[] { "COD", "Other", "CVS", "Other" }, new[] { 5, 6, 7, 8 }.Select(r => tOrders.Cells[r, tMethod].Text));
                Assert.Equal("GiftCard", tOrders.Cells[6, Column(tOrders, 2, "リスト2")].Text);
                int tList = Column(tOrders, 2, "リスト1");
                Assert.Equal(new[] { "Standard", "GiftCard", "PointsAccount" }, Enumerable.Range(tList, 3).Select(c => tOrders.Cells[8, c].Text));
                int tMarketplace = Column(tOrders, 1, "匿名ID");
                Assert.Equal(new[] { "A1VC38T7YXB528", "A1VC38T7YXB528", "A1VC38T7YXB528", "A1VC38T7YXB528" }, new[] { 5, 6, 7, 8 }.Select(r => tOrders.Cells[r, tMarketplace].Text));
                int tRegion = Column(tOrders, 2, "課税している国");
                // Rows 5 to 9 show the taxing country column staying aligned whether it is filled
                // or empty.
                Assert.Equal(new[] { "", "TR", "TR", "", "TR" }, new[] { 5, 6, 7, 8, 9 }.Select(r => tOrders.Cells[r, tRegion].Text));
                int tTax = Column(tOrders, 3, "税金のタイプ");
                // Row 7 has two tax entries in adjacent pairs of type and value; row 9 has one, so
                // the second pair stays empty.
                Assert.Equal(new[] { "VKN", "31", "TCKN", "32" }, Enumerable.Range(tTax, 4).Select(c => tOrders.Cells[7, c].Text));
                Assert.Equal(new[] { "VKN", "51", "", "" }, Enumerable.Range(tTax, 4).Select(c => tOrders.Cells[9, c].Text));
                // The column just left of TFM輸送; Standard on every row shows that longer lists did
                // not push later fields out of place.
                int tLevel = Column(tOrders, 1, "TFM輸送") - 1;
                Assert.All(new[] { 5, 6, 7, 8, 9 }, r => Assert.Equal("Standard", tOrders.Cells[r, tLevel].Text));
                // A medium top border on row 10 closes the table below the last order row.
                Assert.Equal(ExcelBorderStyle.Medium, tOrders.Cells[10, Column(tOrders, 1, "出荷予定日の設定")].Style.Border.Top.Style);

                var tItems = tPackage.Workbook.Worksheets["P1"];
                int tPromotion = Column(tItems, 1, "プロモーション");
                // Two promotion columns: row 2 numbers them 1 and 2, and the item on row 5 fills
                // both.
                Assert.Equal(new[] { "1", "2" }, new[] { tItems.Cells[2, tPromotion].Text, tItems.Cells[2, tPromotion + 1].Text });
                Assert.Equal(new[] { "Y-1", "Y-2" }, new[] { tItems.Cells[5, tPromotion].Text, tItems.Cells[5, tPromotion + 1].Text });
                int tFee = Column(tItems, 1, "手数料(代金引換決済)");
                // The column right of the COD fee heading holds values for item rows 4 to 6.
                Assert.Equal(new[] { "300", "400", "500" }, new[] { 4, 5, 6 }.Select(r => tItems.Cells[r, tFee + 1].Text));
                // A medium border again marks the row below the last item.
                Assert.Equal(ExcelBorderStyle.Medium, tItems.Cells[7, Column(tItems, 1, "法人価格")].Style.Border.Top.Style);
            }
        }
    }
}
