/*
 * Checks Module1's wrappers for the clock, local-time splitting, system error text, a reentrant
 * lock, function-pointer resolution and default sizes against what .NET reports for the same
 * inputs.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public unsafe class SystemTests
{
	[Fact]
	public void CurrentTimeAndItsPartsAgreeWithTheClock()
	{
		long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		long stored;
		long now = Module1.CurrentTime(&stored);
		Assert.InRange(now, before, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		Assert.Equal(now, stored);
		// A null pointer is accepted, and the returned time agrees with the earlier one to within
		// 2 seconds.
		Assert.Equal(now, Module1.CurrentTime(null), 2L);
		DateTime clock;
		int[] parts;
		// Repeats until DateTime.Now still shows the same second after the six reads, so the parts
		// and the clock are read within one second.
		do
		{
			clock = DateTime.Now;
			parts = new[] { Module1.CurrentYear(), Module1.CurrentMonth(), Module1.CurrentDay(), Module1.CurrentHour(), Module1.CurrentMinute(), Module1.CurrentSecond() };
		}
		while (clock.Second != DateTime.Now.Second);
		Assert.Equal(new[] { clock.Year, clock.Month, clock.Day, clock.Hour, clock.Minute, clock.Second }, parts);
	}

	[Fact]
	public void LocalTimeSplitsAKnownInstantAndRejectsANullPointer()
	{
		// 2000-02-29 12:34:56 UTC, a Tuesday and the year's 60th day.
		long time = 951827696;
		DateTime local = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(2000, 2, 29, 12, 34, 56, DateTimeKind.Utc), TimeZoneInfo.Local);
		// The nine ints follow the C tm order that the expected array spells out: seconds to year,
		// then weekday, year day and a daylight flag; month and year day count from 0, the year
		// from 1900 and the weekday from Sunday as 0.
		int* parts = stackalloc int[9];
		Assert.Equal(0, Module1.LocalTime((TimeParts*)parts, &time));
		int[] expected = { local.Second, local.Minute, local.Hour, local.Day, local.Month - 1, local.Year - 1900, (int)local.DayOfWeek, local.DayOfYear - 1, TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0 };
		Assert.Equal(expected, new[] { parts[0], parts[1], parts[2], parts[3], parts[4], parts[5], parts[6], parts[7], parts[8] });
		// A null output pointer or a null input pointer makes the call return 22 instead of 0.
		Assert.Equal(22, Module1.LocalTime((TimeParts*)parts, null));
		Assert.Equal(22, Module1.LocalTime(null, &time));
	}

	[Fact]
	public void FormatSystemMessageWritesTheSystemsTextForACode()
	{
		byte* buffer = stackalloc byte[256];
		string expected = new Win32Exception(2).Message;
		// The returned count is the message length, checked against the text .NET gives for the
		// same code 2; a zero-size buffer returns 0.
		Assert.Equal((uint)expected.Length, Module1.FormatSystemMessage(0x1000u, null, 2u, 0u, buffer, 256u, null));
		Assert.Equal(expected, Marshal.PtrToStringAnsi((IntPtr)buffer));
		Assert.Equal(0u, Module1.FormatSystemMessage(0x1000u, null, 2u, 0u, buffer, 0u, null));
	}

	[Fact]
	public void ASecondThreadWaitsWhileTheLockIsHeld()
	{
		LockGuard* guard = Module1.ConstructLock((LockGuard*)Setup.Memory(24));
		// Entering twice on one thread succeeds, so the lock is reentrant. One leave still keeps
		// the other thread out for 200 milliseconds, and only the second leave lets it in.
		Module1.EnterLock(guard, null);
		Module1.EnterLock(guard, null);
		bool entered = false;
		Thread other = new Thread(() =>
		{
			Module1.EnterLock(guard, null);
			entered = true;
			Module1.LeaveLock(guard, null);
		});
		other.Start();
		Module1.LeaveLock(guard, null);
		Assert.False(other.Join(200));
		Assert.False(entered);
		Module1.LeaveLock(guard, null);
		Assert.True(other.Join(5000));
		Assert.True(entered);
		Module1.DestroyLock(guard);
	}

	[Fact]
	public void ResolveFunctionPointerGivesACallableEntryForAMethodToken()
	{
		int token = typeof(Module1).GetMethod("ToLowerAscii", BindingFlags.NonPublic | BindingFlags.Static).MetadataToken;
		// The method's metadata token is passed as the pointer value, and the result is called as
		// a byte-to-byte function.
		delegate*<void*> pointer = Module1.ResolveFunctionPointer((delegate*<void*>)(void*)token);
		Assert.Equal((byte)'g', ((delegate*<byte, byte>)pointer)((byte)'G'));
	}

	[Fact]
	public void InitializeDefaultSizesStoresBothSizesInOrder()
	{
		int* sizes = stackalloc int[2];
		// The call returns the pointer it was given after writing the two ints in order.
		Assert.True(Module1.InitializeDefaultSizes((SizePair*)sizes) == (SizePair*)sizes);
		Assert.Equal(2048, sizes[0]);
		Assert.Equal(3584, sizes[1]);
	}
}
