/*
 * A WinForms panel that shows a device's status bits and edits its trigger, loop, guard and sync
 * settings. Each checkbox or text-box event either writes a property on the shared device object
 * or sends a text command through Command, and Command drops everything until ini has run. The
 * host must set device, UpdateInfiniteLoop and MemoryStop, and then call ini, which pushes the
 * starting configuration to the device. The Freeze flag is the state they share: it stops property
 * setters and change handlers from re-entering each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace SYTATOR
{
    public class Status_Configuration : System.Windows.Forms.UserControl
    {
	    private System.ComponentModel.IContainer components = null;

        //Additional objects
        public Common_API device = null;

        //Status Bit enumarator
        private enum STATUSBIT : short { ARMED = 1, TRIGGERED = 0x0002, IN_LOOP = 0x0004, AUTO_ARMED = 0x0008, SLAVE = 0x0010, SLAVE_WAIT = 0x0020, INFINITE_LOOP = 0x0040, DATALENGTH_ENABLE = 0x0080 };

        //Delegates
        public delegate bool delegate_bool_null();
        public delegate void delegate_null();
        /// <summary>
        /// The InfiniteLoop setter invokes this on every set, ini included, so it must be assigned
        /// before ini runs.
        /// </summary>
        public delegate_null UpdateInfiniteLoop = null;
        /// <summary>
        /// ini attaches whatever this holds at that moment to the Abort button, so it must be
        /// assigned before ini is called.
        /// </summary>
        public EventHandler MemoryStop = null;

        //Local variables
        private bool Freeze = false;
        /// <summary>
        /// Raw status word from the last UpdateStatus call. Only the low eight bits are tested.
        /// </summary>
        private UInt32 Status = 0;
        /// <summary>
        /// Once MemoryDepth has been set, this holds only 16, 256, 4096 or 65536. Before that it is
        /// 0.
        /// </summary>
        private UInt64 __MemoryDepth;
	    private System.Windows.Forms.GroupBox groupBox3;
        private TextBox _Sync_T2;
        private TextBox _Sync_T1;
        private TextBox _LoopCount;
        private System.Windows.Forms.CheckBox _LoopInfinite;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox _Master;
        private System.Windows.Forms.CheckBox _Slave;
        /// <summary>
        /// Mirrors the Slave checkbox. Arm_Changed uses it to choose between slave_mode and arm().
        /// </summary>
        private bool __SLAVE = false;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _StatusInLoop;
        private System.Windows.Forms.CheckBox _StatusTrigger;
        private System.Windows.Forms.CheckBox _StatusSlaveWait;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox _StatusInfiniteLoop;
        private System.Windows.Forms.CheckBox _StatusDatalengthEnable;
        private System.Windows.Forms.CheckBox _StatusSlave;
        private System.Windows.Forms.CheckBox _StatusAutoArmed;
        private System.Windows.Forms.CheckBox _StatusArm;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button _Arm;
        private System.Windows.Forms.CheckBox _ArmedAutomatic;
        private System.Windows.Forms.CheckBox _SYNCO;
        private System.Windows.Forms.Button _Abort;
        private System.Windows.Forms.CheckBox _SYNCI;
        private System.Windows.Forms.TextBox _GuardLength;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Set only by ini. Until then Command ignores every command and UpdateStatus does nothing.
        /// </summary>
        private bool Device_Exist = false;

        public Status_Configuration()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Device_Exist comes first so that the CheckedChanged handlers fired
        /// by these assignments actually send commands. Setting Master to true runs Master_Changed,
        /// which checks SYNCO again. The panel therefore ends with SYNCO on, even though SYNCO =
        /// false was set just before.
        /// </summary>
        public void ini() {
            Device_Exist = true;
            
            //Automatification
            _ArmedAutomatic.Checked = true;
            SYNCO = false;
            SYNCI = false;
            Master = true;
            Slave = false;
            
            // The setter sets Freeze, so the CheckedChanged event it raises is ignored. It also
            // disables the loop-count box and writes loop_count = 0 to the device.
            InfiniteLoop = true;
            // These two calls push the current box texts ("0" from the designer) to device.sync_T1
            // and device.sync_T2.
            Sync_T1_Changed(null,null);
            Sync_T2_Changed(null,null);
            _GuardLength.Text = device.guard_length.ToString("X");

            // Adds the delegate's current value, so a handler assigned to MemoryStop later is
            // never attached.
            _Abort.Click += MemoryStop;
        }

        private void Command(string x) {
            if(Device_Exist) device.My_Intepreter(x);
        }

        /// <summary>
        /// Copies device.status and sets one read-only checkbox per bit. For example, status 0x05
        /// checks Armed and In Loop and clears the other six.
        /// </summary>
        public void UpdateStatus(System.Object sender, System.EventArgs e) {
            if(!Device_Exist) return;
            Status = device.status;
            if ((Status & ((UInt32)STATUSBIT.ARMED)) != 0) _StatusArm.Checked = true; else _StatusArm.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.TRIGGERED)) != 0) _StatusTrigger.Checked = true; else _StatusTrigger.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.IN_LOOP)) != 0) _StatusInLoop.Checked = true; else _StatusInLoop.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.AUTO_ARMED)) != 0) _StatusAutoArmed.Checked = true; else _StatusAutoArmed.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.SLAVE)) != 0) _StatusSlave.Checked = true; else _StatusSlave.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.SLAVE_WAIT)) != 0) _StatusSlaveWait.Checked = true; else _StatusSlaveWait.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.INFINITE_LOOP)) != 0) _StatusInfiniteLoop.Checked = true; else _StatusInfiniteLoop.Checked = false;
            if ((Status & ((UInt32)STATUSBIT.DATALENGTH_ENABLE)) != 0) _StatusDatalengthEnable.Checked = true; else _StatusDatalengthEnable.Checked = false;
        }

        //Slave
        private void Slave_Changed(System.Object sender, System.EventArgs e) {
            // Checking Slave unchecks Master, which has no effect in Master_Changed because it
            // ignores unchecks. It then sends "!slave 1", forces auto-arm on (which sends
            // "!trigger_auto 1" if it was off) and locks the SYNCO checkbox.
            bool enabled = true;
            if (_Slave.Checked) { 
                __SLAVE = true; 
                _Master.Checked = false;	
                enabled = false;
                Command("!slave 1");
                _ArmedAutomatic.Checked = true;
                _SYNCO.Enabled = false;
                
            }
            else { 
                __SLAVE = false; 
                enabled = true; 
                Command("!slave 0");
                _ArmedAutomatic.Enabled = enabled;
                _SYNCO.Enabled = enabled; 
            }
        }
        /// <summary>
        /// Setting this raises CheckedChanged only when the value changes, so Slave_Changed and its
        /// commands run only on a real change.
        /// </summary>
        public bool Slave { get { return _Slave.Checked; } set { _Slave.Checked = value; } }
                
        //Master
        private void Master_Changed(System.Object sender, System.EventArgs e) {
            // Only the checked state is handled. Unchecking Master sends nothing, and both boxes
            // can end up unchecked.
            if (_Master.Checked) {
                _Slave.Checked = false;		
                Command("!slave 0");
                _ArmedAutomatic.Checked = true;
                _SYNCO.Checked = true;
             }
        }
        public bool Master { get { return _Master.Checked; } set { _Master.Checked = value; } }
        #region Sync_T1
	    /// <summary>
	    /// The getter reads the device, not the text box, so it reflects the last value that parsed
	    /// successfully.
	    /// </summary>
	    public UInt32 Sync_T1 {
	    	get {
                    return device.sync_T1;
	    	}
	    	set {
               _Sync_T1.Text = value.ToString("X");
                _Sync_T1.Text = value.ToString("X");
                device.sync_T1 = value;
	    	}
	    }
        #endregion

        #region Sync_T2
	    /// <summary>
	    /// Same pattern as Sync_T1: the setter writes the hex text and then the device field.
	    /// </summary>
	    public UInt32 Sync_T2 {
	    	get {
                return device.sync_T2;
	    	}
	    	set {
                _Sync_T2.Text = value.ToString("X");
                _Sync_T2.Text = value.ToString("X");
                device.sync_T2 = value;
	    	}
	    }
        #endregion

        #region Loop Count
        /// <summary>
        /// The getter re-parses the box as hex, so malformed text throws here.
        /// </summary>
        public UInt32 LoopCount {
            get {
                return Convert.ToUInt32(_LoopCount.Text, 16);
            }
            set {
                if (value < 0) value = 0;
                // Clamps to one byte. For example, text "1F4" (500) becomes 255, and the box is
                // rewritten as "FF".
                if (value >= 256) value = 255;
                _LoopCount.Text = value.ToString("X");
                device.loop_count = value;
            }
        }
        #endregion

        #region Automatic Armed
       private void ArmedAuto_Changed(System.Object sender, System.EventArgs e) {
    		if (_ArmedAutomatic.Checked)  Command("!trigger_auto 1"); else Command("!trigger_auto 0");
        }
       /// <summary>
       /// Wired to the Arm button. In slave mode it only sets the device's slave_mode, and
       /// otherwise it calls device.arm().
       /// </summary>
       public void Arm_Changed(System.Object sender, System.EventArgs e) {			
            if (__SLAVE) {
    			device.slave_mode = true;
    		} else { 
                device.arm();
    		}
    	}
       /// <summary>
       /// Unlike Arm_Changed, this checks Device_Exist before touching device.
       /// </summary>
       public void Trigger_Clicked(System.Object sender, System.EventArgs e) {
           if(!Device_Exist) return;
           device.trigger = true;
       }
        #endregion
        #region SYNCO
        public bool SYNCO { get { return _SYNCO.Checked; } set { _SYNCO.Checked = value; } }
        public void SYNCO_Changed(Object sender, EventArgs e) {
    		if (_SYNCO.Checked)  Command("!synco 1"); else Command("!synco 0");	
    	}
        #endregion
        #region SYNC_T1
        /// <summary>
        /// Parses the box as hex. Empty text fails the parse and is ignored silently, and any other
        /// failure shows a message. For example, "1A" stores 26.
        /// </summary>
        public void Sync_T1_Changed(object sender, System.EventArgs e) {
            if(Freeze) return;
            else 
            try {
                Sync_T1 = (UInt32)Convert.ToInt32(_Sync_T1.Text, 16);    
            }
            catch(Exception x) {
                if(_Sync_T1.Text.Length != 0) MessageBox.Show("Invalid Number " + _Sync_T1.Text + " for SYNC_T1");
            }
        }
        /// <summary>
        /// Lets Enter apply the value without leaving the box. The Leave event calls the same
        /// handler.
        /// </summary>
        public void Sync_T1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs  e) {
            if(e.KeyCode == Keys.Return||e.KeyCode==Keys.Return) {
                Sync_T1_Changed(sender,e);
            }
        }
        #endregion
        #region SYNCI
        public bool SYNCI { get { return _SYNCI.Checked; } set { _SYNCI.Checked = value; } }
        public  void SYNCI_Changed(System.Object sender, System.EventArgs e) {
    		if (_SYNCI.Checked)  Command("!synci 1"); else Command("!synci 0");
        }
        #endregion
        #region SYNC_T2
        /// <summary>
        /// Same parse-and-report flow as Sync_T1_Changed, applied to SYNC_T2.
        /// </summary>
        public void Sync_T2_Changed(System.Object sender, System.EventArgs e) {
            if(Freeze) return;
            else 
            try {
                Sync_T2 = (UInt32)Convert.ToInt32(_Sync_T2.Text, 16);    
            }
            catch(Exception x) {
                if(_Sync_T2.Text.Length != 0) MessageBox.Show("Invalid Number " + _Sync_T2.Text + " for SYNC_T2");
            }
        }
        public void Sync_T2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs  e) {
            if(e.KeyCode == Keys.Return||e.KeyCode==Keys.Return) {
                Sync_T2_Changed(sender,e);
            }
        }
        #endregion

        #region Loop_Count   
        /// <summary>
        /// Runs on Click, Leave and Enter. Frozen calls are skipped, so the InfiniteLoop setter can
        /// change the box without re-sending the count.
        /// </summary>
        private void LoopCount_Changed(System.Object sender, System.EventArgs e)
        {
            if (Freeze) return;
            else
                try
                {
                    LoopCount = (UInt32)Convert.ToInt32(_LoopCount.Text, 16);
                }
                catch (Exception x)
                {
                    if (_LoopCount.Text.Length != 0) MessageBox.Show("Invalid Number " + _LoopCount.Text + " for Loop Count");
                }
        }
        private void LoopCount_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                LoopCount_Changed(sender, e);
            }
        }
        #endregion

        #region Loop_Infinite
        public bool InfiniteLoop {
            get {
                return _LoopInfinite.Checked;
            }
            set {
                // Freeze keeps InfiniteLoop_Changed from re-entering when the checkbox is set
                // below. It is released before the device write, so the LoopCount_Changed call at
                // the end is not skipped.
                Freeze = true;
                _LoopInfinite.Checked = value;
                _LoopCount.Enabled = !value;
                UpdateInfiniteLoop();
                Freeze = false;
                if (!Device_Exist) return;
                // 0 in loop_count is how endless looping reaches the device. Otherwise the box
                // text is re-parsed and clamped so the stored count is sent again. Malformed text
                // shows LoopCount_Changed's message instead.
                if (value) device.loop_count = 0; else LoopCount_Changed(null, null);
            }
        }
        /// <summary>
        /// Runs when the user toggles the box and routes the new state through the property setter.
        /// The setter clears Freeze itself, before this method does.
        /// </summary>
        private void InfiniteLoop_Changed(Object sender, EventArgs e) {
            if (Freeze) return;
            Freeze = true;
            InfiniteLoop = _LoopInfinite.Checked;
            Freeze = false;
        }
        #endregion

        #region Memory Depth
        public UInt64 MemoryDepth {
            get {
                return __MemoryDepth;
            }
            set {
                // Rounds up to the next supported depth. For example, 300 becomes 4096, 16 stays
                // 16, and anything above 4096 becomes 65536.
                if (value <= 16) __MemoryDepth = 16;
                else if (value <= 256) __MemoryDepth = 256;
                else if (value <= 4096) __MemoryDepth = 4096;
                else __MemoryDepth = 65536;

                // Before ini, the rounded value is kept locally but not sent to the device.
                if (!Device_Exist) return;
                device.memory_depth = (UInt32)__MemoryDepth;
            }
        }
        #endregion

        #region Guard Length
        /// <summary>
        /// Unlike LoopCount, the value is not clamped: any UInt16 is written to the device as
        /// given.
        /// </summary>
        public UInt16 GuardLength {
            get {
                return device.guard_length;
            }
            set {
                device.guard_length = value;
                _GuardLength.Text = value.ToString("X");
            }
        }
        /// <summary>
        /// Freeze stays held across the parse and the message box, so a second Leave or Enter
        /// during that time is ignored. Text above FFFF fails as UInt16 and shows the message.
        /// </summary>
        private void GuardLength_Changed(Object sender, EventArgs e) {
            if (Freeze) return;
            Freeze = true;
            try {
                GuardLength = Convert.ToUInt16(_GuardLength.Text,16);
            }
            catch (Exception) {
                if (_GuardLength.Text.Length != 0) MessageBox.Show("Invalid Number " + _GuardLength.Text + " for Guard Length");
            }
            Freeze = false;
        }
        private void GuardLength_KeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                GuardLength_Changed(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Frees designer components only on an explicit dispose, and then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._Sync_T2 = new System.Windows.Forms.TextBox();
            this._GuardLength = new System.Windows.Forms.TextBox();
            this._Sync_T1 = new System.Windows.Forms.TextBox();
            this._LoopCount = new System.Windows.Forms.TextBox();
            this._LoopInfinite = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this._Master = new System.Windows.Forms.CheckBox();
            this._Slave = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._StatusInLoop = new System.Windows.Forms.CheckBox();
            this._StatusTrigger = new System.Windows.Forms.CheckBox();
            this._StatusSlaveWait = new System.Windows.Forms.CheckBox();
            this.button6 = new System.Windows.Forms.Button();
            this._StatusInfiniteLoop = new System.Windows.Forms.CheckBox();
            this._StatusDatalengthEnable = new System.Windows.Forms.CheckBox();
            this._StatusSlave = new System.Windows.Forms.CheckBox();
            this._StatusAutoArmed = new System.Windows.Forms.CheckBox();
            this._StatusArm = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._Arm = new System.Windows.Forms.Button();
            this._ArmedAutomatic = new System.Windows.Forms.CheckBox();
            this._SYNCI = new System.Windows.Forms.CheckBox();
            this._SYNCO = new System.Windows.Forms.CheckBox();
            this._Abort = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._Sync_T2);
            this.groupBox3.Controls.Add(this._GuardLength);
            this.groupBox3.Controls.Add(this._Sync_T1);
            this.groupBox3.Controls.Add(this._LoopCount);
            this.groupBox3.Controls.Add(this._LoopInfinite);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label47);
            this.groupBox3.Controls.Add(this.label46);
            this.groupBox3.Controls.Add(this._Master);
            this.groupBox3.Controls.Add(this._Slave);
            this.groupBox3.Location = new System.Drawing.Point(173, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(180, 258);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Configuration";
            // 
            // _Sync_T2
            // 
            this._Sync_T2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Sync_T2.Location = new System.Drawing.Point(121, 125);
            this._Sync_T2.Name = "_Sync_T2";
            this._Sync_T2.ReadOnly = true;
            this._Sync_T2.Size = new System.Drawing.Size(31, 20);
            this._Sync_T2.TabIndex = 5;
            this._Sync_T2.Text = "0";
            this._Sync_T2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Sync_T2.Leave += new System.EventHandler(this.Sync_T2_Changed);
            this._Sync_T2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sync_T2_KeyDown);
            // 
            // _GuardLength
            // 
            this._GuardLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._GuardLength.Location = new System.Drawing.Point(118, 168);
            this._GuardLength.Name = "_GuardLength";
            this._GuardLength.Size = new System.Drawing.Size(34, 20);
            this._GuardLength.TabIndex = 4;
            this._GuardLength.Text = "0";
            this._GuardLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._GuardLength.Leave += new System.EventHandler(this.GuardLength_Changed);
            this._GuardLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GuardLength_KeyDown);
            // 
            // _Sync_T1
            // 
            this._Sync_T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Sync_T1.Location = new System.Drawing.Point(84, 125);
            this._Sync_T1.Name = "_Sync_T1";
            this._Sync_T1.ReadOnly = true;
            this._Sync_T1.Size = new System.Drawing.Size(31, 20);
            this._Sync_T1.TabIndex = 4;
            this._Sync_T1.Text = "0";
            this._Sync_T1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Sync_T1.Leave += new System.EventHandler(this.Sync_T1_Changed);
            this._Sync_T1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sync_T1_KeyDown);
            // 
            // _LoopCount
            // 
            this._LoopCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LoopCount.Location = new System.Drawing.Point(84, 99);
            this._LoopCount.Name = "_LoopCount";
            this._LoopCount.Size = new System.Drawing.Size(31, 20);
            this._LoopCount.TabIndex = 3;
            this._LoopCount.Text = "2";
            this._LoopCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._LoopCount.Click += new System.EventHandler(this.LoopCount_Changed);
            this._LoopCount.Leave += new System.EventHandler(this.LoopCount_Changed);
            this._LoopCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoopCount_KeyDown);
            // 
            // _LoopInfinite
            // 
            this._LoopInfinite.AutoSize = true;
            this._LoopInfinite.Location = new System.Drawing.Point(16, 76);
            this._LoopInfinite.Name = "_LoopInfinite";
            this._LoopInfinite.Size = new System.Drawing.Size(90, 17);
            this._LoopInfinite.TabIndex = 2;
            this._LoopInfinite.Text = "Endless Loop";
            this._LoopInfinite.UseVisualStyleBackColor = true;
            this._LoopInfinite.CheckedChanged += new System.EventHandler(this.InfiniteLoop_Changed);
            // 
            // label1
            // 
            this.label1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Guard Length (H)";
            // 
            // label47
            // 
            this.label47.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(13, 127);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(48, 15);
            this.label47.TabIndex = 4;
            this.label47.Text = "SYNCO";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(13, 101);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 15);
            this.label46.TabIndex = 3;
            this.label46.Text = "Loop Count";
            // 
            // _Master
            // 
            this._Master.AutoSize = true;
            this._Master.Location = new System.Drawing.Point(16, 30);
            this._Master.Name = "_Master";
            this._Master.Size = new System.Drawing.Size(58, 17);
            this._Master.TabIndex = 0;
            this._Master.Text = "Master";
            this._Master.UseVisualStyleBackColor = true;
            this._Master.CheckedChanged += new System.EventHandler(this.Master_Changed);
            // 
            // _Slave
            // 
            this._Slave.AutoSize = true;
            this._Slave.Location = new System.Drawing.Point(16, 53);
            this._Slave.Name = "_Slave";
            this._Slave.Size = new System.Drawing.Size(53, 17);
            this._Slave.TabIndex = 1;
            this._Slave.Text = "Slave";
            this._Slave.UseVisualStyleBackColor = true;
            this._Slave.CheckedChanged += new System.EventHandler(this.Slave_Changed);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._StatusInLoop);
            this.groupBox2.Controls.Add(this._StatusTrigger);
            this.groupBox2.Controls.Add(this._StatusSlaveWait);
            this.groupBox2.Controls.Add(this.button6);
            this.groupBox2.Controls.Add(this._StatusInfiniteLoop);
            this.groupBox2.Controls.Add(this._StatusDatalengthEnable);
            this.groupBox2.Controls.Add(this._StatusSlave);
            this.groupBox2.Controls.Add(this._StatusAutoArmed);
            this.groupBox2.Controls.Add(this._StatusArm);
            this.groupBox2.Location = new System.Drawing.Point(12, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(143, 258);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Module Status";
            // 
            // _StatusInLoop
            // 
            this._StatusInLoop.AutoSize = true;
            this._StatusInLoop.Enabled = false;
            this._StatusInLoop.Location = new System.Drawing.Point(21, 65);
            this._StatusInLoop.Name = "_StatusInLoop";
            this._StatusInLoop.Size = new System.Drawing.Size(62, 17);
            this._StatusInLoop.TabIndex = 0;
            this._StatusInLoop.TabStop = false;
            this._StatusInLoop.Text = "In Loop";
            this._StatusInLoop.UseVisualStyleBackColor = true;
            // 
            // _StatusTrigger
            // 
            this._StatusTrigger.AutoSize = true;
            this._StatusTrigger.Enabled = false;
            this._StatusTrigger.Location = new System.Drawing.Point(21, 42);
            this._StatusTrigger.Name = "_StatusTrigger";
            this._StatusTrigger.Size = new System.Drawing.Size(71, 17);
            this._StatusTrigger.TabIndex = 0;
            this._StatusTrigger.Text = "Triggered";
            this._StatusTrigger.UseVisualStyleBackColor = true;
            // 
            // _StatusSlaveWait
            // 
            this._StatusSlaveWait.AutoSize = true;
            this._StatusSlaveWait.Enabled = false;
            this._StatusSlaveWait.Location = new System.Drawing.Point(21, 88);
            this._StatusSlaveWait.Name = "_StatusSlaveWait";
            this._StatusSlaveWait.Size = new System.Drawing.Size(78, 17);
            this._StatusSlaveWait.TabIndex = 0;
            this._StatusSlaveWait.Text = "Slave Wait";
            this._StatusSlaveWait.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(21, 222);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(97, 24);
            this.button6.TabIndex = 0;
            this.button6.Text = "Update Status";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.UpdateStatus);
            // 
            // _StatusInfiniteLoop
            // 
            this._StatusInfiniteLoop.AutoSize = true;
            this._StatusInfiniteLoop.Enabled = false;
            this._StatusInfiniteLoop.Location = new System.Drawing.Point(21, 194);
            this._StatusInfiniteLoop.Name = "_StatusInfiniteLoop";
            this._StatusInfiniteLoop.Size = new System.Drawing.Size(84, 17);
            this._StatusInfiniteLoop.TabIndex = 0;
            this._StatusInfiniteLoop.Text = "Infinite Loop";
            this._StatusInfiniteLoop.UseVisualStyleBackColor = true;
            // 
            // _StatusDatalengthEnable
            // 
            this._StatusDatalengthEnable.AutoSize = true;
            this._StatusDatalengthEnable.Enabled = false;
            this._StatusDatalengthEnable.Location = new System.Drawing.Point(21, 171);
            this._StatusDatalengthEnable.Name = "_StatusDatalengthEnable";
            this._StatusDatalengthEnable.Size = new System.Drawing.Size(121, 17);
            this._StatusDatalengthEnable.TabIndex = 0;
            this._StatusDatalengthEnable.Text = "Data Length Enable";
            this._StatusDatalengthEnable.UseVisualStyleBackColor = true;
            // 
            // _StatusSlave
            // 
            this._StatusSlave.AutoSize = true;
            this._StatusSlave.Enabled = false;
            this._StatusSlave.Location = new System.Drawing.Point(21, 148);
            this._StatusSlave.Name = "_StatusSlave";
            this._StatusSlave.Size = new System.Drawing.Size(53, 17);
            this._StatusSlave.TabIndex = 0;
            this._StatusSlave.Text = "Slave";
            this._StatusSlave.UseVisualStyleBackColor = true;
            // 
            // _StatusAutoArmed
            // 
            this._StatusAutoArmed.AutoSize = true;
            this._StatusAutoArmed.Enabled = false;
            this._StatusAutoArmed.Location = new System.Drawing.Point(21, 125);
            this._StatusAutoArmed.Name = "_StatusAutoArmed";
            this._StatusAutoArmed.Size = new System.Drawing.Size(81, 17);
            this._StatusAutoArmed.TabIndex = 0;
            this._StatusAutoArmed.Text = "Auto Armed";
            this._StatusAutoArmed.UseVisualStyleBackColor = true;
            // 
            // _StatusArm
            // 
            this._StatusArm.AutoSize = true;
            this._StatusArm.Enabled = false;
            this._StatusArm.Location = new System.Drawing.Point(21, 19);
            this._StatusArm.Name = "_StatusArm";
            this._StatusArm.Size = new System.Drawing.Size(56, 17);
            this._StatusArm.TabIndex = 0;
            this._StatusArm.Text = "Armed";
            this._StatusArm.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._Arm);
            this.groupBox5.Controls.Add(this._ArmedAutomatic);
            this.groupBox5.Controls.Add(this._SYNCI);
            this.groupBox5.Controls.Add(this._SYNCO);
            this.groupBox5.Controls.Add(this._Abort);
            this.groupBox5.Location = new System.Drawing.Point(12, 277);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(341, 108);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Multi-Module Operation";
            // 
            // _Arm
            // 
            this._Arm.BackColor = System.Drawing.Color.Khaki;
            this._Arm.Location = new System.Drawing.Point(153, 24);
            this._Arm.Name = "_Arm";
            this._Arm.Size = new System.Drawing.Size(164, 23);
            this._Arm.TabIndex = 0;
            this._Arm.Text = "Arm && Ready";
            this._Arm.UseVisualStyleBackColor = false;
            this._Arm.Click += new System.EventHandler(this.Arm_Changed);
            // 
            // _ArmedAutomatic
            // 
            this._ArmedAutomatic.AutoSize = true;
            this._ArmedAutomatic.BackColor = System.Drawing.Color.Transparent;
            this._ArmedAutomatic.Location = new System.Drawing.Point(19, 28);
            this._ArmedAutomatic.Name = "_ArmedAutomatic";
            this._ArmedAutomatic.Size = new System.Drawing.Size(81, 17);
            this._ArmedAutomatic.TabIndex = 10;
            this._ArmedAutomatic.Text = "Auto Armed";
            this._ArmedAutomatic.UseVisualStyleBackColor = false;
            this._ArmedAutomatic.CheckedChanged += new System.EventHandler(this.ArmedAuto_Changed);
            // 
            // _SYNCI
            // 
            this._SYNCI.AutoSize = true;
            this._SYNCI.BackColor = System.Drawing.Color.Transparent;
            this._SYNCI.Location = new System.Drawing.Point(19, 75);
            this._SYNCI.Name = "_SYNCI";
            this._SYNCI.Size = new System.Drawing.Size(96, 17);
            this._SYNCI.TabIndex = 14;
            this._SYNCI.Text = "Internal SYNCI";
            this._SYNCI.UseVisualStyleBackColor = false;
            this._SYNCI.CheckedChanged += new System.EventHandler(this.SYNCI_Changed);
            // 
            // _SYNCO
            // 
            this._SYNCO.AutoSize = true;
            this._SYNCO.BackColor = System.Drawing.Color.Transparent;
            this._SYNCO.Location = new System.Drawing.Point(19, 52);
            this._SYNCO.Name = "_SYNCO";
            this._SYNCO.Size = new System.Drawing.Size(63, 17);
            this._SYNCO.TabIndex = 14;
            this._SYNCO.Text = "SYNCO";
            this._SYNCO.UseVisualStyleBackColor = false;
            this._SYNCO.CheckedChanged += new System.EventHandler(this.SYNCO_Changed);
            // 
            // _Abort
            // 
            this._Abort.BackColor = System.Drawing.Color.Khaki;
            this._Abort.Location = new System.Drawing.Point(153, 55);
            this._Abort.Name = "_Abort";
            this._Abort.Size = new System.Drawing.Size(164, 23);
            this._Abort.TabIndex = 1;
            this._Abort.Text = "Abort";
            this._Abort.UseVisualStyleBackColor = false;
            // 
            // Status_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Name = "Status_Configuration";
            this.Size = new System.Drawing.Size(382, 421);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
