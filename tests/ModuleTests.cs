/*
 * Drives the module's load and unload state in Module1: the user count, the exit-started flag, the
 * per-process and native initialization flags, the two exit lists with their cursors, the counted
 * module lock and the message holder that records the load stage. Tests that tear the module down
 * end with Restart, which builds a LanguageSupport, clears exitStarted, reruns Initialize and
 * returns the stage message. This leaves later tests the state that the static constructor
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

/// <summary>
/// These tests change the module's shared state, so they run one at a time (one class), and each
/// leaves the module as its start did.
/// </summary>
public unsafe class ModuleTests
{
	/// <summary>
	/// Initialize leaves this message from its final stage, so when Restart returns it, the rerun
	/// reached that stage.
	/// </summary>
	private const string LastStageMessage = "The C++ module failed to load during registration for the unload events.\n";

	/// <summary>
	/// Holds, in order: isModuleInitialized, userCount, exitStarted, processInitialized, lockCount,
	/// whether exitList is allocated and whether quickExitList is allocated.
	/// </summary>
	private static readonly object[] startState;

	/// <summary>
	/// Records which exit entries ran and in which order.
	/// </summary>
	private static readonly List<string> calls = new List<string>();

	/// <summary>
	/// Reads what the module's start left before the first test here is created.
	/// </summary>
	static ModuleTests()
	{
		startState = new object[] { Module1.isModuleInitialized, Module1.userCount, Module1.exitStarted, Module1.processInitialized, Module1.lockCount, Module1.exitList != null, Module1.quickExitList != null };
	}

	private static void First()
	{
		calls.Add("first");
	}

	private static void Second()
	{
		calls.Add("second");
	}

	private static void Failing()
	{
		throw new InvalidOperationException("exit entry failed");
	}

	/// <summary>
	/// Runs Initialize again, as the start does, after a test has unloaded the module. Returns the
	/// message of the last stage that started.
	/// </summary>
	private static string Restart()
	{
		LanguageSupport support;
		Module1.ConstructLanguageSupport(&support);
		// Clears the exitStarted flag that an unload set to 1, so it matches the start's 0 before
		// Initialize runs.
		Module1.ResetExitStarted();
		Module1.Initialize(&support);
		string message = Module1.GetMessage((MessageHolder*)&support);
		Module1.DestroyLanguageSupport(&support);
		return message;
	}

	private static int Handlers(string eventName)
	{
		// The event's backing delegate is a private instance field of AppDomain, read by
		// reflection; counting the OnDomainUnload entries shows whether the module registered its
		// handler.
		Delegate handlers = (Delegate)typeof(AppDomain).GetField(eventName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
		return handlers.GetInvocationList().Count(handler => handler.Method.Name == "OnDomainUnload");
	}

	[Fact]
	public void TheStartRanInitialize()
	{
		// Start values: module initialized, one user, no exit started, process initialized, two
		// lock references and both exit lists allocated.
		Assert.Equal(new object[] { 1, 1, 0, true, 2, true, true }, startState);
		Assert.True(Handlers("DomainUnload") > 0);
		Assert.True(Handlers("ProcessExit") > 0);
	}

	[Fact]
	public void CleanupAfterFailureRunsTheExitListAndUninitializesForTheLastUser()
	{
		LanguageSupport support;
		Module1.ConstructLanguageSupport(&support);
		calls.Clear();
		*Module1.quickExitListCursor = &First;
		// Each entry is written at the cursor, which then moves one slot on, so First is pushed
		// before Second.
		Module1.quickExitListCursor = Module1.quickExitListCursor + 1;
		*Module1.quickExitListCursor = &Second;
		Module1.quickExitListCursor = Module1.quickExitListCursor + 1;
		// userCount goes from 1 to 2, so the first cleanup below is not for the last user.
		Interlocked.Increment(ref Module1.userCount);
		Module1.CleanupAfterFailure(&support, new Exception("stage failed"));
		// Entries run last-in first-out, so Second runs before First; with a user left, only the
		// quick exit list is released and the lock count drops from 2 to 1.
		Assert.Equal(new[] { "second", "first" }, calls);
		Assert.Equal(1, Module1.userCount);
		Assert.True(Module1.quickExitList == null);
		Assert.True(Module1.exitList != null && Module1.processInitialized);
		Assert.Equal(1, Module1.lockCount);
		// This time userCount goes from 1 to 0, the last user, so the exit list, the process flag
		// and the module lock are all released.
		Module1.CleanupAfterFailure(&support, new Exception("stage failed"));
		Assert.Equal(0, Module1.userCount);
		Assert.True(Module1.exitList == null);
		Assert.False(Module1.processInitialized);
		Assert.False(Module1.HasModuleLock());
		Module1.DestroyLanguageSupport(&support);
		// Restart brings back the start's two lock references.
		Assert.Equal(LastStageMessage, Restart());
		Assert.Equal(2, Module1.lockCount);
	}

	[Fact]
	public void CleanupAfterFailureReportsBothFailuresWhenTheCleanupFails()
	{
		LanguageSupport support;
		Module1.ConstructLanguageSupport(&support);
		*Module1.quickExitListCursor = &Failing;
		Module1.quickExitListCursor = Module1.quickExitListCursor + 1;
		Interlocked.Increment(ref Module1.userCount);
		Exception original = new Exception("stage failed");
		// A lambda may not take the address of a local, so the address is first copied into a
		// pointer variable.
		LanguageSupport* supportPointer = &support;
		// When an exit entry throws during cleanup, the report is a FileLoadException whose inner
		// exception is the stage failure and whose Data entry "NestedException" holds the cleanup
		// failure.
		FileLoadException report = Assert.Throws<FileLoadException>(() => Module1.CleanupAfterFailure(supportPointer, original));
		Assert.Same(original, report.InnerException);
		Assert.Equal("exit entry failed", ((Exception)report.Data["NestedException"]).Message);
		// Even though cleanup failed, userCount is still decremented and the quick exit list is
		// emptied, with its cursor back at its start.
		Assert.Equal(1, Module1.userCount);
		Assert.True(Module1.quickExitListCursor == Module1.quickExitList);
		Module1.DestroyLanguageSupport(&support);
	}

	[Fact]
	public void OnDomainUnloadRunsOnceAndOnlyForAnInitializedModule()
	{
		Module1.ResetModuleInitialized();
		// While the module is marked uninitialized, unload changes nothing: one user remains and
		// no exit is started.
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, Module1.userCount);
		Assert.Equal(0, Module1.exitStarted);
		Module1.isModuleInitialized = 1;
		Module1.OnDomainUnload(null, EventArgs.Empty);
		// The second call finds exitStarted already 1, so userCount stays at 0 instead of going
		// below it.
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, Module1.exitStarted);
		Assert.Equal(0, Module1.userCount);
		Assert.True(Module1.quickExitList == null && Module1.exitList == null);
		Assert.False(Module1.HasModuleLock());
		Assert.Equal(LastStageMessage, Restart());
	}

	[Fact]
	public void MessageHolderKeepsTheLastMessageUntilFreed()
	{
		MessageHolder holder;
		Module1.ConstructMessageHandle(&holder);
		// There is no message until the first SetMessage, and a later message replaces an earlier
		// one.
		Assert.Null(Module1.GetMessage(&holder));
		Module1.SetMessage(&holder, "stage one");
		Module1.SetMessage(&holder, "stage two");
		Assert.Equal("stage two", Module1.GetMessage(&holder));
		Module1.FreeMessageHandle(&holder);
		// Freeing the holder zeroes its first word.
		Assert.Equal(0, *(int*)&holder);
	}

	[Fact]
	public void StartupAndNativeInitializationChecksFollowTheirRules()
	{
		Assert.True(Module1.IsStartupPending());
		Module1.nativeEntryState = 1u;
		// State 1 answers false with the owner value the start left, but true once
		// nativeEntryOwner is 0; state 0 answers false and state 2 answers true.
		Assert.False(Module1.IsStartupPending());
		Module1.nativeEntryState = 0u;
		Assert.False(Module1.IsStartupPending());
		Module1.nativeEntryState = 2u;
		Assert.True(Module1.IsStartupPending());
		Module1.nativeEntryState = 1u;
		Module1.nativeEntryOwner = 0u;
		Assert.True(Module1.IsStartupPending());
		Module1.nativeEntryState = uint.MaxValue;
		Module1.nativeEntryOwner = uint.MaxValue;
		// With both words at uint.MaxValue, native initialization is not requested.
		Assert.False(Module1.ShouldRunNativeInitialization());
		Module1.nativeInitialized = true;
		// UninitializeNative returns 0 and clears both flags and the exit list. Native
		// initialization is then requested again until InitializePerProcess sets the process flag
		// and allocates a new exit list.
		Assert.Equal(0, Module1.UninitializeNative(null));
		Assert.False(Module1.processInitialized || Module1.nativeInitialized);
		Assert.True(Module1.exitList == null);
		Assert.True(Module1.ShouldRunNativeInitialization());
		Module1.InitializePerProcess();
		Assert.True(Module1.processInitialized && Module1.exitList != null);
		Assert.False(Module1.ShouldRunNativeInitialization());
	}

	[Fact]
	public void ModuleLockIsCountedAndExitListsStartEmpty()
	{
		Assert.True(Module1.exitList == Module1.exitListCursor && Module1.quickExitList == Module1.quickExitListCursor);
		// Each exit list starts with 32 slots and its cursor at the start, which means it is
		// empty.
		Assert.Equal(32u, Module1.exitListCapacity);
		Assert.Equal(32u, Module1.quickExitListCapacity);
		int references = Module1.lockCount;
		// The lock handle is a GCHandle whose Target is the lock object.
		object lockObject = Module1.GetModuleLockObject();
		Assert.Same(lockObject, ((System.Runtime.InteropServices.GCHandle)Module1.GetModuleLockHandle()).Target);
		Assert.True(Module1.AddModuleLockReference());
		Assert.Equal(references + 1, Module1.lockCount);
		Assert.True(Module1.TryEnterModuleLock());
		Assert.True(Monitor.IsEntered(lockObject));
		Assert.True(Module1.TryExitModuleLock());
		// references + 1 releases undo the start's references plus the one just added; the lock
		// exists until the last release.
		for (int count = 0; count <= references; count++)
		{
			Assert.True(Module1.HasModuleLock());
			Module1.ReleaseModuleLockReference();
		}
		Assert.False(Module1.HasModuleLock());
		Assert.Null(Module1.GetModuleLockHandle());
		Assert.False(Module1.TryEnterModuleLock());
		Assert.False(Module1.TryExitModuleLock());
		// Each EnsureModuleLock adds one reference to restore the start count, and the first one
		// builds a new lock object.
		for (int count = 0; count < references; count++)
		{
			Module1.EnsureModuleLock();
		}
		Assert.Equal(references, Module1.lockCount);
		Assert.NotSame(lockObject, Module1.GetModuleLockObject());
	}
}
