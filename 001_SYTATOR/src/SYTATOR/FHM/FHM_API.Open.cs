namespace SYTATOR.FHM
{
public partial class FHM_API
{
	/// <summary>
	/// Opens the FHM module with serial number sn and joins this API to it: the FHM object keeps
	/// the link to the module in its +0 slot, where the register functions read it. With no such
	/// module, fhm stays null and the device is absent.
	/// </summary>
	public unsafe void ini(uint sn)
	{
		RALSANIX_USB.UsbControlBlock* link	= (RALSANIX_USB.UsbControlBlock*)Module1.@new((uint)sizeof(RALSANIX_USB.UsbControlBlock));
		if (!RALSANIX_USB.UsbControlBlock.Open(link, "FHM", sn))
		{
			Module1.@delete(link);
			return;
		}
		fhm	= (TALRELIO.FHM.FHM_CLR*)Module1.@new((uint)sizeof(TALRELIO.FHM.FHM_CLR));
		Module1.WriteSlot(fhm, link);
		my_series_number	= sn;
		__is_device_exist	= true;
	}
	/// <summary>
	/// Closes the link ini opened and frees it with the FHM object.
	/// </summary>
	private unsafe void ReleaseModule()
	{
		if (fhm == null)
		{	return;	}
		RALSANIX_USB.UsbControlBlock* link	= Module1.LinkOf(fhm);
		Module1.ReleaseUidc(link);
		Module1.@delete(link);
		Module1.@delete(fhm);
		fhm	= null;
	}
}
}
