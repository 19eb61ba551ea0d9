namespace SYTATOR.DSM
{
public partial class DSMX
{
	// The user-defined waveform (code 256): its file, and its frequency words from user_define_file.
	private string	__user_filename	= "";
	private unsafe uint*	__user_data;
	private uint	__user_points;
	// The file save_WF writes and the name it keeps there; update_WF takes those of the waveform it loads.
	private string	__WF_filename	= "";
	private string	__WF_name	= "";
	// Download progress: the words written so far of the words to write, and the last percentage update() took.
	private volatile int	__progress;
	private uint	__download_done;
	private uint	__download_total;

	private unsafe TALRELIO.DSM.DSM301* dsm301	{	get	{	return (TALRELIO.DSM.DSM301 *)dsm;	}	}

	/// <summary>
	/// Opens the DSM module with serial number sn and joins this API to it. With no such module,
	/// dsm stays null.
	/// </summary>
	public unsafe void ini(uint sn)
	{
		dsm	=	(TALRELIO.DSM.DSM_CLR*)Module1.OpenClr(2, sn);
		if (dsm == null)
		{	return;	}
		ini_common((TALRELIO.SYTATOR_Common_Parser*)((byte*)dsm + 3456));
	}
	private unsafe void ReleaseResources()
	{
		Module1.@delete(__user_data);
		__user_data	= null;
		if (dsm != null) { Module1.DestroyDsm2Clr((TALRELIO.DSM2.DSM2_CLR*)dsm, 1u); }
		dsm	= null;
	}

	#region Chirp
	// Only the low 32 bits reach the module, like DSMX2.
	public unsafe ulong chirp1	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_CHIRP1);	}	set{	Module1.DsmValue(dsm, Module1.DSM_CHIRP1, (uint)value);	}	}
	public unsafe ulong chirp2	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_CHIRP2);	}	set{	Module1.DsmValue(dsm, Module1.DSM_CHIRP2, (uint)value);	}	}
	public unsafe ulong chirp3	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_CHIRP3);	}	set{	Module1.DsmValue(dsm, Module1.DSM_CHIRP3, (uint)value);	}	}
	public unsafe uint RESET_T1	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_RESET_TIME1);	}	set{	Module1.DsmValue(dsm, Module1.DSM_RESET_TIME1, value);	}	}
	public unsafe uint RESET_T2	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_RESET_TIME2);	}	set{	Module1.DsmValue(dsm, Module1.DSM_RESET_TIME2, value);	}	}
	public unsafe uint RESET_T3	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_RESET_TIME3);	}	set{	Module1.DsmValue(dsm, Module1.DSM_RESET_TIME3, value);	}	}
	public unsafe int code		{	get{	return	(int)Module1.DsmValue(dsm, Module1.DSM_CODE);	}	set{	Module1.DsmValue(dsm, Module1.DSM_CODE, (uint)value);	}	}
	public unsafe uint delay	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_DELAY);	}	set{	Module1.DsmValue(dsm, Module1.DSM_DELAY, value);	}	}
	public unsafe uint data_length	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_DATALENGTH);	}	set{	Module1.DsmValue(dsm, Module1.DSM_DATALENGTH, value);	}	}
	#endregion

	#region Markers
	public unsafe bool marker2_enabled	{	get{	return	Module1.DsmBit(dsm, Module1.DSM_MARKER, 0);	}	set{	Module1.DsmBit(dsm, Module1.DSM_MARKER, 0, value);	}	}
	public unsafe bool marker2_polarity	{	get{	return	Module1.DsmBit(dsm, Module1.DSM_MARKER, 1);	}	set{	Module1.DsmBit(dsm, Module1.DSM_MARKER, 1, value);	}	}
	public unsafe uint marker2_start	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_MARKER_START);	}	set{	Module1.DsmValue(dsm, Module1.DSM_MARKER_START, value);	}	}
	public unsafe uint marker2_width	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_MARKER_WIDTH);	}	set{	Module1.DsmValue(dsm, Module1.DSM_MARKER_WIDTH, value);	}	}
	#endregion

	#region Module parameters
	public unsafe bool IQ_A		{	set{	Module1.DsmBit(dsm, Module1.DSM_IQ, 0, value);	}	}
	public unsafe bool IQ_B		{	set{	Module1.DsmBit(dsm, Module1.DSM_IQ, 1, value);	}	}
	public unsafe bool reset_AB	{	set{	Module1.DsmBit(dsm, Module1.DSM_IQ, 2, value);	}	}
	public unsafe bool mixed_mode	{	set{	Module1.DsmBit(dsm, Module1.DSM_IQ, 3, value);	}	}
	public unsafe bool rz_mode	{	set{	Module1.DsmBit(dsm, Module1.DSM_IQ, 4, value);	}	}
	public unsafe uint lddoc	{	set{	Module1.DsmValue(dsm, Module1.DSM_LDD_OC, value);	}	}
	public unsafe uint lddduty	{	get{	return	Module1.DsmValue(dsm, Module1.DSM_LDD_DUTY);	}	set{	Module1.DsmValue(dsm, Module1.DSM_LDD_DUTY, value);	}	}
	public unsafe void sync()	{	Module1.dsm_pulse(dsm301, Module1.DSM_STROBE, 0);	}
	/// <summary>Sets the memory address back to 0.</summary>
	public unsafe void flush()	{	Module1.dsm_pulse(dsm301, Module1.DSM_STROBE, 1);	}
	/// <summary>Stops the memory: not armed, not triggered, not in a loop (restart arms it again).</summary>
	public unsafe void stop()
	{
		Module1.WriteCommonRegister(device, Module1.REG_STATUS, 1, Module1.ReadCommonRegister(device, Module1.REG_STATUS, 1) & ~0x07u);
	}
	/// <summary>The frequency word at a memory address.</summary>
	public unsafe ulong memory_data(uint address)	{	return	Module1.dsm_read_memory(dsm301, address);	}
	/// <summary>Each user page holds 64 K memory words, the length a single-page waveform may have.</summary>
	public ulong upage_size		{	get{	return	0x10000ul;	}	}
	public unsafe string module_name_string
	{
		get	{	return	new string(Module_Name_Server.module_name_get(256, (int)device_cat, (int)device_subcat, (int)device_aux));	}
	}
	#endregion

	#region Download
	public int progress	{	get{	return	__progress;	}	set{	__progress	= value;	__download_done	= 0;	}	}
	/// <summary>Takes the share of the download written so far, in percent.</summary>
	public void update()
	{
		if (__download_total != 0)
		{	__progress	= (int)((ulong)__download_done * 100ul / __download_total);	}
	}
	/// <summary>
	/// Fills the module memory with the current waveform, data_length words from the user page: the
	/// chirp the registers describe, or for code 256 the words of the user-defined file (as many
	/// as it has). Written a block at a time, so update() can follow it.
	/// </summary>
	public unsafe void download()
	{
		uint length	= data_length;
		bool user	= (code & 0xFFFF) == Module1.DSM_USER_DEFINE;
		if (user && __user_points < length)
		{	length	= __user_points;	}
		__download_done	= 0;
		__download_total	= length;
		uint first	= (uint)((ushort)user_page * upage_size);
		uint* block	= (uint*)Module1.@new(1024u * 4u);
		for (uint address = 0; address < length; address += 1024u)
		{
			uint n	= System.Math.Min(1024u, length - address);
			if (user)
			{	Module1.memcpy(block, __user_data + address, n * 4u);	}
			else
			{	Module1.dsm_chirp_words(dsm301, block, address, n);	}
			Module1.dsm_write_memory(dsm301, first + address, block, n);
			__download_done	= address + n;
		}
		Module1.@delete(block);
		Module1.EndDownload(device, first * 4u, length * 4u);
		__download_total	= System.Math.Max(length, 1u);
		__download_done	= __download_total;
	}
	#endregion

	#region Waveform files
	public int WF_number	{	get{	return	get_WF_number();	}	}
	private unsafe byte* WF_record(int i)	{	return	(byte*)Module1.ReadSlot((byte*)manager + 172) + i * 156;	}
	public unsafe string get_WF_name(int i)		{	return	Module1.Text((sbyte*)Module1.ReadSlot(WF_record(i) + 8));	}
	public unsafe string get_WF_filename(int i)	{	return	Module1.Text((sbyte*)Module1.ReadSlot(WF_record(i) + 12));	}
	public string WF_filename	{	set{	__WF_filename	= value;	}	}
	public string WF_name	{	set{	__WF_name	= value;	}	}
	/// <summary>Reads the waveform directory again for the DSM waveform files.</summary>
	public unsafe void manager_refresh()
	{
		if ((Options & 1) == 0)
			return;
		Module1.RefreshWfManager(manager);
	}
	/// <summary>
	/// Saves the module's current waveform in the waveform directory, under the file and name
	/// last set or loaded; the file takes the waveform extension if it has none.
	/// </summary>
	public unsafe void save_WF()
	{
		string ext	= Module1.Text(waveform_ext);
		if (!__WF_filename.EndsWith(ext))
		{	__WF_filename	+= ext;	}
		Module1.dsm_save_WF(dsm301, Module1.FilePath(File_Directory, __WF_filename), __WF_name, __user_filename);
	}
	/// <summary>Makes waveform i the current one and puts it into the module.</summary>
	internal override unsafe void update_wf(int i)
	{
		base.update_wf(i);
		if ((Options & 1) == 0)
			return;
		__WF_filename	= get_WF_filename(i);
		__WF_name	= get_WF_name(i);
		sbyte* path	= Module1.WaveformFilePath((TALRELIO.WFU*)WF_record(i));
		__user_filename	= Module1.dsm_load_WF(dsm301, Module1.Text(path));
		Module1.@delete(path);
	}
	public string user_filename	{	get{	return	__user_filename;	}	set{	__user_filename	= value;	}	}
	/// <summary>
	/// Reads the user-defined file (frequencies in Hz, a line each) into frequency words for
	/// download and gives back their number.
	/// </summary>
	public unsafe uint user_define_file(string filename, double sampling_frequency)
	{
		uint n;
		uint* data	= Module1.dsm_user_define_file(filename, sampling_frequency, full_frequency_word, &n);
		Module1.@delete(__user_data);
		__user_data	= data;
		__user_points	= n;
		return	n;
	}
	/// <summary>The word of the full sampling frequency: 2^24 on module 0x5001 with aux 0 or 2, else 2^32.</summary>
	private double full_frequency_word
	{
		get
		{
			if (module_id == 0x5001 && (device_aux == 0 || device_aux == 2))
			{	return	0x1000000;	}
			return	4294967296.0;
		}
	}
	#endregion
}
}
