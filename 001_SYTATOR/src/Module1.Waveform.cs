using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

// The waveform side of Module1: the waveform records (WFU) and their manager, the
// waveform files (.wfa), the sample functions that Module1.PageWaveform.cs calls, the user-defined
// data files and the download of the current waveform into the AWG module's memory.
//
// WFU (156 bytes): +4 code (the mode), +8 name, +12 file name, +16 folder (string slots, as in
// Module1.PageWaveform.cs); +20 user-defined file name (string slot); +24 data length; +28 delay; +32 1 once the
// record was read from its file (LoadWaveformFile); +40 four WFU_Marker of 12 bytes (+0 start, +4 width, +8 enabled,
// +9 polarity); +116/+120 parameter grid nx, ny; +124 slot: the grid, nx*ny doubles, row after row.
//
// WF_Manager: +0xA0 directory (string slot); +0xA4 file extension (string slot); +0xA8 record count;
// +0xAC slot: the record array, 156 bytes apart.
//
// WAVEFORM (the parts this file adds to those Module1.PageWaveform.cs reads): +96 USER_DATA (+0 slot: doubles,
// +4 count, +8 flags: bit 0 set by InitUserData, bit 1 stream of codes); +1152 double ISINC gain;
// +1160 double ISINC frequency factor; +1192 TDT width; +1200 download progress (0..100).
internal unsafe partial class Module1
{
    #region AWG251 registers
    // The AWG251 parameter registers, 0xC0 and up of bank 0. Each 18-bit value takes three
    // registers, packed by ComputeAwg251Bits (bits 16-17 ride at bits 22-23), low byte first.
    internal const int AWG251_DELAY = 0xC0;
    internal const int AWG251_DATA_LENGTH = 0xC3;
    // Marker n (0..3): start at 0xD0 + 8n, width at 0xD3 + 8n, control at 0xD6 + 8n (bit 0 enabled,
    // bit 1 polarity).
    internal const int AWG251_MARKER = 0xD0;
    internal const int AWG251_CHANNEL = 0xF0;
    internal const int AWG251_AVC_A = 0xF1;		// 16 bits each, low byte first, as the LA and LDD values
    internal const int AWG251_AVC_B = 0xF3;
    // Bit 0 RZ of channel A, bit 1 RZ of channel B, bit 2 LA polarity.
    internal const int AWG251_CONTROL = 0xF5;
    internal const int AWG251_DAC_SEL = 0xF6;
    internal const int AWG251_DAC_SEL_OFFSET = 0xF7;
    internal const int AWG251_LADCC = 0xF8;
    internal const int AWG251_LADLY = 0xFA;
    internal const int AWG251_LDDDUTY = 0xFC;
    internal const int AWG251_LDDOC = 0xFE;
    // Bytes from one channel's memory to the next; a sample word is 2 bytes.
    internal const uint AWG_CHANNEL_MEMORY = 0x200000;

    internal static RALSANIX_USB.UsbControlBlock* AwgLink(TALRELIO.AWG.AWG251* awg)
    {
        return (RALSANIX_USB.UsbControlBlock*)((byte*)awg + 132);
    }

    internal static void AwgWriteParam(TALRELIO.AWG.AWG251* awg, int reg, uint value)
    {
        uint word = ComputeAwg251Bits(awg, value);
        RALSANIX_USB.UsbControlBlock.WriteRegister(AwgLink(awg), 0, reg, (byte)(word & 0xFF));
        RALSANIX_USB.UsbControlBlock.WriteRegister(AwgLink(awg), 0, reg + 1, (byte)(word >> 8 & 0xFF));
        RALSANIX_USB.UsbControlBlock.WriteRegister(AwgLink(awg), 0, reg + 2, (byte)(word >> 16 & 0xFF));
    }

    internal static uint AwgReadParam(TALRELIO.AWG.AWG251* awg, int reg)
    {
        uint word = RALSANIX_USB.UsbControlBlock.ReadRegister(AwgLink(awg), 0, reg);
        word |= (uint)RALSANIX_USB.UsbControlBlock.ReadRegister(AwgLink(awg), 0, reg + 1) << 8;
        word |= (uint)RALSANIX_USB.UsbControlBlock.ReadRegister(AwgLink(awg), 0, reg + 2) << 16;
        return word & 0xFFFF | (word >> 22 & 3) << 16;
    }

