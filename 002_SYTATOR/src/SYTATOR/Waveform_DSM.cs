/*
 * Edits one waveform's parameters for a DSM device: chirp frequency words, delay, data length,
 * sweep time, marker and phase-reset timings. Each property parses its text box and writes the
 * value through to `device`, so the `device` object holds the state that download, save and
 * dump_parameter read. The combo box lists the device's saved waveform files, and selecting one
 * runs update_WF, which copies the device's values back into the boxes. ini must run after
 * `device` and the delegates are assigned, because it reads device fields and, through the list
 * refresh, calls MemoryStop, Talk, enable_save and disable_save. The shared Freeze flag makes the
 * Leave and Return handlers skip their write-back while code is filling the boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FW_Installer_API;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace SYTATOR
{
    public partial class Waveform_DSM : UserControl
    {

        /// <summary>
        /// Only builds the controls; everything that needs `device` or the delegates waits for ini.
        /// </summary>
        public Waveform_DSM()
        {
            InitializeComponent();
        }

        private CurrentWaveform current_waveform = new CurrentWaveform();
        /// <summary>
        /// InitializeComponent runs in the constructor and assigns this field again, so after
        /// construction it holds the instance created there. It is not in Controls until
        /// UserPageControl(true) adds it.
        /// </summary>
        public UserPageControl user_page_control = new UserPageControl();
        /// <summary>
        /// The switches compare device codes with USER_DEFINE (256) and SINGLE_PAGE (255). Codes
        /// 253 and 254 take the SINGLE_PAGE branch, and every other code takes the default chirp
        /// branch.
        /// </summary>
        private enum WAVEFORM_STYLE { USER_DEFINE = 256, SINGLE_PAGE = 255, LINEAR = 1, TRIANGLE = 2 };

        #region "_Flag_" 
        /// <summary>
        /// Invoked before a download and before another waveform is loaded. It must be assigned by
        /// then, because invoking a null delegate throws.
        /// </summary>
        public EventHandler MemoryStop;
        /// <summary>
        /// While set, the code-parsing handlers return the old value and dds_reset_by_memory
        /// ignores writes. The WaveformCode setter and the Reset_T setters leave it false when they
        /// finish.
        /// </summary>
        private bool Freeze = false;
        private bool Debug = false;
        /// <summary>
        /// True while the user-define group box is in Controls. The WaveformCode setter uses it to
        /// remove that box when a non-user-define code is chosen.
        /// </summary>
        private bool NeedToRemove = false;
        /// <summary>
        /// True while single_page_control is shown. It is set only for codes 253, 254 and 255.
        /// </summary>
        private bool NeedToRemove_Single_Page_Control = false;
        #endregion

        #region "Public Parameter"
        /// <summary>
        /// The cap the DataLength setter clamps to. The WaveformCode setter switches it between 64
        /// * 1024 for single-page codes and DATA_LENGTH_MAX_DEFAULT for all other codes.
        /// </summary>
        public ulong DATA_LENGTH_MAX = 0x70000;
        public ulong DATA_LENGTH_MAX_DEFAULT = 0x70000;
        public RichTextBox FunctionConsole;
        public TabControl _TB;
        public Void_String_Delegate Talk;
        public Void_String_Delegate Command;
        /// <summary>
        /// Called on every read of ClockFrequency and Clock, so the current clock is used each time
        /// a frequency or sweep time is converted.
        /// </summary>
        public Double_Void_Delegate get_clock_frequency;
        /// <summary>
        /// The denominator in every conversion between a frequency word and Hz.
        /// </summary>
        public UInt64_Void_Delegate get_full_frequency_word;
        public Void_Void_Delegate disable_save;
        public Void_Void_Delegate enable_save;
        public Void_Void_Delegate disable_GUI;
        public Void_Void_Delegate enable_GUI;
        /// <summary>
        /// Takes device.progress values during a download. The value must stay inside the bar's
        /// Minimum..Maximum range, or WinForms throws.
        /// </summary>
        public ToolStripProgressBar _StatusProgress;
        #endregion

        #region "Private Parameter"
        /// <summary>
        /// Every parameter property reads or writes this object, so it must be set before ini or
        /// any handler runs.
        /// </summary>
        public SYTATOR.DSM.DSMX device;
        /// <summary>
        /// Created in ini. Its groupBox1 is placed at the chirp box's location so the two can take
        /// turns in the same spot.
        /// </summary>
        private UserDefineWF_DSM GB_UserDefine;
        public SinglePageControl single_page_control;
        /// <summary>
        /// Sample clocks per data-length unit, used by Sweep. For example, DataLength 0x1000 at a 1
        /// GHz clock gives 4096 * 8 * 1e9 / 1e9 = 32768 ns.
        /// </summary>
        private ushort Update_Cycle = 8;
        private int OldWF;
        #endregion

        /// <summary>
        /// The order matters: the marker defaults write to `device`, and GB_UserDefine must exist
        /// before the list refresh. The refresh loads the first waveform, and that load can add
        /// GB_UserDefine.groupBox1 or read its FileName.
        /// </summary>
        public void ini()
        {


            Marker2_Enabled = true;
            Marker2_Polarity = true;
            Marker2_Start = 0;
            Marker2_Width = 16;
            dds_reset_by_memory = true;

            GB_UserDefine = new UserDefineWF_DSM();
            GB_UserDefine.groupBox1.Location = _gb_LinearChirp.Location;
            GB_UserDefine.FileChanged = new Void_Void_Delegate(UserDefineFile_Changed);




            // The default data-length limit is the page size times the number of available pages,
            // and replaces the 0x70000 initial value before the first waveform's code takes it.
            DATA_LENGTH_MAX_DEFAULT = device.upage_size * (ulong)device.upage_available;

            // Setup_WaveformList sets SelectedIndex to 0, which fires SelectChirpingWaveform. The
            // first saved waveform is therefore loaded into the boxes here.
            Refresh_Waveform_File_Menu(null, null);
            user_page_control.ini();

            // Module id 0x3301 allows 15 user pages; every other module allows 7.
            switch (this.device.module_id)
            {
                case 0x3301:
                    user_page_control.maximum_user_page = 15;
                    break;
                default:
                    user_page_control.maximum_user_page = 7;
                    break;
            }

            // Starts on page 0 with the same device. The WaveformCode setter adds it to Controls
            // only for codes 253, 254 and 255.
            this.single_page_control = new SinglePageControl();
            this.single_page_control.Location = new System.Drawing.Point(230, 150);
            this.single_page_control.Name = "single_page_control";
            this.single_page_control.Size = new System.Drawing.Size(122, 110);
            this.single_page_control.TabIndex = 38;
            this.single_page_control.device = device;
            this.single_page_control.Page = 0;

            // Replaces the location set above and puts the control 5 pixels right of the chirp
            // box: X = 8 + 223 + 5 = 236, Y = 206.
            this.single_page_control.Location = new System.Drawing.Point(this._gb_LinearChirp.Location.X + this._gb_LinearChirp.Size.Width + 5, this._gb_LinearChirp.Location.Y);
            this.single_page_control.TabIndex = this._gb_LinearChirp.TabIndex;

            // Beside the phase-reset box, at (236, 316) with the designer's sizes.
            this.user_page_control.Location = new System.Drawing.Point(this._gb_PhaseReset.Location.X + this._gb_PhaseReset.Size.Width + 5, this._gb_PhaseReset.Location.Y);
            this.user_page_control.TabIndex = this._gb_LinearChirp.TabIndex;
        }

        /// <summary>
        /// Enables or disables the whole tab control given by the host. This is separate from this
        /// control's own Freeze flag.
        /// </summary>
        public void FreezeIO(bool freeze)
        {
            _TB.Enabled = !freeze;
        }

        private void Trigger_Click(object sender, EventArgs e)
        {
            device.trigger = true;
        }

        public double ClockFrequency { get { return get_clock_frequency(); } }
        /// <summary>
        /// Module 0x3900 samples at twice the clock; for example, a 1 GHz clock gives 2 GHz. Every
        /// conversion between a frequency word and Hz uses this value.
        /// </summary>
        public double SamplingFrequency { get { if (device.module_id == 0x3900) return 2 * ClockFrequency; else return ClockFrequency; } }
        public UInt64 FULL_FREQ_WORD { get { return get_full_frequency_word(); } }

        /// <summary>
        /// Download sequence: stop the memory, snapshot the parameters for tracking, start
        /// device.download on the worker, then poll the device's progress on the UI thread until it
        /// reaches 99 or the worker ends. The panels stay disabled while polling.
        /// </summary>
        public void DownLoadWaveform(object sender, EventArgs e)
        {
            while (backgroundWorker1.IsBusy) return;

            // Disabled before the memory stops, and enabled again only at the end of this method.
            disable_GUI();
            
            MemoryStop(sender, e);

            // Fill in waveform for Tracking
            current_waveform.current_page = single_page_control.Page;
            current_waveform.code = WaveformCode;
            current_waveform.delay = Delay;
            current_waveform.data_length = DataLength;
            current_waveform.chirp1 = Chirp1;
            current_waveform.chirp2 = Chirp2;
            current_waveform.chirp3 = Chirp3;
            current_waveform.marker_start = Marker2_Start;
            current_waveform.marker_width = Marker2_Width;
            current_waveform.reset_t1 = Reset_T1;
            current_waveform.reset_t2 = Reset_T2;
            current_waveform.reset_t3 = Reset_T3;

            // Clears any progress left from an earlier download before the worker starts, because
            // the polling loop below stops once progress reaches 99.
            device.progress = 0;
            System.Threading.Thread.Sleep(100);
            backgroundWorker1.RunWorkerAsync("!download");

            _StatusProgress.Value = 0;
            int progress = 0;
            // The loop ends on the progress the device reports, or when the worker has ended short
            // of 99, as a failed download does; DoEvents lets the worker's end come in.
            while (progress < 99 && backgroundWorker1.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
                device.update();
                progress = device.progress;
                _StatusProgress.Value = progress;
            }
            // The bar goes back to zero whether the download succeeded or failed.
            _StatusProgress.Value = 0;
            device.update();
            // The result is judged only by the device's final progress: anything under 99 is
            // reported as a failure.
            Talk(device.progress < 99 ? "Download failed" : "Download done");
            while (backgroundWorker1.IsBusy) Application.DoEvents();
            
            // For codes 253 to 255 the user page is left alone. Every other code assigns UserPage
            // to itself, which runs that property's setter again with the current page.
            switch (WaveformCode)
            {
                case 253:
                case 254:
                case (int)WAVEFORM_STYLE.SINGLE_PAGE:
                    break;
                default:
                    user_page_control.UserPage = user_page_control.UserPage;
                    break;
            }
            // Written only after the worker has ended, so the file records the parameters as they
            // were downloaded.
            dump_parameter();
            
            enable_GUI();
        }

        /// <summary>
        /// Shows the snapshot taken at the last download, not the values now in the boxes.
        /// </summary>
        public void tracking_waveform(object sender, EventArgs e)
        { 
            current_waveform.display();
        }

        /// <summary>
        /// Writes key=value lines to "&lt;module name&gt;_&lt;serial&gt;_download.dat", a relative
        /// path resolved against the current directory. FileMode.Create overwrites an earlier file
        /// of that name.
        /// </summary>
        public void dump_parameter()
        {
            string Waveform_data_Name = device.module_name_string + "_" + device.device_sn + "_download.dat";

            try
            {
                System.IO.StreamWriter Waveform_file = new System.IO.StreamWriter(new System.IO.FileStream(Waveform_data_Name, System.IO.FileMode.Create, System.IO.FileAccess.Write));

                // Word-derived frequencies below are word * SamplingFrequency / FULL_FREQ_WORD.
                // For example, with FULL_FREQ_WORD 0x100000000 and 1 GHz sampling, word 0x1000000
                // gives 1e9 / 256 = 3906250 Hz.
                Waveform_file.WriteLine("Clock_Frequency=" + ClockFrequency.ToString());
                Waveform_file.WriteLine("Waveform_Code=" + WaveformCode.ToString());
                Waveform_file.WriteLine("Delay=" + Delay.ToString());
                Waveform_file.WriteLine("Datalength(H)=" + DataLength.ToString("X"));
                Waveform_file.WriteLine("Marker_Position(H)=" + Marker2_Start.ToString("X"));
                Waveform_file.WriteLine("Marker_Width(H)=" + Marker2_Width.ToString("X"));
                Waveform_file.WriteLine("Frequency_Word_Start(H)=" + Chirp1.ToString("X"));
                Waveform_file.WriteLine("Frequency_Word_Stop(H)=" + Chirp2.ToString("X"));
                Waveform_file.WriteLine("Frequency_Word_Step(H)=" + Chirp3.ToString("X"));
                Waveform_file.WriteLine("Frequency_Start=" + (Chirp1 * SamplingFrequency / FULL_FREQ_WORD).ToString());
                Waveform_file.WriteLine("Frequency_Stop=" + (Chirp2 * SamplingFrequency / FULL_FREQ_WORD).ToString());
                Waveform_file.WriteLine("Frequency_Step=" + (Chirp3 * SamplingFrequency / FULL_FREQ_WORD).ToString());
                Waveform_file.WriteLine("Reset_T1(H)=" + Reset_T1.ToString("X"));
                Waveform_file.WriteLine("Reset_T2(H)=" + Reset_T2.ToString("X"));
                Waveform_file.WriteLine("Reset_T3(H)=" + Reset_T3.ToString("X"));
                Waveform_file.Close();
            }
            catch (Exception ex)
            {
                // Any failure to open or write the file shows this single message.
                MessageBox.Show("File Opening or Saving Error: Can Not Save " + Waveform_data_Name);
            }
        }

        #region Download Waveform

        public void update_user_page()
        {
            user_page_control.update_user_page();
        }


        /// <summary>
        /// Runs on a thread-pool thread. If device.download throws, BackgroundWorker captures the
        /// exception and ends, IsBusy turns false, and the polling loop reports a failure.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            device.download();
            e.Result = 1;
        }


        /// <summary>
        /// Parsed as decimal, unlike the hex boxes. Unparseable text shows a message and yields 0,
        /// so every read of this property can pop up a dialog.
        /// </summary>
        public int WaveformCode
        {
            get
            {
                try { return Convert.ToInt32(tb_WaveformCode.Text); }
                catch (Exception ex) { MessageBox.Show("Converting Error in Waveform Code"); }
                return 0;
            }
            set
            {
                int page_tag = 0;
                // Codes at or above 0x10000 carry a page number in the upper bits. Only the low 16
                // bits are the waveform code. Example: 0x300FF gives page_tag = 3 and code 0xFF, which
                // selects page (3 - 1) & 7 = 2. This is the inverse of save_chaeck_code_extra,
                // which adds (page + 1) << 16.
                if (value >= (1 << 16))
                {
                    page_tag = value >> 16;
                    value &= (1 << 16) - 1;
                }
                // Both the box and device.code receive only the low 16 bits, so a page tag never
                // reaches the device from here.
                tb_WaveformCode.Text = value.ToString();
                device.code = value;

                // Chooses which panel is shown and which data-length cap applies.
                switch (value)
	            {
                    case (int) WAVEFORM_STYLE.USER_DEFINE: // User Define Waveform
                        DATA_LENGTH_MAX = DATA_LENGTH_MAX_DEFAULT;
                        // 
                        // Remove Chirping Parameter
                        // 
                        this.Controls.Remove(this._gb_LinearChirp);

                        // 
                        // Add User Defined Menu
                        // 
                        this.Controls.Add(this.GB_UserDefine.groupBox1);
                        NeedToRemove = true;

                        if (NeedToRemove_Single_Page_Control)
                        {
                            this.SinglePageControl(false);
                            NeedToRemove_Single_Page_Control = false;
                        }
                        break;
                   case 253:
                   case 254:
                   case (int)WAVEFORM_STYLE.SINGLE_PAGE:
                        // Single-page codes cap the length at 0x10000. The cap takes effect on the
                        // next DataLength assignment, such as the one update_Else makes.
                        DATA_LENGTH_MAX = 64 * 1024;
                        this.Controls.Add(this._gb_LinearChirp);
                        this.SinglePageControl(true);

                        NeedToRemove_Single_Page_Control = true;

                        if (NeedToRemove)
                        {
                            this.Controls.Remove(this.GB_UserDefine.groupBox1);
                            NeedToRemove = false;
                        }
                        // page_tag == 0 means no page was encoded in the code, so the current page is
                        // kept.
                        if (page_tag != 0) single_page_control.Page = (UInt16)((page_tag - 1) & 0x7);
                        break;

                   default:
                        DATA_LENGTH_MAX = DATA_LENGTH_MAX_DEFAULT;
                        this.Controls.Add(this._gb_LinearChirp);


                        if (NeedToRemove)
                        {

                            this.Controls.Remove(this.GB_UserDefine.groupBox1);
                            NeedToRemove = false;
                        }

                        if (NeedToRemove_Single_Page_Control)
                        {
                            this.SinglePageControl(false);
                            NeedToRemove_Single_Page_Control = false;
                        }
                        break;
	            }
                // Cleared on every assignment, whichever branch ran.
                Freeze = false;
            }
        }

        /// <summary>
        /// Called through GB_UserDefine's FileChanged delegate. The device loads the file at the
        /// current sampling rate and returns a point count.
        /// </summary>
        private void UserDefineFile_Changed()
        {
            device.user_filename = GB_UserDefine.FileName;
            // NumberOfPoint gets the returned count unchanged, while the DataLength setter clamps
            // it to DATA_LENGTH_MAX.
            DataLength = GB_UserDefine.NumberOfPoint = device.user_define_file(GB_UserDefine.FileName, SamplingFrequency);
        }

        /// <summary>
        /// Runs when the box loses focus. An empty box is left alone without a message.
        /// </summary>
        private void WaveformCodeChanged(object sender, EventArgs e)
        {
            if (Freeze) return;
            else
            {
                try { WaveformCode = Convert.ToInt32(tb_WaveformCode.Text); }
                catch (Exception ex) { if (tb_WaveformCode.Text.Length != 0) MessageBox.Show("Invalid Number " + tb_WaveformCode.Text); }
            }
        }

        /// <summary>
        /// Returns unless the key is Return, so Enter applies the value without leaving the box.
        /// The other _KeyDown handlers use the same test.
        /// </summary>
        private void WaveformCodeChanged_KeyDown(object sender, KeyEventArgs e)
        {

            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;

            WaveformCodeChanged(sender, e);
        }
        #endregion

        #region "new way for playing waveform"

        /// <summary>
        /// Each entry reads "name (filename)". Save and SaveAs rebuild this string to select an
        /// entry by its Text.
        /// </summary>
        public void Setup_WaveformList()
        {
            _cmb_Waveform_File.Items.Clear();
            try
            {
                for (int i = 0; i < device.WF_number; i++)
                {
                    _cmb_Waveform_File.Items.Add(device.get_WF_name(i) + " (" + device.get_WF_filename(i) + ")");
                }
                // With zero waveforms this index is out of range and throws, so only the message
                // is shown. Otherwise the change from -1 to 0 fires SelectChirpingWaveform.
                _cmb_Waveform_File.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Setup Waveform List");
            }
        }

        /// <summary>
        /// device.update_WF loads the stored parameters into `device`. WaveformCode is set first,
        /// so the panel and the length cap match the code before any other value is shown.
        /// </summary>
        public void update_WF(int i)
        {
            device.update_WF(i);
            // A stored code with a page tag, such as 0x300FF, selects page 2 here and leaves
            // device.code at 0xFF.
            WaveformCode = device.code;

            if (WaveformCode == (int)WAVEFORM_STYLE.USER_DEFINE)
            {
                GB_UserDefine.FileName = device.user_filename;
            }
            else
            {
                update_ChirpParameter();
                update_ChirpParameter_Freq();
            }

            // These boxes are set through Text, which fires no Leave event, so the device values
            // are not written back.
            _Reset_T1.Text = device.RESET_T1.ToString("X");
            _Reset_T2.Text = device.RESET_T2.ToString("X");
            _Reset_T3.Text = device.RESET_T3.ToString("X");
            update_Marker();
            update_Else();
        }

        /// <summary>
        /// Setting DataLength clamps it to the cap chosen above and writes the clamped value back
        /// to device.data_length. The second WaveformCode set sees the already masked code, so
        /// page_tag is 0 and the page is kept.
        /// </summary>
        private void update_Else()
        {
            DataLength = device.data_length;
            WaveformCode = device.code;
            Delay = device.delay;
        }

        /// <summary>
        /// Unchecks every item in the owner's drop-down, then checks the clicked one, so exactly
        /// one item stays checked.
        /// </summary>
        private void MenuWf_ChildClick(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menu; //MenuItem
                ToolStripMenuItem owner; //ToplevelMenuItem
                menu = (ToolStripMenuItem)sender;
                owner = (ToolStripMenuItem)menu.OwnerItem;

                foreach (var item in owner.DropDownItems)
                {
                    ToolStripMenuItem cmi = (ToolStripMenuItem)item;
                    if (cmi != null) cmi.Checked = false;
                }

                menu.Checked = true;
            }
        }
        

        public void ini_CnxtMenuWf()
        {
        }

       


        /// <summary>
        /// Only codes 253 to 255 are changed. Page + 1 is used so that page 0 still leaves a
        /// nonzero tag; for example, code 255 on page 2 becomes 255 + (3 &lt;&lt; 16) = 0x300FF.
        /// </summary>
        public void save_chaeck_code_extra()
        {
            int page = 0;
            switch (device.code)
            {
                
                case 253:
                case 254:
                case (int)WAVEFORM_STYLE.SINGLE_PAGE:
                    page = single_page_control.Page;
                    device.code += (page + 1) << 16; // This field indicate the Page that user want to save. Let software to overide device.code
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// After saving, the list refresh selects the first entry. Setting Text to the saved
        /// entry's string then selects and reloads that entry.
        /// </summary>
        public void Save_Waveform_File(object sender, EventArgs e)
        {
            save_chaeck_code_extra();
            device.save_WF();
            int i = GetCurrentWF();
            if (i < 0) return;
            else
            {
                Refresh_Waveform_File_Menu(sender, e);
                _cmb_Waveform_File.Text = device.get_WF_name(i) + " (" + device.get_WF_filename(i) + ")";
                return;
            }

        }

        /// <summary>
        /// The dialog starts from the current values and file names. Only on OK are its values
        /// copied into `device` and saved, and the dialog is disposed in every case.
        /// </summary>
        public void SaveAs_Waveform_File(object sender, EventArgs e)
        {
            Waveform_Utility_DSM ws_utility = new Waveform_Utility_DSM();

            try
            {
                int i = GetCurrentWF();
                if (i < 0) return;

                ws_utility.Code = WaveformCode;
                ws_utility.Chirp1 = Chirp1;
                ws_utility.Chirp2 = Chirp2;
                ws_utility.Chirp3 = Chirp3;
                ws_utility.Delay = Delay;
                ws_utility.Marker2_Start = Marker2_Start;
                ws_utility.Marker2_Width = Marker2_Width;
                ws_utility.Marker2_Enabled = Marker2_Enabled;
                ws_utility.Marker2_Polarity = Marker2_Polarity;
                ws_utility.Length = DataLength;

                ws_utility.FileName = device.get_WF_filename(i);
                ws_utility.WaveformName = device.get_WF_name(i);

                ws_utility.RESET_T1 = device.RESET_T1;
                ws_utility.RESET_T2 = device.RESET_T2;
                ws_utility.RESET_T3 = device.RESET_T3;

                if (ws_utility.ShowDialog() == DialogResult.OK)
                {
                    device.code = ws_utility.Code;
                    device.marker2_enabled = ws_utility.Marker2_Enabled;
                    device.marker2_polarity = ws_utility.Marker2_Polarity;
                    device.marker2_start = ws_utility.Marker2_Start;
                    device.marker2_width = ws_utility.Marker2_Width;
                    device.chirp1 = ws_utility.Chirp1;
                    device.chirp2 = ws_utility.Chirp2;
                    device.chirp3 = ws_utility.Chirp3;
                    device.RESET_T1 = ws_utility.RESET_T1;
                    device.RESET_T2 = ws_utility.RESET_T2;
                    device.RESET_T3 = ws_utility.RESET_T3;
                    device.delay = (UInt32)ws_utility.Delay;
                    device.data_length = (UInt32)ws_utility.Length;
                    device.memory_depth = (UInt32)ws_utility.MemoryDepth;
                    device.WF_filename = ws_utility.FileName;
                    device.WF_name = ws_utility.WaveformName;
                    // Adds the page tag after the dialog's code has been copied, so a single-page
                    // code saved from the dialog also records the selected page.
                    save_chaeck_code_extra();
                    device.save_WF();
                    Refresh_Waveform_File_Menu(sender, e);
                    _cmb_Waveform_File.Text = ws_utility.WaveformName + " (" + ws_utility.FileName + ")";
                }
            }
            finally
            {
                if (ws_utility != null) ws_utility.Dispose();
            }
        }
        #endregion

        #region "Waveform Function"
        
        /// <summary>
        /// Returns -1 and shows a message when nothing is selected. Every caller returns on a
        /// negative index.
        /// </summary>
        public int GetCurrentWF()
        {            
            int j = _cmb_Waveform_File.SelectedIndex;
            if (j < 0)
            {
                MessageBox.Show("No waveform selected!!");
            }
            return j;
        }

        // Menu selected waveform
        private void SelectChirpingWaveform(object sender, EventArgs e)
        {
            // Setting SelectedIndex from code also lands here, including during a list refresh.
            int j = GetCurrentWF();
            if (j < 0) return;
            
            MemoryStop(sender, e);

            FunctionConsole.Text = "";
            update_WF(j);
            // During a refresh this runs before Refresh_Waveform_File_Menu calls disable_save, so
            // save ends up disabled after a refresh.
            enable_save();

            OldWF = j;
        }

        private void cmb_WaveformKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                Delete_Waveform_File(sender, e);
            }
        }

        /// <summary>
        /// After a confirmed delete, the refresh reselects and loads the first remaining waveform.
        /// </summary>
        public void Delete_Waveform_File(object sender, EventArgs e)
        {
            int i = GetCurrentWF();
            if (i < 0) return;
            if (MessageBox.Show("You are about to delete the Waveform " + device.get_WF_name(i), "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                device.delete_WF(i);
                Refresh_Waveform_File_Menu(sender, e);
            }
            return;
        }

        public void Refresh_Waveform_File_Menu(Object sender, EventArgs e)
        {
            try
            {
                // Any exception from re-reading the files or rebuilding the list ends in the one
                // message below.
                device.manager_refresh();
                Setup_WaveformList();

                Talk("Waveform files refreshed done");
                disable_save();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Refreshing Waveform");
            }
        }
        #endregion


        #region "Chirping Waveform Parameter"

        /// <summary>
        /// Writes only the device field. Callers redisplay the boxes afterwards through
        /// update_ChirpParameter and update_ChirpParameter_Freq.
        /// </summary>
        public UInt64 Chirp1
        {
            get
            {
                return device.chirp1;
            }
            set
            {
                device.chirp1 = value;
            }
        }

        public UInt64 Chirp2
        {
            get
            {
                return device.chirp2;
            }
            set
            {
                device.chirp2 = value;
            }
        }

        public UInt64 Chirp3
        {
            get
            {
                return device.chirp3;
            }
            set
            {
                device.chirp3 = value;
            }
        }

        /// <summary>
        /// Saves and restores Freeze, so a call made while frozen leaves it frozen.
        /// </summary>
        public void update_ChirpParameter()
        {
            bool freeze_old = Freeze;
            Freeze = true;

            tb_ChirpStartCode.Text = Chirp1.ToString("X");
            tb_ChirpStopCode.Text = Chirp2.ToString("X");
            tb_ChirpStepCode.Text = Chirp3.ToString("X");

            Freeze = freeze_old;
        }

        public void update_ChirpParameter_Freq()
        {
            bool freeze_old = Freeze;
            Freeze = true;

            // Hz = SamplingFrequency * word / FULL_FREQ_WORD. FreqChanged applies the inverse when
            // the user types Hz.
            tb_ChirpStartFreq.Text = Module_Control_Common_Utilities.FreqFormat(SamplingFrequency * Chirp1 / FULL_FREQ_WORD);
            tb_ChirpStopFreq.Text = Module_Control_Common_Utilities.FreqFormat(SamplingFrequency * Chirp2 / FULL_FREQ_WORD);
            tb_ChirpStepFreq.Text = Module_Control_Common_Utilities.FreqFormat(SamplingFrequency * Chirp3 / FULL_FREQ_WORD);

            Freeze = freeze_old;
        }

        /// <summary>
        /// Parses a hex frequency word from the box. When Freeze is set, or the text does not
        /// parse, the previous value is returned unchanged, so bad input never alters the device.
        /// The index argument is not read.
        /// </summary>
        private UInt64 FreqCodeChanged(TextBox box, UInt64 value, int index)
        {
            if (Freeze) return value;
            else
            {
                // Convert.ToInt64 with base 16 reads 16 hex digits as two's complement.
                // "FFFFFFFFFFFFFFEF" gives -17, and the cast turns it back into
                // 0xFFFFFFFFFFFFFFEF, so the whole 64-bit range can be entered.
                try { value = (UInt64)Convert.ToInt64(box.Text, 16); }
                catch (Exception ex) { if (box.Text.Length != 0) MessageBox.Show("Invalid Number " + box.Text); }
                return value;
            }
        }

        /// <summary>
        /// Converts typed Hz to a word and truncates it. For example, with FULL_FREQ_WORD
        /// 0x100000000 and 1 GHz sampling, 10 MHz gives 42949672.96, stored as 0x28F5C28. Bad text
        /// keeps the old word.
        /// </summary>
        private UInt64 FreqChanged(TextBox box, UInt64 value, int index)
        {
            if (Freeze) return value;
            else
            {
                try { value = (UInt64)(FULL_FREQ_WORD * (Convert.ToDouble(box.Text) / SamplingFrequency)); }
                catch (Exception ex) { if (box.Text.Length != 0) MessageBox.Show("Invalid Number " + box.Text); }
                return value;
            }
        }

        /// <summary>
        /// Both redisplays run even after bad input, so the box shows the old word again in
        /// uppercase hex, and the Hz box follows the word.
        /// </summary>
        private void StartFreqCodeChanged(object sender, EventArgs e)
        {
            Chirp1 = FreqCodeChanged(tb_ChirpStartCode, Chirp1, 1);
            update_ChirpParameter();
            update_ChirpParameter_Freq();
        }

        private void StartFreqCodeChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            StartFreqCodeChanged(sender, e);
        }

        private void StopFreqCodeChanged(object sender, EventArgs e)
        {
            Chirp2 = FreqCodeChanged(tb_ChirpStopCode, Chirp2, 2);
            update_ChirpParameter();
            update_ChirpParameter_Freq();
        }

        private void StopFreqCodeChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            StopFreqCodeChanged(sender, e);
        }

        private void StepFreqCodeChanged(object sender, EventArgs e)
        {
            Chirp3 = FreqCodeChanged(tb_ChirpStepCode, Chirp3, 3);
            update_ChirpParameter();
            update_ChirpParameter_Freq();
        }

        private void StepFreqCodeChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            StepFreqCodeChanged(sender, e);
        }

        private void StartFreqChanged(object sender, EventArgs e)
        {
            Chirp1 = FreqChanged(tb_ChirpStartFreq, Chirp1, 1);
            update_ChirpParameter();
            update_ChirpParameter_Freq();
        }

        private void StartFreqChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            StartFreqChanged(sender, e);
        }

        private void StopFreqChanged(object sender, EventArgs e)
        {
            Chirp2 = FreqChanged(tb_ChirpStopFreq, Chirp2, 2);
            update_ChirpParameter();
            update_ChirpParameter_Freq();
        }

        private void StopFreqChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            StopFreqChanged(sender, e);
        }

        private void StepFreqChanged(object sender, EventArgs e)
        {
            Chirp3 = FreqChanged(tb_ChirpStepFreq, Chirp3, 3);
            update_ChirpParameter();
            update_ChirpParameter_Freq();
        }

        private void StepFreqCodeAuto(object sender, EventArgs e)
        {
            UInt64 step = 0;
            // Usable steps for an automatic step word: the data length minus one, less the samples
            // held by RESET_T2 and RESET_T3. Example: DataLength 0x1000, T2 = 0x10, T3 = 0x10
            // gives 4095 - 32 = 4063. If T2 + T3 passes DataLength - 1 the unsigned subtraction
            // wraps; if it equals it, no steps are left: a message, and the step stays.
            UInt64 length = DataLength - 1 - (Reset_T2 + Reset_T3);
            try
            {
                // Example: start 0x1000000, stop 0x10000000, 4063 steps gives 0xF000000 / 4063 =
                // 61939 = 0xF1F3.
                if (Chirp2 > Chirp1)
                    step = (Chirp2 - Chirp1) / (length);
                else if (Chirp2 < Chirp1)
                {
                    // A falling chirp stores the 64-bit ones' complement of the magnitude; for
                    // example, 0x10 becomes 0xFFFFFFFFFFFFFFEF. For magnitudes below 2^32,
                    // DataLengthAuto recovers the magnitude from the low 32 bits.
                    step = ~((Chirp1 - Chirp2) / (length));
                }
                else step = 0;
            }
            catch (DivideByZeroException) { MessageBox.Show("Invalid Data Length " + DataLength.ToString("X")); return; }
            // The step is written as text first, then parsed into Chirp3 by the same path a typed
            // value takes.
            tb_ChirpStepCode.Text = step.ToString("X");
            StepFreqCodeChanged(sender, e);
        }

        private void StepFreqChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            StepFreqChanged(sender, e);
        }

        #endregion



        #region "Marker Parameter"

        /// <summary>
        /// Setting Checked from code fires no Click event, so the marker handlers do not run here.
        /// </summary>
        private void update_Marker()
        {
            _Marker2_Start.Text = Marker2_Start.ToString("X");
            _Marker2_Width.Text = Marker2_Width.ToString("X");
            _Marker2_Enabled.Checked = Marker2_Enabled;
            _Marker2_Polarity.Checked = Marker2_Polarity;
        }

        /// <summary>
        /// Parses through Int32, so "FFFFFFFF" gives -1 and the cast stores 0xFFFFFFFF. Bad text
        /// returns the old value.
        /// </summary>
        private UInt32 MarkerChanged(TextBox box, UInt32 value, int index)
        {
            if (Freeze) return value;
            else
            {
                try { value = (UInt32)Convert.ToInt32(box.Text, 16); }
                catch (Exception ex) { if (box.Text.Length != 0) MessageBox.Show("Invalid Number " + box.Text); }
                return value;
            }
        }

        public UInt32 Marker2_Start
        {
            get { return device.marker2_start; }
            set { device.marker2_start = value; }
        }

        public UInt32 Marker2_Width
        {
            get { return device.marker2_width; }
            set { device.marker2_width = value; }
        }

        /// <summary>
        /// The setter keeps the check box in step with the device. ini relies on this to show its
        /// defaults.
        /// </summary>
        public Boolean Marker2_Enabled
        {
            get { return device.marker2_enabled; }
            set
            {
                device.marker2_enabled = value;
                _Marker2_Enabled.Checked = value;
            }
        }

        public Boolean Marker2_Polarity
        {
            get { return device.marker2_polarity; }
            set
            {
                device.marker2_polarity = value;
                _Marker2_Polarity.Checked = value;
            }
        }

        /// <summary>
        /// The name check applies the value only when the Leave event comes from _Marker2_Start.
        /// </summary>
        private void Marker_Start_Changed(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;

            if (box.Name.Equals("_Marker2_Start")) { Marker2_Start = MarkerChanged(_Marker2_Start, Marker2_Start, 0); }
        }

        private void Marker_Start_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            Marker_Start_Changed(sender, e);
        }

        private void Marker_Width_Changed(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (box.Name.Equals("_Marker2_Width")) { Marker2_Width = MarkerChanged(_Marker2_Width, Marker2_Width, 0); }
        }

        private void Marker_Width_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            Marker_Width_Changed(sender, e);
        }

        /// <summary>
        /// Wired to Click, so the check box's new state is already set when it is read.
        /// </summary>
        private void Marker_Enabled_Changed(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;

            if (box.Name.Equals("_Marker2_Enabled")) { Marker2_Enabled = _Marker2_Enabled.Checked; }
        }

        private void Marker_Polarity_Changed(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;

            if (box.Name.Equals("_Marker2_Polarity")) { Marker2_Polarity = _Marker2_Polarity.Checked; }
        }

        #endregion

        #region "User Define Parameter"
        #endregion

        #region "Main Parameter"
        public UInt64 DataLength
        {
            get
            {
                // Hex. Unparseable text shows a message and yields 0.
                try { return Convert.ToUInt64(tb_DataLength.Text, 16); }
                catch (Exception ex) { MessageBox.Show("Converting Error in DataLength"); }
                return 0;
            }
            set
            {
                // Example: with a cap of 0x10000, 0x12345 is stored as 0x10000.
                if (value > DATA_LENGTH_MAX) value = DATA_LENGTH_MAX;
                tb_DataLength.Text = value.ToString("X");
                // The box text must be set first, because the Sweep getter reads DataLength back
                // from it.
                _SWEEP.Text = Sweep.ToString("F2");
                // The device receives the value as UInt32.
                device.data_length = (UInt32)value;
            }
        }

        /// <summary>
        /// Runs on a double-click of either the data-length box or the sweep box.
        /// </summary>
        private void DataLengthAuto(object sender, EventArgs e)
        {
            UInt64 steps = 0;
            UInt64 length = DataLength - 1;
            // The number of chirp steps needed to go from start to stop at the current step word
            // becomes the new data length. A falling chirp's step word is the complement of its
            // 32-bit magnitude, as StepFreqCodeAuto writes it. A step of zero between different
            // start and stop words gives no length: a message, and the length stays.
            try
            {
                // Continuing the StepFreqCodeAuto example: 0xF000000 / 0xF1F3 = 4063, which the
                // rounding below raises to 4064 (0xFE0).
                if (Chirp2 > Chirp1)
                    steps = (Chirp2 - Chirp1) / (Chirp3);
                else if (Chirp2 < Chirp1)
                {
                    steps = ((Chirp1 - Chirp2) / ((UInt32)~Chirp3));
                }
                else steps = 0x1000; // 4096
            }
            catch (DivideByZeroException) { MessageBox.Show("Invalid Step Code " + Chirp3.ToString("X")); return; }
            // Rounds up to a multiple of 4; for example, 4063 becomes 4064, and 4096 is kept.
            while (steps % 4 != 0) { steps++; }

            DataLength = steps;
        }

        private void DataLengthChanged(object sender, EventArgs e)
        {
            try { DataLength = Convert.ToUInt64(tb_DataLength.Text, 16); }
            catch (Exception ex) { if (tb_DataLength.Text.Length != 0) MessageBox.Show("DataLength Invalid Number " + tb_DataLength.Text); }
        }

        public double Clock { get { return get_clock_frequency(); } }
        /// <summary>
        /// Sweep in ns = DataLength * Update_Cycle * 1e9 / Clock.
        /// </summary>
        public double Sweep
        {
            get
            {
                return ((double)this.DataLength) * this.Update_Cycle * 1000000000.0 / this.Clock;
            }
            // Example at 1 GHz: 100 ns gives 100 clocks, already a multiple of 4, and 100 / 8
            // truncates to 12 (0xC). The box then shows 96.00.
            set
            {
                UInt64 clocks = 0x1000;
                try
                {
                    clocks = (UInt64)(value * this.Clock / 1000000000.0);
                    while (clocks % 4 != 0) clocks++;
                    DataLength = clocks / (UInt64)this.Update_Cycle;
                }
                catch (Exception ex) { MessageBox.Show("Invalid Sweep Time"); }
            }
        }

        /// <summary>
        /// Unlike the hex boxes, an empty box here also shows the message.
        /// </summary>
        private void SweepChanged(object sender, EventArgs e)
        {
            try { Sweep = Convert.ToDouble(_SWEEP.Text); }
            catch (Exception ex) { MessageBox.Show("Converting Error in Sweep Time"); }
        }       
        
        private void DataLengthChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            DataLengthChanged(sender, e);
        }

         private void SweepChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            SweepChanged(sender, e);
        }

        /// <summary>
        /// Hex text. The device receives only the low 32 bits of the value.
        /// </summary>
        public UInt64 Delay
        {
            get
            {
                try { return Convert.ToUInt64(tb_Delay.Text, 16); }
                catch (Exception ex) { MessageBox.Show("Converting Error in Delay"); }
                return 0;
            }
            set
            {
                tb_Delay.Text = value.ToString("X");
                device.delay = (UInt32)value;
            }
        }

        private void DelayChanged(object sender, EventArgs e)
        {
            try { Delay = Convert.ToUInt64(tb_Delay.Text, 16); }
            catch (Exception ex) { if (tb_Delay.Text.Length != 0) MessageBox.Show("Invalid Number " + tb_Delay.Text); }
        }

        private void DelayChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            DelayChanged(sender, e);
        }
        #endregion


        #region "Phase Reset"

        /// <summary>
        /// Freeze works as a re-entry guard here. Setting Checked raises CheckedChanged, which
        /// calls PhaseResetByMemory and this setter again, and that nested call returns at once.
        /// The setter also does nothing while Freeze is set elsewhere.
        /// </summary>
        public bool dds_reset_by_memory
        {
            get { return device.dds_reset_by_memory; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                _PhaseResetByMemory.Checked = value;
                device.dds_reset_by_memory = value;
                Freeze = false;
            }
        }

        private void PhaseResetByMemory(object sender, EventArgs e)
        {
            dds_reset_by_memory = _PhaseResetByMemory.Checked;
        }

        /// <summary>
        /// The hex text is the stored value. The setter writes the box and the device under Freeze,
        /// and clears Freeze when it finishes.
        /// </summary>
        private UInt64 Reset_T1
        {
            get { try { return Convert.ToUInt64(_Reset_T1.Text, 16); } catch (Exception ex) { MessageBox.Show("Converting Error in Reset_T1"); } return 0; }
            set
            {
                if (value < 0) value = 0;
                Freeze = true;
                _Reset_T1.Text = value.ToString("X");
                device.RESET_T1 = (UInt32)value;
                Freeze = false;
            }
        }

        private UInt64 Reset_T2
        {
            get { try { return Convert.ToUInt64(_Reset_T2.Text, 16); } catch (Exception ex) { MessageBox.Show("Converting Error in Reset_T2"); } return 0; }
            set
            {
                if (value < 0) value = 0;
                Freeze = true;
                _Reset_T2.Text = value.ToString("X");
                device.RESET_T2 = (UInt32)value;
                Freeze = false;

            }
        }

        private UInt64 Reset_T3
        {
            get { try { return Convert.ToUInt64(_Reset_T3.Text, 16); } catch (Exception ex) { MessageBox.Show("Converting Error in Reset_T3"); } return 0; }
            set
            {
                if (value < 0) value = 0;
                Freeze = true;
                _Reset_T3.Text = value.ToString("X");
                device.RESET_T3 = (UInt32)value;
                Freeze = false;

            }
        }

        /// <summary>
        /// Hex to UInt32. Text above 0xFFFFFFFF or not hex shows a message and returns false, and
        /// value stays as it was.
        /// </summary>
        private bool TextConversion(String text, ref UInt32 value)
        {
            try
            {
                value = Convert.ToUInt32(text, 16);
                return true;
            }
            catch (Exception ex) { MessageBox.Show("Illigal Hexdecimal Number " + text); }
            return false;
        }

        /// <summary>
        /// The sender's name picks which reset timing to set. A value is applied only when the text
        /// converts.
        /// </summary>
        private void Text_Changed(object sender, EventArgs e)
        {
            if (Freeze) return;
            TextBox box = new TextBox();
            UInt32 value = 0;
            box = (TextBox)sender;
            try
            {
                if (box.Name.CompareTo("_Reset_T1") == 0) { if (TextConversion(box.Text, ref value)) Reset_T1 = value; }
                if (box.Name.CompareTo("_Reset_T2") == 0) { if (TextConversion(box.Text, ref value)) Reset_T2 = value; }
                if (box.Name.CompareTo("_Reset_T3") == 0) { if (TextConversion(box.Text, ref value)) Reset_T3 = value; }
            }
            catch (Exception ex) { MessageBox.Show("Error in Converting " + sender.ToString() + "::" + box.Text); }
        }



        private void Text_Key_Down(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) || !(e.KeyCode == Keys.Return)) return;
            // Text_Changed never reads its EventArgs, so null is enough here.
            Text_Changed(sender, null);
        }

        #endregion

        #region "PageControl"

        /// <summary>
        /// Adds or removes the user-page panel, so it is visible only while in Controls.
        /// </summary>
        public void UserPageControl(bool show)
        {
            if (show)
            {
                this.Controls.Add(this.user_page_control);
            }
            else
            {
                this.Controls.Remove(this.user_page_control);
            }
        }

        /// <summary>
        /// Called by the WaveformCode setter to show the page selector for codes 253 to 255 and to
        /// hide it for the other codes.
        /// </summary>
        public void SinglePageControl(bool show)
        {

            if (show)
            {
                this.Controls.Add(this.single_page_control);
            }
            else
            {
                this.Controls.Remove(this.single_page_control);
            }
        }


        #endregion


    }
}
