using System.IO;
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

            IndexFile last = new IndexFile(index.PathName);
            Assert.True(last.IsValid());
            Assert.Equal(2, last.HealthFiles.Count);
            HealthFile stats = (HealthFile)last.HealthFiles[1];
            Assert.Equal("STATS.CSV", stats.NetworkFileName);
            Assert.Equal(((HealthFile)index.HealthFiles[1]).PathName, stats.PathName);
            Assert.True(File.Exists(stats.PathName));

            last.DeleteAllFiles();
            Assert.False(File.Exists(stats.PathName));
            Assert.False(File.Exists(index.PathName));
        }
    }
}
