/*
 * Shows a chosen waveform file name and a read-only point count. It tells the host through the
 * FileChanged delegate whenever the file may have changed: when FileName is set, when the Open
 * dialog closes or the name box is double-clicked, and when Reload is pressed. The stream flag
 * switches both the group title and the dialog's file filter. FileChanged is invoked without a
 * null check, so the host must assign it before any of these paths run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AWG_WIN
{
    public class UserDefineWF_AWG : UserControl
    {
        public delegate void Mydelegate();
        public Mydelegate FileChanged;
        private uint __datalength;
        public GroupBox groupBox1;
        private Label label1;
        private TextBox _NumberOfPoint;
        private TextBox _FileName;
        private Label label2;
        private TextBox _NumberOfPoint_HEX;
        private Button button1;
        private Button _Reload;
        public bool stream
        {
            get { return _stream; }
            set
            {
                _stream = value;
                if (value) groupBox1.Text = "User Defined Stream";
                else
                    groupBox1.Text = "User Defined";
            }
        }
        bool _stream = false;
        /// <summary>The file filter of the open dialog when stream is off.</summary>
        protected string plain_filter = "AWG User Defined Files (*.uda)|*.uda|All Files (*.*)|*.*";
        private System.ComponentModel.IContainer components = null;
        public UserDefineWF_AWG()
        {
            InitializeComponent();
            // Replaces the designer's "?" placeholders with "0" and "0H".
            NumberOfPoint = 0;
        }
        public string FileName
        {
            get { return _FileName.Text; }
            set
            {
                _FileName.Text = value;
                FileChanged.Invoke();
            }
        }
        /// <summary>
        /// Keeps the value and shows it twice, in decimal and as upper-case hex with an H suffix;
        /// 255 shows as "255" and "FFH".
        /// </summary>
        public uint NumberOfPoint
        {
            get { return (__datalength); }
            set
            {
                if (value < 0) return;
                __datalength = value;
                _NumberOfPoint.Text = value.ToString();
                _NumberOfPoint_HEX.Text = value.ToString("X") + "H";
            }
        }
        private void open_file(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            try
            {
                dlg.Title = "Open User-Defined Waveform File";
                if (stream)
                    dlg.Filter = "AWG User Defined Stream Files (*.udas)|*.udas|All Files (*.*)|*.*";
                else
                    dlg.Filter = plain_filter;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _FileName.Text = dlg.FileName;
                }
                // Raised even when the dialog is cancelled, so the host gets the name already in
                // the box.
                FileChanged.Invoke();
                dlg.Dispose();
            }
            finally
            {
                if (dlg != null) dlg.Dispose();
            }
        }
        /// <summary>
        /// Lets the host re-read the same file without opening the dialog.
        /// </summary>
        private void Reload_file(object sender, EventArgs e) { FileChanged.Invoke(); }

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._Reload = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._NumberOfPoint_HEX = new System.Windows.Forms.TextBox();
            this._NumberOfPoint = new System.Windows.Forms.TextBox();
            this._FileName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._Reload);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._NumberOfPoint_HEX);
            this.groupBox1.Controls.Add(this._NumberOfPoint);
            this.groupBox1.Controls.Add(this._FileName);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(226, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Defined";
            // 
            // _Reload
            // 
            this._Reload.Location = new System.Drawing.Point(106, 19);
            this._Reload.Name = "_Reload";
            this._Reload.Size = new System.Drawing.Size(54, 24);
            this._Reload.TabIndex = 3;
            this._Reload.Text = "Reload";
            this._Reload.UseVisualStyleBackColor = true;
            this._Reload.Click += new System.EventHandler(this.Reload_file);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(166, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 24);
            this.button1.TabIndex = 3;
            this.button1.Text = "Open";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.open_file);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "File Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 78);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Number of Points";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _NumberOfPoint_HEX
            // 
            this._NumberOfPoint_HEX.Location = new System.Drawing.Point(166, 75);
            this._NumberOfPoint_HEX.Name = "_NumberOfPoint_HEX";
            this._NumberOfPoint_HEX.ReadOnly = true;
            this._NumberOfPoint_HEX.Size = new System.Drawing.Size(54, 20);
            this._NumberOfPoint_HEX.TabIndex = 0;
            this._NumberOfPoint_HEX.Text = "?";
            this._NumberOfPoint_HEX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _NumberOfPoint
            // 
            this._NumberOfPoint.Location = new System.Drawing.Point(102, 75);
            this._NumberOfPoint.Name = "_NumberOfPoint";
            this._NumberOfPoint.ReadOnly = true;
            this._NumberOfPoint.Size = new System.Drawing.Size(58, 20);
            this._NumberOfPoint.TabIndex = 0;
            this._NumberOfPoint.Text = "?";
            this._NumberOfPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _FileName
            // 
            this._FileName.Location = new System.Drawing.Point(8, 49);
            this._FileName.Name = "_FileName";
            this._FileName.Size = new System.Drawing.Size(212, 20);
            this._FileName.TabIndex = 0;
            this._FileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._FileName.DoubleClick += new System.EventHandler(this.open_file);
            // 
            // UserDefineWF_AWG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UserDefineWF_AWG";
            this.Size = new System.Drawing.Size(250, 127);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
