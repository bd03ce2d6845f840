using System;
using System.Linq;

namespace IxreNo
{
    /// <summary>
    /// One remote board and the status it publishes under "{customer}/{serial}/out/...".
    /// </summary>
    class FenvedorMqttBoard
    {
        public string serialNumber;
        MC1Status mc1 = new MC1Status();
        ScoreboardStatus scoreboard = new ScoreboardStatus();
        NetworkStatus network = new NetworkStatus();

        public string SerialNumber { get { return serialNumber; } }
        public MC1Status MC1 { get { return mc1; } }
        public ScoreboardStatus Scoreboard { get { return scoreboard; } }
        public NetworkStatus Network { get { return network; } }

        public FenvedorMqttBoard(string serialNumber)
        {
            this.serialNumber = serialNumber;
        }

        /// <summary>
        /// topicList is the topic after "{customer}/{serial}/": "out", the part of the board
        /// ("st_scoreboard", "pico" for the MC1, "network"), "status" and the key that the part's own
        /// ParseTopic switches on, e.g. out/st_scoreboard/status/uptime. Other topics are ignored.
        /// A payload that does not parse is dropped; the models keep what they had.
        /// </summary>
        public void ParseTopic(string[] topicList, string message)
        {
            if (topicList.Length < 4 || topicList[0] != "out" || topicList[2] != "status")
                return;
            string[] keys = topicList.Skip(3).ToArray();
            try
            {
                switch (topicList[1])
                {
                    case "st_scoreboard":
                        scoreboard.ParseTopic(keys, message);
                        break;
                    case "pico":
                        mc1.ParseTopic(keys, message);
                        break;
                    case "network":
                        network.ParseTopic(keys, message);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
