/*
 * Wraps one opened AWG module for managed callers. ini opens the module and fixes where the common
 * parser and the waveform block sit inside it. Every later member reaches the native object
 * through byte offsets from awg. Waveform-file members work on the manager's record array, and
 * they return an empty result or do nothing unless bit 0 of Options is set. Waveform and marker
 * setters write the current record and then pass the change to the module through A251, while the
 * getters read the module back. The ISINC, window, TDT and scale members only read and write
 * fields of the waveform block.
 */
using System.Runtime.InteropServices;

namespace SYTATOR.AWG
{
public partial class AWG_API
{
	#region Opening
	/// <summary>
	/// Opens the AWG module with serial number sn and sets up the common part and the waveform
	/// defaults: full scale 2047 around the middle code, gain 1, a 12-bit mask, ISINC factors 1.
	/// With no such module, awg stays null.
	/// </summary>
	public unsafe void ini(uint sn)
	{
		awg	= (TALRELIO.AWG.AWG_CLR*)Module1.OpenClr(1, sn);
		// Every other member dereferences awg without checking it, so none of them may be used
		// after this early return.
		if (awg == null)
		{	return;	}
		// The common parser is embedded 3472 bytes into the 3488-byte AWG_CLR, so ini_common gets
		// a pointer into awg itself. The 16 bytes that remain match the Size of
		// SYTATOR_Common_Parser.
		ini_common((TALRELIO.SYTATOR_Common_Parser*)((byte*)awg + 3472));
		*(int*)((byte*)Wave + 1116)	= 2047;
		*(double*)((byte*)Wave + 1120)	= 1.0;
		*(int*)((byte*)Wave + 584)	= 0xFFF;
		*(double*)((byte*)Wave + 1152)	= 1.0;
		*(double*)((byte*)Wave + 1160)	= 1.0;
		// The user data is embedded at +96 of the waveform block and is set up in place, not
		// allocated.
		Module1.InitUserData((TALRELIO.USER_DATA*)((byte*)Wave + 96));
		// The returned record is dropped here. The Record property calls CurrentRecord again on
		// every access.
		Module1.CurrentRecord(Wave);
	}
	#endregion

	#region Parts
	/// <summary>
	/// Wave is recomputed from awg on every read. It starts 1424 bytes in, and its 1208 bytes end
	/// at 2632, well before the common parser at 3472.
	/// </summary>
	unsafe TALRELIO.WAVEFORM* Wave { get { return (TALRELIO.WAVEFORM*)((byte*)awg + 1424); } }
	/// <summary>
	/// Record is not cached. Each access calls CurrentRecord(Wave) again, so the pointer reflects
	/// the waveform block as it is at that moment.
	/// </summary>
	unsafe TALRELIO.WFU* Record { get { return Module1.CurrentRecord(Wave); } }
	/// <summary>
	/// A251 is the same address as awg, viewed as the AWG251 part at offset 0.
	/// </summary>
	unsafe TALRELIO.AWG.AWG251* A251 { get { return (TALRELIO.AWG.AWG251*)awg; } }
	/// <summary>
	/// RecordAt indexes through the manager, not through Wave, and i is passed on without a check
	/// here.
	/// </summary>
	unsafe TALRELIO.WFU* RecordAt(int i) { return Module1.WaveformRecordAt(manager, i); }
	#endregion

