/*
 * Declares the native types that the program reaches only by pointer, as empty structs whose
 * StructLayout Size reserves their bytes, plus the helper types that Module1's start-up code
 * names. Only DSM2_CLR and ColorDisplay map real fields, at explicit offsets. WaveformRecord is a
 * global alias for WFU, so every file can use that name for the 156-byte record.
 * ModuleUninitializer attaches its handlers to both domain unload and process exit.
 * __enative_startup_state supplies the three start-up states that Module1 stores.
 */
global using WaveformRecord = TALRELIO.WFU;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The raw native types of the former C++ layer. They are reached only through pointers and byte
// offsets; each Size covers every offset the code uses, in the 32-bit layout (pointer slots are
// 4 bytes). Parts embedded in the AWG, DSM and DSM2 objects sit at the offsets their Destroy and
// Reset functions name.

namespace TALRELIO
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 424)] internal struct Module_FPGA { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 80)] internal struct Module_EPROM { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 44)] internal struct Message_Center { }
	/// <summary>
	/// The 1208 bytes cover every offset AWG_API uses, the last being the progress int at 1200,
	/// which ends at 1204.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1208)] internal struct WAVEFORM { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 548)] internal struct User_Page { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 612)] internal struct uPage_Manager { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Module_Flash { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 88)] internal struct FW_ASIC { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 28)] internal struct SRAM_PORT { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DSP_Filter { }
	/// <summary>
	/// The count at +168 and the array pointer slot at +172 are the last two 4-byte words, and the
	/// second ends exactly at 176.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 176)] internal struct WF_Manager { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct WF_style { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_UD { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_LCD { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 96)] internal struct Module { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_Function { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_4MUX { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_USB_CPU { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_Debug { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Module_FPGA_USB { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_Specific { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 48)] internal struct Module_Common { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Module_Option { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ModuleStrings { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 56)] internal struct Module_0 { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Module_User_Defined { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Parser_USB_CPU { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Parser_FPGA { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Parser_EPROM { }
	/// <summary>+0 a 4-byte slot holding the module object it belongs to; +4 the kind (1 AWG, 2 DSM, 3 DSM2).</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SYTATOR_Common_Parser { }
	/// <summary>
	/// is_signature_file_exist reads the byte at +414, near the end of these 416 bytes.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 416)] internal struct SIGNATURE_MANAGER { }
	/// <summary>
	/// This is embedded at +96 of WAVEFORM, so it spans bytes 96 to 108.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct USER_DATA { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 760)] internal struct DEVICE { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CKMX { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DDS { }
	/// <summary>The 156-byte waveform record of the waveform manager's array.</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 156)] internal struct WFU { }
}

namespace TALRELIO.AWG
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct AWG251 { }
	/// <summary>
	/// The WAVEFORM block sits at +1424, and the 16-byte common parser at +3472 ends exactly at
	/// 3488.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 3488)] internal struct AWG_CLR { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MUXDAC { }
}

namespace TALRELIO.DSM
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DSM301 { }
	/// <summary>The DSM object has the DSM2 object's layout.</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 3480)] internal struct DSM_CLR { }
}

namespace TALRELIO.DSM2
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DSM200 { }
	/// <summary>
	/// Only the flag at 3472 is mapped. U1 makes it a single byte, which leaves 7 opaque bytes
	/// before the Size of 3480.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Explicit, Size = 3480)]
	internal struct DSM2_CLR
	{
		[FieldOffset(3472), MarshalAs(UnmanagedType.U1)] public bool is_with_full_length_marker;
	}
}

namespace TALRELIO.FHM
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 3480)] internal struct FHM_CLR { }
}

namespace TALRELIO.Waveform
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct WFU_Marker { }
}

namespace TALRELIO.SYN
{
	/// <summary>+20..+32 the four data words sent with a latch or clock.</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 36)] internal struct SynContext { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 36)] internal struct SynClrContext { }
}

namespace std
{
	/// <summary>A complex double: +0 the real part, +8 the imaginary part.</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Complex { }
	/// <summary>The base of Complex that holds its two parts.</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ComplexBase { }
	/// <summary>The part of a SizedBuffer that holds its allocator (a TypedRef at +24).</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct AllocatorHolder { }
	/// <summary>An empty object: its assignment copies nothing.</summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 1)] internal struct EmptyObject { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct locale { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Exception_ptr { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base12 { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_proxy { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct exception { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)] internal struct runtime_error { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 20)] internal struct system_error { }
	/// <summary>
	/// ios_base only holds failure, so that the type can be named ios_base.failure.
	/// </summary>
	internal struct ios_base
	{
		[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 20)] internal struct failure { }
	}
}

namespace e
{
	/// <summary>
	/// This is passed by pointer to Module1.InitializeModule.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct LanguageSupport { }
	internal class ThisModule { }
	internal static class Progress
	{
		/// <summary>
		/// NotStarted has the value 0, so Module1's four fields of this type start as NotStarted.
		/// </summary>
		internal enum State { NotStarted, Started, Finished }
	}
	/// <summary>Runs the handlers added to it when the process or domain unloads.</summary>
	internal sealed class ModuleUninitializer
	{
		/// <summary>
		/// This is one shared instance, created when the class is first used.
		/// </summary>
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
		internal void AddHandler(EventHandler handler)
		{
			// Each handler is added to both events and is never removed here.
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}
	}
}

/// <summary>
/// Of the 4096 bytes (0x1000), only freq_A at 0x434 and freq_B at 0x438 are mapped, as two adjacent
/// uints.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Explicit, Size = 0x1000)]
internal struct ColorDisplay
{
	[FieldOffset(0x434)] public uint freq_A;
	[FieldOffset(0x438)] public uint freq_B;
}
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 80)] internal struct Common_ENV { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 80)] internal struct JSYS { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)] internal struct FW_Info { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 64)] internal struct FW_Installer { }
/// <summary>
/// Four bytes, one pointer slot in the 32-bit layout.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HandleSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 28)] internal struct MY_LOG { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct TransferBlock { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _GUID { }
/// <summary>
/// The values are 0, 1 and 2 in order, so a zeroed field reads as __uninitialized, which is where
/// Module1.__native_startup_state starts.
/// </summary>
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
