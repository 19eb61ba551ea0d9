// Stands in for the USB module hardware: the maker's USB library list of attached modules, filled from
// the simulated modules of stubs/modules.txt (see Attached.cs).
using System.Runtime.InteropServices;

namespace RALSANIX_USB
{
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct USB_Group
	{
		internal const int Capacity = 32;

		public int awg_number;
		public fixed int awg_cat[Capacity];
		public fixed int awg_cat_sub[Capacity];
		public fixed int awg_addr[Capacity];
		public fixed int awg_sn[Capacity];
		public int dsm_number;
		public fixed int dsm_cat[Capacity];
		public fixed int dsm_cat_sub[Capacity];
		public fixed int dsm_addr[Capacity];
		public fixed int dsm_sn[Capacity];
		public int wm_number;
		public fixed int wm_sn[Capacity];

		// Lists the attached modules in the order of the settings file; DSM and DSM2 modules both
		// count as dsm.
		internal static void Scan(USB_Group* g)
		{
			*g = default(USB_Group);
			foreach (SimulatedModule m in Attached.Modules)
			{
				if (m.Kind == "AWG" && g->awg_number < Capacity)
				{
					int i = g->awg_number++;
					g->awg_cat[i] = m.Category;
					g->awg_cat_sub[i] = m.SubCategory;
					g->awg_addr[i] = m.Address;
					g->awg_sn[i] = (int)m.SerialNumber;
				}
				else if ((m.Kind == "DSM" || m.Kind == "DSM2") && g->dsm_number < Capacity)
				{
					int i = g->dsm_number++;
					g->dsm_cat[i] = m.Category;
					g->dsm_cat_sub[i] = m.SubCategory;
					g->dsm_addr[i] = m.Address;
					g->dsm_sn[i] = (int)m.SerialNumber;
				}
				else if (m.Kind == "WM" && g->wm_number < Capacity)
				{
					g->wm_sn[g->wm_number++] = (int)m.SerialNumber;
				}
			}
		}
	}
}
