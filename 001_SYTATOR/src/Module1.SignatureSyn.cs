/*
 * Converts a SIGNATURE record between a spread-out form, in which each field has its own byte in
 * offsets 0 to 35, and packed forms: 32-bit words at offsets 36, 40, 44 and 48, an 8-byte block
 * and a tail block. DeviceTypeId, and for some types DeviceRevision, decide which bits of the
 * packed forms carry extra fields. UnpackSignature and PackSignature move the same fields in
 * opposite directions, as do each Load/Save pair. The remaining helpers work on raw offsets into
 * SIGNATURE_MANAGER, SynContext and uPage_Manager. The SynContext helpers load a value and then
 * pulse the latch and clock lines. The page helpers find the current page as a base pointer plus
 * the current index times a fixed stride.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Windows.Forms;
using TALRELIO;
using TALRELIO.SYN;
using RALSANIX_USB;

internal partial class Module1
{
    internal unsafe static void UnpackSignature(SIGNATURE* sig)
    {
        byte* raw = (byte*)sig;
        // The word at offset 36 holds bits 0-1 for byte 19, bit 2 for byte 18, bits 3-10 for byte
        // 17, bits 11-18 for byte 16 and the rest for the short at 14. For example, 2053
        // (2048+4+1) gives byte19=1, byte18=1, byte17=0, byte16=1 and short 0.
        uint bits = (uint)*(int*)(raw + 36);
        raw[19] = (byte)(bits & 3U);
        bits >>= 2;
        if ((bits & 1U) != 0)
        {
            raw[18] = 1;
        }
        else
        {
            raw[18] = 0;
        }
        bits >>= 1;
        raw[17] = (byte)(bits & 255U);
        bits >>= 8;
        raw[16] = (byte)(bits & 255U);
        // After 19 bits have been shifted out, 13 bits remain for the short at offset 14.
        // PackSignature masks that short with 8191 to match.
        bits >>= 8;
        *(short*)(raw + 14) = (short)bits;

        // In the flag word at offset 40, bits 0-2 each set two bytes (0 and 5, 1 and 6, 2 and 7).
        // Bit 3 sets byte 3, bit 4 sets byte 4, bits 5-10 go to byte 20 and bits 11-15 go to bytes
        // 8-12.
        bits = (uint)*(int*)(raw + 40);
        raw[3] = 0;
        raw[2] = 0;
        raw[1] = 0;
        raw[0] = 0;
        // Bytes 5-12 are cleared first because only flag bits 0-2 write bytes 5-7 below. A stale 1
        // there would otherwise survive a cleared flag.
        for (int index = 0; index < 8; index++)
        {
            raw[5 + index] = 0;
        }

        if ((bits & 1U) != 0)
        {
            raw[0] = 1;
            raw[5] = 1;
        }
        if ((bits & 2U) != 0)
        {
            raw[1] = 1;
            raw[6] = 1;
        }
        if ((bits & 4U) != 0)
        {
            raw[2] = 1;
            raw[7] = 1;
        }
        if ((bits & 8U) != 0)
        {
            raw[3] = 1;
        }
        if ((bits & 16U) != 0)
        {
            raw[4] = 1;
        }
        else
        {
            raw[4] = 0;
        }
        // Six bits give 0..63. For example, a flag word of 992 gives 992 >> 5 = 31.
        raw[20] = (byte)(bits >> 5 & 63U);

        *(bool*)(raw + 8) = (bits & 2048U) != 0;
        *(bool*)(raw + 9) = (bits & 4096U) != 0;
        *(bool*)(raw + 10) = (bits & 8192U) != 0;
        *(bool*)(raw + 11) = (bits & 16384U) != 0;
        *(bool*)(raw + 12) = (bits & 32768U) != 0;

        uint trim = (uint)*(int*)(raw + 44);
        // Only the listed device types decode bits 16-30 of the flag word or the word at offset
        // 44. For any other type, bytes 21-28 keep whatever they held.
        switch (DeviceTypeId)
        {
            case 5632U:
                raw[28] = (byte)((bits & 196608U) >> 16);
                break;
            case 6144U:
            case 6400U:
                *(bool*)(raw + 22) = (bits & 262144U) != 0;
                // Mask 33030144 covers bits 19-24, and 2113929216 covers bits 25-30, so each
                // result is a 6-bit value.
                raw[24] = (byte)((bits & 33030144U) >> 19);
                raw[25] = (byte)((bits & 2113929216U) >> 25);
                // The low two bytes of the word at 44 are decoded only on revision 2 or later, or
                // on type 6400. Otherwise bytes 26 and 27 are left as they were.
                if (DeviceRevision >= 2U || DeviceTypeId == 6400U)
                {
                    raw[26] = (byte)(trim & 255U);
                    raw[27] = (byte)(trim >> 8 & 255U);
                }
                byte level = (byte)(trim >> 16 & 255U);
                // A nonzero byte 2 of the word at 44 is used as is. Zero means it is absent, and
                // the 2-bit value in flag bits 16-17 is repeated into all four bit pairs instead.
                // For example, 2 becomes 2|8|32|128 = 170.
                if (level != 0)
                {
                    raw[23] = level;
                }
                else
                {
                    level = (byte)((bits & 196608U) >> 16);
                    raw[23] = (byte)(level | level << 2 | level << 4 | level << 6);
                }
                break;
            // Type 6656 decodes every extra field unconditionally, including the 2-bit value into
            // byte 28 and the third byte of the word at 44 into byte 23 even when that byte is
            // zero.
            case 6656U:
                raw[28] = (byte)((bits & 196608U) >> 16);
                *(bool*)(raw + 22) = (bits & 262144U) != 0;
                raw[24] = (byte)((bits & 33030144U) >> 19);
                raw[25] = (byte)((bits & 2113929216U) >> 25);
                raw[26] = (byte)(trim & 255U);
                raw[27] = (byte)(trim >> 8 & 255U);
                raw[23] = (byte)(trim >> 16 & 255U);
                break;
            case 13057U:
            case 20481U:
                raw[21] = (byte)((bits & 196608U) >> 16);
                break;
            case 14592U:
                raw[26] = (byte)(trim & 255U);
                raw[27] = (byte)(trim >> 8 & 255U);
                break;
        }

        // Each byte of the word at 48 is sign and magnitude: bits 0-6 hold the size and bit 7 the
        // sign. For example, 133 (128+5) becomes -5 in the signed bytes at offsets 29-32.
        uint offsets = (uint)*(int*)(raw + 48);
        sbyte* trims = (sbyte*)(raw + 29);
        for (int index = 0; index < 4; index++)
        {
            uint part = offsets >> (index * 8);
            trims[index] = (sbyte)(part & 127U);
            if ((part & 128U) != 0)
            {
                trims[index] = (sbyte)(-trims[index]);
            }
        }
    }

    internal unsafe static void PackSignature(SIGNATURE* sig)
    {
        byte* raw = (byte*)sig;
        // Rebuilds the word at 36 with the same layout UnpackSignature reads. The short is masked
        // to 13 bits so it cannot spill past bit 31.
        int* word = (int*)(raw + 36);
        *word = 0;
        *word |= (*(ushort*)(raw + 14) & 8191) << 19;
        *word |= raw[16] << 11;
        *word |= raw[17] << 3;
        if (raw[18] != 0)
        {
            *word |= 4;
        }
        *word |= raw[19] & 3;

        int* flags = (int*)(raw + 40);
        *flags = 0;
        // Either byte of a shared pair sets the bit. Packing followed by unpacking therefore sets
        // both bytes, even if only one was set before.
        if (raw[0] != 0 || raw[5] != 0)
        {
            *flags |= 1;
        }
        if (raw[1] != 0 || raw[6] != 0)
        {
            *flags |= 2;
        }
        if (raw[2] != 0 || raw[7] != 0)
        {
            *flags |= 4;
        }
        if (raw[3] != 0)
        {
            *flags |= 8;
        }
        if (raw[4] != 0)
        {
            *flags |= 16;
        }
        *flags |= (raw[20] & 63) << 5;
        if (raw[8] != 0)
        {
            *flags |= 2048;
        }
        if (raw[9] != 0)
        {
            *flags |= 4096;
        }
        if (raw[10] != 0)
        {
            *flags |= 8192;
        }
        if (raw[11] != 0)
        {
            *flags |= 16384;
        }
        if (raw[12] != 0)
        {
            *flags |= 32768;
        }

        // Zeroes the eight ints at offsets 44-75. This includes the word at 48, which is rebuilt
        // at the end, so fields of unlisted device types pack as zero.
        int* extra = (int*)(raw + 44);
        for (int index = 0; index < 8; index++)
        {
            extra[index] = 0;
        }

        int bit;
        switch (DeviceTypeId)
        {
            case 5632U:
                *flags |= (raw[28] & 3) << 16;
                break;
            case 6144U:
            case 6400U:
                bit = raw[22] != 0 ? 1 : 0;
                *flags |= bit << 18;
                *flags |= (raw[24] & 63) << 19;
                *flags |= (raw[25] & 63) << 25;
                if (DeviceRevision >= 2U || DeviceTypeId == 6400U)
                {
                    // Besides the revision rule, the low 16 bits are written only when the int at
                    // offset 76 is nonzero. Byte 23 still goes to bits 16-23 either way.
                    if (*(int*)(raw + 76) != 0)
                    {
                        extra[0] = raw[26] & 255;
                        extra[0] |= (raw[27] & 255) << 8;
                    }
                }
                extra[0] |= raw[23] << 16;
                break;
            case 6656U:
                *flags |= (raw[28] & 3) << 16;
                bit = raw[22] != 0 ? 1 : 0;
                *flags |= bit << 18;
                *flags |= (raw[24] & 63) << 19;
                *flags |= (raw[25] & 63) << 25;
                extra[0] = raw[26] & 255;
                extra[0] |= (raw[27] & 255) << 8;
                extra[0] |= raw[23] << 16;
                break;
            case 13057U:
            case 20481U:
                *flags |= (raw[21] & 3) << 16;
                break;
            case 14592U:
                extra[0] = raw[26] & 255;
                extra[0] |= (raw[27] & 255) << 8;
                break;
        }

        // Encodes each signed byte as magnitude plus a sign bit, so -5 gives 5|128 = 133. For -128
        // the magnitude 128 itself lands on the sign bit, and that byte unpacks to 0.
        int* offsets = (int*)(raw + 48);
        *offsets = 0;
        sbyte* trims = (sbyte*)(raw + 29);
        for (int index = 0; index < 4; index++)
        {
            int shift = index * 8;
            if (trims[index] >= 0)
            {
                *offsets |= trims[index] << shift;
            }
            else
            {
                *offsets |= -trims[index] << shift;
                *offsets |= 128 << shift;
            }
        }
    }

    /// <summary>
    /// Reads the 8-byte block. Byte 2 packs bits 0-1 into byte 19 and bit 2 into 18; bit 3 goes to
    /// byte 4 and bit 4 to byte 3. Bits 5-6 hold a device-dependent 2-bit value and bit 7 flag 22.
    /// Bytes 5 and 6 hold two 6-bit values. The short at 14 and bytes 0-2 are not set here.
    /// </summary>
    internal unsafe static void LoadSignatureBytes(SIGNATURE* sig, byte* bytes)
    {
        byte* raw = (byte*)sig;
        raw[16] = bytes[0];
        raw[17] = bytes[1];
        byte bits = bytes[2];
        raw[19] = (byte)(bits & 3);
        *(bool*)(raw + 18) = (bits & 4) != 0;
        *(bool*)(raw + 4) = (bits & 8) != 0;
        *(bool*)(raw + 3) = (bits & 16) != 0;
        raw[20] = bytes[3];
        bits = bytes[4];
        // Each bit of block byte 4 sets one of bytes 5-12, with bit 0 going to byte 5.
        for (int index = 0; index < 8; index++)
        {
            *(bool*)(raw + 5 + index) = (bits & 1 << index) != 0;
        }

        switch (DeviceTypeId)
        {
            case 5632U:
                raw[28] = (byte)((bytes[2] & 96) >> 5);
                break;
            case 6144U:
            case 6400U:
                // As in UnpackSignature's fallback, the 2-bit value is repeated into four pairs,
                // so 1 becomes 1|4|16|64 = 85.
                byte level = (byte)((bytes[2] & 96) >> 5);
                raw[23] = (byte)(level | level << 2 | level << 4 | level << 6);
                *(bool*)(raw + 22) = (bytes[2] & 128) != 0;
                raw[24] = (byte)(bytes[5] & 63);
                raw[25] = (byte)(bytes[6] & 63);
                break;
            case 6656U:
                raw[28] = (byte)((bytes[2] & 96) >> 5);
                *(bool*)(raw + 22) = (bytes[2] & 128) != 0;
                raw[24] = (byte)(bytes[5] & 63);
                raw[25] = (byte)(bytes[6] & 63);
                break;
            case 13057U:
            case 20481U:
                raw[21] = (byte)((bytes[2] & 96) >> 5);
                break;
        }
    }

    internal unsafe static void LoadSignatureTail(SIGNATURE* signature, byte* bytes)
    {
        byte* raw = (byte*)signature;
        raw[26] = bytes[0];
        raw[27] = bytes[1];
        // A zero byte 2 leaves byte 23 unchanged. When both loaders run, calling this one after
        // LoadSignatureBytes lets a nonzero tail byte override the repeated value.
        if (bytes[2] != 0)
        {
            raw[23] = bytes[2];
        }

        sbyte* trims = (sbyte*)(raw + 29);
        for (int index = 0; index < 4; index++)
        {
            // Same sign-and-magnitude decoding as UnpackSignature uses for the word at offset 48.
            trims[index] = (sbyte)(bytes[3 + index] & 127);
            if ((bytes[3 + index] & 128) != 0)
            {
                trims[index] = (sbyte)(-trims[index]);
            }
        }
    }

    internal unsafe static void SaveSignatureBytes(SIGNATURE* sig, byte* bytes)
    {
        byte* raw = (byte*)sig;
        bytes[0] = raw[16];
        bytes[1] = raw[17];
        // Writes the layout LoadSignatureBytes reads, including the swapped positions of bytes 4
        // and 3 in bits 3 and 4.
        bytes[2] = (byte)(raw[19] & 3);
        if (raw[18] != 0)
        {
            bytes[2] |= 4;
        }
        if (raw[4] != 0)
        {
            bytes[2] |= 8;
        }
        if (raw[3] != 0)
        {
            bytes[2] |= 16;
        }
        bytes[3] = raw[20];
        bytes[4] = 0;
        for (int index = 0; index < 8; index++)
        {
            if (raw[5 + index] != 0)
            {
                bytes[4] |= (byte)(1 << index);
            }
        }

        // Types 6144 and 6400 put nothing in bits 5-6 of block byte 2. Their byte 23 is saved only
        // by SaveSignatureTail.
        switch (DeviceTypeId)
        {
            case 5632U:
                bytes[2] |= (byte)((raw[28] & 3) << 5);
                // Falls through to zero block bytes 5 and 6, which this type does not use.
                goto default;
            case 6144U:
            case 6400U:
                if (raw[22] != 0)
                {
                    bytes[2] |= 128;
                }
                bytes[5] = (byte)(raw[24] & 63);
                bytes[6] = (byte)(raw[25] & 63);
                break;
            case 6656U:
                bytes[2] |= (byte)((raw[28] & 3) << 5);
                if (raw[22] != 0)
                {
                    bytes[2] |= 128;
                }
                bytes[5] = (byte)(raw[24] & 63);
                bytes[6] = (byte)(raw[25] & 63);
                break;
            case 13057U:
            case 20481U:
                bytes[2] |= (byte)((raw[21] & 3) << 5);
                goto default;
            // Types with nothing for bytes 5 and 6 get zeros there so the block is fully written.
            default:
                bytes[6] = 0;
                bytes[5] = 0;
                break;
        }
        // Block byte 7 is always written as zero.
        bytes[7] = 0;
    }

    internal unsafe static void SaveSignatureTail(SIGNATURE* signature, byte* bytes)
    {
        // Clears 32 bytes first, so the buffer must hold at least 32. Bytes 7-31 stay zero.
        for (int index = 0; index < 32; index++)
        {
            bytes[index] = 0;
        }

        byte* raw = (byte*)signature;
        bytes[0] = raw[26];
        bytes[1] = raw[27];
        bytes[2] = raw[23];

        sbyte* trims = (sbyte*)(raw + 29);
        for (int index = 0; index < 4; index++)
        {
            if (trims[index] >= 0)
            {
                bytes[3 + index] |= (byte)(trims[index] & 127);
            }
            else
            {
                // A negative value is saved as its 7-bit size plus bit 7. Values below -127 lose
                // their high bit to the mask.
                bytes[3 + index] |= (byte)(-trims[index] & 127);
                bytes[3 + index] |= 128;
            }
        }
    }

    internal unsafe static void ReleaseSignatureManager(SIGNATURE_MANAGER* signatureManager)
    {
        byte* raw = (byte*)signatureManager;
        // The signature pointer is kept as a 32-bit int at offset 240 and deleted only when
        // nonzero.
        SIGNATURE* signature = (SIGNATURE*)(*(int*)(raw + 240));
        if (signature != null)
        {
            DeleteSignature(signature, 3U);
        }
        *(int*)(raw + 240) = 0;
        *(int*)(raw + 404) = 0;
        raw[28] = 0;
    }

    /// <summary>
    /// Writes the same byte at offset 28 that ReleaseSignatureManager clears.
    /// </summary>
    internal unsafe static void SetSignatureFlag(SIGNATURE_MANAGER* signatureManager, bool value)
    {
        *(bool*)((byte*)signatureManager + 28) = value;
    }

    internal unsafe static void SetSynText(SynContext* syn, sbyte* text)
    {
    }

    internal unsafe static void ResetSynClr(SynClrContext* clr)
    {
        // Drives the latch line low through the SynContext view of the same pointer.
        SetSynLatch((SynContext*)clr, false);
    }

    internal unsafe static void SetSynValue(SynContext* syn, uint mask)
    {
    }

    internal unsafe static void SetSynRange(SynContext* syn, uint maska, uint maskb)
    {
    }

    internal unsafe static void SetSynPair(SynContext* syn, uint maska, uint maskb)
    {
    }

    internal unsafe static void ClearSynState(SynContext* syn)
    {
    }

    internal unsafe static void ResetSynState(SynContext* syn)
    {
    }

    internal unsafe static void FlushSyn(SynContext* syn)
    {
    }

    internal unsafe static uint GetSynValue(SynContext* syn, uint mask)
    {
        return 0U;
    }

    internal unsafe static void RefreshSyn(SynContext* syn)
    {
        // Saves the four words at offsets 20-32 and flushes an all-zero state. It then restores
        // the saved words and flushes again, so the target sees a zero state before the real one.
        byte* raw = (byte*)syn;
        uint sda = (uint)*(int*)(raw + 20);
        uint sdb = (uint)*(int*)(raw + 24);
        uint sdc = (uint)*(int*)(raw + 28);
        uint sdd = (uint)*(int*)(raw + 32);
        *(int*)(raw + 20) = 0;
        *(int*)(raw + 24) = 0;
        *(int*)(raw + 28) = 0;
        *(int*)(raw + 32) = 0;
        FlushSynAll(syn);
        *(int*)(raw + 20) = (int)sda;
        *(int*)(raw + 24) = (int)sdb;
        *(int*)(raw + 28) = (int)sdc;
        *(int*)(raw + 32) = (int)sdd;
        FlushSynAll(syn);
    }

    internal unsafe static void UpdateSynValue(SynContext* syn, uint mask)
    {
        // Loads the value and then latches and clocks it out through FlushSynAll.
        LoadSynValue(syn, mask);
        FlushSynAll(syn);
    }

    internal unsafe static void FlushSynAll(SynContext* syn)
    {
        // Pulses the latch high then low, then gives one clock pulse. Callers rely on this order
        // after loading a value.
        SetSynLatch(syn, true);
        SetSynLatch(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
    }

    internal unsafe static void SetSynOffset(SynContext* syn, uint mask)
    {
        LoadSynOffset(syn, mask);
        FlushSynAll(syn);
    }

    internal unsafe static void ApplySynA(SynContext* syn, uint mask)
    {
        // Unlike FlushSynAll, gives five clock pulses and no latch pulse after loading.
        LoadSynA(syn, mask);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
    }

    internal unsafe static void ApplySynB(SynContext* syn, uint mask)
    {
        // Same five-pulse sequence as ApplySynA, after loading through LoadSynB.
        LoadSynB(syn, mask);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
        SetSynClock(syn, true);
        SetSynClock(syn, false);
    }

    internal unsafe static void ReleaseUserPage(User_Page* userPage)
    {
        ReleaseUserPageData(userPage);
        // The control block sits inside the page at offset 192, so it is released after the page
        // data.
        ReleaseUidc((UsbControlBlock*)((byte*)userPage + 192));
    }

    /// <summary>
    /// Copies the page count at offset 588 into the short at 4 and resets the short at 6. The
    /// current page index at 596 is reset to 0.
    /// </summary>
    internal unsafe static void InitPageManager(uPage_Manager* upageManager)
    {
        *(short*)((byte*)upageManager + 4) = (short)*(int*)((byte*)upageManager + 588);
        *(short*)((byte*)upageManager + 6) = 0;
        *(short*)((byte*)upageManager + 596) = 0;
    }

    internal unsafe static uint GetPageWidth(uPage_Manager* upageManager)
    {
        return *(uint*)((byte*)upageManager + 568);
    }

    internal unsafe static void SetPageWidth(uPage_Manager* upageManager, uint width)
    {
        *(uint*)((byte*)upageManager + 568) = width;
    }

    /// <summary>
    /// pageCount must be nonzero, or the width division fails. The per-page size is width / pageCount -
    /// 16; for example, width 4096 with 4 pages gives 1008. A width smaller than 16 × pageCount wraps
    /// to a large unsigned value.
    /// </summary>
    internal unsafe static void SetPageCount(uPage_Manager* upageManager, uint pageCount)
    {
        *(uint*)((byte*)upageManager + 588) = pageCount;
        *(short*)((byte*)upageManager + 4) = (short)pageCount;
        *(uint*)((byte*)upageManager + 572) = *(uint*)((byte*)upageManager + 568) / pageCount - 16;
        // The last page index is count minus one: 4 pages give 3.
        SetLastPageIndex(upageManager, (int)pageCount - 1);
    }

    internal unsafe static uint GetPageCount(uPage_Manager* upageManager)
    {
        return *(uint*)((byte*)upageManager + 588);
    }

    internal unsafe static short GetShortPageCount(uPage_Manager* upageManager)
    {
        return *(short*)((byte*)upageManager + 4);
    }

    internal unsafe static void ReleaseCurrentPage(uPage_Manager* upageManager)
    {
        // The current page lies at the base pointer at offset 12 plus the index at 596 times 548.
        // Index 2 gives base + 1096.
        int page = *(int*)((byte*)upageManager + 12) + *(short*)((byte*)upageManager + 596) * 548;
        ResetUserPageState((User_Page*)page);
    }

    internal unsafe static void LoadCurrentWaveform(uPage_Manager* upageManager, WaveformRecord* waveform)
    {
        // Waveform records use a stride of 156, so index 2 is base + 312 from the pointer at
        // offset 564.
        int record = *(int*)((byte*)upageManager + 564) + *(short*)((byte*)upageManager + 596) * 156;
        CopyWaveform((WaveformRecord*)record, waveform);
    }

    internal unsafe static void StoreCurrentWaveform(uPage_Manager* upageManager, WaveformRecord* waveform)
    {
        // Passes the same two pointers as LoadCurrentWaveform, in the opposite order.
        CopyWaveform(waveform, (WaveformRecord*)(*(int*)((byte*)upageManager + 564) + *(short*)((byte*)upageManager + 596) * 156));
    }

    internal unsafe static void SetCurrentPageValue(uPage_Manager* upageManager, short value)
    {
        *(short*)((byte*)upageManager + 576) = value;
        // The value is stored in the manager at offset 576 and also given to the current page.
        int page = *(int*)((byte*)upageManager + 12) + *(short*)((byte*)upageManager + 596) * 548;
        SetUserPageNumber((User_Page*)page, value);
    }

    internal unsafe static void QueryCurrentPage(uPage_Manager* upageManager, uint size)
    {
        int page = *(int*)((byte*)upageManager + 12) + *(short*)((byte*)upageManager + 596) * 548;
        // The field at offset 600 is passed by address, so QueryUserPage can write into the
        // manager.
        uint* room = (uint*)((byte*)upageManager + 600);
        QueryUserPage((User_Page*)page, size, room);
    }

    internal unsafe static void ClearCurrentPage(uPage_Manager* upageManager)
    {
        int page = *(int*)((byte*)upageManager + 12) + *(short*)((byte*)upageManager + 596) * 548;
        // Makes the same call as ReleaseCurrentPage on the same page.
        ResetUserPageState((User_Page*)page);
    }

    internal unsafe static void SetCurrentPageFlag(uPage_Manager* upageManager, bool enabled)
    {
        int page = *(int*)((byte*)upageManager + 12) + *(short*)((byte*)upageManager + 596) * 548;
        SetUserPageFlag((User_Page*)page, enabled);
    }

    internal unsafe static void ApplyPageBounds(uPage_Manager* upageManager)
    {
        // The first and last bounds kept at offsets 604 and 608 are passed to SetPageBounds.
        uint first = *(uint*)((byte*)upageManager + 604);
        uint last = *(uint*)((byte*)upageManager + 608);
        SetPageBounds(upageManager, first, last);
    }
}
