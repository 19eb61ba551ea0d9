using System;
using System.Globalization;
using System.IO;
using System.Text;

// The text interpreter behind Common_API.My_Intepreter: the panels, the console and the function-key
// macros send their commands here over the module's SYTATOR_Common_Parser.
//
// SYTATOR_Common_Parser (16 bytes):
//   +0  4-byte slot: the module object (AWG_CLR, DSM_CLR or DSM2_CLR); its parts come from PartOf.
//   +4  int: kind (1 AWG, 2 DSM, 3 DSM2).
//   +8  4-byte slot: the dump directory (Common_API.Dump_Directory); an empty slot is the working folder.
//   +12 4-byte slot: the EPROM ID file named by "%eprom_id_file".
//
// A command is a word and its arguments, as the senders write them: flags are 0 or 1, "k", "s",
// "!mask", "!mask_ram" and the dump commands take hexadecimal numbers, the others decimal ones.
// The answer goes to the message slot of the module's Message_Center and an error to its error slot
// (code 0 after a command that ran, 1 for an unknown command, 2 for a bad argument, 3 when the
// module or a file cannot be reached); a command that fails changes nothing. While the module's log
// is on, every command and its outcome go to it; a log file that cannot be written adds a note to
// the error slot.
//
// Where the commands land (FPGA registers of bank 0 unless said):
//   "!slave", "!trigger_auto": the slave (0x10) and auto-armed (0x08) bits of the status register
//     that Common_API.status reads; "!ckrst": bit 0x08 of the third ASIC register
//   register 34 bits 0..7: rst, pre, rsel, resel, sesel, dac_reset, la_oe, mux_rst
//   register 32: bit 0 synco, bit 4 synci (kept at +421/+422 of the FPGA part); bit 5 pulses the
//     memory flush of a module without the DSM strobes
//   register 2 bits 0..2: the over-sampling divider ("@div");  register 33: bit 0 blackbox run,
//     bit 1 auto-trigger-manager run;  register 35: the four 2-bit mux selects (lane 0 in bits
//     0..1);  register 43: synci delay;  registers 44..47: the four TV values ("#tv")
//   bank 3: the RAM masks, RAM n at 4n..4n+2, low byte first
//   DSM module: "!iqsela", "!iqselb" are DSMX.IQ_A and IQ_B, "!iqsync" holds its IQ sync strobe,
//     "!flush" is DSMX.flush, "k" and "kk" clock the memory address (bit 2 of its strobes),
//     "R0"/"R1" its DDS reset
//   "!mask": the DAC data mask the AWG sample generation applies (WAVEFORM +584); "!download":
//     the current waveform to the AWG module's memory at its channel and user page (DownloadWaveform)
internal partial class Module1
{
    // The lines of register 34, bit 0 first.
    private static readonly string[] Register34Lines = { "!rst", "!pre", "!rsel", "!resel", "!sesel", "@dac_reset", "!la_oe", "!mux_rst" };

    private const int UnknownCommand = 1, BadArgument = 2, NotReached = 3;

    internal static unsafe void InterpretCommand(TALRELIO.SYTATOR_Common_Parser* parser, sbyte* command)
    {
        string line = Text(command).Trim();
        string[] words = line.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        string answer = "";
        int code;
        if (words.Length == 0)
        {
            code = UnknownCommand;
            answer = "empty command";
        }
        else
        {
            try
            {
                code = RunCommand(parser, line, words, ref answer);
            }
            catch (IOException e)
            {
                code = NotReached;
                answer = e.Message;
            }
            catch (UnauthorizedAccessException e)
            {
                code = NotReached;
                answer = e.Message;
            }
        }

        TALRELIO.Message_Center* center = (TALRELIO.Message_Center*)PartOf(parser, Part.MessageCenter);
        if (answer.Length > 4000)
        {
            answer = answer.Substring(0, 4000);
        }
        sbyte* text = NewString(answer);
        sbyte* none = NewString("");
        if (code == 0)
        {
            SetMessageText(center, text);
            SetErrorText(center, none);
        }
        else
        {
            SetMessageText(center, none);
            SetErrorText(center, text);
        }
        SetMessageCode(center, (uint)code);
        sbyte* entry = NewString(code != 0 ? line + " : error: " + answer : answer.Length == 0 ? line : line + " : " + answer);
        try
        {
            WriteLog((MY_LOG*)PartOf(parser, Part.Log), entry);
        }
        catch (IOException e)
        {
            sbyte* note = NewString("log not written: " + e.Message);
            AppendErrorText(center, note);
            @delete(note);
        }
        @delete(entry);
        @delete(none);
        @delete(text);
    }