    internal static void AwgWriteByte(TALRELIO.AWG.AWG251* awg, int reg, byte value)
    {
        RALSANIX_USB.UsbControlBlock.WriteRegister(AwgLink(awg), 0, reg, value);
    }

    internal static byte AwgReadByte(TALRELIO.AWG.AWG251* awg, int reg)
    {
        return RALSANIX_USB.UsbControlBlock.ReadRegister(AwgLink(awg), 0, reg);
    }

    internal static void AwgWriteWord(TALRELIO.AWG.AWG251* awg, int reg, uint value)
    {
        AwgWriteByte(awg, reg, (byte)(value & 0xFF));
        AwgWriteByte(awg, reg + 1, (byte)(value >> 8 & 0xFF));
    }

    internal static uint AwgReadWord(TALRELIO.AWG.AWG251* awg, int reg)
    {
        return AwgReadByte(awg, reg) | (uint)AwgReadByte(awg, reg + 1) << 8;
    }

    internal static void AwgWriteBit(TALRELIO.AWG.AWG251* awg, int reg, int bit, bool state)
    {
        byte current = AwgReadByte(awg, reg);
        current = state ? (byte)(current | 1 << bit) : (byte)(current & ~(1 << bit));
        AwgWriteByte(awg, reg, current);
    }

    /// <summary>
    /// Sends the record's delay, data length and markers to the module's AWG251 registers.
    /// </summary>
    internal static void AwgApplyRecord(TALRELIO.AWG.AWG251* awg, TALRELIO.WFU* record)
    {
        AwgWriteParam(awg, AWG251_DELAY, *(uint*)((byte*)record + 28));
        AwgWriteParam(awg, AWG251_DATA_LENGTH, *(uint*)((byte*)record + 24));
        for (int n = 0; n < 4; n++)
            AwgApplyMarker(awg, record, n);
    }

    internal static void AwgApplyMarker(TALRELIO.AWG.AWG251* awg, TALRELIO.WFU* record, int n)
    {
        byte* marker = MarkerOf(record, n);
        AwgWriteParam(awg, AWG251_MARKER + 8 * n, *(uint*)marker);
        AwgWriteParam(awg, AWG251_MARKER + 8 * n + 3, *(uint*)(marker + 4));
        AwgWriteByte(awg, AWG251_MARKER + 8 * n + 6, (byte)((marker[8] != 0 ? 1 : 0) | (marker[9] != 0 ? 2 : 0)));
    }

    /// <summary>
    /// Writes the AWG251 parameters as the module holds them into the message text.
    /// </summary>
    internal static void aprintf_AWG251_param(TALRELIO.AWG.AWG251* awg)
    {
        StringBuilder text = new StringBuilder();
        text.AppendFormat("delay={0:X}\r\ndata_length={1:X}\r\n", AwgReadParam(awg, AWG251_DELAY), AwgReadParam(awg, AWG251_DATA_LENGTH));
        for (int n = 0; n < 4; n++)
        {
            byte control = AwgReadByte(awg, AWG251_MARKER + 8 * n + 6);
            text.AppendFormat("marker{0}: start={1:X} width={2:X} enabled={3} polarity={4}\r\n", n + 1,
                AwgReadParam(awg, AWG251_MARKER + 8 * n), AwgReadParam(awg, AWG251_MARKER + 8 * n + 3), control & 1, control >> 1 & 1);
        }
        text.AppendFormat("channel={0}\r\navc_a={1:X}\r\navc_b={2:X}\r\ncontrol={3:X}\r\n", AwgReadByte(awg, AWG251_CHANNEL),
            AwgReadWord(awg, AWG251_AVC_A), AwgReadWord(awg, AWG251_AVC_B), AwgReadByte(awg, AWG251_CONTROL));
        sbyte* message = NewString(text.ToString());
        SetMessageText((TALRELIO.Message_Center*)((byte*)awg + 3404), message);
        @delete(message);
    }
    #endregion

