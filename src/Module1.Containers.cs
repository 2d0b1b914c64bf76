/*
 * Typed allocation, copy, construct and destroy helpers for raw-memory containers of bytes and
 * 28-byte TextString elements, plus vector clearing, proxy swapping, checked text-iterator
 * movement and the final step of container destruction. The byte forms hand off to tag-selected
 * routines, while the string forms walk memory in 28-byte steps and construct each element with
 * ConstructString. Vectors keep first at offset 12 and last at 16; clearing destroys [first, last)
 * and then sets last to first, so the storage block stays allocated. Allocation goes through
 * AllocateMemory, and the multi-byte forms reject any count whose byte size would pass 32 bits.
 */
using System;

internal unsafe partial class Module1
{
	/// <summary>
	/// A block of count elements through AllocateMemory. In the forms for larger elements that
	/// follow, a byte size past 32 bits throws OutOfMemoryException.
	/// </summary>
	internal static byte* Allocate(uint count, byte* tag)
	{
		// Elements are one byte, so no overflow check is needed, and a count of 0 still yields a
		// block of its own from AllocateMemory.
		byte* result = (byte*)AllocateMemory(count);
		return result;
	}

	internal static TextString* Allocate(uint count, TextString* tag)
	{
		// Keeps count * 28 within uint: 153391689 * 28 = 4294967292 fits, while 153391690 * 28 =
		// 4294967320 would wrap, so it throws instead.
		if (count > uint.MaxValue / 28u)
		{
			throw new OutOfMemoryException();
		}
		TextString* result = (TextString*)AllocateMemory(count * 28u);
		return result;
	}

	internal static ContainerProxy* Allocate(uint count, ContainerProxy* tag)
	{
		if (count > uint.MaxValue / 4u)
		{
			throw new OutOfMemoryException();
		}
		ContainerProxy* result = (ContainerProxy*)AllocateMemory(count * 4u);
		return result;
	}

	internal static TreeNodeBase.Node* Allocate(uint count, TreeNodeBase.Node* tag)
	{
		if (count > uint.MaxValue / 72u)
		{
			throw new OutOfMemoryException();
		}
		TreeNodeBase.Node* result = (TreeNodeBase.Node*)AllocateMemory(count * 72u);
		return result;
	}

	internal static SetTreeBase.Node* Allocate(uint count, SetTreeBase.Node* tag)
	{
		if (count > uint.MaxValue / 44u)
		{
			throw new OutOfMemoryException();
		}
		SetTreeBase.Node* result = (SetTreeBase.Node*)AllocateMemory(count * 44u);
		return result;
	}

	internal static byte* Copy(byte* first, byte* last, byte* dest)
	{
		// The default tag values only select the overload of the routine that is called; they
		// carry no data.
		byte* result = CopyChars(first, last, dest, default(IteratorCategoryTag), default(ScalarPointerTag), default(RangeTag));
		return result;
	}

	internal static TextString* Copy(TextString* first, TextString* last, TextString* dest)
	{
		TextString* result = CopyStrings(first, last, dest, default(StringCategoryTag), default(NonscalarPointerTag), default(RangeTag));
		return result;
	}

	internal static void DestroyRange(byte* first, byte* last, CharAllocator* allocator)
	{
		DestroyCharRange(first, last, allocator, default(ScalarPointerTag));
	}

	internal static void DestroyRange(TextString* first, TextString* last, StringAllocator* allocator)
	{
		DestroyStringRange(first, last, allocator, default(NonscalarPointerTag));
	}

	internal static void UninitializedFill(byte* first, uint count, byte* value, CharAllocator* allocator)
	{
		FillCharRange(first, count, value, allocator, default(ScalarPointerTag), default(RangeTag));
	}

	/// <summary>
	/// Constructs count copies of value in raw space from first on.
	/// </summary>
	internal static void UninitializedFill(TextString* first, uint count, TextString* value, StringAllocator* allocator)
	{
		// The loop counts down, so a count of 0 constructs nothing; the 28-byte stride matches the
		// size of TextString.
		while (0u < count)
		{
			ConstructString(allocator, first, value);
			count = count - 1u;
			first = (TextString*)((byte*)first + 28);
		}
	}

	internal static byte* UninitializedCopy(byte* first, byte* last, byte* dest, CharAllocator* allocator)
	{
		byte* result = UninitializedCopyCharRange(first, last, dest, allocator, default(ScalarPointerTag), default(RangeTag));
		return result;
	}

	internal static byte* UninitializedMove(byte* first, byte* last, byte* dest, CharAllocator* allocator)
	{
		byte* result = UninitializedMoveCharRange(first, last, dest, allocator, default(ScalarPointerTag), default(RangeTag));
		return result;
	}

	internal static byte* UninitializedCopy(ConstCharIterator first, ConstCharIterator last, byte* dest, CharAllocator* allocator)
	{
		// Unwraps both iterators to raw pointers so the pointer overload does the copy.
		byte* result = UninitializedCopy(UncheckedCharIterator(&first), UncheckedCharIterator(&last), dest, allocator);
		return result;
	}

