using System;
using System.Globalization;
using System.IO;
using RALSANIX_USB;

/// <summary>
/// What Common_API keeps on the module: the identity block and the signature table in the EPROM,
/// the common status and configuration registers, and the user-page and signature functions.
/// </summary>
internal unsafe partial class Module1
{
	#region COMMON REGISTERS
	// Status and control (bits as Status_Configuration reads them): 0x01 armed, 0x02 triggered,
	// 0x04 in loop, 0x08 auto armed (auto trigger), 0x10 slave, 0x20 slave wait (guard page on
	// FPGA modules), 0x40 endless loop, 0x80 data length enable.
	internal const byte REG_STATUS = 96;
	internal const byte REG_LOOP_COUNT = 97;		// 16 bits, low byte first
	internal const byte REG_GUARD_LENGTH = 99;		// 16 bits
	internal const byte REG_MEMORY_DEPTH = 101;		// 32 bits
	internal const byte REG_SYNC_T1 = 105;			// 32 bits
	internal const byte REG_SYNC_T2 = 109;			// 32 bits
	internal const byte REG_USER_PAGE = 113;		// 16 bits
	internal const byte REG_PAGE_USED = 115;		// 64 bits, one per user page
	internal const byte REG_PROFILE = 123;			// 0x01 user page profile, 0x02 burst wise, 0x04 loop count profile,
													// 0x08 auto trigger period profile, 0x10 marker filter
	internal const byte REG_MARKER_COUNT = 124;		// 16 bits
	internal const byte REG_MARKER_REPETITION = 126;// 16 bits
	// The ASIC registers 0 to 2 as Tab_Debug reads them (0: 0x80 reset, 0x40 KS, 0x20 WR, 0x10 ATE,
	// 0x08 KE, 0x04 CKIE, 0x03 DIV; 1: 0x80 stop, 0x40 HSTC, 0x20 HSPC, 0x10 PE; 2: 0x40 CK2S,
	// 0x20 RPSS), 3 the ASIC status (0x01 SS, 0x02 NP, 0x04 PASS1000), then the ASIC settings.
	internal const byte REG_ASIC = 128;
	internal const byte REG_ASIC_STATUS = 131;
	internal const byte REG_ASIC_IP = 132;			// 32 bits
	internal const byte REG_ASIC_PAGE_COUNT = 136;	// 32 bits
	internal const byte REG_INTNP_WIDTH = 140;		// 16 bits
	internal const byte REG_VREF_WRITE = 142;		// 16 bits
	internal const byte REG_AUX_LENGTH = 144;		// 16 bits
	internal const byte REG_VREF = 146;
	internal const byte REG_DATAN = 147;
	internal const byte REG_INTNP_DELAY = 148;		// 16 bits
	internal const byte REG_TIMING_CONTROL = 150;	// bits 0 to 5
	internal const byte REG_CLOCK = 151;			// 16 bits, MHz
	internal const byte REG_PAGE_FIRST = 153, REG_PAGE_LAST = 155;	// 16 bits each
	// Module memory that holds the profiles: a count, then that many 32-bit entries.
	internal const uint PROFILE_USER_PAGE = 0x00FF0000u, PROFILE_LOOP_COUNT = 0x00FF1000u, PROFILE_AUTO_TRIGGER = 0x00FF2000u;

	internal static UsbControlBlock* Uidc(TALRELIO.SYTATOR_Common_Parser* device)
	{
		return (UsbControlBlock*)ReadSlot(PartOf(device, Part.Fpga));
	}

	internal static uint ReadCommonRegister(TALRELIO.SYTATOR_Common_Parser* device, byte register, int bytes)
	{
		return ReadBankedValue((TALRELIO.Module_FPGA*)PartOf(device, Part.Fpga), 0, register, bytes);
	}

	internal static void WriteCommonRegister(TALRELIO.SYTATOR_Common_Parser* device, byte register, int bytes, uint value)
	{
		WriteBankedValue((TALRELIO.Module_FPGA*)PartOf(device, Part.Fpga), 0, register, bytes, value);
	}

