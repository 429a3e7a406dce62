/*
 * Exercises the module's start and teardown directly. Touching Module1 runs its static constructor
 * once, so ModuleHasStarted records the state a single start leaves. Other tests swap in a fresh
 * exit list, call the unload or exit paths, or alter the reason and state fields, then restore
 * them. Start repeats the module initializer's steps by hand, which is how the unload test brings
 * the module back.
 */
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// The module's start and unload, the exit lists, the app-domain token, the DLL's attach and
/// detach and the application object. Module state is process-wide: each test puts back what it
/// changes.
/// </summary>
public unsafe class ModuleTests
{
	/// <summary>
	/// Opens a C stream with the platform's C library so that the module's own fputs and fclose act
	/// on it.
	/// </summary>
	[DllImport("libc")]
	private static extern _iobuf* fopen(string path, string mode);

	/// <summary>
	/// Records which of First, Second and Third each exit entry called, in call order.
	/// </summary>
	private static readonly System.Collections.Generic.List<int> ran = new System.Collections.Generic.List<int>();

	private static void First() => ran.Add(1);

	private static void Second() => ran.Add(2);

	private static void Third() => ran.Add(3);

	/// <summary>
	/// Runs body on a new process exit list, then puts the module's own list back.
	/// </summary>
	private static void WithNewExitList(System.Action body)
	{
		// Saves the module's encoded list pointers and size before _initatexit_m replaces them.
		// The finally runs and frees the test's list even when body throws, then puts the saved
		// fields back.
		void* begin = Module1.__onexitbegin_m, end = Module1.__onexitend_m;
		uint size = Module1.__exit_list_size;
		Assert.Equal(1, Module1._initatexit_m());
		try
		{
			body();
		}
		finally
		{
			Module1._exit_callback();
			Module1.__onexitbegin_m = begin;
			Module1.__onexitend_m = end;
			Module1.__exit_list_size = size;
		}
	}

	/// <summary>
	/// Both ends are stored encoded, so they are decoded before subtracting; the difference is the
	/// number of registered entries.
	/// </summary>
	private static int ExitListCount() => (int)((void**)Module1._decode_pointer(Module1.__onexitend_m) - (void**)Module1._decode_pointer(Module1.__onexitbegin_m));

	/// <summary>
	/// Mirrors the static constructor: the state is destructed even when StartInitialization
	/// throws.
	/// </summary>
	private static void Start()
	{
		CrtImplementationDetails.LanguageSupport state;
		Module1.ConstructState(&state);
		try
		{
			Module1.StartInitialization(&state);
		}
		finally
		{
			Module1.DestructState(&state);
		}
	}

	[Fact]
	public void ModuleHasStarted()
	{
		// A single start leaves one user and three process exit entries, one from each of
		// InitializeTheApp, InitializePostDllMain and AttachRawDllMain. The app-domain list's 32
		// slots are set by its _initatexit.
		Assert.Equal(1, Module1.moduleUserCount);
		Assert.Equal(1, Module1.unloadHandlingEnabled);
		Assert.True(Module1.initializedPerProcess && Module1.initializedNative && Module1.cexitPending);
		Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
		Assert.Equal(32u, Module1.__exit_list_size_app_domain);
		Assert.Equal(3, ExitListCount());
		Assert.Equal(2, Module1.appDomainTokenCount);
	}

