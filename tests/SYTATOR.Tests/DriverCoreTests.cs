/*
 * Checks the driver layer beneath the APIs against modules listed in modules.txt: DSM2 registers
 * through DSMX2, the indirect port, ASIC channel and SYN helpers called on an object opened with
 * Module1.OpenClr, and the FHM and WM APIs. Every test reloads the list, so register writes such
 * as DSM_OPTIONS in one test never reach another. Objects from OpenClr are released with
 * DestroyDsm2Clr at the end of their test.
 */
using System;
using System.IO;
using SYTATOR.DSM2;
using Xunit;

public unsafe class DriverCoreTests
{
	/// <summary>
	/// Serial of the DSM2 module in modules.txt.
	/// </summary>
	const uint Dsm2Sn = 3001;

	public DriverCoreTests()
	{
		RALSANIX_USB.Attached.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
	}

	/// <summary>
	/// Looked up on every access, so it always reads the module of the list loaded last.
	/// </summary>
	static RALSANIX_USB.RegisterBytes Registers { get { return RALSANIX_USB.Attached.Find(Dsm2Sn).Registers; } }

	[Fact]
	public void Dsm2ModuleOfTheSettingsOpensBySerialNumberAndTakesWrites()
	{
		// OpenClr returns null both for an unknown serial and for the serial of another module
		// kind.
		Assert.True(Module1.OpenClr(3, 9999) == null);
		Assert.True(Module1.OpenClr(3, 2001) == null);	// 2001 is a DSM, not a DSM2
		using (DSMX2 d = new DSMX2())
		{
			d.ini(Dsm2Sn);
			d.reset_t2 = 0x01020304;
			// Stored low byte first, so 0x01020304 leaves 0x04 in DSM_RESET_TIME2.
			Assert.Equal(0x04, Registers[Module1.BANK_DSM, Module1.DSM_RESET_TIME2]);
			Assert.Equal(0x01020304ul, d.reset_t2);
		}
	}

	[Fact]
	public void ChirpsGiveTheDatalengthReadBackFromTheModule()
	{
		using (DSMX2 d = new DSMX2())
		{
			d.ini(Dsm2Sn);
			d.marker_width = 7;
			d.chirp1 = 100;
			d.chirp2 = 500;
			d.chirp3 = 4;
			// (500 - 100) / 4 = 100 steps plus the start point gives 101; with 100 steps, not
			// below 64, the marker width stays 7.
			Assert.Equal(101u, d.datalength);
			Assert.Equal(101, Registers[Module1.BANK_DSM, Module1.DSM_DATALENGTH]);
			Assert.Equal(7u, d.marker_width);
			// A step of 10 gives 40 steps, below 64: the marker width follows (40 / 4).
			d.chirp3 = 10;
			Assert.Equal(41u, d.datalength);
			Assert.Equal(10u, d.marker_width);
		}
	}

	[Fact]
	public void AbortClearsFreeRunAndArmOnTheModule()
	{
		using (DSMX2 d = new DSMX2())
		{
			d.ini(Dsm2Sn);
			d.free_run = true;
			d.arm = true;
			// free_run and arm each set one of the low two bits; abort clears both and leaves only
			// the third.
			Assert.Equal(0x03, Registers[Module1.BANK_DSM, Module1.DSM_CONTROL] & 0x07);
			d.abort = true;
			Assert.Equal(0x04, Registers[Module1.BANK_DSM, Module1.DSM_CONTROL] & 0x07);
		}
	}

	[Fact]
	public void LevelControlWritesAreDroppedOnAModuleWithoutLevelControl()
	{
		using (DSMX2 d = new DSMX2())
		{
			d.ini(Dsm2Sn);
			Assert.False(d.is_with_level_control);
			d.level_control_chirp = true;
			d.level_control_upward_marker = true;
			Assert.Equal(0, Registers[Module1.BANK_DSM, Module1.DSM_LEVEL_CONTROL]);
		}
		// Written before the next ini, which reads the options when the module opens; 0x05 gives
		// level control and a full-length marker but no marker filter.
		Registers[Module1.BANK_DSM, Module1.DSM_OPTIONS] = 0x05;
		using (DSMX2 d = new DSMX2())
		{
			d.ini(Dsm2Sn);
			Assert.True(d.is_with_level_control);
			Assert.True(d.is_with_full_length_marker);
			Assert.False(d.is_option_marker_filter);
			d.level_control_chirp = true;
			// With level control present, the chirp flag reaches bit 0 of DSM_LEVEL_CONTROL.
			Assert.Equal(0x01, Registers[Module1.BANK_DSM, Module1.DSM_LEVEL_CONTROL]);
		}
	}

