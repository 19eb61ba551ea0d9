using System;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// The preferences dialog: the waveform file directory, the dump directory, the memory dump
    /// switch and the two console response switches. The caller fills it, and reads it back only
    /// on OK.
    /// </summary>
    public partial class Option : Form
    {
        public Option()
        {
            InitializeComponent();
        }

        public string FileDirectory
        {
            get { return _FileDirectory.Text; }
            set { _FileDirectory.Text = value; }
        }

        public string DumpDirectory
        {
            get { return _DumpDirectory.Text; }
            set { _DumpDirectory.Text = value; }
        }

        public bool FunctionConsoleResponse
        {
            get { return _FunctionConsoleResponse.Checked; }
            set { _FunctionConsoleResponse.Checked = value; }
        }

        public bool PHY_LayerConsoleResponse
        {
            get { return _PHY_LayerConsoleResponse.Checked; }
            set { _PHY_LayerConsoleResponse.Checked = value; }
        }

        public bool MemoryDump
        {
            get { return _MemoryDump.Checked; }
            set { _MemoryDump.Checked = value; }
        }
    }
}
