using System;
using System.IO;
using System.Runtime.InteropServices;
using RALSANIX_USB;

#pragma warning disable 436

namespace SYTATOR
{
	#region Common_API
	public partial class Common_API
	{
		#region Fields
		double __clock;
		string signature_file;
		#endregion

		#region Opening
		/// <summary>
		/// Joins this API to the opened module: the waveform manager on the working directory, the
		/// signature table and the identity from the module's EPROM, and the firmware installer.
		/// </summary>
		internal unsafe void ini_common(TALRELIO.SYTATOR_Common_Parser* parser)
		{
			device = parser;
			read_identity();
			// The signature layout and the revision test (DeviceTypeId, DeviceRevision) follow the module.
			Module1.DeviceTypeId = module_id;
			Module1.DeviceRevision = device_aux;
			int kind = *(int*)((byte*)parser + 4);
			API_VERSION = 1;
			API_SUBVERSION = 0;
			API_AUX = (uint)kind;
			API_DESCRIPTION = Module1.NewString(kind == 1 ? "AWG module API" : kind == 2 ? "DSM module API" : "DSM2 module API");
			waveform_ext = Module1.NewString(kind == 1 ? ".wfa" : ".wfd");
			ini_file_name = Module1.NewString("Ralsanix.ini");
			__user_page_profile = Module1.NewString("");
			__loop_count_profile = Module1.NewString("");
			__auto_trigger_period_profile = Module1.NewString("");

			sbyte* directory = Module1.NewString(Environment.CurrentDirectory);
			manager = Module1.NewWfManager(directory, waveform_ext);
			Module1.@delete(directory);
			Options |= 1;

			sgn_manager = (TALRELIO.SIGNATURE_MANAGER*)Module1.@new((uint)sizeof(TALRELIO.SIGNATURE_MANAGER));
			Module1.InitSignatureManager(sgn_manager, eprom);
			Module1.LoadSignatures(sgn_manager);
			signature_file = device_name + "_" + device_sn + "_signature.txt";
			*((byte*)sgn_manager + 414) = (byte)(File.Exists(signature_file) ? 1 : 0);

			fwinfo = (FW_Info*)Module1.@new((uint)sizeof(FW_Info));
			fwi = (FW_Installer*)Module1.@new((uint)sizeof(FW_Installer));
			Module1.WriteSlot(fwi, Module1.PartOf(parser, Module1.Part.Uidc));
			Module1.WriteSlot((byte*)fwi + 4, eprom);
		}

		/// <summary>
		/// Reads the identity from the module's EPROM; whether the module has an FPGA (the FPGA part's
		/// present byte, which gates its register toggles) is bit 1 of the identity's option word.
		/// </summary>
		unsafe void read_identity()
		{
			Module1.ReadEpromIdentity(eprom);
			*((byte*)fpga + 400) = (byte)((Module1.GetWordFromBytes(eprom) & Module1.OPTION_FPGA) != 0 ? 1 : 0);
		}

		unsafe TALRELIO.Module_EPROM* eprom { get { return (TALRELIO.Module_EPROM*)Module1.PartOf(device, Module1.Part.Eprom); } }
		unsafe TALRELIO.Module_FPGA* fpga { get { return (TALRELIO.Module_FPGA*)Module1.PartOf(device, Module1.Part.Fpga); } }

		unsafe uint reg(byte register, int bytes) { return Module1.ReadCommonRegister(device, register, bytes); }
		unsafe void reg(byte register, int bytes, uint value) { Module1.WriteCommonRegister(device, register, bytes, value); }
		unsafe void bit(byte register, uint mask, bool state) { Module1.SetCommonBit(device, register, mask, state); }

		unsafe string eprom_text(int slot) { return Module1.Text((sbyte*)Module1.ReadSlot((byte*)eprom + slot)); }
		unsafe uint eprom_short(int offset) { return *(ushort*)((byte*)eprom + offset); }

		unsafe void error(string text)
		{
			sbyte* s = Module1.NewString(text);
			Module1.SetErrorText((TALRELIO.Message_Center*)Module1.PartOf(device, Module1.Part.MessageCenter), s);
			Module1.@delete(s);
		}
		#endregion

