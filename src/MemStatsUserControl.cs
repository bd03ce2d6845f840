/*
 * Displays five memory counters of a MemStats object by binding the Text of five text boxes to
 * member names the caller supplies.
 */
using System.Windows.Forms;

namespace IxreNo
{
    internal partial class MemStatsUserControl : UserControl
    {
        public MemStatsUserControl()
        {
            InitializeComponent();
        }

        private void SetControlDataBindings(Control control, string propertyName, object source, string dataMember)
        {
            // Clearing first lets SetDataBindings be called again, for example with a new MemStats
            // object; Windows Forms throws when a second binding is added for the same property.
            control.DataBindings.Clear();
            control.DataBindings.Add(propertyName, source, dataMember, true);
        }

        public void SetDataBindings(MemStats obj, string[] dataMembers)
        {
            // With fewer than five names every existing binding stays unchanged. The names map in
            // order to heap size, free space, minimum free space, get-buffer calls and
            // release-buffer calls.
            if (dataMembers.Length < 5)
                return;
            this.SetControlDataBindings(this.txtHeapSize, "Text", obj, dataMembers[0]);
            this.SetControlDataBindings(this.txtFreeSpace, "Text", obj, dataMembers[1]);
            this.SetControlDataBindings(this.txtMinFreeSpace, "Text", obj, dataMembers[2]);
            this.SetControlDataBindings(this.txtGetBufCalls, "Text", obj, dataMembers[3]);
            this.SetControlDataBindings(this.txtReleaseBufCalls, "Text", obj, dataMembers[4]);
        }
    }
}
