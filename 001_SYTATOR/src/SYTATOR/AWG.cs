/*
 * Wraps native AWG hardware objects in disposable managed classes. Common_API_AWG adds an empty
 * cleanup step to the shared module dispose chain. AWG_Group_API holds a native USB group pointer
 * and exposes the AWG count plus per-index category, sub-category, address and serial values.
 * AWG_API and AWG_Fake each own a native AWG_CLR pointer and free it only during explicit
 * disposal. They then hand control to the base class in a finally block, so base cleanup runs even
 * if the native release throws.
 */
namespace SYTATOR
{
public class Common_API_AWG : Common_Module_API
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
namespace SYTATOR.AWG
{
public partial class AWG_Group_API : System.IDisposable
{
	private unsafe RALSANIX_USB.USB_Group* usb_group;
	~AWG_Group_API()
	{
		Dispose(false);
	}
	/// <summary>
	/// Tears down the group's contents first. If the pointer is set, it then destroys the group
	/// object and clears the field, so a repeated call skips the DestroyUsbGroup step.
	/// </summary>
	private unsafe void ReleaseUnmanaged()
	{	Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }	}
	private unsafe void ReleaseResources()
	{	Module1.destroy_USB_Group(usb_group);	if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); usb_group = null; }	}
	public unsafe ushort number
	{
		get
		{
			return (ushort)usb_group->awg_number;
		}
	}
	/// <summary>
	/// Index i is used on the native arrays without a range check, so callers keep it below number.
	/// </summary>
	public unsafe ushort get_cat(ushort i){	return (ushort)usb_group->awg_cat[i];		}
	public unsafe ushort get_cat_sub(ushort i){	return (ushort)usb_group->awg_cat_sub[i];	}
	public unsafe ushort get_aux(ushort i){	return (ushort)usb_group->awg_addr[i];		}
	public unsafe ushort get_sn(ushort i){	return (ushort)usb_group->awg_sn[i];		}
	public unsafe string get_module_name(ushort i)
	{
		// The name lookup uses category, sub-category and address at index i; the serial number
		// plays no part in it.
		return new string(Module_Name_Server.module_name_get(256,usb_group->awg_cat[i],usb_group->awg_cat_sub[i],usb_group->awg_addr[i]));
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
		// Suppressing finalization after the explicit release keeps the finalizer from releasing
		// the group a second time.
		System.GC.SuppressFinalize(this);
	}
}
}
namespace SYTATOR.AWG
{
public partial class AWG_API : Common_API_AWG
{	//Generic Function
	private unsafe TALRELIO.AWG.AWG_CLR* awg;
	private unsafe void ReleaseResources()
	{
		// The ini_file_name buffer is freed and the field cleared before the native AWG object is
		// destroyed.
		Module1.delete(ini_file_name);
		ini_file_name	= null;
		if (awg != null) { Module1.DestroyAwgClr(awg, 1u); }
	}
	private void DisposeFromFinalizer()
	{
		((System.IDisposable)this).Dispose();
	}
	internal unsafe void	dump_stream()
	{		Module1.aprintf_AWG251_param((TALRELIO.AWG.AWG251*)awg);		}
	internal string	get_name(){		return "Garbage";	}
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try{	ReleaseResources();		}
			finally{base.Dispose(true);}
		}
		else
		{
			try{	DisposeFromFinalizer();	}
			finally{base.Dispose(false);}
		}
	}
}
}
namespace SYTATOR.AWG
{
public class AWG_Fake : Common_API_AWG
{
	private unsafe TALRELIO.AWG.AWG_CLR* awg;
	private unsafe void ReleaseResources()
	{
		if (awg != null) { Module1.DestroyAwgClr(awg, 1u); }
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
