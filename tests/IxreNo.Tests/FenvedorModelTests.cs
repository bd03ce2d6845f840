using System.Collections.Generic;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class FenvedorModelTests
    {
        class SentMessages : IRemoteConnection
        {
            public List<string> sent = new List<string>();
            public bool IsOpen() { return true; }
            public bool Send(string topic, string message) { sent.Add(topic + " " + message); return true; }
            public void Close() { }
            public bool Open(string username, string password) { return true; }
        }

        [Fact]
        public void ModelIsSentOnlyWhenItBelongsToTheChosenProductLine()
        {
            FenvedorModel.loadModelLists();
            SentMessages conn = new SentMessages();

            Assert.True(MC1Api.UpdateScoreboardModel("Standard Gas", "DYNAMIC", conn));
            Assert.True(MC1Api.UpdateScoreboardModel("Sporable", "3314", conn));
            Assert.False(MC1Api.UpdateScoreboardModel("Sporable", "DYNAMIC", conn));
            Assert.False(MC1Api.UpdateScoreboardModel("Fenvedor", "3314", conn));
            Assert.Equal(new List<string> {
                "in/scoreboard/settings/scoreboard_model {\"model\":\"DYNAMIC\",\"platform\":\"Standard Gas\"}",
                "in/scoreboard/settings/scoreboard_model {\"model\":\"3314\",\"platform\":\"Sporable\"}" }, conn.sent);
        }
    }
}
