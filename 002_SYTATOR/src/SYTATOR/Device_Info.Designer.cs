namespace SYTATOR
{
    partial class Device_Info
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
            this._Name = new System.Windows.Forms.TextBox();
            this._Alias = new System.Windows.Forms.TextBox();
            this._Cat = new System.Windows.Forms.TextBox();
            this._Subcat = new System.Windows.Forms.TextBox();
            this._Aux = new System.Windows.Forms.TextBox();
            this._SN = new System.Windows.Forms.TextBox();
            this._OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Alias";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Category";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Subcategory";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Aux";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Serial Number";
            // 
            // _Name
            // 
            this._Name.Location = new System.Drawing.Point(90, 12);
            this._Name.Name = "_Name";
            this._Name.ReadOnly = true;
            this._Name.Size = new System.Drawing.Size(180, 20);
            this._Name.TabIndex = 6;
            // 
            // _Alias
            // 
            this._Alias.Location = new System.Drawing.Point(90, 38);
            this._Alias.Name = "_Alias";
            this._Alias.ReadOnly = true;
            this._Alias.Size = new System.Drawing.Size(180, 20);
            this._Alias.TabIndex = 7;
            // 
            // _Cat
            // 
            this._Cat.Location = new System.Drawing.Point(90, 64);
            this._Cat.Name = "_Cat";
            this._Cat.ReadOnly = true;
            this._Cat.Size = new System.Drawing.Size(180, 20);
            this._Cat.TabIndex = 8;
            // 
            // _Subcat
            // 
            this._Subcat.Location = new System.Drawing.Point(90, 90);
            this._Subcat.Name = "_Subcat";
            this._Subcat.ReadOnly = true;
            this._Subcat.Size = new System.Drawing.Size(180, 20);
            this._Subcat.TabIndex = 9;
            // 
            // _Aux
            // 
            this._Aux.Location = new System.Drawing.Point(90, 116);
            this._Aux.Name = "_Aux";
            this._Aux.ReadOnly = true;
            this._Aux.Size = new System.Drawing.Size(180, 20);
            this._Aux.TabIndex = 10;
            // 
            // _SN
            // 
            this._SN.Location = new System.Drawing.Point(90, 142);
            this._SN.Name = "_SN";
            this._SN.ReadOnly = true;
            this._SN.Size = new System.Drawing.Size(180, 20);
            this._SN.TabIndex = 11;
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(195, 176);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(75, 23);
            this._OK.TabIndex = 12;
            this._OK.Text = "OK";
            this._OK.UseVisualStyleBackColor = true;
            // 
            // Device_Info
            // 
            this.AcceptButton = this._OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 211);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._Name);
            this.Controls.Add(this._Alias);
            this.Controls.Add(this._Cat);
            this.Controls.Add(this._Subcat);
            this.Controls.Add(this._Aux);
            this.Controls.Add(this._SN);
            this.Controls.Add(this._OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Device_Info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Information";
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
        private System.Windows.Forms.TextBox _Name;
        private System.Windows.Forms.TextBox _Alias;
        private System.Windows.Forms.TextBox _Cat;
        private System.Windows.Forms.TextBox _Subcat;
        private System.Windows.Forms.TextBox _Aux;
        private System.Windows.Forms.TextBox _SN;
        private System.Windows.Forms.Button _OK;
    }
}
