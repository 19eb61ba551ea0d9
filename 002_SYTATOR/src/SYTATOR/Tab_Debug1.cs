/*
 * Connects the debug controls to the hardware through two paths: text commands sent through the
 * Command delegate, and property writes on awg. The constructor only builds the designer controls.
 * The owner must then set awg, Command and the Signature_ mirror controls, and call ini, which
 * reads awg.module_id and builds eighteen syncout selectors inside the SYNCOUT group. The Freeze
 * flag is shared by the two handlers that copy values into linked controls, so a change fed back
 * into them during the copy is ignored.
 */
using System;
using System.Windows.Forms;
using SYTATOR.AWG;


namespace SYTATOR
{
    public partial class Tab_Debug1 : UserControl
    {
        /// <summary>
        /// Set while MUX_SEL_Changed or LA_POL_CheckedChanged copies values to linked controls;
        /// either handler returns at once while it is true, which stops the copy from re-entering
        /// and looping.
        /// </summary>
        private bool Freeze = false;
        public AWG_API awg;
        public Void_String_Delegate Command;
        public TrackBar Signature_MUX_SEL;
        public CheckBox Signature_LA_POL;
        public my_syncout_sel syncout_isr5_0;
        public my_syncout_sel syncout_isr5_1;
        public my_syncout_sel syncout_isr5_2;
        public my_syncout_sel syncout_isr5_3;
        public my_syncout_sel syncout_intrst;
        public my_syncout_sel syncout_into;
        public my_syncout_sel syncout_intsp;
        public my_syncout_sel syncout_intst;
        public my_syncout_sel syncout_npo;
        public my_syncout_sel syncout_page_0;
        public my_syncout_sel syncout_page_1;
        public my_syncout_sel syncout_page_2;
        public my_syncout_sel syncout_page_3;
        public my_syncout_sel syncout_page_4;
        public my_syncout_sel syncout_page_5;
        public my_syncout_sel syncout_page_6;
        public my_syncout_sel syncout_page_7;
        public my_syncout_sel syncout_marker2;

        /// <summary>
        /// Starts false and is set by ini from awg.module_id.
        /// </summary>
        private bool does_mux_exist;

        public Tab_Debug1()
        {
            InitializeComponent();
            does_mux_exist = false;
        }

        /// <summary>
        /// Needs awg to be set first. Each call creates a fresh set of selectors and adds them to
        /// the group.
        /// </summary>
        public void ini()
        {
            switch (awg.module_id)
            {                
                // For these ids, setting a checkbox that changes state runs its handler. _LA_OE
                // sends "!la_oe 1" through Command, and _LA_POL writes awg and Signature_LA_POL,
                // so both must already be set. _MUX_RST and _MUX_SEL already hold false and 0, so
                // no event fires for them.
                case 6144:
                case 0x1900:
                case 0x1A00:
                case 0x2200:
                    does_mux_exist = true;
                    _LA_OE.Checked = true;
                    _LA_POL.Checked = true;
                    _MUX_RST.Checked = false;
                    _MUX_SEL.Value = 0;
                    break;
                default:
                    does_mux_exist = false;
                    break;
            }

            syncout_isr5_0 = new my_syncout_sel();
            syncout_isr5_1 = new my_syncout_sel();
            syncout_isr5_2 = new my_syncout_sel();
            syncout_isr5_3 = new my_syncout_sel();
            syncout_intrst = new my_syncout_sel();
            syncout_into = new my_syncout_sel();
            syncout_intst = new my_syncout_sel();
            syncout_intsp = new my_syncout_sel();
            syncout_npo = new my_syncout_sel();
            syncout_page_0 = new my_syncout_sel();
            syncout_page_1 = new my_syncout_sel();
            syncout_page_2 = new my_syncout_sel();
            syncout_page_3 = new my_syncout_sel();
            syncout_page_4 = new my_syncout_sel();
            syncout_page_5 = new my_syncout_sel();
            syncout_page_6 = new my_syncout_sel();
            syncout_page_7 = new my_syncout_sel();
            syncout_marker2 = new my_syncout_sel();

            // Lays the selectors out in four columns at x 10, 85, 160 and 235, each starting at y
            // 15 and stepping down by 20; for example page_2 sits at (160, 55). The number passed
            // with each label is the code that SyncoutSelChanged later sends.
            int x = 10;
            int y = 15;            
            syncout_isr5_0.ini_hook(x, y, "isr5_0", 64, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_isr5_0);
            y += 20;
            syncout_isr5_1.ini_hook(x, y, "isr5_1", 65, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_isr5_1);
            y += 20;
            syncout_isr5_2.ini_hook(x, y, "isr5_2", 66, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_isr5_2);
            y += 20;
            syncout_isr5_3.ini_hook(x, y, "isr5_3", 67, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_isr5_3);
            y += 20;
            
            x = 85; y = 15;
            syncout_intrst.ini_hook(x, y, "intrst", 44, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_intrst);
            y += 20;
            syncout_into.ini_hook(x, y, "into", 45, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_into);
            y += 20;
            syncout_intst.ini_hook(x, y, "intst", 46, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_intst);
            y += 20;
            syncout_intsp.ini_hook(x, y, "intsp", 47, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_intsp);
            y += 20;
            syncout_npo.ini_hook(x, y, "npo", 32, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_npo);
            y += 20;

            x = 160; y = 15;
            syncout_page_0.ini_hook(x, y, "page_0", 16, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_0);
            y += 20;
            syncout_page_1.ini_hook(x, y, "page_1", 17, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_1);
            y += 20;
            syncout_page_2.ini_hook(x, y, "page_2", 18, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_2);
            y += 20;
            syncout_page_3.ini_hook(x, y, "page_3", 19, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_3);
            y += 20;
            syncout_page_4.ini_hook(x, y, "page_4", 20, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_4);
            y += 20;
            syncout_page_5.ini_hook(x, y, "page_5", 21, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_5);
            y += 20;
            syncout_page_6.ini_hook(x, y, "page_6", 22, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_6);
            y += 20;
            syncout_page_7.ini_hook(x, y, "page_7", 23, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_page_7);
            y += 20;

            x = 235; y = 15;
            syncout_marker2.ini_hook(x, y, "marker2", 15, SyncoutSelChanged);
            _Syncout.Controls.Add(syncout_marker2);
            y += 20;
        }

