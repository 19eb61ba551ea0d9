using System;

/// <summary>
/// The sequencer registers of the DSM and DSM2 modules. The DSM200, DSM301 and DDS parts sit at
/// offset 0 of the module object, so each reaches the FPGA part of that object at +488.
/// </summary>
internal unsafe partial class Module1
{
	#region DSM REGISTER MAP (bank 1)
	internal const byte BANK_DSM = 1;
	internal const byte DSM_CHIRP1 = 0;			// 32 bits each, low byte first
	internal const byte DSM_CHIRP2 = 4;
	internal const byte DSM_CHIRP3 = 8;
	internal const byte DSM_RESET_TIME1 = 12;
	internal const byte DSM_RESET_TIME2 = 16;
	internal const byte DSM_RESET_TIME3 = 20;
	internal const byte DSM_MARKER_START = 24;
	internal const byte DSM_MARKER_WIDTH = 28;
	internal const byte DSM_DATALENGTH = 32;
	internal const byte DSM_DDS_COUNTER = 36;
	internal const byte DSM_CONTROL = 40;		// run control: bit 0 free run, 1 arm, 2 abort, 3 triangle chirp, 4 burst mode
	internal const byte DSM_MARKER = 41;		// bit 0 enable, bit 1 polarity
	internal const byte DSM_LEVEL_CONTROL = 42;	// bit 0 chirp, bit 1 upward marker, bit 2 downward marker
	// What the module has (read only): bit 0 level control, bit 1 marker filter, bit 2 full-length marker.
	internal const byte DSM_OPTIONS = 43;
	internal const byte DSM_DDS = 44;			// the DDS: bit 0 held in reset, bit 1 reset from the waveform memory
	#endregion

	internal static TALRELIO.Module_FPGA* DsmFpga(void* dsm)
	{
		return (TALRELIO.Module_FPGA*)((byte*)dsm + 488);
	}

	internal static void DsmBit(void* dsm, byte register, byte bit, bool state)
	{
		SetBankedRegisterBit(DsmFpga(dsm), BANK_DSM, register, bit, (byte)(state ? 1 : 0));
	}

	internal static bool DsmBit(void* dsm, byte register, byte bit)
	{
		return (ReadBankedRegister(DsmFpga(dsm), BANK_DSM, register) & (1u << bit)) != 0;
	}

	/// <summary>A 32-bit value in four registers of bank 1, low byte first.</summary>
	internal static uint DsmValue(void* dsm, byte register)
	{
		return ReadBankedValue(DsmFpga(dsm), BANK_DSM, register, 4);
	}

	internal static void DsmValue(void* dsm, byte register, uint value)
	{
		WriteBankedValue(DsmFpga(dsm), BANK_DSM, register, 4, value);
	}

	#region DSM2
	internal static void dsm2_free_run(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_CONTROL, 0, value); }
	internal static void dsm2_arm(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_CONTROL, 1, value); }
	internal static void dsm2_abort(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_CONTROL, 2, value); }
	internal static void dsm2_triangle(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_CONTROL, 3, value); }
	internal static void dsm2_ddsrst(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_DDS, 0, value); }
	internal static void dsm2_burst_mode(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_CONTROL, 4, value); }
	internal static void dsm2_level_control_chirp(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_LEVEL_CONTROL, 0, value); }
	internal static void dsm2_level_control_upward_marker(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_LEVEL_CONTROL, 1, value); }
	internal static void dsm2_level_control_downward_marker(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_LEVEL_CONTROL, 2, value); }

	internal static uint dsm2_read_chirp1(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_CHIRP1); }
	internal static uint dsm2_read_chirp2(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_CHIRP2); }
	internal static uint dsm2_read_chirp3(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_CHIRP3); }
	internal static void dsm2_write_chirp1(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_CHIRP1, value); }
	internal static void dsm2_write_chirp2(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_CHIRP2, value); }
	internal static void dsm2_write_chirp3(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_CHIRP3, value); }
	internal static uint dsm2_read_reset_time1(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_RESET_TIME1); }
	internal static uint dsm2_read_reset_time2(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_RESET_TIME2); }
	internal static uint dsm2_read_reset_time3(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_RESET_TIME3); }
	internal static void dsm2_write_reset_time1(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_RESET_TIME1, value); }
	internal static void dsm2_write_reset_time2(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_RESET_TIME2, value); }
	internal static void dsm2_write_reset_time3(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_RESET_TIME3, value); }
	internal static bool dsm2_read_marker_enable(TALRELIO.DSM2.DSM200* dsm) { return DsmBit(dsm, DSM_MARKER, 0); }
	internal static bool dsm2_read_marker_pol(TALRELIO.DSM2.DSM200* dsm) { return DsmBit(dsm, DSM_MARKER, 1); }
	internal static void dsm2_write_marker_enable(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_MARKER, 0, value); }
	internal static void dsm2_write_marker_pol(TALRELIO.DSM2.DSM200* dsm, bool value) { DsmBit(dsm, DSM_MARKER, 1, value); }
	internal static uint dsm2_read_marker_start(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_MARKER_START); }
	internal static uint dsm2_read_marker_width(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_MARKER_WIDTH); }
	internal static void dsm2_write_marker_start(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_MARKER_START, value); }
	internal static void dsm2_write_marker_width(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_MARKER_WIDTH, value); }
	internal static uint dsm2_read_datalength(TALRELIO.DSM2.DSM200* dsm) { return DsmValue(dsm, DSM_DATALENGTH); }
	internal static void dsm2_write_datalength(TALRELIO.DSM2.DSM200* dsm, uint value) { DsmValue(dsm, DSM_DATALENGTH, value); }

	/// <summary>The option bits the module reports (DSM_OPTIONS).</summary>
	internal static uint dsm2_read_options(TALRELIO.DSM2.DSM200* dsm)
	{
		return ReadBankedRegister(DsmFpga(dsm), BANK_DSM, DSM_OPTIONS);
	}
	#endregion

	#region DSM
	/// <summary>Whether the DDS is reset from the waveform memory (1) or not (0).</summary>
	internal static void dsm_write_dds_reset(TALRELIO.DSM.DSM301* dsm, uint value)
	{
		DsmBit(dsm, DSM_DDS, 1, value != 0);
	}

	/// <summary>Holds the DDS in reset (1) or lets it run (0).</summary>
	internal static void dsm_dds_reset(TALRELIO.DDS* dds, uint value)
	{
		DsmBit(dds, DSM_DDS, 0, value != 0);
	}

	/// <summary>Loads the DDS counter with value (0 clears it).</summary>
	internal static void ClearDdsCounter(TALRELIO.DDS* dds, uint value)
	{
		DsmValue(dds, DSM_DDS_COUNTER, value);
	}
	#endregion
}
