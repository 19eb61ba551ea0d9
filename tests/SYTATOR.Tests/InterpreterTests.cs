/*
 * Sends text commands to AWG_API and DSMX objects opened on serial numbers from the module list,
 * either through My_Intepreter or through panel controls and function keys. Each test then reads
 * back what the simulated module holds: register bytes by bank and index, memory, EPROM, or files
 * written to temporary folders. The error text and code left in the device's message center are
 * also checked. xUnit builds a new instance for every test, so the module list is loaded again
 * before each one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SYTATOR;
using SYTATOR.AWG;
using SYTATOR.DSM;
using Xunit;

// The text commands of the panels, the console and the function keys, through the real API classes
// to the stand-in's modules.
public unsafe class InterpreterTests
{
	/// <summary>
	/// These serials must exist in the list loaded from modules.txt, because Find looks modules up
	/// by kind and serial.
	/// </summary>
	const uint AwgSn = 1001, DsmSn = 2001;

	public InterpreterTests()
	{
		// The list is loaded from the test output folder, so the tests do not depend on the
		// current directory.
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
	}

	static AWG_API OpenAwg()
	{
		AWG_API awg = new AWG_API();
		awg.ini(AwgSn);
		return awg;
	}

	static RALSANIX_USB.RegisterBytes Registers(string kind, uint sn)
	{
		return RALSANIX_USB.Attached.Find(kind, sn).Registers;
	}

	static TALRELIO.Message_Center* Center(Common_API api)
	{
		// The message center is a part of the device; it holds the message text, the error text
		// and the code of the last command.
		return (TALRELIO.Message_Center*)Module1.PartOf(api.device, Module1.Part.MessageCenter);
	}

	/// <summary>
	/// The error text is empty after a command that succeeded, as the last check of the
	/// bad-argument test relies on.
	/// </summary>
	static string Error(Common_API api) { return Module1.Text(Module1.GetErrorText(Center(api))); }

	static string Temp(string name)
	{
		// A new GUID-named folder on each call keeps files from different tests and runs apart.
		string folder = Path.Combine(Path.GetTempPath(), "sytator-h10-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return Path.Combine(folder, name);
	}

	[Fact]
	public void LineCommandsOfTheApiAndStatusPanelSetTheModuleAndStatusReadsThemBack()
	{
		using (AWG_API awg = OpenAwg())
		{
			// Setting these properties sends the line commands shown beside them, just as the
			// typed commands below do.
			awg.gal_rst = false;		// "!rst 1"
			awg.gal_sesel = true;		// "!sesel 1"
			awg.asic_ckrst = true;		// "!ckrst 1\n"
			awg.My_Intepreter("!slave 1");
			awg.My_Intepreter("!trigger_auto 1");
			Assert.Equal(0x11, Registers("AWG", AwgSn)[0, 34]);
			Assert.Equal(0x08, Registers("AWG", AwgSn)[0, Module1.REG_ASIC + 2] & 0x08);
			// In the status word, 0x10 follows slave mode and 0x08 follows the armed auto trigger;
			// turning slave off later leaves only 0x08.
			Assert.Equal(0x18u, awg.status & 0x18u);
			Assert.True(awg.slave_mode && awg.auto_armed);
			awg.gal_rst = true;			// "!rst 0"
			awg.My_Intepreter("!slave 0");
			Assert.Equal(0x10, Registers("AWG", AwgSn)[0, 34]);
			Assert.Equal(0x08u, awg.status & 0x18u);
			Assert.Equal("", Error(awg));
		}
	}

	[Fact]
	public void DebugPanelLaOeAndMuxResetReachTheirBits()
	{
		using (AWG_API awg = OpenAwg())
		using (Tab_Debug1 panel = new Tab_Debug1())
		{
			panel.awg = awg;
			// The panel sends its commands as text through this delegate to the interpreter.
			panel.Command = new Void_String_Delegate(awg.My_Intepreter);
			// The module has a mux: ini sets the LA defaults, which the panel echoes to the
			// signature panel's controls, joined as the main window joins them.
			panel.Signature_LA_POL = new CheckBox();
			panel.Signature_MUX_SEL = new TrackBar();
			panel.ini();
			CheckBox laOe = (CheckBox)panel.Controls.Find("_LA_OE", true)[0];
			CheckBox muxRst = (CheckBox)panel.Controls.Find("_MUX_RST", true)[0];
			laOe.Checked = true;		// "!la_oe 1"
			muxRst.Checked = true;		// "!mux_rst 0"
			muxRst.Checked = false;		// "!mux_rst 1"
			// After la_oe 1 and a mux reset that ends on 1, register 34 holds 0xC0; clearing la_oe
			// takes away 0x40 and leaves 0x80.
			Assert.Equal(0xC0, Registers("AWG", AwgSn)[0, 34]);
			laOe.Checked = false;		// "!la_oe 0"
			Assert.Equal(0x80, Registers("AWG", AwgSn)[0, 34]);
		}
	}

	[Fact]
	public void ValueCommandsWriteTheirArgumentsAsTheSendersWriteThem()
	{
		using (AWG_API awg = OpenAwg())
		{
			// The #tv index picks the register: index 2 goes to register 46, and the value -3 is
			// stored as its two's-complement byte 0xFD.
			awg.My_Intepreter("#tv 2 -3\n");
			awg.My_Intepreter("!synci_delay 200");
			// Each mux_selx pair sets one nibble of register 35, so together the two calls give
			// 0x31.
			awg.My_Intepreter("!mux_selx 2 3");
			awg.My_Intepreter("!mux_selx 0 1");
			awg.My_Intepreter("@div 3");
			// Both arguments of s are hex: 64 is sent as "40", so register 0x45 gets 0x40.
			awg.My_Intepreter("s 45 " + 64.ToString("X") + "\n");
			RALSANIX_USB.RegisterBytes r = Registers("AWG", AwgSn);
			Assert.Equal(new byte[] { 0xFD, 200, 0x31, 3, 0x40 }, new[] { r[0, 46], r[0, 43], r[0, 35], (byte)(r[0, 2] & 7), r[0, 0x45] });
		}
	}

	[Fact]
	public void RamMasksAndTheirResetReachTheModule()
	{
		using (AWG_API awg = OpenAwg())
		{
			RALSANIX_USB.RegisterBytes r = Registers("AWG", AwgSn);
			// The hex mask is stored little-endian in bank 3, registers 4 to 6, so 3FFFF becomes
			// FF FF 03; the reset puts back FF FF 0F.
			awg.My_Intepreter("!mask_ram 1 3FFFF");
			Assert.Equal(new byte[] { 0xFF, 0xFF, 0x03 }, new[] { r[3, 4], r[3, 5], r[3, 6] });
			awg.My_Intepreter("!mask_ram_rst ");
			Assert.Equal(new byte[] { 0xFF, 0xFF, 0x0F }, new[] { r[3, 4], r[3, 5], r[3, 6] });
		}
	}

	[Fact]
	public void DownloadWritesTheMaskedWaveformToMemoryAndEndsTheProgress()
	{
		using (AWG_API awg = OpenAwg())
		{
			awg.data_length = 64;
			awg.My_Intepreter("!mask FF0");
			// Progress is cleared first, so the later value of 100 can only come from this
			// download.
			awg.progress = 0;
			awg.My_Intepreter("!download");
			Assert.Equal(100, awg.progress);
			Assert.Equal("waveform downloaded", Module1.Text(Module1.GetMessageText(Center(awg))));
			RALSANIX_USB.SparseBytes memory = RALSANIX_USB.Attached.Find("AWG", AwgSn).Memory;
			// Samples are 2 bytes and little-endian, and mask FF0 clears the low 4 bits, so the
			// even byte of each of the 64 samples must have a zero low nibble.
			for (uint i = 0; i < 64; i++)
				Assert.Equal(0, memory[2 * i] & 0x0F);
		}
	}

	[Fact]
	public void DsmCommandsDriveItsIqLinesAndDdsReset()
	{
		using (DSMX dsm = new DSMX())
		{
			dsm.ini(DsmSn);
			RALSANIX_USB.RegisterBytes r = Registers("DSM", DsmSn);
			dsm.My_Intepreter("!iqselb 1");
			dsm.My_Intepreter("!iqsync 1");
			dsm.My_Intepreter("R1");
			Assert.Equal(0x02, r[1, Module1.DSM_IQ] & 0x03);
			Assert.Equal(0x01, r[1, Module1.DSM_STROBE] & 0x01);
			// The DDS reset bit is read from the device's slot, not from the register bytes.
			Assert.True(Module1.DsmBit((void*)Module1.ReadSlot(dsm.device), Module1.DSM_DDS, 0));
			dsm.My_Intepreter("!iqsync 0");
			dsm.My_Intepreter("R0");
			Assert.Equal(0, r[1, Module1.DSM_STROBE] & 0x01);
			Assert.False(Module1.DsmBit((void*)Module1.ReadSlot(dsm.device), Module1.DSM_DDS, 0));
			dsm.My_Intepreter("!download");
			// DSM modules reject AWG-only commands and name them in the error text.
			Assert.Equal("!download is not a command of this module", Error(dsm));
		}
	}

	[Fact]
	public void EpromIdFileIsSetToTheEpromAndReadBack()
	{
		string id = Temp("ID"), back = Temp("ID_back");
		// The ID file holds key=value lines.
		File.WriteAllText(id, "device_name=Bench unit\ndevice_sn=1001\n");
		using (AWG_API awg = OpenAwg())
		{
			RALSANIX_USB.SparseBytes eprom = RALSANIX_USB.Attached.Find("AWG", AwgSn).Eprom;
			byte first = eprom[0];
			awg.My_Intepreter("%eprom_id_file " + id);
			awg.My_Intepreter("%eprom_id_set");
			// Only a change to the first EPROM byte is required; the content is checked through
			// the read-back below.
			Assert.NotEqual(first, eprom[0]);
			// Pointing the file name at a second path makes the get write there, so the read-back
			// cannot just find the input file.
			awg.My_Intepreter("%eprom_id_file " + back);
			awg.My_Intepreter("%eprom_id_get");
			string[] lines = File.ReadAllLines(back);
			Assert.Contains("device_name=Bench unit", lines);
			Assert.Contains("device_sn=1001", lines);
		}
	}

	[Fact]
	public void RamDumpLandsInTheDumpDirectory()
	{
		string folder = Path.GetDirectoryName(Temp("x"));
		using (AWG_API awg = OpenAwg())
		{
			RALSANIX_USB.SparseBytes memory = RALSANIX_USB.Attached.Find("AWG", AwgSn).Memory;
			memory[0x10] = 0xAB;
			memory[0x11] = 0x05;
			awg.Dump_Directory = folder;
			// Both arguments are hex, an address and a byte count; the file name repeats them, and
			// each line is the address in 8 hex digits followed by the bytes.
			awg.My_Intepreter("!debug_dump_ram 10 2");
			Assert.Equal("00000010: AB 05\n", File.ReadAllText(Path.Combine(folder, "ram_10_2.dump")));
		}
	}

	[Fact]
	public void LogTakesCommandsOnlyWhileOnAndPurgeEmptiesIt()
	{
		string log = Temp(Module1.DefaultLogName);
		sbyte* folder = Module1.NewString(Path.GetDirectoryName(log));
		// The log is sent to the temporary folder, so the file read below is the one the commands
		// write to.
		Assert.True(Module1.LOG_FOLDER_set(folder));
		using (AWG_API awg = OpenAwg())
		{
			awg.My_Intepreter("!logoff");
			awg.My_Intepreter("!slave 1");
			awg.My_Intepreter("!logon");
			awg.My_Intepreter("#tv 1 4");
			// Commands are logged from !logon on, !logon included; the !slave sent while logging
			// was off is missing.
			Assert.Equal(new[] { "!logon", "#tv 1 4" }, File.ReadAllLines(log));
			awg.My_Intepreter("!logpurge");
			awg.My_Intepreter("!logoff");
			// Purging empties the log and then records itself, and !logoff is not recorded.
			Assert.Equal(new[] { "!logpurge" }, File.ReadAllLines(log));
		}
	}

	[Fact]
	public void UnknownCommandOrBadArgumentLeavesAnErrorAndTheModuleUnchanged()
	{
		using (AWG_API awg = OpenAwg())
		{
			// A valid write first gives the snapshot a known value to compare with.
			awg.My_Intepreter("#tv 0 7");
			RALSANIX_USB.RegisterBytes r = Registers("AWG", AwgSn);
			byte[] before = new byte[1024];
			for (int i = 0; i < 1024; i++)
				before[i] = r[i / 256, i % 256];
			awg.My_Intepreter("!bogus 1");
			Assert.Equal("unknown command: !bogus", Error(awg));
			// A failed command sets message code 1 as well as the error text.
			Assert.Equal(1u, Module1.GetMessageCode(Center(awg)));
			awg.My_Intepreter("!slave 2");
			Assert.Equal("bad argument for !slave", Error(awg));
			awg.My_Intepreter("#tv 0 200");
			awg.My_Intepreter("s 45");
			Assert.Equal("bad argument for s", Error(awg));
			// None of the rejected commands, including #tv with 200, may have changed any of the
			// 1024 bytes read from the four banks.
			for (int i = 0; i < 1024; i++)
				Assert.Equal(before[i], r[i / 256, i % 256]);
			// A valid command clears the error text left by the failures.
			awg.My_Intepreter("#tv 0 8");
			Assert.Equal("", Error(awg));
		}
	}

	[Fact]
	public void FunctionKeyMacroOfTwoCommandsRunsBoth()
	{
		string file = Temp("Function_Key.ini");
		// A line starting with ";" is a comment and each [n] opens the macro for key n; the
		// command name is written in upper case here.
		File.WriteAllText(file, "; macros\n[1]\n#TV 3 -1\n!synci_delay 9\n[2]\n!slave 1\n");
		using (AWG_API awg = OpenAwg())
		{
			Console_Utilities console = new Console_Utilities();
			console.Command = new command_delegate(awg.My_Intepreter);
			console.ini_Fn(file);
			// Keys count from 0, so this runs section [1]; status bit 0x10 staying clear shows
			// that [2] was not run.
			console.Fn_Click(0);
			RALSANIX_USB.RegisterBytes r = Registers("AWG", AwgSn);
			Assert.Equal(new byte[] { 0xFF, 9 }, new[] { r[0, 47], r[0, 43] });
			Assert.Equal(0u, awg.status & 0x10u);
		}
	}
}
