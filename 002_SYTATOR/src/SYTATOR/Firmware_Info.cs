using System;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// Shows the firmware the module reports as the caller hands it (name, alias, category,
    /// version, subversion and aux number); nothing is written back.
    /// </summary>
    public partial class Firmware_Info : Form
    {
        private uint __cat;
        private uint __version;
        private uint __subversion;
        private uint __aux;

        public Firmware_Info()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The firmware's name; it hides the form's own Name, which the designer sets through base.
        /// </summary>
        public new string Name
        {
            get { return _Name.Text; }
            set { _Name.Text = value; }
        }

        public string Alias
        {
            get { return _Alias.Text; }
            set { _Alias.Text = value; }
        }

        public uint Cat
        {
            get { return __cat; }
            set { __cat = value; _Cat.Text = value.ToString(); }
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

        public uint Aux
        {
            get { return __aux; }
            set { __aux = value; _Aux.Text = value.ToString(); }
        }
    }
}
