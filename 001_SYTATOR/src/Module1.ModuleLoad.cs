/*
 * Manages the module's load and unload lifetime and its lists of exit callbacks. LoadModule stores
 * a failure message in a GCHandle held in the support block, raises a shared load count and
 * initializes; if that fails, ReleaseOnFailure undoes the count and runs the exit callback. A
 * state object, created on the outermost EnterInit and cleared on the last ExitInit or EndInit,
 * tracks nesting and also serves as the monitor that TryLockState takes. _atexit_helper holds that
 * monitor while it appends a function pointer to an encoded, growable unmanaged array that
 * _initatexit_m or _initatexit_app_domain allocates first.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Diagnostics;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Media;

#pragma warning disable 436

#region Module1

internal partial class Module1
{
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void ReleaseOnFailure(e.LanguageSupport* support, Exception innerException)
	{
		try
		{
			// The count is decremented first so the last-reference check covers this failed load;
			// the exit callback runs on every failure, but teardown happens only when no other
			// load still holds a count.
			bool lastReference = Interlocked.Decrement(ref ModuleLoadCount) == 0;
			RunAppExitCallback();
			if (lastReference)
				TearDownModule();
		}
		catch (Exception nested)
		{
			// An exception thrown during cleanup is combined with the original load failure
			// instead of replacing it.
			ThrowNestedLoadFailure(innerException, nested);
		}
		catch
		{
			// Non-Exception throwables land here; there is no object for them, so null is passed
			// for the cleanup error.
			ThrowNestedLoadFailure(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static e.LanguageSupport* InitHandleSlot(e.LanguageSupport* support)
	{
		// The support block is read as a HandleSlot, so its first four bytes receive the handle
		// value.
		AllocHandleSlot((HandleSlot*)support);
		return support;
	}

	[SecurityCritical]
	internal unsafe static void FreeHandleSlot(e.LanguageSupport* support)
	{
		FreeHandle((HandleSlot*)support);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void LoadModule(e.LanguageSupport* support)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The message is stored before initialization so that either catch block can read it
			// back into the ModuleLoadException.
			SetHandleTarget((HandleSlot*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try so that a thread abort cannot fall
			// between it and setting counted; counted is then true exactly when the count was
			// raised.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ModuleLoadCount);
				counted = true;
			}
			InitializeModule(support);
		}
		catch (Exception ex)
		{
			// The count is rolled back only if it was raised; a failure inside SetHandleTarget
			// happens before the increment.
			if (counted)
				ReleaseOnFailure(support, ex);
			throw new e.ModuleLoadException(GetHandleTarget((HandleSlot*)support), ex);
		}
		catch
		{
			if (counted)
				ReleaseOnFailure(support, null);
			throw new e.ModuleLoadException(GetHandleTarget((HandleSlot*)support), (Exception)null);
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static HandleSlot* AllocHandleSlot(HandleSlot* slot)
	{
		// A normal handle with no target is allocated, and its value is cut to 32 bits and stored
		// in the slot's first int, so handle values must fit in an int.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(HandleSlot* slot)
	{
		// The handle is rebuilt from the stored int; after Free the slot is set to 0 to show it no
		// longer holds a handle.
		IntPtr pointer = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static HandleSlot* SetHandleTarget(HandleSlot* slot, string text)
	{
		IntPtr pointer = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)pointer;
		// Changing the target updates the message without allocating a new handle.
		handle.Target = text;
		return slot;
	}

	[SecuritySafeCritical]
	internal unsafe static string GetHandleTarget(HandleSlot* slot)
	{
		IntPtr pointer = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)pointer;
		// Returns the string last set, or null if no target was set since AllocHandleSlot.
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetThreadValue()
	{
		if (ThreadValueHandle != null)
		{
			IntPtr pointer = new IntPtr(ThreadValueHandle);
			return (ValueType)GCHandle.FromIntPtr(pointer);
		}
		// Returns null when ThreadValueHandle is unset.
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetThreadValue(object value)
	{
		ThreadValueHandle = null;
		SetStateObject(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasStateObject()
	{
		return GetStateObject() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void EnterInit()
	{
		// Only the outermost entry creates the state object and resets the depth to 0, so the
		// increment below leaves it at 1; nested calls only raise the depth.
		if (!HasStateObject())
		{
			ThreadValueHandle = null;
			SetStateObject(new object());
			InitDepth = 0;
		}
		InitDepth = InitDepth + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitInit()
	{
		InitDepth = InitDepth - 1;
		// When the outermost caller leaves, the state object is cleared so the next EnterInit
		// creates a new one.
		if (InitDepth == 0)
		{
			ClearStateObject();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LockState()
	{
		Monitor.Enter(GetStateObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void UnlockState()
	{
		Monitor.Exit(GetStateObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockState()
	{
		// Reports whether the monitor was taken; in _atexit_helper a false result makes
		// registration return -1.
		bool locked = false;
		if (HasStateObject())
		{
			Monitor.Enter(GetStateObject());
			locked = true;
		}
		return locked;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryUnlockState()
	{
		bool unlocked = false;
		if (HasStateObject())
		{
			Monitor.Exit(GetStateObject());
			unlocked = true;
		}
		return unlocked;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BeginInit()
	{
		EnterInit();
		// Reports whether a state object exists after the depth is raised; the _initatexit methods
		// allocate their lists only when this is true.
		return HasStateObject();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EndInit()
	{
		// Works the same way as ExitInit: the outermost EndInit clears the state object.
		InitDepth = InitDepth - 1;
		if (InitDepth == 0)
		{
			ClearStateObject();
		}
	}

	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> registered = null;
		// A null function is rejected before the lock is taken.
		if (func == null)
			return -1;
		if (TryLockState())
		{
			try
			{
				// The stored begin and end pointers are kept encoded, so they are decoded here and
				// encoded again after the append.
				delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
				delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
				// Entries are treated as 4 bytes each, so usedBytes >> 2 is the number of
				// callbacks already stored.
				int usedBytes = (int)((byte*)end - (byte*)begin);
				// Growth starts once the stored count reaches capacity: with capacity 32 and 128
				// used bytes (32 entries), 31 < 32 is true.
				if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
				{
					try
					{
						uint currentBytes = *__pexit_list_size * 4;
						uint extraBytes;
						// Each growth adds at most 2048 bytes; for example 32 entries (128 bytes)
						// grow to 256 bytes and capacity 64, and from 512 entries on each growth
						// adds 512 entries.
						if (currentBytes < 2048u)
							extraBytes = currentBytes;
						else
							extraBytes = 2048u;
						IntPtr block = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(currentBytes + extraBytes)));
						// end is moved onto the new block at the same byte offset, because
						// ReAllocHGlobal may move the data.
						end = (delegate*<void>*)((byte*)block.ToPointer() + usedBytes);
						begin = (delegate*<void>*)block.ToPointer();
						uint count = *__pexit_list_size;
						uint extraCount;
						if (512u < count)
							extraCount = 512u;
						else
							extraCount = count;
						*__pexit_list_size = count + extraCount;
					}
					catch (OutOfMemoryException)
					{
						// If the larger allocation fails, it falls back to adding just 4 more
						// entries, sized as the current count times 4 plus 16 bytes.
						IntPtr block = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
						end = (delegate*<void>*)((byte*)block.ToPointer() + usedBytes);
						begin = (delegate*<void>*)block.ToPointer();
						*__pexit_list_size = *__pexit_list_size + 4;
					}
				}
				*end = func;
				end++;
				// registered is set only after a successful append, so it alone decides the return
				// value.
				registered = func;
				*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
				*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
			}
			catch (OutOfMemoryException)
			{
			}
			finally
			{
				// Releases the monitor taken by TryLockState, even when the fallback allocation
				// throws.
				TryUnlockState();
			}
		}
		int result;
		// Returns 0 on success, or -1 when func was null, no state object existed or memory ran
		// out.
		if (registered == null)
		{
			result = -1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		// The list is allocated only when BeginInit reports a state object; the method then
		// returns 1, and otherwise 0.
		if (BeginInit())
		{
			// This allocates 128 bytes, which is room for 32 four-byte entries, matching __exit_list_size_m.
			IntPtr block = Marshal.AllocHGlobal(128);
			// begin and end start out equal, meaning an empty list, and are stored encoded, as
			// _atexit_helper expects.
			__onexitbegin_m = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32u;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (BeginInit())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		// Unlike _initatexit_m, this returns 1 even when BeginInit returned false and nothing was
		// allocated.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		// The module is found through a type defined in it, so tokens are resolved against this
		// module's metadata.
		return typeof(e.ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		IntPtr pointer;
		// The pointer argument carries a metadata method token; casting it to int gets the token
		// back, which is resolved to a method handle whose function pointer is returned.
		RuntimeMethodHandle method = GetModuleHandle().ResolveMethodHandle((int)methodToken);
		pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}
#endregion