	/// <summary>
	/// Copy-constructs the strings of [first, last) in raw space from dest on and returns the end.
	/// </summary>
	internal static TextString* UninitializedCopy(TextString* first, TextString* last, TextString* dest, StringAllocator* allocator)
	{
		// An empty range constructs nothing and returns dest unchanged; otherwise the result is
		// one past the last string constructed.
		while (first != last)
		{
			ConstructString(allocator, dest, first);
			dest = (TextString*)((byte*)dest + 28);
			first = (TextString*)((byte*)first + 28);
		}
		TextString* result = dest;
		return result;
	}

	internal static TextString* UninitializedMove(TextString* first, TextString* last, TextString* dest, StringAllocator* allocator)
	{
		// Moving strings is a copy here, so the source strings stay constructed and must still be
		// destroyed by the caller.
		TextString* result = UninitializedCopy(first, last, dest, allocator);
		return result;
	}

	internal static void Fill(byte* first, uint count, byte* value)
	{
		FillCharCount(first, count, value, default(RangeTag));
	}

	internal static void ConstructTextInPlace(TextString* target, TextString* value)
	{
		// PlacementNew hands back the target's 28 bytes as storage, and the copy constructor then
		// fills them.
		ConstructTextCopy((TextString*)PlacementNew(28u, target), value);
	}

	internal static void ClearChars(CharVector* self)
	{
		// Only the elements are destroyed; resetting last to first empties the vector, and the end
		// of storage at 20 is left as it is.
		DestroyChars(self, *(byte**)((byte*)self + 12), *(byte**)((byte*)self + 16));
		*(byte**)((byte*)self + 16) = *(byte**)((byte*)self + 12);
	}

	internal static void ClearStrings(StringVector* self)
	{
		DestroyStrings(self, *(TextString**)((byte*)self + 12), *(TextString**)((byte*)self + 16));
		*(TextString**)((byte*)self + 16) = *(TextString**)((byte*)self + 12);
	}

	internal static void CharsTooLong()
	{
		throw new InvalidOperationException("The char vector would be too long.");
	}

	internal static void StringsTooLong()
	{
		throw new InvalidOperationException("The string vector would be too long.");
	}

	/// <summary>
	/// The container that the iterator's proxy names.
	/// </summary>
	internal static ContainerBase* IteratorContainer(IteratorBase* iterator)
	{
		ContainerBase* result = GetProxyContainer(*(ContainerProxy**)iterator);
		return result;
	}

	internal static void SwapProxyContainers(ContainerProxy* left, ContainerProxy* right)
	{
		// A self-swap is skipped; saved keeps left's container before ConstructProxy overwrites
		// it.
		if (left != right)
		{
			ContainerBase* saved = GetProxyContainer(left);
			ConstructProxy(left, GetProxyContainer(right));
			ConstructProxy(right, saved);
		}
	}

	/// <summary>
	/// Moves a text iterator by offset bytes. The new position must stay within the owning string's
	/// text, end included, else InvalidParameter. An owner word of -4 skips the checks, and an
	/// unbound iterator (owner word 0) goes to InvalidParameter.
	/// </summary>
	internal static void AdvanceTextIterator(ConstTextIterator* iterator, int offset)
	{
		// An owner word of -4 bypasses every check, and the move below still happens.
		if (*(int*)iterator != -4)
		{
			if (*(int*)iterator == 0)
			{
				InvalidParameter();
			}
			TextString* owner = *(TextString**)iterator;
			// With text length 5 and the position at data + 3, an offset of 2 reaches data + 5
			// (the end, allowed), while an offset of 3 reaches data + 6 and fails. Because
			// InvalidParameter throws, the position is written only after the checks pass.
			byte* position = *(byte**)((byte*)iterator + 4) + offset;
			if (position < TextData(owner) || position > TextData(owner) + TextLength(owner))
			{
				InvalidParameter();
			}
		}
		*(byte**)((byte*)iterator + 4) = *(byte**)((byte*)iterator + 4) + offset;
	}

	/// <summary>
	/// The last step of a container's destruction: the proxy held in word 0, if any, is released.
	/// </summary>
	internal static void DestroyTreeValueBase(TreeValueBase* container)
	{
		// Zeroing word 0 after the proxy is freed turns a second call into a no-op.
		if (*(int*)container != 0)
		{
			ProxyAllocator allocator = default(ProxyAllocator);
			DeallocateProxy(&allocator, *(ContainerProxy**)container, 1u);
			*(int*)container = 0;
		}
	}

	internal static void DestroySetValueBase(SetValueBase* container)
	{
		// The set and vector views keep their proxy in word 0 as well, so they share the tree
		// form.
		DestroyTreeValueBase((TreeValueBase*)container);
	}

	internal static void DestroyVectorValueBase(VectorValueBase* container)
	{
		DestroyTreeValueBase((TreeValueBase*)container);
	}
}
