using System.Collections.Generic;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Creates a network or edits one: its name, game and member devices. UpdateResult is the
    /// request body for MC1Api.CreateNetwork / EditNetworkOptions.
    /// </summary>
    internal partial class NetworkWizardPopup : Form
    {
        private NetworkOptions options;

        public NetworkWizardPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the page from details; the devices offered are the ones found by device discovery
        /// plus the network's own members, which start checked.
        /// </summary>
        public void SetMode(bool edit, NetworkDetails details, List<NetworkDevice> devices, NetworkOptions options)
        {
            this.options = options;
            this.Text = edit ? "Edit Network" : "Create Network";
            txtName.Text = details.Name.Value;
            cboGame.SelectedItem = details.Game.Value;
            clbDevices.Items.Clear();
            foreach (NetworkDevice member in details.Devices)
            {
                clbDevices.Items.Add(member, true);
            }
            foreach (NetworkDevice device in devices)
            {
                if (!details.Devices.Exists(member => member.SerialNumber == device.SerialNumber))
                {
                    clbDevices.Items.Add(device, false);
                }
            }
        }

        /// <summary>
        /// The changed network options of the chosen game (NetworkOptions.serialize) with "name",
        /// "game" and "members" (serial_number, platform, name of each checked device).
        /// </summary>
        public Dictionary<string, object> UpdateResult
        {
            get
            {
                Dictionary<string, object> result = options.serialize(cboGame.Text) ?? new Dictionary<string, object>();
                List<Dictionary<string, object>> members = new List<Dictionary<string, object>>();
                foreach (NetworkDevice device in clbDevices.CheckedItems)
                {
                    members.Add(new Dictionary<string, object> { { "serial_number", device.SerialNumber }, { "platform", device.Platform }, { "name", device.DeviceName } });
                }
                result["name"] = txtName.Text;
                result["game"] = cboGame.Text;
                result["members"] = members;
                return result;
            }
        }
    }
}
