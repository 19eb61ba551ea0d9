namespace SYTATOR
{
    partial class Tab_Debug1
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._LA_OE = new System.Windows.Forms.CheckBox();
            this._LA_POL = new System.Windows.Forms.CheckBox();
            this._MUX_RST = new System.Windows.Forms.CheckBox();
            this._MUX_SEL = new System.Windows.Forms.TrackBar();
            this._MUX0_SEL = new System.Windows.Forms.TrackBar();
            this._MUX1_SEL = new System.Windows.Forms.TrackBar();
            this._MUX2_SEL = new System.Windows.Forms.TrackBar();
            this._MUX3_SEL = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._ASIC_CKRST = new System.Windows.Forms.CheckBox();
            this._LADCC = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._LADLY = new System.Windows.Forms.TextBox();
            this._Syncout = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._MUX_SEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX0_SEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX1_SEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX2_SEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX3_SEL)).BeginInit();
            this.SuspendLayout();
            // 
            // _LA_OE
            // 
            this._LA_OE.AutoSize = true;
            this._LA_OE.Location = new System.Drawing.Point(22, 113);
            this._LA_OE.Name = "_LA_OE";
            this._LA_OE.Size = new System.Drawing.Size(54, 17);
            this._LA_OE.TabIndex = 0;
            this._LA_OE.Text = "LAOE";
            this._LA_OE.UseVisualStyleBackColor = true;
            this._LA_OE.CheckedChanged += new System.EventHandler(this.LA_OE_CheckedChanged);
            // 
            // _LA_POL
            // 
            this._LA_POL.AutoSize = true;
            this._LA_POL.Location = new System.Drawing.Point(22, 130);
            this._LA_POL.Name = "_LA_POL";
            this._LA_POL.Size = new System.Drawing.Size(60, 17);
            this._LA_POL.TabIndex = 0;
            this._LA_POL.Text = "LAPOL";
            this._LA_POL.UseVisualStyleBackColor = true;
            this._LA_POL.CheckedChanged += new System.EventHandler(this.LA_POL_CheckedChanged);
            // 
            // _MUX_RST
            // 
            this._MUX_RST.AutoSize = true;
            this._MUX_RST.Location = new System.Drawing.Point(22, 96);
            this._MUX_RST.Name = "_MUX_RST";
            this._MUX_RST.Size = new System.Drawing.Size(72, 17);
            this._MUX_RST.TabIndex = 0;
            this._MUX_RST.Text = "MUXRST";
            this._MUX_RST.UseVisualStyleBackColor = true;
            this._MUX_RST.CheckedChanged += new System.EventHandler(this.MUX_RST_CheckedChanged);
            // 
            // _MUX_SEL
            // 
            this._MUX_SEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._MUX_SEL.LargeChange = 1;
            this._MUX_SEL.Location = new System.Drawing.Point(22, 23);
            this._MUX_SEL.Maximum = 3;
            this._MUX_SEL.Name = "_MUX_SEL";
            this._MUX_SEL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._MUX_SEL.Size = new System.Drawing.Size(42, 64);
            this._MUX_SEL.TabIndex = 12;
            this._MUX_SEL.Tag = "AddressMask";
            this._MUX_SEL.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._MUX_SEL.ValueChanged += new System.EventHandler(this.MUX_SEL_Changed);
            // 
            // _MUX0_SEL
            // 
            this._MUX0_SEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._MUX0_SEL.LargeChange = 1;
            this._MUX0_SEL.Location = new System.Drawing.Point(88, 23);
            this._MUX0_SEL.Maximum = 3;
            this._MUX0_SEL.Name = "_MUX0_SEL";
            this._MUX0_SEL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._MUX0_SEL.Size = new System.Drawing.Size(42, 64);
            this._MUX0_SEL.TabIndex = 12;
            this._MUX0_SEL.Tag = "AddressMask";
            this._MUX0_SEL.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._MUX0_SEL.ValueChanged += new System.EventHandler(this.MUX0_SEL_Changed);
            // 
            // _MUX1_SEL
            // 
            this._MUX1_SEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._MUX1_SEL.LargeChange = 1;
            this._MUX1_SEL.Location = new System.Drawing.Point(139, 23);
            this._MUX1_SEL.Maximum = 3;
            this._MUX1_SEL.Name = "_MUX1_SEL";
            this._MUX1_SEL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._MUX1_SEL.Size = new System.Drawing.Size(42, 64);
            this._MUX1_SEL.TabIndex = 12;
            this._MUX1_SEL.Tag = "AddressMask";
            this._MUX1_SEL.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._MUX1_SEL.ValueChanged += new System.EventHandler(this.MUX1_SEL_Changed);
            // 
            // _MUX2_SEL
            // 
            this._MUX2_SEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._MUX2_SEL.LargeChange = 1;
            this._MUX2_SEL.Location = new System.Drawing.Point(190, 23);
            this._MUX2_SEL.Maximum = 3;
            this._MUX2_SEL.Name = "_MUX2_SEL";
            this._MUX2_SEL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._MUX2_SEL.Size = new System.Drawing.Size(42, 64);
            this._MUX2_SEL.TabIndex = 12;
            this._MUX2_SEL.Tag = "AddressMask";
            this._MUX2_SEL.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._MUX2_SEL.ValueChanged += new System.EventHandler(this.MUX2_SEL_Changed);
            // 
            // _MUX3_SEL
            // 
            this._MUX3_SEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._MUX3_SEL.LargeChange = 1;
            this._MUX3_SEL.Location = new System.Drawing.Point(241, 23);
            this._MUX3_SEL.Maximum = 3;
            this._MUX3_SEL.Name = "_MUX3_SEL";
            this._MUX3_SEL.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._MUX3_SEL.Size = new System.Drawing.Size(42, 64);
            this._MUX3_SEL.TabIndex = 12;
            this._MUX3_SEL.Tag = "AddressMask";
            this._MUX3_SEL.TickStyle = System.Windows.Forms.TickStyle.Both;
            this._MUX3_SEL.ValueChanged += new System.EventHandler(this.MUX3_SEL_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "MUX SEL";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(85, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(181, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(238, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "3";
            // 
            // _ASIC_CKRST
            // 
            this._ASIC_CKRST.AutoSize = true;
            this._ASIC_CKRST.Location = new System.Drawing.Point(22, 153);
            this._ASIC_CKRST.Name = "_ASIC_CKRST";
            this._ASIC_CKRST.Size = new System.Drawing.Size(62, 17);
            this._ASIC_CKRST.TabIndex = 14;
            this._ASIC_CKRST.Text = "CKRST";
            this._ASIC_CKRST.UseVisualStyleBackColor = true;
            this._ASIC_CKRST.CheckedChanged += new System.EventHandler(this.CKRST_CheckedChanged);
            // 
            // _LADCC
            // 
            this._LADCC.Location = new System.Drawing.Point(345, 23);
            this._LADCC.Name = "_LADCC";
            this._LADCC.Size = new System.Drawing.Size(44, 20);
            this._LADCC.TabIndex = 15;
            this._LADCC.KeyDown += new System.Windows.Forms.KeyEventHandler(this._LADCC_KeyDown);
            this._LADCC.Leave += new System.EventHandler(this._LADCC_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(297, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "LADCC";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(297, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "LADLY";
            // 
            // _LADLY
            // 
            this._LADLY.Location = new System.Drawing.Point(345, 49);
            this._LADLY.Name = "_LADLY";
            this._LADLY.Size = new System.Drawing.Size(44, 20);
            this._LADLY.TabIndex = 15;
            this._LADLY.KeyDown += new System.Windows.Forms.KeyEventHandler(this._LADLY_KeyDown);
            // 
            // _Syncout
            // 
            this._Syncout.Location = new System.Drawing.Point(22, 176);
            this._Syncout.Name = "_Syncout";
            this._Syncout.Size = new System.Drawing.Size(367, 182);
            this._Syncout.TabIndex = 16;
            this._Syncout.TabStop = false;
            this._Syncout.Text = "SYNCOUT";
            // 
            // Tab_Debug1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Syncout);
            this.Controls.Add(this._LADLY);
            this.Controls.Add(this._LADCC);
            this.Controls.Add(this._ASIC_CKRST);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._MUX3_SEL);
            this.Controls.Add(this._MUX2_SEL);
            this.Controls.Add(this._MUX1_SEL);
            this.Controls.Add(this._MUX0_SEL);
            this.Controls.Add(this._MUX_SEL);
            this.Controls.Add(this._LA_OE);
            this.Controls.Add(this._MUX_RST);
            this.Controls.Add(this._LA_POL);
            this.Name = "Tab_Debug1";
            this.Size = new System.Drawing.Size(411, 558);
            ((System.ComponentModel.ISupportInitialize)(this._MUX_SEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX0_SEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX1_SEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX2_SEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MUX3_SEL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.CheckBox _LA_OE;
        public System.Windows.Forms.CheckBox _LA_POL;
        private System.Windows.Forms.CheckBox _MUX_RST;
        public System.Windows.Forms.TrackBar _MUX_SEL;
        public System.Windows.Forms.TrackBar _MUX0_SEL;
        public System.Windows.Forms.TrackBar _MUX1_SEL;
        public System.Windows.Forms.TrackBar _MUX2_SEL;
        public System.Windows.Forms.TrackBar _MUX3_SEL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox _ASIC_CKRST;
        public System.Windows.Forms.TextBox _LADCC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox _LADLY;
        private System.Windows.Forms.GroupBox _Syncout;
    }
}