    #region WFU records
    internal static byte* MarkerOf(TALRELIO.WFU* record, int n)
    {
        return (byte*)record + 40 + 12 * n;
    }

    /// <summary>
    /// Destroys one 156-byte record: its grid and user file name, then what ClearWaveformUnit clears.
    /// </summary>
    internal static void DestroyWaveformRecord(int address)
    {
        TALRELIO.WFU* record = (TALRELIO.WFU*)address;
        if (ReadSlot((byte*)record + 124) != null)
            @delete(ReadSlot((byte*)record + 124));
        WriteSlot((byte*)record + 124, null);
        *(int*)((byte*)record + 116) = 0;
        *(int*)((byte*)record + 120) = 0;
        string_delete((sbyte**)((byte*)record + 20));
        ClearWaveformUnit(record);
    }

    /// <summary>
    /// Gives the record a zeroed grid of nx by ny cells.
    /// </summary>
    internal static void InitGrid(TALRELIO.WFU* record, uint nx, uint ny)
    {
        if (ReadSlot((byte*)record + 124) != null)
            @delete(ReadSlot((byte*)record + 124));
        WriteSlot((byte*)record + 124, nx * ny == 0 ? null : @new(nx * ny * 8));
        *(int*)((byte*)record + 116) = (int)nx;
        *(int*)((byte*)record + 120) = (int)ny;
    }

    internal static void SetGridValue(TALRELIO.WFU* record, uint i, uint j, double value)
    {
        ((double*)ReadSlot((byte*)record + 124))[i * (uint)*(int*)((byte*)record + 120) + j] = value;
    }

    internal static double GridValue(TALRELIO.WFU* record, uint i, uint j)
    {
        if (i >= (uint)*(int*)((byte*)record + 116) || j >= (uint)*(int*)((byte*)record + 120))
            return 0.0;
        return ((double*)ReadSlot((byte*)record + 124))[i * (uint)*(int*)((byte*)record + 120) + j];
    }

    /// <summary>
    /// Copies the record from into the record to, strings and grid included.
    /// </summary>
    internal static void CopyWaveform(TALRELIO.WFU* from, TALRELIO.WFU* to)
    {
        if (from == to)
            return;
        DestroyWaveformRecord((int)to);
        *(int*)((byte*)to + 4) = *(int*)((byte*)from + 4);
        for (int slot = 8; slot <= 20; slot += 4)
        {
            if (ReadSlot((byte*)from + slot) != null)
                strasgn((sbyte**)((byte*)to + slot), (sbyte*)ReadSlot((byte*)from + slot));
        }
        memcpy((byte*)to + 24, (byte*)from + 24, 116 - 24);
        InitGrid(to, (uint)*(int*)((byte*)from + 116), (uint)*(int*)((byte*)from + 120));
        if (ReadSlot((byte*)to + 124) != null)
            memcpy(ReadSlot((byte*)to + 124), ReadSlot((byte*)from + 124), (uint)(*(int*)((byte*)from + 116) * *(int*)((byte*)from + 120) * 8));
    }

    /// <summary>
    /// The current waveform of a WAVEFORM part, the record at offset 252, made on first use.
    /// </summary>
    internal static TALRELIO.WFU* CurrentRecord(TALRELIO.WAVEFORM* wave)
    {
        TALRELIO.WFU* record = (TALRELIO.WFU*)ReadSlot((byte*)wave + 252);
        if (record == null)
        {
            record = (TALRELIO.WFU*)@new(156);
            for (int n = 0; n < 4; n++)
                InitWaveformMarker((TALRELIO.Waveform.WFU_Marker*)MarkerOf(record, n));
            WriteSlot((byte*)wave + 252, record);
        }
        return record;
    }

    /// <summary>
    /// Folder and file name of the record joined, as a new string (free it with delete).
    /// </summary>
    internal static sbyte* WaveformFilePath(TALRELIO.WFU* record)
    {
        return NewString(FilePath(Text((sbyte*)ReadSlot((byte*)record + 16)), Text((sbyte*)ReadSlot((byte*)record + 12))));
    }