	#region Waveform files
	/// <summary>
	/// When bit 0 of Options is clear, get_WF_number returns 0, so N is 0.
	/// </summary>
	public int N { get { return get_WF_number(); } }
	internal unsafe string get_name(int i)
	{
		// Without the manager bit, the three name getters return "" and never touch RecordAt.
		// Otherwise each reads one 4-byte pointer slot of record i: +8 for the name, +12 for the
		// file name and +16 for the directory.
		if ((Options & 1) == 0) return "";
		return Module1.Text((sbyte*)Module1.ReadSlot((byte*)RecordAt(i) + 8));
	}
	internal unsafe string get_filename(int i)
	{
		if ((Options & 1) == 0) return "";
		return Module1.Text((sbyte*)Module1.ReadSlot((byte*)RecordAt(i) + 12));
	}
	internal unsafe string get_WF_directory(int i)
	{
		if ((Options & 1) == 0) return "";
		return Module1.Text((sbyte*)Module1.ReadSlot((byte*)RecordAt(i) + 16));
	}
	internal unsafe void manager_refresh()
	{
		if ((Options & 1) == 0) return;
		Module1.RefreshWfManager(manager);
	}
	/// <summary>
	/// Makes waveform file i the current waveform and sends its delay, data length and markers to
	/// the module.
	/// </summary>
	internal override unsafe void update_wf(int i)
	{
		// The base update always runs first. Only the loading and the module writes below depend
		// on bit 0 of Options.
		base.update_wf(i);
		if ((Options & 1) == 0) return;
		// Record is read after LoadWaveformUnit has run with entry i. So AwgApplyRecord receives
		// whatever record is current once that entry is loaded into Wave.
		Module1.LoadWaveformUnit(manager, Wave, i);
		Module1.AwgApplyRecord(A251, Record);
	}
	internal unsafe void wf_save()
	{
		// When the manager bit is clear, null is passed in place of the manager.
		Module1.SaveWaveformFile(Record, (Options & 1) == 0 ? null : manager);
	}
	internal unsafe void wf_set_filename(string s)
	{
		// The native copy is deleted as soon as SetWaveformPath returns, so the record cannot keep
		// this pointer.
		sbyte* text = Module1.NewString(s);
		Module1.SetWaveformPath(Record, text);
		Module1.@delete(text);
	}
	/// <summary>
	/// The file the current waveform is saved to, folder and name joined.
	/// </summary>
	internal unsafe string wf_get_filename()
	{
		// This method owns the buffer that WaveformFilePath returns: it converts the buffer to a
		// string and deletes it before returning.
		sbyte* path = Module1.WaveformFilePath(Record);
		string s = Module1.Text(path);
		Module1.@delete(path);
		return s;
	}
	internal unsafe void wf_set_name(string s)
	{
		sbyte* text = Module1.NewString(s);
		Module1.SetWaveformName(Record, text);
		Module1.@delete(text);
	}
	internal unsafe string user_filename
	{
		// Both accessors use the pointer slot at +20 of the current record. The setter gives
		// strasgn the slot's address and a temporary native copy of value, and deletes that copy
		// afterwards.
		get { return Module1.Text((sbyte*)Module1.ReadSlot((byte*)Record + 20)); }
		set
		{
			sbyte* text = Module1.NewString(value);
			Module1.strasgn((sbyte**)((byte*)Record + 20), text);
			Module1.@delete(text);
		}
	}
	/// <summary>
	/// Reads a user-defined file (.uda) sampled at clock; returns its number of samples.
	/// </summary>
	internal unsafe uint user_define_file(string file, double clock)
	{
		// Both loaders pass Wave, not Record, and run file through FilePath with an empty folder
		// first.
		return Module1.LoadUserDefinedFile(Wave, Module1.FilePath("", file), clock);
	}
	internal unsafe uint user_define_stream_file(string file)
	{
		return Module1.LoadUserDefinedStream(Wave, Module1.FilePath("", file));
	}
	#endregion

