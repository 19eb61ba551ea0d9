using System;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// Shows the module's identity as the caller hands it (name, alias, category, sub-category,
    /// aux number and serial number); nothing is written back.
    /// </summary>
    public partial class Device_Info : Form
    {
        private uint __cat;
        private uint __subcat;
        private uint __aux;
        private uint __sn;

        public Device_Info()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The module's name; it hides the form's own Name, which the designer sets through base.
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

        public uint Subcat
        {
            get { return __subcat; }
            set { __subcat = value; _Subcat.Text = value.ToString(); }
        }

        public uint Aux
        {
            get { return __aux; }
            set { __aux = value; _Aux.Text = value.ToString(); }
        }

        public uint SN
        {
            get { return __sn; }
            set { __sn = value; _SN.Text = value.ToString(); }
        }
    }
}
