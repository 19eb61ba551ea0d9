/*
 * Reads and writes fields of native structures through fixed byte offsets: a page manager that
 * embeds a user page 16 bytes in, waveform records and their managers, styles, filters, complex
 * numbers, a colour display generator and module startup and exit bookkeeping. Each helper takes a
 * raw pointer and works on the addressed bytes directly, so callers must pass memory laid out with
 * these offsets. Manager helpers forward to the user page helpers at offset 16, the Complex
 * wrappers forward to the ComplexBase routines (real part at offset 0, imaginary part at 8), and
 * several WAVEFORM helpers get the mode from the record whose address is at offset 252. The exit
 * code shares static flags (ManagedStartupDone, NativeStartupDone, NativeExitPending, ExitCounter,
 * ExitStarted, ModuleLoadCount), and OnUninitializeEvent uses an interlocked swap so its exit work
 * runs once.
 */
using System;
using System.Threading;

internal unsafe partial class Module1
{
    #region USER_PAGE funcs

    /// <summary>
    /// Clears the two counters of a uPage_Manager
    /// </summary>
    internal static void ResetPageCounters(TALRELIO.uPage_Manager* manager)
    {
        *(Int32*)((Byte*)manager + 580) = 0;
        *(Int32*)((Byte*)manager + 584) = 0;
    }

    /// <summary>
    /// Gets the page index of uPage_Manager
    /// </summary>
    internal static uint GetPageIndex(TALRELIO.uPage_Manager* manager)
    {
        // The signed 32-bit field at 572 is reinterpreted as unsigned, so a stored -1 comes back
        // as 4294967295.
        return (uint)(*(Int32*)((Byte*)manager + 572));
    }

    /// <summary>
    /// Sets the page index of uPage_Manager
    /// </summary>
    internal static void SetPageIndex(TALRELIO.uPage_Manager* manager, uint index)
    {
        *(Int32*)((Byte*)manager + 572) = (int)index;
    }

    /// <summary>
    /// Works on the user page embedded at offset 16 of the manager. ResetUserPageState leaves that
    /// page alone when its state field is 0.
    /// </summary>
    internal static void ClearUserPage(TALRELIO.uPage_Manager* manager)
    {
        ResetUserPageState((TALRELIO.User_Page*)((Byte*)manager + 16));
    }

    internal static void LoadUserPage(TALRELIO.uPage_Manager* manager, TransferBlock* block, uint start, uint count)
    {
        // The page is embedded at offset 16 of the manager, and the word array at offset 600 is
        // passed through to ReadUserPageBlock.
        ReadUserPageBlock((TALRELIO.User_Page*)((Byte*)manager + 16), block, start, (uint*)((Byte*)manager + 600), count);
    }

    /// <summary>
    /// The code is cut to 16 bits and stored at manager offset 576. For example, 0x12345 is stored
    /// as 0x2345.
    /// </summary>
    internal static void SetUserPageCode(TALRELIO.uPage_Manager* manager, uint code)
    {
        *(Int16*)((Byte*)manager + 576) = (short)code;
        // The same truncated value goes into the embedded page's number field. SetUserPageNumber
        // also passes it on to SetRamNumber.
        SetUserPageNumber((TALRELIO.User_Page*)((Byte*)manager + 16), (short)code);
    }

    internal static void WritePageData(TALRELIO.uPage_Manager* manager, TransferBlock* block)
    {
        // With zero command bytes and a zero value, the header appended to the block is 0xFF
        // followed by five zero bytes.
        WriteHeaderBytes((TALRELIO.User_Page*)((Byte*)manager + 16), block, 0, 0, 0);
    }

    /// <summary>
    /// Releases the buffer of a User_Page
    /// </summary>
    internal static void ReleaseBuffer(TALRELIO.User_Page* page)
    {
        // The buffer address is kept as a 32-bit integer at offset 176. It is freed only when
        // nonzero, and it is zeroed in both cases, so a second call finds 0 and frees nothing.
        if (*(Int32*)((Byte*)page + 176) != 0)
        {
            delete(*(Int32*)((Byte*)page + 176));
        }
        *(Int32*)((Byte*)page + 176) = 0;
    }

    /// <summary>
    /// Puts every page field back to its default without freeing anything, so the buffer address at
    /// 176 is simply zeroed. This is why ReleaseUserPageData deletes the buffer before calling
    /// here. The state word at 144 becomes 0, which makes HasUserPageData false. The flag word at
    /// 148 is cleared, the word at 180 is the only int set to a nonzero value, and the bytes at 188
    /// to 190 become 10, 1 and 1.
    /// </summary>
    internal static void ResetUserPage(TALRELIO.User_Page* page)
    {
        *(Int32*)((Byte*)page + 152) = 0;
        *(Int32*)((Byte*)page + 156) = 0;
        *(Int32*)((Byte*)page + 160) = 0;
        *(Int32*)((Byte*)page + 172) = 0;
        *(Int32*)((Byte*)page + 164) = 0;
        *(Int32*)((Byte*)page + 168) = 0;
        *(Int32*)((Byte*)page + 176) = 0;
        *(Int32*)((Byte*)page + 180) = 0xFFF0;
        *(Int16*)((Byte*)page + 184) = 0;
        *(Int16*)((Byte*)page + 144) = 0;
        *(Int16*)((Byte*)page + 146) = 0;
        *(Int32*)((Byte*)page + 148) = 0;
        *(SByte*)((Byte*)page + 187) = 0;
        *(SByte*)((Byte*)page + 188) = 10;
        *(SByte*)((Byte*)page + 189) = 1;
        *(SByte*)((Byte*)page + 190) = 1;
        *(SByte*)((Byte*)page + 186) = 0;
    }

    internal static void ReleaseUserPageData(TALRELIO.User_Page* page)
    {
        // State 2 must be passed through FlushUserPage before the buffer at offset 176 is freed and every
        // field is reset.
        if (*(Int16*)((Byte*)page + 144) == 2)
        {
            // The flush runs while the buffer at 176 is still allocated, because the delete comes
            // after it.
            FlushUserPage(page);
        }
        if (*(Int32*)((Byte*)page + 176) != 0)
        {
            delete(*(Int32*)((Byte*)page + 176));
            *(Int32*)((Byte*)page + 176) = 0;
        }
        // After this the state is 0, so HasUserPageData returns false and ResetUserPageState
        // leaves the page alone.
        ResetUserPage(page);
    }

    /// <summary>
    /// Only bit 0 of the flag word at 148 changes and the other bits keep their values. For
    /// example, 0x6 with true becomes 0x7, and 0x7 with false becomes 0x6.
    /// </summary>
    internal static void SetUserPageFlag(TALRELIO.User_Page* page, bool enabled)
    {
        if (enabled) 
        {
            *(Int32*)((Byte*)page + 148) = *(Int32*)((Byte*)page + 148) | 1;
        } 
        else 
        {
            *(Int32*)((Byte*)page + 148) = *(Int32*)((Byte*)page + 148) & ~1;
        }
    }