	[Fact]
	public void IndirectPortRoundTripKeepsItsTwoBanksApart()
	{
		byte* clr = (byte*)Module1.OpenClr(3, Dsm2Sn);
		TALRELIO.Module_FPGA* fpga = (TALRELIO.Module_FPGA*)(clr + 488);
		Module1.WriteAddressAndStrobe(fpga, 5, 200);
		Module1.WriteAddressDecrement(fpga, 5, 10);
		// The read helpers undo each bank's offset, so both values come back as written.
		Assert.Equal(200, Module1.ReadValueMinusOne(fpga, 5));
		Assert.Equal(10, Module1.ReadValuePlusOne(fpga, 5));
		// The port stored data + 1 in bank 0 and data - 1 in bank 1 at address 5.
		Assert.Equal(201, Registers[Module1.BANK_INDIRECT, 5]);
		Assert.Equal(9, Registers[Module1.BANK_INDIRECT + 1, 5]);
		Module1.DestroyDsm2Clr((TALRELIO.DSM2.DSM2_CLR*)clr, 1u);
	}

	[Fact]
	public void AsicChannelBReachesRegisterFourWithItsSelector()
	{
		byte* clr = (byte*)Module1.OpenClr(3, Dsm2Sn);
		Module1.SetChannelB((TALRELIO.FW_ASIC*)(clr + 1120), 0x3C);
		// The value goes to register 16 and the selector 0x01 to register 17.
		Assert.Equal(0x3C, Registers[Module1.BANK_FW_ASIC, 16]);
		Assert.Equal(0x01, Registers[Module1.BANK_FW_ASIC, 17]);
		Module1.DestroyDsm2Clr((TALRELIO.DSM2.DSM2_CLR*)clr, 1u);
	}

	[Fact]
	public void SynValueGoesOutWithTheLatchAndTheLinesEndLow()
	{
		byte* clr = (byte*)Module1.OpenClr(3, Dsm2Sn);
		// 36 bytes for the SYN context; WriteSlot stores clr + 24 in it before any update.
		TALRELIO.SYN.SynContext* syn = (TALRELIO.SYN.SynContext*)Module1.@new(36u);
		Module1.WriteSlot(syn, clr + 24);
		Module1.UpdateSynValue(syn, 0x12345678u);
		// Sent low byte first from SYN_DATA + 8: 0x78 there and 0x12 at + 11; the lines register
		// is 0 after the latch.
		Assert.Equal(0x78, Registers[0, Module1.SYN_DATA + 8]);
		Assert.Equal(0x12, Registers[0, Module1.SYN_DATA + 11]);
		Assert.Equal(0, Registers[0, Module1.SYN_LINES]);
		// Released with @delete since it came from @new.
		Module1.@delete(syn);
		Module1.DestroyDsm2Clr((TALRELIO.DSM2.DSM2_CLR*)clr, 1u);
	}

	[Fact]
	public void OpenedFhmModuleTakesItsGainAndDdsIqBits()
	{
		using (SYTATOR.FHM.FHM_API f = new SYTATOR.FHM.FHM_API())
		{
			f.ini(5001);
			Assert.True(f.is_device_exist);
			f.gain_i = 0x5A;
			f.dds_iq(2, true);
			f.dds_iq(0, true);
			f.dds_iq(2, false);
			RALSANIX_USB.RegisterBytes r = RALSANIX_USB.Attached.Find(5001).Registers;
			Assert.Equal(0x5A, r[0, Module1.FHM_I_GAIN]);
			// Only channel 0's bit remains: the later dds_iq(2, false) undoes the earlier set.
			Assert.Equal(0x01, r[0, Module1.FHM_DDS_IQ]);
		}
	}

	[Fact]
	public void OpenedWmSendsItsFrequencyAndPhasesWithAMasterReset()
	{
		using (SYTATOR.WM.WM_API w = new SYTATOR.WM.WM_API())
		{
			w.ini(4001);
			w.freq_A = 0x01020304;
			w.tsel0_phase = 9;
			RALSANIX_USB.RegisterBytes r = RALSANIX_USB.Attached.Find(4001).Registers;
			// freq_A is held until reset_master sends it, so the register is still 0.
			Assert.Equal(0, r[0, Module1.WM_FREQ_A]);
			w.reset_master();
			Assert.Equal(0x04, r[0, Module1.WM_FREQ_A]);
			// Sent low byte first: 0x04 at WM_FREQ_A and 0x01 three bytes up.
			Assert.Equal(0x01, r[0, Module1.WM_FREQ_A + 3]);
			Assert.Equal(9, r[0, Module1.WM_TSEL0_PHASE]);
			Assert.Equal(0x01020304u, w.freq_A);
			Assert.Equal(9, w.tsel0_phase);
		}
	}
}
