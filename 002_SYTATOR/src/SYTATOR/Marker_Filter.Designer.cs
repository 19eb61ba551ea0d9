namespace SYTATOR
{
    partial class Marker_Filter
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
            _Marker_Filter_Enable = new System.Windows.Forms.CheckBox();
            _Marker_Filter_Count = new System.Windows.Forms.TextBox();
            _Marker_Filter_Repetition = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _Marker_Filter_Enable
            // 
            _Marker_Filter_Enable.AutoSize = true;
            _Marker_Filter_Enable.Location = new System.Drawing.Point(50, 43);
            _Marker_Filter_Enable.Name = "_Marker_Filter_Enable";
            _Marker_Filter_Enable.Size = new System.Drawing.Size(126, 17);
            _Marker_Filter_Enable.TabIndex = 0;
            _Marker_Filter_Enable.Text = "Marker Filter Enabled";
            _Marker_Filter_Enable.UseVisualStyleBackColor = true;
            _Marker_Filter_Enable.CheckedChanged += new System.EventHandler(_Marker_Filter_Enable_CheckedChanged);
            // 
            // _Marker_Filter_Count
            // 
            _Marker_Filter_Count.Location = new System.Drawing.Point(196, 82);
            _Marker_Filter_Count.Name = "_Marker_Filter_Count";
            _Marker_Filter_Count.Size = new System.Drawing.Size(86, 20);
            _Marker_Filter_Count.TabIndex = 1;
            _Marker_Filter_Count.KeyDown += new System.Windows.Forms.KeyEventHandler(_Marker_Filter_Count_KeyDown);
            _Marker_Filter_Count.Leave += new System.EventHandler(_Marker_Filter_Count_Leave);
            // 
            // _Marker_Filter_Repetition
            // 
            _Marker_Filter_Repetition.Location = new System.Drawing.Point(196, 121);
            _Marker_Filter_Repetition.Name = "_Marker_Filter_Repetition";
            _Marker_Filter_Repetition.Size = new System.Drawing.Size(86, 20);
            _Marker_Filter_Repetition.TabIndex = 1;
            _Marker_Filter_Repetition.KeyDown += new System.Windows.Forms.KeyEventHandler(_Marker_Filter_Repetition_KeyDown);
            _Marker_Filter_Repetition.Leave += new System.EventHandler(_Marker_Filter_Repetition_Leave);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(47, 85);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(112, 13);
            label1.TabIndex = 2;
            label1.Text = "Marker Wanted Count";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(47, 124);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(116, 13);
            label2.TabIndex = 2;
            label2.Text = "Marker Filter Repetition";
            // 
            // Marker_Filter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(_Marker_Filter_Repetition);
            this.Controls.Add(_Marker_Filter_Count);
            this.Controls.Add(_Marker_Filter_Enable);
            this.Name = "Marker_Filter";
            this.Size = new System.Drawing.Size(583, 567);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _Marker_Filter_Enable;
        private System.Windows.Forms.TextBox _Marker_Filter_Count;
        private System.Windows.Forms.TextBox _Marker_Filter_Repetition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
