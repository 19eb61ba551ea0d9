using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace FW_Installer_API
{
	/// <summary>
	/// Reads a firmware file: an Intel HEX file (":" count, address, type, data, checksum, all in
	/// hex, one record a line). Data records (type 00) give their bytes at the address; type 02 and
	/// 04 records set the segment or the upper 16 bits of the addresses that follow; type 01 ends
	/// the file.
	/// </summary>
	internal static class Hex_File
	{
		/// <summary>
		/// The data records of file, each with its full address, in file order. A missing file
		/// throws as File does; a line that is not a record or whose checksum fails throws
		/// FormatException.
		/// </summary>
		internal static List<KeyValuePair<uint, byte[]>> Read(string file)
		{
			List<KeyValuePair<uint, byte[]>> records = new List<KeyValuePair<uint, byte[]>>();
			uint upper = 0;
			int lineNumber = 0;
			foreach (string text in File.ReadAllLines(file))
			{
				lineNumber++;
				string line = text.Trim();
				if (line.Length == 0)
					continue;
				if (line[0] != ':' || line.Length < 11 || (line.Length - 1) % 2 != 0)
					throw new FormatException(file + ", line " + lineNumber + ": not a HEX record");
				byte[] bytes = new byte[(line.Length - 1) / 2];
				for (int i = 0; i < bytes.Length; i++)
					bytes[i] = byte.Parse(line.Substring(1 + i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				byte sum = 0;
				foreach (byte value in bytes)
					sum += value;
				if (bytes[0] + 5 != bytes.Length || sum != 0)
					throw new FormatException(file + ", line " + lineNumber + ": bad length or checksum");
				uint address = (uint)(bytes[1] << 8 | bytes[2]);
				switch (bytes[3])
				{
					case 0:
						byte[] data = new byte[bytes[0]];
						Array.Copy(bytes, 4, data, 0, bytes[0]);
						records.Add(new KeyValuePair<uint, byte[]>(upper + address, data));
						break;
					case 1:
						return records;
					case 2:
						upper = (uint)(bytes[4] << 8 | bytes[5]) << 4;
						break;
					case 4:
						upper = (uint)(bytes[4] << 8 | bytes[5]) << 16;
						break;
				}
			}
			return records;
		}
	}
}
