internal partial class Module1 {
/// <summary>
/// Set to 1 by the first OnDomainUnload call that gets past the unloadHandlingEnabled gate, through
/// Interlocked.Exchange. Later unload events then see 1 and skip the teardown until
/// ResetUnloadStarted puts it back to 0. FixedAddressValueType keeps each of these statics at one
/// address for its lifetime, so native code can hold a pointer to it.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static int unloadStarted;

/// <summary>
/// Progress marker for unloading. ResetUnloadingProgress returns it to NotStarted.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static CrtImplementationDetails.Progress.State unloadingProgress;

/// <summary>
/// Boolean flag that ResetFinalizingOnUnload clears to false.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static bool finalizingOnUnload;

/// <summary>
/// Progress marker for startup. ResetStartupProgress returns it to NotStarted.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static CrtImplementationDetails.Progress.State startupProgress;

/// <summary>
/// Gate for OnDomainUnload. While it is 0 the handler returns at once and touches neither
/// unloadStarted nor moduleUserCount. ResetUnloadHandling sets it to 0.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static int unloadHandlingEnabled;

/// <summary>
/// Progress marker for the app domain. ResetAppDomainProgress returns it to NotStarted.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static CrtImplementationDetails.Progress.State appDomainProgress;

/// <summary>
/// Progress marker for shutdown. ResetShutdownProgress returns it to NotStarted.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static CrtImplementationDetails.Progress.State shutdownProgress;

/// <summary>
/// Capacity of the app-domain exit list, counted in entries. _initatexit_app_domain sets it to 32
/// to match the 128-byte block it allocates.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static uint __exit_list_size_app_domain;

/// <summary>
/// Start of the app-domain exit list block, stored in the form returned by _encode_pointer. It has
/// to go through _decode_pointer before it can be used as an address.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static unsafe void* __onexitbegin_app_domain;

/// <summary>
/// End of the used part of the app-domain list, also encoded. _initatexit_app_domain sets it equal
/// to the begin pointer, so the used span starts with zero length.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static unsafe void* __onexitend_app_domain;

/// <summary>
/// Raw GCHandle value for the token object, or null when no token is stored. GetAppDomainToken
/// turns a non-null value back into a GCHandle with GCHandle.FromIntPtr.
/// IncrementAppDomainTokenCount clears this field to null before it installs a fresh token.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static unsafe void* appDomainToken;

/// <summary>
/// Reference count for the token. IncrementAppDomainTokenCount restarts it at 0 whenever it creates
/// a new token and then adds 1. DecrementAppDomainTokenCount frees the token when the count drops
/// to 0. Both read and write it with plain operations, not interlocked ones.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static int appDomainTokenCount;

/// <summary>
/// Receives reason 1 from InitPostDllMain and reason 0 from ReleasePostDllMain. Both calls pass the
/// instance saved in the PostDllMain block and a null reserved pointer.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
public static unsafe partial int InternalDllMain(HINSTANCE__* instance, uint reason, void* reserved
);
/// <summary>
/// Its result becomes the int flag at offset 0 of a PostDllMain. InitPostDllMain and
/// ReleasePostDllMain forward to InternalDllMain only when that result is non-zero.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static partial int AfxIsModuleDll();
/// <summary>
/// InitPostDllMain saves the handle returned here at offset 4 of the PostDllMain.
/// ReleasePostDllMain later passes that same instance.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static unsafe partial HINSTANCE__* AfxGetInstanceHandleHelper();
/// <summary>
/// Always called with a null instance. InitPostRawDllMain and AttachRawDllMain pass reason 1, and
/// DetachRawDllMain passes reason 0.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
public static unsafe partial int RawDllMain(HINSTANCE__* instance, uint reason, void* reserved
);
/// <summary>
/// MethodImplOptions.Unmanaged without a DllImport entry marks the body as unmanaged code rather
/// than a platform-invoke target. PreserveSig keeps the signature exactly as written.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
public static extern unsafe void* _getFiberPtrId();
/// <summary>
/// SetLastError = true makes the marshaller save the thread's last error after each call, so
/// Marshal.GetLastWin32Error can read it. Cdecl means the caller pops the arguments. Most
/// declarations below repeat these settings.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern void _amsg_exit(int code);
/// <summary>
/// Another method with an unmanaged body and no DllImport entry, declared the same way as
/// _getFiberPtrId.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
public static extern void __security_init_cookie();
/// <summary>
/// StdCall, unlike the Cdecl CRT imports: the callee pops the argument, as the Win32 convention
/// requires. The argument is a wait in milliseconds.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern void Sleep(uint milliseconds);
/// <summary>
/// StartInitialization calls this overload with the text last stored by SetErrorString. The second
/// argument is the caught exception, or null from the untyped catch.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static partial void ThrowModuleLoadException(string message, System.Exception inner);
/// <summary>
/// One-argument overload bound to native code. The managed failure paths in this file use the
/// two-argument overload instead.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern void ThrowModuleLoadException(string message);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern void RaiseModuleError();
/// <summary>
/// ShutdownOnFailure passes the exception that started the failure first and the exception raised
/// during cleanup second. The second argument is null when the cleanup threw an object that is not
/// a System.Exception.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static partial void ThrowNestedModuleException(System.Exception outer, System.Exception inner);
/// <summary>
/// HookupDomainEvents passes an EventHandler that wraps OnDomainUnload.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static partial void RegisterDomainUnload(System.EventHandler handler);
/// <summary>
/// OnProcessExit calls this only while cexitPending is set, and clears the flag right after.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern void _cexit();
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern void terminate();
/// <summary>
/// Used to store the exit-list begin pointers in encoded form. _decode_pointer reverses the
/// encoding, and _encoded_null gives the encoded form of null.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* _encode_pointer(void* pointer
);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* _decode_pointer(void* pointer
);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* _encoded_null();
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers
);
/// <summary>
/// ThisCall passes the first pointer argument as the C++ this pointer, so app must point at a live
/// native object of that class. The other ThisCall imports below follow the same rule for their
/// first argument.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int InitApplication(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe HINSTANCE__* LoadAppLangResourceDLL(CWinApp* app);
/// <summary>
/// data and command are passed through unchanged as 32-bit values. HtmlHelp and WinHelpInternal
/// below take the same three arguments.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void WinHelp(CWinApp* app, uint data, uint command);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void HtmlHelp(CWinApp* app, uint data, uint command);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void WinHelpInternal(CWinApp* app, uint data, uint command);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ProcessCommand(CWinApp* app, sbyte* text);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void DoWaitCursor(CWinApp* app, int mode);
/// <summary>
/// prompt is a raw narrow string pointer. Callers must pass a zero-terminated byte buffer, because
/// nothing here marshals a .NET string into it.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int DoMessageBox(CWinApp* app, sbyte* prompt, uint type, uint helpId);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ExitInstance(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int SaveAllModified(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void AddToRecentFileList(CWinApp* app, sbyte* path);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe CDocument* OpenDocumentFile(CWinApp* app, sbyte* path);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int Run(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int RestartInstance(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void UnregisterApp(CWinApp* app);
/// <summary>
/// Here the this pointer is a CWinThread rather than a CWinApp. GetMainWnd, PumpMessage and
/// PreTranslateMessage take the same kind of pointer.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void DeleteThread(CWinThread* thread);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe CWnd* GetMainWnd(CWinThread* thread);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ProcessMessageFilter(CWinThread* thread, int code, tagMSG* message);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ProcessWndProcException(CWinApp* app, CException* exception, tagMSG* message);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int RegisterApp(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int IsIdleMessage(CWinThread* thread, tagMSG* message);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int OnIdle(CWinApp* app, int count);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int PumpMessage(CWinThread* thread);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int PreTranslateMessage(CWinThread* thread, tagMSG* message);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int SupportsRestartManager(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe IConnectionPoint* GetConnectionHook(CCmdTarget* target, _GUID* iid);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int GetExtraConnectionPoints(CCmdTarget* target, CPtrArray* points);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe IUnknown* GetInterfaceHook(CCmdTarget* target, void* iid);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int IsEventSource(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe AFX_EVENTSINKMAP* GetEventSinkMap(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe AFX_INTERFACEMAP* GetInterfaceMap(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe AFX_CONNECTIONMAP* GetConnectionMap(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe AFX_DISPMAP* GetDispatchMap(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe AFX_OLECMDMAP* GetCommandMap(CCmdTarget* target);
/// <summary>
/// typeLib is a pointer-to-pointer out parameter through which the interface pointer comes back.
/// The int result is the call's status.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int GetTypeLib(CCmdTarget* target, uint locale, ITypeLib** typeLib);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe CTypeLibCache* GetTypeLibCache(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe uint GetTypeInfoCount(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int GetDispatchIID(CCmdTarget* target, _GUID* iid);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int IsInvokeAllowed(CCmdTarget* target, int dispId);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void OnFinalRelease(CCmdTarget* target);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int OnCmdMsg(CCmdTarget* target, uint id, int code, void* extra, AFX_CMDHANDLERINFO* handlerInfo);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe CRuntimeClass* GetRuntimeClass(CWinApp* app);
/// <summary>
/// InitInstance forwards to this method after casting its argument to CWinApp*.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static unsafe partial int WinAppInitInstance(CWinApp* app);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void DeleteArray(void* pointer
);
/// <summary>
/// DestroyHole calls this when bit 0 of its flags is set. The Clone methods call it to release a
/// raw block when construction threw.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void delete(void* pointer
);
/// <summary>
/// DestroyApp forwards here after casting its argument to the CWinApp base.
/// </summary>
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static unsafe partial void DestroyWinApp(CWinApp* app);
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static unsafe partial CWinApp* ConstructWinApp(CWinApp* app, sbyte* appName);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe AFX_MSGMAP* GetThisMessageMap();
/// <summary>
/// Constructors of this shape take the memory for the object as the this argument and return a
/// pointer of the same type. The matching Destroy call has to run before that memory is released.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe ATL.CStringT* ConstructText(ATL.CStringT* text);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void DestroyText(ATL.CStringT* text);
/// <summary>
/// First of three overloads. The others take explicit x, y and z coordinates or copy from a source
/// position.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe position* ConstructPosition(position* point);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe position* ConstructPosition(position* point, double x, double y, double z);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe position* ConstructPosition(position* point, position* source);
/// <summary>
/// Returns a pointer to a double, not the value itself, so callers read the coordinate through it.
/// PositionY works the same way.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe double* PositionX(position* point);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe double* PositionY(position* point);
/// <summary>
/// SetX, SetY and SetZ each write a single coordinate and leave the other two unchanged.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void SetX(position* point, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void SetY(position* point, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void SetZ(position* point, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Node* ConstructNode(LB_Node* node);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* NodeData(LB_Node* node);
/// <summary>
/// Traversal starts at ListHead and steps with NextInList, which needs the list as well as the
/// current node.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Node* ListHead(LB_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void ClearList(LB_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ListCount(LB_List* list);
/// <summary>
/// UnmanagedType.U1 reads the native return value as a one-byte bool. Without it, the default
/// marshalling would expect a four-byte Win32 BOOL.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static extern unsafe bool RemoveFromList(LB_List* list, void* item
);
/// <summary>
/// AddPtlistToLoop starts at FirstPoint and steps with this call until it returns null.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Pt_Node* NextPoint(LB_Pt_Node* node);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Pt_List* ConstructPointList(LB_Pt_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Pt_Node* FirstPoint(LB_Pt_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Pt_Node* LastPoint(LB_Pt_List* list);
/// <summary>
/// AddPointsToLoop calls this twice: first with the start point, then with the end point.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void AppendPoint(LB_Pt_List* list, position* point);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int PointCount(LB_Pt_List* list);
/// <summary>
/// Declared with an unmanaged body and no DllImport entry. Its flags argument has the same shape as
/// the flags argument of DestroyHole.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]
public static extern unsafe void* DestroyPointList(LB_Pt_List* list, uint flags
);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Loop_Node* NextLoopNode(LB_Loop_Node* node);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Loop_Node* FirstLoopNode(LB_Loop* loop);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int FindChar(ATL.CStringT* text, sbyte ch);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void ResetBoard(LW_Board* board);
/// <summary>
/// Writes the four limits through the four pointers, so each one must point at writable storage for
/// a double. SetBoundary below takes the same four values by value.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void GetBoundary(LW_Board* board, double* minX, double* minY, double* maxX, double* maxY);
/// <summary>
/// Returns 0 when the path passes the check selected by mode, and -1 otherwise.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int _access(sbyte* path, int mode);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ProcessBoard(LW_Board* board);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void SetOneSideMode(LW_Board* board, LW_ONE_SIDE_SETTING mode);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void GenerateSide(LW_Board* board, int side);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LW_Slot* NextSlot(LW_Slot* slot);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void DestroyHoleMembers(LW_Hole* hole);
/// <summary>
/// AdjustMinX and the three Adjust calls after it each take one limit value for the board and
/// return an int.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int AdjustMinX(LW_Board* board, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int AdjustMinY(LW_Board* board, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int AdjustMaxX(LW_Board* board, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int AdjustMaxY(LW_Board* board, double value);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LW_Hole* NextHole(LW_Hole* hole);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void ReleasePointList(LB_Pt_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_Node* NextInList(LB_List* list, LB_Node* node);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe double VectorLength(vector* v);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void SetBoundary(LW_Board* board, double minX, double minY, double maxX, double maxY);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe sbyte* GetBuffer(ATL.CSimpleStringT* text);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe ATL.CStringT* AssignText(ATL.CStringT* text, ATL.CStringT* source);
/// <summary>
/// atoi returns 0 when no digits lead the text, the same result as for a literal zero, so the
/// result alone cannot tell the two cases apart. atof below behaves the same way with 0.0.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int atoi(sbyte* text);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe ATL.CStringT* ConstructText(ATL.CStringT* text, sbyte* source);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void GenerateBoard(LW_Board* board);
/// <summary>
/// size is the capacity of destination in bytes, including the terminator. A zero return means the
/// copy succeeded.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int strcpy_s(sbyte* destination, uint size, sbyte* source);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LW_Board* ConstructBoard(LW_Board* board);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe double atof(sbyte* text);
/// <summary>
/// strtok keeps hidden position state between calls: the text is passed on the first call and null
/// on later calls to get the next token. It writes terminators into the text, so the buffer must be
/// writable, and interleaved tokenizing of two texts disturbs that state.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe sbyte* strtok(sbyte* text, sbyte* delimiters);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int GetLength(ATL.CSimpleStringT* text);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe ATL.CStringT* AssignText(ATL.CStringT* text, sbyte* source);
/// <summary>
/// When multiByteLength is 0, the call returns the required buffer size instead of converting. A
/// wideLength of -1 means the input is zero-terminated, and the terminator is then counted in the
/// result.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);
/// <summary>
/// Reverse direction of WideCharToMultiByte. When wideLength is 0 it returns the number of wide
/// characters needed.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int MultiByteToWideChar(uint codePage, uint flags, sbyte* multiByteText, int multiByteLength, char* wideText, int wideLength);
/// <summary>
/// The Clone methods treat a null return from this call as allocation failure and return null
/// themselves.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* @new(uint size);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void AddPointToLoop(LB_Loop* loop, position* point, int flags);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void DestroyList(LB_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe LB_List* ConstructList(LB_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* AllocateMemory(uint size);
/// <summary>
/// Cdecl with an explicit result pointer, unlike the ThisCall members. ScaleVector and
/// SubtractPositions use the same result-first shape.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe position* OffsetPosition(position* result, position* point, vector* offset);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe unit_vector* ConstructUnitVector(unit_vector* v, double x, double y, double z);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe vector* ScaleVector(vector* result, vector* v, double factor);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void ClearPointList(LB_Pt_List* list);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe vector* SubtractPositions(vector* result, position* first, position* second);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe double VectorNorm(vector* v);
/// <summary>
/// UnmanagedType.U1 marshals the native one-byte bool result.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
public static extern unsafe bool same_point(position* first, position* second, double tolerance);
/// <summary>
/// Unlike a plain copy, memmove gives the correct result even when the source and destination
/// ranges overlap.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe void* memmove(void* destination, void* source, uint count);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int fclose(_iobuf* file);
/// <summary>
/// The offset argument and the ftell result are both int, so file positions are limited to the int
/// range. ftell returns -1 on failure.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int fseek(_iobuf* file, int offset, int origin);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int ftell(_iobuf* file);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern int _purecall();
/// <summary>
/// Returns the number of whole items read. The result is less than count at end of file or on
/// error.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe uint fread(void* buffer, uint size, uint count, _iobuf* file);
/// <summary>
/// Returns 0 on success and writes the opened stream through file. On failure it returns an error
/// code.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int fopen_s(_iobuf** file, sbyte* path, sbyte* mode);
/// <summary>
/// count limits the number of characters written. arguments is a native variable-argument list
/// pointer, not a managed array.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int _vsnprintf_s(sbyte* buffer, uint size, uint count, sbyte* format, sbyte* arguments);
/// <summary>
/// These classification calls expect a value in the unsigned char range. IsWhiteSpace casts through
/// byte to meet that rule.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern int isalpha(int ch);
/// <summary>
/// StringEqual calls this on both sides when it compares without case.
/// </summary>
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern int tolower(int ch);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern int isalnum(int ch);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe sbyte* strchr(sbyte* text, int ch);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern int isspace(int ch);
[System.Runtime.InteropServices.DllImportAttribute("ProgramNative", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
[System.Security.SuppressUnmanagedCodeSecurityAttribute]

public static extern unsafe int strncmp(sbyte* first, sbyte* second, uint count);

/// <summary>
/// Fills a PostDllMain with an int flag from AfxIsModuleDll at offset 0 and the instance handle at
/// offset 4. It then sends reason 1 to InternalDllMain only when the flag is non-zero.
/// ReleasePostDllMain reads the same two slots, so both methods must keep the same layout.
/// </summary>
internal static unsafe PostDllMain* InitPostDllMain(PostDllMain* self) {
  *(int*)self = 0;
  int isModuleDll = AfxIsModuleDll();
  *(int*)self = isModuleDll;
  HINSTANCE__* instance = AfxGetInstanceHandleHelper();
  *(HINSTANCE__**)((nint)self + 4) = instance;
  if (isModuleDll != 0) {
    InternalDllMain(instance, 1u, null);
  }
  return self;
}

/// <summary>
/// Mirror of InitPostDllMain: reason 0 goes out with the handle saved at offset 4, and only when
/// the saved flag is non-zero. A detach is therefore sent exactly when an attach was sent.
/// </summary>
internal static unsafe void ReleasePostDllMain(PostDllMain* self) {
  if (*(int*)self != 0) {
    InternalDllMain(*(HINSTANCE__**)((nint)self + 4), 0u, null);
  }
}

/// <summary>
/// Sends reason 1 to RawDllMain with a null instance. Unlike AttachRawDllMain, it registers no
/// matching detach.
/// </summary>
internal static unsafe PostRawDllMain* InitPostRawDllMain(PostRawDllMain* self) {
  RawDllMain(null, 1u, null);
  return self;
}

/// <summary>
/// The attach call comes first. DetachRawDllMain is then queued with _atexit_m, so reason 0 follows
/// at exit.
/// </summary>
internal static unsafe void AttachRawDllMain() {
  RawDllMain(null, 1u, null);
  _atexit_m(&DetachRawDllMain);
}

internal static unsafe void DetachRawDllMain() {
  RawDllMain(null, 0u, null);
}

/// <summary>
/// A __native_dllmain_reason of uint.MaxValue counts as no recorded DllMain reason and allows
/// managed initialization. Otherwise a __native_vcclrit_reason other than uint.MaxValue also allows
/// it. In the remaining case the answer is false only for reasons 1 and 0. Example: reason 1 with
/// no vcclrit reason gives false, while reason 2 gives true.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool CanInitializeManaged() {
  if (__native_dllmain_reason == uint.MaxValue) {
    return true;
  }
  if (__native_vcclrit_reason != uint.MaxValue) {
    return true;
  }
  return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
}

/// <summary>
/// Has the same int(void*) shape as OnProcessExit. It returns 0 after a GC.KeepAlive call on a
/// boxed int.
/// </summary>
internal static unsafe int OnExitKeepAlive(void* cookie) {
  System.GC.KeepAlive((object)int.MaxValue);
  return 0;
}

/// <summary>
/// After OnProcessExit has run with cexitPending set, the flags it cleared let both halves of this
/// test report true again whenever the matching Has…Initializers call holds.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool NeedsInitialization() {
  // && binds tighter than ||. The result is true when HasPerProcessInitializers() holds and initializedPerProcess is false, or when HasNativeInitializers()
  // holds, initializedNative is false and native startup is still uninitialized.
  return HasPerProcessInitializers() && !initializedPerProcess || HasNativeInitializers() && !initializedNative && __native_startup_state == __enative_startup_state.__uninitialized;
}

