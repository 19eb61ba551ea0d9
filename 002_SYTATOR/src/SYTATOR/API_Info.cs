using System;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// Shows the driver API's version, subversion, aux number and description as the caller hands
    /// them; nothing is written back.
    /// </summary>
    public partial class API_Info : Form
    {
        private uint __version;
        private uint __subversion;
        private uint __aux;

        public API_Info()
        {
            InitializeComponent();
        }

        public uint Version
        {
            get { return __version; }
            set { __version = value; _Version.Text = value.ToString(); }
        }

        public uint Subversion
        {
            get { return __subversion; }
            set { __subversion = value; _Subversion.Text = value.ToString(); }
        }

        public uint AUX
        {
            get { return __aux; }
            set { __aux = value; _AUX.Text = value.ToString(); }
        }

        public string Description
        {
            get { return _Description.Text; }
            set { _Description.Text = value; }
        }
    }
}
