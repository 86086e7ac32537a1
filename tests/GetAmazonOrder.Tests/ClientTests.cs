/*
 * Drives MarketplaceWebServiceOrdersClient over HTTP. Three tests share one StandIn fixture
 * through IClassFixture and send signed calls to its Url, checking parsed results, header metadata
 * and the exception raised for a rejected signature or an unreachable address. The last test
 * bypasses the fixture and answers one request from its own HttpListener, so it can read the exact
 * form the client posts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MarketplaceWebServiceOrders;
using MarketplaceWebServiceOrders.Model;
using Xunit;

namespace GetAmazonOrder.Tests
{
    public class ClientTests : IClassFixture<StandIn>
    {
        private readonly StandIn _CStandIn;

        public ClientTests(StandIn pStandIn)
        {
            _CStandIn = pStandIn;
        }

        /// <summary>
        /// Calls succeed only against a server whose seller for AKIASEARCH holds this same secret;
        /// passing "wrong" instead makes the signature differ, which the failure test relies on.
        /// </summary>
        private static MarketplaceWebServiceOrdersClient Client(string pUrl, string pSecretKey = "search/secret+key")
        {
            return new MarketplaceWebServiceOrdersClient("AKIASEARCH", pSecretKey, "GetAmazonOrder", "1.0",
                new MarketplaceWebServiceOrdersConfig { ServiceURL = pUrl });
        }

        [Fact]
        public void GetOrderGivesTheNamedOrders()
        {
            var tRequest = new GetOrderRequest { SellerId = "A1SEARCH" };
            tRequest.AmazonOrderId.AddRange(new[] { "250-0000002-0000002", "250-0000004-0000004" });

            GetOrderResponse tResponse = Client(_CStandIn.Url).GetOrder(tRequest);

            // The orders must come back in the requested order; a server that returns matches in
            // its data-file order, as OrdersServer does, passes only if its data lists 250-0000002
            // before 250-0000004.
            Assert.Equal(tRequest.AmazonOrderId, tResponse.GetOrderResult.Orders.Select(o => o.AmazonOrderId));
            // Index 1 is the second requested id, 250-0000004.
            Assert.Equal("Pending", tResponse.GetOrderResult.Orders[1].OrderStatus);
            Assert.NotNull(tResponse.ResponseHeaderMetadata.RequestId);
        }

        [Fact]
        public void GetServiceStatusGivesGreenAndTheServerTime()
        {
            GetServiceStatusResponse tResponse = Client(_CStandIn.Url).GetServiceStatus(new GetServiceStatusRequest { SellerId = "A1SEARCH" });

            Assert.Equal("GREEN", tResponse.GetServiceStatusResult.Status);
            // A one-minute window on each side of the test's clock, because the server stamps the
            // time when it writes the answer.
            Assert.InRange(tResponse.GetServiceStatusResult.Timestamp, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void FailuresAreRaisedAsOrdersExceptions()
        {
            var tRequest = new GetServiceStatusRequest { SellerId = "A1SEARCH" };

            var tAnswer = Assert.Throws<MarketplaceWebServiceOrdersException>(() => Client(_CStandIn.Url, "wrong").GetServiceStatus(tRequest));
            // Expected to fail with no HTTP answer at all, so its StatusCode is 0, while tAnswer
            // carries the 403 of an error response.
            var tRefused = Assert.Throws<MarketplaceWebServiceOrdersException>(() => Client(StandIn.FreeUrl()).GetServiceStatus(tRequest));

            Assert.Equal(403, tAnswer.StatusCode);
            Assert.Equal("SignatureDoesNotMatch", tAnswer.ErrorCode);
            Assert.Equal("Sender", tAnswer.ErrorType);
            Assert.Contains("<RequestId>" + tAnswer.ResponseHeaderMetadata.RequestId + "</RequestId>", tAnswer.XML);
            Assert.Equal(0, tRefused.StatusCode);
        }

        [Fact]
        public async Task ListsAreNumberedFromOneAndUnsetValuesAreNotSent()
        {
            string tUrl = StandIn.FreeUrl();
            HttpListener tListener = new HttpListener();
            // HttpListener prefixes must end with a slash, hence the added "/".
            tListener.Prefixes.Add(tUrl + "/");
            tListener.Start();
            Task<string> tBody = Task.Run(() =>
            {
                HttpListenerContext tContext = tListener.GetContext();
                string tForm = new StreamReader(tContext.Request.InputStream).ReadToEnd();
                // A minimal answer so that ListOrders has something to read; the test checks only
                // the captured form.
                byte[] tAnswer = System.Text.Encoding.UTF8.GetBytes("<ListOrdersResponse><ListOrdersResult/></ListOrdersResponse>");
                tContext.Response.OutputStream.Write(tAnswer, 0, tAnswer.Length);
                tContext.Response.Close();
                return tForm;
            });
            var tRequest = new ListOrdersRequest
            {
                SellerId = "A1SEARCH",
                CreatedAfter = new DateTime(2021, 3, 1, 10, 0, 0, DateTimeKind.Utc),
                MarketplaceId = new List<string> { "A1VC38T7YXB528", "ATVPDKIKX0DER" },
                OrderStatus = new List<string> { "Shipped" },
                FulfillmentChannel = new List<string>(),
                BuyerEmail = "",
            };

            Client(tUrl).ListOrders(tRequest);
            string tForm = await tBody;
            tListener.Close();

            // Names are compared as a sorted set, so their order on the wire doesn't matter.
            // Ordinal sorting puts AWSAccessKeyId before Action because 'W' (0x57) comes before
            // 'c' (0x63). FulfillmentChannel (an empty list), BuyerEmail (an empty string) and
            // every null filter must be absent.
            var tNames = tForm.Split('&').Select(p => p.Split('=')[0]).ToList();
            // The colons of 10:00:00 are sent as %3A, and the UTC time keeps its Z.
            Assert.Contains("CreatedAfter=2021-03-01T10%3A00%3A00Z", tForm);
            Assert.Contains("MarketplaceId.Id.1=A1VC38T7YXB528&MarketplaceId.Id.2=ATVPDKIKX0DER", tForm);
            Assert.Equal(new[] { "AWSAccessKeyId", "Action", "CreatedAfter", "MarketplaceId.Id.1", "MarketplaceId.Id.2", "OrderStatus.Status.1",
                "SellerId", "Signature", "SignatureMethod", "SignatureVersion", "Timestamp", "Version" }, tNames.OrderBy(n => n, StringComparer.Ordinal));
        }
    }
}
