using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AWG_WIN;
using SYTATOR.AWG;
using SYTATOR.DSM;

namespace SYTATOR
{
    /// <summary>
    /// The main window: finds the attached modules, opens the chosen one, builds the panels for it,
    /// hands each its device and delegates, and joins the menus to Module_Control_Common_AWG_DSM.
    /// </summary>
    public partial class Main_Window : Form
    {
        #region Variables
        // Both files are read from and written to the working directory.
        private const string INI_FILE = "Ralsanix.ini";
        private const string FN_FILE = "Function_Key.ini";

        internal Module_Control_Common_AWG_DSM common = new Module_Control_Common_AWG_DSM();
        internal Console_Utilities console = new Console_Utilities();
        internal MyLog log;
        internal Common_API device;
        internal AWG_API awg;
        internal DSMX dsm;

        // Panels of every module
        internal Status_Configuration status_configuration;
        internal Status_Configuration_FPGA status_configuration_fpga;
        internal Signature signature;
        internal Programmable_Profile programmable_profile;
        internal Marker_Filter marker_filter;
        internal Tab_Debug tab_debug;
        // AWG panels
        internal Waveform_AWG waveform_awg;
        internal Module_Parameter_AWG module_parameter_awg;
        internal Tab_Debug1 tab_debug1;
        internal Debug2 debug2;
        // DSM panels
        internal Waveform_DSM waveform_dsm;
        internal Moudule_Parameter_DSM module_parameter_dsm;

        // The attached modules, in the order the group classes list them: kind 1 AWG, 2 DSM.
        internal List<int> module_kind = new List<int>();
        internal List<uint> module_sn = new List<uint>();
        internal List<string> module_name = new List<string>();
        #endregion Variables

        public Main_Window()
        {
            InitializeComponent();
            log = new MyLog("Function_Console");
            console.Command = new command_delegate(Command);
            console.ini_Fn(FN_FILE);
        }

        #region Start
        private void Main_Window_Load(object sender, EventArgs e)
        {
            Find_Modules();
        }

        /// <summary>
        /// The chooser opens once the window is on screen, so it sits in front of it.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            int i = Choose_Module();
            if (i >= 0)
                Open_Module(i);
        }

        internal void Find_Modules()
        {
            ushort i;
            module_kind.Clear();
            module_sn.Clear();
            module_name.Clear();
            using (AWG_Group_API group = new AWG_Group_API())
                for (i = 0; i < group.number; i++)
                {
                    module_kind.Add(1);
                    module_sn.Add(group.get_sn(i));
                    module_name.Add("AWG " + group.get_module_name(i) + " SN " + group.get_sn(i));
                }
            using (DSM_Group_API group = new DSM_Group_API())
                for (i = 0; i < group.number; i++)
                {
                    module_kind.Add(2);
                    module_sn.Add(group.get_sn(i));
                    module_name.Add("DSM " + group.get_module_name(i) + " SN " + group.get_sn(i));
                }
        }

        /// <summary>
        /// Returns the index of the module to open: the only one, or the one picked from the list
        /// when several are attached; -1 when none is attached or the list is closed.
        /// </summary>
        private int Choose_Module()
        {
            if (module_sn.Count == 0)
            {
                Talk("No module attached");
                return -1;
            }
            if (module_sn.Count == 1)
                return 0;

            using (Form chooser = new Form())
            {
                ListBox list = new ListBox();
                Button open = new Button();
                list.Dock = DockStyle.Fill;
                list.Items.AddRange(module_name.ToArray());
                list.SelectedIndex = 0;
                list.DoubleClick += delegate { chooser.DialogResult = DialogResult.OK; };
                open.Dock = DockStyle.Bottom;
                open.Text = "Open";
                open.DialogResult = DialogResult.OK;
                chooser.Text = "Choose a module";
                chooser.ClientSize = new Size(420, 160);
                chooser.StartPosition = FormStartPosition.CenterParent;
                chooser.Controls.Add(list);
                chooser.Controls.Add(open);
                chooser.AcceptButton = open;
                if (chooser.ShowDialog(this) == DialogResult.OK)
                    return list.SelectedIndex;
            }
            return -1;
        }

