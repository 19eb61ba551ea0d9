/*
 * Shows read-only information dialogs and starts a firmware update for the object held in the
 * public device field. No constructor sets that field, so it must be assigned before any handler
 * runs. Each info handler copies fields of device into a modal dialog and ignores how the dialog
 * closes. FirmwareUpdate will not proceed while FW_FILE still holds its "Unknown" default;
 * otherwise it hands the device and both file names to the update dialog. USB_Reconnect forwards
 * straight to device.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;


namespace SYTATOR
{
    public class Module_Control_Common
    {
        /* Firmwre Interaction */
        public Common_API device;
        
        /* Firmware Installer API */
        public string FW_FILE = "Unknown";
        public string SW_FILE = "Unknown";


        public Module_Control_Common()
        {
        }

        public void PHY_API_Info(object sender, System.EventArgs e)
        {
            using (API_Info dialog = new API_Info())
            {
                dialog.Version = device.api_version;
                dialog.Subversion = device.api_subversion;
                dialog.AUX = device.api_aux;
                dialog.Description = device.api_description;

                if (dialog.ShowDialog() == DialogResult.OK)
                {

                }

            }
        }

        public void PHY_DeviceInfo(object sender, System.EventArgs e)
        {
            using (Device_Info dialog = new Device_Info())
            {
                dialog.Name = device.device_name;
                dialog.Alias = device.device_alias;
                dialog.Cat = device.device_cat;
                dialog.Subcat = device.device_subcat;
                dialog.Aux = device.device_aux;
                dialog.SN = device.device_sn;

                if (dialog.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }

        public void PHY_FirmwareInfo(object sender, System.EventArgs e)
        {
            using (Firmware_Info dialog = new Firmware_Info())
            {
                dialog.Name = device.firmware_name;
                dialog.Alias = device.firmware_alias;
                dialog.Cat = device.firmware_cat;
                dialog.Subversion = device.firmware_subversion;
                dialog.Aux = device.firmware_aux;
                dialog.Version = device.firmware_version;

                if (dialog.ShowDialog() == DialogResult.OK)
                {

                }

            }
        }




        public void FirmwareUpdate(object sender, System.EventArgs e)
        {
            FirmwareUpdate dialog;
            // FW_FILE keeps "Unknown" until a caller stores a file name, and only that exact
            // default stops the update here.
            if (FW_FILE.CompareTo("Unknown") == 0)
            {
                MessageBox.Show("There is no Firmware to be updated!!");
                return;
            }

            try
            {
                using (dialog = new FirmwareUpdate())
                {

                    dialog.NameCurrent = device.firmware_name;
                    dialog.AliasCurrent = device.firmware_alias;
                    dialog.VersionCurrent = device.firmware_version;
                    dialog.SubversionCurrent = device.firmware_subversion;
                    dialog.CatCurrent = device.firmware_cat;
                    dialog.AuxCurrent = device.firmware_aux;

                    // The dialog gets the device itself along with both file names before
                    // check_generic_usb_device is called. That check therefore sees them, and it
                    // runs before the dialog is shown.
                    dialog.device = device;
                    dialog.fwname = FW_FILE;
                    dialog.startup_waveform_filename = SW_FILE;
                    dialog.check_generic_usb_device();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {

                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception while building, checking or showing the dialog ends up here,
                // including one from check_generic_usb_device. It is reported with the firmware
                // file name and not rethrown.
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
