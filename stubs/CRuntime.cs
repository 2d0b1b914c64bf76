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
	public static unsafe partial void* AllocateMemory(uint size)
	{
		void* result = Marshal.AllocHGlobal((IntPtr)(void*)(size == 0u ? 1u : size)).ToPointer();
		return result;
	}

	public static unsafe partial void FreeMemory(void* block)
	{
		Marshal.FreeHGlobal(new IntPtr(block));
	}

	/// <summary>
	/// The invalid-parameter handler: the call that found the fault does not go on.
	/// </summary>
	public static partial void InvalidParameter()
	{
		throw new ArgumentException("Invalid parameter passed to a C runtime function.");
	}

	/// <summary>
	/// Folds 'A' to 'Z' to 'a' to 'z'; every other value is returned unchanged.
	/// </summary>
	public static partial int FoldCase(int value)
	{
		int result = value;
		if (value >= 65 && value <= 90)
		{
			result = value + 32;
		}
		return result;
	}

	/// <summary>
	/// The first place where the zero-terminated pattern occurs in text, or null. An empty pattern
	/// is found at text.
	/// </summary>
	public static unsafe partial byte* FindSubstring(byte* text, byte* pattern)
	{
		for (byte* start = text; ; start = start + 1)
		{
			uint length = 0u;
			while (pattern[length] != 0 && start[length] == pattern[length])
			{
				length = length + 1u;
			}
			if (pattern[length] == 0)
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
	/// Checked copy of count bytes from source into destination, which holds destinationSize bytes.
	/// A count past the destination size zeroes the destination and goes to InvalidParameter.
	/// </summary>
	public static unsafe partial int CopyMemoryChecked(void* destination, uint destinationSize, void* source, uint count)
	{
		if (count > destinationSize)
		{
			for (uint index = 0u; index < destinationSize; index++)
			{
				((byte*)destination)[index] = 0;
			}
			InvalidParameter();
		}
		Buffer.MemoryCopy(source, destination, destinationSize, count);
		return 0;
	}

	/// <summary>
	/// Pointer encoding: this build keeps pointers as they are.
	/// </summary>
	public static unsafe partial void* EncodePointer(void* pointer)
	{
		void* result = pointer;
		return result;
	}

	/// <summary>
	/// Seconds since 1970 UTC, also stored at time when time is not null.
	/// </summary>
	public static unsafe partial long GetTime(long* time)
	{
		long result = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (time != null)
		{
			*time = result;
		}
		return result;
	}

	/// <summary>
	/// Splits the seconds at time into local time parts at target: seconds, minutes, hours, day of
	/// month (1-31), month (0-11), years since 1900, weekday (0 is Sunday), day of year (0-365) and
	/// the daylight flag. Returns 22 when either pointer is null, else 0.
	/// </summary>
	public static unsafe partial int GetLocalTimeParts(TimeParts* target, long* time)
	{
		if (target == null || time == null)
		{
			return 22;
		}
		DateTime local = DateTimeOffset.FromUnixTimeSeconds(*time).LocalDateTime;
		int* parts = (int*)target;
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
