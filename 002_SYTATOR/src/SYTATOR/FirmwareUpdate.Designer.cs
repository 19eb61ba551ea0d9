namespace SYTATOR
{
    partial class FirmwareUpdate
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
            this._GB_Current = new System.Windows.Forms.GroupBox();
            this._GB_File = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._NameCurrent = new System.Windows.Forms.TextBox();
            this._AliasCurrent = new System.Windows.Forms.TextBox();
            this._VersionCurrent = new System.Windows.Forms.TextBox();
            this._SubversionCurrent = new System.Windows.Forms.TextBox();
            this._CatCurrent = new System.Windows.Forms.TextBox();
            this._AuxCurrent = new System.Windows.Forms.TextBox();
            this._NameFile = new System.Windows.Forms.TextBox();
            this._AliasFile = new System.Windows.Forms.TextBox();
            this._VersionFile = new System.Windows.Forms.TextBox();
            this._SubversionFile = new System.Windows.Forms.TextBox();
            this._CatFile = new System.Windows.Forms.TextBox();
            this._AuxFile = new System.Windows.Forms.TextBox();
            this._FileName = new System.Windows.Forms.Label();
            this._Update = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this._GB_Current.SuspendLayout();
            this._GB_File.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Alias";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Version";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Subversion";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Category";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Aux";
            // 
            // _GB_Current
            // 
            this._GB_Current.Controls.Add(this._NameCurrent);
            this._GB_Current.Controls.Add(this._AliasCurrent);
            this._GB_Current.Controls.Add(this._VersionCurrent);
            this._GB_Current.Controls.Add(this._SubversionCurrent);
            this._GB_Current.Controls.Add(this._CatCurrent);
            this._GB_Current.Controls.Add(this._AuxCurrent);
            this._GB_Current.Location = new System.Drawing.Point(80, 30);
            this._GB_Current.Name = "_GB_Current";
            this._GB_Current.Size = new System.Drawing.Size(190, 175);
            this._GB_Current.TabIndex = 6;
            this._GB_Current.TabStop = false;
            this._GB_Current.Text = "Module";
            // 
            // _NameCurrent
            // 
            this._NameCurrent.Location = new System.Drawing.Point(8, 20);
            this._NameCurrent.Name = "_NameCurrent";
            this._NameCurrent.ReadOnly = true;
            this._NameCurrent.Size = new System.Drawing.Size(174, 20);
            this._NameCurrent.TabIndex = 0;
            // 
            // _AliasCurrent
            // 
            this._AliasCurrent.Location = new System.Drawing.Point(8, 46);
            this._AliasCurrent.Name = "_AliasCurrent";
            this._AliasCurrent.ReadOnly = true;
            this._AliasCurrent.Size = new System.Drawing.Size(174, 20);
            this._AliasCurrent.TabIndex = 1;
            // 
            // _VersionCurrent
            // 
            this._VersionCurrent.Location = new System.Drawing.Point(8, 72);
            this._VersionCurrent.Name = "_VersionCurrent";
            this._VersionCurrent.ReadOnly = true;
            this._VersionCurrent.Size = new System.Drawing.Size(174, 20);
            this._VersionCurrent.TabIndex = 2;
            // 
            // _SubversionCurrent
            // 
            this._SubversionCurrent.Location = new System.Drawing.Point(8, 98);
            this._SubversionCurrent.Name = "_SubversionCurrent";
            this._SubversionCurrent.ReadOnly = true;
            this._SubversionCurrent.Size = new System.Drawing.Size(174, 20);
            this._SubversionCurrent.TabIndex = 3;
            // 
            // _CatCurrent
            // 
            this._CatCurrent.Location = new System.Drawing.Point(8, 124);
            this._CatCurrent.Name = "_CatCurrent";
            this._CatCurrent.ReadOnly = true;
            this._CatCurrent.Size = new System.Drawing.Size(174, 20);
            this._CatCurrent.TabIndex = 4;
            // 
            // _AuxCurrent
            // 
            this._AuxCurrent.Location = new System.Drawing.Point(8, 150);
            this._AuxCurrent.Name = "_AuxCurrent";
            this._AuxCurrent.ReadOnly = true;
            this._AuxCurrent.Size = new System.Drawing.Size(174, 20);
            this._AuxCurrent.TabIndex = 5;
            // 
            // _GB_File
            // 
            this._GB_File.Controls.Add(this._NameFile);
            this._GB_File.Controls.Add(this._AliasFile);
            this._GB_File.Controls.Add(this._VersionFile);
            this._GB_File.Controls.Add(this._SubversionFile);
            this._GB_File.Controls.Add(this._CatFile);
            this._GB_File.Controls.Add(this._AuxFile);
            this._GB_File.Location = new System.Drawing.Point(280, 30);
            this._GB_File.Name = "_GB_File";
            this._GB_File.Size = new System.Drawing.Size(190, 175);
            this._GB_File.TabIndex = 7;
            this._GB_File.TabStop = false;
            this._GB_File.Text = "Firmware File";
            // 
            // _NameFile
            // 
            this._NameFile.Location = new System.Drawing.Point(8, 20);
            this._NameFile.Name = "_NameFile";
            this._NameFile.ReadOnly = true;
            this._NameFile.Size = new System.Drawing.Size(174, 20);
            this._NameFile.TabIndex = 0;
            // 
            // _AliasFile
            // 
            this._AliasFile.Location = new System.Drawing.Point(8, 46);
            this._AliasFile.Name = "_AliasFile";
            this._AliasFile.ReadOnly = true;
            this._AliasFile.Size = new System.Drawing.Size(174, 20);
            this._AliasFile.TabIndex = 1;
            // 
            // _VersionFile
            // 
            this._VersionFile.Location = new System.Drawing.Point(8, 72);
            this._VersionFile.Name = "_VersionFile";
            this._VersionFile.ReadOnly = true;
            this._VersionFile.Size = new System.Drawing.Size(174, 20);
            this._VersionFile.TabIndex = 2;
            // 
            // _SubversionFile
            // 
            this._SubversionFile.Location = new System.Drawing.Point(8, 98);
            this._SubversionFile.Name = "_SubversionFile";
            this._SubversionFile.ReadOnly = true;
            this._SubversionFile.Size = new System.Drawing.Size(174, 20);
            this._SubversionFile.TabIndex = 3;
            // 
            // _CatFile
            // 
            this._CatFile.Location = new System.Drawing.Point(8, 124);
            this._CatFile.Name = "_CatFile";
            this._CatFile.ReadOnly = true;
            this._CatFile.Size = new System.Drawing.Size(174, 20);
            this._CatFile.TabIndex = 4;
            // 
            // _AuxFile
            // 
            this._AuxFile.Location = new System.Drawing.Point(8, 150);
            this._AuxFile.Name = "_AuxFile";
            this._AuxFile.ReadOnly = true;
            this._AuxFile.Size = new System.Drawing.Size(174, 20);
            this._AuxFile.TabIndex = 5;
            // 
            // _FileName
            // 
            this._FileName.AutoSize = true;
            this._FileName.Location = new System.Drawing.Point(12, 9);
            this._FileName.Name = "_FileName";
            this._FileName.Size = new System.Drawing.Size(0, 13);
            this._FileName.TabIndex = 8;
            // 
            // _Update
            // 
            this._Update.Location = new System.Drawing.Point(314, 215);
            this._Update.Name = "_Update";
            this._Update.Size = new System.Drawing.Size(75, 23);
            this._Update.TabIndex = 9;
            this._Update.Text = "Update";
            this._Update.UseVisualStyleBackColor = true;
            this._Update.Click += new System.EventHandler(this.Update_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(395, 215);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(75, 23);
            this._Cancel.TabIndex = 10;
            this._Cancel.Text = "Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // FirmwareUpdate
            // 
            this.CancelButton = this._Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._GB_Current);
            this.Controls.Add(this._GB_File);
            this.Controls.Add(this._FileName);
            this.Controls.Add(this._Update);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Update";
            this._GB_Current.ResumeLayout(false);
            this._GB_Current.PerformLayout();
            this._GB_File.ResumeLayout(false);
            this._GB_File.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox _GB_Current;
        private System.Windows.Forms.GroupBox _GB_File;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _NameCurrent;
        private System.Windows.Forms.TextBox _AliasCurrent;
        private System.Windows.Forms.TextBox _VersionCurrent;
        private System.Windows.Forms.TextBox _SubversionCurrent;
        private System.Windows.Forms.TextBox _CatCurrent;
        private System.Windows.Forms.TextBox _AuxCurrent;
        private System.Windows.Forms.TextBox _NameFile;
        private System.Windows.Forms.TextBox _AliasFile;
        private System.Windows.Forms.TextBox _VersionFile;
        private System.Windows.Forms.TextBox _SubversionFile;
        private System.Windows.Forms.TextBox _CatFile;
        private System.Windows.Forms.TextBox _AuxFile;
        private System.Windows.Forms.Label _FileName;
        private System.Windows.Forms.Button _Update;
        private System.Windows.Forms.Button _Cancel;
    }
}
