using System;
using RALSANIX_USB;
using TALRELIO.SYN;

/// <summary>
/// The registers of the frequency-hop (FHM) and WM modules and of the SYN serial port. Like the
/// parts of a module object, the FHM object, the WM colour display and the SYN context keep their
/// UsbControlBlock pointer in the 4-byte slot at +0. Registers are of bank 0 unless said.
/// </summary>
internal unsafe partial class Module1
{
	#region FHM
	internal const byte FHM_I_GAIN = 20;
	internal const byte FHM_Q_GAIN = 21;
	internal const byte FHM_DDS_CONTROL = 22;	// bit 0 DDS reset, bit 1 DDS sync
	internal const byte FHM_DDS_IQ = 23;		// one bit per channel
	internal const byte FHM_DDS_RZ = 24;		// one bit per channel

	internal static void fp_fhm_i_gain(TALRELIO.FHM.FHM_CLR* fhm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(fhm), 0, FHM_I_GAIN, value);
	}

	internal static void fp_fhm_q_gain(TALRELIO.FHM.FHM_CLR* fhm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(fhm), 0, FHM_Q_GAIN, value);
	}

	internal static void frequency_hop_dds_reset(TALRELIO.FHM.FHM_CLR* fhm, bool value)
	{
		SetLinkBit(LinkOf(fhm), 0, FHM_DDS_CONTROL, 1, value);
	}

	internal static void frequency_hop_dds_sync(TALRELIO.FHM.FHM_CLR* fhm, bool value)
	{
		SetLinkBit(LinkOf(fhm), 0, FHM_DDS_CONTROL, 2, value);
	}

	internal static void frequency_hop_dds_iq(TALRELIO.FHM.FHM_CLR* fhm, byte channel, bool value)
	{
		SetLinkBit(LinkOf(fhm), 0, FHM_DDS_IQ, (byte)(1 << channel), value);
	}

	internal static void frequency_hop_dds_rz(TALRELIO.FHM.FHM_CLR* fhm, byte channel, bool value)
	{
		SetLinkBit(LinkOf(fhm), 0, FHM_DDS_RZ, (byte)(1 << channel), value);
	}
	#endregion

	#region WM
	internal const byte WM_SEL = 20;
	internal const byte WM_TSEL0 = 21;			// tsel0..tsel3 in 21..24
	internal const byte WM_TSEL0_PHASE = 25;
	internal const byte WM_TSEL2_PHASE = 26;
	internal const byte WM_PLL = 27;			// bit 0 PLL return-to-zero, bit 1 PLL reset, bit 2 front PLL reset, bit 3 DDR reset
	internal const byte WM_OUTPUT = 28;			// bit 0 DAC reset, bit 1 index reset, bit 2 return-to-zero
	internal const byte WM_LOAD = 29;			// bit 0 the load line that SetWmLoad raises and lowers
	internal const byte WM_FREQ_A = 32;			// 32 bits, low byte first
	internal const byte WM_FREQ_B = 36;			// 32 bits
	internal const byte WM_DEPTH = 40;			// 32 bits
	internal const byte WM_ENABLE = 44;
	internal const int BANK_WM_TC = 1;			// register n: tc n (0 or 1)

	/// <summary>The chirp of colour mode 4: its slope, start and end frequency.</summary>
	internal static double ChirpSlope, ChirpStart, ChirpEnd;

	internal static void fp_wm_sel(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_SEL, value);
	}

	internal static byte fp_wm_tsel0(ColorDisplay* wm)
	{
		return UsbControlBlock.ReadRegister(LinkOf(wm), 0, WM_TSEL0);
	}

	internal static void fp_wm_tsel0(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_TSEL0, value);
	}

	internal static void fp_wm_tsel1(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_TSEL0 + 1, value);
	}

	internal static byte fp_wm_tsel2(ColorDisplay* wm)
	{
		return UsbControlBlock.ReadRegister(LinkOf(wm), 0, WM_TSEL0 + 2);
	}

	internal static void fp_wm_tsel2(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_TSEL0 + 2, value);
	}

	internal static void fp_wm_tsel3(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_TSEL0 + 3, value);
	}

	internal static byte wm_read_tsel0_phase(ColorDisplay* wm)
	{
		return UsbControlBlock.ReadRegister(LinkOf(wm), 0, WM_TSEL0_PHASE);
	}

	internal static void wm_write_tsel0_phase(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_TSEL0_PHASE, value);
	}

	internal static byte wm_read_tsel2_phase(ColorDisplay* wm)
	{
		return UsbControlBlock.ReadRegister(LinkOf(wm), 0, WM_TSEL2_PHASE);
	}

	internal static void wm_write_tsel2_phase(ColorDisplay* wm, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), 0, WM_TSEL2_PHASE, value);
	}

	/// <summary>A pulse on the PLL's return-to-zero bit.</summary>
	internal static void wm_write_rz_pll(ColorDisplay* wm)
	{
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 1, true);
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 1, false);
	}

	/// <summary>Puts the PLL in reset; wm_reset_pll_write lets it out.</summary>
	internal static void wm_write_reset_pll(ColorDisplay* wm)
	{
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 2, true);
	}

	internal static void wm_reset_pll_write(ColorDisplay* wm)
	{
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 2, false);
	}

	/// <summary>A pulse on the front PLL's reset.</summary>
	internal static void fp_wm_reset_pll(ColorDisplay* wm)
	{
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 4, true);
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 4, false);
	}

	/// <summary>A pulse on the DDR reset.</summary>
	internal static void wm_ddrrst(ColorDisplay* wm)
	{
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 8, true);
		SetLinkBit(LinkOf(wm), 0, WM_PLL, 8, false);
	}

	internal static void wm_tc_set(ColorDisplay* wm, byte tc, bool value)
	{
		UsbControlBlock.WriteRegister(LinkOf(wm), BANK_WM_TC, tc, (byte)(value ? 1 : 0));
	}

	internal static void fp_wm_dac_reset(ColorDisplay* wm, bool value)
	{
		SetLinkBit(LinkOf(wm), 0, WM_OUTPUT, 1, value);
	}

	internal static void fp_wm_index_reset(ColorDisplay* wm, bool value)
	{
		SetLinkBit(LinkOf(wm), 0, WM_OUTPUT, 2, value);
	}

	internal static void fp_wm_rz(ColorDisplay* wm, bool value)
	{
		SetLinkBit(LinkOf(wm), 0, WM_OUTPUT, 4, value);
	}

	/// <summary>Raises (true) or lowers (false) the load line.</summary>
	internal static void SetWmLoad(ColorDisplay* display, bool raised)
	{
		SetLinkBit(LinkOf(display), 0, WM_LOAD, 1, raised);
	}

	/// <summary>Sends the display's settings: the two frequencies, the depth (+0x420) and enable (+0x424).</summary>
	internal static void SendWmSettings(ColorDisplay* display)
	{
		UsbControlBlock* link = LinkOf(display);
		WriteLinkValue(link, 0, WM_FREQ_A, display->freq_A);
		WriteLinkValue(link, 0, WM_FREQ_B, display->freq_B);
		WriteLinkValue(link, 0, WM_DEPTH, *(uint*)((byte*)display + 0x420));
		UsbControlBlock.WriteRegister(link, 0, WM_ENABLE, *((byte*)display + 0x424));
	}

	static void WriteLinkValue(UsbControlBlock* link, int bank, int register, uint value)
	{
		for (int i = 0; i < 4; i++)
			UsbControlBlock.WriteRegister(link, bank, register + i, (byte)(value >> (8 * i)));
	}
	#endregion

	#region SYN
	// The SYN serial port: the latch and clock lines, and the four data words (sda..sdd, +20..+32)
	// that go out with every change of either line.
	internal const byte SYN_LINES = 66;		// bit 0 latch, bit 1 clock
	internal const byte SYN_DATA = 67;		// four 32-bit words, low byte first, in 67..82

	internal static void LoadSynA(SynContext* syn, uint mask) { *(uint*)((byte*)syn + 20) = mask; }
	internal static void LoadSynB(SynContext* syn, uint mask) { *(uint*)((byte*)syn + 24) = mask; }
	internal static void LoadSynValue(SynContext* syn, uint mask) { *(uint*)((byte*)syn + 28) = mask; }
	internal static void LoadSynOffset(SynContext* syn, uint mask) { *(uint*)((byte*)syn + 32) = mask; }

	internal static void SetSynLatch(SynContext* syn, bool value)
	{
		SendSyn(syn, 1, value);
	}

	internal static void SetSynClock(SynContext* syn, bool value)
	{
		SendSyn(syn, 2, value);
	}

	static void SendSyn(SynContext* syn, byte line, bool value)
	{
		UsbControlBlock* link = LinkOf(syn);
		for (int word = 0; word < 4; word++)
			WriteLinkValue(link, 0, SYN_DATA + 4 * word, *(uint*)((byte*)syn + 20 + 4 * word));
		SetLinkBit(link, 0, SYN_LINES, line, value);
	}
	#endregion
}