		#region Identity
		public string device_name { get { return eprom_text(8); } }
		public string device_alias { get { return eprom_text(12); } }
		public string firmware_name { get { return eprom_text(16); } }
		public string firmware_alias { get { return eprom_text(20); } }
		public uint device_cat { get { return eprom_short(28); } }
		public uint device_subcat { get { return eprom_short(30); } }
		public uint device_aux { get { return eprom_short(32); } }
		public uint device_sn { get { return eprom_short(34); } }
		public uint firmware_cat { get { return eprom_short(36); } }
		public uint firmware_version { get { return eprom_short(38); } }
		public uint firmware_subversion { get { return eprom_short(40); } }
		public uint firmware_aux { get { return eprom_short(42); } }
		/// <summary>The category in the high byte and the sub-category in the low byte, e.g. 0x3301.</summary>
		public uint module_id { get { return device_cat << 8 | device_subcat; } }
		public unsafe bool is_fpga_exist { get { return *((byte*)fpga + 400) != 0; } }
		#endregion

		#region Status and configuration
		/// <summary>Reads the status register; the auto-armed and slave bits are kept as read.</summary>
		public uint status
		{
			get
			{
				uint n = reg(Module1.REG_STATUS, 1);
				_auto_armed = (n & 0x08) != 0;
				_slave_mode = (n & 0x10) != 0;
				return n;
			}
		}
		public void arm() { bit(Module1.REG_STATUS, 0x01, true); }
		public bool trigger { set { bit(Module1.REG_STATUS, 0x02, value); } }
		/// <summary>Restarts from the start of the memory: armed again, not triggered, not in a loop.</summary>
		public void restart()
		{
			reg(Module1.REG_STATUS, 1, (reg(Module1.REG_STATUS, 1) & ~0x06u) | 0x01u);
		}
		/// <summary>0 is the endless loop, which the status bit 0x40 also shows.</summary>
		public uint loop_count
		{
			set
			{
				reg(Module1.REG_LOOP_COUNT, 2, value);
				bit(Module1.REG_STATUS, 0x40, value == 0);
			}
		}
		public ushort guard_length { get { return (ushort)reg(Module1.REG_GUARD_LENGTH, 2); } set { reg(Module1.REG_GUARD_LENGTH, 2, value); } }
		public uint memory_depth { set { reg(Module1.REG_MEMORY_DEPTH, 4, value); } }
		public uint sync_T1 { get { return reg(Module1.REG_SYNC_T1, 4); } set { reg(Module1.REG_SYNC_T1, 4, value); } }
		public uint sync_T2 { get { return reg(Module1.REG_SYNC_T2, 4); } set { reg(Module1.REG_SYNC_T2, 4, value); } }
		public bool auto_trig_enable { get { return (reg(Module1.REG_STATUS, 1) & 0x08) != 0; } set { bit(Module1.REG_STATUS, 0x08, value); } }
		#endregion

		#region Signature
		/// <summary>The clock frequency in Hz; the module gets it in whole MHz.</summary>
		public double Clock
		{
			get { return __clock; }
			set
			{
				__clock = value;
				reg(Module1.REG_CLOCK, 2, (uint)(value / 1e6));
			}
		}
		public uint vref { set { reg(Module1.REG_VREF, 1, value); } }
		public uint datan { set { reg(Module1.REG_DATAN, 1, value); } }
		public short intnp_delay { set { reg(Module1.REG_INTNP_DELAY, 2, (ushort)value); } }
		public bool asic_ck2s { set { bit(Module1.REG_ASIC + 2, 0x40, value); } }
		public bool sgn_timing_control_0 { set { bit(Module1.REG_TIMING_CONTROL, 0x01, value); } }
		public bool sgn_timing_control_1 { set { bit(Module1.REG_TIMING_CONTROL, 0x02, value); } }
		public bool sgn_timing_control_2 { set { bit(Module1.REG_TIMING_CONTROL, 0x04, value); } }
		public bool sgn_timing_control_3 { set { bit(Module1.REG_TIMING_CONTROL, 0x08, value); } }
		public bool sgn_timing_control_4 { set { bit(Module1.REG_TIMING_CONTROL, 0x10, value); } }
		public bool sgn_timing_control_5 { set { bit(Module1.REG_TIMING_CONTROL, 0x20, value); } }

		/// <summary>Keeps the signature of an ASIC module under freq (MHz) and writes the table to the EPROM.</summary>
		internal unsafe void set_signature(ushort freq, byte vref, byte datan, bool ate, byte sel, bool rsel, bool resel, bool sesel, bool dll, bool ck2s, byte intnp_delay)
		{
			byte* s = (byte*)Module1.AddSignature(sgn_manager, freq);
			s[16] = vref; s[17] = datan; s[18] = (byte)(ate ? 1 : 0); s[19] = sel;
			s[0] = (byte)(rsel ? 1 : 0); s[1] = (byte)(resel ? 1 : 0); s[2] = (byte)(sesel ? 1 : 0);
			s[3] = (byte)(dll ? 1 : 0); s[4] = (byte)(ck2s ? 1 : 0); s[20] = intnp_delay;
			Module1.SaveSignatures(sgn_manager);
		}

