/*
 * Adds persistent settings to the common module: a Preferences dialog, writing settings to a text
 * file of Key=Value lines, and reading them back. The values read go into this object, the device,
 * the programmable profile and the flash waveform. save_setup and ini_setup share IniFile and the
 * Freeze flag. ini_setup raises Freeze while it applies values, so any save_setup called meanwhile
 * returns without writing, and then restores the earlier value. device and flash_waveform are
 * dereferenced by both paths, ClockSet by ini_setup, and programmable_profile whenever
 * does_programmable_profile_exist is true. Two EPROM waveform handlers forward to device.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;


namespace SYTATOR
{
    public class Module_Control_Common_AWG_DSM : Module_Control_Common
    {
        public EventHandler Refresh_Waveform_File_Menu;
        public Void_Double_Delegate ClockSet;
        public Boolean Debug = false;
        public Programmable_Profile programmable_profile;
        public Boolean does_programmable_profile_exist = false;
        public Flash_Waveform flash_waveform;
        /// <summary>
        /// This is the default until ini_setup replaces it. ini_setup passes the chosen value to
        /// ClockSet, and save_setup writes it back.
        /// </summary>
        public Double ClockFrequency = 2000000000;
        public Boolean FunctionConsoleResponse = false;
        public Boolean PHY_LayerConsoleResponse = false;

        /* Initialization File */
        private string IniFile = "Ralsanix.ini";

        /// <summary>
        /// While true, save_setup returns at once without touching the file; only ini_setup sets
        /// it.
        /// </summary>
        private Boolean Freeze = false;

  

    

        public Module_Control_Common_AWG_DSM()
        {
        }


        public void Preference(object sender, System.EventArgs e)
        {


            using (Option dialog = new Option())
            {
                dialog.FileDirectory = device.File_Directory;
                dialog.DumpDirectory = device.Dump_Directory;
                dialog.FunctionConsoleResponse = FunctionConsoleResponse;
                dialog.PHY_LayerConsoleResponse = PHY_LayerConsoleResponse;
                dialog.MemoryDump = device.memory_dump;

                // Values are copied back only on OK. The file is then rewritten before
                // Refresh_Waveform_File_Menu is invoked, and that delegate must be assigned or the
                // call throws.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    device.memory_dump = dialog.MemoryDump;
                    FunctionConsoleResponse = dialog.FunctionConsoleResponse;
                    PHY_LayerConsoleResponse = dialog.PHY_LayerConsoleResponse;
                    device.Dump_Directory = dialog.DumpDirectory;
                    device.File_Directory = dialog.FileDirectory;

                    save_setup(sender, e);

                    Refresh_Waveform_File_Menu(sender, e);


                }

            }
        }

        public void save_setup( object sender, System.EventArgs e)
        {
            StreamWriter writer = null;

            if (Freeze == true) return;


            try
            {

                // If opening fails nothing is written and the outer catch shows an error; on a
                // later exception the outer catch closes writer.
                writer = new StreamWriter(new FileStream(IniFile, FileMode.Create, FileAccess.Write));

                /* Clock Frequency */
                writer.WriteLine("Clock_Frequency=" + ClockFrequency.ToString());

                /* Directory */
                writer.WriteLine("File_Directory=" + device.File_Directory);
                writer.WriteLine("Dump_Directory=" + device.Dump_Directory);


                // Booleans are written by ToString as True or False. ini_setup lowercases the
                // whole file, so Memory_Dump=True is matched as memory_dump=true.
                writer.WriteLine("Memory_Dump=" + device.memory_dump.ToString());
                writer.WriteLine("Function_Console_Response=" + FunctionConsoleResponse.ToString());
                writer.WriteLine("PHY_Layer_Console_Response=" + PHY_LayerConsoleResponse.ToString());



                /* Programmable Profile */
                if (does_programmable_profile_exist == true)
                {
                    // Profile and flash sections are written only when their objects exist. Each
                    // is in its own try, so a failure there shows a message but the remaining
                    // lines and Close still run. Every WriteLine ends its line, which ini_setup
                    // relies on to find where each value stops.
                    try
                    {
                        writer.WriteLine("User_Page_Profile=" + programmable_profile.User_Page_Profile);
                        writer.WriteLine("User_Page_Profile_Enabled=" + (programmable_profile.User_Page_Profile_Enabled == true ? "true" : "false"));
                        writer.WriteLine("User_Page_Burst_Wise_Enabled=" + (programmable_profile.User_Page_Burst_Wise_Enabled == true ? "true" : "false"));
                        writer.WriteLine("Loop_Count_Profile=" + programmable_profile.Loop_Count_Profile);
                        writer.WriteLine("Loop_Count_Profile_Enabled=" + (programmable_profile.Loop_Count_Profile_Enabled == true ? "true" : "false"));
                        writer.WriteLine("Auto_Trigger_Period_Profile=" + programmable_profile.Auto_Trig_Period_Profile);
                        writer.WriteLine("Auto_Trigger_Period_Profile_Enabled=" + (programmable_profile.Auto_Trig_Period_Profile_Enabled == true ? "true" : "false"));
                    }
                    catch (Exception ex)
                    {
                        if (does_programmable_profile_exist == true)
                            MessageBox.Show("No Profile Parameter Saved!!");
                    }
                }


                if (flash_waveform.does_exist == true)
                {
                    try
                    {
                        writer.WriteLine("Flash_Waveform_Index=" + flash_waveform.Flash_Waveform_Index);
                        writer.WriteLine("Flash_Waveform_Write_Enable=" + (flash_waveform.Flash_Write_Enabled == true ? "true" : "false"));
                    }
                    catch (Exception ex)
                    {
                            MessageBox.Show("No Flash Waveform Parameter Saved!!");

                    }

                }



                writer.Close();
            }

            catch (Exception ex)
            {
                MessageBox.Show("File Opening Error: Cannot Save INI File");
                // writer is still null when the FileStream or StreamWriter could not be created,
                // so there is nothing to close.
                if (writer != null)
                    writer.Close();
            }



        }

        /// <summary>
        /// Reads the whole file as one lowercased string and finds each key anywhere in it. Line
        /// order therefore does not matter, matching ignores case, and numbers and profile strings
        /// come from the lowercased copy. A keyed value runs from just after the '=' to the first
        /// CR or LF. A key on a final line with no line break makes IndexOfAny return -1, so
        /// Substring throws and the catch takes over.
        /// </summary>
        public void ini_setup(string ini_file)
        {
            string str = "";
            Boolean freeze_old;
            StreamReader sr = null;
            String input;
            string inp;
            int position;

            if (Debug == true)
                MessageBox.Show("module_common.ini_setup - 0");



            freeze_old = Freeze;
            // This is set before opening, so save_setup writes to this path afterwards even when
            // the read below fails.
            IniFile = ini_file;

            if (Debug == true)
                MessageBox.Show("module_common.ini_setup - 0.5");

            try
            {

                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 1");

                sr = new StreamReader(new FileStream(IniFile, FileMode.Open, FileAccess.Read));

                input = sr.ReadToEnd();



                inp = input.ToLower();
                // Freeze is raised only after the file has been read, so an open failure never
                // changes it. From here saves are suppressed until Freeze is restored below or in
                // the catch.
                Freeze = true;

                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 2");

                if (inp.Contains("clock_frequency="))
                {
                    str = inp.Substring(inp.IndexOf("clock_frequency=") + 16);
                    position = str.IndexOfAny("\r\n".ToCharArray());
                    str = str.Substring(0, position);
                    ClockFrequency = Convert.ToDouble(str);
                }
                else
                {

                        // With no clock key, the default depends on device.module_id. Ids 0x1600,
                        // 0x1800 and 0x1A00 give 4000000000, while 0x1700 and every other id give
                        // 2000000000.
                        switch (device.module_id)
                        {
                            case 0x1600:
                            case 0x1800:
                            case 0x1A00:
                                ClockFrequency = 4000000000;
                                break;

                            case 0x1700:
                                ClockFrequency = 2000000000;
                                break;

                            default:
                                ClockFrequency = 2000000000;
                                break;

                        }



                 
                }



                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 3");

                // ClockSet runs with the loaded or default value before any profile or flash
                // setting is applied, and while Freeze is still set.
                ClockSet(ClockFrequency);

                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 3.1");

                // Each enabled flag becomes true only when the exact text key=true appears; a
                // missing key or any other value gives false. Missing profile strings fall back to
                // "0,1,2,3" for user page and auto trigger period, and "1" for loop count.
                // Exceptions in this block are not caught locally and abort the rest of the load.
                if (does_programmable_profile_exist == true)
                {
                    if (Debug == true)
                        MessageBox.Show("module_common.ini_setup - 3.1");



                    /* User Page Burst Wise */
                    programmable_profile.User_Page_Burst_Wise_Enabled = inp.Contains("user_page_burst_wise_enabled=true");

                    if (Debug == true)
                        MessageBox.Show("module_common.ini_setup - 3.2");

                    /* User Page Profile Enabled */
                    programmable_profile.User_Page_Profile_Enabled = inp.Contains("user_page_profile_enabled=true");


                    if (Debug == true)
                        MessageBox.Show("module_common.ini_setup - 3.3");


                    /* User Page Profile */
                    if (inp.Contains("user_page_profile="))
                    {
                        // The '=' in the search text stops this from matching
                        // user_page_profile_enabled=, whose key continues with an underscore.
                        str = inp.Substring(inp.IndexOf("user_page_profile=") + 18);
                        position = str.IndexOfAny("\r\n".ToCharArray());
                        programmable_profile.User_Page_Profile = str.Substring(0, position);
                    }
                    else
                    {
                        programmable_profile.User_Page_Profile = "0,1,2,3";
                    }


                    if (Debug == true)
                        MessageBox.Show("module_common.ini_setup - 3.4");


                    /* Loop Count Profile Enabled */
                    programmable_profile.Loop_Count_Profile_Enabled = inp.Contains("loop_count_profile_enabled=true");

                    /* Loop Count Profile */
                    if (inp.Contains("loop_count_profile="))
                    {

                        str = inp.Substring(inp.IndexOf("loop_count_profile=") + 19);
                        position = str.IndexOfAny("\r\n".ToCharArray());
                        programmable_profile.Loop_Count_Profile = str.Substring(0, position);
                    }
                    else
                    {
                        programmable_profile.Loop_Count_Profile = "1";
                    }

                    /* Auto Trigger Period Profile Enabled  */
                    programmable_profile.Auto_Trig_Period_Profile_Enabled = inp.Contains("auto_trigger_period_profile_enabled=true");

                    /* Auto Trigger Period Profile */
                    if (inp.Contains("auto_trigger_period_profile="))
                    {

                        str = inp.Substring(inp.IndexOf("auto_trigger_period_profile=") + 28);
                        position = str.IndexOfAny("\r\n".ToCharArray());
                        programmable_profile.Auto_Trig_Period_Profile = str.Substring(0, position);
                    }
                    else
                    {
                        programmable_profile.Auto_Trig_Period_Profile = "0,1,2,3";
                    }





                }


                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 3.2");

                // Flash settings are read inside their own empty catch, so a malformed index is
                // ignored and loading continues. Without an index key the current
                // Flash_Waveform_Index is kept. The write flag is reset from the file unless the
                // index parse threw first.
                if (flash_waveform.does_exist == true)
                {
                    try
                    {
                        if (inp.Contains("flash_waveform_index="))
                        {
                            str = inp.Substring(inp.IndexOf("flash_waveform_index=") + 21);
                            position = str.IndexOfAny("\r\n".ToCharArray());
                            flash_waveform.Flash_Waveform_Index = Convert.ToUInt32(str.Substring(0, position));
                        }

                        if (inp.Contains("flash_waveform_write_enable=true"))
                        {
                            flash_waveform.Flash_Write_Enabled = true;
                        }
                        else
                        {
                            flash_waveform.Flash_Write_Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }

                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 4");


                // Like the profile flags, these three settings become false when their key is
                // missing.
                if (inp.Contains("memory_dump=true"))
                    device.memory_dump = true;
                else
                    device.memory_dump = false;

                if (inp.Contains("function_console_response=true"))
                    FunctionConsoleResponse = true;
                else
                    FunctionConsoleResponse = false;



                if (inp.Contains("phy_layer_console_response=true"))
                    PHY_LayerConsoleResponse = true;
                else
                    PHY_LayerConsoleResponse = false;

                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 5");


                // Directory values are not parsed here; when the key is present, device.Ini is
                // called instead.
                if (inp.Contains("file_directory="))
                {
                    device.Ini();

                }

                if (Debug == true)
                    MessageBox.Show("module_common.ini_setup - 6");
                sr.Close();
                // A failure before this line is closed by the catch, which also restores Freeze.
                Freeze = freeze_old;


            }

            catch (Exception ex)
            {
                // Restores Freeze, closes the reader if it was opened, then reports the file name.
                // Settings assigned before the failure are kept.
                Freeze = freeze_old;
                if (sr != null)
                    sr.Close();

                MessageBox.Show("File Opening Error " + ini_file);
                return;
            }



        }

        /// <summary>
        /// Both EPROM handlers forward to device with no arguments or checks of their own.
        /// </summary>
        public void EpromWaveformSave_Click(object sender, System.EventArgs e)
        {
            device.save_eprom_waveform();
        }

        public void EpromWaveformRun_Click(object sender, System.EventArgs e)
        {
            device.run_eprom_waveform();
        }


    }
}
