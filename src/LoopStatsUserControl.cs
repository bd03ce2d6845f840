using System;
using System.Windows.Forms;

namespace IxreNo
{
    internal partial class LoopStatsUserControl : UserControl
    {
        public LoopStatsUserControl()
        {
            InitializeComponent();
        }

        private void SetControlDataBindings(Control control, string propertyName, object source, string dataMember)
        {
            // Clearing first lets this run again on the same control, since adding a second
            // binding for the same property would throw.
            control.DataBindings.Clear();
            // True enables formatting, so numeric members show as text in the box.
            control.DataBindings.Add(propertyName, source, dataMember, true);
        }
        /// <summary>
        /// Binds the nine text boxes, in this fixed order, to members of obj: last second, last
        /// pass, longest pass, count, max, min, index, sum, first sec. If fewer than nine names are
        /// passed, nothing is rebound and the old bindings stay.
        /// </summary>
        public void SetDataBindings(LoopStatsTelemetry obj, string[] dataMembers)
        {
            if (dataMembers.Length < 9)
            {
                return;
            }

            SetControlDataBindings(txtLastSecond, "Text", obj, dataMembers[0]);
            SetControlDataBindings(txtLastPass, "Text", obj, dataMembers[1]);
            SetControlDataBindings(txtLongestPass, "Text", obj, dataMembers[2]);
            SetControlDataBindings(txtCount, "Text", obj, dataMembers[3]);
            SetControlDataBindings(txtMax, "Text", obj, dataMembers[4]);
            SetControlDataBindings(txtMin, "Text", obj, dataMembers[5]);
            SetControlDataBindings(txtIndex, "Text", obj, dataMembers[6]);
            SetControlDataBindings(txtSum, "Text", obj, dataMembers[7]);
            SetControlDataBindings(txtFirstSec, "Text", obj, dataMembers[8]);
            lbxHistory.DataSource = obj.Hist;


        }

        private void txtLastSecond_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