        /// <summary>
        /// Opens the module, builds its panels, joins the menus and then reads the settings file;
        /// ini_setup comes after Signature and Programmable_Profile, to which it hands the clock and
        /// the profiles, and before the waveform panels start.
        /// </summary>
        internal unsafe void Open_Module(int i)
        {
            if (module_kind[i] == 1)
            {
                awg = new AWG_API();
                awg.ini(module_sn[i]);
                device = awg;
            }
            else
            {
                dsm = new DSMX();
                dsm.ini(module_sn[i]);
                device = dsm;
            }
            // A module unplugged since the list was made cannot be opened.
            if (device.device == null)
            {
                Talk(module_name[i] + " cannot be opened");
                device = awg = null;
                dsm = null;
                return;
            }
            if (awg != null)
                Open_AWG();
            else
                Open_DSM();
            Open_Shared();
            Join_Menus();
            Text = "SYTATOR - " + module_name[i];
            common.ini_setup(INI_FILE);
            // The waveform panels list the files of the directory the settings file names.
            if (awg != null)
            {
                waveform_awg.ini();
                waveform_awg.UserPageControl(true);
                waveform_awg.Refresh_Waveform_File_Menu(null, null);
            }
            else
            {
                waveform_dsm.ini();
                waveform_dsm.UserPageControl(true);
            }
        }

        private void Open_AWG()
        {
            module_parameter_awg = new Module_Parameter_AWG();
            tab_debug1 = new Tab_Debug1();
            signature = new Signature();
            waveform_awg = new Waveform_AWG();
            debug2 = new Debug2();

            module_parameter_awg.awg = awg;
            module_parameter_awg.Command = new Void_String_Delegate(Command);
            module_parameter_awg.ClockGet = new Double_Void_Delegate(get_clock_frequency);
            module_parameter_awg.toolStrip_Restart = new ToolStripButton("Restart");
            module_parameter_awg.toolStrip_Restart.Click += new EventHandler(module_parameter_awg.MemoryRun);
            toolStrip1.Items.Insert(0, module_parameter_awg.toolStrip_Restart);
            toolStrip_Stop.Click += new EventHandler(module_parameter_awg.MemoryStop);
            _ScaleFilter.Click += new EventHandler(module_parameter_awg.Scale_Filter);

            // Signature shows and sets the controls of Module_Parameter_AWG and Tab_Debug1, and
            // Tab_Debug1 echoes its mux and LA polarity to Signature's, so all are joined before
            // any ini runs.
            signature.does_DAC_SEL_exist = true;
            signature._DAC_SEL = module_parameter_awg._SEL;
            signature._DAC_SEL_OFFSET = module_parameter_awg._SEL_OFFSET;
            signature._LADCC = module_parameter_awg._LADCC;
            signature._LADLY = module_parameter_awg._LADLY;
            signature._LDD_DUTY = module_parameter_awg._LDDDUTY;
            signature._LDD_OC = module_parameter_awg._LDDOC;
            signature._MUX_SEL0 = tab_debug1._MUX0_SEL;
            signature._MUX_SEL1 = tab_debug1._MUX1_SEL;
            signature._MUX_SEL2 = tab_debug1._MUX2_SEL;
            signature._MUX_SEL3 = tab_debug1._MUX3_SEL;
            signature.Debug1_MUX_SEL = tab_debug1._MUX_SEL;
            signature.Debug1_LA_POL = tab_debug1._LA_POL;
            tab_debug1.awg = awg;
            tab_debug1.Command = new Void_String_Delegate(Command);
            tab_debug1.Signature_MUX_SEL = signature._MUX_SEL;
            tab_debug1.Signature_LA_POL = signature._LA_POL;

            module_parameter_awg.ini();
            tab_debug1.ini();
            Open_Signature();

            waveform_awg.awg = awg;
            waveform_awg.MemoryStop = new EventHandler(module_parameter_awg.MemoryStop);
            waveform_awg.bntRestart_Click = new EventHandler(module_parameter_awg.MemoryRun);
            waveform_awg._AutoRestart = _AutoRestart;
            waveform_awg.FunctionConsole = FunctionConsole;
            waveform_awg.Talk = new Void_String_Delegate(Talk);
            waveform_awg.NeedToTalk = new Void_Void_Delegate(Response);
            waveform_awg.Command = new Void_String_Delegate(Command);
            waveform_awg.get_clock_frequency = new Double_Void_Delegate(get_clock_frequency);
            waveform_awg.disable_save = new Void_Void_Delegate(disable_save);
            waveform_awg.enable_save = new Void_Void_Delegate(enable_save);
            waveform_awg.disable_GUI = new Void_Void_Delegate(disable_GUI);
            waveform_awg.enable_GUI = new Void_Void_Delegate(enable_GUI);
            waveform_awg._StatusProgress = _StatusProgress;
            waveform_awg._StatusLabel = _StatusLabel;
            waveform_awg.user_page_control = new UserPageControl();
            waveform_awg.user_page_control.device = awg;

            _SaveWaveform.Click += new EventHandler(waveform_awg.Save_Waveform_File);
            _SaveAsWaveform.Click += new EventHandler(waveform_awg.SaveAs_Waveform_File);
            _DeleteWaveform.Click += new EventHandler(waveform_awg.Delete_Waveform_File);
            _RefreshWaveform.Click += new EventHandler(waveform_awg.Refresh_Waveform_File_Menu);
            common.Refresh_Waveform_File_Menu = new EventHandler(waveform_awg.Refresh_Waveform_File_Menu);
            _CurrentWaveform.Visible = false;

            debug2.awg = awg;
            // A DAC mask box per DAC bit; 18 bits in each of the six RAMs Tab_Debug masks.
            debug2.ini(module_parameter_awg.DAC_bit, 18, 6);

            Add_Tab("Waveform", waveform_awg);
            Add_Tab("Module Parameter", module_parameter_awg);
            Add_Tab("Signature", signature);
            Add_Tab("Debug 1", tab_debug1);
            Add_Tab("Debug 2", debug2);
        }