    // Carries one command to the module. Returns 0 and the answer, or an error code and its text.
    private static unsafe int RunCommand(TALRELIO.SYTATOR_Common_Parser* parser, string line, string[] words, ref string answer)
    {
        TALRELIO.Module_FPGA* fpga = (TALRELIO.Module_FPGA*)PartOf(parser, Part.Fpga);
        TALRELIO.DSM.DSM301* dsm = (TALRELIO.DSM.DSM301*)ReadSlot(parser);
        int kind = *(int*)((byte*)parser + 4);
        // The command word is matched without regard to case (function-key macros come lowercased).
        string word = words[0].ToLowerInvariant();
        uint a, b;
        int s;

        switch (word)
        {
            case "!rst":
            case "!pre":
            case "!rsel":
            case "!resel":
            case "!sesel":
            case "@dac_reset":
            case "!la_oe":
            case "!mux_rst":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                SetRegister34Bit(fpga, (short)Array.IndexOf(Register34Lines, word), a != 0);
                break;
            case "!slave":
            case "!trigger_auto":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                SetCommonBit(parser, REG_STATUS, word == "!slave" ? 0x10u : 0x08u, a != 0);
                break;
            case "!ckrst":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                SetCommonBit(parser, REG_ASIC + 2, 0x08u, a != 0);
                break;
            case "!synco":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                SetStoredFlag421(fpga, a != 0);
                break;
            case "!synci":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                SetStoredFlag422(fpga, a != 0);
                break;
            case "$blackbox_run":
            case "$auto_trig_manager_run":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                SetFpgaRegisterBit(fpga, 33, (byte)(word == "$blackbox_run" ? 0 : 1), (byte)a);
                break;
            case "!iqsela":
            case "!iqselb":
            case "!iqsync":
                if (!Flag(words, out a)) return Bad(word, ref answer);
                if (kind != 2) return NotForModule(word, ref answer);
                if (word == "!iqsync")
                    DsmBit(dsm, DSM_STROBE, 0, a != 0);
                else
                    DsmBit(dsm, DSM_IQ, (byte)(word == "!iqsela" ? 0 : 1), a != 0);
                break;
            case "r0":
            case "r1":
                // The DDS reset of a DSM module; the DDS part sits at the start of its object.
                if (words.Length != 1) return Bad(word, ref answer);
                if (kind == 1) return NotForModule(word, ref answer);
                dsm_dds_reset((TALRELIO.DDS*)dsm, word == "r1" ? 1u : 0u);
                break;
            case "k":
            case "kk":
                // "k n" clocks the memory address forward by n, "kk" by one.
                a = 1;
                if (word == "k" ? words.Length != 2 || !Hex(words[1], out a) : words.Length != 1) return Bad(word, ref answer);
                if (kind != 2) return NotForModule(word, ref answer);
                for (b = 0; b < a; b++)
                {
                    DsmBit(dsm, DSM_STROBE, 2, true);
                    DsmBit(dsm, DSM_STROBE, 2, false);
                }
                break;
            case "!flush":
                if (words.Length != 1) return Bad(word, ref answer);
                if (kind == 2)
                {
                    DsmBit(dsm, DSM_STROBE, 1, true);
                    DsmBit(dsm, DSM_STROBE, 1, false);
                }
                else
                    PulseControlBit5(fpga);
                break;
            case "@div":
                if (words.Length != 2 || !Decimal(words[1], out s) || s < 0 || s > 3) return Bad(word, ref answer);
                SetRegister2Field(fpga, (byte)s);
                break;
            case "!mux_selx":
                if (words.Length != 3 || !Decimal(words[1], out s) || s < 0 || s > 3) return Bad(word, ref answer);
                int lane = s;
                if (!Decimal(words[2], out s) || s < 0 || s > 3) return Bad(word, ref answer);
                a = ReadFpgaRegister(fpga, 35) & 255u;
                a = a & ~(3u << (2 * lane)) | (uint)s << (2 * lane);
                WriteFpgaRegister(fpga, 35, (byte)a);
                break;
            case "#tv":
                if (words.Length != 3 || !Decimal(words[1], out s) || s < 0 || s > 3) return Bad(word, ref answer);
                int tv = s;
                if (!Decimal(words[2], out s) || s < sbyte.MinValue || s > sbyte.MaxValue) return Bad(word, ref answer);
                WriteFpgaRegister(fpga, (byte)(44 + tv), (byte)s);
                break;
            case "!synci_delay":
                if (words.Length != 2 || !Decimal(words[1], out s) || s < 0 || s > 255) return Bad(word, ref answer);
                WriteFpgaRegister(fpga, 43, (byte)s);
                break;
            case "s":
                if (words.Length != 3 || !Hex(words[1], out a) || a > 255 || !Hex(words[2], out b) || b > 255) return Bad(word, ref answer);
                WriteFpgaRegister(fpga, (byte)a, (byte)b);
                break;
            case "!mask":
                if (words.Length != 2 || !Hex(words[1], out a) || a > 0xFFFFFF) return Bad(word, ref answer);
                *(int*)(PartOf(parser, Part.Waveform) + 584) = (int)a;
                break;
            case "!mask_ram":
                if (words.Length != 3 || !Decimal(words[1], out s) || s < 0 || s > 5 || !Hex(words[2], out a) || a > 0xFFFFF) return Bad(word, ref answer);
                WriteBankedValue(fpga, 3, (byte)(4 * s), 3, a);
                break;
            case "!mask_ram_rst":
                // Every RAM mask back to all bits passing.
                if (words.Length != 1) return Bad(word, ref answer);
                for (s = 0; s < 6; s++)
                    WriteBankedValue(fpga, 3, (byte)(4 * s), 3, 0xFFFFF);
                break;
            case "!download":
                if (words.Length != 1) return Bad(word, ref answer);
                if (kind != 1) return NotForModule(word, ref answer);
                DownloadWaveform(parser);
                answer = "waveform downloaded";
                break;
            case "!debug_dump_ram":
            case "!debug_dump_rom":
                if (words.Length != 3 || !Hex(words[1], out a) || !Hex(words[2], out b) || b == 0 || b > 0x100000) return Bad(word, ref answer);
                answer = DumpToFile(parser, word == "!debug_dump_ram", a, b);
                break;
            case "%eprom_id_file":
                // The file name is the rest of the line, as the debug tab's box holds it.
                if (words.Length < 2) return Bad(word, ref answer);
                sbyte* name = NewString(line.Substring(word.Length).Trim());
                string_delete((sbyte**)((byte*)parser + 12));
                strasgn((sbyte**)((byte*)parser + 12), name);
                @delete(name);
                break;
            case "%eprom_id_set":
            case "%eprom_id_get":
                if (words.Length != 1) return Bad(word, ref answer);
                string file = Text((sbyte*)ReadSlot((byte*)parser + 12));
                if (file.Length == 0)
                {
                    answer = "no EPROM ID file: send %eprom_id_file first";
                    return BadArgument;
                }
                if (word == "%eprom_id_set")
                    return EpromIdFromFile((TALRELIO.Module_EPROM*)PartOf(parser, Part.Eprom), file, ref answer);
                EpromIdToFile((TALRELIO.Module_EPROM*)PartOf(parser, Part.Eprom), file);
                answer = "EPROM ID written to " + file;
                break;
            case "!logon":
            case "!logoff":
                if (words.Length != 1) return Bad(word, ref answer);
                *((byte*)PartOf(parser, Part.Log) + 4) = (byte)(word == "!logon" ? 0 : 1);
                break;
            case "!logpurge":
                if (words.Length != 1) return Bad(word, ref answer);
                File.WriteAllText(LogFile((MY_LOG*)PartOf(parser, Part.Log)), "");
                break;
            case "!debug":
                // The firmware ASIC's registers as the module holds them.
                if (words.Length != 1) return Bad(word, ref answer);
                RALSANIX_USB.UsbControlBlock* link = LinkOf(PartOf(parser, Part.FwAsic));
                answer = string.Format(CultureInfo.InvariantCulture, "FW ASIC: flag={0:X} enable={1:X} counter={2:X5} channel={3:X3} command={4:X2}",
                    ReadLinkValue(link, BANK_FW_ASIC, 4), ReadLinkValue(link, BANK_FW_ASIC, 8), ReadLinkValue(link, BANK_FW_ASIC, 12),
                    ReadLinkValue(link, BANK_FW_ASIC, 16), ReadLinkValue(link, BANK_FW_ASIC, 32));
                break;
            case "!!":
                if (words.Length != 1) return Bad(word, ref answer);
                answer = RegisterLines(fpga, "FPGA", 0, 256);
                break;
            case "$blackbox_log":
                if (words.Length != 1) return Bad(word, ref answer);
                answer = "blackbox: run=" + (ReadFpgaRegister(fpga, 33) & 1u) + RegisterLines(fpga, " lines", 32, 4);
                break;
            case "$atmlog":
                if (words.Length != 1) return Bad(word, ref answer);
                answer = "auto trigger manager: run=" + (ReadFpgaRegister(fpga, 33) >> 1 & 1u) + RegisterLines(fpga, " status", REG_STATUS, 1);
                break;
            case "$evmlog":
                if (words.Length != 1) return Bad(word, ref answer);
                answer = RegisterLines(fpga, "events", REG_STATUS, 1) + RegisterLines(fpga, " ASIC", REG_ASIC, 4);
                break;
            default:
                answer = "unknown command: " + word;
                return UnknownCommand;
        }
        return 0;
    }

