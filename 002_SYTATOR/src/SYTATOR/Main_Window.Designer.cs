namespace SYTATOR
{
    partial class Main_Window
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
            // The function console's log is let go, so a window made after this one can open it.
            if (disposing)
            {
                log.close();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this._File = new System.Windows.Forms.ToolStripMenuItem();
            this._SaveWaveform = new System.Windows.Forms.ToolStripMenuItem();
            this._SaveAsWaveform = new System.Windows.Forms.ToolStripMenuItem();
            this._DeleteWaveform = new System.Windows.Forms.ToolStripMenuItem();
            this._RefreshWaveform = new System.Windows.Forms.ToolStripMenuItem();
            this._CurrentWaveform = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._Exit = new System.Windows.Forms.ToolStripMenuItem();
            this._Module = new System.Windows.Forms.ToolStripMenuItem();
            this._API_Info = new System.Windows.Forms.ToolStripMenuItem();
            this._Device_Info = new System.Windows.Forms.ToolStripMenuItem();
            this._Firmware_Info = new System.Windows.Forms.ToolStripMenuItem();
            this._Firmware_Update = new System.Windows.Forms.ToolStripMenuItem();
            this._USB_Reconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._EpromWaveformSave = new System.Windows.Forms.ToolStripMenuItem();
            this._EpromWaveformRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._ScaleFilter = new System.Windows.Forms.ToolStripMenuItem();
            this._AutoRestart = new System.Windows.Forms.ToolStripMenuItem();
            this._Preference = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Stop = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this._StatusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this._StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._TB = new System.Windows.Forms.TabControl();
            this._Console = new System.Windows.Forms.Panel();
            this.FunctionConsole = new System.Windows.Forms.RichTextBox();
            this._CommandLine = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this._Console.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._File,
            this._Module});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(720, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // _File
            // 
            this._File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._SaveWaveform,
            this._SaveAsWaveform,
            this._DeleteWaveform,
            this._RefreshWaveform,
            this._CurrentWaveform,
            this.toolStripSeparator1,
            this._Exit});
            this._File.Name = "_File";
            this._File.Size = new System.Drawing.Size(37, 20);
            this._File.Text = "&File";
            // 
            // _SaveWaveform
            // 
            this._SaveWaveform.Name = "_SaveWaveform";
            this._SaveWaveform.Size = new System.Drawing.Size(200, 22);
            this._SaveWaveform.Text = "&Save Waveform";
            // 
            // _SaveAsWaveform
            // 
            this._SaveAsWaveform.Name = "_SaveAsWaveform";
            this._SaveAsWaveform.Size = new System.Drawing.Size(200, 22);
            this._SaveAsWaveform.Text = "Save Waveform &As...";
            // 
            // _DeleteWaveform
            // 
            this._DeleteWaveform.Name = "_DeleteWaveform";
            this._DeleteWaveform.Size = new System.Drawing.Size(200, 22);
            this._DeleteWaveform.Text = "&Delete Waveform";
            // 
            // _RefreshWaveform
            // 
            this._RefreshWaveform.Name = "_RefreshWaveform";
            this._RefreshWaveform.Size = new System.Drawing.Size(200, 22);
            this._RefreshWaveform.Text = "&Refresh Waveform Files";
            // 
            // _CurrentWaveform
            // 
            this._CurrentWaveform.Name = "_CurrentWaveform";
            this._CurrentWaveform.Size = new System.Drawing.Size(200, 22);
            this._CurrentWaveform.Text = "&Current Waveform...";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // _Exit
            // 
            this._Exit.Name = "_Exit";
            this._Exit.Size = new System.Drawing.Size(200, 22);
            this._Exit.Text = "E&xit";
            this._Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // _Module
            // 
            this._Module.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._API_Info,
            this._Device_Info,
            this._Firmware_Info,
            this._Firmware_Update,
            this._USB_Reconnect,
            this.toolStripSeparator2,
            this._EpromWaveformSave,
            this._EpromWaveformRun,
            this.toolStripSeparator3,
            this._ScaleFilter,
            this._AutoRestart,
            this._Preference});
            this._Module.Name = "_Module";
            this._Module.Size = new System.Drawing.Size(60, 20);
            this._Module.Text = "&Module";
            // 
            // _API_Info
            // 
            this._API_Info.Name = "_API_Info";
            this._API_Info.Size = new System.Drawing.Size(200, 22);
            this._API_Info.Text = "&API Info";
            // 
            // _Device_Info
            // 
            this._Device_Info.Name = "_Device_Info";
            this._Device_Info.Size = new System.Drawing.Size(200, 22);
            this._Device_Info.Text = "&Device Info";
            // 
            // _Firmware_Info
            // 
            this._Firmware_Info.Name = "_Firmware_Info";
            this._Firmware_Info.Size = new System.Drawing.Size(200, 22);
            this._Firmware_Info.Text = "&Firmware Info";
            // 
            // _Firmware_Update
            // 
            this._Firmware_Update.Name = "_Firmware_Update";
            this._Firmware_Update.Size = new System.Drawing.Size(200, 22);
            this._Firmware_Update.Text = "Firmware &Update";
            // 
            // _USB_Reconnect
            // 
            this._USB_Reconnect.Name = "_USB_Reconnect";
            this._USB_Reconnect.Size = new System.Drawing.Size(200, 22);
            this._USB_Reconnect.Text = "USB &Reconnect";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // _EpromWaveformSave
            // 
            this._EpromWaveformSave.Name = "_EpromWaveformSave";
            this._EpromWaveformSave.Size = new System.Drawing.Size(200, 22);
            this._EpromWaveformSave.Text = "EPROM Waveform &Save";
            // 
            // _EpromWaveformRun
            // 
            this._EpromWaveformRun.Name = "_EpromWaveformRun";
            this._EpromWaveformRun.Size = new System.Drawing.Size(200, 22);
            this._EpromWaveformRun.Text = "EPROM Waveform R&un";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(197, 6);
            // 
            // _ScaleFilter
            // 
            this._ScaleFilter.Name = "_ScaleFilter";
            this._ScaleFilter.Size = new System.Drawing.Size(200, 22);
            this._ScaleFilter.Text = "ISINC &Filter...";
            // 
            // _AutoRestart
            // 
            this._AutoRestart.CheckOnClick = true;
            this._AutoRestart.Name = "_AutoRestart";
            this._AutoRestart.Size = new System.Drawing.Size(200, 22);
            this._AutoRestart.Text = "Auto &Restart after Download";
            // 
            // _Preference
            // 
            this._Preference.Name = "_Preference";
            this._Preference.Size = new System.Drawing.Size(200, 22);
            this._Preference.Text = "&Preferences...";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_Stop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(720, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStrip_Stop
            // 
            this.toolStrip_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStrip_Stop.Name = "toolStrip_Stop";
            this.toolStrip_Stop.Size = new System.Drawing.Size(35, 22);
            this.toolStrip_Stop.Text = "Stop";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._StatusProgress,
            this._StatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 838);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(720, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // _StatusProgress
            // 
            this._StatusProgress.Name = "_StatusProgress";
            this._StatusProgress.Size = new System.Drawing.Size(150, 16);
            // 
            // _StatusLabel
            // 
            this._StatusLabel.Name = "_StatusLabel";
            this._StatusLabel.Size = new System.Drawing.Size(39, 17);
            this._StatusLabel.Text = "Ready";
            // 
            // _TB
            // 
            this._TB.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TB.Location = new System.Drawing.Point(0, 49);
            this._TB.Name = "_TB";
            this._TB.SelectedIndex = 0;
            this._TB.Size = new System.Drawing.Size(720, 649);
            this._TB.TabIndex = 2;
            // 
            // _Console
            // 
            this._Console.Controls.Add(this.FunctionConsole);
            this._Console.Controls.Add(this._CommandLine);
            this._Console.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._Console.Location = new System.Drawing.Point(0, 698);
            this._Console.Name = "_Console";
            this._Console.Size = new System.Drawing.Size(720, 140);
            this._Console.TabIndex = 3;
            // 
            // FunctionConsole
            // 
            this.FunctionConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FunctionConsole.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FunctionConsole.Location = new System.Drawing.Point(0, 0);
            this.FunctionConsole.Name = "FunctionConsole";
            this.FunctionConsole.ReadOnly = true;
            this.FunctionConsole.Size = new System.Drawing.Size(720, 120);
            this.FunctionConsole.TabIndex = 0;
            this.FunctionConsole.Text = "";
            // 
            // _CommandLine
            // 
            this._CommandLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._CommandLine.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CommandLine.Location = new System.Drawing.Point(0, 120);
            this._CommandLine.Name = "_CommandLine";
            this._CommandLine.Size = new System.Drawing.Size(720, 20);
            this._CommandLine.TabIndex = 1;
            this._CommandLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandLine_KeyDown);
            // 
            // Main_Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 860);
            this.Controls.Add(this._TB);
            this.Controls.Add(this._Console);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main_Window";
            this.Text = "SYTATOR";
            this.Load += new System.EventHandler(this.Main_Window_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_Window_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Main_Window_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this._Console.ResumeLayout(false);
            this._Console.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem _File;
        internal System.Windows.Forms.ToolStripMenuItem _SaveWaveform;
        internal System.Windows.Forms.ToolStripMenuItem _SaveAsWaveform;
        internal System.Windows.Forms.ToolStripMenuItem _DeleteWaveform;
        internal System.Windows.Forms.ToolStripMenuItem _RefreshWaveform;
        internal System.Windows.Forms.ToolStripMenuItem _CurrentWaveform;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _Exit;
        private System.Windows.Forms.ToolStripMenuItem _Module;
        internal System.Windows.Forms.ToolStripMenuItem _API_Info;
        internal System.Windows.Forms.ToolStripMenuItem _Device_Info;
        internal System.Windows.Forms.ToolStripMenuItem _Firmware_Info;
        internal System.Windows.Forms.ToolStripMenuItem _Firmware_Update;
        internal System.Windows.Forms.ToolStripMenuItem _USB_Reconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem _EpromWaveformSave;
        internal System.Windows.Forms.ToolStripMenuItem _EpromWaveformRun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem _ScaleFilter;
        internal System.Windows.Forms.ToolStripMenuItem _AutoRestart;
        internal System.Windows.Forms.ToolStripMenuItem _Preference;
        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton toolStrip_Stop;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripProgressBar _StatusProgress;
        internal System.Windows.Forms.ToolStripStatusLabel _StatusLabel;
        internal System.Windows.Forms.TabControl _TB;
        private System.Windows.Forms.Panel _Console;
        internal System.Windows.Forms.RichTextBox FunctionConsole;
        internal System.Windows.Forms.TextBox _CommandLine;
    }
}
