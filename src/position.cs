/*
 * Declares a 24-byte sequential-layout position struct whose Copy forwards both raw pointers, c
 * then p, to Module1.ConstructPosition.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct position
{
	[SpecialName]
	public static unsafe void Copy(position* c, position* p)
	{
		Module1.ConstructPosition(c, p);
	}
}