	#region Waveform
	public unsafe int code
	{
		// Reading goes through Record. The setter first calls CurrentRecord(Wave), discards the
		// result, and then sets the mode on Wave.
		get { return Module1.GetWaveformMode(Record); }
		set { Module1.CurrentRecord(Wave); Module1.SetWaveformModeAndRefresh(Wave, value); }
	}
	/// <summary>
	/// need_list and waveform_specific_parameter_n both come from WaveformGridRows. For example, a
	/// code with 4 grid rows needs a list and has 12 parameters, 3 per row. A code with 0 rows
	/// needs no list and has no parameters.
	/// </summary>
	internal bool need_list { [return: MarshalAs(UnmanagedType.U1)] get { return Module1.WaveformGridRows(code) != 0; } }
	internal string style() { return Module1.WaveformStyleName(code); }
	internal string style(int c) { return Module1.WaveformStyleName(c); }
	internal int waveform_specific_parameter_n(int c) { return (int)Module1.WaveformGridRows(c) * 3; }
	internal unsafe void para_grid_ini(ushort nx, ushort ny) { Module1.InitGrid(Record, nx, ny); }
	internal unsafe void para_grid_assign(ushort x, ushort y, double value) { Module1.SetGridValue(Record, x, y, value); }
	/// <summary>
	/// Value x, y of the current waveform's grid, as its file gave it; 0 outside the grid.
	/// </summary>
	internal unsafe double para_grid_value(ushort x, ushort y) { return Module1.GridValue(Record, x, y); }
	public unsafe uint delay
	{
		get { return Module1.AwgReadParam(A251, Module1.AWG251_DELAY); }
		// Each setter stores the value in the current record (+28 for delay, +24 for data_length)
		// and also writes it to the module. The getters read the module, not the record.
		set { *(uint*)((byte*)Record + 28) = value; Module1.AwgWriteParam(A251, Module1.AWG251_DELAY, value); }
	}
	public unsafe uint data_length
	{
		get { return Module1.AwgReadParam(A251, Module1.AWG251_DATA_LENGTH); }
		set { *(uint*)((byte*)Record + 24) = value; Module1.AwgWriteParam(A251, Module1.AWG251_DATA_LENGTH, value); }
	}
	public unsafe int progress
	{
		// progress is a plain int at +1200 of the waveform block, with no bounds applied here.
		get { return *(int*)((byte*)Wave + 1200); }
		set { *(int*)((byte*)Wave + 1200) = value; }
	}
	/// <summary>
	/// The highest user page the page control offers.
	/// </summary>
	internal short user_page_maximum { get { return (short)(total_upage - 1); } }
	/// <summary>
	/// Stops the memory: not armed, not triggered, not in a loop (restart arms it again).
	/// </summary>
	internal unsafe void stop() { Module1.WriteCommonRegister(device, Module1.REG_STATUS, 1, Module1.ReadCommonRegister(device, Module1.REG_STATUS, 1) & ~0x07u); }
	#endregion