	internal static void SetCommonBit(TALRELIO.SYTATOR_Common_Parser* device, byte register, uint mask, bool state)
	{
		uint current = ReadCommonRegister(device, register, 1);
		WriteCommonRegister(device, register, 1, state ? (current | mask) : (current & ~mask));
	}

	/// <summary>
	/// Writes a comma-separated profile to the module as a count and its entries; each entry is
	/// multiplied by scale (1 for pages and loop counts, 1000 for periods in microseconds, kept in
	/// nanoseconds). Each entry is read as atof reads it, so one that is not a number is 0.
	/// </summary>
	internal static void WriteProfile(TALRELIO.SYTATOR_Common_Parser* device, uint address, string profile, double scale)
	{
		string[] items = profile.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		uint* table = stackalloc uint[items.Length + 1];
		table[0] = (uint)items.Length;
		for (int i = 0; i < items.Length; i++)
			table[i + 1] = (uint)(atof(items[i]) * scale);
		UsbControlBlock.WriteMemory(Uidc(device), address, (byte*)table, (uint)(items.Length + 1) * 4);
	}
	#endregion

	#region EPROM IDENTITY
	// The identity block at EPROM address 0, kept coded by EncodeBuffer: device name, device
	// alias, firmware name and firmware alias (16 bytes each, zero-padded); eight 16-bit numbers
	// (device category, sub-category, aux, serial number, firmware category, version, subversion,
	// aux) into the shorts at 28..42; the option word (bit 0 multi-module sync, bit 1 the module has
	// an FPGA); the number of user pages.
	internal const uint EPROM_IDENTITY = 0, EPROM_IDENTITY_LENGTH = 86;
	internal const uint OPTION_FPGA = 2;
	internal const uint EPROM_SIGNATURES = 0x100;	// count (a count never written reads as none), then 16 bytes a signature
	internal const int SIGNATURE_CAPACITY = 64;
	internal const uint EPROM_WAVEFORM = 0x800;		// module address and byte count (4 bytes each), then the bytes

	/// <summary>
	/// Reads the identity block into the EPROM part. A block never written (all 0xFF) clears the
	/// flag at 68, which tells a module with no identity, i.e. a generic USB device.
	/// </summary>
	internal static void ReadEpromIdentity(TALRELIO.Module_EPROM* eprom)
	{
		byte* block = stackalloc byte[(int)EPROM_IDENTITY_LENGTH + 1];
		UsbControlBlock.ReadEprom((UsbControlBlock*)ReadSlot(eprom), EPROM_IDENTITY, block, EPROM_IDENTITY_LENGTH);
		bool blank = true;
		for (int i = 0; i < EPROM_IDENTITY_LENGTH; i++)
			blank &= block[i] == 255;
		SetEpromFlag(eprom, !blank);
		DecodeBuffer(eprom, block, (byte)EPROM_IDENTITY_LENGTH);
		sbyte* text = stackalloc sbyte[17];
		for (int field = 0; field < 4; field++)
		{
			for (int i = 0; i < 16; i++)
				text[i] = (sbyte)block[field * 16 + i];
			text[16] = 0;
			string_delete((sbyte**)((byte*)eprom + 8 + field * 4));
			strasgn((sbyte**)((byte*)eprom + 8 + field * 4), text);
		}
		for (int i = 0; i < 8; i++)
			*(short*)((byte*)eprom + 28 + i * 2) = (short)(block[64 + i * 2] | block[65 + i * 2] << 8);
		ReadWordFromBytes(eprom, block + 80);
		SetCountValue(eprom, (uint)(block[82] | block[83] << 8 | block[84] << 16 | block[85] << 24));
	}

