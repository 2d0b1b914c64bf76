using System;

internal unsafe partial class Module1
{
	/// <summary>
	/// A block of count elements through c. In the forms for larger elements that follow, a byte
	/// size past 32 bits throws OutOfMemoryException.
	/// </summary>
	internal static byte* eval_a(uint count, byte* tag)
	{
		byte* result = (byte*)c(count);
		return result;
	}

	internal static eval_c8* eval_a(uint count, eval_c8* tag)
	{
		if (count > uint.MaxValue / 28u)
		{
			throw new OutOfMemoryException();
		}
		eval_c8* result = (eval_c8*)c(count * 28u);
		return result;
	}

	internal static eval_q* eval_a(uint count, eval_q* tag)
	{
		if (count > uint.MaxValue / 4u)
		{
			throw new OutOfMemoryException();
		}
		eval_q* result = (eval_q*)c(count * 4u);
		return result;
	}

	internal static eval_di.eval_a* eval_a(uint count, eval_di.eval_a* tag)
	{
		if (count > uint.MaxValue / 72u)
		{
			throw new OutOfMemoryException();
		}
		eval_di.eval_a* result = (eval_di.eval_a*)c(count * 72u);
		return result;
	}

	internal static eval_be.eval_a* eval_a(uint count, eval_be.eval_a* tag)
	{
		if (count > uint.MaxValue / 44u)
		{
			throw new OutOfMemoryException();
		}
		eval_be.eval_a* result = (eval_be.eval_a*)c(count * 44u);
		return result;
	}

	internal static byte* eval_b(byte* first, byte* last, byte* dest)
	{
		byte* result = CopyChars(first, last, dest, default(eval_b9), default(eval_ac), default(eval_bp));
		return result;
	}

	internal static eval_c8* eval_b(eval_c8* first, eval_c8* last, eval_c8* dest)
	{
		eval_c8* result = CopyStrings(first, last, dest, default(eval_fu), default(eval_g), default(eval_bp));
		return result;
	}

	internal static void eval_a(byte* first, byte* last, eval_de* allocator)
	{
		DestroyCharRange(first, last, allocator, default(eval_ac));
	}

	internal static void eval_a(eval_c8* first, eval_c8* last, eval_ey* allocator)
	{
		DestroyStringRange(first, last, allocator, default(eval_g));
	}

	internal static void eval_a(byte* first, uint count, byte* value, eval_de* allocator)
	{
		FillCharRange(first, count, value, allocator, default(eval_ac), default(eval_bp));
	}

	/// <summary>
	/// Constructs count copies of value in raw space from first on.
	/// </summary>
	internal static void eval_a(eval_c8* first, uint count, eval_c8* value, eval_ey* allocator)
	{
		while (0u < count)
		{
			ConstructString(allocator, first, value);
			count = count - 1u;
			first = (eval_c8*)((byte*)first + 28);
		}
	}

	internal static byte* eval_b(byte* first, byte* last, byte* dest, eval_de* allocator)
	{
		byte* result = UninitializedCopyCharRange(first, last, dest, allocator, default(eval_ac), default(eval_bp));
		return result;
	}

	internal static byte* eval_a(byte* first, byte* last, byte* dest, eval_de* allocator)
	{
		byte* result = UninitializedMoveCharRange(first, last, dest, allocator, default(eval_ac), default(eval_bp));
		return result;
	}

	internal static byte* eval_a(eval_f6 first, eval_f6 last, byte* dest, eval_de* allocator)
	{
		byte* result = eval_b(UncheckedCharIterator(&first), UncheckedCharIterator(&last), dest, allocator);
		return result;
	}

	/// <summary>
	/// Copy-constructs the strings of [first, last) in raw space from dest on and returns the end.
	/// </summary>
	internal static eval_c8* eval_b(eval_c8* first, eval_c8* last, eval_c8* dest, eval_ey* allocator)
	{
		while (first != last)
		{
			ConstructString(allocator, dest, first);
			dest = (eval_c8*)((byte*)dest + 28);
			first = (eval_c8*)((byte*)first + 28);
		}
		eval_c8* result = dest;
		return result;
	}

	internal static eval_c8* eval_a(eval_c8* first, eval_c8* last, eval_c8* dest, eval_ey* allocator)
	{
		eval_c8* result = eval_b(first, last, dest, allocator);
		return result;
	}

	internal static void eval_a(byte* first, uint count, byte* value)
	{
		FillCharCount(first, count, value, default(eval_bp));
	}

	internal static void eval_a(eval_c8* target, eval_c8* value)
	{
		eval_d((eval_c8*)PlacementNew(28u, target), value);
	}

	internal static void eval_b(eval_am* self)
	{
		DestroyChars(self, *(byte**)((byte*)self + 12), *(byte**)((byte*)self + 16));
		*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 12);
	}

	internal static void du(eval_ck* self)
	{
		DestroyStrings(self, *(eval_c8**)((byte*)self + 12), *(eval_c8**)((byte*)self + 16));
		*(eval_c8**)((byte*)self + 16) = *(eval_c8**)((byte*)self + 12);
	}

	internal static void eval_bz()
	{
		throw new InvalidOperationException("The char vector would be too long.");
	}

	internal static void eval_by()
	{
		throw new InvalidOperationException("The string vector would be too long.");
	}

	/// <summary>
	/// The container that the iterator's proxy names.
	/// </summary>
	internal static eval_eh* eval_b(eval_a8* iterator)
	{
		eval_eh* result = GetProxyContainer(*(eval_q**)iterator);
		return result;
	}

	internal static void eval_a(eval_q* left, eval_q* right)
	{
		if (left != right)
		{
			eval_eh* saved = GetProxyContainer(left);
			ConstructProxy(left, GetProxyContainer(right));
			ConstructProxy(right, saved);
		}
	}

	/// <summary>
	/// Moves a text iterator by offset bytes. The new position must stay within the owning
	/// string's text, end included, else eval_h. An owner word of -4 skips the checks, and an
	/// unbound iterator (owner word 0) goes to eval_h.
	/// </summary>
	internal static void eval_a(eval_x* iterator, int offset)
	{
		if (*(int*)iterator != -4)
		{
			if (*(int*)iterator == 0)
			{
				eval_h();
			}
			eval_c8* owner = *(eval_c8**)iterator;
			byte* position = *(byte**)((byte*)iterator + 4) + offset;
			if (position < fn(owner) || position > fn(owner) + fv(owner))
			{
				eval_h();
			}
		}
		*(byte**)((byte*)iterator + 4) = *(byte**)((byte*)iterator + 4) + offset;
	}

	/// <summary>
	/// The last step of a container's destruction: the proxy held in word 0, if any, is released.
	/// </summary>
	internal static void eval_a(eval_ca* container)
	{
		if (*(int*)container != 0)
		{
			eval_d8 allocator = default(eval_d8);
			DeallocateProxy(&allocator, *(eval_q**)container, 1u);
			*(int*)container = 0;
		}
	}

	internal static void eval_a(eval_bg* container)
	{
		eval_a((eval_ca*)container);
	}

	internal static void eval_a(eval_b8* container)
	{
		eval_a((eval_ca*)container);
	}
}
