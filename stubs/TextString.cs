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
	public static unsafe partial TextString* ConstructText(TextString* text)
	{
		*(int*)text = 0;
		*(byte**)((byte*)text + 4) = (byte*)AllocateMemory(1u);
		**(byte**)((byte*)text + 4) = 0;
		*(uint*)((byte*)text + 20) = 0u;
		*(uint*)((byte*)text + 24) = 0u;
		return text;
	}

	/// <summary>
	/// Copy constructor.
	/// </summary>
	public static unsafe partial TextString* ConstructTextCopy(TextString* text, TextString* other)
	{
		ConstructText(text);
		AssignText(text, TextData(other));
		return text;
	}

	/// <summary>
	/// Destructor: frees the text block.
	/// </summary>
	public static unsafe partial void DestroyText(TextString* text)
	{
		FreeMemory(*(void**)((byte*)text + 4));
		*(int*)((byte*)text + 4) = 0;
	}

	public static unsafe partial byte* TextData(TextString* text)
	{
		byte* result = *(byte**)((byte*)text + 4);
		return result;
	}

	public static unsafe partial bool TextEmpty(TextString* text)
	{
		bool result = TextLength(text) == 0u;
		return result;
	}

	public static unsafe partial uint TextLength(TextString* text)
	{
		uint result = *(uint*)((byte*)text + 20);
		return result;
	}

	public static unsafe partial void CopyText(TextString* target, TextString* other)
	{
		AssignText(target, other);
	}

	public static unsafe partial TextString* AssignText(TextString* target, TextString* other)
	{
		if (target != other)
		{
			AssignText(target, TextData(other));
		}
		return target;
	}

	/// <summary>
	/// Assigns the zero-terminated text at value. The new block is filled before the old one is
	/// freed, so value may point into target's own text.
	/// </summary>
	public static unsafe partial TextString* AssignText(TextString* target, byte* value)
	{
		uint length = 0u;
		while (value[length] != 0)
		{
			length = length + 1u;
		}
		byte* text = (byte*)AllocateMemory(length + 1u);
		Buffer.MemoryCopy(value, text, length + 1u, length + 1u);
		FreeMemory(*(void**)((byte*)target + 4));
		*(byte**)((byte*)target + 4) = text;
		*(uint*)((byte*)target + 20) = length;
		*(uint*)((byte*)target + 24) = length;
		return target;
	}

	/// <summary>
	/// Less than, byte by byte as unsigned values; a string that is a prefix of the other is less.
	/// </summary>
	public static unsafe partial bool TextLess(TextString* text, TextString* other)
	{
		uint left = TextLength(text);
		uint right = TextLength(other);
		for (uint index = 0u; index < left && index < right; index++)
		{
			if (TextData(text)[index] != TextData(other)[index])
			{
				return TextData(text)[index] < TextData(other)[index];
			}
		}
		bool result = left < right;
		return result;
	}

	/// <summary>
	/// Begin: an iterator owned by the string, at its first byte.
	/// </summary>
	public static unsafe partial ConstTextIterator* TextBegin(TextString* text, ConstTextIterator* iterator)
	{
		*(TextString**)iterator = text;
		*(byte**)((byte*)iterator + 4) = TextData(text);
		return iterator;
	}

	/// <summary>
	/// End: an iterator owned by the string, just past its last byte.
	/// </summary>
	public static unsafe partial ConstTextIterator* TextEnd(TextString* text, ConstTextIterator* iterator)
	{
		*(TextString**)iterator = text;
		*(byte**)((byte*)iterator + 4) = TextData(text) + TextLength(text);
		return iterator;
	}
}
