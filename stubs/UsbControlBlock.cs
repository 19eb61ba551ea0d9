// Stands in for the USB module hardware: the maker's USB library link to one open module. The block
// keeps only which simulated module it is open on (see Attached.cs); every read and write goes to that
// module's bytes as they are.
using System.Runtime.InteropServices;

namespace RALSANIX_USB
{
	// +0 int: 1 while open; +4 uint: serial number; +8 int: kind (index in Kinds).
	[StructLayout(LayoutKind.Sequential, Size = 356)]
	internal unsafe struct UsbControlBlock
	{
		private static readonly string[] Kinds = { "AWG", "DSM", "DSM2", "FHM", "WM" };

		internal static bool Open(UsbControlBlock* u, string kind, uint sn)
		{
			if (Attached.Find(kind, sn) == null)
				return false;
			*(int*)((byte*)u + 0) = 1;
			*(uint*)((byte*)u + 4) = sn;
			*(int*)((byte*)u + 8) = System.Array.IndexOf(Kinds, kind);
			return true;
		}

		internal static void Close(UsbControlBlock* u)
		{
			*(int*)((byte*)u + 0) = 0;
		}

		internal static bool IsOpen(UsbControlBlock* u)
		{
			return *(int*)((byte*)u + 0) == 1;
		}

		private static SimulatedModule Module(UsbControlBlock* u)
		{
			return Attached.Find(Kinds[*(int*)((byte*)u + 8)], *(uint*)((byte*)u + 4));
		}

		internal static void WriteRegister(UsbControlBlock* u, int bank, int reg, byte value)
		{
			Module(u).Registers[bank, reg] = value;
		}

		internal static byte ReadRegister(UsbControlBlock* u, int bank, int reg)
		{
			return Module(u).Registers[bank, reg];
		}

		internal static void WriteMemory(UsbControlBlock* u, uint address, byte* data, uint count)
		{
			SparseBytes memory = Module(u).Memory;
			for (uint i = 0; i < count; i++)
				memory[address + i] = data[i];
		}

		internal static void ReadMemory(UsbControlBlock* u, uint address, byte* data, uint count)
		{
			SparseBytes memory = Module(u).Memory;
			for (uint i = 0; i < count; i++)
				data[i] = memory[address + i];
		}

		internal static void WriteEprom(UsbControlBlock* u, uint address, byte* data, uint count)
		{
			SparseBytes eprom = Module(u).Eprom;
			for (uint i = 0; i < count; i++)
				eprom[address + i] = data[i];
		}

		internal static void ReadEprom(UsbControlBlock* u, uint address, byte* data, uint count)
		{
			SparseBytes eprom = Module(u).Eprom;
			for (uint i = 0; i < count; i++)
				data[i] = eprom[address + i];
		}
	}
}