/// <summary>
/// With the gate at 0, every later OnDomainUnload call returns without doing anything until the
/// gate is set non-zero again.
/// </summary>
internal static void ResetUnloadHandling() {
  unloadHandlingEnabled = 0;
}

/// <summary>
/// Re-arms OnDomainUnload: the next caller that passes the gate will again win the Exchange from 0
/// to 1.
/// </summary>
internal static void ResetUnloadStarted() {
  unloadStarted = 0;
}

/// <summary>
/// Clears finalizingOnUnload back to false.
/// </summary>
internal static void ResetFinalizingOnUnload() {
  finalizingOnUnload = false;
}

/// <summary>
/// Puts appDomainProgress back to NotStarted. The three Reset methods below do the same for their
/// own progress fields.
/// </summary>
internal static void ResetAppDomainProgress() {
  appDomainProgress = CrtImplementationDetails.Progress.State.NotStarted;
}

internal static void ResetStartupProgress() {
  startupProgress = CrtImplementationDetails.Progress.State.NotStarted;
}

internal static void ResetShutdownProgress() {
  shutdownProgress = CrtImplementationDetails.Progress.State.NotStarted;
}

internal static void ResetUnloadingProgress() {
  unloadingProgress = CrtImplementationDetails.Progress.State.NotStarted;
}

