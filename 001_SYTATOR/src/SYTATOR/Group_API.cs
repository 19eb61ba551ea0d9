// The group classes list the attached modules: each fills its USB_Group when it is made.
namespace SYTATOR.AWG
{
public partial class AWG_Group_API
{
	public unsafe AWG_Group_API()
	{
		usb_group	=	Module1.NewUsbGroup();
	}
}
}
namespace SYTATOR.DSM
{
public partial class DSM_Group_API
{
	public unsafe DSM_Group_API()
	{
		usb_group	=	Module1.NewUsbGroup();
	}
}
}
namespace SYTATOR.DSM2
{
public partial class DSM_Group_API
{
	public unsafe DSM_Group_API()
	{
		usb_group	=	Module1.NewUsbGroup();
	}
}
}
namespace SYTATOR.WM
{
public partial class WM_Group_API
{
	public unsafe WM_Group_API()
	{
		usb_group	=	Module1.NewUsbGroup();
	}
}
}