	#region Markers
	/// <summary>
	/// The marker parameters are spaced 8 apart from AWG251_MARKER. Within each group, start is at
	/// +0, width at +3, and a flag byte at +6 holds enabled in bit 0 and polarity in bit 1. For
	/// example, marker 3 (n = 2) starts at AWG251_MARKER + 16.
	/// </summary>
	unsafe uint marker_start(int n) { return Module1.AwgReadParam(A251, Module1.AWG251_MARKER + 8 * n); }
	unsafe uint marker_width(int n) { return Module1.AwgReadParam(A251, Module1.AWG251_MARKER + 8 * n + 3); }
	unsafe bool marker_bit(int n, int bit) { return (Module1.AwgReadByte(A251, Module1.AWG251_MARKER + 8 * n + 6) >> bit & 1) != 0; }
	/// <summary>
	/// The setters write the record's marker entry from MarkerOf and then call AwgApplyMarker for
	/// that marker. Start is at byte 0, width at byte 4, the enabled flag at byte 8 and polarity at
	/// byte 9.
	/// </summary>
	unsafe void marker_set(int n, int at, uint value)
	{
		*(uint*)(Module1.MarkerOf(Record, n) + at) = value;
		Module1.AwgApplyMarker(A251, Record, n);
	}
	unsafe void marker_set(int n, int at, bool value)
	{
		Module1.MarkerOf(Record, n)[at] = (byte)(value ? 1 : 0);
		Module1.AwgApplyMarker(A251, Record, n);
	}
	/// <summary>
	/// Marker numbers 1 to 4 map to n = 0 to 3.
	/// </summary>
	public uint marker1_start { get { return marker_start(0); } set { marker_set(0, 0, value); } }
	public uint marker2_start { get { return marker_start(1); } set { marker_set(1, 0, value); } }
	public uint marker3_start { get { return marker_start(2); } set { marker_set(2, 0, value); } }
	public uint marker4_start { get { return marker_start(3); } set { marker_set(3, 0, value); } }
	public uint marker1_width { get { return marker_width(0); } set { marker_set(0, 4, value); } }
	public uint marker2_width { get { return marker_width(1); } set { marker_set(1, 4, value); } }
	public uint marker3_width { get { return marker_width(2); } set { marker_set(2, 4, value); } }
	public uint marker4_width { get { return marker_width(3); } set { marker_set(3, 4, value); } }
	public bool marker1_enabled { get { return marker_bit(0, 0); } set { marker_set(0, 8, value); } }
	public bool marker2_enabled { get { return marker_bit(1, 0); } set { marker_set(1, 8, value); } }
	public bool marker3_enabled { get { return marker_bit(2, 0); } set { marker_set(2, 8, value); } }
	public bool marker4_enabled { get { return marker_bit(3, 0); } set { marker_set(3, 8, value); } }
	public bool marker1_polarity { get { return marker_bit(0, 1); } set { marker_set(0, 9, value); } }
	public bool marker2_polarity { get { return marker_bit(1, 1); } set { marker_set(1, 9, value); } }
	public bool marker3_polarity { get { return marker_bit(2, 1); } set { marker_set(2, 9, value); } }
	public bool marker4_polarity { get { return marker_bit(3, 1); } set { marker_set(3, 9, value); } }
	#endregion

	#region Module parameters
	public unsafe uint channel_select
	{
		// The setter narrows value to a byte, so 256 is sent as 0 and 300 as 44.
		get { return Module1.AwgReadByte(A251, Module1.AWG251_CHANNEL); }
		set { Module1.AwgWriteByte(A251, Module1.AWG251_CHANNEL, (byte)value); }
	}
	public unsafe uint avc_a
	{
		get { return Module1.AwgReadWord(A251, Module1.AWG251_AVC_A); }
		set { Module1.AwgWriteWord(A251, Module1.AWG251_AVC_A, value); }
	}
	public unsafe uint avc_b
	{
		get { return Module1.AwgReadWord(A251, Module1.AWG251_AVC_B); }
		set { Module1.AwgWriteWord(A251, Module1.AWG251_AVC_B, value); }
	}
	public unsafe bool rz_a
	{
		// rz_a, rz_b and awg801_lapol share the AWG251_CONTROL byte as bits 0, 1 and 2. The
		// getters test masks 1, 2 and 4, and the setters pass the bit index.
		get { return (Module1.AwgReadByte(A251, Module1.AWG251_CONTROL) & 1) != 0; }
		set { Module1.AwgWriteBit(A251, Module1.AWG251_CONTROL, 0, value); }
	}
	public unsafe bool rz_b
	{
		get { return (Module1.AwgReadByte(A251, Module1.AWG251_CONTROL) & 2) != 0; }
		set { Module1.AwgWriteBit(A251, Module1.AWG251_CONTROL, 1, value); }
	}
	public unsafe bool awg801_lapol
	{
		get { return (Module1.AwgReadByte(A251, Module1.AWG251_CONTROL) & 4) != 0; }
		set { Module1.AwgWriteBit(A251, Module1.AWG251_CONTROL, 2, value); }
	}
	public unsafe byte dac_sel
	{
		get { return Module1.AwgReadByte(A251, Module1.AWG251_DAC_SEL); }
		set { Module1.AwgWriteByte(A251, Module1.AWG251_DAC_SEL, value); }
	}
	public unsafe byte dac_sel_offset
	{
		get { return Module1.AwgReadByte(A251, Module1.AWG251_DAC_SEL_OFFSET); }
		set { Module1.AwgWriteByte(A251, Module1.AWG251_DAC_SEL_OFFSET, value); }
	}
	public unsafe uint awg801_ladcc
	{
		get { return Module1.AwgReadWord(A251, Module1.AWG251_LADCC); }
		set { Module1.AwgWriteWord(A251, Module1.AWG251_LADCC, value); }
	}
	public unsafe uint awg801_ladly
	{
		get { return Module1.AwgReadWord(A251, Module1.AWG251_LADLY); }
		set { Module1.AwgWriteWord(A251, Module1.AWG251_LADLY, value); }
	}
	public unsafe uint awg801_lddduty
	{
		get { return Module1.AwgReadWord(A251, Module1.AWG251_LDDDUTY); }
		set { Module1.AwgWriteWord(A251, Module1.AWG251_LDDDUTY, value); }
	}
	public unsafe uint awg801_lddoc
	{
		get { return Module1.AwgReadWord(A251, Module1.AWG251_LDDOC); }
		set { Module1.AwgWriteWord(A251, Module1.AWG251_LDDOC, value); }
	}
	#endregion