	[Fact]
	public void StartUnderTheLoaderLockFails()
	{
		// Reason 1 makes CanInitializeManaged false, so InitializeModule throws and the start
		// reports a load failure. The user count stays 1 and the app-domain list is left at size
		// 0, which the finally restores with _initatexit_app_domain.
		Module1.__native_dllmain_reason = 1u;
		try
		{
			var error = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Start());
			Assert.Equal("The C++ module failed to load.\n", error.Message);
			Assert.IsType<System.InvalidOperationException>(error.InnerException);
			Assert.Equal(1, Module1.moduleUserCount);
			Assert.Equal(0u, Module1.__exit_list_size_app_domain);
		}
		finally
		{
			Module1.__native_dllmain_reason = uint.MaxValue;
			Module1._initatexit_app_domain();
		}
	}

	/// <summary>
	/// In the rows below, a DllMain reason of 0 or 1 with no vcclrit reason refuses managed start.
	/// A vcclrit reason of 0, or a DllMain reason of 2, allows it. uint.MaxValue in a field means
	/// no reason recorded.
	/// </summary>
	[Theory]
	[InlineData(uint.MaxValue, uint.MaxValue, true)]
	[InlineData(1u, uint.MaxValue, false)]
	[InlineData(0u, uint.MaxValue, false)]
	[InlineData(1u, 0u, true)]
	[InlineData(2u, uint.MaxValue, true)]
	public void CanInitializeManagedOnlyOutsideTheLoaderLock(uint dllMainReason, uint vcclritReason, bool expected)
	{
		Module1.__native_dllmain_reason = dllMainReason;
		Module1.__native_vcclrit_reason = vcclritReason;
		try
		{
			Assert.Equal(expected, Module1.CanInitializeManaged());
		}
		finally
		{
			Module1.__native_dllmain_reason = uint.MaxValue;
			Module1.__native_vcclrit_reason = uint.MaxValue;
		}
	}

	[Fact]
	public void NeedsInitializationUntilEachStartHasRun()
	{
		try
		{
			// After a start the result is false, and clearing initializedPerProcess makes it true.
			// Clearing initializedNative alone leaves it false while the native state reads
			// __initialized; only resetting that state to __uninitialized makes it true.
			Assert.False(Module1.NeedsInitialization());
			Module1.initializedPerProcess = false;
			Assert.True(Module1.NeedsInitialization());
			Module1.initializedPerProcess = true;
			Module1.initializedNative = false;
			Assert.False(Module1.NeedsInitialization());
			Module1.__native_startup_state = __enative_startup_state.__uninitialized;
			Assert.True(Module1.NeedsInitialization());
		}
		finally
		{
			Module1.initializedPerProcess = Module1.initializedNative = true;
			Module1.__native_startup_state = __enative_startup_state.__initialized;
		}
	}

	[Fact]
	public void UnloadTearsDownOnceThenTheModuleStartsAgain()
	{
		try
		{
			// The first unload tears down every piece of start state. The second finds
			// unloadStarted set and must change nothing, so the user count stays 0.
			Module1.OnDomainUnload(null, null);
			Assert.Equal(1, Module1.unloadStarted);
			Assert.Equal(0, Module1.moduleUserCount);
			Assert.False(Module1.initializedPerProcess || Module1.initializedNative || Module1.cexitPending);
			Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
			Assert.Equal(0u, Module1.__exit_list_size);
			Assert.Equal(0u, Module1.__exit_list_size_app_domain);
			Assert.True(Module1.afxCurrentWinApp == null);
			Assert.True(Module1.appDomainToken == null);
			Module1.OnDomainUnload(null, null);
			Assert.Equal(0, Module1.moduleUserCount);
		}
		finally
		{
			// Restarting in finally gives the later tests a started module, and the two checks
			// confirm it matches the first start.
			Start();
		}
		ModuleHasStarted();
		ApplicationObjectIsAttached();
	}

	[Fact]
	public void ProcessExitRunsCexitOnlyWhileOwed()
	{
		// Text written with fputs stays in the C stream's buffer until something flushes it. The
		// file reading "flushed" after the first OnProcessExit shows that exit work ran. " later"
		// staying unread after the second call shows it runs only while owed.
		string path = System.IO.Path.GetTempFileName();
		_iobuf* file = fopen(path, "w");
		WithNewExitList(() =>
		{
			Module1.fputs((sbyte*)Marshal.StringToHGlobalAnsi("flushed"), file);
			Module1.OnProcessExit(null);
			Assert.False(Module1.cexitPending || Module1.initializedNative || Module1.initializedPerProcess);
			Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
			Assert.Equal("flushed", System.IO.File.ReadAllText(path));
			// Setting the state back shows that the second call leaves it alone once nothing is
			// owed.
			Module1.__native_startup_state = __enative_startup_state.__initialized;
			Module1.fputs((sbyte*)Marshal.StringToHGlobalAnsi(" later"), file);
			Module1.OnProcessExit(null);
			Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
			Assert.Equal("flushed", System.IO.File.ReadAllText(path));
		});
		Module1.fclose(file);
		// Puts back the three flags that OnProcessExit cleared.
		Module1.initializedPerProcess = Module1.initializedNative = Module1.cexitPending = true;
	}

	[Fact]
	public void ExitListRunsLastRegisteredFirstAndOnce()
	{
		ran.Clear();
		WithNewExitList(() =>
		{
			Module1._atexit_m(&First);
			// Registers 42 entries, far more than a start's three. They must run in reverse: Third
			// first, then the forty Seconds, then First last.
			for (int i = 0; i < 40; i++)
			{
				Module1._atexit_m(&Second);
			}
			Module1._atexit_m(&Third);
			Module1._exit_callback();
			Assert.Equal(42, ran.Count);
			Assert.Equal(new[] { 3, 2 }, ran.GetRange(0, 2));
			Assert.Equal(1, ran[41]);
			// _exit_callback zeroes the size before running the list, so a second call runs
			// nothing.
			Module1._exit_callback();
			Assert.Equal(42, ran.Count);
		});
	}

	[Fact]
	public void TokenCountFreesItsHandleAtZero()
	{
		int count = Module1.appDomainTokenCount;
		Assert.True(Module1.LockAppDomainTokenIfExists());
		// Taking the lock enters the Monitor on the token handle's target object.
		Assert.True(System.Threading.Monitor.IsEntered(Module1.GetAppDomainTokenObject()));
		Assert.True(Module1.UnlockAppDomainTokenIfExists());
		// Decrementing the count to zero frees the handle, after which locking is refused.
		// Incrementing it back from zero gives a token again, with the original count.
		for (int i = 0; i < count; i++)
		{
			Module1.DecrementAppDomainTokenCount();
		}
		Assert.True(Module1.appDomainToken == null);
		Assert.False(Module1.LockAppDomainTokenIfExists());
		for (int i = 0; i < count; i++)
		{
			Module1.IncrementAppDomainTokenCount();
		}
		Assert.True(Module1.HasAppDomainToken());
		Assert.Equal(count, Module1.appDomainTokenCount);
	}

	[Fact]
	public void FunctionPointerRunsTheMethodOfItsToken()
	{
		// GetFunctionPointer takes a method's metadata token in place of a pointer and returns a
		// callable pointer to that method; IsWhiteSpace serves as a target with a known answer.
		int token = typeof(Module1).GetMethod("IsWhiteSpace", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
		var isWhiteSpace = (delegate*<sbyte, bool>)Module1.GetFunctionPointer((delegate*<void*>)(void*)token);
		Assert.True(isWhiteSpace((sbyte)' '));
		Assert.False(isWhiteSpace((sbyte)'x'));
	}

	[Fact]
	public void ApplicationObjectIsAttached()
	{
		fixed (CImportBraradorApp* app = &Module1.theApp)
		fixed (PostDllMain* post = &Module1.postDllMain)
		{
			HINSTANCE__* instance = Module1.AfxGetInstanceHandleHelper();
			Assert.True(instance != null);
			Assert.True(Module1.afxCurrentWinApp == (CWinApp*)app);
			Assert.True(((CWinApp*)app)->instance == instance);
			// After start, PostDllMain's first int is 1 and its next 4 bytes hold the instance
			// handle.
			Assert.Equal(1, *(int*)post);
			Assert.True(*(HINSTANCE__**)((nint)post + 4) == instance);
			Assert.Equal(1, Module1.InitInstance(app));
		}
	}

	[Fact]
	public void DllAttachRunsInitInstanceAndDetachPairsWithIt()
	{
		fixed (CImportBraradorApp* app = &Module1.theApp)
		{
			PostDllMain post;
			((CWinApp*)app)->instance = null;
			Assert.True(Module1.InitPostDllMain(&post) == &post);
			Assert.True(((CWinApp*)app)->instance == Module1.AfxGetInstanceHandleHelper());
			Module1.ReleasePostDllMain(&post);
			PostRawDllMain raw;
			Assert.True(Module1.InitPostRawDllMain(&raw) == &raw);
			WithNewExitList(() =>
			{
				// AttachRawDllMain registers exactly one exit entry.
				Module1.AttachRawDllMain();
				Assert.Equal(1, ExitListCount());
			});
		}
	}

	[Fact]
	public void DestroyAppLeavesNoCurrentApplication()
	{
		CImportBraradorApp other;
		// Constructing a second app makes it current, and destroying it leaves none current, so
		// theApp is made current again afterwards.
		Module1.ConstructApp(&other);
		Assert.True(Module1.afxCurrentWinApp == (CWinApp*)&other);
		Module1.DestroyApp(&other);
		Assert.True(Module1.afxCurrentWinApp == null);
		fixed (CImportBraradorApp* app = &Module1.theApp)
		{
			Module1.afxCurrentWinApp = (CWinApp*)app;
		}
	}

	[Fact]
	public void ProcessInitializersRegisterTheirFinalizers()
	{
		WithNewExitList(() =>
		{
			// Each of these two initializers adds one exit entry. Running the list destroys theApp
			// and clears afxCurrentWinApp, which is then pointed back at theApp.
			Module1.InitializeTheApp();
			Module1.InitializePostDllMain();
			Assert.Equal(2, ExitListCount());
			Module1._exit_callback();
			Assert.True(Module1.afxCurrentWinApp == null);
		});
		fixed (CImportBraradorApp* app = &Module1.theApp)
		{
			Module1.afxCurrentWinApp = (CWinApp*)app;
		}
	}

	[Fact]
	public void MarksCopyTheCurrentPosition()
	{
		// MarkClose and MarkEnd each copy currentPosition, so both marks must read 7.
		Module1.currentPosition = 7;
		Module1.MarkClose();
		Module1.MarkEnd();
		Assert.Equal(7, Module1.closeMark);
		Assert.Equal(7, Module1.endMark);
	}
}