    /// <summary>
    /// The records keep Windows paths (folder and name split at the last backslash); on this
    /// system the folder is joined with the local separator.
    /// </summary>
    internal static string FilePath(string folder, string name)
    {
        folder = folder.Replace('\\', Path.DirectorySeparatorChar);
        name = name.Replace('\\', Path.DirectorySeparatorChar);
        return folder.Length == 0 ? name : Path.Combine(folder, name);
    }
    #endregion

    #region Waveform files (.wfa)
    // A waveform file is text, one "key=value" line each, numbers in hex as in the DSM's files:
    // name, code, data_length, delay, marker1..marker4 ("start width enabled polarity"),
    // user_filename, grid ("nx ny", decimal) and then nx lines of ny values. Keys a file does not
    // have leave the record's values as they are.

    /// <summary>
    /// Analyses the waveform file the record names and fills the record from it. A file that cannot
    /// be read leaves the record as it was, with offset 32 at 0.
    /// </summary>
    internal static void LoadWaveformFile(TALRELIO.WFU* record)
    {
        sbyte* path = WaveformFilePath(record);
        string file = Text(path);
        @delete(path);
        string[] lines;
        try
        {
            lines = File.ReadAllLines(file);
        }
        catch (IOException)
        {
            return;
        }
        catch (UnauthorizedAccessException)
        {
            return;
        }
        for (int k = 0; k < lines.Length; k++)
        {
            int eq = lines[k].IndexOf('=');
            if (eq < 0)
                continue;
            string key = lines[k].Substring(0, eq).Trim().ToLower();
            string value = lines[k].Substring(eq + 1).Trim();
            string[] fields = value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            switch (key)
            {
                case "name":
                    {
                        sbyte* text = NewString(value);
                        SetWaveformName(record, text);
                        @delete(text);
                    }
                    break;
                case "code":
                    *(int*)((byte*)record + 4) = (int)Convert.ToUInt32(value, 16);
                    break;
                case "data_length":
                    *(uint*)((byte*)record + 24) = Convert.ToUInt32(value, 16);
                    break;
                case "delay":
                    *(uint*)((byte*)record + 28) = Convert.ToUInt32(value, 16);
                    break;
                case "marker1":
                case "marker2":
                case "marker3":
                case "marker4":
                    {
                        byte* marker = MarkerOf(record, key[6] - '1');
                        *(uint*)marker = Convert.ToUInt32(fields[0], 16);
                        *(uint*)(marker + 4) = Convert.ToUInt32(fields[1], 16);
                        marker[8] = (byte)(fields[2] == "0" ? 0 : 1);
                        marker[9] = (byte)(fields[3] == "0" ? 0 : 1);
                    }
                    break;
                case "user_filename":
                    {
                        sbyte* text = NewString(value);
                        strasgn((sbyte**)((byte*)record + 20), text);
                        @delete(text);
                    }
                    break;
                case "grid":
                    {
                        uint nx = uint.Parse(fields[0], CultureInfo.InvariantCulture);
                        uint ny = uint.Parse(fields[1], CultureInfo.InvariantCulture);
                        InitGrid(record, nx, ny);
                        for (uint i = 0; i < nx && k + 1 < lines.Length; i++)
                        {
                            k++;
                            string[] cells = lines[k].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            for (uint j = 0; j < ny && j < cells.Length; j++)
                                SetGridValue(record, i, j, double.Parse(cells[j], CultureInfo.InvariantCulture));
                        }
                    }
                    break;
            }
        }
        *(int*)((byte*)record + 32) = 1;
    }

