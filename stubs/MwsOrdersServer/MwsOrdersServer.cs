// Stand-in for the Amazon MWS Orders service (section Orders, version 2013-09-01), which can't be
// reached from here. It answers the six operations of the interface MarketplaceWebServiceOrders
// for the sellers of a data file, checking keys and signatures as the service does.
//
// mono MwsOrdersServer.exe http://127.0.0.1:PORT/ DATA.xml [PAGE_SIZE]
//
// DATA.xml: <Sellers><Seller SellerId="" AWSAccessKeyId="" SecretKey=""><Order>…<OrderItems>
// <OrderItem>…</OrderItem></OrderItems></Order>…</Seller></Sellers>, each Order in the wire
// format's element names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace MwsOrdersServer
{
    public class OrdersServer
    {
        const string VERSION = "2013-09-01";
        const string PATH = "/Orders/" + VERSION;
        const string NS = "https://mws.amazonservices.com/Orders/" + VERSION;
        const string UNRESERVED = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_.~";

        class Page
        {
            public string SellerId;
            public string Action;
            public string AmazonOrderId;
            public List<XmlElement> Rest;
        }

        readonly HttpListener listener = new HttpListener();
        readonly List<XmlElement> sellers;
        readonly int pageSize;
        readonly Dictionary<string, Page> pages = new Dictionary<string, Page>();

        public OrdersServer(string prefix, string dataFile, int pageSize)
        {
            XmlDocument data = new XmlDocument();
            data.Load(dataFile);
            sellers = data.DocumentElement.ChildNodes.OfType<XmlElement>().ToList();
            this.pageSize = pageSize;
            listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            OrdersServer server = new OrdersServer(args[0], args[1], args.Length > 2 ? int.Parse(args[2]) : 100);
            server.Start();
            Console.WriteLine("MWS Orders stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// Every request is answered in turn on the single listener thread, and none is ever
        /// refused with RequestThrottled, whereas the MWS service throttles each operation and
        /// answers over-quota requests with that error.
        /// </summary>
        void Answer(HttpListenerContext context)
        {
            string requestId = Guid.NewGuid().ToString();
            int status = 200;
            string body;
            try
            {
                body = Handle(context.Request, requestId);
            }
            catch (Exception e)
            {
                ServiceError error = e as ServiceError ?? new ServiceError(500, "InternalError", e.Message);
                status = error.Status;
                body = "<ErrorResponse xmlns=\"" + NS + "\"><Error><Type>Sender</Type><Code>" + error.Code + "</Code><Message>"
                    + Escape(error.Message) + "</Message></Error><RequestId>" + requestId + "</RequestId></ErrorResponse>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>" + body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml";
            context.Response.Headers["x-mws-request-id"] = requestId;
            context.Response.Headers["x-mws-timestamp"] = Now();
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        class ServiceError : Exception
        {
            public int Status;
            public string Code;

            public ServiceError(int status, string code, string message) : base(message)
            {
                Status = status;
                Code = code;
            }
        }

        string Handle(HttpListenerRequest request, string requestId)
        {
            string form;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                form = reader.ReadToEnd();
            }
            SortedDictionary<string, string> p = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                p[Decode(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : Decode(pair.Substring(eq + 1));
            }
            if (request.HttpMethod != "POST" || request.Url.AbsolutePath != PATH)
            {
                throw new ServiceError(404, "InvalidAddress", "No service at " + request.Url.AbsolutePath);
            }
            // Version is the only common parameter whose value is checked here: Timestamp is
            // signed but never compared with the clock, while the service refuses a request whose
            // Timestamp is too far from its own time.
            if (Get(p, "Version") != VERSION)
            {
                throw new ServiceError(400, "InvalidParameterValue", "Version must be " + VERSION);
            }
            XmlElement seller = sellers.FirstOrDefault(s => s.GetAttribute("AWSAccessKeyId") == Get(p, "AWSAccessKeyId"));
            if (seller == null)
            {
                throw new ServiceError(401, "InvalidAccessKeyId", "The AWS Access Key Id you provided does not exist in our records.");
            }
            string signature = Get(p, "Signature");
            p.Remove("Signature");
            string toSign = "POST\n" + request.Headers["Host"].ToLowerInvariant() + "\n" + PATH + "\n"
                + string.Join("&", p.Select(kv => Encode(kv.Key) + "=" + Encode(kv.Value)));
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(seller.GetAttribute("SecretKey"))))
            {
                if (Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign))) != signature)
                {
                    throw new ServiceError(403, "SignatureDoesNotMatch", "The request signature we calculated does not match the signature you provided.");
                }
            }
            if (Get(p, "SellerId") != seller.GetAttribute("SellerId"))
            {
                throw new ServiceError(401, "AccessDenied", "Access denied for this seller.");
            }
            List<XmlElement> orders = seller.GetElementsByTagName("Order").OfType<XmlElement>().ToList();
            string action = Get(p, "Action");
            string result;
            switch (action)
            {
                case "GetServiceStatus":
                    // Always GREEN with the current time here; the service's status follows its
                    // health and can also be GREEN_I, YELLOW or RED.
                    result = "<Status>GREEN</Status><Timestamp>" + Now() + "</Timestamp>";
                    break;
                case "GetOrder":
                    List<string> ids = ListOf(p, "AmazonOrderId.Id");
                    result = "<Orders>" + string.Concat(orders.Where(o => ids.Contains(Text(o, "AmazonOrderId"))).Select(OrderXml)) + "</Orders>";
                    break;
                case "ListOrders":
                    // No date filter is required here: without CreatedAfter or LastUpdatedAfter,
                    // every order of the listed marketplaces matches, whereas the service rejects
                    // a ListOrders request that gives neither.
                    result = FirstPage(seller, action, null, orders.Where(o => Matches(o, p)).ToList());
                    break;
                case "ListOrderItems":
                    string orderId = Get(p, "AmazonOrderId");
                    XmlElement order = orders.FirstOrDefault(o => Text(o, "AmazonOrderId") == orderId);
                    if (order == null)
                    {
                        throw new ServiceError(400, "InvalidParameterValue", "Invalid AmazonOrderId: " + orderId);
                    }
                    result = FirstPage(seller, action, orderId, order.GetElementsByTagName("OrderItem").OfType<XmlElement>().ToList());
                    break;
                case "ListOrdersByNextToken":
                case "ListOrderItemsByNextToken":
                    result = NextPage(seller, action.Replace("ByNextToken", ""), Get(p, "NextToken"));
                    break;
                default:
                    throw new ServiceError(400, "InvalidParameterValue", "Unknown Action: " + action);
            }
            return "<" + action + "Response xmlns=\"" + NS + "\"><" + action + "Result>" + result + "</" + action + "Result>"
                + "<ResponseMetadata><RequestId>" + requestId + "</RequestId></ResponseMetadata></" + action + "Response>";
        }

        /// <summary>
        /// Each filter applies only where the request gives it.
        /// </summary>
        static bool Matches(XmlElement order, IDictionary<string, string> p)
        {
            return ListOf(p, "MarketplaceId.Id").Contains(Text(order, "MarketplaceId"))
                && InRange(order, "PurchaseDate", Get(p, "CreatedAfter"), Get(p, "CreatedBefore"))
                && InRange(order, "LastUpdateDate", Get(p, "LastUpdatedAfter"), Get(p, "LastUpdatedBefore"))
                && InList(order, "OrderStatus", ListOf(p, "OrderStatus.Status"))
                && InList(order, "FulfillmentChannel", ListOf(p, "FulfillmentChannel.Channel"))
                && InList(order, "PaymentMethod", ListOf(p, "PaymentMethod.Method"))
                && InList(order, "TFMShipmentStatus", ListOf(p, "TFMShipmentStatus.Status"))
                && (Get(p, "BuyerEmail") == null || Get(p, "BuyerEmail") == Text(order, "BuyerEmail"))
                && (Get(p, "SellerOrderId") == null || Get(p, "SellerOrderId") == Text(order, "SellerOrderId"));
        }

        static bool InList(XmlElement order, string name, List<string> values)
        {
            return values.Count == 0 || values.Contains(Text(order, name));
        }

        static bool InRange(XmlElement order, string name, string after, string before)
        {
            return (after == null || Date(Text(order, name)) >= Date(after)) && (before == null || Date(Text(order, name)) <= Date(before));
        }

        string FirstPage(XmlElement seller, string action, string orderId, List<XmlElement> all)
        {
            return PageXml(new Page { SellerId = seller.GetAttribute("SellerId"), Action = action, AmazonOrderId = orderId, Rest = all });
        }

        string NextPage(XmlElement seller, string action, string token)
        {
            Page page;
            lock (pages)
            {
                if (token == null || !pages.TryGetValue(token, out page) || page.SellerId != seller.GetAttribute("SellerId") || page.Action != action)
                {
                    throw new ServiceError(400, "InvalidParameterValue", "Invalid NextToken: " + token);
                }
                pages.Remove(token);
            }
            return PageXml(page);
        }

        /// <summary>
        /// Gives the first pageSize entries and keeps the rest behind a new NextToken.
        /// </summary>
        string PageXml(Page page)
        {
            StringBuilder xml = new StringBuilder();
            if (page.Rest.Count > pageSize)
            {
                string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
                lock (pages)
                {
                    pages[token] = new Page { SellerId = page.SellerId, Action = page.Action, AmazonOrderId = page.AmazonOrderId, Rest = page.Rest.Skip(pageSize).ToList() };
                }
                xml.Append("<NextToken>").Append(Escape(token)).Append("</NextToken>");
            }
            IEnumerable<XmlElement> entries = page.Rest.Take(pageSize);
            if (page.AmazonOrderId == null)
            {
                xml.Append("<Orders>").Append(string.Concat(entries.Select(OrderXml))).Append("</Orders>");
            }
            else
            {
                xml.Append("<AmazonOrderId>").Append(Escape(page.AmazonOrderId)).Append("</AmazonOrderId>");
                xml.Append("<OrderItems>").Append(string.Concat(entries.Select(e => e.OuterXml))).Append("</OrderItems>");
            }
            return xml.ToString();
        }

        /// <summary>
        /// The order without the items the data file keeps inside it.
        /// </summary>
        static string OrderXml(XmlElement order)
        {
            XmlElement copy = (XmlElement)order.CloneNode(true);
            XmlElement items = copy["OrderItems"];
            if (items != null)
            {
                copy.RemoveChild(items);
            }
            return copy.OuterXml;
        }

        static string Get(IDictionary<string, string> p, string name)
        {
            string value;
            return p.TryGetValue(name, out value) ? value : null;
        }

        static List<string> ListOf(IDictionary<string, string> p, string prefix)
        {
            return p.Where(kv => kv.Key.StartsWith(prefix + ".", StringComparison.Ordinal)).Select(kv => kv.Value).ToList();
        }

        static string Text(XmlElement order, string name)
        {
            XmlElement child = order[name];
            return child == null ? null : child.InnerText;
        }

        static DateTime Date(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        static string Now()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }

        static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        static string Encode(string text)
        {
            return string.Concat(Encoding.UTF8.GetBytes(text).Select(b => UNRESERVED.IndexOf((char)b) >= 0 ? ((char)b).ToString() : "%" + b.ToString("X2")));
        }
    }
}
