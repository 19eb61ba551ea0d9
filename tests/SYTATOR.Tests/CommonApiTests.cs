/*
 * Exercises the common module API through AWG_API on modules listed in modules.txt. Each test
 * opens a module by serial number and drives identity, arm and status, signature tables, user
 * pages, the debug tab or the settings file. It then asserts on the API and on the module's
 * registers, memory and EPROM. The constructor reloads the module list before every test, so EPROM
 * and register changes never carry over. Dispose releases whichever API the test stored in api.
 */
using System;
using System.IO;
using SYTATOR;
using SYTATOR.AWG;
using Xunit;

public unsafe class CommonApiTests : IDisposable
{
	/// <summary>
	/// Set by each test so Dispose can release it; a second API opened on the same serial is
	/// released by its own using block.
	/// </summary>
	Common_Module_API api;

	public CommonApiTests()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
	}

	public void Dispose()
	{
		if (api != null)
			api.Dispose();
	}

	// Opens the AWG module as the main window does; AWG_API.ini ends in ini_common.
	static AWG_API Open(uint sn)
	{
		AWG_API awg = new AWG_API();
		awg.ini(sn);
		return awg;
	}

	/// <summary>
	/// Returns the module listed under sn, so tests can read its registers, memory and EPROM
	/// directly instead of through the API.
	/// </summary>
	static RALSANIX_USB.SimulatedModule Module(uint sn) { return RALSANIX_USB.Attached.Find(sn); }

	[Fact]
	public void IdentityComesFromTheEpromOfTheSettingsFile()
	{
		api = Open(1002);
		Assert.Equal(1002u, api.device_sn);
		Assert.Equal(24u, api.device_cat);
		Assert.Equal(3u, api.device_aux);
		Assert.Equal((uint)TalreLio_V2p0.common_data.cat_id.ASIC13_DDS_BOARD, api.module_id);
		Assert.Equal((uint)TalreLio_V2p0.common_data.cat_id.ASIC13_DDS_BOARD, Module1.DeviceTypeId);
		Assert.Equal("AWG-DDS-MUX", api.device_name);
		Assert.Equal(1u, api.firmware_version);
		Assert.Equal(16, api.total_upage);
		Assert.Equal(1u, api.option & 1);
		Assert.False(api.generic_usb_device);
	}

	[Fact]
	public void ArmThenStatusShowsItAndRestartRearms()
	{
		api = Open(1001);
		api.loop_count = 0;
		api.arm();
		api.trigger = true;
		// 0x43 is the status expected after loop_count 0, arm and trigger in that order; restart
		// must bring module_status back to 0x41.
		Assert.Equal(0x43u, api.status);
		api.restart();
		Assert.Equal(0x41u, api.module_status);
		api.loop_count = 5;
		// Setting loop_count writes straight through to REG_LOOP_COUNT of bank 0.
		Assert.Equal(5, Module(1001).Registers[0, Module1.REG_LOOP_COUNT]);
		Assert.Equal(0x01u, api.status);
	}

	[Fact]
	public void SignatureSavedToFileGoesBackToTheEpromAndReadsBackByFrequency()
	{
		api = Open(1002);
		string file = api.device_name + "_1002_signature.txt";
		// Deleted first so a file left by an earlier run cannot make is_signature_file_exist true
		// on its own.
		File.Delete(file);
		api.set_signature_fpga(2000, 40, 58, true, 1, 0, 0, true, false, true, false, false, true, false, false,
			true, false, false, 8, 0, 0, 0, 0, 0, -3, 5, 0, 0);
		api.signature_setup_eprom_to_file();
		Assert.True(api.is_signature_file_exist);
		Module(1002).Eprom[Module1.EPROM_SIGNATURES] = 0xFF;	// the EPROM loses its table
		api.signature_setup_file_to_eprom();
		// A second API on the same serial reads the table from the module, so these checks show
		// the record really went back to the EPROM and was not just held in the first API.
		using (AWG_API again = Open(1002))
		{
			Assert.Equal(40, again.signature_vref(2000));
			Assert.True(again.signature_tc2(2000));
			Assert.True(again.signature_tc5(2000));
			Assert.Equal(-3, again.signature_tv0(2000));
			Assert.Equal(43, again.signature_vref(1999));	// no record: the defaults
		}
		File.Delete(file);
	}

	[Fact]
	public void WithoutTheFpgaTheAsicSignatureKeepsItsSelects()
	{
		api = Open(1002);	// its identity's option word has no FPGA bit
		Assert.False(api.is_fpga_exist);
		api.set_signature(1500, 30, 20, false, 2, true, false, true, false, true, 12);
		using (AWG_API again = Open(1002))
		{
			Assert.True(again.signature_rsel(1500));
			Assert.False(again.signature_resel(1500));
			Assert.True(again.signature_sesel(1500));
			Assert.Equal(12, again.signature_intnp_delay(1500));
		}
	}

	[Fact]
	public void WithoutASignatureFileTheEpromStaysAndTheErrorIsLeft()
	{
		api = Open(1001);
		File.Delete(api.device_name + "_1001_signature.txt");
		// Captured before the call so the assert can show the EPROM byte is left as it was when
		// the file is missing.
		byte before = Module(1001).Eprom[Module1.EPROM_SIGNATURES];
		api.signature_setup_file_to_eprom();
		Assert.False(api.is_signature_file_exist);
		Assert.Equal(before, Module(1001).Eprom[Module1.EPROM_SIGNATURES]);
		// The error text is read from the device's message center part, not from the API.
		var center = (TALRELIO.Message_Center*)Module1.PartOf(api.device, Module1.Part.MessageCenter);
		Assert.StartsWith("No signature file", Module1.Text(Module1.GetErrorText(center)));
	}

	[Fact]
	public void UserPageProfileIsStoredInTheModuleAndApplied()
	{
		api = Open(1001);
		api.user_page_profile = "0,1,2,3";
		api.user_page_profile_enabled = true;
		var m = Module(1001);
		// Four pages were given: the count, 4, is stored first and the last page, 3, at offset 16.
		Assert.Equal(4, m.Memory[Module1.PROFILE_USER_PAGE]);
		Assert.Equal(3, m.Memory[Module1.PROFILE_USER_PAGE + 16]);
		// Enabling the profile sets bit 0 of REG_PROFILE.
		Assert.Equal(1, m.Registers[0, Module1.REG_PROFILE] & 1);
		api.user_page = 2;
		api.user_page = 5;
		// Selecting pages 2 and 5 marks two pages used, leaving 6 of 8 available; user_page_purge
		// frees both again.
		Assert.Equal(2, api.user_page_used_count);
		Assert.Equal(6, api.upage_available);
		api.user_page_purge();
		Assert.Equal(8, api.upage_available);
	}

	[Fact]
	public void DebugTabStartsTheAsicAndReadsItsRegistersBack()
	{
		api = Open(1001);
		using (Tab_Debug tab = new Tab_Debug())
		{
			tab.device = api;
			tab.ini();
			Assert.True(tab.PE);
			Assert.False(tab.CK2S);
			Assert.True(tab.RPSS);
		}
		// The ASIC register written by tab.ini stays on the module after the tab is disposed.
		Assert.Equal(0x20, Module(1001).Registers[0, Module1.REG_ASIC + 2]);
	}

	[Fact]
	public void TheSettingsFileSetsTheDirectories()
	{
		api = Open(1001);
		string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h5-waveforms")).FullName;
		// Written to the current directory, from which api.Ini reads it, and deleted at the end of
		// the test.
		File.WriteAllText("Ralsanix.ini", "Clock_Frequency=2000000000\r\nFile_Directory=" + dir + "\r\nDump_Directory=" + dir + "\r\n");
		api.Ini();
		Assert.Equal(dir, api.File_Directory);
		Assert.Equal(dir, api.Dump_Directory);
		File.Delete("Ralsanix.ini");
	}
}