    /// <summary>
    /// Writes the record to its waveform file, in the manager's directory when the record has no
    /// folder of its own.
    /// </summary>
    internal static void SaveWaveformFile(TALRELIO.WFU* record, TALRELIO.WF_Manager* manager)
    {
        if (ReadSlot((byte*)record + 16) == null && manager != null && ReadSlot((byte*)manager + 0xA0) != null)
            strasgn((sbyte**)((byte*)record + 16), GetWaveformDirectory(manager));
        StringBuilder text = new StringBuilder();
        text.Append("name=").Append(Text((sbyte*)ReadSlot((byte*)record + 8))).Append("\r\n");
        text.AppendFormat("code={0:X}\r\n", *(int*)((byte*)record + 4));
        text.AppendFormat("data_length={0:X}\r\ndelay={1:X}\r\n", *(uint*)((byte*)record + 24), *(uint*)((byte*)record + 28));
        for (int n = 0; n < 4; n++)
        {
            byte* marker = MarkerOf(record, n);
            text.AppendFormat("marker{0}={1:X} {2:X} {3} {4}\r\n", n + 1, *(uint*)marker, *(uint*)(marker + 4), marker[8] != 0 ? 1 : 0, marker[9] != 0 ? 1 : 0);
        }
        text.Append("user_filename=").Append(Text((sbyte*)ReadSlot((byte*)record + 20))).Append("\r\n");
        uint nx = (uint)*(int*)((byte*)record + 116), ny = (uint)*(int*)((byte*)record + 120);
        text.AppendFormat("grid={0} {1}\r\n", nx, ny);
        for (uint i = 0; i < nx; i++)
        {
            for (uint j = 0; j < ny; j++)
                text.Append(j == 0 ? "" : " ").Append(GridValue(record, i, j).ToString("R", CultureInfo.InvariantCulture));
            text.Append("\r\n");
        }
        sbyte* path = WaveformFilePath(record);
        File.WriteAllText(Text(path), text.ToString());
        @delete(path);
    }
    #endregion

    #region WF_Manager
    /// <summary>
    /// A waveform manager over the files ending in extension in directory, read at once.
    /// </summary>
    internal static TALRELIO.WF_Manager* NewWfManager(sbyte* directory, sbyte* extension)
    {
        TALRELIO.WF_Manager* manager = (TALRELIO.WF_Manager*)@new(176);
        strasgn((sbyte**)((byte*)manager + 0xA0), directory);
        strasgn((sbyte**)((byte*)manager + 0xA4), extension);
        RefreshWfManager(manager);
        return manager;
    }

    /// <summary>
    /// Sets the directory and reads it again.
    /// </summary>
    internal static void SetWfDirectory(TALRELIO.WF_Manager* manager, sbyte* directory)
    {
        string_delete((sbyte**)((byte*)manager + 0xA0));
        strasgn((sbyte**)((byte*)manager + 0xA0), directory);
        RefreshWfManager(manager);
    }

    /// <summary>
    /// Drops the records and makes one for each waveform file of the directory, sorted by file
    /// name, each analysed by LoadWaveformFile.
    /// </summary>
    internal static void RefreshWfManager(TALRELIO.WF_Manager* manager)
    {
        ReleaseAllWaveforms(manager);
        if (ReadSlot((byte*)manager + 0xAC) != null)
            @delete(ReadSlot((byte*)manager + 0xAC));
        WriteSlot((byte*)manager + 0xAC, null);
        *(int*)((byte*)manager + 0xA8) = 0;

        string directory = Text(GetWaveformDirectory(manager));
        string local = directory.Replace('\\', Path.DirectorySeparatorChar);
        string[] files = Directory.Exists(local) ? Directory.GetFiles(local, "*" + Text((sbyte*)ReadSlot((byte*)manager + 0xA4))) : new string[0];
        Array.Sort(files, StringComparer.OrdinalIgnoreCase);
        if (files.Length == 0)
            return;
        byte* records = (byte*)@new((uint)(files.Length * 156));
        WriteSlot((byte*)manager + 0xAC, records);
        for (int i = 0; i < files.Length; i++)
        {
            TALRELIO.WFU* record = (TALRELIO.WFU*)(records + i * 156);
            for (int n = 0; n < 4; n++)
                InitWaveformMarker((TALRELIO.Waveform.WFU_Marker*)MarkerOf(record, n));
            sbyte* path = NewString(directory + "\\" + Path.GetFileName(files[i]));
            SetWaveformPath(record, path);
            @delete(path);
            LoadWaveformFile(record);
            if (ReadSlot((byte*)record + 8) == null)
                strasgn((sbyte**)((byte*)record + 8), (sbyte*)ReadSlot((byte*)record + 12));
        }
        *(int*)((byte*)manager + 0xA8) = files.Length;
    }

