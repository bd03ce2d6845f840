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

        T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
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
            Field<RadioButton>(form, "rdoScoreboard").PerformClick();
            Assert.Equal(2, Field<int>(form, "deviceIndex"));

            Field<RadioButton>(form, "rdoDataOut").Checked = true;
            Assert.Equal(8, Field<int>(form, "deviceIndex"));
            Field<RadioButton>(form, "rdoPicoExpansion").Checked = true;
            Assert.Equal(9, Field<int>(form, "deviceIndex"));
        }

        [Fact]
        public void EspUpdateSettingsAreSavedForTheEsp32Update()
        {
            Properties.Settings.Default.ESP32UpdateSSID = "";
            Answer<ESPUpdateSettingsPopup>(popup =>
            {
                Field<TextBox>(popup, "txtEspUsername").Text = "Stadium";
                Field<TextBox>(popup, "txtEspPassword").Text = "secret";
                Field<Button>(popup, "btnSave").PerformClick();
            });
            Field<ToolStripMenuItem>(form, "toolStripESPUpdateSettings").PerformClick();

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
                    Field<TextBox>(login, "txtEmail").Text = "tech@example.com";
                    Field<TextBox>(login, "txtPassword").Text = "secret";
                    Field<Button>(login, "btnOK").PerformClick();
                });
                Field<ToolStripMenuItem>(form, "loginToolStripMenuItem").PerformClick();

                Assert.Equal("Logged In", Field<ToolStripStatusLabel>(form, "toolStripStatusLoggedIn").Text);
                Assert.True(Field<GroupBox>(form, "grpSearchOrderNumber").Enabled);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
