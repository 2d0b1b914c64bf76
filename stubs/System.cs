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
	/// With flag 0x1000 (from the system), writes the system's message text for messageId into
	/// buffer, cut to size - 1 bytes and zero-terminated, and returns its length. Returns 0 when it
	/// cannot: no such flag, a message the system does not know, or no room for the terminator.
	/// </summary>
	public static unsafe partial uint FormatMessage(uint flags, void* source, uint messageId, uint languageId, byte* buffer, uint size, byte** arguments)
	{
		if ((flags & 0x1000u) == 0u || size == 0u)
		{
			return 0u;
		}
		string message = new Win32Exception((int)messageId).Message;
		if (message.StartsWith("mono-io-layer-error", StringComparison.Ordinal))
		{
			return 0u;
		}
		byte[] text = System.Text.Encoding.Default.GetBytes(message);
		uint result = Math.Min((uint)text.Length, size - 1u);
		Marshal.Copy(text, 0, new IntPtr(buffer), (int)result);
		buffer[result] = 0;
		return result;
	}

	/// <summary>
	/// Creates a critical section: its first word holds a handle to the object that Monitor locks,
	/// so it is re-entrant on the thread that holds it.
	/// </summary>
	public static unsafe partial void InitializeCriticalSection(CriticalSection* section)
	{
		*(IntPtr*)section = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
	}

	public static unsafe partial void EnterCriticalSection(CriticalSection* section)
	{
		Monitor.Enter(GCHandle.FromIntPtr(*(IntPtr*)section).Target);
	}

	public static unsafe partial void LeaveCriticalSection(CriticalSection* section)
	{
		Monitor.Exit(GCHandle.FromIntPtr(*(IntPtr*)section).Target);
	}

	public static unsafe partial void DeleteCriticalSection(CriticalSection* section)
	{
		GCHandle.FromIntPtr(*(IntPtr*)section).Free();
		*(IntPtr*)section = IntPtr.Zero;
	}

	/// <summary>
	/// Stores the two sizes in order.
	/// </summary>
	public static unsafe partial int StoreSizes(SizePair* target, int first, int second)
	{
		*(int*)target = first;
		*(int*)((byte*)target + 4) = second;
		return 0;
	}

	/// <summary>
	/// The module failed to load: message says at which stage, inner is what failed there.
	/// </summary>
	public static partial void ThrowLoadException(string message, Exception inner)
	{
		throw new FileLoadException(message, inner);
	}

	/// <summary>
	/// The module failed to load and the cleanup after it failed too: failure is the first failure,
	/// the inner exception, and cleanupFailure the cleanup's, kept in Data["NestedException"].
	/// </summary>
	public static partial void ThrowNestedLoadException(Exception failure, Exception cleanupFailure)
	{
		FileLoadException exception = new FileLoadException("The C++ module failed to load, and the cleanup after it failed.", failure);
		exception.Data["NestedException"] = cleanupFailure;
		throw exception;
	}

	public static partial void RegisterUnloadHandler(EventHandler handler)
	{
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}
}
