/*
 * Edits the waveform scaling, inverse SINC filter, windowing and time domain truncation settings
 * held in the awg object, with one control for each setting. ini copies the current awg values
 * into the controls through the property setters, and each setter writes the value back to awg and
 * reformats its box. After that, edits reach awg through event handlers. Text boxes are applied on
 * Leave or Return through Text_Changed, and check boxes and radio buttons on CheckedChanged. awg
 * must be assigned before ini or any handler runs.
 */
using System;
using System.Windows.Forms;

namespace AWG_WIN
{
    public partial class ISINC : Form
    {
        public SYTATOR.AWG.AWG_API awg;

        /// <summary>
        /// Set while a property setter rewrites its text box; Text_Changed returns at once while it
        /// is true.
        /// </summary>
        bool Freeze=false;

        public ISINC()
        {
            Freeze = false;
            InitializeComponent();
        }

        /// <summary>
        /// Setting the check boxes and radio buttons here raises their CheckedChanged handlers
        /// whenever their state changes, so those handlers write the same values back to awg. A
        /// window code other than the three listed checks Rectangular. If that changes the button's
        /// state, _Window_Change then stores RECTANGULAR in awg.
        /// </summary>
        public void ini()
        {
            Full_Scale = awg.wv_full_scale;
            Scaling_Factor = awg.wv_scaling_factor;
            G_isinc = awg.isinc_scaling_factor;
            F_isinc = awg.isinc_freq_scaling_factor;
            _Filter_isinc_on.Checked = awg.isinc_on;
            _TDT_Enable.Checked = awg.tdt_enable;
            TDT_Start = awg.tdt_start;
            TDT_Width = awg.tdt_width;
            switch (awg.window)
            {
                case (byte) SYTATOR.AWG.AWG_API.WindowSelect.BLACKMAN: _Blackman.Checked = true; break;
                case (byte) SYTATOR.AWG.AWG_API.WindowSelect.HANNING: _Hanning.Checked = true; break;
                case (byte) SYTATOR.AWG.AWG_API.WindowSelect.HAMMING: _Hamming.Checked = true; break;
                default: _Rectangular.Checked = true; break;
            }
        }

        public Int16 Full_Scale
        {
            // The getter parses the box's current text, not awg, so invalid text shows a message
            // and reads as 0.
            get { return My_Convert_Int((_Full_Scale.Text)); }
            set 
            {
                // The value goes to awg first, and then the box shows it in the form ToString
                // produces.
                Freeze = true;
                awg.wv_full_scale = value;
                _Full_Scale.Text = value.ToString();
                Freeze = false;
            }
        }

        public Double Scaling_Factor
        {
            get { return My_Convert_Double((_Scaling_Factor.Text)); }
            set
            {
                Freeze = true;
                awg.wv_scaling_factor = value;
                _Scaling_Factor.Text = value.ToString();
                Freeze = false;
            }
        }

        public Double G_isinc
        {
            get { return My_Convert_Double((_G_isinc.Text)); }
            set
            {
                Freeze = true;
                awg.isinc_scaling_factor = value;
                _G_isinc.Text = value.ToString();
                Freeze = false;
            }
        }

        public Double F_isinc
        {
            get
            { 
                return My_Convert_Double((_F_isinc.Text));
                }

            set
            {
                Freeze = true;
                awg.isinc_freq_scaling_factor = value;
                _F_isinc.Text = value.ToString();
                Freeze = false;
            }
        }

