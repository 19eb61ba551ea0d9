/*
 * Opens the main window on modules from the simulated list through the shared WindowTest base,
 * then drives its panels, menus, console and tool strip as a user would. Most checks take a
 * snapshot of what the module holds before and after a job and require some byte to change. Others
 * read fields of the API objects, bytes of module memory, the console text, or the type name of
 * the modal dialog that appeared. Message boxes and dialogs are caught and closed by the base's
 * Modal helper, so a bad entry shows up as "MessageBoxForm" and the test goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYTATOR;
using Xunit;

// The main window opened on the stand-in's modules as Main does, with its panels driven as a user
// would: each job must change what the simulated module holds.
public unsafe class MainWindowTests : WindowTest
{
	// What the module holds: register bytes of the first banks, the start of its memory and its EPROM.
	static byte[] Held(uint sn)
	{
		// The snapshot reads 4 banks of 1024 registers, then the first 0x10000 bytes of memory and
		// EPROM interleaved, so any change in these ranges makes two snapshots differ.
		RALSANIX_USB.SimulatedModule m = RALSANIX_USB.Attached.Find(sn);
		List<byte> b = new List<byte>();
		for (int bank = 0; bank < 4; bank++)
			for (int r = 0; r < 1024; r++)
				b.Add(m.Registers[bank, r]);
		for (uint a = 0; a < 0x10000; a++)
		{
			b.Add(m.Memory[a]);
			b.Add(m.Eprom[a]);
		}
		return b.ToArray();
	}

	static void ReachesModule(uint sn, Action job)
	{
		byte[] before = Held(sn);
		job();
		// Only a difference somewhere is required; the byte that changed is not checked.
		Assert.NotEqual(before, Held(sn));
	}

	static T Find<T>(Control panel, string name) where T : Control
	{
		return (T)panel.Controls.Find(name, true)[0];
	}

	// A click on a control (a check box turns over), then its Click handlers run.
	static void Click(Control box)
	{
		// OnClick is protected, so it is called through reflection to run the same handlers a real
		// click would.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
	}

	// The focus leaves a box: its Leave handlers run.
	static void Leave(Control box)
	{
		typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
	}

	static string[] Tabs(Main_Window w)
	{
		// The tab captions in display order show which panels the window built for the module.
		return w._TB.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
	}

	// Clicks a menu item and closes the modal dialog it opens; gives the dialog's type name.
	static string DialogOf(ToolStripMenuItem item)
	{
		return Modal(item.PerformClick);
	}

	[Fact]
	public void AwgWindowHasItsPanelsAndEachSendsItsValueToTheModule()
	{
		Main_Window w = Open(1001);
		// An AWG module gets three more tabs than a DSM: "Debug 1", "Debug 2" and "Status".
		Assert.Equal(new[] { "Waveform", "Module Parameter", "Signature", "Debug 1", "Debug 2", "Status", "Profile", "Marker Filter", "Debug" }, Tabs(w));

		ReachesModule(1001, () => w.waveform_awg.Delay = 0x40);
		Assert.Equal(0x40u, w.awg.delay);
		ReachesModule(1001, () => w.module_parameter_awg._SEL.Value = 2);
		ReachesModule(1001, () => w.tab_debug1._MUX0_SEL.Value = 2);
		// Some boxes on the debug panel are named by a bit number, so they are found by that name.
		ReachesModule(1001, () => Find<CheckBox>(w.debug2, "17").Checked = false);
		ReachesModule(1001, () => w.signature._RSEL.Checked = !w.signature._RSEL.Checked);
		ReachesModule(1001, () => Find<CheckBox>(w._TB, "_Slave").Checked = true);
		ReachesModule(1001, () => w.programmable_profile._Loop_Count_Profile_Enable.Checked = true);
		ReachesModule(1001, () => Find<CheckBox>(w.marker_filter, "_Marker_Filter_Enable").Checked = false);
		ReachesModule(1001, () => Find<CheckBox>(w.tab_debug, "_ASIC_Reset").Checked = true);
	}

	[Fact]
	public void AnAvcValueOffTheSliderOrNotANumberLeavesTheAvcControlsWorking()
	{
		Main_Window w = Open(1001);
		TextBox avc = Find<TextBox>(w.waveform_awg, "_AVC_A");
		TrackBar coarse = Find<TrackBar>(w.waveform_awg, "_AVC_Coarse_A");
		avc.Text = "100";
		// The handler is called by hand because setting Text alone does not apply the value.
		w.waveform_awg.AVC_A_Changed(null, EventArgs.Empty);
		Assert.Equal(100u, w.awg.avc_a);
		Assert.Equal(0, coarse.Value);
		avc.Text = "65535";
		w.waveform_awg.AVC_A_Changed(null, EventArgs.Empty);
		// A full-scale 65535 moves the coarse slider to 16, while 100 leaves it at 0.
		Assert.Equal(16, coarse.Value);
		avc.Text = "x";
		Assert.Equal("MessageBoxForm", Modal(() => w.waveform_awg.AVC_A_Changed(null, EventArgs.Empty)));
		// After the rejected "x", the coarse slider must still set avc_a: a value of 8 gives
		// 0x7530.
		coarse.Value = 8;
		Assert.Equal(0x7530u, w.awg.avc_a);
	}

	[Fact]
	public void ValuesTypedIntoTheSignatureBoxesAreApplied()
	{
		Main_Window w = Open(1001);
		TextBox vref = Find<TextBox>(w.signature, "_VREF");
		vref.Text = "500";
		Leave(vref);
		// The typed value is converted before it is kept, so 500 becomes 491.
		Assert.Equal(491, w.signature.VREF);
		TextBox clock = Find<TextBox>(w.signature, "_Clock");
		clock.Text = "3000";
		Leave(clock);
		// The clock box is in MHz: 3000 gives 3e9 Hz.
		Assert.Equal(3e9, w.common.ClockFrequency);
	}

	[Fact]
	public void TextThatIsNoNumberInAPanelsBoxShowsAMessageAndTheProgramGoesOn()
	{
		Main_Window w = Open(1001);
		TextBox ladcc = Find<TextBox>(w.tab_debug1, "_LADCC");
		ladcc.Text = "zz";
		Assert.Equal("MessageBoxForm", Modal(() => Leave(ladcc)));
		Find<TextBox>(w.signature, "_DAC_RESET_TV").Text = "abc";
		Assert.Equal("MessageBoxForm", Modal(() => Click(Find<Button>(w.signature, "_DAC_RESET_TC_P"))));
		Assert.Equal("MessageBoxForm", Modal(() => Click(Find<Button>(w.signature, "btn_Record"))));
		// Leaving the endless loop sends the loop count box's number.
		Find<TextBox>(w.status_configuration_fpga, "_LoopCount").Text = "zz";
		Assert.Equal("MessageBoxForm", Modal(() => Find<CheckBox>(w.status_configuration_fpga, "_LoopInfinite").Checked = false));
	}

	[Fact]
	public void ClickingIntoTheAutoTriggerPeriodLeavesTheEndlessLoop()
	{
		Main_Window w = Open(1001);
		// Bit 0x40 of the status word is set when the window opens and must still be set after the
		// click.
		Assert.Equal(0x40u, w.device.status & 0x40);
		Click(Find<TextBox>(w.status_configuration_fpga, "_AutoTrigPeriod"));
		Assert.Equal(0x40u, w.device.status & 0x40);
	}

	[Fact]
	public void AProfileTheModuleRefusedIsSentOnceTheModuleIsBack()
	{
		Main_Window w = Open(1001);
		// The list from none.txt has no modules, so the Exec buttons must fail with a message box.
		RALSANIX_USB.Attached.Load("none.txt");
		foreach (string exec in new[] { "_bt_User_Page_Profile_Exec", "_bt_Loop_Count_Profile_Exec", "_bt_Auto_Trig_Profile_Exec" })
			Assert.Equal("MessageBoxForm", Modal(() => Click(Find<Button>(w.programmable_profile, exec))));
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
		w.programmable_profile.User_Page_Profile = "1";
		w.programmable_profile.Loop_Count_Profile = "2";
		w.programmable_profile.Auto_Trig_Period_Profile = "3";
		// A profile is stored as a 32-bit entry count followed by its entries; the auto trigger
		// period 3 is written as 3000, which is B8 0B.
		Assert.Equal(new byte[] { 1, 0, 0, 0, 1 }, Bytes(1001, Module1.PROFILE_USER_PAGE, 5));
		Assert.Equal(new byte[] { 1, 0, 0, 0, 2 }, Bytes(1001, Module1.PROFILE_LOOP_COUNT, 5));
		Assert.Equal(new byte[] { 1, 0, 0, 0, 0xB8, 0x0B }, Bytes(1001, Module1.PROFILE_AUTO_TRIGGER, 6));
	}

	[Fact]
	public void DsmWindowHasItsPanelsAndEachSendsItsValueToTheModule()
	{
		Main_Window w = Open(2001);
		Assert.Equal(new[] { "Waveform", "Module Parameter", "Signature", "Status", "Profile", "Marker Filter", "Debug" }, Tabs(w));

		CheckBox marker = Find<CheckBox>(w.waveform_dsm, "_Marker2_Enabled");
		ReachesModule(2001, () => Click(marker));
		Assert.Equal(marker.Checked, w.dsm.marker2_enabled);
		ReachesModule(2001, () => w.module_parameter_dsm._LDD_DUTY.Value = 5);
		// The slider value is shifted left by 10: 5 gives 5120.
		Assert.Equal(5u << 10, w.dsm.lddduty);
		// The tool strip's Trigger reaches the FPGA status panel's handler.
		Find<ToolStrip>(w, "toolStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "Trigger").PerformClick();
		Assert.Equal(0x02u, w.device.status & 0x02);
	}

	[Fact]
	public void ACommandTypedInTheConsoleReachesTheModuleAndAnUnknownOneShowsItsError()
	{
		Main_Window w = Open(1001);
		ReachesModule(1001, () => w.console.Event_Interpreter("!slave 1"));
		w.console.Event_Interpreter("!foo 3");
		// The console echoes each command and each error on its own line.
		Assert.Contains("!slave 1\n!foo 3\nunknown command: !foo", w.FunctionConsole.Text);
	}

	[Fact]
	public void AFunctionKeyMacroReachesTheInterpreterWhateverTheCaseOfItsCommand()
	{
		Main_Window w = Open(2001);
		// The file is written to the working directory and loaded by that relative name.
		File.WriteAllText("macros.ini", "[1]\nR1\n");
		w.console.ini_Fn("macros.ini");
		w.console.Fn_Click(0);
		Assert.True(Module1.DsmBit((void*)Module1.ReadSlot(w.device.device), Module1.DSM_DDS, 0));
		Assert.DoesNotContain("unknown command", w.FunctionConsole.Text);
	}

	[Fact]
	public void TheErrorsOfUsbReconnectAndEpromWaveformRunAppearInTheConsole()
	{
		Main_Window w = Open(1001);
		w._EpromWaveformRun.PerformClick();
		Assert.EndsWith("No waveform in the EPROM\n", w.FunctionConsole.Text);
		RALSANIX_USB.Attached.Load("none.txt");
		w._USB_Reconnect.PerformClick();
		// Reconnecting with no module in the list puts the serial in the error line.
		Assert.EndsWith("Module 1001 not found\n", w.FunctionConsole.Text);
	}

	[Fact]
	public void AProfileEntryThatIsNotANumberIsWrittenAsZeroAndTheSettingsFileStillLoads()
	{
		Main_Window w = Open(1001);
		w.programmable_profile.Loop_Count_Profile = "4,x";
		w.programmable_profile.User_Page_Profile = "1,2";
		// Loop count entries are 4 bytes each, so "4,x" is count 2, then 4, then 0 for the entry
		// that is not a number.
		Assert.Equal(new byte[] { 2, 0, 0, 0, 4, 0, 0, 0, 0, 0, 0, 0 }, Bytes(1001, Module1.PROFILE_LOOP_COUNT, 12));
		Assert.Equal(new byte[] { 2, 0, 0, 0, 1 }, Bytes(1001, Module1.PROFILE_USER_PAGE, 5));
		// Setting the clock saves the settings file, which the next window reads.
		w.ClockSet(3000000000);
		w.Dispose();

		Main_Window next = Open(1001);
		// The profile strings come back as typed, the unreadable entry included.
		Assert.Equal("4,x", next.programmable_profile.Loop_Count_Profile);
		Assert.Equal("1,2", next.programmable_profile.User_Page_Profile);
	}

	[Fact]
	public void AModuleWithoutAnFpgaGetsTheStatusPanelWhoseTriggerButtonTriggersTheModule()
	{
		Main_Window w = Open(1002);
		// A module without an FPGA gets status_configuration in place of
		// status_configuration_fpga.
		Assert.Null(w.status_configuration_fpga);
		Assert.Same(w.status_configuration, w._TB.TabPages.Cast<TabPage>().Single(p => p.Text == "Status").Controls[0]);
		Assert.Equal(0u, w.device.status & 0x02);
		Find<ToolStrip>(w, "toolStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "Trigger").PerformClick();
		Assert.Equal(0x02u, w.device.status & 0x02);
	}

	[Fact]
	public void TheDsm2ModuleOfTheDsmListOpensInTheDsmPanelsWithItsClockAndRz()
	{
		Main_Window w = Open(3001);
		Assert.Equal(new[] { "Waveform", "Module Parameter", "Signature", "Status", "Profile", "Marker Filter", "Debug" }, Tabs(w));
		Assert.Single(w.module_parameter_dsm.Controls.Find("_Clock_Control", false));
		ReachesModule(3001, () => Click(Find<CheckBox>(w.module_parameter_dsm, "_RZ")));
		// With RZ on, the DSM panel samples at twice the clock.
		Assert.Equal(2 * w.common.ClockFrequency, w.waveform_dsm.SamplingFrequency);
		w.waveform_dsm.DataLength = 0x10;
		w.waveform_dsm.Chirp1 = 0x1234;
		w.waveform_dsm.DownLoadWaveform(null, EventArgs.Empty);
		// The chirp value is written as a little-endian 32-bit word at memory address 0.
		Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, Bytes(3001, 0, 4));
	}

	[Fact]
	public void AModuleUnpluggedAfterTheListIsNotOpened()
	{
		// The window is built and its list read before the modules disappear, so Open_Module picks
		// an index from a list that is no longer current.
		window = new Main_Window();
		window.Find_Modules();
		RALSANIX_USB.Attached.Load("none.txt");
		window.Open_Module(window.module_sn.IndexOf(3001));
		Assert.Null(window.device);
		Assert.Empty(Tabs(window));
		Assert.Contains("cannot be opened", window.FunctionConsole.Text);
	}

	[Fact]
	public void TheRzAwgModuleEnablesItsRzBoxWhichSetsTheModulesRzBit()
	{
		Main_Window w = Open(1003);
		CheckBox rz = Find<CheckBox>(w.module_parameter_awg, "_RZ");
		Assert.True(rz.Enabled);
		ReachesModule(1003, () => rz.Checked = true);
		Assert.True(w.awg.rz_a);
	}

	static byte[] Bytes(uint sn, uint address, uint count)
	{
		RALSANIX_USB.SimulatedModule m = RALSANIX_USB.Attached.Find(sn);
		// Reads count bytes of the module's memory starting at address.
		return Enumerable.Range(0, (int)count).Select(i => m.Memory[address + (uint)i]).ToArray();
	}

	// A sine of 0x40 samples chosen on the AWG panel; phase is its grid's third cell.
	static void Sine(Main_Window w, double phase)
	{
		// The waveform file is saved in the device's file directory and the menu is refreshed, so
		// that index 0 selects it; a data_length of 40 is the 0x40 samples.
		File.WriteAllText(Path.Combine(w.device.File_Directory, "a.wfa"), "name=A\r\ncode=0\r\ndata_length=40\r\ngrid=1 3\r\n1 1 " + phase + "\r\n");
		w.waveform_awg.Refresh_Waveform_File_Menu(null, null);
		((ComboBox)w.waveform_awg.Controls.Find("cmb_Waveform", true)[0]).SelectedIndex = 0;
	}

	[Fact]
	public void DownloadsToTwoUserPagesLeaveEachWaveformAtItsOwnPage()
	{
		// AWG 1001, channel B: 8 pages share the channel's 0x200000 bytes.
		Main_Window w = Open(1001);
		TrackBar page = Find<TrackBar>(w.waveform_awg, "TB_Page");
		Sine(w, 0);
		page.Value = 3;
		w.waveform_awg.DownLoadWaveform(null, EventArgs.Empty);
		// Each page of channel B is 0x40000 bytes from 0x200000, so page 3 starts at 0x2C0000;
		// 0x40 samples of 2 bytes fill 0x80 bytes.
		byte[] first = Bytes(1001, 0x200000 + 3 * 0x40000, 0x80);
		Sine(w, 90);
		page.Value = 5;
		w.waveform_awg.DownLoadWaveform(null, EventArgs.Empty);
		// The second download, to page 5, must leave page 3 as it was.
		Assert.Equal(first, Bytes(1001, 0x200000 + 3 * 0x40000, 0x80));
		Assert.NotEqual(first, Bytes(1001, 0x200000 + 5 * 0x40000, 0x80));
		// Requiring page 3 to be non-zero keeps the comparisons above from passing on empty
		// memory.
		Assert.NotEqual(new byte[0x80], first);
		w.Dispose();

		// DSM 2001: a page holds 0x10000 words of 4 bytes.
		w = Open(2001);
		page = Find<TrackBar>(w.waveform_dsm, "TB_Page");
		w.waveform_dsm.DataLength = 0x100;
		w.waveform_dsm.Chirp1 = 0x1000;
		page.Value = 2;
		w.waveform_dsm.DownLoadWaveform(null, EventArgs.Empty);
		w.waveform_dsm.Chirp1 = 0x2000;
		page.Value = 6;
		w.waveform_dsm.DownLoadWaveform(null, EventArgs.Empty);
		// Page 2 starts at 2 × 0x40000 = 0x80000, and its first word is 0x1000 in little-endian
		// order.
		Assert.Equal(new byte[] { 0, 0x10, 0, 0 }, Bytes(2001, 2 * 0x40000, 4));
		Assert.Equal(new byte[] { 0, 0x20, 0, 0 }, Bytes(2001, 6 * 0x40000, 4));
	}

	[Fact]
	public void EpromWaveformSaveKeepsTheLastDownloadAndRunPutsItBackAtItsPlace()
	{
		Main_Window w = Open(1001);
		Sine(w, 0);
		Find<TrackBar>(w.waveform_awg, "TB_Page").Value = 2;
		w.waveform_awg.DownLoadWaveform(null, EventArgs.Empty);
		byte[] first = Bytes(1001, 0x200000 + 2 * 0x40000, 0x80);
		// The save keeps the page 2 download; the next download, with the page slider still on 2,
		// overwrites that page in memory.
		w._EpromWaveformSave.PerformClick();
		Sine(w, 90);
		w.waveform_awg.DownLoadWaveform(null, EventArgs.Empty);
		Assert.NotEqual(first, Bytes(1001, 0x200000 + 2 * 0x40000, 0x80));
		// Status bit 0 is clear until the EPROM waveform is run, and set after.
		Assert.Equal(0u, w.device.status & 1);
		w._EpromWaveformRun.PerformClick();
		Assert.Equal(first, Bytes(1001, 0x200000 + 2 * 0x40000, 0x80));
		Assert.Equal(1u, w.device.status & 1);
	}

	[Fact]
	public void EachMenuOpensItsDialog()
	{
		Main_Window w = Open(1001);
		// The firmware update dialog is given a hex file named after the device that holds only an
		// end-of-file record.
		File.WriteAllText(w.device.device_name + ".hex", ":00000001FF\r\n");
		Assert.Equal("API_Info", DialogOf(w._API_Info));
		Assert.Equal("Device_Info", DialogOf(w._Device_Info));
		Assert.Equal("Firmware_Info", DialogOf(w._Firmware_Info));
		Assert.Equal("FirmwareUpdate", DialogOf(w._Firmware_Update));
		Assert.Equal("Option", DialogOf(w._Preference));
		Assert.Equal("ISINC", DialogOf(w._ScaleFilter));
	}

	[Fact]
	public void RalsanixIniIsWrittenAndReadBackByTheNextWindow()
	{
		Main_Window w = Open(1001);
		w.programmable_profile.Loop_Count_Profile = "1,2,3";
		// Setting the clock saves the settings file.
		w.ClockSet(3000000000);
		// The settings file is written to the working directory as key=value text.
		Assert.Contains("Clock_Frequency=3000000000", File.ReadAllText("Ralsanix.ini"));
		w.Dispose();

		Main_Window next = Open(1001);
		Assert.Equal(3000000000, next.common.ClockFrequency);
		Assert.Equal(3000000000, next.signature.ClockFrequency);
		Assert.Equal("1,2,3", next.programmable_profile.Loop_Count_Profile);
	}
}