		/// <summary>The same for an FPGA module, with its timing controls, LA, LDD and TV values.</summary>
		internal unsafe void set_signature_fpga(ushort freq, byte vref, byte datan, bool ate, byte sel, byte sel_offset, byte muxsel,
			bool tc0, bool tc1, bool tc2, bool tc3, bool tc4, bool tc5, bool tc6, bool tc7, bool dll, bool ck2s, bool la_pol,
			byte intnp_delay, byte la_dcc, byte la_dly, byte dds_synci_delay, byte ldd_duty, byte ldd_oc,
			sbyte tv0, sbyte tv1, sbyte tv2, sbyte tv3)
		{
			byte* s = (byte*)Module1.AddSignature(sgn_manager, freq);
			s[16] = vref; s[17] = datan; s[18] = (byte)(ate ? 1 : 0); s[19] = sel; s[28] = sel_offset; s[23] = muxsel;
			bool[] tc = { tc0, tc1, tc2, tc3, tc4, tc5, tc6, tc7 };
			for (int i = 0; i < 8; i++)
				s[5 + i] = (byte)(tc[i] ? 1 : 0);
			s[3] = (byte)(dll ? 1 : 0); s[4] = (byte)(ck2s ? 1 : 0); s[22] = (byte)(la_pol ? 1 : 0);
			s[20] = intnp_delay; s[24] = la_dcc; s[25] = la_dly; s[21] = dds_synci_delay; s[26] = ldd_duty; s[27] = ldd_oc;
			((sbyte*)s)[29] = tv0; ((sbyte*)s)[30] = tv1; ((sbyte*)s)[31] = tv2; ((sbyte*)s)[32] = tv3;
			Module1.SaveSignatures(sgn_manager);
		}

		/// <summary>Reads the signature table from the EPROM and writes it to the signature file.</summary>
		public unsafe void signature_setup_eprom_to_file()
		{
			Module1.LoadSignatures(sgn_manager);
			Module1.WriteSignatureFile(sgn_manager, signature_file);
		}

		/// <summary>
		/// Writes the signature file to the EPROM. Without the file the EPROM is left as it is and
		/// the error goes to the message center.
		/// </summary>
		public unsafe void signature_setup_file_to_eprom()
		{
			*((byte*)sgn_manager + 414) = (byte)(File.Exists(signature_file) ? 1 : 0);
			if (!is_signature_file_exist)
			{
				error("No signature file " + signature_file);
				return;
			}
			Module1.ReadSignatureFile(sgn_manager, signature_file);
			Module1.SaveSignatures(sgn_manager);
		}
		#endregion

		#region User pages and profiles
		public unsafe short total_upage { get { return (short)Module1.GetCountValue(eprom); } }
		/// <summary>Choosing a page also marks it used (pages 0 to 63 have a mark), until user_page_purge.</summary>
		public short user_page
		{
			get { return (short)reg(Module1.REG_USER_PAGE, 2); }
			set
			{
				int page = (ushort)value;
				reg(Module1.REG_USER_PAGE, 2, (uint)page);
				if (page < 64)
					bit((byte)(Module1.REG_PAGE_USED + page / 8), 1u << (page % 8), true);
			}
		}
		public short user_page_used_count
		{
			get
			{
				short n = 0;
				for (int i = 0; i < total_upage && i < 64; i++)
					if ((reg((byte)(Module1.REG_PAGE_USED + i / 8), 1) & (1u << (i % 8))) != 0)
						n++;
				return n;
			}
		}
		public short upage_available { get { return (short)(total_upage - user_page_used_count); } }
		public void user_page_purge()
		{
			reg(Module1.REG_PAGE_USED, 4, 0);
			reg(Module1.REG_PAGE_USED + 4, 4, 0);
			reg(Module1.REG_USER_PAGE, 2, 0);
		}
		public uint upage_count { set { reg(Module1.REG_ASIC_PAGE_COUNT, 4, value); } }
		public uint asic_ip { set { reg(Module1.REG_ASIC_IP, 4, value); } }