        private void Text_Changed(object sender, EventArgs e)
        {
            if (Freeze) return;
            // Dispatch goes by the Name strings set in the designer, so renaming a control without
            // updating these literals stops its edits from reaching awg. Each branch parses the
            // text and passes it to the property setter, which stores it and rewrites the box. For
            // example, "1f" typed in _TDT_Start becomes 31 in awg and shows as "1F".
            TextBox box = (TextBox)sender;
            if (box.Name.Equals("_Full_Scale"))
            {
                Full_Scale = My_Convert_Int(box.Text);
            } else
            if (box.Name.Equals("_Scaling_Factor"))
            {
                Scaling_Factor = My_Convert_Double(box.Text);
            } else
            if (box.Name.Equals("_F_isinc"))
            {
                F_isinc = My_Convert_Double(box.Text);
            } else
            if(box.Name.Equals("_G_isinc"))
            {
                G_isinc = My_Convert_Double(box.Text);
            } else
            if (box.Name.Equals("_TDT_Start"))
            {
                TDT_Start = My_Convert_Hex(box.Text);
            } else
            if (box.Name.Equals("_TDT_Width"))
            {
                TDT_Width = My_Convert_Hex(box.Text);
            }


            
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            // Return applies the entry at once; otherwise a box is applied only when focus leaves
            // it.
            if (e.KeyCode == Keys.Return)
                Text_Changed(sender, e);
        }

        /// <summary>
        /// Each of the three converters shows a message on any parse failure, such as bad format,
        /// empty text or a value out of range, and returns 0, so 0 is what the caller stores. Hex
        /// input is limited to 0 through FFFF by the UInt16 parse, although the TDT properties are
        /// UInt32.
        /// </summary>
        private UInt16 My_Convert_Hex(String text)
        {
            UInt16 d = 0;
            try
            {
                d = Convert.ToUInt16(text, 16);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Hex. Number");
            }
            return d;
            
        }

        /// <summary>
        /// Parses a decimal Int16 from -32768 to 32767; "40000" fails and yields 0.
        /// </summary>
        private Int16 My_Convert_Int(String text)
        {
            Int16 d = 0;
            try
            {
                d = Convert.ToInt16(text);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Integer Number");
            }
            return d;
        }

        private Double My_Convert_Double(String text)
        {
            Double d = 0.0;
            try
            {
                d = Convert.ToDouble(text);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Real Number");
            }
            return d;
        }

        private void Filter_isinc_on(object sender, EventArgs e)
        {
            awg.isinc_on = _Filter_isinc_on.Checked;
        }


        /// <summary>
        /// Reads all four buttons instead of the sender, so the stored code is the same whichever
        /// button raised the event. With none checked it falls back to RECTANGULAR.
        /// </summary>
        private void _Window_Change(object sender, EventArgs e)
        {
            if (_Rectangular.Checked)
                awg.window = (byte) SYTATOR.AWG.AWG_API.WindowSelect.RECTANGULAR;
            else
                if (_Blackman.Checked)
                    awg.window = (byte) SYTATOR.AWG.AWG_API.WindowSelect.BLACKMAN;
                else
                    if (_Hanning.Checked)
                        awg.window = (byte) SYTATOR.AWG.AWG_API.WindowSelect.HANNING;
                    else
                        if (_Hamming.Checked)
                            awg.window = (byte) SYTATOR.AWG.AWG_API.WindowSelect.HAMMING;
                        else
                            awg.window = (byte) SYTATOR.AWG.AWG_API.WindowSelect.RECTANGULAR;
        }

        private void _TDT_Enable_CheckedChanged(object sender, EventArgs e)
        {
            awg.tdt_enable = _TDT_Enable.Checked;
        }

        UInt32 TDT_Start
        {
            get { return My_Convert_Hex((_TDT_Start.Text)); }
            set
            {
                Freeze = true;
                awg.tdt_start = value;
                // Shown as uppercase hex without a prefix, which the hex parse accepts when the
                // box is edited again.
                _TDT_Start.Text = value.ToString("X");
                Freeze = false;
            }
        }

        UInt32 TDT_Width
        {
            get { return My_Convert_Hex((_TDT_Width.Text)); }
            set
            {
                Freeze = true;
                awg.tdt_width = value;
                _TDT_Width.Text = value.ToString("X");
                Freeze = false;
            }
        }

    }
}
