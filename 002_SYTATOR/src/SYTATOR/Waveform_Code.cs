using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// The waveform-code chooser: the caller assigns each offered code with its style name, calls
    /// ini to list them, picks the entry shown first with DefaultWaveform, and on OK reads the
    /// chosen code.
    /// </summary>
    public partial class Waveform_Code : Form
    {
        private List<int> __codes = new List<int>();
        private List<string> __styles = new List<string>();

        public Waveform_Code()
        {
            InitializeComponent();
        }

        public void assign_waveform(int code, string style)
        {
            __codes.Add(code);
            __styles.Add(style);
        }

        /// <summary>
        /// Lists the assigned codes in the order they were assigned.
        /// </summary>
        public void ini()
        {
            _WaveformList.Items.Clear();
            for (int i = 0; i < __codes.Count; i++)
                _WaveformList.Items.Add(__codes[i].ToString() + ": " + __styles[i]);
        }

        /// <summary>
        /// Selects the i-th listed entry.
        /// </summary>
        public void DefaultWaveform(int i)
        {
            _WaveformList.SelectedIndex = i;
        }

        /// <summary>
        /// The code of the selected entry.
        /// </summary>
        public int code
        {
            get { return __codes[_WaveformList.SelectedIndex]; }
        }

        private void WaveformList_DoubleClick(object sender, EventArgs e)
        {
            if (_WaveformList.SelectedIndex < 0) return;
            DialogResult = DialogResult.OK;
        }
    }
}
