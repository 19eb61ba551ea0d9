namespace AWG_WIN
{
    partial class WF_Parameter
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._GB_Parameter = new System.Windows.Forms.GroupBox();
            this._Grid = new System.Windows.Forms.DataGridView();
            this._GB_Parameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // _GB_Parameter
            // 
            this._GB_Parameter.Controls.Add(this._Grid);
            this._GB_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GB_Parameter.Location = new System.Drawing.Point(0, 0);
            this._GB_Parameter.Name = "_GB_Parameter";
            this._GB_Parameter.Size = new System.Drawing.Size(229, 331);
            this._GB_Parameter.TabIndex = 0;
            this._GB_Parameter.TabStop = false;
            this._GB_Parameter.Text = "Parameters";
            // 
            // _Grid
            // 
            this._Grid.AllowUserToAddRows = true;
            this._Grid.AllowUserToDeleteRows = true;
            this._Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Grid.Location = new System.Drawing.Point(3, 16);
            this._Grid.Name = "_Grid";
            this._Grid.RowHeadersWidth = 30;
            this._Grid.Size = new System.Drawing.Size(223, 312);
            this._Grid.TabIndex = 0;
            this._Grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Grid_CellValidating);
            // 
            // WF_Parameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GB_Parameter);
            this.Name = "WF_Parameter";
            this.Size = new System.Drawing.Size(229, 331);
            this._GB_Parameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._Grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _GB_Parameter;
        private System.Windows.Forms.DataGridView _Grid;
    }
}
