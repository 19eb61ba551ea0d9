/*
 * Wraps a frequency-hop module whose fhm pointer drives gain setters and DDS reset, iq, rz and
 * sync switches as direct native calls, passing channel bytes through unchanged. Explicit disposal
 * frees ini_file_name, releases the module and tears down the USB group, while finalization does
 * no native cleanup here.
 */
namespace SYTATOR.FHM
{
public partial class FHM_API : Common_API
{
	private unsafe RALSANIX_USB.USB_Group* usb_group;
	private unsafe TALRELIO.FHM.FHM_CLR* fhm;
	private uint my_series_number;
	private bool	__is_device_exist;
	public bool	is_device_exist	{	get{		return __is_device_exist;		}}
	private unsafe void	ReleaseResources()
		{
			Module1.delete(ini_file_name);
			// From here on, is_device_exist reports false even if a later release step throws.
			__is_device_exist	=	false;
			ReleaseModule();
			Module1.destroy_USB_Group(usb_group);
			if (usb_group != null) { Module1.DestroyUsbGroup(usb_group, 1u); }
		}
	private void	ReleaseUnmanaged()
		{
		}
	protected override void	Dispose(bool disposing)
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
	internal unsafe byte	gain_i{	set{	Module1.fp_fhm_i_gain(fhm,value);	}	}
	internal unsafe byte	gain_q{	set{	Module1.fp_fhm_q_gain(fhm,value);	}	}

	internal unsafe void	dds_reset(bool state)
			{	Module1.frequency_hop_dds_reset(fhm,state);			}
	internal unsafe void	dds_iq(byte ch,bool state)
			{	Module1.frequency_hop_dds_iq(fhm,ch,state);			}
	internal unsafe void	dds_rz(byte ch,bool state)
			{	Module1.frequency_hop_dds_rz(fhm,ch,state);			}
	internal unsafe void	dds_sync(bool state)
			{	Module1.frequency_hop_dds_sync(fhm,state);			}
}
}