    /// <summary>
    /// The state word at 144 is 0 after ResetUserPage, 1 after ResetUserPageState and 3 after
    /// SetUserPageStateReady. Value 2 is the state that ReleaseUserPageData flushes first. Any
    /// nonzero state counts as having data.
    /// </summary>
    internal static bool HasUserPageData(TALRELIO.User_Page* page)
    {
        return *(Int16*)((Byte*)page + 144) != 0;
    }

    internal static void SetUserPageNumber(TALRELIO.User_Page* page, short number)
    {
        *(Int16*)((Byte*)page + 184) = number;
        // The stored short is read back and sign-extended before the uint cast, so number -1
        // reaches SetRamNumber as 0xFFFFFFFF. The page pointer is reinterpreted as an SRAM_PORT at
        // the same address.
        SetRamNumber((TALRELIO.SRAM_PORT*)page, (uint)(*(Int16*)((Byte*)page + 184)));
    }

    /// <summary>
    /// Clears the word at 146 and the whole flag word at 148, including bit 0 that SetUserPageFlag
    /// sets, and then marks the page state 3.
    /// </summary>
    internal static void SetUserPageStateReady(TALRELIO.User_Page* page)
    {
        *(Int16*)((Byte*)page + 146) = 0;
        *(Int32*)((Byte*)page + 148) = 0;
        *(Int16*)((Byte*)page + 144) = 3;
    }

    internal static void ResetUserPageState(TALRELIO.User_Page* page)
    {
        // A page in state 0 is left untouched. Any other state is passed through FlushUserPage, three
        // counters are cleared and the state drops to 1.
        if (*(Int16*)((Byte*)page + 144) == 0) 
        {
            return;
        }

        // FlushUserPage runs while the three counters still hold their values; they are zeroed
        // only afterwards.
        FlushUserPage(page);
        *(Int32*)((Byte*)page + 160) = 0;
        *(Int32*)((Byte*)page + 164) = 0;
        *(Int32*)((Byte*)page + 168) = 0;
        *(Int16*)((Byte*)page + 144) = 1;
    }

    /// <summary>
    /// Writes a header of six bytes: 0xFF, two command bytes and the three low bytes of value
    /// </summary>
    internal static void WriteHeaderBytes(TALRELIO.User_Page* page, TransferBlock* block, byte first, byte second, uint value)
    {
        byte high, middle;
        // The low byte is taken first and the value is shifted right by 8 twice. For value
        // 0x123456 this gives low 0x56, middle 0x34 and high 0x12. Bits above 24 are dropped, so
        // 0x01123456 gives the same three bytes.
        byte low = (byte)(value & 0xFF);

        value = value >> (8);
        middle = (byte)(value & 0xFF);

        value = value >> (8);
        high = (byte)(value & 0xFF);

        // Bytes go out as 0xFF, first, second, then high, middle and low, so the value is most
        // significant byte first. The sbyte casts keep the bit pattern, so 0xAB is passed as -85.
        AppendTransferByte(block, -1);
        AppendTransferByte(block, (SByte)first);
        AppendTransferByte(block, (SByte)second);
        AppendTransferByte(block, (SByte)high);
        AppendTransferByte(block, (SByte)middle);
        AppendTransferByte(block, (SByte)low);
    }
    #endregion

    #region WAVEFORM FUNCS
    internal static SByte* GetWaveformDirectory(TALRELIO.WF_Manager* manager)
    {
        // The directory address is stored as a 32-bit integer at 0xA0 and returned as a pointer
        // exactly as stored, including zero.
        return (SByte*)(*(Int32*)((Byte*)manager + 0xA0));
    }

    internal static void ReleaseAllWaveforms(TALRELIO.WF_Manager* manager)
    {
        var i = 0;
        // The count at 0xA8 is reread on each pass, and records sit 156 bytes apart from the base
        // address at 0xAC. Record 2, for example, is at base + 312. A count of 0 or below makes no
        // calls, and neither the count nor the base is changed.
        while (i < (*(int*)((byte*)manager + 0xA8)))
        {
            DestroyWaveformRecord(*(int*)((byte*)manager + 0xAC) + i * 156);
            i += 1;
        }
    }
    #endregion

    #region WF_MARKER FUNCS
    /// <summary>
    /// Writes 0 and 8 into the two ints and 1 and 0 into the bytes at 8 and 9, then returns the
    /// same pointer so the call can be chained.
    /// </summary>
    internal static TALRELIO.Waveform.WFU_Marker* InitWaveformMarker(TALRELIO.Waveform.WFU_Marker* marker)
    {
        *(Int32*)marker = 0;
        *(Int32*)((Byte*)marker + 4) = 8;
        *(SByte*)((Byte*)marker + 8) = 1;
        *(SByte*)((Byte*)marker + 9) = 0;
        return marker;
    }
    #endregion

    #region WAVEFORM::WF FUNCS
    internal static void ProcessWaveformData(WaveformRecord* record, SByte* data, int length)
    {
    }

    internal static bool HasNoName(WaveformRecord* record)
    {
        // The name pointer is at offset 8, and a zero address means no name is set.
        return (*(Int32*)((Byte*)record + 8)) == 0;
    }

    internal static bool HasNoFileName(WaveformRecord* record)
    {
        // The file name pointer is at offset 12, set by SetWaveformPath.
        return (*(Int32*)((Byte*)record + 12)) == 0;
    }

    internal static void SetWaveformMode(WaveformRecord* record, int mode)
    {
        // Setting the current mode again returns at once, so no grid work is repeated.
        if (mode == (*(Int32*)((Byte*)record + 4)))
            return;
        *(Int32*)((Byte*)record + 4) = mode;
        // Only mode 4 needs the grid. Any other new mode is stored and the method returns.
        if (mode != 4)
            return;
        // A grid already sized 8 by 3 (fields 116 and 120) keeps its existing values. Any other
        // size is rebuilt with InitGrid and then every cell is set to 0.0.
        if ((*(Int32*)((Byte*)record + 116)) == 8 && (*(Int32*)((Byte*)record + 120)) == 3)
            return;
        InitGrid(record, 8, 3);
        // The loop bounds are reread from fields 116 and 120 after InitGrid has run.
        for (var i = 0; i < (*(Int32*)((Byte*)record + 116)); i += 1)
        {
            for (var j = 0; j < (*(Int32*)((Byte*)record + 120)); j += 1)
            {
                SetGridValue(record, (uint)i, (uint)j, 0.0);
            }
        }
    }

    internal static int GetWaveformMode(WaveformRecord* record)
    {
        return *(Int32*)((Byte*)record + 4);
    }
    #endregion

