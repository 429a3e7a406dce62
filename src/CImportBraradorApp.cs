using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The DLL's application object, sized as CWinApp: it adds no fields of its own.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CImportBraradorApp
{
}

internal partial class Module1 {
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static CImportBraradorApp theApp;

/// <summary>
/// The settings that the two exported functions store.
/// </summary>
internal static LW_ONE_SIDE_SETTING g_eOneSideMode;

internal static int g_bEnableThroughHolesTwoFaces;

internal static int closeMark;

internal static int endMark;

internal static int currentPosition;

/// <summary>
/// Runs the CWinApp constructor, then puts this class's InitInstance in its slot.
/// </summary>
internal static unsafe CImportBraradorApp* ConstructApp(CImportBraradorApp* self) {
  ConstructWinApp((CWinApp*)self, null);
  ((CWinApp*)self)->initInstance = (delegate*<CImportBraradorApp*, int>)&InitInstance;
  return self;
}

/// <summary>
/// The per-process initializer of theApp.
/// </summary>
internal static unsafe void InitializeTheApp() {
  fixed (CImportBraradorApp* self = &theApp) {
    ConstructApp(self);
  }
  _atexit_m(&DestroyTheApp);
}

internal static unsafe void DestroyTheApp() {
  fixed (CImportBraradorApp* self = &theApp) {
    DestroyApp(self);
  }
}
}
