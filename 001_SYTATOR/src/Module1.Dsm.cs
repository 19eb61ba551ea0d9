using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RALSANIX_USB;

/// <summary>
/// The DSM module (DSMX): the registers it has beyond those it shares with the DSM2 module
/// (Module1.Dsm2.cs: chirp, reset times, markers and data length in bank 1), the chirp it plays
/// from the module memory, and its waveform files.
///
/// The memory holds one 32-bit frequency word per sample, low byte first, from address 0.
/// </summary>
internal unsafe partial class Module1
{
	#region DSM REGISTERS (bank 1, after the shared ones)
	internal const byte DSM_CODE = 48;			// 32 bits: the waveform code (a page tag in bits 16 and up)
	internal const byte DSM_DELAY = 52;			// 32 bits
	internal const byte DSM_LDD_OC = 56;		// 32 bits
	internal const byte DSM_LDD_DUTY = 60;		// 32 bits
	internal const byte DSM_IQ = 64;			// bit 0 IQ A, 1 IQ B, 2 reset AB, 3 mixed mode, 4 RZ mode
	internal const byte DSM_STROBE = 65;		// bit 0 IQ sync, bit 1 flush (the memory address back to 0)
	// The waveform codes Waveform_DSM names.
	internal const int DSM_TRIANGLE = 2, DSM_USER_DEFINE = 256;

	internal static void ResetDsm301Mode(TALRELIO.DSM.DSM301* dsm, uint mode)
	{
		ResetDsm301(dsm, mode);
	}
	#endregion

	#region DSM MEMORY
	/// <summary>
	/// Frequency word i of the chirp the registers describe. The first RESET_T2 samples hold the
	/// start word, the last RESET_T3 samples hold the last word of the sweep, and the samples
	/// between step by chirp3 (modulo 2^32, so a complemented step falls). The triangle code sweeps
	/// up over the first half of those samples and back down over the second.
	/// </summary>
	internal static uint dsm_chirp_word(TALRELIO.DSM.DSM301* dsm, uint i)
	{
		uint start = DsmValue(dsm, DSM_CHIRP1);
		uint step = DsmValue(dsm, DSM_CHIRP3);
		uint length = DsmValue(dsm, DSM_DATALENGTH);
		uint t2 = DsmValue(dsm, DSM_RESET_TIME2);
		uint t3 = DsmValue(dsm, DSM_RESET_TIME3);
		// Samples in the sweep itself; none when the holds fill the length.
		uint sweep = (t2 + t3 < length) ? length - t2 - t3 : 0u;
		uint k;
		if (i < t2 || sweep == 0u)
			k = 0u;
		else if (i - t2 < sweep)
			k = i - t2;
		else
			k = sweep - 1u;
		if ((DsmValue(dsm, DSM_CODE) & 0xFFFFu) == DSM_TRIANGLE && k >= sweep / 2u)
			k = sweep - 1u - k;
		return start + k * step;
	}

	internal static void dsm_write_memory(TALRELIO.DSM.DSM301* dsm, uint address, uint* words, uint count)
	{
		UsbControlBlock.WriteMemory(LinkOf(DsmFpga(dsm)), address * 4u, (byte*)words, count * 4u);
	}

	internal static uint dsm_read_memory(TALRELIO.DSM.DSM301* dsm, uint address)
	{
		uint word;
		UsbControlBlock.ReadMemory(LinkOf(DsmFpga(dsm)), address * 4u, (byte*)&word, 4u);
		return word;
	}
	#endregion

	#region DSM WAVEFORM FILES
	// A waveform file holds "key=value" lines: the name, the code, the values in hex and the
	// user-defined file of code 256.
	// user-defined file of code 256. The marker line holds the marker register (bit 0 enabled, bit 1
	// polarity).
	static readonly byte[] dsmFileRegisters = { DSM_CODE, DSM_CHIRP1, DSM_CHIRP2, DSM_CHIRP3, DSM_RESET_TIME1, DSM_RESET_TIME2, DSM_RESET_TIME3,
		DSM_MARKER_START, DSM_MARKER_WIDTH, DSM_DATALENGTH, DSM_DELAY };
	static readonly string[] dsmFileKeys = { "code", "chirp1", "chirp2", "chirp3", "reset_t1", "reset_t2", "reset_t3",
		"marker_start", "marker_width", "data_length", "delay" };

	/// <summary>Writes the module's current waveform to path under name.</summary>
	internal static void dsm_save_WF(TALRELIO.DSM.DSM301* dsm, string path, string name, string user_filename)
	{
		using (StreamWriter file = new StreamWriter(path, false))
		{
			file.WriteLine("name=" + name);
			for (int i = 0; i < dsmFileKeys.Length; i++)
				file.WriteLine(dsmFileKeys[i] + "=" + DsmValue(dsm, dsmFileRegisters[i]).ToString("X"));
			file.WriteLine("memory_depth=" + ReadCommonRegister(dsm_parser(dsm), REG_MEMORY_DEPTH, 4).ToString("X"));
			file.WriteLine("marker=" + fgf(DsmFpga(dsm), BANK_DSM, DSM_MARKER).ToString("X"));
			file.WriteLine("user_filename=" + user_filename);
		}
	}

