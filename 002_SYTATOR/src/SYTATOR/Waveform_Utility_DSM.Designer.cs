namespace SYTATOR
{
    partial class Waveform_Utility_DSM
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
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this._FileName = new System.Windows.Forms.TextBox();
            this._WaveformName = new System.Windows.Forms.TextBox();
            this._Code = new System.Windows.Forms.TextBox();
            this._Chirp1 = new System.Windows.Forms.TextBox();
            this._Chirp2 = new System.Windows.Forms.TextBox();
            this._Chirp3 = new System.Windows.Forms.TextBox();
            this._Length = new System.Windows.Forms.TextBox();
            this._Delay = new System.Windows.Forms.TextBox();
            this._MemoryDepth = new System.Windows.Forms.TextBox();
            this._RESET_T1 = new System.Windows.Forms.TextBox();
            this._RESET_T2 = new System.Windows.Forms.TextBox();
            this._RESET_T3 = new System.Windows.Forms.TextBox();
            this._Marker2_Start = new System.Windows.Forms.TextBox();
            this._Marker2_Width = new System.Windows.Forms.TextBox();
            this._Marker2_Enabled = new System.Windows.Forms.CheckBox();
            this._Marker2_Polarity = new System.Windows.Forms.CheckBox();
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
            this.label4.Text = "Chirp 1";
            // 
            // _Chirp1
            // 
            this._Chirp1.Location = new System.Drawing.Point(110, 90);
            this._Chirp1.Name = "_Chirp1";
            this._Chirp1.Size = new System.Drawing.Size(120, 20);
            this._Chirp1.TabIndex = 7;
            this._Chirp1.Tag = "hex64";
            this._Chirp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Chirp 2";
            // 
            // _Chirp2
            // 
            this._Chirp2.Location = new System.Drawing.Point(110, 116);
            this._Chirp2.Name = "_Chirp2";
            this._Chirp2.Size = new System.Drawing.Size(120, 20);
            this._Chirp2.TabIndex = 9;
            this._Chirp2.Tag = "hex64";
            this._Chirp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Chirp 3";
            // 
            // _Chirp3
            // 
            this._Chirp3.Location = new System.Drawing.Point(110, 142);
            this._Chirp3.Name = "_Chirp3";
            this._Chirp3.Size = new System.Drawing.Size(120, 20);
            this._Chirp3.TabIndex = 11;
            this._Chirp3.Tag = "hex64";
            this._Chirp3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Data Length";
            // 
            // _Length
            // 
            this._Length.Location = new System.Drawing.Point(110, 168);
            this._Length.Name = "_Length";
            this._Length.Size = new System.Drawing.Size(120, 20);
            this._Length.TabIndex = 13;
            this._Length.Tag = "hex64";
            this._Length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Delay";
            // 
            // _Delay
            // 
            this._Delay.Location = new System.Drawing.Point(110, 194);
            this._Delay.Name = "_Delay";
            this._Delay.Size = new System.Drawing.Size(120, 20);
            this._Delay.TabIndex = 15;
            this._Delay.Tag = "hex64";
            this._Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Memory Depth";
            // 
            // _MemoryDepth
            // 
            this._MemoryDepth.Location = new System.Drawing.Point(110, 220);
            this._MemoryDepth.Name = "_MemoryDepth";
            this._MemoryDepth.Size = new System.Drawing.Size(120, 20);
            this._MemoryDepth.TabIndex = 17;
            this._MemoryDepth.Tag = "hex64";
            this._MemoryDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 249);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Reset T1";
            // 
            // _RESET_T1
            // 
            this._RESET_T1.Location = new System.Drawing.Point(110, 246);
            this._RESET_T1.Name = "_RESET_T1";
            this._RESET_T1.Size = new System.Drawing.Size(120, 20);
            this._RESET_T1.TabIndex = 19;
            this._RESET_T1.Tag = "hex32";
            this._RESET_T1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 275);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Reset T2";
            // 
            // _RESET_T2
            // 
            this._RESET_T2.Location = new System.Drawing.Point(110, 272);
            this._RESET_T2.Name = "_RESET_T2";
            this._RESET_T2.Size = new System.Drawing.Size(120, 20);
            this._RESET_T2.TabIndex = 21;
            this._RESET_T2.Tag = "hex32";
            this._RESET_T2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 301);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Reset T3";
            // 
            // _RESET_T3
            // 
            this._RESET_T3.Location = new System.Drawing.Point(110, 298);
            this._RESET_T3.Name = "_RESET_T3";
            this._RESET_T3.Size = new System.Drawing.Size(120, 20);
            this._RESET_T3.TabIndex = 23;
            this._RESET_T3.Tag = "hex32";
            this._RESET_T3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 327);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Marker 2";
            // 
            // _Marker2_Start
            // 
            this._Marker2_Start.Location = new System.Drawing.Point(110, 324);
            this._Marker2_Start.Name = "_Marker2_Start";
            this._Marker2_Start.Size = new System.Drawing.Size(60, 20);
            this._Marker2_Start.TabIndex = 25;
            this._Marker2_Start.Tag = "hex32";
            this._Marker2_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker2_Width
            // 
            this._Marker2_Width.Location = new System.Drawing.Point(175, 324);
            this._Marker2_Width.Name = "_Marker2_Width";
            this._Marker2_Width.Size = new System.Drawing.Size(60, 20);
            this._Marker2_Width.TabIndex = 26;
            this._Marker2_Width.Tag = "hex32";
            this._Marker2_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _Marker2_Enabled
            // 
            this._Marker2_Enabled.AutoSize = true;
            this._Marker2_Enabled.Location = new System.Drawing.Point(245, 326);
            this._Marker2_Enabled.Name = "_Marker2_Enabled";
            this._Marker2_Enabled.Size = new System.Drawing.Size(65, 17);
            this._Marker2_Enabled.TabIndex = 27;
            this._Marker2_Enabled.Text = "Enabled";
            this._Marker2_Enabled.UseVisualStyleBackColor = true;
            // 
            // _Marker2_Polarity
            // 
            this._Marker2_Polarity.AutoSize = true;
            this._Marker2_Polarity.Location = new System.Drawing.Point(320, 326);
            this._Marker2_Polarity.Name = "_Marker2_Polarity";
            this._Marker2_Polarity.Size = new System.Drawing.Size(65, 17);
            this._Marker2_Polarity.TabIndex = 28;
            this._Marker2_Polarity.Text = "Polarity";
            this._Marker2_Polarity.UseVisualStyleBackColor = true;
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(228, 358);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(75, 23);
            this._OK.TabIndex = 29;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            this._OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(310, 358);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(75, 23);
            this._Cancel.TabIndex = 30;
            this._Cancel.Text = "Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // Waveform_Utility_DSM
            // 
            this.AcceptButton = this._OK;
            this.CancelButton = this._Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 392);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this._FileName);
            this.Controls.Add(this._WaveformName);
            this.Controls.Add(this._Code);
            this.Controls.Add(this._Chirp1);
            this.Controls.Add(this._Chirp2);
            this.Controls.Add(this._Chirp3);
            this.Controls.Add(this._Length);
            this.Controls.Add(this._Delay);
            this.Controls.Add(this._MemoryDepth);
            this.Controls.Add(this._RESET_T1);
            this.Controls.Add(this._RESET_T2);
            this.Controls.Add(this._RESET_T3);
            this.Controls.Add(this._Marker2_Start);
            this.Controls.Add(this._Marker2_Width);
            this.Controls.Add(this._Marker2_Enabled);
            this.Controls.Add(this._Marker2_Polarity);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Waveform_Utility_DSM";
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
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox _FileName;
        private System.Windows.Forms.TextBox _WaveformName;
        private System.Windows.Forms.TextBox _Code;
        private System.Windows.Forms.TextBox _Chirp1;
        private System.Windows.Forms.TextBox _Chirp2;
        private System.Windows.Forms.TextBox _Chirp3;
        private System.Windows.Forms.TextBox _Length;
        private System.Windows.Forms.TextBox _Delay;
        private System.Windows.Forms.TextBox _MemoryDepth;
        private System.Windows.Forms.TextBox _RESET_T1;
        private System.Windows.Forms.TextBox _RESET_T2;
        private System.Windows.Forms.TextBox _RESET_T3;
        private System.Windows.Forms.TextBox _Marker2_Start;
        private System.Windows.Forms.TextBox _Marker2_Width;
        private System.Windows.Forms.CheckBox _Marker2_Enabled;
        private System.Windows.Forms.CheckBox _Marker2_Polarity;
        private System.Windows.Forms.Button _OK;
        private System.Windows.Forms.Button _Cancel;
    }
}
