using System;
using System.Net;
using System.Net.Sockets;
using MwsOrdersServer;

namespace GetAmazonOrder.Tests
{
    /// <summary>
    /// Starts the MWS Orders stand-in on a free 127.0.0.1 port with the tests' sellers, in pages of
    /// 2, and points the program at it through MWS_SERVICE_URL.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly string Url;
        private readonly OrdersServer _CServer;

        public StandIn()
        {
            Url = FreeUrl();
            _CServer = new OrdersServer(Url + "/", "orders-data.xml", 2);
            _CServer.Start();
            Environment.SetEnvironmentVariable("MWS_SERVICE_URL", Url);
        }

        /// <summary>
        /// An http://127.0.0.1:PORT address that nothing listens on.
        /// </summary>
        public static string FreeUrl()
        {
            TcpListener tProbe = new TcpListener(IPAddress.Loopback, 0);
            tProbe.Start();
            int tPort = ((IPEndPoint)tProbe.LocalEndpoint).Port;
            tProbe.Stop();
            return "http://127.0.0.1:" + tPort;
        }

        public void Dispose()
        {
            _CServer.Stop();
            Environment.SetEnvironmentVariable("MWS_SERVICE_URL", null);
        }
    }
}