/// <summary>
/// The message is stored before InitializeNativeAndPerProcess() runs, so a failure inside InitializeNativeAndPerProcess() is reported with this text.
/// </summary>
internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* self) {
  SetErrorString((gcroot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
  InitializeNativeAndPerProcess();
}

/// <summary>
/// The registration-stage message is stored before the registration call. If RegisterDomainUnload
/// throws, GetErrorString on the same handle then returns this text.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe void HookupDomainEvents(CrtImplementationDetails.LanguageSupport* self) {
  SetErrorString((gcroot*)self, "The C++ module failed to load during registration for the unload events.\n");
  RegisterDomainUnload(new System.EventHandler(OnDomainUnload));
}

/// <summary>
/// Thin wrapper that ShutdownOnFailure calls. OnDomainUnload calls _app_exit_callback directly
/// instead.
/// </summary>
internal static void NotifyAppExit() {
  _app_exit_callback();
}

/// <summary>
/// Tears down process-level state in a fixed order: exit callback first, then the flags. _cexit
/// runs only while cexitPending is set.
/// </summary>
internal static unsafe int OnProcessExit(void* cookie) {
  // The exit callback runs before any flag is cleared, so it still sees initializedPerProcess as
  // it was.
  _exit_callback();
  initializedPerProcess = false;
  // cexitPending is cleared right after _cexit, so a second call skips _cexit.
  if (cexitPending) {
    _cexit();
    // Native startup state goes back to __uninitialized only together with _cexit. That state is
    // one of the conditions NeedsInitialization checks.
    __native_startup_state = __enative_startup_state.__uninitialized;
    cexitPending = false;
  }
  // initializedNative is cleared on every call, whether or not _cexit ran.
  initializedNative = false;
  return 0;
}

/// <summary>
/// The Exchange returns the old value, so only the caller that sees 0 continues. That caller gives
/// back one moduleUserCount, runs the app exit callback, and tears down the default domain if its
/// decrement reached zero. Example: with moduleUserCount at 2 the decrement gives 1 and only the
/// callback runs; at 1 it gives 0 and UninitializeDefaultDomain follows.
/// </summary>
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
[System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute]
internal static void OnDomainUnload(object source, System.EventArgs arguments) {
  if (unloadHandlingEnabled != 0 && System.Threading.Interlocked.Exchange(ref unloadStarted, 1) == 0) {
    // The zero test is captured at the moment of the decrement, so the callback that runs next
    // cannot change which branch is taken.
    bool lastUser = System.Threading.Interlocked.Decrement(ref moduleUserCount) == 0;
    _app_exit_callback();
    if (lastUser) {
      // Only the caller whose decrement reached zero calls UninitializeDefaultDomain(). Other users still holding a count
      // are left untouched.
      UninitializeDefaultDomain();
    }
  }
}

/// <summary>
/// Gives back the count taken in StartInitialization and runs the exit callback. Unlike
/// OnDomainUnload it has no once-only guard, so it must be called only on a path that actually
/// incremented moduleUserCount.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
internal static unsafe void ShutdownOnFailure(CrtImplementationDetails.LanguageSupport* self, System.Exception innerException) {
  // An exception thrown during this cleanup must not hide the original one. Both are handed to
  // ThrowNestedModuleException, with the original first.
  try {
    bool lastUser = System.Threading.Interlocked.Decrement(ref moduleUserCount) == 0;
    NotifyAppExit();
    if (lastUser) {
      UninitializeDefaultDomain();
    }
  } catch (System.Exception exception) {
    ThrowNestedModuleException(innerException, exception);
  } catch {
    ThrowNestedModuleException(innerException, null);
  }
}

/// <summary>
/// Stores a generic failure message, takes one moduleUserCount, then runs InitializeModule. On any
/// exception it returns the count through ShutdownOnFailure and throws a module load exception that
/// carries the stored message and the original exception. PrepareConstrainedRegions marks the try
/// that follows, so its handlers are prepared before the try runs.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
internal static unsafe void StartInitialization(CrtImplementationDetails.LanguageSupport* self) {
  bool counted = false;
  System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
  try {
    // Stored before anything else, so even a failure before the increment has a message to report.
    SetErrorString((gcroot*)self, "The C++ module failed to load.\n");
    System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
    // The increment sits in a finally block because a thread abort does not interrupt a finally.
    // moduleUserCount and counted therefore change together or not at all, and the catch blocks below can trust
    // counted.
    try {
    } finally {
      System.Threading.Interlocked.Increment(ref moduleUserCount);
      counted = true;
    }
    InitializeModule(self);
  } catch (System.Exception exception) {
    // The count is given back only if it was taken. Without this check a failure before the
    // increment would drive moduleUserCount below its true value.
    if (counted) {
      ShutdownOnFailure(self, exception);
    }
    // The message is read after ShutdownOnFailure has run, so it is whatever text was stored last,
    // including any stage InitializeModule reached.
    ThrowModuleLoadException(GetErrorString((gcroot*)self), exception);
  } catch {
    // Same handling as the typed catch, for thrown objects that are not a System.Exception. No
    // inner exception is available to pass on.
    if (counted) {
      ShutdownOnFailure(self, null);
    }
    ThrowModuleLoadException(GetErrorString((gcroot*)self), null);
  }
}

/// <summary>
/// The LanguageSupport pointer is reused as a gcroot*, so its first four bytes hold the error
/// handle. ConstructState and DestructState bracket that handle's lifetime, and SetErrorString and
/// GetErrorString are valid only between them.
/// </summary>
internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructState(CrtImplementationDetails.LanguageSupport* self) {
  AllocErrorHandle((gcroot*)self);
  return self;
}

internal static unsafe void DestructState(CrtImplementationDetails.LanguageSupport* self) {
  FreeErrorHandle((gcroot*)self);
}

/// <summary>
/// Allocates a normal GCHandle with no target and stores its value as a 32-bit int in the first
/// four bytes. SetErrorString and GetErrorString rebuild the handle from that int. ToInt32 throws
/// OverflowException when the value does not fit in an int.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe gcroot* AllocErrorHandle(gcroot* self) {
  System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
  *(int*)self = handle.ToInt32();
  return self;
}

