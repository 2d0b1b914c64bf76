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
	/// FixedAddressValueType keeps each of these statics at a single address for its whole
	/// lifetime, so native code can hold pointers to them.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitStarted;

	[FixedAddressValueType]
	internal static eval_as.eval_a nativeInitState;

	[FixedAddressValueType]
	internal static bool isInitialized;

	[FixedAddressValueType]
	internal static eval_as.eval_a processInitState;

	[FixedAddressValueType]
	internal static int isModuleInitialized;

	[FixedAddressValueType]
	internal static eval_as.eval_a domainInitState;

	[FixedAddressValueType]
	internal static eval_as.eval_a moduleInitState;

	[FixedAddressValueType]
	internal static uint exitListCapacity;

	/// <summary>
	/// exitList is a block of exitListCapacity function pointers, and exitListCursor starts at
	/// exitList.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* exitList;

	[FixedAddressValueType]
	internal static delegate*<void>* exitListCursor;

	/// <summary>
	/// A GCHandle stored as a raw pointer, null while no lock object exists. lockCount counts the
	/// references to it.
	/// </summary>
	[FixedAddressValueType]
	internal static void* lockHandle;

	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// Each import's CallingConvention must match the native function. ThisCall passes the first
	/// pointer as the object, StdCall has the callee clean the stack, and Cdecl the caller. A
	/// mismatch corrupts the stack instead of failing.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void* c(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(void* p0, eval_ev* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void eval_i(void* p0);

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
	public static unsafe partial eval_c8* fm(eval_c8* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial eval_c8* eval_d(eval_c8* p0, eval_c8* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void fu(eval_c8* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_d(eval_c8* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ez(eval_c8* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial byte* fn(eval_c8* p0);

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
	public static extern unsafe eval_c8* eval_c(eval_c8* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial eval_c8* eval_c(eval_c8* p0, eval_c8* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial eval_c8* eval_b(eval_c8* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_b(eval_c8* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* fd(eval_c8* p0, eval_c8* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial uint fv(eval_c8* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* fg(eval_c8* p0);

	[SuppressUnmanagedCodeSecurity]
	public static partial int eval_c(int p0);

	[SuppressUnmanagedCodeSecurity]
	public static partial void eval_h();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int b(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, eval_c8* p1, byte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, byte* p1, eval_c8* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* em(eval_c8* p0, eval_c8* p1, eval_c8* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(byte* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_bs* eval_b(eval_c8* p0, eval_bs* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_bs* eval_a(eval_c8* p0, eval_bs* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* eval_b(eval_c8* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe partial bool fa(eval_c8* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void ev(eval_c8* p0, eval_c8* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_b(eval_bf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_bf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_b(uint p0, uint p1, eval_bf* p2, byte* p3, byte* p4, int p5);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial byte* eval_b(byte* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(uint p0, uint p1, eval_bf* p2, byte* p3, byte* p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* b(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe partial bool ew(eval_c8* p0, eval_c8* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, eval_c8* p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_cc* eval_a(eval_cc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool ga(eval_c8* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial int eval_a(void* p0, uint p1, void* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint fh(eval_c8* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_b(eval_c8* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, eval_c8* p1, uint p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial long eval_a(long* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_e(void* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void eval_d(eval_el* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(byte* p0, uint p1, byte* p2, byte* p3, uint p4);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void eval_c(eval_el* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(ak* p0, byte* p1, uint p2, byte* p3, uint p4, uint p5, eval_dw* p6, ak** p7, uint* p8);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* eval_d(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void eval_b(eval_el* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void eval_a(eval_el* p0);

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
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, uint p1, uint p2, eval_c8* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, uint p1, uint p2, byte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_bv* eval_a(eval_bv* p0, eval_de* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, uint p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_c8* p0, [MarshalAs(UnmanagedType.U1)] bool p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_c8* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(uint* p0, byte** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_b(eval_c8* p0, uint* p1, byte** p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(eval_c8* p0, uint* p1, byte** p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool gb(eval_c8* p0, byte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool fl(eval_ba* p0);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial int eval_a(eval_ba* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_dr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void eval_a(eval_et* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* ex(eval_c8* p0, eval_c8* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, uint p1, uint p2, byte* p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_a(eval_c8* p0, eval_c8* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_er* eval_a(eval_er* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_gb* eval_a(eval_gb* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_et* eval_a(eval_et* p0, eval_c8* p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_dr* eval_a(eval_dr* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_dr* p0, eval_c8* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_d9* fw(byte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe eval_c8* eval_a(eval_c8* p0, uint p1, uint p2, uint p3, byte p4);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial eval_x* eval_b(eval_c8* p0, eval_x* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial eval_x* eval_a(eval_c8* p0, eval_x* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint eval_a(eval_c8* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int gd(eval_c8* p0, uint p1, uint p2, byte* p3);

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
	public static unsafe partial uint eval_a(uint p0, void* p1, uint p2, uint p3, byte* p4, uint p5, byte** p6);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte* ek(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial int eval_a(aj* p0, long* p1);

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
	public static partial void eval_a(string p0, Exception p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_a(string p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_d();

	[SuppressUnmanagedCodeSecurity]
	public static partial void eval_a(Exception p0, Exception p1);

	[SuppressUnmanagedCodeSecurity]
	public static partial void eval_a(EventHandler p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_c();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int eval_a(eval_al* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void eval_b();

	[SuppressUnmanagedCodeSecurity]
	public static unsafe partial void* eval_b(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* eval_a();

	/// <summary>
	/// The size is ignored. The object is built in memory the caller already owns, so where is
	/// returned as is.
	/// </summary>
	internal static void* PlacementNew(uint size, void* where)
	{
		void* result = where;
		return result;
	}

	internal static eval_de* ConstructCharAllocator(eval_de* allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal static eval_de* AssignCharAllocator(eval_de* allocator, eval_de* other)
	{
		return allocator;
	}

	/// <summary>
	/// The count is ignored, and the whole block goes back through eval_i.
	/// </summary>
	internal static void DeallocateChars(eval_de* allocator, byte* pointer, uint count)
	{
		eval_i((void*)pointer);
	}

	internal static byte* AllocateChars(eval_de* allocator, uint count)
	{
		byte* result = eval_a(count, (byte*)null);
		return result;
	}

	/// <summary>
	/// Returns the larger of the limit and 1. Chars take one byte each, so the whole 32-bit range
	/// is the limit.
	/// </summary>
	internal static uint CharAllocatorMaxSize(eval_de* allocator)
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

	internal static byte* GetItemText(eval_cr* item)
	{
		byte* result = fn((eval_c8*)((byte*)item + 12));
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SameTextContainer(eval_cz* left, eval_cz* right)
	{
		int same;
		if (*(int*)left == *(int*)right)
		{
			same = 1;
		}
		else
		{
			same = 0;
		}
		bool result = same != 0;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasTextContainer(eval_cz* iterator)
	{
		int has;
		if (*(int*)iterator != 0)
		{
			has = 1;
		}
		else
		{
			has = 0;
		}
		bool result = has != 0;
		return result;
	}

	/// <summary>
	/// Finds the first place where pattern occurs in text, comparing bytes after passing each
	/// through eval_c. Returns a pointer into text, or null. Each failed attempt restarts one byte
	/// later, so the cost grows with text length times pattern length.
	/// </summary>
	internal static byte* FindNoCase(byte* text, byte* pattern)
	{
		byte* start = text;
		while (*start != 0)
		{
			// Skips ahead to the next byte whose eval_c value equals that of the pattern's first
			// byte.
			while (*start != 0 && eval_c((int)(*start)) != eval_c((int)(*pattern)))
			{
				start = start + 1;
			}
			if (0 == *start)
			{
				return null;
			}
			byte* patternPos = pattern;
			byte* textPos = start;
			// The first byte has already matched, so the end-of-pattern test comes after the step.
			// A text that ends mid-match stops this loop, because its zero terminator is compared
			// like any other byte.
			while (eval_c((int)(*textPos)) == eval_c((int)(*patternPos)))
			{
				textPos = textPos + 1;
				patternPos = patternPos + 1;
				if (0 == *patternPos)
				{
					return start;
				}
			}
			// The next attempt restarts one byte past the last candidate, not past the partial
			// match, so overlapping candidates are still found. Example: "aab" in "aaab" fails at
			// offset 0 and is found at offset 1.
			start = start + 1;
		}
		return null;
	}

	/// <summary>
	/// A first word of -4 skips the container checks. Otherwise the checks of CharIteratorsEqual
	/// apply, and only the positions at offset 4 are compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TextIteratorsEqual(eval_x* left, eval_x* right)
	{
		if (*(int*)left != -4 && (!HasTextContainer((eval_cz*)left) || !SameTextContainer((eval_cz*)left, (eval_cz*)right)))
		{
			eval_h();
		}
		int equal;
		if (*(int*)((byte*)left + 4) == *(int*)((byte*)right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	internal static byte* FindText(byte* text, byte* pattern)
	{
		byte* result = eval_b(text, pattern);
		return result;
	}

	internal static eval_q* ConstructProxy(eval_q* proxy, eval_eh* container)
	{
		*(eval_eh**)proxy = container;
		return proxy;
	}

	internal static eval_eh* GetProxyContainer(eval_q* proxy)
	{
		eval_eh* result = *(eval_eh**)proxy;
		return result;
	}

	internal static eval_eh* ConstructContainerBase(eval_eh* container)
	{
		return container;
	}

	/// <summary>
	/// Swaps the proxy pointers held in each container's first word, then passes the two proxies,
	/// already swapped, to eval_a. The order matters because eval_a sees the proxies after the
	/// exchange.
	/// </summary>
	internal static void SwapContainers(eval_eh* container, eval_eh* other)
	{
		SwapProxies((eval_q**)container, (eval_q**)other);
		eval_a(*(eval_q**)container, *(eval_q**)other);
	}

	internal static void DestroyContainerBase(eval_eh* container)
	{
	}

	/// <summary>
	/// Layout shared by all checked iterators here: the first word names the owning container, with
	/// zero meaning unbound, and the position follows at offset 4.
	/// </summary>
	internal static eval_a8* ConstructIteratorBase(eval_a8* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	/// <summary>
	/// Copies the proxy pointer held in the container's first word, not the container's own
	/// address. Iterators from one container therefore share that word, which SameIteratorContainer
	/// compares.
	/// </summary>
	internal static void AdoptContainer(eval_a8* iterator, eval_eh* container)
	{
		*(int*)iterator = *(int*)container;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SameIteratorContainer(eval_a8* left, eval_a8* right)
	{
		int same;
		if (*(int*)left == *(int*)right)
		{
			same = 1;
		}
		else
		{
			same = 0;
		}
		bool result = same != 0;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasIteratorContainer(eval_a8* iterator)
	{
		int has;
		if (*(int*)iterator != 0)
		{
			has = 1;
		}
		else
		{
			has = 0;
		}
		bool result = has != 0;
		return result;
	}

	internal static void NoOp(void* first, void* second)
	{
	}

	internal static void DestroyMap(eval_dx* map)
	{
		eval_e((eval_u*)map);
	}

	internal static eval_dx* AssignMap(eval_dx* map, eval_dx* other)
	{
		eval_b((eval_u*)map, (eval_u*)other);
		eval_dx* result = map;
		return result;
	}

	/// <summary>
	/// Only 'A' to 'Z' (65 to 90) change, by adding 32; 'G' (71) becomes 'g' (103). Bytes above 127
	/// are left as they are.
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

	internal static void DestroyRecord(eval_dv* record)
	{
	}

	internal static ushort GetRecordNumber(eval_dv* record)
	{
		ushort result = *(ushort*)((byte*)record + 144);
		return result;
	}

	/// <summary>
	/// True exactly when fa reports false for the text at offset 148.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasRecordName(eval_dv* record)
	{
		int has;
		if (!fa((eval_c8*)((byte*)record + 148)))
		{
			has = 1;
		}
		else
		{
			has = 0;
		}
		bool result = has != 0;
		return result;
	}

	internal static eval_c8* GetRecordFirstText(eval_dv* record)
	{
		eval_c8* result = (eval_c8*)((byte*)record + 176);
		return result;
	}

	internal static eval_c8* GetRecordSecondText(eval_dv* record)
	{
		eval_c8* result = (eval_c8*)((byte*)record + 204);
		return result;
	}

	/// <summary>
	/// The addition runs in unchecked 32-bit arithmetic, so a total past int.MaxValue wraps to a
	/// negative value instead of throwing.
	/// </summary>
	internal static void AddRecordTotal(eval_dv* record, uint amount)
	{
		*(int*)((byte*)record + 304) = *(int*)((byte*)record + 304) + (int)amount;
	}

	/// <summary>
	/// Assignment picks one of four cases by size. If other is empty, self is emptied. If other
	/// fits in the current count, it is copied over and the surplus tail destroyed. If it fits in
	/// capacity, the live part is overwritten and the rest built in raw space. Otherwise self is
	/// freed and reallocated. Self-assignment does nothing.
	/// </summary>
	internal static eval_am* AssignChars(eval_am* self, eval_am* other)
	{
		eval_am* result;
		if (self != other)
		{
			if (CharCount(other) == 0u)
			{
				eval_b(self);
			}
			else if (CharCount(other) <= CharCount(self))
			{
				// eval_b copies over live elements and returns the new last. Everything from there
				// to the old last is destroyed.
				byte* newLast = eval_b(*(byte**)((byte*)other + 12), *(byte**)((byte*)other + 16), *(byte**)((byte*)self + 12));
				DestroyChars(self, newLast, *(byte**)((byte*)self + 16));
				*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 12) + (int)CharCount(other);
			}
			else if (CharCount(other) <= CharCapacity(self))
			{
				// middle splits other at self's current count. The first part overwrites live
				// elements, and the rest is built into unused capacity past last.
				byte* middle = *(byte**)((byte*)other + 12) + (int)CharCount(self);
				eval_b(*(byte**)((byte*)other + 12), middle, *(byte**)((byte*)self + 12));
				*(byte**)((byte*)self + 16) = UninitializedCopyChars(self, middle, *(byte**)((byte*)other + 16), *(byte**)((byte*)self + 16));
			}
			else
			{
				// The old block is destroyed and released before new storage is bought. The self
				// != other test above keeps other's data out of that block.
				if (*(int*)((byte*)self + 12) != 0)
				{
					DestroyChars(self, *(byte**)((byte*)self + 12), *(byte**)((byte*)self + 16));
					DeallocateChars((eval_de*)((byte*)self + 8), *(byte**)((byte*)self + 12), (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)));
				}
				// BuyChars leaves the vector empty when it returns false, so last is set only
				// after a successful buy.
				if (BuyChars(self, CharCount(other)))
				{
					*(byte**)((byte*)self + 16) = UninitializedCopyChars(self, *(byte**)((byte*)other + 12), *(byte**)((byte*)other + 16), *(byte**)((byte*)self + 12));
				}
			}
		}
		result = self;
		return result;
	}

	internal static eval_y* CharsBegin(eval_am* self, eval_y* iterator)
	{
		ConstructCharIterator(iterator, *(byte**)((byte*)self + 12), (eval_eh*)self);
		eval_y* result = iterator;
		return result;
	}

	internal static eval_y* CharsEnd(eval_am* self, eval_y* iterator)
	{
		ConstructCharIterator(iterator, *(byte**)((byte*)self + 16), (eval_eh*)self);
		eval_y* result = iterator;
		return result;
	}

	/// <summary>
	/// Char vector layout: allocator at 8, first at 12, last at 16, end of storage at 20. The count
	/// is last minus first, in bytes.
	/// </summary>
	internal static uint CharCount(eval_am* self)
	{
		uint result = (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12));
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharsEmpty(eval_am* self)
	{
		int empty;
		if (CharCount(self) == 0u)
		{
			empty = 1;
		}
		else
		{
			empty = 0;
		}
		bool result = empty != 0;
		return result;
	}

	/// <summary>
	/// An index equal to the count is rejected too, so with 5 chars index 4 is the last valid one.
	/// The returned pointer is invalid after any reallocation.
	/// </summary>
	internal static byte* CharAt(eval_am* self, uint index)
	{
		if (index >= CharCount(self))
		{
			eval_h();
		}
		byte* result = *(byte**)((byte*)self + 12) + (int)index;
		return result;
	}

	internal static byte* ConstCharAt(eval_am* self, uint index)
	{
		if (index >= CharCount(self))
		{
			eval_h();
		}
		byte* result = *(byte**)((byte*)self + 12) + (int)index;
		return result;
	}

	/// <summary>
	/// Popping an empty vector does nothing. Otherwise the last byte is destroyed before last moves
	/// back one.
	/// </summary>
	internal static void PopChar(eval_am* self)
	{
		if (!CharsEmpty(self))
		{
			DestroyChars(self, *(byte**)((byte*)self + 16) - 1, *(byte**)((byte*)self + 16));
			*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 16) - 1;
		}
	}

	internal static eval_u.eval_a* TreeEndConst(eval_u* tree, eval_u.eval_a* iterator)
	{
		ConstructTreeConstIterator(iterator, *(eval_di.eval_a**)((byte*)tree + 24), tree);
		eval_u.eval_a* result = iterator;
		return result;
	}

	/// <summary>
	/// Same four cases as AssignChars, using 28-byte strings, with du emptying self when other is
	/// empty.
	/// </summary>
	internal static eval_ck* AssignStrings(eval_ck* self, eval_ck* other)
	{
		eval_ck* result;
		if (self != other)
		{
			if (StringCount(other) == 0u)
			{
				du(self);
			}
			else if (StringCount(other) <= StringCount(self))
			{
				eval_c8* newLast = eval_b(*(eval_c8**)((byte*)other + 12), *(eval_c8**)((byte*)other + 16), *(eval_c8**)((byte*)self + 12));
				DestroyStrings(self, newLast, *(eval_c8**)((byte*)self + 16));
				*(eval_c8**)((byte*)self + 16) = (eval_c8*)((byte*)*(eval_c8**)((byte*)self + 12) + (int)StringCount(other) * 28);
			}
			else if (StringCount(other) <= StringCapacity(self))
			{
				eval_c8* middle = (eval_c8*)((byte*)*(eval_c8**)((byte*)other + 12) + (int)(StringCount(self) * 28u));
				eval_b(*(eval_c8**)((byte*)other + 12), middle, *(eval_c8**)((byte*)self + 12));
				*(eval_c8**)((byte*)self + 16) = UninitializedCopyStrings(self, middle, *(eval_c8**)((byte*)other + 16), *(eval_c8**)((byte*)self + 16));
			}
			else
			{
				if (*(int*)((byte*)self + 12) != 0)
				{
					DestroyStrings(self, *(eval_c8**)((byte*)self + 12), *(eval_c8**)((byte*)self + 16));
					// Released capacity is passed in elements, that is, the byte span divided by
					// 28.
					DeallocateStrings((eval_ey*)((byte*)self + 8), *(eval_c8**)((byte*)self + 12), (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 28));
				}
				if (BuyStrings(self, StringCount(other)))
				{
					*(eval_c8**)((byte*)self + 16) = UninitializedCopyStrings(self, *(eval_c8**)((byte*)other + 12), *(eval_c8**)((byte*)other + 16), *(eval_c8**)((byte*)self + 12));
				}
			}
		}
		result = self;
		return result;
	}

	/// <summary>
	/// Builds an unbound iterator with container and position both zero. Any checked operation on
	/// it goes to eval_h until it is reassigned.
	/// </summary>
	internal static eval_f6* ConstructEmptyConstCharIterator(eval_f6* iterator)
	{
		InitCharIteratorOuter((eval_c3*)iterator);
		*(int*)((byte*)iterator + 4) = 0;
		return iterator;
	}

	/// <summary>
	/// Unbound iterators and the end position (a pointer not below the last pointer at offset 16)
	/// both go to eval_h, so only positions before end can be read.
	/// </summary>
	internal static byte* DereferenceCharIterator(eval_f6* iterator)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)eval_b((eval_a8*)iterator) + 16)))
		{
			eval_h();
		}
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	internal static eval_f6* IncrementCharIterator(eval_f6* iterator)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if ((uint)(*(int*)((byte*)iterator + 4)) >= (uint)(*(int*)((byte*)eval_b((eval_a8*)iterator) + 16)))
		{
			eval_h();
		}
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + 1;
		eval_f6* result = iterator;
		return result;
	}

	/// <summary>
	/// Only iterators from the same container may be subtracted. The result is left minus right in
	/// bytes, which for chars equals elements.
	/// </summary>
	internal static int CharIteratorDistance(eval_f6* left, eval_f6* right)
	{
		if (!HasIteratorContainer((eval_a8*)left) || !SameIteratorContainer((eval_a8*)left, (eval_a8*)right))
		{
			eval_h();
		}
		int result = *(int*)((byte*)left + 4) - *(int*)((byte*)right + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharIteratorsDiffer(eval_f6* left, eval_f6* right)
	{
		int differ;
		if (!CharIteratorsEqual(left, right))
		{
			differ = 1;
		}
		else
		{
			differ = 0;
		}
		bool result = differ != 0;
		return result;
	}

	internal static eval_u.eval_a* ConstructEmptyTreeIterator(eval_u.eval_a* iterator)
	{
		InitTreeIteratorOuter((eval_e9*)iterator);
		*(int*)((byte*)iterator + 4) = 0;
		return iterator;
	}

	internal static eval_aa* TreeIteratorArrow(eval_u.eval_a* iterator)
	{
		eval_aa* result = DereferenceTreeIterator(iterator);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsDiffer(eval_u.eval_a* left, eval_u.eval_a* right)
	{
		int differ;
		if (!TreeIteratorsEqual(left, right))
		{
			differ = 1;
		}
		else
		{
			differ = 0;
		}
		bool result = differ != 0;
		return result;
	}

	internal static void DestroyTable(eval_m* table)
	{
		eval_a((eval_b8*)table);
	}

	internal static void DestroyMapHolder(eval_bw* holder)
	{
		DestroyTreeBase((eval_a5*)holder);
	}

	internal static void DestroySetHolder(eval_ex* holder)
	{
		eval_a((eval_bg*)holder);
	}

	internal static eval_c3* InitCharIteratorOuter(eval_c3* iterator)
	{
		InitCharIteratorInner((eval_ct*)iterator);
		return iterator;
	}

	internal static eval_e9* InitTreeIteratorOuter(eval_e9* iterator)
	{
		InitTreeIteratorInner((eval_j*)iterator);
		return iterator;
	}

	internal static void DestroyTreeBase(eval_a5* tree)
	{
		DestroyTreeNodeBase((eval_di*)tree);
	}

	internal static eval_ct* InitCharIteratorInner(eval_ct* iterator)
	{
		ConstructIteratorBase((eval_a8*)iterator);
		return iterator;
	}

	internal static eval_j* InitTreeIteratorInner(eval_j* iterator)
	{
		ConstructIteratorBase((eval_a8*)iterator);
		return iterator;
	}

	internal static void DestroyTreeNodeBase(eval_di* tree)
	{
		DestroyTreeAllocBase((eval_eg*)tree);
	}

	internal static void DestroyTreeAllocBase(eval_eg* tree)
	{
		eval_a((eval_ca*)tree);
	}

	/// <summary>
	/// A null first pointer means no storage, so capacity is 0 whatever the other two words hold.
	/// </summary>
	internal static uint CharCapacity(eval_am* self)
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

	internal static eval_f6* CharsConstBegin(eval_am* self, eval_f6* iterator)
	{
		ConstructConstCharIterator(iterator, *(byte**)((byte*)self + 12), (eval_eh*)self);
		eval_f6* result = iterator;
		return result;
	}

	internal static eval_f6* CharsConstEnd(eval_am* self, eval_f6* iterator)
	{
		ConstructConstCharIterator(iterator, *(byte**)((byte*)self + 16), (eval_eh*)self);
		eval_f6* result = iterator;
		return result;
	}

	/// <summary>
	/// All three pointers are zeroed first, so the vector reads as empty whenever nothing is
	/// allocated. A capacity of 0 returns false without allocating. A capacity above MaxCharCount
	/// calls eval_bz instead of allocating.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BuyChars(eval_am* self, uint capacity)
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
			if (MaxCharCount(self) < capacity)
			{
				eval_bz();
			}
			else
			{
				*(byte**)((byte*)self + 12) = AllocateChars((eval_de*)((byte*)self + 8), capacity);
				*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 12);
				*(byte**)((byte*)self + 20) = *(byte**)((byte*)self + 12) + (int)capacity;
			}
			result = true;
		}
		return result;
	}

	internal static void DestroyChars(eval_am* self, byte* first, byte* last)
	{
		eval_a(first, last, (eval_de*)((byte*)self + 8));
	}

	/// <summary>
	/// Destroys and frees storage if there is any, then zeroes all three pointers. Because of the
	/// zeroing, a second call finds no storage and only zeroes again.
	/// </summary>
	internal static void TidyChars(eval_am* self)
	{
		if (*(int*)((byte*)self + 12) != 0)
		{
			DestroyChars(self, *(byte**)((byte*)self + 12), *(byte**)((byte*)self + 16));
			DeallocateChars((eval_de*)((byte*)self + 8), *(byte**)((byte*)self + 12), (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)));
		}
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Returns first + count, the position just after the filled span.
	/// </summary>
	internal static byte* FillChars(eval_am* self, byte* first, uint count, byte* value)
	{
		eval_a(first, count, value, (eval_de*)((byte*)self + 8));
		byte* result = first + (int)count;
		return result;
	}

	internal static eval_c8* NodeKey(eval_di.eval_a* node)
	{
		eval_c8* result = PairKey(NodeValue(node));
		return result;
	}

	/// <summary>
	/// begin is the leftmost node, taken from the head's left slot. For an empty tree that slot is
	/// the head, so begin equals end.
	/// </summary>
	internal static eval_u.eval_b* TreeBegin(eval_u* tree, eval_u.eval_b* iterator)
	{
		ConstructTreeMutableIterator(iterator, *TreeLeftmostSlot(tree), tree);
		eval_u.eval_b* result = iterator;
		return result;
	}

	internal static eval_u.eval_b* TreeEnd(eval_u* tree, eval_u.eval_b* iterator)
	{
		ConstructTreeMutableIterator(iterator, *(eval_di.eval_a**)((byte*)tree + 24), tree);
		eval_u.eval_b* result = iterator;
		return result;
	}

	internal static eval_u.eval_b* TreeLowerBound(eval_u* tree, eval_u.eval_b* iterator, eval_c8* key)
	{
		ConstructTreeMutableIterator(iterator, FindLowerBoundNode(tree, key), tree);
		eval_u.eval_b* result = iterator;
		return result;
	}

	internal static eval_u.eval_a* TreeLowerBound(eval_u* tree, eval_u.eval_a* iterator, eval_c8* key)
	{
		ConstructTreeConstIterator(iterator, FindLowerBoundNode(tree, key), tree);
		eval_u.eval_a* result = iterator;
		return result;
	}

	/// <summary>
	/// Copies the other tree's nodes beneath this tree's head through eval_a, then takes the count
	/// from other. Leftmost and rightmost are recomputed from the new root, because other's
	/// pointers refer to other's nodes. An empty copy points both at the head.
	/// </summary>
	internal static void CopyTree(eval_u* tree, eval_u* other)
	{
		*TreeRootSlot(tree) = eval_a(tree, *TreeRootSlot(other), *(eval_di.eval_a**)((byte*)tree + 24));
		*(int*)((byte*)tree + 28) = (int)TreeSize(other);
		if (*NodeIsNil(*TreeRootSlot(tree)) == 0)
		{
			*TreeLeftmostSlot(tree) = MinNode(*TreeRootSlot(tree));
			*TreeRightmostSlot(tree) = MaxNode(*TreeRootSlot(tree));
		}
		else
		{
			*TreeLeftmostSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
			*TreeRightmostSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
		}
	}

	internal static eval_du* ConstructNodeAllocatorBase(eval_du* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// The comparer argument is not used; ordering comes entirely from ew on the two key strings.
	/// Lookups and inserts must therefore agree on ew.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool KeyLess(eval_f0* comparer, eval_c8* left, eval_c8* right)
	{
		bool result = ew(left, right);
		return result;
	}

	internal static eval_ey* ConstructStringAllocator(eval_ey* allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal static eval_ey* AssignStringAllocator(eval_ey* allocator, eval_ey* other)
	{
		return allocator;
	}

	internal static void DeallocateStrings(eval_ey* allocator, eval_c8* pointer, uint count)
	{
		eval_i((void*)pointer);
	}

	internal static uint StringCapacity(eval_ck* self)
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

	internal static eval_ay* StringsEnd(eval_ck* self, eval_ay* iterator)
	{
		ConstructStringListIterator(iterator, *(eval_c8**)((byte*)self + 16), (eval_eh*)self);
		eval_ay* result = iterator;
		return result;
	}

	/// <summary>
	/// The string vector shares the char layout but holds 28-byte elements, so counts and
	/// capacities divide the byte span by 28. A 140-byte span holds 5 strings.
	/// </summary>
	internal static uint StringCount(eval_ck* self)
	{
		uint result = (uint)((*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12)) / 28);
		return result;
	}

	/// <summary>
	/// Same as BuyChars for 28-byte strings. End of storage is first plus capacity times 28.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BuyStrings(eval_ck* self, uint capacity)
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
				eval_by();
			}
			else
			{
				*(eval_c8**)((byte*)self + 12) = AllocateStrings((eval_ey*)((byte*)self + 8), capacity);
				*(eval_c8**)((byte*)self + 16) = *(eval_c8**)((byte*)self + 12);
				*(eval_c8**)((byte*)self + 20) = (eval_c8*)((byte*)*(eval_c8**)((byte*)self + 12) + (int)capacity * 28);
			}
			result = true;
		}
		return result;
	}

	internal static void DestroyStrings(eval_ck* self, eval_c8* first, eval_c8* last)
	{
		eval_a(first, last, (eval_ey*)((byte*)self + 8));
	}

	internal static void TidyStrings(eval_ck* self)
	{
		if (*(int*)((byte*)self + 12) != 0)
		{
			DestroyStrings(self, *(eval_c8**)((byte*)self + 12), *(eval_c8**)((byte*)self + 16));
			DeallocateStrings((eval_ey*)((byte*)self + 8), *(eval_c8**)((byte*)self + 12), (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 28));
		}
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
	}

	internal static eval_c8* FillStrings(eval_ck* self, eval_c8* first, uint count, eval_c8* value)
	{
		eval_a(first, count, value, (eval_ey*)((byte*)self + 8));
		eval_c8* result = (eval_c8*)((byte*)first + (int)(count * 28u));
		return result;
	}

	/// <summary>
	/// The new position must stay within [first, last], inclusive, checked as unsigned 32-bit
	/// addresses before the iterator moves. Example: with 5 bytes, advancing 5 from first reaches
	/// end and is allowed, while advancing 6 calls eval_h.
	/// </summary>
	internal static eval_f6* AdvanceCharIterator(eval_f6* iterator, int offset)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if ((uint)(*(int*)((byte*)iterator + 4) + offset) > (uint)(*(int*)((byte*)eval_b((eval_a8*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + offset) < (uint)(*(int*)((byte*)eval_b((eval_a8*)iterator) + 12)))
		{
			eval_h();
		}
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + offset;
		eval_f6* result = iterator;
		return result;
	}

	/// <summary>
	/// Iterators from different containers, or an unbound left one, go to eval_h instead of
	/// comparing unequal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharIteratorsEqual(eval_f6* left, eval_f6* right)
	{
		if (!HasIteratorContainer((eval_a8*)left) || !SameIteratorContainer((eval_a8*)left, (eval_a8*)right))
		{
			eval_h();
		}
		int equal;
		if (*(int*)((byte*)left + 4) == *(int*)((byte*)right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	internal static eval_y* ConstructCharIterator(eval_y* iterator, byte* pointer, eval_eh* container)
	{
		ConstructConstCharIterator((eval_f6*)iterator, pointer, container);
		return iterator;
	}

	/// <summary>
	/// The node is stored at offset 4, and the owner is recorded through AdoptContainer. A null
	/// tree goes to eval_h, because later checks rely on the recorded owner.
	/// </summary>
	internal static eval_u.eval_a* ConstructTreeConstIterator(eval_u.eval_a* iterator, eval_di.eval_a* node, eval_u* tree)
	{
		InitTreeIteratorOuter((eval_e9*)iterator);
		*(eval_di.eval_a**)((byte*)iterator + 4) = node;
		if (tree == null)
		{
			eval_h();
		}
		AdoptContainer((eval_a8*)iterator, (eval_eh*)tree);
		return iterator;
	}

	/// <summary>
	/// The head is the end position and holds no value, so dereferencing it goes to eval_h. The
	/// test compares against offset 24 of what eval_b returns for the iterator, which is the same
	/// offset as a tree's head pointer.
	/// </summary>
	internal static eval_aa* DereferenceTreeIterator(eval_u.eval_a* iterator)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if (*(int*)((byte*)iterator + 4) == *(int*)((byte*)eval_b((eval_a8*)iterator) + 24))
		{
			eval_h();
		}
		eval_aa* result = NodeValue(*(eval_di.eval_a**)((byte*)iterator + 4));
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsEqual(eval_u.eval_a* left, eval_u.eval_a* right)
	{
		if (!HasIteratorContainer((eval_a8*)left) || !SameIteratorContainer((eval_a8*)left, (eval_a8*)right))
		{
			eval_h();
		}
		int equal;
		if (*(int*)((byte*)left + 4) == *(int*)((byte*)right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	internal static eval_di.eval_a* TreeIteratorNode(eval_u.eval_a* iterator)
	{
		eval_di.eval_a* result = *(eval_di.eval_a**)((byte*)iterator + 4);
		return result;
	}

	internal static eval_aa* DereferenceTreeMutableIterator(eval_u.eval_b* iterator)
	{
		eval_aa* result = DereferenceTreeIterator((eval_u.eval_a*)iterator);
		return result;
	}

	internal static void DeallocateProxy(eval_d8* allocator, eval_q* pointer, uint count)
	{
		eval_i((void*)pointer);
	}

	internal static uint MaxCharCount(eval_am* self)
	{
		uint result = CharAllocatorMaxSize((eval_de*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// Map node layout: left child at 0, parent at 4, right child at 8, value at 12. The value is
	/// two 28-byte strings, so the color byte falls at 12 + 28 + 28 = 68 and the nil flag at 69.
	/// </summary>
	internal static byte* NodeIsNil(eval_di.eval_a* node)
	{
		byte* result = (byte*)node + 69;
		return result;
	}

	internal static eval_di.eval_a** NodeLeft(eval_di.eval_a* node)
	{
		eval_di.eval_a** result = (eval_di.eval_a**)node;
		return result;
	}

	internal static eval_di.eval_a** NodeParent(eval_di.eval_a* node)
	{
		eval_di.eval_a** result = (eval_di.eval_a**)((byte*)node + 4);
		return result;
	}

	internal static eval_di.eval_a** NodeRight(eval_di.eval_a* node)
	{
		eval_di.eval_a** result = (eval_di.eval_a**)((byte*)node + 8);
		return result;
	}

	internal static eval_aa* NodeValue(eval_di.eval_a* node)
	{
		eval_aa* result = (eval_aa*)((byte*)node + 12);
		return result;
	}

	internal static uint TreeSize(eval_u* tree)
	{
		uint result = (uint)(*(int*)((byte*)tree + 28));
		return result;
	}

	/// <summary>
	/// Erases first, then restores the empty-tree shape: head as root, leftmost and rightmost, and
	/// count 0. After this no slot points at a freed node.
	/// </summary>
	internal static void ClearTree(eval_u* tree)
	{
		EraseSubtree(tree, *TreeRootSlot(tree));
		*TreeRootSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
		*TreeLeftmostSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
	}

	/// <summary>
	/// Builds an empty tree around a head node kept at offset 24. The head is marked nil, and its
	/// parent, left and right slots hold the root, leftmost and rightmost nodes. In an empty tree
	/// all three point back at the head. The element count lives at offset 28.
	/// </summary>
	internal static void InitTree(eval_u* tree)
	{
		*(eval_di.eval_a**)((byte*)tree + 24) = eval_a(tree);
		*(sbyte*)NodeIsNil(*(eval_di.eval_a**)((byte*)tree + 24)) = 1;
		*TreeRootSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
		*TreeLeftmostSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(eval_di.eval_a**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
	}

	/// <summary>
	/// Returns the first node whose key is not less than key. When every key is smaller it returns
	/// the head, which is the end position.
	/// </summary>
	internal static eval_di.eval_a* FindLowerBoundNode(eval_u* tree, eval_c8* key)
	{
		eval_di.eval_a* node = *TreeRootSlot(tree);
		eval_di.eval_a* bound = *(eval_di.eval_a**)((byte*)tree + 24);
		while (*NodeIsNil(node) == 0)
		{
			// Before going left, the node is recorded as the current candidate, because a smaller
			// qualifying key may still turn up in the left subtree.
			if (KeyLess((eval_f0*)((byte*)tree + 8), NodeKey(node), key))
			{
				node = *NodeRight(node);
			}
			else
			{
				bound = node;
				node = *NodeLeft(node);
			}
		}
		eval_di.eval_a* result = bound;
		return result;
	}

	internal static eval_di.eval_a** TreeLeftmostSlot(eval_u* tree)
	{
		eval_di.eval_a** result = NodeLeft(*(eval_di.eval_a**)((byte*)tree + 24));
		return result;
	}

	internal static eval_di.eval_a* MaxNode(eval_di.eval_a* node)
	{
		while (*NodeIsNil(*NodeRight(node)) == 0)
		{
			node = *NodeRight(node);
		}
		eval_di.eval_a* result = node;
		return result;
	}

	internal static eval_di.eval_a* MinNode(eval_di.eval_a* node)
	{
		while (*NodeIsNil(*NodeLeft(node)) == 0)
		{
			node = *NodeLeft(node);
		}
		eval_di.eval_a* result = node;
		return result;
	}

	internal static eval_di.eval_a** TreeRightmostSlot(eval_u* tree)
	{
		eval_di.eval_a** result = NodeRight(*(eval_di.eval_a**)((byte*)tree + 24));
		return result;
	}

	internal static eval_di.eval_a** TreeRootSlot(eval_u* tree)
	{
		eval_di.eval_a** result = NodeParent(*(eval_di.eval_a**)((byte*)tree + 24));
		return result;
	}

	internal static eval_c8* PairKey(eval_aa* pair)
	{
		eval_c8* result = (eval_c8*)pair;
		return result;
	}

	[SpecialName]
	internal static eval_du* AssignNodeAllocator(eval_du* allocator, eval_du* other)
	{
		return allocator;
	}

	internal static void DeallocateNode(eval_z* allocator, eval_di.eval_a* node, uint count)
	{
		eval_i((void*)node);
	}

	internal static void DestroyNodePointer(eval_ag* allocator, eval_di.eval_a** slot)
	{
		DestroyNodeSlot(slot);
	}

	internal static eval_c8* AllocateStrings(eval_ey* allocator, uint count)
	{
		eval_c8* result = eval_a(count, (eval_c8*)null);
		return result;
	}

	internal static eval_ay* StringsBegin(eval_ck* self, eval_ay* iterator)
	{
		ConstructStringListIterator(iterator, *(eval_c8**)((byte*)self + 12), (eval_eh*)self);
		eval_ay* result = iterator;
		return result;
	}

	internal static uint MaxStringCount(eval_ck* self)
	{
		uint result = StringAllocatorMaxSize((eval_ey*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// The pointer must lie in [first, last] of the container, with last included because end is a
	/// valid position. With no container, or a pointer outside that range, eval_h is called.
	/// </summary>
	internal static eval_f6* ConstructConstCharIterator(eval_f6* iterator, byte* pointer, eval_eh* container)
	{
		InitCharIteratorOuter((eval_c3*)iterator);
		if (container == null || *(byte**)((byte*)container + 12) > pointer || !(pointer <= *(byte**)((byte*)container + 16)))
		{
			eval_h();
		}
		AdoptContainer((eval_a8*)iterator, container);
		*(byte**)((byte*)iterator + 4) = pointer;
		return iterator;
	}

	internal static eval_u.eval_a* IncrementTreeIterator(eval_u.eval_a* iterator)
	{
		IncrementTreeIteratorCore(iterator);
		eval_u.eval_a* result = iterator;
		return result;
	}

	internal static eval_u.eval_a* DecrementTreeIterator(eval_u.eval_a* iterator)
	{
		DecrementTreeIteratorCore(iterator);
		eval_u.eval_a* result = iterator;
		return result;
	}

	internal static eval_u.eval_b* ConstructTreeMutableIterator(eval_u.eval_b* iterator, eval_di.eval_a* node, eval_u* tree)
	{
		ConstructTreeConstIterator((eval_u.eval_a*)iterator, node, tree);
		return iterator;
	}

	internal static eval_ay* ConstructStringListIterator(eval_ay* iterator, eval_c8* pointer, eval_eh* container)
	{
		ConstructConstStringListIterator((eval_af*)iterator, pointer, container);
		return iterator;
	}

	/// <summary>
	/// Byte difference divided by the 28-byte element size. Positions 84 bytes apart are 3 strings
	/// apart.
	/// </summary>
	internal static int StringListIteratorDistance(eval_af* left, eval_af* right)
	{
		if (!HasIteratorContainer((eval_a8*)left) || !SameIteratorContainer((eval_a8*)left, (eval_a8*)right))
		{
			eval_h();
		}
		int result = (*(int*)((byte*)left + 4) - *(int*)((byte*)right + 4)) / 28;
		return result;
	}

	internal static eval_q* AllocateProxy(eval_d8* allocator, uint count)
	{
		eval_q* result = eval_a(count, (eval_q*)null);
		return result;
	}

	internal static byte* NodeColor(eval_di.eval_a* node)
	{
		byte* result = (byte*)node + 68;
		return result;
	}

	internal static uint MaxTreeSize(eval_u* tree)
	{
		uint result = NodeAllocatorMaxSize((eval_du*)((byte*)tree + 20));
		return result;
	}

	/// <summary>
	/// Frees every node under node, but never the head. Recursion handles right subtrees and the
	/// loop walks left ones, so stack depth follows the number of right steps on a path, not the
	/// subtree size.
	/// </summary>
	internal static void EraseSubtree(eval_u* tree, eval_di.eval_a* node)
	{
		eval_di.eval_a* current = node;
		while (*NodeIsNil(current) == 0)
		{
			EraseSubtree(tree, *NodeRight(current));
			// The left child is read before the node is destroyed and freed, because the node must
			// not be touched after release.
			current = *NodeLeft(current);
			// DestroyNode only destroys the value, through DeleteNode with flag 0. The
			// DeallocateNode call that follows releases the memory, so each node is freed exactly
			// once.
			DestroyNode((eval_z*)((byte*)tree + 12), node);
			DeallocateNode((eval_z*)((byte*)tree + 12), node, 1u);
			node = current;
		}
	}

	/// <summary>
	/// Left rotation: node's right child becomes its parent. The pivot's left subtree moves to
	/// node's right, and its parent link is written only when it is a real node. The head's root
	/// slot is updated when node was the root.
	/// </summary>
	internal static void RotateLeft(eval_u* tree, eval_di.eval_a* node)
	{
		eval_di.eval_a* pivot = *NodeRight(node);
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
	/// Mirror of RotateLeft: node's left child becomes its parent. The same nil and root rules
	/// apply.
	/// </summary>
	internal static void RotateRight(eval_u* tree, eval_di.eval_a* node)
	{
		eval_di.eval_a* pivot = *NodeLeft(node);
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

	internal static void DestroyNode(eval_z* allocator, eval_di.eval_a* node)
	{
		DestroyNodeObject(node);
	}

	/// <summary>
	/// 153391689 strings of 28 bytes come to 4294967292 bytes, which still fits in a uint. One more
	/// string would not.
	/// </summary>
	internal static uint StringAllocatorMaxSize(eval_ey* allocator)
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

	internal static eval_y* AdvanceMutableCharIterator(eval_y* iterator, int offset)
	{
		AdvanceCharIterator((eval_f6*)iterator, offset);
		eval_y* result = iterator;
		return result;
	}

	/// <summary>
	/// Moves to the in-order predecessor. From end (the head) it goes to the rightmost node kept in
	/// the head's right slot. In an empty tree that slot is the head itself, and eval_h is called.
	/// </summary>
	internal static void DecrementTreeIteratorCore(eval_u.eval_a* iterator)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if (*NodeIsNil(*(eval_di.eval_a**)((byte*)iterator + 4)) != 0)
		{
			*(eval_di.eval_a**)((byte*)iterator + 4) = *NodeRight(*(eval_di.eval_a**)((byte*)iterator + 4));
			if (*NodeIsNil(*(eval_di.eval_a**)((byte*)iterator + 4)) != 0)
			{
				eval_h();
			}
		}
		else if (*NodeIsNil(*NodeLeft(*(eval_di.eval_a**)((byte*)iterator + 4))) == 0)
		{
			*(eval_di.eval_a**)((byte*)iterator + 4) = MaxNode(*NodeLeft(*(eval_di.eval_a**)((byte*)iterator + 4)));
		}
		else
		{
			eval_di.eval_a* parent;
			while (true)
			{
				parent = *NodeParent(*(eval_di.eval_a**)((byte*)iterator + 4));
				if (*NodeIsNil(parent) != 0 || *(eval_di.eval_a**)((byte*)iterator + 4) != *NodeLeft(parent))
				{
					break;
				}
				*(eval_di.eval_a**)((byte*)iterator + 4) = parent;
			}
			if (*NodeIsNil(*(eval_di.eval_a**)((byte*)iterator + 4)) != 0)
			{
				eval_h();
			}
			else
			{
				*(eval_di.eval_a**)((byte*)iterator + 4) = parent;
			}
		}
	}

	/// <summary>
	/// Moves to the in-order successor. Incrementing the end position (the head) goes to eval_h.
	/// With a right subtree, the successor is that subtree's leftmost node. Otherwise it climbs
	/// while coming from a right child. Climbing off the root reaches the head, which is end.
	/// </summary>
	internal static void IncrementTreeIteratorCore(eval_u.eval_a* iterator)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if (*NodeIsNil(*(eval_di.eval_a**)((byte*)iterator + 4)) != 0)
		{
			eval_h();
		}
		else if (*NodeIsNil(*NodeRight(*(eval_di.eval_a**)((byte*)iterator + 4))) == 0)
		{
			*(eval_di.eval_a**)((byte*)iterator + 4) = MinNode(*NodeRight(*(eval_di.eval_a**)((byte*)iterator + 4)));
		}
		else
		{
			eval_di.eval_a* parent;
			while (true)
			{
				parent = *NodeParent(*(eval_di.eval_a**)((byte*)iterator + 4));
				if (*NodeIsNil(parent) != 0 || *(eval_di.eval_a**)((byte*)iterator + 4) != *NodeRight(parent))
				{
					break;
				}
				*(eval_di.eval_a**)((byte*)iterator + 4) = parent;
			}
			*(eval_di.eval_a**)((byte*)iterator + 4) = parent;
		}
	}

	internal static eval_u.eval_b* DecrementTreeMutableIterator(eval_u.eval_b* iterator)
	{
		DecrementTreeIterator((eval_u.eval_a*)iterator);
		eval_u.eval_b* result = iterator;
		return result;
	}

	internal static eval_ay* AdvanceStringListIterator(eval_ay* iterator, int offset)
	{
		AdvanceConstStringListIterator((eval_af*)iterator, offset);
		eval_ay* result = iterator;
		return result;
	}

	internal static eval_af* ConstructConstStringListIterator(eval_af* iterator, eval_c8* pointer, eval_eh* container)
	{
		InitStringListIteratorOuter((eval_e0*)iterator);
		if (container == null || *(eval_c8**)((byte*)container + 12) > pointer || !(pointer <= *(eval_c8**)((byte*)container + 16)))
		{
			eval_h();
		}
		AdoptContainer((eval_a8*)iterator, container);
		*(eval_c8**)((byte*)iterator + 4) = pointer;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringListIteratorsDiffer(eval_af* left, eval_af* right)
	{
		int differ;
		if (!StringListIteratorsEqual(left, right))
		{
			differ = 1;
		}
		else
		{
			differ = 0;
		}
		bool result = differ != 0;
		return result;
	}

	internal static eval_e0* InitStringListIteratorOuter(eval_e0* iterator)
	{
		InitStringListIteratorInner((eval_dg*)iterator);
		return iterator;
	}

	internal static eval_dg* InitStringListIteratorInner(eval_dg* iterator)
	{
		ConstructIteratorBase((eval_a8*)iterator);
		return iterator;
	}

	internal static uint NodeAllocatorMaxSize(eval_du* allocator)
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

	internal static eval_di.eval_a* AllocateNode(eval_z* allocator, uint count)
	{
		eval_di.eval_a* result = eval_a(count, (eval_di.eval_a*)null);
		return result;
	}

	internal static void ConstructNodeSlot(eval_ag* allocator, eval_di.eval_a** slot, eval_di.eval_a** value)
	{
		CopyNodeSlot(slot, value);
	}

	/// <summary>
	/// Same bounds rule as AdvanceCharIterator, but offset counts 28-byte strings, so an offset of
	/// 2 moves 56 bytes.
	/// </summary>
	internal static eval_af* AdvanceConstStringListIterator(eval_af* iterator, int offset)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if ((uint)(*(int*)((byte*)iterator + 4) + offset * 28) > (uint)(*(int*)((byte*)eval_b((eval_a8*)iterator) + 16)) || (uint)(*(int*)((byte*)iterator + 4) + offset * 28) < (uint)(*(int*)((byte*)eval_b((eval_a8*)iterator) + 12)))
		{
			eval_h();
		}
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)iterator + 4) + offset * 28;
		eval_af* result = iterator;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringListIteratorsEqual(eval_af* left, eval_af* right)
	{
		if (!HasIteratorContainer((eval_a8*)left) || !SameIteratorContainer((eval_a8*)left, (eval_a8*)right))
		{
			eval_h();
		}
		int equal;
		if (*(int*)((byte*)left + 4) == *(int*)((byte*)right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	/// <summary>
	/// Swapping a slot with itself is skipped.
	/// </summary>
	internal static void SwapProxies(eval_q** left, eval_q** right)
	{
		if (left != right)
		{
			eval_q* saved = *left;
			*left = *right;
			*right = saved;
		}
	}

	internal static byte* CopyCharRange(eval_am* self, eval_f6 first, eval_f6 last, byte* dest)
	{
		byte* result = eval_a(first, last, dest, (eval_de*)((byte*)self + 8));
		return result;
	}

	internal static byte* UninitializedCopyChars(eval_am* self, byte* first, byte* last, byte* dest)
	{
		byte* result = eval_b(first, last, dest, (eval_de*)((byte*)self + 8));
		return result;
	}

	/// <summary>
	/// These allocators carry no state, so any two compare equal and storage from one may be
	/// released through another.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AllocatorsEqual(eval_de* left, eval_de* right)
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

	internal static eval_c8* UninitializedCopyStrings(eval_ck* self, eval_c8* first, eval_c8* last, eval_c8* dest)
	{
		eval_c8* result = eval_b(first, last, dest, (eval_ey*)((byte*)self + 8));
		return result;
	}

	internal static byte* UninitializedMoveChars(eval_am* self, byte* first, byte* last, byte* dest)
	{
		byte* result = eval_a(first, last, dest, (eval_de*)((byte*)self + 8));
		return result;
	}

	internal static eval_d8* ConstructProxyAllocator(eval_d8* allocator, eval_de* other)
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

	internal static void DestroyNodeSlot(eval_di.eval_a** slot)
	{
	}

	internal static eval_c8* UninitializedMoveStrings(eval_ck* self, eval_c8* first, eval_c8* last, eval_c8* dest)
	{
		eval_c8* result = eval_a(first, last, dest, (eval_ey*)((byte*)self + 8));
		return result;
	}

	internal static eval_d8* ConstructProxyAllocator(eval_d8* allocator, eval_ey* other)
	{
		return allocator;
	}

	internal static eval_ag* ConstructNodeSlotAllocator(eval_ag* allocator, eval_du* other)
	{
		return allocator;
	}

	internal static void DestroyNodeObject(eval_di.eval_a* node)
	{
		DeleteNode(node, 0u);
	}

	internal static eval_z* ConstructNodeAllocator(eval_z* allocator, eval_du* other)
	{
		return allocator;
	}

	/// <summary>
	/// PlacementNew returns target unchanged, so this null check only guards a null target.
	/// </summary>
	internal static void CopyNodeSlot(eval_di.eval_a** target, eval_di.eval_a** source)
	{
		eval_di.eval_a** slot = (eval_di.eval_a**)PlacementNew(4u, target);
		if (slot != null)
		{
			*slot = *source;
		}
	}

	internal static eval_d8* ConstructProxyAllocator(eval_d8* allocator, eval_du* other)
	{
		return allocator;
	}

	/// <summary>
	/// Bit 0 of flags decides whether the memory is freed after the value is destroyed. The callers
	/// shown pass 0 and free the node separately.
	/// </summary>
	internal static void* DeleteNode(eval_di.eval_a* node, uint flags)
	{
		DestroyNodeValue(node);
		if ((flags & 1u) != 0u)
		{
			eval_i((void*)node);
		}
		void* result = node;
		return result;
	}

	internal static void DestroyNodeValue(eval_di.eval_a* node)
	{
		eval_a((eval_aa*)((byte*)node + 12));
	}

	internal static byte* ReadCharPointer(byte** pointer)
	{
		byte* result;
		eval_az tag = default(eval_az);
		result = ReadCharPointer(pointer, tag);
		return result;
	}

	internal static eval_b9* IteratorCategory(eval_b9* category, byte** first, byte** last)
	{
		eval_b9* result = category;
		return result;
	}

	internal static eval_ac PointerCategory(byte** first, byte** last)
	{
		return default(eval_ac);
	}

	/// <summary>
	/// Copies last minus first bytes through eval_a, passing that count as both the destination
	/// size and the length. Returns one past the last byte written. A count of zero copies nothing
	/// and returns dest.
	/// </summary>
	internal static byte* CopyChars(byte* first, byte* last, byte* dest, eval_b9 category, eval_ac pointerCategory, eval_bp tag)
	{
		int count = (int)(last - first);
		byte* end = dest + count;
		if (count > 0)
		{
			eval_a((void*)dest, (uint)count, (void*)first, (uint)count);
		}
		byte* result = end;
		return result;
	}

	internal static eval_c8* ReadStringPointer(eval_c8** pointer)
	{
		eval_c8* result;
		eval_az tag = default(eval_az);
		result = ReadStringPointer(pointer, tag);
		return result;
	}

	internal static eval_b9* IteratorCategory(eval_b9* category, eval_c8** first, eval_c8** last)
	{
		eval_b9* result = category;
		return result;
	}

	internal static eval_g PointerCategory(eval_c8** first, eval_c8** last)
	{
		return default(eval_g);
	}

	/// <summary>
	/// Bytes need no destruction, so this form does nothing.
	/// </summary>
	internal static void DestroyCharRange(byte* first, byte* last, eval_de* allocator, eval_ac category)
	{
	}

	internal static void FillCharRange(byte* first, uint count, byte* value, eval_de* allocator, eval_ac category, eval_bp tag)
	{
		eval_a(first, count, value);
	}

	/// <summary>
	/// Runs the string destructor on each 28-byte element. The storage itself is not released here.
	/// </summary>
	internal static void DestroyStringRange(eval_c8* first, eval_c8* last, eval_ey* allocator, eval_g category)
	{
		while (first != last)
		{
			DestroyString(allocator, first);
			first = (eval_c8*)((byte*)first + 28);
		}
	}

	internal static void FillCharsBetween(byte* first, byte* last, byte* value)
	{
		while (first != last)
		{
			*first = *value;
			first = first + 1;
		}
	}

	internal static eval_fc ValueCategory(byte** pointer)
	{
		return default(eval_fc);
	}

	internal static void FillStringsBetween(eval_c8* first, eval_c8* last, eval_c8* value)
	{
		while (first != last)
		{
			eval_c(first, value);
			first = (eval_c8*)((byte*)first + 28);
		}
	}

	internal static eval_f4 ValueCategory(eval_c8** pointer)
	{
		return default(eval_f4);
	}

	internal static void ConstructString(eval_ey* allocator, eval_c8* target, eval_c8* value)
	{
		eval_a(target, value);
	}

	internal static void DestroyString(eval_ey* allocator, eval_c8* target)
	{
		DestroyStringObject(target);
	}

	internal static byte* UncheckedCharIterator(eval_f6* iterator)
	{
		byte* result;
		eval_v tag = default(eval_v);
		result = UncheckedCharIterator(iterator, tag);
		return result;
	}

	internal static eval_ac PointerCategory(eval_f6* iterator, byte** pointer)
	{
		return default(eval_ac);
	}

	internal static byte* UninitializedCopyCharRange(byte* first, byte* last, byte* dest, eval_de* allocator, eval_ac category, eval_bp tag)
	{
		uint count = (uint)(int)(last - first);
		byte* end = dest + (int)count;
		if (count > 0u)
		{
			eval_a((void*)dest, count, (void*)first, count);
		}
		byte* result = end;
		return result;
	}

	internal static byte* ReadCharPointer(byte** pointer, eval_az tag)
	{
		byte* result = *pointer;
		return result;
	}

	internal static byte* UninitializedMoveCharRange(byte* first, byte* last, byte* dest, eval_de* allocator, eval_ac category, eval_bp tag)
	{
		uint count = (uint)(int)(last - first);
		byte* end = dest + (int)count;
		if (count > 0u)
		{
			eval_a((void*)dest, count, (void*)first, count);
		}
		byte* result = end;
		return result;
	}

	internal static eval_c8* ReadStringPointer(eval_c8** pointer, eval_az tag)
	{
		eval_c8* result = *pointer;
		return result;
	}

	/// <summary>
	/// Forward copy by assignment through eval_c, 28 bytes per step. Returns dest just past the
	/// last assigned element.
	/// </summary>
	internal static eval_c8* CopyStrings(eval_c8* first, eval_c8* last, eval_c8* dest, eval_fu category, eval_g pointerCategory, eval_bp tag)
	{
		while (first != last)
		{
			eval_c(dest, first);
			dest = (eval_c8*)((byte*)dest + 28);
			first = (eval_c8*)((byte*)first + 28);
		}
		eval_c8* result = dest;
		return result;
	}

	internal static byte* UninitializedCopyCharRange(byte* first, byte* last, byte* dest, eval_de* allocator, eval_fc category, eval_bp tag)
	{
		byte* result = eval_b(first, last, dest, allocator);
		return result;
	}

	/// <summary>
	/// dest marks the end of the destination: bytes land in [dest - count, dest), and the start of
	/// that span is returned. Example: copying 4 bytes to p + 10 writes p+6 to p+9 and returns p+6.
	/// </summary>
	internal static byte* CopyCharsBackward(byte* first, byte* last, byte* dest, eval_b9 category, eval_ac pointerCategory, eval_bp tag)
	{
		int count = (int)(last - first);
		byte* start = dest - count;
		if (count > 0)
		{
			eval_a((void*)start, (uint)count, (void*)first, (uint)count);
		}
		byte* result = start;
		return result;
	}

	/// <summary>
	/// Walks both ranges from the end. A destination that overlaps the source further right
	/// therefore receives each element before that source element is overwritten.
	/// </summary>
	internal static eval_c8* CopyStringsBackward(eval_c8* first, eval_c8* last, eval_c8* dest, eval_fu category, eval_f4 valueCategory, eval_bp tag)
	{
		while (first != last)
		{
			last = (eval_c8*)((byte*)last - 28);
			dest = (eval_c8*)((byte*)dest - 28);
			AssignString(dest, last);
		}
		eval_c8* result = dest;
		return result;
	}

	internal static void DestroyStringObject(eval_c8* target)
	{
		DeleteString(target, 0u);
	}

	/// <summary>
	/// Same flag rule as DeleteNode: fu always runs, and eval_i runs only when bit 0 is set.
	/// </summary>
	internal static void* DeleteString(eval_c8* target, uint flags)
	{
		fu(target);
		if ((flags & 1u) != 0u)
		{
			eval_i((void*)target);
		}
		void* result = target;
		return result;
	}

	internal static byte* UncheckedCharIterator(eval_f6* iterator, eval_v tag)
	{
		byte* result = CharIteratorPointer(iterator);
		return result;
	}

	internal static eval_b9* IteratorCategory(eval_b9* category, byte** pointer)
	{
		eval_b9* result = category;
		return result;
	}

	internal static void AssignString(eval_c8* target, eval_c8* value)
	{
		AssignStringValue(target, value);
	}

	internal static byte* CharIteratorPointer(eval_f6* iterator)
	{
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	internal static void FillCharCount(byte* first, uint count, byte* value, eval_bp tag)
	{
		while (0u < count)
		{
			*first = *value;
			count = count - 1u;
			first = first + 1;
		}
	}

	internal static void AssignStringValue(eval_c8* target, eval_c8* value)
	{
		ev(target, value);
	}

	/// <summary>
	/// Looks up key in the map at offset 68 through eval_a, then assigns value to the result
	/// through eval_c.
	/// </summary>
	internal static void SetEntry(eval_b7* owner, eval_c8* key, eval_c8* value)
	{
		eval_c(eval_a((eval_dx*)((byte*)owner + 68), key), value);
	}

	internal static eval_u.eval_a* TreeBeginConst(eval_u* tree, eval_u.eval_a* iterator)
	{
		ConstructTreeConstIterator(iterator, *TreeLeftmostSlot(tree), tree);
		eval_u.eval_a* result = iterator;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeEmpty(eval_u* tree)
	{
		int empty;
		if (TreeSize(tree) == 0u)
		{
			empty = 1;
		}
		else
		{
			empty = 0;
		}
		bool result = empty != 0;
		return result;
	}

	internal static eval_en* ConstructLock(eval_en* guard)
	{
		eval_a((eval_el*)guard);
		return guard;
	}

	internal static void DestroyLock(eval_en* guard)
	{
		eval_d((eval_el*)guard);
	}

	/// <summary>
	/// EnterLock must be paired with LeaveLock on the same guard. The byte* argument is ignored.
	/// </summary>
	internal static void EnterLock(eval_en* guard, byte* unused)
	{
		eval_c((eval_el*)guard);
	}

	internal static void LeaveLock(eval_en* guard, byte* unused)
	{
		eval_b((eval_el*)guard);
	}

	internal static eval_b9* IteratorCategory(eval_b9* category, eval_y* iterator)
	{
		eval_b9* result = category;
		return result;
	}

	internal static byte* DereferenceMutableCharIterator(eval_y* iterator)
	{
		byte* result = DereferenceCharIterator((eval_f6*)iterator);
		return result;
	}

	internal static eval_y* IncrementMutableCharIterator(eval_y* iterator)
	{
		IncrementCharIterator((eval_f6*)iterator);
		eval_y* result = iterator;
		return result;
	}

	internal static int MutableCharIteratorDistance(eval_y* left, eval_f6* right)
	{
		int result = CharIteratorDistance((eval_f6*)left, right);
		return result;
	}

	internal static eval_ba* InitializeDefaultSizes(eval_ba* target)
	{
		eval_a(target, 2048, 3584);
		eval_ba* result = target;
		return result;
	}

	internal static void DestroySetWrapper(eval_eb* wrapper)
	{
		eval_e((eval_dz*)wrapper);
	}

	/// <summary>
	/// Converts through the system ANSI code page, where characters it cannot represent are
	/// replaced. The buffer is freed as soon as eval_b returns, so target must not keep that
	/// pointer.
	/// </summary>
	internal static void AssignManagedString(string value, eval_c8* target)
	{
		byte* text = (byte*)Marshal.StringToHGlobalAnsi(value).ToPointer();
		eval_b(target, text);
		IntPtr memory = new IntPtr(text);
		Marshal.FreeHGlobal(memory);
	}

	internal static void DestroySet(eval_gd* set)
	{
		DestroySetTree((eval_ej*)set);
	}

	internal static void DestroySetTree(eval_ej* tree)
	{
		DestroySetTreeBase((eval_be*)tree);
	}

	internal static void DestroySetTreeBase(eval_be* tree)
	{
		DestroySetNodeBase((eval_cx*)tree);
	}

	internal static void DestroySetNodeBase(eval_cx* tree)
	{
		eval_a((eval_bg*)tree);
	}

	internal static eval_be.eval_a** NodeLeft(eval_be.eval_a* node)
	{
		eval_be.eval_a** result = (eval_be.eval_a**)node;
		return result;
	}

	internal static eval_be.eval_a** NodeParent(eval_be.eval_a* node)
	{
		eval_be.eval_a** result = (eval_be.eval_a**)((byte*)node + 4);
		return result;
	}

	internal static eval_be.eval_a** NodeRight(eval_be.eval_a* node)
	{
		eval_be.eval_a** result = (eval_be.eval_a**)((byte*)node + 8);
		return result;
	}

	internal static eval_dz.eval_b* TreeBegin(eval_dz* tree, eval_dz.eval_b* iterator)
	{
		ConstructTreeMutableIterator(iterator, *TreeLeftmostSlot(tree), tree);
		eval_dz.eval_b* result = iterator;
		return result;
	}

	internal static eval_dz.eval_b* TreeEnd(eval_dz* tree, eval_dz.eval_b* iterator)
	{
		ConstructTreeMutableIterator(iterator, *(eval_be.eval_a**)((byte*)tree + 24), tree);
		eval_dz.eval_b* result = iterator;
		return result;
	}

	internal static void InitTree(eval_dz* tree)
	{
		*(eval_be.eval_a**)((byte*)tree + 24) = fr(tree);
		*(sbyte*)NodeIsNil(*(eval_be.eval_a**)((byte*)tree + 24)) = 1;
		*TreeRootSlot(tree) = *(eval_be.eval_a**)((byte*)tree + 24);
		*TreeLeftmostSlot(tree) = *(eval_be.eval_a**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(eval_be.eval_a**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
	}

	internal static void DeallocateNode(eval_ab* allocator, eval_be.eval_a* node, uint count)
	{
		eval_i((void*)node);
	}

	internal static void DestroyNodePointer(eval_d2* allocator, eval_be.eval_a** slot)
	{
		DestroyNodeSlot(slot);
	}

	/// <summary>
	/// A set node holds one 28-byte string after the 12 link bytes, so its color is at 40 and its
	/// nil flag at 41. These offsets differ from the map node's 68 and 69 and must not be mixed.
	/// </summary>
	internal static byte* NodeIsNil(eval_be.eval_a* node)
	{
		byte* result = (byte*)node + 41;
		return result;
	}

	internal static void ClearTree(eval_dz* tree)
	{
		EraseSubtree(tree, *TreeRootSlot(tree));
		*TreeRootSlot(tree) = *(eval_be.eval_a**)((byte*)tree + 24);
		*(int*)((byte*)tree + 28) = 0;
		*TreeLeftmostSlot(tree) = *(eval_be.eval_a**)((byte*)tree + 24);
		*TreeRightmostSlot(tree) = *(eval_be.eval_a**)((byte*)tree + 24);
	}

	internal static eval_be.eval_a** TreeLeftmostSlot(eval_dz* tree)
	{
		eval_be.eval_a** result = NodeLeft(*(eval_be.eval_a**)((byte*)tree + 24));
		return result;
	}

	internal static eval_be.eval_a** TreeRightmostSlot(eval_dz* tree)
	{
		eval_be.eval_a** result = NodeRight(*(eval_be.eval_a**)((byte*)tree + 24));
		return result;
	}

	internal static eval_be.eval_a** TreeRootSlot(eval_dz* tree)
	{
		eval_be.eval_a** result = NodeParent(*(eval_be.eval_a**)((byte*)tree + 24));
		return result;
	}

	internal static eval_dz.eval_b* ConstructTreeMutableIterator(eval_dz.eval_b* iterator, eval_be.eval_a* node, eval_dz* tree)
	{
		ConstructTreeConstIterator((eval_dz.eval_a*)iterator, node, tree);
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsEqual(eval_dz.eval_a* left, eval_dz.eval_a* right)
	{
		if (!HasIteratorContainer((eval_a8*)left) || !SameIteratorContainer((eval_a8*)left, (eval_a8*)right))
		{
			eval_h();
		}
		int equal;
		if (*(int*)((byte*)left + 4) == *(int*)((byte*)right + 4))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TreeIteratorsDiffer(eval_dz.eval_a* left, eval_dz.eval_a* right)
	{
		int differ;
		if (!TreeIteratorsEqual(left, right))
		{
			differ = 1;
		}
		else
		{
			differ = 0;
		}
		bool result = differ != 0;
		return result;
	}

	internal static byte* NodeColor(eval_be.eval_a* node)
	{
		byte* result = (byte*)node + 40;
		return result;
	}

	internal static void EraseSubtree(eval_dz* tree, eval_be.eval_a* node)
	{
		eval_be.eval_a* current = node;
		while (*NodeIsNil(current) == 0)
		{
			EraseSubtree(tree, *NodeRight(current));
			current = *NodeLeft(current);
			DestroyNode((eval_ab*)((byte*)tree + 12), node);
			DeallocateNode((eval_ab*)((byte*)tree + 12), node, 1u);
			node = current;
		}
	}

	internal static void RotateLeft(eval_dz* tree, eval_be.eval_a* node)
	{
		eval_be.eval_a* pivot = *NodeRight(node);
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

	internal static eval_be.eval_a* MaxNode(eval_be.eval_a* node)
	{
		while (*NodeIsNil(*NodeRight(node)) == 0)
		{
			node = *NodeRight(node);
		}
		eval_be.eval_a* result = node;
		return result;
	}

	internal static eval_be.eval_a* MinNode(eval_be.eval_a* node)
	{
		while (*NodeIsNil(*NodeLeft(node)) == 0)
		{
			node = *NodeLeft(node);
		}
		eval_be.eval_a* result = node;
		return result;
	}

	internal static void RotateRight(eval_dz* tree, eval_be.eval_a* node)
	{
		eval_be.eval_a* pivot = *NodeLeft(node);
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

	internal static eval_be.eval_a* AllocateNode(eval_ab* allocator, uint count)
	{
		eval_be.eval_a* result = eval_a(count, (eval_be.eval_a*)null);
		return result;
	}

	internal static void DestroyNode(eval_ab* allocator, eval_be.eval_a* node)
	{
		DestroyNodeObject(node);
	}

	internal static void ConstructNodeSlot(eval_d2* allocator, eval_be.eval_a** slot, eval_be.eval_a** value)
	{
		CopyNodeSlot(slot, value);
	}

	internal static eval_dz.eval_a* ConstructTreeConstIterator(eval_dz.eval_a* iterator, eval_be.eval_a* node, eval_dz* tree)
	{
		InitSetIteratorOuter((eval_f2*)iterator);
		*(eval_be.eval_a**)((byte*)iterator + 4) = node;
		if (tree == null)
		{
			eval_h();
		}
		AdoptContainer((eval_a8*)iterator, (eval_eh*)tree);
		return iterator;
	}

	internal static eval_dz.eval_a* IncrementTreeIterator(eval_dz.eval_a* iterator)
	{
		IncrementTreeIteratorCore(iterator);
		eval_dz.eval_a* result = iterator;
		return result;
	}

	internal static eval_be.eval_a* TreeIteratorNode(eval_dz.eval_a* iterator)
	{
		eval_be.eval_a* result = *(eval_be.eval_a**)((byte*)iterator + 4);
		return result;
	}

	internal static eval_f2* InitSetIteratorOuter(eval_f2* iterator)
	{
		InitSetIteratorInner((eval_d6*)iterator);
		return iterator;
	}

	internal static eval_d6* InitSetIteratorInner(eval_d6* iterator)
	{
		ConstructIteratorBase((eval_a8*)iterator);
		return iterator;
	}

	internal static void IncrementTreeIteratorCore(eval_dz.eval_a* iterator)
	{
		if (!HasIteratorContainer((eval_a8*)iterator))
		{
			eval_h();
		}
		if (*NodeIsNil(*(eval_be.eval_a**)((byte*)iterator + 4)) != 0)
		{
			eval_h();
		}
		else if (*NodeIsNil(*NodeRight(*(eval_be.eval_a**)((byte*)iterator + 4))) == 0)
		{
			*(eval_be.eval_a**)((byte*)iterator + 4) = MinNode(*NodeRight(*(eval_be.eval_a**)((byte*)iterator + 4)));
		}
		else
		{
			eval_be.eval_a* parent;
			while (true)
			{
				parent = *NodeParent(*(eval_be.eval_a**)((byte*)iterator + 4));
				if (*NodeIsNil(parent) != 0 || *(eval_be.eval_a**)((byte*)iterator + 4) != *NodeRight(parent))
				{
					break;
				}
				*(eval_be.eval_a**)((byte*)iterator + 4) = parent;
			}
			*(eval_be.eval_a**)((byte*)iterator + 4) = parent;
		}
	}

	internal static void DestroyNodeSlot(eval_be.eval_a** slot)
	{
	}

	internal static eval_d2* ConstructNodeSlotAllocator(eval_d2* allocator, eval_ey* other)
	{
		return allocator;
	}

	internal static eval_ab* ConstructNodeAllocator(eval_ab* allocator, eval_ey* other)
	{
		return allocator;
	}

	internal static void DestroyNodeObject(eval_be.eval_a* node)
	{
		DeleteNode(node, 0u);
	}

	internal static void CopyNodeSlot(eval_be.eval_a** target, eval_be.eval_a** source)
	{
		eval_be.eval_a** slot = (eval_be.eval_a**)PlacementNew(4u, target);
		if (slot != null)
		{
			*slot = *source;
		}
	}

	internal static void* DeleteNode(eval_be.eval_a* node, uint flags)
	{
		DestroyNodeValue(node);
		if ((flags & 1u) != 0u)
		{
			eval_i((void*)node);
		}
		void* result = node;
		return result;
	}

	internal static void DestroyNodeValue(eval_be.eval_a* node)
	{
		fu((eval_c8*)((byte*)node + 12));
	}

	internal static uint FormatSystemMessage(uint flags, void* source, uint messageId, uint languageId, byte* buffer, uint size, byte** arguments)
	{
		uint result = eval_a(flags, source, messageId, languageId, buffer, size, arguments);
		return result;
	}

	internal static int LocalTime(aj* target, long* time)
	{
		int result = eval_a(target, time);
		return result;
	}

	internal static long CurrentTime(long* time)
	{
		long result = eval_a(time);
		return result;
	}

	internal static void StoreInitialValue()
	{
		eval_ua = eval_vg;
	}

	/// <summary>
	/// True when both bytes give the same eval_c value, the same per-byte test that FindNoCase
	/// applies.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharsEqualNoCase(byte left, byte right)
	{
		int equal;
		if (eval_c((int)left) == eval_c((int)right))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	/// <summary>
	/// Matches text against a pattern in which byte 37 ('%' in ASCII) stands for any run of bytes,
	/// including none. Every other byte must match exactly, case included. Returns 1 on a match and
	/// 0 otherwise. Both strings are zero-terminated.
	/// </summary>
	internal static int WildcardMatch(byte* pattern, byte* text)
	{
		byte* retryText = null;
		byte* retryPattern = null;
		// Everything before the first '%' is anchored, so each byte must equal the text byte at
		// the same place. "ab%" rejects "xab" here without any backtracking.
		while (*text != 0 && *pattern != 37)
		{
			// This also rejects a pattern that ends before the text, because the zero terminator
			// never equals a nonzero text byte.
			if (*pattern != *text)
			{
				return 0;
			}
			pattern = pattern + 1;
			text = text + 1;
		}
		while (*text != 0)
		{
			// A '%' records a restart point: the pattern just after it, and the text one byte
			// further on. A later mismatch retries from there, with the '%' taking in one more
			// byte.
			if (*pattern == 37)
			{
				pattern = pattern + 1;
				// A '%' at the end of the pattern matches whatever text remains.
				if (*pattern == 0)
				{
					return 1;
				}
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
				// retryPattern is always set when this branch runs, because this loop is entered
				// only when the first loop stopped on a '%' with text left. Example: "a%c" against
				// "abc" tries 'c' at 'b' and fails, then retries at 'c' and matches.
				pattern = retryPattern;
				text = retryText;
				retryText = retryText + 1;
			}
		}
		// Once the text is used up, only '%' may remain in the pattern. "ab%%" matches "ab" but
		// "ab%c" does not. An empty text matches only an empty or all-'%' pattern.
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
	/// Each Current* call reads DateTime.Now on its own, in local time. Combining several calls can
	/// mix two instants: reading the day at 23:59:59 and the hour just after midnight gives the old
	/// day with hour 0.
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
	/// Same checks as TextIteratorsEqual; returns left minus right in bytes.
	/// </summary>
	internal static int TextIteratorDistance(eval_x* left, eval_x* right)
	{
		if (*(int*)left != -4 && (!HasTextContainer((eval_cz*)left) || !SameTextContainer((eval_cz*)left, (eval_cz*)right)))
		{
			eval_h();
		}
		int result = *(int*)((byte*)left + 4) - *(int*)((byte*)right + 4);
		return result;
	}

	internal static byte* UncheckedTextIterator(eval_bs* iterator)
	{
		byte* result;
		eval_v tag = default(eval_v);
		result = UncheckedTextIterator(iterator, tag);
		return result;
	}

	internal static eval_b9* IteratorCategory(eval_b9* category, eval_bs* first, eval_bs* last)
	{
		eval_b9* result = category;
		return result;
	}

	internal static byte* UncheckedTextIterator(eval_x* iterator)
	{
		byte* result;
		eval_v tag = default(eval_v);
		result = UncheckedTextIterator(iterator, tag);
		return result;
	}

	internal static int* NoTextIteratorTag(eval_x iterator)
	{
		int* result = null;
		return result;
	}

	internal static void SetTextIteratorPointer(eval_x* iterator, byte** pointer)
	{
		SetTextIteratorPointer(iterator, *pointer);
	}

	internal static void SetTextIteratorPointer(eval_x* iterator, byte* pointer)
	{
		*(byte**)((byte*)iterator + 4) = pointer;
	}

	internal static eval_bs* AdvanceMutableTextIterator(eval_bs* iterator, int offset)
	{
		eval_a((eval_x*)iterator, offset);
		eval_bs* result = iterator;
		return result;
	}

	internal static byte* UncheckedTextIterator(eval_bs* iterator, eval_v tag)
	{
		byte* result = TextIteratorPointer(iterator);
		return result;
	}

	internal static byte* UncheckedTextIterator(eval_x* iterator, eval_v tag)
	{
		byte* result = TextIteratorPointer(iterator);
		return result;
	}

	internal static byte* TextIteratorPointer(eval_x* iterator)
	{
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	internal static byte* TextIteratorPointer(eval_bs* iterator)
	{
		byte* result = *(byte**)((byte*)iterator + 4);
		return result;
	}

	internal static eval_b9* DistanceCategory(eval_b9* category, byte** pointer)
	{
		eval_b9* result = category;
		return result;
	}

	internal static void AddDistance(byte* first, byte* last, int* distance, eval_b9 category)
	{
		*distance = (int)(*distance + (last - first));
	}

	/// <summary>
	/// True when eval_w6 is uint.MaxValue, or when eval_w0 is anything but uint.MaxValue. Otherwise
	/// it is true unless eval_w6 is 0 or 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupPending()
	{
		int isSet;
		if (eval_w6 == uint.MaxValue)
		{
			isSet = 0;
		}
		else
		{
			isSet = 1;
		}
		if ((byte)isSet == 0)
		{
			return true;
		}
		if (eval_w0 != uint.MaxValue)
		{
			return true;
		}
		int result;
		if (eval_w6 != 1u && eval_w6 != 0u)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when eval_al() holds and eval_wc is false, or when eval_ak() holds, eval_we is false
	/// and eval_w3 is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunNativeInitialization()
	{
		int result;
		if ((eval_al() && !eval_wc) || (eval_ak() && !eval_we && (int)eval_w3 == 0))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal static void ResetModuleInitialized()
	{
		isModuleInitialized = 0;
	}

	internal static void ResetExitStarted()
	{
		exitStarted = 0;
	}

	internal static void ResetInitialized()
	{
		isInitialized = false;
	}

	internal static void ResetDomainState()
	{
		domainInitState = default(eval_as.eval_a);
	}

	internal static void ResetProcessState()
	{
		processInitState = default(eval_as.eval_a);
	}

	internal static void ResetModuleState()
	{
		moduleInitState = default(eval_as.eval_a);
	}

	internal static void ResetNativeState()
	{
		nativeInitState = default(eval_as.eval_a);
	}

	internal static void InitializeDefaultDomain(eval_e7* support)
	{
		SetMessage((eval_fm*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		eval_ai();
	}

	[DebuggerStepThrough]
	internal static void RegisterUnload(eval_e7* support)
	{
		SetMessage((eval_fm*)support, "The C++ module failed to load during registration for the unload events.\n");
		eval_a(new EventHandler(OnDomainUnload));
	}

	internal static void Cleanup()
	{
		eval_m();
	}

	/// <summary>
	/// Clears the flags that ShouldRunNativeInitialization tests, so a later check asks for
	/// initialization again. eval_w3 is reset only after eval_c has run, and only when eval_wi was
	/// set.
	/// </summary>
	internal static int UninitializeNative(void* cookie)
	{
		eval_p();
		eval_wc = false;
		if (eval_wi)
		{
			eval_c();
			eval_w3 = default(eval_cv);
			eval_wi = false;
		}
		eval_we = false;
		return 0;
	}

	/// <summary>
	/// Prepared for a constrained execution region under a reliability contract, so it can run
	/// during unload.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object sender, EventArgs e)
	{
		// Runs at most once per module. isModuleInitialized must be set, and the exchange lets
		// only the first caller through, even when unload is raised twice or on several threads.
		if (isModuleInitialized != 0 && Interlocked.Exchange(ref exitStarted, 1) == 0)
		{
			// The decrement result is taken before eval_m runs, so the eval_z decision belongs to
			// this call. Only the caller that brings the count to zero runs eval_z.
			bool lastUser = Interlocked.Decrement(ref eval_wf) == 0;
			eval_m();
			if (lastUser)
			{
				eval_z();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void CleanupAfterFailure(eval_e7* support, Exception exception)
	{
		try
		{
			bool lastUser = Interlocked.Decrement(ref eval_wf) == 0;
			Cleanup();
			if (lastUser)
			{
				eval_z();
			}
		}
		catch (Exception inner)
		{
			eval_a(exception, inner);
		}
		catch
		{
			eval_a(exception, (Exception)null);
		}
	}

	/// <summary>
	/// Loads the module. The message is set before each stage so that a failure reports the last
	/// stage reached. The user count in eval_wf is raised only inside a finally block.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void Initialize(eval_e7* support)
	{
		bool countIncremented = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetMessage((eval_fm*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The work sits in the finally of an empty try, which a thread abort does not
			// interrupt. The increment and countIncremented are therefore set together or not at
			// all.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref eval_wf);
				countIncremented = true;
			}
			eval_d(support);
		}
		catch (Exception exception)
		{
			// Only what was done is undone: the count is lowered only if it was raised here.
			if (countIncremented)
			{
				CleanupAfterFailure(support, exception);
			}
			// The report carries the message of the last stage that started.
			eval_a(GetMessage((eval_fm*)support), exception);
		}
		catch
		{
			if (countIncremented)
			{
				CleanupAfterFailure(support, null);
			}
			eval_a(GetMessage((eval_fm*)support), (Exception)null);
		}
	}

	internal static eval_e7* ConstructLanguageSupport(eval_e7* support)
	{
		ConstructMessageHandle((eval_fm*)support);
		return support;
	}

	internal static void DestroyLanguageSupport(eval_e7* support)
	{
		FreeMessageHandle((eval_fm*)support);
	}

	[DebuggerStepThrough]
	internal static eval_fm* ConstructMessageHandle(eval_fm* holder)
	{
		// GCHandle.Alloc(null) makes a normal handle with no target yet; SetMessage supplies the
		// target later. The handle stays allocated until FreeMessageHandle runs.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(void**)holder = handle.ToPointer();
		return holder;
	}

	/// <summary>
	/// Must run exactly once per ConstructMessageHandle. The slot is nulled after the handle is
	/// freed.
	/// </summary>
	[DebuggerStepThrough]
	internal static void FreeMessageHandle(eval_fm* holder)
	{
		IntPtr pointer = new IntPtr(*(void**)holder);
		GCHandle handle = (GCHandle)pointer;
		handle.Free();
		*(void**)holder = null;
	}

	[DebuggerStepThrough]
	internal static eval_fm* SetMessage(eval_fm* holder, string message)
	{
		IntPtr pointer = new IntPtr(*(void**)holder);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = message;
		return holder;
	}

	internal static string GetMessage(eval_fm* holder)
	{
		IntPtr pointer = new IntPtr(*(void**)holder);
		GCHandle handle = (GCHandle)pointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns the boxed GCHandle of the lock object, or null while lockHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	internal static ValueType GetModuleLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr pointer = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(pointer);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasModuleLock()
	{
		int result;
		if (eval_x() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Creates the lock object on first use with the count starting at 0, then counts this
	/// reference. Each call needs a matching ReleaseModuleLockReference.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnsureModuleLock()
	{
		if (!HasModuleLock())
		{
			object lockObject = new object();
			lockHandle = null;
			eval_a(lockObject);
			lockCount = 0;
		}
		lockCount++;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterModuleLock()
	{
		// Pair with TryExitModuleLock. Both do nothing and return false when no lock object
		// exists.
		bool entered = false;
		if (HasModuleLock())
		{
			Monitor.Enter(eval_x());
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
			Monitor.Exit(eval_x());
			exited = true;
		}
		return exited;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AddModuleLockReference()
	{
		EnsureModuleLock();
		return HasModuleLock();
	}

	/// <summary>
	/// eval_w runs only when the count returns to exactly zero.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseModuleLockReference()
	{
		lockCount--;
		if (lockCount == 0)
		{
			eval_w();
		}
	}

	/// <summary>
	/// 128 bytes hold 32 function pointers of 4 bytes each, matching the capacity of 32 set below.
	/// Returns 0 when no lock reference could be taken.
	/// </summary>
	[DebuggerStepThrough]
	internal static int InitializeQuickExitList()
	{
		bool expected = true;
		int result = 0;
		if (AddModuleLockReference() == expected)
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			eval_wq = (delegate*<void>*)eval_b(memory.ToPointer());
			eval_wr = eval_wq;
			eval_wo = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same 128-byte, 32-entry block for the ordinary exit list, with the cursor starting at the
	/// list head. Returns 1 whether or not the list was set up.
	/// </summary>
	[DebuggerStepThrough]
	internal static int InitializeExitList()
	{
		bool expected = true;
		if (AddModuleLockReference() == expected)
		{
			IntPtr memory = Marshal.AllocHGlobal(128);
			exitList = (delegate*<void>*)eval_b(memory.ToPointer());
			exitListCursor = exitList;
			exitListCapacity = 32u;
		}
		return 1;
	}

	/// <summary>
	/// The module that defines eval_bq, used by ResolveFunctionPointer to resolve tokens.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetCurrentModuleHandle()
	{
		return typeof(eval_bq).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer's bits carry a metadata method token of this module. The token is resolved and
	/// replaced by the method's native entry point.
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
