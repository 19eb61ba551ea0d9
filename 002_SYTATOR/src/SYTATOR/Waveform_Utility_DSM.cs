using System;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// The DSM "save as" dialog: the caller fills it with the current waveform's file name, name,
    /// code, chirp codes, lengths, reset times and marker, and on OK reads back what the user kept
    /// or changed. Numbers are hexadecimal, the code decimal.
    /// </summary>
    public partial class Waveform_Utility_DSM : Form
    {
        public Waveform_Utility_DSM()
        {
            InitializeComponent();
            // The caller does not hand a memory depth; it starts at the 1 M the AWG panel hands
            // its own dialog.
            MemoryDepth = 1024 * 1024;
        }

        /// <summary>Handed back with the waveform extension DSMX.save_WF gives a name that lacks it.</summary>
        public string FileName
        {
            get { return _FileName.Text.EndsWith(".wfd") ? _FileName.Text : _FileName.Text + ".wfd"; }
            set { _FileName.Text = value; }
        }

        public string WaveformName
        {
            get { return _WaveformName.Text; }
            set { _WaveformName.Text = value; }
        }

        public int Code
        {
            get { return Convert.ToInt32(_Code.Text); }
            set { _Code.Text = value.ToString(); }
        }

        public UInt64 Chirp1
        {
            get { return Convert.ToUInt64(_Chirp1.Text, 16); }
            set { _Chirp1.Text = value.ToString("X"); }
        }

        public UInt64 Chirp2
        {
            get { return Convert.ToUInt64(_Chirp2.Text, 16); }
            set { _Chirp2.Text = value.ToString("X"); }
        }

        public UInt64 Chirp3
        {
            get { return Convert.ToUInt64(_Chirp3.Text, 16); }
            set { _Chirp3.Text = value.ToString("X"); }
        }

        public UInt64 Length
        {
            get { return Convert.ToUInt64(_Length.Text, 16); }
            set { _Length.Text = value.ToString("X"); }
        }

        public UInt64 Delay
        {
            get { return Convert.ToUInt64(_Delay.Text, 16); }
            set { _Delay.Text = value.ToString("X"); }
        }

        public UInt64 MemoryDepth
        {
            get { return Convert.ToUInt64(_MemoryDepth.Text, 16); }
            set { _MemoryDepth.Text = value.ToString("X"); }
        }

        public UInt32 RESET_T1
        {
            get { return Convert.ToUInt32(_RESET_T1.Text, 16); }
            set { _RESET_T1.Text = value.ToString("X"); }
        }

        public UInt32 RESET_T2
        {
            get { return Convert.ToUInt32(_RESET_T2.Text, 16); }
            set { _RESET_T2.Text = value.ToString("X"); }
        }

        public UInt32 RESET_T3
        {
            get { return Convert.ToUInt32(_RESET_T3.Text, 16); }
            set { _RESET_T3.Text = value.ToString("X"); }
        }

        public UInt32 Marker2_Start
        {
            get { return Convert.ToUInt32(_Marker2_Start.Text, 16); }
            set { _Marker2_Start.Text = value.ToString("X"); }
        }

        public UInt32 Marker2_Width
        {
            get { return Convert.ToUInt32(_Marker2_Width.Text, 16); }
            set { _Marker2_Width.Text = value.ToString("X"); }
        }

        public Boolean Marker2_Enabled
        {
            get { return _Marker2_Enabled.Checked; }
            set { _Marker2_Enabled.Checked = value; }
        }

        public Boolean Marker2_Polarity
        {
            get { return _Marker2_Polarity.Checked; }
            set { _Marker2_Polarity.Checked = value; }
        }

        /// <summary>
        /// A number that does not parse keeps the dialog open with a message, so the caller only
        /// ever reads back values that convert.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            TextBox[] numbers = { _Code, _Chirp1, _Chirp2, _Chirp3, _Length, _Delay, _MemoryDepth, _RESET_T1, _RESET_T2, _RESET_T3, _Marker2_Start, _Marker2_Width };
            foreach (TextBox tb in numbers)
            {
                try
                {
                    if (tb.Tag.ToString() == "dec") Convert.ToInt32(tb.Text);
                    else if (tb.Tag.ToString() == "hex32") Convert.ToUInt32(tb.Text, 16);
                    else Convert.ToUInt64(tb.Text, 16);
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid Number " + tb.Text);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }
    }
}