    internal static TALRELIO.WFU* WaveformRecordAt(TALRELIO.WF_Manager* manager, int i)
    {
        return (TALRELIO.WFU*)((byte*)ReadSlot((byte*)manager + 0xAC) + i * 156);
    }

    /// <summary>
    /// Makes record i of the manager the current waveform of wave.
    /// </summary>
    internal static void LoadWaveformUnit(TALRELIO.WF_Manager* manager, TALRELIO.WAVEFORM* wave, int i)
    {
        CopyWaveform(WaveformRecordAt(manager, i), CurrentRecord(wave));
    }
    #endregion

    #region Waveform codes
    internal static string WaveformStyleName(int code)
    {
        switch (code)
        {
            case 0: return "Sine";
            case 1: return "Square";
            case 2: return "Triangle";
            case 3: return "Sawtooth";
            case 4: return "Multi-Tone";
            case 0x100: return "User-Defined";
            case 0x101: return "User-Defined Stream";
            default: return "Undefined";
        }
    }

    /// <summary>
    /// Rows of the parameter grid of a code; every row is (cycles, amplitude, phase in degrees), or
    /// (cycles, amplitude, duty in percent) for the square. 0 for codes without parameters.
    /// </summary>
    internal static uint WaveformGridRows(int code)
    {
        if (code >= 0 && code <= 3)
            return 1;
        if (code == 4)
            return 8;
        return 0;
    }
    #endregion

    #region Samples
    internal static bool IsNotANumber(double value)
    {
        return double.IsNaN(value);
    }

    internal static double NotANumber(double value)
    {
        return double.NaN;
    }

    internal static uint bit(uint value, uint n)
    {
        return value >> (int)n & 1;
    }

    internal static void AllocateFilter(TALRELIO.DSP_Filter* filter, int order)
    {
        *(int*)filter = order;
        WriteSlot((byte*)filter + 4, @new((uint)order * 8));
    }

    static double Fraction(double x)
    {
        return x - Math.Floor(x);
    }

    /// <summary>
    /// Sample i of n of the current waveform, from -1 to 1 at amplitude 1.
    /// </summary>
    internal static double WaveformSample(TALRELIO.WAVEFORM* wave, uint i, uint n)
    {
        TALRELIO.WFU* record = CurrentRecord(wave);
        int code = GetWaveformMode(record);
        double cycles = GridValue(record, 0, 0), amplitude = GridValue(record, 0, 1), third = GridValue(record, 0, 2);
        double position = (double)i / n * cycles;
        switch (code)
        {
            case 0:
                return amplitude * SampleWithPhase(wave, i, (uint)cycles, n);
            case 1:
                return Fraction(position) < third / 100.0 ? amplitude : -amplitude;
            case 2:
                {
                    double phase = Fraction(position + third / 360.0);
                    return amplitude * (phase < 0.5 ? 4.0 * phase - 1.0 : 3.0 - 4.0 * phase);
                }
            case 3:
                return amplitude * (2.0 * Fraction(position + third / 360.0) - 1.0);
            case 4:
                {
                    double sum = 0.0;
                    for (uint row = 0; row < WaveformGridRows(4); row++)
                        sum += GridValue(record, row, 1) * SampleWithPhaseOffset(wave, i, (uint)GridValue(record, row, 0), n, GridValue(record, row, 2));
                    return sum;
                }
            case 0x100:
                {
                    byte* data = (byte*)wave + 96;
                    if (i >= *(uint*)(data + 4))
                        return 0.0;
                    return ((double*)ReadSlot(data))[i];
                }
            default:
                return 0.0;
        }
    }

    /// <summary>
    /// Sample i of n as a DAC code: windowed, scaled by the gain and full scale, rounded.
    /// </summary>
    internal static uint DacCode(TALRELIO.WAVEFORM* wave, uint i, uint n)
    {
        return RoundToUint(wave, ApplyGainOffset(wave, WindowedSample(wave, i, n)));
    }

