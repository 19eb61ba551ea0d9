/*
 * Pushes three marker filter settings (enable, wanted count and repetition) from a user control to
 * device. Each write-only property stores its value in device and then updates its control, and
 * the control's events feed edited values back through the same property. ini does not read
 * device; it forces enable on, count 1 and repetition 0, so device must be assigned first.
 */
using System;
using System.Windows.Forms;

namespace SYTATOR
{
    public partial class Marker_Filter : UserControl
    {
        public Common_API device;

        /// <summary>
        /// Re-entrancy guard: while a setter runs, any nested setter call returns at once. For
        /// example, setting Checked in Marker_Filter_Enable can raise CheckedChanged, and that
        /// handler's call back into the setter is dropped.
        /// </summary>
        bool Freeze = false;

        /// <summary>
        /// When true, ini shows a message box after each of its three steps.
        /// </summary>
        public bool Debug = false;

        public Marker_Filter()
        {
            InitializeComponent();

        }

        public void ini()
        {
            Marker_Filter_Enable = true;
            if(Debug) MessageBox.Show("Marker Filter ini - 1");

            Marker_Count = 1;
            if(Debug) MessageBox.Show("Marker Filter ini - 2");

            Marker_Repetition = 0;
            if(Debug) MessageBox.Show("Marker Filter ini - 3");
        }

        bool Marker_Filter_Enable
        {
            set
            {
                if (Freeze) return; Freeze = true;
                device.marker_filter_enable = value;
                _Marker_Filter_Enable.Checked = value;
                Freeze = false;

            }
        }

        private void _Marker_Filter_Enable_CheckedChanged(object sender, EventArgs e)
        {
            Marker_Filter_Enable = _Marker_Filter_Enable.Checked;
        }

        ushort Marker_Count
        {
            set
            {
                if (Freeze) return; Freeze = true;
                device.marker_filter_count = value;
                _Marker_Filter_Count.Text = value.ToString();
                Freeze = false;

            }
        }

        private void _Marker_Filter_Count_KeyDown(object sender, KeyEventArgs e)
        {
            // The Leave handler ignores its arguments, so nulls are passed.
            if (e.KeyCode == Keys.Return)
                _Marker_Filter_Count_Leave(null, null);
        }

        /// <summary>
        /// Text that is not a whole number from 0 to 65535 is ignored silently, so device keeps its
        /// old value while the box keeps the typed text.
        /// </summary>
        private void _Marker_Filter_Count_Leave(object sender, EventArgs e)
        {
            try
            {
                Marker_Count = Convert.ToUInt16(_Marker_Filter_Count.Text);
            }
            catch (Exception)
            {
            }
            
        }

        ushort Marker_Repetition
        {
            set
            {
                if (Freeze) return; Freeze = true;
                device.marker_filter_repetition = value;
                _Marker_Filter_Repetition.Text = value.ToString();
                Freeze = false;

            }
        }

        private void _Marker_Filter_Repetition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                _Marker_Filter_Repetition_Leave(null, null);
        }

        private void _Marker_Filter_Repetition_Leave(object sender, EventArgs e)
        {
            try
            {
                Marker_Repetition = Convert.ToUInt16(_Marker_Filter_Repetition.Text);
            }
            catch (Exception)
            {
            }
        }


    }
}
