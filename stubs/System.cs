// Stand-in for the operating system and runtime-support calls that the module's native half
// imported: the system message text, critical sections, the default-size pair, the module-load
// errors and the registration for the unload events. Written from the module's callers.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
	/// <summary>
	/// With flag 0x1000 (from the system), writes the system's message text for p2 into p4, cut
	/// to p5 - 1 bytes and zero-terminated, and returns its length. Returns 0 when it cannot: no
	/// such flag, a message the system does not know, or no room for the terminator.
	/// </summary>
	public static unsafe partial uint eval_a(uint p0, void* p1, uint p2, uint p3, byte* p4, uint p5, byte** p6)
	{
		if ((p0 & 0x1000u) == 0u || p5 == 0u)
		{
			return 0u;
		}
		string message = new Win32Exception((int)p2).Message;
		if (message.StartsWith("mono-io-layer-error", StringComparison.Ordinal))
		{
			return 0u;
		}
		byte[] text = System.Text.Encoding.Default.GetBytes(message);
		uint result = Math.Min((uint)text.Length, p5 - 1u);
		Marshal.Copy(text, 0, new IntPtr(p4), (int)result);
		p4[result] = 0;
		return result;
	}

	/// <summary>
	/// Creates a critical section: its first word holds a handle to the object that Monitor locks,
	/// so it is re-entrant on the thread that holds it.
	/// </summary>
	public static unsafe partial void eval_a(eval_el* p0)
	{
		*(IntPtr*)p0 = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
	}

	public static unsafe partial void eval_c(eval_el* p0)
	{
		Monitor.Enter(GCHandle.FromIntPtr(*(IntPtr*)p0).Target);
	}

	public static unsafe partial void eval_b(eval_el* p0)
	{
		Monitor.Exit(GCHandle.FromIntPtr(*(IntPtr*)p0).Target);
	}

	public static unsafe partial void eval_d(eval_el* p0)
	{
		GCHandle.FromIntPtr(*(IntPtr*)p0).Free();
		*(IntPtr*)p0 = IntPtr.Zero;
	}

	/// <summary>
	/// Stores the two sizes in order.
	/// </summary>
	public static unsafe partial int eval_a(eval_ba* p0, int p1, int p2)
	{
		*(int*)p0 = p1;
		*(int*)((byte*)p0 + 4) = p2;
		return 0;
	}

	/// <summary>
	/// The module failed to load: p0 says at which stage, p1 is what failed there.
	/// </summary>
	public static partial void eval_a(string p0, Exception p1)
	{
		throw new FileLoadException(p0, p1);
	}

	/// <summary>
	/// The module failed to load and the cleanup after it failed too: p0 is the first failure,
	/// the inner exception, and p1 the cleanup's, kept in Data["NestedException"].
	/// </summary>
	public static partial void eval_a(Exception p0, Exception p1)
	{
		FileLoadException exception = new FileLoadException("The C++ module failed to load, and the cleanup after it failed.", p0);
		exception.Data["NestedException"] = p1;
		throw exception;
	}

	public static partial void eval_a(EventHandler p0)
	{
		AppDomain.CurrentDomain.DomainUnload += p0;
		AppDomain.CurrentDomain.ProcessExit += p0;
	}
}
