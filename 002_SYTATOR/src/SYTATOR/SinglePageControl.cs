/*
 * Shows a page number on a 0–6 slider and writes each chosen value to device.asic_ip. The slider
 * handler and the Page setter share the Freeze flag, so one slider move writes the device once
 * instead of looping back through itself.
 */
using System;
using System.Windows.Forms;

namespace SYTATOR
    {
        public class SinglePageControl : System.Windows.Forms.UserControl
        {
            #region "windows controls"
            private GroupBox _Single_Page;
            private TextBox _Page;
            private Label label1;
            private TrackBar _tb_Page;
            #endregion
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this._Single_Page = new System.Windows.Forms.GroupBox();
                this._Page = new System.Windows.Forms.TextBox();
                this.label1 = new System.Windows.Forms.Label();
                this._tb_Page = new System.Windows.Forms.TrackBar();
                this._Single_Page.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this._tb_Page)).BeginInit();
                this.SuspendLayout();
                // 
                // _Single_Page
                // 
                this._Single_Page.Controls.Add(this._Page);
                this._Single_Page.Controls.Add(this.label1);
                this._Single_Page.Controls.Add(this._tb_Page);
                this._Single_Page.ForeColor = System.Drawing.Color.Black;
                this._Single_Page.Location = new System.Drawing.Point(3, 0);
                this._Single_Page.Name = "_Single_Page";
                this._Single_Page.Size = new System.Drawing.Size(115, 102);
                this._Single_Page.TabIndex = 40;
                this._Single_Page.TabStop = false;
                this._Single_Page.Text = "Page Control";
                // 
                // _Page
                // 
                this._Page.Location = new System.Drawing.Point(53, 61);
                this._Page.Name = "_Page";
                this._Page.ReadOnly = true;
                this._Page.Size = new System.Drawing.Size(45, 20);
                this._Page.TabIndex = 2;
                this._Page.Text = "0";
                this._Page.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // label1
                // 
                this.label1.Location = new System.Drawing.Point(12, 61);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(35, 20);
                this.label1.TabIndex = 4;
                this.label1.Text = "Page";
                this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // _tb_Page
                // 
                this._tb_Page.LargeChange = 1;
                this._tb_Page.Location = new System.Drawing.Point(6, 27);
                this._tb_Page.Maximum = 6;
                this._tb_Page.Name = "_tb_Page";
                this._tb_Page.Size = new System.Drawing.Size(104, 45);
                this._tb_Page.TabIndex = 38;
                this._tb_Page.ValueChanged += new System.EventHandler(this.TB_Page_ValueChanged);
                // 
                // SinglePageControl
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this._Single_Page);
                this.Name = "SinglePageControl";
                this.Size = new System.Drawing.Size(122, 110);
                this._Single_Page.ResumeLayout(false);
                this._Single_Page.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this._tb_Page)).EndInit();
                this.ResumeLayout(false);

            }

            private System.ComponentModel.IContainer components = null;

            #region "device propoerties"
            /// <summary>
            /// Must be assigned before Page is set, because the setter writes to it first.
            /// </summary>
            public Common_API device;
            public SinglePageControl()
            {
                InitializeComponent();
            }
            private Boolean Freeze = false;
            public void update_page()
            {
            }
            public UInt16 Page
            {
                get
                {
                    // Reads the slider rather than the device, so it returns the value last shown
                    // on screen.
                    return (UInt16)_tb_Page.Value;
                }
                set
                {
                    // Setting _tb_Page.Value below raises ValueChanged, and this flag makes that
                    // handler return at once instead of calling the setter again.
                    Freeze = true;
                    device.asic_ip =value;
                    _Page.Text = value.ToString();
                    _tb_Page.Value = value;
                    Freeze=false; 
                }
            }
            #endregion
            private void TB_Page_ValueChanged(object sender, EventArgs e)
            {
                if (Freeze) return;
                    Freeze = true;
                    Page = (UInt16)_tb_Page.Value;
                    Freeze = false;
            }
        }
    }
