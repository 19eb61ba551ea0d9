/*
 * A WinForms control that sets up a DSM device object from the UI, partly by writing properties
 * and calling methods on `dsm` and partly by sending text commands through the `Command` delegate.
 * The host must assign `dsm`, `Command` and `ClockGet` before calling `ini()` or letting any
 * handler run, since every path uses them. `ini()` removes the controls that the current
 * `module_id` does not use. Memory stepping keeps `Address` in step with the device: moving
 * forward sends only the difference, and moving backward flushes to zero and steps again from
 * there.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace SYTATOR
{
	public class Moudule_Parameter_DSM : UserControl 
	{
		#region Form Elements
		
		private System.Windows.Forms.GroupBox MemoryAddressGroup;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox _MemorySignalFrequency;
		private System.Windows.Forms.TextBox _MemoryData;
		private System.Windows.Forms.TextBox textBox_Address;
		private System.Windows.Forms.Button Button_K;
		
		private System.Windows.Forms.CheckBox chkb_Reset;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ComboBox cmb_OverSampling;
		private System.Windows.Forms.Button bnt_MemoryRun;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox _IQSELA;
		private System.Windows.Forms.CheckBox _IQSELB;
		private System.Windows.Forms.Button _IQSYNC;
		private System.Windows.Forms.GroupBox _IQ_Control;
		private System.Windows.Forms.RadioButton _DSB;
		private System.Windows.Forms.RadioButton _LSB;
		private System.Windows.Forms.RadioButton _USB;
		private System.Windows.Forms.Button _DST_SYNC;
		private System.Windows.Forms.CheckBox _Mixed_Mode;
		private System.Windows.Forms.GroupBox _Clock_Control;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label _LDDDUTY_Reading;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label _LDDOC_Reading;
		public System.Windows.Forms.TrackBar _LDD_OC;
		public System.Windows.Forms.TrackBar _LDD_DUTY;
		private System.Windows.Forms.CheckBox _RZ;
		public System.Windows.Forms.ToolStripButton toolStrip_Restart;
		
		#endregion
		
		#region Class Instances
		
		public SYTATOR.DSM.DSMX dsm;
		public delegate void Void_String_Delegate(string command); 
		public Void_String_Delegate Command;
		public delegate double Double_Void_Delegate();
		public Double_Void_Delegate ClockGet;
		
		#endregion 
		
		#region Members
		/// <summary>
		/// Divisor that turns a memory word into a frequency: freq = word * ClockGet() /
		/// FULL_FREQ_WORD. With a word of 0x80000000 and a 100 MHz clock, that gives 50 MHz.
		/// `ini()` lowers it to 0x1000000 for module 0x5001 when `device_aux` is 0 or 2.
		/// </summary>
		public ulong FULL_FREQ_WORD = 0x100000000;
		/// <summary>
		/// Set by `MemoryRun` and cleared by `MemoryStop`; `bnt_MemoryRUN_Click` reads it to choose
		/// between them.
		/// </summary>
		bool MemoryRUN = false;
		/// <summary>
		/// Backing store for `MemoryAddress`. `Button_AddreeClock` and `Button_Address_ResetClick`
		/// write it directly, which skips the setter's memory read.
		/// </summary>
		uint Address = 0;
		int K = 0;
    
		#endregion
    
		#region Constructors
		public Moudule_Parameter_DSM()
		{
			// Required for Windows Form Designer designer support
			InitializeComponent();
			
			// Initialize Control Instances
			toolStrip_Restart = new System.Windows.Forms.ToolStripButton();
			toolStrip_Restart.Text = "Restart";
			
			toolStrip_Restart = new System.Windows.Forms.ToolStripButton(); 
			toolStrip_Restart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStrip_Restart.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStrip_Restart.Name = "toolStrip_Restart";
			toolStrip_Restart.Size = new System.Drawing.Size(23, 20);
		}
		#endregion

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		
		/// @summary
		/// Clean up any resources being used.
		/// @/summary
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// @summary
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// @/summary
		private void InitializeComponent() {
			this.MemoryAddressGroup = new System.Windows.Forms.GroupBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this._MemorySignalFrequency = new System.Windows.Forms.TextBox();
			this._MemoryData = new System.Windows.Forms.TextBox();
			this.textBox_Address = new System.Windows.Forms.TextBox();
			this.Button_K = new System.Windows.Forms.Button();
			this.chkb_Reset = new System.Windows.Forms.CheckBox();
			this.button5 = new System.Windows.Forms.Button();
			this.cmb_OverSampling = new System.Windows.Forms.ComboBox();
			this.bnt_MemoryRun = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this._IQSELA = new System.Windows.Forms.CheckBox();
			this._IQSELB = new System.Windows.Forms.CheckBox();
			this._IQSYNC = new System.Windows.Forms.Button();
			this._IQ_Control = new System.Windows.Forms.GroupBox();
			this._DSB = new System.Windows.Forms.RadioButton();
			this._LSB = new System.Windows.Forms.RadioButton();
			this._USB = new System.Windows.Forms.RadioButton();
			this._DST_SYNC = new System.Windows.Forms.Button();
			this._Mixed_Mode = new System.Windows.Forms.CheckBox();
			this._Clock_Control = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this._LDDDUTY_Reading = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this._LDDOC_Reading = new System.Windows.Forms.Label();
			this._LDD_OC = new System.Windows.Forms.TrackBar();
			this._LDD_DUTY = new System.Windows.Forms.TrackBar();
			this._RZ = new System.Windows.Forms.CheckBox();
			this.MemoryAddressGroup.SuspendLayout();
			this._IQ_Control.SuspendLayout();
			this._Clock_Control.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._LDD_OC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._LDD_DUTY)).BeginInit();
			this.SuspendLayout();
			// 
			// MemoryAddressGroup
			// 
			this.MemoryAddressGroup.Controls.Add(this.label44);
			this.MemoryAddressGroup.Controls.Add(this.label43);
			this.MemoryAddressGroup.Controls.Add(this.label19);
			this.MemoryAddressGroup.Controls.Add(this.button2);
			this.MemoryAddressGroup.Controls.Add(this._MemorySignalFrequency);
			this.MemoryAddressGroup.Controls.Add(this._MemoryData);
			this.MemoryAddressGroup.Controls.Add(this.textBox_Address);
			this.MemoryAddressGroup.Controls.Add(this.Button_K);
			this.MemoryAddressGroup.Location = new System.Drawing.Point(12, 120);
			this.MemoryAddressGroup.Name = "MemoryAddressGroup";
			this.MemoryAddressGroup.Size = new System.Drawing.Size(348, 93);
			this.MemoryAddressGroup.TabIndex = 18;
			this.MemoryAddressGroup.TabStop = false;
			this.MemoryAddressGroup.Text = "Memory Address";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(233, 45);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(89, 13);
			this.label44.TabIndex = 11;
			this.label44.Text = "Signal Frequency";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(164, 45);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(30, 13);
			this.label43.TabIndex = 11;
			this.label43.Text = "Data";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(55, 45);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(45, 13);
			this.label19.TabIndex = 11;
			this.label19.Text = "Address";
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.Khaki;
			this.button2.Location = new System.Drawing.Point(20, 16);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(95, 23);
			this.button2.TabIndex = 0;
			this.button2.Text = "Address Reset";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.Button_Address_ResetClick);
			// 
			// _MemorySignalFrequency
			// 
			this._MemorySignalFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._MemorySignalFrequency.Location = new System.Drawing.Point(211, 61);
			this._MemorySignalFrequency.Name = "_MemorySignalFrequency";
			this._MemorySignalFrequency.ReadOnly = true;
			this._MemorySignalFrequency.Size = new System.Drawing.Size(112, 23);
			this._MemorySignalFrequency.TabIndex = 4;
			this._MemorySignalFrequency.TabStop = false;
			this._MemorySignalFrequency.Text = "????????";
			this._MemorySignalFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// _MemoryData
			// 
			this._MemoryData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._MemoryData.Location = new System.Drawing.Point(118, 61);
			this._MemoryData.Name = "_MemoryData";
			this._MemoryData.ReadOnly = true;
			this._MemoryData.Size = new System.Drawing.Size(76, 23);
			this._MemoryData.TabIndex = 3;
			this._MemoryData.TabStop = false;
			this._MemoryData.Text = "????????";
			this._MemoryData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_Address
			// 
			this.textBox_Address.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Address.Location = new System.Drawing.Point(20, 61);
			this.textBox_Address.Name = "textBox_Address";
			this.textBox_Address.Size = new System.Drawing.Size(80, 23);
			this.textBox_Address.TabIndex = 2;
			this.textBox_Address.TabStop = false;
			this.textBox_Address.Text = "????????";
			this.textBox_Address.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_Address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemoryAddress_KeyDown);
			this.textBox_Address.Leave += new System.EventHandler(this.MemoryAddress_Changed);
			// 
			// Button_K
			// 
			this.Button_K.BackColor = System.Drawing.Color.Khaki;
			this.Button_K.Location = new System.Drawing.Point(125, 16);
			this.Button_K.Name = "Button_K";
			this.Button_K.Size = new System.Drawing.Size(95, 23);
			this.Button_K.TabIndex = 1;
			this.Button_K.Text = "Address Clock";
			this.Button_K.UseVisualStyleBackColor = false;
			this.Button_K.Click += new System.EventHandler(this.Button_AddreeClock);
			// 
			// chkb_Reset
			// 
			this.chkb_Reset.AutoSize = true;
			this.chkb_Reset.BackColor = System.Drawing.Color.Transparent;
			this.chkb_Reset.Location = new System.Drawing.Point(223, 86);
			this.chkb_Reset.Name = "chkb_Reset";
			this.chkb_Reset.Size = new System.Drawing.Size(80, 17);
			this.chkb_Reset.TabIndex = 15;
			this.chkb_Reset.Text = "DDS Reset";
			this.chkb_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkb_Reset.UseMnemonic = false;
			this.chkb_Reset.UseVisualStyleBackColor = false;
			this.chkb_Reset.CheckedChanged += new System.EventHandler(this.DDS_Reset_Click);
			// 
			// button5
			// 
			this.button5.BackColor = System.Drawing.SystemColors.Control;
			this.button5.Location = new System.Drawing.Point(12, 80);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(194, 23);
			this.button5.TabIndex = 17;
			this.button5.Text = "Restart";
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new System.EventHandler(this.bntRestart_Click);
			// 
			// cmb_OverSampling
			// 
			this.cmb_OverSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_OverSampling.FormattingEnabled = true;
			this.cmb_OverSampling.Items.AddRange(new object[] {
									"1",
									"2",
									"4"});
			this.cmb_OverSampling.Location = new System.Drawing.Point(158, 11);
			this.cmb_OverSampling.Name = "cmb_OverSampling";
			this.cmb_OverSampling.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.cmb_OverSampling.Size = new System.Drawing.Size(48, 21);
			this.cmb_OverSampling.TabIndex = 14;
			this.cmb_OverSampling.SelectedIndexChanged += new System.EventHandler(this.OversamplingChanged);
			// 
			// bnt_MemoryRun
			// 
			this.bnt_MemoryRun.BackColor = System.Drawing.SystemColors.Control;
			this.bnt_MemoryRun.Location = new System.Drawing.Point(12, 51);
			this.bnt_MemoryRun.Name = "bnt_MemoryRun";
			this.bnt_MemoryRun.Size = new System.Drawing.Size(194, 23);
			this.bnt_MemoryRun.TabIndex = 16;
			this.bnt_MemoryRun.Text = "Memory RUN";
			this.bnt_MemoryRun.UseVisualStyleBackColor = false;
			this.bnt_MemoryRun.Click += new System.EventHandler(this.bnt_MemoryRUN_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(9, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(139, 15);
			this.label2.TabIndex = 13;
			this.label2.Text = "Oversampling Factor";
			// 
			// _IQSELA
			// 
			this._IQSELA.AutoSize = true;
			this._IQSELA.BackColor = System.Drawing.Color.Transparent;
			this._IQSELA.Location = new System.Drawing.Point(223, 32);
			this._IQSELA.Name = "_IQSELA";
			this._IQSELA.Size = new System.Drawing.Size(64, 17);
			this._IQSELA.TabIndex = 15;
			this._IQSELA.Text = "IQSELA";
			this._IQSELA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._IQSELA.UseMnemonic = false;
			this._IQSELA.UseVisualStyleBackColor = false;
			this._IQSELA.CheckedChanged += new System.EventHandler(this.IQSELA_Click);
			// 
			// _IQSELB
			// 
			this._IQSELB.AutoSize = true;
			this._IQSELB.BackColor = System.Drawing.Color.Transparent;
			this._IQSELB.Location = new System.Drawing.Point(223, 57);
			this._IQSELB.Name = "_IQSELB";
			this._IQSELB.Size = new System.Drawing.Size(64, 17);
			this._IQSELB.TabIndex = 15;
			this._IQSELB.Text = "IQSELB";
			this._IQSELB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._IQSELB.UseMnemonic = false;
			this._IQSELB.UseVisualStyleBackColor = false;
			this._IQSELB.CheckedChanged += new System.EventHandler(this.IQSELB_Click);
			// 
			// _IQSYNC
			// 
			this._IQSYNC.BackColor = System.Drawing.SystemColors.Control;
			this._IQSYNC.Location = new System.Drawing.Point(308, 52);
			this._IQSYNC.Name = "_IQSYNC";
			this._IQSYNC.Size = new System.Drawing.Size(52, 23);
			this._IQSYNC.TabIndex = 17;
			this._IQSYNC.Text = "SYNC";
			this._IQSYNC.UseVisualStyleBackColor = false;
			this._IQSYNC.Click += new System.EventHandler(this.IQSYNC_Click);
			// 
			// _IQ_Control
			// 
			this._IQ_Control.Controls.Add(this._DSB);
			this._IQ_Control.Controls.Add(this._LSB);
			this._IQ_Control.Controls.Add(this._USB);
			this._IQ_Control.Controls.Add(this._DST_SYNC);
			this._IQ_Control.Location = new System.Drawing.Point(12, 219);
			this._IQ_Control.Name = "_IQ_Control";
			this._IQ_Control.Size = new System.Drawing.Size(348, 58);
			this._IQ_Control.TabIndex = 19;
			this._IQ_Control.TabStop = false;
			this._IQ_Control.Text = "Sideband Control";
			// 
			// _DSB
			// 
			this._DSB.AutoSize = true;
			this._DSB.Location = new System.Drawing.Point(152, 25);
			this._DSB.Name = "_DSB";
			this._DSB.Size = new System.Drawing.Size(47, 17);
			this._DSB.TabIndex = 0;
			this._DSB.TabStop = true;
			this._DSB.Text = "DSB";
			this._DSB.UseVisualStyleBackColor = true;
			this._DSB.CheckedChanged += new System.EventHandler(this.set_IQ);
			// 
			// _LSB
			// 
			this._LSB.AutoSize = true;
			this._LSB.Location = new System.Drawing.Point(92, 25);
			this._LSB.Name = "_LSB";
			this._LSB.Size = new System.Drawing.Size(45, 17);
			this._LSB.TabIndex = 0;
			this._LSB.TabStop = true;
			this._LSB.Text = "LSB";
			this._LSB.UseVisualStyleBackColor = true;
			this._LSB.CheckedChanged += new System.EventHandler(this.set_IQ);
			// 
			// _USB
			// 
			this._USB.AutoSize = true;
			this._USB.Location = new System.Drawing.Point(23, 25);
			this._USB.Name = "_USB";
			this._USB.Size = new System.Drawing.Size(47, 17);
			this._USB.TabIndex = 0;
			this._USB.TabStop = true;
			this._USB.Text = "USB";
			this._USB.UseVisualStyleBackColor = true;
			this._USB.CheckedChanged += new System.EventHandler(this.set_IQ);
			// 
			// _DST_SYNC
			// 
			this._DST_SYNC.BackColor = System.Drawing.SystemColors.Control;
			this._DST_SYNC.Location = new System.Drawing.Point(224, 22);
			this._DST_SYNC.Name = "_DST_SYNC";
			this._DST_SYNC.Size = new System.Drawing.Size(67, 23);
			this._DST_SYNC.TabIndex = 17;
			this._DST_SYNC.Text = "SYNC";
			this._DST_SYNC.UseVisualStyleBackColor = false;
			this._DST_SYNC.Click += new System.EventHandler(this.DST_SYNC);
			// 
			// _Mixed_Mode
			// 
			this._Mixed_Mode.AutoSize = true;
			this._Mixed_Mode.BackColor = System.Drawing.Color.Transparent;
			this._Mixed_Mode.Location = new System.Drawing.Point(223, 57);
			this._Mixed_Mode.Name = "_Mixed_Mode";
			this._Mixed_Mode.Size = new System.Drawing.Size(84, 17);
			this._Mixed_Mode.TabIndex = 20;
			this._Mixed_Mode.Text = "Mixed Mode";
			this._Mixed_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._Mixed_Mode.UseMnemonic = false;
			this._Mixed_Mode.UseVisualStyleBackColor = false;
			this._Mixed_Mode.CheckedChanged += new System.EventHandler(this._Mixed_Mode_CheckedChanged);
			// 
			// _Clock_Control
			// 
			this._Clock_Control.Controls.Add(this.label1);
			this._Clock_Control.Controls.Add(this._LDDDUTY_Reading);
			this._Clock_Control.Controls.Add(this.label5);
			this._Clock_Control.Controls.Add(this._LDDOC_Reading);
			this._Clock_Control.Controls.Add(this._LDD_OC);
			this._Clock_Control.Controls.Add(this._LDD_DUTY);
			this._Clock_Control.Location = new System.Drawing.Point(12, 294);
			this._Clock_Control.Name = "_Clock_Control";
			this._Clock_Control.Size = new System.Drawing.Size(373, 116);
			this._Clock_Control.TabIndex = 21;
			this._Clock_Control.TabStop = false;
			this._Clock_Control.Text = " Clock Control";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(300, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Duty";
			// 
			// _LDDDUTY_Reading
			// 
			this._LDDDUTY_Reading.AutoSize = true;
			this._LDDDUTY_Reading.Location = new System.Drawing.Point(319, 83);
			this._LDDDUTY_Reading.Name = "_LDDDUTY_Reading";
			this._LDDDUTY_Reading.Size = new System.Drawing.Size(13, 13);
			this._LDDDUTY_Reading.TabIndex = 1;
			this._LDDDUTY_Reading.Text = "0";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(300, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Amplitude";
			// 
			// _LDDOC_Reading
			// 
			this._LDDOC_Reading.AutoSize = true;
			this._LDDOC_Reading.Location = new System.Drawing.Point(319, 36);
			this._LDDOC_Reading.Name = "_LDDOC_Reading";
			this._LDDOC_Reading.Size = new System.Drawing.Size(13, 13);
			this._LDDOC_Reading.TabIndex = 1;
			this._LDDOC_Reading.Text = "0";
			// 
			// _LDD_OC
			// 
			this._LDD_OC.Location = new System.Drawing.Point(17, 19);
			this._LDD_OC.Maximum = 30;
			this._LDD_OC.Name = "_LDD_OC";
			this._LDD_OC.Size = new System.Drawing.Size(283, 42);
			this._LDD_OC.TabIndex = 0;
			this._LDD_OC.ValueChanged += new System.EventHandler(this.LDDOC_Changed);
			// 
			// _LDD_DUTY
			// 
			this._LDD_DUTY.Location = new System.Drawing.Point(17, 66);
			this._LDD_DUTY.Maximum = 50;
			this._LDD_DUTY.Name = "_LDD_DUTY";
			this._LDD_DUTY.Size = new System.Drawing.Size(283, 42);
			this._LDD_DUTY.TabIndex = 0;
			this._LDD_DUTY.ValueChanged += new System.EventHandler(this._LDDDUTY_ValueChanged);
			// 
			// _RZ
			// 
			this._RZ.AutoSize = true;
			this._RZ.BackColor = System.Drawing.Color.Transparent;
			this._RZ.Location = new System.Drawing.Point(308, 86);
			this._RZ.Name = "_RZ";
			this._RZ.Size = new System.Drawing.Size(41, 17);
			this._RZ.TabIndex = 15;
			this._RZ.Text = "RZ";
			this._RZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._RZ.UseMnemonic = false;
			this._RZ.UseVisualStyleBackColor = false;
			this._RZ.CheckedChanged += new System.EventHandler(this._RZ_Click);
			// 
			// Moudule_Parameter_DSM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._Clock_Control);
			this.Controls.Add(this._Mixed_Mode);
			this.Controls.Add(this._IQ_Control);
			this.Controls.Add(this.MemoryAddressGroup);
			this.Controls.Add(this._IQSELB);
			this.Controls.Add(this._IQSELA);
			this.Controls.Add(this._RZ);
			this.Controls.Add(this.chkb_Reset);
			this.Controls.Add(this._IQSYNC);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.cmb_OverSampling);
			this.Controls.Add(this.bnt_MemoryRun);
			this.Controls.Add(this.label2);
			this.Name = "Moudule_Parameter_DSM";
			this.Size = new System.Drawing.Size(513, 447);
			this.MemoryAddressGroup.ResumeLayout(false);
			this.MemoryAddressGroup.PerformLayout();
			this._IQ_Control.ResumeLayout(false);
			this._IQ_Control.PerformLayout();
			this._Clock_Control.ResumeLayout(false);
			this._Clock_Control.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._LDD_OC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._LDD_DUTY)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	
		#endregion
		
		#region ini
		/// <summary>
		/// Must run after `dsm` is assigned, because each check reads `module_id`.
		/// </summary>
		public void ini()
		{
            if (dsm.module_id != 0x3301) Controls.Remove(_Mixed_Mode);

            if (dsm.module_id != 0x3700) 
			{
				Controls.Remove(label2);
				Controls.Remove(cmb_OverSampling);
				Controls.Remove(_IQSYNC);
				Controls.Remove(_IQSELB);
				Controls.Remove(_IQSELA);
			}
			
			if (dsm.module_id == 0x5001)
			{
				if (dsm.device_aux == 0 || dsm.device_aux == 2)
					FULL_FREQ_WORD = 0x1000000;
			}
			else
			{
				Controls.Remove(_IQ_Control);
				// Setting this raises `CheckedChanged`, so `set_IQ` runs and calls `dsm.sync()`
				// even though the group has just been removed.
				_USB.Checked = true;
			}
			
            // This group is removed for every module. For 0x3900 its former location is still used
            // to place the clock group.
            Controls.Remove(MemoryAddressGroup);
			
            if (dsm.module_id == 0x3900)
			{
				_Clock_Control.Location =MemoryAddressGroup.Location;
			}
			else
			{
				Controls.Remove(_Clock_Control);
			}
			
            if (dsm.module_id != 0x3900)
			{
			    Controls.Remove(_RZ);
			}
		}
		#endregion
		
		#region Asynchronous Events

		void OversamplingChanged(object sender, EventArgs e)
		{
			// The list holds "1", "2" and "4", which map to codes 1, 2 and 3; for example, "4"
			// sends "@div 3". Any other number leaves the code at 0.
			int factor = Convert.ToInt32(cmb_OverSampling.Text);
			int code = 0;
			
			switch (factor)
			{
				case 0: code = 0; break;
				case 1: code = 1; break;
				case 2: code = 2; break;
				case 4: code = 3; break;
			}
			
			Command("@div " + code.ToString());
		}
		
		void DDS_Reset_Click(object sender, EventArgs e)
		{
			// Runs on every `CheckedChanged`, so setting the box from code also sends "R1" or
			// "R0".
			if (chkb_Reset.Checked) Command("R1"); else Command("R0");
		}
	
		
		public uint MemoryAddress
		{
			get
			{
				return Address;
			}
			set
			{
				// After storing the value, the setter reads words 0 through `value` in order and
				// keeps only the last one. Setting 3 calls `memory_data` with 0, 0, 1, 2 and 3, so
				// the cost grows with the address.
				Address = value;
				textBox_Address.Text = Address.ToString("X");
				
				ulong Buffer = 0;

                Buffer = dsm.memory_data(0);
                
                for (uint MemoryWord = 0; MemoryWord <= value; MemoryWord++)
                {
                    Buffer = dsm.memory_data(MemoryWord);
                }

                _MemoryData.Text = Buffer.ToString("X");
				_MemorySignalFrequency.Text = Module_Control_Common_Utilities.FreqFormat((Buffer * ClockGet()) / FULL_FREQ_WORD);
			}
		}
				
		void MemoryAddress_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter runs the same handling as leaving the box.
			if ((e.KeyCode == Keys.Return) | (e.KeyCode == Keys.Return))
			{
				MemoryAddress_Changed(sender, e);
			}
		}
		

		void bnt_MemoryRUN_Click(object sender, EventArgs e)
		{
			if (MemoryRUN) MemoryStop(sender, e); else MemoryRun(sender, e);
		}
		
		public void bntRestart_Click(object sender, EventArgs e)
		{
            // Stops the device first, then `MemoryRun` restarts it and locks the address group.
            dsm.stop();
			MemoryRun(sender, e);
		}
		
		public void MemoryRun(object sender, EventArgs e)
		{
			MemoryRUN = true;
			// While the waveform runs, the address is not tracked, so the fields show "?" and
			// manual stepping is disabled.
			MemoryAddressGroup.Enabled = false;
			bnt_MemoryRun.Text = "Waveform Running";
			
            dsm.restart();

			textBox_Address.Text = "?";
			_MemoryData.Text = "?";
			_MemorySignalFrequency.Text = "?";
		}
		
		public void MemoryStop(object sender, EventArgs e)
		{
			MemoryRUN = false;
			MemoryAddressGroup.Enabled = true;
			bnt_MemoryRun.Text = "Waveform Stopped";
			
            dsm.stop();

			// Stopping always returns the address to 0 and flushes the device.
			Button_Address_ResetClick(sender, e);
		}
		
		void Button_Address_ResetClick(object sender, EventArgs e)
		{
			Address = 0;
			
            dsm.flush();
			
			textBox_Address.Text = Address.ToString();
			
			// `Address` is already 0 and the box shows "0", so the change handler finds no
			// difference and sends no command; it only refreshes the data and frequency fields.
			MemoryAddress_Changed(null, null);
		}
		
		void MemoryAddress_Changed(object sender, EventArgs e)
		{
			// Reads the box as hex; text that is not hex makes `Convert` throw. Setting
			// `MemoryAddress` before the comparison refreshes the display.
			uint OldAddress = MemoryAddress;
			uint NewAddress = 0;

			MemoryAddress = Convert.ToUInt32(textBox_Address.Text,16);
			
			if (OldAddress == MemoryAddress)
			{
			}
			else
			{
				// Going backward, for example from 0x18 to 0x10, flushes to 0, then sets 0x10 and
				// sends "k 10".
				if (OldAddress > MemoryAddress)
				{
					NewAddress = MemoryAddress;
					Button_Address_ResetClick(sender, e);
					MemoryAddress = NewAddress;
					Command("k " + MemoryAddress.ToString("X"));
				}
				else
				{
					// Going forward, for example from 0x10 to 0x18, sends only the step count, "k
					// 8".
					NewAddress = MemoryAddress - OldAddress;
					Command("k " + NewAddress.ToString("X"));
				}
			}
		}
		
		void Button_AddreeClock(object sender, EventArgs e)
		{
			// `Address` is raised without the setter, and the box is updated to match. The
			// handler's old and new values are then equal, so "kk" is the only step sent; the
			// handler just refreshes the display.
			Command("kk");
			Address++;
			textBox_Address.Text = Address.ToString("X");
			MemoryAddress_Changed(null, null);
		}
		
		void IQSYNC_Click(object sender, EventArgs e)
		{
			// Holds the sync line high for one second with `Thread.Sleep`, which blocks the UI
			// thread for that time.
			Command("!iqsync 1");
            System.Threading.Thread.Sleep(1000);
            Command("!iqsync 0");
		}

		void IQSELA_Click(object sender, EventArgs e)
		{
			if (_IQSELA.Checked) Command("!iqsela 1"); else Command("!iqsela 0");
		}

		
		void IQSELB_Click(object sender, EventArgs e)
		{
            if (_IQSELB.Checked) Command("!iqselb 1"); else Command("!iqselb 0");
		}
		
		void set_IQ(object sender, EventArgs e)
		{
			// `CheckedChanged` fires on the button being cleared as well as the one being set, so
			// one switch runs this twice. Each branch raises `reset_AB` only around `dsm.sync()`.
			if (_USB.Checked)
			{
				dsm.IQ_A = false;
                dsm.IQ_B = true;
                dsm.reset_AB = true;
                dsm.sync();
                dsm.reset_AB = false;
			}
			if (_LSB.Checked)
			{
                dsm.IQ_A = true;
                dsm.IQ_B = false;
                dsm.reset_AB = true;
                dsm.sync();
                dsm.reset_AB = false;
			}
			if (_DSB.Checked)
			{
                dsm.IQ_A = true;
                dsm.IQ_B = true;
                dsm.reset_AB = true;
                dsm.sync();
                dsm.reset_AB = false;
			}
			
		}
		
		void DST_SYNC(object sender, EventArgs e)
		{
			// Applies the currently selected sideband again.
			set_IQ(sender,e);
		}
		
		void _Mixed_Mode_CheckedChanged(object sender, EventArgs e)
		{
			dsm.mixed_mode = _Mixed_Mode.Checked;
		}
		
		void LDDOC_Changed(object sender, EventArgs e)
		{
            // The slider's 0 to 30 range is shifted left by 10 bits: 30 gives 30720 (0x7800),
            // while the label shows the raw value in hex, "1E".
            dsm.lddoc = Convert.ToUInt32(_LDD_OC.Value << 10);
			_LDDOC_Reading.Text = _LDD_OC.Value.ToString("X");
		}

		
		void _LDDDUTY_ValueChanged(object sender, EventArgs e)
		{
			// The same shift applies to the 0 to 50 range: 50 gives 51200, and the label shows
			// "32".
			dsm.lddduty = Convert.ToUInt32(_LDD_DUTY.Value << 10);
			_LDDDUTY_Reading.Text = _LDD_DUTY.Value.ToString("X");
		}
		
		void _RZ_Click(object sender, EventArgs e)
		{
            // Copies the box state straight to `dsm`; no command is sent.
            dsm.rz_mode = _RZ.Checked;
		}
		#endregion
	}
}
