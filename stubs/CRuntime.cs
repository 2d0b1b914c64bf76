// Stand-in for the C runtime functions that the module's native half imported: memory blocks,
// the invalid-parameter handler, case folding, text search, checked copy, pointer encoding and
// the time calls. Written from the module's callers; not the runtime itself.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// A block of size bytes; a size of 0 still gives a block of its own.
	/// </summary>
	public static unsafe partial void* c(uint p0)
	{
		void* result = Marshal.AllocHGlobal((IntPtr)(void*)(p0 == 0u ? 1u : p0)).ToPointer();
		return result;
	}

	public static unsafe partial void eval_i(void* p0)
	{
		Marshal.FreeHGlobal(new IntPtr(p0));
	}

	/// <summary>
	/// The invalid-parameter handler: the call that found the fault does not go on.
	/// </summary>
	public static partial void eval_h()
	{
		throw new ArgumentException("Invalid parameter passed to a C runtime function.");
	}

	/// <summary>
	/// Folds 'A' to 'Z' to 'a' to 'z'; every other value is returned unchanged.
	/// </summary>
	public static partial int eval_c(int p0)
	{
		int result = p0;
		if (p0 >= 65 && p0 <= 90)
		{
			result = p0 + 32;
		}
		return result;
	}

	/// <summary>
	/// The first place where the zero-terminated p1 occurs in p0, or null. An empty p1 is found at p0.
	/// </summary>
	public static unsafe partial byte* eval_b(byte* p0, byte* p1)
	{
		for (byte* start = p0; ; start = start + 1)
		{
			uint length = 0u;
			while (p1[length] != 0 && start[length] == p1[length])
			{
				length = length + 1u;
			}
			if (p1[length] == 0)
			{
				return start;
			}
			if (*start == 0)
			{
				return null;
			}
		}
	}

	/// <summary>
	/// Checked copy of p3 bytes from p2 into p0, which holds p1 bytes. A count past the destination
	/// size zeroes the destination and goes to eval_h.
	/// </summary>
	public static unsafe partial int eval_a(void* p0, uint p1, void* p2, uint p3)
	{
		if (p3 > p1)
		{
			for (uint index = 0u; index < p1; index++)
			{
				((byte*)p0)[index] = 0;
			}
			eval_h();
		}
		Buffer.MemoryCopy(p2, p0, p1, p3);
		return 0;
	}

	/// <summary>
	/// Pointer encoding: this build keeps pointers as they are.
	/// </summary>
	public static unsafe partial void* eval_b(void* p0)
	{
		void* result = p0;
		return result;
	}

	/// <summary>
	/// Seconds since 1970 UTC, also stored at p0 when p0 is not null.
	/// </summary>
	public static unsafe partial long eval_a(long* p0)
	{
		long result = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (p0 != null)
		{
			*p0 = result;
		}
		return result;
	}

	/// <summary>
	/// Splits the seconds at p1 into local time parts at p0: seconds, minutes, hours, day of month
	/// (1-31), month (0-11), years since 1900, weekday (0 is Sunday), day of year (0-365) and the
	/// daylight flag. Returns 22 when either pointer is null, else 0.
	/// </summary>
	public static unsafe partial int eval_a(aj* p0, long* p1)
	{
		if (p0 == null || p1 == null)
		{
			return 22;
		}
		DateTime local = DateTimeOffset.FromUnixTimeSeconds(*p1).LocalDateTime;
		int* parts = (int*)p0;
		parts[0] = local.Second;
		parts[1] = local.Minute;
		parts[2] = local.Hour;
		parts[3] = local.Day;
		parts[4] = local.Month - 1;
		parts[5] = local.Year - 1900;
		parts[6] = (int)local.DayOfWeek;
		parts[7] = local.DayOfYear - 1;
		parts[8] = TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0;
		return 0;
	}
}
