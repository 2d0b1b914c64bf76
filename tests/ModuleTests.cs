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
	private const string LastStageMessage = "The C++ module failed to load during registration for the unload events.\n";

	private static readonly object[] startState;

	private static readonly List<string> calls = new List<string>();

	/// <summary>
	/// Reads what the module's start left before the first test here is created.
	/// </summary>
	static ModuleTests()
	{
		startState = new object[] { Module1.isModuleInitialized, Module1.eval_wf, Module1.exitStarted, Module1.eval_wc, Module1.lockCount, Module1.exitList != null, Module1.eval_wq != null };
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
		eval_e7 support;
		Module1.ConstructLanguageSupport(&support);
		Module1.ResetExitStarted();
		Module1.Initialize(&support);
		string message = Module1.GetMessage((eval_fm*)&support);
		Module1.DestroyLanguageSupport(&support);
		return message;
	}

	private static int Handlers(string eventName)
	{
		Delegate handlers = (Delegate)typeof(AppDomain).GetField(eventName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
		return handlers.GetInvocationList().Count(handler => handler.Method.Name == "OnDomainUnload");
	}

	[Fact]
	public void TheStartRanInitialize()
	{
		Assert.Equal(new object[] { 1, 1, 0, true, 2, true, true }, startState);
		Assert.True(Handlers("DomainUnload") > 0);
		Assert.True(Handlers("ProcessExit") > 0);
	}

	[Fact]
	public void CleanupAfterFailureRunsTheExitListAndUninitializesForTheLastUser()
	{
		eval_e7 support;
		Module1.ConstructLanguageSupport(&support);
		calls.Clear();
		*Module1.eval_wr = &First;
		Module1.eval_wr = Module1.eval_wr + 1;
		*Module1.eval_wr = &Second;
		Module1.eval_wr = Module1.eval_wr + 1;
		Interlocked.Increment(ref Module1.eval_wf);
		Module1.CleanupAfterFailure(&support, new Exception("stage failed"));
		Assert.Equal(new[] { "second", "first" }, calls);
		Assert.Equal(1, Module1.eval_wf);
		Assert.True(Module1.eval_wq == null);
		Assert.True(Module1.exitList != null && Module1.eval_wc);
		Assert.Equal(1, Module1.lockCount);
		Module1.CleanupAfterFailure(&support, new Exception("stage failed"));
		Assert.Equal(0, Module1.eval_wf);
		Assert.True(Module1.exitList == null);
		Assert.False(Module1.eval_wc);
		Assert.False(Module1.HasModuleLock());
		Module1.DestroyLanguageSupport(&support);
		Assert.Equal(LastStageMessage, Restart());
		Assert.Equal(2, Module1.lockCount);
	}

	[Fact]
	public void CleanupAfterFailureReportsBothFailuresWhenTheCleanupFails()
	{
		eval_e7 support;
		Module1.ConstructLanguageSupport(&support);
		*Module1.eval_wr = &Failing;
		Module1.eval_wr = Module1.eval_wr + 1;
		Interlocked.Increment(ref Module1.eval_wf);
		Exception original = new Exception("stage failed");
		eval_e7* supportPointer = &support;
		FileLoadException report = Assert.Throws<FileLoadException>(() => Module1.CleanupAfterFailure(supportPointer, original));
		Assert.Same(original, report.InnerException);
		Assert.Equal("exit entry failed", ((Exception)report.Data["NestedException"]).Message);
		Assert.Equal(1, Module1.eval_wf);
		Assert.True(Module1.eval_wr == Module1.eval_wq);
		Module1.DestroyLanguageSupport(&support);
	}

	[Fact]
	public void OnDomainUnloadRunsOnceAndOnlyForAnInitializedModule()
	{
		Module1.ResetModuleInitialized();
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, Module1.eval_wf);
		Assert.Equal(0, Module1.exitStarted);
		Module1.isModuleInitialized = 1;
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, Module1.exitStarted);
		Assert.Equal(0, Module1.eval_wf);
		Assert.True(Module1.eval_wq == null && Module1.exitList == null);
		Assert.False(Module1.HasModuleLock());
		Assert.Equal(LastStageMessage, Restart());
	}

	[Fact]
	public void MessageHolderKeepsTheLastMessageUntilFreed()
	{
		eval_fm holder;
		Module1.ConstructMessageHandle(&holder);
		Assert.Null(Module1.GetMessage(&holder));
		Module1.SetMessage(&holder, "stage one");
		Module1.SetMessage(&holder, "stage two");
		Assert.Equal("stage two", Module1.GetMessage(&holder));
		Module1.FreeMessageHandle(&holder);
		Assert.Equal(0, *(int*)&holder);
	}

	[Fact]
	public void StartupAndNativeInitializationChecksFollowTheirRules()
	{
		Assert.True(Module1.IsStartupPending());
		Module1.eval_w6 = 1u;
		Assert.False(Module1.IsStartupPending());
		Module1.eval_w6 = 0u;
		Assert.False(Module1.IsStartupPending());
		Module1.eval_w6 = 2u;
		Assert.True(Module1.IsStartupPending());
		Module1.eval_w6 = 1u;
		Module1.eval_w0 = 0u;
		Assert.True(Module1.IsStartupPending());
		Module1.eval_w6 = uint.MaxValue;
		Module1.eval_w0 = uint.MaxValue;
		Assert.False(Module1.ShouldRunNativeInitialization());
		Module1.eval_we = true;
		Assert.Equal(0, Module1.UninitializeNative(null));
		Assert.False(Module1.eval_wc || Module1.eval_we);
		Assert.True(Module1.exitList == null);
		Assert.True(Module1.ShouldRunNativeInitialization());
		Module1.eval_ai();
		Assert.True(Module1.eval_wc && Module1.exitList != null);
		Assert.False(Module1.ShouldRunNativeInitialization());
	}

	[Fact]
	public void ModuleLockIsCountedAndExitListsStartEmpty()
	{
		Assert.True(Module1.exitList == Module1.exitListCursor && Module1.eval_wq == Module1.eval_wr);
		Assert.Equal(32u, Module1.exitListCapacity);
		Assert.Equal(32u, Module1.eval_wo);
		int references = Module1.lockCount;
		object lockObject = Module1.eval_x();
		Assert.Same(lockObject, ((System.Runtime.InteropServices.GCHandle)Module1.GetModuleLockHandle()).Target);
		Assert.True(Module1.AddModuleLockReference());
		Assert.Equal(references + 1, Module1.lockCount);
		Assert.True(Module1.TryEnterModuleLock());
		Assert.True(Monitor.IsEntered(lockObject));
		Assert.True(Module1.TryExitModuleLock());
		for (int count = 0; count <= references; count++)
		{
			Assert.True(Module1.HasModuleLock());
			Module1.ReleaseModuleLockReference();
		}
		Assert.False(Module1.HasModuleLock());
		Assert.Null(Module1.GetModuleLockHandle());
		Assert.False(Module1.TryEnterModuleLock());
		Assert.False(Module1.TryExitModuleLock());
		for (int count = 0; count < references; count++)
		{
			Module1.EnsureModuleLock();
		}
		Assert.Equal(references, Module1.lockCount);
		Assert.NotSame(lockObject, Module1.eval_x());
	}
}
