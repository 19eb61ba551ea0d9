/*
 * Drives the program's WinForms dialogs and main window against two modules written into a
 * temporary modules.txt: a DSM at serial 2001 and an AWG at 1001, each with an encoded EPROM
 * identity. Every action that can show a modal dialog runs through Drive, whose timer handles the
 * expected dialog from inside its modal loop and closes any other with OK, so no test waits on the
 * screen. An exception raised inside a dialog is held in failure and rethrown by Check after the
 * call returns. Dispose closes the window and the opened APIs, reloads the default module list and
 * removes the temporary directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SYTATOR;
using Xunit;

public unsafe class DialogTests : IDisposable
{
	/// <summary>
	/// A fresh directory per test instance, so files written by one test are never seen by another.
	/// </summary>
	readonly string dir = Path.Combine(Path.GetTempPath(), "sytator-dialogs-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// APIs created by Open, all disposed in Dispose.
	/// </summary>
	readonly List<IDisposable> opened = new List<IDisposable>();
	Main_Window window;

	public DialogTests()
	{
		Directory.CreateDirectory(dir);
		// A DSM module whose EPROM holds its identity: device "DSM-A"/"bench", category 0x33, sub 1,
		// aux 2, serial 2001; firmware "FW-OLD"/"old", category 5, version 1, subversion 2, aux 3.
		string modules = Path.Combine(dir, "modules.txt");
		// An AWG module with category 0x14, sub-category 0 (module id 0x1400), serial 1001.
		File.WriteAllText(modules, "DSM 51 1 0 2001 " + Identity("DSM-A", "bench", "FW-OLD", "old", 0x33, 1, 2, 2001, 5, 1, 2, 3) + "\n"
			+ "AWG 20 0 0 1001 " + Identity("AWG-A", "bench", "FW-AWG", "awg", 0x14, 0, 1, 1001, 6, 1, 0, 0) + "\n");
		// The second field of each line is the category in decimal: 51 is 0x33 and 20 is 0x14,
		// matching the identity blocks.
		RALSANIX_USB.Attached.Load(modules);
	}

	public void Dispose()
	{
		if (window != null)
			Drive<Form>(null, () => window.Dispose());
		foreach (IDisposable d in opened)
			d.Dispose();
		// Restores the list the other test classes expect, since the attached module list is
		// shared.
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
		Directory.Delete(dir, true);
	}

	// The identity block as the EPROM keeps it (Module1.ReadEpromIdentity), with 8 user pages, in hex.
	static string Identity(string name, string alias, string fwName, string fwAlias, params ushort[] numbers)
	{
		// 86 bytes: four 16-byte text fields at 0, 16, 32 and 48, eight 16-bit numbers at 64 to
		// 79, and the user page count at 82; everything else stays zero.
		byte* b = stackalloc byte[86];
		for (int i = 0; i < 86; i++)
			b[i] = 0;
		string[] texts = { name, alias, fwName, fwAlias };
		for (int f = 0; f < 4; f++)
			for (int i = 0; i < texts[f].Length; i++)
				b[f * 16 + i] = (byte)texts[f][i];
		for (int i = 0; i < 8; i++)
		{
			// Low byte first: category 0x33 gives b[64] = 0x33 and b[65] = 0; serial 2001
			// (0x07D1), the fourth number, gives b[70] = 0xD1 and b[71] = 0x07.
			b[64 + i * 2] = (byte)numbers[i];
			b[65 + i * 2] = (byte)(numbers[i] >> 8);
		}
		b[82] = 8;	// user pages
		// Encoded in place; the hex of the encoded bytes is what modules.txt holds.
		Module1.EncodeBuffer(null, b, 86);
		StringBuilder s = new StringBuilder();
		for (int i = 0; i < 86; i++)
			s.Append(b[i].ToString("X2"));
		return s.ToString();
	}

	// Opens the module as DSMX.ini does: the driver's object, then the common part.
	Common_Module_API Open(uint sn)
	{
		// The first argument selects the driver kind (DriverCoreTests opens DSM2 modules with 3);
		// the common parser is then taken at a fixed offset into the returned object.
		byte* clr = (byte*)Module1.OpenClr(2, sn);
		Common_Module_API api = new Common_Module_API();
		api.ini_common((TALRELIO.SYTATOR_Common_Parser*)(clr + 3456));
		opened.Add(api);
		return api;
	}

	// Runs call; act gets the dialog of type T once it is shown (inside its modal loop), and every
	// other modal dialog (a message box) is closed with OK. What act
	// throws is kept and its dialog closed, so the test fails instead of hanging.
	static Exception failure;
	static void Drive<T>(Action<T> act, Action call) where T : Form
	{
		// A WinForms timer ticks through the message loop, which ShowDialog keeps running, so the
		// handler runs while call is still blocked inside the dialog.
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += (s, e) =>
		{
			// Only the first visible modal form is handled per tick before the handler returns;
			// the next tick deals with any dialog still open.
			foreach (Form f in Application.OpenForms)
				if (f.Modal && f.Visible)
				{
					if (act != null && f is T)
					{
						Action<T> a = act;
						// Cleared before it runs so act is used once; any later dialog of type T
						// is closed with OK.
						act = null;
						// If act throws, the exception is kept and the dialog aborted, so call
						// returns instead of waiting.
						try { a((T)f); }
						catch (Exception ex) { failure = ex; f.DialogResult = DialogResult.Abort; }
					}
					else
						f.DialogResult = DialogResult.OK;
					return;
				}
		};
		timer.Start();
		// The timer is stopped and disposed even when call throws, so it cannot answer dialogs of
		// a later test.
		try { call(); }
		finally { timer.Stop(); timer.Dispose(); }
	}

	/// <summary>
	/// Finds the control by name anywhere in the form's tree and returns its text.
	/// </summary>
	static string Shown(Form f, string control) { return f.Controls.Find(control, true)[0].Text; }

	static void Check()
	{
		// Cleared before rethrowing so the next Check starts clean; the dialog's exception becomes
		// the inner one.
		Exception ex = failure;
		failure = null;
		if (ex != null)
			throw new Exception("in the dialog", ex);
	}

	[Fact]
	public void InfoMenusShowWhatTheModuleReports()
	{
		Module_Control_Common menus = new Module_Control_Common();
		menus.device = Open(2001);
		string api = null, name = null, sn = null, fw = null;
		// Each act reads its fields and closes its own dialog with OK.
		Drive<API_Info>(f => { api = Shown(f, "_Description"); f.DialogResult = DialogResult.OK; },
			() => menus.PHY_API_Info(null, EventArgs.Empty));
		Drive<Device_Info>(f => { name = Shown(f, "_Name"); sn = Shown(f, "_SN"); f.DialogResult = DialogResult.OK; },
			() => menus.PHY_DeviceInfo(null, EventArgs.Empty));
		Drive<Firmware_Info>(f => { fw = Shown(f, "_Name") + " " + Shown(f, "_Version") + "." + Shown(f, "_Subversion"); f.DialogResult = DialogResult.OK; },
			() => menus.PHY_FirmwareInfo(null, EventArgs.Empty));
		Check();
		Assert.Equal(menus.device.api_description, api);
		Assert.Equal("DSM-A", name);
		Assert.Equal("2001", sn);
		// Firmware name, then version 1 and subversion 2, the two numbers after category 5 in the
		// identity.
		Assert.Equal("FW-OLD 1.2", fw);
	}

	// One Intel HEX record.
	static string Record(int address, int type, params byte[] data)
	{
		// Intel HEX layout: byte count, 16-bit address high byte first, record type, data, then a
		// checksum making all bytes sum to zero modulo 256.
		List<byte> b = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
		b.AddRange(data);
		byte sum = 0;
		foreach (byte x in b)
			sum += x;
		// For Record(0, 4, 0x00, 0x01) the bytes 02 00 00 04 00 01 sum to 7, so the checksum is
		// 0xF9 and the line is :020000040001F9.
		b.Add((byte)-sum);
		StringBuilder s = new StringBuilder(":");
		foreach (byte x in b)
			s.Append(x.ToString("X2"));
		return s.ToString();
	}

	static byte[] Coded(params byte[] plain)
	{
		// The array is pinned so EncodeBuffer can change it in place; its length is passed as a
		// byte.
		fixed (byte* p = plain)
			Module1.EncodeBuffer(null, p, (byte)plain.Length);
		return plain;
	}

	[Fact]
	public void FirmwareUpdateWritesTheFileAndTheModuleReportsTheNewVersion()
	{
		Module_Control_Common menus = new Module_Control_Common();
		menus.device = Open(2001);
		// The firmware file: its name and alias at 32, its category, version 7, subversion 1 and
		// aux at 72, and 4 bytes of firmware at 0x10000.
		byte[] names = new byte[32];
		Encoding.ASCII.GetBytes("FW-NEW").CopyTo(names, 0);
		Encoding.ASCII.GetBytes("new").CopyTo(names, 16);
		menus.FW_FILE = Path.Combine(dir, "firmware.hex");
		// The record at 72 holds four 16-bit numbers low byte first: 5, 7, 1 and 3. The type 4
		// record sets the upper address to 0x0001, so the next data record at 0 lands at 0x10000
		// and its third byte, 0xBE, at 0x10002; the type 1 record ends the file.
		File.WriteAllLines(menus.FW_FILE, new string[] {
			Record(32, 0, Coded(names)),
			Record(72, 0, Coded(5, 0, 7, 0, 1, 0, 3, 0)),
			Record(0, 4, 0x00, 0x01),
			Record(0, 0, 0xDE, 0xAD, 0xBE, 0xEF),
			Record(0, 1) });
		string before = null, offered = null;
		Drive<FirmwareUpdate>(f =>
		{
			// Read before _Update is clicked: the module's current firmware and the one offered by
			// the file.
			before = Shown(f, "_NameCurrent") + " " + Shown(f, "_VersionCurrent");
			offered = Shown(f, "_NameFile") + " " + Shown(f, "_VersionFile");
			((Button)f.Controls.Find("_Update", true)[0]).PerformClick();
		}, () => menus.FirmwareUpdate(null, EventArgs.Empty));
		Check();
		Assert.Equal("FW-OLD 1", before);
		Assert.Equal("FW-NEW 7", offered);
		Assert.Equal("FW-NEW", menus.device.firmware_name);
		Assert.Equal(7u, menus.device.firmware_version);
		Assert.Equal(1u, menus.device.firmware_subversion);
		// The device identity is left alone by the firmware write.
		Assert.Equal("DSM-A", menus.device.device_name);
		Assert.Equal(0xBE, RALSANIX_USB.Attached.Find(2001).Eprom[0x10002]);
	}

	[Fact]
	public void AMissingFirmwareFileEndsInTheMenusMessageWithoutTheDialog()
	{
		Module_Control_Common menus = new Module_Control_Common();
		menus.device = Open(2001);
		menus.FW_FILE = Path.Combine(dir, "missing.hex");
		bool shown = false;
		// act only records that the dialog appeared; with no file it must never show, and any
		// message box gets OK from the timer.
		Drive<FirmwareUpdate>(f => { shown = true; f.DialogResult = DialogResult.Cancel; },
			() => menus.FirmwareUpdate(null, EventArgs.Empty));
		Check();
		Assert.False(shown);
		// Still the version from the EPROM identity.
		Assert.Equal(1u, menus.device.firmware_version);
	}

	[Fact]
	public void PreferencesGoBackToTheDeviceAndTheSettingsFileOnOK()
	{
		Module_Control_Common_AWG_DSM menus = new Module_Control_Common_AWG_DSM();
		menus.device = Open(2001);
		menus.flash_waveform = new Flash_Waveform();
		// Stubbed so preferences do not touch a clock; refreshed counts the menu refreshes.
		menus.ClockSet = x => { };
		int refreshed = 0;
		menus.Refresh_Waveform_File_Menu = (s, e) => refreshed++;
		string ini = Path.Combine(dir, "Ralsanix.ini");
		File.WriteAllText(ini, "Clock_Frequency=2000000000\r\n");
		// The ini gives only the clock, so the dialog offers the current directory as the file
		// directory.
		menus.ini_setup(ini);
		string waveforms = Path.Combine(dir, "waveforms");
		string shown = null;
		Drive<Option>(f =>
		{
			shown = f.FileDirectory;
			f.FileDirectory = waveforms;
			f.MemoryDump = true;
			f.FunctionConsoleResponse = true;
			f.DialogResult = DialogResult.OK;
		}, () => menus.Preference(null, EventArgs.Empty));
		Check();
		Assert.Equal(Environment.CurrentDirectory, shown);
		Assert.Equal(waveforms, menus.device.File_Directory);
		Assert.True(menus.device.memory_dump);
		Assert.True(menus.FunctionConsoleResponse);
		// OK refreshes the waveform file menu exactly once.
		Assert.Equal(1, refreshed);
		string saved = File.ReadAllText(ini);
		Assert.Contains("File_Directory=" + waveforms, saved);
		Assert.Contains("Function_Console_Response=True", saved);
	}

	// The main window on module sn, as Main opens it; message boxes on the way are closed.
	Main_Window OpenWindow(uint sn)
	{
		// Main_Window reads Ralsanix.ini from the current directory; only the clock is given.
		File.WriteAllText("Ralsanix.ini", "Clock_Frequency=2000000000\r\n");
		Drive<Form>(null, () =>
		{
			window = new Main_Window();
			window.Find_Modules();
			// Open_Module takes the index of the serial in the list built by Find_Modules, not the
			// serial itself.
			window.Open_Module(window.module_sn.IndexOf(sn));
		});
		return window;
	}

	static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

	// A click on a button of a panel whose window is not on screen (PerformClick needs it shown).
	static void Click(Button b)
	{
		// Reflection reaches the protected OnClick, which raises Click directly.
		typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
	}

	// The AWG window with one waveform file, a.wfa (a sine), in its list and selected.
	Main_Window OpenAwgWithAWaveform()
	{
		Main_Window w = OpenWindow(1001);
		// Lengths in waveform files are hex (0x800 is saved as 800 below), so this file's
		// data_length is 0x400.
		File.WriteAllText(Path.Combine(dir, "a.wfa"), "name=A\r\ncode=0\r\ndata_length=400\r\ndelay=0\r\ngrid=1 3\r\n4 1 0\r\n");
		// The file list is built from File_Directory, so it must point at the temporary directory
		// before the refresh.
		w.awg.File_Directory = dir;
		Drive<Form>(null, () => w.waveform_awg.Refresh_Waveform_File_Menu(null, null));
		return w;
	}

	[Fact]
	public void ChoosingAWaveformCodeSwitchesThePanelToItsParameterGrid()
	{
		Main_Window w = OpenAwgWithAWaveform();
		string[] offered = null;
		Drive<SYTATOR.Waveform_Code>(f =>
		{
			ListBox list = Find<ListBox>(f, "_WaveformList");
			offered = new string[list.Items.Count];
			list.Items.CopyTo(offered, 0);
			// Chosen by its shown text; the full list and its order are checked after the dialog.
			list.SelectedIndex = Array.IndexOf(offered, "4: Multi-Tone");
			f.DialogResult = DialogResult.OK;
		}, () => w.waveform_awg.NeedWaveformDetailList(null, EventArgs.Empty));
		Check();
		Assert.Equal(new[] { "0: Sine", "1: Square", "2: Triangle", "3: Sawtooth", "4: Multi-Tone", "256: User-Defined" }, offered);
		Assert.Equal(4, w.waveform_awg.WaveformCode);
		Assert.Equal(4, w.awg.code);
		AWG_WIN.WF_Parameter grid = Find<AWG_WIN.WF_Parameter>(w.waveform_awg, "WF");
		// Code 4 switches the parameter grid to 8 by 3.
		Assert.Equal(8, grid.para_grid_nx);
		Assert.Equal(3, grid.para_grid_ny);
	}

	[Fact]
	public void SaveAsOnTheAwgPanelWritesTheNewFileWithTheEditedGrid()
	{
		Main_Window w = OpenAwgWithAWaveform();
		string offered = null;
		Drive<AWG_WIN.Waveform_Utility_AWG>(f =>
		{
			// Captured before any field changes: the file name without extension, the name, the
			// code and the length as shown.
			offered = f.FileName + " " + f.WaveformName + " " + f.Code + " " + Shown(f, "_DataLength");
			f.FileName = "b";
			f.WaveformName = "B";
			f.DataLength = 0x800;
			// Edits the first row's second cell; the XML kept beside the new file must hold this
			// value.
			Find<DataGridView>(f.WF, "_Grid").Rows[0].Cells[1].Value = 0.5;
			((Button)f.AcceptButton).PerformClick();
		}, () => w.waveform_awg.SaveAs_Waveform_File(null, EventArgs.Empty));
		Check();
		Assert.Equal("a A 0 400", offered);
		string saved = File.ReadAllText(Path.Combine(dir, "b.wfa"));
		Assert.Contains("name=B", saved);
		// DataLength 0x800 is written in hex as 800.
		Assert.Contains("data_length=800", saved);
		// The grid edited in the dialog is kept beside the new file.
		Assert.Contains("<value>0.5</value>", File.ReadAllText(Path.Combine(dir, "b.xml")));
	}

	[Fact]
	public void SaveAsOnTheDsmPanelWritesTheNewFileWithTheUsersChirp()
	{
		Main_Window w = OpenWindow(2001);
		w.dsm.File_Directory = dir;
		// Saved as chirp1=100 in c.wfd, chirps being written in hex.
		w.dsm.chirp1 = 0x100;
		w.dsm.WF_filename = "c";
		w.dsm.WF_name = "C";
		w.dsm.save_WF();
		// Refreshes the file list so c.wfd is in it and selected before Save As.
		Drive<Form>(null, () => w.waveform_dsm.Refresh_Waveform_File_Menu(null, null));
		string offered = null;
		Drive<Waveform_Utility_DSM>(f =>
		{
			offered = f.FileName + " " + f.WaveformName + " " + Shown(f, "_Chirp1");
			f.FileName = "d";
			f.WaveformName = "D";
			f.Chirp1 = 0x200;
			((Button)f.AcceptButton).PerformClick();
		}, () => w.waveform_dsm.SaveAs_Waveform_File(null, EventArgs.Empty));
		Check();
		// Unlike the AWG dialog, this one offers the file name with its extension.
		Assert.Equal("c.wfd C 100", offered);
		// The name typed without the extension is the file saved, chosen in the list with the chirp
		// given in the dialog; the next Save writes to it, not to c.wfd.
		ComboBox list = Find<ComboBox>(w.waveform_dsm, "_cmb_Waveform_File");
		Assert.Equal("D (d.wfd)", list.SelectedItem);
		Assert.Equal(0x200u, w.dsm.chirp1);
		w.dsm.chirp1 = 0x300;
		Drive<Form>(null, () => w.waveform_dsm.Save_Waveform_File(null, EventArgs.Empty));
		Assert.Contains("chirp1=300", File.ReadAllText(Path.Combine(dir, "d.wfd")));
		// The original file keeps its chirp after the later save.
		Assert.Contains("chirp1=100", File.ReadAllText(Path.Combine(dir, "c.wfd")));
	}

	[Fact]
	public void AUserDefinedDsmFileGivesThePanelItsNumberOfPoints()
	{
		Main_Window w = OpenWindow(2001);
		string file = Path.Combine(dir, "points.udd");
		// Three values, one per line, make three points.
		File.WriteAllText(file, "1000000\r\n2000000\r\n3000000\r\n");
		// Code 256 is the user-defined waveform; set inside Drive so any message box is answered.
		Drive<Form>(null, () => w.waveform_dsm.WaveformCode = 256);
		Find<TextBox>(w.waveform_dsm, "_FileName").Text = file;
		// Reload reads the name typed in _FileName, keeps it as user_filename and takes the point
		// count and data_length from the file.
		Drive<Form>(null, () => Click(Find<Button>(w.waveform_dsm, "_Reload")));
		Assert.Equal(file, w.dsm.user_filename);
		Assert.Equal("3", Find<TextBox>(w.waveform_dsm, "_NumberOfPoint").Text);
		Assert.Equal(3u, w.dsm.data_length);
	}
}
