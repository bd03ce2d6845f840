/*
 * Checks that an index file written by one upload can be read back by the next one, which then
 * deletes the files it lists. It also checks that the health browser's timer tick moves a pending
 * file request on when the upload status is already error, canceled or complete. The browser's
 * private state is set and read by reflection, and the tick is called directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class SystemHealthTests
    {
        [Fact]
        public void TheNextUploadFindsAndDeletesTheFilesOfTheLastOne()
        {
            IndexFile index = new IndexFile("1.0", "17/05/2024 09:00:00", "Demo Location", "0123456789");
            index.AddHealthFile(new HealthFile("ERRLOG.TXT"));
            index.AddHealthFile(new HealthFile("STATS.CSV"));
            index.Write();

            // The last upload is rebuilt only from the index's path, as the next upload would find
            // it.
            IndexFile last = new IndexFile(index.PathName);
            Assert.True(last.IsValid());
            Assert.Equal(2, last.HealthFiles.Count);
            // The entries come back in the order they were added, so entry 1 is STATS.CSV.
            HealthFile stats = (HealthFile)last.HealthFiles[1];
            Assert.Equal("STATS.CSV", stats.NetworkFileName);
            Assert.Equal(((HealthFile)index.HealthFiles[1]).PathName, stats.PathName);
            Assert.True(File.Exists(stats.PathName));

            last.DeleteAllFiles();
            Assert.False(File.Exists(stats.PathName));
            Assert.False(File.Exists(index.PathName));
        }

        [Theory]
        [InlineData("error", "REQUEST_FILE_FAILED")]
        [InlineData("canceled", "REQUEST_FILE_CANCELLED")]
        [InlineData("complete", "REQUEST_FILE")]
        public void AFileThatEndsBeforeAnyByteIsReadEndsItsStep(string flag, string next)
        {
            var status = new LogFileUploadStatus();
            // Every flag starts false, and progress is 0, so no byte has been read.
            string json = "{\"state\":0,\"serial_number\":\"SN7\",\"file_name\":\"ERRLOG.TXT\",\"progress\":0,\"complete\":false,\"canceled\":false,\"error\":false}";
            // Only the flag under test becomes true; for example, "error":false is rewritten as
            // "error":true.
            status.ParseJSONString(json.Replace("\"" + flag + "\":false", "\"" + flag + "\":true"));
            var browser = new SystemHealthBrowser(null, new List<NetworkDevice>(), status, new LogFileListStatus());
            FieldInfo state = typeof(SystemHealthBrowser).GetField("operationState", BindingFlags.Instance | BindingFlags.NonPublic);
            // The state's enum type is taken from the field, so the value is parsed from its name.
            state.SetValue(browser, Enum.Parse(state.FieldType, "REQUEST_FILE_PENDING"));
            // The tick is called directly as an event handler, with a null sender.
            StartTests.Call(browser, "operationTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(next, state.GetValue(browser).ToString());
        }
    }
}