	/// <summary>
	/// Writes the identity held in the EPROM part back to the module, coded as ReadEpromIdentity
	/// reads it.
	/// </summary>
	internal static void WriteEpromIdentity(TALRELIO.Module_EPROM* eprom)
	{
		byte* block = stackalloc byte[(int)EPROM_IDENTITY_LENGTH];
		for (int i = 0; i < EPROM_IDENTITY_LENGTH; i++)
			block[i] = 0;
		for (int field = 0; field < 4; field++)
		{
			sbyte* text = (sbyte*)ReadSlot((byte*)eprom + 8 + field * 4);
			for (int i = 0; text != null && i < 16 && text[i] != 0; i++)
				block[field * 16 + i] = (byte)text[i];
		}
		for (int i = 0; i < 8; i++)
		{
			short number = *(short*)((byte*)eprom + 28 + i * 2);
			block[64 + i * 2] = (byte)number;
			block[65 + i * 2] = (byte)(number >> 8);
		}
		uint word = GetWordFromBytes(eprom), count = GetCountValue(eprom);
		block[80] = (byte)word;
		block[81] = (byte)(word >> 8);
		for (int i = 0; i < 4; i++)
			block[82 + i] = (byte)(count >> (i * 8));
		EncodeBuffer(eprom, block, (byte)EPROM_IDENTITY_LENGTH);
		UsbControlBlock.WriteEprom((UsbControlBlock*)ReadSlot(eprom), EPROM_IDENTITY, block, EPROM_IDENTITY_LENGTH);
		SetEpromFlag(eprom, true);
	}

	internal static void ReadEpromBytes(TALRELIO.Module_EPROM* eprom, uint address, byte* data, uint count)
	{
		UsbControlBlock.ReadEprom((UsbControlBlock*)ReadSlot(eprom), address, data, count);
		for (uint done = 0; done < count; done += 255)
			DecodeBuffer(eprom, data + done, (byte)Math.Min(255u, count - done));
	}

	/// <summary>Codes a copy of the bytes and writes it; data itself is left as given.</summary>
	internal static void WriteEpromBytes(TALRELIO.Module_EPROM* eprom, uint address, byte* data, uint count)
	{
		byte* coded = (byte*)@new(count);
		memcpy(coded, data, count);
		for (uint done = 0; done < count; done += 255)
			EncodeBuffer(eprom, coded + done, (byte)Math.Min(255u, count - done));
		UsbControlBlock.WriteEprom((UsbControlBlock*)ReadSlot(eprom), address, coded, count);
		@delete(coded);
	}

	/// <summary>
	/// The generic USB device test of the firmware installer: the installer keeps the module's
	/// EPROM part in its slot at 4, and a module whose EPROM holds no identity is generic.
	/// </summary>
	internal static bool IsGenericUsbDevice(FW_Installer* installer)
	{
		return *((byte*)ReadSlot((byte*)installer + 4) + 68) == 0;
	}
	#endregion

	#region SIGNATURE_MANAGER
	// The manager: +0 slot the EPROM part; +28 loaded flag; +32 the record FindSignature gives for a
	// frequency with no record; +240 the record array (SIGNATURE_CAPACITY records); +404 count;
	// +414 whether the signature file exists.

	internal static void InitSignatureManager(TALRELIO.SIGNATURE_MANAGER* manager, TALRELIO.Module_EPROM* eprom)
	{
		WriteSlot(manager, eprom);
		*(int*)((byte*)manager + 240) = (int)@new((uint)(SIGNATURE_CAPACITY * sizeof(TALRELIO.SIGNATURE)));
		*(int*)((byte*)manager + 404) = 0;
	}

	/// <summary>
	/// The record whose 13-bit key at 14 is freq. With none, the record at 32 of the manager is
	/// reset to the defaults under that key, so the result is never null.
	/// </summary>
	internal static TALRELIO.SIGNATURE* FindSignature(TALRELIO.SIGNATURE_MANAGER* manager, ushort freq)
	{
		TALRELIO.SIGNATURE* records = (TALRELIO.SIGNATURE*)(*(int*)((byte*)manager + 240));
		for (int i = 0; i < *(int*)((byte*)manager + 404); i++)
			if ((*(ushort*)((byte*)(records + i) + 14) & 8191) == (freq & 8191))
				return records + i;
		TALRELIO.SIGNATURE* spare = (TALRELIO.SIGNATURE*)((byte*)manager + 32);
		InitializeSignature(spare);
		*(short*)((byte*)spare + 14) = (short)freq;
		return spare;
	}

