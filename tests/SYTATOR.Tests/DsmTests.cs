/*
 * Tests the DSM API and its waveform panel on the DSM module at serial 2001: chirp codes from
 * frequencies, automatic step and length, memory download, user-defined point files, and waveform
 * files saved and reloaded. xUnit builds a new instance per test, so each test gets its own opened
 * DSMX and temporary folder as File_Directory, both released in Dispose. Helpers read the module's
 * registers and memory directly and reach the panel's private fields and handlers by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SYTATOR;
using SYTATOR.DSM;
using Xunit;

public unsafe class DsmTests : IDisposable
{
	readonly DSMX dsm = new DSMX();
	readonly string folder = Path.Combine(Path.GetTempPath(), "dsm_tests_" + Guid.NewGuid().ToString("N"));

	public DsmTests()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
		dsm.ini(2001);
		Directory.CreateDirectory(folder);
		dsm.File_Directory = folder;
	}

	public void Dispose()
	{
		dsm.Dispose();
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Looked up by module type and serial.
	/// </summary>
	static RALSANIX_USB.SimulatedModule Module() { return RALSANIX_USB.Attached.Find("DSM", 2001); }

	// A 32-bit value of the DSM registers (bank 1), low byte first, as the module holds it.
	static uint Register(byte register)
	{
		uint value = 0;
		for (int i = 3; i >= 0; i--)
			value = (value << 8) | Module().Registers[Module1.BANK_DSM, register + i];
		return value;
	}

	static uint Memory(uint word)
	{
		uint value = 0;
		for (int i = 3; i >= 0; i--)
			value = (value << 8) | Module().Memory[word * 4 + (uint)i];
		return value;
	}

	static object Field(Waveform_DSM panel, string name)
	{
		// Reads a private field of the panel, such as a text box, by its name.
		return typeof(Waveform_DSM).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
	}

	// The waveform panel on the module, at a 1 GHz clock with the full frequency word 2^32.
	Waveform_DSM Panel()
	{
		Waveform_DSM panel = new Waveform_DSM();
		panel.device = dsm;
		panel.get_clock_frequency = () => 1e9;
		panel.get_full_frequency_word = () => 0x100000000ul;
		return panel;
	}

	// Text typed into a box, then one of the panel's handlers for it (its Leave or DoubleClick).
	static void Leave(Waveform_DSM panel, string box, string handler, string text)
	{
		((TextBox)Field(panel, box)).Text = text;
		// Calls the private handler by name with a null sender after the text is set, as the event
		// would after typing.
		typeof(Waveform_DSM).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
	}

	[Fact]
	public void ChirpSetByFrequenciesReachesTheModuleAsCodesAndReadsBack()
	{
		using (Waveform_DSM panel = Panel())
		{
			Leave(panel, "tb_ChirpStartFreq", "StartFreqChanged", "250000000");
			Leave(panel, "tb_ChirpStopFreq", "StopFreqChanged", "500000000");
			Leave(panel, "tb_ChirpStepFreq", "StepFreqChanged", "1000");
			// 250 MHz of 1 GHz is a quarter of 2^32, 0x40000000; 500 MHz gives 0x80000000; 1000 Hz
			// gives 4294.967, kept as 4294 (0x10C6).
			Assert.Equal(0x40000000u, Register(Module1.DSM_CHIRP1));
			Assert.Equal(0x80000000u, Register(Module1.DSM_CHIRP2));
			Assert.Equal(4294u, Register(Module1.DSM_CHIRP3));
			Assert.Equal(0x40000000ul, dsm.chirp1);
			Assert.Equal(0x80000000ul, dsm.chirp2);
			Assert.Equal(4294ul, dsm.chirp3);
			Assert.Equal("40000000", ((TextBox)Field(panel, "tb_ChirpStartCode")).Text);
			Assert.Equal("10C6", ((TextBox)Field(panel, "tb_ChirpStepCode")).Text);
		}
	}

	[Fact]
	public void AutomaticLengthFollowsAFallingChirpsAutomaticStepAndAZeroStepKeepsTheLength()
	{
		using (Waveform_DSM panel = Panel())
		{
			panel.Chirp1 = 0x2000;
			panel.Chirp2 = 0x1000;
			panel.DataLength = 0x101;
			((TextBox)Field(panel, "_Reset_T2")).Text = ((TextBox)Field(panel, "_Reset_T3")).Text = "0";
			// Chirp2 below Chirp1 makes a falling chirp, whose step is written as the 32-bit
			// pattern ~0x10.
			Leave(panel, "tb_ChirpStepCode", "StepFreqCodeAuto", "");
			Assert.Equal(~0x10u, Register(Module1.DSM_CHIRP3));
			Leave(panel, "tb_DataLength", "DataLengthAuto", "101");
			// The automatic length for this falling chirp and its step is 0x100.
			Assert.Equal(0x100ul, panel.DataLength);
			panel.Chirp2 = 0x3000;
			panel.Chirp3 = 0;
			// A zero step gives no length: a message box is shown and the register keeps 0x100.
			Assert.Equal("MessageBoxForm", WindowTest.Modal(() => Leave(panel, "tb_DataLength", "DataLengthAuto", "100")));
			Assert.Equal(0x100u, Register(Module1.DSM_DATALENGTH));
			// A length of one leaves no step for an automatic step word.
			panel.DataLength = 1;
			Assert.Equal("MessageBoxForm", WindowTest.Modal(() => Leave(panel, "tb_ChirpStepCode", "StepFreqCodeAuto", "")));
		}
	}

	[Fact]
	public void DownloadFillsTheModuleMemoryWithTheChirpAndHoldsItsEnds()
	{
		dsm.code = 1;
		dsm.chirp1 = 0x1000;
		dsm.chirp3 = 0x10;
		dsm.data_length = 2000;
		dsm.RESET_T2 = 2;
		dsm.RESET_T3 = 3;
		dsm.progress = 0;
		dsm.update();
		// Before download, update leaves progress at 0; after it, update reports 100.
		Assert.Equal(0, dsm.progress);
		dsm.download();
		dsm.update();
		Assert.Equal(100, dsm.progress);
		// With RESET_T2 = 2 and RESET_T3 = 3 the expected memory holds the start 0x1000 in words 0
		// to 2, rises by 0x10 per word from word 2, reaches 0x1000 + 1994 × 0x10 at word 1996 and
		// holds it to word 1999.
		Assert.Equal(0x1000u, Memory(0));
		Assert.Equal(0x1000u, Memory(2));
		Assert.Equal(0x1010u, Memory(3));
		Assert.Equal(0x1000u + 1994u * 0x10u, Memory(1996));
		Assert.Equal(0x1000u + 1994u * 0x10u, Memory(1999));
		// memory_data reads the same word back through the API.
		Assert.Equal(0x1010ul, dsm.memory_data(3));
	}

	[Fact]
	public void UserDefinedFileGivesItsPointsAndDownloadsAsManyAsItHas()
	{
		string file = Path.Combine(folder, "points.udd");
		File.WriteAllText(file, "1000000\n\n2000000\n");
		// A marker byte at word 2, which the two-point download must leave alone.
		Module().Memory[8] = 0x55;
		dsm.code = 256;
		dsm.data_length = 10;
		// The empty line is skipped, giving 2 points.
		Assert.Equal(2u, dsm.user_define_file(file, 1e9));
		dsm.download();
		// The module is 0x5001 with aux 2, whose full sampling frequency is the word 2^24.
		Assert.Equal(16777u, Memory(0));
		Assert.Equal(33554u, Memory(1));
		Assert.Equal(0x55u, Memory(2));
	}

	[Fact]
	public void SavedWaveformFileReloadsIntoTheModule()
	{
		dsm.code = 255 + (3 << 16);
		dsm.chirp1 = 0x100;
		dsm.chirp2 = 0x900;
		dsm.chirp3 = 0x8;
		dsm.RESET_T1 = 1;
		dsm.RESET_T2 = 2;
		dsm.RESET_T3 = 3;
		dsm.delay = 0x40;
		dsm.data_length = 0x101;
		dsm.marker2_start = 0x10;
		dsm.marker2_width = 0x20;
		dsm.marker2_enabled = true;
		dsm.marker2_polarity = false;
		dsm.WF_filename = "chirp_a";
		dsm.WF_name = "Chirp A";
		dsm.save_WF();
		// manager_refresh rescans File_Directory, where only this file exists.
		dsm.manager_refresh();
		Assert.Equal(1, dsm.WF_number);
		Assert.Equal("Chirp A", dsm.get_WF_name(0));
		Assert.Equal("chirp_a.wfd", dsm.get_WF_filename(0));

		dsm.code = 1;
		dsm.chirp1 = dsm.chirp2 = dsm.chirp3 = 0;
		dsm.RESET_T1 = dsm.RESET_T2 = dsm.RESET_T3 = dsm.delay = dsm.data_length = 0;
		dsm.marker2_start = dsm.marker2_width = 0;
		dsm.marker2_enabled = false;
		dsm.marker2_polarity = true;
		// Every field was cleared or flipped above, so each assert shows a value restored from the
		// file.
		dsm.update_WF(0);
		Assert.Equal(255 + (3 << 16), dsm.code);
		Assert.Equal(0x100ul, dsm.chirp1);
		Assert.Equal(0x900ul, dsm.chirp2);
		Assert.Equal(0x8ul, dsm.chirp3);
		Assert.Equal(new uint[] { 1, 2, 3, 0x40, 0x101, 0x10, 0x20 },
			new uint[] { dsm.RESET_T1, dsm.RESET_T2, dsm.RESET_T3, dsm.delay, dsm.data_length, dsm.marker2_start, dsm.marker2_width });
		Assert.True(dsm.marker2_enabled);
		Assert.False(dsm.marker2_polarity);
	}

	[Fact]
	public void UserDefinedReloadWithNoFileChosenGivesNoPoints()
	{
		// The panel's Reload, or its file dialog cancelled, reads the name it has: none yet.
		Assert.Equal(0u, dsm.user_define_file("", 1e9));
	}

	[Fact]
	public void PickingAWaveformShowsItsMarkerFlags()
	{
		dsm.marker2_enabled = false;
		dsm.marker2_polarity = false;
		dsm.WF_filename = "chirp_b";
		dsm.WF_name = "Chirp B";
		dsm.save_WF();
		dsm.manager_refresh();
		using (Waveform_DSM panel = Panel())
		{
			((CheckBox)Field(panel, "_Marker2_Enabled")).Checked = true;
			((CheckBox)Field(panel, "_Marker2_Polarity")).Checked = true;
			// update_WF(0) reloads the saved file, whose flags are both false, and the check boxes
			// follow it.
			panel.update_WF(0);
			Assert.False(((CheckBox)Field(panel, "_Marker2_Enabled")).Checked);
			Assert.False(((CheckBox)Field(panel, "_Marker2_Polarity")).Checked);
		}
	}
}
