using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    // What Load removes from sight (the other pages, the Tools menu) is still joined in the form.
    public sealed class HiddenPagesTests : IDisposable
    {
        readonly DownloadForm form;

        public HiddenPagesTests()
        {
            FenvedorModel.loadModelLists();
            form = new DownloadForm(LoaderAccess.InHouse);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        // Answers the dialog of type T that the next click opens, from inside its modal loop.
        static void Answer<T>(Action<T> answer) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                Application.Idle -= idle;
                answer(dialog);
            };
            Application.Idle += idle;
        }

        [Fact]
        public void DataOutAndPicoExpansionBecomeTheCalveriaSlotThatIsDownloaded()
        {
            StartTests.Field<RadioButton>(form, "rdoScoreboard").PerformClick();
            Assert.Equal(2, StartTests.Field<int>(form, "deviceIndex"));

            StartTests.Field<RadioButton>(form, "rdoDataOut").Checked = true;
            Assert.Equal(8, StartTests.Field<int>(form, "deviceIndex"));
            StartTests.Field<RadioButton>(form, "rdoPicoExpansion").Checked = true;
            Assert.Equal(9, StartTests.Field<int>(form, "deviceIndex"));
        }

        [Fact]
        public void EspUpdateSettingsAreSavedForTheEsp32Update()
        {
            Properties.Settings.Default.ESP32UpdateSSID = "";
            Answer<ESPUpdateSettingsPopup>(popup =>
            {
                StartTests.Field<TextBox>(popup, "txtEspUsername").Text = "Stadium";
                StartTests.Field<TextBox>(popup, "txtEspPassword").Text = "secret";
                StartTests.Field<Button>(popup, "btnSave").PerformClick();
            });
            StartTests.Field<ToolStripMenuItem>(form, "toolStripESPUpdateSettings").PerformClick();

            Assert.Equal("Stadium", Properties.Settings.Default.ESP32UpdateSSID);
            Assert.Equal("secret", Properties.Settings.Default.ESP32UpdatePWD);
        }

        [Fact]
        public void ToolsLoginLogsInAndOpensTheOrderSearch()
        {
            HttpListener server = OrderImportTests.StartOrderServer();
            try
            {
                Answer<LoginForm>(login =>
                {
                    StartTests.Field<TextBox>(login, "txtEmail").Text = "tech@example.com";
                    StartTests.Field<TextBox>(login, "txtPassword").Text = "secret";
                    StartTests.Field<Button>(login, "btnOK").PerformClick();
                });
                StartTests.Field<ToolStripMenuItem>(form, "loginToolStripMenuItem").PerformClick();

                Assert.Equal("Logged In", StartTests.Field<ToolStripStatusLabel>(form, "toolStripStatusLoggedIn").Text);
                Assert.True(StartTests.Field<GroupBox>(form, "grpSearchOrderNumber").Enabled);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ReadingAServerLogFileWithNoneSelectedReadsNothing()
        {
            StartTests.Call(StartTests.Field<Button>(form, "btnRemoteMonitoringLogFileRead"), "OnClick", EventArgs.Empty);

            Assert.Equal("", StartTests.Field<TextBox>(form, "txtRemoteMonitoringLogFileData").Text);
        }

        [Fact]
        public void CancellingTheNetworkWizardLeavesTheFormUsable()
        {
            var customer = new FenvedorMqttClient("cust");
            customer.AddBoard("SN7");
            typeof(DownloadForm).GetField("SelectedBoard", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, customer.GetBoard("SN7"));
            Answer<NetworkWizardPopup>(wizard => wizard.Close());
            StartTests.Call(form, "btnRemoteMonitoringNetworkWizard_Click", null, EventArgs.Empty);

            Assert.True(form.Enabled);
        }

        [Fact]
        public void DeletingWithNoRemoteFileSelectedKeepsTheFiles()
        {
            var files = StartTests.Field<System.ComponentModel.BindingList<MessageFile>>(form, "file_id_list");
            files.Add(new MessageFile { name = "GAME1" });
            StartTests.Field<ListBox>(form, "lstRemoteFiles").SelectedIndex = -1;
            StartTests.Call(form, "deleteSelectedMessageFile");

            Assert.Single(files);
        }

        [Fact]
        public void ClearEmptiesTheMqttUserGrid()
        {
            StartTests.Field<BindingSource>(form, "mqttUserClientBindingSource").Add(new MqttUserClient(32));
            StartTests.Call(form, "btnClearMqtt_Click", null, EventArgs.Empty);

            Assert.Equal(0, StartTests.Field<BindingSource>(form, "mqttUserClientBindingSource").Count);
        }
    }
}
