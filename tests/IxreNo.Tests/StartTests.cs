/*
 * Runs the download form's start-up on its own STA thread and checks that only the Update tab is
 * left and that File > Exit ends the message loop. Field and Call reach private members by
 * reflection, and SystemHealthTests also uses Call. Tests in the assembly run one at a time.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxreNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxreNo.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads a private instance field by its exact name and casts it to T; a wrong name makes
        /// GetField return null, so GetValue throws.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        // Calls a private method of owner, such as a form's event handler.
        internal static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        [Fact]
        public void LoadLeavesTheUpdatePageAloneAndFileExitEndsTheProgram()
        {
            string[] pages = null;
            Exception failure = null;
            // Windows Forms needs its own STA thread with a message loop, so Application.Run
            // cannot block the test thread.
            Thread ui = new Thread(() =>
            {
                try
                {
                    FenvedorModel.loadModelLists();
                    DownloadForm form = new DownloadForm(LoaderAccess.InHouse);
                    // The tab titles are read in Shown, after Load has run, and Exit is then
                    // clicked so that Application.Run returns.
                    form.Shown += (s, e) =>
                    {
                        TabControl tabs = Field<TabControl>(form, "tabUpdates");
                        pages = new string[tabs.TabCount];
                        for (int i = 0; i < pages.Length; i++) pages[i] = tabs.TabPages[i].Text;
                        Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                    };
                    Application.Run(form);
                }
                catch (Exception ex)
                {
                    // An exception on this thread would not fail the test by itself, so it is kept
                    // and checked after Join.
                    failure = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            // Join returns false after 60 seconds if Exit did not close the form.
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "File > Exit did not end the message loop");
            Assert.Null(failure);
            Assert.Equal(new[] { "Update" }, pages);
        }
    }
}
