using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// uint.MaxValue in both means the thread is not inside the native entry.
	/// </summary>
	internal static uint eval_w6 = uint.MaxValue;

	internal static uint eval_w0 = uint.MaxValue;

	/// <summary>
	/// eval_wc: per-process initialization done; eval_we: native initialization done; eval_wi:
	/// native initialization done from the module's start.
	/// </summary>
	internal static bool eval_wc;

	internal static bool eval_we;

	internal static bool eval_wi;

	internal static eval_cv eval_w3;

	/// <summary>
	/// The count of users of the module.
	/// </summary>
	internal static int eval_wf;

	/// <summary>
	/// The second exit list: a block of eval_wo function pointers, with its cursor eval_wr.
	/// </summary>
	internal static delegate*<void>* eval_wq;

	internal static delegate*<void>* eval_wr;

	internal static uint eval_wo;

	internal static int eval_ua;

	internal static int eval_vg;

	/// <summary>
	/// The start of the module: Initialize runs once, with a language support object that lives
	/// only as long as the call.
	/// </summary>
	static Module1()
	{
		eval_e7 support;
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
	internal static bool eval_al()
	{
		return true;
	}

	/// <summary>
	/// The module has no native initializers in this build.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool eval_ak()
	{
		return false;
	}

	/// <summary>
	/// The stages of Initialize after the user count is raised.
	/// </summary>
	internal static void eval_d(eval_e7* support)
	{
		InitializeDefaultDomain(support);
		InitializeQuickExitList();
		isModuleInitialized = 1;
		RegisterUnload(support);
	}

	internal static void eval_ai()
	{
		if (ShouldRunNativeInitialization())
		{
			InitializeExitList();
			eval_wc = true;
		}
	}

	/// <summary>
	/// Calls the second exit list's entries, newest first, then frees its block and releases its
	/// lock reference.
	/// </summary>
	internal static void eval_m()
	{
		if (eval_wq != null)
		{
			while (eval_wr > eval_wq)
			{
				eval_wr = eval_wr - 1;
				(*eval_wr)();
			}
			Marshal.FreeHGlobal(new IntPtr(eval_wq));
			eval_wq = null;
			eval_wr = null;
			ReleaseModuleLockReference();
		}
	}

	/// <summary>
	/// The same as eval_m for exitList.
	/// </summary>
	internal static void eval_p()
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
	internal static void eval_z()
	{
		UninitializeNative(null);
	}

	/// <summary>
	/// The lock object that lockHandle holds, or null.
	/// </summary>
	internal static object eval_x()
	{
		object result = null;
		if (lockHandle != null)
		{
			result = GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
		}
		return result;
	}

	internal static void eval_a(object lockObject)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(lockObject)).ToPointer();
	}

	internal static void eval_w()
	{
		GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
		lockHandle = null;
	}
}
