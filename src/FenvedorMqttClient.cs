using System.ComponentModel;
using System.Linq;

namespace IxreNo
{
    /// <summary>
    /// A customer's boards, found from the topics they publish ("{customerId}/{serial}/out/#").
    /// </summary>
    class FenvedorMqttClient
    {
        string customerId;
        BindingList<FenvedorMqttBoard> boards = new BindingList<FenvedorMqttBoard>();

        public string CustomerId { get { return customerId; } }
        // A BindingList, so boards found later show up in the bound combo box.
        public BindingList<FenvedorMqttBoard> Boards { get { return boards; } }

        public FenvedorMqttClient(string customerId)
        {
            this.customerId = customerId;
        }

        public bool HasBoard(string serialNumber)
        {
            return GetBoard(serialNumber) != null;
        }

        public void AddBoard(string serialNumber)
        {
            boards.Add(new FenvedorMqttBoard(serialNumber));
        }

        public FenvedorMqttBoard GetBoard(string serialNumber)
        {
            return boards.FirstOrDefault(board => board.serialNumber == serialNumber);
        }
    }
}