        private void Open_DSM()
        {
            module_parameter_dsm = new Moudule_Parameter_DSM();
            signature = new Signature();
            waveform_dsm = new Waveform_DSM();

            module_parameter_dsm.dsm = dsm;
            module_parameter_dsm.Command = new Moudule_Parameter_DSM.Void_String_Delegate(Command);
            module_parameter_dsm.ClockGet = new Moudule_Parameter_DSM.Double_Void_Delegate(get_clock_frequency);
            // The panel's own button has no image and no handler; the tool strip shows it as text.
            module_parameter_dsm.toolStrip_Restart.DisplayStyle = ToolStripItemDisplayStyle.Text;
            module_parameter_dsm.toolStrip_Restart.Text = "Restart";
            module_parameter_dsm.toolStrip_Restart.Click += new EventHandler(module_parameter_dsm.bntRestart_Click);
            toolStrip1.Items.Insert(0, module_parameter_dsm.toolStrip_Restart);
            toolStrip_Stop.Click += new EventHandler(module_parameter_dsm.MemoryStop);
            _ScaleFilter.Visible = false;
            module_parameter_dsm.ini();

            signature._LDD_DUTY = module_parameter_dsm._LDD_DUTY;
            signature._LDD_OC = module_parameter_dsm._LDD_OC;
            Open_Signature();

            waveform_dsm.device = dsm;
            waveform_dsm.MemoryStop = new EventHandler(module_parameter_dsm.MemoryStop);
            waveform_dsm.FunctionConsole = FunctionConsole;
            waveform_dsm._TB = _TB;
            waveform_dsm.Talk = new Void_String_Delegate(Talk);
            waveform_dsm.Command = new Void_String_Delegate(Command);
            waveform_dsm.get_clock_frequency = new Double_Void_Delegate(get_clock_frequency);
            waveform_dsm.get_full_frequency_word = delegate { return module_parameter_dsm.FULL_FREQ_WORD; };
            waveform_dsm.disable_save = new Void_Void_Delegate(disable_save);
            waveform_dsm.enable_save = new Void_Void_Delegate(enable_save);
            waveform_dsm.disable_GUI = new Void_Void_Delegate(disable_GUI);
            waveform_dsm.enable_GUI = new Void_Void_Delegate(enable_GUI);
            waveform_dsm._StatusProgress = _StatusProgress;
            waveform_dsm.user_page_control.device = dsm;

            _SaveWaveform.Click += new EventHandler(waveform_dsm.Save_Waveform_File);
            _SaveAsWaveform.Click += new EventHandler(waveform_dsm.SaveAs_Waveform_File);
            _DeleteWaveform.Click += new EventHandler(waveform_dsm.Delete_Waveform_File);
            _RefreshWaveform.Click += new EventHandler(waveform_dsm.Refresh_Waveform_File_Menu);
            _CurrentWaveform.Click += new EventHandler(waveform_dsm.tracking_waveform);
            common.Refresh_Waveform_File_Menu = new EventHandler(waveform_dsm.Refresh_Waveform_File_Menu);
            _AutoRestart.Visible = false;

            Add_Tab("Waveform", waveform_dsm);
            Add_Tab("Module Parameter", module_parameter_dsm);
            Add_Tab("Signature", signature);
        }

