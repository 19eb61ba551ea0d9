namespace SYTATOR.WM
{
public partial class WM_API
{
	/// <summary>
	/// Opens the WM module with serial number sn and joins this API to it: the colour display
	/// keeps the link to the module in its +0 slot, where the register functions read it; the tc
	/// cache gets an entry for every byte index; the clock is the module's, in MHz, from its common
	/// clock register. With no such module, wm stays null.
	/// </summary>
	public unsafe void ini(uint sn)
	{
		RALSANIX_USB.UsbControlBlock* link	= (RALSANIX_USB.UsbControlBlock*)Module1.@new((uint)sizeof(RALSANIX_USB.UsbControlBlock));
		if (!RALSANIX_USB.UsbControlBlock.Open(link, "WM", sn))
		{
			Module1.@delete(link);
			return;
		}
		wm	= (ColorDisplay*)Module1.@new((uint)sizeof(ColorDisplay));
		Module1.WriteSlot(wm, link);
		__tc	= (bool*)Module1.@new(256u);
		__Clock	= (ushort)(RALSANIX_USB.UsbControlBlock.ReadRegister(link, 0, Module1.REG_CLOCK)
			| RALSANIX_USB.UsbControlBlock.ReadRegister(link, 0, Module1.REG_CLOCK + 1) << 8);
	}
	/// <summary>
	/// Closes the link ini opened and frees it with the colour display and the tc cache.
	/// </summary>
	private unsafe void ReleaseModule()
	{
		if (wm == null)
		{	return;	}
		RALSANIX_USB.UsbControlBlock* link	= Module1.LinkOf(wm);
		Module1.ReleaseUidc(link);
		Module1.@delete(link);
		Module1.@delete(__tc);
		__tc	= null;
		Module1.@delete(wm);
		wm	= null;
	}
}
}