/// <summary>
/// Frees the handle and then zeroes the slot. A later cast of that zero back to a GCHandle throws
/// InvalidOperationException instead of reaching a freed handle.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe void FreeErrorHandle(gcroot* self) {
  nint pointer = new System.IntPtr(*(int*)self);
  System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
  handle.Free();
  *(int*)self = 0;
}

/// <summary>
/// Replaces the target of the existing handle instead of allocating a new one, so only the last
/// message stored survives. Returns self so the call can be chained.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe gcroot* SetErrorString(gcroot* self, string message) {
  nint pointer = new System.IntPtr(*(int*)self);
  System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
  handle.Target = message;
  return self;
}

/// <summary>
/// Returns the last string stored, or null if nothing has been stored since AllocErrorHandle.
/// </summary>
internal static unsafe string GetErrorString(gcroot* self) {
  nint pointer = new System.IntPtr(*(int*)self);
  System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
  return (string)handle.Target;
}

/// <summary>
/// Returns the handle boxed as a ValueType, or null when appDomainToken holds no raw value.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe System.ValueType GetAppDomainToken() {
  if (appDomainToken != null) {
    nint pointer = new System.IntPtr(appDomainToken);
    return System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
  }
  return null;
}

/// <summary>
/// Answers through GetAppDomainTokenObject. LockAppDomainToken, IncrementAppDomainTokenCount and
/// the Lock and Unlock IfExists pair all branch on this result.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool HasAppDomainToken() {
  return GetAppDomainTokenObject() != null;
}

