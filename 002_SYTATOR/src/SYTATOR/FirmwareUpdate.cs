using System;
using System.IO;
using System.Windows.Forms;

namespace SYTATOR
{
    /// <summary>
    /// Shows the firmware the module reports beside the one the firmware file carries, and on
    /// Update writes the file (and the startup waveform file, when there is one) to the module
    /// through the driver's firmware installer.
    /// </summary>
    public partial class FirmwareUpdate : Form
    {
        public Common_API device;
        public string fwname;
        public string startup_waveform_filename;

        private uint __version_current;
        private uint __subversion_current;
        private uint __cat_current;
        private uint __aux_current;

        public FirmwareUpdate()
        {
            InitializeComponent();
        }

        public string NameCurrent
        {
            get { return _NameCurrent.Text; }
            set { _NameCurrent.Text = value; }
        }

        public string AliasCurrent
        {
            get { return _AliasCurrent.Text; }
            set { _AliasCurrent.Text = value; }
        }

        public uint VersionCurrent
        {
            get { return __version_current; }
            set { __version_current = value; _VersionCurrent.Text = value.ToString(); }
        }

        public uint SubversionCurrent
        {
            get { return __subversion_current; }
            set { __subversion_current = value; _SubversionCurrent.Text = value.ToString(); }
        }

        public uint CatCurrent
        {
            get { return __cat_current; }
            set { __cat_current = value; _CatCurrent.Text = value.ToString(); }
        }

        public uint AuxCurrent
        {
            get { return __aux_current; }
            set { __aux_current = value; _AuxCurrent.Text = value.ToString(); }
        }

        /// <summary>
        /// Reads the firmware file's identity into the file column; a missing or unreadable file
        /// throws to the caller. A module that holds no identity (a generic USB device) shows as
        /// such in the module column.
        /// </summary>
        public void check_generic_usb_device()
        {
            device.firmware_file(fwname);
            _FileName.Text = fwname;
            _NameFile.Text = device.firmware_file_name;
            _AliasFile.Text = device.firmware_file_alias;
            _VersionFile.Text = device.firmware_file_version.ToString();
            _SubversionFile.Text = device.firmware_file_subversion.ToString();
            _CatFile.Text = device.firmware_file_cat.ToString();
            _AuxFile.Text = device.firmware_file_aux.ToString();
            if (device.generic_usb_device)
                _NameCurrent.Text = "Generic USB Device";
        }

        /// <summary>
        /// Writes the firmware file, then the startup waveform file if it exists, and closes with
        /// OK; a failure is shown and the dialog stays open.
        /// </summary>
        private void Update_Click(object sender, EventArgs e)
        {
            try
            {
                device.firmware_install(fwname);
                if (startup_waveform_filename != null && File.Exists(startup_waveform_filename))
                    device.firmware_install(startup_waveform_filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Firmware Update Error: " + ex.Message);
                return;
            }
            NameCurrent = device.firmware_name;
            AliasCurrent = device.firmware_alias;
            VersionCurrent = device.firmware_version;
            SubversionCurrent = device.firmware_subversion;
            CatCurrent = device.firmware_cat;
            AuxCurrent = device.firmware_aux;
            DialogResult = DialogResult.OK;
        }
    }
}