    /// <summary>
    /// The ISINC correction of sample i in sixteenths of a code: the second difference of the
    /// neighbouring codes (the waveform repeats, so the ends wrap), times the ISINC gain and frequency
    /// factor.
    /// </summary>
    internal static double IsincCorrection(TALRELIO.WAVEFORM* wave, uint i)
    {
        uint n = (uint)*(int*)((byte*)wave + 84);
        double before = ApplyGainOffset(wave, WindowedSample(wave, (i + n - 1) % n, n));
        double here = ApplyGainOffset(wave, WindowedSample(wave, i, n));
        double after = ApplyGainOffset(wave, WindowedSample(wave, (i + 1) % n, n));
        return *(double*)((byte*)wave + 1152) * *(double*)((byte*)wave + 1160) * (2.0 * here - before - after) / 16.0;
    }

    /// <summary>
    /// The code of sample i for the waveform's mode: a stream takes its codes as the file gave them,
    /// every other mode computes them.
    /// </summary>
    internal static uint SampleCodeForMode(TALRELIO.WAVEFORM* wave, uint i, uint mode)
    {
        if (mode == 0x101)
        {
            byte* data = (byte*)wave + 96;
            if (i >= *(uint*)(data + 4))
                return 0;
            return (uint)((double*)ReadSlot(data))[i] & 0xFFF & (uint)*(int*)((byte*)wave + 584);
        }
        return ComputeSampleCode(wave, i, (uint)*(int*)((byte*)wave + 84));
    }

    internal static uint PlaceSampleBits(TALRELIO.WAVEFORM* wave, uint value, uint shift, uint mode)
    {
        return (value & 0xFFF) << (int)shift;
    }

    /// <summary>
    /// The four marker bits of sample i: a marker is at its active level (high for positive
    /// polarity) from start for width samples while enabled, else at the other level.
    /// </summary>
    internal static uint MarkerBits(TALRELIO.WFU* record, uint i)
    {
        uint bits = 0;
        for (int n = 0; n < 4; n++)
        {
            byte* marker = MarkerOf(record, n);
            bool active = marker[8] != 0 && i >= *(uint*)marker && i - *(uint*)marker < *(uint*)(marker + 4);
            if (active == (marker[9] != 0))
                bits |= 1u << n;
        }
        return bits;
    }
    #endregion

    #region User-defined data
    static void SetUserData(TALRELIO.WAVEFORM* wave, List<double> values, bool stream)
    {
        byte* data = (byte*)wave + 96;
        if (ReadSlot(data) != null)
            @delete(ReadSlot(data));
        double* buffer = (double*)@new((uint)(values.Count * 8 + 8));
        for (int i = 0; i < values.Count; i++)
            buffer[i] = values[i];
        WriteSlot(data, buffer);
        *(uint*)(data + 4) = (uint)values.Count;
        *(int*)(data + 8) = stream ? *(int*)(data + 8) | 2 : *(int*)(data + 8) & ~2;
    }

