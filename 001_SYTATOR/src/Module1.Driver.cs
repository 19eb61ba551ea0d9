using System;
using RALSANIX_USB;

/// <summary>
/// The driver core: how the parts of a module object reach the module. Every part that talks to the
/// module keeps the object's UsbControlBlock pointer in the 4-byte slot at its +0 (OpenClr puts it
/// there); the link only stores and returns bytes per (bank, register), and every rule below
/// (banks, the indirect port, parameter blocks, the flash, common, user-defined and ASIC lines) is
/// the driver's.
/// </summary>
internal unsafe partial class Module1
{
	#region REGISTER MAP
	// FPGA registers of bank 0 (besides those Module1.EpromFpga.cs and Module1.Common.cs name):
	internal const byte REG_MODULE_FLAGS = 7;		// what ReadModuleFlags returns; bit 2 is the one HasFlag4 tests
	internal const byte REG_FLASH = 9;				// 0x01 pip (the flash handshake line), 0x02 pip needed
	internal const byte REG_COMMON_CONTROL = 11;	// 0x01 clear record index, 0x02 clear old firmware
	internal const byte REG_UD_CODE = 12;			// the user-defined code that selects a value
	internal const byte REG_UD_VALUE = 13;			// 32 bits: the value the code selects
	internal const byte REG_INDIRECT_CONTROL = 31;	// bit 1 picks the bank of the indirect port, bit 2 its write strobe
	internal const byte REG_INDIRECT_ADDRESS = 49;
	internal const byte REG_INDIRECT_WRITE = 50;
	internal const byte REG_INDIRECT_READ = 58;
	internal const byte REG_READBACK_INDEX = 1;		// bits 0..2 pick the byte register 59 gives
	internal const byte REG_READBACK_BLOCK = 59;
	// Banks of the link that hold what the FPGA keeps behind its ports.
	internal const int BANK_INDIRECT = 0x100;		// + the bank bit of register 31: the indirect port's registers
	internal const int BANK_READBACK_BLOCK = 0x180;	// the eight bytes register 59 reads from
	internal const int BANK_PARAMETER = 0x200;		// + target: the six-byte parameter blocks WriteParameterByte writes
	internal const int BANK_USER_DEFINED = 0x300;	// + group: the grouped user-defined code and value
	internal const int BANK_FW_ASIC = 0x400;		// ASIC register n at 4n..4n+3, low byte first
	#endregion

	internal static UsbControlBlock* LinkOf(void* part)
	{
		return (UsbControlBlock*)ReadSlot(part);
	}

