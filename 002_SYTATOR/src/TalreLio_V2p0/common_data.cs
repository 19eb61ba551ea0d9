using System;

namespace TalreLio_V2p0
{
    /// <summary>
    /// Data shared by the driver and the panels.
    /// </summary>
    public class common_data
    {
        /// <summary>
        /// The module categories, as module_id reports them: the category in the high byte and the
        /// sub-category in the low byte. The values are the ids the panels test elsewhere (the
        /// signature layouts of Module1, the dual-channel, mux and clock switches of the AWG
        /// panels, and the DSM panels' ids).
        /// </summary>
        public enum cat_id : uint
        {
            ASIC11_DDS_BOARD = 0x1400,
            ASIC12_DDS_BOARD = 0x1500,
            ASIC19_DDS_BOARD_EXT = 0x1600,
            ASIC11_DDS_BOARD_EXT = 0x1700,
            ASIC13_DDS_BOARD = 0x1800,
            ASIC14_DDS_BOARD = 0x1900,
            ASIC19_DDS_BOARD = 0x1A00,
            ASIC21_DDS_BOARD = 0x2200,
            ASIC15_DDS_BOARD = 0x3301,
            ASIC20_DDS_BOARD = 0x3900,
            ZOOK_BOARD = 0x5001,
        }
    }
}