    /// <summary>
    /// Reads a user-defined file (.uda): lines "time value", time in seconds rising, value from -1
    /// to 1. The waveform is sampled at the clock frequency from time 0 to the last time, between
    /// points on the straight line. Returns the number of samples; no file (none chosen yet) gives
    /// none.
    /// </summary>
    internal static uint LoadUserDefinedFile(TALRELIO.WAVEFORM* wave, string file, double clock)
    {
        List<double> times = new List<double>(), values = new List<double>();
        foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
        {
            string[] fields = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 2)
                continue;
            times.Add(double.Parse(fields[0], CultureInfo.InvariantCulture));
            values.Add(double.Parse(fields[1], CultureInfo.InvariantCulture));
        }
        List<double> samples = new List<double>();
        if (times.Count > 0)
        {
            uint n = (uint)Math.Floor(times[times.Count - 1] * clock) + 1;
            int k = 0;
            for (uint i = 0; i < n; i++)
            {
                double t = i / clock;
                while (k + 1 < times.Count && times[k + 1] <= t)
                    k++;
                if (k + 1 >= times.Count || times[k + 1] == times[k])
                    samples.Add(values[k]);
                else
                    samples.Add(values[k] + (values[k + 1] - values[k]) * (t - times[k]) / (times[k + 1] - times[k]));
            }
        }
        SetUserData(wave, samples, false);
        return (uint)samples.Count;
    }

    /// <summary>
    /// Reads a user-defined stream file (.udas): DAC codes in hex, any number on a line, one sample
    /// each. Returns the number of samples; no file (none chosen yet) gives none.
    /// </summary>
    internal static uint LoadUserDefinedStream(TALRELIO.WAVEFORM* wave, string file)
    {
        List<double> codes = new List<double>();
        foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            foreach (string word in line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
                codes.Add(Convert.ToUInt32(word, 16));
        SetUserData(wave, codes, true);
        return (uint)codes.Count;
    }
    #endregion

    #region Download
    /// <summary>
    /// Writes the current waveform of an AWG module to the memory of its selected channel, from its
    /// user page on, through its SRAM port, one 1020-byte block at a time, and moves the progress at
    /// offset 1200 from 0 to 100. Each sample is a 16-bit word, low byte first: the 12-bit code and
    /// the four marker bits above it.
    /// </summary>
    internal static void DownloadWaveform(TALRELIO.SYTATOR_Common_Parser* parser)
    {
        TALRELIO.AWG.AWG251* awg = (TALRELIO.AWG.AWG251*)ReadSlot(parser);
        TALRELIO.WAVEFORM* wave = (TALRELIO.WAVEFORM*)PartOf(parser, Part.Waveform);
        TALRELIO.SRAM_PORT* port = (TALRELIO.SRAM_PORT*)PartOf(parser, Part.Sram);
        TALRELIO.WFU* record = CurrentRecord(wave);
        uint n = AwgReadParam(awg, AWG251_DATA_LENGTH);
        uint mode = (uint)GetWaveformMode(record);

        *(int*)((byte*)wave + 1200) = 0;
        *(int*)((byte*)wave + 84) = (int)n;
        *(int*)((byte*)wave + 92) = (int)RoundToUint(wave, ApplyGainOffset(wave, 0.0));
        *(int*)((byte*)wave + 1196) = *(int*)((byte*)wave + 1188) + *(int*)((byte*)wave + 1192);
        // The sine starts at the phase of its grid.
        *(double*)((byte*)wave + 1144) = GridValue(record, 0, 2);

        // Channel B's memory follows channel A's; each user page has an equal share of the channel's.
        uint start = AWG_CHANNEL_MEMORY * AwgReadByte(awg, AWG251_CHANNEL)
            + ReadCommonRegister(parser, REG_USER_PAGE, 2) * (AWG_CHANNEL_MEMORY / GetCountValue((TALRELIO.Module_EPROM*)PartOf(parser, Part.Eprom)));
        // +8 the memory address the next block goes to, +12 the block, +20 its fill.
        *(uint*)((byte*)port + 8) = start;
        *(int*)((byte*)port + 20) = 0;
        byte* block = (byte*)ReadSlot((byte*)port + 12);
        for (uint i = 0; i < n; i++)
        {
            uint word = SampleCodeForMode(wave, i, mode) & 0xFFF | MarkerBits(record, i) << 12;
            block[(*(int*)((byte*)port + 20))++] = (byte)(word & 0xFF);
            block[(*(int*)((byte*)port + 20))++] = (byte)(word >> 8);
            if (*(int*)((byte*)port + 20) == 1020 || i + 1 == n)
            {
                RALSANIX_USB.UsbControlBlock.WriteMemory(LinkOf(port), *(uint*)((byte*)port + 8), block, (uint)*(int*)((byte*)port + 20));
                *(uint*)((byte*)port + 8) += (uint)*(int*)((byte*)port + 20);
                *(int*)((byte*)port + 20) = 0;
                *(int*)((byte*)wave + 1200) = (int)((ulong)(i + 1) * 100 / n);
            }
        }
        *(int*)((byte*)wave + 1200) = 100;
        EndDownload(parser, start, 2 * n);
    }
    #endregion
}