	/// <summary>
	/// The record to write for freq: the one held, or a new one added with the defaults; when the
	/// table is full, the spare record (which is not kept).
	/// </summary>
	internal static TALRELIO.SIGNATURE* AddSignature(TALRELIO.SIGNATURE_MANAGER* manager, ushort freq)
	{
		TALRELIO.SIGNATURE* signature = FindSignature(manager, freq);
		int* count = (int*)((byte*)manager + 404);
		if (signature != (TALRELIO.SIGNATURE*)((byte*)manager + 32) || *count >= SIGNATURE_CAPACITY)
			return signature;
		TALRELIO.SIGNATURE* record = (TALRELIO.SIGNATURE*)(*(int*)((byte*)manager + 240)) + *count;
		*record = *signature;
		*count += 1;
		return record;
	}

	/// <summary>The array delete of the record table (flags 3: array, free).</summary>
	internal static void DeleteSignature(TALRELIO.SIGNATURE* signature, uint flags)
	{
		@delete(signature);
	}

	/// <summary>
	/// Loads the table from the EPROM: a count byte (0xFF when never written counts as none), then
	/// each signature as the four words PackSignature makes.
	/// </summary>
	internal static void LoadSignatures(TALRELIO.SIGNATURE_MANAGER* manager)
	{
		TALRELIO.Module_EPROM* eprom = (TALRELIO.Module_EPROM*)ReadSlot(manager);
		TALRELIO.SIGNATURE* records = (TALRELIO.SIGNATURE*)(*(int*)((byte*)manager + 240));
		byte stored;
		ReadEpromBytes(eprom, EPROM_SIGNATURES, &stored, 1);
		int count = stored > SIGNATURE_CAPACITY ? 0 : stored;
		for (int i = 0; i < count; i++)
		{
			InitializeSignature(records + i);
			ReadEpromBytes(eprom, EPROM_SIGNATURES + 1 + (uint)i * 16, (byte*)(records + i) + 36, 16);
			UnpackSignature(records + i);
		}
		*(int*)((byte*)manager + 404) = count;
		SetSignatureFlag(manager, true);
	}

	internal static void SaveSignatures(TALRELIO.SIGNATURE_MANAGER* manager)
	{
		TALRELIO.Module_EPROM* eprom = (TALRELIO.Module_EPROM*)ReadSlot(manager);
		TALRELIO.SIGNATURE* records = (TALRELIO.SIGNATURE*)(*(int*)((byte*)manager + 240));
		byte count = (byte)*(int*)((byte*)manager + 404);
		WriteEpromBytes(eprom, EPROM_SIGNATURES, &count, 1);
		for (int i = 0; i < count; i++)
		{
			PackSignature(records + i);
			WriteEpromBytes(eprom, EPROM_SIGNATURES + 1 + (uint)i * 16, (byte*)(records + i) + 36, 16);
		}
	}

	/// <summary>The signature file: one line a signature, its four packed words in hex.</summary>
	internal static void WriteSignatureFile(TALRELIO.SIGNATURE_MANAGER* manager, string path)
	{
		TALRELIO.SIGNATURE* records = (TALRELIO.SIGNATURE*)(*(int*)((byte*)manager + 240));
		using (StreamWriter file = new StreamWriter(path))
			for (int i = 0; i < *(int*)((byte*)manager + 404); i++)
			{
				PackSignature(records + i);
				uint* words = (uint*)((byte*)(records + i) + 36);
				file.WriteLine(words[0].ToString("X8") + " " + words[1].ToString("X8") + " " + words[2].ToString("X8") + " " + words[3].ToString("X8"));
			}
		*((byte*)manager + 414) = 1;
	}

