namespace SYTATOR
{
    partial class Waveform_DSM
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this._Download = new System.Windows.Forms.Button();
            this._gb_PhaseReset = new System.Windows.Forms.GroupBox();
            this._Reset_T3 = new System.Windows.Forms.TextBox();
            this._Reset_T2 = new System.Windows.Forms.TextBox();
            this._Reset_T1 = new System.Windows.Forms.TextBox();
            this._PhaseResetByMemory = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this._gb_MainParameter = new System.Windows.Forms.GroupBox();
            this._SWEEP = new System.Windows.Forms.TextBox();
            this._Marker2_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker2_Polarity = new System.Windows.Forms.CheckBox();
            this._Marker2_Start = new System.Windows.Forms.TextBox();
            this._Marker2_Width = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_DataLength = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Delay = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_WaveformCode = new System.Windows.Forms.TextBox();
            this._gb_LinearChirp = new System.Windows.Forms.GroupBox();
            this.tb_ChirpStepFreq = new System.Windows.Forms.TextBox();
            this.tb_ChirpStepCode = new System.Windows.Forms.TextBox();
            this.tb_ChirpStopFreq = new System.Windows.Forms.TextBox();
            this.tb_ChirpStopCode = new System.Windows.Forms.TextBox();
            this.tb_ChirpStartFreq = new System.Windows.Forms.TextBox();
            this.tb_ChirpStartCode = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this._cmb_Waveform_File = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.user_page_control = new SYTATOR.UserPageControl();
            this._gb_PhaseReset.SuspendLayout();
            this._gb_MainParameter.SuspendLayout();
            this._gb_LinearChirp.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Download
            // 
            this._Download.Location = new System.Drawing.Point(8, 408);
            this._Download.Name = "_Download";
            this._Download.Size = new System.Drawing.Size(223, 23);
            this._Download.TabIndex = 37;
            this._Download.Text = "Download";
            this._Download.UseVisualStyleBackColor = true;
            this._Download.Click += new System.EventHandler(this.DownLoadWaveform);
            // 
            // _gb_PhaseReset
            // 
            this._gb_PhaseReset.Controls.Add(this._Reset_T3);
            this._gb_PhaseReset.Controls.Add(this._Reset_T2);
            this._gb_PhaseReset.Controls.Add(this._Reset_T1);
            this._gb_PhaseReset.Controls.Add(this._PhaseResetByMemory);
            this._gb_PhaseReset.Controls.Add(this.label51);
            this._gb_PhaseReset.Controls.Add(this.label50);
            this._gb_PhaseReset.Controls.Add(this.label49);
            this._gb_PhaseReset.ForeColor = System.Drawing.Color.Black;
            this._gb_PhaseReset.Location = new System.Drawing.Point(8, 316);
            this._gb_PhaseReset.Name = "_gb_PhaseReset";
            this._gb_PhaseReset.Size = new System.Drawing.Size(223, 86);
            this._gb_PhaseReset.TabIndex = 31;
            this._gb_PhaseReset.TabStop = false;
            this._gb_PhaseReset.Text = "Phase Reset";
            // 
            // _Reset_T3
            // 
            this._Reset_T3.Location = new System.Drawing.Point(156, 57);
            this._Reset_T3.Name = "_Reset_T3";
            this._Reset_T3.Size = new System.Drawing.Size(60, 20);
            this._Reset_T3.TabIndex = 2;
            this._Reset_T3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Reset_T3.Leave += new System.EventHandler(this.Text_Changed);
            this._Reset_T3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_Key_Down);
            // 
            // _Reset_T2
            // 
            this._Reset_T2.Location = new System.Drawing.Point(95, 57);
            this._Reset_T2.Name = "_Reset_T2";
            this._Reset_T2.Size = new System.Drawing.Size(60, 20);
            this._Reset_T2.TabIndex = 1;
            this._Reset_T2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Reset_T2.Leave += new System.EventHandler(this.Text_Changed);
            this._Reset_T2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_Key_Down);
            // 
            // _Reset_T1
            // 
            this._Reset_T1.Location = new System.Drawing.Point(6, 57);
            this._Reset_T1.Name = "_Reset_T1";
            this._Reset_T1.Size = new System.Drawing.Size(88, 20);
            this._Reset_T1.TabIndex = 0;
            this._Reset_T1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Reset_T1.Leave += new System.EventHandler(this.Text_Changed);
            this._Reset_T1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_Key_Down);
            // 
            // _PhaseResetByMemory
            // 
            this._PhaseResetByMemory.AutoSize = true;
            this._PhaseResetByMemory.Location = new System.Drawing.Point(6, 19);
            this._PhaseResetByMemory.Name = "_PhaseResetByMemory";
            this._PhaseResetByMemory.Size = new System.Drawing.Size(135, 17);
            this._PhaseResetByMemory.TabIndex = 0;
            this._PhaseResetByMemory.Text = "Phase reset by memory";
            this._PhaseResetByMemory.UseVisualStyleBackColor = true;
            this._PhaseResetByMemory.CheckedChanged += new System.EventHandler(this.PhaseResetByMemory);
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(156, 40);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(61, 14);
            this.label51.TabIndex = 3;
            this.label51.Text = "RESET_T3";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(95, 40);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(60, 14);
            this.label50.TabIndex = 2;
            this.label50.Text = "RESET_T2";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(36, 40);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(59, 14);
            this.label49.TabIndex = 1;
            this.label49.Text = "RESET_T1";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _gb_MainParameter
            // 
            this._gb_MainParameter.Controls.Add(this._SWEEP);
            this._gb_MainParameter.Controls.Add(this._Marker2_Enabled);
            this._gb_MainParameter.Controls.Add(this._Marker2_Polarity);
            this._gb_MainParameter.Controls.Add(this._Marker2_Start);
            this._gb_MainParameter.Controls.Add(this._Marker2_Width);
            this._gb_MainParameter.Controls.Add(this.label136);
            this._gb_MainParameter.Controls.Add(this.label135);
            this._gb_MainParameter.Controls.Add(this.label32);
            this._gb_MainParameter.Controls.Add(this.label31);
            this._gb_MainParameter.Controls.Add(this.label27);
            this._gb_MainParameter.Controls.Add(this.tb_DataLength);
            this._gb_MainParameter.Controls.Add(this.label28);
            this._gb_MainParameter.Controls.Add(this.label1);
            this._gb_MainParameter.Controls.Add(this.tb_Delay);
            this._gb_MainParameter.Controls.Add(this.label29);
            this._gb_MainParameter.Controls.Add(this.tb_WaveformCode);
            this._gb_MainParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gb_MainParameter.ForeColor = System.Drawing.Color.Black;
            this._gb_MainParameter.Location = new System.Drawing.Point(8, 49);
            this._gb_MainParameter.Name = "_gb_MainParameter";
            this._gb_MainParameter.Size = new System.Drawing.Size(223, 151);
            this._gb_MainParameter.TabIndex = 27;
            this._gb_MainParameter.TabStop = false;
            this._gb_MainParameter.Text = "Main Parameter";
            // 
            // _SWEEP
            // 
            this._SWEEP.AcceptsReturn = true;
            this._SWEEP.BackColor = System.Drawing.Color.AntiqueWhite;
            this._SWEEP.Location = new System.Drawing.Point(114, 85);
            this._SWEEP.Name = "_SWEEP";
            this._SWEEP.Size = new System.Drawing.Size(95, 20);
            this._SWEEP.TabIndex = 3;
            this._SWEEP.Text = "0";
            this._SWEEP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._SWEEP.DoubleClick += new System.EventHandler(this.DataLengthAuto);
            this._SWEEP.Leave += new System.EventHandler(this.SweepChanged);
            this._SWEEP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SweepChanged_KeyDown);
            // 
            // _Marker2_Enabled
            // 
            this._Marker2_Enabled.AutoSize = true;
            this._Marker2_Enabled.Location = new System.Drawing.Point(192, 131);
            this._Marker2_Enabled.Name = "_Marker2_Enabled";
            this._Marker2_Enabled.Size = new System.Drawing.Size(15, 14);
            this._Marker2_Enabled.TabIndex = 16;
            this._Marker2_Enabled.UseVisualStyleBackColor = true;
            this._Marker2_Enabled.Click += new System.EventHandler(this.Marker_Enabled_Changed);
            // 
            // _Marker2_Polarity
            // 
            this._Marker2_Polarity.AutoSize = true;
            this._Marker2_Polarity.Location = new System.Drawing.Point(168, 131);
            this._Marker2_Polarity.Name = "_Marker2_Polarity";
            this._Marker2_Polarity.Size = new System.Drawing.Size(15, 14);
            this._Marker2_Polarity.TabIndex = 15;
            this._Marker2_Polarity.UseVisualStyleBackColor = true;
            this._Marker2_Polarity.Click += new System.EventHandler(this.Marker_Polarity_Changed);
            // 
            // _Marker2_Start
            // 
            this._Marker2_Start.BackColor = System.Drawing.Color.Bisque;
            this._Marker2_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker2_Start.Location = new System.Drawing.Point(21, 124);
            this._Marker2_Start.Name = "_Marker2_Start";
            this._Marker2_Start.Size = new System.Drawing.Size(83, 20);
            this._Marker2_Start.TabIndex = 4;
            this._Marker2_Start.Text = "0";
            this._Marker2_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker2_Start.Leave += new System.EventHandler(this.Marker_Start_Changed);
            this._Marker2_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Start_KeyDown);
            // 
            // _Marker2_Width
            // 
            this._Marker2_Width.BackColor = System.Drawing.Color.Bisque;
            this._Marker2_Width.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Marker2_Width.Location = new System.Drawing.Point(110, 124);
            this._Marker2_Width.Name = "_Marker2_Width";
            this._Marker2_Width.Size = new System.Drawing.Size(48, 20);
            this._Marker2_Width.TabIndex = 5;
            this._Marker2_Width.Text = "8";
            this._Marker2_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._Marker2_Width.Leave += new System.EventHandler(this.Marker_Width_Changed);
            this._Marker2_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_Width_KeyDown);
            // 
            // label136
            // 
            this.label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label136.Location = new System.Drawing.Point(194, 103);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(15, 25);
            this.label136.TabIndex = 4;
            this.label136.Text = "E";
            this.label136.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label135
            // 
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label135.Location = new System.Drawing.Point(168, 103);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(15, 25);
            this.label135.TabIndex = 4;
            this.label135.Text = "P";
            this.label135.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(115, 103);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(43, 25);
            this.label32.TabIndex = 4;
            this.label32.Text = "Width";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(17, 104);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(86, 25);
            this.label31.TabIndex = 4;
            this.label31.Text = "Marker Position";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(16, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 19);
            this.label27.TabIndex = 4;
            this.label27.Text = "Waveform Code";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_DataLength
            // 
            this.tb_DataLength.AcceptsReturn = true;
            this.tb_DataLength.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_DataLength.Location = new System.Drawing.Point(114, 62);
            this.tb_DataLength.Name = "tb_DataLength";
            this.tb_DataLength.Size = new System.Drawing.Size(95, 20);
            this.tb_DataLength.TabIndex = 2;
            this.tb_DataLength.Text = "0";
            this.tb_DataLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_DataLength.DoubleClick += new System.EventHandler(this.DataLengthAuto);
            this.tb_DataLength.Leave += new System.EventHandler(this.DataLengthChanged);
            this.tb_DataLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataLengthChanged_KeyDown);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(70, 40);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(34, 17);
            this.label28.TabIndex = 4;
            this.label28.Text = "Delay";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Sweep (ns)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Delay
            // 
            this.tb_Delay.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_Delay.Location = new System.Drawing.Point(114, 40);
            this.tb_Delay.Name = "tb_Delay";
            this.tb_Delay.Size = new System.Drawing.Size(95, 20);
            this.tb_Delay.TabIndex = 1;
            this.tb_Delay.Text = "0";
            this.tb_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_Delay.Leave += new System.EventHandler(this.DelayChanged);
            this.tb_Delay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DelayChanged_KeyDown);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(38, 63);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(66, 16);
            this.label29.TabIndex = 4;
            this.label29.Text = "Data Length";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_WaveformCode
            // 
            this.tb_WaveformCode.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_WaveformCode.Location = new System.Drawing.Point(114, 18);
            this.tb_WaveformCode.Name = "tb_WaveformCode";
            this.tb_WaveformCode.Size = new System.Drawing.Size(95, 20);
            this.tb_WaveformCode.TabIndex = 0;
            this.tb_WaveformCode.Text = "1";
            this.tb_WaveformCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_WaveformCode.Leave += new System.EventHandler(this.WaveformCodeChanged);
            this.tb_WaveformCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaveformCodeChanged_KeyDown);
            // 
            // _gb_LinearChirp
            // 
            this._gb_LinearChirp.Controls.Add(this.tb_ChirpStepFreq);
            this._gb_LinearChirp.Controls.Add(this.tb_ChirpStepCode);
            this._gb_LinearChirp.Controls.Add(this.tb_ChirpStopFreq);
            this._gb_LinearChirp.Controls.Add(this.tb_ChirpStopCode);
            this._gb_LinearChirp.Controls.Add(this.tb_ChirpStartFreq);
            this._gb_LinearChirp.Controls.Add(this.tb_ChirpStartCode);
            this._gb_LinearChirp.Controls.Add(this.label21);
            this._gb_LinearChirp.Controls.Add(this.label23);
            this._gb_LinearChirp.Controls.Add(this.label20);
            this._gb_LinearChirp.Controls.Add(this.label22);
            this._gb_LinearChirp.Controls.Add(this.label11);
            this._gb_LinearChirp.ForeColor = System.Drawing.Color.Black;
            this._gb_LinearChirp.Location = new System.Drawing.Point(8, 206);
            this._gb_LinearChirp.Name = "_gb_LinearChirp";
            this._gb_LinearChirp.Size = new System.Drawing.Size(223, 102);
            this._gb_LinearChirp.TabIndex = 28;
            this._gb_LinearChirp.TabStop = false;
            this._gb_LinearChirp.Text = "Linear Chirp";
            // 
            // tb_ChirpStepFreq
            // 
            this.tb_ChirpStepFreq.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_ChirpStepFreq.Location = new System.Drawing.Point(115, 78);
            this.tb_ChirpStepFreq.Name = "tb_ChirpStepFreq";
            this.tb_ChirpStepFreq.Size = new System.Drawing.Size(95, 20);
            this.tb_ChirpStepFreq.TabIndex = 5;
            this.tb_ChirpStepFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_ChirpStepFreq.Leave += new System.EventHandler(this.StepFreqChanged);
            this.tb_ChirpStepFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StepFreqChanged_KeyDown);
            // 
            // tb_ChirpStepCode
            // 
            this.tb_ChirpStepCode.BackColor = System.Drawing.Color.Wheat;
            this.tb_ChirpStepCode.Location = new System.Drawing.Point(46, 78);
            this.tb_ChirpStepCode.Name = "tb_ChirpStepCode";
            this.tb_ChirpStepCode.Size = new System.Drawing.Size(66, 20);
            this.tb_ChirpStepCode.TabIndex = 4;
            this.tb_ChirpStepCode.Text = "1000000";
            this.tb_ChirpStepCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_ChirpStepCode.DoubleClick += new System.EventHandler(this.StepFreqCodeAuto);
            this.tb_ChirpStepCode.Leave += new System.EventHandler(this.StepFreqCodeChanged);
            this.tb_ChirpStepCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StepFreqCodeChanged_KeyDown);
            // 
            // tb_ChirpStopFreq
            // 
            this.tb_ChirpStopFreq.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_ChirpStopFreq.Location = new System.Drawing.Point(115, 56);
            this.tb_ChirpStopFreq.Name = "tb_ChirpStopFreq";
            this.tb_ChirpStopFreq.Size = new System.Drawing.Size(95, 20);
            this.tb_ChirpStopFreq.TabIndex = 3;
            this.tb_ChirpStopFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_ChirpStopFreq.Leave += new System.EventHandler(this.StopFreqChanged);
            this.tb_ChirpStopFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StopFreqChanged_KeyDown);
            // 
            // tb_ChirpStopCode
            // 
            this.tb_ChirpStopCode.BackColor = System.Drawing.Color.Wheat;
            this.tb_ChirpStopCode.Location = new System.Drawing.Point(46, 56);
            this.tb_ChirpStopCode.Name = "tb_ChirpStopCode";
            this.tb_ChirpStopCode.Size = new System.Drawing.Size(66, 20);
            this.tb_ChirpStopCode.TabIndex = 2;
            this.tb_ChirpStopCode.Text = "10000000";
            this.tb_ChirpStopCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_ChirpStopCode.Leave += new System.EventHandler(this.StopFreqCodeChanged);
            this.tb_ChirpStopCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StopFreqCodeChanged_KeyDown);
            // 
            // tb_ChirpStartFreq
            // 
            this.tb_ChirpStartFreq.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tb_ChirpStartFreq.Location = new System.Drawing.Point(115, 34);
            this.tb_ChirpStartFreq.Name = "tb_ChirpStartFreq";
            this.tb_ChirpStartFreq.Size = new System.Drawing.Size(95, 20);
            this.tb_ChirpStartFreq.TabIndex = 1;
            this.tb_ChirpStartFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_ChirpStartFreq.Leave += new System.EventHandler(this.StartFreqChanged);
            this.tb_ChirpStartFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StartFreqChanged_KeyDown);
            // 
            // tb_ChirpStartCode
            // 
            this.tb_ChirpStartCode.BackColor = System.Drawing.Color.Wheat;
            this.tb_ChirpStartCode.Location = new System.Drawing.Point(46, 34);
            this.tb_ChirpStartCode.Name = "tb_ChirpStartCode";
            this.tb_ChirpStartCode.Size = new System.Drawing.Size(66, 20);
            this.tb_ChirpStartCode.TabIndex = 0;
            this.tb_ChirpStartCode.Text = "1000000";
            this.tb_ChirpStartCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_ChirpStartCode.Leave += new System.EventHandler(this.StartFreqCodeChanged);
            this.tb_ChirpStartCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StartFreqCodeChanged_KeyDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 81);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Step";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(121, 12);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 20);
            this.label23.TabIndex = 4;
            this.label23.Text = "Frequency(Hz)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "Stop";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(5, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(115, 26);
            this.label22.TabIndex = 4;
            this.label22.Text = "Frequency Word (Hex)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Start";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(41, -19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(145, 17);
            this.label26.TabIndex = 30;
            this.label26.Text = "Chirping Waveform";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _cmb_Waveform_File
            // 
            this._cmb_Waveform_File.BackColor = System.Drawing.Color.Black;
            this._cmb_Waveform_File.DropDownHeight = 100;
            this._cmb_Waveform_File.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb_Waveform_File.DropDownWidth = 167;
            this._cmb_Waveform_File.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._cmb_Waveform_File.IntegralHeight = false;
            this._cmb_Waveform_File.Items.AddRange(new object[] {
            "Linear Chirp",
            "Triangle Chirp",
            "Exponetial Chirp",
            "Single Frequency",
            "User Defined Data"});
            this._cmb_Waveform_File.Location = new System.Drawing.Point(8, 24);
            this._cmb_Waveform_File.Name = "_cmb_Waveform_File";
            this._cmb_Waveform_File.Size = new System.Drawing.Size(223, 21);
            this._cmb_Waveform_File.TabIndex = 0;
            this._cmb_Waveform_File.SelectedIndexChanged += new System.EventHandler(this.SelectChirpingWaveform);
            this._cmb_Waveform_File.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_WaveformKey);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // user_page_control
            // 
            this.user_page_control.Location = new System.Drawing.Point(230, 281);
            this.user_page_control.Name = "user_page_control";
            this.user_page_control.Size = new System.Drawing.Size(157, 132);
            this.user_page_control.TabIndex = 38;
            // 
            // Waveform_DSM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Download);
            this.Controls.Add(this._gb_PhaseReset);
            this.Controls.Add(this._gb_MainParameter);
            this.Controls.Add(this._gb_LinearChirp);
            this.Controls.Add(this.label26);
            this.Controls.Add(this._cmb_Waveform_File);
            this.Name = "Waveform_DSM";
            this.Size = new System.Drawing.Size(392, 452);
            this._gb_PhaseReset.ResumeLayout(false);
            this._gb_PhaseReset.PerformLayout();
            this._gb_MainParameter.ResumeLayout(false);
            this._gb_MainParameter.PerformLayout();
            this._gb_LinearChirp.ResumeLayout(false);
            this._gb_LinearChirp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _Download;
        private System.Windows.Forms.GroupBox _gb_PhaseReset;
        private System.Windows.Forms.TextBox _Reset_T3;
        private System.Windows.Forms.TextBox _Reset_T2;
        private System.Windows.Forms.TextBox _Reset_T1;
        private System.Windows.Forms.CheckBox _PhaseResetByMemory;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox _gb_MainParameter;
        private System.Windows.Forms.CheckBox _Marker2_Enabled;
        private System.Windows.Forms.CheckBox _Marker2_Polarity;
        private System.Windows.Forms.TextBox _Marker2_Start;
        private System.Windows.Forms.TextBox _Marker2_Width;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb_DataLength;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb_Delay;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tb_WaveformCode;
        private System.Windows.Forms.GroupBox _gb_LinearChirp;
        private System.Windows.Forms.TextBox tb_ChirpStepFreq;
        private System.Windows.Forms.TextBox tb_ChirpStepCode;
        private System.Windows.Forms.TextBox tb_ChirpStopFreq;
        private System.Windows.Forms.TextBox tb_ChirpStopCode;
        private System.Windows.Forms.TextBox tb_ChirpStartFreq;
        private System.Windows.Forms.TextBox tb_ChirpStartCode;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox _cmb_Waveform_File;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox _SWEEP;
        private System.Windows.Forms.Label label1;

    }
}