/// <summary>
/// On first use, or after the token has gone, a new token object is passed to SetAppDomainToken and the count
/// restarts at 0. The increment below then leaves it at 1.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe void IncrementAppDomainTokenCount() {
  // When a token already exists, only the count grows. Example: the first call creates a token and
  // leaves the count at 1, and a second call finds the token and raises the count to 2.
  if (!HasAppDomainToken()) {
    object token = new object();
    // The old pointer is cleared before SetAppDomainToken runs, so nothing stale is visible while the new token
    // is being set up.
    appDomainToken = null;
    SetAppDomainToken(token);
    appDomainTokenCount = 0;
  }
  appDomainTokenCount = appDomainTokenCount + 1;
}

[System.Diagnostics.DebuggerStepThroughAttribute]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool LockAppDomainTokenIfExists() {
  bool locked = false;
  if (HasAppDomainToken()) {
    System.Threading.Monitor.Enter(GetAppDomainTokenObject());
    locked = true;
  }
  return locked;
}

[System.Diagnostics.DebuggerStepThroughAttribute]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool UnlockAppDomainTokenIfExists() {
  bool unlocked = false;
  if (HasAppDomainToken()) {
    System.Threading.Monitor.Exit(GetAppDomainTokenObject());
    unlocked = true;
  }
  return unlocked;
}

