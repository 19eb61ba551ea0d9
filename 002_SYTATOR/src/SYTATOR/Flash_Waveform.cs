using System;

namespace SYTATOR
{
    /// <summary>
    /// The flash waveform settings that Module_Control_Common_AWG_DSM keeps in the settings file:
    /// whether the module has a flash waveform at all, which waveform index it holds, and whether
    /// writing it is enabled.
    /// </summary>
    public class Flash_Waveform
    {
        public Boolean does_exist = false;
        public UInt32 Flash_Waveform_Index = 0;
        public Boolean Flash_Write_Enabled = false;

        public Flash_Waveform()
        {
        }
    }
}