        private void Open_Signature()
        {
            signature.device = device;
            signature.ClockSet = new Void_Double_Delegate(ClockSet);
            signature.ini();
        }

        /// <summary>
        /// The panels every module has; the status panel is the FPGA one when the module has an
        /// FPGA.
        /// </summary>
        private void Open_Shared()
        {
            EventHandler memory_stop = (awg != null) ? new EventHandler(module_parameter_awg.MemoryStop) : new EventHandler(module_parameter_dsm.MemoryStop);

            if (device.is_fpga_exist)
            {
                status_configuration_fpga = new Status_Configuration_FPGA();
                status_configuration_fpga.device = (Common_Module_API)device;
                status_configuration_fpga.MemoryStop = memory_stop;
                status_configuration_fpga.UpdateInfiniteLoop = new Status_Configuration_FPGA.delegate_null(UpdateInfiniteLoop);
                status_configuration_fpga.ini();
                Add_Tab("Status", status_configuration_fpga);
            }
            else
            {
                status_configuration = new Status_Configuration();
                status_configuration.device = device;
                status_configuration.MemoryStop = memory_stop;
                status_configuration.UpdateInfiniteLoop = new Status_Configuration.delegate_null(UpdateInfiniteLoop);
                status_configuration.ini();
                Add_Tab("Status", status_configuration);
            }
            // Trigger_Clicked has no button on either status panel: the tool strip carries it.
            ToolStripButton trigger = new ToolStripButton("Trigger");
            trigger.Click += (status_configuration_fpga != null) ? new EventHandler(status_configuration_fpga.Trigger_Clicked) : new EventHandler(status_configuration.Trigger_Clicked);
            toolStrip1.Items.Add(trigger);

            programmable_profile = new Programmable_Profile();
            programmable_profile.device = device;
            programmable_profile.ini();
            Add_Tab("Profile", programmable_profile);

            marker_filter = new Marker_Filter();
            marker_filter.device = device;
            marker_filter.ini();
            Add_Tab("Marker Filter", marker_filter);

            tab_debug = new Tab_Debug();
            tab_debug.device = device;
            tab_debug.ini();
            Add_Tab("Debug", tab_debug);
        }

        private void Add_Tab(string name, Control panel)
        {
            TabPage page = new TabPage(name);
            page.AutoScroll = true;
            page.Controls.Add(panel);
            _TB.TabPages.Add(page);
        }

        /// <summary>
        /// Joins the menus to the handlers of Module_Control_Common_AWG_DSM once its device and
        /// panels are set.
        /// </summary>
        private void Join_Menus()
        {
            common.device = device;
            common.ClockSet = new Void_Double_Delegate(ClockSet);
            common.programmable_profile = programmable_profile;
            common.does_programmable_profile_exist = true;
            common.flash_waveform = new Flash_Waveform();
            // The firmware file for the update menu is the one named after the module in the
            // working directory; the update dialog reports a missing one.
            common.FW_FILE = device.device_name + ".hex";

            _API_Info.Click += new EventHandler(common.PHY_API_Info);
            _Device_Info.Click += new EventHandler(common.PHY_DeviceInfo);
            _Firmware_Info.Click += new EventHandler(common.PHY_FirmwareInfo);
            _Firmware_Update.Click += new EventHandler(common.FirmwareUpdate);
            _USB_Reconnect.Click += Showing_Error(new EventHandler(common.USB_Reconnect));
            _EpromWaveformSave.Click += new EventHandler(common.EpromWaveformSave_Click);
            _EpromWaveformRun.Click += Showing_Error(new EventHandler(common.EpromWaveformRun_Click));
            _Preference.Click += new EventHandler(common.Preference);
        }

