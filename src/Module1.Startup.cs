using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// uint.MaxValue in both means the thread is not inside the native entry.
	/// </summary>
	internal static uint nativeEntryState = uint.MaxValue;

	internal static uint nativeEntryOwner = uint.MaxValue;

	/// <summary>
	/// processInitialized: per-process initialization done; nativeInitialized: native
	/// initialization done; nativeInitializedAtStart: native initialization done from the module's
	/// start.
	/// </summary>
	internal static bool processInitialized;

	internal static bool nativeInitialized;

	internal static bool nativeInitializedAtStart;

	internal static NativeStartupState nativeStartupState;

	/// <summary>
	/// The count of users of the module.
	/// </summary>
	internal static int userCount;

	/// <summary>
	/// The second exit list: a block of quickExitListCapacity function pointers, with its cursor
	/// quickExitListCursor.
	/// </summary>
	internal static delegate*<void>* quickExitList;

	internal static delegate*<void>* quickExitListCursor;

	internal static uint quickExitListCapacity;

	internal static int storedValue;

	internal static int initialValue;

	/// <summary>
	/// The start of the module: Initialize runs once, with a language support object that lives
	/// only as long as the call.
	/// </summary>
	static Module1()
	{
		LanguageSupport support;
		ConstructLanguageSupport(&support);
		try
		{
			Initialize(&support);
		}
		finally
		{
			DestroyLanguageSupport(&support);
		}
	}

	/// <summary>
	/// The module has per-process initialization: its exit list.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasProcessInitialization()
	{
		return true;
	}

	/// <summary>
	/// The module has no native initializers in this build.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeInitializers()
	{
		return false;
	}

	/// <summary>
	/// The stages of Initialize after the user count is raised.
	/// </summary>
	internal static void InitializeStages(LanguageSupport* support)
	{
		InitializeDefaultDomain(support);
		InitializeQuickExitList();
		isModuleInitialized = 1;
		RegisterUnload(support);
	}

	internal static void InitializePerProcess()
	{
		if (ShouldRunNativeInitialization())
		{
			InitializeExitList();
			processInitialized = true;
		}
	}

	/// <summary>
	/// Calls the second exit list's entries, newest first, then frees its block and releases its
	/// lock reference.
	/// </summary>
	internal static void RunQuickExitList()
	{
		if (quickExitList != null)
		{
			while (quickExitListCursor > quickExitList)
			{
				quickExitListCursor = quickExitListCursor - 1;
				(*quickExitListCursor)();
			}
			Marshal.FreeHGlobal(new IntPtr(quickExitList));
			quickExitList = null;
			quickExitListCursor = null;
			ReleaseModuleLockReference();
		}
	}

	/// <summary>
	/// The same as RunQuickExitList for exitList.
	/// </summary>
	internal static void RunExitList()
	{
		if (exitList != null)
		{
			while (exitListCursor > exitList)
			{
				exitListCursor = exitListCursor - 1;
				(*exitListCursor)();
			}
			Marshal.FreeHGlobal(new IntPtr(exitList));
			exitList = null;
			exitListCursor = null;
			ReleaseModuleLockReference();
		}
	}

	/// <summary>
	/// The last user of the module has gone.
	/// </summary>
	internal static void UninitializeForLastUser()
	{
		UninitializeNative(null);
	}

	/// <summary>
	/// The lock object that lockHandle holds, or null.
	/// </summary>
	internal static object GetModuleLockObject()
	{
		object result = null;
		if (lockHandle != null)
		{
			result = GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
		}
		return result;
	}

	internal static void SetModuleLockObject(object lockObject)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(lockObject)).ToPointer();
	}

	internal static void FreeModuleLockObject()
	{
		GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
		lockHandle = null;
	}
}
