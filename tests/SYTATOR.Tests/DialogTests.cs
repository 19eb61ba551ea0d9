using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SYTATOR;
using Xunit;

public unsafe class DialogTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "sytator-dialogs-" + Guid.NewGuid().ToString("N"));
	readonly List<IDisposable> opened = new List<IDisposable>();

	public DialogTests()
	{
		Directory.CreateDirectory(dir);
		// A DSM module whose EPROM holds its identity: device "DSM-A"/"bench", category 0x33, sub 1,
		// aux 2, serial 2001; firmware "FW-OLD"/"old", category 5, version 1, subversion 2, aux 3.
		string modules = Path.Combine(dir, "modules.txt");
		File.WriteAllText(modules, "DSM 51 1 0 2001 " + Identity("DSM-A", "bench", "FW-OLD", "old", 0x33, 1, 2, 2001, 5, 1, 2, 3) + "\n");
		RALSANIX_USB.Attached.Load(modules);
	}

	public void Dispose()
	{
		foreach (IDisposable d in opened)
			d.Dispose();
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
		Directory.Delete(dir, true);
	}

	// The identity block as the EPROM keeps it (Module1.ReadEpromIdentity), in hex.
	static string Identity(string name, string alias, string fwName, string fwAlias, params ushort[] numbers)
	{
		byte* b = stackalloc byte[86];
		for (int i = 0; i < 86; i++)
			b[i] = 0;
		string[] texts = { name, alias, fwName, fwAlias };
		for (int f = 0; f < 4; f++)
			for (int i = 0; i < texts[f].Length; i++)
				b[f * 16 + i] = (byte)texts[f][i];
		for (int i = 0; i < 8; i++)
		{
			b[64 + i * 2] = (byte)numbers[i];
			b[65 + i * 2] = (byte)(numbers[i] >> 8);
		}
		Module1.EncodeBuffer(null, b, 86);
		StringBuilder s = new StringBuilder();
		for (int i = 0; i < 86; i++)
			s.Append(b[i].ToString("X2"));
		return s.ToString();
	}

	// Opens the module as DSMX.ini does: the driver's object, then the common part.
	Common_Module_API Open(uint sn)
	{
		byte* clr = (byte*)Module1.OpenClr(2, sn);
		Common_Module_API api = new Common_Module_API();
		api.ini_common((TALRELIO.SYTATOR_Common_Parser*)(clr + 3456));
		opened.Add(api);
		return api;
	}

	// Runs act on the dialog of type T once it is shown (from inside its modal loop); what act
	// throws is kept and the dialog closed, so the test fails instead of hanging.
	static Exception failure;
	static void WhenShown<T>(Action<T> act) where T : Form
	{
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f is T && f.Visible)
				{
					timer.Stop();
					timer.Dispose();
					try { act((T)f); }
					catch (Exception ex) { failure = ex; f.DialogResult = DialogResult.Abort; }
					return;
				}
		};
		timer.Start();
	}

	static string Shown(Form f, string control) { return f.Controls.Find(control, true)[0].Text; }

	static void Check()
	{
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
		WhenShown<API_Info>(f => { api = Shown(f, "_Description"); f.DialogResult = DialogResult.OK; });
		menus.PHY_API_Info(null, EventArgs.Empty);
		WhenShown<Device_Info>(f => { name = Shown(f, "_Name"); sn = Shown(f, "_SN"); f.DialogResult = DialogResult.OK; });
		menus.PHY_DeviceInfo(null, EventArgs.Empty);
		WhenShown<Firmware_Info>(f => { fw = Shown(f, "_Name") + " " + Shown(f, "_Version") + "." + Shown(f, "_Subversion"); f.DialogResult = DialogResult.OK; });
		menus.PHY_FirmwareInfo(null, EventArgs.Empty);
		Check();
		Assert.Equal(menus.device.api_description, api);
		Assert.Equal("DSM-A", name);
		Assert.Equal("2001", sn);
		Assert.Equal("FW-OLD 1.2", fw);
	}

	// One Intel HEX record.
	static string Record(int address, int type, params byte[] data)
	{
		List<byte> b = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
		b.AddRange(data);
		byte sum = 0;
		foreach (byte x in b)
			sum += x;
		b.Add((byte)-sum);
		StringBuilder s = new StringBuilder(":");
		foreach (byte x in b)
			s.Append(x.ToString("X2"));
		return s.ToString();
	}

	static byte[] Coded(params byte[] plain)
	{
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
		File.WriteAllLines(menus.FW_FILE, new string[] {
			Record(32, 0, Coded(names)),
			Record(72, 0, Coded(5, 0, 7, 0, 1, 0, 3, 0)),
			Record(0, 4, 0x00, 0x01),
			Record(0, 0, 0xDE, 0xAD, 0xBE, 0xEF),
			Record(0, 1) });
		string before = null, offered = null;
		WhenShown<FirmwareUpdate>(f =>
		{
			before = Shown(f, "_NameCurrent") + " " + Shown(f, "_VersionCurrent");
			offered = Shown(f, "_NameFile") + " " + Shown(f, "_VersionFile");
			((Button)f.Controls.Find("_Update", true)[0]).PerformClick();
		});
		menus.FirmwareUpdate(null, EventArgs.Empty);
		Check();
		Assert.Equal("FW-OLD 1", before);
		Assert.Equal("FW-NEW 7", offered);
		Assert.Equal("FW-NEW", menus.device.firmware_name);
		Assert.Equal(7u, menus.device.firmware_version);
		Assert.Equal(1u, menus.device.firmware_subversion);
		Assert.Equal("DSM-A", menus.device.device_name);
		Assert.Equal(0xBE, RALSANIX_USB.Attached.Find(2001).Eprom[0x10002]);
	}

	[Fact]
	public void PreferencesGoBackToTheDeviceAndTheSettingsFileOnOK()
	{
		Module_Control_Common_AWG_DSM menus = new Module_Control_Common_AWG_DSM();
		menus.device = Open(2001);
		menus.flash_waveform = new Flash_Waveform();
		menus.ClockSet = x => { };
		int refreshed = 0;
		menus.Refresh_Waveform_File_Menu = (s, e) => refreshed++;
		string ini = Path.Combine(dir, "Ralsanix.ini");
		File.WriteAllText(ini, "Clock_Frequency=2000000000\r\n");
		menus.ini_setup(ini);
		string waveforms = Path.Combine(dir, "waveforms");
		string shown = null;
		WhenShown<Option>(f =>
		{
			shown = f.FileDirectory;
			f.FileDirectory = waveforms;
			f.MemoryDump = true;
			f.FunctionConsoleResponse = true;
			f.DialogResult = DialogResult.OK;
		});
		menus.Preference(null, EventArgs.Empty);
		Check();
		Assert.Equal(Environment.CurrentDirectory, shown);
		Assert.Equal(waveforms, menus.device.File_Directory);
		Assert.True(menus.device.memory_dump);
		Assert.True(menus.FunctionConsoleResponse);
		Assert.Equal(1, refreshed);
		string saved = File.ReadAllText(ini);
		Assert.Contains("File_Directory=" + waveforms, saved);
		Assert.Contains("Function_Console_Response=True", saved);
	}
}
