/*
 * Drives AWG_API and the main window against the simulated module 1001 from modules.txt, then
 * checks what lands in that module's memory, registers and waveform files. Word reads the memory
 * back as 16-bit words, and Sine fills in the parameters for the code 0 sine. Window and Shown
 * open the main window on a temporary folder and read its parameter grid.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SYTATOR.AWG;
using Xunit;

public unsafe class AwgTests
{
	const uint Sn = 1001;

	public AwgTests()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
	}

	/// <summary>
	/// Opens an AWG_API on module 1001; callers dispose it with using.
	/// </summary>
	static AWG_API Open()
	{
		AWG_API awg = new AWG_API();
		awg.ini(Sn);
		return awg;
	}

	static RALSANIX_USB.SimulatedModule Module { get { return RALSANIX_USB.Attached.Find(Sn); } }

	/// <summary>
	/// Memory is held as bytes, low byte first: bytes 0x34 and 0x12 at 2i and 2i+1 give the word
	/// 0x1234.
	/// </summary>
	static uint Word(uint i)
	{
		return Module.Memory[2 * i] | (uint)Module.Memory[2 * i + 1] << 8;
	}

	static string TempFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "sytator-awg-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>
	/// Code 0 with one grid row of three cells: cycles, amplitude and phase, where 90 adds a
	/// quarter cycle.
	/// </summary>
	static void Sine(AWG_API awg, double cycles, double amplitude, double phase, uint length)
	{
		awg.code = 0;
		awg.para_grid_ini(1, 3);
		awg.para_grid_assign(0, 0, cycles);
		awg.para_grid_assign(0, 1, amplitude);
		awg.para_grid_assign(0, 2, phase);
		awg.data_length = length;
		awg.channel_select = 0;
	}

	[Fact]
	public void DownloadPutsTheSineOfItsParametersAndTheMarkersIntoModuleMemory()
	{
		using (AWG_API awg = Open())
		{
			Sine(awg, 2, 0.5, 90, 0x40);
			awg.marker1_enabled = true; awg.marker1_polarity = true; awg.marker1_start = 4; awg.marker1_width = 8;
			awg.marker2_enabled = false; awg.marker2_polarity = false;
			awg.marker3_enabled = false; awg.marker3_polarity = true;
			awg.marker4_enabled = true; awg.marker4_polarity = false; awg.marker4_start = 0; awg.marker4_width = 0x40;
			awg.My_Intepreter("!download");
			Assert.Equal(100, awg.progress);
			for (uint i = 0; i < 0x40; i++)
			{
				// The module's sine turns a cycle into 2 * 3.1415926 radians.
				double x = 0.5 * Math.Sin(2 * 3.1415926 * (i * 2.0 / 0x40 + 0.25));
				// Samples map -1..1 to 0..4094 with rounding; at i = 0 the sine is 0.5, giving
				// floor(1.5·2047 + 0.5) = 3071, or 0xBFF.
				uint code = (uint)Math.Floor((x + 1) * 2047 + 0.5);
				// Marker bits sit above the 12-bit code: bit 12 is set only for addresses 4 to 11
				// (start 4, width 8), and bit 13 at every address.
				uint markers = (i >= 4 && i < 12 ? 1u : 0u) | 2u;
				Assert.Equal(code | markers << 12, Word(i));
			}
		}
	}

	[Fact]
	public void ChannelBDownloadLandsInTheSecondChannelsMemoryWithTheDacMask()
	{
		using (AWG_API awg = Open())
		{
			Sine(awg, 1, 1, 0, 0x20);
			awg.channel_select = 1;
			awg.My_Intepreter("!mask FF0");
			awg.My_Intepreter("!download");
			// Channel B starts at byte 0x200000, which is word 0x100000; word 8 of 32 is a quarter
			// cycle, so the sine is 1, the code is 4094 (0xFFE), and the mask leaves 0xFF0.
			uint at = 0x200000 / 2 + 8;
			double x = Math.Sin(2 * 3.1415926 * 8 / 0x20);
			Assert.Equal((uint)Math.Floor((x + 1) * 2047 + 0.5) & 0xFF0, Word(at) & 0xFFF);
		}
	}

	[Fact]
	public void MarkersAndParametersReadBackFromTheModuleRegisters()
	{
		using (AWG_API awg = Open())
		{
			awg.marker2_start = 0x12345;
			awg.marker2_width = 0x40001;
			awg.marker3_polarity = true;
			awg.delay = 0x30;
			awg.dac_sel = 5;
			awg.rz_b = true;
			awg.awg801_ladcc = 31 << 10;
			// 18-bit values travel with bits 16-17 at bits 22-23 of the three registers.
			Assert.Equal(new byte[] { 0x45, 0x23, 0x40 }, new[] { Module.Registers[0, 0xD8], Module.Registers[0, 0xD9], Module.Registers[0, 0xDA] });
			// Width 0x40001 has bit 18 set, beyond the 18 bits kept, so only 1 reads back.
			Assert.Equal(0x12345u, awg.marker2_start);
			Assert.Equal(1u, awg.marker2_width);
			Assert.True(awg.marker3_polarity);
			Assert.Equal(0x30u, awg.delay);
			Assert.Equal(5, awg.dac_sel);
			Assert.True(awg.rz_b);
			Assert.False(awg.rz_a);
			Assert.Equal(31u << 10, awg.awg801_ladcc);
			awg.dump_stream();
			// The dump prints the marker values in hex with no prefix.
			Assert.Contains("marker2: start=12345 width=1", Module1.Text(Module1.GetMessageText((TALRELIO.Message_Center*)Module1.PartOf((TALRELIO.SYTATOR_Common_Parser*)awg.device, Module1.Part.MessageCenter))));
		}
	}

	[Fact]
	public void SavedWaveformFileReloadsToTheSameParametersAndDeleteRemovesIt()
	{
		string folder = TempFolder();
		using (AWG_API awg = Open())
		{
			awg.File_Directory = folder;
			awg.manager_refresh();
			awg.channel_select = 0;
			Assert.Equal(0, awg.N);
			awg.code = 4;
			awg.para_grid_assign(0, 0, 3); awg.para_grid_assign(0, 1, 0.25);
			// Code 4 uses an eight-row grid; rows 0 and 7 are both set, so the saved file has to
			// carry more than the first row.
			awg.para_grid_assign(7, 0, 5); awg.para_grid_assign(7, 1, 0.5); awg.para_grid_assign(7, 2, 45);
			awg.data_length = 0x80; awg.delay = 7;
			awg.marker1_start = 0x10; awg.marker1_width = 0x20; awg.marker1_enabled = true; awg.marker1_polarity = false;
			awg.wf_set_filename("tones.wfa");
			awg.wf_set_name("Two tones");
			awg.wf_save();
			awg.My_Intepreter("!download");
			uint[] before = new uint[0x80];
			// The memory image of the saved parameters, for comparison with a download after
			// reloading from the file.
			for (uint i = 0; i < 0x80; i++) before[i] = Word(i);

			// Every value saved above is overwritten here, so update_wf has to bring them all back
			// from the file.
			Sine(awg, 1, 1, 0, 0x10);
			awg.delay = 0; awg.marker1_start = 0; awg.marker1_polarity = true;
			awg.manager_refresh();
			Assert.Equal(1, awg.N);
			Assert.Equal("Two tones", awg.get_name(0));
			Assert.Equal("tones.wfa", awg.get_filename(0));
			awg.update_wf(0);
			Assert.Equal(4, awg.code);
			Assert.Equal(0x80u, awg.data_length);
			Assert.Equal(7u, awg.delay);
			Assert.Equal(0x10u, awg.marker1_start);
			Assert.False(awg.marker1_polarity);
			awg.My_Intepreter("!download");
			for (uint i = 0; i < 0x80; i++) Assert.Equal(before[i], Word(i));

			awg.delete_WF(0);
			awg.manager_refresh();
			Assert.Equal(0, awg.N);
			Assert.False(File.Exists(Path.Combine(folder, "tones.wfa")));
		}
	}

	[Fact]
	public void StreamFileCodesGoToMemoryAsTheyAre()
	{
		string file = Path.Combine(TempFolder(), "codes.udas");
		// Hex codes separated by spaces or line breaks give four values, which go to memory
		// unchanged because all markers are off.
		File.WriteAllText(file, "0 FFF 800\n123\n");
		using (AWG_API awg = Open())
		{
			awg.code = 0x101;
			awg.user_filename = file;
			uint n = awg.user_define_stream_file(file);
			Assert.Equal(4u, n);
			awg.data_length = n;
			awg.channel_select = 0;
			awg.marker1_enabled = awg.marker2_enabled = awg.marker3_enabled = awg.marker4_enabled = false;
			awg.marker1_polarity = awg.marker2_polarity = awg.marker3_polarity = awg.marker4_polarity = true;
			awg.My_Intepreter("!download");
			Assert.Equal(new uint[] { 0, 0xFFF, 0x800, 0x123 }, new[] { Word(0), Word(1), Word(2), Word(3) });
		}
	}

	// The main window on module 1001 with folder as its waveform directory; its first file is chosen.
	static SYTATOR.Main_Window Window(string folder)
	{
		File.WriteAllText("Ralsanix.ini", "File_Directory=" + folder + "\r\n");
		SYTATOR.Main_Window w = new SYTATOR.Main_Window();
		w.Find_Modules();
		// Open_Module takes an index into module_sn, not the serial itself.
		w.Open_Module(w.module_sn.IndexOf(Sn));
		return w;
	}

	static double[] Shown(SYTATOR.Main_Window w)
	{
		DataGridView grid = (DataGridView)w.waveform_awg.Controls.Find("_Grid", true)[0];
		double[] cells = new double[(grid.Rows.Count - 1) * 3];
		// Cell i comes from row i / 3 and column i % 3, so i = 4 reads row 1, column 1; the last
		// grid row is left out.
		for (int i = 0; i < cells.Length; i++) cells[i] = (double)grid.Rows[i / 3].Cells[i % 3].Value;
		return cells;
	}

	[Fact]
	public void TheGridOfAWaveformFileWithoutParameterFileIsShownAndDownloaded()
	{
		string folder = TempFolder();
		// The check below walks 0x40 words, so data_length=40 in the file is read as hex.
		File.WriteAllText(Path.Combine(folder, "a.wfa"), "name=A\r\ncode=0\r\ndata_length=40\r\ngrid=1 3\r\n2 0.5 90\r\n");
		File.WriteAllText(Path.Combine(folder, "b.wfa"), "name=B\r\ncode=0\r\nmarker4=30 8 1 0\r\n");
		using (SYTATOR.Main_Window w = Window(folder))
		{
			Assert.Equal(new[] { 2, 0.5, 90 }, Shown(w));
			w.waveform_awg.DownLoadWaveform(null, EventArgs.Empty);
			for (uint i = 0; i < 0x40; i++)
			{
				double x = 0.5 * Math.Sin(2 * 3.1415926 * (i * 2.0 / 0x40 + 0.25));
				// The channel's block starts at word 0x100000 times channel_select.
				Assert.Equal((uint)Math.Floor((x + 1) * 2047 + 0.5), Word(0x200000 / 2 * w.awg.channel_select + i) & 0xFFF);
			}
			Assert.Equal("Waveform download sucessfully", w._StatusLabel.Text);

			// The other file's marker 4 shows in its boxes.
			((ComboBox)w.waveform_awg.Controls.Find("cmb_Waveform", true)[0]).SelectedIndex = 1;
			Assert.Equal("30", w.waveform_awg.Controls.Find("_Marker4_Start", true)[0].Text);
			Assert.False(((CheckBox)w.waveform_awg.Controls.Find("_Marker4_Polarity", true)[0]).Checked);

			// A download whose command fails ends, and says so; the thread stands for progress
			// that never comes.
			w.waveform_awg.Command = delegate { throw new IOException("refused"); };
			ManualResetEvent done = new ManualResetEvent(false);
			new Thread(() => { if (!done.WaitOne(3000)) w.awg.progress = 100; }).Start();
			w.waveform_awg.DownLoadWaveform(null, EventArgs.Empty);
			// Set once the download has returned, so the helper thread does not write progress
			// after the test moves on.
			done.Set();
			Assert.Equal("Waveform download failed", w._StatusLabel.Text);
		}
	}

	[Fact]
	public void SavingUnderANewNameLeavesTheOldParametersAndKeepsTheGridInBothFiles()
	{
		string folder = TempFolder();
		File.WriteAllText(Path.Combine(folder, "a.wfa"), "name=A\r\ncode=0\r\ndata_length=40\r\ngrid=1 3\r\n2 0.5 90\r\n");
		using (SYTATOR.Main_Window w = Window(folder))
		{
			((DataGridView)w.waveform_awg.Controls.Find("_Grid", true)[0]).Rows[0].Cells[0].Value = 3.0;
			w.awg.wf_set_filename("b.wfa");
			w.waveform_awg.Save_Waveform_File(null, EventArgs.Empty);
			// Saving under b.wfa must not create a parameter file for the old name a.
			Assert.False(File.Exists(Path.Combine(folder, "a.xml")));
			Assert.Contains("grid=1 3\r\n3 0.5 90", File.ReadAllText(Path.Combine(folder, "b.wfa")));
			Assert.Contains("<value>3</value>", File.ReadAllText(Path.Combine(folder, "b.xml")));
			// A code with another grid shape than the parameter file's gets its own rows, the file's first.
			((ComboBox)w.waveform_awg.Controls.Find("cmb_Waveform", true)[0]).SelectedIndex = 1;
			Assert.Equal(new[] { 3, 0.5, 90 }, Shown(w));
			w.waveform_awg.WaveformCode = 4;
			double[] tones = Shown(w);
			// Code 4 has eight rows of three cells; the first row is taken from the file's grid,
			// so it starts with 3.
			Assert.Equal(24, tones.Length);
			Assert.Equal(3, tones[0]);
			// User-Defined before any file is chosen has no points.
			w.waveform_awg.WaveformCode = 0x100;
			Assert.Equal(0u, w.awg.data_length);
		}
	}

	[Fact]
	public void EachWindowButtonOfTheIsincDialogReachesTheModuleWindow()
	{
		using (AWG_API awg = Open())
		using (AWG_WIN.ISINC dialog = new AWG_WIN.ISINC())
		{
			dialog.awg = awg;
			dialog.ini();
			string[] buttons = { "_Rectangular", "_Blackman", "_Hanning", "_Hamming" };
			// These are indices into buttons, so each button is expected to set window to its own
			// position: _Hanning sets 2 and _Rectangular 0.
			foreach (int w in new[] { 2, 3, 1, 0 })
			{
				((RadioButton)dialog.Controls.Find(buttons[w], true)[0]).Checked = true;
				Assert.Equal(w, awg.window);
			}
		}
	}
}