[System.Diagnostics.DebuggerStepThroughAttribute]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool LockAppDomainToken() {
  IncrementAppDomainTokenCount();
  return HasAppDomainToken();
}

/// <summary>
/// The count goes down by one per call, and FreeAppDomainToken() runs when it reaches zero. Each call must pair
/// with an earlier increment, or the count goes negative and FreeAppDomainToken() is never reached.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static void DecrementAppDomainTokenCount() {
  appDomainTokenCount = appDomainTokenCount - 1;
  if (appDomainTokenCount == 0) {
    FreeAppDomainToken();
  }
}

/// <summary>
/// Works only when LockAppDomainToken succeeds: it then allocates the block, stores its address in
/// encoded form as both begin and end, sets the capacity and returns 1. Otherwise it leaves the
/// list fields untouched and returns 0. The token reference taken here stays until a matching
/// decrement.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe int _initatexit_m() {
  int result = 0;
  if (LockAppDomainToken()) {
    // 128 bytes hold 32 entries of 4-byte function pointers: 128 / 4 = 32, which is the capacity
    // stored in __exit_list_size.
    System.IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
    // The address is kept only in encoded form, so decoding __onexitbegin_m is the only way back
    // to the block.
    __onexitbegin_m = _encode_pointer(block.ToPointer());
    // End equal to begin means the list starts with no entries. The already encoded value is
    // copied rather than encoded a second time.
    __onexitend_m = __onexitbegin_m;
    __exit_list_size = 32u;
    result = 1;
  }
  return result;
}

/// <summary>
/// Same setup as _initatexit_m, applied to the app-domain fields. It returns 1 even when
/// LockAppDomainToken gives false, and in that case those fields keep their previous values.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe int _initatexit_app_domain() {
  if (LockAppDomainToken()) {
    System.IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
    __onexitbegin_app_domain = _encode_pointer(block.ToPointer());
    __onexitend_app_domain = __onexitbegin_app_domain;
    __exit_list_size_app_domain = 32u;
  }
  return 1;
}

/// <summary>
/// Handle of the module that defines CrtImplementationDetails.ThisModule. GetFunctionPointer
/// resolves method tokens against this module.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static System.ModuleHandle GetModuleHandle() {
  return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
}

/// <summary>
/// Treats the incoming value as a metadata method token, not as a callable address. It resolves
/// that token in this module and returns the runtime entry point for the method.
/// ResolveMethodHandle throws when the token names no method in this module.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute]
internal static unsafe delegate*<void*> GetFunctionPointer(delegate*<void*> methodToken) {
  System.ModuleHandle module = GetModuleHandle();
  // The (int)(nint) conversion keeps only the low 32 bits of the value as the token.
  System.RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
  System.IntPtr pointer = method.GetFunctionPointer();
  return (delegate*<void*>)pointer.ToPointer();
}

/// <summary>
/// Casts to the CWinApp base and hands off to DestroyWinApp. The cast relies on the CWinApp part
/// sitting at the start of the object.
/// </summary>
internal static unsafe void DestroyApp(CImportBraradorApp* self) {
  DestroyWinApp((CWinApp*)self);
}

/// <summary>
/// Returns 1 once WinAppInitInstance has returned.
/// </summary>
internal static unsafe int InitInstance(CImportBraradorApp* self) {
  WinAppInitInstance((CWinApp*)self);
  return 1;
}

internal static unsafe void Dump(CObject* self, CDumpContext* dc) {
}

internal static unsafe void AssertValid(CObject* self) {
}

internal static unsafe void Serialize(CObject* self, CArchive* ar) {
}

/// <summary>
/// Returns 0 and has no other effect.
/// </summary>
internal static int _AfxInitManaged() {
  return 0;
}

/// <summary>
/// Snapshots currentPosition into closeMark. A second call overwrites the earlier mark.
/// </summary>
internal static void MarkClose() {
  closeMark = currentPosition;
}

/// <summary>
/// Snapshots currentPosition into endMark, in the same way MarkClose sets closeMark.
/// </summary>
internal static void MarkEnd() {
  endMark = currentPosition;
}

/// <summary>
/// Forwards to NextSiblingElement with the same name filter.
/// </summary>
internal static unsafe TiXmlElement* GetNextElement(TiXmlNode* self, sbyte* _next) {
  return NextSiblingElement(self, _next);
}

/// <summary>
/// Forwards to FirstChildElement with the same value filter.
/// </summary>
internal static unsafe TiXmlElement* GetElementByValue(TiXmlNode* self, sbyte* _value) {
  return FirstChildElement(self, _value);
}

