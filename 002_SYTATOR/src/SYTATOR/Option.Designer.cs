namespace SYTATOR
{
    partial class Option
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
            this._FileDirectory = new System.Windows.Forms.TextBox();
            this._DumpDirectory = new System.Windows.Forms.TextBox();
            this._MemoryDump = new System.Windows.Forms.CheckBox();
            this._FunctionConsoleResponse = new System.Windows.Forms.CheckBox();
            this._PHY_LayerConsoleResponse = new System.Windows.Forms.CheckBox();
            this._OK = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Directory";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Dump Directory";
            // 
            // _FileDirectory
            // 
            this._FileDirectory.Location = new System.Drawing.Point(100, 12);
            this._FileDirectory.Name = "_FileDirectory";
            this._FileDirectory.Size = new System.Drawing.Size(260, 20);
            this._FileDirectory.TabIndex = 2;
            // 
            // _DumpDirectory
            // 
            this._DumpDirectory.Location = new System.Drawing.Point(100, 38);
            this._DumpDirectory.Name = "_DumpDirectory";
            this._DumpDirectory.Size = new System.Drawing.Size(260, 20);
            this._DumpDirectory.TabIndex = 3;
            // 
            // _MemoryDump
            // 
            this._MemoryDump.AutoSize = true;
            this._MemoryDump.Location = new System.Drawing.Point(15, 70);
            this._MemoryDump.Name = "_MemoryDump";
            this._MemoryDump.Size = new System.Drawing.Size(93, 17);
            this._MemoryDump.TabIndex = 4;
            this._MemoryDump.Text = "Memory Dump";
            this._MemoryDump.UseVisualStyleBackColor = true;
            // 
            // _FunctionConsoleResponse
            // 
            this._FunctionConsoleResponse.AutoSize = true;
            this._FunctionConsoleResponse.Location = new System.Drawing.Point(15, 93);
            this._FunctionConsoleResponse.Name = "_FunctionConsoleResponse";
            this._FunctionConsoleResponse.Size = new System.Drawing.Size(156, 17);
            this._FunctionConsoleResponse.TabIndex = 5;
            this._FunctionConsoleResponse.Text = "Function Console Response";
            this._FunctionConsoleResponse.UseVisualStyleBackColor = true;
            // 
            // _PHY_LayerConsoleResponse
            // 
            this._PHY_LayerConsoleResponse.AutoSize = true;
            this._PHY_LayerConsoleResponse.Location = new System.Drawing.Point(15, 116);
            this._PHY_LayerConsoleResponse.Name = "_PHY_LayerConsoleResponse";
            this._PHY_LayerConsoleResponse.Size = new System.Drawing.Size(170, 17);
            this._PHY_LayerConsoleResponse.TabIndex = 6;
            this._PHY_LayerConsoleResponse.Text = "PHY Layer Console Response";
            this._PHY_LayerConsoleResponse.UseVisualStyleBackColor = true;
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(204, 145);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(75, 23);
            this._OK.TabIndex = 7;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(285, 145);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(75, 23);
            this._Cancel.TabIndex = 8;
            this._Cancel.Text = "Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // Option
            // 
            this.AcceptButton = this._OK;
            this.CancelButton = this._Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._FileDirectory);
            this.Controls.Add(this._DumpDirectory);
            this.Controls.Add(this._MemoryDump);
            this.Controls.Add(this._FunctionConsoleResponse);
            this.Controls.Add(this._PHY_LayerConsoleResponse);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _FileDirectory;
        private System.Windows.Forms.TextBox _DumpDirectory;
        private System.Windows.Forms.CheckBox _MemoryDump;
        private System.Windows.Forms.CheckBox _FunctionConsoleResponse;
        private System.Windows.Forms.CheckBox _PHY_LayerConsoleResponse;
        private System.Windows.Forms.Button _OK;
        private System.Windows.Forms.Button _Cancel;
    }
}
