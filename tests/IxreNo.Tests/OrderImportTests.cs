/*
 * Runs a loopback HTTP order server and points the program's OrderServerURL setting at it, so
 * FenvedorDRMOrder talks to it in place of a real server. The tests check that login succeeds or
 * fails by the credentials sent, and that an order is imported only after a successful login. They
 * also check that DownloadForm's get-order button turns an order of two boards into two networks
 * of one device each.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class OrderImportTests
    {
        // A loopback order server that accepts one user's login and answers every order with two boards, whoever asks.
        internal static HttpListener StartOrderServer()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped at once so
            // HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // This is a process-wide setting, so every later order call in the test run goes to
            // this server.
            IxreNo.Properties.Settings.Default.OrderServerURL = "http://127.0.0.1:" + port + "/";
            Task.Run(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once the listener is stopped, which ends the background
                    // loop.
                    try { context = server.GetContext(); } catch { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // Requests to any path other than /order are logins: a body without the exact
                    // expected credentials gets a 401, and a matching one gets status 200 with an
                    // empty body.
                    string reply = "";
                    if (context.Request.Url.AbsolutePath == "/order")
                        reply = "{\"quote_number\":\"Q-1\",\"boards\":[" + Board("{SHIP_MONTH}01", "football") + "," + Board("02", "soccer") + "]}";
                    else if (!body.Contains("\"username\":\"tech@example.com\",\"password\":\"secret\""))
                        context.Response.StatusCode = 401;
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            return server;
        }

        /// <summary>
        /// Builds one board as JSON; the id is reused in the device name and the serial number, so
        /// the two boards stay distinct.
        /// </summary>
        static string Board(string id, string sport)
        {
            return "{\"id\":\"" + id + "\",\"sport\":\"" + sport + "\",\"part_number\":\"P\",\"device_name\":\"Board " + id +
                   "\",\"platform\":\"4\",\"product_line\":\"ScoreComm\",\"serial_number\":\"" + id + "\"}";
        }

        [Fact]
        public void EachBoardOfALoadedOrderIsTheOneDeviceOfItsNetwork()
        {
            HttpListener server = StartOrderServer();
            FenvedorModel.loadModelLists();
            DownloadForm form = new DownloadForm(LoaderAccess.InHouse);
            try
            {
                Assert.True(FenvedorDRMOrder.login("tech@example.com", "secret"));
                // Clicks the get-order button through its handler. Its result is read back from
                // the form's private siteSurvey field.
                StartTests.Call(form, "btnGetOrder_Click", null, EventArgs.Empty);

                SiteSurvey survey = StartTests.Field<SiteSurvey>(form, "siteSurvey");
                Assert.Equal(2, survey.Networks.Count);
                // Network i must hold exactly one device, the survey's device i, in the same order
                // as the boards in the reply.
                for (int i = 0; i < 2; i++)
                    Assert.Equal(new[] { survey.Devices[i] }, survey.Networks[i].Devices);
            }
            finally
            {
                form.Dispose();
                server.Stop();
            }
        }

        [Fact]
        public void AnOrderIsImportedOnlyAfterTheServerAcceptedTheLogin()
        {
            HttpListener server = StartOrderServer();
            try
            {
                // The server answers /order whatever the login state, so the exception after a
                // refused login must come from the client side.
                Assert.False(FenvedorDRMOrder.login("tech@example.com", "guess"));
                Assert.ThrowsAny<Exception>(() => FenvedorDRMOrder.import_order("1234"));

                Assert.True(FenvedorDRMOrder.login("tech@example.com", "secret"));
                Order order = FenvedorDRMOrder.import_order("1234");
                Assert.Equal("Q-1", order.quote_number);
                // The {SHIP_MONTH} text in the board id comes back unchanged in the imported
                // order.
                Assert.Equal("{SHIP_MONTH}01", order.boards[0].id);
                Assert.Equal("football", order.boards[0].sport);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