/// <summary>
/// At the base node level, every As and To method below answers null. The typed overloads further
/// down, such as AsTextNode, return self, so a non-null result comes only from the overload for
/// that kind.
/// </summary>
internal static unsafe TiXmlDocument* AsDocument(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlElement* AsElement(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlComment* AsComment(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlUnknown* AsUnknown(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlText* AsText(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlDeclaration* AsDeclaration(TiXmlNode* self) {
  return null;
}

/// <summary>
/// The To variants for the base node follow the same rule as the As variants and return null.
/// </summary>
internal static unsafe TiXmlDocument* ToDocument(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlElement* ToElement(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlComment* ToComment(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlUnknown* ToUnknown(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlText* ToText(TiXmlNode* self) {
  return null;
}

internal static unsafe TiXmlDeclaration* ToDeclaration(TiXmlNode* self) {
  return null;
}

/// <summary>
/// Returns false and writes nothing to out_str.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool Accept(TiXmlNode* self, sbyte* out_str, int out_len) {
  return false;
}

/// <summary>
/// Typed counterpart of AsText that returns self unchanged. ToTextNode below does the same.
/// </summary>
internal static unsafe TiXmlText* AsTextNode(TiXmlText* self) {
  return self;
}

internal static unsafe TiXmlText* ToTextNode(TiXmlText* self) {
  return self;
}

/// <summary>
/// Unknown-node overloads that return self, matching the pattern of the text overloads.
/// </summary>
internal static unsafe TiXmlUnknown* AsUnknownNode(TiXmlUnknown* self) {
  return self;
}

internal static unsafe TiXmlUnknown* ToUnknownNode(TiXmlUnknown* self) {
  return self;
}

/// <summary>
/// Document-node overloads that return self, matching the pattern of the text overloads.
/// </summary>
internal static unsafe TiXmlDocument* AsDocumentNode(TiXmlDocument* self) {
  return self;
}

internal static unsafe TiXmlDocument* ToDocumentNode(TiXmlDocument* self) {
  return self;
}

/// <summary>
/// Walks the point list from FirstPoint to the null end and adds each node's position to the loop
/// with flags 0. The position is read at byte offset 8 inside each node, so the node layout must
/// keep it there. An empty list adds nothing.
/// </summary>
internal static unsafe void AddPtlistToLoop(LB_Loop* loop, LB_Pt_List* ptlist) {
  LB_Pt_Node* node = FirstPoint(ptlist);
  while (node != null) {
    AddPointToLoop(loop, (position*)((nint)node + 8), 0);
    node = NextPoint(node);
  }
}

/// <summary>
/// Touches no loop: it appends ptStart and then ptEnd to ptlist, so the list grows by two in that
/// order.
/// </summary>
internal static unsafe void AddPointsToLoop(position* ptStart, position* ptEnd, LB_Pt_List* ptlist) {
  AppendPoint(ptlist, ptStart);
  AppendPoint(ptlist, ptEnd);
}

/// <summary>
/// Destroys the members, then frees the memory only when bit 0 of flags is set. Callers whose
/// storage is owned elsewhere pass a value without that bit. It returns self in both cases.
/// Example: flags 1 or 3 frees the block, while 0 or 2 keeps it.
/// </summary>
internal static unsafe void* DestroyHole(LW_Hole* self, uint flags) {
  DestroyHoleMembers(self);
  if ((flags & 1u) != 0u) {
    delete(self);
  }
  return self;
}

/// <summary>
/// Stores nMode in the static g_eOneSideMode and replaces any earlier value. All callers share this
/// single value.
/// </summary>
internal static void set_brarador_one_side_mode(LW_ONE_SIDE_SETTING nMode) {
  g_eOneSideMode = nMode;
}

/// <summary>
/// Stores bValue in the static g_bEnableThroughHolesTwoFaces exactly as given. Any non-zero value
/// is kept as it is, not changed to 1.
/// </summary>
internal static void set_brarador_through_two_faces(int bValue) {
  g_bEnableThroughHolesTwoFaces = bValue;
}

/// <summary>
/// Measures copy by scanning to the zero byte and passes that length to Assign. copy must therefore
/// be non-null and zero-terminated. Example: for the three-byte text abc, the scan stops 3 bytes in
/// and the length is 3.
/// </summary>
internal static unsafe TiXmlString* AssignString(TiXmlString* self, sbyte* copy) {
  sbyte* end = copy;
  while (*end != 0) {
    end++;
  }
  // The pointer difference gives the byte count, which is carried in an sbyte* to match the
  // parameter type of Assign.
  sbyte* length = (sbyte*)(end - copy);
  return Assign(self, copy, length);
}

/// <summary>
/// Reads the first four bytes of the string as an address and returns that address plus 8.
/// GetAttribute and CloneElement read string data the same way.
/// </summary>
internal static unsafe sbyte* Data(TiXmlString* self) {
  return (sbyte*)(*(int*)self + 8);
}

/// <summary>
/// Uses the same length scan as AssignString, then assigns into the string at offset 24 of the
/// attribute. GetAttribute reads values from that same offset, so the two must agree.
/// </summary>
internal static unsafe void SetValue(TiXmlAttribute* self, sbyte* _value) {
  sbyte* end = _value;
  while (*end != 0) {
    end++;
  }
  sbyte* length = (sbyte*)(end - _value);
  Assign((TiXmlString*)((nint)self + 24), _value, length);
}

/// <summary>
/// Forwards to the four-argument Print with 0 as the extra argument.
/// </summary>
internal static unsafe void Print(TiXmlAttribute* self, _iobuf* cfile, int depth) {
  Print(self, cfile, depth, 0);
}

/// <summary>
/// Element overloads that return self, matching the pattern of the text overloads.
/// </summary>
internal static unsafe TiXmlElement* AsElementNode(TiXmlElement* self) {
  return self;
}

internal static unsafe TiXmlElement* ToElementNode(TiXmlElement* self) {
  return self;
}

/// <summary>
/// Comment-node overloads that return self.
/// </summary>
internal static unsafe TiXmlComment* AsCommentNode(TiXmlComment* self) {
  return self;
}

internal static unsafe TiXmlComment* ToCommentNode(TiXmlComment* self) {
  return self;
}

/// <summary>
/// Declaration-node overloads that return self.
/// </summary>
internal static unsafe TiXmlDeclaration* AsDeclarationNode(TiXmlDeclaration* self) {
  return self;
}

internal static unsafe TiXmlDeclaration* ToDeclarationNode(TiXmlDeclaration* self) {
  return self;
}

/// <summary>
/// Looks the name up in the attribute set at offset 44 of the element. On a match it reads the
/// value string at offset 24 of the attribute and returns its data the same way Data does. Returns
/// null when no attribute has that name.
/// </summary>
internal static unsafe sbyte* GetAttribute(TiXmlElement* self, sbyte* name) {
  TiXmlAttribute* attribute = FindAttribute((TiXmlAttributeSet*)((nint)self + 44), name);
  if (attribute != null) {
    return (sbyte*)(*(int*)((nint)attribute + 24) + 8);
  }
  return null;
}

/// <summary>
/// Allocates 80 bytes and constructs an element named after this element's value string, taken from
/// offset 32 with the usual +8. CopyElement then copies the remaining content. If ConstructElement
/// throws, constructed stays false and the finally block frees the raw memory before the exception
/// moves on. A null allocation yields null.
/// </summary>
internal static unsafe TiXmlNode* CloneElement(TiXmlElement* self) {
  TiXmlElement* clone;
  TiXmlElement* memory = (TiXmlElement*)@new(80u);
  bool constructed = false;
  try {
    if (memory != null) {
      sbyte* value = (sbyte*)(*(int*)((nint)self + 32) + 8);
      clone = ConstructElement(memory, value);
    } else {
      clone = null;
    }
    // Set only after construction has returned, which is how the finally block knows whether to
    // free the memory.
    constructed = true;
  } finally {
    if (!constructed) {
      delete(memory);
    }
  }

  // A failed allocation surfaces here as null. CopyElement is never called with a null target.
  if (clone == null) {
    return null;
  }
  CopyElement(self, clone);
  return (TiXmlNode*)clone;
}

/// <summary>
/// Same pattern as CloneElement, with a 72-byte block and no name argument. CopyDocument fills the
/// clone after it is constructed.
/// </summary>
internal static unsafe TiXmlNode* CloneDocument(TiXmlDocument* self) {
  TiXmlDocument* clone;
  TiXmlDocument* memory = (TiXmlDocument*)@new(72u);
  bool constructed = false;
  try {
    if (memory != null) {
      clone = ConstructDocument(memory);
    } else {
      clone = null;
    }
    constructed = true;
  } finally {
    if (!constructed) {
      delete(memory);
    }
  }

  if (clone == null) {
    return null;
  }
  CopyDocument(self, clone);
  return (TiXmlNode*)clone;
}

/// <summary>
/// Same pattern again, with a 56-byte block. CopyDeclaration fills the clone once construction
/// succeeds.
/// </summary>
internal static unsafe TiXmlNode* CloneDeclaration(TiXmlDeclaration* self) {
  TiXmlDeclaration* clone;
  TiXmlDeclaration* memory = (TiXmlDeclaration*)@new(56u);
  bool constructed = false;
  try {
    if (memory != null) {
      clone = ConstructDeclaration(memory);
    } else {
      clone = null;
    }
    constructed = true;
  } finally {
    if (!constructed) {
      delete(memory);
    }
  }

  if (clone == null) {
    return null;
  }
  CopyDeclaration(self, clone);
  return (TiXmlNode*)clone;
}

/// <summary>
/// Treats the set pointer as an attribute and runs DestroyAttribute on it. This depends on the set
/// starting with an attribute object.
/// </summary>
internal static unsafe void DestroyAttributeSet(TiXmlAttributeSet* self) {
  DestroyAttribute((TiXmlAttribute*)self);
}

/// <summary>
/// The cast to byte hands isspace a value from 0 to 255, the range the C function accepts, instead
/// of a negative sbyte. The values 10 and 13 are tested on top of that.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsWhiteSpace(sbyte c) {
  return isspace((byte)c) != 0 || c == 10 || c == 13;
}

/// <summary>
/// Returns null for a null or empty input. Otherwise it returns the first position that is not
/// whitespace and, in UTF-8 mode, is not one of the three listed three-byte sequences starting with
/// 239. If the text is all whitespace, the result points at the terminating zero, not null.
/// Example: for two spaces followed by a, the result points at a, two bytes in.
/// </summary>
internal static unsafe sbyte* SkipWhiteSpace(sbyte* p, TiXmlEncoding encoding) {
  if (p == null || *p == 0) {
    return null;
  }
  if (encoding == TiXmlEncoding.TIXML_ENCODING_UTF8) {
    while (*p != 0) {
      byte* bytes = (byte*)p;
      // When bytes[1] is the terminator, every pair test fails on its first half and && keeps
      // bytes[2] from being read. A matched sequence advances p by 3 at once.
      if (bytes[0] == 239) {
        if (bytes[1] == 187 && bytes[2] == 191
            || bytes[1] == 191 && bytes[2] == 190
            || bytes[1] == 191 && bytes[2] == 191) {
          p += 3;
          continue;
        }
      }
      if (!IsWhiteSpace(*p)) {
        break;
      }
      p++;
    }
  } else {
    // Non-UTF-8 path: skips byte by byte with no checks for multi-byte sequences.
    while (*p != 0 && IsWhiteSpace(*p)) {
      p++;
    }
  }
  return p;
}

/// <summary>
/// Tests whether p starts with endTag rather than whether the two are equal. The loop runs over
/// endTag and succeeds once endTag is fully consumed, ignoring any text left in p. Returns false
/// for a null or empty p. Example: p xmlfoo with endTag xml gives true, and p xm with endTag xml
/// stops at p's terminator with endTag still at l, giving false.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool StringEqual(sbyte* p, sbyte* endTag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ignoreCase, TiXmlEncoding encoding) {
  if (p == null || *p == 0) {
    return false;
  }
  sbyte* cursor = p;
  if (ignoreCase) {
    while (*endTag != 0) {
      int left = *cursor;
      int lowerLeft;
      if (encoding == TiXmlEncoding.TIXML_ENCODING_UTF8) {
        // In UTF-8 mode, only values below 128 go through tolower. Every other value is compared
        // as it is.
        lowerLeft = left < 128 ? tolower(left) : left;
      } else {
        lowerLeft = tolower(left);
      }
      int right = *endTag;
      int lowerRight;
      if (encoding == TiXmlEncoding.TIXML_ENCODING_UTF8) {
        lowerRight = right < 128 ? tolower(right) : right;
      } else {
        lowerRight = tolower(right);
      }
      if (lowerLeft != lowerRight) {
        break;
      }
      cursor++;
      endTag++;
      // Stops when p runs out. The result then depends on whether endTag was also finished at that
      // point.
      if (*cursor == 0) {
        break;
      }
    }
    return *endTag == 0;
  }
  // Case-sensitive path: the same prefix walk, using a plain byte comparison.
  while (*endTag != 0) {
    if (*cursor != *endTag) {
      break;
    }
    cursor++;
    endTag++;
    if (*cursor == 0) {
      break;
    }
  }
  return *endTag == 0;
}
}
