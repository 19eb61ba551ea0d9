using System;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The C runtime under Module1: new and delete over one region reserved
/// below 2 GB (the layouts keep native addresses in 4-byte slots), the string and memory helpers
/// the Module1 functions call, and the parts of a module object.
/// </summary>
internal unsafe partial class Module1
{
	#region Memory below 2 GB
	[DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
	static extern IntPtr mmap(IntPtr address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);

	const uint RegionSize = 0x20000000u;	// 512 MB, committed page by page as it is touched
	static byte* region;
	static uint regionUsed;
	// Free blocks by size class: class k holds blocks of 16 << k bytes.
	static readonly uint[] freeLists = new uint[28];
	static readonly object heapLock = new object();

	static byte* Region()
	{
		if (region == null)
		{
			// PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS, with a low address hint.
			IntPtr p = mmap(new IntPtr(0x10000000), new UIntPtr(RegionSize), 3, 0x22, -1, IntPtr.Zero);
			if (p == new IntPtr(-1) || (ulong)p.ToInt64() + RegionSize > 0x7FFFFFFFul)
				throw new OutOfMemoryException("no memory region below 2 GB");
			region = (byte*)p;
		}
		return region;
	}

	/// <summary>operator new: a zeroed block below 2 GB; its size class sits in the 16 bytes before it.</summary>
	internal static void* @new(uint size)
	{
		int k = 0;
		while ((16u << k) < size + 16u)
			k++;
		lock (heapLock)
		{
			byte* block;
			if (freeLists[k] != 0)
			{
				block = (byte*)freeLists[k];
				freeLists[k] = *(uint*)(block + 16);
			}
			else
			{
				if (regionUsed + (16u << k) > RegionSize)
					throw new OutOfMemoryException();
				block = Region() + regionUsed;
				regionUsed += 16u << k;
			}
			*(int*)block = k;
			for (ulong* q = (ulong*)(block + 16); q < (ulong*)(block + (16u << k)); q++)
				*q = 0;
			return block + 16;
		}
	}

	internal static void @delete(void* p)
	{
		if (p == null)
			return;
		byte* block = (byte*)p - 16;
		lock (heapLock)
		{
			int k = *(int*)block;
			*(uint*)(block + 16) = freeLists[k];
			freeLists[k] = (uint)block;
		}
	}

	internal static void @delete(int p)
	{
		@delete((void*)p);
	}

	internal static void* ReadSlot(void* at)
	{
		return (void*)(uint)*(int*)at;
	}

	internal static void WriteSlot(void* at, void* value)
	{
		*(int*)at = (int)(nint)value;
	}
	#endregion

	#region Strings and memory
	internal static void* memcpy(void* target, void* source, uint count)
	{
		Buffer.MemoryCopy(source, target, count, count);
		return target;
	}

	internal static void* memmove(void* target, void* source, uint count)
	{
		Buffer.MemoryCopy(source, target, count, count);
		return target;
	}

	internal static uint strlen(sbyte* text)
	{
		uint length = 0;
		while (text[length] != 0)
			length++;
		return length;
	}

	internal static sbyte* strcpy(sbyte* target, sbyte* source)
	{
		memcpy(target, source, strlen(source) + 1);
		return target;
	}

	internal static sbyte* strcat(sbyte* target, sbyte* source)
	{
		strcpy(target + strlen(target), source);
		return target;
	}

	/// <summary>Assigns a copy of text (in a buffer of at least 1024 bytes) to the 4-byte string slot.</summary>
	internal static void strasgn(sbyte** slot, sbyte* text)
	{
		uint length = text == null ? 0 : strlen(text);
		sbyte* copy = (sbyte*)@new(Math.Max(length + 1, 1024u));
		if (text != null)
			memcpy(copy, text, length);
		WriteSlot(slot, copy);
	}

	/// <summary>Frees the string in the 4-byte slot and empties the slot.</summary>
	internal static void string_delete(sbyte** slot)
	{
		@delete(ReadSlot(slot));
		*(int*)slot = 0;
	}

	internal static void SetEndOfString(std.SizedBuffer* buffer, uint size)
	{
		*(int*)((nint)buffer + 16) = (int)size;
		*(GetBufferPointer(buffer) + size) = '\0';
	}

	internal static sbyte* NewString(string text)
	{
		byte[] bytes = System.Text.Encoding.Default.GetBytes(text);
		sbyte* copy = (sbyte*)@new((uint)bytes.Length + 1);
		Marshal.Copy(bytes, 0, (IntPtr)copy, bytes.Length);
		return copy;
	}

	internal static string Text(sbyte* text)
	{
		return text == null ? "" : new string(text);
	}

	/// <summary>The number the text starts with (after white space), as atof reads it; 0 when none.</summary>
	internal static double atof(string text)
	{
		System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(text, @"^\s*[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");
		return m.Success ? double.Parse(m.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture) : 0.0;
	}

	internal static double sin(double x) { return Math.Sin(x); }
	internal static double cos(double x) { return Math.Cos(x); }
	internal static double fabs(double x) { return Math.Abs(x); }

	/// <summary>Scales *x by e^y * 2^exponent; the result code is -1 when finite, 1 infinite, 2 NaN.</summary>
	internal static short _Exp(double* x, double y, short exponent)
	{
		*x = *x * Math.Exp(y) * Math.Pow(2, exponent);
		return (short)(double.IsNaN(*x) ? 2 : double.IsInfinity(*x) ? 1 : -1);
	}

	internal static int _unlink(int fileName)
	{
		string path = Text((sbyte*)fileName);
		if (!System.IO.File.Exists(path))
			return -1;
		System.IO.File.Delete(path);
		return 0;
	}

	internal static void* EncodePointer(void* p) { return p; }
	internal static void* DecodePointer(void* p) { return p; }
	#endregion

	#region std::wstring, allocator and exception helpers
	internal const uint Npos = 0xFFFFFFFFu;

	internal static char* AllocateChars(uint count, void* hint)
	{
		return (char*)@new((count + 1) * 2u);
	}

	internal static char* GetBufferPointer(std.SizedBuffer* buffer)
	{
		// A capacity of 8 or more keeps the text in a heap block named in the first slot.
		if (8u <= (uint)(*(int*)((nint)buffer + 20)))
			return (char*)ReadSlot(buffer);
		return (char*)buffer;
	}

	internal static void CopyToNewBuffer(std.SizedBuffer* buffer, uint newSize, uint oldSize)
	{
		uint capacity = newSize | 7u;
		char* block = AllocateChars(capacity, null);
		if (0u < oldSize)
			CopyWideChars(block, GetBufferPointer(buffer), oldSize);
		ResizeBuffer(buffer, true, 0u);
		WriteSlot(buffer, block);
		*(int*)((nint)buffer + 20) = (int)capacity;
		SetEndOfString(buffer, oldSize);
	}

	internal static void ThrowLengthError(std.SizedBuffer* buffer)
	{
		throw new ArgumentOutOfRangeException("string too long");
	}

	internal static void ThrowOutOfRange(std.SizedBuffer* buffer)
	{
		throw new ArgumentOutOfRangeException("invalid string position");
	}

	internal static void TidyException(std.exception* error)
	{
		// +4 names the message and +8 says whether the exception owns it.
		if (*(int*)((nint)error + 8) != 0)
			@delete(ReadSlot((byte*)error + 4));
		*(int*)((nint)error + 4) = 0;
		*(int*)((nint)error + 8) = 0;
	}

	internal static void __ExceptionPtrCopy(void* target, void* source)
	{
		*(long*)target = *(long*)source;
	}

	internal static void AssignIterator(std._Iterator_base12* iterator, std._Iterator_base12* source)
	{
		*(int*)iterator = *(int*)source;
	}

	internal static void IncrementFacetRef(int facet)
	{
		if (facet != 0)
			Interlocked.Increment(ref *(int*)((nint)facet + 4));
	}

	internal static void AssignString(std.SizedBuffer* target, std.SizedBuffer* source)
	{
		AssignSubstring(target, source, 0u, Npos);
	}

	internal static void ClearString(std.SizedBuffer* target)
	{
		ResizeBuffer(target, true, 0u);
	}

	/// <summary>The SRAM port's transfer buffer: count bytes, freed with delete.</summary>
	internal static void* AllocateBuffer(uint count)
	{
		return @new(count);
	}
	#endregion

	/// <summary>The single-value form that SetDsm301Value(dsm, value, extra) hands on to; like
	/// SetDsm200Value, the DSM301 part holds no value of its own.</summary>
	internal static void SetDsm301Value(TALRELIO.DSM.DSM301* dsm, uint value)
	{
	}

	#region Message centre
	/// <summary>Gives each of the eight text slots an empty 4096-byte buffer.</summary>
	internal static void InitMessageCenter(TALRELIO.Message_Center* center)
	{
		for (int slot = 4; slot <= 32; slot += 4)
			WriteSlot((byte*)center + slot, @new(4096));
	}
	#endregion

	#region Parts of a module object
	internal enum Part { Uidc, Env, Log, Fpga, Eprom, UsbCpu, Debug, FpgaUsb, MessageCenter, Ckmx, Sram, FwAsic, Function, Specific, Module, UD, Flash, Module0, Lcd, UserDefined, Common, Waveform, Device, MuxDac }

	// Offsets of the parts in the AWG object and in the DSM and DSM2 objects (which share one layout).
	static readonly int[] awgParts = { 132, 24, 104, 488, 928, 1008, 1016, 1024, 3404, 1040, 1044, 1072, 912, 1160, 1168, 1264, 1272, 1296, 1352, 1360, 1376, 1424, 2632, 3392 };
	static readonly int[] dsmParts = { 24, 380, 460, 488, 912, 992, 1000, 1008, 1020, 1088, 1092, 1120, 1208, 1216, 1224, 1320, 1328, 1352, 1408, 1416, 1432, 1488, 2696, -1 };

	internal static byte* PartOf(TALRELIO.SYTATOR_Common_Parser* parser, Part part)
	{
		byte* clr = (byte*)ReadSlot(parser);
		int offset = (*(int*)((byte*)parser + 4) == 1 ? awgParts : dsmParts)[(int)part];
		return offset < 0 ? null : clr + offset;
	}
	#endregion
}