    #region WF_UserInfo
    internal static void ClearWaveformUnit(WaveformRecord* unit)
    {
        // Frees the three string fields: the folder at 16, the name at 8 and the file name at 12.
        // It then zeroes the mode at 4 and the word at 32, and the grid fields are not touched.
        string_delete((SByte**)((Byte*)unit + 16));
        string_delete((SByte**)((Byte*)unit + 8));
        string_delete((SByte**)((Byte*)unit + 12));

        *(Int32*)((Byte*)unit + 4) = 0;
        *(Int32*)((Byte*)unit + 32) = 0;
    }

    internal static void UnlinkWaveformFile(WaveformRecord* unit)
    {
        // The file name at offset 12 is joined to the folder at offset 16.
        SByte* path = WaveformFilePath(unit);
        // The joined path is passed as a 32-bit address and freed after the unlink call.
        _unlink((Int32)path);
        delete(path);
    }

    /// <summary>
    /// Splits fileName at its last backslash into folder and file name
    /// </summary>
    internal static void SetWaveformPath(WaveformRecord* unit, SByte* fileName)
    {
        // A null name changes nothing; the old file name is kept.
        if (fileName == null)
        {
            return;
        }

        // The old file name is freed before the scan. Every non-null input replaces it.
        string_delete((SByte**)((Byte*)unit + 12));

        var index = 0;
        var lastBackslash = 0;

        // Scans to the terminating zero and remembers the index of the last backslash. For
        // "C:\wave\a.wf" the last backslash is at index 7.
        while (*(SByte*)((Byte*)fileName + index) != 0)
        {
            if ((*(SByte*)((Byte*)fileName + index)) == '\\')
            {
                lastBackslash = index;
            }
            index += 1;
        }

        // An index of 0 means either no backslash or one only at position 0. In both cases the
        // whole string becomes the file name and the folder at 16 is left as it was.
        if (lastBackslash == 0)
        {
            strasgn((SByte**)((Byte*)unit + 12), fileName);
        }
        else
        {
            *(SByte*)((Byte*)fileName + lastBackslash) = 0;
            // The caller's string is cut in place at the last backslash, so afterwards fileName
            // holds only the folder ("C:\wave"). The part after the backslash ("a.wf") becomes the
            // file name.
            strasgn((SByte**)((Byte*)unit + 12), (SByte*)((Byte*)fileName + lastBackslash + 1));
            string_delete((SByte**)((Byte*)unit + 16));
            strasgn((SByte**)((Byte*)unit + 16), fileName);
        }
    }

    internal static void SetWaveformName(WaveformRecord* unit, SByte* fileName)
    {
        // The previous name is freed before the new one is assigned.
        string_delete((SByte**)((Byte*)unit + 8));
        strasgn((SByte**)((Byte*)unit + 8), fileName);
    }
    #endregion

    #region Convert_Util_Func
    internal static short ComputeExponent(double* _Pleft, double _Right, short _Exponent)
    {
        // Forwards all three arguments to _Exp unchanged and returns its result.
        return _Exp(_Pleft, _Right, _Exponent);
    }

    /// <summary>
    /// The cosine of an angle in radians.
    /// </summary>
    /// <param name="_Left">current value of rad</param>
    /// <returns>cos(x)</returns>
    internal static double CosineOf(double _Left)
    {
        return cos(_Left);
    }

    /// <summary>
    /// The sine of an angle in radians.
    /// </summary>
    /// <param name="_Left">current value of rad</param>
    /// <returns>sin(x)</returns>
    internal static double SineOf(double _Left)
    {
        return sin(_Left);
    }
    #endregion

    #region STD::COMPLEX FUNCS
    internal static std.Complex* ComplexFromParts(std.Complex* value, double* realPart, double* imagPart)
    {
        // Copies the values behind realPart and imagPart into the two doubles of value and returns
        // value so calls can chain.
        AssignComplex((std.ComplexBase*)value, realPart, imagPart);
        return value;
    }

    /// <summary>
    /// The imaginary part is zeroed, so (3+4i) assigned 5 becomes (5+0i).
    /// </summary>
    internal static std.Complex* AssignReal(std.Complex* value, double* _Right)
    {
        *(double*)value = *_Right;
        *(double*)((byte*)value + 8) = 0;
        return value;
    }

    /// <summary>
    /// Both parts are divided by the same real number, so (6-4i)/2 gives (3-2i). A zero divisor
    /// follows ordinary floating-point rules (infinity or NaN) and does not go through the
    /// NotANumber fill that DivideInPlace uses.
    /// </summary>
    internal static std.Complex* DivideByReal(std.Complex* value, double* _Right)
    {
        *(double*)value = *(double*)value / *_Right;
        *(double*)((byte*)value + 8) = *(double*)((byte*)value + 8) / *_Right;
        return value;
    }

    internal static std.Complex* AddComplexInPlace(std.Complex* value, std.Complex* right)
    {
        // The Complex pointer is treated as a ComplexBase because both keep the real part at 0 and
        // the imaginary part at 8. The same holds for the multiply and divide wrappers below.
        AddInPlace((std.ComplexBase*)value, right);
        return value;
    }

    internal static std.Complex* MultiplyComplexInPlace(std.Complex* value, std.Complex* _Right)
    {
        MultiplyInPlace((std.ComplexBase*)value, _Right);
        return value;
    }

    internal static std.Complex* DivideComplexInPlace(std.Complex* value, std.Complex* right)
    {
        DivideInPlace((std.ComplexBase*)value, right);
        return value;
    }
    #endregion

    #region WF_Style
    internal static void ReleaseStyle(TALRELIO.WF_style* style)
    {
        // Forwards to FreeStyleResources, which frees the owned memory and then zeroes every
        // field.
        FreeStyleResources(style);
    }

    internal static void FreeStyleResources(TALRELIO.WF_style* style)
    {
        // The string at offset 0 is freed first. The buffers at 16 and 20 are freed only when
        // their addresses are nonzero.
        string_delete((SByte**)style);

        if (*(Int32*)((Byte*)style + 16) != 0)
        {
            delete(*(Int32*)((Byte*)style + 16));
        }

        // Offset 12 holds an array of 4-byte string pointers, and the word at offset 4 gives how
        // many there are, read as unsigned. Each string is freed before the array itself, so
        // string i is at base + 4*i.
        if (*(Int32*)((Byte*)style + 12) != 0)
        {
            var i = 0;
            while (i < (UInt32)(*(Int32*)((Byte*)style + 4)))
            {
                string_delete((SByte**)(*(Int32*)((Byte*)style + 12) + i * 4));
                i += 1;
            }
            delete(*(Int32*)((Byte*)style + 12));
        }

        if (*(Int32*)((Byte*)style + 20) != 0)
        {
            delete(*(Int32*)((Byte*)style + 20));
        }
        // Zeroing comes last, so every field is still readable while it is being freed.
        ResetStyle(style);
    }

