/*
 * Exposes DSM modules to managed code. Common_API_DSM adds an empty ini and cleanup step on top of
 * Common_Module_API. DSM_Group_API reads the DSM count and per-index category, sub-category,
 * address and serial values from a native USB group, and releases that group on dispose or
 * finalization. DSMX drives reset controls through its native DSM pointer and forwards the
 * unprefixed marker properties to the marker2 members.
 */
namespace SYTATOR
{
public class Common_API_DSM : Common_Module_API
{
	public void ini()
	{
	}
	private void ReleaseResources()
	{
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();		}
			finally{base.Dispose(true);}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
namespace SYTATOR.DSM
{
public partial class DSM_Group_API : System.IDisposable
{
	private unsafe RALSANIX_USB.USB_Group* usb_group;
	~DSM_Group_API()
	{
		Dispose(false);
	}
	private unsafe void ReleaseUnmanaged()
	{	Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }	}
	private unsafe void ReleaseResources()
	{	Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }	}
	public unsafe ushort number
	{
		get
		{
			return (ushort)usb_group->dsm_number;
		}
	}
	public unsafe ushort get_cat(ushort i){	return (ushort)usb_group->dsm_cat[i];		}
	public unsafe ushort get_cat_sub(ushort i){	return (ushort)usb_group->dsm_cat_sub[i];	}
	public unsafe ushort get_aux(ushort i){	return (ushort)usb_group->dsm_addr[i];		}
	public unsafe ushort get_sn(ushort i){	return (ushort)usb_group->dsm_sn[i];		}
	public unsafe string get_module_name(ushort i)
	{
		return new string(Module_Name_Server.module_name_get(256,usb_group->dsm_cat[i],usb_group->dsm_cat_sub[i],usb_group->dsm_addr[i]));
	}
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
namespace SYTATOR.DSM
{
public partial class DSMX : Common_API_DSM
{
	private unsafe TALRELIO.DSM.DSM_CLR* dsm;
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();		}
			finally{base.Dispose(true);}
		}
		else
		{
			try{	ReleaseUnmanaged();		}
			finally{base.Dispose(false);}
		}
	}
	//Controls:
	public unsafe bool dds_reset_by_memory
	{
		get		{	return __dds_reset_by_memory;		}
		set
		{
			// The cache is set before the native write because the getter only reads this field.
			// The getter therefore returns the requested value whatever the native call does.
			__dds_reset_by_memory	=	value;
			if (value)
			{	Module1.dsm_write_dds_reset((TALRELIO.DSM.DSM301 *)dsm,1u);	}
			else
			{	Module1.dsm_write_dds_reset((TALRELIO.DSM.DSM301 *)dsm,0u);	}
		}
	}
	private bool __dds_reset_by_memory;
	public unsafe bool dds_reset
	{
		set
		{
			// Write-only: the pointer is cast to the DDS type, and true sends 1 while false sends
			// 0, with nothing cached.
			if (value)
			{	Module1.dsm_dds_reset((TALRELIO.DDS *)dsm,1u);	}
			else
			{	Module1.dsm_dds_reset((TALRELIO.DDS *)dsm,0u);	}
		}
	}
	// For compatibility
	public uint	marker_start
	{
		get		{	return marker2_start;		}
		set		{	marker2_start	= value;		}
	}
	public uint	marker_width
	{
		get		{	return marker2_width;	}
		set		{	marker2_width = value;		}
	}
	public bool	marker_enabled
	{
		get		{	return marker2_enabled;		}
		set		{	marker2_enabled	= value;		}
	}
	public bool	marker_polarity
	{
		get		{	return marker2_polarity;	}
		set		{	marker2_polarity = value;		}
	}
	private void ReleaseUnmanaged()
	{
	}
}
}
