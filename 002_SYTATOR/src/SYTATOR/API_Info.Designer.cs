namespace SYTATOR
{
    partial class API_Info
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
            this._Version = new System.Windows.Forms.TextBox();
            this._Subversion = new System.Windows.Forms.TextBox();
            this._AUX = new System.Windows.Forms.TextBox();
            this._Description = new System.Windows.Forms.TextBox();
            this._OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Version";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Subversion";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "AUX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Description";
            // 
            // _Version
            // 
            this._Version.Location = new System.Drawing.Point(90, 12);
            this._Version.Name = "_Version";
            this._Version.ReadOnly = true;
            this._Version.Size = new System.Drawing.Size(180, 20);
            this._Version.TabIndex = 4;
            // 
            // _Subversion
            // 
            this._Subversion.Location = new System.Drawing.Point(90, 38);
            this._Subversion.Name = "_Subversion";
            this._Subversion.ReadOnly = true;
            this._Subversion.Size = new System.Drawing.Size(180, 20);
            this._Subversion.TabIndex = 5;
            // 
            // _AUX
            // 
            this._AUX.Location = new System.Drawing.Point(90, 64);
            this._AUX.Name = "_AUX";
            this._AUX.ReadOnly = true;
            this._AUX.Size = new System.Drawing.Size(180, 20);
            this._AUX.TabIndex = 6;
            // 
            // _Description
            // 
            this._Description.Location = new System.Drawing.Point(90, 90);
            this._Description.Multiline = true;
            this._Description.Name = "_Description";
            this._Description.ReadOnly = true;
            this._Description.Size = new System.Drawing.Size(180, 60);
            this._Description.TabIndex = 7;
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(195, 160);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(75, 23);
            this._OK.TabIndex = 8;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            // 
            // API_Info
            // 
            this.AcceptButton = this._OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 195);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._Version);
            this.Controls.Add(this._Subversion);
            this.Controls.Add(this._AUX);
            this.Controls.Add(this._Description);
            this.Controls.Add(this._OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "API_Info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "API Information";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _Version;
        private System.Windows.Forms.TextBox _Subversion;
        private System.Windows.Forms.TextBox _AUX;
        private System.Windows.Forms.TextBox _Description;
        private System.Windows.Forms.Button _OK;
    }
}
