// Stand-in for the geometry and board library's types. Its functions are in ProgramNative.c,
// and each size here is its C struct's.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LB_Node
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LB_List
{
}

/// <summary>
/// The next node at 0 and the position at 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LB_Pt_Node
{
}

/// <summary>
/// The first and the last node.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LB_Pt_List
{
}

/// <summary>
/// The first and the last node.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LB_Loop
{
}

/// <summary>
/// The next node at 0, the position at 8 and the flags at 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LB_Loop_Node
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LW_Board
{
}

/// <summary>
/// The outline: a point list.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LW_Hole
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct LW_Slot
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct vector
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct unit_vector
{
}

internal enum LW_ONE_SIDE_SETTING
{
}