        /// <summary>
        /// Each copy that changes a channel bar fires that bar's own handler. Moving the master to
        /// 2 from another value therefore sends "!mux_selx 0 2" through "!mux_selx 3 2", one per
        /// bar whose value changed.
        /// </summary>
        private void MUX_SEL_Changed(object sender, EventArgs e)
        {
            if (Freeze) return;
            Freeze = true;
            _MUX0_SEL.Value = _MUX_SEL.Value;
            _MUX1_SEL.Value = _MUX_SEL.Value;
            _MUX2_SEL.Value = _MUX_SEL.Value;
            _MUX3_SEL.Value = _MUX_SEL.Value;
            Signature_MUX_SEL.Value = _MUX_SEL.Value;
            Freeze = false;
        }

        /// <summary>
        /// Sends the channel index and the new position, so bar 0 at 3 gives "!mux_selx 0 3". It
        /// also runs for copies made by MUX_SEL_Changed, and it has no Freeze check.
        /// </summary>
        private void MUX0_SEL_Changed(object sender, EventArgs e)
        {
            Command("!mux_selx 0 " + _MUX0_SEL.Value.ToString());
        }

        private void MUX1_SEL_Changed(object sender, EventArgs e)
        {
            Command("!mux_selx 1 " + _MUX1_SEL.Value.ToString());
        }

        private void MUX2_SEL_Changed(object sender, EventArgs e)
        {
            Command("!mux_selx 2 " + _MUX2_SEL.Value.ToString());
        }

        private void MUX3_SEL_Changed(object sender, EventArgs e)
        {
            Command("!mux_selx 3 " + _MUX3_SEL.Value.ToString());
        }

        /// <summary>
        /// Checked sends "!mux_rst 0" and unchecked sends "!mux_rst 1", the opposite sense from
        /// LA_OE below.
        /// </summary>
        private void MUX_RST_CheckedChanged(object sender, EventArgs e)
        {
            if (_MUX_RST.Checked) Command("!mux_rst 0");
            else Command("!mux_rst 1");
        }

        private void LA_OE_CheckedChanged(object sender, EventArgs e)
        {
            if (_LA_OE.Checked) Command("!la_oe 1");
            else Command("!la_oe 0");
        }

        /// <summary>
        /// Writes the polarity to awg and mirrors it to Signature_LA_POL while Freeze is set, so a
        /// handler on that mirror that sets _LA_POL back returns here at once.
        /// </summary>
        private void LA_POL_CheckedChanged(object sender, EventArgs e)
        {
            if (Freeze) return;
            Freeze = true;
            awg.awg801_lapol = _LA_POL.Checked;
            Signature_LA_POL.Checked = _LA_POL.Checked;
            Freeze = false;
        }

        /// <summary>
        /// Writes straight to awg with no command string and no Freeze guard.
        /// </summary>
        private void CKRST_CheckedChanged(object sender, EventArgs e)
        {
            awg.asic_ckrst = _ASIC_CKRST.Checked;
        }

        private void _LADCC_Leave(object sender, EventArgs e)
        {
            // The text is parsed as base-16, so "1F" gives 31. Text that is not hex shows a
            // message (an empty box none) and sets nothing.
            try { awg.awg801_ladcc = Convert.ToUInt32( _LADCC.Text, 16); }
            catch (Exception) { if (_LADCC.Text.Length != 0) MessageBox.Show("Invalid " + _LADCC.Name + " value: " + _LADCC.Text); }
        }

        /// <summary>
        /// Uses the same hex parse and message rule as _LADCC_Leave, but writes awg801_ladly.
        /// </summary>
        private void _LADLY_Leave(object sender, EventArgs e)
        {
            try { awg.awg801_ladly = Convert.ToUInt32(_LADLY.Text, 16); }
            catch (Exception) { if (_LADLY.Text.Length != 0) MessageBox.Show("Invalid " + _LADLY.Name + " value: " + _LADLY.Text); }
        }

        /// <summary>
        /// Return applies the typed value without leaving the box, by calling the Leave logic
        /// directly with the key event as its arguments.
        /// </summary>
        private void _LADCC_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return)) _LADCC_Leave(sender, e);
        }

        private void _LADLY_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return)) _LADLY_Leave(sender, e);
        }

        /// <summary>
        /// Expects sender to be a my_syncout_sel; any other sender makes the cast throw.
        /// </summary>
        private void SyncoutSelChanged(object sender, EventArgs e)
        {
            my_syncout_sel selector = (my_syncout_sel)sender;
            // Formats the selector's code as uppercase hex after "s 45", so code 64 sends "s 45
            // 40\n" and code 15 sends "s 45 F\n".
            awg.My_Intepreter("s 45 " + selector.code.ToString("X") + "\n");
        }
    }
}
