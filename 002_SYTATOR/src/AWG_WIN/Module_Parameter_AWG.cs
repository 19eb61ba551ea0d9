/*
 * Ties the sliders, checkboxes and button of a settings panel to an AWG_API object held in awg,
 * and to text commands sent through the Command delegate. The awg field must be assigned before
 * ini runs, and before any handler fires, because every handler dereferences it. ini uses
 * awg.module_id and awg.device_aux to remove group boxes, to add or drop the SELB slider and its
 * labels, and to enable the RZ checkboxes. Each value handler writes its control's value to an awg
 * property and, for the four timing sliders, shows the raw value in hex.
 */
using System;
using System.Windows.Forms;
using SYTATOR;
using SYTATOR.AWG;

namespace AWG_WIN
{
    public class Module_Parameter_AWG : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._GB_DAC_Control = new System.Windows.Forms.GroupBox();
            this._DAC_Mask = new System.Windows.Forms.TrackBar();
            this.label_SEL_OFFSET = new System.Windows.Forms.Label();
            this._RZ_B = new System.Windows.Forms.CheckBox();
            this._RZ = new System.Windows.Forms.CheckBox();
            this.label_SELB_3 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label_SELB_2 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label_SELB_1 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label_SELB_0 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label_DAC_Mask = new System.Windows.Forms.Label();
            this.label_SELA = new System.Windows.Forms.Label();
            this._DAC_Reset = new System.Windows.Forms.Button();
            this._SEL_OFFSET = new System.Windows.Forms.TrackBar();
            this._SEL = new System.Windows.Forms.TrackBar();
            this._Image_Control = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._LADCC_Reading = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._LADLY_Reading = new System.Windows.Forms.Label();
            this._LADLY = new System.Windows.Forms.TrackBar();
            this._LADCC = new System.Windows.Forms.TrackBar();
            this._DAC_Clock_Control = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this._LDDDUTY_Reading = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._LDDOC_Reading = new System.Windows.Forms.Label();
            this._LDDOC = new System.Windows.Forms.TrackBar();
            this._LDDDUTY = new System.Windows.Forms.TrackBar();
            this._GB_DAC_Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DAC_Mask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._SEL_OFFSET)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._SEL)).BeginInit();
            this._Image_Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._LADLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._LADCC)).BeginInit();
            this._DAC_Clock_Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._LDDOC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._LDDDUTY)).BeginInit();
            this.SuspendLayout();
            // 
            // _GB_DAC_Control
            // 
            this._GB_DAC_Control.Controls.Add(this._DAC_Mask);
            this._GB_DAC_Control.Controls.Add(this.label_SEL_OFFSET);
            this._GB_DAC_Control.Controls.Add(this._RZ_B);
            this._GB_DAC_Control.Controls.Add(this._RZ);
            this._GB_DAC_Control.Controls.Add(this.label_SELB_3);
            this._GB_DAC_Control.Controls.Add(this.label40);
            this._GB_DAC_Control.Controls.Add(this.label_SELB_2);
            this._GB_DAC_Control.Controls.Add(this.label39);
            this._GB_DAC_Control.Controls.Add(this.label_SELB_1);
            this._GB_DAC_Control.Controls.Add(this.label38);
            this._GB_DAC_Control.Controls.Add(this.label_SELB_0);
            this._GB_DAC_Control.Controls.Add(this.label37);
            this._GB_DAC_Control.Controls.Add(this.label_DAC_Mask);
            this._GB_DAC_Control.Controls.Add(this.label_SELA);
            this._GB_DAC_Control.Controls.Add(this._DAC_Reset);
            this._GB_DAC_Control.Controls.Add(this._SEL_OFFSET);
            this._GB_DAC_Control.Controls.Add(this._SEL);
            this._GB_DAC_Control.Location = new System.Drawing.Point(14, 10);
            this._GB_DAC_Control.Name = "_GB_DAC_Control";
            this._GB_DAC_Control.Size = new System.Drawing.Size(373, 160);
            this._GB_DAC_Control.TabIndex = 0;
            this._GB_DAC_Control.TabStop = false;
            this._GB_DAC_Control.Text = "DAC Control";
            // 
            // _DAC_Mask
            // 
            this._DAC_Mask.Location = new System.Drawing.Point(186, 103);
            this._DAC_Mask.Maximum = 11;
            this._DAC_Mask.Name = "_DAC_Mask";
            this._DAC_Mask.Size = new System.Drawing.Size(173, 42);
            this._DAC_Mask.TabIndex = 6;
            this._DAC_Mask.ValueChanged += new System.EventHandler(this.DAC_Mask_Changed);
            // 
            // label_SEL_OFFSET
            // 
            this.label_SEL_OFFSET.AutoSize = true;
            this.label_SEL_OFFSET.Location = new System.Drawing.Point(305, 15);
            this.label_SEL_OFFSET.Name = "label_SEL_OFFSET";
            this.label_SEL_OFFSET.Size = new System.Drawing.Size(34, 13);
            this.label_SEL_OFFSET.TabIndex = 4;
            this.label_SEL_OFFSET.Text = "SELB";
            // 
            // _RZ_B
            // 
            this._RZ_B.AutoSize = true;
            this._RZ_B.Location = new System.Drawing.Point(114, 42);
            this._RZ_B.Name = "_RZ_B";
            this._RZ_B.Size = new System.Drawing.Size(72, 17);
            this._RZ_B.TabIndex = 5;
            this._RZ_B.Text = "RZ (CHB)";
            this._RZ_B.UseVisualStyleBackColor = true;
            this._RZ_B.CheckedChanged += new System.EventHandler(this.RZ_B_Changed);
            // 
            // _RZ
            // 
            this._RZ.AutoSize = true;
            this._RZ.Location = new System.Drawing.Point(114, 19);
            this._RZ.Name = "_RZ";
            this._RZ.Size = new System.Drawing.Size(41, 17);
            this._RZ.TabIndex = 5;
            this._RZ.Text = "RZ";
            this._RZ.UseVisualStyleBackColor = true;
            this._RZ.CheckedChanged += new System.EventHandler(this.RZ_Changed);
            // 
            // label_SELB_3
            // 
            this.label_SELB_3.AutoSize = true;
            this.label_SELB_3.Location = new System.Drawing.Point(339, 53);
            this.label_SELB_3.Name = "label_SELB_3";
            this.label_SELB_3.Size = new System.Drawing.Size(13, 13);
            this.label_SELB_3.TabIndex = 3;
            this.label_SELB_3.Text = "3";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(250, 53);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(13, 13);
            this.label40.TabIndex = 3;
            this.label40.Text = "3";
            // 
            // label_SELB_2
            // 
            this.label_SELB_2.AutoSize = true;
            this.label_SELB_2.Location = new System.Drawing.Point(320, 53);
            this.label_SELB_2.Name = "label_SELB_2";
            this.label_SELB_2.Size = new System.Drawing.Size(13, 13);
            this.label_SELB_2.TabIndex = 3;
            this.label_SELB_2.Text = "2";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(231, 53);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(13, 13);
            this.label39.TabIndex = 3;
            this.label39.Text = "2";
            // 
            // label_SELB_1
            // 
            this.label_SELB_1.AutoSize = true;
            this.label_SELB_1.Location = new System.Drawing.Point(303, 53);
            this.label_SELB_1.Name = "label_SELB_1";
            this.label_SELB_1.Size = new System.Drawing.Size(13, 13);
            this.label_SELB_1.TabIndex = 3;
            this.label_SELB_1.Text = "1";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(214, 53);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(13, 13);
            this.label38.TabIndex = 3;
            this.label38.Text = "1";
            // 
            // label_SELB_0
            // 
            this.label_SELB_0.AutoSize = true;
            this.label_SELB_0.Location = new System.Drawing.Point(282, 53);
            this.label_SELB_0.Name = "label_SELB_0";
            this.label_SELB_0.Size = new System.Drawing.Size(13, 13);
            this.label_SELB_0.TabIndex = 3;
            this.label_SELB_0.Text = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(193, 53);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(13, 13);
            this.label37.TabIndex = 3;
            this.label37.Text = "0";
            // 
            // label_DAC_Mask
            // 
            this.label_DAC_Mask.AutoSize = true;
            this.label_DAC_Mask.Location = new System.Drawing.Point(217, 87);
            this.label_DAC_Mask.Name = "label_DAC_Mask";
            this.label_DAC_Mask.Size = new System.Drawing.Size(58, 13);
            this.label_DAC_Mask.TabIndex = 4;
            this.label_DAC_Mask.Text = "Data mask";
            // 
            // label_SELA
            // 
            this.label_SELA.AutoSize = true;
            this.label_SELA.Location = new System.Drawing.Point(216, 15);
            this.label_SELA.Name = "label_SELA";
            this.label_SELA.Size = new System.Drawing.Size(27, 13);
            this.label_SELA.TabIndex = 4;
            this.label_SELA.Text = "SEL";
            // 
            // _DAC_Reset
            // 
            this._DAC_Reset.Location = new System.Drawing.Point(17, 26);
            this._DAC_Reset.Name = "_DAC_Reset";
            this._DAC_Reset.Size = new System.Drawing.Size(83, 27);
            this._DAC_Reset.TabIndex = 0;
            this._DAC_Reset.Text = "DAC Running";
            this._DAC_Reset.UseVisualStyleBackColor = true;
            this._DAC_Reset.Click += new System.EventHandler(this.DAC_Reset);
            // 
            // _SEL_OFFSET
            // 
            this._SEL_OFFSET.AutoSize = false;
            this._SEL_OFFSET.Enabled = false;
            this._SEL_OFFSET.LargeChange = 1;
            this._SEL_OFFSET.Location = new System.Drawing.Point(275, 15);
            this._SEL_OFFSET.Maximum = 3;
            this._SEL_OFFSET.Name = "_SEL_OFFSET";
            this._SEL_OFFSET.Size = new System.Drawing.Size(84, 35);
            this._SEL_OFFSET.TabIndex = 1;
            this._SEL_OFFSET.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._SEL_OFFSET.ValueChanged += new System.EventHandler(this.SEL_OFFSET_Changed);
            // 
            // _SEL
            // 
            this._SEL.AutoSize = false;
            this._SEL.LargeChange = 1;
            this._SEL.Location = new System.Drawing.Point(186, 15);
            this._SEL.Maximum = 3;
            this._SEL.Name = "_SEL";
            this._SEL.Size = new System.Drawing.Size(84, 35);
            this._SEL.TabIndex = 1;
            this._SEL.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._SEL.ValueChanged += new System.EventHandler(this.SEL_Changed);
            // 
            // _Image_Control
            // 
            this._Image_Control.Controls.Add(this.label3);
            this._Image_Control.Controls.Add(this._LADCC_Reading);
            this._Image_Control.Controls.Add(this.label1);
            this._Image_Control.Controls.Add(this._LADLY_Reading);
            this._Image_Control.Controls.Add(this._LADLY);
            this._Image_Control.Controls.Add(this._LADCC);
            this._Image_Control.Location = new System.Drawing.Point(14, 176);
            this._Image_Control.Name = "_Image_Control";
            this._Image_Control.Size = new System.Drawing.Size(373, 116);
            this._Image_Control.TabIndex = 3;
            this._Image_Control.TabStop = false;
            this._Image_Control.Text = "MUX Timing Control";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(300, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Duty";
            // 
            // _LADCC_Reading
            // 
            this._LADCC_Reading.AutoSize = true;
            this._LADCC_Reading.Location = new System.Drawing.Point(319, 83);
            this._LADCC_Reading.Name = "_LADCC_Reading";
            this._LADCC_Reading.Size = new System.Drawing.Size(13, 13);
            this._LADCC_Reading.TabIndex = 1;
            this._LADCC_Reading.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(300, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Delay";
            // 
            // _LADLY_Reading
            // 
            this._LADLY_Reading.AutoSize = true;
            this._LADLY_Reading.Location = new System.Drawing.Point(319, 36);
            this._LADLY_Reading.Name = "_LADLY_Reading";
            this._LADLY_Reading.Size = new System.Drawing.Size(13, 13);
            this._LADLY_Reading.TabIndex = 1;
            this._LADLY_Reading.Text = "0";
            // 
            // _LADLY
            // 
            this._LADLY.Location = new System.Drawing.Point(17, 19);
            this._LADLY.Maximum = 63;
            this._LADLY.Name = "_LADLY";
            this._LADLY.Size = new System.Drawing.Size(283, 42);
            this._LADLY.TabIndex = 0;
            this._LADLY.ValueChanged += new System.EventHandler(this.LADLY_Changed);
            // 
            // _LADCC
            // 
            this._LADCC.Location = new System.Drawing.Point(17, 66);
            this._LADCC.Maximum = 63;
            this._LADCC.Name = "_LADCC";
            this._LADCC.Size = new System.Drawing.Size(283, 42);
            this._LADCC.TabIndex = 0;
            this._LADCC.ValueChanged += new System.EventHandler(this._LADCC_ValueChanged);
            // 
            // _DAC_Clock_Control
            // 
            this._DAC_Clock_Control.Controls.Add(this.label2);
            this._DAC_Clock_Control.Controls.Add(this._LDDDUTY_Reading);
            this._DAC_Clock_Control.Controls.Add(this.label5);
            this._DAC_Clock_Control.Controls.Add(this._LDDOC_Reading);
            this._DAC_Clock_Control.Controls.Add(this._LDDOC);
            this._DAC_Clock_Control.Controls.Add(this._LDDDUTY);
            this._DAC_Clock_Control.Location = new System.Drawing.Point(14, 298);
            this._DAC_Clock_Control.Name = "_DAC_Clock_Control";
            this._DAC_Clock_Control.Size = new System.Drawing.Size(373, 116);
            this._DAC_Clock_Control.TabIndex = 3;
            this._DAC_Clock_Control.TabStop = false;
            this._DAC_Clock_Control.Text = "DAC Clock Control";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Duty";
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
            // _LDDOC
            // 
            this._LDDOC.Location = new System.Drawing.Point(17, 19);
            this._LDDOC.Maximum = 30;
            this._LDDOC.Name = "_LDDOC";
            this._LDDOC.Size = new System.Drawing.Size(283, 42);
            this._LDDOC.TabIndex = 0;
            this._LDDOC.ValueChanged += new System.EventHandler(this.LDDOC_Changed);
            // 
            // _LDDDUTY
            // 
            this._LDDDUTY.Location = new System.Drawing.Point(17, 66);
            this._LDDDUTY.Maximum = 50;
            this._LDDDUTY.Name = "_LDDDUTY";
            this._LDDDUTY.Size = new System.Drawing.Size(283, 42);
            this._LDDDUTY.TabIndex = 0;
            this._LDDDUTY.ValueChanged += new System.EventHandler(this._LDDDUTY_ValueChanged);
            // 
            // Module_Parameter_AWG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._DAC_Clock_Control);
            this.Controls.Add(this._Image_Control);
            this.Controls.Add(this._GB_DAC_Control);
            this.Name = "Module_Parameter_AWG";
            this.Size = new System.Drawing.Size(591, 587);
            this._GB_DAC_Control.ResumeLayout(false);
            this._GB_DAC_Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DAC_Mask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._SEL_OFFSET)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._SEL)).EndInit();
            this._Image_Control.ResumeLayout(false);
            this._Image_Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._LADLY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._LADCC)).EndInit();
            this._DAC_Clock_Control.ResumeLayout(false);
            this._DAC_Clock_Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._LDDOC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._LDDDUTY)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _GB_DAC_Control;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_SELA;
        private System.Windows.Forms.Button _DAC_Reset;

        /// <summary>
        /// Toggle state for the DAC button: false while it reads "DAC Running", true after a click
        /// switches it to "DAC Halt".
        /// </summary>
        private bool __DAC_Reset = false;
        public TrackBar _SEL;
        private System.Windows.Forms.CheckBox _RZ;
        private System.Windows.Forms.CheckBox _RZ_B;
        private System.Windows.Forms.GroupBox _Image_Control;
        public TrackBar _LADLY;
        private System.Windows.Forms.Label _LADLY_Reading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _LADCC_Reading;
        private System.Windows.Forms.Label label1;
        public TrackBar _LADCC;
        private System.Windows.Forms.Label label_SELB_3;
        private System.Windows.Forms.Label label_SELB_2;
        private System.Windows.Forms.Label label_SELB_1;
        private System.Windows.Forms.Label label_SELB_0;
        private System.Windows.Forms.Label label_SEL_OFFSET;
        /// <summary>
        /// Set true only by ini for modules 0x1A00 and 0x1600; until then SEL_OFFSET_Changed writes
        /// nothing to awg.
        /// </summary>
        private bool does_DAC_SEL_OFFSET_exist = false;
        public TrackBar _SEL_OFFSET;
        private System.Windows.Forms.GroupBox _DAC_Clock_Control;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _LDDDUTY_Reading;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _LDDOC_Reading;
        public TrackBar _LDDOC;
        public TrackBar _LDDDUTY;
        private TrackBar _DAC_Mask;
        private System.Windows.Forms.Label label_DAC_Mask;
        /// <summary>
        /// DAC resolution in bits; the DAC_bit setter turns it into the mask slider's minimum as 12
        /// minus this value.
        /// </summary>
        private byte __DAC_BIT = 12;

        public AWG_API awg;
        public System.Windows.Forms.CheckBox _Gal_RSEL;
        public System.Windows.Forms.ToolStripButton toolStrip_Restart;

        public Void_String_Delegate Command;
        public Double_Void_Delegate ClockGet;

        public Module_Parameter_AWG()
        {
            this.InitializeComponent();
        }

        public void ini()
        {
            // Both RZ boxes start disabled, so only module 0x1700, or 0x1600 with device_aux 3,
            // enables them again below.
            _RZ.Enabled = _RZ_B.Enabled = false;

            switch (awg.module_id)
            {
                case 0x1800:
                    // Setting _LADCC to 31 fires _LADCC_ValueChanged, which writes 31 << 10 =
                    // 31744 to awg at once. _LADLY is already 0 after construction, so assigning 0
                    // raises no event.
                    _LADLY.Value = 0; _LADCC.Value = 31; 
                    if (awg.device_aux <= 2 ) this.Controls.Remove(_DAC_Clock_Control);
                    break;
                case 0x1900:
                case 0x1A00:
                    _LADLY.Value = 0; _LADCC.Value = 31; break;
                default:
                    this.Controls.Remove(_Image_Control);
                    this.Controls.Remove(_DAC_Clock_Control);
                    break;
            }

            // The SELB slider and its four labels are removed for every module first, then added
            // back only where a second selector applies.
            _GB_DAC_Control.Controls.Remove(_SEL_OFFSET);
            _GB_DAC_Control.Controls.Remove(label_SEL_OFFSET);
            _GB_DAC_Control.Controls.Remove(label_SELB_0);
            _GB_DAC_Control.Controls.Remove(label_SELB_1);
            _GB_DAC_Control.Controls.Remove(label_SELB_2);
            _GB_DAC_Control.Controls.Remove(label_SELB_3);

            switch (awg.module_id)
            {
                case 0x1A00:
                    does_DAC_SEL_OFFSET_exist = true;
                    label_SELA.Text = "SELA";
                    _GB_DAC_Control.Controls.Add(label_SEL_OFFSET);
                    _GB_DAC_Control.Controls.Add(_SEL_OFFSET);
                    _GB_DAC_Control.Controls.Add(label_SELB_0);
                    _GB_DAC_Control.Controls.Add(label_SELB_1);
                    _GB_DAC_Control.Controls.Add(label_SELB_2);
                    _GB_DAC_Control.Controls.Add(label_SELB_3);
                    _SEL_OFFSET.Enabled = true;
                    break;
                case 0x1600:
                    does_DAC_SEL_OFFSET_exist = true;
                    label_SELA.Text = "SELA";
                    _GB_DAC_Control.Controls.Add(label_SEL_OFFSET);
                    _GB_DAC_Control.Controls.Add(_SEL_OFFSET);
                    _GB_DAC_Control.Controls.Add(label_SELB_0);
                    _GB_DAC_Control.Controls.Add(label_SELB_1);
                    _GB_DAC_Control.Controls.Add(label_SELB_2);
                    _GB_DAC_Control.Controls.Add(label_SELB_3);
                    if (awg.device_aux == 3) { _RZ.Enabled = true; _RZ_B.Enabled = true; }
                    break;
                case 0x1700:
                    _RZ.Enabled = true;
                    _RZ_B.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The SELB offset is pushed again with each SEL change, so awg receives both selector
        /// values together.
        /// </summary>
        private void SEL_Changed(object sender, EventArgs e) { awg.dac_sel = (byte)_SEL.Value; SEL_OFFSET_Changed(null, null); }

        private void DAC_Reset(object sender, EventArgs e)
        {
            // The first click sends "@dac_reset 0" and shows "DAC Halt"; the next sends
            // "@dac_reset 1" and restores "DAC Running".
            if (__DAC_Reset) 
            {
                __DAC_Reset = false;
                _DAC_Reset.Text = "DAC Running";
                Command("@dac_reset 1");
            }
            else
            {
                __DAC_Reset = true;
                _DAC_Reset.Text = "DAC Halt";
                Command("@dac_reset 0");
            } 
        }
        public byte DAC_bit
        {
            get { return __DAC_BIT; }
            // Example: DAC_bit = 10 sets the mask slider's minimum to 2. The mask is then
            // recomputed and sent at once.
            set { __DAC_BIT = value; _DAC_Mask.Minimum = 12 - value; DAC_Mask_Changed(null,null); }
        }
        private void DAC_Mask_Changed(object sender, EventArgs e)
        {
            uint mask = 0;
            // Sets every bit from the slider value up to bit 11. Value 4 gives bits 4 to 11,
            // 0xFF0, sent as "!mask FF0"; value 0 gives FFF and value 11 gives 800.
            for (int i = _DAC_Mask.Value; i < 12; i++) { mask += (uint)(1 << i); }
            awg.My_Intepreter("!mask "+mask.ToString("X"));
            label_DAC_Mask.Text = "DAC Data Mask " + _DAC_Mask.Value.ToString();
        }
        /// <summary>
        /// The order matters: awg is stopped before "!flush" is sent, and restart runs only after
        /// the flush command.
        /// </summary>
        public void MemoryRun(object sender, EventArgs e) { awg.stop(); Command("!flush"); awg.restart(); }
        public void MemoryStop(object sender, EventArgs e) { awg.stop();}

        public void Scale_Filter(object sender, EventArgs e)
        {
            // The dialog receives awg and is initialised before it is shown; its result is not
            // used.
            using (ISINC window = new ISINC()) { window.awg = awg; window.ini(); if (window.ShowDialog() == DialogResult.OK) { } }
        }

        private void RZ_Changed(object sender, EventArgs e) { awg.rz_a = _RZ.Checked; }
        private void RZ_B_Changed(object sender, EventArgs e) { awg.rz_b = _RZ_B.Checked; }
        /// <summary>
        /// The slider value goes to awg shifted left by 10 bits, while the label shows it unshifted
        /// in hex: 31 becomes 31744 in awg and "1F" on screen. The three handlers below follow the
        /// same pattern.
        /// </summary>
        private void _LADCC_ValueChanged(object sender, EventArgs e) { awg.awg801_ladcc = Convert.ToUInt32(_LADCC.Value << 10); _LADCC_Reading.Text = _LADCC.Value.ToString("X"); }
        private void LADLY_Changed(object sender, EventArgs e) { awg.awg801_ladly = Convert.ToUInt32(_LADLY.Value << 10); _LADLY_Reading.Text = _LADLY.Value.ToString("X"); }
        private void SEL_OFFSET_Changed(object sender, EventArgs e) { if (does_DAC_SEL_OFFSET_exist) awg.dac_sel_offset = (byte)_SEL_OFFSET.Value; }
        private void LDDOC_Changed(object sender, EventArgs e) { awg.awg801_lddoc = Convert.ToUInt32(_LDDOC.Value << 10); _LDDOC_Reading.Text = _LDDOC.Value.ToString("X");  }
        private void _LDDDUTY_ValueChanged(object sender, EventArgs e) { awg.awg801_lddduty = Convert.ToUInt32(_LDDDUTY.Value << 10); _LDDDUTY_Reading.Text = _LDDDUTY.Value.ToString("X"); }
    }
}