		unsafe void keep(ref sbyte* slot, string text)
		{
			if (slot != null)
				Module1.@delete(slot);
			slot = Module1.NewString(text);
		}
		/// <summary>Comma-separated pages, e.g. "0,1,2,3", played in turn while the profile is enabled.</summary>
		public unsafe string user_page_profile
		{
			set
			{
				Module1.WriteProfile(device, Module1.PROFILE_USER_PAGE, value, 1);
				keep(ref __user_page_profile, value);
			}
		}
		public unsafe string loop_count_profile
		{
			set
			{
				Module1.WriteProfile(device, Module1.PROFILE_LOOP_COUNT, value, 1);
				keep(ref __loop_count_profile, value);
			}
		}
		/// <summary>Comma-separated periods in microseconds, e.g. "10,20,300,45.12".</summary>
		public unsafe string auto_trigger_period_profile
		{
			set
			{
				Module1.WriteProfile(device, Module1.PROFILE_AUTO_TRIGGER, value, 1000);
				keep(ref __auto_trigger_period_profile, value);
			}
		}
		public bool user_page_profile_enabled { set { bit(Module1.REG_PROFILE, 0x01, value); } }
		public bool user_page_profile_burst_wise { set { bit(Module1.REG_PROFILE, 0x02, value); } }
		public bool loop_count_profile_enabled { set { bit(Module1.REG_PROFILE, 0x04, value); } }
		public bool auto_trigger_period_profile_enabled { set { bit(Module1.REG_PROFILE, 0x08, value); } }
		public bool marker_filter_enable { set { bit(Module1.REG_PROFILE, 0x10, value); } }
		public ushort marker_filter_count { set { reg(Module1.REG_MARKER_COUNT, 2, value); } }
		public ushort marker_filter_repetition { set { reg(Module1.REG_MARKER_REPETITION, 2, value); } }
		#endregion

		#region Debug
		public bool asic_reset { set { bit(Module1.REG_ASIC, 0x80, value); } }
		public bool asic_ks { set { bit(Module1.REG_ASIC, 0x40, value); } }
		public bool asic_wr { set { bit(Module1.REG_ASIC, 0x20, value); } }
		public bool asic_ke { set { bit(Module1.REG_ASIC, 0x08, value); } }
		public bool asic_ckie { set { bit(Module1.REG_ASIC, 0x04, value); } }
		public bool asic_stop { set { bit(Module1.REG_ASIC + 1, 0x80, value); } }
		public bool asic_hstc { set { bit(Module1.REG_ASIC + 1, 0x40, value); } }
		public bool asic_hspc { set { bit(Module1.REG_ASIC + 1, 0x20, value); } }
		public bool asic_pe { set { bit(Module1.REG_ASIC + 1, 0x10, value); } }
		public bool asic_rpss { set { bit(Module1.REG_ASIC + 2, 0x20, value); } }
		public byte asic_reg_status(byte n) { return (byte)reg((byte)(Module1.REG_ASIC + n), 1); }
		/// <summary>Bit 0 SS, bit 1 NP, bit 2 PASS1000.</summary>
		public short asic_status { get { return (short)reg(Module1.REG_ASIC_STATUS, 1); } }
		public bool asic_reset_status { set { if (value) reg(Module1.REG_ASIC_STATUS, 1, 0); } }
		/// <summary>Puts the ASIC into reset: register 0 holds only the reset bit, 1 and 2 are cleared.</summary>
		public bool asic_reset_into
		{
			set
			{
				if (!value)
					return;
				reg(Module1.REG_ASIC, 1, 0x80);
				reg(Module1.REG_ASIC + 1, 2, 0);
			}
		}
		public ushort aux_length { set { reg(Module1.REG_AUX_LENGTH, 2, value); } }
		public short intnp_width { set { reg(Module1.REG_INTNP_WIDTH, 2, (ushort)value); } }
		public ushort VREF_write { get { return (ushort)reg(Module1.REG_VREF_WRITE, 2); } set { reg(Module1.REG_VREF_WRITE, 2, value); } }
		/// <summary>
		/// The GPIO test waveform: a 0..255 ramp into the module memory, so GPIO line k toggles
		/// every 2^k samples.
		/// </summary>
		public unsafe void generate_gpio_wf()
		{
			byte* ramp = stackalloc byte[256];
			for (int i = 0; i < 256; i++)
				ramp[i] = (byte)i;
			UsbControlBlock.WriteMemory(Module1.Uidc(device), 0, ramp, 256);
		}
		/// <summary>Kept in the debug part's byte at 4, where the downloads find it (Module1.DumpDownload).</summary>
		public unsafe bool memory_dump
		{
			get { return *((byte*)Module1.PartOf(device, Module1.Part.Debug) + 4) != 0; }
			set { *((byte*)Module1.PartOf(device, Module1.Part.Debug) + 4) = (byte)(value ? 1 : 0); }
		}
		/// <summary>Kept in the parser's slot at 8, where the interpreter's dump commands find it.</summary>
		public unsafe string Dump_Directory
		{
			get { return Module1.Text((sbyte*)Module1.ReadSlot((byte*)device + 8)); }
			set
			{
				sbyte* s = Module1.NewString(value);
				Module1.string_delete((sbyte**)((byte*)device + 8));
				Module1.strasgn((sbyte**)((byte*)device + 8), s);
				Module1.@delete(s);
			}
		}
		#endregion

