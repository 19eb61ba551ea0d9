/*
 * Controls WM modules through a native ColorDisplay pointer. WM_Group_API reads the WM count and
 * serial numbers from a native USB group. WM_API setters push values to hardware, and sel, tsel1,
 * tsel2 and both phase selectors also cache them in their __ fields. The sel and tsel1 getters
 * return the cache, while tsel0, tsel2 and the phase getters read hardware. reset_master depends
 * on that cache, replaying the last written phases before applying color settings.
 */
namespace SYTATOR.WM
{
public partial class WM_Group_API : System.IDisposable
{
	private unsafe RALSANIX_USB.USB_Group* usb_group;
	~WM_Group_API()
	{
		Dispose(false);
	}
	private unsafe void ReleaseUnmanaged()
	{	Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }		}
	private unsafe void ReleaseResources()
	{	Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }		}
// Property:
	public unsafe ushort number
	{
		get
		{
			return (ushort)usb_group->wm_number;
		}
	}
	public unsafe ushort get_sn(ushort i){return (ushort)usb_group->wm_sn[i];}
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseResources();
		}
		else
		{
			ReleaseUnmanaged();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}
}
}
namespace SYTATOR.WM
{
public partial class WM_API : Common_API
{
	/// <summary>
	/// wm points to the native ColorDisplay that ini opens; dispose frees ini_file_name, then the
	/// display with its link and the tc cache.
	/// </summary>
	private unsafe ColorDisplay* wm;
	private unsafe void ReleaseResources()
		{
			Module1.delete(ini_file_name);
			ReleaseModule();
		}
	private void ReleaseUnmanaged()
		{
		}
	protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try{		ReleaseResources();				}
				finally{	base.Dispose(true);	}
			}
			else
			{
				try{		ReleaseUnmanaged();	}
				finally{	base.Dispose(false);	}
			}
		}
	/// <summary>
	/// Backing cache for sel; the getter never reads hardware, so it reflects only writes made
	/// through this property.
	/// </summary>
	internal byte	__sel;
	internal unsafe byte	sel
		{
			get		{	return	__sel;	}
			set
			{
				// Hardware is written first, and the cache changes only after the native call
				// returns.
				Module1.fp_wm_sel(wm,value);
				__sel	= value;
			}
		}
	internal byte	__tsel1;
	internal byte	__tsel2;
	internal unsafe byte	tsel0
		{
			get	{	return	Module1.fp_wm_tsel0(wm);	}
			set	{	Module1.fp_wm_tsel0(wm,value);	}
		}
	internal unsafe byte	tsel1
		{
			get	{	return	__tsel1;	}
			set	{	Module1.fp_wm_tsel1(wm,value);	__tsel1	= value;	}
		}
	internal unsafe byte	tsel2
		{
			get	{	return	Module1.fp_wm_tsel2(wm);	}
			set	{	Module1.fp_wm_tsel2(wm,value);	__tsel2	= value;	}
		}
	internal unsafe byte	tsel3	{	set{	Module1.fp_wm_tsel3(wm,value);	}	}
	/// <summary>
	/// These hold the last values written through the phase setters. They stay at the byte default
	/// of zero until those setters run, and reset_master replays whatever they hold.
	/// </summary>
	internal byte	__tsel0_phase;
	internal byte	__tsel2_phase;
	internal unsafe byte	tsel0_phase
		{
			get	{	return	Module1.wm_read_tsel0_phase(wm);	}
			set
			{
				Module1.wm_write_tsel0_phase(wm,value);
				__tsel0_phase	= value;
			}
		}
	internal unsafe byte	tsel2_phase
		{
			get	{	return	Module1.wm_read_tsel2_phase(wm);	}
			set
			{
				Module1.wm_write_tsel2_phase(wm,value);
				__tsel2_phase	= value;
			}
		}
	internal unsafe uint	freq_A
		{
			// These are plain fields of the native struct, so getting or setting them makes no
			// native call.
			get	{	return	wm->freq_A;	}
			set	{	wm->freq_A	= value;	}
		}
	internal unsafe uint	freq_B
		{
			get	{	return	wm->freq_B;	}
			set	{	wm->freq_B	= value;	}
		}
	internal unsafe void	reset_pll()
		{
			// Runs four native PLL calls in a fixed sequence, each taking only the display pointer
			// and using no cached state.
			Module1.wm_write_rz_pll(wm);
			Module1.wm_write_reset_pll(wm);
			Module1.wm_reset_pll_write(wm);
			Module1.fp_wm_reset_pll(wm);
		}
	internal unsafe void	reset_master()
		{
			// The phases come from the cache, not from hardware, so any value changed by other
			// means is overwritten with the last one set through the phase properties.
			Module1.wm_write_tsel0_phase(wm,__tsel0_phase);
			Module1.wm_write_tsel2_phase(wm,__tsel2_phase);
			Module1.ApplyColorSettings(wm);
		}
	internal unsafe void	ddrrst()
		{
			Module1.wm_ddrrst(wm);
		}
	/// <summary>
	/// __tc is a native bool array indexed without bounds checks; tc_get reads only the cached
	/// value.
	/// </summary>
	internal unsafe void	tc_set(byte index,bool state)
		{
			Module1.wm_tc_set(wm,index,state);
			// The cache is updated after the native write, matching the order used by the other
			// cached setters.
			__tc[index]	= state;
		}
	internal unsafe bool	tc_get(uint index)
		{
			return __tc[index];
		}
	internal unsafe bool	*__tc;
	internal unsafe bool	dac_reset	{	set{	Module1.fp_wm_dac_reset(wm,value);	}	}
	internal unsafe bool	index_reset	{	set{	Module1.fp_wm_index_reset(wm,value);	}	}
	internal unsafe bool	rz	{	set{	Module1.fp_wm_rz(wm,value);	}	}
	internal ushort	__Clock;
	/// <summary>
	/// __Clock is returned as stored; ini reads it from the module.
	/// </summary>
	internal ushort	Clock	{	get	{	return	__Clock;	}	}
	internal void	ini_default_value()
		{
			// Only dac_reset is deasserted; all other controls keep their current state.
			dac_reset	= false;
		}	
}
}
