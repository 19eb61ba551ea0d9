using System;
using System.Globalization;
using System.IO;

// The attached-module list, the USB link of a part, and the driver's logs.
//
// MY_LOG (28 bytes):
//   +0  4-byte slot: the log's file name (with strasgn); an empty slot writes to DefaultLogName.
//   +4  byte: non-zero while the log is off; a new (zeroed) log writes.
// Every line goes to that file in the folder set by LOG_FOLDER_set (the working folder until then),
// appended and closed at once, so the file is whole even if the program stops.
internal partial class Module1
{
    internal const string DefaultLogName = "SYTATOR.log";

    private static string logFolder = "";

    /// <summary>A group filled with the attached modules, freed by DestroyUsbGroup.</summary>
    internal static unsafe RALSANIX_USB.USB_Group* NewUsbGroup()
    {
        RALSANIX_USB.USB_Group* group = (RALSANIX_USB.USB_Group*)@new((uint)sizeof(RALSANIX_USB.USB_Group));
        RALSANIX_USB.USB_Group.Scan(group);
        return group;
    }

    internal static unsafe void destroy_USB_Group(RALSANIX_USB.USB_Group* group)
    {
        // The callers call this before they check the group for null.
        if (group != null)
        {
            *group = default(RALSANIX_USB.USB_Group);
        }
    }

    internal static unsafe void ReleaseUsbGroup(RALSANIX_USB.USB_Group* group)
    {
        // The list holds only numbers: nothing beyond the group itself is freed.
    }

    internal static unsafe void ReleaseUidc(RALSANIX_USB.UsbControlBlock* uidc)
    {
        RALSANIX_USB.UsbControlBlock.Close(uidc);
    }

    internal static unsafe bool LOG_FOLDER_set(sbyte* path)
    {
        string folder = Text(path);
        if (!Directory.Exists(folder))
        {
            return false;
        }
        logFolder = folder;
        return true;
    }

    internal static unsafe void ReleaseLog(MY_LOG* log)
    {
        string_delete((sbyte**)log);
    }

    internal static unsafe void WriteLog(MY_LOG* log, int value, sbyte* note)
    {
        AppendLog(log, value.ToString(CultureInfo.InvariantCulture), note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, ulong value, sbyte* note)
    {
        AppendLog(log, value.ToString(CultureInfo.InvariantCulture), note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, uint value, sbyte* note)
    {
        AppendLog(log, value.ToString(CultureInfo.InvariantCulture), note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, byte value, sbyte* note)
    {
        AppendLog(log, value.ToString(CultureInfo.InvariantCulture), note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, bool value, sbyte* note)
    {
        AppendLog(log, value ? "true" : "false", note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, double value, sbyte* note)
    {
        AppendLog(log, value.ToString(CultureInfo.InvariantCulture), note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, sbyte* value, sbyte* note)
    {
        AppendLog(log, Text(value), note);
    }

    internal static unsafe void WriteLog(MY_LOG* log, sbyte* value)
    {
        AppendLog(log, Text(value), null);
    }

    // One line: the value, then the text that goes with it.
    private static unsafe void AppendLog(MY_LOG* log, string value, sbyte* note)
    {
        if (*(byte*)((nint)log + 4) != 0)
        {
            return;
        }
        string text = Text(note);
        File.AppendAllText(LogFile(log), (text.Length == 0 ? value : value + " " + text) + Environment.NewLine);
    }

    // The path of the log's file in the log folder.
    internal static unsafe string LogFile(MY_LOG* log)
    {
        string name = Text((sbyte*)ReadSlot(log));
        if (name.Length == 0)
        {
            name = DefaultLogName;
        }
        return Path.Combine(logFolder, name);
    }
}
