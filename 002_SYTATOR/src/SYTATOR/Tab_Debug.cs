/*
 * Ties the debug tab's controls to a Common_API device object. Checkboxes write ASIC flags to the
 * device when toggled, and the NO_EXEC flag stops those writes while the Update button reloads
 * them from three register bytes. Text boxes commit on Enter or on losing focus through
 * Generic_Leave, and the uPage trackbars copy their value into a text box and commit it the same
 * way. Most remaining buttons and checkboxes send text commands through My_Intepreter. device must
 * be assigned before ini runs or any event fires.
 */
using System;
using System.Windows.Forms;

namespace SYTATOR {
    public partial class Tab_Debug : UserControl {
        /// <summary>
        /// While true, the ASIC checkbox handlers skip writing to device; it is set only for the
        /// duration of _Update_ASIC_REGStatus_Click.
        /// </summary>
        private bool NO_EXEC = false;
        public Common_API device;
        /// <summary>
        /// The four memory fields hold values parsed as hex from the Memory boxes and are read by
        /// the dump buttons; zero matches the boxes' initial "0" text.
        /// </summary>
        private uint RAM_Start = 0x0000;
        private uint RAM_Length = 0x0000;
        private uint ROM_Start = 0x0000;
        private uint ROM_Length = 0x0000;
        /// <summary>
        /// Backing value for INTNP_Width, kept at zero or above by its setter.
        /// </summary>
        private short __INTNP_Width;
              
        public Tab_Debug() {
            InitializeComponent();  
        }
        
        /// <summary>
        /// Pushes defaults to the device through setters that also call the handlers. ValueChanged
        /// fires only on a real change, so setting uPage to 1 and then 0 makes sure asic_ip = 0 is
        /// sent even if the bar already read 0. VREF_Write only copies the device's current value
        /// into the box.
        /// </summary>
        public void ini() {
            PE = true;
            CK2S = false;
            RPSS = true;
            INTNP_Width = 1;
            _TrackBar_uPage.Value = 1;
            _TrackBar_uPage.Value = 0;
            _TrackBar_uPage_Count.Value = 1;
            VREF_Write = device.VREF_write;
        }
        
        /// <summary>
        /// Each checkbox handler copies its state to the device property of the same name unless
        /// NO_EXEC is set; sender and e are unused, so the property setters call them with nulls.
        /// </summary>
        private void _ASIC_Reset_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_reset = _ASIC_Reset.Checked;
        }

