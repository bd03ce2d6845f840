using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    // The Update page as Program joins it, against the stand-in scoreboard (stubs/device/run-device.sh) on a
    // /dev/ttyUSB<n> link that the port search tries first. Its log tells which platforms got a download.
    public sealed class UpdatePageTests : IDisposable
    {
        static readonly string Repo = FindRepo(AppDomain.CurrentDomain.BaseDirectory);
        readonly string link = Enumerable.Range(7, 3).Select(n => "/dev/ttyUSB" + n).First(p => !File.Exists(p));
        DownloadForm form;

        static string FindRepo(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "stubs", "device")) ? dir : FindRepo(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        string Log => File.ReadAllText("/tmp/ixreno-device-" + Path.GetFileName(link) + "/scoreboard.log");

        void RunDevice(string args)
        {
            Process.Start(new ProcessStartInfo("bash", Path.Combine(Repo, "stubs/device/run-device.sh") + " " + args + " --link " + link)
                { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
        }

        void Start(string deviceOptions)
        {
            // UpdatePaths names ./firmware/*.hex; the working directory is the tests' output folder.
            Directory.CreateDirectory("firmware");
            foreach (string hex in Directory.GetFiles(Path.Combine(Repo, "stubs/firmware")))
                File.Copy(hex, Path.Combine("firmware", Path.GetFileName(hex)), true);
            RunDevice("start " + deviceOptions);
            Assert.True(File.Exists(link), Log);
            Properties.Settings.Default.CommPort = link;

            FenvedorModel.loadModelLists();
            form = new DownloadForm(LoaderAccess.InHouse);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                Field<SerialPortConnection>("connection")?.Close();
                form.Dispose();
            }
            RunDevice("stop");
        }

        T Field<T>(string name)
        {
            return (T)typeof(DownloadForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        string Status => Field<Label>("lblStatusMessageSemtech").Text;

        // Clicks a button and runs the message loop until the job enables the button (or the one it names) again at its end.
        // PerformClick clicks only a button on sight, and Load removes the other pages: the click goes through OnClick.
        void Click(string button, int seconds, string enabledAtEnd = null)
        {
            StartTests.Call(Field<Button>(button), "OnClick", EventArgs.Empty);
            Stopwatch clock = Stopwatch.StartNew();
            while (!Field<Button>(enabledAtEnd ?? button).Enabled)
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, button + " did not finish; status: " + Status + "\n" + Log);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        string Versions()
        {
            Click("btnVersionsSemtech", 60);
            Label[,] device = Field<Label[,]>("lblDeviceVersionsSemtech"), file = Field<Label[,]>("lblFileVersionsSemtech");
            return string.Join(" ", Enumerable.Range(0, 10).Select(i => file[0, i].Text + "/" + device[0, i].Text));
        }

        void DownloadAll(string endStatus)
        {
            Click("btnDownloadAllFirmwareSemtech", 120);
            Assert.Equal(endStatus, Status);
        }

        // The stand-in's log as "platform[!error code]" per started download, and "reset".
        string Downloads()
        {
            return string.Join(" ", Regex.Matches(Log, @"start download: platform (\d+).* -> (\d+)|reset: ").Cast<Match>()
                .Select(m => m.Value.StartsWith("reset") ? "reset" : m.Groups[1].Value + (m.Groups[2].Value == "0" ? "" : "!" + m.Groups[2].Value)));
        }

        [Fact]
        public void VersionsShowsTheFileAndDeviceVersionOfEverySlot()
        {
            Start("");

            // Slots: ETN, Digits, ST radio, scoreboard, keyboard, keypad USB, MHH, data out, Pico, boot block
            // (the boot list's first entry, digits boot); the stand-in holds none of ETN, Digits, data out, Pico.
            Assert.Equal("/Invalid /Invalid v1.15/v1.10 v3.12/v3.05 v2.07/v2.01 v1.30/v1.25 v2.21/v2.15 /Invalid /Invalid /Invalid",
                         Versions());
            Assert.True(Field<ProgressBar>("pgrVersionsSemtech").Visible);   // the bar that showed the check's progress
        }

        [Fact]
        public void DownloadAllBringsTheAttachedDeviceFirstThenTheOthersInSlotOrderThenTheBootBlocks()
        {
            Start("");

            DownloadAll("Updates Complete");

            Assert.Equal("138 reset 137 139 140 141 74 75 76 77", Downloads());
            Assert.Equal("/Invalid /Invalid v1.15/v1.15 v3.12/v3.12 v2.07/v2.07 v1.30/v1.30 v2.21/v2.21 /Invalid /Invalid /Invalid",
                         Versions());
            Assert.EndsWith("version query -> 138 STScoreboard v3.12, 74 STScoreboardBoot v1.04, 137 STRadio v1.15, 139 STKeyboard v2.07, " +
                            "75 STKeyboardBoot v1.03, 140 STKeypadUSB v1.30, 76 STKeypadUSBBoot v1.02, 141 STMHH v2.21, 77 STMHHBoot v1.06",
                            Log.Split('\n').Last(l => l.Contains("version query")));
        }

        [Fact]
        public void ConvertFindsTheDeviceAndLooksForTheOtherPlatformsApplication()
        {
            Start("");

            // The ST scoreboard converts to a Scoreboard, whose file (the Calveria page's) is not set.
            Click("btnConvert", 60, "btnDownloadAllFirmwareSemtech");
            Assert.Equal("Device app code(s) cannot found for Scoreboard", Status);
        }

        [Fact]
        public void DownloadAllSkipsOnlyWhatTheDeviceHasNewer()
        {
            // Newer than the files: the attached scoreboard (so no reset), the keyboard and the keypad's boot block;
            // equal to the files: the keypad and the keyboard's boot block; the rest older.
            Start("--version 138=9.00 --version 139=9.00 --version 76=9.00 --version 140=1.30 --version 75=1.03");

            DownloadAll("Updates Complete");

            Assert.Equal("137 140 141 74 75 77", Downloads());
        }

        [Fact]
        public void PlatformsTheDeviceDoesNotHoldAreTriedAndABootBlockErrorEndsTheRun()
        {
            // Only the scoreboard's own blocks: every other platform has no valid version, so each is tried and
            // answered INVALID_DEVICE_ID. An application's error lets the run go on; the first boot block's ends it.
            Start("--others= --version 138=9.00");

            DownloadAll("Error downloading boot code firmware");

            Assert.Equal("137!1 139!1 140!1 141!1 74 75!1", Downloads());
        }
    }
}
