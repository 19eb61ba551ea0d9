using System;
using System.Collections.Generic;
using RALSANIX_USB;

/// <summary>
/// The firmware installer: a firmware file is an Intel HEX image of the module's EPROM, its bytes
/// coded as the EPROM keeps them (EncodeBuffer). It holds the firmware's part of the identity
/// block (ReadEpromIdentity: firmware name and alias at 32..63; firmware category, version,
/// subversion and aux at 72..79) and the firmware itself wherever the file places it.
/// </summary>
internal unsafe partial class Module1
{
	#region FW_INSTALLER
	// FW_Info (64): +0 firmware name and +20 alias (16 characters and an end each); +40 category,
	// +42 version, +44 subversion, +46 aux (16 bits each); +48 the number of bytes of the image.
	// FW_Installer (64): +0 slot the module's UsbControlBlock; +4 slot its EPROM part.
	internal const int FW_INFO_NAME = 0, FW_INFO_ALIAS = 20, FW_INFO_NUMBERS = 40, FW_INFO_SIZE = 48;
	internal const uint EPROM_FIRMWARE_NAME = 32, EPROM_FIRMWARE_NUMBERS = 72;

	/// <summary>
	/// Fills info with the identity the firmware file carries. Identity bytes the file leaves out
	/// read as 0. A missing or unreadable file throws.
	/// </summary>
	internal static void ReadFirmwareInfo(FW_Info* info, sbyte* file)
	{
		List<KeyValuePair<uint, byte[]>> image = FW_Installer_API.Hex_File.Read(Text(file));
		byte* block = stackalloc byte[(int)EPROM_IDENTITY_LENGTH];
		for (int i = 0; i < EPROM_IDENTITY_LENGTH; i++)
			block[i] = 0;
		EncodeBuffer(null, block, (byte)EPROM_IDENTITY_LENGTH);
		uint size = 0;
		foreach (KeyValuePair<uint, byte[]> record in image)
		{
			size += (uint)record.Value.Length;
			for (uint i = 0; i < record.Value.Length; i++)
				if (record.Key + i < EPROM_IDENTITY_LENGTH)
					block[record.Key + i] = record.Value[i];
		}
		DecodeBuffer(null, block, (byte)EPROM_IDENTITY_LENGTH);
		for (int i = 0; i < 16; i++)
		{
			*((byte*)info + FW_INFO_NAME + i) = block[EPROM_FIRMWARE_NAME + i];
			*((byte*)info + FW_INFO_ALIAS + i) = block[EPROM_FIRMWARE_NAME + 16 + i];
		}
		*((byte*)info + FW_INFO_NAME + 16) = 0;
		*((byte*)info + FW_INFO_ALIAS + 16) = 0;
		for (int i = 0; i < 4; i++)
			*(ushort*)((byte*)info + FW_INFO_NUMBERS + i * 2) = (ushort)(block[EPROM_FIRMWARE_NUMBERS + i * 2] | block[EPROM_FIRMWARE_NUMBERS + 1 + i * 2] << 8);
		*(uint*)((byte*)info + FW_INFO_SIZE) = size;
	}

	/// <summary>
	/// Writes every record of the file to the module's EPROM as it stands, then reads the
	/// identity block again, so the module reports the firmware just written. Gives the number of
	/// bytes written. A missing or unreadable file throws before anything is written.
	/// </summary>
	internal static uint InstallFirmware(FW_Installer* installer, sbyte* file)
	{
		List<KeyValuePair<uint, byte[]>> image = FW_Installer_API.Hex_File.Read(Text(file));
		UsbControlBlock* uidc = (UsbControlBlock*)ReadSlot(installer);
		uint size = 0;
		foreach (KeyValuePair<uint, byte[]> record in image)
		{
			fixed (byte* data = record.Value)
				UsbControlBlock.WriteEprom(uidc, record.Key, data, (uint)record.Value.Length);
			size += (uint)record.Value.Length;
		}
		ReadEpromIdentity((TALRELIO.Module_EPROM*)ReadSlot((byte*)installer + 4));
		return size;
	}
	#endregion
}
