using System;
using System.IO;
using System.Windows.Forms;
using SYTATOR;

// Opens the main window on the stand-in's modules as Main does, after writing the settings file
// it reads at start (as save_setup writes it), with a waveform directory holding one DSM chirp file.
public abstract class WindowTest : IDisposable
{
	protected Main_Window window;

	protected WindowTest()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
		string waveforms = Path.Combine(Path.GetTempPath(), "sytator-wf-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(waveforms);
		File.WriteAllText(Path.Combine(waveforms, "chirp.wfd"), "name=Chirp\ncode=1\n");
		File.WriteAllText("Ralsanix.ini", "Clock_Frequency=2000000000\r\nFile_Directory=" + waveforms + "\r\nDump_Directory=" + waveforms + "\r\nMemory_Dump=False\r\n");
	}

	public void Dispose()
	{
		if (window != null)
			window.Dispose();
	}

	// Runs act and closes the modal form it opens (a dialog or a message box); gives its type name.
	public static string Modal(Action act)
	{
		string shown = null;
		Timer t = new Timer();
		t.Interval = 100;
		t.Tick += delegate
		{
			foreach (Form f in Application.OpenForms)
				if (f.Modal)
				{
					shown = f.GetType().Name;
					f.DialogResult = DialogResult.Cancel;
					t.Stop();
					return;
				}
		};
		t.Start();
		act();
		t.Stop();
		return shown;
	}

	protected Main_Window Open(uint sn)
	{
		window = new Main_Window();
		window.Find_Modules();
		window.Open_Module(window.module_sn.IndexOf(sn));
		return window;
	}
}
