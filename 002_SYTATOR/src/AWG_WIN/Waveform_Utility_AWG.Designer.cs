namespace AWG_WIN
{
    partial class Waveform_Utility_AWG
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._FileName = new System.Windows.Forms.TextBox();
            this._WaveformName = new System.Windows.Forms.TextBox();
            this._Code = new System.Windows.Forms.TextBox();
            this._DataLength = new System.Windows.Forms.TextBox();
            this._Delay = new System.Windows.Forms.TextBox();
            this._MemoryDepth = new System.Windows.Forms.TextBox();
            this._Marker1_Start = new System.Windows.Forms.TextBox();
            this._Marker1_Width = new System.Windows.Forms.TextBox();
            this._Marker2_Start = new System.Windows.Forms.TextBox();
            this._Marker2_Width = new System.Windows.Forms.TextBox();
            this._Marker3_Start = new System.Windows.Forms.TextBox();
            this._Marker3_Width = new System.Windows.Forms.TextBox();
            this._Marker1_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker1_Polarity = new System.Windows.Forms.CheckBox();
            this._Marker2_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker2_Polarity = new System.Windows.Forms.CheckBox();
            this._Marker3_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker3_Polarity = new System.Windows.Forms.CheckBox();
            this.WF = new WF_Parameter();
            this._OK = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Name";
            // 
            // _FileName
            // 
            this._FileName.Location = new System.Drawing.Point(110, 12);
            this._FileName.Name = "_FileName";
            this._FileName.Size = new System.Drawing.Size(200, 20);
            this._FileName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Waveform Name";
            // 
            // _WaveformName
            // 
            this._WaveformName.Location = new System.Drawing.Point(110, 38);
            this._WaveformName.Name = "_WaveformName";
            this._WaveformName.Size = new System.Drawing.Size(200, 20);
            this._WaveformName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Waveform Code";
            // 
            // _Code
            // 
            this._Code.Location = new System.Drawing.Point(110, 64);
            this._Code.Name = "_Code";
            this._Code.Size = new System.Drawing.Size(120, 20);
            this._Code.TabIndex = 5;
            this._Code.Tag = "dec";
            this._Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Data Length";
            // 
            // _DataLength
            // 
            this._DataLength.Location = new System.Drawing.Point(110, 90);
            this._DataLength.Name = "_DataLength";
            this._DataLength.Size = new System.Drawing.Size(120, 20);
            this._DataLength.TabIndex = 7;
            this._DataLength.Tag = "hex32";
            this._DataLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Delay";
            // 
            // _Delay
            // 
            this._Delay.Location = new System.Drawing.Point(110, 116);
            this._Delay.Name = "_Delay";
            this._Delay.Size = new System.Drawing.Size(120, 20);
            this._Delay.TabIndex = 9;
            this._Delay.Tag = "hex32";
            this._Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Memory Depth";
            // 
            // _MemoryDepth
            // 
            this._MemoryDepth.Location = new System.Drawing.Point(110, 142);
            this._MemoryDepth.Name = "_MemoryDepth";
            this._MemoryDepth.Size = new System.Drawing.Size(120, 20);
            this._MemoryDepth.TabIndex = 11;
            this._MemoryDepth.Tag = "hex32";
            this._MemoryDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Marker 1";
            // 
            // _Marker1_Start
            // 
            this._Marker1_Start.Location = new System.Drawing.Point(110, 168);
            this._Marker1_Start.Name = "_Marker1_Start";
            this._Marker1_Start.Size = new System.Drawing.Size(60, 20);
            this._Marker1_Start.TabIndex = 13;
            this._Marker1_Start.Tag = "hex32";
            this._Marker1_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker1_Width
            // 
            this._Marker1_Width.Location = new System.Drawing.Point(175, 168);
            this._Marker1_Width.Name = "_Marker1_Width";
            this._Marker1_Width.Size = new System.Drawing.Size(60, 20);
            this._Marker1_Width.TabIndex = 14;
            this._Marker1_Width.Tag = "hex32";
            this._Marker1_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker1_Enabled
            // 
            this._Marker1_Enabled.AutoSize = true;
            this._Marker1_Enabled.Location = new System.Drawing.Point(245, 170);
            this._Marker1_Enabled.Name = "_Marker1_Enabled";
            this._Marker1_Enabled.Size = new System.Drawing.Size(65, 17);
            this._Marker1_Enabled.TabIndex = 15;
            this._Marker1_Enabled.Text = "Enabled";
            this._Marker1_Enabled.UseVisualStyleBackColor = true;
            // 
            // _Marker1_Polarity
            // 
            this._Marker1_Polarity.AutoSize = true;
            this._Marker1_Polarity.Location = new System.Drawing.Point(320, 170);
            this._Marker1_Polarity.Name = "_Marker1_Polarity";
            this._Marker1_Polarity.Size = new System.Drawing.Size(65, 17);
            this._Marker1_Polarity.TabIndex = 16;
            this._Marker1_Polarity.Text = "Polarity";
            this._Marker1_Polarity.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Marker 2";
            // 
            // _Marker2_Start
            // 
            this._Marker2_Start.Location = new System.Drawing.Point(110, 194);
            this._Marker2_Start.Name = "_Marker2_Start";
            this._Marker2_Start.Size = new System.Drawing.Size(60, 20);
            this._Marker2_Start.TabIndex = 18;
            this._Marker2_Start.Tag = "hex32";
            this._Marker2_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker2_Width
            // 
            this._Marker2_Width.Location = new System.Drawing.Point(175, 194);
            this._Marker2_Width.Name = "_Marker2_Width";
            this._Marker2_Width.Size = new System.Drawing.Size(60, 20);
            this._Marker2_Width.TabIndex = 19;
            this._Marker2_Width.Tag = "hex32";
            this._Marker2_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker2_Enabled
            // 
            this._Marker2_Enabled.AutoSize = true;
            this._Marker2_Enabled.Location = new System.Drawing.Point(245, 196);
            this._Marker2_Enabled.Name = "_Marker2_Enabled";
            this._Marker2_Enabled.Size = new System.Drawing.Size(65, 17);
            this._Marker2_Enabled.TabIndex = 20;
            this._Marker2_Enabled.Text = "Enabled";
            this._Marker2_Enabled.UseVisualStyleBackColor = true;
            // 
            // _Marker2_Polarity
            // 
            this._Marker2_Polarity.AutoSize = true;
            this._Marker2_Polarity.Location = new System.Drawing.Point(320, 196);
            this._Marker2_Polarity.Name = "_Marker2_Polarity";
            this._Marker2_Polarity.Size = new System.Drawing.Size(65, 17);
            this._Marker2_Polarity.TabIndex = 21;
            this._Marker2_Polarity.Text = "Polarity";
            this._Marker2_Polarity.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Marker 3";
            // 
            // _Marker3_Start
            // 
            this._Marker3_Start.Location = new System.Drawing.Point(110, 220);
            this._Marker3_Start.Name = "_Marker3_Start";
            this._Marker3_Start.Size = new System.Drawing.Size(60, 20);
            this._Marker3_Start.TabIndex = 23;
            this._Marker3_Start.Tag = "hex32";
            this._Marker3_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker3_Width
            // 
            this._Marker3_Width.Location = new System.Drawing.Point(175, 220);
            this._Marker3_Width.Name = "_Marker3_Width";
            this._Marker3_Width.Size = new System.Drawing.Size(60, 20);
            this._Marker3_Width.TabIndex = 24;
            this._Marker3_Width.Tag = "hex32";
            this._Marker3_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker3_Enabled
            // 
            this._Marker3_Enabled.AutoSize = true;
            this._Marker3_Enabled.Location = new System.Drawing.Point(245, 222);
            this._Marker3_Enabled.Name = "_Marker3_Enabled";
            this._Marker3_Enabled.Size = new System.Drawing.Size(65, 17);
            this._Marker3_Enabled.TabIndex = 25;
            this._Marker3_Enabled.Text = "Enabled";
            this._Marker3_Enabled.UseVisualStyleBackColor = true;
            // 
            // _Marker3_Polarity
            // 
            this._Marker3_Polarity.AutoSize = true;
            this._Marker3_Polarity.Location = new System.Drawing.Point(320, 222);
            this._Marker3_Polarity.Name = "_Marker3_Polarity";
            this._Marker3_Polarity.Size = new System.Drawing.Size(65, 17);
            this._Marker3_Polarity.TabIndex = 26;
            this._Marker3_Polarity.Text = "Polarity";
            this._Marker3_Polarity.UseVisualStyleBackColor = true;
            // 
            // WF
            // 
            this.WF.Location = new System.Drawing.Point(400, 12);
            this.WF.Name = "WF";
            this.WF.Size = new System.Drawing.Size(229, 331);
            this.WF.TabIndex = 27;
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(468, 358);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(75, 23);
            this._OK.TabIndex = 28;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            this._OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(550, 358);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(75, 23);
            this._Cancel.TabIndex = 29;
            this._Cancel.Text = "Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // Waveform_Utility_AWG
            // 
            this.AcceptButton = this._OK;
            this.CancelButton = this._Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 392);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._FileName);
            this.Controls.Add(this._WaveformName);
            this.Controls.Add(this._Code);
            this.Controls.Add(this._DataLength);
            this.Controls.Add(this._Delay);
            this.Controls.Add(this._MemoryDepth);
            this.Controls.Add(this._Marker1_Start);
            this.Controls.Add(this._Marker1_Width);
            this.Controls.Add(this._Marker2_Start);
            this.Controls.Add(this._Marker2_Width);
            this.Controls.Add(this._Marker3_Start);
            this.Controls.Add(this._Marker3_Width);
            this.Controls.Add(this._Marker1_Enabled);
            this.Controls.Add(this._Marker1_Polarity);
            this.Controls.Add(this._Marker2_Enabled);
            this.Controls.Add(this._Marker2_Polarity);
            this.Controls.Add(this._Marker3_Enabled);
            this.Controls.Add(this._Marker3_Polarity);
            this.Controls.Add(this.WF);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Waveform_Utility_AWG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Waveform As";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox _FileName;
        private System.Windows.Forms.TextBox _WaveformName;
        private System.Windows.Forms.TextBox _Code;
        private System.Windows.Forms.TextBox _DataLength;
        private System.Windows.Forms.TextBox _Delay;
        private System.Windows.Forms.TextBox _MemoryDepth;
        private System.Windows.Forms.TextBox _Marker1_Start;
        private System.Windows.Forms.TextBox _Marker1_Width;
        private System.Windows.Forms.TextBox _Marker2_Start;
        private System.Windows.Forms.TextBox _Marker2_Width;
        private System.Windows.Forms.TextBox _Marker3_Start;
        private System.Windows.Forms.TextBox _Marker3_Width;
        private System.Windows.Forms.CheckBox _Marker1_Enabled;
        private System.Windows.Forms.CheckBox _Marker1_Polarity;
        private System.Windows.Forms.CheckBox _Marker2_Enabled;
        private System.Windows.Forms.CheckBox _Marker2_Polarity;
        private System.Windows.Forms.CheckBox _Marker3_Enabled;
        private System.Windows.Forms.CheckBox _Marker3_Polarity;
        public WF_Parameter WF;
        private System.Windows.Forms.Button _OK;
        private System.Windows.Forms.Button _Cancel;
    }
}
