// Stand-in for the text string class (28 bytes) that the module's native half used. A string
// keeps its text in a zero-terminated block of its own: word 0 is 0, the block's address is at
// offset 4, the length at 20 and the capacity at 24. Written from the module's callers.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Constructs an empty string.
	/// </summary>
	public static unsafe partial eval_c8* fm(eval_c8* p0)
	{
		*(int*)p0 = 0;
		*(byte**)((byte*)p0 + 4) = (byte*)c(1u);
		**(byte**)((byte*)p0 + 4) = 0;
		*(uint*)((byte*)p0 + 20) = 0u;
		*(uint*)((byte*)p0 + 24) = 0u;
		return p0;
	}

	/// <summary>
	/// Copy constructor.
	/// </summary>
	public static unsafe partial eval_c8* eval_d(eval_c8* p0, eval_c8* p1)
	{
		fm(p0);
		eval_b(p0, fn(p1));
		return p0;
	}

	/// <summary>
	/// Destructor: frees the text block.
	/// </summary>
	public static unsafe partial void fu(eval_c8* p0)
	{
		eval_i(*(void**)((byte*)p0 + 4));
		*(int*)((byte*)p0 + 4) = 0;
	}

	public static unsafe partial byte* fn(eval_c8* p0)
	{
		byte* result = *(byte**)((byte*)p0 + 4);
		return result;
	}

	public static unsafe partial bool fa(eval_c8* p0)
	{
		bool result = fv(p0) == 0u;
		return result;
	}

	public static unsafe partial uint fv(eval_c8* p0)
	{
		uint result = *(uint*)((byte*)p0 + 20);
		return result;
	}

	public static unsafe partial void ev(eval_c8* p0, eval_c8* p1)
	{
		eval_c(p0, p1);
	}

	public static unsafe partial eval_c8* eval_c(eval_c8* p0, eval_c8* p1)
	{
		if (p0 != p1)
		{
			eval_b(p0, fn(p1));
		}
		return p0;
	}

	/// <summary>
	/// Assigns the zero-terminated text at p1. The new block is filled before the old one is
	/// freed, so p1 may point into p0's own text.
	/// </summary>
	public static unsafe partial eval_c8* eval_b(eval_c8* p0, byte* p1)
	{
		uint length = 0u;
		while (p1[length] != 0)
		{
			length = length + 1u;
		}
		byte* text = (byte*)c(length + 1u);
		Buffer.MemoryCopy(p1, text, length + 1u, length + 1u);
		eval_i(*(void**)((byte*)p0 + 4));
		*(byte**)((byte*)p0 + 4) = text;
		*(uint*)((byte*)p0 + 20) = length;
		*(uint*)((byte*)p0 + 24) = length;
		return p0;
	}

	/// <summary>
	/// Less than, byte by byte as unsigned values; a string that is a prefix of the other is less.
	/// </summary>
	public static unsafe partial bool ew(eval_c8* p0, eval_c8* p1)
	{
		uint left = fv(p0);
		uint right = fv(p1);
		for (uint index = 0u; index < left && index < right; index++)
		{
			if (fn(p0)[index] != fn(p1)[index])
			{
				return fn(p0)[index] < fn(p1)[index];
			}
		}
		bool result = left < right;
		return result;
	}

	/// <summary>
	/// Begin: an iterator owned by the string, at its first byte.
	/// </summary>
	public static unsafe partial eval_x* eval_b(eval_c8* p0, eval_x* p1)
	{
		*(eval_c8**)p1 = p0;
		*(byte**)((byte*)p1 + 4) = fn(p0);
		return p1;
	}

	/// <summary>
	/// End: an iterator owned by the string, just past its last byte.
	/// </summary>
	public static unsafe partial eval_x* eval_a(eval_c8* p0, eval_x* p1)
	{
		*(eval_c8**)p1 = p0;
		*(byte**)((byte*)p1 + 4) = fn(p0) + fv(p0);
		return p1;
	}
}
