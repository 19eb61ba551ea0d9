/*
 * Keeps static start-up and exit state for Module1: load and exit counters, exit-list bounds
 * stored as function-pointer ranges with their sizes, the start-up state and two reason codes. The
 * methods are empty or return fixed answers. HasManagedStartup and HasNativeStartup always return
 * false. The only live state is the object handled by the Set, Get and Clear trio.
 */
using System;

/// <summary>
/// The start-up and exit bookkeeping of the C++/CLI module code (Module1.ModuleLoad.cs and the tail
/// of Module1.PageWaveform.cs). Nothing calls that code.
/// </summary>
internal unsafe partial class Module1
{
	internal static int ModuleLoadCount;
	internal static uint __exit_list_size_m;
	internal static delegate*<void>* __onexitbegin_m;
	internal static delegate*<void>* __onexitend_m;
	internal static void* ThreadValueHandle;
	internal static int InitDepth;
	internal static __enative_startup_state __native_startup_state;
	/// <summary>
	/// Both reasons start at uint.MaxValue, so a reason that was never set cannot be mistaken for
	/// 0.
	/// </summary>
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static delegate*<void>* __onexitbegin_app_domain;
	internal static delegate*<void>* __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;
	internal static int ExitStarted;
	internal static int ExitCounter;
	internal static bool eho;
	internal static e.Progress.State ehm, ehr, ehw, ehz;
	internal static bool ManagedStartupDone, InitFlag, NativeStartupDone, NativeExitPending;
	static object stateObject;

	internal static void InitializeModule(e.LanguageSupport* support) { }
	internal static void TearDownModule() { }
	/// <summary>
	/// SetStateObject overwrites any earlier object. GetStateObject returns null until a value is
	/// set, and again after ClearStateObject.
	/// </summary>
	internal static void SetStateObject(object value) { stateObject = value; }
	internal static object GetStateObject() { return stateObject; }
	internal static void ClearStateObject() { stateObject = null; }
	internal static bool HasManagedStartup() { return false; }
	internal static bool HasNativeStartup() { return false; }
	internal static void NotifyLoadFailure() { }
	internal static void _app_exit_callback() { }
	internal static void _exit_callback() { }
	internal static void _cexit() { }
}