    /// <summary>
    /// Only zeroes the pointers and counts and frees nothing. Calling it on a style that still owns
    /// memory loses the addresses, which is why FreeStyleResources calls it only at the end.
    /// </summary>
    internal static void ResetStyle(TALRELIO.WF_style* style)
    {
        *(Int32*)((Byte*)style + 16) = 0;
        *(Int32*)((Byte*)style) = 0;
        *(Int32*)((Byte*)style + 12) = 0;
        *(Int32*)((Byte*)style + 20) = 0;
        *(Int32*)((Byte*)style + 4) = 0;
        *(Int32*)((Byte*)style + 8) = 0;
    }
    #endregion

    #region DSP_FILTER FUNCS
    internal static TALRELIO.DSP_Filter* InitFilter(TALRELIO.DSP_Filter* filter)
    {
        *(Int32*)((Byte*)filter) = 0;
        *(Int32*)((Byte*)filter + 4) = 0;
        return filter;
    }

    internal static TALRELIO.DSP_Filter* InitFilterWithOrder(TALRELIO.DSP_Filter* filter, Int32 order)
    {
        *(Int32*)((Byte*)filter) = 0;
        *(Int32*)((Byte*)filter + 4) = 0;
        // Both words are zeroed first so AllocateFilter starts from an empty filter.
        AllocateFilter(filter, order);
        return filter;
    }

    internal static void FreeFilter(TALRELIO.DSP_Filter* filter)
    {
        *(Int32*)(Byte*)filter = 0;
        // The buffer at offset 4 is freed only when nonzero and is zeroed afterwards, so a second
        // call frees nothing.
        if (*(Int32*)((Byte*)filter + 4) != 0)
        {
            delete(*(Int32*)((Byte*)filter + 4));
        }
        *(Int32*)((Byte*)filter + 4) = 0;
    }
    #endregion

    #region USER_DATA
    /// <summary>
    /// Sets bit 0 of the word at 8 and keeps its other bits, clears the words at 0 and 4, and
    /// returns the same pointer.
    /// </summary>
    internal static TALRELIO.USER_DATA* InitUserData(TALRELIO.USER_DATA* data)
    {
        *(Int32*)((Byte*)data + 4) = 0;
        *(Int32*)((Byte*)data + 8) = *(Int32*)((Byte*)data + 8) | 1;
        *(Int32*)((Byte*)data) = 0;
        return data;
    }
    #endregion

    #region WAVEFORM
    internal static void SetWaveformModeAndRefresh(TALRELIO.WAVEFORM* wave, Int32 mode)
    {
        RefreshWaveform(wave);
        // The record address is stored as a 32-bit integer at offset 252 of the WAVEFORM.
        // RefreshWaveform runs before the new mode is applied.
        SetWaveformMode((WaveformRecord*)(*(Int32*)((Byte*)wave + 252)), mode);
    }

    internal static void RefreshWaveform(TALRELIO.WAVEFORM* wave)
    {
        GetWaveformMode((WaveformRecord*)(*(Int32*)((Byte*)wave + 252)));
    }

    internal static UInt32 ShiftToNibble(TALRELIO.WAVEFORM* wave, UInt32 value)
    {
        // Shifts left by 4 and keeps 12 bits, so 0x3A5 becomes 0x3A50 and then 0xA50.
        return (value << 4) & 0xFFF;
    }

    /// <summary>
    /// Returns value * multiplier / divisor
    /// </summary>
    internal static UInt32 ScaleRatio(TALRELIO.WAVEFORM* wave, UInt32 value, UInt32 multiplier, UInt32 divisor)
    {
        // The product is a 32-bit unsigned multiply and wraps when above 4294967295. For example,
        // 1000 * 3 / 4 gives 750. A divisor of 0 throws DivideByZeroException.
        value = value * multiplier;
        value = value / divisor;
        return value;
    }

    internal static double SineAtPhase(TALRELIO.WAVEFORM* wave, double phase)
    {
        // The phase is in cycles, and 3.1415926 stands in for pi. Phase 0.25 gives sin(pi/2),
        // which is about 1.
        return sin(phase * 2.0 * 3.1415926);
    }

    internal static double CosineAtPhase(TALRELIO.WAVEFORM* wave, double phase)
    {
        // Phase 0.5 gives cos(pi), which is about -1.
        return cos(phase * 2.0 * 3.1415926);
    }

    internal static double SampleSine(TALRELIO.WAVEFORM* wave, UInt32 index, double frequency)
    {
        // The cycle count is index * frequency divided by the double at offset 576. Index 10,
        // frequency 100 and a field of 1000 give 1.0 cycle, whose sine is about 0.
        return SineAtPhase(wave, ((double)index) * frequency / *(double*)((Byte*)wave + 576));
    }

    internal static double SampleWithPhase(TALRELIO.WAVEFORM* wave, UInt32 index, UInt32 cycles, UInt32 length)
    {
        // The starting phase comes from the double at offset 1144 and is read in degrees by
        // SampleWithPhaseOffset.
        return SampleWithPhaseOffset(wave, index, cycles, length, *(double*)((Byte*)wave + 1144));
    }

    internal static double SampleWithPhaseOffset(TALRELIO.WAVEFORM* wave, UInt32 index, UInt32 cycles, UInt32 length, double ini_phase)
    {
        // Position in cycles is index / length * cycles plus ini_phase / 360. Index 25, length
        // 100, cycles 2 and 90 degrees give 0.5 + 0.25 = 0.75, whose sine is -1. A length of 0
        // gives an infinite or NaN position.
        double position = (double)index / (double)length;
        position = position * cycles;
        position = position + ini_phase / 360.0;
        return SineAtPhase(wave, position);
    }

    internal static void SetWaveformFlag(TALRELIO.WAVEFORM* wave, UInt32 enable)
    {
        // Any nonzero enable sets bit 0 of the word at 16, and zero clears it; the other bits are
        // kept.
        if (enable != 0)
        {
            *(Int32*)((Byte*)wave + 16) = *(Int32*)((Byte*)wave + 16) | 1;
        }
        else
        {
            *(Int32*)((Byte*)wave + 16) = *(Int32*)((Byte*)wave + 16) & ~1;
        }
    }

    internal static double ApplyGainOffset(TALRELIO.WAVEFORM* wave, double value)
    {
        // Computes (value * gain + 1) * scale, with the gain the double at 1120 and the scale the
        // int at 1116 read as unsigned. With gain 1, an input of -1 to 1 maps to 0 to 2*scale. For
        // example, 0.5 with gain 2 and scale 1000 gives 2000.
        value *= *(double*)((Byte*)wave + 1120);
        value += 1;

        value *= (UInt32)(*(Int32*)((Byte*)wave + 1116));
        return value;
    }

