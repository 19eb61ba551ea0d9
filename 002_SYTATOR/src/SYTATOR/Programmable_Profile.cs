/*
 * Edits three sequences sent to a device: a user page profile, a loop count profile and an auto
 * trigger period profile. Each has its own enable check box, and the user page profile also has a
 * burst-wise flag. Every property setter writes its value to a backing field and to the matching
 * member of device, then mirrors it into its check box or text box. Text is only sent when an Exec
 * button is clicked, while check boxes send on every change. Every setter dereferences device, so
 * it must be assigned before any box is touched, and while the public Freeze flag is true every
 * setter returns without doing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYTATOR
{
    public class Programmable_Profile : UserControl
    {
        public CheckBox _Loop_Count_Profile_Enable;
        public CheckBox _Auto_Trigger_Period_Profile_Enable;
        private Label label2;
        private Label label3;
        public CheckBox _burst_wise;
        public CheckBox _User_Page_Profile_Enable;
        private Label label1;
        public TextBox _tb_Loop_Count_Profile;
        public TextBox _tb_Auto_Trigger_Profile;
        public TextBox _tb_User_Page_Profile;
        private GroupBox _GB_Auto_Trig_Profile;
        private Button _bt_Auto_Trig_Profile_Exec;
        private GroupBox _GB_Loop_Count_Profile;
        private Button _bt_Loop_Count_Profile_Exec;
        private GroupBox _GB_User_Page_Profile;
        private Button _bt_User_Page_Profile_Exec;
        /// <summary>
        /// Target of every setter; the sequences are handed over as the raw strings typed in.
        /// </summary>
        public Common_API device;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Re-entrancy guard: a setter sets it, then updates its own control, whose CheckedChanged
        /// handler calls the setter again; that nested call sees Freeze and returns, so the device
        /// is written once per change. Because the flag is shared, any code that sets it to true
        /// also blocks all seven setters.
        /// </summary>
        public bool Freeze = false;
        private bool __user_page_profile_burst_wise = false;
        private bool __user_page_profile_enabled = false;
        private bool __loop_count_profile_enabled = false;
        private bool __auto_trigger_period_profile_enabled = false;
        private string __user_page_profile;
        private string __Loop_Count_Profile;
        private string __Auto_Trig_Period_Profile;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._Loop_Count_Profile_Enable = new System.Windows.Forms.CheckBox();
            this._Auto_Trigger_Period_Profile_Enable = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._burst_wise = new System.Windows.Forms.CheckBox();
            this._User_Page_Profile_Enable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tb_Loop_Count_Profile = new System.Windows.Forms.TextBox();
            this._tb_Auto_Trigger_Profile = new System.Windows.Forms.TextBox();
            this._tb_User_Page_Profile = new System.Windows.Forms.TextBox();
            this._GB_Auto_Trig_Profile = new System.Windows.Forms.GroupBox();
            this._bt_Auto_Trig_Profile_Exec = new System.Windows.Forms.Button();
            this._GB_Loop_Count_Profile = new System.Windows.Forms.GroupBox();
            this._bt_Loop_Count_Profile_Exec = new System.Windows.Forms.Button();
            this._GB_User_Page_Profile = new System.Windows.Forms.GroupBox();
            this._bt_User_Page_Profile_Exec = new System.Windows.Forms.Button();
            this._GB_Auto_Trig_Profile.SuspendLayout();
            this._GB_Loop_Count_Profile.SuspendLayout();
            this._GB_User_Page_Profile.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Loop_Count_Profile_Enable
            // 
            this._Loop_Count_Profile_Enable.AutoSize = true;
            this._Loop_Count_Profile_Enable.Location = new System.Drawing.Point(312, 13);
            this._Loop_Count_Profile_Enable.Name = "_Loop_Count_Profile_Enable";
            this._Loop_Count_Profile_Enable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._Loop_Count_Profile_Enable.Size = new System.Drawing.Size(65, 17);
            this._Loop_Count_Profile_Enable.TabIndex = 12;
            this._Loop_Count_Profile_Enable.Text = "Enabled";
            this._Loop_Count_Profile_Enable.UseVisualStyleBackColor = true;
            this._Loop_Count_Profile_Enable.CheckedChanged += new System.EventHandler(this._Loop_Count_Profile_Enable_CheckedChanged);
            // 
            // _Auto_Trigger_Period_Profile_Enable
            // 
            this._Auto_Trigger_Period_Profile_Enable.AutoSize = true;
            this._Auto_Trigger_Period_Profile_Enable.Location = new System.Drawing.Point(310, 16);
            this._Auto_Trigger_Period_Profile_Enable.Name = "_Auto_Trigger_Period_Profile_Enable";
            this._Auto_Trigger_Period_Profile_Enable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._Auto_Trigger_Period_Profile_Enable.Size = new System.Drawing.Size(65, 17);
            this._Auto_Trigger_Period_Profile_Enable.TabIndex = 13;
            this._Auto_Trigger_Period_Profile_Enable.Text = "Enabled";
            this._Auto_Trigger_Period_Profile_Enable.UseVisualStyleBackColor = true;
            this._Auto_Trigger_Period_Profile_Enable.CheckedChanged += new System.EventHandler(this._Auto_Trigger_Period_Profile_Enable_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Enter sequence,  value (1~65535); ex 1,10,100\r\n";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Enter sequence, ex: 10,20,300,45.12 in us\r\n";
            // 
            // _burst_wise
            // 
            this._burst_wise.AutoSize = true;
            this._burst_wise.Location = new System.Drawing.Point(225, 14);
            this._burst_wise.Name = "_burst_wise";
            this._burst_wise.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._burst_wise.Size = new System.Drawing.Size(77, 17);
            this._burst_wise.TabIndex = 14;
            this._burst_wise.Text = "Burst-Wise";
            this._burst_wise.UseVisualStyleBackColor = true;
            this._burst_wise.CheckedChanged += new System.EventHandler(this._burst_wise_CheckedChanged);
            // 
            // _User_Page_Profile_Enable
            // 
            this._User_Page_Profile_Enable.AutoSize = true;
            this._User_Page_Profile_Enable.Location = new System.Drawing.Point(308, 14);
            this._User_Page_Profile_Enable.Name = "_User_Page_Profile_Enable";
            this._User_Page_Profile_Enable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._User_Page_Profile_Enable.Size = new System.Drawing.Size(68, 17);
            this._User_Page_Profile_Enable.TabIndex = 15;
            this._User_Page_Profile_Enable.Text = " Enabled";
            this._User_Page_Profile_Enable.UseVisualStyleBackColor = true;
            this._User_Page_Profile_Enable.CheckedChanged += new System.EventHandler(this._User_Page_Profile_Enable_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Enter sequence, ex: 0,1,2,3\r\n";
            // 
            // _tb_Loop_Count_Profile
            // 
            this._tb_Loop_Count_Profile.Location = new System.Drawing.Point(17, 37);
            this._tb_Loop_Count_Profile.Multiline = true;
            this._tb_Loop_Count_Profile.Name = "_tb_Loop_Count_Profile";
            this._tb_Loop_Count_Profile.Size = new System.Drawing.Size(304, 69);
            this._tb_Loop_Count_Profile.TabIndex = 5;
            // 
            // _tb_Auto_Trigger_Profile
            // 
            this._tb_Auto_Trigger_Profile.Location = new System.Drawing.Point(15, 39);
            this._tb_Auto_Trigger_Profile.Multiline = true;
            this._tb_Auto_Trigger_Profile.Name = "_tb_Auto_Trigger_Profile";
            this._tb_Auto_Trigger_Profile.Size = new System.Drawing.Size(304, 65);
            this._tb_Auto_Trigger_Profile.TabIndex = 4;
            // 
            // _tb_User_Page_Profile
            // 
            this._tb_User_Page_Profile.Location = new System.Drawing.Point(16, 32);
            this._tb_User_Page_Profile.Multiline = true;
            this._tb_User_Page_Profile.Name = "_tb_User_Page_Profile";
            this._tb_User_Page_Profile.Size = new System.Drawing.Size(304, 73);
            this._tb_User_Page_Profile.TabIndex = 6;
            // 
            // _GB_Auto_Trig_Profile
            // 
            this._GB_Auto_Trig_Profile.Controls.Add(this._bt_Auto_Trig_Profile_Exec);
            this._GB_Auto_Trig_Profile.Controls.Add(this._Auto_Trigger_Period_Profile_Enable);
            this._GB_Auto_Trig_Profile.Controls.Add(this.label3);
            this._GB_Auto_Trig_Profile.Controls.Add(this._tb_Auto_Trigger_Profile);
            this._GB_Auto_Trig_Profile.Location = new System.Drawing.Point(10, 288);
            this._GB_Auto_Trig_Profile.Name = "_GB_Auto_Trig_Profile";
            this._GB_Auto_Trig_Profile.Size = new System.Drawing.Size(387, 119);
            this._GB_Auto_Trig_Profile.TabIndex = 16;
            this._GB_Auto_Trig_Profile.TabStop = false;
            this._GB_Auto_Trig_Profile.Text = "Auto Trig Period Profile";
            // 
            // _bt_Auto_Trig_Profile_Exec
            // 
            this._bt_Auto_Trig_Profile_Exec.Location = new System.Drawing.Point(325, 78);
            this._bt_Auto_Trig_Profile_Exec.Name = "_bt_Auto_Trig_Profile_Exec";
            this._bt_Auto_Trig_Profile_Exec.Size = new System.Drawing.Size(50, 26);
            this._bt_Auto_Trig_Profile_Exec.TabIndex = 14;
            this._bt_Auto_Trig_Profile_Exec.Text = "Exec";
            this._bt_Auto_Trig_Profile_Exec.UseVisualStyleBackColor = true;
            this._bt_Auto_Trig_Profile_Exec.Click += new System.EventHandler(this._bt_Auto_Trig_Profile_Exec_Click);
            // 
            // _GB_Loop_Count_Profile
            // 
            this._GB_Loop_Count_Profile.Controls.Add(this._bt_Loop_Count_Profile_Exec);
            this._GB_Loop_Count_Profile.Controls.Add(this._Loop_Count_Profile_Enable);
            this._GB_Loop_Count_Profile.Controls.Add(this.label2);
            this._GB_Loop_Count_Profile.Controls.Add(this._tb_Loop_Count_Profile);
            this._GB_Loop_Count_Profile.Location = new System.Drawing.Point(8, 156);
            this._GB_Loop_Count_Profile.Name = "_GB_Loop_Count_Profile";
            this._GB_Loop_Count_Profile.Size = new System.Drawing.Size(389, 122);
            this._GB_Loop_Count_Profile.TabIndex = 17;
            this._GB_Loop_Count_Profile.TabStop = false;
            this._GB_Loop_Count_Profile.Text = "Loop Count Profile";
            // 
            // _bt_Loop_Count_Profile_Exec
            // 
            this._bt_Loop_Count_Profile_Exec.Location = new System.Drawing.Point(327, 80);
            this._bt_Loop_Count_Profile_Exec.Name = "_bt_Loop_Count_Profile_Exec";
            this._bt_Loop_Count_Profile_Exec.Size = new System.Drawing.Size(50, 26);
            this._bt_Loop_Count_Profile_Exec.TabIndex = 14;
            this._bt_Loop_Count_Profile_Exec.Text = "Exec";
            this._bt_Loop_Count_Profile_Exec.UseVisualStyleBackColor = true;
            this._bt_Loop_Count_Profile_Exec.Click += new System.EventHandler(this._bt_Loop_Count_Profile_Exec_Click);
            // 
            // _GB_User_Page_Profile
            // 
            this._GB_User_Page_Profile.Controls.Add(this._bt_User_Page_Profile_Exec);
            this._GB_User_Page_Profile.Controls.Add(this._burst_wise);
            this._GB_User_Page_Profile.Controls.Add(this._User_Page_Profile_Enable);
            this._GB_User_Page_Profile.Controls.Add(this.label1);
            this._GB_User_Page_Profile.Controls.Add(this._tb_User_Page_Profile);
            this._GB_User_Page_Profile.Location = new System.Drawing.Point(9, 20);
            this._GB_User_Page_Profile.Name = "_GB_User_Page_Profile";
            this._GB_User_Page_Profile.Size = new System.Drawing.Size(388, 126);
            this._GB_User_Page_Profile.TabIndex = 18;
            this._GB_User_Page_Profile.TabStop = false;
            this._GB_User_Page_Profile.Text = "User Page Pfofile";
            // 
            // _bt_User_Page_Profile_Exec
            // 
            this._bt_User_Page_Profile_Exec.Location = new System.Drawing.Point(326, 79);
            this._bt_User_Page_Profile_Exec.Name = "_bt_User_Page_Profile_Exec";
            this._bt_User_Page_Profile_Exec.Size = new System.Drawing.Size(50, 26);
            this._bt_User_Page_Profile_Exec.TabIndex = 14;
            this._bt_User_Page_Profile_Exec.Text = "Exec";
            this._bt_User_Page_Profile_Exec.UseVisualStyleBackColor = true;
            this._bt_User_Page_Profile_Exec.Click += new System.EventHandler(this._bt_User_Page_Profile_Exec_Click);
            // 
            // Programmable_Profile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GB_User_Page_Profile);
            this.Controls.Add(this._GB_Loop_Count_Profile);
            this.Controls.Add(this._GB_Auto_Trig_Profile);
            this.Name = "Programmable_Profile";
            this.Size = new System.Drawing.Size(464, 523);
            this._GB_Auto_Trig_Profile.ResumeLayout(false);
            this._GB_Auto_Trig_Profile.PerformLayout();
            this._GB_Loop_Count_Profile.ResumeLayout(false);
            this._GB_Loop_Count_Profile.PerformLayout();
            this._GB_User_Page_Profile.ResumeLayout(false);
            this._GB_User_Page_Profile.PerformLayout();
            this.ResumeLayout(false);

        }

        public Programmable_Profile()
        {
            InitializeComponent();
            // Starts the profiles as empty strings, so the getters return "" rather than null
            // before the first Exec or assignment.
            __user_page_profile = "";
            __Loop_Count_Profile = "";
            __Auto_Trig_Period_Profile = "";
        }
        public void ini()
        {

        }

        /// <summary>
        /// Pushes the typed text through the User_Page_Profile setter; any exception from the
        /// device is shown in a message box instead of escaping the click handler.
        /// </summary>
        private void _bt_User_Page_Profile_Exec_Click(object sender, EventArgs e)
        {
            try
            {
                User_Page_Profile = _tb_User_Page_Profile.Text;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        private void _bt_Loop_Count_Profile_Exec_Click(object sender, EventArgs e)
        {
            try
            {
                Loop_Count_Profile = _tb_Loop_Count_Profile.Text;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Goes through Auto_Trig_Period_Profile, which pauses auto trigger around the send.
        /// </summary>
        private void _bt_Auto_Trig_Profile_Exec_Click(object sender, EventArgs e)
        {
            try
            {
                Auto_Trig_Period_Profile = _tb_Auto_Trigger_Profile.Text;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fires both on user clicks and when User_Page_Burst_Wise_Enabled sets the box; in the
        /// latter case Freeze is already true and the nested setter call does nothing.
        /// </summary>
        private void _burst_wise_CheckedChanged(object sender, EventArgs e)
        {
            User_Page_Burst_Wise_Enabled = _burst_wise.Checked;
        }

        private void _User_Page_Profile_Enable_CheckedChanged(object sender, EventArgs e)
        {
            User_Page_Profile_Enabled = _User_Page_Profile_Enable.Checked;
        }

        private void _Loop_Count_Profile_Enable_CheckedChanged(object sender, EventArgs e)
        {
            Loop_Count_Profile_Enabled = _Loop_Count_Profile_Enable.Checked;
        }

        private void _Auto_Trigger_Period_Profile_Enable_CheckedChanged(object sender, EventArgs e)
        {
            Auto_Trig_Period_Profile_Enabled = _Auto_Trigger_Period_Profile_Enable.Checked;
        }
        public bool User_Page_Burst_Wise_Enabled
        {
            get { return __user_page_profile_burst_wise; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                try
                {
                    // The right-hand assignment runs first, so the backing field already holds the
                    // new value when the device member is written. If that write throws, the
                    // getter returns the new value while the box keeps its old state, and finally
                    // still clears Freeze.
                    device.user_page_profile_burst_wise = __user_page_profile_burst_wise = value;
                    // Setting Checked raises _burst_wise_CheckedChanged, which returns at once
                    // because Freeze is true; if the value is unchanged no event is raised.
                    _burst_wise.Checked = value;
                }
                finally
                {
                    Freeze = false;
                }
            }
        }
        public bool User_Page_Profile_Enabled
        {
            get { return __user_page_profile_enabled; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                try
                {
                    device.user_page_profile_enabled = __user_page_profile_enabled = value;
                    _User_Page_Profile_Enable.Checked = value;
                }
                finally
                {
                    Freeze = false;
                }
            }
        }
        public bool Loop_Count_Profile_Enabled
        {
            get { return __loop_count_profile_enabled; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                try
                {
                    device.loop_count_profile_enabled = __loop_count_profile_enabled = value;
                    _Loop_Count_Profile_Enable.Checked = value;
                }
                finally
                {
                    Freeze = false;
                }
            }
        }
        public bool Auto_Trig_Period_Profile_Enabled
        {
            get { return __auto_trigger_period_profile_enabled; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                try
                {
                    device.auto_trigger_period_profile_enabled = __auto_trigger_period_profile_enabled = value;
                    _Auto_Trigger_Period_Profile_Enable.Checked = value;
                }
                finally
                {
                    Freeze = false;
                }
            }
        }
        public string User_Page_Profile
        {
            get { return __user_page_profile; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                try
                {
                    device.user_page_profile = __user_page_profile = value;
                    // No TextChanged handler is attached, so this only refreshes the box, which
                    // matters when the value comes from code rather than from the text box.
                    _tb_User_Page_Profile.Text = value;
                }
                finally
                {
                    Freeze = false;
                }
            }
        }
        public string Loop_Count_Profile
        {
            get { return __Loop_Count_Profile; }
            set
            {
                if (Freeze) return;
                Freeze = true;
                try
                {
                    device.loop_count_profile = __Loop_Count_Profile = value;
                    _tb_Loop_Count_Profile.Text = value;
                }
                finally
                {
                    Freeze = false;
                }
            }
        }
        public string Auto_Trig_Period_Profile
        {
            get { return __Auto_Trig_Period_Profile; }
            set
            {
                if (Freeze) return;
                Freeze = true;                
                try
                {
                    // Auto trigger is switched off while the new period sequence is sent, then
                    // returned to its earlier state whatever it was, also when sending fails.
                    Boolean auto_trig_state = device.auto_trig_enable;
                    device.auto_trig_enable = false;
                    try
                    {
                        device.auto_trigger_period_profile = __Auto_Trig_Period_Profile = value;
                        _tb_Auto_Trigger_Profile.Text = value;
                    }
                    finally
                    {
                        // The inner finally runs before the outer one, so auto trigger is restored
                        // while Freeze is still true.
                        device.auto_trig_enable = auto_trig_state;
                    }
                }
                finally
                {
                    Freeze = false;
                }
            } 
        }
    }
}