		#region Settings and menus
		/// <summary>
		/// Reads file_directory and dump_directory from the settings file (keys in any case, values
		/// as written).
		/// </summary>
		public unsafe void Ini()
		{
			foreach (string line in File.ReadAllLines(Module1.Text(ini_file_name)))
			{
				int eq = line.IndexOf('=');
				if (eq < 0)
					continue;
				string key = line.Substring(0, eq).Trim().ToLowerInvariant(), value = line.Substring(eq + 1).Trim();
				if (key == "file_directory" && (Options & 1) != 0)
				{
					sbyte* s = Module1.NewString(value);
					Module1.SetWfDirectory(manager, s);
					Module1.@delete(s);
				}
				if (key == "dump_directory")
					Dump_Directory = value;
			}
		}

		/// <summary>Closes the link and opens it again on the same module, then reads its identity again.</summary>
		public unsafe void USB_Reconnect()
		{
			UsbControlBlock* uidc = (UsbControlBlock*)Module1.PartOf(device, Module1.Part.Uidc);
			int kind = *(int*)((byte*)device + 4);
			uint sn = device_sn;
			UsbControlBlock.Close(uidc);
			if (!Module1.OpenLink(uidc, kind, sn))
			{
				error("Module " + sn + " not found");
				return;
			}
			read_identity();
		}

		/// <summary>
		/// Keeps the module memory the last download filled in the EPROM, after its address and
		/// byte count, so run_eprom_waveform can put it back there.
		/// </summary>
		public unsafe void save_eprom_waveform()
		{
			uint* place = Module1.LastDownload(device);
			byte* data = (byte*)Module1.@new(place[1] + 8);
			Module1.memcpy(data, place, 8);
			UsbControlBlock.ReadMemory(Module1.Uidc(device), place[0], data + 8, place[1]);
			Module1.WriteEpromBytes(eprom, Module1.EPROM_WAVEFORM, data, place[1] + 8);
			Module1.@delete(data);
		}

		/// <summary>Puts the waveform kept in the EPROM back where it was downloaded and restarts it.</summary>
		public unsafe void run_eprom_waveform()
		{
			uint* place = stackalloc uint[2];
			Module1.ReadEpromBytes(eprom, Module1.EPROM_WAVEFORM, (byte*)place, 8);
			if (place[1] == 0xFEFEFEFEu)
			{
				error("No waveform in the EPROM");
				return;
			}
			byte* data = (byte*)Module1.@new(place[1]);
			Module1.ReadEpromBytes(eprom, Module1.EPROM_WAVEFORM + 8, data, place[1]);
			UsbControlBlock.WriteMemory(Module1.Uidc(device), place[0], data, place[1]);
			Module1.@delete(data);
			restart();
		}

		/// <summary>Makes waveform i of the manager the current one, its file analysed again.</summary>
		internal virtual void update_wf(int i)
		{
			current_n = i;
			analyze_WF(i);
		}
		#endregion
	}
	#endregion

	#region Common_Module_API
	public partial class Common_Module_API
	{
		public uint module_status { get { return status; } }
		/// <summary>The option word of the EPROM identity; bit 0 is multi-module sync, bit 1 an FPGA present.</summary>
		public unsafe uint option { get { return Module1.GetWordFromBytes((TALRELIO.Module_EPROM*)Module1.PartOf(device, Module1.Part.Eprom)); } }
		unsafe TALRELIO.Module_FPGA* fpga_part { get { return (TALRELIO.Module_FPGA*)Module1.PartOf(device, Module1.Part.Fpga); } }
		public unsafe uint clock_readback { get { return Module1.GetRegister6Value(fpga_part); } }
		/// <summary>The period in microseconds, scaled by the FPGA part's factor into registers 39..42.</summary>
		public unsafe double auto_trig_period { set { Module1.WriteScaledValue(fpga_part, value); } }
		public unsafe bool with_guard_page { set { Module1.SetCommonBit(device, Module1.REG_STATUS, 0x20, value); } }
		public unsafe byte sync_timing_phase { set { Module1.SetRegister1Field(fpga_part, value); } }
		public unsafe byte sync_timing_delay { set { Module1.SetRegister2Field(fpga_part, value); } }
		public unsafe void sync_timing_reset() { Module1.PulseRegister1Bit2(fpga_part); }
	}
	#endregion
}