    internal static UInt32 RoundToUint(TALRELIO.WAVEFORM* wave, double value)
    {
        // Truncates toward zero and adds 1 when the dropped fraction is at least 0.5, so 2.5 gives
        // 3 and 2.49 gives 2.
        var truncated = (UInt32)value;

        if (fabs(value - truncated) >= 0.5)
        {
            truncated += 1;
        }
        return truncated;
    }

    internal static double HanningWindow(TALRELIO.WAVEFORM* wave, UInt32 index)
    {
        double weight = index;

        // Computes (1 + cos(2*pi*i/N)) / 2 with N taken from offset 1140, where 6.2831852 is 2*pi
        // to seven places. This weight is 1 at index 0 and 0 at index N/2, the reverse of the Hann
        // case in WindowFunction.
        weight = 1.0 + cos(6.2831852 * weight / (uint)(*(Int32*)((Byte*)wave + 1140)));
        weight /= 2.0;
        return weight;
    }

    /// <summary>
    /// Window weight: 1 Blackman, 2 Hann, 3 Hamming, else rectangular
    /// </summary>
    internal static double WindowFunction(TALRELIO.WAVEFORM* wave, UInt32 index)
    {
        double weight;
        // The window type is the int at 80 and the window length N is the int at 84. Any type
        // other than 1, 2 or 3, including 0, gives a weight of 1.0.
        UInt32 windowType = (uint)(*(Int32*)((Byte*)wave + 80));

        switch (windowType) 
        {
            case 1:
                // 12.5663704 is 4*pi. At index 0 this weight is 0.42 - 0.5 + 0.08 = 0.
                weight = 0.42 - 0.5 * cos(6.2831852 * index / (uint)(*(Int32*)((Byte*)wave + 84))) + 0.08 * cos(12.5663704 * index / (uint)(*(Int32*)((Byte*)wave + 84)));
                break;
            case 2:
                // With N = 8 and index 2 the weight is 0.5 - 0.5*cos(pi/2) = 0.5. At index 0 it is
                // 0.
                weight = 0.5 - 0.5 * cos(6.2831852 * index / (uint)(*(Int32*)((Byte*)wave + 84)));
                break;
            case 3:
                // At index 0 the weight is 0.54 - 0.46 = 0.08, so the ends do not reach zero.
                weight = 0.54 - 0.46 * cos(6.2831852 * index / (uint)(*(Int32*)((Byte*)wave + 84)));
                break;
            default:
                weight = 1.0;
                break;
        }
        return weight;
    }

    internal static double WindowedSample(TALRELIO.WAVEFORM* wave, UInt32 index, UInt32 count)
    {
        // The window weight for the index multiplies WaveformSample for the same index and count.
        return WindowFunction(wave, index) * WaveformSample(wave, index, count);
    }

    internal static double DotProduct(TALRELIO.WAVEFORM* wave, double* first, double* second, Int32 count)
    {
        Int32 j;
        double sum = 0.0;
        j = 0;
        // A count of 0 or below returns 0.0. Elements are doubles 8 bytes apart, so [1,2] with
        // [3,4] gives 11.
        while (j < count)
        {
            sum += *(double*)((Byte*)first + j * 8) * *(double*)((Byte*)second + j * 8);
            j += 1;
        }
        return sum;
    }

    internal static UInt32 ComputeSampleCode(TALRELIO.WAVEFORM* wave, UInt32 index, UInt32 count)
    {
        UInt32 code;

        // When the byte at 1184 is nonzero, an index before the int at 1188, or at or past the int
        // at 1196, returns the code at 92 unmasked. With bounds 100 and 900, indexes 50 and 900
        // take that code and 100 to 899 are computed.
        if (*(Byte*)((Byte*)wave + 1184) != 0
            && (index < (uint)(*(Int32*)((Byte*)wave + 1188)) || index >= (uint)(*(Int32*)((Byte*)wave + 1196))))
        {
            code = (uint)(*(Int32*)((Byte*)wave + 92));
        }
        else
        {
            UInt32 sample;
            if (((*(Int32*)((Byte*)wave + 76)) & 0x20000000) != 0)
            {
                // When bit 0x20000000 of the field at offset 76 is set, IsincCorrection(index)*16 is added to
                // the DacCode sample before the mask. The result is cut to 12 bits and then ANDed with
                // the mask at offset 584.
                sample = (uint)(IsincCorrection(wave, index) * 16.0) + DacCode(wave, index, count) & 0xFFF & (uint)(*(Int32*)((Byte*)wave + 584));
            }
            else
            {
                // DacCode is cut to 12 bits and then ANDed with the mask at 584. For example,
                // 0x1ABC becomes 0xABC, and with mask 0xFF0 the result is 0xAB0.
                sample = DacCode(wave, index, count) & 0xFFF & (uint)(*(Int32*)((Byte*)wave + 584));
            }
            code = sample;
        }
        return code;
    }

    internal static UInt32 GetSampleWithMode(TALRELIO.WAVEFORM* wave, UInt32 index)
    {
        // The mode comes from the waveform record whose address is at offset 252 of the WAVEFORM.
        return SampleCodeForMode(wave, index, (uint)GetWaveformMode((WaveformRecord*)(*(Int32*)((Byte*)wave + 252))));
    }

    internal static UInt32 InterleaveBits(TALRELIO.WAVEFORM* wave, UInt32 value, UInt32 shift)
    {
        int bitIndex;
        UInt32 bits = 0;

        bitIndex = 0;
        while (bitIndex < 4)
        {
            // The result of bit(value, 3 - k) is shifted left by 4*k, so results for positions 3,
            // 2, 1 and 0 land at bits 0, 4, 8 and 12. If bit gives 0 or 1, value 0b0001 produces
            // 0x1000.
            bits = bits | (bit(value, (uint)(3 - bitIndex)) << bitIndex * 4);
            bitIndex += 1;
        }

        // C# uses only the low 5 bits of a uint shift count, so a shift of 32 acts as 0.
        return bits << (Int32)shift;
    }

    internal static UInt32 GetSampleBits(TALRELIO.WAVEFORM* wave, UInt32 value, UInt32 shift)
    {
        // Same mode lookup as GetSampleWithMode, passed to PlaceSampleBits.
        return PlaceSampleBits(wave, value, shift, (uint)GetWaveformMode((WaveformRecord*)(*(Int32*)((Byte*)wave + 252))));
    }

    internal static UInt32 ZeroValue(TALRELIO.WAVEFORM* wave, UInt32 value)
    {
        return 0;
    }
    #endregion

    #region STD COMPLEXBASE FUNCS
    /// <summary>
    /// The real part is the double at 0 and the imaginary part the double at 8; both are copied
    /// from the pointed-to values.
    /// </summary>
    internal static std.ComplexBase* AssignComplex(std.ComplexBase* value, double* _Realval, double* _Imagval) 
    {
        *(double*)(value) = *_Realval;
        *(double*)((Byte*)value + 8) = *_Imagval;
        return value;
    }

