// Stand-in for the C runtime's start and exit of a mixed module: the module initializer, the
// stages of loading, the initializer lists, the exit lists and the app-domain token's handle.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace CrtImplementationDetails
{
	internal static class Progress
	{
		internal enum State
		{
			NotStarted
		}
	}

	/// <summary>
	/// The start's state: its first field is the error-message root.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct LanguageSupport
	{
	}

	/// <summary>
	/// Names this module for GetModuleHandle.
	/// </summary>
	internal static class ThisModule
	{
	}

	/// <summary>
	/// Thrown when the module fails to load. A failed cleanup after a failed load also carries the
	/// exception that the cleanup threw.
	/// </summary>
	internal class ModuleLoadException : System.Exception
	{
		internal readonly System.Exception CleanupException;

		internal ModuleLoadException(string message, System.Exception inner, System.Exception cleanupException = null)
			: base(message, inner)
		{
			CleanupException = cleanupException;
		}
	}
}

/// <summary>
/// A GCHandle's value in 4 bytes; the handle's target is the error message.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct gcroot
{
}

internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

internal partial class Module1 {
/// <summary>
/// The initializer lists: native, per process, and per app domain.
/// </summary>
internal static readonly System.Action[] nativeInitializers = { InitSecurityCookie };

internal static readonly System.Action[] processInitializers = { () => _initatexit_m(), InitializeTheApp, InitializePostDllMain, AttachRawDllMain };

internal static readonly System.Action[] appDomainInitializers = {
  () => _initatexit_app_domain(), ResetUnloadHandling, ResetUnloadStarted, ResetFinalizingOnUnload, ResetAppDomainProgress,
  ResetStartupProgress, ResetShutdownProgress, ResetUnloadingProgress, MarkClose, MarkEnd
};

/// <summary>
/// Which starts have run, whether _cexit is owed, and how many users hold the module.
/// </summary>
internal static bool initializedPerProcess;

internal static bool initializedNative;

internal static bool cexitPending;

internal static int moduleUserCount;

/// <summary>
/// The process exit list: its encoded begin and end, and its block's size in 4-byte slots. Mono
/// cannot load a pointer to a function pointer, so the exit lists are void* here.
/// </summary>
internal static uint __exit_list_size;

internal static unsafe void* __onexitbegin_m;

internal static unsafe void* __onexitend_m;

/// <summary>
/// uint.MaxValue: no reason recorded.
/// </summary>
internal static uint __native_dllmain_reason = uint.MaxValue;

internal static uint __native_vcclrit_reason = uint.MaxValue;

internal static __enative_startup_state __native_startup_state;

/// <summary>
/// The native list's initializer: chooses the secret that _encode_pointer uses.
/// </summary>
[DllImport("ProgramNative", EntryPoint = "__security_init_cookie")]
internal static extern void InitSecurityCookie();

/// <summary>
/// The module initializer.
/// </summary>
static unsafe Module1() {
  CrtImplementationDetails.LanguageSupport state;
  ConstructState(&state);
  try {
    StartInitialization(&state);
  } finally {
    DestructState(&state);
  }
}

internal static unsafe void InitializeModule(CrtImplementationDetails.LanguageSupport* self) {
  if (!CanInitializeManaged()) {
    throw new System.InvalidOperationException("Managed code cannot be initialized under the loader lock.");
  }
  if (System.AppDomain.CurrentDomain.IsDefaultAppDomain()) {
    InitializeDefaultAppDomain(self);
  }
  SetErrorString((gcroot*)self, "The C++ module failed to load during appdomain initialization.\n");
  foreach (System.Action initializer in appDomainInitializers) {
    initializer();
  }
  HookupDomainEvents(self);
  unloadHandlingEnabled = 1;
}

internal static void InitializeNativeAndPerProcess() {
  if (NeedsInitialization()) {
    if (HasNativeInitializers()) {
      __native_startup_state = __enative_startup_state.__initializing;
      foreach (System.Action initializer in nativeInitializers) {
        initializer();
      }
      __native_startup_state = __enative_startup_state.__initialized;
      initializedNative = true;
      cexitPending = true;
    }
    if (HasPerProcessInitializers()) {
      foreach (System.Action initializer in processInitializers) {
        initializer();
      }
      initializedPerProcess = true;
    }
  }
}

internal static bool HasPerProcessInitializers() {
  return processInitializers.Length != 0;
}

internal static bool HasNativeInitializers() {
  return nativeInitializers.Length != 0;
}

internal static unsafe void UninitializeDefaultDomain() {
  if (initializedPerProcess || initializedNative) {
    OnProcessExit(null);
  }
}

/// <summary>
/// Appends f to the process exit list, doubling the block when it is full.
/// </summary>
internal static unsafe void _atexit_m(delegate*<void> f) {
  bool locked = LockAppDomainTokenIfExists();
  try {
    void** begin = (void**)_decode_pointer(__onexitbegin_m);
    long count = (void**)_decode_pointer(__onexitend_m) - begin;
    if (count * sizeof(void*) >= __exit_list_size * 4L) {
      __exit_list_size *= 2u;
      begin = (void**)Marshal.ReAllocHGlobal((System.IntPtr)begin, (System.IntPtr)(__exit_list_size * 4L)).ToPointer();
    }
    begin[count] = f;
    __onexitbegin_m = _encode_pointer(begin);
    __onexitend_m = _encode_pointer(begin + count + 1);
  } finally {
    if (locked) {
      UnlockAppDomainTokenIfExists();
    }
  }
}

internal static unsafe void _exit_callback() {
  if (__exit_list_size != 0u) {
    __exit_list_size = 0u;
    RunExitList(ref __onexitbegin_m, ref __onexitend_m);
  }
}

internal static unsafe void _app_exit_callback() {
  if (__exit_list_size_app_domain != 0u) {
    __exit_list_size_app_domain = 0u;
    RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
  }
}

/// <summary>
/// Runs the list last-registered first, frees its block, empties it and gives back the count that
/// its _initatexit took.
/// </summary>
internal static unsafe void RunExitList(ref void* encodedBegin, ref void* encodedEnd) {
  void** begin = (void**)_decode_pointer(encodedBegin);
  void** end = (void**)_decode_pointer(encodedEnd);
  encodedBegin = null;
  encodedEnd = null;
  while (end > begin) {
    end--;
    ((delegate*<void>)*end)();
  }
  Marshal.FreeHGlobal((System.IntPtr)begin);
  DecrementAppDomainTokenCount();
}

internal static object GetAppDomainTokenObject() {
  System.ValueType handle = GetAppDomainToken();
  return handle == null ? null : ((GCHandle)handle).Target;
}

/// <summary>
/// Keeps token in a new GCHandle: its one caller has cleared appDomainToken first.
/// </summary>
internal static unsafe void SetAppDomainToken(object token) {
  appDomainToken = GCHandle.ToIntPtr(GCHandle.Alloc(token)).ToPointer();
}

internal static unsafe void FreeAppDomainToken() {
  GCHandle.FromIntPtr((System.IntPtr)appDomainToken).Free();
  appDomainToken = null;
}

public static partial void ThrowModuleLoadException(string message, System.Exception inner) {
  throw new CrtImplementationDetails.ModuleLoadException(message, inner);
}

public static partial void ThrowNestedModuleException(System.Exception outer, System.Exception inner) {
  throw new CrtImplementationDetails.ModuleLoadException("The cleanup after the C++ module failed to load failed too.\n", outer, inner);
}

public static partial void RegisterDomainUnload(System.EventHandler handler) {
  System.AppDomain.CurrentDomain.DomainUnload += handler;
  System.AppDomain.CurrentDomain.ProcessExit += handler;
}
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct _iobuf
{
}

[StructLayout(LayoutKind.Sequential)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
}
