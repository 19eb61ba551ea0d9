namespace SYTATOR
{
    partial class Waveform_Code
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
            this._WaveformList = new System.Windows.Forms.ListBox();
            this._OK = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _WaveformList
            // 
            this._WaveformList.FormattingEnabled = true;
            this._WaveformList.Location = new System.Drawing.Point(12, 12);
            this._WaveformList.Name = "_WaveformList";
            this._WaveformList.Size = new System.Drawing.Size(260, 212);
            this._WaveformList.TabIndex = 0;
            this._WaveformList.DoubleClick += new System.EventHandler(this.WaveformList_DoubleClick);
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(116, 232);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(75, 23);
            this._OK.TabIndex = 1;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(197, 232);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(75, 23);
            this._Cancel.TabIndex = 2;
            this._Cancel.Text = "Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // Waveform_Code
            // 
            this.AcceptButton = this._OK;
            this.CancelButton = this._Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 266);
            this.Controls.Add(this._WaveformList);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Waveform_Code";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Waveform Code";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox _WaveformList;
        private System.Windows.Forms.Button _OK;
        private System.Windows.Forms.Button _Cancel;
    }
}