    /// <summary>
    /// The real part (_Realref).
    /// </summary>
    internal static Double GetReal(std.ComplexBase* _Left)
    {
        return *(double*)_Left;
    }

    /// <summary>
    /// The imaginary part (_Imagref).
    /// </summary>
    internal static double GetImaginary(std.ComplexBase* _Left)
    {
        return *(double*)((Byte*)_Left + 8);
    }

    /// <summary>
    /// operator +=: adds _Right to value.
    /// </summary>
    internal static void AddInPlace(std.ComplexBase* value, std.Complex* _Right)
    {
        *(double*)value = *(double*)value + GetReal((std.ComplexBase*)_Right);
        *(double*)((Byte*)value + 8) = *(double*)((Byte*)value + 8) + GetImaginary((std.ComplexBase*)_Right);
    }

    /// <summary>
    /// operator *=: multiplies value by _Right.
    /// </summary>
    internal static void MultiplyInPlace(std.ComplexBase* value, std.Complex* _Right)
    {
        double rightImag;
        // Both parts of _Right are copied into locals first, so x *= x works: (1+2i) squared gives
        // (-3+4i).
        double rightReal = GetReal((std.ComplexBase*)_Right);
        rightImag = GetImaginary((std.ComplexBase*)_Right);
        // The new real part is held in a local because the imaginary formula still needs the old
        // real part. For example, (1+2i)(3+4i) gives (-5+10i).
        double real = (*(double*)value * rightReal - *(double*)((byte*)value + 8) * rightImag);
        *(double*)((byte*)value + 8) = (*(double*)value * rightImag + *(double*)((byte*)value + 8) * rightReal);
        *(double*)value = real;
    }

    /// <summary>
    /// operator /=: divides value by _Right.
    /// </summary>
    internal static void DivideInPlace(std.ComplexBase* value, std.Complex* _Right)
    {
        double real;
        double denominator;
        double ratioRealByImag;
        double ratioImagByReal;
        double absReal;
        double absImag;

        double rightReal = GetReal((std.ComplexBase*)_Right);
        double rightImag = GetImaginary((std.ComplexBase*)_Right);

        // If either part of the divisor passes IsNotANumber, both parts of the result are set to
        // NotANumber(rightReal) and the ordinary division is skipped.
        if (IsNotANumber(rightReal) || IsNotANumber(rightImag)) 
        {
            *(double*)value = NotANumber(rightReal);
            *(double*)((Byte*)value + 8) = *(double*)value;
        }
        else
        {
            if (rightImag < 0.0)
            {
                absImag = -rightImag;
            }
            else
            {
                absImag = rightImag;
            }

            if (rightReal < 0.0)
            {
                absReal = -rightReal;
            }
            else
            {
                absReal = rightReal;
            }
            // The divisor is scaled by its larger-magnitude part so its squared magnitude is never
            // formed. For (4+2i)/(2+0i) the ratio is 0 and the denominator 2, giving (2+1i). A
            // divisor of (0+0i) fails this test, reaches the rightImag == 0 case and gets the
            // NotANumber fill.
            if (absImag < absReal)
            {
                ratioImagByReal = rightImag / rightReal;
                denominator = (rightReal + ratioImagByReal * rightImag);
                // A zero or not-a-number denominator gives the same NotANumber fill as a zero divisor instead of
                // dividing.
                if (!((IsNotANumber(denominator))) && denominator != 0.0)
                {
                    real = (*(double*)value + *(double*)((byte*)value + 8) * ratioImagByReal) / denominator;
                    *(double*)((Byte*)value + 8) = (*(double*)((Byte*)value + 8) - *(double*)value * ratioImagByReal) / denominator;
                    *(double*)value = real;
                }
                else
                {
                    *(double*)value = NotANumber(rightReal);
                    *(double*)((Byte*)value + 8) = *(double*)value;
                }
            }
            else if (rightImag == 0.0)
            {
                *(double*)value = NotANumber(rightReal);
                *(double*)((Byte*)value + 8) = *(double*)value;
            }
            else
            {
                // Used when the imaginary part is at least as large in magnitude. For
                // (1+2i)/(3+4i) the ratio is 0.75 and the denominator 4 + 0.75*3 = 6.25. The real
                // part is (0.75 + 2)/6.25 = 0.44 and the imaginary part (1.5 - 1)/6.25 = 0.08.
                ratioRealByImag = rightReal / rightImag;
                denominator = (rightImag + ratioRealByImag * rightReal);
                if ((!((IsNotANumber(denominator))) && denominator != 0.0))
                {
                    real = (*(double*)value * ratioRealByImag + *(double*)((Byte*)value + 8)) / denominator;
                    *(double*)((Byte*)value + 8) = (*(double*)((Byte*)value + 8) * ratioRealByImag - *(double*)value) / denominator;
                    *(double*)value = real;
                }
                else
                {
                    *(double*)value = NotANumber(rightReal);
                    *(double*)((Byte*)value + 8) = *(double*)value;
                }
            }
        }
    }   
    #endregion

    #region STD I_BASIS
    internal static double RealPartOf(std.Complex* _Left)
    {
        return GetReal((std.ComplexBase*)_Left);
    }

    /// <summary>
    /// Stores the value behind _Right as the real part and returns the stored value. SetImaginary
    /// does the same for the double at 8.
    /// </summary>
    internal static double SetReal(std.ComplexBase* value, double* _Right)
    {
        *(double*)value = *_Right;
        return *(double*)value;
    }

    internal static double SetImaginary(std.ComplexBase* value, double* _Right)
    {
        *(double*)((Byte*)value + 8) = *_Right;
        return *(double*)((Byte*)value + 8);
    }

    internal static double ImaginaryPartOf(std.Complex* _Left)
    {
        return GetImaginary((std.ComplexBase*)_Left);
    }
    #endregion

    #region SYTATOR WM FUNCS
    internal static void ResetColorDisplay(ColorDisplay* display)
    {
    }

    internal static void SetColorCoordinates(ColorDisplay* display, UInt32 x, UInt32 y)
    {
    }

    internal static void ResetColorPoint(ColorDisplay* display)
    {
    }

    internal static void SetColorLabel(ColorDisplay* display, SByte* label)
    {
    }

    internal static void SetColorLevel(ColorDisplay* display, UInt32 level)
    {
    }

    internal static void ComputeChirpSlope()
    {
        // Spreads the rise from ChirpStart to ChirpEnd over 131072 steps.
        ChirpSlope = (ChirpEnd - ChirpStart) / 131072.0;
    }

    internal static void SetColorDepth(ColorDisplay* display, uint depth)
    {
        *(Int32*)((Byte*)display + 0x420) = (int)depth;
    }

