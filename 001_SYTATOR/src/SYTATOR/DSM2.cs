/*
 * Wraps DSM2 chirp modules. DSM_Group_API here exposes only the DSM count and serial numbers from
 * a native USB group. DSMX2 maps properties onto native reads and writes through its DSM2 pointer.
 * Setting any chirp value writes it, then recomputes datalength, and possibly marker_width, from
 * all three values read back from hardware. free_run, arm and abort are coupled: enabling either
 * run mode first clears abort, and asserting abort clears both run modes. DSMX2_Fake only owns and
 * frees a DSM2 pointer.
 */
using System;

namespace SYTATOR
{
public class Common_API_DSM2 : Common_API
{
	private void ReleaseResources()
	{
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();	}
			finally{base.Dispose(true);}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
namespace SYTATOR.DSM2
{
public partial class DSM_Group_API : System.IDisposable
{
	private unsafe RALSANIX_USB.USB_Group* usb_group;
	public unsafe ushort number {
				get {return (ushort)usb_group->dsm_number;}
				}
	public unsafe ushort get_sn(ushort i){return (ushort)usb_group->dsm_sn[i];}
	~DSM_Group_API(){Dispose(false);}
	/// <summary>
	/// Group contents are torn down first. The group object is destroyed and the field nulled only
	/// when the pointer is set.
	/// </summary>
	private unsafe void ReleaseUnmanaged(){		Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }			}
	private unsafe void ReleaseResources(){		Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }			}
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
namespace SYTATOR.DSM2
{
public partial class DSMX2 : Common_API_DSM2
{
	private unsafe TALRELIO.DSM2.DSM2_CLR* dsm;
	/// <summary>
	/// These flags are only read in the shown code. The level-control setters consult
	/// with_level_control through is_with_level_control.
	/// </summary>
	private bool	with_level_control;
	private bool	option_marker_filter;
	/// <summary>
	/// Delegates to an ini overload, passing -1 for its first two arguments and the given serial
	/// number.
	/// </summary>
	public void ini(uint sn){ini(-1,-1,sn);}
	public unsafe bool is_with_full_length_marker	{
								// Reads the flag directly from the native struct on each access,
								// with no managed cache.
								get{	return dsm->is_with_full_length_marker;	}
								}
	public bool is_with_level_control	{
								get{
									return	with_level_control;
								}
								}
	public bool is_option_marker_filter	{
								get{
									return	option_marker_filter;
								}
								}
	/// <summary>
	/// Setting true first sends a native abort(false). The abort setter leaves the run modes alone
	/// when given false, so the chain ends there before the free-run write.
	/// </summary>
	public unsafe bool free_run	{	set{	if (value){	abort	= false;	}	Module1.dsm2_free_run((TALRELIO.DSM2.DSM200 *)dsm,value);				}
								}
	public unsafe bool arm	{	set{	if (value){	abort	= false;	}	Module1.dsm2_arm((TALRELIO.DSM2.DSM200 *)dsm,value);					}
								}
	/// <summary>
	/// When true, the native abort is sent first, then free_run and arm are set false. Those
	/// setters touch abort only when given true, so no recursion occurs.
	/// </summary>
	public unsafe bool abort	{	set{	Module1.dsm2_abort((TALRELIO.DSM2.DSM200 *)dsm,value);
								if (value)
								{
									free_run	= false;		arm	= false;
								}
								}
								}
	public unsafe bool triangle_chirp	{	set{	Module1.dsm2_triangle((TALRELIO.DSM2.DSM200 *)dsm,value);				}
								}
	/// <summary>
	/// When is_with_level_control is false, the value is dropped without any native call or error,
	/// and the same holds for the two marker setters below.
	/// </summary>
	public unsafe bool level_control_chirp	{	set{	if (is_with_level_control){	Module1.dsm2_level_control_chirp((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
								}
	public unsafe bool level_control_upward_marker	{	set{	if (is_with_level_control){	Module1.dsm2_level_control_upward_marker((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
								}
	public unsafe bool level_control_downward_marker	{	set{	if (is_with_level_control){	Module1.dsm2_level_control_downward_marker((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
								}
	public unsafe bool ddsrst	{	set{	Module1.dsm2_ddsrst((TALRELIO.DSM2.DSM200 *)dsm,value);					}
								}
	public unsafe bool burst_mode	{	set{	Module1.dsm2_burst_mode((TALRELIO.DSM2.DSM200 *)dsm,value);				}
								}
	/// <summary>
	/// Worked example: chirp1=100, chirp2=500, chirp3=4 gives steps=100 and datalength=101. Because steps
	/// is not below 64, marker_width keeps its value; with chirp3=10, steps=40 and marker_width becomes
	/// 10.
	/// </summary>
	private void calculate_datalength()
		{
			uint steps;
			uint step	= (uint)chirp3;
			if (step != 0u){
				// The chirp values are ulong values read back from hardware, and the quotient is
				// truncated to uint.
				steps	= (uint)((chirp2-chirp1)/step);
				datalength	= steps+1u;
				// Short sweeps get a marker a quarter of the step count wide; longer sweeps keep
				// the existing marker_width.
				if (steps<64u)
				{	marker_width	= steps/4u;	}
			}
			else
			{	datalength	= 0xffffffffu;	}
		}
	public unsafe ulong chirp1	
		{	get{	return	Module1.dsm2_read_chirp1((TALRELIO.DSM2.DSM200 *)dsm);	}
			// The value is narrowed to uint before the write. The recalculation then uses the
			// hardware values, not this argument.
			set{	Module1.dsm2_write_chirp1((TALRELIO.DSM2.DSM200 *)dsm,(uint)value);	calculate_datalength();	}
		} 
	public unsafe ulong chirp2	{	get{	return	Module1.dsm2_read_chirp2((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_chirp2((TALRELIO.DSM2.DSM200 *)dsm,(uint)value);	calculate_datalength();}	}
	public unsafe ulong chirp3	{	get{	return	Module1.dsm2_read_chirp3((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_chirp3((TALRELIO.DSM2.DSM200 *)dsm,(uint)value);	calculate_datalength();}	}
	public unsafe ulong reset_t1		{	get{	return	Module1.dsm2_read_reset_time1((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_reset_time1((TALRELIO.DSM2.DSM200 *)dsm,(uint)value);	}	}
	public unsafe ulong reset_t2		{	get{	return	Module1.dsm2_read_reset_time2((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_reset_time2((TALRELIO.DSM2.DSM200 *)dsm,(uint)value);	}	}
	public unsafe ulong reset_t3		{	get{	return	Module1.dsm2_read_reset_time3((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_reset_time3((TALRELIO.DSM2.DSM200 *)dsm,(uint)value);	}	}
	public unsafe bool marker_enable		{	get{	return	Module1.dsm2_read_marker_enable((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_marker_enable((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
	public unsafe bool marker_polarity	{	get{	return	Module1.dsm2_read_marker_pol((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_marker_pol((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
	public unsafe uint marker_start		{	get{	return	Module1.dsm2_read_marker_start((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_marker_start((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
	public unsafe uint marker_width		{	get{	return	Module1.dsm2_read_marker_width((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_marker_width((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
	/// <summary>
	/// calculate_datalength assigns through this setter, so its result goes straight to the module.
	/// </summary>
	public unsafe uint datalength		{	get{	return	Module1.dsm2_read_datalength((TALRELIO.DSM2.DSM200 *)dsm);	} set{	Module1.dsm2_write_datalength((TALRELIO.DSM2.DSM200 *)dsm,value);	}	}
	private unsafe void ReleaseResources()
		{
			if (dsm != null) { Module1.DestroyDsm2Clr(dsm, 1u); }
		}
	private void ReleaseUnmanaged()
		{
		}
	/// <summary>
	/// Explicit disposal frees the native DSM2 object, while finalization runs only the empty
	/// ReleaseUnmanaged. In both cases the base Dispose runs from finally.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();	}
			finally{base.Dispose(true);}
		}
		else
		{
			try{	ReleaseUnmanaged();	}
			finally{base.Dispose(false);	}
		}
	}
}
public class DSMX2_Fake : Common_API_DSM2
{
	private unsafe TALRELIO.DSM2.DSM2_CLR* dsm;
	private unsafe void ReleaseResources()
		{
			if (dsm != null) { Module1.DestroyDsm2Clr(dsm, 1u); }
		}
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();	}
			finally{base.Dispose(true);}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
