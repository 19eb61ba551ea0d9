/*
 * Lets the user pick a user page on a slider, writes it to device.user_page, and shows the
 * device's used and available page counts as two progress bars. ini must run after device is
 * assigned, because it sizes the bars from device.total_upage. Each page change and each purge
 * then refreshes the bars. A background demo loop can cycle through pages and restart the device
 * every three seconds. ini removes the demo checkbox from the group, so the loop can only start
 * before ini has run.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SYTATOR
    {
        public class UserPageControl : System.Windows.Forms.UserControl
        {
            #region "windows controls"
            private Button _Purge;
            private ProgressBar _uPage_Available;
            private ProgressBar _uPage_Used;
            private TrackBar TB_Page;
            private TextBox _Page;
            private GroupBox groupBox1;
            private CheckBox _Demo;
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
                this._Purge = new System.Windows.Forms.Button();
                this._uPage_Available = new System.Windows.Forms.ProgressBar();
                this._uPage_Used = new System.Windows.Forms.ProgressBar();
                this.TB_Page = new System.Windows.Forms.TrackBar();
                this._Page = new System.Windows.Forms.TextBox();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this._Demo = new System.Windows.Forms.CheckBox();
                ((System.ComponentModel.ISupportInitialize)(this.TB_Page)).BeginInit();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                // 
                // _Purge
                // 
                this._Purge.Location = new System.Drawing.Point(13, 95);
                this._Purge.Name = "_Purge";
                this._Purge.Size = new System.Drawing.Size(128, 23);
                this._Purge.TabIndex = 42;
                this._Purge.Text = "Purge";
                this._Purge.UseVisualStyleBackColor = true;
                this._Purge.Click += new System.EventHandler(this._Purge_Click);
                // 
                // _uPage_Available
                // 
                this._uPage_Available.Location = new System.Drawing.Point(13, 78);
                this._uPage_Available.Maximum = 8;
                this._uPage_Available.Name = "_uPage_Available";
                this._uPage_Available.Size = new System.Drawing.Size(128, 10);
                this._uPage_Available.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                this._uPage_Available.TabIndex = 39;
                // 
                // _uPage_Used
                // 
                this._uPage_Used.Location = new System.Drawing.Point(13, 65);
                this._uPage_Used.Maximum = 8;
                this._uPage_Used.Name = "_uPage_Used";
                this._uPage_Used.Size = new System.Drawing.Size(128, 10);
                this._uPage_Used.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                this._uPage_Used.TabIndex = 38;
                // 
                // TB_Page
                // 
                this.TB_Page.AutoSize = false;
                this.TB_Page.BackColor = System.Drawing.Color.MintCream;
                this.TB_Page.LargeChange = 1;
                this.TB_Page.Location = new System.Drawing.Point(11, 25);
                this.TB_Page.Maximum = 7;
                this.TB_Page.Name = "TB_Page";
                this.TB_Page.Size = new System.Drawing.Size(99, 34);
                this.TB_Page.TabIndex = 37;
                this.TB_Page.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
                this.TB_Page.ValueChanged += new System.EventHandler(this.TB_Page_ValueChanged);
                // 
                // _Page
                // 
                this._Page.BackColor = System.Drawing.Color.SeaShell;
                this._Page.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._Page.Location = new System.Drawing.Point(116, 39);
                this._Page.Name = "_Page";
                this._Page.ReadOnly = true;
                this._Page.Size = new System.Drawing.Size(25, 20);
                this._Page.TabIndex = 40;
                this._Page.Text = "0";
                this._Page.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this._Demo);
                this.groupBox1.Controls.Add(this._Purge);
                this.groupBox1.Controls.Add(this._uPage_Available);
                this.groupBox1.Controls.Add(this._uPage_Used);
                this.groupBox1.Controls.Add(this.TB_Page);
                this.groupBox1.Controls.Add(this._Page);
                this.groupBox1.Location = new System.Drawing.Point(3, 1);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(153, 127);
                this.groupBox1.TabIndex = 43;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "User Page";
                // 
                // _Demo
                // 
                this._Demo.AutoSize = true;
                this._Demo.Location = new System.Drawing.Point(117, 16);
                this._Demo.Name = "_Demo";
                this._Demo.Size = new System.Drawing.Size(15, 14);
                this._Demo.TabIndex = 43;
                this._Demo.UseVisualStyleBackColor = true;
                this._Demo.CheckedChanged += new System.EventHandler(this._Demo_CheckedChanged);
                // 
                // UserPageControl
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.groupBox1);
                this.Name = "UserPageControl";
                this.Size = new System.Drawing.Size(161, 135);
                ((System.ComponentModel.ISupportInitialize)(this.TB_Page)).EndInit();
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);

            }

            private System.ComponentModel.IContainer components = null;
            #region "device propoerties"
            private Boolean Freeze = false;
            public Common_API device;
            #endregion
            #region "Private and public variables"
            Boolean active = false;
            Thread demo_thread;
            #endregion
            #region "constructor"
            public UserPageControl()
            {
                InitializeComponent();
            }
            public void ini()
            {
              
                // Both bars share this maximum, so the used and available counts are drawn on the
                // same scale.
                Int16 total=device.total_upage;
                _uPage_Available.Maximum = total;
                _uPage_Used.Maximum = total;
                // With the checkbox taken out of the group, _Demo_CheckedChanged can no longer be
                // triggered from the screen.
                groupBox1.Controls.Remove(_Demo);
             

            }
            #endregion
            #region "update controls"
            public void update_user_page()
            {
                // ProgressBar.Value throws when a count lies outside 0 to Maximum. The catch then
                // leaves that bar, and the one after it, at their old values.
                try
                {
                    _uPage_Available.Value = device.upage_available;
                    _uPage_Used.Value = device.user_page_used_count;
                }
                catch (Exception e)
                { ;}
            }
            public Int16 maximum_user_page
            {
                set
                {
                    // Changes only the slider's range; the bars keep the maximum set in ini.
                    TB_Page.Maximum = value;
                }
            }
            #endregion
            #region"controls org"
            private void _Purge_Click(object sender, EventArgs e)
            {
                device.user_page_purge();
                update_user_page();
            }

            public Int16 UserPage
            {
                get
                {
                    return device.user_page;
                }
                set
                {
                    device.user_page=value;
                    // Reads the text back from the device instead of using value, so it shows what
                    // the device holds after the write.
                    _Page.Text = device.user_page.ToString();
                    update_user_page();
                }
            }

            private void TB_Page_ValueChanged(object sender, EventArgs e)
            {
                if (Freeze) return;
                Freeze = true;
                UserPage = (Int16)TB_Page.Value;
                Freeze = false;
            }
            private void _Demo_CheckedChanged(object sender, EventArgs e)
            {
                    if (_Demo.Checked)
                    {
                        demo_thread = new Thread(Run_Demo);
                        active = true;
                        demo_thread.Start();
                    }
                    else
                    {
                        // Only clears the flag. Run_Demo sees it at its next loop check, which can
                        // be up to three seconds later because of the sleep.
                        active = false;
                    }
            }
            private void Run_Demo()
            {
                // The page that is current when the demo starts becomes the top of the cycle. With
                // last_page 2, the device is set to 0, 1, 2, 0, 1, 2 and so on, restarting after
                // each.
                Int16 last_page = this.UserPage;
                Int16 page = 0;
                while (active)
                {
                    for (page = 0; (page <= last_page) && active; page++)
                    {
                        UserPage = page;
                        device.restart();
                        Thread.Sleep(3000);
                    }
                    
                }
            }
            #endregion
        }
    }
