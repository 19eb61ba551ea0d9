/*
 * Declares native value types that hold only layout, and forwards their copy and destroy
 * operations to Module1 helpers. SizedBuffer supports both copy assignment and destruction, while
 * DescriptorRef and TypedRef only forward copy assignment, each to its own Module1 routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using Microsoft.Win32;
#pragma warning disable 436

namespace std
{
	#region SizedBuffer
	/// <summary>
	/// The attribute fixes the size at 28 bytes; the contents are reached only through the pointers
	/// passed to the helpers.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[UnsafeValueType]
	internal struct SizedBuffer
	{
		[SpecialName]
		public unsafe static void CopyFrom(SizedBuffer* target, SizedBuffer* source)
		{
			Module1.AssignString(target, source);
		}

		[SpecialName]
		public unsafe static void Destruct(SizedBuffer* target)
		{
			Module1.ClearString(target);
		}
	}
	#endregion

	#region DescriptorRef
	[NativeCppClass, DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct DescriptorRef
	{
		[SpecialName]
		public unsafe static void CopyFrom(DescriptorRef* target, DescriptorRef* source)
		{
			Module1.AssignDescriptorRef(target, source);
		}
	}
	#endregion

	#region TypedRef
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct TypedRef
	{
		[SpecialName]
		public unsafe static void CopyFrom(TypedRef* target, TypedRef* source)
		{
			Module1.AssignAllocator(target, source);
		}
	}
	#endregion
}
