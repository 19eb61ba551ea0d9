namespace AWG_WIN
{
    partial class Waveform_AWG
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

        private void InitializeComponent()
        {
            this.cmb_Waveform = new System.Windows.Forms.ComboBox();
            this._Download = new System.Windows.Forms.Button();
            this._GB_Waveform = new System.Windows.Forms.GroupBox();
            this._Marker4_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker3_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker4_Polarity = new System.Windows.Forms.CheckBox();
            this._Marker3_Polarity = new System.Windows.Forms.CheckBox();
            this._Marker1_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker2_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker1_Polarity = new System.Windows.Forms.CheckBox();
            this._Marker2_Polarity = new System.Windows.Forms.CheckBox();
            this.tb_DataLength = new System.Windows.Forms.TextBox();
            this._Marker4_Start = new System.Windows.Forms.TextBox();
            this._Marker3_Start = new System.Windows.Forms.TextBox();
            this._Marker2_Start = new System.Windows.Forms.TextBox();
            this._Marker1_Start = new System.Windows.Forms.TextBox();
            this.tb_Delay = new System.Windows.Forms.TextBox();
            this._WaveformCode = new System.Windows.Forms.TextBox();
            this.label183 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this._Marker4_Width = new System.Windows.Forms.TextBox();
            this._WaveformStyle = new System.Windows.Forms.TextBox();
            this._Marker3_Width = new System.Windows.Forms.TextBox();
            this._Marker2_Width = new System.Windows.Forms.TextBox();
            this._Marker1_Width = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label185 = new System.Windows.Forms.Label();
            this.label184 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label181 = new System.Windows.Forms.Label();
            this.label180 = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this._MultiChannel = new System.Windows.Forms.GroupBox();
            this._AVC_Coarse_B = new System.Windows.Forms.TrackBar();
            this._AVC_Coarse_A = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this._AVC_B = new System.Windows.Forms.TextBox();
            this._AVC_A = new System.Windows.Forms.TextBox();
            this._CHB = new System.Windows.Forms.RadioButton();
            this._CHA = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this._User_Page_Control_Dummy = new System.Windows.Forms.Panel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.WF = new WF_Parameter();
            this.user_page_control = new SYTATOR.UserPageControl();
            this._GB_Waveform.SuspendLayout();
            this._MultiChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AVC_Coarse_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._AVC_Coarse_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            this.SuspendLayout();
            // 
            // cmb_Waveform
            // 
            this.cmb_Waveform.BackColor = System.Drawing.Color.Black;
            this.cmb_Waveform.DropDownHeight = 100;
            this.cmb_Waveform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Waveform.DropDownWidth = 167;
            this.cmb_Waveform.ForeColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.cmb_Waveform.IntegralHeight = false;
            this.cmb_Waveform.Items.AddRange(new object[] {
            "Default"});
            this.cmb_Waveform.Location = new System.Drawing.Point(8, 5);
            this.cmb_Waveform.Name = "cmb_Waveform";
            this.cmb_Waveform.Size = new System.Drawing.Size(381, 21);
            this.cmb_Waveform.TabIndex = 0;
            this.cmb_Waveform.SelectedIndexChanged += new System.EventHandler(this.SelectWaveformFile);
            this.cmb_Waveform.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaveformFile_KeyDown);
            // 
            // _Download
            // 
            this._Download.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Download.Location = new System.Drawing.Point(250, 395);
            this._Download.Name = "_Download";
            this._Download.Size = new System.Drawing.Size(122, 28);
            this._Download.TabIndex = 3;
            this._Download.Text = "Download";
            this._Download.UseVisualStyleBackColor = true;
            this._Download.Click += new System.EventHandler(this.DownLoadWaveform);
            // 
            // _GB_Waveform
            // 
            this._GB_Waveform.Controls.Add(this._Marker4_Enabled);
            this._GB_Waveform.Controls.Add(this._Marker3_Enabled);
            this._GB_Waveform.Controls.Add(this._Marker4_Polarity);
            this._GB_Waveform.Controls.Add(this._Marker3_Polarity);
            this._GB_Waveform.Controls.Add(this._Marker1_Enabled);
            this._GB_Waveform.Controls.Add(this._Marker2_Enabled);
            this._GB_Waveform.Controls.Add(this._Marker1_Polarity);
            this._GB_Waveform.Controls.Add(this._Marker2_Polarity);
            this._GB_Waveform.Controls.Add(this.tb_DataLength);
            this._GB_Waveform.Controls.Add(this._Marker4_Start);
            this._GB_Waveform.Controls.Add(this._Marker3_Start);
            this._GB_Waveform.Controls.Add(this._Marker2_Start);
            this._GB_Waveform.Controls.Add(this._Marker1_Start);
            this._GB_Waveform.Controls.Add(this.tb_Delay);
            this._GB_Waveform.Controls.Add(this._WaveformCode);
            this._GB_Waveform.Controls.Add(this.label183);
            this._GB_Waveform.Controls.Add(this.label31);
            this._GB_Waveform.Controls.Add(this._Marker4_Width);
            this._GB_Waveform.Controls.Add(this._WaveformStyle);
            this._GB_Waveform.Controls.Add(this._Marker3_Width);
            this._GB_Waveform.Controls.Add(this._Marker2_Width);
            this._GB_Waveform.Controls.Add(this._Marker1_Width);
            this._GB_Waveform.Controls.Add(this.label29);
            this._GB_Waveform.Controls.Add(this.label185);
            this._GB_Waveform.Controls.Add(this.label184);
            this._GB_Waveform.Controls.Add(this.label1);
            this._GB_Waveform.Controls.Add(this.label32);
            this._GB_Waveform.Controls.Add(this.label181);
            this._GB_Waveform.Controls.Add(this.label180);
            this._GB_Waveform.Controls.Add(this.label179);
            this._GB_Waveform.Controls.Add(this.label28);
            this._GB_Waveform.Controls.Add(this.label27);
            this._GB_Waveform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._GB_Waveform.ForeColor = System.Drawing.SystemColors.ControlText;
            this._GB_Waveform.Location = new System.Drawing.Point(6, 29);
            this._GB_Waveform.Name = "_GB_Waveform";
            this._GB_Waveform.Size = new System.Drawing.Size(227, 181);
            this._GB_Waveform.TabIndex = 1;
            this._GB_Waveform.TabStop = false;
            this._GB_Waveform.Text = "Common";
            // 
            // _Marker4_Enabled
            // 
            this._Marker4_Enabled.AutoSize = true;
            this._Marker4_Enabled.Location = new System.Drawing.Point(205, 188);
            this._Marker4_Enabled.Name = "_Marker4_Enabled";
            this._Marker4_Enabled.Size = new System.Drawing.Size(15, 14);
            this._Marker4_Enabled.TabIndex = 14;
            this._Marker4_Enabled.UseVisualStyleBackColor = true;
            this._Marker4_Enabled.Click += new System.EventHandler(this.Marker_Enabled_Changed);
            // 
            // _Marker3_Enabled
            // 
            this._Marker3_Enabled.AutoSize = true;
            this._Marker3_Enabled.Location = new System.Drawing.Point(205, 162);
            this._Marker3_Enabled.Name = "_Marker3_Enabled";
            this._Marker3_Enabled.Size = new System.Drawing.Size(15, 14);
            this._Marker3_Enabled.TabIndex = 14;
            this._Marker3_Enabled.UseVisualStyleBackColor = true;
            this._Marker3_Enabled.Click += new System.EventHandler(this.Marker_Enabled_Changed);
            // 
            // _Marker4_Polarity
            // 
            this._Marker4_Polarity.AutoSize = true;
            this._Marker4_Polarity.Location = new System.Drawing.Point(181, 188);
            this._Marker4_Polarity.Name = "_Marker4_Polarity";
            this._Marker4_Polarity.Size = new System.Drawing.Size(15, 14);
            this._Marker4_Polarity.TabIndex = 13;
            this._Marker4_Polarity.UseVisualStyleBackColor = true;
            this._Marker4_Polarity.Click += new System.EventHandler(this.Marker_Polarity_Changed);
            // 
            // _Marker3_Polarity
            // 
            this._Marker3_Polarity.AutoSize = true;
            this._Marker3_Polarity.Location = new System.Drawing.Point(181, 162);
            this._Marker3_Polarity.Name = "_Marker3_Polarity";
            this._Marker3_Polarity.Size = new System.Drawing.Size(15, 14);
            this._Marker3_Polarity.TabIndex = 13;
            this._Marker3_Polarity.UseVisualStyleBackColor = true;
            this._Marker3_Polarity.Click += new System.EventHandler(this.Marker_Polarity_Changed);
            // 
            // _Marker1_Enabled
            // 
            this._Marker1_Enabled.AutoSize = true;
            this._Marker1_Enabled.Enabled = false;
            this._Marker1_Enabled.Location = new System.Drawing.Point(205, 111);
            this._Marker1_Enabled.Name = "_Marker1_Enabled";
            this._Marker1_Enabled.Size = new System.Drawing.Size(15, 14);
            this._Marker1_Enabled.TabIndex = 10;
            this._Marker1_Enabled.UseVisualStyleBackColor = true;
            this._Marker1_Enabled.Click += new System.EventHandler(this.Marker_Enabled_Changed);
            // 
            // _Marker2_Enabled
            // 
            this._Marker2_Enabled.AutoSize = true;
            this._Marker2_Enabled.Location = new System.Drawing.Point(205, 138);
            this._Marker2_Enabled.Name = "_Marker2_Enabled";
            this._Marker2_Enabled.Size = new System.Drawing.Size(15, 14);
            this._Marker2_Enabled.TabIndex = 12;
            this._Marker2_Enabled.UseVisualStyleBackColor = true;
            this._Marker2_Enabled.Click += new System.EventHandler(this.Marker_Enabled_Changed);
            // 
            // _Marker1_Polarity
            // 
            this._Marker1_Polarity.AutoSize = true;
            this._Marker1_Polarity.Enabled = false;
            this._Marker1_Polarity.Location = new System.Drawing.Point(181, 111);
            this._Marker1_Polarity.Name = "_Marker1_Polarity";
            this._Marker1_Polarity.Size = new System.Drawing.Size(15, 14);
            this._Marker1_Polarity.TabIndex = 9;
            this._Marker1_Polarity.UseVisualStyleBackColor = true;
            this._Marker1_Polarity.Click += new System.EventHandler(this.Marker_Polarity_Changed);
            // 
            // _Marker2_Polarity
            // 
            this._Marker2_Polarity.AutoSize = true;
            this._Marker2_Polarity.Location = new System.Drawing.Point(181, 138);
            this._Marker2_Polarity.Name = "_Marker2_Polarity";
            this._Marker2_Polarity.Size = new System.Drawing.Size(15, 14);
            this._Marker2_Polarity.TabIndex = 11;
            this._Marker2_Polarity.UseVisualStyleBackColor = true;
            this._Marker2_Polarity.Click += new System.EventHandler(this.Marker_Polarity_Changed);
            // 
            // tb_DataLength
            // 
            this.tb_DataLength.AcceptsReturn = true;
            this.tb_DataLength.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_DataLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_DataLength.Location = new System.Drawing.Point(133, 65);
            this.tb_DataLength.Name = "tb_DataLength";
            this.tb_DataLength.Size = new System.Drawing.Size(86, 20);
            this.tb_DataLength.TabIndex = 2;
            this.tb_DataLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_DataLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataLengthChanged_KeyDown);
            this.tb_DataLength.Leave += new System.EventHandler(this.DataLengthChanged);
            // 
            // _Marker4_Start
            // 
            this._Marker4_Start.BackColor = System.Drawing.Color.Bisque;
            this._Marker4_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker4_Start.Location = new System.Drawing.Point(44, 182);
            this._Marker4_Start.Name = "_Marker4_Start";
            this._Marker4_Start.Size = new System.Drawing.Size(75, 20);
            this._Marker4_Start.TabIndex = 7;
            this._Marker4_Start.Text = "0";
            this._Marker4_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker4_Start.Click += new System.EventHandler(this.Marker_Start_Changed);
            this._Marker4_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Start_KeyDown);
            this._Marker4_Start.Leave += new System.EventHandler(this.Marker_Start_Changed);
            // 
            // _Marker3_Start
            // 
            this._Marker3_Start.BackColor = System.Drawing.Color.Bisque;
            this._Marker3_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker3_Start.Location = new System.Drawing.Point(44, 156);
            this._Marker3_Start.Name = "_Marker3_Start";
            this._Marker3_Start.Size = new System.Drawing.Size(75, 20);
            this._Marker3_Start.TabIndex = 7;
            this._Marker3_Start.Text = "0";
            this._Marker3_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker3_Start.Click += new System.EventHandler(this.Marker_Start_Changed);
            this._Marker3_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Start_KeyDown);
            this._Marker3_Start.Leave += new System.EventHandler(this.Marker_Start_Changed);
            // 
            // _Marker2_Start
            // 
            this._Marker2_Start.BackColor = System.Drawing.Color.Bisque;
            this._Marker2_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker2_Start.Location = new System.Drawing.Point(44, 131);
            this._Marker2_Start.Name = "_Marker2_Start";
            this._Marker2_Start.Size = new System.Drawing.Size(75, 20);
            this._Marker2_Start.TabIndex = 5;
            this._Marker2_Start.Text = "0";
            this._Marker2_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker2_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Start_KeyDown);
            this._Marker2_Start.Leave += new System.EventHandler(this.Marker_Start_Changed);
            // 
            // _Marker1_Start
            // 
            this._Marker1_Start.BackColor = System.Drawing.Color.Bisque;
            this._Marker1_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker1_Start.Location = new System.Drawing.Point(44, 105);
            this._Marker1_Start.Name = "_Marker1_Start";
            this._Marker1_Start.Size = new System.Drawing.Size(75, 20);
            this._Marker1_Start.TabIndex = 3;
            this._Marker1_Start.Text = "0";
            this._Marker1_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker1_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Start_KeyDown);
            this._Marker1_Start.Leave += new System.EventHandler(this.Marker_Start_Changed);
            // 
            // tb_Delay
            // 
            this.tb_Delay.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_Delay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Delay.Location = new System.Drawing.Point(133, 43);
            this.tb_Delay.Name = "tb_Delay";
            this.tb_Delay.Size = new System.Drawing.Size(86, 20);
            this.tb_Delay.TabIndex = 1;
            this.tb_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_Delay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DelayChanged_KeyDown);
            this.tb_Delay.Leave += new System.EventHandler(this.DelayChanged);
            // 
            // _WaveformCode
            // 
            this._WaveformCode.BackColor = System.Drawing.Color.AntiqueWhite;
            this._WaveformCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._WaveformCode.Location = new System.Drawing.Point(102, 21);
            this._WaveformCode.Name = "_WaveformCode";
            this._WaveformCode.Size = new System.Drawing.Size(25, 20);
            this._WaveformCode.TabIndex = 0;
            this._WaveformCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._WaveformCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaveformCodeChanged_KeyDown);
            this._WaveformCode.Leave += new System.EventHandler(this._WaveformCode_Leave);
            // 
            // label183
            // 
            this.label183.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label183.Location = new System.Drawing.Point(7, 85);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(40, 25);
            this.label183.TabIndex = 4;
            this.label183.Text = "Marker";
            this.label183.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(53, 87);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(69, 25);
            this.label31.TabIndex = 4;
            this.label31.Text = "Position (H)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _Marker4_Width
            // 
            this._Marker4_Width.BackColor = System.Drawing.Color.Bisque;
            this._Marker4_Width.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker4_Width.Location = new System.Drawing.Point(123, 182);
            this._Marker4_Width.Name = "_Marker4_Width";
            this._Marker4_Width.Size = new System.Drawing.Size(48, 20);
            this._Marker4_Width.TabIndex = 8;
            this._Marker4_Width.Text = "8";
            this._Marker4_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker4_Width.Click += new System.EventHandler(this.Marker_Width_Changed);
            this._Marker4_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Width_KeyDown);
            this._Marker4_Width.Leave += new System.EventHandler(this.Marker_Width_Changed);
            // 
            // _WaveformStyle
            // 
            this._WaveformStyle.BackColor = System.Drawing.Color.AntiqueWhite;
            this._WaveformStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._WaveformStyle.Location = new System.Drawing.Point(133, 21);
            this._WaveformStyle.Name = "_WaveformStyle";
            this._WaveformStyle.ReadOnly = true;
            this._WaveformStyle.Size = new System.Drawing.Size(86, 20);
            this._WaveformStyle.TabIndex = 0;
            this._WaveformStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._WaveformStyle.DoubleClick += new System.EventHandler(this.NeedWaveformDetailList);
            // 
            // _Marker3_Width
            // 
            this._Marker3_Width.BackColor = System.Drawing.Color.Bisque;
            this._Marker3_Width.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker3_Width.Location = new System.Drawing.Point(123, 156);
            this._Marker3_Width.Name = "_Marker3_Width";
            this._Marker3_Width.Size = new System.Drawing.Size(48, 20);
            this._Marker3_Width.TabIndex = 8;
            this._Marker3_Width.Text = "8";
            this._Marker3_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker3_Width.Click += new System.EventHandler(this.Marker_Width_Changed);
            this._Marker3_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Width_KeyDown);
            this._Marker3_Width.Leave += new System.EventHandler(this.Marker_Width_Changed);
            // 
            // _Marker2_Width
            // 
            this._Marker2_Width.BackColor = System.Drawing.Color.Bisque;
            this._Marker2_Width.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker2_Width.Location = new System.Drawing.Point(123, 131);
            this._Marker2_Width.Name = "_Marker2_Width";
            this._Marker2_Width.Size = new System.Drawing.Size(48, 20);
            this._Marker2_Width.TabIndex = 6;
            this._Marker2_Width.Text = "8";
            this._Marker2_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker2_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Width_KeyDown);
            this._Marker2_Width.Leave += new System.EventHandler(this.Marker_Width_Changed);
            // 
            // _Marker1_Width
            // 
            this._Marker1_Width.BackColor = System.Drawing.Color.Bisque;
            this._Marker1_Width.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker1_Width.Location = new System.Drawing.Point(123, 105);
            this._Marker1_Width.Name = "_Marker1_Width";
            this._Marker1_Width.Size = new System.Drawing.Size(48, 20);
            this._Marker1_Width.TabIndex = 4;
            this._Marker1_Width.Text = "8";
            this._Marker1_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker1_Width.Leave += new System.EventHandler(this.Marker_Width_Changed);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(9, 60);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(87, 22);
            this.label29.TabIndex = 4;
            this.label29.Text = "Data Length (H)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label185
            // 
            this.label185.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label185.Location = new System.Drawing.Point(201, 87);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(18, 25);
            this.label185.TabIndex = 4;
            this.label185.Text = "E";
            this.label185.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label184
            // 
            this.label184.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label184.Location = new System.Drawing.Point(177, 87);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(18, 25);
            this.label184.TabIndex = 4;
            this.label184.Text = "P";
            this.label184.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 183);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "4";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(102, 87);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(72, 25);
            this.label32.TabIndex = 4;
            this.label32.Text = "Width (H)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label181
            // 
            this.label181.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label181.Location = new System.Drawing.Point(20, 157);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(14, 18);
            this.label181.TabIndex = 4;
            this.label181.Text = "3";
            this.label181.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label180
            // 
            this.label180.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label180.Location = new System.Drawing.Point(20, 131);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(14, 18);
            this.label180.TabIndex = 4;
            this.label180.Text = "2";
            this.label180.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label179
            // 
            this.label179.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label179.Location = new System.Drawing.Point(20, 105);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(14, 18);
            this.label179.TabIndex = 4;
            this.label179.Text = "1";
            this.label179.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(35, 43);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(61, 17);
            this.label28.TabIndex = 4;
            this.label28.Text = "Delay (H)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(6, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 17);
            this.label27.TabIndex = 4;
            this.label27.Text = "Waveform Code";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DownLoadProgress);
            // 
            // _MultiChannel
            // 
            this._MultiChannel.BackColor = System.Drawing.Color.Transparent;
            this._MultiChannel.Controls.Add(this._AVC_Coarse_B);
            this._MultiChannel.Controls.Add(this._AVC_Coarse_A);
            this._MultiChannel.Controls.Add(this.label2);
            this._MultiChannel.Controls.Add(this.label);
            this._MultiChannel.Controls.Add(this._AVC_B);
            this._MultiChannel.Controls.Add(this._AVC_A);
            this._MultiChannel.Controls.Add(this._CHB);
            this._MultiChannel.Controls.Add(this._CHA);
            this._MultiChannel.Location = new System.Drawing.Point(242, 29);
            this._MultiChannel.Name = "_MultiChannel";
            this._MultiChannel.Size = new System.Drawing.Size(147, 184);
            this._MultiChannel.TabIndex = 4;
            this._MultiChannel.TabStop = false;
            this._MultiChannel.Text = "Dual Channels";
            // 
            // _AVC_Coarse_B
            // 
            this._AVC_Coarse_B.Location = new System.Drawing.Point(83, 98);
            this._AVC_Coarse_B.Maximum = 16;
            this._AVC_Coarse_B.Name = "_AVC_Coarse_B";
            this._AVC_Coarse_B.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._AVC_Coarse_B.Size = new System.Drawing.Size(42, 83);
            this._AVC_Coarse_B.TabIndex = 3;
            this._AVC_Coarse_B.ValueChanged += new System.EventHandler(this.AVC_Coarse_B_ValueChanged);
            // 
            // _AVC_Coarse_A
            // 
            this._AVC_Coarse_A.Location = new System.Drawing.Point(15, 99);
            this._AVC_Coarse_A.Maximum = 16;
            this._AVC_Coarse_A.Name = "_AVC_Coarse_A";
            this._AVC_Coarse_A.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._AVC_Coarse_A.Size = new System.Drawing.Size(42, 83);
            this._AVC_Coarse_A.TabIndex = 3;
            this._AVC_Coarse_A.ValueChanged += new System.EventHandler(this.AVC_Coarse_A_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(89, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "AVC_B";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(19, 55);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(41, 13);
            this.label.TabIndex = 2;
            this.label.Text = "AVC_A";
            // 
            // _AVC_B
            // 
            this._AVC_B.Location = new System.Drawing.Point(85, 71);
            this._AVC_B.Name = "_AVC_B";
            this._AVC_B.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._AVC_B.Size = new System.Drawing.Size(48, 20);
            this._AVC_B.TabIndex = 1;
            this._AVC_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._AVC_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AVC_B_KeyDown);
            this._AVC_B.Leave += new System.EventHandler(this.AVC_B_Changed);
            // 
            // _AVC_A
            // 
            this._AVC_A.Location = new System.Drawing.Point(14, 71);
            this._AVC_A.Name = "_AVC_A";
            this._AVC_A.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._AVC_A.Size = new System.Drawing.Size(48, 20);
            this._AVC_A.TabIndex = 1;
            this._AVC_A.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._AVC_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AVC_A_KeyDown);
            this._AVC_A.Leave += new System.EventHandler(this.AVC_A_Changed);
            // 
            // _CHB
            // 
            this._CHB.AutoSize = true;
            this._CHB.Location = new System.Drawing.Point(83, 24);
            this._CHB.Name = "_CHB";
            this._CHB.Size = new System.Drawing.Size(50, 17);
            this._CHB.TabIndex = 0;
            this._CHB.TabStop = true;
            this._CHB.Text = "CH B";
            this._CHB.UseVisualStyleBackColor = true;
            this._CHB.CheckedChanged += new System.EventHandler(this.Channel_Select_Changed);
            // 
            // _CHA
            // 
            this._CHA.AutoSize = true;
            this._CHA.Location = new System.Drawing.Point(11, 24);
            this._CHA.Name = "_CHA";
            this._CHA.Size = new System.Drawing.Size(50, 17);
            this._CHA.TabIndex = 0;
            this._CHA.TabStop = true;
            this._CHA.Text = "CH A";
            this._CHA.UseVisualStyleBackColor = true;
            this._CHA.CheckedChanged += new System.EventHandler(this.Channel_Select_Changed);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(21, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(50, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "CH A";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 65);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(48, 20);
            this.textBox1.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(76, 65);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(48, 20);
            this.textBox2.TabIndex = 1;
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new System.Drawing.Point(76, 91);
            this.trackBar2.Maximum = 16;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar2.Size = new System.Drawing.Size(42, 83);
            this.trackBar2.TabIndex = 3;
            // 
            // _User_Page_Control_Dummy
            // 
            this._User_Page_Control_Dummy.Location = new System.Drawing.Point(236, 219);
            this._User_Page_Control_Dummy.Name = "_User_Page_Control_Dummy";
            this._User_Page_Control_Dummy.Size = new System.Drawing.Size(146, 153);
            this._User_Page_Control_Dummy.TabIndex = 5;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.Bisque;
            this.textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox3.Location = new System.Drawing.Point(123, 182);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(48, 20);
            this.textBox3.TabIndex = 8;
            this.textBox3.Text = "8";
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox3.Click += new System.EventHandler(this.Marker_Width_Changed);
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Width_KeyDown);
            this.textBox3.Leave += new System.EventHandler(this.Marker_Width_Changed);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(181, 188);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.Marker_Polarity_Changed);
            // 
            // WF
            // 
            this.WF.Location = new System.Drawing.Point(4, 204);
            this.WF.Name = "WF";
            this.WF.Size = new System.Drawing.Size(229, 331);
            this.WF.TabIndex = 2;
            // 
            // user_page_control
            // 
            this.user_page_control.Location = new System.Drawing.Point(235, 219);
            this.user_page_control.Name = "user_page_control";
            this.user_page_control.Size = new System.Drawing.Size(157, 150);
            this.user_page_control.TabIndex = 38;
            // 
            // Waveform_AWG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GB_Waveform);
            this.Controls.Add(this.WF);
            this.Controls.Add(this._User_Page_Control_Dummy);
            this.Controls.Add(this._MultiChannel);
            this.Controls.Add(this._Download);
            this.Controls.Add(this.cmb_Waveform);
            this.Name = "Waveform_AWG";
            this.Size = new System.Drawing.Size(392, 636);
            this._GB_Waveform.ResumeLayout(false);
            this._GB_Waveform.PerformLayout();
            this._MultiChannel.ResumeLayout(false);
            this._MultiChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AVC_Coarse_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._AVC_Coarse_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button _Download;
        private System.Windows.Forms.ComboBox cmb_Waveform;
        private System.Windows.Forms.GroupBox _GB_Waveform;
        private System.Windows.Forms.CheckBox _Marker3_Enabled;
        private System.Windows.Forms.CheckBox _Marker3_Polarity;
        private System.Windows.Forms.CheckBox _Marker1_Enabled;
        private System.Windows.Forms.CheckBox _Marker2_Enabled;
        private System.Windows.Forms.CheckBox _Marker1_Polarity;
        private System.Windows.Forms.CheckBox _Marker2_Polarity;
        private System.Windows.Forms.TextBox tb_DataLength;
        private System.Windows.Forms.TextBox _Marker3_Start;
        private System.Windows.Forms.TextBox _Marker2_Start;
        private System.Windows.Forms.TextBox _Marker1_Start;
        private System.Windows.Forms.TextBox tb_Delay;
        private System.Windows.Forms.TextBox _WaveformCode;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox _WaveformStyle;
        private System.Windows.Forms.TextBox _Marker3_Width;
        private System.Windows.Forms.TextBox _Marker2_Width;
        private System.Windows.Forms.TextBox _Marker1_Width;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label27;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox _MultiChannel;
        private System.Windows.Forms.RadioButton _CHB;
        private System.Windows.Forms.RadioButton _CHA;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox _AVC_B;
        private System.Windows.Forms.TextBox _AVC_A;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.TrackBar _AVC_Coarse_B;
        private System.Windows.Forms.TrackBar _AVC_Coarse_A;
        private System.Windows.Forms.Panel _User_Page_Control_Dummy;
        private System.Windows.Forms.CheckBox _Marker4_Enabled;
        private System.Windows.Forms.CheckBox _Marker4_Polarity;
        private System.Windows.Forms.TextBox _Marker4_Start;
        private System.Windows.Forms.TextBox _Marker4_Width;
        private System.Windows.Forms.Label label1;
        private WF_Parameter WF;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
