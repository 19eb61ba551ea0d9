/*
 * Edits, for one device, a signature of settings kept per clock frequency in whole MHz: clock,
 * VREF, DATAN, several flags, timing controls and four reset TV values. The host assigns device,
 * ClockSet and the public track bars and check boxes this control does not create, then calls ini,
 * which picks visible controls, ranges and offsets by device.module_id and pushes the current
 * control state to the device. Setting ClockFrequency writes device.Clock, and UpdateSignature
 * then loads the stored signature for that frequency into the controls. Record Signature and
 * Save_As write the controls back through set_signature or set_signature_fpga. The shared Freeze
 * flag stops setters and control events from re-entering each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalreLio_V2p0;
using FW_Installer_API;
namespace SYTATOR
{
	/// <summary>
	/// Summary description for Signature.
	/// </summary>
	public class Signature : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _GB_Signature;
		private System.Windows.Forms.CheckBox _ATE;
		private System.Windows.Forms.Label label173;
		private System.Windows.Forms.Label label174;
		private System.Windows.Forms.Button btn_Record;
		private System.Windows.Forms.Label label176;
		private System.Windows.Forms.Label label177;
		private System.Windows.Forms.TextBox _Clock;
		private System.Windows.Forms.TextBox _DATAN;
		private System.Windows.Forms.TextBox _VREF;
		private System.Windows.Forms.TrackBar _TB_DATAN;
		private System.Windows.Forms.TrackBar _TB_Clock;
		private System.Windows.Forms.TrackBar _TB_VREF;
		private System.Windows.Forms.CheckBox _DLL;
		private System.Windows.Forms.CheckBox _SESEL;
		private System.Windows.Forms.CheckBox _RESEL;
		public System.Windows.Forms.CheckBox _RSEL;
		private System.Windows.Forms.CheckBox _CK2S;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox _INTNP_Delay;

		/// <summary>
		/// Eight timing-control boxes. The constructor places 0 to 5, and ini shows them only when
		/// the device has an FPGA. This control never places or shows 6 and 7, yet their Checked
		/// state is still passed to set_signature_fpga.
		/// </summary>
		public CheckBox _Timing_Control_0;
		public CheckBox _Timing_Control_1;
		public CheckBox _Timing_Control_2;
		public CheckBox _Timing_Control_3;
		public CheckBox _Timing_Control_4;
		public CheckBox _Timing_Control_5;
		public CheckBox _Timing_Control_6;
		public CheckBox _Timing_Control_7;
		
		/// <summary>
		/// Unlocks editing: WRITABLE_Changed enables the signature group box only while this is
		/// checked, and ini clears it.
		/// </summary>
		private System.Windows.Forms.CheckBox _Writable;
		//DAC
		public bool does_DAC_SEL_exist = false;
		//DAC offset
		public bool does_DAC_SEL_OFFSET_exist = false;

		/// <summary>
		/// Shows only the top two bits of the stored mux select; its changes are copied to
		/// Debug1_MUX_SEL.
		/// </summary>
		public TrackBar _MUX_SEL;
		private System.Windows.Forms.Label label_MUX_SEL;
		public CheckBox _LA_POL;

		public bool does_LADCC_SEL_exist = false;
		public bool does_LADCTL_SEL_exist = false;
		private Label label_SYNCI_DLY;
		public TrackBar _SYNCI_DLY;
		private GroupBox _Reset_Synch;
		private Button _MUX_RESET_TC_N;
		private Button _DAC_RESET_TC_N;
		private Button _MUX_RESET_TC_P;
		private Button _DAC_RESET_TC_P;
		public TextBox _MUX_RESET_TV;
		public TextBox _DAC_RESET_TV;
		private Label label9;
		private Label label8;
		private Button _SaveAsSignature;
		private TextBox _FreqSaveAs;
		private bool is_dual_channel=false;
		private Button _MUX_B_RESET_TC_N;
		private Button _DAC_B_RESET_TC_N;
		private Button _MUX_B_RESET_TC_P;
		private Button _DAC_B_RESET_TC_P;
		public TextBox _MUX_B_RESET_TV;
		public TextBox _DAC_B_RESET_TV;
		private Label label2;
		private Label label1;

		private System.ComponentModel.IContainer components = null;

		public bool Debug = false;

		/// <summary>
		/// Target of every read and write. It must be assigned before ini, since ini and nearly
		/// every handler dereference it.
		/// </summary>
		public Common_API device;
		//The following delegates are defined for the interaction with the main GUI
		public Void_Double_Delegate ClockSet;
		//Clock Frequency
		private double __ClockFrequency = 2500000000.0;
		/// <summary>
		/// Lowest clock-bar frequency in MHz, so bar position p stands for p*100 plus this many
		/// MHz. ini changes it per module, so ClockFrequencyMax must be set after ini.
		/// </summary>
		private ushort __ClockFrequencyOffset=200;
		//DAC
		public TrackBar _DAC_SEL;
		//DAC offset
		public TrackBar _DAC_SEL_OFFSET;
		//LADCC
		public TrackBar _LADCC;
		//LADLY
		public TrackBar _LADLY;
		//LDD_DUTY
		public TrackBar _LDD_DUTY;
		//LDD_OC
		public TrackBar _LDD_OC;
		//MUX_SEL0
		public TrackBar _MUX_SEL0;
		//MUX_SEL1
		public TrackBar _MUX_SEL1;
		//MUX_SEL2
		public TrackBar _MUX_SEL2;
		//MUX_SEL3
		public TrackBar _MUX_SEL3;
		//Debug1_MUX_SEL
		public TrackBar Debug1_MUX_SEL;
		//Debug1_LA_POL
		public CheckBox Debug1_LA_POL;

		//VREF
		private short __VREF = 400;
		//VREF Offset
		private short __VREF_OFFSET = 30;
		//Unit Scale
		private double unit_scale = 12.890625;
		//DATAN
		private short __DATAN=1000;
		//DATAN offset
		private short __DATAN_OFFSET = 0;
		//DATAN STEP
		private short __DATAN_STEP = 5;
		//INTNP Delay
		private byte __INTNP_Delay;

		/// <summary>
		/// Re-entry guard. ClockFrequency, VREF_Changed, DATAN_Changed and the mux and LA_POL
		/// mirror handlers return at once while it is true, so moving a track bar from code inside
		/// a guarded step does not start a second update.
		/// </summary>
		private bool Freeze = false;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose( disposing );

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._GB_Signature = new System.Windows.Forms.GroupBox();
            this.label_SYNCI_DLY = new System.Windows.Forms.Label();
            this._SYNCI_DLY = new System.Windows.Forms.TrackBar();
            this._MUX_SEL = new System.Windows.Forms.TrackBar();
            this.label_MUX_SEL = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._FreqSaveAs = new System.Windows.Forms.TextBox();
            this._INTNP_Delay = new System.Windows.Forms.TextBox();
            this._DLL = new System.Windows.Forms.CheckBox();
            this._SESEL = new System.Windows.Forms.CheckBox();
            this._RESEL = new System.Windows.Forms.CheckBox();
            this._RSEL = new System.Windows.Forms.CheckBox();
            this._LA_POL = new System.Windows.Forms.CheckBox();
            this._CK2S = new System.Windows.Forms.CheckBox();
            this._ATE = new System.Windows.Forms.CheckBox();
            this._SaveAsSignature = new System.Windows.Forms.Button();
            this.btn_Record = new System.Windows.Forms.Button();
            this.label176 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this._DATAN = new System.Windows.Forms.TextBox();
            this._VREF = new System.Windows.Forms.TextBox();
            this._TB_DATAN = new System.Windows.Forms.TrackBar();
            this._TB_VREF = new System.Windows.Forms.TrackBar();
            this.label173 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this._Clock = new System.Windows.Forms.TextBox();
            this._TB_Clock = new System.Windows.Forms.TrackBar();
            this._Timing_Control_0 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_1 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_2 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_3 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_4 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_5 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_6 = new System.Windows.Forms.CheckBox();
            this._Timing_Control_7 = new System.Windows.Forms.CheckBox();
            this._Writable = new System.Windows.Forms.CheckBox();
            this._Reset_Synch = new System.Windows.Forms.GroupBox();
            this._MUX_B_RESET_TC_N = new System.Windows.Forms.Button();
            this._MUX_RESET_TC_N = new System.Windows.Forms.Button();
            this._DAC_B_RESET_TC_N = new System.Windows.Forms.Button();
            this._DAC_RESET_TC_N = new System.Windows.Forms.Button();
            this._MUX_B_RESET_TC_P = new System.Windows.Forms.Button();
            this._DAC_B_RESET_TC_P = new System.Windows.Forms.Button();
            this._MUX_RESET_TC_P = new System.Windows.Forms.Button();
            this._DAC_RESET_TC_P = new System.Windows.Forms.Button();
            this._MUX_B_RESET_TV = new System.Windows.Forms.TextBox();
            this._DAC_B_RESET_TV = new System.Windows.Forms.TextBox();
            this._MUX_RESET_TV = new System.Windows.Forms.TextBox();
            this._DAC_RESET_TV = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._GB_Signature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SYNCI_DLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX_SEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TB_DATAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TB_VREF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TB_Clock)).BeginInit();
            this._Reset_Synch.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GB_Signature
            // 
            this._GB_Signature.Controls.Add(this.label_SYNCI_DLY);
            this._GB_Signature.Controls.Add(this._SYNCI_DLY);
            this._GB_Signature.Controls.Add(this._MUX_SEL);
            this._GB_Signature.Controls.Add(this.label_MUX_SEL);
            this._GB_Signature.Controls.Add(this.label3);
            this._GB_Signature.Controls.Add(this._FreqSaveAs);
            this._GB_Signature.Controls.Add(this._INTNP_Delay);
            this._GB_Signature.Controls.Add(this._DLL);
            this._GB_Signature.Controls.Add(this._SESEL);
            this._GB_Signature.Controls.Add(this._RESEL);
            this._GB_Signature.Controls.Add(this._RSEL);
            this._GB_Signature.Controls.Add(this._LA_POL);
            this._GB_Signature.Controls.Add(this._CK2S);
            this._GB_Signature.Controls.Add(this._ATE);
            this._GB_Signature.Controls.Add(this._SaveAsSignature);
            this._GB_Signature.Controls.Add(this.btn_Record);
            this._GB_Signature.Controls.Add(this.label176);
            this._GB_Signature.Controls.Add(this.label177);
            this._GB_Signature.Controls.Add(this._DATAN);
            this._GB_Signature.Controls.Add(this._VREF);
            this._GB_Signature.Controls.Add(this._TB_DATAN);
            this._GB_Signature.Controls.Add(this._TB_VREF);
            this._GB_Signature.Location = new System.Drawing.Point(22, 56);
            this._GB_Signature.Name = "_GB_Signature";
            this._GB_Signature.Size = new System.Drawing.Size(359, 299);
            this._GB_Signature.TabIndex = 3;
            this._GB_Signature.TabStop = false;
            this._GB_Signature.Text = "Module Signature";
            // 
            // label_SYNCI_DLY
            // 
            this.label_SYNCI_DLY.AutoSize = true;
            this.label_SYNCI_DLY.Location = new System.Drawing.Point(273, 122);
            this.label_SYNCI_DLY.Name = "label_SYNCI_DLY";
            this.label_SYNCI_DLY.Size = new System.Drawing.Size(63, 13);
            this.label_SYNCI_DLY.TabIndex = 16;
            this.label_SYNCI_DLY.Text = "SYNCI DLY";
            // 
            // _SYNCI_DLY
            // 
            this._SYNCI_DLY.AutoSize = false;
            this._SYNCI_DLY.BackColor = System.Drawing.SystemColors.Control;
            this._SYNCI_DLY.Location = new System.Drawing.Point(220, 118);
            this._SYNCI_DLY.Maximum = 3;
            this._SYNCI_DLY.Name = "_SYNCI_DLY";
            this._SYNCI_DLY.Size = new System.Drawing.Size(57, 33);
            this._SYNCI_DLY.TabIndex = 17;
            this._SYNCI_DLY.ValueChanged += new System.EventHandler(this._SYNCI_DLY_ValueChanged);
            // 
            // _MUX_SEL
            // 
            this._MUX_SEL.AutoSize = false;
            this._MUX_SEL.BackColor = System.Drawing.SystemColors.Control;
            this._MUX_SEL.Location = new System.Drawing.Point(221, 118);
            this._MUX_SEL.Maximum = 3;
            this._MUX_SEL.Name = "_MUX_SEL";
            this._MUX_SEL.Size = new System.Drawing.Size(57, 33);
            this._MUX_SEL.TabIndex = 17;
            this._MUX_SEL.ValueChanged += new System.EventHandler(this._MUX_SEL_ValueChanged);
            // 
            // label_MUX_SEL
            // 
            this.label_MUX_SEL.AutoSize = true;
            this.label_MUX_SEL.Location = new System.Drawing.Point(274, 122);
            this.label_MUX_SEL.Name = "label_MUX_SEL";
            this.label_MUX_SEL.Size = new System.Drawing.Size(54, 13);
            this.label_MUX_SEL.TabIndex = 16;
            this.label_MUX_SEL.Text = "MUX SEL";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(259, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "INTNP Delay";
            // 
            // _FreqSaveAs
            // 
            this._FreqSaveAs.Location = new System.Drawing.Point(222, 220);
            this._FreqSaveAs.Name = "_FreqSaveAs";
            this._FreqSaveAs.Size = new System.Drawing.Size(42, 20);
            this._FreqSaveAs.TabIndex = 10;
            this._FreqSaveAs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._FreqSaveAs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._FreqSaveAs.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _INTNP_Delay
            // 
            this._INTNP_Delay.Location = new System.Drawing.Point(220, 161);
            this._INTNP_Delay.Name = "_INTNP_Delay";
            this._INTNP_Delay.Size = new System.Drawing.Size(35, 20);
            this._INTNP_Delay.TabIndex = 10;
            this._INTNP_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._INTNP_Delay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._INTNP_Delay.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _DLL
            // 
            this._DLL.AutoSize = true;
            this._DLL.Location = new System.Drawing.Point(39, 141);
            this._DLL.Name = "_DLL";
            this._DLL.Size = new System.Drawing.Size(46, 17);
            this._DLL.TabIndex = 5;
            this._DLL.Text = "DLL";
            this._DLL.UseVisualStyleBackColor = true;
            this._DLL.CheckedChanged += new System.EventHandler(this.DLL_Changed);
            // 
            // _SESEL
            // 
            this._SESEL.AutoSize = true;
            this._SESEL.Location = new System.Drawing.Point(120, 164);
            this._SESEL.Name = "_SESEL";
            this._SESEL.Size = new System.Drawing.Size(60, 17);
            this._SESEL.TabIndex = 9;
            this._SESEL.Text = "SESEL";
            this._SESEL.UseVisualStyleBackColor = true;
            this._SESEL.CheckedChanged += new System.EventHandler(this._SESEL_CheckedChanged);
            // 
            // _RESEL
            // 
            this._RESEL.AutoSize = true;
            this._RESEL.Location = new System.Drawing.Point(120, 141);
            this._RESEL.Name = "_RESEL";
            this._RESEL.Size = new System.Drawing.Size(61, 17);
            this._RESEL.TabIndex = 8;
            this._RESEL.Text = "RESEL";
            this._RESEL.UseVisualStyleBackColor = true;
            this._RESEL.CheckedChanged += new System.EventHandler(this._RESEL_CheckedChanged);
            // 
            // _RSEL
            // 
            this._RSEL.AutoSize = true;
            this._RSEL.Location = new System.Drawing.Point(120, 118);
            this._RSEL.Name = "_RSEL";
            this._RSEL.Size = new System.Drawing.Size(54, 17);
            this._RSEL.TabIndex = 7;
            this._RSEL.Text = "RSEL";
            this._RSEL.UseVisualStyleBackColor = true;
            this._RSEL.CheckedChanged += new System.EventHandler(this._RSEL_CheckedChanged);
            // 
            // _LA_POL
            // 
            this._LA_POL.AutoSize = true;
            this._LA_POL.Location = new System.Drawing.Point(39, 187);
            this._LA_POL.Name = "_LA_POL";
            this._LA_POL.Size = new System.Drawing.Size(66, 17);
            this._LA_POL.TabIndex = 6;
            this._LA_POL.Text = "LA_POL";
            this._LA_POL.UseVisualStyleBackColor = true;
            this._LA_POL.CheckedChanged += new System.EventHandler(this._LA_POL_CheckedChanged);
            // 
            // _CK2S
            // 
            this._CK2S.AutoSize = true;
            this._CK2S.Location = new System.Drawing.Point(39, 164);
            this._CK2S.Name = "_CK2S";
            this._CK2S.Size = new System.Drawing.Size(53, 17);
            this._CK2S.TabIndex = 6;
            this._CK2S.Text = "CK2S";
            this._CK2S.UseVisualStyleBackColor = true;
            this._CK2S.CheckedChanged += new System.EventHandler(this.CK2S_Changed);
            // 
            // _ATE
            // 
            this._ATE.AutoSize = true;
            this._ATE.Location = new System.Drawing.Point(39, 118);
            this._ATE.Name = "_ATE";
            this._ATE.Size = new System.Drawing.Size(47, 17);
            this._ATE.TabIndex = 4;
            this._ATE.Text = "ATE";
            this._ATE.UseVisualStyleBackColor = true;
            this._ATE.CheckedChanged += new System.EventHandler(this.ATE_Changed);
            // 
            // _SaveAsSignature
            // 
            this._SaveAsSignature.AutoEllipsis = true;
            this._SaveAsSignature.BackColor = System.Drawing.SystemColors.Control;
            this._SaveAsSignature.Location = new System.Drawing.Point(276, 217);
            this._SaveAsSignature.Name = "_SaveAsSignature";
            this._SaveAsSignature.Size = new System.Drawing.Size(60, 25);
            this._SaveAsSignature.TabIndex = 11;
            this._SaveAsSignature.Text = "Save_As";
            this._SaveAsSignature.UseVisualStyleBackColor = false;
            this._SaveAsSignature.Click += new System.EventHandler(this._SaveAsSignature_Click);
            // 
            // btn_Record
            // 
            this.btn_Record.AutoEllipsis = true;
            this.btn_Record.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Record.Location = new System.Drawing.Point(17, 259);
            this.btn_Record.Name = "btn_Record";
            this.btn_Record.Size = new System.Drawing.Size(319, 25);
            this.btn_Record.TabIndex = 11;
            this.btn_Record.Text = "Record Signature";
            this.btn_Record.UseVisualStyleBackColor = false;
            this.btn_Record.Click += new System.EventHandler(this.RecordSignature);
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(54, 73);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(44, 13);
            this.label176.TabIndex = 6;
            this.label176.Text = "DATAN";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(63, 35);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(35, 13);
            this.label177.TabIndex = 6;
            this.label177.Text = "VREF";
            // 
            // _DATAN
            // 
            this._DATAN.Location = new System.Drawing.Point(283, 73);
            this._DATAN.Name = "_DATAN";
            this._DATAN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._DATAN.Size = new System.Drawing.Size(45, 20);
            this._DATAN.TabIndex = 3;
            this._DATAN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._DATAN.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _VREF
            // 
            this._VREF.Location = new System.Drawing.Point(283, 30);
            this._VREF.Name = "_VREF";
            this._VREF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._VREF.Size = new System.Drawing.Size(45, 20);
            this._VREF.TabIndex = 1;
            this._VREF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._VREF.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _TB_DATAN
            // 
            this._TB_DATAN.AutoSize = false;
            this._TB_DATAN.LargeChange = 1;
            this._TB_DATAN.Location = new System.Drawing.Point(99, 65);
            this._TB_DATAN.Maximum = 40;
            this._TB_DATAN.Name = "_TB_DATAN";
            this._TB_DATAN.Size = new System.Drawing.Size(178, 32);
            this._TB_DATAN.TabIndex = 2;
            this._TB_DATAN.ValueChanged += new System.EventHandler(this.DATAN_Changed);
            // 
            // _TB_VREF
            // 
            this._TB_VREF.AutoSize = false;
            this._TB_VREF.LargeChange = 1;
            this._TB_VREF.Location = new System.Drawing.Point(99, 26);
            this._TB_VREF.Maximum = 30;
            this._TB_VREF.Name = "_TB_VREF";
            this._TB_VREF.Size = new System.Drawing.Size(178, 32);
            this._TB_VREF.TabIndex = 0;
            this._TB_VREF.ValueChanged += new System.EventHandler(this.VREF_Changed);
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(352, 26);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(29, 13);
            this.label173.TabIndex = 13;
            this.label173.Text = "MHz";
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(34, 27);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(87, 13);
            this.label174.TabIndex = 13;
            this.label174.Text = "Clock Frequency";
            // 
            // _Clock
            // 
            this._Clock.Location = new System.Drawing.Point(306, 23);
            this._Clock.Name = "_Clock";
            this._Clock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._Clock.Size = new System.Drawing.Size(45, 20);
            this._Clock.TabIndex = 1;
            this._Clock.TabStop = false;
            this._Clock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Generic_KeyDown);
            this._Clock.Leave += new System.EventHandler(this.Generic_Leave);
            // 
            // _TB_Clock
            // 
            this._TB_Clock.AutoSize = false;
            this._TB_Clock.LargeChange = 1;
            this._TB_Clock.Location = new System.Drawing.Point(122, 18);
            this._TB_Clock.Maximum = 38;
            this._TB_Clock.Name = "_TB_Clock";
            this._TB_Clock.Size = new System.Drawing.Size(181, 32);
            this._TB_Clock.TabIndex = 0;
            this._TB_Clock.ValueChanged += new System.EventHandler(this.Clock_Changed);
            // 
            // _Timing_Control_0
            // 
            this._Timing_Control_0.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_0.Name = "_Timing_Control_0";
            this._Timing_Control_0.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_0.TabIndex = 0;
            // 
            // _Timing_Control_1
            // 
            this._Timing_Control_1.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_1.Name = "_Timing_Control_1";
            this._Timing_Control_1.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_1.TabIndex = 0;
            // 
            // _Timing_Control_2
            // 
            this._Timing_Control_2.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_2.Name = "_Timing_Control_2";
            this._Timing_Control_2.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_2.TabIndex = 0;
            // 
            // _Timing_Control_3
            // 
            this._Timing_Control_3.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_3.Name = "_Timing_Control_3";
            this._Timing_Control_3.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_3.TabIndex = 0;
            // 
            // _Timing_Control_4
            // 
            this._Timing_Control_4.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_4.Name = "_Timing_Control_4";
            this._Timing_Control_4.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_4.TabIndex = 0;
            // 
            // _Timing_Control_5
            // 
            this._Timing_Control_5.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_5.Name = "_Timing_Control_5";
            this._Timing_Control_5.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_5.TabIndex = 0;
            // 
            // _Timing_Control_6
            // 
            this._Timing_Control_6.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_6.Name = "_Timing_Control_6";
            this._Timing_Control_6.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_6.TabIndex = 0;
            // 
            // _Timing_Control_7
            // 
            this._Timing_Control_7.Location = new System.Drawing.Point(0, 0);
            this._Timing_Control_7.Name = "_Timing_Control_7";
            this._Timing_Control_7.Size = new System.Drawing.Size(104, 24);
            this._Timing_Control_7.TabIndex = 0;
            // 
            // _Writable
            // 
            this._Writable.AutoSize = true;
            this._Writable.Location = new System.Drawing.Point(22, 361);
            this._Writable.Name = "_Writable";
            this._Writable.Size = new System.Drawing.Size(65, 17);
            this._Writable.TabIndex = 2;
            this._Writable.Text = "Writable";
            this._Writable.UseVisualStyleBackColor = true;
            this._Writable.CheckedChanged += new System.EventHandler(this.WRITABLE_Changed);
            // 
            // _Reset_Synch
            // 
            this._Reset_Synch.Controls.Add(this._MUX_B_RESET_TC_N);
            this._Reset_Synch.Controls.Add(this._MUX_RESET_TC_N);
            this._Reset_Synch.Controls.Add(this._DAC_B_RESET_TC_N);
            this._Reset_Synch.Controls.Add(this._DAC_RESET_TC_N);
            this._Reset_Synch.Controls.Add(this._MUX_B_RESET_TC_P);
            this._Reset_Synch.Controls.Add(this._DAC_B_RESET_TC_P);
            this._Reset_Synch.Controls.Add(this._MUX_RESET_TC_P);
            this._Reset_Synch.Controls.Add(this._DAC_RESET_TC_P);
            this._Reset_Synch.Controls.Add(this._MUX_B_RESET_TV);
            this._Reset_Synch.Controls.Add(this._DAC_B_RESET_TV);
            this._Reset_Synch.Controls.Add(this._MUX_RESET_TV);
            this._Reset_Synch.Controls.Add(this._DAC_RESET_TV);
            this._Reset_Synch.Controls.Add(this.label2);
            this._Reset_Synch.Controls.Add(this.label1);
            this._Reset_Synch.Controls.Add(this.label9);
            this._Reset_Synch.Controls.Add(this.label8);
            this._Reset_Synch.Enabled = false;
            this._Reset_Synch.Location = new System.Drawing.Point(22, 384);
            this._Reset_Synch.Name = "_Reset_Synch";
            this._Reset_Synch.Size = new System.Drawing.Size(354, 90);
            this._Reset_Synch.TabIndex = 14;
            this._Reset_Synch.TabStop = false;
            this._Reset_Synch.Text = "Sync";
            // 
            // _MUX_B_RESET_TC_N
            // 
            this._MUX_B_RESET_TC_N.Location = new System.Drawing.Point(302, 49);
            this._MUX_B_RESET_TC_N.Name = "_MUX_B_RESET_TC_N";
            this._MUX_B_RESET_TC_N.Size = new System.Drawing.Size(26, 23);
            this._MUX_B_RESET_TC_N.TabIndex = 21;
            this._MUX_B_RESET_TC_N.Text = "-";
            this._MUX_B_RESET_TC_N.UseVisualStyleBackColor = true;
            this._MUX_B_RESET_TC_N.Click += new System.EventHandler(this._MUX_B_RESET_TC_N_Click);
            // 
            // _MUX_RESET_TC_N
            // 
            this._MUX_RESET_TC_N.Location = new System.Drawing.Point(124, 48);
            this._MUX_RESET_TC_N.Name = "_MUX_RESET_TC_N";
            this._MUX_RESET_TC_N.Size = new System.Drawing.Size(26, 23);
            this._MUX_RESET_TC_N.TabIndex = 21;
            this._MUX_RESET_TC_N.Text = "-";
            this._MUX_RESET_TC_N.UseVisualStyleBackColor = true;
            this._MUX_RESET_TC_N.Click += new System.EventHandler(this._MUX_RESET_TC_N_Click);
            // 
            // _DAC_B_RESET_TC_N
            // 
            this._DAC_B_RESET_TC_N.Location = new System.Drawing.Point(302, 16);
            this._DAC_B_RESET_TC_N.Name = "_DAC_B_RESET_TC_N";
            this._DAC_B_RESET_TC_N.Size = new System.Drawing.Size(26, 23);
            this._DAC_B_RESET_TC_N.TabIndex = 22;
            this._DAC_B_RESET_TC_N.Text = "-";
            this._DAC_B_RESET_TC_N.UseVisualStyleBackColor = true;
            this._DAC_B_RESET_TC_N.Click += new System.EventHandler(this._DAC_B_RESET_TC_N_Click);
            // 
            // _DAC_RESET_TC_N
            // 
            this._DAC_RESET_TC_N.Location = new System.Drawing.Point(124, 16);
            this._DAC_RESET_TC_N.Name = "_DAC_RESET_TC_N";
            this._DAC_RESET_TC_N.Size = new System.Drawing.Size(26, 23);
            this._DAC_RESET_TC_N.TabIndex = 22;
            this._DAC_RESET_TC_N.Text = "-";
            this._DAC_RESET_TC_N.UseVisualStyleBackColor = true;
            this._DAC_RESET_TC_N.Click += new System.EventHandler(this._DAC_RESET_TC_N_Click);
            // 
            // _MUX_B_RESET_TC_P
            // 
            this._MUX_B_RESET_TC_P.Location = new System.Drawing.Point(269, 49);
            this._MUX_B_RESET_TC_P.Name = "_MUX_B_RESET_TC_P";
            this._MUX_B_RESET_TC_P.Size = new System.Drawing.Size(26, 23);
            this._MUX_B_RESET_TC_P.TabIndex = 23;
            this._MUX_B_RESET_TC_P.Text = "+";
            this._MUX_B_RESET_TC_P.UseVisualStyleBackColor = true;
            this._MUX_B_RESET_TC_P.Click += new System.EventHandler(this._MUX_B_RESET_TC_P_Click);
            // 
            // _DAC_B_RESET_TC_P
            // 
            this._DAC_B_RESET_TC_P.Location = new System.Drawing.Point(270, 16);
            this._DAC_B_RESET_TC_P.Name = "_DAC_B_RESET_TC_P";
            this._DAC_B_RESET_TC_P.Size = new System.Drawing.Size(26, 23);
            this._DAC_B_RESET_TC_P.TabIndex = 24;
            this._DAC_B_RESET_TC_P.Text = "+";
            this._DAC_B_RESET_TC_P.UseVisualStyleBackColor = true;
            this._DAC_B_RESET_TC_P.Click += new System.EventHandler(this._DAC_B_RESET_TC_P_Click);
            // 
            // _MUX_RESET_TC_P
            // 
            this._MUX_RESET_TC_P.Location = new System.Drawing.Point(91, 48);
            this._MUX_RESET_TC_P.Name = "_MUX_RESET_TC_P";
            this._MUX_RESET_TC_P.Size = new System.Drawing.Size(26, 23);
            this._MUX_RESET_TC_P.TabIndex = 23;
            this._MUX_RESET_TC_P.Text = "+";
            this._MUX_RESET_TC_P.UseVisualStyleBackColor = true;
            this._MUX_RESET_TC_P.Click += new System.EventHandler(this._MUX_RESET_TC_P_Click);
            // 
            // _DAC_RESET_TC_P
            // 
            this._DAC_RESET_TC_P.Location = new System.Drawing.Point(92, 16);
            this._DAC_RESET_TC_P.Name = "_DAC_RESET_TC_P";
            this._DAC_RESET_TC_P.Size = new System.Drawing.Size(26, 23);
            this._DAC_RESET_TC_P.TabIndex = 24;
            this._DAC_RESET_TC_P.Text = "+";
            this._DAC_RESET_TC_P.UseVisualStyleBackColor = true;
            this._DAC_RESET_TC_P.Click += new System.EventHandler(this._DAC_RESET_TC_P_Click);
            // 
            // _MUX_B_RESET_TV
            // 
            this._MUX_B_RESET_TV.Location = new System.Drawing.Point(219, 50);
            this._MUX_B_RESET_TV.Name = "_MUX_B_RESET_TV";
            this._MUX_B_RESET_TV.Size = new System.Drawing.Size(44, 20);
            this._MUX_B_RESET_TV.TabIndex = 20;
            this._MUX_B_RESET_TV.Text = "0";
            this._MUX_B_RESET_TV.KeyDown += new System.Windows.Forms.KeyEventHandler(this._MUX_B_RESET_TV_KeyDown);
            // 
            // _DAC_B_RESET_TV
            // 
            this._DAC_B_RESET_TV.Location = new System.Drawing.Point(220, 17);
            this._DAC_B_RESET_TV.Name = "_DAC_B_RESET_TV";
            this._DAC_B_RESET_TV.Size = new System.Drawing.Size(44, 20);
            this._DAC_B_RESET_TV.TabIndex = 19;
            this._DAC_B_RESET_TV.Text = "0";
            this._DAC_B_RESET_TV.KeyDown += new System.Windows.Forms.KeyEventHandler(this._DAC_B_RESET_TV_KeyDown);
            // 
            // _MUX_RESET_TV
            // 
            this._MUX_RESET_TV.Location = new System.Drawing.Point(41, 49);
            this._MUX_RESET_TV.Name = "_MUX_RESET_TV";
            this._MUX_RESET_TV.Size = new System.Drawing.Size(44, 20);
            this._MUX_RESET_TV.TabIndex = 20;
            this._MUX_RESET_TV.Text = "0";
            this._MUX_RESET_TV.KeyDown += new System.Windows.Forms.KeyEventHandler(this._MUX_RESET_TV_KeyDown);
            // 
            // _DAC_RESET_TV
            // 
            this._DAC_RESET_TV.Location = new System.Drawing.Point(42, 17);
            this._DAC_RESET_TV.Name = "_DAC_RESET_TV";
            this._DAC_RESET_TV.Size = new System.Drawing.Size(44, 20);
            this._DAC_RESET_TV.TabIndex = 19;
            this._DAC_RESET_TV.Text = "0";
            this._DAC_RESET_TV.KeyDown += new System.Windows.Forms.KeyEventHandler(this._DAC_RESET_TV_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "TV3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(192, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "TV2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "TV1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "TV0";
            // 
            // Signature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Reset_Synch);
            this.Controls.Add(this._GB_Signature);
            this.Controls.Add(this._Writable);
            this.Controls.Add(this._TB_Clock);
            this.Controls.Add(this._Clock);
            this.Controls.Add(this.label174);
            this.Controls.Add(this.label173);
            this.Name = "Signature";
            this.Size = new System.Drawing.Size(484, 628);
            this._GB_Signature.ResumeLayout(false);
            this._GB_Signature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SYNCI_DLY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX_SEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TB_DATAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TB_VREF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TB_Clock)).EndInit();
            this._Reset_Synch.ResumeLayout(false);
            this._Reset_Synch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// After the designer layout, stacks Timing Control 0 to 5 in a column 23 pixels apart,
		/// starting at RSEL's position and copying size, tab index and visual style from the
		/// existing boxes. They are not added to any container here: ini adds 0 to 4 in place of
		/// RSEL, RESEL and SESEL on FPGA devices, and adds 5 only for some modules.
		/// </summary>
		public Signature()
		{

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			//Add addtional control for timing_control 0 to 5
			int x=_RSEL.Location.X;
			int y=_RSEL.Location.Y;
			_Timing_Control_0.AutoSize=true;
			_Timing_Control_0.Location=new Point(x,y);
			_Timing_Control_0.Name="_Timing_Control_0";
			_Timing_Control_0.Size=_SESEL.Size;
			_Timing_Control_0.TabIndex=_SESEL.TabIndex;
			_Timing_Control_0.Text="Timing Control 0";
			_Timing_Control_0.UseVisualStyleBackColor=_SESEL.UseVisualStyleBackColor;
			_Timing_Control_0.CheckedChanged+=new System.EventHandler(this._Timing_Control_0_CheckedChanged);
			y+=23;
			_Timing_Control_1.AutoSize=true;
			_Timing_Control_1.Location=new Point(x,y);
			_Timing_Control_1.Name="_Timing_Control_1";
			_Timing_Control_1.Size=_RSEL.Size;
			_Timing_Control_1.TabIndex=_RSEL.TabIndex;
			_Timing_Control_1.Text="Timing Control 1";
			_Timing_Control_1.UseVisualStyleBackColor=_RSEL.UseVisualStyleBackColor;
			_Timing_Control_1.CheckedChanged+=new System.EventHandler(this._Timing_Control_1_CheckedChanged);
			y+=23;
			_Timing_Control_2.AutoSize=true;
			_Timing_Control_2.Location=new Point(x,y);
			_Timing_Control_2.Name="_Timing_Control_2";
			_Timing_Control_2.Size=_RESEL.Size;
			_Timing_Control_2.TabIndex=_RESEL.TabIndex;
			_Timing_Control_2.Text="Timing Control 2";
			_Timing_Control_2.UseVisualStyleBackColor=_RESEL.UseVisualStyleBackColor;
			_Timing_Control_2.CheckedChanged+=new System.EventHandler(this._Timing_Control_2_CheckedChanged);
			y+=23;
			_Timing_Control_3.AutoSize=true;
			_Timing_Control_3.Location=new Point(x,y);
			_Timing_Control_3.Name="_Timing_Control_3";
			_Timing_Control_3.Size=_SESEL.Size;
			_Timing_Control_3.TabIndex=_SESEL.TabIndex;
			_Timing_Control_3.Text="Timing Control 3";
			_Timing_Control_3.UseVisualStyleBackColor=_SESEL.UseVisualStyleBackColor;
			_Timing_Control_3.CheckedChanged+=new System.EventHandler(this._Timing_Control_3_CheckedChanged);
			y+=23;
			_Timing_Control_4.AutoSize=true;
			_Timing_Control_4.Location=new Point(x,y);
			_Timing_Control_4.Name="_Timing_Control_4";
			_Timing_Control_4.Size=_SESEL.Size;
			_Timing_Control_4.TabIndex=_SESEL.TabIndex;
			_Timing_Control_4.Text="Timing Control 4";
			_Timing_Control_4.UseVisualStyleBackColor=_SESEL.UseVisualStyleBackColor;
			_Timing_Control_4.CheckedChanged+=new System.EventHandler(this._Timing_Control_4_CheckedChanged);
			y+=23;
			_Timing_Control_5.AutoSize=true;
			_Timing_Control_5.Location=new Point(x,y);
			_Timing_Control_5.Name="_Timing_Control_5";
			_Timing_Control_5.Size=_SESEL.Size;
			_Timing_Control_5.TabIndex=_SESEL.TabIndex;
			_Timing_Control_5.Text="Timing Control 5";
			_Timing_Control_5.UseVisualStyleBackColor=_SESEL.UseVisualStyleBackColor;
			_Timing_Control_5.CheckedChanged+=new System.EventHandler(this._Timing_Control_5_CheckedChanged);
			y+=23;
		}

		/// <summary>
		/// Order matters here. The module switches first set offsets and bar ranges, and only then
		/// are the handlers called, because they turn the bars' current positions into device
		/// values using those offsets.
		/// </summary>
		public void ini()
		{
			if(Debug) MessageBox.Show("In Signature:ini -- 0");
			// On FPGA devices the three select boxes give way to timing controls 0 to 4. Both
			// branches leave the group disabled and Writable unchecked, so nothing can be edited
			// until the user ticks Writable.
			if(device.is_fpga_exist)
			{
				_GB_Signature.Controls.Remove(_RSEL);
				_GB_Signature.Controls.Remove(_RESEL);
				_GB_Signature.Controls.Remove(_SESEL);
				_GB_Signature.Controls.Add(_Timing_Control_0);
				_GB_Signature.Controls.Add(_Timing_Control_1);
				_GB_Signature.Controls.Add(_Timing_Control_2);
				_GB_Signature.Controls.Add(_Timing_Control_3);
				_GB_Signature.Controls.Add(_Timing_Control_4);
				
				_Writable.Checked=_GB_Signature.Enabled=false;
			}
			else
			{
				_Writable.Checked=_GB_Signature.Enabled=false;
			}

			if(Debug) MessageBox.Show("In Signature:ini -- 1");
			//v1.2 hide LA_POL on Signature
			_GB_Signature.Controls.Remove(_LA_POL);
			// Mux select and SYNCI delay sit at nearly the same spot, so all optional controls are
			// removed here and each module below adds back at most one of those pairs.
			_GB_Signature.Controls.Remove(_MUX_SEL);
			_GB_Signature.Controls.Remove(label_MUX_SEL);
			_GB_Signature.Controls.Remove(_SYNCI_DLY);
			_GB_Signature.Controls.Remove(label_SYNCI_DLY);

			if(Debug) MessageBox.Show("In Signature:ini -- 2");

			// Sets the clock range: with offset o and maximum m the bar covers o to o + 100*m MHz.
			// Unlisted modules keep offset 200 and the designer maximum 38, giving 200 to 4000
			// MHz; ASIC11 and ASIC12 give 500 to 2500 MHz, and ASIC13 without Debug gives 2000 to
			// 8000 MHz.
			switch(device.module_id)
			{
				case (uint) common_data.cat_id.ASIC11_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC12_DDS_BOARD:
					__ClockFrequencyOffset=500;			
					_TB_Clock.Maximum=20;			
					break;
				case (uint) common_data.cat_id.ASIC11_DDS_BOARD_EXT:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD_EXT:
					// Extended boards use a finer DATAN grid: offset 10 and step 1 over 80
					// positions, against the default offset 0 and step 5 over 40.
					does_DAC_SEL_OFFSET_exist=true;
					__ClockFrequencyOffset=2000;
					__DATAN_OFFSET=10;
					__DATAN_STEP=1;
					_TB_DATAN.Maximum=80;
					// _DAC_SEL_OFFSET is not created by this control, so it must already be
					// assigned for these modules.
					_DAC_SEL_OFFSET.Enabled=true;
					// Aux value 1 allows up to 2000 + 25*100 = 4500 MHz; any other aux value stops
					// at 4000 MHz.
					switch(device.device_aux)
					{
						//v2.0 cantilever, ASAP cantilever
						case 1:	
							_TB_Clock.Maximum=25;
							break;
						//v2.1 cantilever, ASAP cantilever
						default:
							_TB_Clock.Maximum=20;	
							break;
					}
					_TB_VREF.Maximum=50;
					break;
				case (uint) common_data.cat_id.ASIC13_DDS_BOARD:
				{
					//v1.2 Add LA_POL
					_GB_Signature.Controls.Add(_LA_POL);
					_GB_Signature.Controls.Add(_MUX_SEL);
					_GB_Signature.Controls.Add(label_MUX_SEL);
					__ClockFrequencyOffset=2000;
					if(Debug)
						_TB_Clock.Maximum=80;
					else
						_TB_Clock.Maximum=60;

					//v1.1 Add Timing Control After v1.01
					_GB_Signature.Controls.Add(_Timing_Control_5);
					break;
				}
				case (uint) common_data.cat_id.ASIC14_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC21_DDS_BOARD:
				{
					//v1.2 Add LA_POL
					_GB_Signature.Controls.Add(_LA_POL);
					_GB_Signature.Controls.Add(_MUX_SEL);
					_GB_Signature.Controls.Add(label_MUX_SEL);
					__ClockFrequencyOffset=2000;
					if(Debug)
						_TB_Clock.Maximum=40;
					else
						_TB_Clock.Maximum=25;

					//v1.1 Add Timing Control After v1.01
					_GB_Signature.Controls.Add(_Timing_Control_5);
					break;
				}
				case (uint) common_data.cat_id.ASIC15_DDS_BOARD:
					//v2.0 orignal DDS cantilever
					_GB_Signature.Controls.Add(_SYNCI_DLY);
					_GB_Signature.Controls.Add(label_SYNCI_DLY);
					// Gives a clock range of 500 to 2800 MHz; this board gets no timing control 5.
					__ClockFrequencyOffset=500;
					_TB_Clock.Maximum=23;
					//v1.1 DO NOT Add Timing Control After v1.01
					break;
				case (uint) common_data.cat_id.ZOOK_BOARD:
					// Only aux values 1 and 2 show the SYNCI delay; the clock range is 500 to 2100
					// MHz for every aux value.
					switch(device.device_aux)
					{
							//v1.0 DAC DDS
						case 1:
						case 2:
							_GB_Signature.Controls.Add(_SYNCI_DLY);
							_GB_Signature.Controls.Add(label_SYNCI_DLY);
							break;
					}
					__ClockFrequencyOffset=500;
					_TB_Clock.Maximum=16;
					break;
			}
			// Second pass sets dual-channel state and, for aux 3 of the extended ASIC19 board, a
			// VREF grid with no offset and 81 positions (0 to 80).
			switch(device.module_id)
			{
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD:
				{
					is_dual_channel=true;
					break;
				}
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD_EXT:
				{
					is_dual_channel=true;
					switch(device.device_aux)
					{
							//board 3.0, USB3 and ETHER
						case 3:
							__VREF_OFFSET=0;
							_TB_VREF.Maximum=80;
							break;
					}
					break;
				}
			}
			if(Debug) MessageBox.Show("In Signature:ini -- 3");
			// Pushes the controls' current state to the device; these handlers ignore sender and
			// e, so null is passed. With the VREF bar at 0 and offset 30, VREF becomes
			// dequantize(30) = 388; with the DATAN bar at 0 and default offsets, DATAN becomes
			// dequantize(0) = 1.
			VREF_Changed(null,null);
			if(Debug) MessageBox.Show("In Signature:ini -- 3.01");
			DATAN_Changed(null,null);
			ATE_Changed(null,null);
			DLL_Changed(null,null);
			if(Debug) MessageBox.Show("In Signature:ini -- 3.02");
			CK2S_Changed(null,null);
			INTNP_Delay_Changed(null,null);
			if(Debug) MessageBox.Show("In Signature:ini -- 3.1");
			_Timing_Control_0_CheckedChanged(null,null);
			_Timing_Control_1_CheckedChanged(null,null);
			_Timing_Control_2_CheckedChanged(null,null);
			_Timing_Control_3_CheckedChanged(null,null);
			_Timing_Control_4_CheckedChanged(null,null);
			if(Debug) MessageBox.Show("In Signature:ini -- 3.2");
			// TrackBar raises ValueChanged only when the value changes, so stepping to 1 and back
			// to 0 makes any handler on _DAC_SEL run even if it already held 0. The setter does
			// nothing unless does_DAC_SEL_exist is true.
			DAC_SEL=1;
			DAC_SEL=0;

			if(Debug) MessageBox.Show("In Signature:ini -- 4");
			// Same forced-change pattern for each module's extra controls; _LADCC, _LADLY and
			// Debug1_MUX_SEL must already be assigned for the ASIC13, ASIC14 and ASIC19 boards.
			switch(device.module_id)
			{
				case (uint) common_data.cat_id.ASIC15_DDS_BOARD:
					_SYNCI_DLY_ValueChanged(null,null);
					break;
				case (uint) common_data.cat_id.ASIC13_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC14_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD:
					_LA_POL_CheckedChanged(null,null);
					_LADCC.Value=1;
					_LADCC.Value=0;
					_LADLY.Value=1;
					_LADLY.Value=0;
					_MUX_SEL_ValueChanged(null,null);
					break;
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD_EXT:
					DAC_SEL_OFFSET=1;
					DAC_SEL_OFFSET=0;
					break;

			}
			// The Sync group is shown only for the listed modules, but every module has TV0 and
			// TV1 reset to 0, which sends "#tv 0 0" and "#tv 1 0" to the device.
			this.Controls.Remove(this._Reset_Synch);
			switch(device.module_id)
			{
				case (uint) common_data.cat_id.ASIC11_DDS_BOARD_EXT:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD_EXT:
				case (uint) common_data.cat_id.ASIC12_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC14_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC13_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD:
				case (uint) common_data.cat_id.ZOOK_BOARD:
					this.Controls.Add(this._Reset_Synch);
					DAC_RESET_TV=0;
					MUX_RESET_TV=0;
					break;
				default:
					DAC_RESET_TV=0;
					MUX_RESET_TV=0;
					break;
			}
		}

		/// <summary>
		/// Converts a top frequency in MHz into a bar maximum using the current offset: 4500 with
		/// offset 2000 gives (4500-2000)/100 = 25. Integer division drops a partial step.
		/// </summary>
		public int ClockFrequencyMax
		{
			set
			{
				value-=__ClockFrequencyOffset;
				value/=100;
				_TB_Clock.Maximum=value;
			}
		}
		//Clock Frequency
		public double ClockFrequency
		{
			get
			{
				return __ClockFrequency;
			}
			set
			{
				// Setting _TB_Clock.Value below raises Clock_Changed, which calls ClockSet. The
				// guard makes any nested ClockFrequency call reached through that path return at
				// once.
				if(Freeze)return;
				Freeze=true;
				__ClockFrequency=value;
				_Clock.Text=(value/1e6).ToString();

				// Bar position from Hz: 2.5e9 gives 25 hundreds of MHz, minus 200/100 = 2 for the
				// default offset, so position 23. Out-of-range results are clamped, but
				// __ClockFrequency and device.Clock keep the exact frequency.
				int i=(int) (value/100000000);
				i-=__ClockFrequencyOffset/100;
				if(i<0)_TB_Clock.Value=_TB_Clock.Minimum;
				else if(i>_TB_Clock.Maximum) _TB_Clock.Value=_TB_Clock.Maximum;
				else _TB_Clock.Value=i;

				device.Clock=value;
				Freeze=false;
				// Runs after Freeze is cleared, so the VREF and DATAN bar handlers triggered while
				// loading the signature can run.
				UpdateSignature();
			}
		}
		
		/// <summary>
		/// Inverse of the position mapping: position 23 with offset 200 gives 23*100+200 = 2500
		/// MHz, passed to ClockSet in Hz. There is no Freeze check, so this also fires when
		/// ClockFrequency moves the bar.
		/// </summary>
		private void Clock_Changed(object sender, System.EventArgs e)
		{
			ushort mhz = (ushort) _TB_Clock.Value;
			mhz*=100;
			mhz+=__ClockFrequencyOffset;
			ClockSet(mhz*1e6);
		}

		/// <summary>
		/// Converts a value to steps of unit_scale, truncating toward zero: 400 gives 31.03, so 31.
		/// </summary>
		public short quantize(short x)
		{
			return (short) (x/unit_scale);
		}

		/// <summary>
		/// Converts steps back to a value. The 1.002 factor and the +1 keep quantize(dequantize(n))
		/// equal to n: 31 gives 399.61*1.002+1 = 401.4, so 401, which quantizes back to 31, whereas
		/// a plain 399 would quantize to 30.
		/// </summary>
		public short dequantize(short x)
		{
			return (short) (x*unit_scale*1.002+1);
		}

		public short VREF
		{
			get
			{
				return __VREF;
			}
			set
			{
				// Snaps the value to the grid: 800 quantizes to 62, minus offset 30 gives position
				// 32, clamped to the default maximum 30, so the stored VREF becomes dequantize(60)
				// = 775. Moving the bar may raise VREF_Changed, which re-enters here with an
				// on-grid value and lands on the same position.
				short position=0;
				try
				{
					//Grandfathered code--not even deprecated-quantize
					position=(short) (quantize(value)-__VREF_OFFSET);
					if(position<0) position=0;
					else if(position>_TB_VREF.Maximum) position=(short) _TB_VREF.Maximum;
					_TB_VREF.Value=position;
					__VREF=dequantize((short)(position+__VREF_OFFSET));
					_VREF.Text=__VREF.ToString();
					// The device receives the snapped value, not the one passed in.
					device.vref=(uint)__VREF;
				}
					//Grandfathered code
				catch
				{
					// Any exception in the steps above only shows this message; fields already
					// updated keep their new values.
					MessageBox.Show("Invalid VREF Value: "+ value.ToString());
				}

			}
		}
		/// <summary>
		/// Turns a user bar move into a snapped VREF through the setter. The guard stops the
		/// setter's own bar update from calling back here.
		/// </summary>
		private void VREF_Changed(object sender, System.EventArgs e)
		{
			if(Freeze)return;
			Freeze=true;
			//Grandfathered code
			ushort position = (ushort) _TB_VREF.Value;
			VREF=dequantize((short)(position+__VREF_OFFSET));
			Freeze=false;
		}

		
		public short DATAN
		{
			get
			{
				return __DATAN;
			}
			set
			{
				// Same snapping with an extra step size. With the defaults, 1000 quantizes to 77,
				// /5 gives position 15, and the stored DATAN becomes dequantize(75) = 969. On
				// extended boards, step 1 and offset 10 give position quantize(value)-10.
				short position=0;
				try
				{
					//Grandfathered code--not even deprecated-quantize
					position= (short)(quantize(value)-__DATAN_OFFSET);
					position/=__DATAN_STEP;
					if(position<0) position=0;
					else if(position>_TB_DATAN.Maximum) position=(short) _TB_DATAN.Maximum;
					_TB_DATAN.Value=position;
					//Grandfathered code--undocumented register float format
					__DATAN=dequantize((short)(__DATAN_STEP*position+__DATAN_OFFSET));
					_DATAN.Text=__DATAN.ToString();
					device.datan=(uint)__DATAN;
				}
					//Grandfathered code
				catch
				{
					MessageBox.Show("Invalid DATAN Value: "+ value.ToString());
				}

			}
		}
		/// <summary>
		/// Maps bar position p to dequantize(step*p + offset) and applies it through DATAN;
		/// position 15 with the defaults gives 969.
		/// </summary>
		private void DATAN_Changed(object sender, System.EventArgs e)
		{      
			if(Freeze)return;
			bool freeze_old=Freeze;
			Freeze=true;
			int position = _TB_DATAN.Value;
			DATAN=dequantize((short)(__DATAN_STEP*position+__DATAN_OFFSET));
			Freeze=freeze_old;
		}
		/// <summary>
		/// Pushes the box to the device and is also called from ini. The ATE property only sets the
		/// box, so the device sees that change through this handler, which runs only when the
		/// checked state actually changes.
		/// </summary>
		private void ATE_Changed(object sender, System.EventArgs e)
		{
			device.ate=_ATE.Checked;
		}
		
		public bool ATE
		{
			get
			{
				return _ATE.Checked;
			}
			set
			{
				_ATE.Checked=value;
			}
		}

		public bool CK2S
		{
			get
			{
				return _CK2S.Checked;
			}
			set
			{
				_CK2S.Checked=value;
			}
		}
		private void CK2S_Changed(object sender, System.EventArgs e)
		{
			device.asic_ck2s=_CK2S.Checked;
		}

		private void DLL_Changed(object sender, System.EventArgs e)
		{
			device.memory_dll=_DLL.Checked;
		}

		public bool DLL
		{
			get
			{
				return _DLL.Checked;
			}
			set
			{
				// Writes the device directly as well as through DLL_Changed, so the device is
				// updated even when the box already held the value.
				_DLL.Checked=value;
				device.memory_dll=_DLL.Checked;
			}
		}

		public byte INTNP_Delay
		{
			get
			{
				return __INTNP_Delay;
			}
			set
			{
				try
				{
					if(value>0) __INTNP_Delay=value;
					else __INTNP_Delay=0;
					_INTNP_Delay.Text=__INTNP_Delay.ToString();
					device.intnp_delay=(short)__INTNP_Delay;
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
					MessageBox.Show("Invalid INTNP Delay: "+ value.ToString());
				}

			}
		}
		/// <summary>
		/// Parses the box as a byte (0 to 255). Empty, non-numeric or out-of-range text is silently
		/// ignored and the previous delay stays. The box has no change event, so this runs only
		/// from ini and Generic_Leave.
		/// </summary>
		private void INTNP_Delay_Changed(object sender, System.EventArgs e)
		{
			try
			{
				INTNP_Delay=Convert.ToByte(_INTNP_Delay.Text);
			}
			catch(Exception )
			{
			}
		}
		/// <summary>
		/// Shared by the value boxes when they lose focus or on Enter. _FreqSaveAs matches none of
		/// the branches, so leaving it applies nothing. Parse failures show the box name and its
		/// text.
		/// </summary>
		private void Generic_Leave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox box = (System.Windows.Forms.TextBox) sender;
			try
			{
				// The typed value is applied; the clock box is in MHz.
				if(box.Equals(_INTNP_Delay)) INTNP_Delay_Changed(sender,e);
				else if(box.Equals(_VREF)) VREF=Convert.ToInt16(_VREF.Text);
				else if(box.Equals(_DATAN)) DATAN=Convert.ToInt16(_DATAN.Text);
				else if(box.Equals(_Clock)) ClockSet(Convert.ToDouble(_Clock.Text)*1e6);
				
			}
			catch(Exception )
			{
				MessageBox.Show("Invalid "+box.Name+" value: "+box.Text);
			}
		}

		private void Generic_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Passes null for e; none of the paths Generic_Leave takes use it.
			if(e.KeyCode==Keys.Enter) Generic_Leave(sender,null);
		}
		/// <summary>
		/// RSEL, RESEL and SESEL write straight to the device on each change. They are hidden on
		/// FPGA devices, and UpdateSignature sets them only on the other devices.
		/// </summary>
		private void _RSEL_CheckedChanged(object sender, System.EventArgs e)
		{
			device.gal_rsel=_RSEL.Checked;
		}

		private void _RESEL_CheckedChanged(object sender, System.EventArgs e)
		{
			device.gal_resel=_RESEL.Checked;
		}

		private void _SESEL_CheckedChanged(object sender, System.EventArgs e)
		{
			device.gal_sesel=_SESEL.Checked;
		}

		/// <summary>
		/// Reads 0 and ignores writes unless does_DAC_SEL_exist is true, which this control never
		/// sets; in that case _DAC_SEL must also be assigned.
		/// </summary>
		private byte DAC_SEL
		{
			get
			{
				if(does_DAC_SEL_exist) {return (byte) _DAC_SEL.Value;}
				else return 0;
			}
			set
			{
				if(does_DAC_SEL_exist) 
				{
					_DAC_SEL.Value=value;
				}
			}
		}

		/// <summary>
		/// Saves under the MHz typed in _FreqSaveAs rather than the current clock. Text that is
		/// empty, non-numeric or outside 0 to 65535 returns silently without saving.
		/// </summary>
		private void _SaveAsSignature_Click(object sender, System.EventArgs e)
		{
			ushort freq=4000;
			try
			{
				freq=System.Convert.ToUInt16(_FreqSaveAs.Text);
			}
			catch(Exception )
			{
				return;
			}
			try{ SaveSignature(freq); }
			catch(Exception ex){ MessageBox.Show("Signature not saved: "+ex.Message); }
		}

		private void RecordSignature(object sender, System.EventArgs e)
		{
			// Records under the current clock frequency, truncated to whole MHz. A TV box that
			// holds no sbyte shows a message and records nothing.
			try{ SaveSignature((ushort)(ClockFrequency/1E6)); }
			catch(Exception ex){ MessageBox.Show("Signature not saved: "+ex.Message); }
		}

		/// <summary>
		/// Writes the controls as the signature for freq. VREF goes out as its grid step (bar
		/// position plus offset), and DATAN as quantize(DATAN), so 969 becomes 75. Reading the TV
		/// properties parses the boxes, so invalid text throws out of here into the caller's
		/// message.
		/// </summary>
		private void SaveSignature(ushort freq)
		{
			byte vref=(byte)(_TB_VREF.Value+__VREF_OFFSET);
			byte datan=(byte)quantize(DATAN);
			byte mux_sel=0;
			if(device.is_fpga_exist)
			{
				// mux_sel packs four 2-bit fields, SEL0 in bits 0-1 up to SEL3 in bits 6-7: values
				// 1, 2, 0 and 3 give 1 + 8 + 0 + 192 = 201. UpdateSignature unpacks the same
				// layout. The cases differ in mux select, LA_POL, LADCC/LADLY, SYNCI delay, LDD
				// values and the second TV pair, which only ASIC19 sends.
				switch(device.module_id)
				{
					case (uint) common_data.cat_id.ASIC14_DDS_BOARD:
					case (uint) common_data.cat_id.ASIC13_DDS_BOARD:
						//v1.3: 4 bits: LHH_CCTTT
						//CC: UV_EUV select=00; else=0 DC offset
						//TTT: MUX flat zone voltage level relative to  Threshold
						mux_sel=(byte)((_MUX_SEL0.Value)+(_MUX_SEL1.Value<<2)+(_MUX_SEL2.Value<<4)+(_MUX_SEL3.Value<<6));
						device.set_signature_fpga(freq,vref,datan,_ATE.Checked,DAC_SEL,DAC_SEL_OFFSET,mux_sel,
							_Timing_Control_0.Checked,_Timing_Control_1.Checked,
							_Timing_Control_2.Checked,_Timing_Control_3.Checked,
							_Timing_Control_4.Checked,_Timing_Control_5.Checked,
							_Timing_Control_6.Checked,_Timing_Control_7.Checked,
							_DLL.Checked,_CK2S.Checked,_LA_POL.Checked,INTNP_Delay,
							(byte)_LADCC.Value,(byte)_LADLY.Value,
							(byte)0,
							(byte)_LDD_DUTY.Value,(byte)_LDD_OC.Value,
							DAC_RESET_TV,MUX_RESET_TV,(sbyte)0,(sbyte)0);
						break;
					case (uint) common_data.cat_id.ASIC19_DDS_BOARD:
						//v1.3: 4 bits: LHH_CCTTT
						//CC: UV_EUV select=00; else=0 DC offset
						//TTT: MUX flat zone voltage level relative to  Threshold
						mux_sel=(byte)((_MUX_SEL0.Value)+(_MUX_SEL1.Value<<2)+(_MUX_SEL2.Value<<4)+(_MUX_SEL3.Value<<6));
						device.set_signature_fpga(freq,vref,datan,_ATE.Checked,DAC_SEL,DAC_SEL_OFFSET,mux_sel,
							_Timing_Control_0.Checked,_Timing_Control_1.Checked,
							_Timing_Control_2.Checked,_Timing_Control_3.Checked,
							_Timing_Control_4.Checked,_Timing_Control_5.Checked,
							_Timing_Control_6.Checked,_Timing_Control_7.Checked,
							_DLL.Checked,_CK2S.Checked,_LA_POL.Checked,INTNP_Delay,
							(byte)_LADCC.Value,(byte)_LADLY.Value,
							(byte)0,
							(byte)_LDD_DUTY.Value,(byte)_LDD_OC.Value,
							DAC_RESET_TV,MUX_RESET_TV,DAC_B_RESET_TV,MUX_B_RESET_TV);
						break;
					// ASIC20 sends its SYNCI delay and LDD values but no mux, LA_POL or
					// LADCC/LADLY. Other FPGA modules send the SYNCI delay too, but zero LDD
					// values.
					case (uint) common_data.cat_id.ASIC20_DDS_BOARD:
						mux_sel=0;
						device.set_signature_fpga(freq,vref,datan,_ATE.Checked,DAC_SEL,DAC_SEL_OFFSET,mux_sel,
							_Timing_Control_0.Checked,_Timing_Control_1.Checked,
							_Timing_Control_2.Checked,_Timing_Control_3.Checked,
							_Timing_Control_4.Checked,_Timing_Control_5.Checked,
							_Timing_Control_6.Checked,_Timing_Control_7.Checked,
							_DLL.Checked,_CK2S.Checked,false,INTNP_Delay,0,0,(byte) _SYNCI_DLY.Value,(byte)_LDD_DUTY.Value,(byte)_LDD_OC.Value,
							DAC_RESET_TV,MUX_RESET_TV,(sbyte)0,(sbyte)0);
						break;

					default:
						mux_sel=0;
						device.set_signature_fpga(freq,vref,datan,_ATE.Checked,DAC_SEL,DAC_SEL_OFFSET,mux_sel,
							_Timing_Control_0.Checked,_Timing_Control_1.Checked,
							_Timing_Control_2.Checked,_Timing_Control_3.Checked,
							_Timing_Control_4.Checked,_Timing_Control_5.Checked,
							_Timing_Control_6.Checked,_Timing_Control_7.Checked,
							_DLL.Checked,_CK2S.Checked,false,INTNP_Delay,0,0,(byte) _SYNCI_DLY.Value,0,0,
							DAC_RESET_TV,MUX_RESET_TV,(sbyte)0,(sbyte)0);
						break;
				}
			}
			else 
			{
				// Without an FPGA, the short form carries RSEL, RESEL and SESEL instead of timing
				// controls.
				device.set_signature(freq,vref,datan,_ATE.Checked,DAC_SEL,_RSEL.Checked,_RESEL.Checked,_SESEL.Checked,_DLL.Checked,_CK2S.Checked,INTNP_Delay);
			}
		}

		/// <summary>
		/// Loads the stored signature for the current frequency into the controls. Assigning a box
		/// or bar raises its change handler when the value differs, and those handlers push to the
		/// device, so loading also reprograms it.
		/// </summary>
		private void UpdateSignature()
		{
			// Frequency key in whole MHz, the same key RecordSignature uses when saving.
			ushort freq=(ushort)(ClockFrequency/1E6);
			short steps;
			byte ms;
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 1");
			_ATE.Checked=device.signature_ate(freq);
			if(device.is_fpga_exist)
			{
				_Timing_Control_0.Checked=device.signature_tc0(freq);
				_Timing_Control_1.Checked=device.signature_tc1(freq);
				_Timing_Control_2.Checked=device.signature_tc2(freq);
				_Timing_Control_3.Checked=device.signature_tc3(freq);
				_Timing_Control_4.Checked=device.signature_tc4(freq);
				_Timing_Control_5.Checked=device.signature_tc5(freq);
			}
			else
			{
				_RSEL.Checked=device.signature_rsel(freq);
				_RESEL.Checked=device.signature_resel(freq);
				_SESEL.Checked=device.signature_sesel(freq);
			}
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 2");
			_CK2S.Checked=device.signature_ck2s(freq);
			DLL=device.signature_dll(freq);
			INTNP_Delay=device.signature_intnp_delay(freq);
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 3");
			steps=device.signature_vref(freq);
			// Stored VREF and DATAN are grid steps. dequantize turns them into values, which the
			// setters quantize back to the same step and clamp to the bar range.
			VREF=dequantize(steps);
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 3.1");
			steps=device.signature_datan(freq);
			DATAN=dequantize(steps);
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 3.2");
			DAC_SEL=device.signature_sel(freq);
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4");
			switch(device.module_id)
			{
				case (uint) common_data.cat_id.ASIC11_DDS_BOARD_EXT:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD_EXT:
				case (uint) common_data.cat_id.ASIC12_DDS_BOARD:
					DAC_SEL_OFFSET=device.signature_sel_offset(freq);
					DAC_RESET_TV=device.signature_tv0(freq);
					MUX_RESET_TV=device.signature_tv1(freq);
					break;
				case (uint) common_data.cat_id.ASIC14_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC13_DDS_BOARD:
				case (uint) common_data.cat_id.ASIC19_DDS_BOARD:
					ms=device.signature_muxsel(freq);
					// MUX_SEL shows only bits 6-7, the same field as SEL3; the four bars get bits
					// 0-1, 2-3, 4-5 and 6-7, so ms = 201 gives 1, 2, 0 and 3.
					MUX_SEL=(byte)((ms>>6)&0x3);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.1");
					_MUX_SEL0.Value=((ms)&0x3);
					_MUX_SEL1.Value=((ms>>2)&0x3);
					_MUX_SEL2.Value=((ms>>4)&0x3);
					_MUX_SEL3.Value=((ms>>6)&0x3);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.2");
					_LA_POL.Checked=device.signature_la_pol(freq);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.3");
					_LADCC.Value=device.signature_la_dcc(freq);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.4");
					_LADLY.Value=device.signature_la_dly(freq);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.5");
					ms=device.signature_ldd_duty(freq);
					// Duty is clamped to the bar maximum first because a TrackBar throws when
					// given a value above its range; OC below is handled the same way.
					if (ms<=_LDD_DUTY.Maximum) ; else ms=(byte)_LDD_DUTY.Maximum;
					_LDD_DUTY.Value=ms;
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.6");
					ms=device.signature_ldd_oc(freq);
					if (ms<=_LDD_OC.Maximum) ; else ms=(byte)_LDD_OC.Maximum;
					_LDD_OC.Value=ms;
					DAC_RESET_TV=device.signature_tv0(freq);
					MUX_RESET_TV=device.signature_tv1(freq);
					// Only the dual-channel board loads TV2 and TV3.
					if(device.module_id==(uint) common_data.cat_id.ASIC19_DDS_BOARD)
					{
						DAC_B_RESET_TV=device.signature_tv2(freq);
						MUX_B_RESET_TV=device.signature_tv3(freq);
					}
					break;
				case (uint) common_data.cat_id.ASIC20_DDS_BOARD:
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.2.1");
					_LDD_DUTY.Value=device.signature_ldd_duty(freq);
					if (Debug) MessageBox.Show("device.signature_ldd_duty( "+freq+" ) = "+device.signature_ldd_duty(freq));
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.2.2");
					_LDD_OC.Value=device.signature_ldd_oc(freq);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.2.3");
					_SYNCI_DLY.Value=device.signature_dds_synci_delay(freq);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.2.4");
					DAC_RESET_TV=device.signature_tv0(freq);
					if (Debug) MessageBox.Show("Signature::UpdateSignature -- 4.2.5");
					MUX_RESET_TV=device.signature_tv1(freq);
					break;
				case (uint) common_data.cat_id.ASIC15_DDS_BOARD:
				case (uint) common_data.cat_id.ZOOK_BOARD:
					_SYNCI_DLY.Value=device.signature_dds_synci_delay(freq);
					DAC_RESET_TV=device.signature_tv0(freq);
					MUX_RESET_TV=device.signature_tv1(freq);
					break;
				
			}
			if (Debug) MessageBox.Show("Signature::UpdateSignature -- 5");
		}

		#region Timing Control 0 to 5
		/// <summary>
		/// Each timing-control box writes its own device flag on change; ini calls 0 to 4 directly
		/// to push their initial state.
		/// </summary>
		private void _Timing_Control_0_CheckedChanged(object sender, System.EventArgs e)
		{
			device.sgn_timing_control_0=_Timing_Control_0.Checked;
		}

		private void _Timing_Control_1_CheckedChanged(object sender, System.EventArgs e)
		{
			device.sgn_timing_control_1=_Timing_Control_1.Checked;
		}

		private void _Timing_Control_2_CheckedChanged(object sender, System.EventArgs e)
		{
			device.sgn_timing_control_2=_Timing_Control_2.Checked;
		}

		private void _Timing_Control_3_CheckedChanged(object sender, System.EventArgs e)
		{
			device.sgn_timing_control_3=_Timing_Control_3.Checked;
		}

		private void _Timing_Control_4_CheckedChanged(object sender, System.EventArgs e)
		{
			device.sgn_timing_control_4=_Timing_Control_4.Checked;
		}

		private void _Timing_Control_5_CheckedChanged(object sender, System.EventArgs e)
		{
			device.sgn_timing_control_5=_Timing_Control_5.Checked;
		}
		#endregion
		private void WRITABLE_Changed(object sender, System.EventArgs e)
		{
			// Disabling the group box also disables every control inside it.
			_GB_Signature.Enabled=_Writable.Checked;
		}
		//Calling function may set this to decide whether window TC minus plus are disabled
		public bool TCV_Enabled
		{
			set{_Reset_Synch.Enabled=value;}
		}
		//DAC
		private byte DAC_SEL_OFFSET
		{
			// Like DAC_SEL, this is inert unless does_DAC_SEL_OFFSET_exist is true, which ini sets
			// for the extended ASIC11 and ASIC19 boards.
			get
			{
				if(does_DAC_SEL_OFFSET_exist) {return (byte) _DAC_SEL_OFFSET.Value;}
				else return 0;
			}
			set
			{
				if(does_DAC_SEL_OFFSET_exist) 
				{
					_DAC_SEL_OFFSET.Value=value;
				}
			}
		}
		//Mux Select 0~3
		private byte MUX_SEL
		{
			get
			{
				return (byte) _MUX_SEL.Value;
			}
			set
			{
				// TrackBar throws for values outside its 0 to 3 range; UpdateSignature masks the
				// value to two bits before calling.
				_MUX_SEL.Value=value;
			}
		}
		/// <summary>
		/// Copies the value to Debug1_MUX_SEL while Freeze is held; changes arriving while Freeze
		/// is set are not copied.
		/// </summary>
		private void _MUX_SEL_ValueChanged(object sender, System.EventArgs e)
		{
			if(Freeze) return;
			Freeze=true;
			Debug1_MUX_SEL.Value=_MUX_SEL.Value;
			Freeze=false;
		}
		//la_pol v1.2
		private void _LA_POL_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Freeze) return;
			Freeze=true;
			Debug1_LA_POL.Checked=_LA_POL.Checked;
			Freeze=false;
		}
		//v1.2 status
		private void _SYNCI_DLY_ValueChanged(object sender, System.EventArgs e)
		{
			// Sends the SYNCI delay to the device interpreter on each change, without the newline
			// that Command appends.
			device.My_Intepreter("!synci_delay "+_SYNCI_DLY.Value);
		}
		/// <summary>
		/// Appends a newline and hands the line to the device interpreter; the TV updates use it.
		/// </summary>
		private void Command(string x)
		{
			device.My_Intepreter(x+"\n");
		}

		//v1.2 xxx_RESET_TV TV{xxx} 8-bit LO DAC value combined with controller value at the module
		private sbyte DAC_RESET_TV
		{
			// Parses the box each time. Text that is not a number from -128 to 127 throws, and the
			// exception reaches the catch in SaveSignature or Step_TV.
			get{
				return Convert.ToSByte(_DAC_RESET_TV.Text);
			}
			// Shows the value and sends "#tv 0 value" at once. It leaves Freeze false on exit,
			// whatever it was before.
			set{
				Freeze=true;
				_DAC_RESET_TV.Text=value.ToString();
				update_dac_reset_tv();
				Freeze=false;
			}
		}
		/// <summary>
		/// Reparses the box rather than taking a value, so Enter sends the typed number; invalid
		/// text sends nothing and shows no message. The index 0 to 3 in "#tv" matches DAC, MUX, DAC
		/// B and MUX B, the boxes labelled TV0 to TV3.
		/// </summary>
		private void update_dac_reset_tv()
		{
			try
			{
				Command("#tv 0 "+Convert.ToSByte(_DAC_RESET_TV.Text));
			}
			catch(Exception )
			{
			}
		}
		private sbyte MUX_RESET_TV
		{
			get{
				return Convert.ToSByte(_MUX_RESET_TV.Text);
			}
			set{
				Freeze=true;
				_MUX_RESET_TV.Text=value.ToString();
				update_mux_reset_tv();
				Freeze=false;
			}
		}
		private void update_mux_reset_tv()
		{
			try
			{
				Command("#tv 1 "+Convert.ToSByte(_MUX_RESET_TV.Text));
			}
			catch(Exception )
			{
			}
		}

		/// <summary>
		/// Typed TV values reach the device only on Enter; leaving the box sends nothing.
		/// </summary>
		private void _DAC_RESET_TV_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter) update_dac_reset_tv();
		}

		private void _MUX_RESET_TV_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter) update_mux_reset_tv();
		}
		// Steps a TV value through its property, which reads the box with Convert.ToSByte; text
		// that is not a valid sbyte shows a message and changes nothing.
		private void Step_TV(TextBox box, Action step)
		{
			try{ step(); }
			catch(Exception ){ MessageBox.Show("Invalid "+box.Name+" value: "+box.Text); }
		}

		private void _DAC_RESET_TC_P_Click(object sender, System.EventArgs e)
		{
			// Past 127 the value wraps.
			Step_TV(_DAC_RESET_TV, () => DAC_RESET_TV+=1);
		}

		private void _DAC_RESET_TC_N_Click(object sender, System.EventArgs e)
		{
			// Below -128 the value wraps to 127.
			Step_TV(_DAC_RESET_TV, () => DAC_RESET_TV-=1);
		}

		private void _MUX_RESET_TC_P_Click(object sender, System.EventArgs e)
		{
			Step_TV(_MUX_RESET_TV, () => MUX_RESET_TV+=1);
		}

		private void _MUX_RESET_TC_N_Click(object sender, System.EventArgs e)
		{
			Step_TV(_MUX_RESET_TV, () => MUX_RESET_TV-=1);
		}

		/// <summary>
		/// Second-channel counterpart, sent as "#tv 2"; only ASIC19 loads and saves it.
		/// </summary>
		private sbyte DAC_B_RESET_TV
		{
			get{
				return Convert.ToSByte(_DAC_B_RESET_TV.Text);
			}
			set{
				Freeze=true;
				_DAC_B_RESET_TV.Text=value.ToString();
				update_dac_b_reset_tv();
				Freeze=false;
			}
		}
		private void update_dac_b_reset_tv()
		{
			try
			{
				Command("#tv 2 "+Convert.ToSByte(_DAC_B_RESET_TV.Text));
			}
			catch(Exception )
			{
			}
		}
		/// <summary>
		/// Second-channel counterpart, sent as "#tv 3"; only ASIC19 loads and saves it.
		/// </summary>
		private sbyte MUX_B_RESET_TV
		{
			get{
				return Convert.ToSByte(_MUX_B_RESET_TV.Text);
			}
			set{
				Freeze=true;
				_MUX_B_RESET_TV.Text=value.ToString();
				update_mux_b_reset_tv();
				Freeze=false;
			}
		}
		private void update_mux_b_reset_tv()
		{
			try
			{
				Command("#tv 3 "+Convert.ToSByte(_MUX_B_RESET_TV.Text));
			}
			catch(Exception )
			{
			}
		}

		private void _DAC_B_RESET_TV_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter) update_dac_b_reset_tv();
		}

		private void _MUX_B_RESET_TV_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter) update_mux_b_reset_tv();
		}
		private void _DAC_B_RESET_TC_P_Click(object sender, System.EventArgs e)
		{
			Step_TV(_DAC_B_RESET_TV, () => DAC_B_RESET_TV+=1);
		}

		private void _DAC_B_RESET_TC_N_Click(object sender, System.EventArgs e)
		{
			Step_TV(_DAC_B_RESET_TV, () => DAC_B_RESET_TV-=1);
		}

		private void _MUX_B_RESET_TC_P_Click(object sender, System.EventArgs e)
		{
			Step_TV(_MUX_B_RESET_TV, () => MUX_B_RESET_TV+=1);
		}

		private void _MUX_B_RESET_TC_N_Click(object sender, System.EventArgs e)
		{
			Step_TV(_MUX_B_RESET_TV, () => MUX_B_RESET_TV-=1);
		}
	}
}
