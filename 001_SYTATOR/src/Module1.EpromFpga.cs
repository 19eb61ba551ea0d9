/*
 * Reads and writes fields of native module records at fixed byte offsets, and drives FPGA
 * registers through ReadFpgaRegister, WriteFpgaRegister and their banked, indirect and read-back
 * variants. The EPROM helpers keep four owned strings at offsets 8 to 20, numeric fields from 24
 * to 48, and heap pointers at 52, 56 and 64 that ReleaseEpromResources frees. The FPGA helpers do
 * read-modify-write on single bits or fields, so bits outside the target keep the value just read.
 * The toggle helpers only act while the byte at offset 400 is nonzero. The SRAM port helpers need
 * InitializeSramPort before FreeSramBuffer, which releases the buffer and zeroes every field.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// True when bit 2 (mask 4) of the ReadModuleFlags result is set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFlag4(TALRELIO.Module* module)
    {
        return (ReadModuleFlags(module) & 4u) != 0;
    }
    internal static unsafe void ClearPrimaryString(TALRELIO.ModuleStrings* strings)
    {
        // Passes the address of the string slot at offset 8, not the string it holds.
        string_delete(&(((sbyte**)((nint)(strings)+8))[0]));
    }
    internal static unsafe void SetPrimaryString(TALRELIO.ModuleStrings* strings, sbyte* text)
    {
        // Releases the string already held at offset 8 before strasgn stores the new one in the
        // same slot; without this step the old string would not be released here.
        string_delete(&(((sbyte**)((nint)(strings)+8))[0]));
        strasgn(&(((sbyte**)((nint)(strings)+8))[0]), text);
    }
    /// <summary>
    /// Zeroes the int at offset 8 of the USB record and touches nothing else.
    /// </summary>
    internal static unsafe void ResetUsbHandle(TALRELIO.Module_FPGA_USB* usb)
    {
        *(int*)((nint)(usb)+8) = 0;
    }
    internal static unsafe void ReleaseEpromResources(TALRELIO.Module_EPROM* eprom)
    {
        // These are the four string slots that SetPrimaryText, SetSecondaryText, SetTertiaryText
        // and SetQuaternaryText fill.
        string_delete(&(((sbyte**)((nint)(eprom)+8))[0]));
        string_delete(&(((sbyte**)((nint)(eprom)+12))[0]));
        string_delete(&(((sbyte**)((nint)(eprom)+16))[0]));
        string_delete(&(((sbyte**)((nint)(eprom)+20))[0]));
        // The pointers at 52, 56 and 64 are kept as 32-bit ints, and a nonzero value means a
        // buffer is held. Each is zeroed after delete, so a second call skips the delete. The
        // status at 60 and the flag at 68 are left unchanged.
        if (*(int*)((nint)(eprom)+52) != 0)
        {
            delete((void*)(*(int*)((nint)(eprom)+52)));
            *(int*)((nint)(eprom)+52) = 0;
        }
        
        if (*(int*)((nint)(eprom)+56) != 0)
        {
            delete((void*)(*(int*)((nint)(eprom)+56)));
            *(int*)((nint)(eprom)+56) = 0;
        }
        
        if (*(int*)((nint)(eprom)+64) != 0)
        {
            delete((void*)(*(int*)((nint)(eprom)+64)));
        }
        *(int*)((nint)(eprom)+64) = 0;
    }
    internal static unsafe void SetEpromFlag(TALRELIO.Module_EPROM* eprom, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        *(bool*)((nint)(eprom)+68) = flag;
    }
    /// <summary>
    /// Maps each byte one to one in place: 255 becomes 0, 245..254 go up by one to 246..255,
    /// 32..244 go down by 31 to 1..213, and 0..31 go up by 214 to 214..245. For example 'A' (65)
    /// becomes 34 and 10 becomes 224. The eprom record is not read.
    /// </summary>
    internal static unsafe void EncodeBuffer(TALRELIO.Module_EPROM* eprom, byte* buffer, byte length)
    {
        short i;
        // The short counter covers the byte length 0..255, and a length of 0 leaves the buffer
        // untouched.
        for (i = 0;(i < length);i = ((short)(i+1)))
        {
            if (((*(byte*)((nint)(buffer)+i) == 255)))
            {
                *(sbyte*)((nint)(buffer)+i) = 0;
            }
            else if ((*(byte*)((nint)(buffer)+i) >= 245))
            {
                *(sbyte*)((nint)(buffer)+i) = (sbyte)(((sbyte)(*(byte*)((nint)(buffer)+i))+1));
            }
            else if ((*(byte*)((nint)(buffer)+i) >= 32))
            {
                *(sbyte*)((nint)(buffer)+i) = (sbyte)(((sbyte)(*(byte*)((nint)(buffer)+i))-31));
            }
            else
            {
                *(sbyte*)((nint)(buffer)+i) = (sbyte)(((sbyte)(*(byte*)((nint)(buffer)+i))+214));
            }
        }
    }
    /// <summary>
    /// Exact inverse of EncodeBuffer, with one branch for each encoded range: 0 becomes 255,
    /// 246..255 go down by one, 214..245 go down by 214 to 0..31, and 1..213 go up by 31 to
    /// 32..244. For example 34 decodes to 65 and 224 decodes to 10.
    /// </summary>
    internal static unsafe void DecodeBuffer(TALRELIO.Module_EPROM* eprom, byte* buffer, byte length)
    {
        short i;
        for (i = 0;(i < length);i = ((short)(i+1)))
        {
            // The sbyte arithmetic wraps modulo 256, so the byte pattern written back is the same
            // as it would be with unsigned math.
            if (((*(byte*)((nint)(buffer)+i) == 0)))
            {
                *(sbyte*)((nint)(buffer)+i) = unchecked((sbyte)255);
            }
            else if ((*(byte*)((nint)(buffer)+i) >= 246))
            {
                *(sbyte*)((nint)(buffer)+i) = (sbyte)(((sbyte)(*(byte*)((nint)(buffer)+i))-1));
            }
            else if ((*(byte*)((nint)(buffer)+i) >= 214))
            {
                *(sbyte*)((nint)(buffer)+i) = (sbyte)(((sbyte)(*(byte*)((nint)(buffer)+i))-214));
            }
            else
            {
                *(sbyte*)((nint)(buffer)+i) = (sbyte)(((sbyte)(*(byte*)((nint)(buffer)+i))+31));
            }
        }
    }
    /// <summary>
    /// Same delete-then-assign order as SetPrimaryString, applied to the EPROM slot at offset 8.
    /// SetSecondaryText, SetTertiaryText and SetQuaternaryText repeat it for offsets 12, 16 and 20.
    /// </summary>
    internal static unsafe void SetPrimaryText(TALRELIO.Module_EPROM* eprom, sbyte* text)
    {
        string_delete(&(((sbyte**)((nint)(eprom)+8))[0]));
        strasgn(&(((sbyte**)((nint)(eprom)+8))[0]), text);
    }
    internal static unsafe void SetSecondaryText(TALRELIO.Module_EPROM* eprom, sbyte* text)
    {
        string_delete(&(((sbyte**)((nint)(eprom)+12))[0]));
        strasgn(&(((sbyte**)((nint)(eprom)+12))[0]), text);
    }
    internal static unsafe void SetTertiaryText(TALRELIO.Module_EPROM* eprom, sbyte* text)
    {
        string_delete(&(((sbyte**)((nint)(eprom)+16))[0]));
        strasgn(&(((sbyte**)((nint)(eprom)+16))[0]), text);
    }
    internal static unsafe void SetQuaternaryText(TALRELIO.Module_EPROM* eprom, sbyte* text)
    {
        string_delete(&(((sbyte**)((nint)(eprom)+20))[0]));
        strasgn(&(((sbyte**)((nint)(eprom)+20))[0]), text);
    }
    /// <summary>
    /// The numeric setters store raw values at offsets 24, 28..42 (eight shorts two bytes apart)
    /// and 44. The getters further down read the same offsets back.
    /// </summary>
    internal static unsafe void SetCountValue(TALRELIO.Module_EPROM* eprom, uint value)
    {
        *(uint*)((nint)(eprom)+24) = value;
    }
    internal static unsafe void SetShort28(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+28) = value;
    }
    internal static unsafe void SetShort30(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+30) = value;
    }
    internal static unsafe void SetShort32(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+32) = value;
    }
    internal static unsafe void SetShort34(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+34) = value;
    }
    internal static unsafe void SetShort36(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+36) = value;
    }
    internal static unsafe void SetShort38(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+38) = value;
    }
    internal static unsafe void SetShort40(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+40) = value;
    }
    internal static unsafe void SetShort42(TALRELIO.Module_EPROM* eprom, short value)
    {
        *(short*)((nint)(eprom)+42) = value;
    }
    /// <summary>
    /// Builds a little-endian 16-bit value from two bytes and stores it at offset 48, so the result
    /// is always in 0..65535. For example, bytes {0x34, 0x12} store 0x1234.
    /// </summary>
    internal static unsafe void ReadWordFromBytes(TALRELIO.Module_EPROM* eprom, byte* bytes)
    {
        *(int*)((nint)(eprom)+48) = (int)(*(byte*)((nint)(bytes)+0) & 255);
        *(int*)((nint)(eprom)+48) = *(int*)((nint)(eprom)+48) + ((*(byte*)((nint)(bytes)+1) & 255) << 8);
    }
    internal static unsafe void SetAddressValue(TALRELIO.Module_EPROM* eprom, uint value)
    {
        *(uint*)((nint)(eprom)+44) = value;
    }
    /// <summary>
    /// ReadSlot fetches the pointer held in the string slot; the value is returned, not a copy of
    /// the text.
    /// </summary>
    internal static unsafe sbyte* GetPrimaryText(TALRELIO.Module_EPROM* eprom)
    {
        return (sbyte*)ReadSlot((void*)((nint)(eprom)+8));
    }
    internal static unsafe sbyte* GetSecondaryText(TALRELIO.Module_EPROM* eprom)
    {
        return (sbyte*)ReadSlot((void*)((nint)(eprom)+12));
    }
    internal static unsafe sbyte* GetTertiaryText(TALRELIO.Module_EPROM* eprom)
    {
        return (sbyte*)ReadSlot((void*)((nint)(eprom)+16));
    }
    internal static unsafe uint GetCountValue(TALRELIO.Module_EPROM* eprom)
    {
        return *(uint*)((nint)(eprom)+24);
    }
    internal static unsafe short GetShort28(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+28);
    }
    internal static unsafe short GetShort30(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+30);
    }
    internal static unsafe short GetShort32(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+32);
    }
    internal static unsafe short GetShort34(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+34);
    }
    internal static unsafe short GetShort36(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+36);
    }
    internal static unsafe short GetShort38(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+38);
    }
    internal static unsafe short GetShort40(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+40);
    }
    internal static unsafe short GetShort42(TALRELIO.Module_EPROM* eprom)
    {
        return *(short*)((nint)(eprom)+42);
    }
    /// <summary>
    /// Returns what ReadWordFromBytes stored at offset 48.
    /// </summary>
    internal static unsafe uint GetWordFromBytes(TALRELIO.Module_EPROM* eprom)
    {
        return *(uint*)((nint)(eprom)+48);
    }
    internal static unsafe uint GetAddressValue(TALRELIO.Module_EPROM* eprom)
    {
        return *(uint*)((nint)(eprom)+44);
    }
    /// <summary>
    /// Zeroes the int at offset 60, which ReleaseEpromResources does not touch.
    /// </summary>
    internal static unsafe void ClearStatusCode(TALRELIO.Module_EPROM* eprom)
    {
        *(int*)((nint)(eprom)+60) = 0;
    }
    internal static unsafe void ResetDebugModule(TALRELIO.Module_Debug* debug)
    {
    }
    internal static unsafe void ResetUsbCpuModule(TALRELIO.Module_USB_CPU* usbCpu)
    {
    }
    internal static unsafe void ResetMux4Module(TALRELIO.Module_4MUX* mux)
    {
    }
    /// <summary>
    /// Writes the same byte at offset 420 that SetReadyFlag sets.
    /// </summary>
    internal static unsafe void ClearReadyFlag(TALRELIO.Module_FPGA* fpga)
    {
        *(bool*)((nint)(fpga)+420) = false;
    }
    internal static unsafe void ClearRegister64(TALRELIO.Module_FPGA* fpga)
    {
        WriteFpgaRegister(fpga, 64, 0);
    }
    /// <summary>
    /// The method returns without any register access while the byte at offset 400 is zero.
    /// Otherwise it reads the register, XORs in the mask and writes it back. For example, value
    /// 0x05 with bit 2 gives mask 0x04 and writes 0x01. For bit 8..31 the mask truncates to 0, so
    /// the value read is written back unchanged.
    /// </summary>
    internal static unsafe void ToggleRegisterBit(TALRELIO.Module_FPGA* fpga, byte register, byte bit)
    {
        if (*(byte*)((nint)(fpga)+400) == 0)
        {
            return;
        }
        
        byte value;
        byte mask = (byte)(0x1 << bit);
        value = ((byte)(ReadFpgaRegister(fpga, register)));
        value = (byte)((uint)value ^ (uint)mask);
        WriteFpgaRegister(fpga, register, value);
    }
    /// <summary>
    /// Toggles the same bit count times, so an even count leaves the bit as it was and a count of 0
    /// does nothing. PulseControlBit1, PulseControlBit3 and PulseControlBit5 use a count of 2 to
    /// flip a bit of register 32 and flip it back.
    /// </summary>
    internal static unsafe void ToggleRegisterBitRepeated(TALRELIO.Module_FPGA* fpga, byte register, byte bit, uint count)
    {
        if (*(byte*)((nint)(fpga)+400) == 0)
        {
            return;
        }
        
        int i;
        for (i = 0;((uint)(i) < count);i = (int)((uint)(i+1)))
            ToggleRegisterBit(fpga, register, bit);
    }
    internal static unsafe void ResetFpgaModule(TALRELIO.Module_FPGA* fpga)
    {
        
    }
    /// <summary>
    /// Same XOR read-modify-write as ToggleRegisterBit, through ReadBankedRegister and
    /// WriteBankedRegister, and guarded by the same byte at offset 400.
    /// </summary>
    internal static unsafe void ToggleBitInBank(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte bit)
    {
        if (*(byte*)((nint)(fpga)+400) == 0)
        {
            return;
        }
        
        byte value;
        byte mask = (byte)(0x1 << bit);
        value = ((byte)(ReadBankedRegister(fpga, bank, register)));
        value = (byte)((uint)value ^ (uint)mask);
        WriteBankedRegister(fpga, bank, register, value);
    }
    internal static unsafe void ToggleBitInBankRepeated(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte bit, uint count)
    {
        if (*(byte*)((nint)(fpga)+400) == 0)
        {
            return;
        }
        
        int i;
        for (i = 0;((uint)(i) < count);i = (int)((uint)(i+1)))
            ToggleBitInBank(fpga, bank, register, bit);
    }
    /// <summary>
    /// Same XOR pattern through ReadIndirectRegister and WriteIndirectRegister, and guarded by the
    /// same byte at offset 400.
    /// </summary>
    internal static unsafe void ToggleBitInRegisterPair(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte bit)
    {
        if (*(byte*)((nint)(fpga)+400) == 0)
        {
            return;
        }
        
        byte value;
        byte mask = (byte)(0x1 << bit);
        value = ((byte)(ReadIndirectRegister(fpga, bank, register)));
        value = (byte)((uint)value ^ (uint)mask);
        WriteIndirectRegister(fpga, bank, register, value);
    }
    internal static unsafe void ToggleBitInRegisterPairRepeated(TALRELIO.Module_FPGA* fpga, byte bank, byte register, byte bit, uint count)
    {
        if (*(byte*)((nint)(fpga)+400) == 0)
        {
            return;
        }
        
        int i;
        for (i = 0;((uint)(i) < count);i = (int)((uint)(i+1)))
            ToggleBitInRegisterPair(fpga, bank, register, bit);
    }
    /// <summary>
    /// Sets or clears bit 1 (0x02) of register 17 and keeps every other bit; 253 is 0xFD, the byte
    /// with only bit 1 cleared.
    /// </summary>
    internal static unsafe void SetRegister17Bit1(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 17)));
        if (state)
        {
            n = (byte)(n | 0x2);
        }
        else
        {
            n = (byte)(n & 253);
        }
        
        WriteFpgaRegister(fpga, 17, n);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetRegister17Bit1(TALRELIO.Module_FPGA* fpga)
    {
        return (ReadFpgaRegister(fpga, 17) & 0x2) != 0;
    }
    /// <summary>
    /// The value is multiplied by the double at offset 8, truncated to an integer and written low
    /// byte first into registers 39..42. For example, with 1000 at offset 8, an input of 1.5 gives
    /// 1500 (0x05DC): register 39 gets 0xDC, register 40 gets 0x05, and registers 41 and 42 get 0.
    /// </summary>
    internal static unsafe void WriteScaledValue(TALRELIO.Module_FPGA* fpga, double value)
    {
        value = value * *(double*)((nint)(fpga)+8);
        {
            uint i = (uint)value;
            WriteFpgaRegister(fpga, 39, (byte)(i & 255));
            i = i >> 8;
            WriteFpgaRegister(fpga, 40, (byte)(i & 255));
            i = i >> 8;
            WriteFpgaRegister(fpga, 41, (byte)(i & 255));
            i = i >> 8;
            WriteFpgaRegister(fpga, 42, (byte)(i & 255));
        }
    }
    /// <summary>
    /// Rebuilds the 32-bit value from registers 39 (low) to 42 (high) and divides by the same
    /// double at offset 8. Any fraction below one step is lost on the write, so with a factor of
    /// 1000 an input of 1.5004 reads back as 1.5.
    /// </summary>
    internal static unsafe double ReadScaledValue(TALRELIO.Module_FPGA* fpga)
    {
        {
            uint i;
            i = ReadFpgaRegister(fpga, 39) & 255u;
            i = i | ((ReadFpgaRegister(fpga, 40) & 255u) << 8);
            i = i | ((ReadFpgaRegister(fpga, 41) & 255u) << 16);
            i = i | ((ReadFpgaRegister(fpga, 42) & 255u) << 24);
            return i/ *(double*)((nint)(fpga)+8);
        }
    }
    /// <summary>
    /// Same as SetRegister17Bit1 for bit 2; 251 is 0xFB, the byte with only bit 2 cleared.
    /// </summary>
    internal static unsafe void SetRegister17Bit2(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 17)));
        if (state)
        {
            n = (byte)(n | 0x4);
        }
        else
        {
            n = (byte)(n & 251);
        }
        
        WriteFpgaRegister(fpga, 17, n);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetRegister17Bit2(TALRELIO.Module_FPGA* fpga)
    {
        return (ReadFpgaRegister(fpga, 17) & 0x4) != 0;
    }
    /// <summary>
    /// Clears the chosen bit first and then ORs in the state, so one write handles both true and
    /// false. For example, bit 3 with state true ORs in 0x08.
    /// </summary>
    internal static unsafe void SetRegister34Bit(TALRELIO.Module_FPGA* fpga,
    short bit, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 34)));
        n = (byte)(n & ~(0x1 << bit));
        n = (byte)(n | (((state ? 1 : 0)) << bit));
        WriteFpgaRegister(fpga, 34, n);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetRegister34Bit(TALRELIO.Module_FPGA* fpga, short bit)
    {
        return ((byte)ReadFpgaRegister(fpga, 34) & (0x1 << bit)) != 0;
    }
    /// <summary>
    /// Clears bit 2 unconditionally and sets it again only when state is true; the result matches
    /// the if/else form used for register 17.
    /// </summary>
    internal static unsafe void SetRegister10Bit2(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 10)));
        n = (byte)(n & 251);
        if (state)
        {
            n = (byte)(n | 0x4);
        }
        
        WriteFpgaRegister(fpga, 10, n);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetRegister10Bit2(TALRELIO.Module_FPGA* fpga)
    {
        return (ReadFpgaRegister(fpga, 10) & 0x4) != 0;
    }
    /// <summary>
    /// 0x80 sets bit 7 and 127 (0x7F) clears it, while the other seven bits keep the value read.
    /// </summary>
    internal static unsafe void SetRegister10Bit7(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 10)));
        if (state)
        {
            WriteFpgaRegister(fpga, 10, (byte)(n | 0x80));
        }
        else
        {
            WriteFpgaRegister(fpga, 10, (byte)(n & 127));
        }
    }
    /// <summary>
    /// Drives bit 7 of register 10 high and then low. Each call reads register 10 again, so a
    /// change made to other bits between the two writes is kept.
    /// </summary>
    internal static unsafe void PulseRegister10Bit7(TALRELIO.Module_FPGA* fpga)
    {
        SetRegister10Bit7(fpga, true);
        SetRegister10Bit7(fpga, false);
    }
    /// <summary>
    /// Reads register 1 once and writes it twice, first with bit 2 set and then with bit 2 cleared;
    /// 4294967291 is 0xFFFFFFFB. The other bits in both writes come from that single read.
    /// </summary>
    internal static unsafe void PulseRegister1Bit2(TALRELIO.Module_FPGA* fpga)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 1)));
        n = (byte)(n | 0x4);
        WriteFpgaRegister(fpga, 1, n);
        n = (byte)(n & 4294967291);
        WriteFpgaRegister(fpga, 1, n);
    }
    /// <summary>
    /// Replaces bits 4..5 of register 1 with the low two bits of value and keeps the rest; 4294967247
    /// is 0xFFFFFFCF. For example, value = 6 puts 2 in the field, giving 0x20 there.
    /// </summary>
    internal static unsafe void SetRegister1Field(TALRELIO.Module_FPGA* fpga, byte value)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 1)));
        n = (byte)(n & 4294967247);
        n = (byte)(n | ((value & 3) << 4));
        WriteFpgaRegister(fpga, 1, n);
    }
    /// <summary>
    /// Replaces bits 0..2 of register 2 with value &amp; 7 (mask 0xFFFFFFF8). For example, value = 9 writes
    /// 1.
    /// </summary>
    internal static unsafe void SetRegister2Field(TALRELIO.Module_FPGA* fpga, byte value)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, 2)));
        n = (byte)(n & 4294967288);
        n = (byte)(n | (value & 7));
        WriteFpgaRegister(fpga, 2, n);
    }
    /// <summary>
    /// Goes through ReadBackRegister rather than ReadFpgaRegister, and the uint result is returned
    /// without masking.
    /// </summary>
    internal static unsafe uint GetRegister6Value(TALRELIO.Module_FPGA* fpga)
    {
        return ReadBackRegister(fpga, 6);
    }
    /// <summary>
    /// Fills exactly eight bytes of buffer, so the caller must supply at least that many. The index
    /// register keeps its upper five bits, and its low three bits (mask 248 = 0xF8) step from 0 to
    /// 7. For example, if the register holds 0x2D, the indices written are 0x28 to 0x2F, and each
    /// is followed by one read of REG_READBACK_BLOCK.
    /// </summary>
    internal static unsafe void ReadRegister59Block(TALRELIO.Module_FPGA* fpga, byte* buffer)
    {
        byte n;
        n = ((byte)(ReadFpgaRegister(fpga, REG_READBACK_INDEX)));
        n = (byte)(n & 248);
        int i;
        for (i = 0;(i < 8);i = i+1)
        {
            WriteFpgaRegister(fpga, REG_READBACK_INDEX, n);
            *(byte*)((nint)(buffer)+i) = ((byte)(ReadBackRegister(fpga, REG_READBACK_BLOCK)));
            n = (byte)(n + 1);
        }
    }
    /// <summary>
    /// Stores data + 1 after SetFpgaRegisterBit(31, 1, 0). ReadValueMinusOne uses the same 0 and subtracts one, so
    /// the byte reads back unchanged. For example, 255 is stored as 0 and reads back as 255.
    /// </summary>
    internal static unsafe void WriteAddressAndStrobe(TALRELIO.Module_FPGA* fpga, byte address, byte data)
    {
        // The address and the adjusted data are both written before REG_INDIRECT_CONTROL is
        // changed.
        WriteFpgaRegister(fpga, REG_INDIRECT_ADDRESS, address);
        WriteFpgaRegister(fpga, REG_INDIRECT_WRITE, (byte)(data + 1));
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 1, 0);
        // SetFpgaRegisterBit is then called with 2 and the values 0, 1, 0, so that input ends at 0.
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 0);
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 1);
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 0);
    }
    /// <summary>
    /// Selects the same input-1 value of 0 as WriteAddressAndStrobe, without the input-2 sequence.
    /// The result is truncated to a byte, so a raw 0 returns 255.
    /// </summary>
    internal static unsafe byte ReadValueMinusOne(TALRELIO.Module_FPGA* fpga, byte address)
    {
        WriteFpgaRegister(fpga, REG_INDIRECT_ADDRESS, address);
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 1, 0);
        return (byte)(ReadBackRegister(fpga, REG_INDIRECT_READ) - 1);
    }
    /// <summary>
    /// Uses input-1 value 1, the setting WriteAddressDecrement writes with; a raw 255 returns 0
    /// after truncation.
    /// </summary>
    internal static unsafe byte ReadValuePlusOne(TALRELIO.Module_FPGA* fpga, byte address)
    {
        WriteFpgaRegister(fpga, REG_INDIRECT_ADDRESS, address);
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 1, 1);
        return (byte)(ReadBackRegister(fpga, REG_INDIRECT_READ) + 1);
    }
    /// <summary>
    /// Mirror of WriteAddressAndStrobe. It stores data - 1 after SetFpgaRegisterBit(31, 1, 1), which
    /// ReadValuePlusOne undoes; 0 is stored as 255 and reads back as 0.
    /// </summary>
    internal static unsafe void WriteAddressDecrement(TALRELIO.Module_FPGA* fpga, byte address, byte data)
    {
        WriteFpgaRegister(fpga, REG_INDIRECT_ADDRESS, address);
        WriteFpgaRegister(fpga, REG_INDIRECT_WRITE, (byte)(data - 1));
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 1, 1);
        // Same 0, 1, 0 sequence on input 2 as in WriteAddressAndStrobe.
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 0);
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 1);
        SetFpgaRegisterBit(fpga, REG_INDIRECT_CONTROL, 2, 0);
    }
    /// <summary>
    /// Stores the flag as 0 or 1 in the byte at offset 420, which ClearReadyFlag zeroes.
    /// </summary>
    internal static unsafe void SetReadyFlag(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(byte*)((nint)(fpga)+420) = ((byte)(((state) ? (1) : (0))));
    }
    internal static unsafe void SetEnableBit(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        // Calls SetBankedRegisterBit with 2, 16 and 6 and the state as 0 or 1.
        SetBankedRegisterBit(fpga, 2, 16, 6, (byte)(state ? 1 : 0));
    }
    /// <summary>
    /// WriteParameterByte indices 0 and 1 receive only the low byte of first and second; for
    /// example, first = 0x1FF writes 0xFF.
    /// </summary>
    internal static unsafe void WriteTwoBytes(TALRELIO.Module_FPGA* fpga, uint target, uint first, uint second)
    {
        WriteParameterByte(fpga, 0, target, (byte)(first));
        WriteParameterByte(fpga, 1, target, (byte)(second));
    }
    internal static unsafe void PulseControlBit1(TALRELIO.Module_FPGA* fpga)
    {
        ToggleRegisterBitRepeated(fpga, 32, 1, 2);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetStoredFlag421(TALRELIO.Module_FPGA* fpga)
    {
        return *(byte*)((nint)(fpga)+421) != 0;
    }
    /// <summary>
    /// The flag is kept in the byte at offset 421 and also passed to SetFpgaRegisterBit for register 32.
    /// GetStoredFlag421 reads only the stored byte, so the two agree only while every change goes
    /// through this setter.
    /// </summary>
    internal static unsafe void SetStoredFlag421(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(byte*)((nint)(fpga)+421) = ((byte)(((state) ? (1) : (0))));
        ReadFpgaRegister(fpga, 32);
        SetFpgaRegisterBit(fpga, 32, 0, (byte)(((state) ? (1) : (0))));
    }
    /// <summary>
    /// The count is cut to 16 bits and stored minus one, low byte at index 4 and high byte at index
    /// 5. A count of 0, or any multiple of 0x10000, becomes 0xFFFF. For example, 256 writes 0xFF
    /// and then 0x00.
    /// </summary>
    internal static unsafe void WriteCountMinusOne(TALRELIO.Module_FPGA* fpga, uint target, uint count)
    {
        count = count & 0xFFFF;
        if (count == 0)
        {
            count = 0xFFFF;
        }
        else
        {
            count = count - 1;
        }
        
        WriteParameterByte(fpga, 4, target, (byte)(count & 255));
        WriteParameterByte(fpga, 5, target, (byte)(count >> 8 & 255));
    }
    internal static unsafe void PulseControlBit5(TALRELIO.Module_FPGA* fpga)
    {
        ToggleRegisterBitRepeated(fpga, 32, 5, 2);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetStoredFlag422(TALRELIO.Module_FPGA* fpga)
    {
        return *(byte*)((nint)(fpga)+422) != 0;
    }
    /// <summary>
    /// Same pattern as SetStoredFlag421, using the byte at offset 422 and SetFpgaRegisterBit input 4 of register
    /// 32.
    /// </summary>
    internal static unsafe void SetStoredFlag422(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(byte*)((nint)(fpga)+422) = ((byte)(((state) ? (1) : (0))));
        ReadFpgaRegister(fpga, 32);
        SetFpgaRegisterBit(fpga, 32, 4, (byte)(((state) ? (1) : (0))));
    }
    /// <summary>
    /// Only the low byte of value goes to WriteParameterByte index 3.
    /// </summary>
    internal static unsafe void WriteByteAt3(TALRELIO.Module_FPGA* fpga, uint target, uint value)
    {
        WriteParameterByte(fpga, 3, target, (byte)(value));
    }
    internal static unsafe void PulseControlBit3(TALRELIO.Module_FPGA* fpga)
    {
        ToggleRegisterBitRepeated(fpga, 32, 3, 2);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetStoredFlag423(TALRELIO.Module_FPGA* fpga)
    {
        return *(byte*)((nint)(fpga)+423) != 0;
    }
    /// <summary>
    /// Same pattern, using the byte at offset 423 and SetFpgaRegisterBit input 2 of register 32.
    /// </summary>
    internal static unsafe void SetStoredFlag423(TALRELIO.Module_FPGA* fpga,
    [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(byte*)((nint)(fpga)+423) = ((byte)(((state) ? (1) : (0))));
        SetFpgaRegisterBit(fpga, 32, 2, (byte)(((state) ? (1) : (0))));
    }
    /// <summary>
    /// SetRamNumber stores the number at offset 24 and zeroes offsets 8 and 20. A 1023-byte buffer
    /// is then allocated with its pointer at 16. The pointer at 12 is set three bytes into that
    /// buffer, so offset 16 must be written first. ReleaseSramPort frees it.
    /// </summary>
    internal static unsafe void InitializeSramPort(TALRELIO.SRAM_PORT* port, uint ramNumber)
    {
        *(uint*)((nint)(port)+8) = 0;
        SetRamNumber(port, ramNumber);
        *(int*)((nint)(port)+4) = 1023;
        WriteSlot((void*)((nint)(port)+16), AllocateBuffer((uint)(*(int*)((nint)(port)+4))));
        WriteSlot((void*)((nint)(port)+12), (byte*)ReadSlot((void*)((nint)(port)+16)) + 3);
        *(int*)((nint)(port)+20) = 0;
    }
    internal static unsafe void ReleaseSramPort(TALRELIO.SRAM_PORT* port)
    {
        FreeSramBuffer(port);
    }
    internal static unsafe void SetRamNumber(TALRELIO.SRAM_PORT* port, uint ramNumber)
    {
        *(int*)((nint)(port)+24) = (int)(ramNumber);
        *(uint*)((nint)(port)+8) = 0;
        *(int*)((nint)(port)+20) = 0;
    }
    /// <summary>
    /// The low two bits of the RAM number go into bits 6..7, and for numbers of 4 or more, bits
    /// 2..3 go into bits 4..5. For example, 6 gives 0x80 | 0x10 = 0x90, while 2 gives 0x80. Bits
    /// above 3 are dropped, so 17 gives 0x40.
    /// </summary>
    internal static unsafe byte GetSramModeByte(TALRELIO.SRAM_PORT* port)
    {
        byte v;
        v = (byte)((*(int*)((nint)(port)+24) & 3) << 6);
        if ((uint)(*(int*)((nint)(port)+24)) >= 4)
        {
            v = (byte)(v | ((*(int*)((nint)(port)+24) & 12) << 2));
        }
        
        return v;
    }
    /// <summary>
    /// The buffer at 16 is deleted only if its pointer is nonzero, and every field from 4 to 24 is
    /// then zeroed. A second call therefore skips the delete.
    /// </summary>
    internal static unsafe void FreeSramBuffer(TALRELIO.SRAM_PORT* port)
    {
        if (*(int*)((nint)(port)+16) != 0)
        {
            delete(ReadSlot((void*)((nint)(port)+16)));
        }
        *(int*)((nint)(port)+20) = 0;
        *(int*)((nint)(port)+8) = 0;
        *(int*)((nint)(port)+4) = 0;
        *(int*)((nint)(port)+16) = 0;
        *(uint*)((nint)(port)+12) = 0;
        *(int*)((nint)(port)+24) = 0;
    }
    /// <summary>
    /// Writes default values into the signature record and returns the same pointer so the call can
    /// be chained. The short at 14 is set to 1000 and the byte at 20 and the int at 76 to 8. Bytes
    /// 16..18 get fixed values, and the remaining flag bytes are zeroed. Bytes 13 and 29 to 43 are
    /// not written.
    /// </summary>
    internal static unsafe TALRELIO.SIGNATURE* InitializeSignature(TALRELIO.SIGNATURE* signature)
    {
        *(short*)((nint)(signature)+14) = 1000;
        *(sbyte*)((nint)(signature)+16) = 43;
        *(sbyte*)((nint)(signature)+17) = 58;
        *(sbyte*)((nint)(signature)+18) = 1;
        *(sbyte*)((nint)(signature)+19) = 0;
        *(sbyte*)((nint)(signature)+28) = 0;
        *(sbyte*)((nint)(signature)+4) = 0;
        *(sbyte*)((nint)(signature)+20) = 8;
        *(sbyte*)((nint)(signature)+0) = 0;
        *(sbyte*)((nint)(signature)+1) = 0;
        *(sbyte*)((nint)(signature)+2) = 0;
        *(sbyte*)((nint)(signature)+3) = 0;
        *(sbyte*)((nint)(signature)+23) = 0;
        *(sbyte*)((nint)(signature)+22) = 0;
        *(sbyte*)((nint)(signature)+25) = 0;
        *(sbyte*)((nint)(signature)+24) = 0;
        *(sbyte*)((nint)(signature)+26) = 0;
        *(sbyte*)((nint)(signature)+27) = 0;
        *(sbyte*)((nint)(signature)+21) = 0;
        {
            int i;
            // Zeroes bytes 5 to 12.
            for (i = 0;(i < 8);i = i+1)
            {
                *(byte*)((nint)(signature)+5+i) = 0;
            }
        }

        *(int*)((nint)(signature)+76) = 8;
        {
            int i;
            // Zeroes eight uints covering offsets 44 to 75, which ends just before the int at 76.
            for (i = 0;(i < 8);i = i+1)
            {
                *(uint*)((nint)(signature)+44+i * sizeof(uint)) = 0;
            }
        }

        return (signature);
    }
    internal static unsafe void ResetSignature(TALRELIO.SIGNATURE* signature)
    {
    }
}
