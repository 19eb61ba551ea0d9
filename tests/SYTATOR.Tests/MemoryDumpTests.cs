/*
 * Loads the module list, opens AWG 1001 with memory dumping turned on, and downloads a small
 * waveform on channel 1. The dump file in the dump directory must hold exactly the bytes the
 * download wrote to that channel's memory.
 */
using System;
using System.IO;
using SYTATOR.AWG;
using Xunit;

public unsafe class MemoryDumpTests
{
	[Fact]
	public void ADownloadWithMemoryDumpWritesTheMemoryItFilledToTheDumpDirectory()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
		string folder = Path.Combine(Path.GetTempPath(), "sytator-dump-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		using (AWG_API awg = new AWG_API())
		{
			awg.ini(1001);
			awg.Dump_Directory = folder;
			awg.memory_dump = true;
			awg.code = 0;
			// A 1×3 grid with code 0 and 0x20 samples gives a 0x40-byte waveform, at 2 bytes per
			// sample.
			awg.para_grid_ini(1, 3);
			awg.para_grid_assign(0, 0, 1);
			awg.para_grid_assign(0, 1, 0.5);
			awg.data_length = 0x20;
			awg.channel_select = 1;
			awg.My_Intepreter("!download");
			// The dump is named after the device name and the serial.
			byte[] dump = File.ReadAllBytes(Path.Combine(folder, awg.device_name + "_1001.bin"));
			Assert.Equal(0x40, dump.Length);
			for (uint i = 0; i < 0x40; i++)
				Assert.Equal(RALSANIX_USB.Attached.Find(1001).Memory[Module1.AWG_CHANNEL_MEMORY + i], dump[i]);
			// A zero first sample would let an empty dump match empty memory, so the first two
			// bytes must not both be zero.
			Assert.NotEqual(0, dump[0] | dump[1]);
		}
		Directory.Delete(folder, true);
	}
}
