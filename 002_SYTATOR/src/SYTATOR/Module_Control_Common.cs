using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;


namespace SYTATOR
{
    /// <summary>
    /// Base controller for the shared menu actions; device must be assigned before any handler
    /// runs, since every handler dereferences it.
    /// </summary>
    public class Module_Control_Common
    {
        /* Firmwre Interaction */
        public Common_API device;
        
        /* Firmware Installer API */
        public string FW_FILE = "Unknown";
        /// <summary>
        /// Passed through as the startup waveform file for the firmware update dialog.
        /// </summary>
        public string SW_FILE = "Unknown";


        public Module_Control_Common()
        {
        }

        public void PHY_API_Info(object sender, System.EventArgs e)
        {
            // The dialog only displays values; the OK result is ignored and nothing is written
            // back to device.
            using (API_Info fl = new API_Info())
            {
                fl.Version = device.api_version;
                fl.Subversion = device.api_subversion;
                fl.AUX = device.api_aux;
                fl.Description = device.api_description;

                if (fl.ShowDialog() == DialogResult.OK)
                {

                }

            }
        }

        public void PHY_DeviceInfo(object sender, System.EventArgs e)
        {
            using (Device_Info fl = new Device_Info())
            {
                fl.Name = device.device_name;
                fl.Alias = device.device_alias;
                fl.Cat = device.device_cat;
                fl.Subcat = device.device_subcat;
                fl.Aux = device.device_aux;
                fl.SN = device.device_sn;

                if (fl.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }

        public void PHY_FirmwareInfo(object sender, System.EventArgs e)
        {
            using (Firmware_Info fl = new Firmware_Info())
            {
                fl.Name = device.firmware_name;
                fl.Alias = device.firmware_alias;
                fl.Cat = device.firmware_cat;
                fl.Subversion = device.firmware_subversion;
                fl.Aux = device.firmware_aux;
                fl.Version = device.firmware_version;

                if (fl.ShowDialog() == DialogResult.OK)
                {

                }

            }
        }




        /// <summary>
        /// Any exception while building or showing the update dialog, including from
        /// check_generic_usb_device, is reported as a missing firmware file.
        /// </summary>
        public void FirmwareUpdate(object sender, System.EventArgs e)
        {
            FirmwareUpdate fl;
            // The comparison is ordinal-sensitive to case, so only the exact text "Unknown" blocks
            // the update.
            if (FW_FILE.CompareTo("Unknown") == 0)
            {
                MessageBox.Show("There is no Firmware to be updated!!");
                return;
            }

            try
            {
                using (fl = new FirmwareUpdate())
                {

                    fl.NameCurrent = device.firmware_name;
                    fl.AliasCurrent = device.firmware_alias;
                    fl.VersionCurrent = device.firmware_version;
                    fl.SubversionCurrent = device.firmware_subversion;
                    fl.CatCurrent = device.firmware_cat;
                    fl.AuxCurrent = device.firmware_aux;

                    // The dialog receives the live device object, so the update acts on the
                    // current connection rather than a copy of its fields.
                    fl.device = device;
                    fl.fwname = FW_FILE;
                    fl.startup_waveform_filename = SW_FILE;
                    // Runs before ShowDialog, so a failure here aborts before the dialog appears.
                    fl.check_generic_usb_device();
                    if (fl.ShowDialog() == DialogResult.OK)
                    {

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No Firmware " + FW_FILE + " available for update!!\n" + ex.Message);
                return;
            }

        }


        public void USB_Reconnect(object sender, System.EventArgs e)
        {
            device.USB_Reconnect();
        }



    }
}
