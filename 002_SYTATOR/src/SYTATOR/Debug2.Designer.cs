namespace SYTATOR
{
    partial class Debug2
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
            this._DACMask = new System.Windows.Forms.GroupBox();
            this._DacMaskEnabled = new System.Windows.Forms.CheckBox();
            this._DACMaskReset = new System.Windows.Forms.Button();
            this._RAMMask = new System.Windows.Forms.GroupBox();
            this._RAMMaskEnabled = new System.Windows.Forms.CheckBox();
            this._RAMMaskAll0 = new System.Windows.Forms.Button();
            this._RAMMaskAll1 = new System.Windows.Forms.Button();
            this._DACMask.SuspendLayout();
            this._RAMMask.SuspendLayout();
            this.SuspendLayout();
            // 
            // _DACMask
            // 
            this._DACMask.Controls.Add(this._DacMaskEnabled);
            this._DACMask.Controls.Add(this._DACMaskReset);
            this._DACMask.Location = new System.Drawing.Point(7, 5);
            this._DACMask.Name = "_DACMask";
            this._DACMask.Size = new System.Drawing.Size(393, 114);
            this._DACMask.TabIndex = 0;
            this._DACMask.TabStop = false;
            this._DACMask.Text = "DAC Mask";
            // 
            // _DacMaskEnabled
            // 
            this._DacMaskEnabled.AutoSize = true;
            this._DacMaskEnabled.Location = new System.Drawing.Point(15, 82);
            this._DacMaskEnabled.Name = "_DacMaskEnabled";
            this._DacMaskEnabled.Size = new System.Drawing.Size(65, 17);
            this._DacMaskEnabled.TabIndex = 1;
            this._DacMaskEnabled.Text = "Enabled";
            this._DacMaskEnabled.UseVisualStyleBackColor = true;
            this._DacMaskEnabled.CheckedChanged += new System.EventHandler(this.DACMaskChanged);
            // 
            // _DACMaskReset
            // 
            this._DACMaskReset.Location = new System.Drawing.Point(86, 76);
            this._DACMaskReset.Name = "_DACMaskReset";
            this._DACMaskReset.Size = new System.Drawing.Size(68, 27);
            this._DACMaskReset.TabIndex = 0;
            this._DACMaskReset.Text = "Reset";
            this._DACMaskReset.UseVisualStyleBackColor = true;
            this._DACMaskReset.Click += new System.EventHandler(this._DACMaskReset_Click);
            // 
            // _RAMMask
            // 
            this._RAMMask.Controls.Add(this._RAMMaskEnabled);
            this._RAMMask.Controls.Add(this._RAMMaskAll0);
            this._RAMMask.Controls.Add(this._RAMMaskAll1);
            this._RAMMask.Location = new System.Drawing.Point(7, 125);
            this._RAMMask.Name = "_RAMMask";
            this._RAMMask.Size = new System.Drawing.Size(393, 447);
            this._RAMMask.TabIndex = 1;
            this._RAMMask.TabStop = false;
            this._RAMMask.Text = "RAM Mask";
            // 
            // _RAMMaskEnabled
            // 
            this._RAMMaskEnabled.AutoSize = true;
            this._RAMMaskEnabled.Location = new System.Drawing.Point(15, 424);
            this._RAMMaskEnabled.Name = "_RAMMaskEnabled";
            this._RAMMaskEnabled.Size = new System.Drawing.Size(65, 17);
            this._RAMMaskEnabled.TabIndex = 1;
            this._RAMMaskEnabled.Text = "Enabled";
            this._RAMMaskEnabled.UseVisualStyleBackColor = true;
            this._RAMMaskEnabled.CheckedChanged += new System.EventHandler(this.RAMMaskChanged);
            // 
            // _RAMMaskAll0
            // 
            this._RAMMaskAll0.Location = new System.Drawing.Point(160, 418);
            this._RAMMaskAll0.Name = "_RAMMaskAll0";
            this._RAMMaskAll0.Size = new System.Drawing.Size(68, 23);
            this._RAMMaskAll0.TabIndex = 0;
            this._RAMMaskAll0.Text = "All 0";
            this._RAMMaskAll0.UseVisualStyleBackColor = true;
            this._RAMMaskAll0.Click += new System.EventHandler(this._RAMMaskAll0_Click);
            // 
            // _RAMMaskAll1
            // 
            this._RAMMaskAll1.Location = new System.Drawing.Point(86, 418);
            this._RAMMaskAll1.Name = "_RAMMaskAll1";
            this._RAMMaskAll1.Size = new System.Drawing.Size(68, 23);
            this._RAMMaskAll1.TabIndex = 0;
            this._RAMMaskAll1.Text = "All 1";
            this._RAMMaskAll1.UseVisualStyleBackColor = true;
            this._RAMMaskAll1.Click += new System.EventHandler(this._RAMMaskAll1_Click);
            // 
            // Debug2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._RAMMask);
            this.Controls.Add(this._DACMask);
            this.Name = "Debug2";
            this.Size = new System.Drawing.Size(412, 573);
            this._DACMask.ResumeLayout(false);
            this._DACMask.PerformLayout();
            this._RAMMask.ResumeLayout(false);
            this._RAMMask.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _DACMask;
        private System.Windows.Forms.CheckBox _DacMaskEnabled;
        private System.Windows.Forms.Button _DACMaskReset;
        private System.Windows.Forms.GroupBox _RAMMask;
        private System.Windows.Forms.CheckBox _RAMMaskEnabled;
        private System.Windows.Forms.Button _RAMMaskAll1;
        private System.Windows.Forms.Button _RAMMaskAll0;
    }
}
