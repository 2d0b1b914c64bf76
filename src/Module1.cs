/*
 * Supplies the managed half of a mixed native module in three groups. The first is layout-based
 * helpers for growable arrays of bytes and of 28-byte text objects, and for ordered text-keyed
 * trees with checked iterators. The second is byte-string matching and clock wrappers. The third
 * is the load and unload sequence for the module. Arrays keep first, last and end-of-storage
 * pointers at offsets 12, 16 and 20, trees keep a sentinel head pointer at 24 and a count at 28,
 * and iterators copy their container's first word and keep a position at offset 4. Initialize
 * raises userCount and records a stage message in a GCHandle, while OnDomainUnload uses
 * exitStarted so only one caller tears down and the caller that drops userCount to zero runs
 * UninitializeForLastUser. The module lock is a reference-counted object reached through
 * lockHandle and lockCount, and each exit list is a 128-byte block of 32 slots stored in encoded
 * form.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
	/// <summary>
	/// Set to 1 by the first OnDomainUnload call that gets past its test, through
	/// Interlocked.Exchange, so any later call finds 1 and skips teardown. ResetExitStarted sets it
	/// back to 0. FixedAddressValueType keeps the field at one address, so its address can be
	/// handed to native code.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitStarted;

	/// <summary>
	/// ResetNativeState returns this state to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static Initialization.State nativeInitState;

	/// <summary>
	/// ResetInitialized sets this back to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isInitialized;

	/// <summary>
	/// ResetProcessState returns this state to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static Initialization.State processInitState;

	/// <summary>
	/// OnDomainUnload does nothing while this is 0, so the unload path only runs after it has been
	/// set nonzero. ResetModuleInitialized writes 0 back.
	/// </summary>
	[FixedAddressValueType]
	internal static int isModuleInitialized;

	/// <summary>
	/// ResetDomainState returns this state to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static Initialization.State domainInitState;

	/// <summary>
	/// ResetModuleState returns this state to its default value.
	/// </summary>
	[FixedAddressValueType]
	internal static Initialization.State moduleInitState;

	/// <summary>
	/// Slot count for the block at exitList; InitializeExitList sets it to 32 for a 128-byte
	/// allocation, which makes each slot 4 bytes wide.
	/// </summary>
	[FixedAddressValueType]
	internal static uint exitListCapacity;

	/// <summary>
	/// Start of the exit list block, holding the value EncodePointer returned for the allocation
	/// rather than the address Marshal.AllocHGlobal gave back.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* exitList;

	/// <summary>
	/// InitializeExitList sets this equal to exitList, so the cursor starts at the first slot of
	/// the block.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* exitListCursor;

	/// <summary>
	/// Raw pointer form of a GCHandle. GetModuleLockHandle turns it back into a GCHandle only when
	/// it is non-null, and EnsureModuleLock clears it to null before calling SetModuleLockObject
	/// for a new lock object.
	/// </summary>
	[FixedAddressValueType]
	internal static void* lockHandle;

	/// <summary>
	/// Reference count for the module lock. EnsureModuleLock raises it, restarting from 0 whenever
	/// it had to create a new lock object, and ReleaseModuleLockReference calls
	/// FreeModuleLockObject when a decrement brings it to exactly 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void* AllocateMemory(uint size);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(void* p0, eval_ev* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void FreeMemory(void* block);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_h(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_cc* eval_a(eval_cc* p0, eval_cc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_cc* eval_a(eval_cc* p0, byte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_b(eval_cc* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial TextString* ConstructText(TextString* text);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial TextString* ConstructTextCopy(TextString* text, TextString* other);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void DestroyText(TextString* text);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_d(TextString* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ez(TextString* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial byte* TextData(TextString* text);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint eval_k();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int eval_j();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_g(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(byte* p0, uint p1, void** p2, uint* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0, eval_dw* p1, uint p2, uint p3, uint p4, byte* p5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint eval_i();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(void* p0, int p1, a3* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(eval_dw* p0, int p1, int p2, byte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_b(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_f(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_a(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_c(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0, uint p1, uint p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_c(TextString* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial TextString* AssignText(TextString* target, TextString* other);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial TextString* AssignText(TextString* target, byte* value);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_b(TextString* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* fd(TextString* p0, TextString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial uint TextLength(TextString* text);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* fg(TextString* p0);

	/// <summary>
	/// FindNoCase and CharsEqualNoCase compare bytes only through this call, so the values it
	/// returns decide what counts as a case-insensitive match in both.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static partial int FoldCase(int value);

	/// <summary>
	/// Every iterator, index and range check in this class calls this when the check fails.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static partial void InvalidParameter();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int b(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, TextString* p1, byte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, byte* p1, TextString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* em(TextString* p0, TextString* p1, TextString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(byte* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextIterator* eval_b(TextString* p0, TextIterator* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextIterator* eval_a(TextString* p0, TextIterator* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* eval_b(TextString* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe partial bool TextEmpty(TextString* text);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void CopyText(TextString* target, TextString* other);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_b(SystemTime* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(SystemTime* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_b(uint p0, uint p1, SystemTime* p2, byte* p3, byte* p4, int p5);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial byte* FindSubstring(byte* text, byte* pattern);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(uint p0, uint p1, SystemTime* p2, byte* p3, byte* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* b(uint p0);

	/// <summary>
	/// KeyLess forwards to this, so it sets the order of keys in the map tree and the path
	/// FindLowerBoundNode takes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe partial bool TextLess(TextString* text, TextString* other);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, TextString* p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_cc* eval_a(eval_cc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool ga(TextString* p0, byte* p1);

	/// <summary>
	/// CopyChars, CopyCharsBackward and the uninitialized byte copy and move helpers send their
	/// bytes through this, each passing the same byte count as both destinationSize and count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial int CopyMemoryChecked(void* destination, uint destinationSize, void* source, uint count);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint fh(TextString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_b(TextString* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, TextString* p1, uint p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial long GetTime(long* time);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_e(void* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void DeleteCriticalSection(CriticalSection* section);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(byte* p0, uint p1, byte* p2, byte* p3, uint p4);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void EnterCriticalSection(CriticalSection* section);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(ak* p0, byte* p1, uint p2, byte* p3, uint p4, uint p5, eval_dw* p6, ak** p7, uint* p8);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* eval_d(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void LeaveCriticalSection(CriticalSection* section);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void InitializeCriticalSection(CriticalSection* section);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(ak* p0, byte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(void* p0, void* p1, uint p2, uint* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void d(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0, byte* p1, byte* p2, uint p3, uint p4, uint p5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, uint p1, uint p2, TextString* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, uint p1, uint p2, byte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_bv* eval_a(eval_bv* p0, CharAllocator* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, uint p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(TextString* p0, [MarshalAs(UnmanagedType.U1)] bool p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(TextString* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(uint* p0, byte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_b(TextString* p0, uint* p1, byte** p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(TextString* p0, uint* p1, byte** p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool gb(TextString* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool fl(SizePair* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial int StoreSizes(SizePair* target, int first, int second);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_dr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_et* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* ex(TextString* p0, TextString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, uint p1, uint p2, byte* p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_a(TextString* p0, TextString* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_er* eval_a(eval_er* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_gb* eval_a(eval_gb* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_et* eval_a(eval_et* p0, TextString* p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_dr* eval_a(eval_dr* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(eval_dr* p0, TextString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_d9* fw(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TextString* eval_a(TextString* p0, uint p1, uint p2, uint p3, byte p4);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial ConstTextIterator* TextBegin(TextString* text, ConstTextIterator* iterator);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial ConstTextIterator* TextEnd(TextString* text, ConstTextIterator* iterator);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_a(TextString* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int gd(TextString* p0, uint p1, uint p2, byte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_c(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* gc(byte* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(eval_c* p0, int p1, void* p2, uint p3, byte* p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(b0* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(eval_ao* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_g();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ej(byte* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int eval_b(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(b0** p0, byte* p1, byte* p2);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial uint FormatMessage(uint flags, void* source, uint messageId, uint languageId, byte* buffer, uint size, byte** arguments);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* ek(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial int GetLocalTimeParts(TimeParts* target, long* time);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_f();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_a(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_e();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void a(uint p0);

	[SuppressUnmanagedCodeSecurity]
	public static partial void ThrowLoadException(string message, Exception inner);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_a(string p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_d();

	[SuppressUnmanagedCodeSecurity]
	public static partial void ThrowNestedLoadException(Exception failure, Exception cleanupFailure);

	/// <summary>
	/// RegisterUnload passes OnDomainUnload to this.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static partial void RegisterUnloadHandler(EventHandler handler);

	/// <summary>
	/// UninitializeNative calls this only while nativeInitializedAtStart is set, and clears
	/// nativeStartupState right after it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TerminateNative();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(eval_al* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_b();

	/// <summary>
	/// InitializeExitList and InitializeQuickExitList store the value this returns as the start of
	/// their list, not the raw allocation address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void* EncodePointer(void* pointer);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a();

	/// <summary>
	/// Allocates nothing: the size is ignored and the caller's storage comes straight back, so
	/// CopyNodeSlot writes the link value directly into target. The null test in CopyNodeSlot
	/// therefore fails only when target itself is null.
	/// </summary>
	internal static void* PlacementNew(uint size, void* where)
	{
		void* result = where;
		return result;
	}

	/// <summary>
	/// Writes nothing. None of the byte allocator methods in this class read any field of the
	/// allocator, so it needs no setup.
	/// </summary>
	internal static CharAllocator* ConstructCharAllocator(CharAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Copies nothing. This matches AllocatorsEqual, which reports any two byte allocators as
	/// equal.
	/// </summary>
	[SpecialName]
	internal static CharAllocator* AssignCharAllocator(CharAllocator* allocator, CharAllocator* other)
	{
		return allocator;
	}

	/// <summary>
	/// The count is ignored, and the whole block goes back through FreeMemory.
	/// </summary>
	internal static void DeallocateChars(CharAllocator* allocator, byte* pointer, uint count)
	{
		FreeMemory(pointer);
	}

	/// <summary>
	/// The typed null only selects the byte overload of Allocate, and the count passes through
	/// unchanged. BuyChars compares the requested size with MaxCharCount before it gets here.
	/// </summary>
	internal static byte* AllocateChars(CharAllocator* allocator, uint count)
	{
		byte* result = Allocate(count, (byte*)null);
		return result;
	}

	/// <summary>
	/// The limit comes from a constant above zero, so the fallback branch that would report 1 never
	/// runs and every call returns uint.MaxValue.
	/// </summary>
	internal static uint CharAllocatorMaxSize(CharAllocator* allocator)
	{
		uint count = uint.MaxValue;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	/// <summary>
	/// The item's text object begins 12 bytes into the item; its address goes to TextData and that
	/// call's result is returned.
	/// </summary>
	internal static byte* GetItemText(Item* item)
	{
		byte* result = TextData((TextString*)((byte*)item + 12));
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SameTextContainer(TextIteratorBase* left, TextIteratorBase* right)
	{
		// Compares the first words of two text iterators. An unbound iterator has 0 there, so two
		// unbound iterators also count as belonging to the same text.
		bool result = *(int*)left == *(int*)right;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasTextContainer(TextIteratorBase* iterator)
	{
		// A nonzero first word means the iterator was bound to a text.
		bool result = *(int*)iterator != 0;
		return result;
	}

	/// <summary>
	/// Finds the first place where pattern occurs in text, comparing bytes after passing each
	/// through FoldCase. Returns a pointer into text, or null. Each failed attempt restarts one byte
	/// later, so the cost grows with text length times pattern length.
	/// </summary>
	internal static byte* FindNoCase(byte* text, byte* pattern)
	{
		byte* start = text;
		while (*start != 0)
		{
			// Skips ahead to the next byte whose FoldCase value equals that of the pattern's first
			// byte.
			while (*start != 0 && FoldCase(*start) != FoldCase(*pattern))
			{
				start = start + 1;
			}
			// The skip loop stopped on the terminator, so no later start position exists and the
			// search ends with null.
			if (0 == *start)
			{
				return null;
			}
			byte* patternPos = pattern;
			byte* textPos = start;
			// Walks text and pattern together while their folded bytes agree. The end of the
			// pattern is tested only after a step, so a one-byte pattern matches as soon as its
			// byte agrees. Example: for text "xAbc" and pattern "ab", if FoldCase maps 'A' and 'a'
			// alike, the skip loop stops at 'A', then 'A' with 'a' and 'b' with 'b' agree, the
			// pattern ends, and the pointer to 'A' is returned.
			while (FoldCase(*textPos) == FoldCase(*patternPos))
			{
				textPos = textPos + 1;
				patternPos = patternPos + 1;
				if (0 == *patternPos)
				{
					return start;
				}
			}
			// Restarts one byte after the previous start rather than after the mismatch, so
			// overlapping candidates are not skipped. Example: in "aaab" the pattern "aab" fails
			// from the first 'a' at the third byte and then matches from the second 'a'.
			start = start + 1;
		}
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TextIteratorsEqual(ConstTextIterator* left, ConstTextIterator* right)
	{
		// A first word of -4 skips the ownership test. For any other value, the left iterator must
		// be bound and share its first word with the right one. Only the positions at offset 4
		// decide equality.
		if (*(int*)left != -4 && (!HasTextContainer((TextIteratorBase*)left) || !SameTextContainer((TextIteratorBase*)left, (TextIteratorBase*)right)))
		{
			InvalidParameter();
		}
		bool result = *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		return result;
	}

	/// <summary>
	/// Forwards unchanged to FindSubstring, which keeps the match case-sensitive, unlike
	/// FindNoCase.
	/// </summary>
	internal static byte* FindText(byte* text, byte* pattern)
	{
		byte* result = FindSubstring(text, pattern);
		return result;
	}

	/// <summary>
	/// A proxy is one word that points back at its container; GetProxyContainer reads that same
	/// word.
	/// </summary>
	internal static ContainerProxy* ConstructProxy(ContainerProxy* proxy, ContainerBase* container)
	{
		*(ContainerBase**)proxy = container;
		return proxy;
	}

	/// <summary>
	/// Reads the container address written by ConstructProxy, with no check on the proxy.
	/// </summary>
	internal static ContainerBase* GetProxyContainer(ContainerProxy* proxy)
	{
		ContainerBase* result = *(ContainerBase**)proxy;
		return result;
	}

	/// <summary>
	/// Writes nothing. A container's proxy word is set elsewhere, not here.
	/// </summary>
	internal static ContainerBase* ConstructContainerBase(ContainerBase* container)
	{
		return container;
	}

	/// <summary>
	/// Swaps the proxy pointers held in each container's first word, then passes the two proxies,
	/// already swapped, to SwapProxyContainers. The order matters because SwapProxyContainers sees the proxies after the
	/// exchange.
	/// </summary>
	internal static void SwapContainers(ContainerBase* container, ContainerBase* other)
	{
		SwapProxies((ContainerProxy**)container, (ContainerProxy**)other);
		SwapProxyContainers(*(ContainerProxy**)container, *(ContainerProxy**)other);
	}

	internal static void DestroyContainerBase(ContainerBase* container)
	{
	}

	/// <summary>
	/// Zero in the first word marks the iterator unbound. HasIteratorContainer then reports false
	/// and the checked operations call InvalidParameter.
	/// </summary>
	internal static IteratorBase* ConstructIteratorBase(IteratorBase* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	/// <summary>
	/// Copies the container's first word rather than the container's address, so iterators built on
	/// the same container hold equal first words and pass SameIteratorContainer.
	/// </summary>
	internal static void AdoptContainer(IteratorBase* iterator, ContainerBase* container)
	{
		*(int*)iterator = *(int*)container;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SameIteratorContainer(IteratorBase* left, IteratorBase* right)
	{
		bool result = *(int*)left == *(int*)right;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasIteratorContainer(IteratorBase* iterator)
	{
		bool result = *(int*)iterator != 0;
		return result;
	}

	internal static void NoOp(void* first, void* second)
	{
	}

	/// <summary>
	/// The map's tree begins at the map's own address, so the same pointer is handed to
	/// DestroyTree.
	/// </summary>
	internal static void DestroyMap(StringMap* map)
	{
		DestroyTree((StringMapTree*)map);
	}

	/// <summary>
	/// Assignment is done entirely by AssignTree on the tree at the map's address, and the map
	/// pointer is returned for chaining.
	/// </summary>
	internal static StringMap* AssignMap(StringMap* map, StringMap* other)
	{
		AssignTree((StringMapTree*)map, (StringMapTree*)other);
		StringMap* result = map;
		return result;
	}

	/// <summary>
	/// Only bytes 65 to 90 ('A' to 'Z') change, by adding 32. Example: 'Q' (81) becomes 'q' (113),
	/// while '[' (91) and any byte of 128 or more come back unchanged.
	/// </summary>
	internal static byte ToLowerAscii(byte value)
	{
		byte result;
		if (value >= 65 && value <= 90)
		{
			result = (byte)(value + 32u);
		}
		else
		{
			result = value;
		}
		return result;
	}

	internal static void DestroyRecord(Record* record)
	{
	}

	/// <summary>
	/// Reads the 16-bit number stored 144 bytes into the record.
	/// </summary>
	internal static ushort GetRecordNumber(Record* record)
	{
		ushort result = *(ushort*)((byte*)record + 144);
		return result;
	}

	/// <summary>
	/// True exactly when TextEmpty reports false for the text at offset 148.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasRecordName(Record* record)
	{
		bool result = !TextEmpty((TextString*)((byte*)record + 148));
		return result;
	}

	/// <summary>
	/// Returns the address of the text at offset 176, not a copy, so changes through it change the
	/// record. GetRecordSecondText does the same for offset 204.
	/// </summary>
	internal static TextString* GetRecordFirstText(Record* record)
	{
		TextString* result = (TextString*)((byte*)record + 176);
		return result;
	}

	internal static TextString* GetRecordSecondText(Record* record)
	{
		TextString* result = (TextString*)((byte*)record + 204);
		return result;
	}

	/// <summary>
	/// Adds to the 32-bit total at offset 304 with wrapping arithmetic. Because the cast from uint
	/// to int keeps the bits, the sum matches unsigned addition. Example: a total of 10 plus an
	/// amount of 4294967295 (cast to -1) gives 9.
	/// </summary>
	internal static void AddRecordTotal(Record* record, uint amount)
	{
		*(int*)((byte*)record + 304) = *(int*)((byte*)record + 304) + (int)amount;
	}

	internal static CharVector* AssignChars(CharVector* self, CharVector* other)
	{
		CharVector* result;
		// Self-assignment is skipped, since the last branch destroys and frees self's storage
		// before copying from other.
		if (self != other)
		{
			// An empty source goes straight to ClearChars, with no copying.
			if (CharCount(other) == 0u)
			{
				ClearChars(self);
			}
			else if (CharCount(other) <= CharCount(self))
			{
				// Copy copies over live elements and returns the new last. Everything from there
				// to the old last is destroyed.
				byte* newLast = Copy(*(byte**)((byte*)other + 12), *(byte**)((byte*)other + 16), *(byte**)((byte*)self + 12));
				DestroyChars(self, newLast, *(byte**)((byte*)self + 16));
				*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 12) + (int)CharCount(other);
			}
			else if (CharCount(other) <= CharCapacity(self))
			{
				// Other is longer than self but fits in self's capacity. The first CharCount(self)
				// bytes are assigned over live elements, and the rest is built in the unused space
				// past last. Example: self holds 3 of capacity 8 and other holds 5, so bytes 0 to
				// 2 are assigned, bytes 3 and 4 are copied into new space, and last ends at first
				// plus 5.
				byte* middle = *(byte**)((byte*)other + 12) + (int)CharCount(self);
				Copy(*(byte**)((byte*)other + 12), middle, *(byte**)((byte*)self + 12));
				*(byte**)((byte*)self + 16) = UninitializedCopyChars(self, middle, *(byte**)((byte*)other + 16), *(byte**)((byte*)self + 16));
			}
			else
			{
				// Other does not fit, so the old block, if any, is destroyed and freed before new
				// storage is bought.
				if (*(int*)((byte*)self + 12) != 0)
				{
					DestroyChars(self, *(byte**)((byte*)self + 12), *(byte**)((byte*)self + 16));
					DeallocateChars((CharAllocator*)((byte*)self + 8), *(byte**)((byte*)self + 12), (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)));
				}
				// BuyChars has already zeroed all three pointers. With a nonzero count it returns
				// true, and the copy then sets last; end is left at exactly CharCount(other) bytes
				// past first.
				if (BuyChars(self, CharCount(other)))
				{
					*(byte**)((byte*)self + 16) = UninitializedCopyChars(self, *(byte**)((byte*)other + 12), *(byte**)((byte*)other + 16), *(byte**)((byte*)self + 12));
				}
			}
		}
		result = self;
		return result;
	}

	internal static CharIterator* CharsBegin(CharVector* self, CharIterator* iterator)
	{
		ConstructCharIterator(iterator, *(byte**)((byte*)self + 12), (ContainerBase*)self);
		CharIterator* result = iterator;
		return result;
	}

	internal static CharIterator* CharsEnd(CharVector* self, CharIterator* iterator)
	{
		ConstructCharIterator(iterator, *(byte**)((byte*)self + 16), (ContainerBase*)self);
		CharIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Subtracts the two pointers as 32-bit ints, which for bytes is the element count. An
	/// unallocated vector has both pointers at 0 and reports 0.
	/// </summary>
	internal static uint CharCount(CharVector* self)
	{
		uint result = (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12));
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharsEmpty(CharVector* self)
	{
		bool result = CharCount(self) == 0u;
		return result;
	}

	/// <summary>
	/// An index equal to the count is rejected, because last points one past the final byte.
	/// Example: with 4 bytes, indexes 0 to 3 pass and 4 calls InvalidParameter.
	/// </summary>
	internal static byte* CharAt(CharVector* self, uint index)
	{
		if (index >= CharCount(self))
		{
			InvalidParameter();
		}
		byte* result = *(byte**)((byte*)self + 12) + (int)index;
		return result;
	}

	internal static byte* ConstCharAt(CharVector* self, uint index)
	{
		if (index >= CharCount(self))
		{
			InvalidParameter();
		}
		byte* result = *(byte**)((byte*)self + 12) + (int)index;
		return result;
	}

	/// <summary>
	/// An empty vector is left unchanged rather than rejected. Otherwise the final byte is
	/// destroyed first and then last moves back one, so the destroyed range is exactly that byte.
	/// </summary>
	internal static void PopChar(CharVector* self)
	{
		if (!CharsEmpty(self))
		{
			DestroyChars(self, *(byte**)((byte*)self + 16) - 1, *(byte**)((byte*)self + 16));
			*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 16) - 1;
		}
	}

	/// <summary>
	/// End is the head node stored at offset 24, not a null pointer, so an end iterator carries a
	/// real node address like any other position.
	/// </summary>
	internal static StringMapTree.ConstIterator* TreeEndConst(StringMapTree* tree, StringMapTree.ConstIterator* iterator)
	{
		ConstructTreeConstIterator(iterator, *(TreeNodeBase.Node**)((byte*)tree + 24), tree);
		StringMapTree.ConstIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Same four cases as AssignChars, using 28-byte strings, with ClearStrings emptying self when other is
	/// empty.
	/// </summary>
	internal static StringVector* AssignStrings(StringVector* self, StringVector* other)
	{
		StringVector* result;
		if (self != other)
		{
			if (StringCount(other) == 0u)
			{
				ClearStrings(self);
			}
			else if (StringCount(other) <= StringCount(self))
			{
				TextString* newLast = Copy(*(TextString**)((byte*)other + 12), *(TextString**)((byte*)other + 16), *(TextString**)((byte*)self + 12));
				DestroyStrings(self, newLast, *(TextString**)((byte*)self + 16));
				*(TextString**)((byte*)self + 16) = (TextString*)((byte*)*(TextString**)((byte*)self + 12) + (int)StringCount(other) * 28);
			}
			else if (StringCount(other) <= StringCapacity(self))
			{
				// Example: self holds 2 strings with capacity 6 and other holds 5. Middle is
				// other's first plus 56 bytes, two strings are assigned over self's live ones, and
				// three are built in place after them.
				TextString* middle = (TextString*)((byte*)*(TextString**)((byte*)other + 12) + (int)(StringCount(self) * 28u));
				Copy(*(TextString**)((byte*)other + 12), middle, *(TextString**)((byte*)self + 12));
				*(TextString**)((byte*)self + 16) = UninitializedCopyStrings(self, middle, *(TextString**)((byte*)other + 16), *(TextString**)((byte*)self + 16));
			}
			else
			{
				if (*(int*)((byte*)self + 12) != 0)
				{
					DestroyStrings(self, *(TextString**)((byte*)self + 12), *(TextString**)((byte*)self + 16));
					// The size handed over is a count of 28-byte strings, which DeallocateStrings
					// does not use; the whole block goes to FreeMemory.
					DeallocateStrings((StringAllocator*)((byte*)self + 8), *(TextString**)((byte*)self + 12), (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 28));
				}
				if (BuyStrings(self, StringCount(other)))
				{
					*(TextString**)((byte*)self + 16) = UninitializedCopyStrings(self, *(TextString**)((byte*)other + 12), *(TextString**)((byte*)other + 16), *(TextString**)((byte*)self + 12));
				}
			}
		}
		result = self;
		return result;
	}

	/// <summary>
	/// Builds an unbound iterator with container and position both zero. Any checked operation on
	/// it goes to InvalidParameter until it is reassigned.
	/// </summary>
	internal static ConstCharIterator* ConstructEmptyConstCharIterator(ConstCharIterator* iterator)
	{
		InitCharIteratorOuter((CharIteratorOuter*)iterator);
		*(int*)((byte*)iterator + 4) = 0;
		return iterator;
	}

	/// <summary>
	/// Unbound iterators and the end position (a pointer not below the last pointer at offset 16)
	/// both go to InvalidParameter, so only positions before end can be read.
	/// </summary>
	internal static byte* DereferenceCharIterator(ConstCharIterator* iterator)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 16)))
		{
			InvalidParameter();
		}
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	/// <summary>
	/// The check runs before the step, so moving from the final byte to end is allowed but moving
	/// from end is rejected. Example: with last at 1005, a position of 1004 moves to 1005, and a
	/// second call then calls InvalidParameter.
	/// </summary>
	internal static ConstCharIterator* IncrementCharIterator(ConstCharIterator* iterator)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 16)))
		{
			InvalidParameter();
		}
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 1;
		ConstCharIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Left minus right in bytes, negative when left comes first. Only the left iterator's binding
	/// is tested directly; the right one must share its first word.
	/// </summary>
	internal static int CharIteratorDistance(ConstCharIterator* left, ConstCharIterator* right)
	{
		if (!HasIteratorContainer((IteratorBase*)left) || !SameIteratorContainer((IteratorBase*)left, (IteratorBase*)right))
		{
			InvalidParameter();
		}
		int result = *(int*)((byte*)left + 4) - *(int*)((byte*)right + 4);
		return result;
	}

	/// <summary>
	/// Uses CharIteratorsEqual, so the same container checks apply before the answer is negated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharIteratorsDiffer(ConstCharIterator* left, ConstCharIterator* right)
	{
		bool result = !CharIteratorsEqual(left, right);
		return result;
	}

	internal static StringMapTree.ConstIterator* ConstructEmptyTreeIterator(StringMapTree.ConstIterator* iterator)
	{
		InitTreeIteratorOuter((TreeIteratorOuter*)iterator);
		*(int*)((byte*)iterator + 4) = 0;
		return iterator;
	}

	/// <summary>
	/// Returns the pair through DereferenceTreeIterator, so the same checks run and the head
	/// position is rejected.
	/// </summary>
	internal static StringPair* TreeIteratorArrow(StringMapTree.ConstIterator* iterator)
	{
		StringPair* result = DereferenceTreeIterator(iterator);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsDiffer(StringMapTree.ConstIterator* left, StringMapTree.ConstIterator* right)
	{
		bool result = !TreeIteratorsEqual(left, right);
		return result;
	}

	internal static void DestroyTable(Table* table)
	{
		DestroyVectorValueBase((VectorValueBase*)table);
	}

	internal static void DestroyMapHolder(MapHolder* holder)
	{
		DestroyTreeBase((TreeBase*)holder);
	}

	internal static void DestroySetHolder(SetHolder* holder)
	{
		DestroySetValueBase((SetValueBase*)holder);
	}

	/// <summary>
	/// Each layer adds no fields of its own; the chain ends in ConstructIteratorBase, which leaves
	/// the iterator unbound.
	/// </summary>
	internal static CharIteratorOuter* InitCharIteratorOuter(CharIteratorOuter* iterator)
	{
		InitCharIteratorInner((CharIteratorInner*)iterator);
		return iterator;
	}

	internal static TreeIteratorOuter* InitTreeIteratorOuter(TreeIteratorOuter* iterator)
	{
		InitTreeIteratorInner((TreeIteratorInner*)iterator);
		return iterator;
	}

	internal static void DestroyTreeBase(TreeBase* tree)
	{
		DestroyTreeNodeBase((TreeNodeBase*)tree);
	}

	internal static CharIteratorInner* InitCharIteratorInner(CharIteratorInner* iterator)
	{
		ConstructIteratorBase((IteratorBase*)iterator);
		return iterator;
	}

	internal static TreeIteratorInner* InitTreeIteratorInner(TreeIteratorInner* iterator)
	{
		ConstructIteratorBase((IteratorBase*)iterator);
		return iterator;
	}

	internal static void DestroyTreeNodeBase(TreeNodeBase* tree)
	{
		DestroyTreeAllocBase((TreeAllocBase*)tree);
	}

	internal static void DestroyTreeAllocBase(TreeAllocBase* tree)
	{
		DestroyTreeValueBase((TreeValueBase*)tree);
	}

	/// <summary>
	/// A null first pointer gives 0 without reading the end pointer; otherwise capacity is end
	/// minus first in bytes.
	/// </summary>
	internal static uint CharCapacity(CharVector* self)
	{
		int capacity;
		if (*(int*)((byte*)self + 12) == 0)
		{
			capacity = 0;
		}
		else
		{
			capacity = *(int*)((byte*)self + 20) - *(int*)((byte*)self + 12);
		}
		uint result = (uint)capacity;
		return result;
	}

	internal static ConstCharIterator* CharsConstBegin(CharVector* self, ConstCharIterator* iterator)
	{
		ConstructConstCharIterator(iterator, *(byte**)((byte*)self + 12), (ContainerBase*)self);
		ConstCharIterator* result = iterator;
		return result;
	}

	internal static ConstCharIterator* CharsConstEnd(CharVector* self, ConstCharIterator* iterator)
	{
		ConstructConstCharIterator(iterator, *(byte**)((byte*)self + 16), (ContainerBase*)self);
		ConstCharIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// All three pointers are zeroed first, so the vector reads as empty whenever nothing is
	/// allocated. A capacity of 0 returns false without allocating. A capacity above MaxCharCount
	/// calls CharsTooLong instead of allocating.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BuyChars(CharVector* self, uint capacity)
	{
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		bool result;
		if (capacity == 0u)
		{
			result = false;
		}
		else
		{
			// For bytes MaxCharCount is uint.MaxValue, so no uint capacity exceeds it and the
			// allocation branch is the one taken.
			if (MaxCharCount(self) < capacity)
			{
				CharsTooLong();
			}
			else
			{
				*(byte**)((byte*)self + 12) = AllocateChars((CharAllocator*)((byte*)self + 8), capacity);
				*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 12);
				*(byte**)((byte*)self + 20) = *(byte**)((byte*)self + 12) + (int)capacity;
			}
			result = true;
		}
		return result;
	}

	internal static void DestroyChars(CharVector* self, byte* first, byte* last)
	{
		DestroyRange(first, last, (CharAllocator*)((byte*)self + 8));
	}

	/// <summary>
	/// Destroys and frees only when storage exists, then zeroes all three pointers. The vector
	/// reads as empty afterward, and a second call does nothing.
	/// </summary>
	internal static void TidyChars(CharVector* self)
	{
		if (*(int*)((byte*)self + 12) != 0)
		{
			DestroyChars(self, *(byte**)((byte*)self + 12), *(byte**)((byte*)self + 16));
			DeallocateChars((CharAllocator*)((byte*)self + 8), *(byte**)((byte*)self + 12), (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)));
		}
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Returns one past the filled range. Example: filling 3 bytes at p returns p + 3.
	/// </summary>
	internal static byte* FillChars(CharVector* self, byte* first, uint count, byte* value)
	{
		UninitializedFill(first, count, value, (CharAllocator*)((byte*)self + 8));
		byte* result = first + (int)count;
		return result;
	}

	/// <summary>
	/// The pair starts 12 bytes into a node and the key is the pair's first member, so a node's key
	/// sits at node plus 12.
	/// </summary>
	internal static TextString* NodeKey(TreeNodeBase.Node* node)
	{
		TextString* result = PairKey(NodeValue(node));
		return result;
	}

	/// <summary>
	/// Begin is the leftmost node, kept in the head's left slot. In an empty tree that slot holds
	/// the head, so begin and end are the same position.
	/// </summary>
	internal static StringMapTree.Iterator* TreeBegin(StringMapTree* tree, StringMapTree.Iterator* iterator)
	{
		ConstructTreeMutableIterator(iterator, *TreeLeftmostSlot(tree), tree);
		StringMapTree.Iterator* result = iterator;
		return result;
	}

	internal static StringMapTree.Iterator* TreeEnd(StringMapTree* tree, StringMapTree.Iterator* iterator)
	{
		ConstructTreeMutableIterator(iterator, *(TreeNodeBase.Node**)((byte*)tree + 24), tree);
		StringMapTree.Iterator* result = iterator;
		return result;
	}

	/// <summary>
	/// The iterator starts at the first node whose key is not less than key, or at the head when
	/// every key is smaller.
	/// </summary>
	internal static StringMapTree.Iterator* TreeLowerBound(StringMapTree* tree, StringMapTree.Iterator* iterator, TextString* key)
	{
		ConstructTreeMutableIterator(iterator, FindLowerBoundNode(tree, key), tree);
		StringMapTree.Iterator* result = iterator;
		return result;
	}

	internal static StringMapTree.ConstIterator* TreeLowerBound(StringMapTree* tree, StringMapTree.ConstIterator* iterator, TextString* key)
	{
		ConstructTreeConstIterator(iterator, FindLowerBoundNode(tree, key), tree);
		StringMapTree.ConstIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Copies the other tree's nodes beneath this tree's head through CopySubtree, then takes the count
	/// from other. Leftmost and rightmost are recomputed from the new root, because other's
	/// pointers refer to other's nodes. An empty copy points both at the head.
	/// </summary>
	internal static void CopyTree(StringMapTree* tree, StringMapTree* other)
	{
		*TreeRootSlot(tree) = CopySubtree(tree, *TreeRootSlot(other), *(TreeNodeBase.Node**)((byte*)tree + 24));
		*(int*)((byte*)tree + 28) = (int)TreeSize(other);
		// The new root's nil byte is 0 only when the copy produced at least one real node.
		if (*NodeIsNil(*TreeRootSlot(tree)) == 0)
		{
			*TreeLeftmostSlot(tree) = MinNode(*TreeRootSlot(tree));
			*TreeRightmostSlot(tree) = MaxNode(*TreeRootSlot(tree));
		}
		else
		{
			*TreeLeftmostSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
			*TreeRightmostSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
		}
	}

	internal static NodeAllocatorBase* ConstructNodeAllocatorBase(NodeAllocatorBase* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// The comparer argument is not used; ordering comes entirely from TextLess on the two key strings.
	/// Lookups and inserts must therefore agree on TextLess.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool KeyLess(KeyComparer* comparer, TextString* left, TextString* right)
	{
		bool result = TextLess(left, right);
		return result;
	}

	internal static StringAllocator* ConstructStringAllocator(StringAllocator* allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal static StringAllocator* AssignStringAllocator(StringAllocator* allocator, StringAllocator* other)
	{
		return allocator;
	}

	/// <summary>
	/// The count is ignored and the whole block goes back through FreeMemory.
	/// </summary>
	internal static void DeallocateStrings(StringAllocator* allocator, TextString* pointer, uint count)
	{
		FreeMemory(pointer);
	}

	/// <summary>
	/// Byte span divided by 28. Example: first at 1000 and end at 1140 gives a capacity of 5.
	/// </summary>
	internal static uint StringCapacity(StringVector* self)
	{
		int capacity;
		if (*(int*)((byte*)self + 12) == 0)
		{
			capacity = 0;
		}
		else
		{
			capacity = (*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 28;
		}
		uint result = (uint)capacity;
		return result;
	}

	internal static StringListIterator* StringsEnd(StringVector* self, StringListIterator* iterator)
	{
		ConstructStringListIterator(iterator, *(TextString**)((byte*)self + 16), (ContainerBase*)self);
		StringListIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Like CharCount but in 28-byte units. Example: a span of 84 bytes holds 3 strings.
	/// </summary>
	internal static uint StringCount(StringVector* self)
	{
		uint result = (uint)((*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12)) / 28);
		return result;
	}

	/// <summary>
	/// Follows BuyChars step by step with 28-byte elements: the pointers are zeroed, a zero
	/// capacity returns false, and a capacity above MaxStringCount calls StringsTooLong. Example: a
	/// capacity of 4 puts end 112 bytes after first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BuyStrings(StringVector* self, uint capacity)
	{
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		bool result;
		if (capacity == 0u)
		{
			result = false;
		}
		else
		{
			if (MaxStringCount(self) < capacity)
			{
				StringsTooLong();
			}
			else
			{
				*(TextString**)((byte*)self + 12) = AllocateStrings((StringAllocator*)((byte*)self + 8), capacity);
				*(TextString**)((byte*)self + 16) = *(TextString**)((byte*)self + 12);
				*(TextString**)((byte*)self + 20) = (TextString*)((byte*)*(TextString**)((byte*)self + 12) + (int)capacity * 28);
			}
			result = true;
		}
		return result;
	}

	internal static void DestroyStrings(StringVector* self, TextString* first, TextString* last)
	{
		DestroyRange(first, last, (StringAllocator*)((byte*)self + 8));
	}

	/// <summary>
	/// Works like TidyChars, releasing 28-byte strings instead of bytes, and leaves all three
	/// pointers zeroed.
	/// </summary>
	internal static void TidyStrings(StringVector* self)
	{
		if (*(int*)((byte*)self + 12) != 0)
		{
			DestroyStrings(self, *(TextString**)((byte*)self + 12), *(TextString**)((byte*)self + 16));
			DeallocateStrings((StringAllocator*)((byte*)self + 8), *(TextString**)((byte*)self + 12), (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 28));
		}
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Returns first plus count times 28 bytes, the slot just after the last filled string.
	/// </summary>
	internal static TextString* FillStrings(StringVector* self, TextString* first, uint count, TextString* value)
	{
		UninitializedFill(first, count, value, (StringAllocator*)((byte*)self + 8));
		TextString* result = (TextString*)((byte*)first + (int)(count * 28u));
		return result;
	}

	/// <summary>
	/// The new position must stay within [first, last], inclusive, checked as unsigned 32-bit
	/// addresses before the iterator moves. Example: with 5 bytes, advancing 5 from first reaches
	/// end and is allowed, while advancing 6 calls InvalidParameter.
	/// </summary>
	internal static ConstCharIterator* AdvanceCharIterator(ConstCharIterator* iterator, int offset)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		// The sum is compared as an unsigned address. A move before first fails the lower bound,
		// and a move that wraps below address 0 turns into a large value that fails the upper
		// bound.
		if ((uint)(*(int*)((byte*)iterator + 4) + offset) > (uint)(*(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + offset) < (uint)(*(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 12)))
		{
			InvalidParameter();
		}
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + offset;
		ConstCharIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Iterators from different containers, or an unbound left one, go to InvalidParameter instead of
	/// comparing unequal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharIteratorsEqual(ConstCharIterator* left, ConstCharIterator* right)
	{
		if (!HasIteratorContainer((IteratorBase*)left) || !SameIteratorContainer((IteratorBase*)left, (IteratorBase*)right))
		{
			InvalidParameter();
		}
		bool result = *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		return result;
	}

	/// <summary>
	/// A mutable char iterator has the same layout as a const one, so construction and its checks
	/// are shared.
	/// </summary>
	internal static CharIterator* ConstructCharIterator(CharIterator* iterator, byte* pointer, ContainerBase* container)
	{
		ConstructConstCharIterator((ConstCharIterator*)iterator, pointer, container);
		return iterator;
	}

	/// <summary>
	/// The node is stored at offset 4, and the owner is recorded through AdoptContainer. A null
	/// tree goes to InvalidParameter, because later checks rely on the recorded owner.
	/// </summary>
	internal static StringMapTree.ConstIterator* ConstructTreeConstIterator(StringMapTree.ConstIterator* iterator, TreeNodeBase.Node* node, StringMapTree* tree)
	{
		InitTreeIteratorOuter((TreeIteratorOuter*)iterator);
		*(TreeNodeBase.Node**)((byte*)iterator + 4) = node;
		if (tree == null)
		{
			InvalidParameter();
		}
		AdoptContainer((IteratorBase*)iterator, (ContainerBase*)tree);
		return iterator;
	}

	/// <summary>
	/// The head is the end position and holds no value, so dereferencing it goes to InvalidParameter. The
	/// test compares against offset 24 of what IteratorContainer returns for the iterator, which is the same
	/// offset as a tree's head pointer.
	/// </summary>
	internal static StringPair* DereferenceTreeIterator(StringMapTree.ConstIterator* iterator)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if (*(int*)((byte*)iterator + 4) == *(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 24))
		{
			InvalidParameter();
		}
		StringPair* result = NodeValue(*(TreeNodeBase.Node**)((byte*)iterator + 4));
		return result;
	}

	/// <summary>
	/// Equal means the same node pointer at offset 4, after both iterators are confirmed to share a
	/// first word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsEqual(StringMapTree.ConstIterator* left, StringMapTree.ConstIterator* right)
	{
		if (!HasIteratorContainer((IteratorBase*)left) || !SameIteratorContainer((IteratorBase*)left, (IteratorBase*)right))
		{
			InvalidParameter();
		}
		bool result = *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		return result;
	}

	/// <summary>
	/// Reads the node pointer with no binding or end check.
	/// </summary>
	internal static TreeNodeBase.Node* TreeIteratorNode(StringMapTree.ConstIterator* iterator)
	{
		TreeNodeBase.Node* result = *(TreeNodeBase.Node**)((byte*)iterator + 4);
		return result;
	}

	internal static StringPair* DereferenceTreeMutableIterator(StringMapTree.Iterator* iterator)
	{
		StringPair* result = DereferenceTreeIterator((StringMapTree.ConstIterator*)iterator);
		return result;
	}

	/// <summary>
	/// The count is ignored and the whole proxy goes back through FreeMemory.
	/// </summary>
	internal static void DeallocateProxy(ProxyAllocator* allocator, ContainerProxy* pointer, uint count)
	{
		FreeMemory(pointer);
	}

	internal static uint MaxCharCount(CharVector* self)
	{
		uint result = CharAllocatorMaxSize((CharAllocator*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// Map nodes keep the color at byte 68 and the nil flag at byte 69, after 12 bytes of links and
	/// the pair. InitTree sets the flag to 1 on the head, and every loop here stops when the flag
	/// is nonzero.
	/// </summary>
	internal static byte* NodeIsNil(TreeNodeBase.Node* node)
	{
		byte* result = (byte*)node + 69;
		return result;
	}

	/// <summary>
	/// Left, parent and right links sit at offsets 0, 4 and 8. On the head, these same slots hold
	/// leftmost, root and rightmost, as TreeLeftmostSlot, TreeRootSlot and TreeRightmostSlot show.
	/// </summary>
	internal static TreeNodeBase.Node** NodeLeft(TreeNodeBase.Node* node)
	{
		TreeNodeBase.Node** result = (TreeNodeBase.Node**)node;
		return result;
	}

	internal static TreeNodeBase.Node** NodeParent(TreeNodeBase.Node* node)
	{
		TreeNodeBase.Node** result = (TreeNodeBase.Node**)((byte*)node + 4);
		return result;
	}

	internal static TreeNodeBase.Node** NodeRight(TreeNodeBase.Node* node)
	{
		TreeNodeBase.Node** result = (TreeNodeBase.Node**)((byte*)node + 8);
		return result;
	}

	/// <summary>
	/// The key and value pair begins 12 bytes into a node, right after the three links.
	/// </summary>
	internal static StringPair* NodeValue(TreeNodeBase.Node* node)
	{
		StringPair* result = (StringPair*)((byte*)node + 12);
		return result;
	}

	internal static uint TreeSize(StringMapTree* tree)
	{
		uint result = (uint)(*(int*)((byte*)tree + 28));
		return result;
	}

	/// <summary>
	/// After every real node is freed, the head's three slots point back at the head and the count
	/// is zeroed, the same shape InitTree builds.
	/// </summary>
	internal static void ClearTree(StringMapTree* tree)
	{
		EraseSubtree(tree, *TreeRootSlot(tree));
		*TreeRootSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
		*TreeLeftmostSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
	}

	/// <summary>
	/// Allocates the head through BuyNode and flags it nil. Root, leftmost and rightmost all refer
	/// to the head, which is how an empty tree looks to the other methods.
	/// </summary>
	internal static void InitTree(StringMapTree* tree)
	{
		*(TreeNodeBase.Node**)((byte*)tree + 24) = BuyNode(tree);
		*(sbyte*)NodeIsNil(*(TreeNodeBase.Node**)((byte*)tree + 24)) = 1;
		*TreeRootSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
		*TreeLeftmostSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(TreeNodeBase.Node**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
	}

	/// <summary>
	/// Walks down from the root, keeping the last node whose key is not less than key: it goes
	/// right past smaller keys and goes left after recording a candidate. Example: root d with
	/// children b and f, key c. d is not less than c, so bound becomes d and the walk goes left to
	/// b. b is less than c, so it goes right to the nil slot and d is returned. A key above every
	/// key leaves bound at the head.
	/// </summary>
	internal static TreeNodeBase.Node* FindLowerBoundNode(StringMapTree* tree, TextString* key)
	{
		TreeNodeBase.Node* node = *TreeRootSlot(tree);
		TreeNodeBase.Node* bound = *(TreeNodeBase.Node**)((byte*)tree + 24);
		while (*NodeIsNil(node) == 0)
		{
			if (KeyLess((KeyComparer*)((byte*)tree + 8), NodeKey(node), key))
			{
				node = *NodeRight(node);
			}
			else
			{
				bound = node;
				node = *NodeLeft(node);
			}
		}
		TreeNodeBase.Node* result = bound;
		return result;
	}

	internal static TreeNodeBase.Node** TreeLeftmostSlot(StringMapTree* tree)
	{
		TreeNodeBase.Node** result = NodeLeft(*(TreeNodeBase.Node**)((byte*)tree + 24));
		return result;
	}

	/// <summary>
	/// Follows right links until the next one leads to the sentinel. Callers here pass a real node,
	/// such as a root or a left child.
	/// </summary>
	internal static TreeNodeBase.Node* MaxNode(TreeNodeBase.Node* node)
	{
		while (*NodeIsNil(*NodeRight(node)) == 0)
		{
			node = *NodeRight(node);
		}
		TreeNodeBase.Node* result = node;
		return result;
	}

	internal static TreeNodeBase.Node* MinNode(TreeNodeBase.Node* node)
	{
		while (*NodeIsNil(*NodeLeft(node)) == 0)
		{
			node = *NodeLeft(node);
		}
		TreeNodeBase.Node* result = node;
		return result;
	}

	internal static TreeNodeBase.Node** TreeRightmostSlot(StringMapTree* tree)
	{
		TreeNodeBase.Node** result = NodeRight(*(TreeNodeBase.Node**)((byte*)tree + 24));
		return result;
	}

	/// <summary>
	/// The root lives in the head's parent slot. IncrementTreeIteratorCore stops climbing at a nil
	/// parent, which is how it reaches the head from above the root.
	/// </summary>
	internal static TreeNodeBase.Node** TreeRootSlot(StringMapTree* tree)
	{
		TreeNodeBase.Node** result = NodeParent(*(TreeNodeBase.Node**)((byte*)tree + 24));
		return result;
	}

	/// <summary>
	/// The key is the pair's first member, so the pair's address is the key's address.
	/// </summary>
	internal static TextString* PairKey(StringPair* pair)
	{
		TextString* result = (TextString*)pair;
		return result;
	}

	[SpecialName]
	internal static NodeAllocatorBase* AssignNodeAllocator(NodeAllocatorBase* allocator, NodeAllocatorBase* other)
	{
		return allocator;
	}

	internal static void DeallocateNode(NodeAllocator* allocator, TreeNodeBase.Node* node, uint count)
	{
		FreeMemory(node);
	}

	/// <summary>
	/// DestroyNodeSlot has an empty body, so this does nothing.
	/// </summary>
	internal static void DestroyNodePointer(NodeSlotAllocator* allocator, TreeNodeBase.Node** slot)
	{
		DestroyNodeSlot(slot);
	}

	internal static TextString* AllocateStrings(StringAllocator* allocator, uint count)
	{
		TextString* result = Allocate(count, (TextString*)null);
		return result;
	}

	internal static StringListIterator* StringsBegin(StringVector* self, StringListIterator* iterator)
	{
		ConstructStringListIterator(iterator, *(TextString**)((byte*)self + 12), (ContainerBase*)self);
		StringListIterator* result = iterator;
		return result;
	}

	internal static uint MaxStringCount(StringVector* self)
	{
		uint result = StringAllocatorMaxSize((StringAllocator*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// The pointer must lie in [first, last] of the container, with last included because end is a
	/// valid position. With no container, or a pointer outside that range, InvalidParameter is called.
	/// </summary>
	internal static ConstCharIterator* ConstructConstCharIterator(ConstCharIterator* iterator, byte* pointer, ContainerBase* container)
	{
		InitCharIteratorOuter((CharIteratorOuter*)iterator);
		if (container == null || *(byte**)((byte*)container + 12) > pointer || !(pointer <= *(byte**)((byte*)container + 16)))
		{
			InvalidParameter();
		}
		// Ownership is recorded only after the range check, and the position is written last.
		AdoptContainer((IteratorBase*)iterator, container);
		*(byte**)((byte*)iterator + 4) = pointer;
		return iterator;
	}

	internal static StringMapTree.ConstIterator* IncrementTreeIterator(StringMapTree.ConstIterator* iterator)
	{
		IncrementTreeIteratorCore(iterator);
		StringMapTree.ConstIterator* result = iterator;
		return result;
	}

	internal static StringMapTree.ConstIterator* DecrementTreeIterator(StringMapTree.ConstIterator* iterator)
	{
		DecrementTreeIteratorCore(iterator);
		StringMapTree.ConstIterator* result = iterator;
		return result;
	}

	internal static StringMapTree.Iterator* ConstructTreeMutableIterator(StringMapTree.Iterator* iterator, TreeNodeBase.Node* node, StringMapTree* tree)
	{
		ConstructTreeConstIterator((StringMapTree.ConstIterator*)iterator, node, tree);
		return iterator;
	}

	internal static StringListIterator* ConstructStringListIterator(StringListIterator* iterator, TextString* pointer, ContainerBase* container)
	{
		ConstructConstStringListIterator((ConstStringListIterator*)iterator, pointer, container);
		return iterator;
	}

	/// <summary>
	/// Byte difference divided by 28, truncating toward zero. Example: positions 56 bytes apart
	/// give 2, and reversed they give -2.
	/// </summary>
	internal static int StringListIteratorDistance(ConstStringListIterator* left, ConstStringListIterator* right)
	{
		if (!HasIteratorContainer((IteratorBase*)left) || !SameIteratorContainer((IteratorBase*)left, (IteratorBase*)right))
		{
			InvalidParameter();
		}
		int result = (*(int*)((byte*)left + 4) - *(int*)((byte*)right + 4)) / 28;
		return result;
	}

	internal static ContainerProxy* AllocateProxy(ProxyAllocator* allocator, uint count)
	{
		ContainerProxy* result = Allocate(count, (ContainerProxy*)null);
		return result;
	}

	internal static byte* NodeColor(TreeNodeBase.Node* node)
	{
		byte* result = (byte*)node + 68;
		return result;
	}

	/// <summary>
	/// Uses the node allocator at offset 20, whose limit is the constant 76695844.
	/// </summary>
	internal static uint MaxTreeSize(StringMapTree* tree)
	{
		uint result = NodeAllocatorMaxSize((NodeAllocatorBase*)((byte*)tree + 20));
		return result;
	}

	/// <summary>
	/// Recurses only into right subtrees and loops down the left spine, so recursion depth follows
	/// right-link depth rather than node count. The left child is saved into current before the
	/// node is destroyed and freed, because the node's links cannot be read once it is released.
	/// </summary>
	internal static void EraseSubtree(StringMapTree* tree, TreeNodeBase.Node* node)
	{
		TreeNodeBase.Node* current = node;
		while (*NodeIsNil(current) == 0)
		{
			EraseSubtree(tree, *NodeRight(current));
			current = *NodeLeft(current);
			DestroyNode((NodeAllocator*)((byte*)tree + 12), node);
			DeallocateNode((NodeAllocator*)((byte*)tree + 12), node, 1u);
			node = current;
		}
	}

	/// <summary>
	/// Lifts node's right child into node's place. The pivot's left subtree becomes node's right,
	/// the pivot takes node's parent and slot (root, left or right), and node becomes the pivot's
	/// left child. In-order order is unchanged, and the nil test keeps the sentinel's parent link
	/// from being rewritten.
	/// </summary>
	internal static void RotateLeft(StringMapTree* tree, TreeNodeBase.Node* node)
	{
		TreeNodeBase.Node* pivot = *NodeRight(node);
		*NodeRight(node) = *NodeLeft(pivot);
		if (*NodeIsNil(*NodeLeft(pivot)) == 0)
		{
			*NodeParent(*NodeLeft(pivot)) = node;
		}
		*NodeParent(pivot) = *NodeParent(node);
		if (node == *TreeRootSlot(tree))
		{
			*TreeRootSlot(tree) = pivot;
		}
		else if (node == *NodeLeft(*NodeParent(node)))
		{
			*NodeLeft(*NodeParent(node)) = pivot;
		}
		else
		{
			*NodeRight(*NodeParent(node)) = pivot;
		}
		*NodeLeft(pivot) = node;
		*NodeParent(node) = pivot;
	}

	/// <summary>
	/// Mirror of RotateLeft: the left child becomes the pivot, and node becomes the pivot's right
	/// child.
	/// </summary>
	internal static void RotateRight(StringMapTree* tree, TreeNodeBase.Node* node)
	{
		TreeNodeBase.Node* pivot = *NodeLeft(node);
		*NodeLeft(node) = *NodeRight(pivot);
		if (*NodeIsNil(*NodeRight(pivot)) == 0)
		{
			*NodeParent(*NodeRight(pivot)) = node;
		}
		*NodeParent(pivot) = *NodeParent(node);
		if (node == *TreeRootSlot(tree))
		{
			*TreeRootSlot(tree) = pivot;
		}
		else if (node == *NodeRight(*NodeParent(node)))
		{
			*NodeRight(*NodeParent(node)) = pivot;
		}
		else
		{
			*NodeLeft(*NodeParent(node)) = pivot;
		}
		*NodeRight(pivot) = node;
		*NodeParent(node) = pivot;
	}

	/// <summary>
	/// Destroys the node's value without freeing its memory; DeallocateNode frees the block
	/// separately, as EraseSubtree does.
	/// </summary>
	internal static void DestroyNode(NodeAllocator* allocator, TreeNodeBase.Node* node)
	{
		DestroyNodeObject(node);
	}

	/// <summary>
	/// The else branch cannot run because the constant is above zero. 153391689 strings of 28 bytes
	/// take 4294967292 bytes, which fits in a uint.
	/// </summary>
	internal static uint StringAllocatorMaxSize(StringAllocator* allocator)
	{
		uint count = 153391689u;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	internal static CharIterator* AdvanceMutableCharIterator(CharIterator* iterator, int offset)
	{
		AdvanceCharIterator((ConstCharIterator*)iterator, offset);
		CharIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Moves to the in-order predecessor. From end (the head) it goes to the rightmost node kept in
	/// the head's right slot. In an empty tree that slot is the head itself, and InvalidParameter is called.
	/// </summary>
	internal static void DecrementTreeIteratorCore(StringMapTree.ConstIterator* iterator)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if (*NodeIsNil(*(TreeNodeBase.Node**)((byte*)iterator + 4)) != 0)
		{
			*(TreeNodeBase.Node**)((byte*)iterator + 4) = *NodeRight(*(TreeNodeBase.Node**)((byte*)iterator + 4));
			if (*NodeIsNil(*(TreeNodeBase.Node**)((byte*)iterator + 4)) != 0)
			{
				InvalidParameter();
			}
		}
		else if (*NodeIsNil(*NodeLeft(*(TreeNodeBase.Node**)((byte*)iterator + 4))) == 0)
		{
			*(TreeNodeBase.Node**)((byte*)iterator + 4) = MaxNode(*NodeLeft(*(TreeNodeBase.Node**)((byte*)iterator + 4)));
		}
		else
		{
			TreeNodeBase.Node* parent;
			// With no left subtree, the loop climbs while the current node is its parent's left
			// child, stopping at the sentinel. The parent reached from a right child is the
			// predecessor.
			while (true)
			{
				parent = *NodeParent(*(TreeNodeBase.Node**)((byte*)iterator + 4));
				if (*NodeIsNil(parent) != 0 || *(TreeNodeBase.Node**)((byte*)iterator + 4) != *NodeLeft(parent))
				{
					break;
				}
				*(TreeNodeBase.Node**)((byte*)iterator + 4) = parent;
			}
			if (*NodeIsNil(*(TreeNodeBase.Node**)((byte*)iterator + 4)) != 0)
			{
				InvalidParameter();
			}
			else
			{
				*(TreeNodeBase.Node**)((byte*)iterator + 4) = parent;
			}
		}
	}

	/// <summary>
	/// Moves to the in-order successor. Incrementing the end position (the head) goes to InvalidParameter.
	/// With a right subtree, the successor is that subtree's leftmost node. Otherwise it climbs
	/// while coming from a right child. Climbing off the root reaches the head, which is end.
	/// </summary>
	internal static void IncrementTreeIteratorCore(StringMapTree.ConstIterator* iterator)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if (*NodeIsNil(*(TreeNodeBase.Node**)((byte*)iterator + 4)) != 0)
		{
			InvalidParameter();
		}
		else if (*NodeIsNil(*NodeRight(*(TreeNodeBase.Node**)((byte*)iterator + 4))) == 0)
		{
			*(TreeNodeBase.Node**)((byte*)iterator + 4) = MinNode(*NodeRight(*(TreeNodeBase.Node**)((byte*)iterator + 4)));
		}
		else
		{
			TreeNodeBase.Node* parent;
			// Example: root 5 with left child 3, and 3 has right child 4. Incrementing from 4
			// climbs to 3 because 4 is a right child, stops because 3 is 5's left child, and lands
			// on 5.
			while (true)
			{
				parent = *NodeParent(*(TreeNodeBase.Node**)((byte*)iterator + 4));
				if (*NodeIsNil(parent) != 0 || *(TreeNodeBase.Node**)((byte*)iterator + 4) != *NodeRight(parent))
				{
					break;
				}
				*(TreeNodeBase.Node**)((byte*)iterator + 4) = parent;
			}
			*(TreeNodeBase.Node**)((byte*)iterator + 4) = parent;
		}
	}

	internal static StringMapTree.Iterator* DecrementTreeMutableIterator(StringMapTree.Iterator* iterator)
	{
		DecrementTreeIterator((StringMapTree.ConstIterator*)iterator);
		StringMapTree.Iterator* result = iterator;
		return result;
	}

	internal static StringListIterator* AdvanceStringListIterator(StringListIterator* iterator, int offset)
	{
		AdvanceConstStringListIterator((ConstStringListIterator*)iterator, offset);
		StringListIterator* result = iterator;
		return result;
	}

	/// <summary>
	/// The same bounds rule as ConstructConstCharIterator, applied to 28-byte strings: the pointer
	/// must lie between first and last inclusive.
	/// </summary>
	internal static ConstStringListIterator* ConstructConstStringListIterator(ConstStringListIterator* iterator, TextString* pointer, ContainerBase* container)
	{
		InitStringListIteratorOuter((StringListIteratorOuter*)iterator);
		if (container == null || *(TextString**)((byte*)container + 12) > pointer || !(pointer <= *(TextString**)((byte*)container + 16)))
		{
			InvalidParameter();
		}
		AdoptContainer((IteratorBase*)iterator, container);
		*(TextString**)((byte*)iterator + 4) = pointer;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringListIteratorsDiffer(ConstStringListIterator* left, ConstStringListIterator* right)
	{
		bool result = !StringListIteratorsEqual(left, right);
		return result;
	}

	internal static StringListIteratorOuter* InitStringListIteratorOuter(StringListIteratorOuter* iterator)
	{
		InitStringListIteratorInner((StringListIteratorInner*)iterator);
		return iterator;
	}

	internal static StringListIteratorInner* InitStringListIteratorInner(StringListIteratorInner* iterator)
	{
		ConstructIteratorBase((IteratorBase*)iterator);
		return iterator;
	}

	internal static uint NodeAllocatorMaxSize(NodeAllocatorBase* allocator)
	{
		uint count = 76695844u;
		uint result;
		if (0u < count)
		{
			result = count;
		}
		else
		{
			result = 1u;
		}
		return result;
	}

	internal static TreeNodeBase.Node* AllocateNode(NodeAllocator* allocator, uint count)
	{
		TreeNodeBase.Node* result = Allocate(count, (TreeNodeBase.Node*)null);
		return result;
	}

	/// <summary>
	/// Copies one link pointer into the slot through CopyNodeSlot; the allocator argument is not
	/// used.
	/// </summary>
	internal static void ConstructNodeSlot(NodeSlotAllocator* allocator, TreeNodeBase.Node** slot, TreeNodeBase.Node** value)
	{
		CopyNodeSlot(slot, value);
	}

	/// <summary>
	/// The offset counts strings and is scaled by 28 before the bounds test. Example: from first in
	/// a 3-string list, an offset of 3 reaches end 84 bytes on and passes, while 4 calls
	/// InvalidParameter.
	/// </summary>
	internal static ConstStringListIterator* AdvanceConstStringListIterator(ConstStringListIterator* iterator, int offset)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if ((uint)(*(int*)((byte*)iterator + 4) + offset * 28) > (uint)(*(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + offset * 28) < (uint)(*(int*)((byte*)IteratorContainer((IteratorBase*)iterator) + 12)))
		{
			InvalidParameter();
		}
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + offset * 28;
		ConstStringListIterator* result = iterator;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringListIteratorsEqual(ConstStringListIterator* left, ConstStringListIterator* right)
	{
		if (!HasIteratorContainer((IteratorBase*)left) || !SameIteratorContainer((IteratorBase*)left, (IteratorBase*)right))
		{
			InvalidParameter();
		}
		bool result = *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		return result;
	}

	/// <summary>
	/// Exchanges the two stored pointers; passing the same slot twice changes nothing.
	/// </summary>
	internal static void SwapProxies(ContainerProxy** left, ContainerProxy** right)
	{
		if (left != right)
		{
			ContainerProxy* saved = *left;
			*left = *right;
			*right = saved;
		}
	}

	/// <summary>
	/// The iterators are passed by value and handed to UninitializedCopy with self's byte allocator
	/// at offset 8.
	/// </summary>
	internal static byte* CopyCharRange(CharVector* self, ConstCharIterator first, ConstCharIterator last, byte* dest)
	{
		byte* result = UninitializedCopy(first, last, dest, (CharAllocator*)((byte*)self + 8));
		return result;
	}

	internal static byte* UninitializedCopyChars(CharVector* self, byte* first, byte* last, byte* dest)
	{
		byte* result = UninitializedCopy(first, last, dest, (CharAllocator*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// Always true, so storage obtained through one byte allocator can be released through another.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AllocatorsEqual(CharAllocator* left, CharAllocator* right)
	{
		bool result = true;
		return result;
	}

	internal static void SwapCharPointers(byte** left, byte** right)
	{
		if (left != right)
		{
			byte* saved = *left;
			*left = *right;
			*right = saved;
		}
	}

	internal static TextString* UninitializedCopyStrings(StringVector* self, TextString* first, TextString* last, TextString* dest)
	{
		TextString* result = UninitializedCopy(first, last, dest, (StringAllocator*)((byte*)self + 8));
		return result;
	}

	internal static byte* UninitializedMoveChars(CharVector* self, byte* first, byte* last, byte* dest)
	{
		byte* result = UninitializedMove(first, last, dest, (CharAllocator*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// Conversions from the byte, string and node allocator kinds all copy nothing and return the
	/// target.
	/// </summary>
	internal static ProxyAllocator* ConstructProxyAllocator(ProxyAllocator* allocator, CharAllocator* other)
	{
		return allocator;
	}

	internal static void SwapChars(byte* left, byte* right)
	{
		if (left != right)
		{
			byte saved = *left;
			*left = *right;
			*right = saved;
		}
	}

	internal static void DestroyNodeSlot(TreeNodeBase.Node** slot)
	{
	}

	internal static TextString* UninitializedMoveStrings(StringVector* self, TextString* first, TextString* last, TextString* dest)
	{
		TextString* result = UninitializedMove(first, last, dest, (StringAllocator*)((byte*)self + 8));
		return result;
	}

	internal static ProxyAllocator* ConstructProxyAllocator(ProxyAllocator* allocator, StringAllocator* other)
	{
		return allocator;
	}

	internal static NodeSlotAllocator* ConstructNodeSlotAllocator(NodeSlotAllocator* allocator, NodeAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// Flags 0 tells DeleteNode to destroy the value without freeing the node.
	/// </summary>
	internal static void DestroyNodeObject(TreeNodeBase.Node* node)
	{
		DeleteNode(node, 0u);
	}

	internal static NodeAllocator* ConstructNodeAllocator(NodeAllocator* allocator, NodeAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// PlacementNew returns target itself, so the value is written into target's storage whenever
	/// target is non-null.
	/// </summary>
	internal static void CopyNodeSlot(TreeNodeBase.Node** target, TreeNodeBase.Node** source)
	{
		TreeNodeBase.Node** slot = (TreeNodeBase.Node**)PlacementNew(4u, target);
		if (slot != null)
		{
			*slot = *source;
		}
	}

	internal static ProxyAllocator* ConstructProxyAllocator(ProxyAllocator* allocator, NodeAllocatorBase* other)
	{
		return allocator;
	}

	/// <summary>
	/// Bit 0 of flags selects freeing. The value is destroyed either way, and the node address is
	/// returned whether or not it was freed.
	/// </summary>
	internal static void* DeleteNode(TreeNodeBase.Node* node, uint flags)
	{
		DestroyNodeValue(node);
		if ((flags & 1u) != 0u)
		{
			FreeMemory(node);
		}
		void* result = node;
		return result;
	}

	/// <summary>
	/// The pair at offset 12 is destroyed through DestroyPair; the links are not touched.
	/// </summary>
	internal static void DestroyNodeValue(TreeNodeBase.Node* node)
	{
		DestroyPair((StringPair*)((byte*)node + 12));
	}

	/// <summary>
	/// The one-argument form builds a default PointerReadTag and calls the two-argument form, which
	/// simply dereferences the pointer.
	/// </summary>
	internal static byte* ReadCharPointer(byte** pointer)
	{
		byte* result;
		PointerReadTag tag = default(PointerReadTag);
		result = ReadCharPointer(pointer, tag);
		return result;
	}

	internal static IteratorCategoryTag* IteratorCategory(IteratorCategoryTag* category, byte** first, byte** last)
	{
		IteratorCategoryTag* result = category;
		return result;
	}

	/// <summary>
	/// Byte pointers get ScalarPointerTag and text pointers get NonscalarPointerTag. These match
	/// the tag parameters of the byte-copy overloads and the per-element string loops below.
	/// </summary>
	internal static ScalarPointerTag PointerCategory(byte** first, byte** last)
	{
		return default(ScalarPointerTag);
	}

	/// <summary>
	/// Copies last minus first bytes through CopyMemoryChecked, passing that count as both the destination
	/// size and the length. Returns one past the last byte written. A count of zero copies nothing
	/// and returns dest.
	/// </summary>
	internal static byte* CopyChars(byte* first, byte* last, byte* dest, IteratorCategoryTag category, ScalarPointerTag pointerCategory, RangeTag tag)
	{
		int count = (int)(last - first);
		byte* end = dest + count;
		if (count > 0)
		{
			CopyMemoryChecked(dest, (uint)count, first, (uint)count);
		}
		byte* result = end;
		return result;
	}

	internal static TextString* ReadStringPointer(TextString** pointer)
	{
		TextString* result;
		PointerReadTag tag = default(PointerReadTag);
		result = ReadStringPointer(pointer, tag);
		return result;
	}

	internal static IteratorCategoryTag* IteratorCategory(IteratorCategoryTag* category, TextString** first, TextString** last)
	{
		IteratorCategoryTag* result = category;
		return result;
	}

	internal static NonscalarPointerTag PointerCategory(TextString** first, TextString** last)
	{
		return default(NonscalarPointerTag);
	}

	/// <summary>
	/// Bytes need no destruction, so the range is left as it is.
	/// </summary>
	internal static void DestroyCharRange(byte* first, byte* last, CharAllocator* allocator, ScalarPointerTag category)
	{
	}

	internal static void FillCharRange(byte* first, uint count, byte* value, CharAllocator* allocator, ScalarPointerTag category, RangeTag tag)
	{
		Fill(first, count, value);
	}

	/// <summary>
	/// Destroys each 28-byte text object in turn without freeing the block. An empty range, with
	/// first equal to last, does nothing.
	/// </summary>
	internal static void DestroyStringRange(TextString* first, TextString* last, StringAllocator* allocator, NonscalarPointerTag category)
	{
		while (first != last)
		{
			DestroyString(allocator, first);
			first = (TextString*)((byte*)first + 28);
		}
	}

	/// <summary>
	/// Writes *value into each byte from first up to last, not including last.
	/// </summary>
	internal static void FillCharsBetween(byte* first, byte* last, byte* value)
	{
		while (first != last)
		{
			*first = *value;
			first = first + 1;
		}
	}

	internal static ScalarValueTag ValueCategory(byte** pointer)
	{
		return default(ScalarValueTag);
	}

	/// <summary>
	/// Uses AssignText on each 28-byte slot, whereas FillStrings goes through UninitializedFill.
	/// </summary>
	internal static void FillStringsBetween(TextString* first, TextString* last, TextString* value)
	{
		while (first != last)
		{
			AssignText(first, value);
			first = (TextString*)((byte*)first + 28);
		}
	}

	internal static NonscalarValueTag ValueCategory(TextString** pointer)
	{
		return default(NonscalarValueTag);
	}

	internal static void ConstructString(StringAllocator* allocator, TextString* target, TextString* value)
	{
		ConstructTextInPlace(target, value);
	}

	internal static void DestroyString(StringAllocator* allocator, TextString* target)
	{
		DestroyStringObject(target);
	}

	/// <summary>
	/// Reads the raw position at offset 4, with none of the ownership or range checks.
	/// </summary>
	internal static byte* UncheckedCharIterator(ConstCharIterator* iterator)
	{
		byte* result;
		UncheckedTag tag = default(UncheckedTag);
		result = UncheckedCharIterator(iterator, tag);
		return result;
	}

	internal static ScalarPointerTag PointerCategory(ConstCharIterator* iterator, byte** pointer)
	{
		return default(ScalarPointerTag);
	}

	/// <summary>
	/// Same byte copy as CopyChars with the length computed as a uint; returns dest plus the count.
	/// </summary>
	internal static byte* UninitializedCopyCharRange(byte* first, byte* last, byte* dest, CharAllocator* allocator, ScalarPointerTag category, RangeTag tag)
	{
		uint count = (uint)(int)(last - first);
		byte* end = dest + (int)count;
		if (count > 0u)
		{
			CopyMemoryChecked(dest, count, first, count);
		}
		byte* result = end;
		return result;
	}

	internal static byte* ReadCharPointer(byte** pointer, PointerReadTag tag)
	{
		byte* result = *pointer;
		return result;
	}

	/// <summary>
	/// Moving bytes is a plain copy through CopyMemoryChecked, and the source bytes are left as
	/// they were.
	/// </summary>
	internal static byte* UninitializedMoveCharRange(byte* first, byte* last, byte* dest, CharAllocator* allocator, ScalarPointerTag category, RangeTag tag)
	{
		uint count = (uint)(int)(last - first);
		byte* end = dest + (int)count;
		if (count > 0u)
		{
			CopyMemoryChecked(dest, count, first, count);
		}
		byte* result = end;
		return result;
	}

	internal static TextString* ReadStringPointer(TextString** pointer, PointerReadTag tag)
	{
		TextString* result = *pointer;
		return result;
	}

	/// <summary>
	/// Forward copy by assignment through AssignText, 28 bytes per step. Returns dest just past the
	/// last assigned element.
	/// </summary>
	internal static TextString* CopyStrings(TextString* first, TextString* last, TextString* dest, StringCategoryTag category, NonscalarPointerTag pointerCategory, RangeTag tag)
	{
		while (first != last)
		{
			AssignText(dest, first);
			dest = (TextString*)((byte*)dest + 28);
			first = (TextString*)((byte*)first + 28);
		}
		TextString* result = dest;
		return result;
	}

	internal static byte* UninitializedCopyCharRange(byte* first, byte* last, byte* dest, CharAllocator* allocator, ScalarValueTag category, RangeTag tag)
	{
		byte* result = UninitializedCopy(first, last, dest, allocator);
		return result;
	}

	/// <summary>
	/// Dest marks where the copied block ends. The bytes are written starting at dest minus count,
	/// and that start is returned. Example: copying 4 bytes to end at p fills p-4 to p-1 and
	/// returns p-4.
	/// </summary>
	internal static byte* CopyCharsBackward(byte* first, byte* last, byte* dest, IteratorCategoryTag category, ScalarPointerTag pointerCategory, RangeTag tag)
	{
		int count = (int)(last - first);
		byte* start = dest - count;
		if (count > 0)
		{
			CopyMemoryChecked(start, (uint)count, first, (uint)count);
		}
		byte* result = start;
		return result;
	}

	/// <summary>
	/// Works from the back, so when dest lies past first in the same block, each source string is
	/// read before it is overwritten. Each step moves both pointers back 28 bytes and assigns
	/// through AssignString.
	/// </summary>
	internal static TextString* CopyStringsBackward(TextString* first, TextString* last, TextString* dest, StringCategoryTag category, NonscalarValueTag valueCategory, RangeTag tag)
	{
		while (first != last)
		{
			last = (TextString*)((byte*)last - 28);
			dest = (TextString*)((byte*)dest - 28);
			AssignString(dest, last);
		}
		TextString* result = dest;
		return result;
	}

	internal static void DestroyStringObject(TextString* target)
	{
		DeleteString(target, 0u);
	}

	/// <summary>
	/// Same flag rule as DeleteNode: DestroyText always runs, and FreeMemory runs only when bit 0 is set.
	/// </summary>
	internal static void* DeleteString(TextString* target, uint flags)
	{
		DestroyText(target);
		if ((flags & 1u) != 0u)
		{
			FreeMemory(target);
		}
		void* result = target;
		return result;
	}

	internal static byte* UncheckedCharIterator(ConstCharIterator* iterator, UncheckedTag tag)
	{
		byte* result = CharIteratorPointer(iterator);
		return result;
	}

	internal static IteratorCategoryTag* IteratorCategory(IteratorCategoryTag* category, byte** pointer)
	{
		IteratorCategoryTag* result = category;
		return result;
	}

	/// <summary>
	/// The path is AssignString, then AssignStringValue, then CopyText.
	/// </summary>
	internal static void AssignString(TextString* target, TextString* value)
	{
		AssignStringValue(target, value);
	}

	internal static byte* CharIteratorPointer(ConstCharIterator* iterator)
	{
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	/// <summary>
	/// A count of 0 writes nothing.
	/// </summary>
	internal static void FillCharCount(byte* first, uint count, byte* value, RangeTag tag)
	{
		while (0u < count)
		{
			*first = *value;
			count = count - 1u;
			first = first + 1;
		}
	}

	internal static void AssignStringValue(TextString* target, TextString* value)
	{
		CopyText(target, value);
	}

	/// <summary>
	/// Looks up key in the map at offset 68 through GetOrAddValue, then assigns value to the result
	/// through AssignText.
	/// </summary>
	internal static void SetEntry(Owner* owner, TextString* key, TextString* value)
	{
		AssignText(GetOrAddValue((StringMap*)((byte*)owner + 68), key), value);
	}

	internal static StringMapTree.ConstIterator* TreeBeginConst(StringMapTree* tree, StringMapTree.ConstIterator* iterator)
	{
		ConstructTreeConstIterator(iterator, *TreeLeftmostSlot(tree), tree);
		StringMapTree.ConstIterator* result = iterator;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeEmpty(StringMapTree* tree)
	{
		bool result = TreeSize(tree) == 0u;
		return result;
	}

	/// <summary>
	/// The guard's own storage is used as the critical section. ConstructLock must run before any
	/// EnterLock, and DestroyLock after the last LeaveLock.
	/// </summary>
	internal static LockGuard* ConstructLock(LockGuard* guard)
	{
		InitializeCriticalSection((CriticalSection*)guard);
		return guard;
	}

	internal static void DestroyLock(LockGuard* guard)
	{
		DeleteCriticalSection((CriticalSection*)guard);
	}

	/// <summary>
	/// The byte argument is not read. LeaveLock ignores its byte argument in the same way.
	/// </summary>
	internal static void EnterLock(LockGuard* guard, byte* unused)
	{
		EnterCriticalSection((CriticalSection*)guard);
	}

	internal static void LeaveLock(LockGuard* guard, byte* unused)
	{
		LeaveCriticalSection((CriticalSection*)guard);
	}

	internal static IteratorCategoryTag* IteratorCategory(IteratorCategoryTag* category, CharIterator* iterator)
	{
		IteratorCategoryTag* result = category;
		return result;
	}

	internal static byte* DereferenceMutableCharIterator(CharIterator* iterator)
	{
		byte* result = DereferenceCharIterator((ConstCharIterator*)iterator);
		return result;
	}

	internal static CharIterator* IncrementMutableCharIterator(CharIterator* iterator)
	{
		IncrementCharIterator((ConstCharIterator*)iterator);
		CharIterator* result = iterator;
		return result;
	}

	internal static int MutableCharIteratorDistance(CharIterator* left, ConstCharIterator* right)
	{
		int result = CharIteratorDistance((ConstCharIterator*)left, right);
		return result;
	}

	/// <summary>
	/// Fills the pair with the fixed values 2048 and 3584 through StoreSizes and returns the same
	/// pointer.
	/// </summary>
	internal static SizePair* InitializeDefaultSizes(SizePair* target)
	{
		StoreSizes(target, 2048, 3584);
		SizePair* result = target;
		return result;
	}

	internal static void DestroySetWrapper(SetWrapper* wrapper)
	{
		DestroyTree((StringSetTree*)wrapper);
	}

	/// <summary>
	/// Converts through the system ANSI code page, where characters it cannot represent are
	/// replaced. The buffer is freed as soon as AssignText returns, so target must not keep that
	/// pointer.
	/// </summary>
	internal static void AssignManagedString(string value, TextString* target)
	{
		// A null value gives a zero pointer, which is passed on to AssignText as it is;
		// FreeHGlobal accepts that zero pointer.
		byte* text = (byte*)Marshal.StringToHGlobalAnsi(value).ToPointer();
		AssignText(target, text);
		IntPtr memory = new IntPtr(text);
		Marshal.FreeHGlobal(memory);
	}

	/// <summary>
	/// Teardown passes through the set tree, tree base and node base layers down to
	/// DestroySetValueBase, each layer forwarding the same address.
	/// </summary>
	internal static void DestroySet(StringSet* set)
	{
		DestroySetTree((SetTree*)set);
	}

	internal static void DestroySetTree(SetTree* tree)
	{
		DestroySetTreeBase((SetTreeBase*)tree);
	}

	internal static void DestroySetTreeBase(SetTreeBase* tree)
	{
		DestroySetNodeBase((SetNodeBase*)tree);
	}

	internal static void DestroySetNodeBase(SetNodeBase* tree)
	{
		DestroySetValueBase((SetValueBase*)tree);
	}

	/// <summary>
	/// Set nodes use the same left, parent and right link offsets of 0, 4 and 8 as map nodes.
	/// </summary>
	internal static SetTreeBase.Node** NodeLeft(SetTreeBase.Node* node)
	{
		SetTreeBase.Node** result = (SetTreeBase.Node**)node;
		return result;
	}

	internal static SetTreeBase.Node** NodeParent(SetTreeBase.Node* node)
	{
		SetTreeBase.Node** result = (SetTreeBase.Node**)((byte*)node + 4);
		return result;
	}

	internal static SetTreeBase.Node** NodeRight(SetTreeBase.Node* node)
	{
		SetTreeBase.Node** result = (SetTreeBase.Node**)((byte*)node + 8);
		return result;
	}

	/// <summary>
	/// Same begin and end rules as the map tree: begin is the head's left slot and end is the head
	/// at offset 24.
	/// </summary>
	internal static StringSetTree.Iterator* TreeBegin(StringSetTree* tree, StringSetTree.Iterator* iterator)
	{
		ConstructTreeMutableIterator(iterator, *TreeLeftmostSlot(tree), tree);
		StringSetTree.Iterator* result = iterator;
		return result;
	}

	internal static StringSetTree.Iterator* TreeEnd(StringSetTree* tree, StringSetTree.Iterator* iterator)
	{
		ConstructTreeMutableIterator(iterator, *(SetTreeBase.Node**)((byte*)tree + 24), tree);
		StringSetTree.Iterator* result = iterator;
		return result;
	}

	/// <summary>
	/// Builds an empty set tree exactly as InitTree does for the map: a nil head that serves as
	/// root, leftmost and rightmost, with a count of 0.
	/// </summary>
	internal static void InitTree(StringSetTree* tree)
	{
		*(SetTreeBase.Node**)((byte*)tree + 24) = BuyNode(tree);
		*(sbyte*)NodeIsNil(*(SetTreeBase.Node**)((byte*)tree + 24)) = 1;
		*TreeRootSlot(tree) = *(SetTreeBase.Node**)((byte*)tree + 24);
		*TreeLeftmostSlot(tree) = *(SetTreeBase.Node**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(SetTreeBase.Node**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
	}

	internal static void DeallocateNode(SetNodeAllocator* allocator, SetTreeBase.Node* node, uint count)
	{
		FreeMemory(node);
	}

	internal static void DestroyNodePointer(SetNodeSlotAllocator* allocator, SetTreeBase.Node** slot)
	{
		DestroyNodeSlot(slot);
	}

	/// <summary>
	/// Set nodes hold one 28-byte text at offset 12, so the color falls at byte 40 and the nil flag
	/// at byte 41.
	/// </summary>
	internal static byte* NodeIsNil(SetTreeBase.Node* node)
	{
		byte* result = (byte*)node + 41;
		return result;
	}

	/// <summary>
	/// Frees every real node, then points the head's slots back at the head and zeroes the count,
	/// as the map version does.
	/// </summary>
	internal static void ClearTree(StringSetTree* tree)
	{
		EraseSubtree(tree, *TreeRootSlot(tree));
		*TreeRootSlot(tree) = *(SetTreeBase.Node**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
		*TreeLeftmostSlot(tree) = *(SetTreeBase.Node**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(SetTreeBase.Node**)((byte*)tree + 24);
	}

	internal static SetTreeBase.Node** TreeLeftmostSlot(StringSetTree* tree)
	{
		SetTreeBase.Node** result = NodeLeft(*(SetTreeBase.Node**)((byte*)tree + 24));
		return result;
	}

	internal static SetTreeBase.Node** TreeRightmostSlot(StringSetTree* tree)
	{
		SetTreeBase.Node** result = NodeRight(*(SetTreeBase.Node**)((byte*)tree + 24));
		return result;
	}

	internal static SetTreeBase.Node** TreeRootSlot(StringSetTree* tree)
	{
		SetTreeBase.Node** result = NodeParent(*(SetTreeBase.Node**)((byte*)tree + 24));
		return result;
	}

	internal static StringSetTree.Iterator* ConstructTreeMutableIterator(StringSetTree.Iterator* iterator, SetTreeBase.Node* node, StringSetTree* tree)
	{
		ConstructTreeConstIterator((StringSetTree.ConstIterator*)iterator, node, tree);
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsEqual(StringSetTree.ConstIterator* left, StringSetTree.ConstIterator* right)
	{
		if (!HasIteratorContainer((IteratorBase*)left) || !SameIteratorContainer((IteratorBase*)left, (IteratorBase*)right))
		{
			InvalidParameter();
		}
		bool result = *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsDiffer(StringSetTree.ConstIterator* left, StringSetTree.ConstIterator* right)
	{
		bool result = !TreeIteratorsEqual(left, right);
		return result;
	}

	internal static byte* NodeColor(SetTreeBase.Node* node)
	{
		byte* result = (byte*)node + 40;
		return result;
	}

	/// <summary>
	/// Same traversal as the map EraseSubtree: recursion on the right and a loop down the left,
	/// saving the left child before each node is freed.
	/// </summary>
	internal static void EraseSubtree(StringSetTree* tree, SetTreeBase.Node* node)
	{
		SetTreeBase.Node* current = node;
		while (*NodeIsNil(current) == 0)
		{
			EraseSubtree(tree, *NodeRight(current));
			current = *NodeLeft(current);
			DestroyNode((SetNodeAllocator*)((byte*)tree + 12), node);
			DeallocateNode((SetNodeAllocator*)((byte*)tree + 12), node, 1u);
			node = current;
		}
	}

	/// <summary>
	/// Same rotation as the map RotateLeft, using the set node's link offsets.
	/// </summary>
	internal static void RotateLeft(StringSetTree* tree, SetTreeBase.Node* node)
	{
		SetTreeBase.Node* pivot = *NodeRight(node);
		*NodeRight(node) = *NodeLeft(pivot);
		if (*NodeIsNil(*NodeLeft(pivot)) == 0)
		{
			*NodeParent(*NodeLeft(pivot)) = node;
		}
		*NodeParent(pivot) = *NodeParent(node);
		if (node == *TreeRootSlot(tree))
		{
			*TreeRootSlot(tree) = pivot;
		}
		else if (node == *NodeLeft(*NodeParent(node)))
		{
			*NodeLeft(*NodeParent(node)) = pivot;
		}
		else
		{
			*NodeRight(*NodeParent(node)) = pivot;
		}
		*NodeLeft(pivot) = node;
		*NodeParent(node) = pivot;
	}

	internal static SetTreeBase.Node* MaxNode(SetTreeBase.Node* node)
	{
		while (*NodeIsNil(*NodeRight(node)) == 0)
		{
			node = *NodeRight(node);
		}
		SetTreeBase.Node* result = node;
		return result;
	}

	internal static SetTreeBase.Node* MinNode(SetTreeBase.Node* node)
	{
		while (*NodeIsNil(*NodeLeft(node)) == 0)
		{
			node = *NodeLeft(node);
		}
		SetTreeBase.Node* result = node;
		return result;
	}

	/// <summary>
	/// Same rotation as the map RotateRight, using the set node's link offsets.
	/// </summary>
	internal static void RotateRight(StringSetTree* tree, SetTreeBase.Node* node)
	{
		SetTreeBase.Node* pivot = *NodeLeft(node);
		*NodeLeft(node) = *NodeRight(pivot);
		if (*NodeIsNil(*NodeRight(pivot)) == 0)
		{
			*NodeParent(*NodeRight(pivot)) = node;
		}
		*NodeParent(pivot) = *NodeParent(node);
		if (node == *TreeRootSlot(tree))
		{
			*TreeRootSlot(tree) = pivot;
		}
		else if (node == *NodeRight(*NodeParent(node)))
		{
			*NodeRight(*NodeParent(node)) = pivot;
		}
		else
		{
			*NodeLeft(*NodeParent(node)) = pivot;
		}
		*NodeRight(pivot) = node;
		*NodeParent(node) = pivot;
	}

	internal static SetTreeBase.Node* AllocateNode(SetNodeAllocator* allocator, uint count)
	{
		SetTreeBase.Node* result = Allocate(count, (SetTreeBase.Node*)null);
		return result;
	}

	internal static void DestroyNode(SetNodeAllocator* allocator, SetTreeBase.Node* node)
	{
		DestroyNodeObject(node);
	}

	internal static void ConstructNodeSlot(SetNodeSlotAllocator* allocator, SetTreeBase.Node** slot, SetTreeBase.Node** value)
	{
		CopyNodeSlot(slot, value);
	}

	/// <summary>
	/// Like the map version: the node goes at offset 4, a null tree calls InvalidParameter, and the
	/// tree's first word is copied in.
	/// </summary>
	internal static StringSetTree.ConstIterator* ConstructTreeConstIterator(StringSetTree.ConstIterator* iterator, SetTreeBase.Node* node, StringSetTree* tree)
	{
		InitSetIteratorOuter((SetIteratorOuter*)iterator);
		*(SetTreeBase.Node**)((byte*)iterator + 4) = node;
		if (tree == null)
		{
			InvalidParameter();
		}
		AdoptContainer((IteratorBase*)iterator, (ContainerBase*)tree);
		return iterator;
	}

	internal static StringSetTree.ConstIterator* IncrementTreeIterator(StringSetTree.ConstIterator* iterator)
	{
		IncrementTreeIteratorCore(iterator);
		StringSetTree.ConstIterator* result = iterator;
		return result;
	}

	internal static SetTreeBase.Node* TreeIteratorNode(StringSetTree.ConstIterator* iterator)
	{
		SetTreeBase.Node* result = *(SetTreeBase.Node**)((byte*)iterator + 4);
		return result;
	}

	internal static SetIteratorOuter* InitSetIteratorOuter(SetIteratorOuter* iterator)
	{
		InitSetIteratorInner((SetIteratorInner*)iterator);
		return iterator;
	}

	internal static SetIteratorInner* InitSetIteratorInner(SetIteratorInner* iterator)
	{
		ConstructIteratorBase((IteratorBase*)iterator);
		return iterator;
	}

	/// <summary>
	/// Same successor walk as the map version. From the largest node it climbs past the root to the
	/// nil head, which is end.
	/// </summary>
	internal static void IncrementTreeIteratorCore(StringSetTree.ConstIterator* iterator)
	{
		if (!HasIteratorContainer((IteratorBase*)iterator))
		{
			InvalidParameter();
		}
		if (*NodeIsNil(*(SetTreeBase.Node**)((byte*)iterator + 4)) != 0)
		{
			InvalidParameter();
		}
		else if (*NodeIsNil(*NodeRight(*(SetTreeBase.Node**)((byte*)iterator + 4))) == 0)
		{
			*(SetTreeBase.Node**)((byte*)iterator + 4) = MinNode(*NodeRight(*(SetTreeBase.Node**)((byte*)iterator + 4)));
		}
		else
		{
			SetTreeBase.Node* parent;
			while (true)
			{
				parent = *NodeParent(*(SetTreeBase.Node**)((byte*)iterator + 4));
				if (*NodeIsNil(parent) != 0 || *(SetTreeBase.Node**)((byte*)iterator + 4) != *NodeRight(parent))
				{
					break;
				}
				*(SetTreeBase.Node**)((byte*)iterator + 4) = parent;
			}
			*(SetTreeBase.Node**)((byte*)iterator + 4) = parent;
		}
	}

	internal static void DestroyNodeSlot(SetTreeBase.Node** slot)
	{
	}

	internal static SetNodeSlotAllocator* ConstructNodeSlotAllocator(SetNodeSlotAllocator* allocator, StringAllocator* other)
	{
		return allocator;
	}

	internal static SetNodeAllocator* ConstructNodeAllocator(SetNodeAllocator* allocator, StringAllocator* other)
	{
		return allocator;
	}

	internal static void DestroyNodeObject(SetTreeBase.Node* node)
	{
		DeleteNode(node, 0u);
	}

	internal static void CopyNodeSlot(SetTreeBase.Node** target, SetTreeBase.Node** source)
	{
		SetTreeBase.Node** slot = (SetTreeBase.Node**)PlacementNew(4u, target);
		if (slot != null)
		{
			*slot = *source;
		}
	}

	/// <summary>
	/// Bit 0 of flags selects freeing, as in the map DeleteNode.
	/// </summary>
	internal static void* DeleteNode(SetTreeBase.Node* node, uint flags)
	{
		DestroyNodeValue(node);
		if ((flags & 1u) != 0u)
		{
			FreeMemory(node);
		}
		void* result = node;
		return result;
	}

	/// <summary>
	/// The node's value is a single text at offset 12, destroyed through DestroyText.
	/// </summary>
	internal static void DestroyNodeValue(SetTreeBase.Node* node)
	{
		DestroyText((TextString*)((byte*)node + 12));
	}

	/// <summary>
	/// LocalTime and CurrentTime below are also plain wrappers that return their call's result
	/// unchanged.
	/// </summary>
	internal static uint FormatSystemMessage(uint flags, void* source, uint messageId, uint languageId, byte* buffer, uint size, byte** arguments)
	{
		uint result = FormatMessage(flags, source, messageId, languageId, buffer, size, arguments);
		return result;
	}

	internal static int LocalTime(TimeParts* target, long* time)
	{
		int result = GetLocalTimeParts(target, time);
		return result;
	}

	internal static long CurrentTime(long* time)
	{
		long result = GetTime(time);
		return result;
	}

	internal static void StoreInitialValue()
	{
		storedValue = initialValue;
	}

	/// <summary>
	/// True when both bytes give the same FoldCase value, the same per-byte test that FindNoCase
	/// applies.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharsEqualNoCase(byte left, byte right)
	{
		bool result = FoldCase(left) == FoldCase(right);
		return result;
	}

	/// <summary>
	/// Matches text against a pattern in which byte 37 ('%') stands for any run of bytes, including
	/// none, and every other byte must match exactly, case included. Returns 1 for a match and 0
	/// otherwise. Example: "a%c" matches "abbc" and "ac" but not "abd".
	/// </summary>
	internal static int WildcardMatch(byte* pattern, byte* text)
	{
		byte* retryText = null;
		byte* retryPattern = null;
		// Before the first '%', pattern and text must agree byte for byte, and any difference
		// returns 0 at once. A text longer than a pattern with no '%' fails here when the
		// pattern's terminator meets a text byte.
		while (*text != 0 && *pattern != 37)
		{
			if (*pattern != *text)
			{
				return 0;
			}
			pattern = pattern + 1;
			text = text + 1;
		}
		while (*text != 0)
		{
			if (*pattern == 37)
			{
				pattern = pattern + 1;
				if (*pattern == 0)
				{
					return 1;
				}
				// Saves where to resume. After a later mismatch, the pattern restarts just past
				// this '%' and the text restarts one byte further along each time, so the '%'
				// absorbs one more byte per retry.
				retryPattern = pattern;
				retryText = text + 1;
			}
			else if (*pattern == *text)
			{
				pattern = pattern + 1;
				text = text + 1;
			}
			else
			{
				// Reached only after some '%' has set both retry pointers: the second loop runs
				// only when the first stopped on a '%', and its first pass takes the '%' branch.
				pattern = retryPattern;
				text = retryText;
				retryText = retryText + 1;
			}
		}
		// The text is used up. Trailing '%' bytes match the empty remainder, and anything else
		// left means no match. Example: "ab%%" against "ab" returns 1, while "abc" against "ab"
		// returns 0.
		while (*pattern == 37)
		{
			pattern = pattern + 1;
		}
		int result;
		if (*pattern == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Each of these helpers reads DateTime.Now in local time on its own, so values from separate
	/// calls can come from different instants.
	/// </summary>
	internal static int CurrentYear()
	{
		DateTime now = DateTime.Now;
		return now.Year;
	}

	internal static int CurrentMonth()
	{
		DateTime now = DateTime.Now;
		return now.Month;
	}

	internal static int CurrentDay()
	{
		DateTime now = DateTime.Now;
		return now.Day;
	}

	internal static int CurrentHour()
	{
		DateTime now = DateTime.Now;
		return now.Hour;
	}

	internal static int CurrentMinute()
	{
		DateTime now = DateTime.Now;
		return now.Minute;
	}

	internal static int CurrentSecond()
	{
		DateTime now = DateTime.Now;
		return now.Second;
	}

	/// <summary>
	/// Uses the same -4 exemption and ownership test as TextIteratorsEqual; the result is left
	/// minus right in bytes.
	/// </summary>
	internal static int TextIteratorDistance(ConstTextIterator* left, ConstTextIterator* right)
	{
		if (*(int*)left != -4 && (!HasTextContainer((TextIteratorBase*)left) || !SameTextContainer((TextIteratorBase*)left, (TextIteratorBase*)right)))
		{
			InvalidParameter();
		}
		int result = *(int*)((byte*)left + 4) - *(int*)((byte*)right + 4);
		return result;
	}

	internal static byte* UncheckedTextIterator(TextIterator* iterator)
	{
		byte* result;
		UncheckedTag tag = default(UncheckedTag);
		result = UncheckedTextIterator(iterator, tag);
		return result;
	}

	internal static IteratorCategoryTag* IteratorCategory(IteratorCategoryTag* category, TextIterator* first, TextIterator* last)
	{
		IteratorCategoryTag* result = category;
		return result;
	}

	internal static byte* UncheckedTextIterator(ConstTextIterator* iterator)
	{
		byte* result;
		UncheckedTag tag = default(UncheckedTag);
		result = UncheckedTextIterator(iterator, tag);
		return result;
	}

	/// <summary>
	/// Always returns null; the iterator argument is not read.
	/// </summary>
	internal static int* NoTextIteratorTag(ConstTextIterator iterator)
	{
		int* result = null;
		return result;
	}

	/// <summary>
	/// Overwrites the position at offset 4 directly, with no ownership or range check.
	/// </summary>
	internal static void SetTextIteratorPointer(ConstTextIterator* iterator, byte** pointer)
	{
		SetTextIteratorPointer(iterator, *pointer);
	}

	internal static void SetTextIteratorPointer(ConstTextIterator* iterator, byte* pointer)
	{
		*(byte**)((byte*)iterator + 4) = pointer;
	}

	internal static TextIterator* AdvanceMutableTextIterator(TextIterator* iterator, int offset)
	{
		AdvanceTextIterator((ConstTextIterator*)iterator, offset);
		TextIterator* result = iterator;
		return result;
	}

	internal static byte* UncheckedTextIterator(TextIterator* iterator, UncheckedTag tag)
	{
		byte* result = TextIteratorPointer(iterator);
		return result;
	}

	internal static byte* UncheckedTextIterator(ConstTextIterator* iterator, UncheckedTag tag)
	{
		byte* result = TextIteratorPointer(iterator);
		return result;
	}

	internal static byte* TextIteratorPointer(ConstTextIterator* iterator)
	{
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	internal static byte* TextIteratorPointer(TextIterator* iterator)
	{
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	internal static IteratorCategoryTag* DistanceCategory(IteratorCategoryTag* category, byte** pointer)
	{
		IteratorCategoryTag* result = category;
		return result;
	}

	/// <summary>
	/// Adds last minus first to the running total. Example: a total of 3 and a 5-byte range give 8.
	/// </summary>
	internal static void AddDistance(byte* first, byte* last, int* distance, IteratorCategoryTag category)
	{
		*distance = (int)(*distance + (last - first));
	}

	/// <summary>
	/// True when nativeEntryState is uint.MaxValue, or when nativeEntryOwner is anything but uint.MaxValue. Otherwise
	/// it is true unless nativeEntryState is 0 or 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupPending()
	{
		if (nativeEntryState == uint.MaxValue)
		{
			return true;
		}
		if (nativeEntryOwner != uint.MaxValue)
		{
			return true;
		}
		bool result = nativeEntryState != 1u && nativeEntryState != 0u;
		return result;
	}

	/// <summary>
	/// The cookie is not read. The only work is GC.KeepAlive on a constant, and the result is
	/// always 0.
	/// </summary>
	internal static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when HasProcessInitialization() holds and processInitialized is false, or when HasNativeInitializers() holds, nativeInitialized is false
	/// and nativeStartupState is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunNativeInitialization()
	{
		bool result = (HasProcessInitialization() && !processInitialized) || (HasNativeInitializers() && !nativeInitialized && nativeStartupState == 0);
		return result;
	}

	/// <summary>
	/// With the flag at 0, OnDomainUnload skips its teardown.
	/// </summary>
	internal static void ResetModuleInitialized()
	{
		isModuleInitialized = 0;
	}

	/// <summary>
	/// Lets the next OnDomainUnload pass its Interlocked.Exchange test again.
	/// </summary>
	internal static void ResetExitStarted()
	{
		exitStarted = 0;
	}

	internal static void ResetInitialized()
	{
		isInitialized = false;
	}

	/// <summary>
	/// Returns one Initialization.State field to its default. The process, module and native
	/// variants below do the same for their own fields.
	/// </summary>
	internal static void ResetDomainState()
	{
		domainInitState = default(Initialization.State);
	}

	internal static void ResetProcessState()
	{
		processInitState = default(Initialization.State);
	}

	internal static void ResetModuleState()
	{
		moduleInitState = default(Initialization.State);
	}

	internal static void ResetNativeState()
	{
		nativeInitState = default(Initialization.State);
	}

	/// <summary>
	/// The message is set before InitializePerProcess runs, so if an exception from it reaches
	/// Initialize, GetMessage returns this text.
	/// </summary>
	internal static void InitializeDefaultDomain(LanguageSupport* support)
	{
		SetMessage((MessageHolder*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializePerProcess();
	}

	/// <summary>
	/// Sets the stage message first, then hands OnDomainUnload to RegisterUnloadHandler.
	/// </summary>
	[DebuggerStepThrough]
	internal static void RegisterUnload(LanguageSupport* support)
	{
		SetMessage((MessageHolder*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnDomainUnload));
	}

	/// <summary>
	/// Runs only the quick exit list; the ordinary exit list is run by UninitializeNative.
	/// </summary>
	internal static void Cleanup()
	{
		RunQuickExitList();
	}

	/// <summary>
	/// Clears the flags that ShouldRunNativeInitialization tests, so a later check asks for
	/// initialization again. nativeStartupState is reset only after TerminateNative has run, and only when nativeInitializedAtStart was
	/// set.
	/// </summary>
	internal static int UninitializeNative(void* cookie)
	{
		RunExitList();
		processInitialized = false;
		if (nativeInitializedAtStart)
		{
			TerminateNative();
			nativeStartupState = default(NativeStartupState);
			nativeInitializedAtStart = false;
		}
		nativeInitialized = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object sender, EventArgs e)
	{
		// Both tests are needed. The module must be marked initialized, and Interlocked.Exchange
		// lets only the first caller through, so two unload notifications cannot both decrement
		// userCount.
		if (isModuleInitialized != 0 && Interlocked.Exchange(ref exitStarted, 1) == 0)
		{
			// The decrement result is taken before RunQuickExitList runs, so the UninitializeForLastUser decision belongs to
			// this call. Only the caller that brings the count to zero runs UninitializeForLastUser.
			bool lastUser = Interlocked.Decrement(ref userCount) == 0;
			RunQuickExitList();
			if (lastUser)
			{
				UninitializeForLastUser();
			}
		}
	}

	/// <summary>
	/// Gives back the count raised by Initialize and runs Cleanup, and the caller that brings
	/// userCount to zero also runs UninitializeForLastUser. If this cleanup throws,
	/// ThrowNestedLoadException reports the original failure together with the cleanup failure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void CleanupAfterFailure(LanguageSupport* support, Exception exception)
	{
		try
		{
			bool lastUser = Interlocked.Decrement(ref userCount) == 0;
			Cleanup();
			if (lastUser)
			{
				UninitializeForLastUser();
			}
		}
		catch (Exception inner)
		{
			ThrowNestedLoadException(exception, inner);
		}
		catch
		{
			// Catches thrown objects that are not an Exception, so the original failure is passed
			// on with null as the cleanup failure.
			ThrowNestedLoadException(exception, null);
		}
	}

	/// <summary>
	/// Loads the module. The message is set before each stage so that a failure reports the last
	/// stage reached. The user count in userCount is raised only inside a finally block.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void Initialize(LanguageSupport* support)
	{
		bool countIncremented = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetMessage((MessageHolder*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally block of an empty try, so a thread abort cannot
			// separate it from setting countIncremented. The handlers then know whether there is a
			// count to give back.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref userCount);
				countIncremented = true;
			}
			InitializeStages(support);
		}
		catch (Exception exception)
		{
			// Cleanup runs only when the count was raised. After it, ThrowLoadException reports
			// the stage message that was set last.
			if (countIncremented)
			{
				CleanupAfterFailure(support, exception);
			}
			ThrowLoadException(GetMessage((MessageHolder*)support), exception);
		}
		catch
		{
			// Same handling for thrown objects that are not an Exception, with null as the inner
			// exception.
			if (countIncremented)
			{
				CleanupAfterFailure(support, null);
			}
			ThrowLoadException(GetMessage((MessageHolder*)support), null);
		}
	}

	/// <summary>
	/// Allocates the message handle in the holder's first word. DestroyLanguageSupport must run
	/// later to free that handle.
	/// </summary>
	internal static LanguageSupport* ConstructLanguageSupport(LanguageSupport* support)
	{
		ConstructMessageHandle((MessageHolder*)support);
		return support;
	}

	internal static void DestroyLanguageSupport(LanguageSupport* support)
	{
		FreeMessageHandle((MessageHolder*)support);
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its raw value in the holder's first
	/// word; SetMessage later points it at a string.
	/// </summary>
	[DebuggerStepThrough]
	internal static MessageHolder* ConstructMessageHandle(MessageHolder* holder)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(void**)holder = handle.ToPointer();
		return holder;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored word, frees it, and then nulls the word.
	/// </summary>
	[DebuggerStepThrough]
	internal static void FreeMessageHandle(MessageHolder* holder)
	{
		IntPtr pointer = new IntPtr(*(void**)holder);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(void**)holder = null;
	}

	/// <summary>
	/// Replaces the target of the existing handle, so no new handle is allocated for each stage.
	/// </summary>
	[DebuggerStepThrough]
	internal static MessageHolder* SetMessage(MessageHolder* holder, string message)
	{
		IntPtr pointer = new IntPtr(*(void**)holder);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = message;
		return holder;
	}

	/// <summary>
	/// Returns the last string set, or null if SetMessage has not run since ConstructMessageHandle.
	/// </summary>
	internal static string GetMessage(MessageHolder* holder)
	{
		IntPtr pointer = new IntPtr(*(void**)holder);
		GCHandle handle = (GCHandle)pointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns the handle boxed as a ValueType, or null when lockHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	internal static ValueType GetModuleLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr pointer = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(pointer);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasModuleLock()
	{
		bool result = GetModuleLockObject() != null;
		return result;
	}

	/// <summary>
	/// A new lock object restarts lockCount at 0 before the increment, so the count is 1 after the
	/// first call.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnsureModuleLock()
	{
		if (!HasModuleLock())
		{
			object lockObject = new object();
			lockHandle = null;
			SetModuleLockObject(lockObject);
			lockCount = 0;
		}
		lockCount++;
	}

	/// <summary>
	/// Monitor.Enter blocks until the lock is free. The result says whether a lock object existed
	/// to enter, so only a true result should be paired with TryExitModuleLock.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterModuleLock()
	{
		bool entered = false;
		if (HasModuleLock())
		{
			Monitor.Enter(GetModuleLockObject());
			entered = true;
		}
		return entered;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitModuleLock()
	{
		bool exited = false;
		if (HasModuleLock())
		{
			Monitor.Exit(GetModuleLockObject());
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Takes a reference, then reports whether a lock object exists afterward.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AddModuleLockReference()
	{
		EnsureModuleLock();
		return HasModuleLock();
	}

	/// <summary>
	/// FreeModuleLockObject runs only when the count returns to exactly zero.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseModuleLockReference()
	{
		lockCount--;
		if (lockCount == 0)
		{
			FreeModuleLockObject();
		}
	}

	/// <summary>
	/// Takes a lock reference and, when a lock object exists, allocates 128 bytes for 32 slots of 4
	/// bytes. The block is stored through EncodePointer, and the cursor starts at the stored value.
	/// Returns 1 after allocating and 0 when no lock object exists.
	/// </summary>
	[DebuggerStepThrough]
	internal static int InitializeQuickExitList()
	{
		bool expected = true;
		int result = 0;
		if (AddModuleLockReference() == expected)
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			quickExitList = (delegate*<void>*)EncodePointer(memory.ToPointer());
			quickExitListCursor = quickExitList;
			quickExitListCapacity = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Works like InitializeQuickExitList for exitList, except that it returns 1 even when no lock
	/// object exists and nothing was allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal static int InitializeExitList()
	{
		bool expected = true;
		if (AddModuleLockReference() == expected)
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			exitList = (delegate*<void>*)EncodePointer(memory.ToPointer());
			exitListCursor = exitList;
			exitListCapacity = 32u;
		}
		return 1;
	}

	/// <summary>
	/// The module that defines ThisModule, used by ResolveFunctionPointer to resolve tokens.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetCurrentModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value is taken as a metadata token of this module. It is cast to int, resolved
	/// through ModuleHandle.ResolveMethodHandle, and the method's entry address from
	/// GetFunctionPointer is returned.
	/// </summary>
	[DebuggerStepThrough]
	internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> token)
	{
		ModuleHandle moduleHandle = GetCurrentModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)token);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