    private static int Bad(string word, ref string answer)
    {
        answer = "bad argument for " + word;
        return BadArgument;
    }

    private static int NotForModule(string word, ref string answer)
    {
        answer = word + " is not a command of this module";
        return UnknownCommand;
    }

    // One argument, 0 or 1.
    private static bool Flag(string[] words, out uint value)
    {
        value = 0;
        if (words.Length != 2 || (words[1] != "0" && words[1] != "1"))
        {
            return false;
        }
        value = words[1] == "1" ? 1u : 0u;
        return true;
    }

    private static bool Hex(string text, out uint value)
    {
        return uint.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
    }

    private static bool Decimal(string text, out int value)
    {
        return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
    }

    // "title xx: yy yy ..." for count registers from first, sixteen to a line.
    private static unsafe string RegisterLines(TALRELIO.Module_FPGA* fpga, string title, int first, int count)
    {
        StringBuilder text = new StringBuilder();
        for (int i = 0; i < count; i++)
        {
            if (i % 16 == 0)
            {
                text.Append(i == 0 ? title : "\n" + title).AppendFormat(CultureInfo.InvariantCulture, " {0:X2}:", first + i);
            }
            text.AppendFormat(CultureInfo.InvariantCulture, " {0:X2}", ReadFpgaRegister(fpga, (byte)(first + i)) & 255u);
        }
        return text.ToString();
    }

