/*
 * Defines the managed API classes for the modules and one native signature helper. Common_API_Base
 * holds the device pointer. Common_API adds the waveform manager, the signature manager, the
 * firmware objects and owned native strings, and frees them in __dispose. Register switches either
 * call SetCommonBit on device or send an "!name 0" or "!name 1" command through My_Intepreter to
 * InterpretCommand. The signature_* readers return single bytes of the record that FindSignature
 * gives for a frequency. Dispose chains from Common_Module_API to Common_API to Common_API_Base,
 * and each level cleans up its own part before calling the next.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Microsoft.VisualC;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Media;
using SYTATOR;

#pragma warning disable 436

namespace TALRELIO
{
	#region SIGNATURE
	/// <summary>
	/// SIGNATURE is an opaque 80-byte value handled only by pointer. Reset hands it to
	/// ResetSignature.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size=80)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[UnsafeValueType]
	internal struct SIGNATURE
	{
		[SpecialName]
		public unsafe static void Reset(SIGNATURE* signature)
		{
			Module1.ResetSignature(signature);
		}
	}
	#endregion
}

namespace SYTATOR
{
	#region Module_Name_Server
	public partial class Module_Name_Server : IDisposable
	{
		#region Constructors
		public Module_Name_Server()
		{
		}
		#endregion

		#region Helper Methods
		private void __dispose()
		{
		}
		#endregion
		
		#region IDisposable Members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				__dispose();
		}

		/// <summary>
		/// The public Dispose runs the disposing path and then GC.SuppressFinalize. Ralsanix_API
		/// and Common_API_Base use the same pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Ralsanix_API
	public class Ralsanix_API : IDisposable
	{
		#region Constructors
		public Ralsanix_API()
		{
		}
		#endregion

		#region Helper Methods
		private void __dispose()
		{
		}
		#endregion

		#region Framework Methods
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool log_folder_set(sbyte* folder)
		{
			// The folder pointer goes straight to LOG_FOLDER_set. This method neither copies nor
			// frees it.
			return Module1.LOG_FOLDER_set(folder);
		}
		#endregion
		
		#region IDisposable Members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				__dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Common_API_Base
	public class Common_API_Base : IDisposable
	{
		#region Fields
		/// <summary>
		/// Every register helper, and every command sent through My_Intepreter, passes this
		/// pointer. Nothing in Common_API_Base assigns it.
		/// </summary>
		internal unsafe TALRELIO.SYTATOR_Common_Parser* device;
		#endregion
		
		#region Constructors
		/// <summary>
		/// The constructor is internal, so only this assembly and the tests named in
		/// InternalsVisibleTo can create or derive from this class.
		/// </summary>
		internal Common_API_Base()
		{
			
		}
		#endregion

		#region Helper Methods
		private void __dispose()
		{
		}
		#endregion

		#region Properties
		internal string Architecture
		{
			get
			{
				// This is always "x86", in line with the 32-bit layout of the native types.
				return "x86";
			}
		}
		#endregion
		
		#region IDisposable Members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				__dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
	#endregion

	#region Common_API
	public partial class Common_API : Common_API_Base
	{
		#region Fields
		/// <summary>
		/// Members of this class check bit 0 of Options before reading manager.
		/// </summary>
		internal unsafe TALRELIO.WF_Manager* manager;
		internal unsafe TALRELIO.SIGNATURE_MANAGER* sgn_manager;
		internal uint Options;
		internal unsafe sbyte* waveform_ext;
		internal unsafe sbyte* ini_file_name;
		internal string Talk;
		internal string Talk2;
		/// <summary>
		/// These buffers, along with API_DESCRIPTION, waveform_ext, ini_file_name and hex_filename,
		/// are native allocations that this object owns and releases in __dispose.
		/// </summary>
		unsafe sbyte* __user_page_profile;
		unsafe sbyte* __loop_count_profile;
		unsafe sbyte* __auto_trigger_period_profile;
		unsafe FW_Info* fwinfo;
		unsafe FW_Installer* fwi;
		internal unsafe sbyte* hex_filename;
		internal uint API_VERSION;
		internal uint API_SUBVERSION;
		internal uint API_AUX;
		internal unsafe sbyte* API_DESCRIPTION;
		bool _auto_armed;
		bool _synci_enable;
		bool _synco_enable;
		bool _slave_mode;
		bool _dll;
		bool _ate;
		bool _marker_enable;
		short _over_sampling_rate;
		int current_n;
		#endregion

		#region Helper Methods
		/// <summary>
		/// Each native object is released only if it is non-null and is then set to null, so a
		/// second Dispose does nothing.
		/// </summary>
		private unsafe void __dispose()
		{
			// Objects that have their own destroy function are passed to it with 1u. Plain native
			// buffers go to delete.
			if (sgn_manager != null)
				Module1.DestroySignatureManager(sgn_manager, 1u);
			sgn_manager = null;
			if (fwi != null)
				Module1.DestroyFwInstaller(fwi, 1u);
			fwi = null;
			if (fwinfo != null)
				Module1.delete(fwinfo);
			fwinfo = null;
			if (API_DESCRIPTION != null)
				Module1.delete(API_DESCRIPTION);
			API_DESCRIPTION = null;
			if (__user_page_profile != null)
				Module1.delete(__user_page_profile);
			__user_page_profile = null;
			if (__loop_count_profile != null)
				Module1.delete(__loop_count_profile);
			__loop_count_profile = null;
			if (__auto_trigger_period_profile != null)
				Module1.delete(__auto_trigger_period_profile);
			__auto_trigger_period_profile = null;
			if (manager != null)
			{
				Module1.DestroyWfManager(manager, 1u);
				manager = null;
			}
			if (waveform_ext != null)
			{
				Module1.delete(waveform_ext);
				waveform_ext = null;
			}
			if (ini_file_name != null)
			{
				Module1.delete(ini_file_name);
				ini_file_name = null;
			}
			if (hex_filename != null)
			{
				Module1.delete(hex_filename);
				hex_filename = null;
			}
		}
		#endregion

		#region Properties
		public uint module_id_number { get { return module_id; } }
		public uint api_version { get { return API_VERSION; } }
		public uint api_subversion { get { return API_SUBVERSION; } }
		public uint api_aux { get { return API_AUX; } }
		/// <summary>
		/// A new managed string is built from the native buffer on every read.
		/// </summary>
		public unsafe string api_description { get { return new string(API_DESCRIPTION); } }

		internal unsafe void My_Intepreter(sbyte* command)
		{
			// The command pointer is passed to InterpretCommand together with device. The string
			// overload below converts a managed command and calls this one.
			Module1.InterpretCommand(device, command);
		}

		internal unsafe void My_Intepreter(string command)
		{
			// The command is copied to a temporary ANSI buffer, and the finally block frees it
			// even if the native call throws.
			IntPtr text = Marshal.StringToHGlobalAnsi(command);
			try
			{
				My_Intepreter((sbyte*)text.ToPointer());
			}
			finally
			{
				Marshal.FreeHGlobal(text);
			}
		}

		internal unsafe bool generic_usb_device { [return: MarshalAs(UnmanagedType.U1)] get { return Module1.IsGenericUsbDevice(fwi); } }
		/// <summary>
		/// These flags return cached fields rather than reading the device.
		/// </summary>
		public bool auto_armed { [return: MarshalAs(UnmanagedType.U1)] get { return _auto_armed; } }
		public bool synci_enable { [return: MarshalAs(UnmanagedType.U1)] get { return _synci_enable; } }
		public bool synco_enable { [return: MarshalAs(UnmanagedType.U1)] get { return _synco_enable; } }
		/// <summary>
		/// The cached field is updated first. SetCommonBit then receives REG_STATUS, mask 0x10 and
		/// the new value.
		/// </summary>
		public unsafe bool slave_mode { [return: MarshalAs(UnmanagedType.U1)] get { return _slave_mode; } [param: MarshalAs(UnmanagedType.U1)] set { _slave_mode = value; Module1.SetCommonBit(device, Module1.REG_STATUS, 0x10u, value); } }
		internal bool asic_ckrst
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Unlike the other commands, this one ends in a newline.
				if (value)
					My_Intepreter("!ckrst 1\n");
				else
					My_Intepreter("!ckrst 0\n");
			}
		}
		public bool marker_enable { [return: MarshalAs(UnmanagedType.U1)] get { return _marker_enable; } }
		public short over_sampling_rate { get { return _over_sampling_rate; } }
		/// <summary>
		/// This is always true, whatever the module.
		/// </summary>
		public bool data_length_enable { [return: MarshalAs(UnmanagedType.U1)] get { return true; } }
		/// <summary>
		/// Only when bit 0 of Options is set does a waveform manager exist; with the bit clear the
		/// count is 0 and manager is never read. The count is read as an int and narrowed to short,
		/// so it wraps above 32767.
		/// </summary>
		internal unsafe short WaveformCount { get { if ((Options & 1) == 0) return 0; else return (short)(*(int*)((byte*)manager + 168)); } }
		/// <summary>
		/// The directory is a single space, not an empty string, when bit 0 of Options is clear.
		/// </summary>
		internal unsafe string File_Directory { get { if ((Options & 1) == 0) return " "; else return new string(Module1.GetWaveformDirectory(manager)); } set { if ((Options & 1) == 0) return; sbyte* s = Module1.NewString(value); Module1.SetWfDirectory(manager, s); Module1.@delete(s); } }

		internal unsafe void analyze_WF(int i)
		{
			if ((Options & 1) == 0)
				return;
			// Entries in the manager's array are 156 bytes apart, so index 2 starts 312 bytes in.
			// i is not range-checked against the count at offset 168.
			Module1.LoadWaveformFile((TALRELIO.WFU*)((byte*)Module1.ReadSlot((byte*)manager + 172) + i * 156));
		}

		internal unsafe void delete_WF(int i)
		{
			if ((Options & 1) == 0)
				return;
			// The same 156-byte stride as analyze_WF applies here, and i is not bounds-checked.
			Module1.UnlinkWaveformFile((TALRELIO.WFU*)((byte*)Module1.ReadSlot((byte*)manager + 172) + i * 156));
		}


		/// <summary>
		/// update_WF forwards to update_wf, which AWG_API overrides to load entry i into its
		/// waveform block and send it to the module.
		/// </summary>
		internal void update_WF(int i)
		{
			update_wf(i);
		}
		internal unsafe int get_WF_number()
		{
			// This reads the same count as WaveformCount, but as a full int with no narrowing to
			// short.
			if ((Options & 1) == 0)
				return 0;
			else
				return *(int*)((byte*)manager + 168);
		}

		internal bool gal_rst
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The polarity is inverted: true sends "!rst 0" and false sends "!rst 1".
				if (value)
					My_Intepreter("!rst 0");
				else
					My_Intepreter("!rst 1");
			}
		}

		internal bool gal_pre
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// This is inverted like gal_rst: true sends "!pre 0".
				if (value)
					My_Intepreter("!pre 0");
				else
					My_Intepreter("!pre 1");
			}
		}
		public double Clock_Frequency
		{
			get
			{
				return Clock;
			}
		}
		/// <summary>
		/// ate sets mask 0x10 in REG_ASIC, and memory_dll sets the same mask in REG_ASIC + 2. Both
		/// store the cached field before the register write.
		/// </summary>
		internal unsafe bool ate { [return: MarshalAs(UnmanagedType.U1)] get { return _ate; } [param: MarshalAs(UnmanagedType.U1)] set { _ate = value; Module1.SetCommonBit(device, Module1.REG_ASIC, 0x10u, value); } }
		internal unsafe bool memory_dll { [return: MarshalAs(UnmanagedType.U1)] get { return _dll; } [param: MarshalAs(UnmanagedType.U1)] set { _dll = value; Module1.SetCommonBit(device, Module1.REG_ASIC + 2, 0x10u, value); } }
		/// <summary>
		/// gal_rsel, gal_resel and gal_sesel are not inverted, unlike gal_rst and gal_pre: true
		/// sends 1.
		/// </summary>
		internal bool gal_rsel
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
					My_Intepreter("!rsel 1");
				else
					My_Intepreter("!rsel 0");
			}
		}
		internal bool gal_resel
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
					My_Intepreter("!resel 1");
				else
					My_Intepreter("!resel 0");
			}
		}
		internal bool gal_sesel
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
					My_Intepreter("!sesel 1");
				else
					My_Intepreter("!sesel 0");
			}
		}
		/// <summary>
		/// This reads sgn_manager directly with no null check, so it must not be used after
		/// Dispose.
		/// </summary>
		public unsafe bool is_signature_file_exist { [return: MarshalAs(UnmanagedType.U1)] get { return *((byte*)sgn_manager + 414) != 0; } }
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_ate(ushort freq)
		{
			// Every signature_* accessor looks up the record for freq in sgn_manager and reads one
			// byte at a fixed offset. The offsets run from 0 to 32.
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 18) != 0;
		}
		/// <summary>
		/// vref, datan, ate and sel occupy bytes 16 to 19 of the record. None of these accessors
		/// reads bytes 13 to 15.
		/// </summary>
		internal unsafe byte signature_vref(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 16);
		}
		internal unsafe byte signature_datan(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 17);
		}
		internal unsafe byte signature_sel(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 19);
		}
		internal unsafe byte signature_sel_offset(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 28);
		}
		internal unsafe byte signature_muxsel(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 23);
		}
		/// <summary>
		/// The tv fields at offsets 29 to 32 are signed; the other byte fields are unsigned.
		/// </summary>
		internal unsafe sbyte signature_tv0(ushort freq)
		{
			// The cast to sbyte makes a stored 0xFF read as -1 and 0x80 as -128.
			return *(sbyte*)((byte*)Module1.FindSignature(sgn_manager, freq) + 29);
		}
		internal unsafe sbyte signature_tv1(ushort freq)
		{
			return *(sbyte*)((byte*)Module1.FindSignature(sgn_manager, freq) + 30);
		}
		internal unsafe sbyte signature_tv2(ushort freq)
		{
			return *(sbyte*)((byte*)Module1.FindSignature(sgn_manager, freq) + 31);
		}
		internal unsafe sbyte signature_tv3(ushort freq)
		{
			return *(sbyte*)((byte*)Module1.FindSignature(sgn_manager, freq) + 32);
		}
		/// <summary>
		/// Bytes 24 to 27 hold la_dcc, la_dly, ldd_duty and ldd_oc in that order.
		/// </summary>
		internal unsafe byte signature_la_dcc(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 24);
		}
		internal unsafe byte signature_la_dly(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 25);
		}
		internal unsafe byte signature_ldd_duty(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 26);
		}
		internal unsafe byte signature_ldd_oc(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 27);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc0(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 5) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc1(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 6) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc2(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 7) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc3(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 8) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc4(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 9) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc5(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 10) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc6(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 11) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_tc7(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 12) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_rsel(ushort freq)
		{
			return *(byte*)Module1.FindSignature(sgn_manager, freq) != 0;
		}
		/// <summary>
		/// Bytes 0 to 4 hold rsel, resel, sesel, dll and ck2s, and bytes 5 to 12 hold the eight tc
		/// flags. So tcN is at byte 5 + N; for example, tc7 is at byte 12.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_resel(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 1) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_sesel(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 2) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_dll(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 3) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_ck2s(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 4) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool signature_la_pol(ushort freq)
		{
			// la_pol is a flag at byte 22, between dds_synci_delay at byte 21 and muxsel at byte
			// 23.
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 22) != 0;
		}
		internal unsafe byte signature_intnp_delay(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 20);
		}
		internal unsafe byte signature_dds_synci_delay(ushort freq)
		{
			return *((byte*)Module1.FindSignature(sgn_manager, freq) + 21);
		}

		#endregion

		#region IDisposable Members
		/// <summary>
		/// Cleanup happens first, and the finally block makes sure base.Dispose still runs if
		/// native cleanup faults.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					__dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion
	}
	#endregion

	#region Common_Module_API
	public partial class Common_Module_API : Common_API
	{
		#region Constructors
		public Common_Module_API()
		{
			
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Common_Module_API has nothing of its own to free. Its Dispose still uses try and
		/// finally, so the cleanup in Common_API and in the base class always runs.
		/// </summary>
		private void __dispose()
		{
		}
		#endregion

		#region IDisposable Members
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					__dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		#endregion
	}
	#endregion
}
