using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SYTATOR;
using SYTATOR.AWG;
using Xunit;

// The panels of the main window take the branch of the module the stand-in's settings give:
// AWG 1001 is ASIC19_DDS_BOARD (dual channel), AWG 1002 ASIC13_DDS_BOARD with aux 3 and no FPGA,
// DSM 2001 ZOOK_BOARD (0x5001) with aux 2.
public class ModuleIdentityTests : WindowTest
{
	static bool Shows(Control panel, string name)
	{
		return panel.Controls.Find(name, true).Length == 1;
	}

	// Record Signature, with the signature group made writable as the user does first.
	static void Record(Signature signature)
	{
		((CheckBox)signature.Controls.Find("_Writable", true)[0]).Checked = true;
		Control button = signature.Controls.Find("btn_Record", true)[0];
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
	}

	[Fact]
	public void DualChannelAwgHasBothChannelsAndItsSelOffsetReachesTheModule()
	{
		Main_Window w = Open(1001);
		Assert.True(Shows(w.waveform_awg, "_MultiChannel"));
		Assert.True(w.module_parameter_awg._SEL_OFFSET.Enabled);
		w.module_parameter_awg._SEL_OFFSET.Value = 2;
		Assert.Equal(2, w.awg.dac_sel_offset);
		Assert.True(Shows(w.signature, "_TB_Clock") && Shows(w.signature, "_Reset_Synch"));
	}

	[Fact]
	public void MuxAwgWithoutAnFpgaRecordsItsAsicSelectsInTheSignature()
	{
		Main_Window w = Open(1002);
		Assert.False(Shows(w.waveform_awg, "_MultiChannel"));
		Assert.True(Shows(w.module_parameter_awg, "_DAC_Clock_Control"));
		Assert.True(Shows(w.signature, "_RSEL") && !Shows(w.signature, "_Timing_Control_0"));
		bool rsel = !w.signature._RSEL.Checked;
		w.signature._RSEL.Checked = rsel;
		Record(w.signature);
		using (AWG_API again = new AWG_API())
		{
			again.ini(1002);
			Assert.Equal(rsel, again.signature_rsel(2000));
		}
	}

	[Fact]
	public void IqDsmSetsItsSidebandAndRecordsItsSynciDelay()
	{
		Main_Window w = Open(2001);
		Assert.True(Shows(w.module_parameter_dsm, "_IQ_Control"));
		((RadioButton)w.module_parameter_dsm.Controls.Find("_LSB", true)[0]).Checked = true;
		Assert.Equal(0x01, RALSANIX_USB.Attached.Find(2001).Registers[Module1.BANK_DSM, Module1.DSM_IQ] & 0x07);
		w.signature._SYNCI_DLY.Value = 3;
		Record(w.signature);
		using (SYTATOR.DSM.DSMX again = new SYTATOR.DSM.DSMX())
		{
			again.ini(2001);
			Assert.Equal(3, again.signature_dds_synci_delay(2000));
		}
	}
}
