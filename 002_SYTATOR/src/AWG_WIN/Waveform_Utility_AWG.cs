/*
 * Each text box and check box is exposed as a typed property, so the caller sets values before
 * ShowDialog and reads them after it returns OK. Unsigned values are written with ToString("X") as
 * uppercase hexadecimal without prefix and parsed back in base 16, while Code round-trips in
 * decimal. OK_Click checks every numeric box against its Tag before the button's DialogResult
 * closes the form, so the getters are only assured to convert after an OK result.
 */
using System;
using System.Windows.Forms;

namespace AWG_WIN
{
    /// <summary>
    /// The AWG "save as" dialog: the caller fills it with the current waveform's file name, name,
    /// code, lengths, markers and (for codes with a list) its parameter grid WF, and on OK reads
    /// back what the user kept or changed. Numbers are hexadecimal, the code decimal.
    /// </summary>
    public partial class Waveform_Utility_AWG : Form
    {
        public Waveform_Utility_AWG()
        {
            // Besides building the controls, this sets the Tag strings that OK_Click uses to pick
            // each box's parser.
            InitializeComponent();
        }

        public string FileName
        {
            get { return _FileName.Text; }
            set { _FileName.Text = value; }
        }

        public string WaveformName
        {
            get { return _WaveformName.Text; }
            set { _WaveformName.Text = value; }
        }

        public int Code
        {
            // Empty or non-numeric text throws FormatException here, so reading this before the
            // dialog closes with OK can throw.
            get { return Convert.ToInt32(_Code.Text); }
            set { _Code.Text = value.ToString(); }
        }

        public UInt32 DataLength
        {
            // For example, a setter value of 4096 shows as "1000", and the getter parses "1000" in
            // base 16 back to 4096; text above FFFFFFFF throws OverflowException.
            get { return Convert.ToUInt32(_DataLength.Text, 16); }
            set { _DataLength.Text = value.ToString("X"); }
        }

        public UInt32 Delay
        {
            get { return Convert.ToUInt32(_Delay.Text, 16); }
            set { _Delay.Text = value.ToString("X"); }
        }

        public UInt32 MemoryDepth
        {
            get { return Convert.ToUInt32(_MemoryDepth.Text, 16); }
            set { _MemoryDepth.Text = value.ToString("X"); }
        }

        public UInt32 Marker1_Start
        {
            get { return Convert.ToUInt32(_Marker1_Start.Text, 16); }
            set { _Marker1_Start.Text = value.ToString("X"); }
        }

        public UInt32 Marker1_Width
        {
            get { return Convert.ToUInt32(_Marker1_Width.Text, 16); }
            set { _Marker1_Width.Text = value.ToString("X"); }
        }

        public Boolean Marker1_Enabled
        {
            get { return _Marker1_Enabled.Checked; }
            set { _Marker1_Enabled.Checked = value; }
        }

        public Boolean Marker1_Polarity
        {
            get { return _Marker1_Polarity.Checked; }
            set { _Marker1_Polarity.Checked = value; }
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

        public UInt32 Marker3_Start
        {
            get { return Convert.ToUInt32(_Marker3_Start.Text, 16); }
            set { _Marker3_Start.Text = value.ToString("X"); }
        }

        public UInt32 Marker3_Width
        {
            get { return Convert.ToUInt32(_Marker3_Width.Text, 16); }
            set { _Marker3_Width.Text = value.ToString("X"); }
        }

        public Boolean Marker3_Enabled
        {
            get { return _Marker3_Enabled.Checked; }
            set { _Marker3_Enabled.Checked = value; }
        }

        public Boolean Marker3_Polarity
        {
            get { return _Marker3_Polarity.Checked; }
            set { _Marker3_Polarity.Checked = value; }
        }

        /// <summary>
        /// A number that does not parse keeps the dialog open with a message, so the caller only
        /// ever reads back values that convert.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // Only boxes listed here are checked, so a numeric box left out of this array could
            // still make its getter throw after OK.
            TextBox[] numbers = { _Code, _DataLength, _Delay, _MemoryDepth, _Marker1_Start, _Marker1_Width, _Marker2_Start, _Marker2_Width, _Marker3_Start, _Marker3_Width };
            foreach (TextBox tb in numbers)
            {
                try
                {
                    // The converted values are thrown away; only whether the conversion throws
                    // matters, using the same base the matching getter uses.
                    if (tb.Tag.ToString() == "dec") Convert.ToInt32(tb.Text);
                    else if (tb.Tag.ToString() == "hex32") Convert.ToUInt32(tb.Text, 16);
                    else Convert.ToUInt64(tb.Text, 16);
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid Number " + tb.Text);
                    // The OK button's DialogResult would otherwise close the form; setting None
                    // keeps it open, and the return stops at the first bad box so only one message
                    // appears.
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }
    }
}
