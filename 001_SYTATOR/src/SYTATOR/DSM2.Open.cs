namespace SYTATOR.DSM2
{
public partial class DSMX2
{
	/// <summary>
	/// Opens the DSM2 module with serial number sn whose category and sub-category are cat and
	/// cat_sub (-1 takes any, as ini(sn) does) and joins this API to it; the options come from the
	/// module. With no such module, dsm stays null.
	/// </summary>
	internal unsafe void ini(int cat, int cat_sub, uint sn)
	{
		RALSANIX_USB.USB_Group group;
		RALSANIX_USB.USB_Group.Scan(&group);
		bool found = false;
		for (int i = 0; i < group.dsm_number; i++)
		{
			if ((uint)group.dsm_sn[i] == sn && (cat < 0 || group.dsm_cat[i] == cat) && (cat_sub < 0 || group.dsm_cat_sub[i] == cat_sub))
			{	found = true;	}
		}
		if (!found)
		{	return;	}
		dsm = (TALRELIO.DSM2.DSM2_CLR*)Module1.OpenClr(3, sn);
		if (dsm == null)
		{	return;	}
		ini_common((TALRELIO.SYTATOR_Common_Parser*)((byte*)dsm + 3456));
		uint options = Module1.dsm2_read_options((TALRELIO.DSM2.DSM200*)dsm);
		with_level_control = (options & 1u) != 0;
		option_marker_filter = (options & 2u) != 0;
		dsm->is_with_full_length_marker = (options & 4u) != 0;
	}
}
}
