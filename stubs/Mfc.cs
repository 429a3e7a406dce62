// Stand-in for MFC and the Windows types that the DLL uses: the current application, the DLL's
// attach and detach, and the PostDllMain object. The other types only travel by pointer.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Imitates the MFC pieces that the DLL's start needs: the current application pointer, the DLL
/// attach hook, and how the application is built with its InitInstance slot.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_CMDHANDLERINFO
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_CONNECTIONMAP
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_DISPMAP
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_EVENTSINKMAP
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_INTERFACEMAP
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_MSGMAP
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AFX_OLECMDMAP
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CArchive
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CCmdTarget
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CDocument
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CDumpContext
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CException
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CObject
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CPtrArray
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CRuntimeClass
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CTypeLibCache
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CWinThread
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CWnd
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct IConnectionPoint
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct ITypeLib
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct IUnknown
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct _GUID
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct tagMSG
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct HINSTANCE__
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct PostRawDllMain
{
}

/// <summary>
/// The DLL flag at offset 0 and the instance handle at offset 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct PostDllMain
{
}

/// <summary>
/// InitInstance, as the derived class's constructor fills it, the instance handle and the name.
/// The slot is a void*: Mono cannot lay out a struct whose function pointer field takes the struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal unsafe struct CWinApp
{
	internal void* initInstance;
	internal HINSTANCE__* instance;
	internal sbyte* appName;
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct CStringT
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct CSimpleStringT
	{
	}
}

internal partial class Module1 {
/// <summary>
/// MFC's current application.
/// </summary>
internal static unsafe CWinApp* afxCurrentWinApp;

[System.Runtime.CompilerServices.FixedAddressValueType]
internal static PostDllMain postDllMain;

/// <summary>
/// The base address of the module's native half.
/// </summary>
[DllImport("ProgramNative")]
internal static extern unsafe HINSTANCE__* ImageBase();

/// <summary>
/// Always reports a DLL module in this stub, whereas MFC reads that flag from the current module
/// state.
/// </summary>
public static partial int AfxIsModuleDll() {
  return 1;
}

public static unsafe partial HINSTANCE__* AfxGetInstanceHandleHelper() {
  return ImageBase();
}

/// <summary>
/// At attach the current application gets the instance and runs its InitInstance.
/// </summary>
public static unsafe partial int InternalDllMain(HINSTANCE__* instance, uint reason, void* reserved) {
  // Only the attach reason does anything here, while MFC's version also handles detach by running
  // the application's ExitInstance, which this stub never calls.
  if (reason == 1u) {
    afxCurrentWinApp->instance = instance;
    return ((delegate*<CWinApp*, int>)afxCurrentWinApp->initInstance)(afxCurrentWinApp);
  }
  return 1;
}

/// <summary>
/// This stub ignores its arguments and returns success, while MFC's version also switches the
/// module state on attach.
/// </summary>
public static unsafe partial int RawDllMain(HINSTANCE__* instance, uint reason, void* reserved) {
  return 1;
}

public static unsafe partial int WinAppInitInstance(CWinApp* app) {
  return 1;
}

public static unsafe partial CWinApp* ConstructWinApp(CWinApp* app, sbyte* appName) {
  app->initInstance = (delegate*<CWinApp*, int>)&WinAppInitInstance;
  app->instance = null;
  app->appName = appName;
  afxCurrentWinApp = app;
  return app;
}

public static unsafe partial void DestroyWinApp(CWinApp* app) {
  if (afxCurrentWinApp == app) {
    afxCurrentWinApp = null;
  }
}

/// <summary>
/// The per-process initializer of the PostDllMain object.
/// </summary>
internal static unsafe void InitializePostDllMain() {
  fixed (PostDllMain* self = &postDllMain) {
    InitPostDllMain(self);
  }
  _atexit_m(&ReleasePostDllMainObject);
}

internal static unsafe void ReleasePostDllMainObject() {
  fixed (PostDllMain* self = &postDllMain) {
    ReleasePostDllMain(self);
  }
}
}