    internal static UInt32 MapColorValue(ColorDisplay* display, UInt32 value)
    {
        UInt32 mapped;
        UInt32 result;

        // The display pointer given here lies 2544 bytes into a larger ColorDisplay. The flag byte
        // is read at base + 1060, the same byte SetColorEnabled writes when given the base
        // pointer, and the base pointer is also what goes to ComputeColorValue.
        if (*(Byte*)((Byte*)display - 2544 + 1060) != 0)
        {
            if (value < 0x20)
            {
                // Values below 0x20 give 0x1F copied into bits 6 to 11: 0x1F | 0x7C0 = 0x7DF.
                mapped = 0x1F;
                mapped = mapped | (mapped << 6);
                result = mapped;
            }
            else
            {
                // The value is shifted down by 0x20 before computing, and the top six bits of the
                // 12-bit result are copied into both halves. A computed 0xFC0 gives 0x3F and then
                // 0xFFF.
                mapped = ComputeColorValue((ColorDisplay*)((Byte*)display - 2544), value - 0x20);
                mapped = mapped >> 6;
                mapped = mapped | (mapped << 6);
                result = mapped;
            }
        }
        else
        {
            result = ComputeColorValue((ColorDisplay*)((Byte*)display - 2544), value);
        }
        return result;
    }

    internal static UInt32 ComputeColorValue(ColorDisplay* display, UInt32 value)
    {
        double phase;
        UInt32 result;
        // The mode is the int at 0x418. Modes 1 and 0 (or any other value) scale by the ratio of
        // the ints at 0x42C and 0x430.
        UInt32 mode = (uint)(*(Int32*)((Byte*)display + 0x418));

        switch (mode)
        {
            case 1:
                {
                    // Integer scaling: the uint product wraps past 32 bits, the division
                    // truncates, and a zero int at 0x430 throws DivideByZeroException.
                    value *= (uint)(*(Int32*)((Byte*)display + 0x42c));
                    value /= (uint)(*(Int32*)((Byte*)display + 0x430));

                    result = value;
                }
                break;
            case 2:
                result = (uint)(*(Int32*)((Byte*)display + 0x41C));
                break;
            case 3:
                // Only value 16 gives full scale 0xFFF; every other value gives 0.
                if (value == 0x10)
                {
                    result = 0xFFF;
                }
                else
                {
                    result = 0;
                }
                break;
            case 4:
                uint level;
                // Chirp phase: the instantaneous frequency ChirpStart+value*ChirpSlope is averaged with ChirpStart and
                // multiplied by value. The level 2022.4*(1+sin) stays within 0 to 4044.8.
                phase = ChirpStart + value * ChirpSlope;
                // Mode 4 reads ChirpSlope, so a change to ChirpStart or ChirpEnd reaches it only
                // after ComputeChirpSlope runs. With ChirpStart 1, a slope of 0 and value 4, the
                // phase is (1+1)*4/2 = 4 cycles, sin is about 0, and the level is 2022.
                phase = (phase + ChirpStart) * value / 2;
                level = (uint)(2022.4 * (1 + sin(phase * 2 * 3.1415926)));
                result = level;
                break;
            default:
                // The ratio here is applied in double, so it is not truncated as in mode 1. The
                // output is 2048 * (1 ± 0.9875), from 25.6 to 4070.4, and truncates to 25 through
                // 4070. A ratio of 1/4 with value 1 gives a quarter turn and 4070.
                phase = value;
                phase *= (uint)(*(Int32*)((Byte*)display + 0x42C));
                phase /= (uint)(*(Int32*)((Byte*)display + 0x430));
                phase = phase * 6.2831852;
                result = (uint)(2048 * (1 + sin(phase) * 0.9875));
                break;
        }
        return result;
    }

    internal static byte MapColorCode(ColorDisplay* display, byte code)
    {
        Byte mapped = 0;
        switch (code)
        {
            // Codes 0 to 3 map to 3, 6, 9 and 12; any other code maps to 0.
            case 0:
                mapped = 3;
                break;
            case 1:
                mapped = 6;
                break;
            case 2:
                mapped = 9;
                break;
            case 3:
                mapped = 12;
                break;
        }
        return mapped;
    }

    internal static Byte MapColorIndex(ColorDisplay* display, Byte code)
    {
        Byte index;
        var offset = code;
        // The byte subtraction wraps, so code 0 becomes 253 and falls to the default. Codes 3, 6,
        // 9 and 12 give 0 to 3, which undoes MapColorCode, and any other code gives 2. For
        // example, code 4 maps to 0 and then to 2.
        offset -= 3;

        switch (offset)
        {
            case 0:
                index = 0;
                break;
            case 3:
                index = 1;
                break;
            case 6:
                index = 2;
                break;
            case 9:
                index = 3;
                break;
            default:
                index = 2;
                break;
        }

        return index;
    }

    internal static void ApplyColorSettings(ColorDisplay* display)
    {
        // Load is set on and then off before the settings are sent. These three calls run in this
        // order.
        SetWmLoad(display, true);
        SetWmLoad(display, false);
        SendWmSettings(display);
    }

    internal static void SetColorEnabled(ColorDisplay* display, bool enabled)
    {
        *(bool*)((Byte*)display + 1060) = enabled;
    }

    internal static void my_delay(uint milliseconds)
    {
        uint start = (uint)Environment.TickCount;

        // A value of 0 returns at once without spinning.
        if (0 < milliseconds)
        {
            // The subtraction is done on the raw tick values and then cast to uint, so the elapsed
            // time stays right when TickCount wraps past Int32.MaxValue. This loop spins on the
            // CPU and blocks the calling thread for that many milliseconds.
            while ((uint)(Environment.TickCount - (int)start) < milliseconds)
            {}
        }
    }
    #endregion