	#region ISINC, window and scale
	/// <summary>
	/// The window codes of WindowFunction.
	/// </summary>
	public enum WindowSelect : byte { RECTANGULAR = 0, BLACKMAN = 1, HANNING = 2, HAMMING = 3 }
	public unsafe byte window
	{
		// The window code is stored as a 4-byte int at +80 but exchanged with callers as a byte.
		get { return (byte)*(int*)((byte*)Wave + 80); }
		set { *(int*)((byte*)Wave + 80) = value; }
	}
	public unsafe bool isinc_on
	{
		// ISINC is bit 29 (0x20000000) of the int flags at +76. The setter rewrites the whole int
		// but changes only that bit.
		get { return (*(int*)((byte*)Wave + 76) & 0x20000000) != 0; }
		set { *(int*)((byte*)Wave + 76) = value ? *(int*)((byte*)Wave + 76) | 0x20000000 : *(int*)((byte*)Wave + 76) & ~0x20000000; }
	}
	public unsafe double isinc_scaling_factor
	{
		get { return *(double*)((byte*)Wave + 1152); }
		set { *(double*)((byte*)Wave + 1152) = value; }
	}
	public unsafe double isinc_freq_scaling_factor
	{
		get { return *(double*)((byte*)Wave + 1160); }
		set { *(double*)((byte*)Wave + 1160) = value; }
	}
	public unsafe bool tdt_enable
	{
		// A single byte at +1184 is written as 0 or 1, and any nonzero byte reads as true.
		get { return *((byte*)Wave + 1184) != 0; }
		set { *((byte*)Wave + 1184) = (byte)(value ? 1 : 0); }
	}
	public unsafe uint tdt_start
	{
		// The TDT start and width are plain uints at +1188 and +1192, stored as given.
		get { return *(uint*)((byte*)Wave + 1188); }
		set { *(uint*)((byte*)Wave + 1188) = value; }
	}
	public unsafe uint tdt_width
	{
		get { return *(uint*)((byte*)Wave + 1192); }
		set { *(uint*)((byte*)Wave + 1192) = value; }
	}
	/// <summary>
	/// Codes run from 0 to twice the full scale.
	/// </summary>
	public unsafe short wv_full_scale
	{
		// The value is stored as an int and exchanged as a short. With the default 2047, codes
		// span 0 to 4094 and 2047 is the middle code.
		get { return (short)*(int*)((byte*)Wave + 1116); }
		set { *(int*)((byte*)Wave + 1116) = value; }
	}
	public unsafe double wv_scaling_factor
	{
		get { return *(double*)((byte*)Wave + 1120); }
		set { *(double*)((byte*)Wave + 1120) = value; }
	}
	#endregion
}
}
