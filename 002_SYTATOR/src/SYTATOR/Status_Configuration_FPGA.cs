/*
 * A WinForms user control that shows and edits the settings of one hardware module, reached
 * through the Common_Module_API in device. ini() must run after device is set, because
 * Device_Exist stays false until then and UpdateStatus, Command and Trigger_Clicked do nothing.
 * UpdateStatus reads module_status bit by bit into the read-only status boxes and copies each bit
 * to the matching editable box. User edits flow back to device fields or to text commands through
 * change handlers and properties. The shared Freeze flag makes the text-box and endless-loop
 * handlers return while code is setting controls; the slave, master, auto-trigger and guard-page
 * handlers ignore it, so UpdateStatus setting those boxes still writes to the device.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TalreLio_V2p0;

namespace SYTATOR
{
#region Class Status_Configuration_FPGA 

public class Status_Configuration_FPGA : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Must be assigned before ini(). LoopCount, GuardLength, AutoTrigPeriod and several handlers
	/// use it without checking Device_Exist.
	/// </summary>
	public Common_Module_API device;

	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.TextBox _LoopCount;
	private System.Windows.Forms.CheckBox _LoopInfinite;
	private System.Windows.Forms.Label label46;
	private System.Windows.Forms.CheckBox _Master;
	private System.Windows.Forms.CheckBox _Slave;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.CheckBox _Status_With_Guard_Page;
	private System.Windows.Forms.CheckBox _Status_BurstMode;
	private System.Windows.Forms.Button button6;
	private System.Windows.Forms.CheckBox _Status_Arm;
	private System.Windows.Forms.TextBox _GuardLength;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.TextBox _AutoTrigPeriod;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.CheckBox _AutoTrig;
	private System.Windows.Forms.GroupBox _GB_AutoTrig;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.CheckBox _Auto_SGN_Update;
	private System.Windows.Forms.CheckBox _With_Guard_Page;
	private System.Windows.Forms.CheckBox _Status_Slave;
	private System.Windows.Forms.CheckBox _Status_Auto_Trig;
	private System.Windows.Forms.CheckBox _Status_Auto_SGN;
	private System.Windows.Forms.CheckBox _Status_Inf_Loop;
	private System.Windows.Forms.Label lable;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox _Clock_Readback;
	private System.Windows.Forms.GroupBox _Sync_Timing;
	private System.Windows.Forms.TrackBar _SYNC_Timing_Phase;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.TrackBar _SYNC_Timing_Delay;
	private System.Windows.Forms.Label label6;

	public System.EventHandler MemoryStop;

	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
			components.Dispose();
		base.Dispose( disposing );
	}
	private void InitializeComponent()
	{
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this._Auto_SGN_Update = new System.Windows.Forms.CheckBox();
		this._With_Guard_Page = new System.Windows.Forms.CheckBox();
		this._GuardLength = new System.Windows.Forms.TextBox();
		this._LoopCount = new System.Windows.Forms.TextBox();
		this._LoopInfinite = new System.Windows.Forms.CheckBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label46 = new System.Windows.Forms.Label();
		this._Master = new System.Windows.Forms.CheckBox();
		this._Slave = new System.Windows.Forms.CheckBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this.lable = new System.Windows.Forms.Label();
		this._Clock_Readback = new System.Windows.Forms.TextBox();
		this._Status_Inf_Loop = new System.Windows.Forms.CheckBox();
		this._Status_With_Guard_Page = new System.Windows.Forms.CheckBox();
		this._Status_Slave = new System.Windows.Forms.CheckBox();
		this._Status_Auto_Trig = new System.Windows.Forms.CheckBox();
		this._Status_Auto_SGN = new System.Windows.Forms.CheckBox();
		this._Status_BurstMode = new System.Windows.Forms.CheckBox();
		this.button6 = new System.Windows.Forms.Button();
		this._Status_Arm = new System.Windows.Forms.CheckBox();
		this._AutoTrig = new System.Windows.Forms.CheckBox();
		this.label2 = new System.Windows.Forms.Label();
		this._AutoTrigPeriod = new System.Windows.Forms.TextBox();
		this._GB_AutoTrig = new System.Windows.Forms.GroupBox();
		this.label3 = new System.Windows.Forms.Label();
		this._Sync_Timing = new System.Windows.Forms.GroupBox();
		this._SYNC_Timing_Delay = new System.Windows.Forms.TrackBar();
		this._SYNC_Timing_Phase = new System.Windows.Forms.TrackBar();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.groupBox3.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this._GB_AutoTrig.SuspendLayout();
		this._Sync_Timing.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this._SYNC_Timing_Delay)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this._SYNC_Timing_Phase)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox3
		// 
		this.groupBox3.Controls.Add(this._Auto_SGN_Update);
		this.groupBox3.Controls.Add(this._With_Guard_Page);
		this.groupBox3.Controls.Add(this._GuardLength);
		this.groupBox3.Controls.Add(this._LoopCount);
		this.groupBox3.Controls.Add(this._LoopInfinite);
		this.groupBox3.Controls.Add(this.label1);
		this.groupBox3.Controls.Add(this.label46);
		this.groupBox3.Controls.Add(this._Master);
		this.groupBox3.Controls.Add(this._Slave);
		this.groupBox3.Location = new System.Drawing.Point(173, 13);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(180, 224);
		this.groupBox3.TabIndex = 1;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Configuration";
		// 
		// _Auto_SGN_Update
		// 
		this._Auto_SGN_Update.AutoSize = true;
		this._Auto_SGN_Update.Enabled = false;
		this._Auto_SGN_Update.Location = new System.Drawing.Point(16, 176);
		this._Auto_SGN_Update.Name = "_Auto_SGN_Update";
		this._Auto_SGN_Update.Size = new System.Drawing.Size(134, 17);
		this._Auto_SGN_Update.TabIndex = 6;
		this._Auto_SGN_Update.Text = "Auto Signature Update";
		this._Auto_SGN_Update.UseVisualStyleBackColor = true;
		// 
		// _With_Guard_Page
		// 
		this._With_Guard_Page.AutoSize = true;
		this._With_Guard_Page.Location = new System.Drawing.Point(16, 153);
		this._With_Guard_Page.Name = "_With_Guard_Page";
		this._With_Guard_Page.Size = new System.Drawing.Size(105, 17);
		this._With_Guard_Page.TabIndex = 5;
		this._With_Guard_Page.Text = "with Guard Page";
		this._With_Guard_Page.UseVisualStyleBackColor = true;
		this._With_Guard_Page.CheckedChanged += new System.EventHandler(this.with_Guard_Page_Changed);
		// 
		// _GuardLength
		// 
		this._GuardLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this._GuardLength.Location = new System.Drawing.Point(138, 128);
		this._GuardLength.Name = "_GuardLength";
		this._GuardLength.Size = new System.Drawing.Size(34, 20);
		this._GuardLength.TabIndex = 4;
		this._GuardLength.Text = "0";
		this._GuardLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this._GuardLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GuardLength_KeyDown);
		// 
		// _LoopCount
		// 
		this._LoopCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this._LoopCount.Location = new System.Drawing.Point(109, 100);
		this._LoopCount.Name = "_LoopCount";
		this._LoopCount.Size = new System.Drawing.Size(63, 20);
		this._LoopCount.TabIndex = 3;
		this._LoopCount.Text = "2";
		this._LoopCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this._LoopCount.Click += new System.EventHandler(this.LoopCount_Changed);
		this._LoopCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoopCount_KeyDown);
		this._LoopCount.Leave += new System.EventHandler(this.LoopCount_Changed);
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
		this.label1.Location = new System.Drawing.Point(13, 129);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(102, 15);
		this.label1.TabIndex = 4;
		this.label1.Text = "Guard Length (H)";
		// 
		// label46
		// 
		this.label46.AutoSize = true;
		this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label46.Location = new System.Drawing.Point(13, 101);
		this.label46.Name = "label46";
		this.label46.Size = new System.Drawing.Size(90, 15);
		this.label46.TabIndex = 3;
		this.label46.Text = "Loop Count (H)";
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
		this.groupBox2.Controls.Add(this.label4);
		this.groupBox2.Controls.Add(this.lable);
		this.groupBox2.Controls.Add(this._Clock_Readback);
		this.groupBox2.Controls.Add(this._Status_Inf_Loop);
		this.groupBox2.Controls.Add(this._Status_With_Guard_Page);
		this.groupBox2.Controls.Add(this._Status_Slave);
		this.groupBox2.Controls.Add(this._Status_Auto_Trig);
		this.groupBox2.Controls.Add(this._Status_Auto_SGN);
		this.groupBox2.Controls.Add(this._Status_BurstMode);
		this.groupBox2.Controls.Add(this.button6);
		this.groupBox2.Controls.Add(this._Status_Arm);
		this.groupBox2.Location = new System.Drawing.Point(12, 13);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(155, 306);
		this.groupBox2.TabIndex = 0;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Module Status";
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(117, 230);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(29, 13);
		this.label4.TabIndex = 1;
		this.label4.Text = "MHz";
		// 
		// lable
		// 
		this.lable.AutoSize = true;
		this.lable.Location = new System.Drawing.Point(9, 211);
		this.lable.Name = "lable";
		this.lable.Size = new System.Drawing.Size(87, 13);
		this.lable.TabIndex = 1;
		this.lable.Text = "Clock Readback";
		// 
		// _Clock_Readback
		// 
		this._Clock_Readback.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this._Clock_Readback.Location = new System.Drawing.Point(58, 227);
		this._Clock_Readback.Name = "_Clock_Readback";
		this._Clock_Readback.ReadOnly = true;
		this._Clock_Readback.Size = new System.Drawing.Size(53, 20);
		this._Clock_Readback.TabIndex = 3;
		this._Clock_Readback.Text = "10";
		this._Clock_Readback.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// _Status_Inf_Loop
		// 
		this._Status_Inf_Loop.AutoSize = true;
		this._Status_Inf_Loop.Enabled = false;
		this._Status_Inf_Loop.Location = new System.Drawing.Point(12, 157);
		this._Status_Inf_Loop.Name = "_Status_Inf_Loop";
		this._Status_Inf_Loop.Size = new System.Drawing.Size(84, 17);
		this._Status_Inf_Loop.TabIndex = 0;
		this._Status_Inf_Loop.TabStop = false;
		this._Status_Inf_Loop.Text = "Infinite Loop";
		this._Status_Inf_Loop.UseVisualStyleBackColor = true;
		// 
		// _Status_With_Guard_Page
		// 
		this._Status_With_Guard_Page.AutoSize = true;
		this._Status_With_Guard_Page.Enabled = false;
		this._Status_With_Guard_Page.Location = new System.Drawing.Point(12, 134);
		this._Status_With_Guard_Page.Name = "_Status_With_Guard_Page";
		this._Status_With_Guard_Page.Size = new System.Drawing.Size(108, 17);
		this._Status_With_Guard_Page.TabIndex = 0;
		this._Status_With_Guard_Page.TabStop = false;
		this._Status_With_Guard_Page.Text = "With Guard Page";
		this._Status_With_Guard_Page.UseVisualStyleBackColor = true;
		// 
		// _Status_Slave
		// 
		this._Status_Slave.AutoSize = true;
		this._Status_Slave.Enabled = false;
		this._Status_Slave.Location = new System.Drawing.Point(12, 111);
		this._Status_Slave.Name = "_Status_Slave";
		this._Status_Slave.Size = new System.Drawing.Size(53, 17);
		this._Status_Slave.TabIndex = 0;
		this._Status_Slave.Text = "Slave";
		this._Status_Slave.UseVisualStyleBackColor = true;
		// 
		// _Status_Auto_Trig
		// 
		this._Status_Auto_Trig.AutoSize = true;
		this._Status_Auto_Trig.Enabled = false;
		this._Status_Auto_Trig.Location = new System.Drawing.Point(12, 88);
		this._Status_Auto_Trig.Name = "_Status_Auto_Trig";
		this._Status_Auto_Trig.Size = new System.Drawing.Size(84, 17);
		this._Status_Auto_Trig.TabIndex = 0;
		this._Status_Auto_Trig.Text = "Auto Trigger";
		this._Status_Auto_Trig.UseVisualStyleBackColor = true;
		// 
		// _Status_Auto_SGN
		// 
		this._Status_Auto_SGN.AutoSize = true;
		this._Status_Auto_SGN.Enabled = false;
		this._Status_Auto_SGN.Location = new System.Drawing.Point(12, 65);
		this._Status_Auto_SGN.Name = "_Status_Auto_SGN";
		this._Status_Auto_SGN.Size = new System.Drawing.Size(134, 17);
		this._Status_Auto_SGN.TabIndex = 0;
		this._Status_Auto_SGN.Text = "Auto Signature Update";
		this._Status_Auto_SGN.UseVisualStyleBackColor = true;
		// 
		// _Status_BurstMode
		// 
		this._Status_BurstMode.AutoSize = true;
		this._Status_BurstMode.Enabled = false;
		this._Status_BurstMode.Location = new System.Drawing.Point(12, 42);
		this._Status_BurstMode.Name = "_Status_BurstMode";
		this._Status_BurstMode.Size = new System.Drawing.Size(80, 17);
		this._Status_BurstMode.TabIndex = 0;
		this._Status_BurstMode.Text = "Burst Mode";
		this._Status_BurstMode.UseVisualStyleBackColor = true;
		// 
		// button6
		// 
		this.button6.Location = new System.Drawing.Point(12, 267);
		this.button6.Name = "button6";
		this.button6.Size = new System.Drawing.Size(97, 24);
		this.button6.TabIndex = 0;
		this.button6.Text = "Update Status";
		this.button6.UseVisualStyleBackColor = true;
		this.button6.Click += new System.EventHandler(this.UpdateStatus);
		// 
		// _Status_Arm
		// 
		this._Status_Arm.AutoSize = true;
		this._Status_Arm.Enabled = false;
		this._Status_Arm.Location = new System.Drawing.Point(12, 19);
		this._Status_Arm.Name = "_Status_Arm";
		this._Status_Arm.Size = new System.Drawing.Size(56, 17);
		this._Status_Arm.TabIndex = 0;
		this._Status_Arm.Text = "Armed";
		this._Status_Arm.UseVisualStyleBackColor = true;
		// 
		// _AutoTrig
		// 
		this._AutoTrig.AutoSize = true;
		this._AutoTrig.Location = new System.Drawing.Point(15, 19);
		this._AutoTrig.Name = "_AutoTrig";
		this._AutoTrig.Size = new System.Drawing.Size(59, 17);
		this._AutoTrig.TabIndex = 0;
		this._AutoTrig.Text = "Enable";
		this._AutoTrig.UseVisualStyleBackColor = true;
		this._AutoTrig.CheckedChanged += new System.EventHandler(this.AutoTrigEnable_Changed);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label2.Location = new System.Drawing.Point(12, 46);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(43, 15);
		this.label2.TabIndex = 3;
		this.label2.Text = "Period";
		// 
		// _AutoTrigPeriod
		// 
		this._AutoTrigPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this._AutoTrigPeriod.Location = new System.Drawing.Point(61, 45);
		this._AutoTrigPeriod.Name = "_AutoTrigPeriod";
		this._AutoTrigPeriod.Size = new System.Drawing.Size(68, 20);
		this._AutoTrigPeriod.TabIndex = 1;
		this._AutoTrigPeriod.Text = "10";
		this._AutoTrigPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this._AutoTrigPeriod.Click += new System.EventHandler(this.AutoTrigPeriod_Changed);
		this._AutoTrigPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
		this._AutoTrigPeriod.Leave += new System.EventHandler(this.AutoTrigPeriod_Changed);
		// 
		// _GB_AutoTrig
		// 
		this._GB_AutoTrig.Controls.Add(this._AutoTrig);
		this._GB_AutoTrig.Controls.Add(this._AutoTrigPeriod);
		this._GB_AutoTrig.Controls.Add(this.label3);
		this._GB_AutoTrig.Controls.Add(this.label2);
		this._GB_AutoTrig.Location = new System.Drawing.Point(173, 243);
		this._GB_AutoTrig.Name = "_GB_AutoTrig";
		this._GB_AutoTrig.Size = new System.Drawing.Size(180, 76);
		this._GB_AutoTrig.TabIndex = 4;
		this._GB_AutoTrig.TabStop = false;
		this._GB_AutoTrig.Text = "Auto Trigger";
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label3.Location = new System.Drawing.Point(135, 46);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(20, 15);
		this.label3.TabIndex = 3;
		this.label3.Text = "us";
		// 
		// _Sync_Timing
		// 
		this._Sync_Timing.Controls.Add(this._SYNC_Timing_Delay);
		this._Sync_Timing.Controls.Add(this._SYNC_Timing_Phase);
		this._Sync_Timing.Controls.Add(this.label6);
		this._Sync_Timing.Controls.Add(this.label5);
		this._Sync_Timing.Location = new System.Drawing.Point(12, 325);
		this._Sync_Timing.Name = "_Sync_Timing";
		this._Sync_Timing.Size = new System.Drawing.Size(340, 74);
		this._Sync_Timing.TabIndex = 5;
		this._Sync_Timing.TabStop = false;
		this._Sync_Timing.Text = "Multi-Module Timing Control";
		// 
		// _SYNC_Timing_Delay
		// 
		this._SYNC_Timing_Delay.AutoSize = false;
		this._SYNC_Timing_Delay.LargeChange = 1;
		this._SYNC_Timing_Delay.Location = new System.Drawing.Point(139, 36);
		this._SYNC_Timing_Delay.Maximum = 7;
		this._SYNC_Timing_Delay.Name = "_SYNC_Timing_Delay";
		this._SYNC_Timing_Delay.Size = new System.Drawing.Size(93, 30);
		this._SYNC_Timing_Delay.TabIndex = 1;
		this._SYNC_Timing_Delay.ValueChanged += new System.EventHandler(this._SYNC_Timing_Delay_ValueChanged);
		// 
		// _SYNC_Timing_Phase
		// 
		this._SYNC_Timing_Phase.AutoSize = false;
		this._SYNC_Timing_Phase.LargeChange = 1;
		this._SYNC_Timing_Phase.Location = new System.Drawing.Point(12, 36);
		this._SYNC_Timing_Phase.Maximum = 3;
		this._SYNC_Timing_Phase.Name = "_SYNC_Timing_Phase";
		this._SYNC_Timing_Phase.Size = new System.Drawing.Size(93, 30);
		this._SYNC_Timing_Phase.TabIndex = 0;
		this._SYNC_Timing_Phase.ValueChanged += new System.EventHandler(this._SYNC_Timing_Phase_ValueChanged);
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label6.Location = new System.Drawing.Point(136, 16);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(38, 15);
		this.label6.TabIndex = 3;
		this.label6.Text = "Delay";
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label5.Location = new System.Drawing.Point(9, 16);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(42, 15);
		this.label5.TabIndex = 3;
		this.label5.Text = "Phase";
		// 
		// Status_Configuration_FPGA
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this._Sync_Timing);
		this.Controls.Add(this.groupBox3);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this._GB_AutoTrig);
		this.Name = "Status_Configuration_FPGA";
		this.Size = new System.Drawing.Size(375, 412);
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		this._GB_AutoTrig.ResumeLayout(false);
		this._GB_AutoTrig.PerformLayout();
		this._Sync_Timing.ResumeLayout(false);
		this._Sync_Timing.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this._SYNC_Timing_Delay)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this._SYNC_Timing_Phase)).EndInit();
		this.ResumeLayout(false);

	}
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Set while code writes controls, so the Freeze-checking handlers return instead of sending
	/// values back.
	/// </summary>
	bool Freeze = false;

	UInt32 Status = 0;

	/// <summary>
	/// Follows the Slave box. Arm_Changed uses it to choose between slave_mode and arm().
	/// </summary>
	bool __SLAVE = false;

	bool Device_Exist = false;

	/// <summary>
	/// Shown in no control until the first UpdateStatus, which replaces it with the scaled device
	/// readback.
	/// </summary>
	UInt16 __Clock_Readback = 2000;

	public Status_Configuration_FPGA()
	{	
		InitializeComponent();
	}

	/// <summary>
	/// The order matters: Device_Exist comes first so the setters below reach the device. The
	/// InfiniteLoop setter calls UpdateInfiniteLoop, so that delegate must be assigned before this
	/// runs.
	/// </summary>
	public void ini()
	{
		Device_Exist = true;
		Master = false;
		Slave = false;
		InfiniteLoop = true;
		AutoTrigEnable = false;
		AutoTrigPeriod = 10.0;
		_GuardLength.Text = device.guard_length.ToString("X");
		// Overwrites the defaults just set with whatever the module reports.
		UpdateStatus(null, null); // updates the Status

		// The delay slider and its label are removed on every device, leaving only the phase
		// slider.
		_Sync_Timing.Controls.Remove(_SYNC_Timing_Delay);
		_Sync_Timing.Controls.Remove(label6);
		// Bit 0 of option marks multi-module sync support. Without it the timing group goes away
		// and slave mode cannot be chosen.
		if((device.option & 1) == 0) // No Multi-Module Sync.
		{
			No_Sync_Control();
			_Slave.Enabled = false;
		}
	}

	void No_Sync_Control()
	{
		Controls.Remove(_Sync_Timing);
	}

	void With_Sync_Control()
	{
		Controls.Add(_Sync_Timing);
	}

	/// <summary>
	/// Text commands are dropped until ini() has run.
	/// </summary>
	void Command(string x)
	{
		if(Device_Exist) device.My_Intepreter(x);
	}	

	public UInt16 Clock_Readback
	{
		get {return __Clock_Readback;}
		set {__Clock_Readback = value;
			_Clock_Readback.Text = value.ToString();}
	}

	/// <summary>
	/// Returns false every time, whatever the module reports.
	/// </summary>
	public bool Check_Status()
	{
		UpdateStatus(null, null); // updates the Status
		return false;
	}

	public void UpdateStatus(object sender, System.EventArgs e)
	{
		if(!Device_Exist) return;
		if(Freeze) return;
		Freeze = true;
		// Bits: 0x01 armed, 0x02 burst, 0x04 auto signature, 0x08 auto trigger, 0x10 slave, 0x20
		// guard page, 0x40 infinite loop. For example, 0x51 checks Armed, Slave and Infinite Loop
		// and unchecks Master.
		Status = device.module_status;
		if((Status & 0x01) != 0) _Status_Arm.Checked = true; else _Status_Arm.Checked = false;	
		if((Status & 0x02) != 0) _Status_BurstMode.Checked = true; else _Status_BurstMode.Checked = false;	
		if((Status & 0x04) != 0) _Status_Auto_SGN.Checked = true; else _Status_Auto_SGN.Checked = false;	
		_Auto_SGN_Update.Checked = _Status_Auto_SGN.Checked;
		if((Status & 0x08) != 0) _Status_Auto_Trig.Checked = true; else _Status_Auto_Trig.Checked = false;	
		_AutoTrig.Checked = _Status_Auto_Trig.Checked;
		if((Status & 0x10) != 0) _Status_Slave.Checked = true; else _Status_Slave.Checked = false;	
		_Slave.Checked = _Status_Slave.Checked;
		_Master.Checked = !_Status_Slave.Checked;
		if((Status & 0x20) != 0) _Status_With_Guard_Page.Checked = true; else _Status_With_Guard_Page.Checked = false;	
		_With_Guard_Page.Checked = _Status_With_Guard_Page.Checked;
		if((Status & 0x40) != 0) _Status_Inf_Loop.Checked = true; else _Status_Inf_Loop.Checked = false;	
		// The InfiniteLoop_Changed this fires returns at once because Freeze is set.
		_LoopInfinite.Checked = _Status_Inf_Loop.Checked;
		UInt32 readback = device.clock_readback;
		// The ushort cast keeps the low 16 bits, so a readback of 5 shows 500 but 700 shows 4464.
		Clock_Readback = (ushort)(readback*100);
		Freeze = false;
	}


	// Master - Slave options
	void Slave_Changed(object sender, System.EventArgs e)
	{
		// Checking Slave unchecks Master. Unchecking Slave sends "!slave 0" but does not re-check
		// Master.
		if(_Slave.Checked)
		{
			__SLAVE = true;
			_Master.Checked = false;
			Command("!slave 1");
		}
		else 
		{
			__SLAVE = false;
			Command("!slave 0");
		}
	}

	public bool Slave
	{
		get {return _Slave.Checked;}
		set {_Slave.Checked = value;}
	}

	void Master_Changed(object sender, System.EventArgs e)
	{
		// Unchecking Slave here fires Slave_Changed, which has already sent "!slave 0", so the
		// command goes out twice.
		if(_Master.Checked)
		{ 
			_Slave.Checked = false;
			Command("!slave 0");
		}
	}

	public bool Master
	{
		get {return _Master.Checked;}
		set {_Master.Checked = value;}
	}

	#region Loop Count
	public UInt32 LoopCount
	{
		 // Parses the box as hex and throws if it holds no valid hex number.
		 get {return Convert.ToUInt32(_LoopCount.Text,16);}
		 set {
			if(value <  0) value = 0;
			// Counts above 0xFFFF are clamped, so 0x12345 becomes FFFF.
			if(value >= 65536) value = 0xFFFF;
			_LoopCount.Text = value.ToString("X");
			device.loop_count = value;
		}
	}
	#endregion

	#region Arm, Trigger, Reset
	public void Arm_Changed(object sender, System.EventArgs e)
	{
		// A slave module is put into slave mode here instead of being armed.
		if(__SLAVE) {
			device.slave_mode = true;
		} else {
			device.arm();
		}
	}

	public void Trigger_Clicked (object sender, System.EventArgs e)
	{
		if(!Device_Exist) return;
		device.trigger = true;
	}

	#endregion
	#region Loop Count, Infinite Loop
	void LoopCount_Changed(object sender, System.EventArgs e)
	{
		if(Freeze) return;

		// Parsing as Int32 lets "FFFFFFFF" become -1, which the cast turns back into 0xFFFFFFFF
		// and the setter clamps to FFFF. An empty box fails without a message.
		try{ LoopCount = (uint)Convert.ToInt32(_LoopCount.Text, 16); }
		catch(Exception)
		{
			if(_LoopCount.Text.Length > 0)
				MessageBox.Show("Invalid Number " + _LoopCount.Text + " for Loop Count");
		}
	}

	void LoopCount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	  if (e.KeyCode == Keys.Return && e.KeyCode == Keys.Return) //enter key pressed
      {
         // Enter commits the count the same way that leaving or clicking the box does.
         LoopCount_Changed(sender, e);
      }
	}

	public delegate bool delegate_bool_null();

	public delegate void delegate_null();

	/// <summary>
	/// Called on every InfiniteLoop set, including the one in ini().
	/// </summary>
	public Status_Configuration_FPGA.delegate_null UpdateInfiniteLoop;

	public bool InfiniteLoop
	{
		get{return _LoopInfinite.Checked;}
		set{
			Freeze = true;
			_LoopInfinite.Checked = value;
			// The count box is greyed out while looping is endless.
			_LoopCount.Enabled = !value;
			UpdateInfiniteLoop();
			Freeze = false;
			if(!Device_Exist) return;
			// Endless looping is sent as a loop count of 0; leaving it re-sends the hex count from
			// the text box, or shows LoopCount_Changed's message when the box holds no hex number.
			if(value) device.loop_count = 0;
			else LoopCount_Changed(null, null);
		}
	}

	void InfiniteLoop_Changed(object sender, System.EventArgs e)
	{
		if(Freeze) return;
		Freeze = true;
		// User toggles go through the property so that the device receives the loop count. The
		// setter clears Freeze itself before this method does.
		InfiniteLoop = _LoopInfinite.Checked;
		Freeze = false;
	}

	#endregion
	#region Memory Depth
	ulong __MemoryDepth;

	public ulong MemoryDepth
	{
		get{return __MemoryDepth;}
		set {
			// Rounds up to 16, 256, 4096 or 65536. For example, 0 becomes 16, 300 becomes 4096 and
			// 100000 becomes 65536. The value is stored even before ini() but reaches the device
			// only after it.
			if(value <=    16) __MemoryDepth = 16; else
			if(value <=   256) __MemoryDepth = 256; else
			if(value <=  4096) __MemoryDepth = 4096; else __MemoryDepth = 65536;
			if(!Device_Exist) return;
			device.memory_depth = (UInt32)__MemoryDepth;
		}
    }

	#endregion
	#region Guard_Length
	public UInt16 GuardLength
	{
		// Reads the device, not the text box.
		get {return device.guard_length;}
		set {
			device.guard_length = value;
			_GuardLength.Text = value.ToString("X");
		}
	}

	void GuardLength_Changed(object sender, System.EventArgs e)
	{
		if(Freeze) return;
		Freeze = true;
		// Only the Enter key calls this. Hex values above FFFF overflow UInt16 and show the
		// message.
		try{ GuardLength = Convert.ToUInt16(_GuardLength.Text, 16); }
		catch(Exception)
		{
			if(_GuardLength.Text.Length > 0)
				MessageBox.Show("Invalid Number " + _GuardLength.Text + " for Guard Length");
		}
		Freeze = false;
	}

	void GuardLength_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	  if (e.KeyCode == Keys.Return && e.KeyCode == Keys.Return) //enter key pressed
      {
         GuardLength_Changed(sender, e);
      }
	}

	#endregion
	#region Auto Trigger
	public double AutoTrigPeriod
	{
		// Parses the box with the current culture's number format.
		get {return Convert.ToDouble(_AutoTrigPeriod.Text);}
		set {
			if (value < 0) value = 0;
			Freeze = true;
			// Negative periods are clamped to 0 before the value is shown as fixed-point text and
			// sent.
			_AutoTrigPeriod.Text = value.ToString("F");
			device.auto_trig_period = value;

			Freeze = false;
		}
	}
	public bool AutoTrigEnable
	{
		get { return _AutoTrig.Checked; }
		set { _AutoTrig.Checked = value; }
	}

	void AutoTrigEnable_Changed(object sender, System.EventArgs e)
	{
		device.auto_trig_enable = _AutoTrig.Checked;
	}

	//the trig enable is turned off, so the itself can be changed
	void AutoTrigPeriod_Changed(object sender, System.EventArgs e)
	{
		if(Freeze) return;
		bool auto_trig_state = _AutoTrig.Checked;
		_AutoTrig.Checked = false;
		try{ AutoTrigPeriod = Convert.ToDouble(_AutoTrigPeriod.Text); }
		catch(Exception)
		{
			if(_AutoTrigPeriod.Text.Length > 0)
				MessageBox.Show("Invalid Number " + _AutoTrigPeriod.Text + " for Auto Trigger Period");
		}
		// The enable state is restored even when parsing failed, so auto_trig_enable is written
		// twice on every call.
		_AutoTrig.Checked = auto_trig_state;
	}

	void Generic_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Assumes sender is a TextBox. The box is identified by its Name, and only _AutoTrigPeriod
		// is handled.
		System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
		if (e.KeyCode == Keys.Return && e.KeyCode == Keys.Return) // enter key
        {
			if(tb.Name.Equals("_AutoTrigPeriod")) AutoTrigPeriod_Changed(sender, e);
		}
	}

	#endregion

	#region Guard Page
	void with_Guard_Page_Changed(object sender, System.EventArgs e)
	{
		// Also runs when UpdateStatus copies the guard-page status bit into the box.
		device.with_guard_page = _With_Guard_Page.Checked;
	}
	public bool with_Guard_Page
	{
		get {return _With_Guard_Page.Checked;}
		set {_With_Guard_Page.Checked = value;}
	}

	public bool Guard_Page_Enabled
	{
		get {return _With_Guard_Page.Enabled;}
		set {_With_Guard_Page.Enabled = value;}
	}
	#endregion

	#region Sync Timing
	private void _SYNC_Timing_Phase_ValueChanged(object sender, System.EventArgs e)
	{
		// The slider range is 0–3, so the byte cast keeps the value whole.
		device.sync_timing_phase = (byte)_SYNC_Timing_Phase.Value;
		
	}

	private void _SYNC_Timing_Reset_Click(object sender, System.EventArgs e)
	{
		device.sync_timing_reset();	
	}

	private void _SYNC_Timing_Delay_ValueChanged(object sender, System.EventArgs e)
	{		
		// The range is 0–7, but ini() removes this slider from the form.
		device.sync_timing_delay = (byte)_SYNC_Timing_Delay.Value;
	}
	#endregion 

	/// <summary>
	/// Write-only. The box has no change handler and otherwise only mirrors status bit 0x04.
	/// </summary>
	public bool Auto_Signature_Enabled
	{
		set { _Auto_SGN_Update.Enabled = value; }
	}
}
#endregion 

} // namespace SYTATOR