	internal static void ReadSignatureFile(TALRELIO.SIGNATURE_MANAGER* manager, string path)
	{
		TALRELIO.SIGNATURE* records = (TALRELIO.SIGNATURE*)(*(int*)((byte*)manager + 240));
		int count = 0;
		foreach (string line in File.ReadAllLines(path))
		{
			string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 4 || count >= SIGNATURE_CAPACITY)
				continue;
			InitializeSignature(records + count);
			for (int i = 0; i < 4; i++)
				*(uint*)((byte*)(records + count) + 36 + i * 4) = uint.Parse(words[i], NumberStyles.HexNumber);
			UnpackSignature(records + count);
			count++;
		}
		*(int*)((byte*)manager + 404) = count;
	}
	#endregion

	#region USER PAGES
	// A transfer block: +0 slot its bytes (1024), +4 int count, +8 int the page address it goes to.
	internal static void AppendTransferByte(TransferBlock* block, sbyte value)
	{
		byte* data = (byte*)ReadSlot(block);
		if (data == null)
		{
			data = (byte*)@new(1024);
			WriteSlot(block, data);
		}
		int* count = (int*)((byte*)block + 4);
		if (*count < 1024)
			data[(*count)++] = (byte)value;
	}

	/// <summary>
	/// Ends an open transfer: the bytes held in the page buffer at 176 (count at 160) go to the
	/// module memory of the page (page number at 184, 0xFFF0 bytes a page, at 180) through the
	/// page's own link at 192, and the page is ready (state 3).
	/// </summary>
	internal static void FlushUserPage(TALRELIO.User_Page* page)
	{
		byte* data = (byte*)(*(int*)((byte*)page + 176));
		uint count = *(uint*)((byte*)page + 160);
		if (*(short*)((byte*)page + 144) == 2 && data != null && count != 0)
			UsbControlBlock.WriteMemory((UsbControlBlock*)((byte*)page + 192),
				(uint)*(short*)((byte*)page + 184) * *(uint*)((byte*)page + 180) + *(uint*)((byte*)page + 164), data, count);
		*(int*)((byte*)page + 160) = 0;
		SetUserPageStateReady(page);
	}

	/// <summary>
	/// Fills a transfer block with count bytes of the page's module memory from start; placed gets
	/// the number of bytes placed.
	/// </summary>
	internal static void ReadUserPageBlock(TALRELIO.User_Page* page, TransferBlock* block, uint start, uint* placed, uint count)
	{
		byte* data = stackalloc byte[1024];
		count = Math.Min(count, 1024u);
		UsbControlBlock.ReadMemory((UsbControlBlock*)((byte*)page + 192),
			(uint)*(short*)((byte*)page + 184) * *(uint*)((byte*)page + 180) + start, data, count);
		*(int*)((byte*)block + 8) = (int)start;
		for (uint i = 0; i < count; i++)
			AppendTransferByte(block, (sbyte)data[i]);
		*placed = count;
	}

	/// <summary>How many blocks of size bytes the page still has room for, into room.</summary>
	internal static void QueryUserPage(TALRELIO.User_Page* page, uint size, uint* room)
	{
		uint used = *(uint*)((byte*)page + 164) + *(uint*)((byte*)page + 160);
		uint capacity = *(uint*)((byte*)page + 180);
		*room = size == 0 || used >= capacity ? 0 : (capacity - used) / size;
	}

	internal static void SetLastPageIndex(TALRELIO.uPage_Manager* manager, int index)
	{
		*(short*)((byte*)manager + 6) = (short)index;
	}

	/// <summary>Keeps the bounds at 604 and 608 and sends them through the embedded page's link.</summary>
	internal static void SetPageBounds(TALRELIO.uPage_Manager* manager, uint first, uint last)
	{
		*(uint*)((byte*)manager + 604) = first;
		*(uint*)((byte*)manager + 608) = last;
		UsbControlBlock* uidc = (UsbControlBlock*)((byte*)manager + 16 + 192);
		UsbControlBlock.WriteRegister(uidc, 0, REG_PAGE_FIRST, (byte)first);
		UsbControlBlock.WriteRegister(uidc, 0, REG_PAGE_FIRST + 1, (byte)(first >> 8));
		UsbControlBlock.WriteRegister(uidc, 0, REG_PAGE_LAST, (byte)last);
		UsbControlBlock.WriteRegister(uidc, 0, REG_PAGE_LAST + 1, (byte)(last >> 8));
	}
	#endregion
}
