/*
 * Exercises the paths between the program and a board. It routes MQTT status topics into a bound
 * telemetry popup, and sends a command and gets its reply back through a real mosquitto broker. It
 * also posts a setting over HTTP, checks loop-stats data binding, drops departed devices from a
 * network list and round-trips the wifi settings bytes. FreePort supplies loopback ports, and
 * Mosquitto starts and removes a password-protected broker for the broker test.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class RemoteTests
    {
        [Fact]
        public void BoardStatusIsRoutedByTopicIntoThePopupsModel()
        {
            // As DownloadForm routes "{customer}/{serial}/out/...": the board by serial, the rest to it,
            // and binds the popup to the board's model.
            var customer = new FenvedorMqttClient("cust");
            customer.AddBoard("SN7");
            FenvedorMqttBoard board = customer.GetBoard("SN7");
            var popup = new ScoreboardTelemetryPopup();
            // The tenth member name, Hist, binds the history list box along with the nine text
            // boxes.
            popup.LoopStats.SetDataBindings(board.Scoreboard.LoopStats,
                new[] { "LastSec", "LastPass", "LongestPass", "Cnt", "Max", "Min", "Index", "Sum", "FirstSec", "Hist" });
            popup.Show();
            // The topic starts at "out", with the customer and serial segments already removed, as
            // a board receives it.
            string[] topic = "out/st_scoreboard/status/loop_stats".Split('/');

            board.ParseTopic(topic, "{\"last_sec\":12,\"last_pass\":3,\"longest_pass\":40,\"cnt\":900,\"max\":41," +
                                    "\"min\":1,\"index\":5,\"sum\":2700,\"first_sec\":2,\"hist\":[7,8,9]}");
            // Lets pending window messages run, so the bound controls show the values ParseTopic
            // just stored before the test reads them.
            Application.DoEvents();
            Assert.Equal("40", popup.Controls.Find("txtLongestPass", true)[0].Text);
            Assert.Equal(3, ((ListBox)popup.Controls.Find("lbxHistory", true)[0]).Items.Count);
            // A scoreboard loop_stats topic must update only the scoreboard's stats; the MC1
            // core's LongestPass stays at its default of 0.
            Assert.Equal(0, board.MC1.Core0.LongestPass);
            popup.Close();
        }

        [Fact]
        public void CommandGoesThroughTheBrokerAndTheReplyComesBack()
        {
            using (var broker = new Mosquitto("user", "secret"))
            {
                var app = new MQTTClient("ixreno-test", "127.0.0.1", broker.Port);

                var replies = new BlockingCollection<string>();
                // Messages arrive on the MQTT client's thread, so the replies go through a
                // thread-safe collection that the test can wait on.
                app.OnMessageReceived += (topic, message) => replies.Add(topic + " " + message);
                Assert.True(app.Open("user", "secret"));
                // The + matches any serial and the # matches every topic below out, so the board's
                // reply under cust/SN7/out/... is received.
                app.Subscribe("cust/+/out/#");
                app.dest_username = "cust";
                app.dest_serialNumber = "SN7";

                // The board answers each command under its out topic.
                var board = new MQTTClient("board", "127.0.0.1", broker.Port) { dest_username = "cust", dest_serialNumber = "SN7" };
                // The board echoes each payload under its out topic; the expected reply topic
                // shows Send adds the cust/SN7 prefix from dest_username and dest_serialNumber.
                board.OnMessageReceived += (topic, message) => board.Send("out/pico/status/command", message);
                Assert.True(board.Open("user", "secret"));
                board.Subscribe("cust/SN7/in/#");

                // Subscriptions are not confirmed, so the command is repeated until one gets through.
                string reply = null;
                // At most 50 tries with a 100 ms wait each, about five seconds, before the assert
                // sees a null reply.
                for (int i = 0; i < 50 && reply == null; i++)
                {
                    Assert.True(MC1Api.RemoteConnectionMC1Command("0a 1b", app));
                    replies.TryTake(out reply, 100);
                }
                // The command hex text reaches the board wrapped as a JSON object with a single
                // "command" member.
                Assert.Equal("cust/SN7/out/pico/status/command {\"command\":\"0a 1b\"}", reply);

                app.Close();
                board.Close();
            }
        }

        [Fact]
        public async Task OverHttpTheCommandIsPostedToItsTopicPath()
        {
            int port = FreePort();
            using (var mc1 = new HttpListener())
            {
                mc1.Prefixes.Add($"http://127.0.0.1:{port}/");
                mc1.Start();
                // The request is awaited before the client runs, so the listener is ready when the
                // post arrives.
                var request = mc1.GetContextAsync();

                // The client call runs on its own task because it blocks until the listener
                // answers, which happens only after the await below.
                var sent = Task.Run(() => MC1Api.UpdateScoreboardEtnLength(8, new MC1HttpClient("127.0.0.1", port)));
                HttpListenerContext context = await request;
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.StatusCode = 200;
                context.Response.Close();

                Assert.True(await sent);
                Assert.Equal("/in/scoreboard/settings/etn_length", context.Request.Url.AbsolutePath);
                Assert.Equal("{\"length\":8}", body);
            }
        }

        [Fact]
        public void NineMemberNamesBindTheNineBoxesAndTheHistory()
        {
            var control = new LoopStatsUserControl();
            control.SetDataBindings(new LoopStatsTelemetry(), new[] { "LastSec", "LastPass", "LongestPass", "Cnt", "Max", "Min", "Index", "Sum", "FirstSec" });
            // With only nine names the history list still gets a DataSource, and each text box
            // gets exactly one binding.
            Assert.Single(control.Controls.Find("txtFirstSec", true)[0].DataBindings);
            Assert.NotNull(((ListBox)control.Controls.Find("lbxHistory", true)[0]).DataSource);
        }

        [Fact]
        public void ADeviceThatLeftTheNetworkIsDroppedWhereverItStood()
        {
            // Doubled braces are literal braces for string.Format, and {0} is the serial or the
            // member list.
            string device = "{{\"serial_number\":\"{0}\",\"platform\":\"pico\",\"name\":\"Board {0}\"}}";
            string message = "{{\"network\":[{{\"header\":{{\"tag\":\"T1\",\"revision\":1,\"num_devices\":2,\"game\":\"Soccer\",\"name\":\"Field\"}},\"members\":[{0}]}}]}}";
            var list = new NetworkList();
            list.ParseTopic(string.Format(message, string.Format(device, "SN1") + "," + string.Format(device, "SN2")));
            // SN2 moves from second to first place and SN1 is gone; only SN2 must remain. The
            // header's num_devices still says 2, so the members list decides.
            list.ParseTopic(string.Format(message, string.Format(device, "SN2")));
            Assert.Equal("SN2", Assert.Single(list.Networks[0].Devices).SerialNumber);
            // An empty members list clears every device of the network.
            list.ParseTopic(string.Format(message, ""));
            Assert.Empty(list.Networks[0].Devices);
        }

        [Fact]
        public void WifiSettingsComeBackFromTheirBytesAsSet()
        {
            // The Pico expansion's wifi settings, as the wifi page writes them and reads them back.
            Type type = typeof(DownloadForm).GetNestedType("AT_WIFI_SETTINGS", BindingFlags.NonPublic);
            // Passing true lets Activator use a non-public constructor of the nested type.
            object settings = Activator.CreateInstance(type, true);
            // The passphrase is 42 characters long.
            string passphrase = "a long WPA passphrase of forty-two letters";
            // Setting a longer ssid before the shorter one means any leftover characters from the
            // first value would show up after the round trip.
            type.GetProperty("ssid").SetValue(settings, "A much longer stadium name");
            type.GetProperty("ssid").SetValue(settings, "Stadium");
            type.GetProperty("pwd").SetValue(settings, passphrase);
            type.GetField("scan_mode").SetValue(settings, (byte)1);
            type.GetField("pmf").SetValue(settings, (byte)2);
            byte[] bytes = (byte[])type.GetMethod("to_bytes").Invoke(settings, null);
            object back = type.GetMethod("from_bytes").Invoke(null, new object[] { bytes });

            Assert.Equal("Stadium", type.GetProperty("ssid").GetValue(back));
            Assert.Equal(passphrase, type.GetProperty("pwd").GetValue(back));
            Assert.Equal((byte)1, type.GetField("scan_mode").GetValue(back));
            Assert.Equal((byte)2, type.GetField("pmf").GetValue(back));
        }

        /// <summary>
        /// Port 0 makes the OS choose a free loopback port; the listener is released so the caller
        /// can bind that port.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Debian's mosquitto on a free loopback port, with a password file and no anonymous access.
        /// </summary>
        class Mosquitto : IDisposable
        {
            readonly Process process;
            /// <summary>
            /// A fresh folder per broker holds its password and config files, so parallel brokers
            /// do not share files.
            /// </summary>
            readonly string dir = Path.Combine(Path.GetTempPath(), "ixreno-mqtt-" + Guid.NewGuid().ToString("N"));
            public readonly int Port;

            public Mosquitto(string user, string password)
            {
                Port = FreePort();
                Directory.CreateDirectory(dir);
                string passwd = Path.Combine(dir, "passwd");
                // -b takes the password from the command line and -c creates the file with this
                // one user; the call waits so the file exists before the broker starts.
                Process.Start(new ProcessStartInfo("mosquitto_passwd", $"-b -c {passwd} {user} {password}") { UseShellExecute = false }).WaitForExit();
                string conf = Path.Combine(dir, "mosquitto.conf");
                // The broker listens only on the loopback port, refuses clients without
                // credentials and writes no log.
                File.WriteAllText(conf, $"listener {Port} 127.0.0.1\nallow_anonymous false\npassword_file {passwd}\nlog_dest none\n");
                process = Process.Start(new ProcessStartInfo(File.Exists("/usr/sbin/mosquitto") ? "/usr/sbin/mosquitto" : "mosquitto", "-c " + conf) { UseShellExecute = false });

                // Polls up to 50 times, 100 ms apart, until the port accepts a TCP connection. If
                // it never does, the broker is killed and the constructor throws.
                for (int i = 0; i < 50; i++)
                {
                    try { using (new TcpClient("127.0.0.1", Port)) return; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                process.Kill();
                throw new Exception("mosquitto did not start");
            }

            /// <summary>
            /// Kills the broker and waits for it to exit before deleting the folder its files live
            /// in.
            /// </summary>
            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }
}
