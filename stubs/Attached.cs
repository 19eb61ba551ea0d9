// Stands in for the USB module hardware: the modules "plugged in", read from the settings file
// stubs/modules.txt (copied beside the program; the environment variable SYTATOR_MODULES names another
// file). Each simulated module only keeps the bytes written to it and gives them back on read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace RALSANIX_USB
{
	internal static class Attached
	{
		private static List<SimulatedModule> modules;

		internal static List<SimulatedModule> Modules
		{
			get
			{
				if (modules == null)
				{
					string path = Environment.GetEnvironmentVariable("SYTATOR_MODULES");
					if (string.IsNullOrEmpty(path))
						path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt");
					Load(path);
				}
				return modules;
			}
		}

		// Unplugs every module and plugs in those the file lists; a missing file means none.
		internal static void Load(string path)
		{
			List<SimulatedModule> list = new List<SimulatedModule>();
			if (File.Exists(path))
			{
				foreach (string raw in File.ReadAllLines(path))
				{
					string line = raw;
					int hash = line.IndexOf('#');
					if (hash >= 0)
						line = line.Substring(0, hash);
					string[] w = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
					if (w.Length == 0)
						continue;
					SimulatedModule m = new SimulatedModule(w[0].ToUpperInvariant(),
						int.Parse(w[1], CultureInfo.InvariantCulture), int.Parse(w[2], CultureInfo.InvariantCulture),
						int.Parse(w[3], CultureInfo.InvariantCulture), uint.Parse(w[4], CultureInfo.InvariantCulture));
					string hex = string.Join("", w, 5, w.Length - 5);
					for (int i = 0; i + 1 < hex.Length; i += 2)
						m.Eprom[(uint)(i / 2)] = byte.Parse(hex.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
					list.Add(m);
				}
			}
			modules = list;
		}

		internal static SimulatedModule Find(uint sn)
		{
			foreach (SimulatedModule m in Modules)
				if (m.SerialNumber == sn)
					return m;
			return null;
		}

		internal static SimulatedModule Find(string kind, uint sn)
		{
			foreach (SimulatedModule m in Modules)
				if (m.Kind == kind && m.SerialNumber == sn)
					return m;
			return null;
		}
	}

	internal class SimulatedModule
	{
		internal readonly string Kind;
		internal readonly int Category, SubCategory, Address;
		internal readonly uint SerialNumber;
		internal readonly RegisterBytes Registers = new RegisterBytes();
		internal readonly SparseBytes Memory = new SparseBytes(0x00);
		internal readonly SparseBytes Eprom = new SparseBytes(0xFF);

		internal SimulatedModule(string kind, int category, int subCategory, int address, uint serialNumber)
		{
			Kind = kind;
			Category = category;
			SubCategory = subCategory;
			Address = address;
			SerialNumber = serialNumber;
		}
	}

	// Register bytes by (bank, register); a register never written reads 0.
	internal class RegisterBytes
	{
		private readonly Dictionary<long, byte> bytes = new Dictionary<long, byte>();

		internal byte this[int bank, int reg]
		{
			get
			{
				byte b;
				return bytes.TryGetValue(((long)bank << 32) | (uint)reg, out b) ? b : (byte)0;
			}
			set { bytes[((long)bank << 32) | (uint)reg] = value; }
		}
	}

	// Bytes by address, kept in 4 KB pages made when first written; a byte never written reads Blank.
	internal class SparseBytes
	{
		private const int PageSize = 4096;
		private readonly Dictionary<uint, byte[]> pages = new Dictionary<uint, byte[]>();
		internal readonly byte Blank;

		internal SparseBytes(byte blank)
		{
			Blank = blank;
		}

		internal byte this[uint address]
		{
			get
			{
				byte[] page;
				return pages.TryGetValue(address / PageSize, out page) ? page[address % PageSize] : Blank;
			}
			set
			{
				byte[] page;
				if (!pages.TryGetValue(address / PageSize, out page))
				{
					page = new byte[PageSize];
					for (int i = 0; i < PageSize; i++)
						page[i] = Blank;
					pages[address / PageSize] = page;
				}
				page[address % PageSize] = value;
			}
		}
	}
}