    #region Native Dll main
    /// <summary>
    /// Determines if a DllMain reason has been recorded.
    /// </summary>
    internal static Boolean IsDllMainReasonSet()
    {
        int reasonSet;
        // uint.MaxValue means no DllMain reason has been recorded.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            reasonSet = 0;
        }
        else
        {
            reasonSet = 1;
        }
        return reasonSet != 0;
    }

    /// <summary>
    /// Determines if the DllMain reason is process attach.
    /// </summary>
    internal static Boolean IsDllProcessAttach()
    {
        int attach;
        // Reason 1 is the Windows DLL_PROCESS_ATTACH code.
        if (__native_dllmain_reason == 1u)
        {
            attach = 1;
        }
        else
        {
            attach = 0;
        }
        return attach != 0;
    }

    /// <summary>
    /// Determines if the DllMain reason is process detach.
    /// </summary>
    internal static Boolean IsDllProcessDetach()
    {
        int detach;
        // Reason 0 is the Windows DLL_PROCESS_DETACH code.
        if (__native_dllmain_reason == 0u)
        {
            detach = 1;
        }
        else
        {
            detach = 0;
        }
        return detach != 0;
    }

    /// <summary>
    /// Determine if the vcclrit call has been made.
    /// </summary>
    internal static Boolean IsVcclrItReasonSet()
    {
        int reasonSet;
        // uint.MaxValue again means unset.
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            reasonSet = 0;
        }
        else
        {
            reasonSet = 1;
        }
        return reasonSet != 0;
    }

    /// <summary>
    /// Returns true when no DllMain reason is recorded, when any vcclrit reason is recorded, or
    /// when the DllMain reason is neither attach (1) nor detach (0). Reason unset gives true.
    /// Reason 1 with vcclrit unset gives false. Reason 2 gives true.
    /// </summary>
    internal static Boolean IsRuntimeShutdownPending()
    {
        Int32 dllMainReasonSet;
        Int32 vcclrItReasonSet;
        Int32 otherReason;

        if (__native_dllmain_reason == uint.MaxValue)
        {
            dllMainReasonSet = 0;
        }
        else
        {
            dllMainReasonSet = 1;
        }
        if (dllMainReasonSet == 0)
        {
            return true;
        }

        if (__native_vcclrit_reason == uint.MaxValue)
        {
            vcclrItReasonSet = 0;
        }
        else
        {
            vcclrItReasonSet = 1;
        }
        if (vcclrItReasonSet != 0)
        {
            return true;
        }

        if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
        {
            otherReason = 1;
        }
        else
        {
            otherReason = 0;
        }
        return otherReason != 0;
    }
    #endregion

    #region e funcs
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        // Both exceptions are kept in the thrown exception, and this method never returns
        // normally.
        throw new e.ModuleLoadExceptionHandlerException
            ("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            innerException,
            nestedException);
    }

    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new e.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadErrorWithInner(string errorMessage, Exception innerException)
    {
        throw new e.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializeHandler(EventHandler handler)
    {
        // The handler is added to ModuleUninitializer in the same way OnUnloadRegistrationFailure
        // adds OnUninitializeEvent.
        e.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    #endregion

    #region StartupHelpers
    [System.Security.SecuritySafeCritical]
    internal static Guid ToSystemGuid(_GUID* guid)
    {
        // Data1 is the 32-bit value at 0, Data2 and Data3 are the 16-bit values at 4 and 6, and
        // the eight Data4 bytes run from 8 to 15. Multi-byte fields are read in the machine's byte
        // order.
        return new Guid((UInt32)(*(Int32*)guid), *(UInt16*)((Byte*)guid + 0x4), *(UInt16*)((Byte*)guid + 0x6), *(Byte*)((Byte*)guid + 0x8), *(Byte*)((Byte*)guid + 0x9), *(Byte*)((Byte*)guid + 0xA), *(Byte*)((Byte*)guid + 0xB), *(Byte*)((Byte*)guid + 0xC), *(Byte*)((Byte*)guid + 0xD), *(Byte*)((Byte*)guid + 0xE), *(Byte*)((Byte*)guid + 0xF));
    }

    [System.Security.SecuritySafeCritical]
    internal static int KeepAliveAndReturnZero(void* cookie)
    {
        System.GC.KeepAlive(Int32.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static Boolean IsStartupPending()
    {
        Int32 result;
        // Startup counts as pending in two cases: HasManagedStartup holds and ManagedStartupDone is
        // still false, or HasNativeStartup holds, NativeStartupDone is false and the native startup
        // state is still its default value.
        if ((HasManagedStartup() && !ManagedStartupDone) || (HasNativeStartup() && !NativeStartupDone && __native_startup_state == default(__enative_startup_state)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    internal static Boolean GetInitFlag()
    {
        return InitFlag;
    }
    #endregion

    #region Progress
    internal static void ResetExitCounter()
    {
        // While ExitCounter is 0, OnUninitializeEvent does nothing.
        ExitCounter = 0;
    }

    internal static void ResetExitStarted()
    {
        // Setting ExitStarted back to 0 lets the next OnUninitializeEvent win the swap and run the
        // exit work again.
        ExitStarted = 0;
    }

    internal static void ClearEhoFlag()
    {
        eho = false;
    }

    internal static void ResetProgressStateW()
    {
        // Each of these resets puts one state field back to the default value of e.Progress.State.
        ehw = default(e.Progress.State);
    }

    internal static void ResetProgressStateR()
    {
        ehr = default(e.Progress.State);
    }

    internal static void ResetProgressStateZ()
    {
        ehz = default(e.Progress.State);
    }

    internal static void ResetProgressStateM()
    {
        ehm = default(e.Progress.State);
    }

    [System.Security.SecurityCritical]
    internal static void OnDefaultAppDomainFailure(e.LanguageSupport* langSupport)
    {
        // The handle is given its failure message before NotifyLoadFailure runs.
        SetHandleTarget((HandleSlot*)langSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        NotifyLoadFailure();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void OnUnloadRegistrationFailure(e.LanguageSupport* langSupport)
    {
        // The handle is given its failure message before OnUninitializeEvent is registered with
        // ModuleUninitializer.
        SetHandleTarget((HandleSlot*)langSupport, "The C++ module failed to load during registration for the unload events.\n");
        EventHandler handler = new EventHandler(OnUninitializeEvent);
        e.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [System.Security.SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [System.Security.SecurityCritical]
    internal static int RunExitCallbacks(void* cookie)
    {
        // The exit callback runs before the flags are cleared. _cexit and the reset of the startup
        // state happen only when NativeExitPending is set, and NativeExitPending is cleared afterwards
        // so this part runs once.
        _exit_callback();
        // ManagedStartupDone is cleared every time, so IsStartupPending reports pending again
        // while HasManagedStartup holds.
        ManagedStartupDone = false;
        
        if (NativeExitPending)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            NativeExitPending = false;
        }
        // NativeStartupDone is cleared whether or not the _cexit branch ran.
        NativeStartupDone = false;
        return 0;
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Security.SecurityCritical]
    internal static void OnUninitializeEvent(Object source, EventArgs arguments)
    {
        // Nothing is done unless ExitCounter is nonzero, so after ResetExitCounter this handler does
        // nothing.
        if (ExitCounter != 0)
        {
            Boolean lastLoad;
            // Only the first caller to swap ExitStarted from 0 to 1 runs the exit work; later or
            // concurrent uninitialize events see 1 and do nothing, so the callback never runs
            // twice.
            if (Interlocked.Exchange(ref ExitStarted, 1) == 0)
            {
                // The decrement happens before the app exit callback so the count is settled
                // first; TearDownModule runs only for the caller that brought ModuleLoadCount down to zero.
                lastLoad = Interlocked.Decrement(ref ModuleLoadCount) == 0;

                // The app exit callback runs once for each winning swap, whether or not this was
                // the last load. With ModuleLoadCount 2 the decrement leaves 1 and no teardown
                // happens, while a count of 1 drops to 0 and TearDownModule follows.
                _app_exit_callback();

                if (lastLoad)
                {
                    TearDownModule();
                }
            }
        }
    }
    #endregion
}