	/// <summary>The "key=value" lines of a waveform file, keys in lower case.</summary>
	internal static Dictionary<string, string> dsm_read_WF(string path)
	{
		Dictionary<string, string> values = new Dictionary<string, string>();
		foreach (string line in File.ReadAllLines(path))
		{
			int eq = line.IndexOf('=');
			if (eq > 0)
				values[line.Substring(0, eq).Trim().ToLowerInvariant()] = line.Substring(eq + 1).Trim();
		}
		return values;
	}

	/// <summary>
	/// Puts the waveform of the file at path into the module's registers and gives back its
	/// user-defined file name.
	/// </summary>
	internal static string dsm_load_WF(TALRELIO.DSM.DSM301* dsm, string path)
	{
		Dictionary<string, string> values = dsm_read_WF(path);
		string text;
		for (int i = 0; i < dsmFileKeys.Length; i++)
		{
			if (values.TryGetValue(dsmFileKeys[i], out text))
				DsmValue(dsm, dsmFileRegisters[i], Hex(text));
		}
		if (values.TryGetValue("memory_depth", out text))
			WriteCommonRegister(dsm_parser(dsm), REG_MEMORY_DEPTH, 4, Hex(text));
		if (values.TryGetValue("marker", out text))
			fgb(DsmFpga(dsm), BANK_DSM, DSM_MARKER, (byte)Hex(text));
		return values.TryGetValue("user_filename", out text) ? text : "";
	}

	/// <summary>
	/// Fills the manager's records from the waveform files (ending in ext) of its directory, in
	/// name order: +8 the name, +12 the file name, +16 the folder.
	/// </summary>
	internal static void dsm_manager_refresh(TALRELIO.WF_Manager* manager, string ext)
	{
		int count = *(int*)((byte*)manager + 0xA8);
		byte* records = (byte*)(*(int*)((byte*)manager + 0xAC));
		for (int i = 0; i < count; i++)
			ClearWaveformUnit((WaveformUnit*)(records + i * 156));
		@delete((void*)records);
		*(int*)((byte*)manager + 0xAC) = 0;
		*(int*)((byte*)manager + 0xA8) = 0;

		string folder = Text(GetWaveformBuffer(manager));
		string[] files = Directory.GetFiles(folder, "*" + ext);
		Array.Sort(files, StringComparer.Ordinal);
		records = (byte*)@new((uint)(files.Length * 156 + 156));
		for (int i = 0; i < files.Length; i++)
		{
			Dictionary<string, string> values = dsm_read_WF(files[i]);
			string name;
			if (!values.TryGetValue("name", out name))
				name = Path.GetFileNameWithoutExtension(files[i]);
			byte* record = records + i * 156;
			dsm_assign(record + 8, name);
			dsm_assign(record + 12, Path.GetFileName(files[i]));
			dsm_assign(record + 16, folder);
		}
		*(int*)((byte*)manager + 0xAC) = (int)records;
		*(int*)((byte*)manager + 0xA8) = files.Length;
	}

	static uint Hex(string text)
	{
		return uint.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
	}

	/// <summary>The common parser of the DSM object (3456 bytes in).</summary>
	internal static TALRELIO.SYTATOR_Common_Parser* dsm_parser(TALRELIO.DSM.DSM301* dsm)
	{
		return (TALRELIO.SYTATOR_Common_Parser*)((byte*)dsm + 3456);
	}

	internal static void dsm_assign(byte* slot, string text)
	{
		sbyte* s = NewString(text);
		strasgn((sbyte**)slot, s);
		@delete(s);
	}

	/// <summary>
	/// Reads a user-defined waveform file: one frequency in Hz a line (blank lines skipped), each
	/// turned into a frequency word of full / sampling. Gives back the words in a new buffer and
	/// their number in count.
	/// </summary>
	internal static uint* dsm_user_define_file(string filename, double sampling, double full, uint* count)
	{
		List<uint> words = new List<uint>();
		foreach (string line in File.ReadAllLines(filename))
		{
			if (line.Trim().Length == 0)
				continue;
			words.Add((uint)(full * (double.Parse(line.Trim(), CultureInfo.InvariantCulture) / sampling)));
		}
		uint* data = (uint*)@new((uint)(words.Count * 4 + 4));
		for (int i = 0; i < words.Count; i++)
			data[i] = words[i];
		*count = (uint)words.Count;
		return data;
	}
	#endregion
}