        private void _ASIC_KS_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_ks = _ASIC_KS.Checked;
        }

        private void _ASIC_WR_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_wr = _ASIC_WR.Checked;
        }

        private void _ASIC_KE_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_ke = _ASIC_KE.Checked;
        }

        private void _ASIC_CKIE_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_ckie = _ASIC_CKIE.Checked;
        }

        private void _ASIC_Stop_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_stop = _ASIC_Stop.Checked;
        }

        private void _ASIC_HSTC_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_hstc = _ASIC_HSTC.Checked;
        }

        private void _ASIC_HSPC_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_hspc = _ASIC_HSPC.Checked;
        }

        private void _ASIC_PE_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_pe = _ASIC_PE.Checked;
        }

        private void _ASIC_CK2S_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_ck2s = _ASIC_CK2S.Checked;
        }

        private void _ASIC_RPSS_CheckedChanged(object sender, EventArgs e) {
            if (!NO_EXEC) device.asic_rpss = _ASIC_RPSS.Checked;
        }

        /// <summary>
        /// Enter commits the box the same way leaving it does.
        /// </summary>
        private void Generic_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) {
                Generic_Leave(sender, null);
            }
        }

        /// <summary>
        /// Picks the action by which box raised the event. Device fields are parsed as decimal,
        /// while the memory boxes are parsed as hex in the *_Changed methods. Empty, non-numeric or
        /// overflowing text (for example 70000 for a UInt16 field) throws, shows a message box, and
        /// leaves the old value in place.
        /// </summary>
        private void Generic_Leave(object sender, EventArgs e) {
            TextBox box = (TextBox) sender;

            try {
                if (box.Equals(_uPage)) {
                    device.asic_ip = Convert.ToUInt32(box.Text);
                }

                if (box.Equals(_uPage_Count)) device.upage_count = Convert.ToUInt32(box.Text);

                if (box.Equals(_INTNP_Width)) device.intnp_width = Convert.ToInt16(box.Text);

                if (box.Equals(_VREF_W)) device.VREF_write = Convert.ToUInt16(box.Text);

                if (box.Equals(_AUX_Length)) device.aux_length = Convert.ToUInt16(box.Text);

                if (box.Equals(_RAM_Start)) RAM_Start_Changed(sender, e);
                if (box.Equals(_ROM_Start)) ROM_Start_Changed(sender, e);
                if (box.Equals(_RAM_Length)) RAM_Length_Changed(sender, e);
                if (box.Equals(_ROM_Length)) ROM_Length_Changed(sender, e);
            } catch (Exception) {
                MessageBox.Show("Invalid " + box.Name + " value: " + box.Text);
            }
        }

        /// <summary>
        /// Routes trackbar moves through the text box so both inputs share one parse-and-send path;
        /// the designer limits both bars to 0..15.
        /// </summary>
        private void Generic_ValueChanged(object sender, EventArgs e) {
            TrackBar bar = (TrackBar) sender;

            try {
                if (bar.Equals(_TrackBar_uPage)) {
                    _uPage.Text = bar.Value.ToString();
                    Generic_Leave(_uPage, null);
                }

                if (bar.Equals(_TrackBar_uPage_Count)) {
                    _uPage_Count.Text = bar.Value.ToString();
                    Generic_Leave(_uPage_Count, null);
                }
            } catch (Exception) {
                MessageBox.Show("Invalid " + bar.Name + " Value :" + bar.Value);
            }
        }

        /// <summary>
        /// Zero or negative input is stored as 0 (for example -3 becomes 0, and 5 stays 5). The
        /// value is then written to the box and committed, so device.intnp_width follows.
        /// </summary>
        public short INTNP_Width {
            get { return __INTNP_Width; }
            set {
                if (value > 0) __INTNP_Width = value;
                else __INTNP_Width = 0;
                _INTNP_Width.Text = __INTNP_Width.ToString();
                Generic_Leave(_INTNP_Width, null);
            }
        }

        /// <summary>
        /// Status bit 0 is SS, bit 1 is NP and bit 2 is PASS1000; for example 0x05 checks SS and
        /// PASS1000 and clears NP. These boxes are disabled and have no handlers.
        /// </summary>
        private void _Update_Status_Click(object sender, EventArgs e) {
            short Status = device.asic_status;

            _ASIC_SS.Checked = !((Status & 0x01) == 0);
            _ASIC_NP.Checked = !((Status & 0x02) == 0);
            _ASIC_PASS1000.Checked = !((Status & 0x04) == 0);
        }

        private void _ASIC_Reset_Status_Click(object sender, EventArgs e) {
            device.asic_reset_status = true;
        }

        private void _ASIC_INTO_RESET_Click(object sender, EventArgs e) {
            device.asic_reset_into = true;
        }

        /// <summary>
        /// The finally block clears NO_EXEC even if a register read throws, so later user clicks
        /// still reach the device.
        /// </summary>
        private void _Update_ASIC_REGStatus_Click(object sender, EventArgs e) {
            NO_EXEC = true;
            try {
                Update_Reg0();
                Update_Reg1();
                Update_Reg2();
            } finally {
                NO_EXEC = false;
            }
        }

        /// <summary>
        /// Bits 7 to 2 set six flags, and bits 1 to 0 are shown as the DIV number. Example: 0xA6
        /// checks Reset, WR and CKIE, clears KS, ATE and KE, and shows "DIV 2".
        /// </summary>
        private void Update_Reg0() {
            var val = device.asic_reg_status(0);

            _ASIC_Reset.Checked = !((val & 0x80) == 0);
            _ASIC_KS.Checked = !((val & 0x40) == 0);
            _ASIC_WR.Checked = !((val & 0x20) == 0);

            _ASIC_ATE.Checked = !((val & 0x10) == 0);
            _ASIC_KE.Checked = !((val & 0x08) == 0);
            _ASIC_CKIE.Checked = !((val & 0x04) == 0);

            _DIV.Text = "DIV " + ((val & 0x03).ToString());
        }

        /// <summary>
        /// Only the top four bits of register 1 are used.
        /// </summary>
        private void Update_Reg1() {
            var val = device.asic_reg_status(1);

            _ASIC_Stop.Checked = !((val & 0x80) == 0);
            _ASIC_HSTC.Checked = !((val & 0x40) == 0);

            _ASIC_HSPC.Checked = !((val & 0x20) == 0);
            _ASIC_PE.Checked = !((val & 0x10) == 0);
        }

        /// <summary>
        /// Only bits 6 and 5 of register 2 are used.
        /// </summary>
        private void Update_Reg2() {
            var val = device.asic_reg_status(2);

            _ASIC_CK2S.Checked = !((val & 0x40) == 0);
            _ASIC_RPSS.Checked = !((val & 0x20) == 0);
        }

        /// <summary>
        /// The designer starts this box checked, so unchecking it sends !logoff; it has no NO_EXEC
        /// guard.
        /// </summary>
        private void _LOG_File_CheckedChanged(object sender, EventArgs e) {
            if (_LOG_File.Checked) device.My_Intepreter("!logon");
            else device.My_Intepreter("!logoff");
        }

        private void _LOG_Purge_Click(object sender, EventArgs e) {
            device.My_Intepreter("!logpurge");
        }

        /// <summary>
        /// The getter throws on empty or non-numeric text.
        /// </summary>
        private ushort VREF_Write {
            get { return Convert.ToUInt16(_VREF_W.Text); }
            set { _VREF_W.Text = value.ToString(); }
        }

        /// <summary>
        /// Maps trackbar positions 0..3 to 16, 256, 4096 and 65536. The setter rounds up to the
        /// next step and clamps anything above 65536 to index 3; for example, 300 gives index 2,
        /// which is 4096.
        /// </summary>
        public ulong MemoryDepth {
            get {
                switch (MemoryDepthIndex) {
                    case 0:
                        return 16;
                    case 1:
                        return 256;
                    case 2:
                        return 4096;
                    case 3:
                        return 65536;
                    default:
                        return 16;
                }
            }
            set {
                if (value <= 16) MemoryDepthIndex = 0;
                else if (value <= 256) MemoryDepthIndex = 1;
                else if (value <= 4096) MemoryDepthIndex = 2;
                else if (value <= 65536) MemoryDepthIndex = 3;
                else MemoryDepthIndex = 3;
            }
        }

        /// <summary>
        /// The trackbar accepts 0..3; a value outside that range makes TrackBar throw.
        /// </summary>
        public int MemoryDepthIndex {
            get { return TrackBar_AddressMask.Value; }
            set { TrackBar_AddressMask.Value = value; }
        }

        /// <summary>
        /// Every position change sends the mapped depth to the device.
        /// </summary>
        private void trackBar_AddressMask_Changed(object sender, EventArgs e) {
            device.memory_depth = (uint) MemoryDepth;
        }

        /// <summary>
        /// The getter re-reads register 1 first, so it reports the device state rather than the
        /// last UI state. The setter calls the handler directly because CheckedChanged does not
        /// fire when the box already holds that value.
        /// </summary>
        public bool PE {
            get {
                Update_Reg1();
                return _ASIC_PE.Checked;
            }
            set {
                _ASIC_PE.Checked = value;
                _ASIC_PE_CheckedChanged(null, null);
            }
        }

        public bool CK2S {
            get {
                Update_Reg2();
                return _ASIC_CK2S.Checked;
            }
            set {
                _ASIC_CK2S.Checked = value;
                _ASIC_CK2S_CheckedChanged(null, null);
            }
        }

        public bool RPSS {
            get {
                Update_Reg2();
                return _ASIC_RPSS.Checked;
            }
            set {
                _ASIC_RPSS.Checked = value;
                _ASIC_RPSS_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// CKRST is neither guarded by NO_EXEC nor refreshed from any register.
        /// </summary>
        private void _ASIC_CKRST_CheckedChanged(object sender, EventArgs e) {
            device.asic_ckrst = _ASIC_CKRST.Checked;
        }

        /// <summary>
        /// Parses as hex, so "1F" becomes 31; a bad value throws to Generic_Leave.
        /// </summary>
        private void RAM_Start_Changed(object sender, EventArgs e) {
            RAM_Start = Convert.ToUInt32(_RAM_Start.Text, 16);
        }

        private void RAM_Length_Changed(object sender, EventArgs e) {
            RAM_Length = Convert.ToUInt32(_RAM_Length.Text, 16);
        }

        private void ROM_Start_Changed(object sender, EventArgs e) {
            ROM_Start = Convert.ToUInt32(_ROM_Start.Text, 16);
        }

        private void ROM_Length_Changed(object sender, EventArgs e) {
            ROM_Length = Convert.ToUInt32(_ROM_Length.Text, 16);
        }

        /// <summary>
        /// Sends start and length as uppercase hex without a prefix; for example 0x1F and 0x100
        /// give "!debug_dump_ram 1F 100".
        /// </summary>
        private void RAM_Dump_Click(object sender, EventArgs e) {
           device.My_Intepreter("!debug_dump_ram " + RAM_Start.ToString("X") + " " + RAM_Length.ToString("X"));
        }

        private void ROM_Dump_Click(object sender, EventArgs e) {
            device.My_Intepreter("!debug_dump_rom " + ROM_Start.ToString("X") + " " + ROM_Length.ToString("X"));
        }

        private void LOG_FW_Click(object sender, EventArgs e) {
            device.My_Intepreter("!debug");
        }

        private void LOG_FPGA_Click(object sender, EventArgs e) {
            device.My_Intepreter("!!");
        }

        /// <summary>
        /// Sends the file name first, then the set command that uses it.
        /// </summary>
        private void ID_Write_Click(object sender, EventArgs e) {
            device.My_Intepreter("%eprom_id_file " + _ID_File.Text);
            device.My_Intepreter("%eprom_id_set");
        }

        private void ID_Get_Click(object sender, EventArgs e) {
            device.My_Intepreter("%eprom_id_get");
        }

        public void Signature_Setup_F2E(object sender, EventArgs e) {
            device.signature_setup_file_to_eprom();
        }

        private void Signature_Setup_E2F(object sender, EventArgs e) {
            device.signature_setup_eprom_to_file();
        }

        private void _GPIO_WF_Click(object sender, EventArgs e) {
            device.generate_gpio_wf();
        }

        private void LOG_Blackbox_Click(object sender, EventArgs e) {
            device.My_Intepreter("$blackbox_log");
        }

        /// <summary>
        /// The checkbox state is sent as 1 or 0.
        /// </summary>
        private void _BlackBox_Run_CheckedChanged(object sender, EventArgs e) {
            device.My_Intepreter("$blackbox_run " + (_BlackBox_Run.Checked ? "1" : "0"));
        }
        
        private void _ATM_Log_Click(object sender, EventArgs e) {
            device.My_Intepreter("$atmlog");
        }

        private void _ATM_Log_Run_CheckedChanged(object sender, EventArgs e) {
            device.My_Intepreter("$auto_trig_manager_run " + (_ATM_Log_Run.Checked ? "1" : "0"));
        }
                
        /// <summary>
        /// Each mask handler sends fffff for its RAM index when checked and 0 when cleared.
        /// </summary>
        private void _Mask_RAM_0_CheckedChanged(object sender, EventArgs e) {
            if (_Mask_RAM_0.Checked) device.My_Intepreter("!mask_ram 0 fffff");
            else device.My_Intepreter("!mask_ram 0 0");
        }

        private void _Mask_RAM_1_CheckedChanged(object sender, EventArgs e) {
            if (_Mask_RAM_1.Checked) device.My_Intepreter("!mask_ram 1 fffff");
            else device.My_Intepreter("!mask_ram 1 0");
        }

        private void _Mask_RAM_2_CheckedChanged(object sender, EventArgs e) {
            if (_Mask_RAM_2.Checked) device.My_Intepreter("!mask_ram 2 fffff");
            else device.My_Intepreter("!mask_ram 2 0");
        }

        private void _Mask_RAM_3_CheckedChanged(object sender, EventArgs e) {
            if (_Mask_RAM_3.Checked) device.My_Intepreter("!mask_ram 3 fffff");
            else device.My_Intepreter("!mask_ram 3 0");
        }

        private void _Mask_RAM_4_CheckedChanged(object sender, EventArgs e) {
            if (_Mask_RAM_4.Checked) device.My_Intepreter("!mask_ram 4 fffff");
            else device.My_Intepreter("!mask_ram 4 0");
        }

        private void _Mask_RAM_5_CheckedChanged(object sender, EventArgs e) {
            if (_Mask_RAM_5.Checked) device.My_Intepreter("!mask_ram 5 fffff");
            else device.My_Intepreter("!mask_ram 5 0");
        }

        private void _EVM_Log_Click(object sender, EventArgs e) {
            device.My_Intepreter("$evmlog");
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing) {
            // Releases the designer's components before the base control disposes.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
