namespace AWG_WIN
{
    partial class ISINC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._F_isinc = new System.Windows.Forms.TextBox();
            this._Filter_isinc_on = new System.Windows.Forms.CheckBox();
            this._Full_Scale = new System.Windows.Forms.TextBox();
            this._ISINC = new System.Windows.Forms.GroupBox();
            this.xxx = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._G_isinc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._Scaling_Factor = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._Rectangular = new System.Windows.Forms.RadioButton();
            this._Hamming = new System.Windows.Forms.RadioButton();
            this._Hanning = new System.Windows.Forms.RadioButton();
            this._Blackman = new System.Windows.Forms.RadioButton();
            this._TDT = new System.Windows.Forms.GroupBox();
            this._TDT_Enable = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._TDT_Start = new System.Windows.Forms.TextBox();
            this._TDT_Width = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._ISINC.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._TDT.SuspendLayout();
            this.SuspendLayout();
            // 
            // _F_isinc
            // 
            this._F_isinc.Location = new System.Drawing.Point(98, 53);
            this._F_isinc.Name = "_F_isinc";
            this._F_isinc.Size = new System.Drawing.Size(100, 20);
            this._F_isinc.TabIndex = 1;
            this._F_isinc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
            this._F_isinc.Leave += new System.EventHandler(this.Text_Changed);
            // 
            // _Filter_isinc_on
            // 
            this._Filter_isinc_on.AutoSize = true;
            this._Filter_isinc_on.Location = new System.Drawing.Point(19, 28);
            this._Filter_isinc_on.Name = "_Filter_isinc_on";
            this._Filter_isinc_on.Size = new System.Drawing.Size(59, 17);
            this._Filter_isinc_on.TabIndex = 0;
            this._Filter_isinc_on.Text = "Enable";
            this._Filter_isinc_on.UseVisualStyleBackColor = true;
            this._Filter_isinc_on.CheckedChanged += new System.EventHandler(this.Filter_isinc_on);
            // 
            // _Full_Scale
            // 
            this._Full_Scale.Location = new System.Drawing.Point(120, 17);
            this._Full_Scale.Name = "_Full_Scale";
            this._Full_Scale.Size = new System.Drawing.Size(74, 20);
            this._Full_Scale.TabIndex = 0;
            this._Full_Scale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
            this._Full_Scale.Leave += new System.EventHandler(this.Text_Changed);
            // 
            // _ISINC
            // 
            this._ISINC.Controls.Add(this.xxx);
            this._ISINC.Controls.Add(this.label1);
            this._ISINC.Controls.Add(this._Filter_isinc_on);
            this._ISINC.Controls.Add(this._G_isinc);
            this._ISINC.Controls.Add(this._F_isinc);
            this._ISINC.Location = new System.Drawing.Point(27, 83);
            this._ISINC.Name = "_ISINC";
            this._ISINC.Size = new System.Drawing.Size(218, 114);
            this._ISINC.TabIndex = 2;
            this._ISINC.TabStop = false;
            this._ISINC.Text = "Inverse SINC Filter Parameters";
            // 
            // xxx
            // 
            this.xxx.AutoSize = true;
            this.xxx.Location = new System.Drawing.Point(16, 83);
            this.xxx.Name = "xxx";
            this.xxx.Size = new System.Drawing.Size(64, 13);
            this.xxx.TabIndex = 2;
            this.xxx.Text = "Amp. Factor";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Freq. Factor";
            // 
            // _G_isinc
            // 
            this._G_isinc.Location = new System.Drawing.Point(98, 79);
            this._G_isinc.Name = "_G_isinc";
            this._G_isinc.Size = new System.Drawing.Size(100, 20);
            this._G_isinc.TabIndex = 2;
            this._G_isinc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
            this._G_isinc.Leave += new System.EventHandler(this.Text_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Full Scale";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Scaling Factor";
            // 
            // _Scaling_Factor
            // 
            this._Scaling_Factor.Location = new System.Drawing.Point(120, 47);
            this._Scaling_Factor.Name = "_Scaling_Factor";
            this._Scaling_Factor.Size = new System.Drawing.Size(74, 20);
            this._Scaling_Factor.TabIndex = 1;
            this._Scaling_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
            this._Scaling_Factor.Leave += new System.EventHandler(this.Text_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "(bits)";
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(27, 446);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(218, 23);
            this._OK.TabIndex = 4;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._Rectangular);
            this.groupBox1.Controls.Add(this._Hamming);
            this.groupBox1.Controls.Add(this._Hanning);
            this.groupBox1.Controls.Add(this._Blackman);
            this.groupBox1.Location = new System.Drawing.Point(27, 203);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(218, 97);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Windowing";
            // 
            // _Rectangular
            // 
            this._Rectangular.AutoSize = true;
            this._Rectangular.Location = new System.Drawing.Point(117, 26);
            this._Rectangular.Name = "_Rectangular";
            this._Rectangular.Size = new System.Drawing.Size(83, 17);
            this._Rectangular.TabIndex = 0;
            this._Rectangular.TabStop = true;
            this._Rectangular.Text = "Rectangular";
            this._Rectangular.UseVisualStyleBackColor = true;
            this._Rectangular.CheckedChanged += new System.EventHandler(this._Window_Change);
            // 
            // _Hamming
            // 
            this._Hamming.AutoSize = true;
            this._Hamming.Location = new System.Drawing.Point(21, 71);
            this._Hamming.Name = "_Hamming";
            this._Hamming.Size = new System.Drawing.Size(69, 17);
            this._Hamming.TabIndex = 3;
            this._Hamming.TabStop = true;
            this._Hamming.Text = "Hamming";
            this._Hamming.UseVisualStyleBackColor = true;
            this._Hamming.CheckedChanged += new System.EventHandler(this._Window_Change);
            // 
            // _Hanning
            // 
            this._Hanning.AutoSize = true;
            this._Hanning.Location = new System.Drawing.Point(21, 49);
            this._Hanning.Name = "_Hanning";
            this._Hanning.Size = new System.Drawing.Size(65, 17);
            this._Hanning.TabIndex = 2;
            this._Hanning.TabStop = true;
            this._Hanning.Text = "Hanning";
            this._Hanning.UseVisualStyleBackColor = true;
            this._Hanning.CheckedChanged += new System.EventHandler(this._Window_Change);
            // 
            // _Blackman
            // 
            this._Blackman.AutoSize = true;
            this._Blackman.Location = new System.Drawing.Point(21, 26);
            this._Blackman.Name = "_Blackman";
            this._Blackman.Size = new System.Drawing.Size(72, 17);
            this._Blackman.TabIndex = 1;
            this._Blackman.TabStop = true;
            this._Blackman.Text = "Blackman";
            this._Blackman.UseVisualStyleBackColor = true;
            this._Blackman.CheckedChanged += new System.EventHandler(this._Window_Change);
            // 
            // _TDT
            // 
            this._TDT.Controls.Add(this._TDT_Enable);
            this._TDT.Controls.Add(this.label6);
            this._TDT.Controls.Add(this.label8);
            this._TDT.Controls.Add(this.label7);
            this._TDT.Controls.Add(this.label5);
            this._TDT.Controls.Add(this._TDT_Width);
            this._TDT.Controls.Add(this._TDT_Start);
            this._TDT.Location = new System.Drawing.Point(27, 307);
            this._TDT.Name = "_TDT";
            this._TDT.Size = new System.Drawing.Size(218, 121);
            this._TDT.TabIndex = 5;
            this._TDT.TabStop = false;
            this._TDT.Text = "Time Domain Truncation";
            // 
            // _TDT_Enable
            // 
            this._TDT_Enable.AutoSize = true;
            this._TDT_Enable.Location = new System.Drawing.Point(19, 23);
            this._TDT_Enable.Name = "_TDT_Enable";
            this._TDT_Enable.Size = new System.Drawing.Size(59, 17);
            this._TDT_Enable.TabIndex = 0;
            this._TDT_Enable.Text = "Enable";
            this._TDT_Enable.UseVisualStyleBackColor = true;
            this._TDT_Enable.CheckedChanged += new System.EventHandler(this._TDT_Enable_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Start";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Width";
            // 
            // _TDT_Start
            // 
            this._TDT_Start.Location = new System.Drawing.Point(80, 50);
            this._TDT_Start.Name = "_TDT_Start";
            this._TDT_Start.Size = new System.Drawing.Size(68, 20);
            this._TDT_Start.TabIndex = 1;
            this._TDT_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
            this._TDT_Start.Leave += new System.EventHandler(this.Text_Changed);
            // 
            // _TDT_Width
            // 
            this._TDT_Width.Location = new System.Drawing.Point(80, 76);
            this._TDT_Width.Name = "_TDT_Width";
            this._TDT_Width.Size = new System.Drawing.Size(68, 20);
            this._TDT_Width.TabIndex = 1;
            this._TDT_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
            this._TDT_Width.Leave += new System.EventHandler(this.Text_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(154, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "(Hex)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(154, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "(Hex)";
            // 
            // ISINC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 486);
            this.Controls.Add(this._TDT);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._ISINC);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._Scaling_Factor);
            this.Controls.Add(this._Full_Scale);
            this.Name = "ISINC";
            this.Text = "Scale and Filter";
            this._ISINC.ResumeLayout(false);
            this._ISINC.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._TDT.ResumeLayout(false);
            this._TDT.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _F_isinc;
        private System.Windows.Forms.CheckBox _Filter_isinc_on;
        private System.Windows.Forms.TextBox _Full_Scale;
        private System.Windows.Forms.GroupBox _ISINC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label xxx;
        private System.Windows.Forms.TextBox _G_isinc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _Scaling_Factor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton _Rectangular;
        private System.Windows.Forms.RadioButton _Hamming;
        private System.Windows.Forms.RadioButton _Hanning;
        private System.Windows.Forms.RadioButton _Blackman;
        private System.Windows.Forms.GroupBox _TDT;
        private System.Windows.Forms.CheckBox _TDT_Enable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _TDT_Width;
        private System.Windows.Forms.TextBox _TDT_Start;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
    }
}
