using System;
using System.Runtime.InteropServices;

#pragma warning disable 436

namespace SYTATOR
{
	#region Common_API
	public partial class Common_API
	{
		#region Firmware Installer
		/// <summary>
		/// Reads the identity a firmware file carries into fwinfo, for the firmware_file_* values.
		/// A missing or unreadable file throws.
		/// </summary>
		internal unsafe void firmware_file(string file)
		{
			sbyte* name = Module1.NewString(file);
			try
			{
				Module1.ReadFirmwareInfo(fwinfo, name);
			}
			finally
			{
				Module1.@delete(name);
			}
		}
		internal unsafe string firmware_file_name { get { return Module1.Text((sbyte*)fwinfo + Module1.FW_INFO_NAME); } }
		internal unsafe string firmware_file_alias { get { return Module1.Text((sbyte*)fwinfo + Module1.FW_INFO_ALIAS); } }
		internal unsafe uint firmware_file_cat { get { return *(ushort*)((byte*)fwinfo + Module1.FW_INFO_NUMBERS); } }
		internal unsafe uint firmware_file_version { get { return *(ushort*)((byte*)fwinfo + Module1.FW_INFO_NUMBERS + 2); } }
		internal unsafe uint firmware_file_subversion { get { return *(ushort*)((byte*)fwinfo + Module1.FW_INFO_NUMBERS + 4); } }
		internal unsafe uint firmware_file_aux { get { return *(ushort*)((byte*)fwinfo + Module1.FW_INFO_NUMBERS + 6); } }

		/// <summary>
		/// Writes a firmware file to the module through the firmware installer and keeps its name
		/// in hex_filename; the module then reports the identity the file carries.
		/// </summary>
		internal unsafe void firmware_install(string file)
		{
			sbyte* name = Module1.NewString(file);
			try
			{
				Module1.InstallFirmware(fwi, name);
			}
			catch
			{
				Module1.@delete(name);
				throw;
			}
			if (hex_filename != null)
				Module1.delete(hex_filename);
			hex_filename = name;
		}
		#endregion
	}
	#endregion
}