    private static unsafe string DumpDirectory(TALRELIO.SYTATOR_Common_Parser* parser)
    {
        return Text((sbyte*)ReadSlot((byte*)parser + 8));
    }

    // Reads length bytes of the module's memory (RAM) or EPROM (ROM) from start and writes them to
    // ram_<start>_<length>.dump or rom_<start>_<length>.dump in the dump directory, sixteen to a line.
    private static unsafe string DumpToFile(TALRELIO.SYTATOR_Common_Parser* parser, bool ram, uint start, uint length)
    {
        byte* data = (byte*)@new(length);
        if (ram)
        {
            RALSANIX_USB.UsbControlBlock.ReadMemory(LinkOf(PartOf(parser, Part.Sram)), start, data, length);
        }
        else
        {
            RALSANIX_USB.UsbControlBlock.ReadEprom(LinkOf(PartOf(parser, Part.Eprom)), start, data, length);
        }
        StringBuilder text = new StringBuilder();
        for (uint i = 0; i < length; i++)
        {
            if (i % 16 == 0)
            {
                text.AppendFormat(CultureInfo.InvariantCulture, i == 0 ? "{0:X8}:" : "\n{0:X8}:", start + i);
            }
            text.AppendFormat(CultureInfo.InvariantCulture, " {0:X2}", data[i]);
        }
        text.Append('\n');
        @delete(data);
        string path = Path.Combine(DumpDirectory(parser), string.Format(CultureInfo.InvariantCulture, "{0}_{1:X}_{2:X}.dump", ram ? "ram" : "rom", start, length));
        File.WriteAllText(path, text.ToString());
        return path;
    }

    // Where the last download landed, kept in the device part for the EPROM waveform: [0] its
    // module address, [1] its byte count.
    internal static unsafe uint* LastDownload(TALRELIO.SYTATOR_Common_Parser* parser)
    {
        return (uint*)(PartOf(parser, Part.Device) + 4);
    }

    // Every download ends here with the module memory it filled: its place is kept, then DumpDownload.
    internal static unsafe void EndDownload(TALRELIO.SYTATOR_Common_Parser* parser, uint address, uint count)
    {
        LastDownload(parser)[0] = address;
        LastDownload(parser)[1] = count;
        DumpDownload(parser, address, count);
    }

