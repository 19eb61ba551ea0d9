internal partial class Module1
{
    /// <summary>
    /// Hands the copy to __ExceptionPtrCopy and returns target so the call can be chained like an
    /// assignment.
    /// </summary>
    internal static unsafe std._Exception_ptr* CopyExceptionPtr(std._Exception_ptr* target, std._Exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(target, _Rhs);
        return target;
    }

    internal static unsafe char* wmemcpy(char* _S1, char* _S2, uint _N)
    {
        // _N counts 16-bit chars, so it is doubled to get the byte count memcpy expects; for
        // example 5 chars copy 10 bytes. Source and destination must not overlap; use wmemmove
        // when they can.
        return (char*)memcpy(_S1, _S2, _N * 2u);
    }

    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        // memmove handles overlapping ranges, which EraseRange depends on when it shifts the tail
        // of a buffer left within that same buffer.
        return (char*)memmove(_S1, _S2, _N * 2u);
    }

    internal static unsafe char* CopyWideChars(char* _First1, char* _First2, uint _Count)
    {
        return wmemcpy(_First1, _First2, _Count);
    }

    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count)
    {
        return wmemmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Copies exactly one 16-bit unit through a ushort view, with no terminator handling.
    /// </summary>
    internal static unsafe void CopyWideChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Both 32-bit words of the iterator are zeroed first so AssignIterator starts from an iterator
    /// that is attached to nothing.
    /// </summary>
    internal static unsafe std._Iterator_base12* InitIterator(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
    {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = 0;
        AssignIterator(iterator, _Right);
        return iterator;
    }

    internal static unsafe void SetIteratorContainer(std._Iterator_base12* iterator, std._Container_base12* _Parent)
    {
        // A null parent leaves the iterator untouched rather than detaching it.
        if (_Parent != null)
        {
            // The container's first word holds its proxy pointer, and it is copied into the
            // iterator's first word so both refer to the same proxy.
            std._Container_proxy* proxy = *(std._Container_proxy**)_Parent;
            *(std._Container_proxy**)iterator = proxy;
        }
    }

    /// <summary>
    /// The type carries no state, so assignment copies nothing and returns target.
    /// </summary>
    internal static unsafe std.EmptyObject* AssignEmptyObject(std.EmptyObject* target, std.EmptyObject* source)
    {
        return target;
    }

    internal static unsafe void DestroyRuntimeError(std.runtime_error* error)
    {
        // The destroy chain runs failure to system_error to runtime_error to TidyException. Each
        // cast assumes the base object sits at offset 0 of the derived one.
        TidyException((std.exception*)error);
    }

    /// <summary>
    /// The first word is shared rather than duplicated, so its reference count is raised right
    /// after the copy. Both locales then keep it alive.
    /// </summary>
    internal static unsafe std.locale* AssignLocale(std.locale* target, std.locale* _Right)
    {
        *(int*)target = *(int*)_Right;
        IncrementFacetRef(*(int*)target);
        return target;
    }

    internal static unsafe void DestroySystemError(std.system_error* error)
    {
        DestroyRuntimeError((std.runtime_error*)error);
    }

    internal static unsafe void DestroyIosFailure(std.ios_base.failure* failure)
    {
        DestroySystemError((std.system_error*)failure);
    }

    /// <summary>
    /// Several Reset and Configure methods on the device module types have empty bodies and leave
    /// their objects unchanged.
    /// </summary>
    internal static unsafe void ResetFwAsic(TALRELIO.FW_ASIC* asic)
    {
    }

    /// <summary>
    /// The byte at offset 52 keeps the enabled state, and register 2 gets the same value as 0 or 1.
    /// </summary>
    internal static unsafe void SetEnabledFlag(TALRELIO.FW_ASIC* asic, bool enabled)
    {
        if (enabled)
        {
            *(sbyte*)((nint)asic + 52) = 1;
        }
        else
        {
            *(sbyte*)((nint)asic + 52) = 0;
        }
        SyncRegister(asic, 2u, (uint)(enabled ? 1 : 0));
    }

    /// <summary>
    /// Any nonzero value is stored as 1 at offset 16, so register 1 only ever receives 0 or 1; for
    /// example value 7 writes 1.
    /// </summary>
    internal static unsafe void SetFlagRegister(TALRELIO.FW_ASIC* asic, uint value)
    {
        if (value != 0u)
        {
            *(int*)((nint)asic + 16) = 1;
        }
        else
        {
            *(int*)((nint)asic + 16) = 0;
        }
        SyncRegister(asic, 1u, (uint)(*(int*)((nint)asic + 16)));
    }

    internal static unsafe void ToggleFlag(TALRELIO.FW_ASIC* asic)
    {
        // Reads the normalized word at offset 16. Any nonzero stored value counts as set and is
        // switched to 0.
        if (*(int*)((nint)asic + 16) != 0)
        {
            SetFlagRegister(asic, 0u);
        }
        else
        {
            SetFlagRegister(asic, 1u);
        }
    }

    internal static unsafe void SetCounterValue(TALRELIO.FW_ASIC* asic, uint value)
    {
        // Keeps the low 18 bits (0x3FFFF = 262143) of the counter word at offset 20; for example
        // 0x50001 becomes 0x10001 before register 3 is written.
        value = value & 0x3FFFFu;
        *(int*)((nint)asic + 20) = (int)value;
        SyncRegister(asic, 3u, (uint)(*(int*)((nint)asic + 20)));
    }

    internal static unsafe void SetLowByte(TALRELIO.FW_ASIC* asic, uint value)
    {
        // Replaces only bits 0 to 7 of the word at offset 20 and preserves the rest. The whole
        // word, not just the byte, is then sent to register 3.
        value = value & 0xFFu;
        *(int*)((nint)asic + 20) = *(int*)((nint)asic + 20) & unchecked((int)0xFFFFFF00);
        *(int*)((nint)asic + 20) = *(int*)((nint)asic + 20) | (int)value;
        SyncRegister(asic, 3u, (uint)(*(int*)((nint)asic + 20)));
    }

    internal static unsafe void SetHighByte(TALRELIO.FW_ASIC* asic, uint value)
    {
        // Replaces bits 8 to 15 of the word at offset 20; for example with 0x2ABCD stored, value
        // 0x12 gives 0x2ABCD & 0xFFFF00FF = 0x200CD, then | 0x1200 = 0x212CD.
        value = value & 0xFFu;
        *(int*)((nint)asic + 20) = *(int*)((nint)asic + 20) & unchecked((int)0xFFFF00FF);
        *(int*)((nint)asic + 20) = *(int*)((nint)asic + 20) | (int)value << 8;
        SyncRegister(asic, 3u, (uint)(*(int*)((nint)asic + 20)));
    }

    internal static unsafe void SetChannelA(TALRELIO.FW_ASIC* asic, uint value)
    {
        // Channels A, B and C share register 4 and are told apart by bits 8 and 9: A sends the
        // bare 8-bit value, B adds 0x100 and C adds 0x200.
        value = value & 0xFFu;
        *(int*)((nint)asic + 4) = (int)value;
        SyncRegister(asic, 4u, value);
    }

    internal static unsafe void SetChannelB(TALRELIO.FW_ASIC* asic, uint value)
    {
        value = value & 0xFFu;
        *(int*)((nint)asic + 8) = (int)value;
        // The selector bit is added only to the value written to the register. The field at offset
        // 8 keeps the plain 8-bit value.
        value = value | 0x100u;
        SyncRegister(asic, 4u, value);
    }

    internal static unsafe void SetChannelC(TALRELIO.FW_ASIC* asic, uint value)
    {
        value = value & 0xFFu;
        *(int*)((nint)asic + 12) = (int)value;
        // For example SetChannelC(0x1FF) stores 0xFF at offset 12 and writes 0x2FF to register 4.
        value = value | 0x200u;
        SyncRegister(asic, 4u, value);
    }

    internal static unsafe void SetChannelBit(TALRELIO.FW_ASIC* asic, uint value, uint bit)
    {
        // A uint shift uses only the low five bits of the count, so bit 33 acts as bit 1. Bits 8
        // and above are later cut off by SetChannelA's 0xFF mask.
        uint mask = 1u << (int)bit;
        if (value != 0u)
        {
            *(int*)((nint)asic + 4) = *(int*)((nint)asic + 4) | (int)mask;
        }
        else
        {
            *(int*)((nint)asic + 4) = *(int*)((nint)asic + 4) & ~(int)mask;
        }
        // Re-sends the whole channel A word through SetChannelA, which also stores it; for example
        // field 0x10 with bit 3 set becomes 0x18.
        SetChannelA(asic, (uint)(*(int*)((nint)asic + 4)));
    }

    internal static unsafe void WriteCommandByte(TALRELIO.FW_ASIC* asic, uint value)
    {
        // Only the low byte of value reaches register 8.
        SyncRegister(asic, 8u, (byte)value);
    }

    internal static unsafe std.DescriptorRef* AssignDescriptorRef(std.DescriptorRef* target, std.DescriptorRef* source)
    {
        return target;
    }

    internal static unsafe std.SizedBuffer* AssignSubstring(std.SizedBuffer* target, std.SizedBuffer* _Right, uint _Roff, uint _Count)
    {
        // An offset past the end of _Right goes to ThrowOutOfRange. An offset equal to the size is
        // allowed and yields an empty result.
        if (GetSize(_Right) < _Roff)
        {
            ThrowOutOfRange(target);
        }
        // The length is clamped to what remains after _Roff; for example size 10, _Roff 4 and
        // _Count 100 give length 6.
        uint length = GetSize(_Right) - _Roff;
        if (_Count < length)
        {
            length = _Count;
        }
        // When assigning from itself, the string is trimmed in place. The tail past the range is
        // erased before the head, because erasing the head first would shift the characters and
        // make _Roff + length point at the wrong place.
        if ((nint)target == (nint)_Right)
        {
            // Npos as the count is clamped by EraseRange to everything after the offset.
            EraseRange(target, _Roff + length, Npos);
            EraseRange(target, 0u, _Roff);
        }
        else if (ReserveCapacity(target, length, false))
        {
            // ReserveCapacity returns false for length 0 and has already emptied the target.
            // Otherwise the copy starts _Roff chars into _Right, which is _Roff * 2 bytes.
            CopyWideChars(GetBufferPointer(target), (char*)((nint)GetBufferPointer(_Right) + (int)(_Roff * 2u)), length);
            SetEndOfString(target, length);
        }
        return target;
    }

    internal static unsafe uint GetSize(std.SizedBuffer* buffer)
    {
        // The buffer layout used throughout: size in chars at offset 16, capacity at offset 20,
        // allocator at offset 24, and inline chars or a heap pointer at offset 0.
        uint size = (uint)(*(int*)((nint)buffer + 16));
        return size;
    }

    internal static unsafe void ResizeBuffer(std.SizedBuffer* buffer, bool _Built, uint _Newsize)
    {
        // A capacity of 8 or more means the characters live in a separately allocated block. Only
        // then is there anything to copy back or free.
        if (_Built && 8u <= (uint)(*(int*)((nint)buffer + 20)))
        {
            char* heapBuffer = (char*)ReadSlot(buffer);
            if (0u < _Newsize)
            {
                // Moves the kept characters from the heap block into the storage at the start of
                // the buffer. Callers keep _Newsize below 8 so they fit.
                CopyWideChars((char*)buffer, heapBuffer, _Newsize);
            }
            // The block is released with capacity + 1 chars, which counts the terminator slot.
            DeallocateBuffer((std.TypedRef*)((nint)buffer + 24), heapBuffer, (uint)(*(int*)((nint)buffer + 20) + 1));
        }
        *(int*)((nint)buffer + 20) = 7;
        SetEndOfString(buffer, _Newsize);
    }

    internal static unsafe std.AllocatorHolder* InitAllocator(std.AllocatorHolder* holder, std.TypedRef* _Al)
    {
        // The allocator lives at offset 24 of the holder, the same offset GetMaxSize uses on a
        // buffer.
        AssignAllocator((std.TypedRef*)((nint)holder + 24), _Al);
        return holder;
    }

    internal static unsafe void ReleaseAllocator(std.AllocatorHolder* holder)
    {
    }

    internal static unsafe std.TypedRef* AssignAllocator(std.TypedRef* target, std.TypedRef* source)
    {
        return target;
    }

    internal static unsafe std.SizedBuffer* EraseRange(std.SizedBuffer* buffer, uint _Off, uint _Count)
    {
        // An offset past the size goes to ThrowOutOfRange. An offset equal to the size is valid
        // and erases nothing.
        if ((uint)(*(int*)((nint)buffer + 16)) < _Off)
        {
            ThrowOutOfRange(buffer);
        }
        // Clamps the count to the chars after _Off, so callers can pass Npos to mean "to the end".
        if ((uint)(*(int*)((nint)buffer + 16) - (int)_Off) < _Count)
        {
            _Count = (uint)(*(int*)((nint)buffer + 16)) - _Off;
        }
        // A zero count leaves the buffer completely untouched, including its terminator.
        if (0u < _Count)
        {
            // Shifts the tail left over the erased gap with an overlap-tolerant move; for example
            // size 10, _Off 2, _Count 3 moves 5 chars from index 5 to index 2 and the new size is
            // 7.
            MoveWideChars((char*)((nint)GetBufferPointer(buffer) + (int)(_Off * 2u)), (char*)((nint)GetBufferPointer(buffer) + (int)(_Off * 2u) + (int)(_Count * 2u)), (uint)(*(int*)((nint)buffer + 16)) - _Off - _Count);
            uint newSize = (uint)(*(int*)((nint)buffer + 16)) - _Count;
            SetEndOfString(buffer, newSize);
        }
        return buffer;
    }

    internal static unsafe bool ReserveCapacity(std.SizedBuffer* buffer, uint _Newsize, bool _Trim)
    {
        // Requests above GetMaxSize are sent to ThrowLengthError before any memory is touched.
        if (GetMaxSize(buffer) < _Newsize)
        {
            ThrowLengthError(buffer);
        }
        uint keepSize;
        if ((uint)(*(int*)((nint)buffer + 20)) < _Newsize)
        {
            // Growth keeps the current size, so existing contents carry over into the larger
            // block.
            CopyToNewBuffer(buffer, _Newsize, (uint)(*(int*)((nint)buffer + 16)));
        }
        else if (_Trim && _Newsize < 8u)
        {
            // When trimming to the inline form, no more chars are kept than either the request or
            // the current size; for example size 5 with a request of 3 keeps 3.
            if (_Newsize < (uint)(*(int*)((nint)buffer + 16)))
            {
                keepSize = _Newsize;
            }
            else
            {
                keepSize = (uint)(*(int*)((nint)buffer + 16));
            }
            ResizeBuffer(buffer, true, keepSize);
        }
        else if (_Newsize == 0u)
        {
            // A zero request that needs no growth or trim still empties the string.
            SetEndOfString(buffer, 0u);
        }
        // Returns whether there is anything to copy, so callers can skip the copy for an empty
        // result.
        return 0u < _Newsize;
    }

    internal static unsafe void DeallocateBuffer(std.TypedRef* allocator, char* _Ptr, uint size)
    {
        // The allocator and size arguments are ignored and the block goes straight to @delete.
        @delete((void*)_Ptr);
    }

    internal static unsafe uint GetMaxSize(std.SizedBuffer* buffer)
    {
        // One char is held back from the allocator's limit for the terminator, with a floor of 1;
        // with the current allocator that is 2147483647 - 1 = 2147483646.
        uint allocatorMax = GetAllocatorMaxSize((std.TypedRef*)((nint)buffer + 24));
        uint maxSize;
        if (allocatorMax <= 1u)
        {
            maxSize = 1u;
        }
        else
        {
            maxSize = allocatorMax - 1u;
        }
        return maxSize;
    }

    internal static unsafe char* AllocateBuffer(std.TypedRef* allocator, uint _Count)
    {
        // The allocator argument is not used.
        return AllocateChars(_Count, null);
    }

    internal static unsafe uint GetAllocatorMaxSize(std.TypedRef* allocator)
    {
        // The limit is a constant, so every allocator reports 2147483647.
        uint limit = 2147483647u;
        uint maxSize;
        if (0u < limit)
        {
            maxSize = limit;
        }
        else
        {
            maxSize = 1u;
        }
        return maxSize;
    }

    internal static unsafe void ResetCkmx(TALRELIO.CKMX* ckmx)
    {
    }

    internal static unsafe void ResetUserDefinedModule(TALRELIO.Module_UD* module)
    {
    }

    internal static unsafe uint ReadUserDefined(TALRELIO.Module_UD* module, byte udc)
    {
        // The code must be selected before the value is read, because the read returns the value
        // for the most recently set code.
        SetUserDefinedCode(module, udc);
        uint value = GetUserDefinedValue(module);
        return value;
    }

    internal static unsafe uint ReadUserDefined(TALRELIO.Module_UD* module, byte g, byte udc)
    {
        // The same select-then-read order applies, with g passed to both calls.
        SetUserDefinedCode(module, g, udc);
        uint value = GetUserDefinedValue(module, g);
        return value;
    }

    internal static unsafe void ResetModuleOption(TALRELIO.Module_Option* option)
    {
    }

    internal static unsafe void SetCommonString(TALRELIO.Module_Common* common, sbyte* text)
    {
        // The string at offset 12 is released before strasgn stores the new text into the same
        // slot.
        string_delete((sbyte**)((nint)common + 12));
        strasgn((sbyte**)((nint)common + 12), text);
    }

    internal static unsafe void SetCommonEnabled(TALRELIO.Module_Common* common, bool enabled)
    {
        // Enabling sets the clear-record-index flag true and then false before setting the
        // clear-old-firmware flag. Disabling changes only the clear-old-firmware flag.
        if (enabled)
        {
            SetClearRecordIndex(common, true);
            SetClearRecordIndex(common, false);
            SetClearOldFirmware(common, true);
        }
        else
        {
            SetClearOldFirmware(common, false);
        }
    }

    internal static unsafe void ResetFlashModule(TALRELIO.Module_Flash* flash)
    {
    }

    /// <summary>
    /// Layout of the flash module: enabled byte at offset 4, ready byte at 5, count at 12, limit at
    /// 16, busy byte at 20. Init marks it enabled and then clears pip, timer, progress and
    /// need-pip.
    /// </summary>
    internal static unsafe void InitFlashModule(TALRELIO.Module_Flash* flash)
    {
        *(sbyte*)((nint)flash + 4) = 1;
        SetFlashPip(flash, false);
        ResetFlashTimer(flash);
        ResetFlashProgress(flash);
        SetFlashNeedPip(flash, false);
    }

    internal static unsafe bool IsFlashEnabled(TALRELIO.Module_Flash* flash)
    {
        bool enabled = *(byte*)((nint)flash + 4) != 0;
        return enabled;
    }

    internal static unsafe void SetFlashReady(TALRELIO.Module_Flash* flash, bool ready)
    {
        *(bool*)((nint)flash + 5) = ready;
    }

    internal static unsafe bool IsFlashReady(TALRELIO.Module_Flash* flash)
    {
        bool ready = *(byte*)((nint)flash + 5) != 0;
        return ready;
    }

    internal static unsafe void SetFlashCount(TALRELIO.Module_Flash* flash, uint count)
    {
        *(int*)((nint)flash + 12) = (int)count;
    }

    internal static unsafe uint GetFlashCount(TALRELIO.Module_Flash* flash)
    {
        uint count = (uint)(*(int*)((nint)flash + 12));
        return count;
    }

    internal static unsafe uint GetFlashLimit(TALRELIO.Module_Flash* flash)
    {
        uint limit = (uint)(*(int*)((nint)flash + 16));
        return limit;
    }

    internal static unsafe void SetFlashLimit(TALRELIO.Module_Flash* flash, uint limit)
    {
        *(int*)((nint)flash + 16) = (int)limit;
    }

    internal static unsafe void SetFlashBusy(TALRELIO.Module_Flash* flash, bool busy)
    {
        *(bool*)((nint)flash + 20) = busy;
    }

    /// <summary>
    /// Polls GetFlashPip at most 30 times back to back, with no delay between reads. It returns
    /// false when the module is disabled or the state is not seen within those reads.
    /// </summary>
    internal static unsafe bool WaitForFlashState(TALRELIO.Module_Flash* flash, bool state)
    {
        bool reached = false;
        if (*(byte*)((nint)flash + 4) != 0)
        {
            for (int attempt = 0; attempt < 30; attempt++)
            {
                if (state && GetFlashPip(flash))
                {
                    reached = true;
                    break;
                }
                if (!state && !GetFlashPip(flash))
                {
                    reached = true;
                    break;
                }
            }
        }
        return reached;
    }

    /// <summary>
    /// Completion requires pip to be seen high, then pip to be driven false, then pip to be seen
    /// low. A disabled module or a miss at either wait gives false.
    /// </summary>
    internal static unsafe bool CheckFlashCompletion(TALRELIO.Module_Flash* flash)
    {
        if (*(byte*)((nint)flash + 4) == 0)
        {
            return false;
        }
        if (WaitForFlashState(flash, true))
        {
            SetFlashPip(flash, false);
            if (WaitForFlashState(flash, false))
            {
                return true;
            }
        }
        return false;
    }

    internal static unsafe void ResetFunctionModule(TALRELIO.Module_Function* function)
    {
    }

    internal static unsafe void ResetLcdModule(TALRELIO.Module_LCD* lcd)
    {
    }

    internal static unsafe void SetLcdEnabled(TALRELIO.Module_LCD* lcd, bool enabled)
    {
        *(bool*)((nint)lcd + 4) = enabled;
    }

    internal static unsafe bool IsLcdEnabled(TALRELIO.Module_LCD* lcd)
    {
        bool enabled = *(byte*)((nint)lcd + 4) != 0;
        return enabled;
    }

    internal static unsafe void ResetSpecificModule(TALRELIO.Module_Specific* specific)
    {
    }

    internal static unsafe void ResetUsbCpuParser(TALRELIO.Parser_USB_CPU* parser)
    {
    }

    internal static unsafe void ResetFpgaParser(TALRELIO.Parser_FPGA* parser)
    {
    }

    internal static unsafe void ResetEpromParser(TALRELIO.Parser_EPROM* parser)
    {
    }

    internal static unsafe uint ComputeAwg251Bits(TALRELIO.AWG.AWG251* awg, uint value)
    {
        // Keeps the low 16 bits and moves bits 16 and 17 up to bits 22 and 23. Bits 18 and above
        // are dropped; for example 0x2ABCD gives 0xABCD | (0x20000 << 6) = 0x80ABCD.
        uint highBits = value & 0x30000u;
        highBits = highBits << 6;
        return value & 0xFFFFu | highBits;
    }

    internal static unsafe void ResetAwg251(TALRELIO.AWG.AWG251* awg)
    {
    }

    internal static unsafe Common_ENV* InitCommonEnv(Common_ENV* env)
    {
        // Base system setup runs before the settings are loaded, and both run before the slot at
        // offset 52 is read.
        InitSystemBase((JSYS*)env);
        LoadSystemSettings((JSYS*)env);
        *(int*)((nint)env + 76) = 0;
        // The pointer at offset 76 is zeroed first so strasgn does not treat leftover memory as an
        // existing string. It is then given the string read from offset 52.
        strasgn((sbyte**)((nint)env + 76), (sbyte*)ReadSlot((void*)((nint)env + 52)));
        return env;
    }

    internal static unsafe void ReleaseCommonEnv(Common_ENV* env)
    {
        // Releases only the string set up in InitCommonEnv.
        string_delete((sbyte**)((nint)env + 76));
    }

    internal static unsafe void ResetDds(TALRELIO.DDS* dds)
    {
    }

    internal static unsafe void ResetDsm301Mode(TALRELIO.DSM.DSM301* dsm, uint value)
    {
    }

    internal static unsafe void SetDsm301Value(TALRELIO.DSM.DSM301* dsm, uint value, uint extra)
    {
        // The extra argument is ignored and the call forwards to the two-argument overload.
        SetDsm301Value(dsm, value);
    }

    internal static unsafe void ResetDsm301Mode(TALRELIO.DSM.DSM301* dsm)
    {
        ResetDsm301Mode(dsm, 0u);
    }

    internal static unsafe uint GetDsm301Level(TALRELIO.DSM.DSM301* dsm, uint value)
    {
        uint level;
        // The range is inclusive at both ends: 16 and 4096 give 0, while 15 or 4097 give 0x8000.
        if (value >= 16u && value <= 4096u)
        {
            level = 0u;
        }
        else
        {
            level = 0x8000u;
        }
        return level;
    }

    internal static unsafe uint ComputeDsm301Code(TALRELIO.DSM.DSM301* dsm, uint value)
    {
        // Packs the bits the same way as ComputeAwg251Bits; for example 0x1FFFF becomes 0xFFFF |
        // 0x400000 = 0x40FFFF.
        uint lowBits = value & 0xFFFFu;
        value = value & 0x30000u;
        uint code = lowBits | value << 6;
        return code;
    }

    internal static unsafe void SetDsm200Value(TALRELIO.DSM2.DSM200* dsm, uint value)
    {
    }

    internal static unsafe void ConfigureDsm200(TALRELIO.DSM2.DSM200* dsm, uint value)
    {
    }

    internal static unsafe void ConfigureDsm200(TALRELIO.DSM2.DSM200* dsm, uint value, uint extra)
    {
    }

    internal static unsafe void PrepareDsm200(TALRELIO.DSM2.DSM200* dsm, uint value, uint extra)
    {
    }

    internal static unsafe void PrepareDsm200(TALRELIO.DSM2.DSM200* dsm)
    {
    }

    internal static unsafe void ConfigureDsm200(TALRELIO.DSM2.DSM200* dsm)
    {
    }

    internal static unsafe void ResetDsm200(TALRELIO.DSM2.DSM200* dsm)
    {
    }

    internal static unsafe uint GetDsm200Value(TALRELIO.DSM2.DSM200* dsm, uint value)
    {
        // Always returns 0, whatever the argument.
        return 0u;
    }

    internal static unsafe void SetDsm2ClrLabel(TALRELIO.DSM2.DSM2_CLR* clr, sbyte* label)
    {
    }

    internal static unsafe void ResetDsm2Clr(TALRELIO.DSM2.DSM2_CLR* clr)
    {
        // The cast treats the start of the object as a DDS and clears its counter 0.
        ClearDdsCounter((TALRELIO.DDS*)clr, 0u);
    }

    internal static unsafe void SetDsmClrLabel(TALRELIO.DSM.DSM_CLR* clr, sbyte* label)
    {
    }

    internal static unsafe void* DestroySignatureManager(TALRELIO.SIGNATURE_MANAGER* manager, uint flags)
    {
        // All Destroy methods with flags release members first and delete only when bit 0 is set.
        // When it was set, the returned pointer refers to freed memory.
        ReleaseSignatureManager(manager);
        if ((flags & 1u) != 0u)
        {
            @delete(manager);
        }
        return manager;
    }

    internal static unsafe void* DestroyFwInstaller(FW_Installer* installer, uint flags)
    {
        ReleaseFwInstaller(installer);
        if ((flags & 1u) != 0u)
        {
            @delete(installer);
        }
        return installer;
    }

    internal static unsafe void* DestroyWfManager(TALRELIO.WF_Manager* manager, uint flags)
    {
        ReleaseWfManager(manager);
        if ((flags & 1u) != 0u)
        {
            @delete(manager);
        }
        return manager;
    }

    internal static unsafe void* DestroyUsbGroup(RALSANIX_USB.USB_Group* group, uint flags)
    {
        ReleaseUsbGroup(group);
        if ((flags & 1u) != 0u)
        {
            @delete(group);
        }
        return group;
    }

    internal static unsafe void* DestroyAwgClr(TALRELIO.AWG.AWG_CLR* clr, uint flags)
    {
        ResetAwgClr(clr);
        if ((flags & 1u) != 0u)
        {
            @delete(clr);
        }
        return clr;
    }

    internal static unsafe void ResetAwgClr(TALRELIO.AWG.AWG_CLR* clr)
    {
        // The object is shut down before any member is reset. Members are then torn down in
        // decreasing offset order, ending with the environment at offset 24.
        ShutdownAwgClr(clr);
        ResetCommonParser((TALRELIO.SYTATOR_Common_Parser*)((nint)clr + 3472));
        ResetEpromParser((TALRELIO.Parser_EPROM*)((nint)clr + 3464));
        ResetFpgaParser((TALRELIO.Parser_FPGA*)((nint)clr + 3456));
        ResetUsbCpuParser((TALRELIO.Parser_USB_CPU*)((nint)clr + 3448));
        ClearMessageCenter((TALRELIO.Message_Center*)((nint)clr + 3404));
        ResetMuxDac((TALRELIO.AWG.MUXDAC*)((nint)clr + 3392));
        ResetDevice((TALRELIO.DEVICE*)((nint)clr + 2632));
        ResetWaveform((TALRELIO.WAVEFORM*)((nint)clr + 1424));
        ResetCommonModule((TALRELIO.Module_Common*)((nint)clr + 1376));
        ResetUserDefinedGroup((TALRELIO.Module_User_Defined*)((nint)clr + 1360));
        ResetLcdModule((TALRELIO.Module_LCD*)((nint)clr + 1352));
        ResetModuleZero((TALRELIO.Module_0*)((nint)clr + 1296));
        ResetFlashModule((TALRELIO.Module_Flash*)((nint)clr + 1272));
        ResetUserDefinedModule((TALRELIO.Module_UD*)((nint)clr + 1264));
        ResetModule((TALRELIO.Module*)((nint)clr + 1168));
        ResetSpecificModule((TALRELIO.Module_Specific*)((nint)clr + 1160));
        ResetFwAsic((TALRELIO.FW_ASIC*)((nint)clr + 1072));
        ReleaseSramPort((TALRELIO.SRAM_PORT*)((nint)clr + 1044));
        ResetCkmx((TALRELIO.CKMX*)((nint)clr + 1040));
        ResetUsbHandle((TALRELIO.Module_FPGA_USB*)((nint)clr + 1024));
        ResetDebugModule((TALRELIO.Module_Debug*)((nint)clr + 1016));
        ResetUsbCpuModule((TALRELIO.Module_USB_CPU*)((nint)clr + 1008));
        ReleaseEpromResources((TALRELIO.Module_EPROM*)((nint)clr + 928));
        ResetMux4Module((TALRELIO.Module_4MUX*)((nint)clr + 920));
        ResetFunctionModule((TALRELIO.Module_Function*)((nint)clr + 912));
        ResetFpgaModule((TALRELIO.Module_FPGA*)((nint)clr + 488));
        ReleaseUidc((RALSANIX_USB.UsbControlBlock*)((nint)clr + 132));
        ReleaseLog((MY_LOG*)((nint)clr + 104));
        ReleaseCommonEnv((Common_ENV*)((nint)clr + 24));
    }

    internal static unsafe void* DestroyDsm2Clr(TALRELIO.DSM2.DSM2_CLR* clr, uint flags)
    {
        // Same release-then-optional-delete pattern as the other Destroy methods.
        ResetDsm2ClrParts(clr);
        if ((flags & 1u) != 0u)
        {
            @delete(clr);
        }
        return clr;
    }

    internal static unsafe void ResetDsm2ClrParts(TALRELIO.DSM2.DSM2_CLR* clr)
    {
        // This object type puts its members at different offsets from the AWG object: the parsers
        // and message center sit below 1100 and the control block is last at 24. Offsets cannot be
        // copied between the two teardown lists.
        ShutdownDsm2Clr(clr);
        ResetDevice((TALRELIO.DEVICE*)((nint)clr + 2696));
        ResetWaveform((TALRELIO.WAVEFORM*)((nint)clr + 1488));
        ResetCommonModule((TALRELIO.Module_Common*)((nint)clr + 1432));
        ResetUserDefinedGroup((TALRELIO.Module_User_Defined*)((nint)clr + 1416));
        ResetLcdModule((TALRELIO.Module_LCD*)((nint)clr + 1408));
        ResetModuleZero((TALRELIO.Module_0*)((nint)clr + 1352));
        ResetFlashModule((TALRELIO.Module_Flash*)((nint)clr + 1328));
        ResetUserDefinedModule((TALRELIO.Module_UD*)((nint)clr + 1320));
        ResetModule((TALRELIO.Module*)((nint)clr + 1224));
        ResetSpecificModule((TALRELIO.Module_Specific*)((nint)clr + 1216));
        ResetFunctionModule((TALRELIO.Module_Function*)((nint)clr + 1208));
        ResetFwAsic((TALRELIO.FW_ASIC*)((nint)clr + 1120));
        ReleaseSramPort((TALRELIO.SRAM_PORT*)((nint)clr + 1092));
        ResetCkmx((TALRELIO.CKMX*)((nint)clr + 1088));
        ResetEpromParser((TALRELIO.Parser_EPROM*)((nint)clr + 1080));
        ResetFpgaParser((TALRELIO.Parser_FPGA*)((nint)clr + 1072));
        ResetUsbCpuParser((TALRELIO.Parser_USB_CPU*)((nint)clr + 1064));
        ClearMessageCenter((TALRELIO.Message_Center*)((nint)clr + 1020));
        ResetUsbHandle((TALRELIO.Module_FPGA_USB*)((nint)clr + 1008));
        ResetDebugModule((TALRELIO.Module_Debug*)((nint)clr + 1000));
        ResetUsbCpuModule((TALRELIO.Module_USB_CPU*)((nint)clr + 992));
        ReleaseEpromResources((TALRELIO.Module_EPROM*)((nint)clr + 912));
        ResetFpgaModule((TALRELIO.Module_FPGA*)((nint)clr + 488));
        ReleaseLog((MY_LOG*)((nint)clr + 460));
        ReleaseCommonEnv((Common_ENV*)((nint)clr + 380));
        ReleaseUidc((RALSANIX_USB.UsbControlBlock*)((nint)clr + 24));
    }

    internal static unsafe void ResetFhmClr(TALRELIO.FHM.FHM_CLR* clr)
    {
    }

    internal static unsafe void ConfigureFhmClr(TALRELIO.FHM.FHM_CLR* clr, uint x, uint y)
    {
    }

    internal static unsafe void ConfigureFhmClr(TALRELIO.FHM.FHM_CLR* clr)
    {
    }

    internal static unsafe void SetFhmClrLabel(TALRELIO.FHM.FHM_CLR* clr, sbyte* label)
    {
    }

    internal static unsafe void SetFhmClrValue(TALRELIO.FHM.FHM_CLR* clr, uint value)
    {
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe uint GetFhmClrValue(TALRELIO.FHM.FHM_CLR* clr, uint value)
    {
        return value;
    }

    /// <summary>
    /// The value argument is not used. The word at offset 16 is cleared, and only bit 0 of the word
    /// at offset 12 is set, keeping its other bits.
    /// </summary>
    internal static unsafe void ResetFhmClrStatus(TALRELIO.FHM.FHM_CLR* clr, uint value)
    {
        *(int*)((nint)clr + 16) = 0;
        *(int*)((nint)clr + 12) = *(int*)((nint)clr + 12) | 1;
    }

    internal static unsafe void ClearMessageCenter(TALRELIO.Message_Center* center)
    {
        // Eight string slots sit at offsets 4 to 32 in steps of 4: header, message, footer, note,
        // warning, error, info and detail.
        string_delete((sbyte**)((nint)center + 4));
        string_delete((sbyte**)((nint)center + 8));
        string_delete((sbyte**)((nint)center + 12));
        string_delete((sbyte**)((nint)center + 16));
        string_delete((sbyte**)((nint)center + 20));
        string_delete((sbyte**)((nint)center + 24));
        string_delete((sbyte**)((nint)center + 28));
        string_delete((sbyte**)((nint)center + 32));
    }

    internal static unsafe void SetMessageText(TALRELIO.Message_Center* center, sbyte* text)
    {
        // strcpy writes into the buffer already held in the slot and does not allocate. That
        // buffer needs room for text plus its terminator.
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 8)), text);
    }

    internal static unsafe void AppendMessageText(TALRELIO.Message_Center* center, sbyte* text)
    {
        // strcat adds to the existing text, so the buffer needs room for both texts plus one
        // terminator.
        strcat((sbyte*)ReadSlot((void*)((nint)center + 8)), text);
    }

    internal static unsafe sbyte* GetMessageText(TALRELIO.Message_Center* center)
    {
        // Returns the pointer read from the slot rather than a copy, so later Set or Append calls
        // change what the caller sees.
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 8));
        return text;
    }

    internal static unsafe void SetHeaderText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 4)), text);
    }

    internal static unsafe void AppendHeaderText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 4)), text);
    }

    internal static unsafe sbyte* GetHeaderText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 4));
        return text;
    }

    internal static unsafe void SetFooterText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 12)), text);
    }

    internal static unsafe void AppendFooterText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 12)), text);
    }

    internal static unsafe sbyte* GetFooterText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 12));
        return text;
    }

    internal static unsafe void SetNoteText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 16)), text);
    }

    internal static unsafe void AppendNoteText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 16)), text);
    }

    internal static unsafe sbyte* GetNoteText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 16));
        return text;
    }

    internal static unsafe void SetWarningText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 20)), text);
    }

    internal static unsafe void AppendWarningText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 20)), text);
    }

    internal static unsafe sbyte* GetWarningText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 20));
        return text;
    }

    internal static unsafe void SetErrorText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 24)), text);
    }

    internal static unsafe void AppendErrorText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 24)), text);
    }

    internal static unsafe sbyte* GetErrorText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 24));
        return text;
    }

    internal static unsafe void SetInfoText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 28)), text);
    }

    internal static unsafe void AppendInfoText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 28)), text);
    }

    internal static unsafe sbyte* GetInfoText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 28));
        return text;
    }

    internal static unsafe void SetDetailText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcpy((sbyte*)ReadSlot((void*)((nint)center + 32)), text);
    }

    internal static unsafe void AppendDetailText(TALRELIO.Message_Center* center, sbyte* text)
    {
        strcat((sbyte*)ReadSlot((void*)((nint)center + 32)), text);
    }

    internal static unsafe sbyte* GetDetailText(TALRELIO.Message_Center* center)
    {
        sbyte* text = (sbyte*)ReadSlot((void*)((nint)center + 32));
        return text;
    }

    /// <summary>
    /// The numeric fields follow the string slots: code at offset 36 and level at offset 40.
    /// </summary>
    internal static unsafe void SetMessageCode(TALRELIO.Message_Center* center, uint code)
    {
        *(int*)((nint)center + 36) = (int)code;
    }

    internal static unsafe uint GetMessageCode(TALRELIO.Message_Center* center)
    {
        uint code = (uint)(*(int*)((nint)center + 36));
        return code;
    }

    internal static unsafe void SetMessageLevel(TALRELIO.Message_Center* center, uint level)
    {
        *(int*)((nint)center + 40) = (int)level;
    }

    internal static unsafe uint GetMessageLevel(TALRELIO.Message_Center* center)
    {
        uint level = (uint)(*(int*)((nint)center + 40));
        return level;
    }

    internal static unsafe void ResetModule(TALRELIO.Module* module)
    {
    }

    /// <summary>
    /// Stores the index as a raw 32-bit word at offset 60.
    /// </summary>
    internal static unsafe void SetModuleIndex(TALRELIO.Module* module, uint index)
    {
        *(int*)((nint)module + 60) = (int)index;
    }
}
