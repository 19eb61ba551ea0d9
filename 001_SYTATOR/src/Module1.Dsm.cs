using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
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
	internal const byte DSM_STROBE = 65;		// bit 0 IQ sync, bit 1 flush (the memory address back to 0), bit 2 address clock
	// The waveform codes Waveform_DSM names.
	internal const int DSM_TRIANGLE = 2, DSM_USER_DEFINE = 256;

	/// <summary>Raises one bit of a register and lowers it again.</summary>
	internal static void dsm_pulse(TALRELIO.DSM.DSM301* dsm, byte register, byte bit)
	{
		DsmBit(dsm, register, bit, true);
		DsmBit(dsm, register, bit, false);
	}
	#endregion

	#region DSM MEMORY
	/// <summary>
	/// Words first..first+count-1 of the chirp the registers describe. The first RESET_T2 samples
	/// hold the start word, the last RESET_T3 samples hold the last word of the sweep, and the
	/// samples between step by chirp3 (modulo 2^32, so a complemented step falls). The triangle
	/// code sweeps up over the first half of those samples and back down over the second.
	/// </summary>
	internal static void dsm_chirp_words(TALRELIO.DSM.DSM301* dsm, uint* words, uint first, uint count)
	{
		uint start = DsmValue(dsm, DSM_CHIRP1);
		uint step = DsmValue(dsm, DSM_CHIRP3);
		uint length = DsmValue(dsm, DSM_DATALENGTH);
		uint t2 = DsmValue(dsm, DSM_RESET_TIME2);
		uint t3 = DsmValue(dsm, DSM_RESET_TIME3);
		bool triangle = (DsmValue(dsm, DSM_CODE) & 0xFFFFu) == DSM_TRIANGLE;
		// Samples in the sweep itself; none when the holds fill the length.
		uint sweep = (t2 + t3 < length) ? length - t2 - t3 : 0u;
		for (uint n = 0; n < count; n++)
		{
			uint i = first + n;
			uint position;
			if (i < t2 || sweep == 0u)
				position = 0u;
			else if (i - t2 < sweep)
				position = i - t2;
			else
				position = sweep - 1u;
			if (triangle && position >= sweep / 2u)
				position = sweep - 1u - position;
			words[n] = start + position * step;
		}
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
	// A DSM waveform file has the "key=value" lines of the waveform files LoadWaveformFile reads (name, code,
	// data_length, delay, marker2 as "start width enabled polarity", user_file) and the DSM's own:
	// chirp1..chirp3, reset_t1..reset_t3 and memory_depth, in hex.
	static readonly byte[] dsmFileRegisters = { DSM_CHIRP1, DSM_CHIRP2, DSM_CHIRP3, DSM_RESET_TIME1, DSM_RESET_TIME2, DSM_RESET_TIME3, DSM_DATALENGTH, DSM_DELAY };
	static readonly string[] dsmFileKeys = { "chirp1", "chirp2", "chirp3", "reset_t1", "reset_t2", "reset_t3", "data_length", "delay" };

	/// <summary>Writes the module's current waveform to path under name.</summary>
	internal static void dsm_save_WF(TALRELIO.DSM.DSM301* dsm, string path, string name, string user_filename)
	{
		StringBuilder text = new StringBuilder();
		text.Append("name=").Append(name).Append("\r\n");
		text.Append("code=").Append((int)DsmValue(dsm, DSM_CODE)).Append("\r\n");
		for (int i = 0; i < dsmFileKeys.Length; i++)
			text.AppendFormat("{0}={1:X}\r\n", dsmFileKeys[i], DsmValue(dsm, dsmFileRegisters[i]));
		text.AppendFormat("marker2={0:X} {1:X} {2} {3}\r\n", DsmValue(dsm, DSM_MARKER_START), DsmValue(dsm, DSM_MARKER_WIDTH),
			DsmBit(dsm, DSM_MARKER, 0) ? 1 : 0, DsmBit(dsm, DSM_MARKER, 1) ? 1 : 0);
		text.AppendFormat("memory_depth={0:X}\r\n", ReadCommonRegister(dsm_parser(dsm), REG_MEMORY_DEPTH, 4));
		text.Append("user_file=").Append(user_filename).Append("\r\n");
		File.WriteAllText(path, text.ToString());
	}

	/// <summary>
	/// Puts the waveform of the file at path into the module's registers and gives back its
	/// user-defined file name.
	/// </summary>
	internal static string dsm_load_WF(TALRELIO.DSM.DSM301* dsm, string path)
	{
		string user_file = "";
		foreach (string line in File.ReadAllLines(path))
		{
			int eq = line.IndexOf('=');
			if (eq < 0)
				continue;
			string key = line.Substring(0, eq).Trim().ToLowerInvariant();
			string value = line.Substring(eq + 1).Trim();
			string[] fields = value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			int i = Array.IndexOf(dsmFileKeys, key);
			if (i >= 0)
				DsmValue(dsm, dsmFileRegisters[i], Convert.ToUInt32(value, 16));
			else if (key == "code")
				DsmValue(dsm, DSM_CODE, (uint)int.Parse(value, CultureInfo.InvariantCulture));
			else if (key == "marker2")
			{
				DsmValue(dsm, DSM_MARKER_START, Convert.ToUInt32(fields[0], 16));
				DsmValue(dsm, DSM_MARKER_WIDTH, Convert.ToUInt32(fields[1], 16));
				DsmBit(dsm, DSM_MARKER, 0, fields[2] != "0");
				DsmBit(dsm, DSM_MARKER, 1, fields[3] != "0");
			}
			else if (key == "memory_depth")
				WriteCommonRegister(dsm_parser(dsm), REG_MEMORY_DEPTH, 4, Convert.ToUInt32(value, 16));
			else if (key == "user_file")
				user_file = value;
		}
		return user_file;
	}

	/// <summary>The common parser of the DSM object (3456 bytes in).</summary>
	internal static TALRELIO.SYTATOR_Common_Parser* dsm_parser(TALRELIO.DSM.DSM301* dsm)
	{
		return (TALRELIO.SYTATOR_Common_Parser*)((byte*)dsm + 3456);
	}

	/// <summary>
	/// Reads a user-defined waveform file: one frequency in Hz a line (blank lines skipped), each
	/// turned into a frequency word of full / sampling. Gives back the words in a new buffer and
	/// their number in count. With no such file (none chosen yet, or the file dialog cancelled)
	/// there are no words.
	/// </summary>
	internal static uint* dsm_user_define_file(string filename, double sampling, double full, uint* count)
	{
		List<uint> words = new List<uint>();
		if (File.Exists(filename))
		{
			foreach (string line in File.ReadAllLines(filename))
			{
				if (line.Trim().Length == 0)
					continue;
				words.Add((uint)(full * (double.Parse(line.Trim(), CultureInfo.InvariantCulture) / sampling)));
			}
		}
		uint* data = (uint*)@new((uint)(words.Count * 4 + 4));
		for (int i = 0; i < words.Count; i++)
			data[i] = words[i];
		*count = (uint)words.Count;
		return data;
	}
	#endregion
}
