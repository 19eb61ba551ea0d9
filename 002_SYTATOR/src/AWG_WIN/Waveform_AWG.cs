/*
 * Edits the settings of the current waveform held by awg: code, delay, data length, four markers
 * and, on some modules, two AVC levels. It also starts a download. Nearly every property writes
 * straight through to awg fields. Text boxes show hex values, except the code and AVC boxes, and
 * are applied on Return or when focus leaves them. Choosing a list entry loads it with
 * awg.update_wf and refreshes the boxes, and the WaveformCode setter puts either the user-define
 * group or WF on screen. The owner must assign awg and the delegates, then call ini, then
 * Setup_WaveformList. The download runs Command("!download") on a background worker while the UI
 * thread polls awg.progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace AWG_WIN
{
    /// <summary>
    /// A User Define Waveform.
    /// </summary>
    public partial class Waveform_AWG : UserControl
    {
        /// <summary>
        /// awg is the state every member reads and writes. It must be assigned before ini or any
        /// property is used, since no member checks it for null.
        /// </summary>
        public SYTATOR.AWG.AWG_API awg;
        /// <summary>
        /// Invoked with the caller's arguments before a download starts, and again with null
        /// arguments after the worker has ended.
        /// </summary>
        public EventHandler MemoryStop;
        /// <summary>
        /// Invoked after a download only when _AutoRestart is checked.
        /// </summary>
        public EventHandler bntRestart_Click;
        public RichTextBox FunctionConsole;
        /// <summary>
        /// These delegates are called without null checks, so the owner assigns them before any
        /// event can fire. Command runs on the worker thread during a download.
        /// </summary>
        public SYTATOR.Void_String_Delegate Talk;
        public SYTATOR.Void_Void_Delegate NeedToTalk;
        public SYTATOR.Void_String_Delegate Command;
        public SYTATOR.Double_Void_Delegate get_clock_frequency;
        public SYTATOR.Void_Void_Delegate disable_save, enable_save;
        public SYTATOR.Void_Void_Delegate disable_GUI, enable_GUI;
        public ToolStripProgressBar _StatusProgress;
        public ToolStripStatusLabel _StatusLabel;
        public ToolStripMenuItem _AutoRestart;
        private UserDefineWF_AWG GB_UserDefine;
        /// <summary>
        /// Set to the index that SelectWaveformFile last loaded.
        /// </summary>
        private int OldWF = 0;
        /// <summary>
        /// Set while code writes to a control whose handler would otherwise write back: the code
        /// box on Leave, and the AVC box and slider pairs. MarkerChanged refuses to parse while it
        /// is set.
        /// </summary>
        private bool Freeze = false;
        /// <summary>
        /// Record the code and awg.need_list as of the last WaveformCode assignment.
        /// ConcludeWaveformCode reports old_need_list through Talk.
        /// </summary>
        private int old_code;
        private bool old_need_list;
        /// <summary>
        /// True while GB_UserDefine.groupBox1 has been added for code 0x100 or 0x101, so a later
        /// ordinary code removes it before adding WF.
        /// </summary>
        private bool NeedToRemove = false;
        public SYTATOR.UserPageControl user_page_control;
        /// <summary>
        /// Subtracted before an AVC value is scaled to a coarse slider step, and added back when a
        /// step is turned into a value.
        /// </summary>
        private uint AVC_Offset = 0x6530;

        public Waveform_AWG()
        {
            // Only builds the controls. ini must follow once awg is assigned.
            InitializeComponent();
        }
        /// <summary>
        ///  Initialized the controlling variable.
        /// </summary> 
        public void ini()
        {
            // Every marker starts enabled with positive polarity, start 0 and width 16. These
            // setters write awg and tick the check boxes, but the start and width boxes keep their
            // Designer text until update_Marker runs.
            Marker1_Enabled = true;
            Marker1_Polarity = true;
            Marker1_Start = 0;
            Marker1_Width = 16;
            Marker2_Enabled = true;
            Marker2_Polarity = true;
            Marker2_Start = 0;
            Marker2_Width = 16;
            Marker3_Enabled = true;
            Marker3_Polarity = true;
            Marker3_Start = 0;
            Marker3_Width = 16;
            // Polarity for markers 3 and 4 can be changed only when awg reports is_fpga_exist;
            // marker 4's may be disabled again below.
            _Marker3_Polarity.Enabled = awg.is_fpga_exist;
            Marker4_Enabled = true;
            Marker4_Polarity = true;
            Marker4_Start = 0;
            Marker4_Width = 16;
            _Marker4_Polarity.Enabled = awg.is_fpga_exist;

            // GB_UserDefine is created here and the WaveformCode setter dereferences it, so no
            // code may be assigned before ini. Its group box takes WF's location because the two
            // are swapped in and out.
            GB_UserDefine = new UserDefineWF_AWG();
            GB_UserDefine.groupBox1.Location = WF.Location;
            // Choosing a file in that group calls UserDefineFile_Changed.
            GB_UserDefine.FileChanged = new UserDefineWF_AWG.Mydelegate(UserDefineFile_Changed);

            UserPageControl(false);
            user_page_control.ini();

            // The dual-channel group is hidden and disabled by default, and put back only for the
            // three module ids in the switch below.
            _MultiChannel.Enabled = false;
            this.Controls.Remove(_MultiChannel);
            // Caps the page count at 31: a maximum of 64 gives 31, and 16 gives 16.
            if (awg.user_page_maximum >= 32)
                user_page_control.maximum_user_page = 31;
            else
                user_page_control.maximum_user_page = awg.user_page_maximum;

            switch (awg.module_id)
            {
               case 0x1600:                  //5632
               case 0x1700:                  //5888
               case 0x1A00:                  //6656
                    _MultiChannel.Enabled = true;
                    // Checking CH B raises Channel_Select_Changed, which sets awg.channel_select
                    // to 1. Moving each slider from 0 to 8 raises its ValueChanged handler, which
                    // writes (8 << 9) + 0x6530 = 0x7530 to awg.avc_a and awg.avc_b.
                    _CHB.Checked = true;
                    _AVC_Coarse_A.Value = 8;
                    _AVC_Coarse_B.Value = 8;
                    this.Controls.Add(_MultiChannel);
                    break;
            }

            switch (awg.module_id)
            {
                case 0x1700:                //5888, two channel model, need Marker 4
                    // In the Designer the marker 4 row sits at y 182, past the 181-pixel height of
                    // the Common group. Growing the group by 26 brings that row into view, and WF
                    // moves down by the same amount to stay below it.
                    if (awg.device_aux == 0x2)
                    {
                        WF.Location = new Point(WF.Location.X, WF.Location.Y + 26);
                        _GB_Waveform.Size = new Size(_GB_Waveform.Size.Width, _GB_Waveform.Size.Height + 26);
                    }
                    break;
                // Every other module disables all four marker 4 controls, which also stay outside
                // the group's visible height.
                default:
                    _Marker4_Start.Enabled = false;
                    _Marker4_Width.Enabled = false;
                    _Marker4_Polarity.Enabled = false;
                    _Marker4_Enabled.Enabled = false;
                    break;
            }
            // The placeholder panel only supplies a location. The user page control takes it over
            // at a larger size and is shown only after UserPageControl(true).
            this.Controls.Remove(_User_Page_Control_Dummy);
            user_page_control.Size = new System.Drawing.Size(250, 375);
            user_page_control.Location = _User_Page_Control_Dummy.Location;
        }

        public void update_user_page()
        {
            // Passes straight through to user_page_control.
            user_page_control.update_user_page();
        }

        public void Setup_WaveformList()
        {
            // Rebuilds the list in awg index order, so entry i matches awg index i for get_name,
            // get_filename and the other index-based calls. When entries exist, selecting index 0
            // raises SelectedIndexChanged and loads the first waveform; with none, nothing is
            // selected.
            cmb_Waveform.Items.Clear();
            ushort i;
            for (i = 0; i < awg.N; i++)
            {
                cmb_Waveform.Items.Add(awg.get_name(i) + " (" + awg.get_filename(i) + ")");
            }
            if (i != 0)
                cmb_Waveform.SelectedIndex = 0;
        }

        /// <summary>
        /// Handler for a change of list selection. It clears the console, loads index i into awg
        /// and the boxes, then enables saving. A negative index stops before anything changes.
        /// </summary>
        private void SelectWaveformFile(object sender, EventArgs e)
        {
            int i = GetCurrentWF();
            if (i < 0)
                return;
            FunctionConsole.Text = "";
            Talk(cmb_Waveform.Text + " Selected");
            update_WF(i);
            enable_save();
            OldWF = i;
        }
        
        private void WaveformFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Delete on the list deletes the selected waveform after confirmation.
            if (e.KeyCode == Keys.Delete)
            {
                Delete_Waveform_File(sender, e);
            }
        }
               
        public void Delete_Waveform_File(object sender, EventArgs e)
        {
            int i = GetCurrentWF();
            if (i < 0) return;
            // After awg.delete_WF the list is rebuilt, which selects and loads the first remaining
            // entry.
            if (MessageBox.Show("You are about to delete the Waveform " + awg.get_name(i), "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                awg.delete_WF(i);
                Refresh_Waveform_File_Menu(sender, e);
            }
            return;
        }
        
        public void Refresh_Waveform_File_Menu(object sender, EventArgs e)
        {
            // An exception from the refresh or the rebuild is reported in the status label and a
            // message box instead of propagating. On success saving is disabled until the next
            // selection enables it.
            try
            {
                awg.manager_refresh();
                Setup_WaveformList();
                Talk("Waveform files refreshed done");
                disable_save();
            }
            catch (Exception)
            {
                _StatusLabel.Text = "Error in Refreshing Waveform";
                MessageBox.Show("Error in Refreshing Waveform");
            }
        }
        
        /// <summary>
        /// Order matters, because awg.update_wf(i) makes index i current in awg and every later
        /// step reads from there. The WaveformCode setter picks the panel and passes the current
        /// file to WF.ini, and update_Marker fills the marker boxes. update_Else then sends data
        /// length and delay through their setters, so data length is rounded and written back.
        /// </summary>
        public void update_WF(int i)
        {
            awg.update_wf(i);
            WaveformCode = awg.code;
            update_Marker();
            update_Else();
        }

        private void update_Else()
        {
            // Reading awg.data_length and assigning it back rounds it to the module's step, so
            // loading a waveform can change its stored length.
            DataLength = awg.data_length;
            Delay = awg.delay;
        }
        
        public void Save_Waveform_File(object sender, EventArgs e)
        {
            int i;
            
            // The WF parameters are written beside the waveform's file before awg saves.
            ConcludeWaveformCode();
            // The waveform file keeps the grid its parameter file gets.
            SetupParameterGrid();
            // awg.wf_save runs after the parameter file and grid are written, so both match what
            // is saved.
            awg.wf_save();

            // If nothing is selected the file is still saved, but the list is not refreshed.
            i = GetCurrentWF();
            if (i < 0)
                return;

            // Refresh_Waveform_File_Menu rebuilds the list and selects entry 0. Setting the Text
            // of the drop-down list afterwards selects the entry whose text matches, so the saved
            // waveform becomes current again.
            awg.manager_refresh();
            Refresh_Waveform_File_Menu(sender, e);

            cmb_Waveform.Text = awg.get_name(i) + " (" + awg.get_filename(i) + ")";
        }
        
        public void SaveAs_Waveform_File(object sender, EventArgs e)
        {
            string file_name, base_name;
            // The dialog is disposed in finally, whether the user confirms, cancels or an
            // exception occurs.
            Waveform_Utility_AWG Utility = new Waveform_Utility_AWG();
            int i, j;
            try
            {
                i = GetCurrentWF();
                if (i < 0)
                    return;
                j = 0;
                // The base name drops the first ".wfa" and everything after it from the
                // lower-cased file name, so "Pulse.WFA" becomes "pulse". A name without ".wfa" is
                // used whole.
                file_name = awg.get_filename(i).ToLower();
                if (file_name.EndsWith(".wfa"))
                {
                    j = file_name.IndexOf(".wfa");
                    base_name = file_name.Substring(0, j);
                }
                else
                    base_name = file_name;
                Utility.FileName = base_name;
                Utility.WaveformName = awg.get_name(i);
                Utility.Code = WaveformCode;
                Utility.DataLength = DataLength;
                Utility.Delay = Delay;
                Utility.Marker1_Start = Marker1_Start;
                Utility.Marker2_Start = Marker2_Start;
                Utility.Marker3_Start = Marker3_Start;
                Utility.Marker1_Width = Marker1_Width;
                Utility.Marker2_Width = Marker2_Width;
                Utility.Marker3_Width = Marker3_Width;
                Utility.Marker1_Enabled = Marker1_Enabled;
                Utility.Marker2_Enabled = Marker2_Enabled;
                Utility.Marker3_Enabled = Marker3_Enabled;
                Utility.Marker1_Polarity = Marker1_Polarity;
                Utility.Marker2_Polarity = Marker2_Polarity;
                Utility.Marker3_Polarity = Marker3_Polarity;
                // Memory depth is always proposed as 1024 * 1024 = 1048576, whatever awg held.
                Utility.MemoryDepth = 1024 * 1024;
                // For codes that use a list, WF.save_xml writes to a file named Waveform_AWG_TMP,
                // and the dialog's WF.ini is given that name.
                if (awg.need_list)
                {
                    WF.save_xml("Waveform_AWG_TMP");
                    Utility.WF.ini(ref awg, "Waveform_AWG_TMP");
                }
                if (Utility.ShowDialog() == DialogResult.OK)
                {
                    file_name = Utility.FileName;
                    // A confirmed name such as "pulse2" becomes "pulse2.wfa".
                    if (!file_name.EndsWith(".wfa"))
                    {
                        file_name += ".wfa";
                    }
                    // The dialog's values go to awg's current waveform directly, not through this
                    // control's setters. The boxes and panels are not refreshed here, and the data
                    // length is not rounded.
                    awg.wf_set_filename(file_name);
                    awg.wf_set_name(Utility.WaveformName);
                    awg.code = Utility.Code;
                    awg.data_length = Utility.DataLength;
                    awg.memory_depth = Utility.MemoryDepth;
                    awg.delay = Utility.Delay;
                    awg.marker1_start = Utility.Marker1_Start;
                    awg.marker2_start = Utility.Marker2_Start;
                    awg.marker3_start = Utility.Marker3_Start;
                    awg.marker1_width = Utility.Marker1_Width;
                    awg.marker2_width = Utility.Marker2_Width;
                    awg.marker3_width = Utility.Marker3_Width;
                    awg.marker1_enabled = Utility.Marker1_Enabled;
                    awg.marker2_enabled = Utility.Marker2_Enabled;
                    awg.marker3_enabled = Utility.Marker3_Enabled;
                    awg.marker1_polarity = Utility.Marker1_Polarity;
                    awg.marker2_polarity = Utility.Marker2_Polarity;
                    awg.marker3_polarity = Utility.Marker3_Polarity;
                    // For list codes the dialog's WF is saved under the generic name for the new
                    // file in the current waveform's directory. WF.ini is called with that same
                    // path before saving.
                    if (awg.need_list)
                    {
                        MessageBox.Show("Current_WF_FileName: " + WF.GenericFileName(file_name));
                        Utility.WF.save_xml(awg.get_WF_directory(GetCurrentWF()) + @"\" + WF.GenericFileName(file_name));
                        WF.ini(ref awg, awg.get_WF_directory(GetCurrentWF()) + @"\" + WF.GenericFileName(file_name));
                    }
                    // Saves awg's current waveform under the new name and rebuilds the list.
                    Save_Waveform_File(sender, e);
                }
            }
            finally 
            { 
                if (Utility != null)
                    Utility.Dispose();
            }

        }

        /// <summary>
        /// Copies the n_x by n_y grid from WF into awg, with x outer and y inner. A 3 by 2 grid
        /// makes six para_grid_assign calls after para_grid_ini(3, 2). Codes without a list return
        /// before any call, leaving awg's grid as it was.
        /// </summary>
        private void SetupParameterGrid()
        {
            ushort x, y, n_x, n_y;
            if (!awg.need_list)
                return;
            n_x = WF.para_grid_nx;
            n_y = WF.para_grid_ny;
            awg.para_grid_ini(n_x, n_y);
            for (x = 0; x < n_x; x++)
                for (y = 0; y < n_y; y++)
                    awg.para_grid_assign(x, y, WF.para_grid_value(x, y));
        }
        
        public double ClockFrequency
        {
            // Asks the owner through get_clock_frequency on every read; nothing is cached.
            get
            {
                return get_clock_frequency();
            }
        }
        
        private void ConcludeWaveformCode()
        {
            // old_need_list is the value the WaveformCode setter recorded at the last code change.
            Talk("old_need_list: " + old_need_list);
            if (!awg.need_list)
                return;
            Talk("save: " + awg.wf_get_filename());
            // Parameters are saved only for codes that use a list, beside the file awg saves the
            // waveform to (after Save As the new one), where Current_WF_FileName reads them.
            WF.save_xml(awg.wf_get_filename());
        }

        /// <summary>
        /// Called when a file is chosen in the user-define group, and after a channel switch while
        /// code 0x100 or 0x101 is active. A stream file is loaded without the clock frequency;
        /// otherwise the clock is passed in. NumberOfPoint gets the point count unrounded, but
        /// DataLength rounds it: 1000 points on a 16-point module give 992, shown as 3E0.
        /// </summary>
        private void UserDefineFile_Changed()
        {
            awg.user_filename = GB_UserDefine.FileName;
            uint n_point = 0;
            if (GB_UserDefine.stream)
            {
                n_point = awg.user_define_stream_file(GB_UserDefine.FileName);
            }
            else
            {
                n_point = awg.user_define_file(GB_UserDefine.FileName, ClockFrequency);
            }
            DataLength = GB_UserDefine.NumberOfPoint = n_point;
        }
        
        public int WaveformCode
        {
            get
            {
                return awg.code;
            }
            set
            {
                // This common part runs for every code. awg.code and the snapshots are set first,
                // so awg.style() and need_list describe the new code, and download is enabled.
                awg.code = old_code = value;
                old_need_list = awg.need_list;
                _WaveformStyle.Text = awg.style();
                _WaveformCode.Text = value.ToString();
                _Download.Enabled = true;
                // Code 0x102 is stored as 0x100. Unlike a direct 0x100, it removes both WF and the
                // user-define group, disables download and returns early.
                if (value == 0x102)
                {
                    value = 0x100;
                    this.Controls.Remove(WF);
                    this.Controls.Remove(GB_UserDefine.groupBox1);
                    GB_UserDefine.stream = false;
                    NeedToRemove = false;
                    awg.code = old_code = value;
                    old_need_list = awg.need_list;
                    _WaveformStyle.Text = awg.style();
                    _WaveformCode.Text = value.ToString();
                    _Download.Enabled = false;
                    return;
                }
                else
                if (value == 0x100)
                {
                    // Codes 0x100 and 0x101 put the user-define group in place of WF, with the
                    // file name stored in awg. They differ only in the stream flag, which selects
                    // how UserDefineFile_Changed loads the file.
                    this.Controls.Remove(WF);
                    GB_UserDefine.stream = false;
                    GB_UserDefine.FileName = awg.user_filename;
                    this.Controls.Add(GB_UserDefine.groupBox1);
                    NeedToRemove = true;
                }
                else
                if (value == 0x101)
                {
                    this.Controls.Remove(WF);
                    GB_UserDefine.stream = true;
                    GB_UserDefine.FileName = awg.user_filename;
                    this.Controls.Add(GB_UserDefine.groupBox1);
                    NeedToRemove = true;
                }
                else
                {
                    // Any other code removes the user-define group if it was shown, adds WF and
                    // calls WF.ini with the current waveform's full path.
                    if (NeedToRemove)
                    {
                        NeedToRemove = false;
                        this.Controls.Remove(GB_UserDefine.groupBox1);
                    }
                    this.Controls.Add(WF);
                    WF.ini(ref awg, Current_WF_FileName);
                }
            }
        }
        
        private void WaveformCodeChanged(object sender, EventArgs e)
        {
            if (Freeze)
                return;
            try
            {
                // The code box is parsed as decimal, unlike the hex delay, length and marker
                // boxes, so code 0x100 is typed as 256. An empty box fails to parse without a
                // message.
                WaveformCode = Convert.ToInt32(_WaveformCode.Text);
            }
            catch (Exception)
            {
                if (_WaveformCode.Text.Length != 0)
                    MessageBox.Show("Invalid Number " + _WaveformCode.Text);
            }
        }

        private void _WaveformCode_Leave(object sender, EventArgs e)
        {
            // Leaving the box restores the text of the current code, so a typed code takes effect
            // only when Return is pressed. Freeze is held while the text is reset.
            Freeze = true;
            _WaveformCode.Text = WaveformCode.ToString();
            Freeze = false;
        }

        private void WaveformCodeChanged_KeyDown(object sender, KeyEventArgs e)
        {
            // Return applies the typed code.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                WaveformCodeChanged(sender, e);
            }
        }
        
        public int Code
        {
            get
            {
                return System.Convert.ToInt32(_WaveformStyle.Text);
            }
            // Unlike WaveformCode, this writes awg.code without switching panels or updating
            // old_code and old_need_list.
            set
            {
                _WaveformStyle.Text = value.ToString();
                awg.code = value;
            }
        }
        
        public uint Delay
        {
            get
            {
                // Delay is shown and typed in hex. An invalid entry throws here, and DelayChanged
                // catches it.
                return Convert.ToUInt32(tb_Delay.Text, 16);
            }
            set
            {
                // A delay of 0x20 is shown as "20".
                tb_Delay.Text = value.ToString("X");
                awg.delay = value;
            }
        }
        
        /// <summary>
        /// Wired to Leave and Return, and called with null arguments by Update_GUI_Waveform before
        /// a download. On a parse failure awg.delay keeps its old value.
        /// </summary>
        private void DelayChanged(object sender, EventArgs e)
        {
            try
            {
                awg.delay = Delay;
            }
            catch (Exception)
            {
                if (tb_Delay.Text.Length != 0)
                    MessageBox.Show("Invalid Number " + tb_Delay.Text);
            }
        }
                
        private void DelayChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DelayChanged(sender, e);
            }
        }
        
        public uint DataLength
        {
            get
            {
                return System.Convert.ToUInt32(tb_DataLength.Text, 16);
            }
            set
            {
                // Rounds down to a multiple of 32 for module 0x1400, 64 for 0x2200 and 16
                // otherwise, then shows the result in hex and stores it. 0x1234 becomes 0x1230
                // with 16, 0x1220 with 32 and 0x1200 with 64; any value below the step becomes 0.
                uint rounded;
                rounded = value;
                switch (awg.module_id)
                {
                    case 0x1400:
                        rounded /= 32;
                        rounded *= 32;
                        break;
                    case 0x2200:
                        rounded /= 64;
                        rounded *= 64;
                        break;
                    default:
                        rounded /= 16;
                        rounded *= 16;
                        break;
                }
                tb_DataLength.Text = rounded.ToString("X");
                awg.data_length = rounded;
            }
        }
        
        private void DataLengthChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigning the parsed length to itself rounds it and rewrites the box, so typing
                // 1234 on a 16-point module leaves 1230. The next line parses that rounded text
                // again.
                DataLength = DataLength;
                awg.data_length = DataLength;
            }
            catch (Exception)
            {
                if (tb_DataLength.Text.Length != 0)
                    MessageBox.Show("Data Length, Invalid Number " + tb_DataLength.Text);
            }
        }
                
        private void DataLengthChanged_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                DataLengthChanged(sender, e);
            }
        }

        /// <summary>
        /// The setter renames the file of awg's current waveform and ignores null. The getter reads
        /// the selected list entry, and returns the literal text "NULL" after GetCurrentWF's
        /// message when nothing is selected.
        /// </summary>
        public string FileName
        {
            set
            {
                if (value != null)
                    awg.wf_set_filename(value);
            }
            get
            {
                int i = GetCurrentWF();
                if (i < 0)
                    return "NULL";
                else
                    return awg.get_filename(i);
            }
        }

        /// <summary>
        /// Same pattern as FileName, applied to the waveform's name.
        /// </summary>
        public string WF_Name
        {
            set
            {
                if (value != null)
                    awg.wf_set_name(value);
            }
            get
            {
                int i = GetCurrentWF();
                if (i < 0)
                    return "NULL";
                else
                    return awg.get_name(i);
            }
        }

        /// <summary>
        /// Index-based callers go through here. With no selection it shows a message and returns
        /// -1, and most callers return early on a negative result.
        /// </summary>
        private int GetCurrentWF()
        {
            int i = cmb_Waveform.SelectedIndex;
            if (i < 0)
            {
                MessageBox.Show("No waveform selected!!");
            }
            return i;
        }

        private string Current_WF_FileName
        {
            get
            {
                // Joins the selected entry's directory and file name with a backslash.
                // GetCurrentWF is called once for each part.
                return awg.get_WF_directory(GetCurrentWF()) +  @"\" + awg.get_filename(GetCurrentWF());
            }
        }
        /// <summary>
        /// Start of the marker 1 arrary. uint version
        /// </summary>
        public uint Marker1_Start
        {
            get
            {
                // Marker start and width properties pass straight to awg and never touch the text
                // boxes; update_Marker copies them across.
                return awg.marker1_start;
            }
            set
            {
                awg.marker1_start = value;
            }
        }
        /// <summary>
        /// Start of the marker 2 arrary. uint version
        /// </summary>
        public uint Marker2_Start
        {
            get
            {
                return awg.marker2_start;
            }
            set
            {
                awg.marker2_start = value;
            }
        }
        /// <summary>
        /// Start of the marker 3 arrary. uint version
        /// </summary>
        public uint Marker3_Start
        {
            get
            {
                return awg.marker3_start;
            }
            set
            {
                awg.marker3_start = value;
            }
        }
        /// <summary>
        /// Start of the marker 4 arrary. uint version
        /// </summary>
        public uint Marker4_Start
        {
            get
            {
                return awg.marker4_start;
            }
            set
            {
                awg.marker4_start = value;
            }
        }

        /// <summary>
        /// Width of the marker 1 arrary. uint version
        /// </summary>
        public uint Marker1_Width
        {
            get
            {
                return awg.marker1_width;
            }
            set
            {
                awg.marker1_width = value;
            }
        }
        /// <summary>
        /// Width of the marker 2 arrary. uint version
        /// </summary>
        public uint Marker2_Width
        {
            get
            {
                return awg.marker2_width;
            }
            set
            {
                awg.marker2_width = value;
            }
        }
        /// <summary>
        /// Width of the marker 3 arrary. uint version
        /// </summary>
        public uint Marker3_Width
        {
            get
            {
                return awg.marker3_width;
            }
            set
            {
                awg.marker3_width = value;
            }
        }
        /// <summary>
        /// Width of the marker 4 arrary. uint version
        /// </summary>
        public uint Marker4_Width
        {
            get
            {
                return awg.marker4_width;
            }
            set
            {
                awg.marker4_width = value;
            }
        }

        /// <summary>
        /// Marker 1 Enable
        /// </summary>
        public bool Marker1_Enabled
        {
            get
            {
                return awg.marker1_enabled;
            }
            set
            {
                // The enabled and polarity setters also set the check box, so a change made from
                // code shows at once.
                awg.marker1_enabled = value;
                _Marker1_Enabled.Checked = value;
            }
        }
        /// <summary>
        /// Marker 2 Enable
        /// </summary>
        public bool Marker2_Enabled
        {
            get
            {
                return awg.marker2_enabled;
            }
            set
            {
                awg.marker2_enabled = value;
                _Marker2_Enabled.Checked = value;
            }
        }
        /// <summary>
        /// Marker 3 Enable
        /// </summary>
        public bool Marker3_Enabled
        {
            get
            {
                return awg.marker3_enabled;
            }
            set
            {
                awg.marker3_enabled = value;
                _Marker3_Enabled.Checked = value;
            }
        }
        /// <summary>
        /// Marker 4 Enable
        /// </summary>
        public bool Marker4_Enabled
        {
            get
            {
                return awg.marker4_enabled;
            }
            set
            {
                awg.marker4_enabled = value;
                _Marker4_Enabled.Checked = value;
            }
        }
        /// <summary>
        /// Marker 1 Polarity (true: positive)
        /// </summary>
        public bool Marker1_Polarity
        {
            get
            {
                return awg.marker1_polarity;
            }
            set
            {
                awg.marker1_polarity = value;
                _Marker1_Polarity.Checked = value;
            }
        }
        /// <summary>
        /// Marker 2 Polarity (true: positive)
        /// </summary>
        public bool Marker2_Polarity
        {
            get
            {
                return awg.marker2_polarity;
            }
            set
            {
                awg.marker2_polarity = value;
                _Marker2_Polarity.Checked = value;
            }
        }
        /// <summary>
        /// Marker 3 Polarity (true: posivite)
        /// </summary>
        public bool Marker3_Polarity
        {
            get
            {
                return awg.marker3_polarity;
            }
            set
            {
                awg.marker3_polarity = value;
                _Marker3_Polarity.Checked = value;
            }
        }
        /// <summary>
        /// Marker 4 Polarity (true: posivite)
        /// </summary>
        public bool Marker4_Polarity
        {
            get
            {
                return awg.marker4_polarity;
            }
            set
            {
                awg.marker4_polarity = value;
                _Marker4_Polarity.Checked = value;
            }
        }
        private void update_Marker()
        {
            // Writes all four markers from awg into the controls, with starts and widths in hex: a
            // width of 16 shows as "10".
            _Marker1_Start.Text = Marker1_Start.ToString("X");
            _Marker1_Width.Text = Marker1_Width.ToString("X");
            _Marker1_Enabled.Checked = Marker1_Enabled;
            _Marker1_Polarity.Checked = Marker1_Polarity;
            _Marker2_Start.Text = Marker2_Start.ToString("X");
            _Marker2_Width.Text = Marker2_Width.ToString("X");
            _Marker2_Enabled.Checked = Marker2_Enabled;
            _Marker2_Polarity.Checked = Marker2_Polarity;
            _Marker3_Start.Text = Marker3_Start.ToString("X");
            _Marker3_Width.Text = Marker3_Width.ToString("X");
            _Marker3_Enabled.Checked = Marker3_Enabled;
            _Marker3_Polarity.Checked = Marker3_Polarity;
            _Marker4_Start.Text = Marker4_Start.ToString("X");
            _Marker4_Width.Text = Marker4_Width.ToString("X");
            _Marker4_Enabled.Checked = Marker4_Enabled;
            _Marker4_Polarity.Checked = Marker4_Polarity;
        }
        
        private void Marker_Start_Changed(object sender, EventArgs e)
        {
            // Picks the marker by the sender's Name. MarkerChanged returns the old value when the
            // text does not parse, so the assignment then leaves awg unchanged. The Designer wires
            // Leave and Return on all four start boxes, and Click as well on markers 3 and 4.
            TextBox tb = (TextBox)sender;
            if (tb.Name.Equals("_Marker1_Start"))
            {
                Marker1_Start = MarkerChanged(_Marker1_Start, Marker1_Start, 0);
            }
            if (tb.Name.Equals("_Marker2_Start"))
            {
                Marker2_Start = MarkerChanged(_Marker2_Start, Marker2_Start, 0);
            }
            if (tb.Name.Equals("_Marker3_Start"))
            {
                Marker3_Start = MarkerChanged(_Marker3_Start, Marker3_Start, 0);
            }
            if (tb.Name.Equals("_Marker4_Start"))
            {
                Marker4_Start = MarkerChanged(_Marker4_Start, Marker4_Start, 0);
            }
        }
                
        private void Marker_Start_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                Marker_Start_Changed(sender, e);
            }
        }
        
        private void Marker_Width_Changed(object sender, EventArgs e)
        {
            // Same dispatch for widths. Marker 1's width box is wired to Leave only, marker 2's to
            // Leave and Return, and markers 3 and 4 also to Click.
            TextBox tb = (TextBox)sender;
            if (tb.Name.Equals("_Marker1_Width"))
            {
                Marker1_Width = MarkerChanged(_Marker1_Width, Marker1_Width, 0);
            }
            if (tb.Name.Equals("_Marker2_Width"))
            {
                Marker2_Width = MarkerChanged(_Marker2_Width, Marker2_Width, 0);
            }
            if (tb.Name.Equals("_Marker3_Width"))
            {
                Marker3_Width = MarkerChanged(_Marker3_Width, Marker3_Width, 0);
            }
            if (tb.Name.Equals("_Marker4_Width"))
            {
                Marker4_Width = MarkerChanged(_Marker4_Width, Marker4_Width, 0);
            }
        }
                
        private void Marker_Width_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                Marker_Width_Changed(sender, e);
            }
        }
        
        private void Marker_Enabled_Changed(object sender, EventArgs e)
        {
            // A check box raises Click after it toggles, so Checked already holds the new state
            // that is copied into awg.
            CheckBox cb = (CheckBox)sender;
            if (cb.Name.Equals("_Marker1_Enabled"))
            {
                Marker1_Enabled = _Marker1_Enabled.Checked;
            }
            if (cb.Name.Equals("_Marker2_Enabled"))
            {
                Marker2_Enabled = _Marker2_Enabled.Checked;
            }
            if (cb.Name.Equals("_Marker3_Enabled"))
            {
                Marker3_Enabled = _Marker3_Enabled.Checked;
            }
            if (cb.Name.Equals("_Marker4_Enabled"))
            {
                Marker4_Enabled = _Marker4_Enabled.Checked;
            }
        }
        
        private void Marker_Polarity_Changed(object sender, EventArgs e)
        {
            // Same dispatch for polarity. The Designer starts _Marker1_Polarity and
            // _Marker1_Enabled disabled, so marker 1 cannot be changed from the form.
            CheckBox cb = (CheckBox)sender;
            if (cb.Name.Equals("_Marker1_Polarity"))
            {
                Marker1_Polarity = _Marker1_Polarity.Checked;
            }
            if (cb.Name.Equals("_Marker2_Polarity"))
            {
                Marker2_Polarity = _Marker2_Polarity.Checked;
            }
            if (cb.Name.Equals("_Marker3_Polarity"))
            {
                Marker3_Polarity = _Marker3_Polarity.Checked;
            }
            if (cb.Name.Equals("_Marker4_Polarity"))
            {
                Marker4_Polarity = _Marker4_Polarity.Checked;
            }
        }
        
        private uint MarkerChanged(TextBox box, UInt32 value, int index)
        {
            // While Freeze is held the text is not parsed, and the caller's current value comes
            // back unchanged after a message.
            if (Freeze)
            {
                MessageBox.Show("Freeze!!\n");
                return value;
            }
            try
            {
                // The text is parsed as 32-bit hex and cast to uint, so "FFFFFFFF" gives
                // 0xFFFFFFFF. On a parse failure the previous value is kept.
                value = (uint)Convert.ToInt32(box.Text, 16);
            }
            catch (Exception)
            {
                if (box.Text.Length != 0)
                    MessageBox.Show("Invalid Marker Number " + box.Text);
            }
            return value;
        }
        
        public void DownLoadWaveform(object sender, EventArgs e)
        {
            // MemoryStop runs first, even when a download is already running and this call then
            // returns without disabling the GUI.
            MemoryStop(sender, e);
            while (backgroundWorker1.IsBusy)
            {
                return;
            }

            disable_GUI();
            // Before the worker starts, the parameter grid is copied into awg and the delay,
            // length and marker values are applied, so the download uses what is on screen.
            // awg.progress is reset so the poll does not see a previous run's 99.
            SetupParameterGrid();
            Update_GUI_Waveform();
            awg.progress = 0;
            System.Threading.Thread.Sleep(1);
            backgroundWorker1.RunWorkerAsync("!download");
            _StatusProgress.Value = 0;

            int progress = 0;
            // This polls awg.progress every 250 ms on the UI thread until it reaches 99, or until
            // the worker has ended short of it, as a failed download does. The bar is set directly
            // because the worker reports no progress itself; DoEvents lets the worker's end come in.
            while (progress < 99 && backgroundWorker1.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
                progress = awg.progress;
                _StatusProgress.Value = progress;
            }
            _StatusProgress.Value = 0;
            // Success is judged only by awg.progress having reached 99.
            _StatusLabel.Text = awg.progress < 99 ? "Waveform download failed" : "Waveform download sucessfully";
            // The control is disabled while the worker finishes, so no input arrives through
            // DoEvents. After the worker ends, the user page is assigned to itself, which runs the
            // UserPage setter again with its current value.
            this.Enabled = false;
            while (backgroundWorker1.IsBusy)
            { Application.DoEvents(); }
            user_page_control.UserPage = user_page_control.UserPage;
            this.Enabled = true;
            // MemoryStop gets null arguments here. Restart runs only if the menu item is checked,
            // and the GUI is enabled last.
            MemoryStop(null, null);
            Thread.Sleep(100);
            if (_AutoRestart.Checked)
            {
                bntRestart_Click(sender, e);
            }
            enable_GUI();
        }

        private void Update_GUI_Waveform()
        {
            // Calls the handlers with null arguments, which they do not use, so text typed in the
            // delay and length boxes is applied even without Return or Leave. update_Marker then
            // rewrites the marker boxes from awg, replacing marker text that was typed but not yet
            // applied.
            DelayChanged(null, null);
            DataLengthChanged(null, null);
            update_Marker();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The owner's Command delegate receives "!download", and
            // this worker stays busy until that call returns.
            Command((string)e.Argument);
            e.Result = 1;
        }

        private void DownLoadProgress(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread whenever ReportProgress is called on backgroundWorker1.
            _StatusProgress.Value = e.ProgressPercentage;
        }
        
        /// <summary>
        /// ini calls this with false, so the page control appears only after a call with true.
        /// </summary>
        public void UserPageControl(bool show)
        {
            if (show)
            {
                this.Controls.Add(user_page_control);
            }
            else
            {
                this.Controls.Remove(user_page_control);
            }
        }

        public void NeedWaveformDetailList(object sender, EventArgs e)
        {
            int code;
            SYTATOR.Waveform_Code Wform=new SYTATOR.Waveform_Code();

            try
            {
                // Offers every code from 0 to 255 for which awg reports a nonzero parameter count,
                // then 256 as "User-Defined". 256 is 0x100, so choosing it puts the user-define
                // group on screen through the WaveformCode setter.
                for (code = 0; code < 256; code++)
                    if (awg.waveform_specific_parameter_n(code) != 0)
                        Wform.assign_waveform(code, awg.style(code));
                Wform.assign_waveform(256, "User-Defined");
                Wform.ini();
                Wform.DefaultWaveform(0);
                if (Wform.ShowDialog() == DialogResult.OK)
                {
                    WaveformCode = Wform.code;
                }
                Wform.Dispose();
            }
            finally
            {
                if (Wform != null)
                    Wform.Dispose();
            }
        }

        private void Channel_Select_Changed(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on a switch, one unchecking and one
            // checking, so this runs twice. Each run gives the same result: 0 for CH A and 1 for
            // CH B.
            if(_CHA.Checked)
                awg.channel_select = 0;
            else
                awg.channel_select = 1;
            // With a user-defined code the file is loaded again, after the new channel_select is
            // in place, and the data length is refreshed.
            if (WaveformCode == 0x100 || WaveformCode == 0x101)
            {
                UserDefineFile_Changed();
            }
        }

        public uint AVC_A
        {
            set
            {
                // Values are capped at 0xFFFF before anything is stored, so 0x12345 becomes
                // 0xFFFF.
                if (value >= 0x10000)
                    value = 0xffff ;
                awg.avc_a = value;
                // The coarse slider shows bits 9 and up of the value above AVC_Offset. For
                // example, 0x7530 minus 0x6530 is 0x1000, and 0x1000 >> 9 gives 8; a value below
                // the offset or beyond the slider's range puts the slider at that end. Setting the
                // slider raises its ValueChanged event, so callers hold Freeze to stop that
                // handler writing back.
                _AVC_Coarse_A.Value = value < AVC_Offset ? _AVC_Coarse_A.Minimum : (int)Math.Min((value - AVC_Offset) >> 9, (uint)_AVC_Coarse_A.Maximum);
                _AVC_A.Text = value.ToString();                
            }
        }

        public uint AVC_B
        {
            set
            {
                // Same cap and slider mapping as AVC_A. 0x8530 gives (0x8530 - 0x6530) >> 9 = 16,
                // the slider's top, while 0x9000 gives 21, which is held at 16.
                if (value >= 0x10000)
                    value = 0xffff;
                awg.avc_b = value;
                _AVC_Coarse_B.Value = value < AVC_Offset ? _AVC_Coarse_B.Minimum : (int)Math.Min((value - AVC_Offset) >> 9, (uint)_AVC_Coarse_B.Maximum);
                _AVC_B.Text = value.ToString();
            }
        }

        public void AVC_A_Changed(object sender, EventArgs e)
        {
            if (Freeze)
                return;
            // Freeze stays set while the AVC_A setter moves the slider, so
            // AVC_Coarse_A_ValueChanged returns at once and does not overwrite the typed value
            // with its coarse version. A non-numeric entry shows a message and changes nothing.
            Freeze = true;
            try
            {
                // The box is parsed as decimal; typing 30000, which is 0x7530, puts the slider at
                // 8.
                AVC_A = Convert.ToUInt32(_AVC_A.Text);
            }
            catch (Exception)
            {
                if (_AVC_A.Text.Length != 0)
                    MessageBox.Show("Invalid Number " + _AVC_A.Text);
            }
            Freeze = false;
        }

        private void AVC_A_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                AVC_A_Changed(sender, e);
            }
        }

        /// <summary>
        /// Mirrors AVC_A_Changed for channel B, with the same Freeze hold.
        /// </summary>
        public void AVC_B_Changed(object sender, EventArgs e)
        {
            if (Freeze)
                return;
            Freeze = true;
            try
            {
                AVC_B = Convert.ToUInt32(_AVC_B.Text);
            }
            catch (Exception)
            {
                if (_AVC_B.Text.Length != 0)
                    MessageBox.Show("Invalid Number " + _AVC_B.Text);
            }
            Freeze = false;
        }

        private void AVC_B_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                AVC_B_Changed(sender, e);
            }
        }

        private void AVC_Coarse_A_ValueChanged(object sender, EventArgs e)
        {
            if (Freeze)
                return;
            Freeze = true;
            // Turns the step back into a value: step 8 gives (8 << 9) + 0x6530 = 0x7530, and step
            // 16 gives 0x8530. A value made here maps back to the same step.
            AVC_A = Convert.ToUInt32((_AVC_Coarse_A.Value << 9) + AVC_Offset);
            Freeze = false;
        }

        private void AVC_Coarse_B_ValueChanged(object sender, EventArgs e)
        {
            if (Freeze)
                return;
            Freeze = true;
            AVC_B = Convert.ToUInt32((_AVC_Coarse_B.Value << 9) + AVC_Offset);
            Freeze = false;
        }

        public void WaveformCode_set(int value)
        {
            // Sets the code through the text box, on the same path as pressing Return. An invalid
            // number shows a message and changes nothing, and while Freeze is held nothing
            // happens.
            _WaveformCode.Text = value.ToString();
            WaveformCodeChanged(null, null);
        }

        public void DataLength_set(int value)
        {
            // Goes through the DataLength setter, so the value is rounded and stored in awg. A
            // cast of -1 gives 0xFFFFFFFF, which becomes 0xFFFFFFF0 on a 16-point module.
            DataLength = (uint)value;
        }
    }
}