        private void Main_Window_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (device != null)
            {
                common.save_setup(sender, e);
                device.Dispose();
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion Start

        #region Delegates handed to the panels
        /// <summary>
        /// Writes a line to the function console and the log; a call from a worker thread is
        /// passed to the window's thread.
        /// </summary>
        internal void Talk(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Void_String_Delegate(Talk), text);
                return;
            }
            FunctionConsole.AppendText(text + "\n");
            FunctionConsole.ScrollToCaret();
            log.message(text);
        }

        /// <summary>
        /// Sends a text command to the module's interpreter and shows it in the console, then what
        /// the module answered.
        /// </summary>
        internal void Command(string command)
        {
            Talk(command);
            device.My_Intepreter(command);
            Response();
        }

        /// <summary>
        /// Shows the interpreter's error text, and its answer when the function console response
        /// is chosen in the preferences.
        /// </summary>
        internal unsafe void Response()
        {
            TALRELIO.Message_Center* center = (TALRELIO.Message_Center*)Module1.PartOf(device.device, Module1.Part.MessageCenter);
            string answer = Module1.Text(Module1.GetMessageText(center));
            string error = Module1.Text(Module1.GetErrorText(center));
            if (common.FunctionConsoleResponse && answer.Length != 0)
                Talk(answer);
            if (error.Length != 0)
                Talk(error);
        }

        /// <summary>
        /// Runs a menu action on the module, then shows the error it left in the Message_Center as
        /// Command does; an earlier error is cleared first, so only the action's own is shown.
        /// </summary>
        private unsafe EventHandler Showing_Error(EventHandler action)
        {
            return delegate (object sender, EventArgs e)
            {
                TALRELIO.Message_Center* center = (TALRELIO.Message_Center*)Module1.PartOf(device.device, Module1.Part.MessageCenter);
                sbyte* none = Module1.NewString("");
                Module1.SetErrorText(center, none);
                Module1.@delete(none);
                action(sender, e);
                string error = Module1.Text(Module1.GetErrorText(center));
                if (error.Length != 0)
                    Talk(error);
            };
        }

        internal double get_clock_frequency()
        {
            return common.ClockFrequency;
        }

        /// <summary>
        /// Signature's setter moves its clock slider, whose handler calls here again with the
        /// slider's rounded value; the frequency is kept after that call so the exact one stays.
        /// The setting is saved except while ini_setup is reading the file.
        /// </summary>
        internal void ClockSet(double frequency)
        {
            signature.ClockFrequency = frequency;
            common.ClockFrequency = frequency;
            common.save_setup(null, null);
        }

        private void disable_save() { _SaveWaveform.Enabled = false; }
        private void enable_save() { _SaveWaveform.Enabled = true; }

        private void disable_GUI()
        {
            _TB.Enabled = false;
            menuStrip1.Enabled = false;
            toolStrip1.Enabled = false;
        }

        private void enable_GUI()
        {
            _TB.Enabled = true;
            menuStrip1.Enabled = true;
            toolStrip1.Enabled = true;
        }

        private void UpdateInfiniteLoop()
        {
            bool endless = (status_configuration_fpga != null) ? status_configuration_fpga.InfiniteLoop : status_configuration.InfiniteLoop;
            _StatusLabel.Text = endless ? "Endless loop" : "Loop count";
        }
        #endregion Delegates handed to the panels

        #region Function console
        private void CommandLine_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || device == null)
                return;
            string line = _CommandLine.Text;
            _CommandLine.Text = "";
            console.Event_Interpreter(line);
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// F1 to F12 run the function-key macros of the file ini_Fn read; F12 reloads the file.
        /// </summary>
        private void Main_Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F12 || device == null)
                return;
            console.Fn_Click(e.KeyCode - Keys.F1);
            e.Handled = true;
        }
        #endregion Function console
    }
}