    // With Common_API.memory_dump on (the debug part's byte at 4), a download writes the count bytes
    // of module memory it filled from address, as they are, to <module name>_<sn>.bin in the dump
    // directory.
    internal static unsafe void DumpDownload(TALRELIO.SYTATOR_Common_Parser* parser, uint address, uint count)
    {
        if (*((byte*)PartOf(parser, Part.Debug) + 4) == 0)
        {
            return;
        }
        byte[] data = new byte[count];
        fixed (byte* p = data)
        {
            RALSANIX_USB.UsbControlBlock.ReadMemory(LinkOf(PartOf(parser, Part.Sram)), address, p, count);
        }
        byte* eprom = PartOf(parser, Part.Eprom);
        string name = Text((sbyte*)ReadSlot(eprom + 8)) + "_" + *(ushort*)(eprom + 34) + ".bin";
        File.WriteAllBytes(Path.Combine(DumpDirectory(parser), name), data);
    }

    // The ID file: "key=value" lines of the identity the EPROM holds (Common_API's names; numbers in
    // decimal, texts of at most 16 characters). Setting writes the keys the file names and keeps the
    // others as the EPROM holds them.
    private static readonly string[] IdentityTexts = { "device_name", "device_alias", "firmware_name", "firmware_alias" };
    private static readonly string[] IdentityShorts = { "device_cat", "device_subcat", "device_aux", "device_sn",
        "firmware_cat", "firmware_version", "firmware_subversion", "firmware_aux" };

    private static unsafe int EpromIdFromFile(TALRELIO.Module_EPROM* eprom, string file, ref string answer)
    {
        ReadEpromIdentity(eprom);
        string[] lines = File.ReadAllLines(file);
        // Every line is checked before anything is written.
        for (int pass = 0; pass < 2; pass++)
        {
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                int eq = line.IndexOf('=');
                string key = eq < 0 ? line : line.Substring(0, eq).Trim().ToLowerInvariant();
                string value = eq < 0 ? "" : line.Substring(eq + 1).Trim();
                int textIndex = Array.IndexOf(IdentityTexts, key), shortIndex = Array.IndexOf(IdentityShorts, key);
                uint number = 0;
                bool good = eq >= 0 && (textIndex >= 0 ? value.Length <= 16 : (shortIndex >= 0 || key == "total_upage")
                    && uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out number) && (shortIndex < 0 || number <= 0xFFFF));
                if (!good)
                {
                    answer = "bad line in EPROM ID file " + file + ": " + line;
                    return BadArgument;
                }
                if (pass == 0)
                    continue;
                if (textIndex >= 0)
                {
                    sbyte* text = NewString(value);
                    switch (textIndex)
                    {
                        case 0: SetPrimaryText(eprom, text); break;
                        case 1: SetSecondaryText(eprom, text); break;
                        case 2: SetTertiaryText(eprom, text); break;
                        default: SetQuaternaryText(eprom, text); break;
                    }
                    @delete(text);
                }
                else
                {
                    switch (shortIndex)
                    {
                        case 0: SetShort28(eprom, (short)number); break;
                        case 1: SetShort30(eprom, (short)number); break;
                        case 2: SetShort32(eprom, (short)number); break;
                        case 3: SetShort34(eprom, (short)number); break;
                        case 4: SetShort36(eprom, (short)number); break;
                        case 5: SetShort38(eprom, (short)number); break;
                        case 6: SetShort40(eprom, (short)number); break;
                        case 7: SetShort42(eprom, (short)number); break;
                        default: SetCountValue(eprom, number); break;
                    }
                }
            }
        }
        WriteEpromIdentity(eprom);
        answer = "EPROM ID set from " + file;
        return 0;
    }

    private static unsafe void EpromIdToFile(TALRELIO.Module_EPROM* eprom, string file)
    {
        ReadEpromIdentity(eprom);
        StringBuilder text = new StringBuilder();
        for (int i = 0; i < IdentityTexts.Length; i++)
            text.Append(IdentityTexts[i]).Append('=').Append(Text((sbyte*)ReadSlot((byte*)eprom + 8 + 4 * i))).Append('\n');
        for (int i = 0; i < IdentityShorts.Length; i++)
            text.Append(IdentityShorts[i]).Append('=').Append(*(ushort*)((byte*)eprom + 28 + 2 * i)).Append('\n');
        text.Append("total_upage=").Append(GetCountValue(eprom)).Append('\n');
        File.WriteAllText(file, text.ToString());
    }
}