	#region FPGA REGISTERS
	internal static void WriteFpgaRegister(TALRELIO.Module_FPGA* fpga, byte register, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(fpga), 0, register, value);
	}

	internal static uint ReadFpgaRegister(TALRELIO.Module_FPGA* fpga, byte register)
	{
		return UsbControlBlock.ReadRegister(LinkOf(fpga), 0, register);
	}

	/// <summary>
	/// Reads a read-back register. 58 gives the indirect register that register 49 addresses, in the
	/// bank that bit 1 of register 31 picks; 59 gives the byte of the eight-byte block that bits 0..2 of
	/// register 1 pick; the others (6) read as they are.
	/// </summary>
	internal static uint ReadBackRegister(TALRELIO.Module_FPGA* fpga, byte register)
	{
		UsbControlBlock* link = LinkOf(fpga);
		if (register == REG_INDIRECT_READ)
		{
			return UsbControlBlock.ReadRegister(link, IndirectBank(link), UsbControlBlock.ReadRegister(link, 0, REG_INDIRECT_ADDRESS));
		}
		if (register == REG_READBACK_BLOCK)
		{
			return UsbControlBlock.ReadRegister(link, BANK_READBACK_BLOCK, UsbControlBlock.ReadRegister(link, 0, REG_READBACK_INDEX) & 7);
		}
		return UsbControlBlock.ReadRegister(link, 0, register);
	}

	static int IndirectBank(UsbControlBlock* link)
	{
		return BANK_INDIRECT + ((UsbControlBlock.ReadRegister(link, 0, REG_INDIRECT_CONTROL) >> 1) & 1);
	}

	/// <summary>
	/// Sets (1) or clears (0) one bit of a register and keeps the others. On register 31 a rise of
	/// bit 2 is the strobe of the indirect port: the byte in register 50 goes to the indirect register
	/// that register 49 addresses, in the bank that bit 1 picks.
	/// </summary>
	internal static void SetFpgaRegisterBit(TALRELIO.Module_FPGA* fpga, byte register, byte bit, byte value)
	{
		UsbControlBlock* link = LinkOf(fpga);
		byte old = UsbControlBlock.ReadRegister(link, 0, register);
		byte mask = (byte)(1 << bit);
		byte now = value != 0 ? (byte)(old | mask) : (byte)(old & ~mask);
		UsbControlBlock.WriteRegister(link, 0, register, now);
		if (register == REG_INDIRECT_CONTROL && bit == 2 && (old & mask) == 0 && (now & mask) != 0)
		{
			UsbControlBlock.WriteRegister(link, IndirectBank(link), UsbControlBlock.ReadRegister(link, 0, REG_INDIRECT_ADDRESS),
				UsbControlBlock.ReadRegister(link, 0, REG_INDIRECT_WRITE));
		}
	}

	internal static void WriteBankedRegister(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(fpga), bank, register, value);
	}

	internal static uint ReadBankedRegister(TALRELIO.Module_FPGA* fpga, byte bank, byte register)
	{
		return UsbControlBlock.ReadRegister(LinkOf(fpga), bank, register);
	}

	/// <summary>
	/// Writes an indirect register: address, data, bank bit, then the strobe 0, 1, 0 on register 31.
	/// </summary>
	internal static void WriteIndirectRegister(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte value)
	{
		WriteFpgaRegister(fpga, REG_INDIRECT_ADDRESS, register);
		WriteFpgaRegister(fpga, REG_INDIRECT_WRITE, value);
		SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 1, (byte)(bank & 1));
		SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 0);
		SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 1);
		SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 0);
	}

	internal static uint ReadIndirectRegister(TALRELIO.Module_FPGA* fpga, byte bank, byte register)
	{
		WriteFpgaRegister(fpga, REG_INDIRECT_ADDRESS, register);
		SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 1, (byte)(bank & 1));
		return ReadBackRegister(fpga, REG_INDIRECT_READ);
	}

	/// <summary>Sets (1) or clears (0) one bit of a banked register and keeps the others.</summary>
	internal static void SetBankedRegisterBit(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte bit, byte value)
	{
		byte old = (byte)ReadBankedRegister(fpga, bank, register);
		byte mask = (byte)(1 << bit);
		WriteBankedRegister(fpga, bank, register, value != 0 ? (byte)(old | mask) : (byte)(old & ~mask));
	}

	/// <summary>
	/// Writes byte 0..5 of a target's parameter block (bytes 4 and 5 hold count - 1, low byte first).
	/// </summary>
	internal static void WriteParameterByte(TALRELIO.Module_FPGA* fpga, byte index, uint target, byte value)
	{
		UsbControlBlock.WriteRegister(LinkOf(fpga), BANK_PARAMETER + (int)target, index, value);
	}

	internal static uint ReadModuleFlags(TALRELIO.Module* module)
	{
		return UsbControlBlock.ReadRegister(LinkOf(module), 0, REG_MODULE_FLAGS);
	}

	/// <summary>Reads a value of bytes bytes, low byte first, from consecutive registers of a bank.</summary>
	internal static uint ReadBankedValue(TALRELIO.Module_FPGA* fpga, byte bank, byte register, int bytes)
	{
		uint value = 0;
		for (int i = bytes - 1; i >= 0; i--)
			value = (value << 8) | (byte)ReadBankedRegister(fpga, bank, (byte)(register + i));
		return value;
	}

	internal static void WriteBankedValue(TALRELIO.Module_FPGA* fpga, byte bank, byte register, int bytes, uint value)
	{
		for (int i = 0; i < bytes; i++)
			WriteBankedRegister(fpga, bank, (byte)(register + i), (byte)(value >> (8 * i)));
	}
	#endregion

	#region DEVICE IDENTITY
	/// <summary>
	/// The type id and revision of the module joined last (Common_API.ini_common sets them from the
	/// EPROM identity); they choose the signature layout.
	/// </summary>
	internal static uint DeviceTypeId;
	internal static uint DeviceRevision;
	#endregion

	#region OPENING A MODULE
	/// <summary>
	/// Allocates the object of a module (kind 1 AWG, 2 DSM, 3 DSM2), opens its link to the module with
	/// serial number sn and wires its parts; null (and nothing kept) when no such module is attached.
	/// </summary>
	internal static void* OpenClr(int kind, uint sn)
	{
		uint size = kind == 1 ? (uint)sizeof(TALRELIO.AWG.AWG_CLR) : (uint)sizeof(TALRELIO.DSM2.DSM2_CLR);
		byte* clr = (byte*)@new(size);
		int[] parts = kind == 1 ? awgParts : dsmParts;
		UsbControlBlock* link = (UsbControlBlock*)(clr + parts[(int)Part.Uidc]);
		if (!OpenLink(link, kind, sn))
		{
			@delete(clr);
			return null;
		}
		// Every part that talks to the module gets the link in its +0 slot; the environment, the log
		// and the message centre do not talk to it.
		for (int part = 0; part < parts.Length; part++)
		{
			if (parts[part] < 0 || part == (int)Part.Uidc || part == (int)Part.Env || part == (int)Part.Log || part == (int)Part.MessageCenter)
			{
				continue;
			}
			WriteSlot(clr + parts[part], link);
		}
		if (kind == 1)
		{
			WriteSlot(clr + 920, link);	// the AWG's 4MUX part
		}
		InitCommonEnv((Common_ENV*)(clr + parts[(int)Part.Env]));
		TALRELIO.Module_FPGA* fpga = (TALRELIO.Module_FPGA*)(clr + parts[(int)Part.Fpga]);
		// Registers 39..42 count in thousandths of the value WriteScaledValue is given.
		*(double*)((nint)fpga + 8) = 1000.0;
		InitMessageCenter((TALRELIO.Message_Center*)(clr + parts[(int)Part.MessageCenter]));
		TALRELIO.SYTATOR_Common_Parser* parser = (TALRELIO.SYTATOR_Common_Parser*)(clr + (kind == 1 ? 3472 : 3456));
		WriteSlot(parser, clr);
		*(int*)((nint)parser + 4) = kind;
		InitializeSramPort((TALRELIO.SRAM_PORT*)(clr + parts[(int)Part.Sram]), 0u);
		InitFlashModule((TALRELIO.Module_Flash*)(clr + parts[(int)Part.Flash]));
		return clr;
	}

	/// <summary>
	/// Opens the link on module sn for an object of the kind: an AWG object on an AWG; a DSM object on
	/// any module the DSM group lists, DSM or DSM2; a DSM2 object on a DSM2.
	/// </summary>
	internal static bool OpenLink(UsbControlBlock* link, int kind, uint sn)
	{
		if (kind == 1)
			return UsbControlBlock.Open(link, "AWG", sn);
		return (kind == 2 && UsbControlBlock.Open(link, "DSM", sn)) || UsbControlBlock.Open(link, "DSM2", sn);
	}
	#endregion

	#region SYSTEM ENVIRONMENT
	/// <summary>The system base starts with no source folder.</summary>
	internal static void InitSystemBase(JSYS* system)
	{
		WriteSlot((byte*)system + 52, null);
	}

	/// <summary>The source folder (+52) is the folder the program works in.</summary>
	internal static void LoadSystemSettings(JSYS* system)
	{
		sbyte* folder = NewString(Environment.CurrentDirectory);
		strasgn((sbyte**)((byte*)system + 52), folder);
		@delete(folder);
	}

	/// <summary>Frees the source folder LoadSystemSettings assigned (ReleaseCommonEnv frees only the copy at +76).</summary>
	internal static void ReleaseSystemSettings(JSYS* system)
	{
		string_delete((sbyte**)((byte*)system + 52));
	}
	#endregion

	#region FLASH
	internal static bool GetFlashPip(TALRELIO.Module_Flash* flash)
	{
		return (UsbControlBlock.ReadRegister(LinkOf(flash), 0, REG_FLASH) & 1) != 0;
	}

	internal static void SetFlashPip(TALRELIO.Module_Flash* flash, bool pip)
	{
		SetLinkBit(LinkOf(flash), 0, REG_FLASH, 1, pip);
	}

	internal static void SetFlashNeedPip(TALRELIO.Module_Flash* flash, bool need)
	{
		SetLinkBit(LinkOf(flash), 0, REG_FLASH, 2, need);
	}

	/// <summary>The flash timer (+8) starts again from zero.</summary>
	internal static void ResetFlashTimer(TALRELIO.Module_Flash* flash)
	{
		*(int*)((nint)flash + 8) = 0;
	}

	/// <summary>The progress count (+12) starts again from zero.</summary>
	internal static void ResetFlashProgress(TALRELIO.Module_Flash* flash)
	{
		*(int*)((nint)flash + 12) = 0;
	}

	static void SetLinkBit(UsbControlBlock* link, int bank, int register, byte mask, bool state)
	{
		byte current = UsbControlBlock.ReadRegister(link, bank, register);
		UsbControlBlock.WriteRegister(link, bank, register, state ? (byte)(current | mask) : (byte)(current & ~mask));
	}
	#endregion

	#region COMMON MODULE, USER-DEFINED MODULE, ASIC
	internal static void SetClearRecordIndex(TALRELIO.Module_Common* common, bool state)
	{
		SetLinkBit(LinkOf(common), 0, REG_COMMON_CONTROL, 1, state);
	}

	internal static void SetClearOldFirmware(TALRELIO.Module_Common* common, bool state)
	{
		SetLinkBit(LinkOf(common), 0, REG_COMMON_CONTROL, 2, state);
	}

	/// <summary>Frees the text SetCommonString keeps at +12.</summary>
	internal static void ResetCommonModule(TALRELIO.Module_Common* common)
	{
		string_delete((sbyte**)((nint)common + 12));
	}

	internal static void SetUserDefinedCode(TALRELIO.Module_UD* module, byte code)
	{
		UsbControlBlock.WriteRegister(LinkOf(module), 0, REG_UD_CODE, code);
	}

	internal static void SetUserDefinedCode(TALRELIO.Module_UD* module, byte group, byte code)
	{
		UsbControlBlock.WriteRegister(LinkOf(module), BANK_USER_DEFINED + group, REG_UD_CODE, code);
	}

	internal static uint GetUserDefinedValue(TALRELIO.Module_UD* module)
	{
		return ReadLinkValue(LinkOf(module), 0, REG_UD_VALUE);
	}

	internal static uint GetUserDefinedValue(TALRELIO.Module_UD* module, byte group)
	{
		return ReadLinkValue(LinkOf(module), BANK_USER_DEFINED + group, REG_UD_VALUE);
	}

	static uint ReadLinkValue(UsbControlBlock* link, int bank, int register)
	{
		uint value = 0;
		for (int i = 3; i >= 0; i--)
			value = (value << 8) | UsbControlBlock.ReadRegister(link, bank, register + i);
		return value;
	}

	/// <summary>
	/// Pushes an ASIC register (1 flag, 2 enable, 3 the 18-bit counter, 4 channel data with its
	/// selector bits, 8 command byte) to the module, low byte first.
	/// </summary>
	internal static void SyncRegister(TALRELIO.FW_ASIC* asic, uint register, uint value)
	{
		UsbControlBlock* link = LinkOf(asic);
		for (int i = 0; i < 4; i++)
			UsbControlBlock.WriteRegister(link, BANK_FW_ASIC, (int)(register * 4 + i), (byte)(value >> (8 * i)));
	}
	#endregion

	#region TEARING DOWN
	/// <summary>Frees the records and what NewWfManager allocated: the record array (+0xAC), the directory (+0xA0) and the extension (+0xA4).</summary>
	internal static void ReleaseWfManager(TALRELIO.WF_Manager* manager)
	{
		ReleaseAllWaveforms(manager);
		@delete(ReadSlot((byte*)manager + 0xAC));
		WriteSlot((byte*)manager + 0xAC, null);
		*(int*)((byte*)manager + 0xA8) = 0;
		string_delete((sbyte**)((byte*)manager + 0xA0));
		string_delete((sbyte**)((byte*)manager + 0xA4));
	}

	// Parts that hold nothing of their own to free.
	internal static void ResetDevice(TALRELIO.DEVICE* device) { }
	internal static void ResetModuleZero(TALRELIO.Module_0* module) { }
	internal static void ResetMuxDac(TALRELIO.AWG.MUXDAC* muxdac) { }
	internal static void ResetUserDefinedGroup(TALRELIO.Module_User_Defined* group) { }
	internal static void ReleaseFwInstaller(FW_Installer* installer) { }

	/// <summary>Frees what the waveform part holds: its current record (+252) and its user-defined data (+96).</summary>
	internal static void ResetWaveform(TALRELIO.WAVEFORM* waveform)
	{
		byte* record = (byte*)ReadSlot((byte*)waveform + 252);
		if (record != null)
		{
			DestroyWaveformRecord((int)record);
			@delete(record);
			WriteSlot((byte*)waveform + 252, null);
		}
		@delete(ReadSlot((byte*)waveform + 96));
		WriteSlot((byte*)waveform + 96, null);
	}

	/// <summary>The parser forgets the object it belongs to and frees its dump directory (+8) and EPROM ID file (+12).</summary>
	internal static void ResetCommonParser(TALRELIO.SYTATOR_Common_Parser* parser)
	{
		string_delete((sbyte**)((byte*)parser + 8));
		string_delete((sbyte**)((byte*)parser + 12));
		WriteSlot(parser, null);
		*(int*)((nint)parser + 4) = 0;
	}

	/// <summary>Before its parts are torn down, the FPGA part stops taking register toggles and the environment (+24) frees its source folder.</summary>
	internal static void ShutdownAwgClr(TALRELIO.AWG.AWG_CLR* clr)
	{
		*(byte*)((nint)clr + 488 + 400) = 0;
		ClearReadyFlag((TALRELIO.Module_FPGA*)((nint)clr + 488));
		ReleaseSystemSettings((JSYS*)((nint)clr + 24));
	}

	/// <summary>The same for a DSM or DSM2 object (environment at +380), whose teardown has no step of its own for the parser (+3456).</summary>
	internal static void ShutdownDsm2Clr(TALRELIO.DSM2.DSM2_CLR* clr)
	{
		*(byte*)((nint)clr + 488 + 400) = 0;
		ClearReadyFlag((TALRELIO.Module_FPGA*)((nint)clr + 488));
		ResetCommonParser((TALRELIO.SYTATOR_Common_Parser*)((nint)clr + 3456));
		ReleaseSystemSettings((JSYS*)((nint)clr + 380));
	}
	#endregion
}
