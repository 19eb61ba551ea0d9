/*
 * Checks that the group classes list the modules described by modules.txt and that the log folder
 * setting decides where WriteLog writes. The constructor reloads that file before each test, so
 * every test starts from the same module list.
 */
using System;
using System.IO;
using SYTATOR;
using SYTATOR.AWG;
using Xunit;

public unsafe class AttachedModulesTests
{
	public AttachedModulesTests()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
	}

	[Fact]
	public void AwgGroupReportsTheThreeAwgModulesOfTheShippedSettings()
	{
		AWG_Group_API g;
		using (g = new AWG_Group_API())
		{
			Assert.Equal(3, g.number);
			// Serial numbers come back in file order, with index 0 being 1001.
			Assert.Equal(new ushort[] { 1001, 1002, 1003 }, new[] { g.get_sn(0), g.get_sn(1), g.get_sn(2) });
			Assert.Equal(new ushort[] { 24, 0, 3 }, new[] { g.get_cat(1), g.get_cat_sub(1), g.get_aux(1) });
			Assert.Equal("Arbitrary waveform generator, dual-channel DDS board", g.get_module_name(0));
		}
		// A second Dispose frees nothing again, so two later groups each keep their own list.
		g.Dispose();
		using (AWG_Group_API a = new AWG_Group_API())
		using (AWG_Group_API b = new AWG_Group_API())
		{
			// Disposing a must leave b's list intact, so b still reports its first serial.
			a.Dispose();
			Assert.Equal(1001, b.get_sn(0));
		}
	}

	[Fact]
	public void DsmGroupsListDsmAndDsm2ModulesAndWmGroupTheWm()
	{
		using (SYTATOR.DSM.DSM_Group_API dsm = new SYTATOR.DSM.DSM_Group_API())
		using (SYTATOR.DSM2.DSM_Group_API dsm2 = new SYTATOR.DSM2.DSM_Group_API())
		using (SYTATOR.WM.WM_Group_API wm = new SYTATOR.WM.WM_Group_API())
		{
			Assert.Equal(2, dsm.number);
			Assert.Equal(80, dsm.get_cat(0));
			Assert.Equal("Digital signal module, second generation", dsm.get_module_name(1));
			Assert.Equal(3001, dsm2.get_sn(1));
			Assert.Equal(4001, wm.get_sn(0));
		}
	}

	[Fact]
	public void LogLandsInTheFolderSetThroughLogFolderSet()
	{
		string folder = Path.Combine(Path.GetTempPath(), "sytator-log-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		sbyte* path = Module1.NewString(folder);
		sbyte* unit = Module1.NewString("volts");
		Assert.True(Ralsanix_API.log_folder_set(path));
		// No log name is set, so the file is expected under Module1.DefaultLogName, holding the
		// value and the unit joined by a space.
		MY_LOG* log = (MY_LOG*)Module1.@new(28u);
		Module1.WriteLog(log, 42, unit);
		Assert.Equal("42 volts" + Environment.NewLine, File.ReadAllText(Path.Combine(folder, Module1.DefaultLogName)));
	}

	[Fact]
	public void LogFolderSetRefusesAFolderThatDoesNotExist()
	{
		// A fresh GUID in the name makes sure the folder does not exist.
		sbyte* path = Module1.NewString(Path.Combine(Path.GetTempPath(), "sytator-no-such-" + Guid.NewGuid().ToString("N")));
		Assert.False(Ralsanix_API.log_folder_set(path));
	}
}
